/*
 * Collects five campaign tracking fields and a selection from a combo box, then reports the user's
 * choice through DialogResult: Yes after validation on insert, No on remove, and Cancel on cancel.
 * The source, medium and name boxes are required; each Validating handler sets or clears an error
 * icon and blocks leaving an empty box. The buttons have CausesValidation off, so clicking them
 * never triggers field validation on its own. The caller reads the public text boxes and combo box
 * after the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;

namespace TalsaNix
{
    public partial class FormGoogleAnalytics : I_Form
    {
        public FormGoogleAnalytics()
        {
            InitializeComponent();
            // Selecting the first item means the combo box never starts with no selection.
            comboBoxChangeIn.SelectedIndex = 0;

            I_FormUtils.SetColorLineOnControl(this, null);

            try
            {
                linkLabelGoogleInfo.Text = Properties.Resources.URL_GoogleAnalyticsInfoPage;
                // Prefills the name from the main form's current campaign row. Any exception from
                // this line or the link text above is swallowed, and the box then stays empty.
                this.textBoxCampaignName.Text = ((DataRowView)Program.FormMain.bindingSourceCampaign.Current).Row["Camp_NAME"].ToString();
            }
            catch
            {
            }
        }

        private void label1_Click(object sender, EventArgs e)
        {
            Process.Start(Properties.Resources.URL_GoogleAnalyticsInfoPage);
        }

        private void FormGoogleAnalytics_Load(object sender, EventArgs e)
        {

        }

        private void FormGoogleAnalytics_ShowFormFirst_IForm(I_Form form)
        {
           
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            errorProvider.Clear();
            this.Close();
        }

        private void textBoxCampaignSource_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (string.IsNullOrEmpty(textBoxCampaignSource.Text))
            {
                e.Cancel = true;
                errorProvider.SetError(textBoxCampaignSource, Properties.Resources.ValueIsRequired);
            }
            else
            {
                // An empty string removes the error icon once the box has a value.
                errorProvider.SetError(textBoxCampaignSource, "");
            }
        }

        private void textBoxCampaignMedium_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (string.IsNullOrEmpty(textBoxCampaignMedium.Text))
            {
                e.Cancel = true;
                errorProvider.SetError(textBoxCampaignMedium, Properties.Resources.ValueIsRequired);
            }
            else
            {
                errorProvider.SetError(textBoxCampaignMedium, "");
            }
        }

        private void textBoxCampaignName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (string.IsNullOrEmpty(textBoxCampaignName.Text))
            {
                e.Cancel = true;
                errorProvider.SetError(textBoxCampaignName, Properties.Resources.ValueIsRequired);
            }
            else
            {
                errorProvider.SetError(textBoxCampaignName, "");
            }
        }

        private void buttonInsert_Click(object sender, EventArgs e)
        {
            errorProvider.Clear();
            // This is the only place all required boxes are checked, including ones never focused.
            // If any handler cancels, the form stays open with the error icons shown.
            if (this.ValidateChildren(ValidationConstraints.Enabled))
            {
                this.DialogResult = DialogResult.Yes;
                this.Close();
            }
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            // Remove closes without validating, so empty fields are allowed here.
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        private void linkLabelGoogleInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Errors starting the link target are ignored, so the dialog stays usable.
                Process.Start(Properties.Resources.URL_GoogleAnalyticsInfoPage);
            }
            catch
            {
            }
        }

        private void comboBoxChangeIn_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
