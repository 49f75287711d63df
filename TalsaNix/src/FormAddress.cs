/*
 * Shows the subscribers of one subscriber list a page at a time, loading each page from the
 * database with the chosen view type, the filter and the sort order, and opens other forms for
 * insert, edit, import, export and mass changes. BindSubscriberList fills the list combo box for
 * the current campaign group, and LoadDataSubscriber then reads the page and total count for that
 * combo's selection, so binding has to come first. The chosen list GUID and view type are mirrored
 * into static fields of I_FormUtils, and a new FormAddress starts from them. After a child form
 * returns, the form rebinds, reloads and moves back to the row whose GUID was kept in
 * currentRowGUID.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using TalsaNix.Properties;

namespace TalsaNix
{
    public partial class FormAddress : I_Form
    {
        /// <summary>
        /// GUID of the subscriber last opened for insert or edit; FormAddress_ReturnFromChildForm
        /// uses it to select that row again after the reload.
        /// </summary>
        Guid currentRowGUID;

        /// <summary>
        /// False while the list combo is rebound, so the SelectedIndexChanged events that rebinding
        /// raises do not reload the grid; BindSubscriberList sets it back to true in its finally
        /// block.
        /// </summary>
        bool _allowSelectSubscriberList = false;
        /// <summary>
        /// Every assignment is also stored in I_FormUtils.lastViewAddressListGuid, which the field
        /// initializer below reads, so the next FormAddress opens on the same list.
        /// </summary>
        public Guid selectedSubscriberListGuid
        {
            get { return _selectedSubscriberListGuid; }
            set
            {
                _selectedSubscriberListGuid = value;
                I_FormUtils.lastViewAddressListGuid = value;
            }
        }
        Guid _selectedSubscriberListGuid = I_FormUtils.lastViewAddressListGuid;

        /// <summary>
        /// Starts from the view type stored globally by the StateAddressListType setter, so the
        /// view choice also carries over between form instances.
        /// </summary>
        C_DataModulSubscriber.SubscribersViewType _StateAddressListType = I_FormUtils.lastStateAddressListType;

        /// <summary>
        /// The view combo is set without its handler attached, because the handler would call
        /// LoadDataSubscriber before the list combo has been bound.
        /// </summary>
        public FormAddress()
        {
            InitializeComponent();

            //--IForm
            I_FormUtils.SetColorLineOnControl(this, null);
            I_FormUtils.SetColorLineOnControl(this, panelFilter);

            dataGridViewSubscriber.AutoGenerateColumns = true;
            
            //--more
            this.contextMenuStripMore.BackColor = this.buttonMore.BackColor;
            // The menu and its import and export items take the More button's colours so the
            // drop-down matches the button.
            this.importWBToolStripMenuItem.BackColor = this.buttonMore.BackColor;
            this.exportToolStripMenuItem.BackColor = this.buttonMore.BackColor;

            this.contextMenuStripMore.ForeColor = this.buttonMore.ForeColor;
            this.importWBToolStripMenuItem.ForeColor = this.buttonMore.ForeColor;
            this.exportToolStripMenuItem.ForeColor = this.buttonMore.ForeColor;

            setViewTypeCBoxWithoutChanges();
        }

        /// <summary>
        /// Detaching the handler while SelectedIndex is set keeps this from resetting the page and
        /// reloading. The enum's integer value is used directly as the item index, so the enum
        /// order must match the three combo items, and a value outside 0 to 2 makes the assignment
        /// throw.
        /// </summary>
        void setViewTypeCBoxWithoutChanges()
        {
            comboBoxSubscribersViewType.SelectedIndexChanged -= new EventHandler(comboBoxSubscribersViewType_SelectedIndexChanged);
            comboBoxSubscribersViewType.SelectedIndex = (int)StateAddressListType;
            comboBoxSubscribersViewType.SelectedIndexChanged += new EventHandler(comboBoxSubscribersViewType_SelectedIndexChanged);
        }

        /// <summary>
        /// The setter updates the combo, the global copy and the grid in that order. Giving it a
        /// value that differs from the combo's index raises SelectedIndexChanged, whose handler
        /// assigns this property again with the same value; that nested call finds the index
        /// unchanged, so the re-entry stops after one level.
        /// </summary>
        public C_DataModulSubscriber.SubscribersViewType StateAddressListType
        {
            get { return _StateAddressListType; }
            set
            {
                _StateAddressListType = value;
                comboBoxSubscribersViewType.SelectedIndex = (int)value;
                I_FormUtils.lastStateAddressListType = _StateAddressListType;
                LoadDataSubscriber();
            }
        }

        /// <summary>
        /// Rebuilds the list combo from the campaign group selected in FormMain and puts back the
        /// list selected before; errors are shown, not thrown.
        /// </summary>
        void BindSubscriberList()
        {
            try
            {
                _allowSelectSubscriberList = false;

                // The shared dataset is cleared first so the fill does not add rows on top of
                // those from an earlier call.
                Program.FormMain.c_DataSetSubscriberList.Clear();
                Program.FormMain.DataModulSubscriber.FillSubscriberList(Program.FormMain.SelectedCampaignGroupId, Program.FormMain.c_DataSetSubscriberList);
                
                // A copy is bound, so the extra row added below never reaches the shared dataset
                // in FormMain.
                DataTable table = Program.FormMain.c_DataSetSubscriberList.Tables["Table_SubscriberList"].Copy();
                DataRow newRow = table.NewRow();
                // The extra row is keyed by Guid.Empty and named from Resources.AllSubscriberList;
                // it is appended, so it ends up as the combo's last item.
                newRow["SubsL_GUID"] = Guid.Empty.ToString("N");
                newRow["SubsL_Name"] = Resources.AllSubscriberList;
                table.Rows.Add(newRow);

                //--comboBox
                BindingSource combobox_bindingSource = new BindingSource(table, null);
                comboBoxSubscriberList.DataSource = combobox_bindingSource;
                comboBoxSubscriberList.DisplayMember = "SubsL_Name";
                comboBoxSubscriberList.ValueMember = "SubsL_GUID";

                // GUIDs are held as "N" strings (32 hex digits, no hyphens), so the search key is
                // formatted the same way as the stored values.
                combobox_bindingSource.Position = combobox_bindingSource.Find("SubsL_GUID", selectedSubscriberListGuid.ToString("N"));
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
            finally
            {
                _allowSelectSubscriberList = true;
            }
        }

        /// <summary>
        /// Fetches only the rows of the navigator's current page, from StartRowNoOnCurrentPage to
        /// MaxRowNoOnCurrentPage, then the total count across all pages. It has no catch block, so
        /// database errors reach the caller; the finally block only puts the cursor back.
        /// </summary>
        public void LoadDataSubscriber()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                string c_filterSQL = null;
                // The filter panel's SQL is sent only while the panel is shown; a hidden panel
                // leaves its conditions in place but unused.
                if (this.Filtered)
                {
                    c_filterSQL = Filter;
                }

                DataRowView selectRow = comboBoxSubscriberList.SelectedItem as DataRowView;
                if (selectRow != null)
                {
                    // Assigning through the property also records the list in I_FormUtils.
                    selectedSubscriberListGuid = Global_FunLib.GuidFromObject(selectRow["SubsL_Guid"]);
                    Program.FormMain.TabSubscriber.Clear();
                    // Sorting is done by the query, using the grid's I_SortColumnAndOrder string,
                    // not by the grid itself.
                    Program.FormMain.TabSubscriber = Program.FormMain.DataModulSubscriber.GetSubscribers(
                                    Program.DataModul.DbConnection,
                                    selectedSubscriberListGuid,
                                    StateAddressListType,
                                    i_DBNavigatorSubcribers.StartRowNoOnCurrentPage,
                                    i_DBNavigatorSubcribers.MaxRowNoOnCurrentPage,
                                    "*",
                                    c_filterSQL,
                                    dataGridViewSubscriber.I_SortColumnAndOrder);
                    Program.FormMain.bindingSourceSubscriber.DataSource = Program.FormMain.TabSubscriber;
                    dataGridViewSubscriber.DataSource = Program.FormMain.bindingSourceSubscriber;
                    // Mono raises no DataBindingComplete when only the binding source's data changes.
                    UpdateDataGridViewRowColors();
                }
                else
                {
                    // With no list selected the grid is emptied, but the count below still runs
                    // with the last stored list GUID.
                    dataGridViewSubscriber.DataSource = null;
                }
                // The total count sets the navigator's page count and the label; it uses the same
                // list, view type and filter as the page query so the two agree.
                i_DBNavigatorSubcribers.RecordTotalCount = (int)Program.FormMain.DataModulSubscriber.GetSubscribersCount(
                                Program.DataModul.DbConnection,
                                selectedSubscriberListGuid,
                                StateAddressListType,
                                c_filterSQL);
                labelSubscriberCount.Text = i_DBNavigatorSubcribers.RecordTotalCount.ToString();

                dataGridViewSubscriber.Focus();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        #region Reload form events

        /// <summary>
        /// Insert is also reached through the grid's OnInsert event, wired in InitializeComponent.
        /// </summary>
        private void buttonNew_Click(object sender, EventArgs e)
        {
            Insert();
        }

        void Insert()
        {
            try
            {
                // Without edit rights the restriction dialog is shown and nothing is opened.
                if (!Program.Options.UserRights.AddressEditEnabled)
                {
                    FormUserRestriction.ShowFormDialog(null);
                    return;
                }

                I_FormUtils.ShowForm(formTypeIndex.AddressEdit, formOpenState.Insert, this);
                // After the edit form is opened in insert mode, the binding source's current row
                // GUID is stored for reselection when the child form returns.
                DataRow row = ((DataRowView)Program.FormMain.bindingSourceSubscriber.Current).Row;
                currentRowGUID = Global_FunLib.GuidFromObject(row["Subs_Guid"]);

            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            Edit();
        }

        /// <summary>
        /// Also wired to the grid's OnEdit event. With at least one row, the current row's GUID is
        /// stored before the edit form opens; with none, it falls back to Insert.
        /// </summary>
        void Edit()
        {
            if (Program.FormMain.bindingSourceSubscriber.Count > 0)
            {
                try
                {
                    DataRow row = ((DataRowView)Program.FormMain.bindingSourceSubscriber.Current).Row;
                    currentRowGUID = Global_FunLib.GuidFromObject(row["Subs_Guid"]);

                    I_FormUtils.ShowForm(formTypeIndex.AddressEdit, formOpenState.Edit, this);
                }
                catch (Exception ex)
                {
                    C_Exception.ShowException(ex);
                }
            }
            else
            {
                Insert();
            }
        }

        /// <summary>
        /// Opens the subscriber list editor; on return the list combo is rebound, so lists added or
        /// renamed there appear.
        /// </summary>
        private void buttonEditSubscribeList_Click(object sender, EventArgs e)
        {
            if (!Program.Options.UserRights.AddressEditEnabled)
            {
                FormUserRestriction.ShowFormDialog(null);
                return;
            }
            I_FormUtils.ShowForm(formTypeIndex.AddressList, formOpenState.Browse, this);
        }

        private void comboBoxSubscriberList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The view-type combo is hidden while the last item, the row appended by
            // BindSubscriberList, is selected; this runs even during rebinding.
            comboBoxSubscribersViewType.Visible = (comboBoxSubscriberList.SelectedIndex != (comboBoxSubscriberList.Items.Count - 1));
            if (_allowSelectSubscriberList)
            {
                // A new list starts on page 1, as the old page number may lie past the end of the
                // new list.
                i_DBNavigatorSubcribers.PageCurrent = 1;
                this.LoadDataSubscriber();
            }
        }

        /// <summary>
        /// Delete is reached through the grid's OnDelete event, wired in InitializeComponent.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            dataGridViewSubscriber.DeleteCurentRow();
        }

        void Delete()
        {
            try
            {
                if (!Program.Options.UserRights.AddressEditEnabled)
                {
                    FormUserRestriction.ShowFormDialog(null);
                    return;
                }

                if ((Program.FormMain.bindingSourceSubscriber.Current != null) && (I_Functions.DeleteRecordConfirmation()))
                {
                    // Commits any pending edit on the current row before its GUID is read.
                    Program.FormMain.bindingSourceSubscriber.EndEdit();

                    DataRowView c_row = Program.FormMain.bindingSourceSubscriber.Current as DataRowView;
                    Guid subs_Guid = Guid.Empty;
                    if (c_row != null)
                    {
                        subs_Guid = Global_FunLib.GuidFromObject(c_row["Subs_Guid"]);
                    }

                    // Both the selected list GUID and the subscriber GUID go to DeleteSubscribers,
                    // and the grid is reloaded from the database afterwards.
                    Program.FormMain.DataModulSubscriber.DeleteSubscribers(Program.DataModul.DbConnection, selectedSubscriberListGuid, subs_Guid);
                    this.LoadDataSubscriber();
                }
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }

        private void buttonCopy_Click(object sender, EventArgs e)
        {
            #region
            if (!Program.Options.UserRights.AddressEditEnabled)
            {
                FormUserRestriction.ShowFormDialog(null);
                return;
            }
            DataRowView copyRowView = null;
            try
            {
                if (Program.FormMain.bindingSourceSubscriber.Current != null)
                {
                    DataRowView c_row = Program.FormMain.bindingSourceSubscriber.Current as DataRowView;

                    // AddNew appends an empty row and makes it the binding source's current item,
                    // which is why Edit below opens this copy.
                    copyRowView = Program.FormMain.bindingSourceSubscriber.AddNew() as DataRowView;

                    C_Data.CopyDataRowView(c_row, copyRowView);
                    // The copy gets a fresh GUID in "N" form and an empty e-mail, so it shares
                    // neither key nor address with the source row.
                    copyRowView["Subs_GUID"] = Guid.NewGuid().ToString("N");
                    copyRowView["Subs_Email"] = "";

                    // Edit stores the new GUID in currentRowGUID, so after the child form returns
                    // the reload tries to select this row.
                    Edit();
                }
            }
            catch (Exception ex)
            {
                if (copyRowView != null)
                {
                    // If copying or opening the editor throws, the half-built row is removed from
                    // the binding source.
                    copyRowView.Delete();
                }
                C_Exception.ShowException(ex);
            }
            #endregion
        }

        #endregion

        private void buttonMore_Click(object sender, EventArgs e)
        {
            // The menu opens 15 pixels right and 10 down from the button's top-left corner.
            contextMenuStripMore.Show(sender as Control, 15, 10);

            this.importWBToolStripMenuItem.BackColor = this.buttonMore.BackColor;
            this.exportToolStripMenuItem.BackColor = this.buttonMore.BackColor;
            this.contextMenuStripMore.BackColor = this.buttonMore.BackColor;
        }

        private void FormAddress_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The view type is read from the global field without the setter, so no reload runs before
        /// the list combo is rebound. The order is page size, view type, lists, data, then
        /// selection; each step needs the one before.
        /// </summary>
        private void FormAddress_ReturnFromChildForm(I_Form form)
        {
            i_DBNavigatorSubcribers.CalcRecordOnPage(dataGridViewSubscriber);

            _StateAddressListType = I_FormUtils.lastStateAddressListType;
            setViewTypeCBoxWithoutChanges();

            this.BindSubscriberList();
            this.LoadDataSubscriber();
            dataGridViewSubscriber.Focus();
            try
            {
                // Find returns -1 when the stored GUID is not on the loaded page; any failure here
                // is ignored and the current position stays as the reload left it.
                Program.FormMain.bindingSourceSubscriber.Position = Program.FormMain.bindingSourceSubscriber.Find("Subs_Guid", currentRowGUID.ToString("N"));
            }
            catch { }
        }

        /// <summary>
        /// Paging triggers a fresh database query for the new page.
        /// </summary>
        private void i_DBNavigatorSubcribers_OnPageChange()
        {
            this.LoadDataSubscriber();
        }

        private void FormAddress_ShowFormFirst(I_Form form)
        {
            // Rows per page are worked out from the grid's size before the first load, so the
            // first query fetches one page that fits the grid.
            i_DBNavigatorSubcribers.CalcRecordOnPage(dataGridViewSubscriber);

            this.BindSubscriberList();
            this.LoadDataSubscriber();
            dataGridViewSubscriber.Focus();
            _allowSelectSubscriberList = true;

            // The filter panel gets the grid only after the first load, when the grid has its
            // columns.
            c_FilterPanelSubscriber.DataGridView = dataGridViewSubscriber;
        }

        /// <summary>
        /// A new size can fit a different number of rows, so the page size is recomputed and the
        /// page reloaded.
        /// </summary>
        private void FormAddress_ResizeEnd_IForm(I_Form form)
        {
            i_DBNavigatorSubcribers.CalcRecordOnPage(dataGridViewSubscriber);
            this.LoadDataSubscriber();
        }

        private void dataGridViewSubscriber_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void FormAddress_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Because sorting happens in the query, a sort change needs a reload to reorder rows
        /// across pages.
        /// </summary>
        private void dataGridViewSubscriber_OnSortChange()
        {
            LoadDataSubscriber();
        }

        #region Filter event

        bool _Filtered = false;
        /// <summary>
        /// Setting this does not reload; buttonFilterCancel_Click and buttonFilterApply_Click call
        /// LoadDataSubscriber themselves.
        /// </summary>
        public bool Filtered
        {
            get { return _Filtered; }
            set
            {
                this._Filtered = value;
                panelFilter.Visible = value;
                buttonFilterSet.Visible = !value;
                // The grid starts under the filter panel while the panel is shown.
                int top = value ? panelFilter.Bottom : panelFilter.Top;
                // The bottom edge stays put: with Top 100, Height 300 and panelFilter.Bottom 160,
                // Height becomes 300 + (100 - 160) = 240 and Top 160, so the bottom is still at
                // 400.
                dataGridViewSubscriber.Height += dataGridViewSubscriber.Top - top;
                dataGridViewSubscriber.Top = top;
            }
        }

        /// <summary>
        /// SQL condition text built by the filter panel; LoadDataSubscriber passes it to both the
        /// page query and the count query.
        /// </summary>
        public string Filter
        {
            get { return c_FilterPanelSubscriber.Sql; }
        }

        private void buttonFilterSet_Click(object sender, EventArgs e)
        {
            this.Filtered = true;
        }

        private void buttonFilterCancel_Click(object sender, EventArgs e)
        {
            // Hiding the panel drops the filter from the next query; the page number is kept.
            this.Filtered = false;
            LoadDataSubscriber();
        }

        private void buttonFilterApply_Click(object sender, EventArgs e)
        {
            // Other rows: back to the first page, or a page past the new end shows none.
            i_DBNavigatorSubcribers.PageCurrent = 1;
            LoadDataSubscriber();
        }

        #endregion

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {

        }

        #region contextMenuStrip IMPORT

        private void buttonImport_Click(object sender, EventArgs e)
        {
            if (!Program.Options.UserRights.AddressImportEnabled)
            {
                FormUserRestriction.ShowFormDialog(null);
                return;
            }
            I_FormUtils.ShowForm(formTypeIndex.Import, formOpenState.Browse, this);
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            I_FormUtils.ShowForm(formTypeIndex.Export, formOpenState.Browse, this);
        }

        /// <summary>
        /// Colours each row header from the Subscribed column: the text "0" gives a red header,
        /// anything else white. A missing column or null value throws inside the try and is treated
        /// as an empty string, so such rows stay white.
        /// </summary>
        void UpdateDataGridViewRowColors()
        {
            string subscribed = "";
            foreach (DataGridViewRow row in dataGridViewSubscriber.Rows)
            {
                try
                {
                    subscribed = row.Cells["Subscribed"].Value.ToString();
                }
                catch { subscribed = ""; }

                if (subscribed == "0")
                {
                    row.HeaderCell.Style.BackColor = Color.FromArgb(181, 27, 68);
                }
                else
                {
                    row.HeaderCell.Style.BackColor = Color.White;
                }
            }
        }

        private void comboBoxSubscribersViewType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The page is reset before the property setter reloads, so the new view starts at its
            // first page.
            i_DBNavigatorSubcribers.PageCurrent = 1;
            StateAddressListType = I_Functions.NumToEnum<C_DataModulSubscriber.SubscribersViewType>(comboBoxSubscribersViewType.SelectedIndex);
        }

        /// <summary>
        /// Recolours after every binding; LoadDataSubscriber also calls the recolouring directly.
        /// </summary>
        private void dataGridViewSubscriber_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            UpdateDataGridViewRowColors();
        }

        /// <summary>
        /// Handler of the More menu's import item; it needs import rights and opens the
        /// browser-based import form.
        /// </summary>
        private void funkcia1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!Program.Options.UserRights.AddressImportEnabled)
            {
                FormUserRestriction.ShowFormDialog(null);
                return;
            }
            I_FormUtils.ShowForm(formTypeIndex.IEBrowser, formOpenState.Browse, this);
        }

        private void funkcia2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            #region

            // In the Free edition the limitation dialog is shown before the rights check, so the
            // rights check is never reached there.
            C_Data.ApplicationTypeEnum appType = C_Data.ApplicationType;
            if (appType == C_Data.ApplicationTypeEnum.Free)
            {
                FormLimitations.ShowFormDialog(this, Resources.FunctionalityIsEnabledInProEd);
                return;
            }

            if (!Program.Options.UserRights.AddressExportEnabled)
            {
                FormUserRestriction.ShowFormDialog(null);
                return;
            }

            I_FormUtils.ShowForm(formTypeIndex.Export, formOpenState.Browse, this);
            #endregion
        }
        #endregion
        #region contextMenuStrip MORE

        /// <summary>
        /// Opens the returned-messages form in browse mode; no rights check is made here.
        /// </summary>
        private void returnedMessagesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            I_FormUtils.ShowForm(formTypeIndex.AddressReturned, formOpenState.Browse, this);
        }

        private void FormAddress_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form through I_FormUtils rather than by calling Close directly.
            if (e.KeyCode == Keys.Escape)
            {
                I_FormUtils.CloseForm(this);
            }
        }

        private void contextMenuStripMore_Opening(object sender, CancelEventArgs e)
        {
            
        }

        /// <summary>
        /// Uses the same edition check as export, then requires edit rights rather than export
        /// rights before opening the mass-change form.
        /// </summary>
        private void massChangeOfFieldToolStripMenuItem_Click(object sender, EventArgs e)
        {
            #region
            C_Data.ApplicationTypeEnum appType = C_Data.ApplicationType;
            if (appType == C_Data.ApplicationTypeEnum.Free)
            {
                FormLimitations.ShowFormDialog(this, Resources.FunctionalityIsEnabledInProEd);
                return;
            }

            if (!Program.Options.UserRights.AddressEditEnabled)
            {
                FormUserRestriction.ShowFormDialog(null);
                return;
            }

            I_FormUtils.ShowForm(formTypeIndex.AddressMassChange, formOpenState.Browse, this);
            #endregion
        }
        #endregion
    }
}
