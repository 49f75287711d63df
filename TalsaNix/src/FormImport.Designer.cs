namespace TalsaNix
{
    partial class FormImport
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImport));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.buttonBack = new System.Windows.Forms.Button();
            this.buttonNext = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonImportData = new System.Windows.Forms.Button();
            this.TabControlImportWizard = new EasyEmailClient.C_TabControl(this.components);
            this.tabPageStart = new System.Windows.Forms.TabPage();
            this.groupBoxConnectionSetting = new System.Windows.Forms.GroupBox();
            this.c_TabControlImportSourceType = new EasyEmailClient.C_TabControl(this.components);
            this.tabPageFileDBSource = new System.Windows.Forms.TabPage();
            this.panelXLSSheet = new System.Windows.Forms.Panel();
            this.checkBoxXLSSheetColumn = new System.Windows.Forms.CheckBox();
            this.labelXLSSheet = new System.Windows.Forms.Label();
            this.textBoxXLSSheet = new System.Windows.Forms.TextBox();
            this.panelCSVFileStructure = new System.Windows.Forms.Panel();
            this.labelFileStructure = new System.Windows.Forms.Label();
            this.gpbEncoding = new System.Windows.Forms.GroupBox();
            this.rdbUTF8 = new System.Windows.Forms.RadioButton();
            this.rdbOEM = new System.Windows.Forms.RadioButton();
            this.rdbUnicode = new System.Windows.Forms.RadioButton();
            this.rdbAnsi = new System.Windows.Forms.RadioButton();
            this.gpbSeparator = new System.Windows.Forms.GroupBox();
            this.rdbComma = new System.Windows.Forms.RadioButton();
            this.txtSeparatorOtherChar = new System.Windows.Forms.TextBox();
            this.rdbSeparatorOther = new System.Windows.Forms.RadioButton();
            this.rdbTab = new System.Windows.Forms.RadioButton();
            this.rdbSemicolon = new System.Windows.Forms.RadioButton();
            this.labelFile = new System.Windows.Forms.Label();
            this.txtFileToImport = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.tabPageMSSQLDBSource = new System.Windows.Forms.TabPage();
            this.labelMSSQLDatabase = new System.Windows.Forms.Label();
            this.labelMSSQLDatabaseServer = new System.Windows.Forms.Label();
            this.textBoxMSSQLDatabase = new System.Windows.Forms.TextBox();
            this.textBoxMSSQLDatabaseServer = new System.Windows.Forms.TextBox();
            this.buttonSetMSSQL = new System.Windows.Forms.Button();
            this.tabPageFireirdDBSource = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxFirebirdDatabase = new System.Windows.Forms.TextBox();
            this.textBoxFirebirdDatabaseServer = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.buttonStructNameCancel = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonStructNamePost = new System.Windows.Forms.Button();
            this.comboBoxImportSourceType = new System.Windows.Forms.ComboBox();
            this.buttonStructNameEdit = new System.Windows.Forms.Button();
            this.buttonStructNameRemove = new System.Windows.Forms.Button();
            this.buttonStructNameAdd = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxStructName = new System.Windows.Forms.ComboBox();
            this.textBoxStructName = new System.Windows.Forms.TextBox();
            this.tabPageServerTable = new System.Windows.Forms.TabPage();
            this.labelSQLServerQuery = new System.Windows.Forms.Label();
            this.labelSelectTable = new System.Windows.Forms.Label();
            this.textBoxSQLServerQuery = new System.Windows.Forms.TextBox();
            this.comboBoxSelectTable = new System.Windows.Forms.ComboBox();
            this.tabPagePairFields = new System.Windows.Forms.TabPage();
            this.dataGridPairDatabase = new C_DataGridView(this.components);
            this.FieldNameUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ImportedField = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.labelStep2 = new System.Windows.Forms.Label();
            this.tabPageDataPreview = new System.Windows.Forms.TabPage();
            this.comboBoxImportTypeBL = new System.Windows.Forms.ComboBox();
            this.labelStep3 = new System.Windows.Forms.Label();
            this.dataGridViewPreview = new C_DataGridView(this.components);
            this.tabPageAddressList = new System.Windows.Forms.TabPage();
            this.comboBoxImportTypeAL = new System.Windows.Forms.ComboBox();
            this.buttonNewAddressList = new System.Windows.Forms.Button();
            this.dataGridViewSubscriberList = new C_DataGridView(this.components);
            this.SubscriberList = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnSubsL_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelStep4 = new System.Windows.Forms.Label();
            this.tabPageFinal = new System.Windows.Forms.TabPage();
            this.progressBarImport = new System.Windows.Forms.ProgressBar();
            this.labelSTEP5 = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.TabControlImportWizard.SuspendLayout();
            this.tabPageStart.SuspendLayout();
            this.groupBoxConnectionSetting.SuspendLayout();
            this.c_TabControlImportSourceType.SuspendLayout();
            this.tabPageFileDBSource.SuspendLayout();
            this.panelXLSSheet.SuspendLayout();
            this.panelCSVFileStructure.SuspendLayout();
            this.gpbEncoding.SuspendLayout();
            this.gpbSeparator.SuspendLayout();
            this.tabPageMSSQLDBSource.SuspendLayout();
            this.tabPageFireirdDBSource.SuspendLayout();
            this.tabPageServerTable.SuspendLayout();
            this.tabPagePairFields.SuspendLayout();
            this.tabPageDataPreview.SuspendLayout();
            this.tabPageAddressList.SuspendLayout();
            this.tabPageFinal.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonBack
            // 
            resources.ApplyResources(this.buttonBack, "buttonBack");
            this.buttonBack.BackColor = System.Drawing.Color.DarkGray;
            this.buttonBack.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.errorProvider1.SetError(this.buttonBack, resources.GetString("buttonBack.Error"));
            this.buttonBack.ForeColor = System.Drawing.Color.White;
            this.errorProvider1.SetIconAlignment(this.buttonBack, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonBack.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.buttonBack, ((int)(resources.GetObject("buttonBack.IconPadding"))));
            this.buttonBack.Image = global::TalsaNix.Properties.Resources.DBPriorW26;
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.UseVisualStyleBackColor = false;
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // buttonNext
            // 
            resources.ApplyResources(this.buttonNext, "buttonNext");
            this.buttonNext.BackColor = System.Drawing.Color.DarkGray;
            this.buttonNext.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.errorProvider1.SetError(this.buttonNext, resources.GetString("buttonNext.Error"));
            this.buttonNext.ForeColor = System.Drawing.Color.White;
            this.errorProvider1.SetIconAlignment(this.buttonNext, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonNext.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.buttonNext, ((int)(resources.GetObject("buttonNext.IconPadding"))));
            this.buttonNext.Image = global::TalsaNix.Properties.Resources.DBNextW26;
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.UseVisualStyleBackColor = false;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.BackColor = System.Drawing.Color.DarkGray;
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.errorProvider1.SetError(this.buttonClose, resources.GetString("buttonClose.Error"));
            this.buttonClose.ForeColor = System.Drawing.Color.White;
            this.errorProvider1.SetIconAlignment(this.buttonClose, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonClose.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.buttonClose, ((int)(resources.GetObject("buttonClose.IconPadding"))));
            this.buttonClose.Image = global::TalsaNix.Properties.Resources.CancelW20;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonImportData
            // 
            resources.ApplyResources(this.buttonImportData, "buttonImportData");
            this.buttonImportData.BackColor = System.Drawing.Color.DarkGray;
            this.buttonImportData.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.errorProvider1.SetError(this.buttonImportData, resources.GetString("buttonImportData.Error"));
            this.buttonImportData.ForeColor = System.Drawing.Color.White;
            this.errorProvider1.SetIconAlignment(this.buttonImportData, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonImportData.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.buttonImportData, ((int)(resources.GetObject("buttonImportData.IconPadding"))));
            this.buttonImportData.Image = global::TalsaNix.Properties.Resources.ImportW20;
            this.buttonImportData.Name = "buttonImportData";
            this.buttonImportData.UseVisualStyleBackColor = false;
            this.buttonImportData.Click += new System.EventHandler(this.buttonImportData_Click);
            // 
            // TabControlImportWizard
            // 
            resources.ApplyResources(this.TabControlImportWizard, "TabControlImportWizard");
            this.TabControlImportWizard.Controls.Add(this.tabPageStart);
            this.TabControlImportWizard.Controls.Add(this.tabPageServerTable);
            this.TabControlImportWizard.Controls.Add(this.tabPagePairFields);
            this.TabControlImportWizard.Controls.Add(this.tabPageDataPreview);
            this.TabControlImportWizard.Controls.Add(this.tabPageAddressList);
            this.TabControlImportWizard.Controls.Add(this.tabPageFinal);
            this.TabControlImportWizard.EnableTabCaptions = true;
            this.errorProvider1.SetError(this.TabControlImportWizard, resources.GetString("TabControlImportWizard.Error"));
            this.errorProvider1.SetIconAlignment(this.TabControlImportWizard, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("TabControlImportWizard.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.TabControlImportWizard, ((int)(resources.GetObject("TabControlImportWizard.IconPadding"))));
            this.TabControlImportWizard.Name = "TabControlImportWizard";
            this.TabControlImportWizard.OrderIndexOfSelectedPage = 3;
            this.TabControlImportWizard.SelectedIndex = 0;
            this.TabControlImportWizard.SelectedIndexChanged += new System.EventHandler(this.TabControlCSVWizard_SelectedIndexChanged);
            // 
            // tabPageStart
            // 
            resources.ApplyResources(this.tabPageStart, "tabPageStart");
            this.tabPageStart.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPageStart.Controls.Add(this.groupBoxConnectionSetting);
            this.tabPageStart.Controls.Add(this.label4);
            this.tabPageStart.Controls.Add(this.buttonStructNameCancel);
            this.tabPageStart.Controls.Add(this.label3);
            this.tabPageStart.Controls.Add(this.buttonStructNamePost);
            this.tabPageStart.Controls.Add(this.comboBoxImportSourceType);
            this.tabPageStart.Controls.Add(this.buttonStructNameEdit);
            this.tabPageStart.Controls.Add(this.buttonStructNameRemove);
            this.tabPageStart.Controls.Add(this.buttonStructNameAdd);
            this.tabPageStart.Controls.Add(this.label1);
            this.tabPageStart.Controls.Add(this.comboBoxStructName);
            this.tabPageStart.Controls.Add(this.textBoxStructName);
            this.tabPageStart.Name = "tabPageStart";
            // 
            // groupBoxConnectionSetting
            // 
            resources.ApplyResources(this.groupBoxConnectionSetting, "groupBoxConnectionSetting");
            this.groupBoxConnectionSetting.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBoxConnectionSetting.Controls.Add(this.c_TabControlImportSourceType);
            this.errorProvider1.SetError(this.groupBoxConnectionSetting, resources.GetString("groupBoxConnectionSetting.Error"));
            this.groupBoxConnectionSetting.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.groupBoxConnectionSetting, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBoxConnectionSetting.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.groupBoxConnectionSetting, ((int)(resources.GetObject("groupBoxConnectionSetting.IconPadding"))));
            this.groupBoxConnectionSetting.Name = "groupBoxConnectionSetting";
            this.groupBoxConnectionSetting.TabStop = false;
            // 
            // c_TabControlImportSourceType
            // 
            resources.ApplyResources(this.c_TabControlImportSourceType, "c_TabControlImportSourceType");
            this.c_TabControlImportSourceType.Controls.Add(this.tabPageFileDBSource);
            this.c_TabControlImportSourceType.Controls.Add(this.tabPageMSSQLDBSource);
            this.c_TabControlImportSourceType.Controls.Add(this.tabPageFireirdDBSource);
            this.c_TabControlImportSourceType.EnableTabCaptions = true;
            this.errorProvider1.SetError(this.c_TabControlImportSourceType, resources.GetString("c_TabControlImportSourceType.Error"));
            this.errorProvider1.SetIconAlignment(this.c_TabControlImportSourceType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("c_TabControlImportSourceType.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.c_TabControlImportSourceType, ((int)(resources.GetObject("c_TabControlImportSourceType.IconPadding"))));
            this.c_TabControlImportSourceType.Multiline = true;
            this.c_TabControlImportSourceType.Name = "c_TabControlImportSourceType";
            this.c_TabControlImportSourceType.OrderIndexOfSelectedPage = -1;
            this.c_TabControlImportSourceType.SelectedIndex = 0;
            // 
            // tabPageFileDBSource
            // 
            resources.ApplyResources(this.tabPageFileDBSource, "tabPageFileDBSource");
            this.tabPageFileDBSource.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPageFileDBSource.Controls.Add(this.panelXLSSheet);
            this.tabPageFileDBSource.Controls.Add(this.panelCSVFileStructure);
            this.tabPageFileDBSource.Controls.Add(this.labelFile);
            this.tabPageFileDBSource.Controls.Add(this.txtFileToImport);
            this.tabPageFileDBSource.Controls.Add(this.btnBrowse);
            this.tabPageFileDBSource.Name = "tabPageFileDBSource";
            // 
            // panelXLSSheet
            // 
            resources.ApplyResources(this.panelXLSSheet, "panelXLSSheet");
            this.panelXLSSheet.Controls.Add(this.checkBoxXLSSheetColumn);
            this.panelXLSSheet.Controls.Add(this.labelXLSSheet);
            this.panelXLSSheet.Controls.Add(this.textBoxXLSSheet);
            this.errorProvider1.SetError(this.panelXLSSheet, resources.GetString("panelXLSSheet.Error"));
            this.errorProvider1.SetIconAlignment(this.panelXLSSheet, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelXLSSheet.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.panelXLSSheet, ((int)(resources.GetObject("panelXLSSheet.IconPadding"))));
            this.panelXLSSheet.Name = "panelXLSSheet";
            // 
            // checkBoxXLSSheetColumn
            // 
            resources.ApplyResources(this.checkBoxXLSSheetColumn, "checkBoxXLSSheetColumn");
            this.errorProvider1.SetError(this.checkBoxXLSSheetColumn, resources.GetString("checkBoxXLSSheetColumn.Error"));
            this.errorProvider1.SetIconAlignment(this.checkBoxXLSSheetColumn, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkBoxXLSSheetColumn.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.checkBoxXLSSheetColumn, ((int)(resources.GetObject("checkBoxXLSSheetColumn.IconPadding"))));
            this.checkBoxXLSSheetColumn.Name = "checkBoxXLSSheetColumn";
            this.checkBoxXLSSheetColumn.UseVisualStyleBackColor = true;
            // 
            // labelXLSSheet
            // 
            resources.ApplyResources(this.labelXLSSheet, "labelXLSSheet");
            this.labelXLSSheet.BackColor = System.Drawing.Color.WhiteSmoke;
            this.errorProvider1.SetError(this.labelXLSSheet, resources.GetString("labelXLSSheet.Error"));
            this.labelXLSSheet.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.labelXLSSheet, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelXLSSheet.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.labelXLSSheet, ((int)(resources.GetObject("labelXLSSheet.IconPadding"))));
            this.labelXLSSheet.Name = "labelXLSSheet";
            this.labelXLSSheet.Click += new System.EventHandler(this.labelSheetName_Click);
            // 
            // textBoxXLSSheet
            // 
            resources.ApplyResources(this.textBoxXLSSheet, "textBoxXLSSheet");
            this.errorProvider1.SetError(this.textBoxXLSSheet, resources.GetString("textBoxXLSSheet.Error"));
            this.errorProvider1.SetIconAlignment(this.textBoxXLSSheet, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxXLSSheet.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.textBoxXLSSheet, ((int)(resources.GetObject("textBoxXLSSheet.IconPadding"))));
            this.textBoxXLSSheet.Name = "textBoxXLSSheet";
            this.textBoxXLSSheet.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxXLSSheet_Validating);
            // 
            // panelCSVFileStructure
            // 
            resources.ApplyResources(this.panelCSVFileStructure, "panelCSVFileStructure");
            this.panelCSVFileStructure.Controls.Add(this.labelFileStructure);
            this.panelCSVFileStructure.Controls.Add(this.gpbEncoding);
            this.panelCSVFileStructure.Controls.Add(this.gpbSeparator);
            this.errorProvider1.SetError(this.panelCSVFileStructure, resources.GetString("panelCSVFileStructure.Error"));
            this.errorProvider1.SetIconAlignment(this.panelCSVFileStructure, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelCSVFileStructure.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.panelCSVFileStructure, ((int)(resources.GetObject("panelCSVFileStructure.IconPadding"))));
            this.panelCSVFileStructure.Name = "panelCSVFileStructure";
            // 
            // labelFileStructure
            // 
            resources.ApplyResources(this.labelFileStructure, "labelFileStructure");
            this.labelFileStructure.BackColor = System.Drawing.Color.WhiteSmoke;
            this.errorProvider1.SetError(this.labelFileStructure, resources.GetString("labelFileStructure.Error"));
            this.labelFileStructure.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.labelFileStructure, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelFileStructure.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.labelFileStructure, ((int)(resources.GetObject("labelFileStructure.IconPadding"))));
            this.labelFileStructure.Name = "labelFileStructure";
            // 
            // gpbEncoding
            // 
            resources.ApplyResources(this.gpbEncoding, "gpbEncoding");
            this.gpbEncoding.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gpbEncoding.Controls.Add(this.rdbUTF8);
            this.gpbEncoding.Controls.Add(this.rdbOEM);
            this.gpbEncoding.Controls.Add(this.rdbUnicode);
            this.gpbEncoding.Controls.Add(this.rdbAnsi);
            this.errorProvider1.SetError(this.gpbEncoding, resources.GetString("gpbEncoding.Error"));
            this.gpbEncoding.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gpbEncoding.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.gpbEncoding, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gpbEncoding.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.gpbEncoding, ((int)(resources.GetObject("gpbEncoding.IconPadding"))));
            this.gpbEncoding.Name = "gpbEncoding";
            this.gpbEncoding.TabStop = false;
            // 
            // rdbUTF8
            // 
            resources.ApplyResources(this.rdbUTF8, "rdbUTF8");
            this.rdbUTF8.BackColor = System.Drawing.Color.WhiteSmoke;
            this.errorProvider1.SetError(this.rdbUTF8, resources.GetString("rdbUTF8.Error"));
            this.rdbUTF8.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.rdbUTF8, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rdbUTF8.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.rdbUTF8, ((int)(resources.GetObject("rdbUTF8.IconPadding"))));
            this.rdbUTF8.Name = "rdbUTF8";
            this.rdbUTF8.UseVisualStyleBackColor = false;
            // 
            // rdbOEM
            // 
            resources.ApplyResources(this.rdbOEM, "rdbOEM");
            this.rdbOEM.BackColor = System.Drawing.Color.WhiteSmoke;
            this.errorProvider1.SetError(this.rdbOEM, resources.GetString("rdbOEM.Error"));
            this.rdbOEM.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.rdbOEM, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rdbOEM.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.rdbOEM, ((int)(resources.GetObject("rdbOEM.IconPadding"))));
            this.rdbOEM.Name = "rdbOEM";
            this.rdbOEM.UseVisualStyleBackColor = false;
            // 
            // rdbUnicode
            // 
            resources.ApplyResources(this.rdbUnicode, "rdbUnicode");
            this.rdbUnicode.BackColor = System.Drawing.Color.WhiteSmoke;
            this.errorProvider1.SetError(this.rdbUnicode, resources.GetString("rdbUnicode.Error"));
            this.rdbUnicode.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.rdbUnicode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rdbUnicode.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.rdbUnicode, ((int)(resources.GetObject("rdbUnicode.IconPadding"))));
            this.rdbUnicode.Name = "rdbUnicode";
            this.rdbUnicode.UseVisualStyleBackColor = false;
            // 
            // rdbAnsi
            // 
            resources.ApplyResources(this.rdbAnsi, "rdbAnsi");
            this.rdbAnsi.BackColor = System.Drawing.Color.WhiteSmoke;
            this.rdbAnsi.Checked = true;
            this.errorProvider1.SetError(this.rdbAnsi, resources.GetString("rdbAnsi.Error"));
            this.rdbAnsi.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.rdbAnsi, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rdbAnsi.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.rdbAnsi, ((int)(resources.GetObject("rdbAnsi.IconPadding"))));
            this.rdbAnsi.Name = "rdbAnsi";
            this.rdbAnsi.TabStop = true;
            this.rdbAnsi.UseVisualStyleBackColor = false;
            // 
            // gpbSeparator
            // 
            resources.ApplyResources(this.gpbSeparator, "gpbSeparator");
            this.gpbSeparator.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gpbSeparator.Controls.Add(this.rdbComma);
            this.gpbSeparator.Controls.Add(this.txtSeparatorOtherChar);
            this.gpbSeparator.Controls.Add(this.rdbSeparatorOther);
            this.gpbSeparator.Controls.Add(this.rdbTab);
            this.gpbSeparator.Controls.Add(this.rdbSemicolon);
            this.errorProvider1.SetError(this.gpbSeparator, resources.GetString("gpbSeparator.Error"));
            this.gpbSeparator.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gpbSeparator.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.gpbSeparator, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gpbSeparator.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.gpbSeparator, ((int)(resources.GetObject("gpbSeparator.IconPadding"))));
            this.gpbSeparator.Name = "gpbSeparator";
            this.gpbSeparator.TabStop = false;
            // 
            // rdbComma
            // 
            resources.ApplyResources(this.rdbComma, "rdbComma");
            this.rdbComma.BackColor = System.Drawing.Color.WhiteSmoke;
            this.errorProvider1.SetError(this.rdbComma, resources.GetString("rdbComma.Error"));
            this.rdbComma.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.rdbComma, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rdbComma.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.rdbComma, ((int)(resources.GetObject("rdbComma.IconPadding"))));
            this.rdbComma.Name = "rdbComma";
            this.rdbComma.UseVisualStyleBackColor = false;
            // 
            // txtSeparatorOtherChar
            // 
            resources.ApplyResources(this.txtSeparatorOtherChar, "txtSeparatorOtherChar");
            this.errorProvider1.SetError(this.txtSeparatorOtherChar, resources.GetString("txtSeparatorOtherChar.Error"));
            this.errorProvider1.SetIconAlignment(this.txtSeparatorOtherChar, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtSeparatorOtherChar.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.txtSeparatorOtherChar, ((int)(resources.GetObject("txtSeparatorOtherChar.IconPadding"))));
            this.txtSeparatorOtherChar.Name = "txtSeparatorOtherChar";
            // 
            // rdbSeparatorOther
            // 
            resources.ApplyResources(this.rdbSeparatorOther, "rdbSeparatorOther");
            this.rdbSeparatorOther.BackColor = System.Drawing.Color.WhiteSmoke;
            this.errorProvider1.SetError(this.rdbSeparatorOther, resources.GetString("rdbSeparatorOther.Error"));
            this.rdbSeparatorOther.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.rdbSeparatorOther, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rdbSeparatorOther.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.rdbSeparatorOther, ((int)(resources.GetObject("rdbSeparatorOther.IconPadding"))));
            this.rdbSeparatorOther.Name = "rdbSeparatorOther";
            this.rdbSeparatorOther.UseVisualStyleBackColor = false;
            this.rdbSeparatorOther.CheckedChanged += new System.EventHandler(this.rdbSeparatorOther_CheckedChanged);
            // 
            // rdbTab
            // 
            resources.ApplyResources(this.rdbTab, "rdbTab");
            this.rdbTab.BackColor = System.Drawing.Color.WhiteSmoke;
            this.errorProvider1.SetError(this.rdbTab, resources.GetString("rdbTab.Error"));
            this.rdbTab.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.rdbTab, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rdbTab.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.rdbTab, ((int)(resources.GetObject("rdbTab.IconPadding"))));
            this.rdbTab.Name = "rdbTab";
            this.rdbTab.UseVisualStyleBackColor = false;
            // 
            // rdbSemicolon
            // 
            resources.ApplyResources(this.rdbSemicolon, "rdbSemicolon");
            this.rdbSemicolon.BackColor = System.Drawing.Color.WhiteSmoke;
            this.rdbSemicolon.Checked = true;
            this.errorProvider1.SetError(this.rdbSemicolon, resources.GetString("rdbSemicolon.Error"));
            this.rdbSemicolon.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.rdbSemicolon, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rdbSemicolon.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.rdbSemicolon, ((int)(resources.GetObject("rdbSemicolon.IconPadding"))));
            this.rdbSemicolon.Name = "rdbSemicolon";
            this.rdbSemicolon.TabStop = true;
            this.rdbSemicolon.UseVisualStyleBackColor = false;
            // 
            // labelFile
            // 
            resources.ApplyResources(this.labelFile, "labelFile");
            this.labelFile.BackColor = System.Drawing.Color.WhiteSmoke;
            this.errorProvider1.SetError(this.labelFile, resources.GetString("labelFile.Error"));
            this.labelFile.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.labelFile, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelFile.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.labelFile, ((int)(resources.GetObject("labelFile.IconPadding"))));
            this.labelFile.Name = "labelFile";
            // 
            // txtFileToImport
            // 
            resources.ApplyResources(this.txtFileToImport, "txtFileToImport");
            this.errorProvider1.SetError(this.txtFileToImport, resources.GetString("txtFileToImport.Error"));
            this.errorProvider1.SetIconAlignment(this.txtFileToImport, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtFileToImport.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.txtFileToImport, ((int)(resources.GetObject("txtFileToImport.IconPadding"))));
            this.txtFileToImport.Name = "txtFileToImport";
            this.txtFileToImport.TextChanged += new System.EventHandler(this.txtFileToImport_TextChanged_1);
            this.txtFileToImport.DoubleClick += new System.EventHandler(this.btnBrowse_Click_1);
            // 
            // btnBrowse
            // 
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnBrowse.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.errorProvider1.SetError(this.btnBrowse, resources.GetString("btnBrowse.Error"));
            this.btnBrowse.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.btnBrowse, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnBrowse.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.btnBrowse, ((int)(resources.GetObject("btnBrowse.IconPadding"))));
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.UseVisualStyleBackColor = false;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click_1);
            // 
            // tabPageMSSQLDBSource
            // 
            resources.ApplyResources(this.tabPageMSSQLDBSource, "tabPageMSSQLDBSource");
            this.tabPageMSSQLDBSource.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPageMSSQLDBSource.Controls.Add(this.labelMSSQLDatabase);
            this.tabPageMSSQLDBSource.Controls.Add(this.labelMSSQLDatabaseServer);
            this.tabPageMSSQLDBSource.Controls.Add(this.textBoxMSSQLDatabase);
            this.tabPageMSSQLDBSource.Controls.Add(this.textBoxMSSQLDatabaseServer);
            this.tabPageMSSQLDBSource.Controls.Add(this.buttonSetMSSQL);
            this.tabPageMSSQLDBSource.Name = "tabPageMSSQLDBSource";
            // 
            // labelMSSQLDatabase
            // 
            resources.ApplyResources(this.labelMSSQLDatabase, "labelMSSQLDatabase");
            this.errorProvider1.SetError(this.labelMSSQLDatabase, resources.GetString("labelMSSQLDatabase.Error"));
            this.errorProvider1.SetIconAlignment(this.labelMSSQLDatabase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelMSSQLDatabase.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.labelMSSQLDatabase, ((int)(resources.GetObject("labelMSSQLDatabase.IconPadding"))));
            this.labelMSSQLDatabase.Name = "labelMSSQLDatabase";
            // 
            // labelMSSQLDatabaseServer
            // 
            resources.ApplyResources(this.labelMSSQLDatabaseServer, "labelMSSQLDatabaseServer");
            this.errorProvider1.SetError(this.labelMSSQLDatabaseServer, resources.GetString("labelMSSQLDatabaseServer.Error"));
            this.errorProvider1.SetIconAlignment(this.labelMSSQLDatabaseServer, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelMSSQLDatabaseServer.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.labelMSSQLDatabaseServer, ((int)(resources.GetObject("labelMSSQLDatabaseServer.IconPadding"))));
            this.labelMSSQLDatabaseServer.Name = "labelMSSQLDatabaseServer";
            // 
            // textBoxMSSQLDatabase
            // 
            resources.ApplyResources(this.textBoxMSSQLDatabase, "textBoxMSSQLDatabase");
            this.errorProvider1.SetError(this.textBoxMSSQLDatabase, resources.GetString("textBoxMSSQLDatabase.Error"));
            this.errorProvider1.SetIconAlignment(this.textBoxMSSQLDatabase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxMSSQLDatabase.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.textBoxMSSQLDatabase, ((int)(resources.GetObject("textBoxMSSQLDatabase.IconPadding"))));
            this.textBoxMSSQLDatabase.Name = "textBoxMSSQLDatabase";
            this.textBoxMSSQLDatabase.ReadOnly = true;
            // 
            // textBoxMSSQLDatabaseServer
            // 
            resources.ApplyResources(this.textBoxMSSQLDatabaseServer, "textBoxMSSQLDatabaseServer");
            this.errorProvider1.SetError(this.textBoxMSSQLDatabaseServer, resources.GetString("textBoxMSSQLDatabaseServer.Error"));
            this.errorProvider1.SetIconAlignment(this.textBoxMSSQLDatabaseServer, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxMSSQLDatabaseServer.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.textBoxMSSQLDatabaseServer, ((int)(resources.GetObject("textBoxMSSQLDatabaseServer.IconPadding"))));
            this.textBoxMSSQLDatabaseServer.Name = "textBoxMSSQLDatabaseServer";
            this.textBoxMSSQLDatabaseServer.ReadOnly = true;
            // 
            // buttonSetMSSQL
            // 
            resources.ApplyResources(this.buttonSetMSSQL, "buttonSetMSSQL");
            this.buttonSetMSSQL.BackColor = System.Drawing.Color.WhiteSmoke;
            this.errorProvider1.SetError(this.buttonSetMSSQL, resources.GetString("buttonSetMSSQL.Error"));
            this.buttonSetMSSQL.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.buttonSetMSSQL, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonSetMSSQL.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.buttonSetMSSQL, ((int)(resources.GetObject("buttonSetMSSQL.IconPadding"))));
            this.buttonSetMSSQL.Name = "buttonSetMSSQL";
            this.buttonSetMSSQL.UseVisualStyleBackColor = false;
            this.buttonSetMSSQL.Click += new System.EventHandler(this.button1_Click_2);
            // 
            // tabPageFireirdDBSource
            // 
            resources.ApplyResources(this.tabPageFireirdDBSource, "tabPageFireirdDBSource");
            this.tabPageFireirdDBSource.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPageFireirdDBSource.Controls.Add(this.label2);
            this.tabPageFireirdDBSource.Controls.Add(this.label5);
            this.tabPageFireirdDBSource.Controls.Add(this.textBoxFirebirdDatabase);
            this.tabPageFireirdDBSource.Controls.Add(this.textBoxFirebirdDatabaseServer);
            this.tabPageFireirdDBSource.Controls.Add(this.button1);
            this.tabPageFireirdDBSource.Name = "tabPageFireirdDBSource";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.errorProvider1.SetError(this.label2, resources.GetString("label2.Error"));
            this.errorProvider1.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
            this.label2.Name = "label2";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.errorProvider1.SetError(this.label5, resources.GetString("label5.Error"));
            this.errorProvider1.SetIconAlignment(this.label5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label5.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label5, ((int)(resources.GetObject("label5.IconPadding"))));
            this.label5.Name = "label5";
            // 
            // textBoxFirebirdDatabase
            // 
            resources.ApplyResources(this.textBoxFirebirdDatabase, "textBoxFirebirdDatabase");
            this.errorProvider1.SetError(this.textBoxFirebirdDatabase, resources.GetString("textBoxFirebirdDatabase.Error"));
            this.errorProvider1.SetIconAlignment(this.textBoxFirebirdDatabase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxFirebirdDatabase.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.textBoxFirebirdDatabase, ((int)(resources.GetObject("textBoxFirebirdDatabase.IconPadding"))));
            this.textBoxFirebirdDatabase.Name = "textBoxFirebirdDatabase";
            this.textBoxFirebirdDatabase.ReadOnly = true;
            // 
            // textBoxFirebirdDatabaseServer
            // 
            resources.ApplyResources(this.textBoxFirebirdDatabaseServer, "textBoxFirebirdDatabaseServer");
            this.errorProvider1.SetError(this.textBoxFirebirdDatabaseServer, resources.GetString("textBoxFirebirdDatabaseServer.Error"));
            this.errorProvider1.SetIconAlignment(this.textBoxFirebirdDatabaseServer, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxFirebirdDatabaseServer.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.textBoxFirebirdDatabaseServer, ((int)(resources.GetObject("textBoxFirebirdDatabaseServer.IconPadding"))));
            this.textBoxFirebirdDatabaseServer.Name = "textBoxFirebirdDatabaseServer";
            this.textBoxFirebirdDatabaseServer.ReadOnly = true;
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.errorProvider1.SetError(this.button1, resources.GetString("button1.Error"));
            this.button1.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.button1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button1.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.button1, ((int)(resources.GetObject("button1.IconPadding"))));
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.errorProvider1.SetError(this.label4, resources.GetString("label4.Error"));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.label4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label4.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label4, ((int)(resources.GetObject("label4.IconPadding"))));
            this.label4.Name = "label4";
            // 
            // buttonStructNameCancel
            // 
            resources.ApplyResources(this.buttonStructNameCancel, "buttonStructNameCancel");
            this.buttonStructNameCancel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.errorProvider1.SetError(this.buttonStructNameCancel, resources.GetString("buttonStructNameCancel.Error"));
            this.buttonStructNameCancel.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.buttonStructNameCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonStructNameCancel.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.buttonStructNameCancel, ((int)(resources.GetObject("buttonStructNameCancel.IconPadding"))));
            this.buttonStructNameCancel.Name = "buttonStructNameCancel";
            this.buttonStructNameCancel.UseVisualStyleBackColor = false;
            this.buttonStructNameCancel.Click += new System.EventHandler(this.buttonStructNameCancel_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.errorProvider1.SetError(this.label3, resources.GetString("label3.Error"));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label3, ((int)(resources.GetObject("label3.IconPadding"))));
            this.label3.Name = "label3";
            // 
            // buttonStructNamePost
            // 
            resources.ApplyResources(this.buttonStructNamePost, "buttonStructNamePost");
            this.buttonStructNamePost.BackColor = System.Drawing.Color.WhiteSmoke;
            this.errorProvider1.SetError(this.buttonStructNamePost, resources.GetString("buttonStructNamePost.Error"));
            this.buttonStructNamePost.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.buttonStructNamePost, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonStructNamePost.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.buttonStructNamePost, ((int)(resources.GetObject("buttonStructNamePost.IconPadding"))));
            this.buttonStructNamePost.Name = "buttonStructNamePost";
            this.buttonStructNamePost.UseVisualStyleBackColor = false;
            this.buttonStructNamePost.Click += new System.EventHandler(this.buttonStructNamePost_Click);
            // 
            // comboBoxImportSourceType
            // 
            resources.ApplyResources(this.comboBoxImportSourceType, "comboBoxImportSourceType");
            this.comboBoxImportSourceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.comboBoxImportSourceType, resources.GetString("comboBoxImportSourceType.Error"));
            this.comboBoxImportSourceType.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.comboBoxImportSourceType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboBoxImportSourceType.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.comboBoxImportSourceType, ((int)(resources.GetObject("comboBoxImportSourceType.IconPadding"))));
            this.comboBoxImportSourceType.Items.AddRange(new object[] {
            resources.GetString("comboBoxImportSourceType.Items"),
            resources.GetString("comboBoxImportSourceType.Items1"),
            resources.GetString("comboBoxImportSourceType.Items2")});
            this.comboBoxImportSourceType.Name = "comboBoxImportSourceType";
            this.comboBoxImportSourceType.SelectedValueChanged += new System.EventHandler(this.comboBoxImportSourceType_SelectedValueChanged);
            // 
            // buttonStructNameEdit
            // 
            resources.ApplyResources(this.buttonStructNameEdit, "buttonStructNameEdit");
            this.buttonStructNameEdit.BackColor = System.Drawing.Color.WhiteSmoke;
            this.errorProvider1.SetError(this.buttonStructNameEdit, resources.GetString("buttonStructNameEdit.Error"));
            this.buttonStructNameEdit.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.buttonStructNameEdit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonStructNameEdit.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.buttonStructNameEdit, ((int)(resources.GetObject("buttonStructNameEdit.IconPadding"))));
            this.buttonStructNameEdit.Name = "buttonStructNameEdit";
            this.buttonStructNameEdit.UseVisualStyleBackColor = false;
            this.buttonStructNameEdit.Click += new System.EventHandler(this.buttonStructNameEdit_Click);
            // 
            // buttonStructNameRemove
            // 
            resources.ApplyResources(this.buttonStructNameRemove, "buttonStructNameRemove");
            this.buttonStructNameRemove.BackColor = System.Drawing.Color.WhiteSmoke;
            this.errorProvider1.SetError(this.buttonStructNameRemove, resources.GetString("buttonStructNameRemove.Error"));
            this.buttonStructNameRemove.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.buttonStructNameRemove, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonStructNameRemove.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.buttonStructNameRemove, ((int)(resources.GetObject("buttonStructNameRemove.IconPadding"))));
            this.buttonStructNameRemove.Name = "buttonStructNameRemove";
            this.buttonStructNameRemove.UseVisualStyleBackColor = false;
            this.buttonStructNameRemove.Click += new System.EventHandler(this.buttonStructNameRemove_Click);
            // 
            // buttonStructNameAdd
            // 
            resources.ApplyResources(this.buttonStructNameAdd, "buttonStructNameAdd");
            this.buttonStructNameAdd.BackColor = System.Drawing.Color.WhiteSmoke;
            this.errorProvider1.SetError(this.buttonStructNameAdd, resources.GetString("buttonStructNameAdd.Error"));
            this.buttonStructNameAdd.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.buttonStructNameAdd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonStructNameAdd.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.buttonStructNameAdd, ((int)(resources.GetObject("buttonStructNameAdd.IconPadding"))));
            this.buttonStructNameAdd.Name = "buttonStructNameAdd";
            this.buttonStructNameAdd.UseVisualStyleBackColor = false;
            this.buttonStructNameAdd.Click += new System.EventHandler(this.buttonStructNameAdd_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.errorProvider1.SetError(this.label1, resources.GetString("label1.Error"));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
            this.label1.Name = "label1";
            // 
            // comboBoxStructName
            // 
            resources.ApplyResources(this.comboBoxStructName, "comboBoxStructName");
            this.comboBoxStructName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.comboBoxStructName, resources.GetString("comboBoxStructName.Error"));
            this.comboBoxStructName.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.comboBoxStructName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboBoxStructName.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.comboBoxStructName, ((int)(resources.GetObject("comboBoxStructName.IconPadding"))));
            this.comboBoxStructName.Name = "comboBoxStructName";
            this.comboBoxStructName.SelectedIndexChanged += new System.EventHandler(this.comboBoxStructName_SelectedIndexChanged);
            // 
            // textBoxStructName
            // 
            resources.ApplyResources(this.textBoxStructName, "textBoxStructName");
            this.errorProvider1.SetError(this.textBoxStructName, resources.GetString("textBoxStructName.Error"));
            this.errorProvider1.SetIconAlignment(this.textBoxStructName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxStructName.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.textBoxStructName, ((int)(resources.GetObject("textBoxStructName.IconPadding"))));
            this.textBoxStructName.Name = "textBoxStructName";
            // 
            // tabPageServerTable
            // 
            resources.ApplyResources(this.tabPageServerTable, "tabPageServerTable");
            this.tabPageServerTable.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPageServerTable.Controls.Add(this.labelSQLServerQuery);
            this.tabPageServerTable.Controls.Add(this.labelSelectTable);
            this.tabPageServerTable.Controls.Add(this.textBoxSQLServerQuery);
            this.tabPageServerTable.Controls.Add(this.comboBoxSelectTable);
            this.tabPageServerTable.Name = "tabPageServerTable";
            // 
            // labelSQLServerQuery
            // 
            resources.ApplyResources(this.labelSQLServerQuery, "labelSQLServerQuery");
            this.errorProvider1.SetError(this.labelSQLServerQuery, resources.GetString("labelSQLServerQuery.Error"));
            this.labelSQLServerQuery.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.labelSQLServerQuery, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelSQLServerQuery.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.labelSQLServerQuery, ((int)(resources.GetObject("labelSQLServerQuery.IconPadding"))));
            this.labelSQLServerQuery.Name = "labelSQLServerQuery";
            // 
            // labelSelectTable
            // 
            resources.ApplyResources(this.labelSelectTable, "labelSelectTable");
            this.errorProvider1.SetError(this.labelSelectTable, resources.GetString("labelSelectTable.Error"));
            this.labelSelectTable.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.labelSelectTable, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelSelectTable.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.labelSelectTable, ((int)(resources.GetObject("labelSelectTable.IconPadding"))));
            this.labelSelectTable.Name = "labelSelectTable";
            // 
            // textBoxSQLServerQuery
            // 
            resources.ApplyResources(this.textBoxSQLServerQuery, "textBoxSQLServerQuery");
            this.errorProvider1.SetError(this.textBoxSQLServerQuery, resources.GetString("textBoxSQLServerQuery.Error"));
            this.errorProvider1.SetIconAlignment(this.textBoxSQLServerQuery, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxSQLServerQuery.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.textBoxSQLServerQuery, ((int)(resources.GetObject("textBoxSQLServerQuery.IconPadding"))));
            this.textBoxSQLServerQuery.Name = "textBoxSQLServerQuery";
            // 
            // comboBoxSelectTable
            // 
            resources.ApplyResources(this.comboBoxSelectTable, "comboBoxSelectTable");
            this.comboBoxSelectTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.comboBoxSelectTable, resources.GetString("comboBoxSelectTable.Error"));
            this.comboBoxSelectTable.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.comboBoxSelectTable, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboBoxSelectTable.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.comboBoxSelectTable, ((int)(resources.GetObject("comboBoxSelectTable.IconPadding"))));
            this.comboBoxSelectTable.Name = "comboBoxSelectTable";
            this.comboBoxSelectTable.SelectedIndexChanged += new System.EventHandler(this.comboBoxSelectTable_SelectedIndexChanged);
            // 
            // tabPagePairFields
            // 
            resources.ApplyResources(this.tabPagePairFields, "tabPagePairFields");
            this.tabPagePairFields.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPagePairFields.Controls.Add(this.dataGridPairDatabase);
            this.tabPagePairFields.Controls.Add(this.labelStep2);
            this.tabPagePairFields.Name = "tabPagePairFields";
            // 
            // dataGridPairDatabase
            // 
            resources.ApplyResources(this.dataGridPairDatabase, "dataGridPairDatabase");
            this.dataGridPairDatabase.AllowUserToAddRows = false;
            this.dataGridPairDatabase.AllowUserToDeleteRows = false;
            this.dataGridPairDatabase.AllowUserToOrderColumns = true;
            this.dataGridPairDatabase.AllowUserToResizeRows = false;
            this.dataGridPairDatabase.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridPairDatabase.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridPairDatabase.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridPairDatabase.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FieldNameUser,
            this.ImportedField});
            this.dataGridPairDatabase.EnableHeadersVisualStyles = false;
            this.errorProvider1.SetError(this.dataGridPairDatabase, resources.GetString("dataGridPairDatabase.Error"));
            this.dataGridPairDatabase.GridColor = System.Drawing.Color.DarkGray;
            this.errorProvider1.SetIconAlignment(this.dataGridPairDatabase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("dataGridPairDatabase.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.dataGridPairDatabase, ((int)(resources.GetObject("dataGridPairDatabase.IconPadding"))));
            this.dataGridPairDatabase.MultiSelect = false;
            this.dataGridPairDatabase.Name = "dataGridPairDatabase";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridPairDatabase.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridPairDatabase.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridPairDatabase.SettingsException = null;
            this.dataGridPairDatabase.SettingsImage = null;
            this.dataGridPairDatabase.SettingsName = "Grid_PairDatabase";
            this.dataGridPairDatabase.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridPairDatabase_CellClick);
            this.dataGridPairDatabase.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridPairDatabase_CellEnter);
            this.dataGridPairDatabase.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridPairDatabase_CellValueChanged);
            // 
            // FieldNameUser
            // 
            this.FieldNameUser.DataPropertyName = "FieldNameUser";
            resources.ApplyResources(this.FieldNameUser, "FieldNameUser");
            this.FieldNameUser.Name = "FieldNameUser";
            this.FieldNameUser.ReadOnly = true;
            // 
            // ImportedField
            // 
            this.ImportedField.DataPropertyName = "ImportedField";
            resources.ApplyResources(this.ImportedField, "ImportedField");
            this.ImportedField.Name = "ImportedField";
            this.ImportedField.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ImportedField.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // labelStep2
            // 
            resources.ApplyResources(this.labelStep2, "labelStep2");
            this.errorProvider1.SetError(this.labelStep2, resources.GetString("labelStep2.Error"));
            this.labelStep2.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.labelStep2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelStep2.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.labelStep2, ((int)(resources.GetObject("labelStep2.IconPadding"))));
            this.labelStep2.Name = "labelStep2";
            // 
            // tabPageDataPreview
            // 
            resources.ApplyResources(this.tabPageDataPreview, "tabPageDataPreview");
            this.tabPageDataPreview.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPageDataPreview.Controls.Add(this.comboBoxImportTypeBL);
            this.tabPageDataPreview.Controls.Add(this.labelStep3);
            this.tabPageDataPreview.Controls.Add(this.dataGridViewPreview);
            this.tabPageDataPreview.Name = "tabPageDataPreview";
            // 
            // comboBoxImportTypeBL
            // 
            resources.ApplyResources(this.comboBoxImportTypeBL, "comboBoxImportTypeBL");
            this.comboBoxImportTypeBL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.comboBoxImportTypeBL, resources.GetString("comboBoxImportTypeBL.Error"));
            this.comboBoxImportTypeBL.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.comboBoxImportTypeBL, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboBoxImportTypeBL.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.comboBoxImportTypeBL, ((int)(resources.GetObject("comboBoxImportTypeBL.IconPadding"))));
            this.comboBoxImportTypeBL.Items.AddRange(new object[] {
            resources.GetString("comboBoxImportTypeBL.Items"),
            resources.GetString("comboBoxImportTypeBL.Items1")});
            this.comboBoxImportTypeBL.Name = "comboBoxImportTypeBL";
            this.comboBoxImportTypeBL.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // labelStep3
            // 
            resources.ApplyResources(this.labelStep3, "labelStep3");
            this.errorProvider1.SetError(this.labelStep3, resources.GetString("labelStep3.Error"));
            this.labelStep3.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.labelStep3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelStep3.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.labelStep3, ((int)(resources.GetObject("labelStep3.IconPadding"))));
            this.labelStep3.Name = "labelStep3";
            // 
            // dataGridViewPreview
            // 
            resources.ApplyResources(this.dataGridViewPreview, "dataGridViewPreview");
            this.dataGridViewPreview.AllowUserToAddRows = false;
            this.dataGridViewPreview.AllowUserToDeleteRows = false;
            this.dataGridViewPreview.AllowUserToOrderColumns = true;
            this.dataGridViewPreview.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewPreview.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewPreview.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPreview.EnableHeadersVisualStyles = false;
            this.errorProvider1.SetError(this.dataGridViewPreview, resources.GetString("dataGridViewPreview.Error"));
            this.errorProvider1.SetIconAlignment(this.dataGridViewPreview, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("dataGridViewPreview.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.dataGridViewPreview, ((int)(resources.GetObject("dataGridViewPreview.IconPadding"))));
            this.dataGridViewPreview.Name = "dataGridViewPreview";
            this.dataGridViewPreview.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewPreview.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewPreview.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewPreview.SettingsException = null;
            this.dataGridViewPreview.SettingsImage = null;
            this.dataGridViewPreview.SettingsName = null;
            // 
            // tabPageAddressList
            // 
            resources.ApplyResources(this.tabPageAddressList, "tabPageAddressList");
            this.tabPageAddressList.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPageAddressList.Controls.Add(this.comboBoxImportTypeAL);
            this.tabPageAddressList.Controls.Add(this.buttonNewAddressList);
            this.tabPageAddressList.Controls.Add(this.dataGridViewSubscriberList);
            this.tabPageAddressList.Controls.Add(this.labelStep4);
            this.tabPageAddressList.Name = "tabPageAddressList";
            // 
            // comboBoxImportTypeAL
            // 
            resources.ApplyResources(this.comboBoxImportTypeAL, "comboBoxImportTypeAL");
            this.comboBoxImportTypeAL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.comboBoxImportTypeAL, resources.GetString("comboBoxImportTypeAL.Error"));
            this.comboBoxImportTypeAL.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.comboBoxImportTypeAL, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboBoxImportTypeAL.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.comboBoxImportTypeAL, ((int)(resources.GetObject("comboBoxImportTypeAL.IconPadding"))));
            this.comboBoxImportTypeAL.Items.AddRange(new object[] {
            resources.GetString("comboBoxImportTypeAL.Items"),
            resources.GetString("comboBoxImportTypeAL.Items1")});
            this.comboBoxImportTypeAL.Name = "comboBoxImportTypeAL";
            // 
            // buttonNewAddressList
            // 
            resources.ApplyResources(this.buttonNewAddressList, "buttonNewAddressList");
            this.buttonNewAddressList.BackColor = System.Drawing.Color.DarkGray;
            this.errorProvider1.SetError(this.buttonNewAddressList, resources.GetString("buttonNewAddressList.Error"));
            this.buttonNewAddressList.ForeColor = System.Drawing.Color.White;
            this.errorProvider1.SetIconAlignment(this.buttonNewAddressList, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonNewAddressList.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.buttonNewAddressList, ((int)(resources.GetObject("buttonNewAddressList.IconPadding"))));
            this.buttonNewAddressList.Name = "buttonNewAddressList";
            this.buttonNewAddressList.UseVisualStyleBackColor = false;
            this.buttonNewAddressList.Click += new System.EventHandler(this.buttonNewSubscribeList_Click);
            // 
            // dataGridViewSubscriberList
            // 
            resources.ApplyResources(this.dataGridViewSubscriberList, "dataGridViewSubscriberList");
            this.dataGridViewSubscriberList.AllowUserToAddRows = false;
            this.dataGridViewSubscriberList.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSubscriberList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewSubscriberList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewSubscriberList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SubscriberList,
            this.ColumnSubsL_Name});
            this.dataGridViewSubscriberList.EnableHeadersVisualStyles = false;
            this.errorProvider1.SetError(this.dataGridViewSubscriberList, resources.GetString("dataGridViewSubscriberList.Error"));
            this.errorProvider1.SetIconAlignment(this.dataGridViewSubscriberList, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("dataGridViewSubscriberList.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.dataGridViewSubscriberList, ((int)(resources.GetObject("dataGridViewSubscriberList.IconPadding"))));
            this.dataGridViewSubscriberList.Name = "dataGridViewSubscriberList";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSubscriberList.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewSubscriberList.SettingsException = null;
            this.dataGridViewSubscriberList.SettingsImage = null;
            this.dataGridViewSubscriberList.SettingsName = "Grid_AddressListImport";
            this.dataGridViewSubscriberList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSubscriberList_CellContentClick);
            // 
            // SubscriberList
            // 
            this.SubscriberList.DataPropertyName = "SubsL_Select";
            resources.ApplyResources(this.SubscriberList, "SubscriberList");
            this.SubscriberList.Name = "SubscriberList";
            this.SubscriberList.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.SubscriberList.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ColumnSubsL_Name
            // 
            this.ColumnSubsL_Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnSubsL_Name.DataPropertyName = "SubsL_Name";
            resources.ApplyResources(this.ColumnSubsL_Name, "ColumnSubsL_Name");
            this.ColumnSubsL_Name.Name = "ColumnSubsL_Name";
            this.ColumnSubsL_Name.ReadOnly = true;
            // 
            // labelStep4
            // 
            resources.ApplyResources(this.labelStep4, "labelStep4");
            this.errorProvider1.SetError(this.labelStep4, resources.GetString("labelStep4.Error"));
            this.labelStep4.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.labelStep4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelStep4.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.labelStep4, ((int)(resources.GetObject("labelStep4.IconPadding"))));
            this.labelStep4.Name = "labelStep4";
            // 
            // tabPageFinal
            // 
            resources.ApplyResources(this.tabPageFinal, "tabPageFinal");
            this.tabPageFinal.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPageFinal.Controls.Add(this.progressBarImport);
            this.tabPageFinal.Controls.Add(this.labelSTEP5);
            this.tabPageFinal.Name = "tabPageFinal";
            // 
            // progressBarImport
            // 
            resources.ApplyResources(this.progressBarImport, "progressBarImport");
            this.errorProvider1.SetError(this.progressBarImport, resources.GetString("progressBarImport.Error"));
            this.errorProvider1.SetIconAlignment(this.progressBarImport, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("progressBarImport.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.progressBarImport, ((int)(resources.GetObject("progressBarImport.IconPadding"))));
            this.progressBarImport.Name = "progressBarImport";
            // 
            // labelSTEP5
            // 
            resources.ApplyResources(this.labelSTEP5, "labelSTEP5");
            this.errorProvider1.SetError(this.labelSTEP5, resources.GetString("labelSTEP5.Error"));
            this.labelSTEP5.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.labelSTEP5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelSTEP5.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.labelSTEP5, ((int)(resources.GetObject("labelSTEP5.IconPadding"))));
            this.labelSTEP5.Name = "labelSTEP5";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            resources.ApplyResources(this.errorProvider1, "errorProvider1");
            // 
            // FormImport
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton = this.buttonClose;
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.buttonImportData);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.TabControlImportWizard);
            this.Name = "FormImport";
            this.ReturnFromChildForm += new I_Form.ReturnFromChildFormHandler(this.FormImport_ReturnFromChildForm);
            this.ShowFormFirst_IForm += new I_Form.ShowFormFirstFormHandler(this.FormImport_ShowFormFirst_IForm);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormImport_FormClosing);
            this.Resize += new System.EventHandler(this.FormImport_Resize);
            this.TabControlImportWizard.ResumeLayout(false);
            this.tabPageStart.ResumeLayout(false);
            this.tabPageStart.PerformLayout();
            this.groupBoxConnectionSetting.ResumeLayout(false);
            this.c_TabControlImportSourceType.ResumeLayout(false);
            this.tabPageFileDBSource.ResumeLayout(false);
            this.tabPageFileDBSource.PerformLayout();
            this.panelXLSSheet.ResumeLayout(false);
            this.panelXLSSheet.PerformLayout();
            this.panelCSVFileStructure.ResumeLayout(false);
            this.panelCSVFileStructure.PerformLayout();
            this.gpbEncoding.ResumeLayout(false);
            this.gpbEncoding.PerformLayout();
            this.gpbSeparator.ResumeLayout(false);
            this.gpbSeparator.PerformLayout();
            this.tabPageMSSQLDBSource.ResumeLayout(false);
            this.tabPageMSSQLDBSource.PerformLayout();
            this.tabPageFireirdDBSource.ResumeLayout(false);
            this.tabPageFireirdDBSource.PerformLayout();
            this.tabPageServerTable.ResumeLayout(false);
            this.tabPageServerTable.PerformLayout();
            this.tabPagePairFields.ResumeLayout(false);
            this.tabPagePairFields.PerformLayout();
            this.tabPageDataPreview.ResumeLayout(false);
            this.tabPageDataPreview.PerformLayout();
            this.tabPageAddressList.ResumeLayout(false);
            this.tabPageAddressList.PerformLayout();
            this.tabPageFinal.ResumeLayout(false);
            this.tabPageFinal.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private EasyEmailClient.C_TabControl TabControlImportWizard;
        private System.Windows.Forms.TabPage tabPageStart;
        private System.Windows.Forms.TextBox txtFileToImport;
        private System.Windows.Forms.Label labelFile;
        private System.Windows.Forms.TabPage tabPagePairFields;
        private System.Windows.Forms.GroupBox gpbEncoding;
        private System.Windows.Forms.RadioButton rdbUTF8;
        private System.Windows.Forms.RadioButton rdbOEM;
        private System.Windows.Forms.RadioButton rdbUnicode;
        private System.Windows.Forms.RadioButton rdbAnsi;
        private System.Windows.Forms.GroupBox gpbSeparator;
        private System.Windows.Forms.RadioButton rdbComma;
        private System.Windows.Forms.TextBox txtSeparatorOtherChar;
        private System.Windows.Forms.RadioButton rdbSeparatorOther;
        private System.Windows.Forms.RadioButton rdbTab;
        private System.Windows.Forms.RadioButton rdbSemicolon;
        private System.Windows.Forms.ComboBox comboBoxStructName;
        private System.Windows.Forms.TabPage tabPageDataPreview;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button buttonBack;
        private System.Windows.Forms.Button buttonNext;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonImportData;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelStep2;
        private System.Windows.Forms.Label labelStep3;
        private C_DataGridView dataGridViewPreview;
        private C_DataGridView dataGridPairDatabase;
        private System.Windows.Forms.TabPage tabPageAddressList;
        private System.Windows.Forms.Label labelStep4;
        private System.Windows.Forms.TabPage tabPageFinal;
        private System.Windows.Forms.Label labelSTEP5;
        private System.Windows.Forms.Button buttonStructNameRemove;
        private System.Windows.Forms.Button buttonStructNameAdd;
        private System.Windows.Forms.Button buttonStructNameEdit;
        private System.Windows.Forms.Button buttonStructNameCancel;
        private System.Windows.Forms.Button buttonStructNamePost;
        private System.Windows.Forms.TextBox textBoxStructName;
        private C_DataGridView dataGridViewSubscriberList;
        private System.Windows.Forms.Button buttonNewAddressList;
        private System.Windows.Forms.ProgressBar progressBarImport;
        private System.Windows.Forms.Button buttonSetMSSQL;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SubscriberList;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSubsL_Name;
        private EasyEmailClient.C_TabControl c_TabControlImportSourceType;
        private System.Windows.Forms.TabPage tabPageFileDBSource;
        private System.Windows.Forms.TabPage tabPageServerTable;
        private System.Windows.Forms.TabPage tabPageMSSQLDBSource;
        private System.Windows.Forms.ComboBox comboBoxImportSourceType;
        private System.Windows.Forms.TabPage tabPageFireirdDBSource;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBoxConnectionSetting;
        private System.Windows.Forms.Panel panelCSVFileStructure;
        private System.Windows.Forms.Label labelFileStructure;
        private System.Windows.Forms.Label labelMSSQLDatabase;
        private System.Windows.Forms.Label labelMSSQLDatabaseServer;
        private System.Windows.Forms.TextBox textBoxMSSQLDatabase;
        private System.Windows.Forms.TextBox textBoxMSSQLDatabaseServer;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxFirebirdDatabase;
        private System.Windows.Forms.TextBox textBoxFirebirdDatabaseServer;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox textBoxSQLServerQuery;
        private System.Windows.Forms.ComboBox comboBoxSelectTable;
        private System.Windows.Forms.Label labelSQLServerQuery;
        private System.Windows.Forms.Label labelSelectTable;
        private System.Windows.Forms.Panel panelXLSSheet;
        private System.Windows.Forms.Label labelXLSSheet;
        private System.Windows.Forms.TextBox textBoxXLSSheet;
        private System.Windows.Forms.CheckBox checkBoxXLSSheetColumn;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.ComboBox comboBoxImportTypeBL;
        private System.Windows.Forms.ComboBox comboBoxImportTypeAL;
        private System.Windows.Forms.DataGridViewTextBoxColumn FieldNameUser;
        private System.Windows.Forms.DataGridViewComboBoxColumn ImportedField;
    }
}
