/*
 * Edits the name of the current campaign group row. The text box writes into the row while the
 * user types. Save checks the name and commits the edit. It chooses INSERT or UPDATE from the row
 * state, then accepts the row and closes. Cancel undoes the pending edit and all unsaved changes
 * of the group table.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// The name of one campaign group, on FormMain.bindingSourceCampaignGroup; in Insert mode
    /// FormCampaignGroup has added the new row.
    /// </summary>
    public class FormCampaignGroupEdit : I_Form
    {
        /// <summary>
        /// The 255-character limit is enforced in the text box only.
        /// </summary>
        private TextBox textBoxName = new TextBox { MaxLength = 255 };
        private ErrorProvider errorProvider = new ErrorProvider();

        public FormCampaignGroupEdit()
        {
            Text = "Campaign group";
            BackColor = Color.WhiteSmoke;
            C_DialogLayout.AddLabel(this, "Name of the campaign group:", 10, 42);
            C_DialogLayout.Add(this, textBoxName, 200, 42, 400);
            Button buttonSave = C_DialogLayout.Add(this, new Button { Text = "Save", Image = Properties.Resources.OKW20, TextImageRelation = TextImageRelation.ImageBeforeText, FlatStyle = FlatStyle.Flat, Height = 30 }, 200, 80, 100);
            Button buttonCancel = C_DialogLayout.Add(this, new Button { Text = "Cancel", Image = Properties.Resources.CancelW20, TextImageRelation = TextImageRelation.ImageBeforeText, FlatStyle = FlatStyle.Flat, Height = 30 }, 310, 80, 100);
            AcceptButton = buttonSave;
            CancelButton = buttonCancel;
            buttonSave.Click += buttonSave_Click;
            buttonCancel.Click += buttonCancel_Click;
            // Bound without formatting and updated on every keystroke, so the row changes as the
            // user types.
            textBoxName.DataBindings.Add("Text", Program.FormMain.bindingSourceCampaignGroup, "CampG_Name", false, DataSourceUpdateMode.OnPropertyChanged);
            ShowFormFirst_IForm += delegate { I_FormUtils.SetColorLineOnControl(this, null); textBoxName.Focus(); };
        }

        /// <summary>An empty name is refused; a new group is inserted, an old one renamed.</summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            try
            {
                string name = textBoxName.Text.Trim();
                // The name is trimmed first, so a name of spaces only counts as empty and keeps
                // the form open.
                if (name == "")
                {
                    errorProvider.SetError(textBoxName, Properties.Resources.ValueIsRequired);
                    return;
                }
                // EndEdit commits the typed text to the row before its RowState is read; an Added
                // row stays Added until AcceptChanges.
                Program.FormMain.bindingSourceCampaignGroup.EndEdit();
                DataRowView row = (DataRowView)Program.FormMain.bindingSourceCampaignGroup.Current;
                // A new row is inserted with the CampG_GUID it already carries; an existing row is
                // renamed by that same GUID.
                if (row.Row.RowState == DataRowState.Added)
                    C_DataModulSql.Execute(Program.DataModul.DbConnection, null, "INSERT INTO Table_CampaignGroup (CampG_GUID, CampG_Name) VALUES (@Guid, @Name)",
                        "@Guid", row["CampG_GUID"], "@Name", name);
                else
                    C_DataModulSql.Execute(Program.DataModul.DbConnection, null, "UPDATE Table_CampaignGroup SET CampG_Name = @Name WHERE CampG_GUID = @Guid",
                        "@Name", name, "@Guid", row["CampG_GUID"]);
                // Accepting the row after the SQL call keeps a later RejectChanges (for example
                // from Cancel on another edit) from undoing this save.
                row.Row.AcceptChanges();
                I_FormUtils.CloseForm(this);
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // RejectChanges on the whole table also removes a row that FormCampaignGroup added for
            // Insert.
            Program.FormMain.bindingSourceCampaignGroup.CancelEdit();
            Program.FormMain.c_DataSetCampaignGroup.Tables["Table_CampaignGroup"].RejectChanges();
            I_FormUtils.CloseForm(this);
        }
    }
}
