// Stand-in for the maker's expiry notice: no trial is ever issued, so nothing expires and nothing is shown.
using System.Windows.Forms;
using C_AppInfo;

namespace UsLibMetroAppMessage
{
    public class FormExpire
    {
        public static DialogResult ShowModal(TStatValue statValue, int days)
        {
            return DialogResult.None;
        }
    }
}
