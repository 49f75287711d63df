/*
 * Shows a campaign's recipients one page at a time. LoadData gathers the GUIDs of the campaign's
 * subscriber lists from the main form's binding source. It then asks DataModulSubscriber for one
 * page and for the total count, passing the filter SQL taken from the parent edit form. The first
 * show, resize end, return from a child form, page change, sort change and preview-type change all
 * lead to LoadData, which rebinds the shared bindingSourceSubscriber. The first-show handler
 * copies the filter before its first load, and Export reuses the campaign GUID and list string
 * saved by the last load.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.AccessControl;

namespace TalsaNix
{
    /// <summary>
    /// Preview screen for a campaign's recipients. It pages, sorts and filters them from the
    /// campaign's subscriber lists, shows their count, opens one for editing and exports addresses.
    /// </summary>
    public class FormCampaignAddressPrev : I_Form
    {
        /// <summary>
        /// Passed unchanged to the page query, the count query and the export. Within this class it
        /// is set only by PrepareSubscribeSQLWhere, which runs only on first show, so later loads
        /// reuse that first filter.
        /// </summary>
        private string SQLSubscriberWhere = "";

        public FormCampaignAddressPrev()
        {
            InitializeComponent();
            
            I_FormUtils.SetColorLineOnControl(this, null);
            
            // The flag is cleared while the index is set so the SelectedIndexChanged handler does
            // not call LoadData before the form is shown and the filter is prepared.
            _EventReady = false;
            comboBoxPrevievType.SelectedIndex = 0;
            _EventReady = true;
        }

        /// <summary>
        /// Set by each LoadData from the main form's current campaign row. Export reads it, so it
        /// keeps its default value until the first load.
        /// </summary>
        private Guid currentCampaignGUID;

        /// <summary>
        /// Collecting the lists and reading the campaign happen before the try, so only the query,
        /// count and binding are covered by the handler. If the page query throws, the binding
        /// source keeps its previous table.
        /// </summary>
        private void LoadData()
        {
          //load list of subscribelist from binding source

            DataView GridData = Program.FormMain.bindingSourceCampaignSubscriberList.List as DataView;

            // Builds a quoted, comma-separated list, e.g. rows A and B give "'A','B'". Deleted
            // rows and empty GUIDs are skipped, and the trailing comma is trimmed below. With no
            // lists the result is an empty string.
            subcribeListsGuids = "";
            // This walks the underlying table, not the view, so rows hidden by the view's filter
            // are still added.
            foreach (DataRow row in GridData.Table.Rows)
            {
                // Reading a field of a deleted DataRow throws, so the row state must be checked
                // before the indexer is used.
                if (row.RowState != DataRowState.Deleted)
                {
                    if (!string.IsNullOrEmpty(row["SubsL_GUID"].ToString()))
                    {
                        subcribeListsGuids += "'" + row["SubsL_GUID"].ToString() + "',";
                    }
                }
            }

            // For example, "'A','B'," becomes "'A','B'"; an empty string stays empty.
            subcribeListsGuids = subcribeListsGuids.TrimEnd(',');

            // This needs a current campaign row; the indexer on the next line reads Camp_GUID from
            // it.
            DataRowView drCampaign = Program.FormMain.bindingSourceCampaign.Current as DataRowView;
            currentCampaignGUID = Global_FunLib.GuidFromObject(drCampaign["Camp_GUID"]);

            // The wait cursor is set before the try, so the finally always restores it, even when
            // the query fails.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                // Only one page is fetched: rows from StartRowNoOnCurrentPage up to
                // MaxRowNoOnCurrentPage. CalcRecordOnPage must therefore run first so the page
                // size matches the grid height.
                Program.FormMain.TabSubscriber = Program.FormMain.DataModulSubscriber.GetCampaignSubscribersPreview(Program.DataModul.DbConnection, currentCampaignGUID,
                    i_DBNavigator1.StartRowNoOnCurrentPage, i_DBNavigator1.MaxRowNoOnCurrentPage, subcribeListsGuids, "*", 
                    (comboBoxPrevievType.SelectedIndex == 0), SQLSubscriberWhere, dataGridViewEmailPreview.I_SortColumnAndOrder);

                //count and result
                CountInfo(currentCampaignGUID, subcribeListsGuids);

                //bind to binding source
                dataGridViewEmailPreview.AutoGenerateColumns = false;
                // The grid is pointed at the shared binding source before the new table is
                // assigned, so the grid sees the fresh data once the assignment is made.
                dataGridViewEmailPreview.DataSource = (Program.FormMain.bindingSourceSubscriber);
                Program.FormMain.bindingSourceSubscriber.DataSource = (Program.FormMain.TabSubscriber);
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;                
            }
        }

        /// <summary>
        /// The total is counted with the same lists, preview type and filter as the page query, so
        /// the navigator's page count matches the rows that can be fetched.
        /// </summary>
        private void CountInfo(Guid currentCampaignGUID, string subcribeListsGuids = "")
        {
            // The label shows the navigator's value after assignment, so both always display the
            // same total.
            i_DBNavigator1.RecordTotalCount = (int)Program.FormMain.DataModulSubscriber.GetCampaignSubscribersCount(Program.DataModul.DbConnection, currentCampaignGUID, subcribeListsGuids, 
                (comboBoxPrevievType.SelectedIndex == 0), SQLSubscriberWhere);

            labelSubscriberCount.Text = i_DBNavigator1.RecordTotalCount.ToString();
        }

        private void labelEmailPreview_Click(object sender, EventArgs e)
        {

        }

        private void i_DBNavigator1_Load(object sender, EventArgs e)
        {

        }

        private void FormCampaignAddressPrev_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                I_FormUtils.CloseForm(this);
            }
        }

        /// <summary>
        /// Order matters here. The page size comes first, then the filter from the parent
        /// FormCampaignEdit, then the load. LoadData reads both values.
        /// </summary>
        private void FormCampaignAddressPrev_ShowFormFirst_IForm(I_Form form)
        {
            //calculate record no on page
            i_DBNavigator1.CalcRecordOnPage(dataGridViewEmailPreview);

            PrepareSubscribeSQLWhere();            

            //load from db               
            LoadData();
        }

        /// <summary>
        /// The page size is recomputed first so the reloaded page holds as many rows as the resized
        /// grid can show.
        /// </summary>
        private void FormCampaignAddressPrev_ResizeEnd_IForm(I_Form form)
        {
            i_DBNavigator1.CalcRecordOnPage(dataGridViewEmailPreview);
            LoadData();
        }

        /// <summary>
        /// Reloads after the edit form closes, so changes to the recipient show up in the grid.
        /// </summary>
        private void FormCampaignAddressPrev_ReturnFromChildForm(I_Form form)
        {
            i_DBNavigator1.CalcRecordOnPage(dataGridViewEmailPreview);            
            LoadData();
        }


        #region Filter

        private void PrepareSubscribeSQLWhere()
        {
            // The parent must be a FormCampaignEdit. If it is not, the cast yields null and
            // reading the filter throws.
            SQLSubscriberWhere = (ParentI_Form as FormCampaignEdit).c_FilterPanelEmail.Sql;
        }

        #endregion

        /// <summary>
        /// By now the navigator has moved StartRowNoOnCurrentPage and MaxRowNoOnCurrentPage, and
        /// LoadData reads both.
        /// </summary>
        private void i_DBNavigator1_OnPageChange()
        {
            LoadData();
        }

        /// <summary>
        /// The sort is passed into the query through I_SortColumnAndOrder, so it orders all
        /// matching rows, not just the rows already on the page.
        /// </summary>
        private void dataGridViewEmailPreview_OnSortChange()
        {
            LoadData();
        }

        /// <summary>
        /// Starts true and is cleared only in the constructor, around the initial index assignment.
        /// </summary>
        private bool _EventReady = true;

        /// <summary>
        /// Index 0 is sent as true to both the page and count queries; any other index sends false.
        /// </summary>
        private void comboBoxPrevievType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_EventReady)
            {
                LoadData();
            }
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            // The Free edition stops here, before the user-rights check in Export is reached.
            if (C_Data.ApplicationType == C_Data.ApplicationTypeEnum.Free)
            {
                FormLimitations.ShowFormDialog(this, Properties.Resources.FunctionalityIsEnabledInProEd);
                return;
            }

            Export();
        }

        /// <summary>
        /// Returns true only when a file was written. A missing right or a cancelled dialog gives
        /// false.
        /// </summary>
        private bool Export()
        {
            // rights - AddressExportEnabled
            if (!Program.Options.UserRights.AddressExportEnabled)
            {
                FormUserRestriction.ShowFormDialog(null);
                return false;
            }

            // Stays false if the user cancels the dialog.
            bool ret = false;

            //preset saveFileDialog1
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            // The file content does not depend on the chosen filter: one address per line, with no
            // header or quoting. FilterIndex is 1-based, so the csv entry is preselected.
            saveFileDialog1.Filter = "Csv files (*.csv)|*.csv|Txt files (*.txt)|*.txt|All files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;
            // The dialog appends this extension when the user types a name without one.
            saveFileDialog1.DefaultExt = $"csv";
            saveFileDialog1.FileName = $"export";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                DataTable tabSubscriberExport = new DataTable();
                // Uses rows 1 to int.MaxValue, so every matching row is exported rather than only
                // the current page. The filter and sort are the same as in the grid.
                tabSubscriberExport = Program.FormMain.DataModulSubscriber.GetCampaignSubscribersPreviewExport(Program.DataModul.DbConnection, currentCampaignGUID, 1, int.MaxValue,
                    subcribeListsGuids, "Subs_Email", (comboBoxPrevievType.SelectedIndex == 0), SQLSubscriberWhere, dataGridViewEmailPreview.I_SortColumnAndOrder);

                // All text is built in memory before the file is opened, so a failing query leaves
                // no file behind.
                var sb = new StringBuilder();

                foreach (DataRow row in tabSubscriberExport.Rows)
                {
                    // AppendLine ends every address, including the last, with Environment.NewLine;
                    // a DBNull value gives an empty line.
                    sb.AppendLine(row["Subs_Email"].ToString());
                }

                // The file is overwritten if it already exists, and each address is written on its
                // own line.
                using (StreamWriter outfile = new StreamWriter(saveFileDialog1.FileName))
                {
                    outfile.Write(sb.ToString());
                }

                ret = true;

                // The number reported is the table's row count, which includes any empty addresses
                // written as blank lines.
                I_MessageBox.Show(string.Format(Properties.Resources.NumberOfExportedRecords, tabSubscriberExport.Rows.Count), "",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return ret;
        }


        private void buttonEdit_Click(object sender, EventArgs e)
        {
            Edit();
        }

        /// <summary>
        /// Reached from both the Edit button and the grid's OnEdit event. The address form is
        /// opened with this form as its parent.
        /// </summary>
        private void Edit()
        {
            // With an empty page there is no current row, so nothing is opened.
            if (Program.FormMain.bindingSourceSubscriber.Count > 0)
            {
                try
                {
                    // The cast throws if Current is not a DataRowView. The catch below shows that
                    // error instead of letting it escape.
                    DataRow currentRow = ((DataRowView)Program.FormMain.bindingSourceSubscriber.Current).Row;
                    I_FormUtils.ShowForm(formTypeIndex.AddressEdit, formOpenState.Edit, this);
                }
                catch (Exception ex)
                {
                    C_Exception.ShowException(ex);
                }
            }
        }

        /// <summary>
        /// Wired in InitializeComponent to the grid's edit gesture, so it behaves exactly like the
        /// Edit button.
        /// </summary>
        private void dataGridViewEmailPreview_OnEdit()
        {
            Edit();
        }

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each column's DataPropertyName binds it to a Subs_ field of the table loaded in
        /// LoadData. Because LoadData turns off the standard AutoGenerateColumns, only these eleven
        /// columns are shown. The grid and navigator are linked both ways through DBNavigator and
        /// DataGridView.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(
    typeof(FormCampaignAddressPrev));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.labelEmailPreview = new System.Windows.Forms.Label();
            this.dataGridViewEmailPreview = new TalsaNix.I_DataGridView();
            this.Email = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FirstName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Subs_MiddleName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Subs_Country = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.City = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Subs_Street = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Subs_Title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Subs_Gender = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Subs_DateOfBirth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Subs_Company = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.i_DBNavigator1 = new TalsaNix.I_DBNavigator();
            this.labelSubscriberCount = new System.Windows.Forms.Label();
            this.comboBoxPrevievType = new System.Windows.Forms.ComboBox();
            this.labelPrevievType = new System.Windows.Forms.Label();
            this.buttonExport = new System.Windows.Forms.Button();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelEmailPreview
            // 
            resources.ApplyResources(this.labelEmailPreview, "labelEmailPreview");
            this.labelEmailPreview.ForeColor = System.Drawing.Color.Black;
            this.labelEmailPreview.Name = "labelEmailPreview";
            this.labelEmailPreview.Click += new System.EventHandler(this.labelEmailPreview_Click);
            // 
            // dataGridViewEmailPreview
            // 
            this.dataGridViewEmailPreview.AllowUserToAddRows = false;
            this.dataGridViewEmailPreview.AllowUserToDeleteRows = false;
            this.dataGridViewEmailPreview.AllowUserToOrderColumns = true;
            resources.ApplyResources(this.dataGridViewEmailPreview, "dataGridViewEmailPreview");
            this.dataGridViewEmailPreview.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewEmailPreview.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewEmailPreview.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewEmailPreview.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Email,
            this.FirstName,
            this.Subs_MiddleName,
            this.LastName,
            this.Subs_Country,
            this.City,
            this.Subs_Street,
            this.Subs_Title,
            this.Subs_Gender,
            this.Subs_DateOfBirth,
            this.Subs_Company});
            this.dataGridViewEmailPreview.DBNavigator = this.i_DBNavigator1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewEmailPreview.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewEmailPreview.EnableHeadersVisualStyles = false;
            this.dataGridViewEmailPreview.I_AutoGenerateColumns = true;
            this.dataGridViewEmailPreview.I_ColumnHeadersHeightMinimal = 30;
            this.dataGridViewEmailPreview.I_SortColumnAndOrder = "";
            this.dataGridViewEmailPreview.Name = "dataGridViewEmailPreview";
            this.dataGridViewEmailPreview.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewEmailPreview.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewEmailPreview.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewEmailPreview.SettingsException = null;
            this.dataGridViewEmailPreview.SettingsImage = TalsaNix.Properties.Resources.GridSaveB16;
            this.dataGridViewEmailPreview.SettingsName = "Grid_AddressPreview";
            this.dataGridViewEmailPreview.OnSortChange += new TalsaNix.I_DataGridView.OnSortChangeHandler(this.dataGridViewEmailPreview_OnSortChange);
            this.dataGridViewEmailPreview.OnEdit += new TalsaNix.I_DataGridView.EditHandler(this.dataGridViewEmailPreview_OnEdit);
            // 
            // Email
            // 
            this.Email.DataPropertyName = "Subs_Email";
            resources.ApplyResources(this.Email, "Email");
            this.Email.Name = "Email";
            this.Email.ReadOnly = true;
            // 
            // FirstName
            // 
            this.FirstName.DataPropertyName = "Subs_FirstName";
            resources.ApplyResources(this.FirstName, "FirstName");
            this.FirstName.Name = "FirstName";
            this.FirstName.ReadOnly = true;
            // 
            // Subs_MiddleName
            // 
            this.Subs_MiddleName.DataPropertyName = "Subs_MiddleName";
            resources.ApplyResources(this.Subs_MiddleName, "Subs_MiddleName");
            this.Subs_MiddleName.Name = "Subs_MiddleName";
            this.Subs_MiddleName.ReadOnly = true;
            // 
            // LastName
            // 
            this.LastName.DataPropertyName = "Subs_LastName";
            resources.ApplyResources(this.LastName, "LastName");
            this.LastName.Name = "LastName";
            this.LastName.ReadOnly = true;
            // 
            // Subs_Country
            // 
            this.Subs_Country.DataPropertyName = "Subs_Country";
            resources.ApplyResources(this.Subs_Country, "Subs_Country");
            this.Subs_Country.Name = "Subs_Country";
            this.Subs_Country.ReadOnly = true;
            // 
            // City
            // 
            this.City.DataPropertyName = "Subs_City";
            resources.ApplyResources(this.City, "City");
            this.City.Name = "City";
            this.City.ReadOnly = true;
            // 
            // Subs_Street
            // 
            this.Subs_Street.DataPropertyName = "Subs_Street";
            resources.ApplyResources(this.Subs_Street, "Subs_Street");
            this.Subs_Street.Name = "Subs_Street";
            this.Subs_Street.ReadOnly = true;
            // 
            // Subs_Title
            // 
            this.Subs_Title.DataPropertyName = "Subs_Title";
            resources.ApplyResources(this.Subs_Title, "Subs_Title");
            this.Subs_Title.Name = "Subs_Title";
            this.Subs_Title.ReadOnly = true;
            // 
            // Subs_Gender
            // 
            this.Subs_Gender.DataPropertyName = "Subs_Gender";
            resources.ApplyResources(this.Subs_Gender, "Subs_Gender");
            this.Subs_Gender.Name = "Subs_Gender";
            this.Subs_Gender.ReadOnly = true;
            // 
            // Subs_DateOfBirth
            // 
            this.Subs_DateOfBirth.DataPropertyName = "Subs_DateOfBirth";
            resources.ApplyResources(this.Subs_DateOfBirth, "Subs_DateOfBirth");
            this.Subs_DateOfBirth.Name = "Subs_DateOfBirth";
            this.Subs_DateOfBirth.ReadOnly = true;
            // 
            // Subs_Company
            // 
            this.Subs_Company.DataPropertyName = "Subs_Company";
            resources.ApplyResources(this.Subs_Company, "Subs_Company");
            this.Subs_Company.Name = "Subs_Company";
            this.Subs_Company.ReadOnly = true;
            // 
            // i_DBNavigator1
            // 
            resources.ApplyResources(this.i_DBNavigator1, "i_DBNavigator1");
            this.i_DBNavigator1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.i_DBNavigator1.BackColorButtons = System.Drawing.Color.WhiteSmoke;
            this.i_DBNavigator1.DataGridView = this.dataGridViewEmailPreview;
            this.i_DBNavigator1.ForeColor = System.Drawing.Color.White;
            this.i_DBNavigator1.Name = "i_DBNavigator1";
            this.i_DBNavigator1.PageCurrent = 1;
            this.i_DBNavigator1.RecordCurrentNo = 0;
            this.i_DBNavigator1.RecordTotalCount = 0;
            this.i_DBNavigator1.RecordViewOnPage = 20;
            this.i_DBNavigator1.StartRowNoOnCurrentPage = 1;
            this.i_DBNavigator1.TotalPageDescription = "from {0} pages ";
            this.i_DBNavigator1.OnPageChange += new TalsaNix.I_DBNavigator.OnPageChangeHandler(this.i_DBNavigator1_OnPageChange);
            this.i_DBNavigator1.Load += new System.EventHandler(this.i_DBNavigator1_Load);
            // 
            // labelSubscriberCount
            // 
            resources.ApplyResources(this.labelSubscriberCount, "labelSubscriberCount");
            this.labelSubscriberCount.ForeColor = System.Drawing.Color.Black;
            this.labelSubscriberCount.Name = "labelSubscriberCount";
            // 
            // comboBoxPrevievType
            // 
            this.comboBoxPrevievType.ForeColor = System.Drawing.Color.Black;
            this.comboBoxPrevievType.FormattingEnabled = true;
            this.comboBoxPrevievType.Items.AddRange(new object[] {
            resources.GetString("comboBoxPrevievType.Items"),
            resources.GetString("comboBoxPrevievType.Items1")});
            resources.ApplyResources(this.comboBoxPrevievType, "comboBoxPrevievType");
            this.comboBoxPrevievType.Name = "comboBoxPrevievType";
            this.comboBoxPrevievType.SelectedIndexChanged += new System.EventHandler(this.comboBoxPrevievType_SelectedIndexChanged);
            // 
            // labelPrevievType
            // 
            resources.ApplyResources(this.labelPrevievType, "labelPrevievType");
            this.labelPrevievType.ForeColor = System.Drawing.Color.Black;
            this.labelPrevievType.Name = "labelPrevievType";
            // 
            // buttonExport
            // 
            resources.ApplyResources(this.buttonExport, "buttonExport");
            this.buttonExport.BackColor = System.Drawing.Color.DarkGray;
            this.buttonExport.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonExport.ForeColor = System.Drawing.Color.White;
            this.buttonExport.Image = global::TalsaNix.Properties.Resources.ExportW20;
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.UseVisualStyleBackColor = false;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // buttonEdit
            // 
            resources.ApplyResources(this.buttonEdit, "buttonEdit");
            this.buttonEdit.BackColor = System.Drawing.Color.DarkGray;
            this.buttonEdit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonEdit.ForeColor = System.Drawing.Color.White;
            this.buttonEdit.Image = global::TalsaNix.Properties.Resources.PencilW20;
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.UseVisualStyleBackColor = false;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // FormCampaignAddressPrev
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.buttonExport);
            this.Controls.Add(this.labelPrevievType);
            this.Controls.Add(this.comboBoxPrevievType);
            this.Controls.Add(this.labelSubscriberCount);
            this.Controls.Add(this.labelEmailPreview);
            this.Controls.Add(this.i_DBNavigator1);
            this.Controls.Add(this.dataGridViewEmailPreview);
            this.Name = "FormCampaignAddressPrev";
            this.ReturnFromChildForm += new TalsaNix.I_Form.ReturnFromChildFormHandler(this.FormCampaignAddressPrev_ReturnFromChildForm);
            this.ShowFormFirst_IForm += new TalsaNix.I_Form.ShowFormFirstFormHandler(this.FormCampaignAddressPrev_ShowFormFirst_IForm);
            this.ResizeEnd_IForm += new TalsaNix.I_Form.ResizeEnd_IFormHandler(this.FormCampaignAddressPrev_ResizeEnd_IForm);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormCampaignAddressPrev_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    
        private I_DataGridView dataGridViewEmailPreview;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelEmailPreview;
        private System.Windows.Forms.Label labelSubscriberCount;
        /// <summary>
        /// Holds the paging state that LoadData reads: the first and last row numbers of the
        /// current page, and the total set by CountInfo.
        /// </summary>
        private I_DBNavigator i_DBNavigator1;
        /// <summary>
        /// Its selected index chooses the boolean preview type sent to the page, count and export
        /// queries.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxPrevievType;
        private System.Windows.Forms.Label labelPrevievType;
        private System.Windows.Forms.Button buttonExport;
        private System.Windows.Forms.Button buttonEdit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Email;
        private System.Windows.Forms.DataGridViewTextBoxColumn FirstName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Subs_MiddleName;
        private System.Windows.Forms.DataGridViewTextBoxColumn LastName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Subs_Country;
        private System.Windows.Forms.DataGridViewTextBoxColumn City;
        private System.Windows.Forms.DataGridViewTextBoxColumn Subs_Street;
        private System.Windows.Forms.DataGridViewTextBoxColumn Subs_Title;
        private System.Windows.Forms.DataGridViewTextBoxColumn Subs_Gender;
        private System.Windows.Forms.DataGridViewTextBoxColumn Subs_DateOfBirth;
        private System.Windows.Forms.DataGridViewTextBoxColumn Subs_Company;
        /// <summary>
        /// Holds the quoted list built by the last LoadData; Export reuses it as is. It is empty
        /// when the campaign has no subscriber lists.
        /// </summary>
        private string subcribeListsGuids = "";
    }
}
