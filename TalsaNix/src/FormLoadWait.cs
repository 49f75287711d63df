using System;
using System.Drawing;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// Blank overlay over the main window while I_FormUtils builds a screen.
    /// </summary>
    public class FormLoadWait : I_Form
    {
        public FormLoadWait()
        {
            BackColor = Color.White;
            ShowInTaskbar = false;
            Cursor = Cursors.WaitCursor;
        }
    }
}
