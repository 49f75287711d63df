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
            labelMessage = C_DialogLayout.SetMessageDialog(this, 160);
            labelMessage.Text = I_Functions.getResourceString("EditionLimitation");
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
