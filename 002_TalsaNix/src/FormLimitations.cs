using System;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// Tells that a function is not part of this edition, or a limit of it.
    /// </summary>
    public class FormLimitations : Form
    {
        private Label labelMessage;

        public FormLimitations()
        {
            labelMessage = new Label();
            labelMessage.Dock = DockStyle.Fill;
            labelMessage.Padding = new Padding(12);
            labelMessage.Text = I_Functions.getResourceString("EditionLimitation");
            Button buttonOk = new Button();
            buttonOk.Text = Properties.Resources.buttonMsgOK;
            buttonOk.DialogResult = DialogResult.OK;
            buttonOk.Dock = DockStyle.Bottom;
            Controls.Add(labelMessage);
            Controls.Add(buttonOk);
            AcceptButton = buttonOk;
            C_DialogLayout.SetDialog(this, Application.ProductName, 400, 160);
        }

        public static DialogResult ShowFormDialog(Form owner, string message)
        {
            using (FormLimitations form = new FormLimitations())
            {
                form.labelMessage.Text = message;
                return form.ShowDialog(owner);
            }
        }
    }
}
