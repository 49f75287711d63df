/*
 * Lists the users in FormMain's shared c_DataSetUser through bindingSourceUser and collects
 * additions, edits and deletions in memory. The table is refilled from Table_User on the first
 * show. Toolbar buttons and the grid's Insert, Enter and Delete keys both lead to UserEdit and
 * UserDelete. Save and Close then settle the whole batch at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// The program's users (Table_User through FormMain.bindingSourceUser): new, edit (FormUserEdit),
    /// delete; Save writes them with FormMain.SaveUser, Close drops what was not saved.
    /// </summary>
    public class FormUser : I_Form
    {
        public I_DataGridView dataGridViewUser = new I_DataGridView();

        public FormUser()
        {
            Text = "Users";
            BackColor = Color.WhiteSmoke;
            ClientSize = new Size(760, 460);
            // Buttons are 100 wide and step by 105. Save and Close are anchored right so they
            // follow the window's edge when it is resized.
            AddButton("New", Properties.Resources.NewDocumentW20, 10, delegate { UserEdit(formOpenState.Insert); });
            AddButton("Edit", Properties.Resources.PencilW20, 115, delegate { UserEdit(formOpenState.Edit); });
            AddButton("Delete", Properties.Resources.TrashW20, 220, delegate { UserDelete(); });
            AddButton("Save", Properties.Resources.OKW20, 540, buttonSave_Click).Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // As CancelButton, Close also runs on Esc, so Esc discards unsaved changes just like a
            // click.
            CancelButton = AddButton("Close", Properties.Resources.CancelW20, 645, buttonClose_Click);
            ((Control)CancelButton).Anchor = AnchorStyles.Top | AnchorStyles.Right;

            dataGridViewUser.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "User_GUID", HeaderText = "User", Width = 300 });
            dataGridViewUser.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = "User_Active", HeaderText = "Active", Width = 100 });
            dataGridViewUser.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = "User_Admin", HeaderText = "Administrator", Width = 100 });
            dataGridViewUser.AutoGenerateColumns = false;
            dataGridViewUser.ReadOnly = true;
            dataGridViewUser.AllowUserToAddRows = false;
            dataGridViewUser.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewUser.BackgroundColor = Color.White;
            dataGridViewUser.DataSource = Program.FormMain.bindingSourceUser;
            ((C_DataViewBindingSource)Program.FormMain.bindingSourceUser).ShownInGrid = true;
            C_DialogLayout.Add(this, dataGridViewUser, 10, 52, 740).Height = 398;
            dataGridViewUser.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewUser.OnInsert += delegate { UserEdit(formOpenState.Insert); };
            dataGridViewUser.OnEdit += delegate { UserEdit(formOpenState.Edit); };
            dataGridViewUser.OnDelete += UserDelete;
            // The fill waits for the first-show event instead of running in the constructor, so
            // each instance loads the users once it is on screen.
            ShowFormFirst_IForm += delegate { LoadData(); };
            I_FormUtils.SetColorLineOnControl(this, null);
        }

        private Button AddButton(string text, Image image, int left, EventHandler click)
        {
            return C_DialogLayout.AddToolButton(this, text, image, left, 12, 100, click);
        }

        private void LoadData()
        {
            try
            {
                // Clearing first leaves the table holding only what the query returns, not
                // leftovers from an earlier load.
                Program.FormMain.c_DataSetUser.Clear();
                Program.DataModul.Fill(Program.FormMain.c_DataSetUser.Tables["Table_User"], "Select * From Table_User");
            }
            catch (Exception ex)
            {
                // A failed load is only reported, and the form stays open with whatever the table
                // holds.
                C_Exception.ShowException(ex);
            }
        }

        /// <summary>
        /// Insert adds the row first (defaults from FormMain's AddingNew), so the edit form works on
        /// the current row in both modes.
        /// </summary>
        private void UserEdit(formOpenState state)
        {
            // A row added by AddNew becomes Current, so the check below passes. In edit mode with
            // an empty list, Current is null and no form opens.
            if (state == formOpenState.Insert)
                Program.FormMain.bindingSourceUser.AddNew();
            if (Program.FormMain.bindingSourceUser.Current != null)
                I_FormUtils.ShowForm(formTypeIndex.UserEdit, state, this);
        }

        private void UserDelete()
        {
            // Nothing happens without a current row or when confirmation is refused. The removal
            // stays in the data set until Save.
            if (Program.FormMain.bindingSourceUser.Current != null && I_Functions.DeleteRecordConfirmation())
                Program.FormMain.bindingSourceUser.RemoveCurrent();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            try
            {
                // EndEdit commits a row still open for editing so that SaveUser sees it. If saving
                // throws, the error is shown and the form stays open with the changes intact.
                Program.FormMain.bindingSourceUser.EndEdit();
                Program.FormMain.SaveUser();
                I_FormUtils.CloseForm(this);
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // CancelEdit drops an uncommitted row edit, and RejectChanges then undoes every change
            // since the last accept, deletions included.
            Program.FormMain.bindingSourceUser.CancelEdit();
            Program.FormMain.c_DataSetUser.RejectChanges();
            I_FormUtils.CloseForm(this);
        }
    }
}
