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
        /// A flat button of a screen's tool row, its image (if any) before the text, that runs click.
        /// </summary>
        public static Button AddToolButton(Control parent, string text, Image image, int left, int top, int width, System.EventHandler click)
        {
            Button button = Add(parent, new Button { Text = text, Image = image, TextImageRelation = TextImageRelation.ImageBeforeText, FlatStyle = FlatStyle.Flat, Height = 30 }, left, top, width);
            button.Click += click;
            return button;
        }

        /// <summary>
        /// A message filling the dialog above a full-width OK button; returns the message's label.
        /// </summary>
        public static Label SetMessageDialog(Form form, int height)
        {
            Label label = new Label { Dock = DockStyle.Fill, Padding = new Padding(12) };
            Button buttonOk = new Button { Text = Properties.Resources.buttonMsgOK, DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            form.Controls.Add(label);
            form.Controls.Add(buttonOk);
            form.AcceptButton = buttonOk;
            SetDialog(form, Application.ProductName, 400, height);
            return label;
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
