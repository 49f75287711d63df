/*
 * Edits the name of one address list through a text box bound to the current row of
 * FormMain.bindingSourceSubscriberList. Save writes the name straight to the database, with INSERT
 * for a row still in the Added state and UPDATE otherwise. It then accepts the row, so the
 * in-memory table matches the database. Cancel undoes the pending edit and every unaccepted change
 * in the table. The parent reads SavedListGuid after the form closes to select the saved list.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// The name of one address list, on FormMain.bindingSourceSubscriberList; in Insert mode the
    /// caller has added the new row (FormAddressList, FormImport).
    /// </summary>
    public class FormAddressListEdit : I_Form
    {
        private TextBox textBoxName = new TextBox { MaxLength = 255 };
        /// <summary>
        /// Shows the required-value message beside the text box when Save refuses an empty name.
        /// </summary>
        private ErrorProvider errorProvider = new ErrorProvider();
        private Button buttonSave, buttonCancel;

        /// <summary>The list's GUID once a save succeeded, else null.</summary>
        public string SavedListGuid { get; private set; }

        public FormAddressListEdit()
        {
            Text = "Address list";
            BackColor = Color.WhiteSmoke;
            C_DialogLayout.AddLabel(this, "Name of the address list:", 10, 42);
            C_DialogLayout.Add(this, textBoxName, 180, 42, 400);
            buttonSave = C_DialogLayout.Add(this, new Button { Text = "Save", Image = Properties.Resources.OKW20, TextImageRelation = TextImageRelation.ImageBeforeText, FlatStyle = FlatStyle.Flat, Height = 30 }, 180, 80, 100);
            buttonCancel = C_DialogLayout.Add(this, new Button { Text = "Cancel", Image = Properties.Resources.CancelW20, TextImageRelation = TextImageRelation.ImageBeforeText, FlatStyle = FlatStyle.Flat, Height = 30 }, 290, 80, 100);
            AcceptButton = buttonSave;
            CancelButton = buttonCancel;
            buttonSave.Click += buttonSave_Click;
            buttonCancel.Click += buttonCancel_Click;
            // OnPropertyChanged writes each keystroke into the row at once, so the current row
            // already holds the typed name before Save runs.
            textBoxName.DataBindings.Add("Text", Program.FormMain.bindingSourceSubscriberList, "SubsL_Name", false, DataSourceUpdateMode.OnPropertyChanged);
            // The colour line and the focus are set only when the form is first shown, after the
            // controls are on screen.
            ShowFormFirst_IForm += delegate { I_FormUtils.SetColorLineOnControl(this, null); textBoxName.Focus(); };
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The form stays open when Save refuses the input, so the name can be corrected.
                if (Save())
                    I_FormUtils.CloseForm(this);
            }
            catch (Exception ex)
            {
                // A database error also leaves the form open, with the row still holding the
                // edited values.
                C_Exception.ShowException(ex);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // CancelEdit drops the edit in progress. RejectChanges then also removes an Added row
            // created by AddNew and restores a changed name, which is needed because typing
            // already wrote into the row.
            Program.FormMain.bindingSourceSubscriberList.CancelEdit();
            Program.FormMain.c_DataSetSubscriberList.Tables["Table_SubscriberList"].RejectChanges();
            I_FormUtils.CloseForm(this);
        }

        /// <summary>
        /// A new list belongs to the campaign group shown (SubsL_CampaignGroup_ID ",id,", as
        /// FillSubscriberList reads it); an empty name is refused.
        /// </summary>
        private bool Save()
        {
            // Spaces around the name are dropped before the check and the write, so a name of
            // spaces only is refused.
            string name = textBoxName.Text.Trim();
            if (name == "")
            {
                errorProvider.SetError(textBoxName, Properties.Resources.ValueIsRequired);
                return false;
            }
            // Clears a message left by an earlier refused attempt.
            errorProvider.SetError(textBoxName, "");
            // EndEdit commits the bound edit, so RowState below tells a new row (Added) from an
            // existing one.
            Program.FormMain.bindingSourceSubscriberList.EndEdit();
            DataRowView rowView = (DataRowView)Program.FormMain.bindingSourceSubscriberList.Current;
            // The key comes from the row, so a new row must already carry SubsL_GUID when the
            // dialog opens.
            string listGuid = rowView["SubsL_GUID"].ToString();
            // A group id that is null, empty or "*" stores NULL as the group; otherwise group 5 is
            // stored as ",5,".
            string groupId = Program.FormMain.SelectedCampaignGroupId;
            if (rowView.Row.RowState == DataRowState.Added)
                C_DataModulSql.Execute(Program.DataModul.DbConnection, null,
                    "INSERT INTO Table_SubscriberList (SubsL_GUID, SubsL_Name, SubsL_CampaignGroup_ID) VALUES (@Guid, @Name, @Group)",
                    "@Guid", listGuid, "@Name", name, "@Group", string.IsNullOrEmpty(groupId) || groupId == "*" ? null : "," + groupId + ",");
            else
                C_DataModulSql.Execute(Program.DataModul.DbConnection, null,
                    "UPDATE Table_SubscriberList SET SubsL_Name = @Name WHERE SubsL_GUID = @Guid", "@Name", name, "@Guid", listGuid);
            // AcceptChanges marks the row Unchanged, so a later save of the same row runs UPDATE
            // instead of a second INSERT, and a later RejectChanges keeps it.
            rowView.Row.AcceptChanges();
            SavedListGuid = listGuid;
            return true;
        }
    }
}
