using System.Windows.Forms;

namespace EasyEmailClient
{
    /// <summary>
    /// Represents designer of TabControl.
    /// </summary>
    public class C_TabControl : System.Windows.Forms.TabControl
    {
        #region .variable..
        /// <summary>
        /// TCM_ADJUSTRECT is 0x1300 + 40 = 0x1328. Windows sends it to compute the page display
        /// area from the control's window rectangle.
        /// </summary>
        private const int TCM_FIRST = 0x1300;
        private const int TCM_ADJUSTRECT = (TCM_FIRST + 40);

        /// <summary>
        /// Pixels added on each side when the border is hidden. The default of 4 matches
        /// DefaultValue.
        /// </summary>
        int _borderSize = 4;

        /// <summary>
        /// Advances on every control addition, including re-added pages, so it counts additions
        /// rather than pages.
        /// </summary>
        int orderIndex = 0;
        bool _showTabCaptions;
        bool _enableTabCaptions;
        bool _enableStep;

        bool _showBoder = true;

        /// <summary>
        /// Keyed by control, with a C_TabPage as the value. Entries stay after a page is removed,
        /// so ShowTabPage can put it back.
        /// </summary>
        System.Collections.Specialized.OrderedDictionary _pageControls = new System.Collections.Specialized.OrderedDictionary();

        private System.ComponentModel.IContainer components;
        #endregion

        #region .properties..

        #region ShowBorder
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(true)]
        /// <summary>
        /// Gets or sets border visibility
        /// </summary>
        public bool ShowBoder
        {
            get { return _showBoder; }
            set
            {
                _showBoder = value;
                this.Invalidate();
            }
        }

        #endregion
        #region ShowTabCaptions

