using System.Drawing;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// Builds the small dialogs in code: fixed dialog frame, labels and controls at given places,
    /// buttons that close the dialog with a result, and the theme colours of I_FormUtils.
    /// </summary>
    static class C_DialogLayout
    {
        public static void SetDialog(Form form, string text, int width, int height)
        {
            form.Text = text;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ShowInTaskbar = false;
            form.StartPosition = FormStartPosition.CenterParent;
            form.ClientSize = new Size(width, height);
        }

        public static Label AddLabel(Control parent, string text, int left, int top)
        {
            return Add(parent, new Label { Text = text, AutoSize = true }, left, top + 3, 0);
        }

        /// <summary>
        /// A width of 0 keeps the control's own width.
        /// </summary>
        public static T Add<T>(Control parent, T control, int left, int top, int width) where T : Control
        {
            control.Location = new Point(left, top);
            if (width > 0)
                control.Width = width;
            parent.Controls.Add(control);
            return control;
        }

        /// <summary>
        /// A button with a result other than None closes a modal dialog with that result.
        /// </summary>
        public static Button AddButton(Form form, string text, DialogResult result, int left, int top)
        {
            Button button = Add(form, new Button { Text = text, DialogResult = result, FlatStyle = FlatStyle.Flat, Height = 28 }, left, top, 100);
            if (result == DialogResult.OK && form.AcceptButton == null)
                form.AcceptButton = button;
            if (result == DialogResult.Cancel)
                form.CancelButton = button;
            return button;
        }

        /// <summary>
        /// Call after all controls are added.
        /// </summary>
        public static void Finish(Form form)
        {
            I_FormUtils.SetColorLineOnControl(form, null);
        }
    }
}
