/*
 * Exports the block list to a text file chosen by the user. Rows are read fresh from
 * Table_BlockList in the database, not from the bound data of the main form. The combo box decides
 * the format. Index 0 writes bare addresses, and index 1 writes a header plus "address;flag"
 * lines.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// Writes the whole block list to a text file: one address or domain a line, or with the
    /// domain flag as "Block_Address;Block_Domain" lines under a header.
    /// </summary>
    public class FormBlockListExport : I_Form
    {
        private TextBox textBoxFileName = new TextBox();
        private ComboBox comboBoxExportContent = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private Button buttonBrowse, buttonExport, buttonCancel;

        public FormBlockListExport()
        {
            Text = "Export of the block list";
            BackColor = Color.WhiteSmoke;
            C_DialogLayout.AddLabel(this, "File:", 10, 42);
            C_DialogLayout.Add(this, textBoxFileName, 120, 42, 400);
            buttonBrowse = C_DialogLayout.Add(this, new Button { Text = "...", FlatStyle = FlatStyle.Flat, Height = 24 }, 525, 41, 40);
            C_DialogLayout.AddLabel(this, "Content:", 10, 76);
            comboBoxExportContent.Items.AddRange(new object[] { "Addresses and domains", "Addresses and domains with the domain flag" });
            comboBoxExportContent.SelectedIndex = 0;
            C_DialogLayout.Add(this, comboBoxExportContent, 120, 76, 300);
            buttonExport = C_DialogLayout.Add(this, new Button { Text = "Export", Image = Properties.Resources.ExportW20, TextImageRelation = TextImageRelation.ImageBeforeText, FlatStyle = FlatStyle.Flat, Height = 30 }, 120, 116, 100);
            buttonCancel = C_DialogLayout.Add(this, new Button { Text = "Cancel", Image = Properties.Resources.CancelW20, TextImageRelation = TextImageRelation.ImageBeforeText, FlatStyle = FlatStyle.Flat, Height = 30 }, 230, 116, 100);
            AcceptButton = buttonExport;
            CancelButton = buttonCancel;
            buttonBrowse.Click += buttonBrowse_Click;
            buttonExport.Click += buttonExport_Click;
            // Cancel closes the form without writing anything.
            buttonCancel.Click += delegate { I_FormUtils.CloseForm(this); };
            I_FormUtils.SetColorLineOnControl(this, null);
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                // The filter only suggests an extension; the chosen name is used exactly as it
                // comes back.
                saveFileDialog.Filter = "Txt files (*.txt)|*.txt|Csv files (*.csv)|*.csv|All files (*.*)|*.*";
                saveFileDialog.DefaultExt = "txt";
                saveFileDialog.FileName = "BlockList";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    textBoxFileName.Text = saveFileDialog.FileName;
            }
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            // An empty file name opens the save dialog first. If it is still empty afterwards (the
            // dialog was cancelled), the handler returns without exporting.
            if (textBoxFileName.Text.Trim() == "")
                buttonBrowse_Click(sender, e);
            if (textBoxFileName.Text.Trim() == "")
                return;
            try
            {
                // Ordered by address, so the file lists the entries alphabetically whichever
                // format is chosen.
                DataTable table = C_DataModulSql.Fill(new DataTable(), Program.DataModul.DbConnection, null,
                    "SELECT Block_Address, Block_Domain FROM Table_BlockList ORDER BY Block_Address");
                StringBuilder records = new StringBuilder();
                if (comboBoxExportContent.SelectedIndex == 1)
                    records.AppendLine("Block_Address;Block_Domain");
                foreach (DataRow row in table.Rows)
                {
                    if (comboBoxExportContent.SelectedIndex == 1)
                        records.AppendLine(row["Block_Address"] + ";" + (row["Block_Domain"].Equals(true) ? "1" : "0"));
                    else
                        records.AppendLine(row["Block_Address"].ToString());
                }
                // File.WriteAllText replaces any existing file and writes UTF-8 without a byte
                // order mark.
                File.WriteAllText(textBoxFileName.Text.Trim(), records.ToString());
                // The reported count is the number of data rows; the header line is not counted.
                I_MessageBox.Show(String.Format(Properties.Resources.NumberOfExportedRecords, table.Rows.Count), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The form closes only after a successful write; on an error it stays open so the
                // user can pick another file.
                I_FormUtils.CloseForm(this);
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }
    }
}
