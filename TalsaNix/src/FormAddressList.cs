/*
 * Lets the user manage the address lists of the current campaign group and, when opened for
 * selection, pick lists for a campaign. The grid is bound to FormMain.bindingSourceSubscriberList.
 * LoadData refills that source from the database when the form is first shown, after a delete and
 * after the edit dialog returns. New and Rename both open the AddressListEdit form on that shared
 * binding source, so Insert adds the row there before the dialog opens. Deletes go straight to the
 * database, and the grid is then reloaded rather than edited in place.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// The address lists (Table_SubscriberList) of the current campaign group on
    /// FormMain.bindingSourceSubscriberList: new, rename, delete. Opened in selection mode from the
    /// campaign editor, Select adds the selected lists to the campaign's lists.
    /// </summary>
    public class FormAddressList : I_Form
    {
        public I_DataGridView dataGridViewSubscriberList = new I_DataGridView();
        private Button buttonNew, buttonEdit, buttonDelete, buttonSelect, buttonClose;

        public FormAddressList()
        {
            Text = "Address lists";
            BackColor = Color.WhiteSmoke;
            ClientSize = new Size(700, 460);
            // Each toolbar button gets its own left edge; Close sits at 590 and is anchored right,
            // so it follows the form's right edge when the form is resized.
            buttonNew = AddButton("New", Properties.Resources.NewDocumentW20, 10, delegate { Insert(); });
            buttonEdit = AddButton("Rename", Properties.Resources.PencilW20, 115, delegate { Edit(); });
            buttonDelete = AddButton("Delete", Properties.Resources.TrashW20, 220, delegate { dataGridViewSubscriberList.DeleteCurentRow(); });
            buttonSelect = AddButton("Select", Properties.Resources.OKW20, 325, delegate { SelectLists(); });
            buttonClose = AddButton("Close", Properties.Resources.CancelW20, 590, delegate { I_FormUtils.CloseForm(this); });
            buttonClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            CancelButton = buttonClose;

            // The key column is bound but hidden; the code below reads SubsL_GUID from the bound
            // DataRowView, not from this column.
            dataGridViewSubscriberList.Columns.Add(new DataGridViewTextBoxColumn { Name = "ColumnSubsL_GUID", DataPropertyName = "SubsL_GUID", Visible = false });
            dataGridViewSubscriberList.Columns.Add(new DataGridViewTextBoxColumn { Name = "ColumnSubsL_Name", DataPropertyName = "SubsL_Name", HeaderText = "Address list", Width = 600 });
            // Editing in the grid is off, so names change only through the buttons and the edit
            // dialog.
            dataGridViewSubscriberList.ReadOnly = true;
            dataGridViewSubscriberList.AllowUserToAddRows = false;
            dataGridViewSubscriberList.AllowUserToDeleteRows = false;
            dataGridViewSubscriberList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewSubscriberList.BackgroundColor = Color.White;
            dataGridViewSubscriberList.I_ColumnHeadersHeightMinimal = 30;
            // The grid shares FormMain's binding source with FormAddressListEdit, so the row the
            // dialog edits is the grid's current row.
            dataGridViewSubscriberList.DataSource = Program.FormMain.bindingSourceSubscriberList;
            C_DialogLayout.Add(this, dataGridViewSubscriberList, 10, 52, 680).Height = 398;
            dataGridViewSubscriberList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            dataGridViewSubscriberList.OnInsert += Insert;
            // In selection mode the grid's edit action selects the lists instead of renaming, so a
            // list can be picked straight from the grid.
            dataGridViewSubscriberList.OnEdit += delegate { if (FormOpenState == formOpenState.Selecion) SelectLists(); else Edit(); };
            dataGridViewSubscriberList.OnDelete += Delete;
            // The Select button is visible only in selection mode. Data is loaded when the form is
            // first shown, not in the constructor, so the campaign group current at that moment is
            // used.
            ShowFormFirst_IForm += delegate { buttonSelect.Visible = FormOpenState == formOpenState.Selecion; LoadData(); };
            ReturnFromChildForm += FormAddressList_ReturnFromChildForm;
            I_FormUtils.SetColorLineOnControl(this, null);
        }

        private Button AddButton(string text, Image image, int left, EventHandler click)
        {
            // All toolbar buttons share a top of 12 and a width of 100; only the caption, icon,
            // left edge and handler differ.
            return C_DialogLayout.AddToolButton(this, text, image, left, 12, 100, click);
        }

        public void LoadData()
        {
            try
            {
                // The data set is cleared first, so lists of another campaign group do not stay in
                // it after the refill.
                Program.FormMain.c_DataSetSubscriberList.Clear();
                Program.FormMain.DataModulSubscriber.FillSubscriberList(Program.FormMain.SelectedCampaignGroupId, Program.FormMain.c_DataSetSubscriberList);
            }
            catch (Exception ex)
            {
                // A load error is shown rather than thrown, and focus still returns to the grid
                // below.
                C_Exception.ShowException(ex);
            }
            dataGridViewSubscriberList.Focus();
        }

        private void Insert()
        {
            // AddNew puts a blank row into the shared binding source and makes it current; the
            // edit dialog opened in Insert mode works on that row and sees its Added state.
            Program.FormMain.bindingSourceSubscriberList.AddNew();
            I_FormUtils.ShowForm(formTypeIndex.AddressListEdit, formOpenState.Insert, this);
        }

        private void Edit()
        {
            // With no current row, for example on an empty list, Rename falls back to creating a
            // new list.
            if (Program.FormMain.bindingSourceSubscriberList.Current == null)
                Insert();
            else
                I_FormUtils.ShowForm(formTypeIndex.AddressListEdit, formOpenState.Edit, this);
        }

        /// <summary>
        /// The list's subscribers leave it (those on no other list are removed), then the campaigns'
        /// bindings to it and the list itself go.
        /// </summary>
        private void Delete()
        {
            try
            {
                // Current is null when the grid is empty; then nothing is deleted and no question
                // is asked.
                DataRowView row = Program.FormMain.bindingSourceSubscriberList.Current as DataRowView;
                if (row != null && I_Functions.DeleteRecordConfirmation())
                {
                    Guid listGuid = Global_FunLib.GuidFromObject(row["SubsL_GUID"]);
                    Program.FormMain.DataModulSubscriber.DeleteSubscribers(Program.DataModul.DbConnection, listGuid);
                    // Both deletes run as one command with the same @Guid, passed in the "N" form
                    // (32 hex digits, no hyphens).
                    C_DataModulSql.Execute(Program.DataModul.DbConnection, null,
                        "DELETE FROM Table_SubscriberListBind WHERE SubsLB_SubscriberList_GUID = @Guid; DELETE FROM Table_SubscriberList WHERE SubsL_GUID = @Guid",
                        "@Guid", listGuid.ToString("N"));
                    // Reloading rebuilds the grid from the database, so the removed row disappears
                    // without the in-memory table being edited.
                    LoadData();
                }
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }

        /// <summary>
        /// The selected lists that the campaign does not have yet are added to its lists.
        /// </summary>
        private void SelectLists()
        {
            // These are the lists of the campaign being edited; rows are added to this source in
            // memory only, and nothing is written to the database here.
            BindingSource campaignLists = Program.FormMain.bindingSourceCampaignSubscriberList;
            foreach (DataGridViewRow gridRow in dataGridViewSubscriberList.SelectedRows)
            {
                DataRowView row = (DataRowView)gridRow.DataBoundItem;
                // Lists the campaign already has, compared by SubsL_GUID, are skipped, so
                // selecting the same list again does not add it twice.
                if (!campaignLists.List.Cast<DataRowView>().Any(r => r["SubsL_GUID"].Equals(row["SubsL_GUID"])))
                {
                    // Each new row gets the GUID and the name and is committed with EndEdit before
                    // the next selected row is handled.
                    DataRowView newRow = (DataRowView)campaignLists.AddNew();
                    newRow["SubsL_GUID"] = row["SubsL_GUID"];
                    newRow["SubsL_Name"] = row["SubsL_Name"];
                    campaignLists.EndEdit();
                }
            }
            // The form closes even when nothing was added.
            I_FormUtils.CloseForm(this);
        }

        private void FormAddressList_ReturnFromChildForm(I_Form form)
        {
            // SavedListGuid is null when the dialog was cancelled or the child was another form;
            // then only the reload happens.
            string listGuid = (form as FormAddressListEdit)?.SavedListGuid;
            LoadData();
            // Find returns -1 when the saved list is not in the reloaded table; Math.Max turns
            // that into the first row.
            if (listGuid != null)
                Program.FormMain.bindingSourceSubscriberList.Position = Math.Max(0, Program.FormMain.bindingSourceSubscriberList.Find("SubsL_GUID", listGuid));
        }
    }
}
