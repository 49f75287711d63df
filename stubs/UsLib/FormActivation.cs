// Stand-in for the maker's licence activation: there is no licence server, so every activation is refused.
using System.Windows.Forms;
using C_AppInfo;

namespace C_UsLibPublic
{
    public class FormActivation
    {
        public static DialogResult ShowDialog(TStatValue statValue, bool showMessage)
        {
            if (showMessage)
                MessageBox.Show("The licence cannot be activated: no licence server can be reached. The program stays in the Free edition.",
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return DialogResult.Cancel;
        }
    }
}
