/*
 * Lists the stored incoming messages in a read-only grid and shows the raw source of the selected
 * one below it. The table is filled once, when the form is made, with the newest reads first. The
 * grid builds its columns from the data. A hidden Down_Mime column holds the bytes that the
 * selection handler decodes into the text box.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// The messages the e-mail reader has stored (Table_IncomingEmail), newest first: how each was
    /// taken (returned and for whom, command parameter, gone from the server), and the source of
    /// the selected one.
    /// </summary>
    public class FormEmailAnalyser : I_Form
    {
        private I_DataGridView dataGridViewEmail = new I_DataGridView();
        private TextBox textBoxSource = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Height = 200 };
        private DataTable tableEmail = new DataTable("Table_IncomingEmail");

        public FormEmailAnalyser()
        {
            C_DialogLayout.SetDialog(this, "E-mail analyser", 960, 560);
            dataGridViewEmail.ReadOnly = true;
            dataGridViewEmail.AllowUserToAddRows = false;
            dataGridViewEmail.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewEmail.BackgroundColor = Color.White;
            dataGridViewEmail.AutoGenerateColumns = true;
            C_DialogLayout.Add(this, dataGridViewEmail, 10, 10, 940).Height = 290;
            C_DialogLayout.Add(this, textBoxSource, 10, 310, 940);
            C_DialogLayout.AddButton(this, "Close", DialogResult.Cancel, 850, 522);
            C_DialogLayout.Finish(this);
            // If loading fails, the error is shown and the form opens with an empty grid.
            try
            {
                Program.DataModul.Fill(tableEmail, "Select Down_DateRead, Down_DateReceived, Down_EmailFrom, Down_Subject, Down_ReturnBack, Down_ReturnBackEmail, Down_Code, Down_Delete, Down_Server, Down_LoginName, Down_MessageUid, Down_Mime From Table_IncomingEmail Order By Down_DateRead Desc, Down_DateReceived Desc");
                // Attached before DataSource is set, so the headers are fixed on the first binding
                // too. "Down_Subject" is shown as "Subject".
                dataGridViewEmail.DataBindingComplete += delegate
                {
                    foreach (DataGridViewColumn column in dataGridViewEmail.Columns)
                        column.HeaderText = column.Name.Replace("Down_", "");
                    if (dataGridViewEmail.Columns.Contains("Down_Mime"))
                        dataGridViewEmail.Columns["Down_Mime"].Visible = false;
                };
                dataGridViewEmail.DataSource = tableEmail;
                dataGridViewEmail.SelectionChanged += delegate
                {
                    DataRowView row = dataGridViewEmail.CurrentRow == null ? null : dataGridViewEmail.CurrentRow.DataBoundItem as DataRowView;
                    // A DBNull or non-byte value gives null here, which clears the source box.
                    byte[] mime = row == null ? null : row["Down_Mime"] as byte[];
                    // The bytes are always decoded as UTF-8, whatever charset the message
                    // declares.
                    textBoxSource.Text = mime == null ? "" : Encoding.UTF8.GetString(mime);
                };
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }
    }
}
