/*
 * Shows a paged, filterable list of campaigns and starts the create, edit, copy, delete, run and
 * group actions on them. The grid is bound to the main form's shared bindingSourceCampaignView,
 * whose dataset LoadData refills one page at a time from the navigator's row range, the selected
 * campaign group, the optional filter SQL and the grid's sort string. Work on a single campaign
 * goes through a second shared pair, c_DataSetCampaign and bindingSourceCampaign, which
 * LoadDataCurrentCampaign fills before a child edit form is shown. When a child form returns, the
 * page is reloaded, the pending campaign row edit is cancelled and the grid is moved back to the
 * campaign whose GUID was kept in _currentRowGUID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using UsFilterLib;


namespace TalsaNix
{
    public partial class FormCampaign : TalsaNix.I_Form
    {
        #region Properties
		/// <summary>
		/// GUID of the campaign last inserted, edited, copied or picked for a group move;
		/// ReturnFromChildForm looks it up in the reloaded view to put the grid position back on
		/// that row.
		/// </summary>
		Guid   _currentRowGUID;
        public Guid CurrentRowGUID
        {
            get { return _currentRowGUID; }
        }		
		
		/// <summary>
		/// Value of the selected combo entry: "*" for the all-campaigns entry, an empty string for
		/// the unassigned entry, or a CampG_ID otherwise. It stays null until BindCampaign first
		/// runs and is passed unchanged to the count and page queries.
		/// </summary>
		string _selectedCampaignGroupId;
		bool   _Filtered   = false;
        private Boolean _showSendingReport = true;
        #endregion
		
        #region Form Constructor
        /// <summary>
        /// Main form constructor
        /// </summary>
        public FormCampaign()
        {
            InitializeComponent();		

            comboBoxCampaignGroup.Enabled = true;
            labelCampaignGroup.Enabled    = true;

            try
            {
                switch (C_Data.ApplicationType)
                {
                    case C_Data.ApplicationTypeEnum.Enterprise :
                    case C_Data.ApplicationTypeEnum.EnterpriseWeb :
                        comboBoxCampaignGroup.Enabled = true;
                        labelCampaignGroup.Enabled    = true;
                        break;
                }
            }
            catch { }

			// The colour line is applied to the form and then separately to the filter panel,
			// which is hidden until Filtered is set.
			I_FormUtils.SetColorLineOnControl(this, null);
            I_FormUtils.SetColorLineOnControl(this, panelFilter);
			// At this point _selectedCampaignGroupId is still null, so no earlier selection is
			// restored and no reload is triggered from the combo.
			BindCampaignGroup();
            // Turning off generation keeps the grid to the columns built in the designer instead
            // of adding one per dataset field.
            dataGridViewCampaign.AutoGenerateColumns = false;
            // BindData only attaches the grid to an emptied view; the first page is fetched when
            // the form is shown for the first time.
            BindData();
        }
        #endregion
        #region BindCampaignGroup - Bind list of campaign group in combobox
        /// <summary>
        /// Bind list of campaign group in combobox
        /// </summary>
        private void BindCampaignGroup()
        {
            try
            {
                // Kept so the same group can be reselected after the combo's data source is
                // replaced below.
                String oldSelectValue = _selectedCampaignGroupId;
                Program.FormMain.DataModulCampaign.FillCampaignGroup(Program.DataModul.DbConnection, Program.FormMain.c_DataSetCampaignGroup);

                // The two fixed entries are added first, so after rebinding index 0 is the
                // all-campaigns entry, index 1 the unassigned entry, and loaded groups follow in
                // binding-source order.
                List<KeyValuePair<String, String>> comboDataSource = new List<KeyValuePair<String, String>>();

                // Items are adding for combobox
                comboDataSource.Add(new KeyValuePair<String, String>(Properties.Resources.AllCampaigns, "*"));
                comboDataSource.Add(new KeyValuePair<String, String>(Properties.Resources.AllUnassignedCampaigns, ""));
                foreach (DataRowView row in Program.FormMain.bindingSourceCampaignGroup)
                {
                    comboDataSource.Add(new KeyValuePair<String, String>(C_Functions.GetFieldValueString(row, "CampG_Name"), C_Functions.GetFieldValueString(row, "CampG_ID")));
                }
                BindingSource bindingSource =  new BindingSource(comboDataSource, null);
                // The handler is detached while DataSource, DisplayMember and ValueMember are
                // reset, so the rebinding itself does not run BindCampaign and reload the page.
                comboBoxCampaignGroup.SelectedIndexChanged -= new EventHandler(comboBoxCampaignGroup_SelectedIndexChanged);
                comboBoxCampaignGroup.DataSource = bindingSource;
                comboBoxCampaignGroup.DisplayMember = "Key";
                comboBoxCampaignGroup.ValueMember = "Value";
                comboBoxCampaignGroup.SelectedIndexChanged += new EventHandler(comboBoxCampaignGroup_SelectedIndexChanged);

                // The old value is restored with the handler attached again, so if this moves the
                // selection away from the default entry, BindCampaign runs and reloads the page
                // for that group.
                if (oldSelectValue != null)
                {
                    comboBoxCampaignGroup.SelectedValue = oldSelectValue;
                }
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }
        #endregion
        #region BindData - Performed data binding.
        /// <summary>
        /// import data from databases to the form and bind records display.
        /// </summary>
        public void BindData()
        {
            try
            {
                // The view dataset is emptied before binding, so the grid shows no rows until
                // LoadData fills a page.
                Program.FormMain.c_DataSetCampaignView.Clear();
                dataGridViewCampaign.DataSource = Program.FormMain.bindingSourceCampaignView;
            }
            catch (Exception ex)
            {
                // On failure the grid is detached rather than left bound to a source in an unknown
                // state.
                dataGridViewCampaign.DataSource = null;
                C_Exception.ShowException(ex);                
            }
        }
        #endregion

        #region Process button events
        #region buttonNew_Click - Create new record in DataSet
        /// <summary>
        /// Create new record in DataSet
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonNew_Click(object sender, EventArgs e)
        {
            Insert(false);
        }
        #endregion
        #region Insert - create new record
        /// <summary>
        /// Create new record for new campaign. All necessary updates are done.
        /// </summary>
        private void Insert(bool defaultContent)
        {
            try
            {
                // The rights check comes before any dataset is touched, so a user without edit
                // rights leaves both campaign sets unchanged.
                if (!Program.Options.UserRights.CampaignEditEnabled)
                {
                    FormUserRestriction.ShowFormDialog(null);
                    return;
                }

                // Guid.Empty fills c_DataSetCampaign with an empty key, and AddNew then appends
                // the row that the edit form works on; it becomes bindingSourceCampaign.Current.
                LoadDataCurrentCampaign(Guid.Empty);
                Program.FormMain.bindingSourceCampaign.AddNew();
                DataRowView rowCurrent = Program.FormMain.bindingSourceCampaign.Current as DataRowView;
                if (rowCurrent != null)
                {
                    // Sender address and name default to the SMTP options, and the name comes from
                    // FormMain.CreateCampaignName.
                    rowCurrent["Camp_FromEmail"] = Program.Options.SmtpOptions.EmailFrom;
                    rowCurrent["Camp_FromName"]  = Program.Options.SmtpOptions.NameFrom;
                    rowCurrent["Camp_Name"]      = FormMain.CreateCampaignName();
                    rowCurrent.EndEdit();

                    int intGroupId = -1;
                    // Only a numeric group id is stored: "*" (all campaigns), "" (unassigned) or
                    // null all fail TryParse and give -1, while "7" stores "7".
                    if (int.TryParse(_selectedCampaignGroupId, out intGroupId))
                    {
                        rowCurrent["Camp_GroupId"] = _selectedCampaignGroupId;
                    }
                    else
                    {
                        rowCurrent["Camp_GroupId"] = -1;
                    }
                }
                
                // True comes from buttonDefault: the edit form is created first so DefaultCampaign
                // can be set before it is shown; false opens the edit form directly.
                if (defaultContent)
                {
                    I_Form form = I_FormUtils.CreateForm(formTypeIndex.CampaignEdit);
                    (form as FormCampaignEdit).DefaultCampaign = true;
                    I_FormUtils.ShowCreatedForm(form, formOpenState.Insert, this, settingGroup.NullSetting);
                }
                else 
                {
                    I_FormUtils.ShowForm(formTypeIndex.CampaignEdit, formOpenState.Insert, this);                 
                }
                // Read from the new row so that, when the edit form returns, the grid can be
                // positioned on the campaign just created.
                _currentRowGUID = Global_FunLib.GuidFromObject(((DataRowView)Program.FormMain.bindingSourceCampaign.Current).Row["Camp_GUID"]);
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }
        #endregion

        #region buttonEdit_Click - Edit current record
        /// <summary>
        /// Edit current record
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            Edit();
        }
        #endregion
        #region Edit - Edit current record
        /// <summary>
        /// Edit current record
        /// </summary>
        void Edit()
        {
            // With an empty view there is nothing to edit, so the same path as the New button is
            // taken.
            if (Program.FormMain.bindingSourceCampaignView.Count > 0)
            {
                try
                {
                    _currentRowGUID = Global_FunLib.GuidFromObject(((DataRowView)Program.FormMain.bindingSourceCampaignView.Current).Row["Camp_GUID"]);
                    // The full campaign record is loaded by its GUID into c_DataSetCampaign before
                    // the edit form opens, because the view rows feed only the grid columns.
                    LoadDataCurrentCampaign(_currentRowGUID);
                    I_FormUtils.ShowForm(formTypeIndex.CampaignEdit, formOpenState.Edit, this);
                }
                catch (Exception ex)
                {
                    C_Exception.ShowException(ex);
                }
            }
            else
            {
                Insert(false);
            }
        }
        #endregion

        #region buttonDelete_Click - Delete current record
        /// <summary>
        /// Delete records
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            dataGridViewCampaign.DeleteCurentRow();
        }
        #endregion
        #region Delete - All necessary updates to delete current record are done
        /// <summary>
        /// All necessary updates to delete current record are done
        /// </summary>
        void Delete()
        {
            // Wired to the grid's OnDelete in the designer; buttonDelete reaches the grid through
            // DeleteCurentRow.
            if (!Program.Options.UserRights.CampaignEditEnabled)
            {
                FormUserRestriction.ShowFormDialog(null);
                return;
            }

            if (I_Functions.DeleteRecordConfirmation() )
            {
                try
                {
                    if (Program.FormMain.bindingSourceCampaignView.Current != null)
                    {
                        // The campaign is deleted by the GUID of the current view row; nothing is
                        // deleted if the view has no current row.
                        Program.FormMain.DataModulCampaign.CampaignDelete(Global_FunLib.GuidFromObject(((DataRowView)Program.FormMain.bindingSourceCampaignView.Current).Row["Camp_GUID"]));
                    }
                }
                catch (Exception ex)
                {
                    C_Exception.ShowException(ex);
                }
                // LoadData sits outside the try, so count and page are refreshed after a confirmed
                // delete even if the delete threw.
                LoadData();
            }            
        }
        #endregion

        #region buttonCopy_Click
        /// <summary>
        /// Copy current record to new record
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCopy_Click(object sender, EventArgs e)
        {
            try
            {
                #region IF the campaign can be copy
                // Rights check and Yes/No confirmation both return before the wait cursor is set;
                // the finally block still resets the cursor.
                if (!Program.Options.UserRights.CampaignEditEnabled)
                {
                    FormUserRestriction.ShowFormDialog(null);
                    return;
                }

                if (I_MessageBox.Show(this, Properties.Resources.CopyCampaign, Properties.Resources.ConfirmationTitle
                                          , MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                {
                    return;
                }
                #endregion

                if (Program.FormMain.bindingSourceCampaignView.Current != null)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    // The source GUID is kept separately because _currentRowGUID is overwritten
                    // with the new campaign's GUID below.
                    _currentRowGUID = Global_FunLib.GuidFromObject(((DataRowView)Program.FormMain.bindingSourceCampaignView.Current).Row["Camp_GUID"]);
                    Guid guidSourceCampaign = _currentRowGUID;

                    // The full source record is loaded so every field, not just the grid columns,
                    // can be copied into the new row.
                    LoadDataCurrentCampaign(_currentRowGUID);
                    DataRowView rowSource = Program.FormMain.bindingSourceCampaign.Current as DataRowView;

                    // AddNew appends to the same table, so rowSource still refers to the loaded
                    // source row while rowNewCampaign is the copy.
                    DataRowView rowNewCampaign = Program.FormMain.bindingSourceCampaign.AddNew() as DataRowView;
                    C_Data.CopyDataRowView(rowSource, rowNewCampaign);

                    // update atributes
                    _currentRowGUID = Guid.NewGuid();
                    // Identity fields are reset on the copy: Camp_Id is cleared, a new GUID is
                    // stored in "N" form (32 hex digits, no hyphens), and a source named "X"
                    // becomes CopyText + " X"; creation and modification dates are now, last run
                    // and schedule are cleared.
                    rowNewCampaign["Camp_Id"]           = DBNull.Value;
                    rowNewCampaign["Camp_GUID"]         = _currentRowGUID.ToString("N");
                    rowNewCampaign["Camp_Name"]         = Properties.Resources.CopyText + " " + rowSource["Camp_Name"];
                    rowNewCampaign["Camp_DateCreated"]  = DateTime.Now;
                    rowNewCampaign["Camp_DateModified"] = DateTime.Now;
                    rowNewCampaign["Camp_DateLastRun"]  = DBNull.Value;
                    rowNewCampaign["Camp_DateSchedule"] = DBNull.Value;
                    rowNewCampaign.EndEdit();

                    // The new row is written to the database before the subscription lists are
                    // copied to its GUID.
                    Program.DataModul.Update(Program.FormMain.c_DataSetCampaign);            

                    #region copy subscribtion list
                    // Subscription lists are copied from the source campaign's GUID to the new
                    // campaign's GUID.
                    Program.FormMain.DataModulCampaign.CopySubscribeListOfCampaign(guidSourceCampaign, _currentRowGUID);
                    #endregion

                    {
                        // The grid is sorted by creation date and the navigator moved to the last
                        // page before LoadData, so the reload fetches the last page of that order;
                        // the copy carries DateTime.Now.
                        dataGridViewCampaign.I_SortColumnAndOrder = "Camp_DateCreated";

                        CountInfo();
                        i_DBNavigator1.PageLast(true);
                    }

                    LoadData();
                    try
                    {
                        // Find uses the same "N" format that was stored in Camp_GUID; any
                        // exception from repositioning is ignored so the copy itself is not
                        // reported as failed.
                        Program.FormMain.bindingSourceCampaignView.Position = Program.FormMain.bindingSourceCampaignView.Find("Camp_GUID", _currentRowGUID.ToString("N"));
                    }
                    catch { }
                }

            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion

        #region buttonEditCampaignGroup_Click
        private void buttonEditCampaignGroup_Click(object sender, EventArgs e)
        {
            // Trial, Free, Professional and ProfessionalWeb editions get the limitations dialog;
            // any other edition opens the campaign group editor.
            switch (C_Data.ApplicationType)
            {           
                case C_Data.ApplicationTypeEnum.Trial :
                case C_Data.ApplicationTypeEnum.Free :
                case C_Data.ApplicationTypeEnum.Professional:
                case C_Data.ApplicationTypeEnum.ProfessionalWeb:
                {
                    FormLimitations formLimitations = new FormLimitations();
                    formLimitations.ShowDialog(this);
                    return;
                }
            }

            I_FormUtils.ShowForm(formTypeIndex.CampaignGroup, formOpenState.Edit, this);
        }
        #endregion

        #region comboBoxCampaignGroup_SelectedIndexChanged
        private void comboBoxCampaignGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindCampaign();
        }
        #endregion

        #region BindCampaign
        private void BindCampaign()
        {
            try
            {                
                // Unboxing throws when no item is selected; the error is then shown and the page
                // is not reloaded.
                _selectedCampaignGroupId = ((KeyValuePair<String, String>)comboBoxCampaignGroup.SelectedItem).Value.ToString();
                // The id is also set on the main form, which keeps it alongside the shared
                // campaign datasets.
                Program.FormMain.SelectedCampaignGroupId = _selectedCampaignGroupId;
                LoadData();
            }
            catch (Exception ex) 
            {
                C_Exception.ShowException(ex);
            }
        }
        #endregion
        #endregion

        #region Form Events
        #region FormCampaign_Activated - When user press IComSender (taskbar) need to refresh bindingsource
        /// <summary>
        /// When user press IComSender (taskbar) need to refresh bindingsource
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormCampaign_Activated(object sender, EventArgs e)
        {
            // Each activation refetches the group list, so groups changed elsewhere show up and
            // the previous selection is restored.
            BindCampaignGroup();
        }
        #endregion

        #region ReturnFromChildForm_IForm - Returns from child form - using interface IForm
        /// <summary>
        /// Returns from child form - using interface IForm
        /// </summary>
        private void FormCampaign_ReturnFromChildForm(I_Form form)
        {
			// Rows per page are recalculated from the grid before the reload, so the page range
			// used by LoadData fits the current grid size.
			i_DBNavigator1.CalcRecordOnPage(dataGridViewCampaign);			
            LoadData();

            // After the edit form closes, any edit still pending on the current campaign row is
            // cancelled so the shared campaign set does not keep uncommitted changes.
            FormCampaignEdit formEdit = form as FormCampaignEdit;
            if (formEdit != null)
            {
                DataRowView row = Program.FormMain.bindingSourceCampaign.Current as DataRowView;
                if (row != null)
                {
                    row.CancelEdit();
                }
            }
            FormCampaignGroup formCampaignGroup = form as FormCampaignGroup;
            if (formCampaignGroup != null)
            {
                // Returning from the group editor rebuilds the combo, since groups may have been
                // added, renamed or removed.
                BindCampaignGroup();
            }
            try
            {
                // Find returns the index of the row whose Camp_GUID matches in "N" form;
                // exceptions from the lookup are ignored.
                Program.FormMain.bindingSourceCampaignView.Position = Program.FormMain.bindingSourceCampaignView.Find("Camp_GUID", _currentRowGUID.ToString("N"));
            }
            catch { }
        }
        #endregion

        #region ResizeEnd_IForm - Form was resized - using interface IForm
        /// <summary>
        /// Form was resized - using interface IForm
        /// </summary>
        private void FormCampaign_ResizeEnd_IForm(I_Form form)
        {           
			// After a resize the number of rows per page can change, so the range is recalculated
			// and the page fetched again.
			i_DBNavigator1.CalcRecordOnPage(dataGridViewCampaign);			
            LoadData();
        }
        #endregion

        #region ShowFormFirst_IForm - Form is going visible for first time - using interface IForm
        /// <summary>
        /// Form is going visible for first time - using interface IForm
        /// </summary>
        private void FormCampaign_ShowFormFirst_IForm(I_Form form)
        {
            // CountInfo sets RecordTotalCount before CalcRecordOnPage and PageLast pick the page,
            // and LoadData then reads that page's start and end row numbers.
            CountInfo();
            dataGridViewCampaign.Focus();
			i_DBNavigator1.CalcRecordOnPage(dataGridViewCampaign);
            i_DBNavigator1.PageLast(true);
            LoadData();
            // The last row of the fetched page is selected after the data is in.
            dataGridViewCampaign.PositionLastRow();
        }
        #endregion
        #endregion

        #region Data
        #region LoadData - Load data from database to local data and bind record control
        /// <summary>
        /// Load data from database to local data and bind record control
        /// </summary>
        private void LoadData()
        {
            CountInfo();  // Info musi byt pred bindingsource vyvolana operace napr. delete aby se aktualizoval source
            // Filter SQL is used only while the filter panel is active; otherwise null goes to the
            // query.
            String sqlFilter = null;
            if (Filtered) { sqlFilter = c_FilterPanelBlock.Sql; }

            // The start and end row numbers of the navigator's current page make the query return
            // only that page, for the selected group, filter and sort.
            Program.FormMain.DataModulCampaign.FillCampaignView(Program.DataModul.DbConnection, Program.FormMain.c_DataSetCampaignView, _selectedCampaignGroupId, i_DBNavigator1.StartRowNoOnCurrentPage, i_DBNavigator1.MaxRowNoOnCurrentPage, sqlFilter, dataGridViewCampaign.I_SortColumnAndOrder);
            // Colours are reapplied after each fill because the grid rows are recreated from the
            // refilled view.
            SetRowColorForSentCampaign();
        }
        #endregion

        #region SetRowColorForSentCampaign - Mark rows of sent campaigns
        /// <summary>
        /// Set the row header color according to whether the campaign was already sent
        /// </summary>
        private void SetRowColorForSentCampaign()
        {
            foreach(DataGridViewRow row in dataGridViewCampaign.Rows)
            {
                // A last-run date marks a campaign as already sent; such rows take buttonNew's
                // back colour and all others a fixed RGB colour.
                if(row.Cells["Camp_DateLastRun"].Value != DBNull.Value)
                {
                    row.HeaderCell.Style.BackColor = this.buttonNew.BackColor;
                }
                else
                {
                    row.HeaderCell.Style.BackColor = Color.FromArgb(42,128,238);
                }
            }
        }
        #endregion
        #region Function
        #region LoadDataCurrentCampaign - Load all campaign column
        /// <summary>
        /// Load all campaign column
        /// </summary>
        /// <param name="guidOfCurrentCamaign">Parameter GUID compaign if GUID not empty</param>
        void LoadDataCurrentCampaign(Guid guidOfCurrentCamaign)
        {
            CountInfo();  // Info musi byt pred bindingsource vyvolana operace napr. delete aby se aktualizoval source
            String sqlFilter = null;
            if (Filtered) { sqlFilter = c_FilterPanelBlock.Sql; }

            // Guid.Empty gives an empty key; any other GUID is passed in "N" form, so 32 hex
            // digits without hyphens.
            if (guidOfCurrentCamaign == Guid.Empty)
            {
                Program.FormMain.DataModulCampaign.FillCampaign(Program.DataModul.DbConnection, Program.FormMain.c_DataSetCampaign, "");
            }
            else
            {
                Program.FormMain.DataModulCampaign.FillCampaign(Program.DataModul.DbConnection, Program.FormMain.c_DataSetCampaign, guidOfCurrentCamaign.ToString("N"));
            }
        }
        #endregion
        #region CountInfo - Load number of campaign into label and set recordTotalCount
        /// <summary>
        /// Load number of campaign into label and set recordTotalCount. Record total count is used during visualization and editing on datagrid.
        /// </summary>
        void CountInfo()
        {

            String sqlFilter = null;
            if (Filtered)
            {
                sqlFilter = c_FilterPanelBlock.Sql;
            }
            // Count uses the same group id and filter as LoadData, so the navigator's total
            // matches the rows that can be paged through.
            i_DBNavigator1.RecordTotalCount = (Int32)Program.FormMain.DataModulCampaign.GetCampaignCount(Program.DataModul.DbConnection, _selectedCampaignGroupId, sqlFilter);

            // The label shows the total across all pages, not the number of rows on the current
            // page.
            labelCount.Text = i_DBNavigator1.RecordTotalCount.ToString();
        }
        #endregion
        #endregion
        #endregion

        #region Events
        #region i_DBNavigator1_OnPageChange - If page is changed load data
        /// <summary>
        /// If page is changed load data
        /// </summary>
        private void i_DBNavigator1_OnPageChange()
        {
            // Every page change fetches the new page from the database; the view only ever holds
            // one page.
            LoadData();
        }
        #endregion
        #endregion

        #region Filer on iforms
        #region Filtered
        /// <summary>
        /// Gets or sets the value indicating whether there is a filter on the form
        /// </summary>
        public bool Filtered
        {
            get { return _Filtered; }
            set 
            { 
                _Filtered = value;

                // Visual part for filter
                panelFilter.Visible = value;
                // Panel and Set button are shown alternately, so only one of them is visible at a
                // time.
                buttonFilterSet.Visible = !value;
                // The grid starts under the filter panel while the panel is shown.
                int top = value ? panelFilter.Bottom : panelFilter.Top;
                // Top is shifted and Height adjusted by the same amount, keeping the bottom edge
                // fixed: with the panel at Top 40 and Bottom 100 and the grid at Top 40, Height
                // 300, setting true gives Top 100, Height 240, and setting false again gives Top
                // 40, Height 300. Setting the same value twice changes nothing.
                dataGridViewCampaign.Height += dataGridViewCampaign.Top - top;
                dataGridViewCampaign.Top = top;
            }
        }
        #endregion
        #region Events
        #region buttonFilterCancel_Click - Set flag that filter needn't be used
        /// <summary>
        /// Set flag that filter needn't be used
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonFilterCancel_Click(object sender, EventArgs e)
        {
            // Clearing the flag alone would keep the filtered page, so the data is reloaded
            // without the filter SQL.
            Filtered = false;
            LoadData();
        }
        #endregion
        #region # buttonFilterSet_Click - Set flag that filter need be used
        /// <summary>
        /// Set flag that filter need be used
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonFilterSet_Click(object sender, EventArgs e)
        {
            // Only shows the filter panel; nothing is reloaded until Apply is pressed.
            Filtered = true;
        }
        #endregion

        void buttonFilterApply_Click(object sender, EventArgs e)
        {
            // Reloads with c_FilterPanelBlock.Sql, which is read again for both the count and the
            // page query.
            LoadData();
        }

        private void dataGridViewCampaign_OnSortChange()
        {
            // The grid's columns use programmatic sorting, so a sort change is applied by
            // reloading with the new I_SortColumnAndOrder.
            LoadData();
        }

        private void dataGridViewCampaign_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        #endregion
        #endregion

        private void buttonStart_Click(object sender, EventArgs e)
        {
            DataRowView drCampaign = Program.FormMain.bindingSourceCampaignView.Current as DataRowView;
            if (drCampaign != null)
            {
                // With no SMTP host set, the campaign is not run; the user may open the SMTP
                // settings instead and must press Start again afterwards.
                if (string.IsNullOrEmpty(Program.Options.SmtpOptions.Host))
                {
                    if (I_MessageBox.Show(Properties.Resources.NoSmtpSettings, Properties.Resources.Warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning ) == System.Windows.Forms.DialogResult.OK)
                    {
                        I_FormUtils.ShowSettingForm(this, settingGroup.SMTPSetting);
                    }
                }
                else
                {
                    // The campaign is run in Normal mode by the GUID of the current view row.
                    Program.FormMain.RunCampaign(C_RunCampaign.RunCampaignModeEnum.Normal, Global_FunLib.GuidFromObject(drCampaign["Camp_Guid"]));
                }
            }
        }

        #region buttonDefault_Click - Create new campaign and open edit tab
        /// <summary>
        /// Create new campaign and open edit tab
        /// </summary>
        private void buttonDefault_Click(object sender, EventArgs e)
        {
            // Same as New but the edit form is marked as a default campaign before it is shown.
            Insert(true);
        }
        #endregion

        #region dataGridViewCampaign_OnInsert - Same as buttonNew_Click
        /// <summary>
        /// Same as buttonNew_Click
        /// </summary>
        private void dataGridViewCampaign_OnInsert()
        {
            this.Insert(false);
        }
        #endregion

        #region Upgrade buttons

        /// <summary>
        /// Show menu when user press buttonMore
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonMore_Click(object sender, EventArgs e)
        {
            // The menu opens 15 and 10 pixels from the button's top-left corner; its colours are
            // then set to the button's back colour.
            contextMenuStripMore.Show(sender as Control, 15, 10);
            // Style for form items
            importWBToolStripMenuItem.BackColor = buttonMore.BackColor;
            contextMenuStripMore.BackColor      = buttonMore.BackColor;
        }
        /// <summary>
        /// Menu show
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuStripMore_Opening(object sender, CancelEventArgs e)
        {
        }

        private void importWBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Rights are checked before the edition, so users without edit rights get the
            // restriction dialog on every edition.
            if (!Program.Options.UserRights.CampaignEditEnabled)
            {
                FormUserRestriction.ShowFormDialog(null);
                return;
            }

            switch (C_Data.ApplicationType)
            {
                case C_Data.ApplicationTypeEnum.Enterprise:
                case C_Data.ApplicationTypeEnum.EnterpriseWeb:
                    DataRowView rowCurrent = Program.FormMain.bindingSourceCampaignView.Current as DataRowView;
                    // With no current row nothing opens; otherwise the GUID is kept so the move
                    // form and the later reposition can use it.
                    if (rowCurrent == null)
                    {
                        break;
                    }
                    _currentRowGUID = Global_FunLib.GuidFromObject(rowCurrent.Row["Camp_GUID"]);
                    I_FormUtils.ShowForm(formTypeIndex.CampaignMoveGroup, formOpenState.Browse, this);
                    break;
                default :
                    FormLimitations formLimitations = new FormLimitations();
                    formLimitations.ShowDialog(this);
                    break;
            }            
        }

        #endregion

        /// <summary>
        /// When user presses Escape close the current form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormCampaign_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Escape is handled; other keys are left as they are.
            if (e.KeyCode == Keys.Escape)
            {
                I_FormUtils.CloseForm(this);
            }
        }

    }
}
