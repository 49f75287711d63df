/*
 * Builds the start dialog through C_DialogLayout, adding controls in order and finishing the
 * layout last. The campaign name is shown when one is current, the address check box starts
 * checked, and the chosen button's DialogResult tells the caller which of the three actions was
 * picked.
 */
using System.Data;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// Asks how a campaign runs: OK sends it to the subscribers, Yes sends a test to the test
    /// address. The caller reads the check box and the two numbers.
    /// </summary>
    public class FormCampaignStart : I_Form
    {
        public CheckBox checkBoxCheckAddresses;
        public NumericUpDown numericUpDownBlockSize;
        public NumericUpDown numericUpDownTestMaximum;

        public FormCampaignStart(BindingSource bindingSourceCampaign)
        {
            C_DialogLayout.SetDialog(this, "Start campaign", 460, 190);
            // A null binding source, or a current item that is not a DataRowView, leaves row null,
            // so the name label is skipped.
            DataRowView row = bindingSourceCampaign == null ? null : bindingSourceCampaign.Current as DataRowView;
            if (row != null)
                C_DialogLayout.AddLabel(this, "Campaign: " + row["Camp_Name"], 12, 12);
            checkBoxCheckAddresses = C_DialogLayout.Add(this, new CheckBox { Text = "Read incoming e-mail before sending", Checked = true }, 12, 42, 436);
            C_DialogLayout.AddLabel(this, "Send at most (0 = all):", 12, 76);
            // Per its label, 0 means send to all.
            numericUpDownBlockSize = C_DialogLayout.Add(this, new C_NumericUpDown { Maximum = int.MaxValue }, 250, 76, 100);
            C_DialogLayout.AddLabel(this, "Test e-mails at most:", 12, 108);
            // Test runs are limited to between 1 and 1000 e-mails.
            numericUpDownTestMaximum = C_DialogLayout.Add(this, new C_NumericUpDown { Minimum = 1, Maximum = 1000 }, 250, 108, 100);
            C_DialogLayout.AddButton(this, "Send", DialogResult.OK, 128, 150);
            C_DialogLayout.AddButton(this, "Send test", DialogResult.Yes, 238, 150);
            C_DialogLayout.AddButton(this, "Cancel", DialogResult.Cancel, 348, 150);
            C_DialogLayout.Finish(this);
        }
    }
}
