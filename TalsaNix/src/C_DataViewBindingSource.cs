// BindingSource whose AddingNew handler may add the new row to the DataView itself, as FormMain's handlers do.
using System.ComponentModel;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// On .NET Framework a row that the AddingNew handler returned and already added to the list is
    /// not added again; Mono adds it again and the DataView refuses it ("Cannot add external objects
    /// to this list"). Here that row is kept and made current, as on .NET Framework.
    /// </summary>
    public class C_DataViewBindingSource : BindingSource
    {
        public C_DataViewBindingSource(IContainer container) : base(container)
        {
        }

        public override object AddNew()
        {
            AddingNewEventArgs e = new AddingNewEventArgs();
            OnAddingNew(e);
            object row = e.NewObject ?? ((IBindingList)List).AddNew();
            Position = List.IndexOf(row);
            return row;
        }

        private int _count;

        /// <summary>
        /// For a list shown in a grid that gets new rows (the settings' accounts, words, users and
        /// scripts): Mono's DataView announces a new row a second time when its edit ends, though the
        /// list did not grow, and a grid adds an empty row for it; that second notice is passed on as
        /// a change. Off for the others: a source chained to the campaigns through a relation takes
        /// its rows anew on it.
        /// </summary>
        public bool ShownInGrid;

        protected override void OnListChanged(ListChangedEventArgs e)
        {
            if (ShownInGrid && e.ListChangedType == ListChangedType.ItemAdded && Count == _count)
                e = new ListChangedEventArgs(ListChangedType.ItemChanged, e.NewIndex);
            _count = Count;
            base.OnListChanged(e);
        }
    }
}
