/*
 * A borderless window, centred on the screen, that shows Application.ProductName in large text and
 * closes itself two seconds after it is first shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// The program's name for a moment; closes itself.
    /// </summary>
    public class FormSplash : Form
    {
        private Timer timerClose = new Timer();

        public FormSplash()
        {
            Label labelName = new Label();
            labelName.Dock = DockStyle.Fill;
            labelName.TextAlign = ContentAlignment.MiddleCenter;
            labelName.Font = new Font(Font.FontFamily, 20);
            labelName.Text = Application.ProductName;
            Controls.Add(labelName);
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            ClientSize = new Size(400, 160);
            timerClose.Interval = 2000;
            timerClose.Tick += delegate { Close(); };
            // The timer starts on Shown rather than in the constructor, so the two seconds count
            // from when the window appears.
            Shown += delegate { timerClose.Start(); };
        }

        protected override void Dispose(bool disposing)
        {
            // The timer is disposed together with the form.
            if (disposing)
                timerClose.Dispose();
            base.Dispose(disposing);
        }
    }
}
