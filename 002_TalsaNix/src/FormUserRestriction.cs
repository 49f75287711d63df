using System;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// Tells the user that his rights do not allow what he asked for.
    /// </summary>
    public class FormUserRestriction : Form
    {
        private Label labelMessage;

        public FormUserRestriction()
        {
            labelMessage = new Label();
            labelMessage.Dock = DockStyle.Fill;
            labelMessage.Padding = new Padding(12);
            Button buttonOk = new Button();
            buttonOk.Text = Properties.Resources.buttonMsgOK;
            buttonOk.DialogResult = DialogResult.OK;
            buttonOk.Dock = DockStyle.Bottom;
            Controls.Add(labelMessage);
            Controls.Add(buttonOk);
            AcceptButton = buttonOk;
            C_DialogLayout.SetDialog(this, Application.ProductName, 400, 140);
        }

        /// <summary>
        /// Shows the message, or the general restriction text when it is null.
        /// </summary>
        public static DialogResult ShowFormDialog(string message = null)
        {
            using (FormUserRestriction form = new FormUserRestriction())
            {
                form.labelMessage.Text = message ?? I_Functions.getResourceString("UserRestriction");
                return form.ShowDialog();
            }
        }
    }
}
