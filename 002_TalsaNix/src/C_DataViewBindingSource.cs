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
    }
}
