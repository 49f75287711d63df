// Stand-in for the maker's about box: a plain window with the program's name, version and licence, closed by OK or after autoCloseMs.
using System.Drawing;
using System.Windows.Forms;
using C_AppInfo;

namespace UsLibMetro
{
    public class FormAboutEma : Form
    {
        private FormAboutEma(TStatValue statValue, bool showLicense, int autoCloseMs, string title)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(360, 150);

            string text = title;
            if (statValue != null)
            {
                text = statValue.ApplicationName + " " + statValue.ApplicationVersion;
                if (showLicense)
                {
                    text += "\r\n\r\nLicence: " + statValue.Name;
                    if (!string.IsNullOrEmpty(statValue.Lic))
                        text += "\r\nNumber: " + statValue.Lic + "\r\nOwner: " + statValue.LicenseOwner;
                }
            }
            Label label = new Label { Text = text, Location = new Point(12, 12), Size = new Size(336, 90) };
            Button buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(273, 112) };
            Controls.Add(label);
            Controls.Add(buttonOk);
            AcceptButton = CancelButton = buttonOk;

            if (autoCloseMs > 0)
            {
                Timer timer = new Timer { Interval = autoCloseMs };
                timer.Tick += (s, e) => { timer.Stop(); Close(); };
                Shown += (s, e) => timer.Start();
                FormClosed += (s, e) => timer.Dispose();
            }
        }

        public static DialogResult ShowDialog(IWin32Window owner, TStatValue statValue, bool showLicense, int autoCloseMs, string title)
        {
            using (FormAboutEma form = new FormAboutEma(statValue, showLicense, autoCloseMs, title))
            {
                return form.ShowDialog(owner);
            }
        }
    }
}
