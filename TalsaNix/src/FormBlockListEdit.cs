/*
 * Edits one block-list row held by FormMain.bindingSourceBlockList and writes it straight to the
 * database. The address text box is bound both ways, so every keystroke changes the current row.
 * The domain check box only shows Block_Domain and is never written back from the control. In
 * Insert mode the row is added when the form is first shown. Save lower-cases and checks the text,
 * sets both columns, ends the edit, runs an INSERT or an UPDATE depending on the row state, and
 * then accepts the row; Cancel throws the pending changes away.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// One entry of the block list, on FormMain.bindingSourceBlockList: an e-mail address, or a
    /// domain ("example.com") that blocks every address of it.
    /// </summary>
    public class FormBlockListEdit : I_Form
    {
        private TextBox textBoxAddress = new TextBox();
        /// <summary>
        /// Disabled, because the user never chooses the flag: Save derives it from the address
        /// check.
        /// </summary>
        private CheckBox checkBoxDomain = new CheckBox { Text = "Whole domain", AutoSize = true, Enabled = false };
        private Button buttonSave, buttonCancel;

        /// <summary>The address as saved; null until a save succeeded.</summary>
        public string SavedAddress { get; private set; }

        public FormBlockListEdit()
        {
            Text = "Block list entry";
            BackColor = Color.WhiteSmoke;
            C_DialogLayout.AddLabel(this, "E-mail address or domain:", 10, 42);
            C_DialogLayout.Add(this, textBoxAddress, 180, 42, 400);
            C_DialogLayout.Add(this, checkBoxDomain, 180, 72, 0);
            buttonSave = C_DialogLayout.Add(this, new Button { Text = "Save", Image = Properties.Resources.OKW20, TextImageRelation = TextImageRelation.ImageBeforeText, FlatStyle = FlatStyle.Flat, Height = 30 }, 180, 110, 100);
            buttonCancel = C_DialogLayout.Add(this, new Button { Text = "Cancel", Image = Properties.Resources.CancelW20, TextImageRelation = TextImageRelation.ImageBeforeText, FlatStyle = FlatStyle.Flat, Height = 30 }, 290, 110, 100);
            AcceptButton = buttonSave;
            CancelButton = buttonCancel;
            buttonSave.Click += buttonSave_Click;
            buttonCancel.Click += buttonCancel_Click;

            // OnPropertyChanged writes each keystroke into the current row at once, which is why
            // Cancel has to undo the edit and reject the table's changes.
            textBoxAddress.DataBindings.Add("Text", Program.FormMain.bindingSourceBlockList, "Block_Address", true, DataSourceUpdateMode.OnPropertyChanged);
            // DataSourceUpdateMode.Never keeps the control from writing to the row; a null
            // Block_Domain shows as unchecked.
            checkBoxDomain.DataBindings.Add("Checked", Program.FormMain.bindingSourceBlockList, "Block_Domain", true, DataSourceUpdateMode.Never, false);
            ShowFormFirst_IForm += FormBlockListEdit_ShowFormFirst_IForm;
        }

        private void FormBlockListEdit_ShowFormFirst_IForm(I_Form form)
        {
            // In Insert mode the row is created here, at first show, rather than by the caller.
            if (FormOpenState == formOpenState.Insert)
            {
                // The grid on the list may move the position on the added row; it is put back on it.
                object newRow = Program.FormMain.bindingSourceBlockList.AddNew();
                // AddNew already makes the new row current; setting Position again by its index
                // keeps the bindings on that row.
                Program.FormMain.bindingSourceBlockList.Position = Program.FormMain.bindingSourceBlockList.IndexOf(newRow);
            }
            I_FormUtils.SetColorLineOnControl(this, null);
            textBoxAddress.Focus();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (Save())
                    I_FormUtils.CloseForm(this);
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // RejectChanges reverts every pending change in Table_BlockList, not only this row; an
            // added row is removed again.
            Program.FormMain.bindingSourceBlockList.CancelEdit();
            Program.FormMain.c_DataSetBlockList.Tables["Table_BlockList"].RejectChanges();
            I_FormUtils.CloseForm(this);
        }

        /// <summary>
        /// Stored in lower case like the import stores it; Block_Domain follows ValidateBlockAddress
        /// (2 is a domain). An entry that is neither is refused with the check's message.
        /// </summary>
        private bool Save()
        {
            string address = textBoxAddress.Text.Trim().ToLower();
            // A result of 0 means refused and 2 means a domain; any other non-zero value is stored
            // as a plain address.
            byte validation = I_Functions.ValidateBlockAddress(address, true);
            if (validation == 0)
            {
                // Returning false keeps the form open with the bad text still in place for
                // correction.
                textBoxAddress.Focus();
                return false;
            }

            DataRowView rowView = (DataRowView)Program.FormMain.bindingSourceBlockList.Current;
            rowView["Block_Address"] = address;
            rowView["Block_Domain"] = validation == 2;
            Program.FormMain.bindingSourceBlockList.EndEdit();

            DataRow row = rowView.Row;
            if (row.RowState == DataRowState.Added)
                C_DataModulSql.Execute(Program.DataModul.DbConnection, null,
                    "INSERT INTO Table_BlockList (Block_Address, Block_Domain) VALUES (@Block_Address, @Block_Domain)",
                    "@Block_Address", address, "@Block_Domain", validation == 2);
            else
                C_DataModulSql.Execute(Program.DataModul.DbConnection, null,
                    "UPDATE Table_BlockList SET Block_Address = @Block_Address, Block_Domain = @Block_Domain WHERE Block_Address = @OldAddress",
                    "@Block_Address", address, "@Block_Domain", validation == 2, "@OldAddress", row["Block_Address", DataRowVersion.Original].ToString());
            // AcceptChanges runs only after the SQL succeeds. It makes the saved address the new
            // Original for a later rename, and a later RejectChanges no longer undoes it. If
            // Execute throws, the row stays changed and the click handler shows the error.
            row.AcceptChanges();
            SavedAddress = address;
            return true;
        }
    }
}
