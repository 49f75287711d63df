/*
 * Exports the subscribers of the list chosen in the parent address form to a text file, either one
 * email per line or every column except the ID and GUID columns, separated by semicolons. When the
 * form is first shown, FormExport_ShowFormFirst_IForm copies the parent's list name, filter state
 * and address view into the controls, so the parent must be a FormAddress. Export asks for a file
 * name, loads the rows through the subscriber data module, builds the text and writes it. The form
 * closes only if the user confirmed the save dialog; Cancel closes it at once.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Text;

namespace TalsaNix
{
    public partial class FormExport : I_Form
    {
        public FormExport()
        {
            // This must run first, because the calls below use panelCenter and the combo box it
            // creates.
            InitializeComponent();

            // Barvy ovladacich prvku
            I_FormUtils.SetColorLineOnControl(this, panelCenter);

            // Defaultni nastaveni prvku
            comboBoxExportContent.SelectedIndex = 0;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            I_FormUtils.CloseForm(this);
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            // Export returns false when the save dialog is cancelled, so the form then stays open
            // for another try.
            if (Export())
                I_FormUtils.CloseForm(this);
        }

        /// <summary>
        /// Returns true only after the file was written and the count message shown.
        /// </summary>
        private bool Export()
        {
            bool boolRet = false;

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // FilterIndex is 1-based, so the CSV entry is preselected; DefaultExt adds ".csv" when
            // the user types a name without an extension.
            saveFileDialog.Filter = "Csv files (*.csv)|*.csv|Txt files (*.txt)|*.txt|All files (*.*)|*.*";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.DefaultExt = "csv";
            saveFileDialog.FileName = "AddressList";

            char charSeparator = ';';
            // The parent's filter is applied while checkBoxFilter is ticked (only possible while the
            // parent is filtered), so this dialog must be opened from FormAddress.
            string sqlWhereFilter = checkBoxFilter.Checked ? (ParentI_Form as FormAddress).Filter : null;
            // Subscribed is the default, and the two checks below override it.
            C_DataModulSubscriber.SubscribersViewType subscribersViewType = C_DataModulSubscriber.SubscribersViewType.SubscribedAddresses;
            if (radioButtonUnsubscribed.Checked)
                subscribersViewType = C_DataModulSubscriber.SubscribersViewType.UnsubscribedAddresses;
            if (radioButtonAllAddresses.Checked)
                subscribersViewType = C_DataModulSubscriber.SubscribersViewType.AllAddresses;

            string addressLine = "";

            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                DataTable dataTableSubscribers = new DataTable();
                // Asks for rows 0 up to int.MaxValue, all columns ("*"), sorted by Subs_Email,
                // with the parent's filter or null when the box is unticked.
                dataTableSubscribers = Program.FormMain.DataModulSubscriber.GetSubscribers(
                    Program.DataModul.DbConnection,
                    (ParentI_Form as FormAddress).selectedSubscriberListGuid, subscribersViewType, 0, int.MaxValue,
                    "*", sqlWhereFilter, "Subs_Email");

                StringBuilder stringBuilderRecords = new StringBuilder();

                addressLine = "";

                // Export emailu
                if (comboBoxExportContent.SelectedIndex == 0)
                {
                    // Item 0 of the combo box writes only the Subs_Email value of each row, with
                    // no header line.
                    foreach (DataRow dataRow in dataTableSubscribers.Rows)
                    {
                        stringBuilderRecords.AppendLine(dataRow["Subs_Email"].ToString());
                    }
                }
                else
                {
                    // Export vsech sloupcu
                    addressLine = "";
                    // Builds the header: each kept column name gets a leading separator, which
                    // TrimStart then removes, e.g. columns A and B give ";A;B" and then "A;B".
                    // Header names are not quoted.
                    foreach (DataColumn dataColumn in dataTableSubscribers.Columns)
                    {
                        // The same three columns are skipped here and in the row loop below; both
                        // lists must stay equal or headers and values shift.
                        if (dataColumn.ColumnName != "Subs_ID" 
                            && dataColumn.ColumnName != "Subs_GUID" 
                            && dataColumn.ColumnName != "Subs_Import_GUID"
                            )
                        {
                            addressLine += charSeparator + dataColumn.ColumnName;
                        }
                    }
                    addressLine = addressLine.TrimStart(charSeparator);
                    stringBuilderRecords.AppendLine(addressLine);

                    foreach (DataRow dataRow in dataTableSubscribers.Rows)
                    {
                        addressLine = "";
                        foreach (DataColumn dataColumn in dataTableSubscribers.Columns)
                        {
                            if (dataColumn.ColumnName != "Subs_ID" 
                                && dataColumn.ColumnName != "Subs_GUID" 
                                && dataColumn.ColumnName != "Subs_Import_GUID"
                                )
                            {
                                // Dates are written as yyyy-MM-dd, so any time part is dropped.
                                if (dataColumn.DataType == typeof(DateTime))
                                {
                                    addressLine += charSeparator + String.Format("{0:yyyy-MM-dd}", dataRow[dataColumn]);
                                }
                                else
                                {
                                    // A value containing ';', a quote or a line break is written
                                    // in quotes, with its quotes doubled, so it stays one field.
                                    string value = dataRow[dataColumn].ToString();
                                    if (value.IndexOfAny(new char[] { charSeparator, '"', '\r', '\n' }) >= 0)
                                        value = "\"" + value.Replace("\"", "\"\"") + "\"";
                                    addressLine += charSeparator + value;
                                }
                            }
                        }
                        // Only the one separator put before the first value is removed, so empty
                        // leading values keep their fields.
                        addressLine = addressLine.Substring(1);
                        stringBuilderRecords.AppendLine(addressLine);
                    }
                }

                // This constructor overwrites an existing file and writes UTF-8 without a byte
                // order mark.
                using (StreamWriter outputFile = new StreamWriter(saveFileDialog.FileName))
                {
                    outputFile.Write(stringBuilderRecords.ToString());
                }

                // The count is the number of rows fetched, the same in both modes; the header line
                // is not counted.
                I_MessageBox.Show(String.Format(Properties.Resources.NumberOfExportedRecords, dataTableSubscribers.Rows.Count),
                    "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                
                boolRet = true;
            }

            return boolRet;
        }

        private void FormExport_Load(object sender, EventArgs e)
        {
        }

        private void FormExport_ShowFormFirst_IForm(I_Form form)
        {
            // Filtrovaly se kontakty v predesle form
            if ((ParentI_Form as FormAddress).Filtered)
            {
                // The filter box is ticked by default only when the parent is filtered; otherwise
                // it is disabled, so Export never reads the parent's Filter.
                checkBoxFilter.Enabled = true;
                checkBoxFilter.Checked = true;
                labelAppliedFilter.Enabled = true;
            }
            else
            {
                checkBoxFilter.Enabled = false;
                checkBoxFilter.Checked = false;
                labelAppliedFilter.Enabled = false;
            }

            // Shows the name of the list the parent has selected, which is the list Export reads.
            labelListValue.Text = (ParentI_Form as FormAddress).comboBoxSubscriberList.Text;

            // Mirrors the parent's current address view; a value outside these three cases leaves
            // the radio buttons unchanged.
            switch ((ParentI_Form as FormAddress).StateAddressListType)
            {
                case C_DataModulSubscriber.SubscribersViewType.SubscribedAddresses:
                    radioButtonSubscribed.Checked = true;
                    break;
                case C_DataModulSubscriber.SubscribersViewType.UnsubscribedAddresses:
                    radioButtonUnsubscribed.Checked = true;
                    break;
                case C_DataModulSubscriber.SubscribersViewType.AllAddresses:
                    radioButtonAllAddresses.Checked = true;
                    break;
            }
        }

        private void FormExport_Resize(object sender, EventArgs e)
        {
            // Keeps panelCenter horizontally centred after every resize.
            I_FormUtils.PanelHorizontalCenter(this, panelCenter);
        }
    }
}
