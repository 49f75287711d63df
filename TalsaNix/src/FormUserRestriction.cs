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
            labelMessage = C_DialogLayout.SetMessageDialog(this, 140);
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