        /// <summary>
        /// Gets or sets visibility of tab captions
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(false)]
        public bool ShowTabCaptions
        {
            get { return _showTabCaptions; }
            set { _showTabCaptions = value; }
        }
        
        #endregion

        #region EnableTabCaptions

        /// <summary>
        /// Gets or sets If true tab captions are enabled.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(false)]
        public bool EnableTabCaptions
        {
            get { return _enableTabCaptions; }
            set { _enableTabCaptions = value; }
        }

        #endregion

        #region OrderIndexOfSelectedPage

        /// <summary>
        /// Gets or sets orderindex of selected page.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public int OrderIndexOfSelectedPage
        {
            get
            {
                // Integer indexing of the OrderedDictionary goes by insertion position. This
                // matches SelectedIndex only while no page has been hidden or reordered.
                if (this.SelectedIndex > 0 && _pageControls.Count > this.SelectedIndex)
                {
                    return ((C_TabPage)_pageControls[this.SelectedIndex]).OrderIndex;
                }

                return -1;
            }
            set
            {
                if (this.SelectedIndex > 0 && _pageControls.Count > this.SelectedIndex)
                {
                    ((C_TabPage)_pageControls[this.SelectedIndex]).OrderIndex = value;
                }
            }
        }

        #endregion


        #endregion
        #region .public..

        #region C_TabControl..

        /// <summary>
        /// Constructor.
        /// </summary>
        public C_TabControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public C_TabControl(System.ComponentModel.IContainer container)
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            container.Add(this);
            InitializeComponent();
        }

        #endregion

        #region WndProc
        protected override void WndProc(ref Message m)
        {
            // Grows the display area by BorderSize on every side. With the default of 4, the page
            // is 8 pixels wider and taller and covers the border.
            if (!_showBoder)
            {
                try
                {
                    if (m.Msg == TCM_ADJUSTRECT)
                    {
                        RECT rect = (RECT)m.GetLParam(typeof(RECT));

                        rect.Left = rect.Left - _borderSize;
                        rect.Right = rect.Right + _borderSize;
                        rect.Top = rect.Top - _borderSize;
                        rect.Bottom = rect.Bottom + _borderSize;

                        System.Runtime.InteropServices.Marshal.StructureToPtr(rect, m.LParam, true);
                    }
                }
                catch
                {
                }
            }



            // Returning 1 without default processing keeps the tab strip from taking space at run
            // time. In design mode the base handles the message, so tabs stay visible for editing.
            if (!_showTabCaptions && m.Msg == TCM_ADJUSTRECT && !this.DesignMode)
            {
                m.Result = (System.IntPtr)(1);

                return;
            }

            base.WndProc(ref m);
        }

        #endregion

        #region DisplayRectangle
        /// <summary>
        /// The page area as WndProc makes it on Windows. Mono sends no TCM_ADJUSTRECT, so without
        /// this the tab strip stays visible and its tabs open pages that the buttons guard.
        /// </summary>
        public override System.Drawing.Rectangle DisplayRectangle
        {
            get
            {
                if (_showTabCaptions || this.DesignMode)
                    return base.DisplayRectangle;
                System.Drawing.Rectangle rect = this.ClientRectangle;
                if (!_showBoder)
                    rect.Inflate(_borderSize, _borderSize);
                return rect;
            }
        }

        #endregion

        #region HideTabPage

        /// <summary>
        /// Removes tab page.
        /// </summary>
        /// <param name="tabPage">TabPage</param>
        public void HideTabPage(TabPage tabPage)
        {
            // Removing the page raises OnControlRemoved, which marks its entry invisible but keeps
            // it for ShowTabPage.
            if (this.TabPages.Contains(tabPage))
            {
                this.TabPages.Remove(tabPage);
            }
        }

        #endregion

        #region ShowTabPage

        /// <summary>
        /// Shows removed tab page.
        /// </summary>
        /// <param name="tabPage">TabPage</param>
        public void ShowTabPage(TabPage tabPage)
        {
            // Only pages that were added before can be shown again. The page is inserted at the
            // position recorded when it was first added, or at the end if fewer pages remain.
            if (_pageControls.Contains(tabPage))
            {
                this.TabPages.Insert(System.Math.Min(((C_TabPage)_pageControls[tabPage]).OrderIndex, this.TabCount), tabPage);
            }
        }

        #endregion

        #region OnControlAdded

        /// <summary>
        /// Overrideed method.
        /// </summary>
        /// <param name="e">Event Args.</param>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);

            // A returning control keeps its original OrderIndex; only its Visible flag is set
            // again.
            if (!_pageControls.Contains(e.Control))
            {
                _pageControls.Add(e.Control, new C_TabPage(orderIndex, e.Control as TabPage));
            }
            else
            {
                ((C_TabPage)_pageControls[e.Control]).Visible = true;
            }

            orderIndex++;
        }

        #endregion

        #region OnControlRemoved

        /// <summary>
        /// Every removed control must have an entry from OnControlAdded, because an unknown control
        /// would make the cast result null.
        /// </summary>
        protected override void OnControlRemoved(ControlEventArgs e)
        {
            //hide tab page
            ((C_TabPage)_pageControls[e.Control]).Visible = false;

            base.OnControlRemoved(e);
        }

        #endregion

        #region OnTabIndexChanged

        protected override void OnTabIndexChanged(System.EventArgs e)
        {
            base.OnTabIndexChanged(e);

        }

        #endregion
        #region OnSelecting

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            // Clicking a tab is cancelled unless Back or Next set the step flag or
            // EnableTabCaptions is on.
            if (!_enableStep && !_enableTabCaptions)
                e.Cancel = true;

            // Cleared on every Selecting, so one Back or Next call grants exactly one selection
            // change.
            _enableStep = false;

            base.OnSelecting(e);
        }

        #endregion

        #region Back
        /// <summary>
        /// Selects prev tabb
        /// </summary>
        /// <returns>true if OK</returns>
        public bool Back()
        {
            if (this.SelectedIndex > 0)
            {
                _enableStep = true;
                // The flag must be set before SelectedIndex changes, because the change raises
                // Selecting straight away.
                this.SelectedIndex--;

                return true;
            }

            return false;
        }
        #endregion

        #region Next
        /// <summary>
        /// Selects next tab
        /// </summary>
        /// <returns>true if Ok</returns>
        public bool Next()
        {
            if (this.SelectedIndex < this.TabCount - 1)
            {
                _enableStep = true;
                this.SelectedIndex++;
                return true;
            }

            return false;
        }
        #endregion

        #region BorderSize

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(4)]
        /// <summary>
        /// Gets or sets bordersize for hiding tab boder.
        /// </summary>
        public int BorderSize
        {
            get { return _borderSize; }
            set
            {
                _borderSize = value;
                this.Update();
            }
        }

        #endregion
        #endregion

        #region .IDisposable..
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region .Component designer generated code..
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

        #region Win32 structurs
        /// <summary>
        /// Must keep the Win32 RECT layout, four ints in the order left, top, right, bottom, to
        /// marshal against lParam.
        /// </summary>
        private struct RECT
        {
            public int Left;        // x position of upper-left corner
            public int Top;         // y position of upper-left corner
            public int Right;       // x position of lower-right corner
            public int Bottom;      // y position of lower-right corner
        }
        #endregion
    }
}
