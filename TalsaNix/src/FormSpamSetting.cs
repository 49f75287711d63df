/*
 * Edits the path of the antispam program kept in Program.Options.AntispamPath. The text box starts
 * from the stored value, and Browse fills it from a file dialog. Save trims the text, stores it in
 * memory and in the settings under section "Options", key "AntispamPath", then closes. An
 * exception while storing is shown, and the window stays open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// Spam control: the antispam tool that the campaign's spam test runs (Options.AntispamPath;
    /// empty means spamassassin from the PATH). Save stores it with the options.
    /// </summary>
    public class FormSpamSetting : I_Form
    {
        public TextBox textBoxAntispamPath = new TextBox();
        public Button buttonSave, buttonCancel;

        public FormSpamSetting()
        {
            Text = "Spam control";
            BackColor = Color.WhiteSmoke;
            C_DialogLayout.AddLabel(this, "Antispam tool (empty: spamassassin from the PATH):", 10, 12);
            C_DialogLayout.Add(this, textBoxAntispamPath, 10, 40, 500);
            Button buttonBrowse = C_DialogLayout.Add(this, new Button { Text = "...", FlatStyle = FlatStyle.Flat, Height = 23 }, 515, 39, 40);
            buttonBrowse.Click += buttonBrowse_Click;
            buttonSave = C_DialogLayout.Add(this, new Button { Text = "Save", Image = Properties.Resources.OKW20, TextImageRelation = TextImageRelation.ImageBeforeText, FlatStyle = FlatStyle.Flat, Height = 30 }, 10, 80, 100);
            buttonCancel = C_DialogLayout.Add(this, new Button { Text = "Cancel", Image = Properties.Resources.CancelW20, TextImageRelation = TextImageRelation.ImageBeforeText, FlatStyle = FlatStyle.Flat, Height = 30 }, 120, 80, 100);
            AcceptButton = buttonSave;
            CancelButton = buttonCancel;
            buttonSave.Click += buttonSave_Click;
            buttonCancel.Click += delegate { I_FormUtils.CloseForm(this); };
            textBoxAntispamPath.Text = Program.Options.AntispamPath;
            I_FormUtils.SetColorLineOnControl(this, null);
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // Starting the dialog from the current path opens it where that file is.
                dialog.FileName = textBoxAntispamPath.Text;
                if (dialog.ShowDialog() == DialogResult.OK)
                    textBoxAntispamPath.Text = dialog.FileName;
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Trimming turns a path of spaces only into the empty value.
                Program.Options.AntispamPath = textBoxAntispamPath.Text.Trim();
                // Only this value: SaveOptions would also store SMTP edits that the settings screen has not saved.
                Program.Options.Settings.SetValue("Options", "AntispamPath", Program.Options.AntispamPath);
                // Inside the try block, so the window closes only after SetValue returned without
                // an exception.
                I_FormUtils.CloseForm(this);
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }
    }
}
