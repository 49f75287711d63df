/*
 * Shows a small centred window with no control box and no taskbar entry. Its whole area is one
 * centred label that starts with the product name. The label is public so its text can be replaced
 * while the window is open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// Small window with a text, shown while something long runs (start, backup).
    /// </summary>
    public class FormWait : Form
    {
        public Label labelText;

        public FormWait()
        {
            labelText = new Label();
            labelText.Dock = DockStyle.Fill;
            labelText.TextAlign = ContentAlignment.MiddleCenter;
            labelText.Text = Application.ProductName;
            Controls.Add(labelText);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(320, 80);
            Text = Application.ProductName;
        }
    }
}
