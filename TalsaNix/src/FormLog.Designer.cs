namespace TalsaNix
{
    partial class FormLog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLog));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelFilter = new System.Windows.Forms.Panel();
            this.labelDateFrom = new System.Windows.Forms.Label();
            this.buttonFilterCancel = new System.Windows.Forms.Button();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.buttonFilterApply = new System.Windows.Forms.Button();
            this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.labelDateTo = new System.Windows.Forms.Label();
            this.buttonFilterSet = new System.Windows.Forms.Button();
            this.dataGridViewLog = new I_DataGridView();
            this.ColumnLogDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnLogType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnLogCommand = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnLogData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSourceLog = new System.Windows.Forms.BindingSource(this.components);
            this.i_DBNavigator1 = new I_DBNavigator();
            this.textBoxMessage = new System.Windows.Forms.TextBox();
            this.labelCount = new System.Windows.Forms.Label();
            this.labelCountOfRecords = new System.Windows.Forms.Label();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panelFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelFilter
            // 
            resources.ApplyResources(this.panelFilter, "panelFilter");
            this.panelFilter.Controls.Add(this.labelDateFrom);
            this.panelFilter.Controls.Add(this.buttonFilterCancel);
            this.panelFilter.Controls.Add(this.dateTimePickerFrom);
            this.panelFilter.Controls.Add(this.buttonFilterApply);
            this.panelFilter.Controls.Add(this.dateTimePickerTo);
            this.panelFilter.Controls.Add(this.labelDateTo);
            this.panelFilter.Name = "panelFilter";
            // 
            // labelDateFrom
            // 
            resources.ApplyResources(this.labelDateFrom, "labelDateFrom");
            this.labelDateFrom.Name = "labelDateFrom";
            // 
            // buttonFilterCancel
            // 
            resources.ApplyResources(this.buttonFilterCancel, "buttonFilterCancel");
            this.buttonFilterCancel.BackColor = System.Drawing.Color.DarkGray;
            this.buttonFilterCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonFilterCancel.ForeColor = System.Drawing.Color.Black;
            this.buttonFilterCancel.Image = global::TalsaNix.Properties.Resources.FilterEmptyW16;
            this.buttonFilterCancel.Name = "buttonFilterCancel";
            this.buttonFilterCancel.UseVisualStyleBackColor = false;
            this.buttonFilterCancel.Click += new System.EventHandler(this.buttonFilterCancel_Click);
            // 
            // dateTimePickerFrom
            // 
            resources.ApplyResources(this.dateTimePickerFrom, "dateTimePickerFrom");
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            // 
            // buttonFilterApply
            // 
            resources.ApplyResources(this.buttonFilterApply, "buttonFilterApply");
            this.buttonFilterApply.BackColor = System.Drawing.Color.DarkGray;
            this.buttonFilterApply.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonFilterApply.ForeColor = System.Drawing.Color.White;
            this.buttonFilterApply.Image = global::TalsaNix.Properties.Resources.FilterW16;
            this.buttonFilterApply.Name = "buttonFilterApply";
            this.buttonFilterApply.UseVisualStyleBackColor = false;
            this.buttonFilterApply.Click += new System.EventHandler(this.buttonFilterApply_Click);
            // 
            // dateTimePickerTo
            // 
            resources.ApplyResources(this.dateTimePickerTo, "dateTimePickerTo");
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            // 
            // labelDateTo
            // 
            resources.ApplyResources(this.labelDateTo, "labelDateTo");
            this.labelDateTo.Name = "labelDateTo";
            // 
            // buttonFilterSet
            // 
            resources.ApplyResources(this.buttonFilterSet, "buttonFilterSet");
            this.buttonFilterSet.BackColor = System.Drawing.Color.DarkGray;
            this.buttonFilterSet.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonFilterSet.ForeColor = System.Drawing.Color.Black;
            this.buttonFilterSet.Image = global::TalsaNix.Properties.Resources.FilterW16;
            this.buttonFilterSet.Name = "buttonFilterSet";
            this.buttonFilterSet.UseVisualStyleBackColor = false;
            this.buttonFilterSet.Click += new System.EventHandler(this.buttonFilterSet_Click);
            // 
            // dataGridViewLog
            // 
            this.dataGridViewLog.AllowUserToAddRows = false;
            this.dataGridViewLog.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dataGridViewLog, "dataGridViewLog");
            this.dataGridViewLog.AutoGenerateColumns = false;
            this.dataGridViewLog.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLog.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewLog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnLogDate,
            this.ColumnLogType,
            this.ColumnLogCommand,
            this.ColumnLogData});
            this.dataGridViewLog.DataSource = this.bindingSourceLog;
            this.dataGridViewLog.DBNavigator = this.i_DBNavigator1;
            this.dataGridViewLog.EnableHeadersVisualStyles = false;
            this.dataGridViewLog.GridColor = System.Drawing.Color.DarkGray;
            this.dataGridViewLog.I_AutoGenerateColumns = false;
            this.dataGridViewLog.I_ColumnHeadersHeightMinimal = 30;
            this.dataGridViewLog.I_SortColumnAndOrder = "";
            this.dataGridViewLog.MultiSelect = false;
            this.dataGridViewLog.Name = "dataGridViewLog";
            this.dataGridViewLog.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLog.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            this.dataGridViewLog.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewLog.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewLog.SettingsException = null;
            this.dataGridViewLog.SettingsImage = ((System.Drawing.Image)(resources.GetObject("dataGridViewLog.SettingsImage")));
            this.dataGridViewLog.SettingsName = null;
            this.dataGridViewLog.OnSortChange += new I_DataGridView.OnSortChangeHandler(this.dataGridViewBlockList_OnSortChange);
            // 
            // ColumnLogDate
            // 
            this.ColumnLogDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnLogDate.DataPropertyName = "Log_Date";
            resources.ApplyResources(this.ColumnLogDate, "ColumnLogDate");
            this.ColumnLogDate.Name = "ColumnLogDate";
            this.ColumnLogDate.ReadOnly = true;
            this.ColumnLogDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColumnLogType
            // 
            this.ColumnLogType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnLogType.DataPropertyName = "Log_Type";
            resources.ApplyResources(this.ColumnLogType, "ColumnLogType");
            this.ColumnLogType.Name = "ColumnLogType";
            this.ColumnLogType.ReadOnly = true;
            this.ColumnLogType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColumnLogCommand
            // 
            this.ColumnLogCommand.DataPropertyName = "Log_Command";
            resources.ApplyResources(this.ColumnLogCommand, "ColumnLogCommand");
            this.ColumnLogCommand.Name = "ColumnLogCommand";
            this.ColumnLogCommand.ReadOnly = true;
            this.ColumnLogCommand.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColumnLogData
            // 
            this.ColumnLogData.DataPropertyName = "Log_Data";
            resources.ApplyResources(this.ColumnLogData, "ColumnLogData");
            this.ColumnLogData.Name = "ColumnLogData";
            this.ColumnLogData.ReadOnly = true;
            this.ColumnLogData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // i_DBNavigator1
            // 
            resources.ApplyResources(this.i_DBNavigator1, "i_DBNavigator1");
            this.i_DBNavigator1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.i_DBNavigator1.BackColorButtons = System.Drawing.Color.DarkGray;
            this.i_DBNavigator1.DataGridView = null;
            this.i_DBNavigator1.ForeColor = System.Drawing.Color.Black;
            this.i_DBNavigator1.Name = "i_DBNavigator1";
            this.i_DBNavigator1.PageCurrent = 1;
            this.i_DBNavigator1.RecordCurrentNo = 0;
            this.i_DBNavigator1.RecordTotalCount = 0;
            this.i_DBNavigator1.RecordViewOnPage = 20;
            this.i_DBNavigator1.StartRowNoOnCurrentPage = 1;
            this.i_DBNavigator1.TotalPageDescription = "from {0} pages";
            this.i_DBNavigator1.OnPageChange += new I_DBNavigator.OnPageChangeHandler(this.i_DBNavigator1_OnPageChange);
            // 
            // textBoxMessage
            // 
            resources.ApplyResources(this.textBoxMessage, "textBoxMessage");
            this.textBoxMessage.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBoxMessage.Name = "textBoxMessage";
            this.textBoxMessage.ReadOnly = true;
            // 
            // labelCount
            // 
            resources.ApplyResources(this.labelCount, "labelCount");
            this.labelCount.Name = "labelCount";
            // 
            // labelCountOfRecords
            // 
            resources.ApplyResources(this.labelCountOfRecords, "labelCountOfRecords");
            this.labelCountOfRecords.ForeColor = System.Drawing.Color.Black;
            this.labelCountOfRecords.Name = "labelCountOfRecords";
            // 
            // buttonDelete
            // 
            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            this.buttonDelete.BackColor = System.Drawing.Color.DarkGray;
            this.buttonDelete.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonDelete.ForeColor = System.Drawing.Color.Black;
            this.buttonDelete.Image = global::TalsaNix.Properties.Resources.TrashW20;
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.UseVisualStyleBackColor = false;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.TabStop = false;
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormLog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton = this.buttonClose;
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.labelCount);
            this.Controls.Add(this.labelCountOfRecords);
            this.Controls.Add(this.textBoxMessage);
            this.Controls.Add(this.buttonFilterSet);
            this.Controls.Add(this.panelFilter);
            this.Controls.Add(this.i_DBNavigator1);
            this.Controls.Add(this.dataGridViewLog);
            this.Controls.Add(this.buttonClose);
            this.Name = "FormLog";
            this.ReturnFromChildForm += new I_Form.ReturnFromChildFormHandler(this.FormLog_ReturnFromChildForm);
            this.ShowFormFirst_IForm += new I_Form.ShowFormFirstFormHandler(this.FormLog_ShowFormFirst_IForm);
            this.ResizeEnd_IForm += new I_Form.ResizeEnd_IFormHandler(this.FormLog_ResizeEnd_IForm);
            this.panelFilter.ResumeLayout(false);
            this.panelFilter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Panel panelFilter;
        private System.Windows.Forms.Button buttonFilterCancel;
        private System.Windows.Forms.Button buttonFilterApply;
        private I_DataGridView dataGridViewLog;
        private I_DBNavigator i_DBNavigator1;
        private System.Windows.Forms.Button buttonFilterSet;
        private System.Windows.Forms.TextBox textBoxMessage;
        private System.Windows.Forms.BindingSource bindingSourceLog;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnLogDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnLogType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnLogCommand;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnLogData;
        private System.Windows.Forms.Label labelCount;
        private System.Windows.Forms.Label labelCountOfRecords;
        private System.Windows.Forms.DateTimePicker dateTimePickerTo;
        private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Label labelDateFrom;
        private System.Windows.Forms.Label labelDateTo;
        private System.Windows.Forms.Button buttonClose;
    }
}
