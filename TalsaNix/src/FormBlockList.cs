/*
 * Maintains the block list of addresses and domains, shown page by page in a grid bound to
 * FormMain.bindingSourceBlockList. The navigator works out how many rows fit on a page when the
 * form is first shown or resized. LoadData then reads the total count and the rows of the current
 * page in the grid's sort order. Sorting, paging, deleting and returning from a child screen all
 * end in LoadData. currentAddress remembers which row to select again after the edit screen
 * returns, and deletes go straight to the database by address.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// The block list: addresses and whole domains that no campaign may reach (Table_BlockList),
    /// paged into FormMain.c_DataSetBlockList; new, edit, delete, import and export.
    /// </summary>
    public class FormBlockList : I_Form
    {
        public I_DataGridView dataGridViewBlockList = new I_DataGridView();
        private I_DBNavigator i_DBNavigatorBlockList = new I_DBNavigator();
        private Label labelCount = new Label { AutoSize = true };
        private Button buttonNew, buttonEdit, buttonDelete, buttonImport, buttonExport, buttonClose;
        /// <summary>
        /// Address of the row being edited, or null for a new entry; after a child screen returns,
        /// the row with this address is selected again.
        /// </summary>
        private string currentAddress;

        public FormBlockList()
        {
            Text = "Block list";
            BackColor = Color.WhiteSmoke;
            ClientSize = new Size(960, 560);
            C_DialogLayout.AddLabel(this, "Addresses and domains to which no campaign is sent", 10, 10);
            buttonNew = AddButton("New", Properties.Resources.NewDocumentW20, 10, delegate { Insert(); });
            buttonEdit = AddButton("Edit", Properties.Resources.PencilW20, 115, delegate { Edit(); });
            buttonDelete = AddButton("Delete", Properties.Resources.TrashW20, 220, delegate { dataGridViewBlockList.DeleteCurentRow(); });
            buttonImport = AddButton("Import", Properties.Resources.ImportW20, 325, delegate { I_FormUtils.ShowForm(formTypeIndex.Import, formOpenState.Browse, this); });
            buttonExport = AddButton("Export", Properties.Resources.ExportW20, 430, delegate { I_FormUtils.ShowForm(formTypeIndex.BlockListExport, formOpenState.Browse, this); });
            buttonClose = AddButton("Close", null, 850, delegate { I_FormUtils.CloseForm(this); });
            buttonClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            CancelButton = buttonClose;

            // The grid does not sort the loaded page itself; the order comes from the query, which
            // LoadData rebuilds when OnSortChange fires.
            dataGridViewBlockList.Columns.Add(new DataGridViewTextBoxColumn { Name = "ColumnAddress", DataPropertyName = "Block_Address", HeaderText = "E-mail address or domain", Width = 500, SortMode = DataGridViewColumnSortMode.Programmatic });
            dataGridViewBlockList.Columns.Add(new DataGridViewCheckBoxColumn { Name = "ColumnDomain", DataPropertyName = "Block_Domain", HeaderText = "Domain", Width = 100, SortMode = DataGridViewColumnSortMode.Programmatic });
            dataGridViewBlockList.ReadOnly = true;
            dataGridViewBlockList.AllowUserToAddRows = false;
            dataGridViewBlockList.AllowUserToDeleteRows = false;
            // One row at a time, since Edit and Delete act only on the current row.
            dataGridViewBlockList.MultiSelect = false;
            dataGridViewBlockList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewBlockList.BackgroundColor = Color.White;
            dataGridViewBlockList.I_ColumnHeadersHeightMinimal = 30;
            // The navigator and the grid are linked both ways; the navigator's page bounds feed
            // the query in LoadData.
            dataGridViewBlockList.DBNavigator = i_DBNavigatorBlockList;
            dataGridViewBlockList.DataSource = Program.FormMain.bindingSourceBlockList;
            C_DialogLayout.Add(this, dataGridViewBlockList, 10, 82, 940).Height = 420;
            dataGridViewBlockList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            C_DialogLayout.Add(this, i_DBNavigatorBlockList, 10, 512, 700).Height = 30;
            i_DBNavigatorBlockList.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            i_DBNavigatorBlockList.DataGridView = dataGridViewBlockList;
            C_DialogLayout.AddLabel(this, "Count:", 760, 512).Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            C_DialogLayout.Add(this, labelCount, 820, 515, 0).Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            dataGridViewBlockList.OnSortChange += LoadData;
            dataGridViewBlockList.OnInsert += Insert;
            dataGridViewBlockList.OnEdit += Edit;
            dataGridViewBlockList.OnDelete += Delete;
            i_DBNavigatorBlockList.OnPageChange += LoadData;
            // The page size is recalculated from the grid's size before loading, on first show and
            // after each resize.
            ShowFormFirst_IForm += delegate { i_DBNavigatorBlockList.CalcRecordOnPage(dataGridViewBlockList); LoadData(); };
            ResizeEnd_IForm += delegate { i_DBNavigatorBlockList.CalcRecordOnPage(dataGridViewBlockList); LoadData(); };
            ReturnFromChildForm += FormBlockList_ReturnFromChildForm;

            I_FormUtils.SetColorLineOnControl(this, null);
        }

        private Button AddButton(string text, Image image, int left, EventHandler click)
        {
            return C_DialogLayout.AddToolButton(this, text, image, left, 42, 100, click);
        }

        private DataTable TableBlockList
        {
            get { return Program.FormMain.c_DataSetBlockList.Tables["Table_BlockList"]; }
        }

        public void LoadData()
        {
            try
            {
                // One page in the grid's order, counted from the same table, as the log screen pages.
                string sqlOrderBy = dataGridViewBlockList.I_SortColumnAndOrder == "" ? "Block_Address" : dataGridViewBlockList.I_SortColumnAndOrder;
                // CountInfo sets the navigator's total and the label before the page is read.
                CountInfo();
                TableBlockList.Clear();
                // ROW_NUMBER ranks all rows in the chosen order, and the outer query keeps an
                // inclusive range. With bounds 21 and 40, for example, the 21st to 40th rows are
                // loaded. The outer ORDER BY sorts them again, because the subquery's order does
                // not carry over.
                C_DataModulSql.Fill(TableBlockList, Program.DataModul.DbConnection, null,
                    "SELECT Block_Address, Block_Domain FROM" +
                    " (SELECT ROW_NUMBER() OVER (ORDER BY " + sqlOrderBy + ") AS RowNum, * FROM Table_BlockList) AS S1" +
                    " WHERE S1.RowNum >= @Start AND S1.RowNum <= @Max ORDER BY " + sqlOrderBy,
                    "@Start", i_DBNavigatorBlockList.StartRowNoOnCurrentPage, "@Max", i_DBNavigatorBlockList.MaxRowNoOnCurrentPage);
                // AcceptChanges marks the loaded rows Unchanged, so they count as saved data, not
                // pending inserts.
                TableBlockList.AcceptChanges();
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
            dataGridViewBlockList.Focus();
        }

        private void CountInfo()
        {
            // The whole table is counted, not just the page; the label shows the same number.
            i_DBNavigatorBlockList.RecordTotalCount = (int)C_DataModul.GetRecCount(Program.DataModul.DbConnection, "SELECT COUNT(*) FROM Table_BlockList");
            labelCount.Text = i_DBNavigatorBlockList.RecordTotalCount.ToString();
        }

        private void Insert()
        {
            // Cleared so that a new entry that is not saved does not reselect the row edited
            // before.
            currentAddress = null;
            I_FormUtils.ShowForm(formTypeIndex.BlockListEdit, formOpenState.Insert, this);
        }

        private void Edit()
        {
            DataRowView row = Program.FormMain.bindingSourceBlockList.Current as DataRowView;
            if (row == null)
            {
                Insert();
                return;
            }
            // Remembered before the edit screen opens, so the same row can be found after the
            // reload even when nothing is saved.
            currentAddress = row["Block_Address"].ToString();
            I_FormUtils.ShowForm(formTypeIndex.BlockListEdit, formOpenState.Edit, this);
        }

        private void Delete()
        {
            try
            {
                DataRowView row = Program.FormMain.bindingSourceBlockList.Current as DataRowView;
                if (row != null && I_Functions.DeleteRecordConfirmation())
                {
                    // Rows are deleted by address, so Block_Address serves as the row's key here.
                    C_DataModulSql.Execute(Program.DataModul.DbConnection, null, "DELETE FROM Table_BlockList WHERE Block_Address = @Block_Address",
                        "@Block_Address", row["Block_Address"].ToString());
                    LoadData();
                }
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }

        private void FormBlockList_ReturnFromChildForm(I_Form form)
        {
            // The edit screen leaves the saved address; the list is reloaded and that row selected again.
            if (form is FormBlockListEdit && ((FormBlockListEdit)form).SavedAddress != null)
                currentAddress = ((FormBlockListEdit)form).SavedAddress;
            // The page size is recalculated before the reload, as on show and resize.
            i_DBNavigatorBlockList.CalcRecordOnPage(dataGridViewBlockList);
            LoadData();
            if (currentAddress != null)
                Program.FormMain.bindingSourceBlockList.Position = Math.Max(0, Program.FormMain.bindingSourceBlockList.Find("Block_Address", currentAddress));
        }
    }
}
