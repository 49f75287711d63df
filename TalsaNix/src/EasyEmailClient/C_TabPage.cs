/*
 * Pairs a TabPage with its position and a visibility flag. C_TabControl keeps one entry per page,
 * taking OrderIndex from a counter that grows with each added control. It uses that index to
 * reinsert hidden pages and sets Visible on page add and remove.
 */
using System.Windows.Forms;

namespace EasyEmailClient
{
    /// <summary>
    /// Represents tabPage connected to ordered index.
    /// </summary>
    public class C_TabPage
    {
        int _orderIndex;
        TabPage _tabPage;
        /// <summary>
        /// Starts true, because entries are created as pages are added.
        /// </summary>
        bool _visible = true;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="orderIndex"></param>
        /// <param name="tabPage"></param>
        public C_TabPage(int orderIndex, TabPage tabPage)
        {
            _orderIndex = orderIndex;
            _tabPage = tabPage;
        }

        #region .properties..

        #region Visible

        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
            }
        }

        #endregion
        #region OrderIndex
        public int OrderIndex
        {
            get { return _orderIndex; }
            set { _orderIndex = value; }
        }

        #endregion

        #region TabPage

        public TabPage TabPage
        {
            get { return _tabPage; }
            set { _tabPage = value; }
        }

        #endregion
        #endregion


    }
}
