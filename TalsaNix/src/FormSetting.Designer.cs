namespace TalsaNix
{
    partial class FormSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSetting));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            this.c_NBTabControlSettings = new EasyEmailClient.C_TabControl(this.components);
            this.tabPageSMTPSetting = new System.Windows.Forms.TabPage();
            this.buttonTestEmail = new System.Windows.Forms.Button();
            this.groupBoxEmail = new System.Windows.Forms.GroupBox();
            this.textBoxToEmail = new System.Windows.Forms.TextBox();
            this.labelToEmail = new System.Windows.Forms.Label();
            this.groupBoxSMTP = new System.Windows.Forms.GroupBox();
            this.comboBoxSMTPPort = new System.Windows.Forms.ComboBox();
            this.panelOutgoingAuthentication = new System.Windows.Forms.Panel();
            this.labelWait = new System.Windows.Forms.Label();
            this.textBoxSMTPLogin = new System.Windows.Forms.TextBox();
            this.labelSMTPLogin = new System.Windows.Forms.Label();
            this.textBoxSMTPPassword = new System.Windows.Forms.TextBox();
            this.labelSMTPPassword = new System.Windows.Forms.Label();
            this.checkBoxOutgoingAuthentication = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBoxOutgoingSsl = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelSMTPPort = new System.Windows.Forms.Label();
            this.labelServerName = new System.Windows.Forms.Label();
            this.textBoxSMTPServerName = new System.Windows.Forms.TextBox();
            this.groupBoxSending = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDownGroupInterval = new C_NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.panelThreadsCount = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDownThreadsCount = new C_NumericUpDown();
            this.numericUpDownGroupSize = new C_NumericUpDown();
            this.labelInterval = new System.Windows.Forms.Label();
            this.labelFromName = new System.Windows.Forms.Label();
            this.textBoxFromName = new System.Windows.Forms.TextBox();
            this.numericUpDownInterval = new C_NumericUpDown();
            this.textBoxEmailFrom = new System.Windows.Forms.TextBox();
            this.labelEmailFrom = new System.Windows.Forms.Label();
            this.radioButtonSynchronous = new System.Windows.Forms.RadioButton();
            this.radioButtonAsynchronous = new System.Windows.Forms.RadioButton();
            this.tabPagePopImapSetting = new System.Windows.Forms.TabPage();
            this.buttonIncServerEdit = new System.Windows.Forms.Button();
            this.buttonIncServerTest = new System.Windows.Forms.Button();
            this.labelIncomingServer = new System.Windows.Forms.Label();
            this.buttonIncServerDelete = new System.Windows.Forms.Button();
            this.dataGridViewAccount = new I_DataGridView();
            this.Account = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pop_Server = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LoginName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonIncServerAdd = new System.Windows.Forms.Button();
            this.tabPageWordSetting = new System.Windows.Forms.TabPage();
            this.buttonDeleteWord = new System.Windows.Forms.Button();
            this.buttonEditWord = new System.Windows.Forms.Button();
            this.buttonUnlock = new System.Windows.Forms.Button();
            this.labelWordCaption = new System.Windows.Forms.Label();
            this.buttonAddWord = new System.Windows.Forms.Button();
            this.i_DataGridViewWord = new I_DataGridView();
            this.ColumnWordCommand = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnSubject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSubscriberList = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnWordSubsLGuid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnUnlocked = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageTestSetting = new System.Windows.Forms.TabPage();
            this.tabPageUserSetting = new System.Windows.Forms.TabPage();
            this.buttonSetOfUsers = new System.Windows.Forms.Button();
            this.buttonPassword = new System.Windows.Forms.Button();
            this.tabPageAdvancedSetting = new System.Windows.Forms.TabPage();
            this.buttonAdvancedSettings = new System.Windows.Forms.Button();
            this.buttonSpamControlSetting = new System.Windows.Forms.Button();
            this.tabPageToolsSetting = new System.Windows.Forms.TabPage();
            this.buttonPageGenerator = new System.Windows.Forms.Button();
            this.tabPageBackupRestoreSetting = new System.Windows.Forms.TabPage();
            this.panelBackup2 = new System.Windows.Forms.Panel();
            this.buttonBackup2 = new System.Windows.Forms.Button();
            this.buttonRestore2 = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.panelBackup1 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxBackupPath = new System.Windows.Forms.TextBox();
            this.buttonBackupBrowse = new System.Windows.Forms.Button();
            this.buttonBackup = new System.Windows.Forms.Button();
            this.buttonRestore = new System.Windows.Forms.Button();
            this.buttonFolder = new System.Windows.Forms.Button();
            this.groupBoxAutoBackup = new System.Windows.Forms.GroupBox();
            this.numericUpDownBackupLimit = new C_NumericUpDown();
            this.checkBoxBackupLimit = new System.Windows.Forms.CheckBox();
            this.checkBoxBackupDay = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoBackupQuestion = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoBackup = new System.Windows.Forms.CheckBox();
            this.labelBackupWait = new System.Windows.Forms.Label();
            this.tabPageBasicSetting = new System.Windows.Forms.TabPage();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.checkBoxSavePositions = new System.Windows.Forms.CheckBox();
            this.checkBoxShowCloseDialog = new System.Windows.Forms.CheckBox();
            this.tabPageLicenseSetting = new System.Windows.Forms.TabPage();
            this.groupBoxHiddenFeatures = new System.Windows.Forms.GroupBox();
            this.buttonCreateDb = new System.Windows.Forms.Button();
            this.buttonImportFactory = new System.Windows.Forms.Button();
            this.buttonExportTemplates = new System.Windows.Forms.Button();
            this.buttonImportFromXml = new System.Windows.Forms.Button();
            this.groupBoxPurchase = new System.Windows.Forms.GroupBox();
            this.buttonPurchaseLicense = new System.Windows.Forms.Button();
            this.groupBoxLicenseActivation = new System.Windows.Forms.GroupBox();
            this.buttonLicenseActivation = new System.Windows.Forms.Button();
            this.groupBoxAboutApp = new System.Windows.Forms.GroupBox();
            this.buttonAboutApp = new System.Windows.Forms.Button();
            this.buttonCheckForUpdate = new System.Windows.Forms.Button();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.panelLeftButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonBasicSetting = new System.Windows.Forms.Button();
            this.buttonSMTPSetting = new System.Windows.Forms.Button();
            this.buttonPopImapSetting = new System.Windows.Forms.Button();
            this.buttonWordSetting = new System.Windows.Forms.Button();
            this.buttonBackupRestoreSetting = new System.Windows.Forms.Button();
            this.buttonScripts = new System.Windows.Forms.Button();
            this.buttonSpamControl = new System.Windows.Forms.Button();
            this.buttonWebGenerator = new System.Windows.Forms.Button();
            this.buttonUserSetting = new System.Windows.Forms.Button();
            this.buttonLicense = new System.Windows.Forms.Button();
            this.buttonLog = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.c_NBTabControlSettings.SuspendLayout();
            this.tabPageSMTPSetting.SuspendLayout();
            this.groupBoxEmail.SuspendLayout();
            this.groupBoxSMTP.SuspendLayout();
            this.panelOutgoingAuthentication.SuspendLayout();
            this.groupBoxSending.SuspendLayout();
            this.panelThreadsCount.SuspendLayout();
            this.tabPagePopImapSetting.SuspendLayout();
            this.tabPageWordSetting.SuspendLayout();
            this.tabPageUserSetting.SuspendLayout();
            this.tabPageAdvancedSetting.SuspendLayout();
            this.tabPageToolsSetting.SuspendLayout();
            this.tabPageBackupRestoreSetting.SuspendLayout();
            this.panelBackup2.SuspendLayout();
            this.panelBackup1.SuspendLayout();
            this.groupBoxAutoBackup.SuspendLayout();
            this.tabPageBasicSetting.SuspendLayout();
            this.tabPageLicenseSetting.SuspendLayout();
            this.groupBoxHiddenFeatures.SuspendLayout();
            this.groupBoxPurchase.SuspendLayout();
            this.groupBoxLicenseActivation.SuspendLayout();
            this.groupBoxAboutApp.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelLeftButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // c_NBTabControlSettings
            // 
            resources.ApplyResources(this.c_NBTabControlSettings, "c_NBTabControlSettings");
            this.c_NBTabControlSettings.Controls.Add(this.tabPageSMTPSetting);
            this.c_NBTabControlSettings.Controls.Add(this.tabPagePopImapSetting);
            this.c_NBTabControlSettings.Controls.Add(this.tabPageWordSetting);
            this.c_NBTabControlSettings.Controls.Add(this.tabPageTestSetting);
            this.c_NBTabControlSettings.Controls.Add(this.tabPageUserSetting);
            this.c_NBTabControlSettings.Controls.Add(this.tabPageAdvancedSetting);
            this.c_NBTabControlSettings.Controls.Add(this.tabPageToolsSetting);
            this.c_NBTabControlSettings.Controls.Add(this.tabPageBackupRestoreSetting);
            this.c_NBTabControlSettings.Controls.Add(this.tabPageBasicSetting);
            this.c_NBTabControlSettings.Controls.Add(this.tabPageLicenseSetting);
            this.c_NBTabControlSettings.EnableTabCaptions = true;
            this.c_NBTabControlSettings.Name = "c_NBTabControlSettings";
            this.c_NBTabControlSettings.OrderIndexOfSelectedPage = 1;
            this.c_NBTabControlSettings.SelectedIndex = 0;
            this.c_NBTabControlSettings.ShowBoder = false;
            // 
            // tabPageSMTPSetting
            // 
            this.tabPageSMTPSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.tabPageSMTPSetting.Controls.Add(this.buttonTestEmail);
            this.tabPageSMTPSetting.Controls.Add(this.groupBoxEmail);
            this.tabPageSMTPSetting.Controls.Add(this.groupBoxSMTP);
            this.tabPageSMTPSetting.Controls.Add(this.groupBoxSending);
            this.tabPageSMTPSetting.Controls.Add(this.radioButtonSynchronous);
            this.tabPageSMTPSetting.Controls.Add(this.radioButtonAsynchronous);
            resources.ApplyResources(this.tabPageSMTPSetting, "tabPageSMTPSetting");
            this.tabPageSMTPSetting.Name = "tabPageSMTPSetting";
            // 
            // buttonTestEmail
            // 
            this.buttonTestEmail.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.buttonTestEmail, "buttonTestEmail");
            this.buttonTestEmail.ForeColor = System.Drawing.Color.White;
            this.buttonTestEmail.Image = global::TalsaNix.Properties.Resources.Start20;
            this.buttonTestEmail.Name = "buttonTestEmail";
            this.buttonTestEmail.UseVisualStyleBackColor = false;
            this.buttonTestEmail.Click += new System.EventHandler(this.buttonTestEmail_Click);
            // 
            // groupBoxEmail
            // 
            this.groupBoxEmail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.groupBoxEmail.Controls.Add(this.textBoxToEmail);
            this.groupBoxEmail.Controls.Add(this.labelToEmail);
            this.groupBoxEmail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBoxEmail.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.groupBoxEmail, "groupBoxEmail");
            this.groupBoxEmail.Name = "groupBoxEmail";
            this.groupBoxEmail.TabStop = false;
            // 
            // textBoxToEmail
            // 
            resources.ApplyResources(this.textBoxToEmail, "textBoxToEmail");
            this.textBoxToEmail.Name = "textBoxToEmail";
            // 
            // labelToEmail
            // 
            resources.ApplyResources(this.labelToEmail, "labelToEmail");
            this.labelToEmail.ForeColor = System.Drawing.Color.Black;
            this.labelToEmail.Name = "labelToEmail";
            // 
            // groupBoxSMTP
            // 
            this.groupBoxSMTP.Controls.Add(this.comboBoxSMTPPort);
            this.groupBoxSMTP.Controls.Add(this.panelOutgoingAuthentication);
            this.groupBoxSMTP.Controls.Add(this.checkBoxOutgoingAuthentication);
            this.groupBoxSMTP.Controls.Add(this.label2);
            this.groupBoxSMTP.Controls.Add(this.checkBoxOutgoingSsl);
            this.groupBoxSMTP.Controls.Add(this.label1);
            this.groupBoxSMTP.Controls.Add(this.labelSMTPPort);
            this.groupBoxSMTP.Controls.Add(this.labelServerName);
            this.groupBoxSMTP.Controls.Add(this.textBoxSMTPServerName);
            this.groupBoxSMTP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBoxSMTP.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.groupBoxSMTP, "groupBoxSMTP");
            this.groupBoxSMTP.Name = "groupBoxSMTP";
            this.groupBoxSMTP.TabStop = false;
            // 
            // comboBoxSMTPPort
            // 
            this.comboBoxSMTPPort.AutoCompleteCustomSource.AddRange(new string[] {
            resources.GetString("comboBoxSMTPPort.AutoCompleteCustomSource"),
            resources.GetString("comboBoxSMTPPort.AutoCompleteCustomSource1"),
            resources.GetString("comboBoxSMTPPort.AutoCompleteCustomSource2")});
            this.comboBoxSMTPPort.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.comboBoxSMTPPort.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.comboBoxSMTPPort.FormattingEnabled = true;
            this.comboBoxSMTPPort.Items.AddRange(new object[] {
            resources.GetString("comboBoxSMTPPort.Items"),
            resources.GetString("comboBoxSMTPPort.Items1"),
            resources.GetString("comboBoxSMTPPort.Items2")});
            resources.ApplyResources(this.comboBoxSMTPPort, "comboBoxSMTPPort");
            this.comboBoxSMTPPort.Name = "comboBoxSMTPPort";
            // 
            // panelOutgoingAuthentication
            // 
            this.panelOutgoingAuthentication.Controls.Add(this.labelWait);
            this.panelOutgoingAuthentication.Controls.Add(this.textBoxSMTPLogin);
            this.panelOutgoingAuthentication.Controls.Add(this.labelSMTPLogin);
            this.panelOutgoingAuthentication.Controls.Add(this.textBoxSMTPPassword);
            this.panelOutgoingAuthentication.Controls.Add(this.labelSMTPPassword);
            resources.ApplyResources(this.panelOutgoingAuthentication, "panelOutgoingAuthentication");
            this.panelOutgoingAuthentication.Name = "panelOutgoingAuthentication";
            // 
            // labelWait
            // 
            resources.ApplyResources(this.labelWait, "labelWait");
            this.labelWait.ForeColor = System.Drawing.Color.OrangeRed;
            this.labelWait.Name = "labelWait";
            // 
            // textBoxSMTPLogin
            // 
            resources.ApplyResources(this.textBoxSMTPLogin, "textBoxSMTPLogin");
            this.textBoxSMTPLogin.Name = "textBoxSMTPLogin";
            this.textBoxSMTPLogin.TextChanged += new System.EventHandler(this.textBoxSMTPLogin_TextChanged);
            this.textBoxSMTPLogin.Enter += new System.EventHandler(this.textBoxSMTPLogin_Enter);
            this.textBoxSMTPLogin.Leave += new System.EventHandler(this.textBoxSMTPLogin_Leave);
            // 
            // labelSMTPLogin
            // 
            resources.ApplyResources(this.labelSMTPLogin, "labelSMTPLogin");
            this.labelSMTPLogin.ForeColor = System.Drawing.Color.Black;
            this.labelSMTPLogin.Name = "labelSMTPLogin";
            // 
            // textBoxSMTPPassword
            // 
            resources.ApplyResources(this.textBoxSMTPPassword, "textBoxSMTPPassword");
            this.textBoxSMTPPassword.Name = "textBoxSMTPPassword";
            this.textBoxSMTPPassword.UseSystemPasswordChar = true;
            // 
            // labelSMTPPassword
            // 
            resources.ApplyResources(this.labelSMTPPassword, "labelSMTPPassword");
            this.labelSMTPPassword.ForeColor = System.Drawing.Color.Black;
            this.labelSMTPPassword.Name = "labelSMTPPassword";
            // 
            // checkBoxOutgoingAuthentication
            // 
            resources.ApplyResources(this.checkBoxOutgoingAuthentication, "checkBoxOutgoingAuthentication");
            this.checkBoxOutgoingAuthentication.Checked = true;
            this.checkBoxOutgoingAuthentication.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxOutgoingAuthentication.ForeColor = System.Drawing.Color.Black;
            this.checkBoxOutgoingAuthentication.Name = "checkBoxOutgoingAuthentication";
            this.checkBoxOutgoingAuthentication.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // checkBoxOutgoingSsl
            // 
            resources.ApplyResources(this.checkBoxOutgoingSsl, "checkBoxOutgoingSsl");
            this.checkBoxOutgoingSsl.Checked = true;
            this.checkBoxOutgoingSsl.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxOutgoingSsl.ForeColor = System.Drawing.Color.Black;
            this.checkBoxOutgoingSsl.Name = "checkBoxOutgoingSsl";
            this.checkBoxOutgoingSsl.UseVisualStyleBackColor = true;
            this.checkBoxOutgoingSsl.CheckedChanged += new System.EventHandler(this.checkBoxOutgoingSsl_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // labelSMTPPort
            // 
            resources.ApplyResources(this.labelSMTPPort, "labelSMTPPort");
            this.labelSMTPPort.ForeColor = System.Drawing.Color.Black;
            this.labelSMTPPort.Name = "labelSMTPPort";
            // 
            // labelServerName
            // 
            resources.ApplyResources(this.labelServerName, "labelServerName");
            this.labelServerName.ForeColor = System.Drawing.Color.Black;
            this.labelServerName.Name = "labelServerName";
            // 
            // textBoxSMTPServerName
            // 
            resources.ApplyResources(this.textBoxSMTPServerName, "textBoxSMTPServerName");
            this.textBoxSMTPServerName.Name = "textBoxSMTPServerName";
            this.textBoxSMTPServerName.TextChanged += new System.EventHandler(this.textBoxSMTPServerName_TextChanged);
            this.textBoxSMTPServerName.Leave += new System.EventHandler(this.textBoxSMTPServerName_Leave);
            // 
            // groupBoxSending
            // 
            this.groupBoxSending.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxSending.Controls.Add(this.label7);
            this.groupBoxSending.Controls.Add(this.label6);
            this.groupBoxSending.Controls.Add(this.label5);
            this.groupBoxSending.Controls.Add(this.numericUpDownGroupInterval);
            this.groupBoxSending.Controls.Add(this.label4);
            this.groupBoxSending.Controls.Add(this.panelThreadsCount);
            this.groupBoxSending.Controls.Add(this.numericUpDownGroupSize);
            this.groupBoxSending.Controls.Add(this.labelInterval);
            this.groupBoxSending.Controls.Add(this.labelFromName);
            this.groupBoxSending.Controls.Add(this.textBoxFromName);
            this.groupBoxSending.Controls.Add(this.numericUpDownInterval);
            this.groupBoxSending.Controls.Add(this.textBoxEmailFrom);
            this.groupBoxSending.Controls.Add(this.labelEmailFrom);
            this.groupBoxSending.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBoxSending.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.groupBoxSending, "groupBoxSending");
            this.groupBoxSending.Name = "groupBoxSending";
            this.groupBoxSending.TabStop = false;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Name = "label5";
            // 
            // numericUpDownGroupInterval
            // 
            resources.ApplyResources(this.numericUpDownGroupInterval, "numericUpDownGroupInterval");
            this.numericUpDownGroupInterval.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
            this.numericUpDownGroupInterval.Name = "numericUpDownGroupInterval";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Name = "label4";
            // 
            // panelThreadsCount
            // 
            this.panelThreadsCount.Controls.Add(this.label3);
            this.panelThreadsCount.Controls.Add(this.numericUpDownThreadsCount);
            resources.ApplyResources(this.panelThreadsCount, "panelThreadsCount");
            this.panelThreadsCount.Name = "panelThreadsCount";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            // 
            // numericUpDownThreadsCount
            // 
            resources.ApplyResources(this.numericUpDownThreadsCount, "numericUpDownThreadsCount");
            this.numericUpDownThreadsCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownThreadsCount.Name = "numericUpDownThreadsCount";
            this.numericUpDownThreadsCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownThreadsCount.ValueChanged += new System.EventHandler(this.numericUpDownThreadsCount_ValueChanged);
            this.numericUpDownThreadsCount.CausesValidationChanged += new System.EventHandler(this.numericUpDownThreadsCount_CausesValidationChanged);
            this.numericUpDownThreadsCount.Validating += new System.ComponentModel.CancelEventHandler(this.numericUpDownThreadsCount_Validating);
            // 
            // numericUpDownGroupSize
            // 
            resources.ApplyResources(this.numericUpDownGroupSize, "numericUpDownGroupSize");
            this.numericUpDownGroupSize.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
            this.numericUpDownGroupSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownGroupSize.Name = "numericUpDownGroupSize";
            this.numericUpDownGroupSize.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelInterval
            // 
            resources.ApplyResources(this.labelInterval, "labelInterval");
            this.labelInterval.ForeColor = System.Drawing.Color.Black;
            this.labelInterval.Name = "labelInterval";
            // 
            // labelFromName
            // 
            resources.ApplyResources(this.labelFromName, "labelFromName");
            this.labelFromName.ForeColor = System.Drawing.Color.Black;
            this.labelFromName.Name = "labelFromName";
            // 
            // textBoxFromName
            // 
            resources.ApplyResources(this.textBoxFromName, "textBoxFromName");
            this.textBoxFromName.Name = "textBoxFromName";
            this.textBoxFromName.Text = global::TalsaNix.Properties.Settings.Default.TestFromName;
            // 
            // numericUpDownInterval
            // 
            this.numericUpDownInterval.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            resources.ApplyResources(this.numericUpDownInterval, "numericUpDownInterval");
            this.numericUpDownInterval.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownInterval.Name = "numericUpDownInterval";
            // 
            // textBoxEmailFrom
            // 
            resources.ApplyResources(this.textBoxEmailFrom, "textBoxEmailFrom");
            this.textBoxEmailFrom.Name = "textBoxEmailFrom";
            this.textBoxEmailFrom.Text = global::TalsaNix.Properties.Settings.Default.TestFromEmail;
            // 
            // labelEmailFrom
            // 
            resources.ApplyResources(this.labelEmailFrom, "labelEmailFrom");
            this.labelEmailFrom.ForeColor = System.Drawing.Color.Black;
            this.labelEmailFrom.Name = "labelEmailFrom";
            // 
            // radioButtonSynchronous
            // 
            resources.ApplyResources(this.radioButtonSynchronous, "radioButtonSynchronous");
            this.radioButtonSynchronous.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.radioButtonSynchronous.FlatAppearance.BorderSize = 10;
            this.radioButtonSynchronous.FlatAppearance.CheckedBackColor = System.Drawing.Color.Red;
            this.radioButtonSynchronous.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.radioButtonSynchronous.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.radioButtonSynchronous.ForeColor = System.Drawing.Color.Black;
            this.radioButtonSynchronous.Name = "radioButtonSynchronous";
            this.radioButtonSynchronous.UseVisualStyleBackColor = true;
            this.radioButtonSynchronous.CheckedChanged += new System.EventHandler(this.radioButtonSynchronous_CheckedChanged);
            // 
            // radioButtonAsynchronous
            // 
            resources.ApplyResources(this.radioButtonAsynchronous, "radioButtonAsynchronous");
            this.radioButtonAsynchronous.Checked = true;
            this.radioButtonAsynchronous.ForeColor = System.Drawing.Color.Black;
            this.radioButtonAsynchronous.Name = "radioButtonAsynchronous";
            this.radioButtonAsynchronous.TabStop = true;
            this.radioButtonAsynchronous.UseVisualStyleBackColor = true;
            this.radioButtonAsynchronous.CheckedChanged += new System.EventHandler(this.radioButtonAsynchronous_CheckedChanged);
            // 
            // tabPagePopImapSetting
            // 
            this.tabPagePopImapSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.tabPagePopImapSetting.Controls.Add(this.buttonIncServerEdit);
            this.tabPagePopImapSetting.Controls.Add(this.buttonIncServerTest);
            this.tabPagePopImapSetting.Controls.Add(this.labelIncomingServer);
            this.tabPagePopImapSetting.Controls.Add(this.buttonIncServerDelete);
            this.tabPagePopImapSetting.Controls.Add(this.dataGridViewAccount);
            this.tabPagePopImapSetting.Controls.Add(this.buttonIncServerAdd);
            resources.ApplyResources(this.tabPagePopImapSetting, "tabPagePopImapSetting");
            this.tabPagePopImapSetting.Name = "tabPagePopImapSetting";
            // 
            // buttonIncServerEdit
            // 
            resources.ApplyResources(this.buttonIncServerEdit, "buttonIncServerEdit");
            this.buttonIncServerEdit.BackColor = System.Drawing.Color.DarkGray;
            this.buttonIncServerEdit.ForeColor = System.Drawing.Color.Black;
            this.buttonIncServerEdit.Image = global::TalsaNix.Properties.Resources.PencilW20;
            this.buttonIncServerEdit.Name = "buttonIncServerEdit";
            this.buttonIncServerEdit.UseVisualStyleBackColor = false;
            this.buttonIncServerEdit.Click += new System.EventHandler(this.buttonIncServerEdit_Click);
            // 
            // buttonIncServerTest
            // 
            resources.ApplyResources(this.buttonIncServerTest, "buttonIncServerTest");
            this.buttonIncServerTest.BackColor = System.Drawing.Color.DarkGray;
            this.buttonIncServerTest.ForeColor = System.Drawing.Color.Black;
            this.buttonIncServerTest.Image = global::TalsaNix.Properties.Resources.Start20;
            this.buttonIncServerTest.Name = "buttonIncServerTest";
            this.buttonIncServerTest.UseVisualStyleBackColor = false;
            this.buttonIncServerTest.Click += new System.EventHandler(this.buttonIncServerTest_Click);
            // 
            // labelIncomingServer
            // 
            resources.ApplyResources(this.labelIncomingServer, "labelIncomingServer");
            this.labelIncomingServer.Name = "labelIncomingServer";
            // 
            // buttonIncServerDelete
            // 
            resources.ApplyResources(this.buttonIncServerDelete, "buttonIncServerDelete");
            this.buttonIncServerDelete.BackColor = System.Drawing.Color.DarkGray;
            this.buttonIncServerDelete.ForeColor = System.Drawing.Color.Black;
            this.buttonIncServerDelete.Image = global::TalsaNix.Properties.Resources.TrashW20;
            this.buttonIncServerDelete.Name = "buttonIncServerDelete";
            this.buttonIncServerDelete.UseVisualStyleBackColor = false;
            this.buttonIncServerDelete.Click += new System.EventHandler(this.buttonIncServerDelete_Click);
            // 
            // dataGridViewAccount
            // 
            this.dataGridViewAccount.AllowUserToAddRows = false;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            this.dataGridViewAccount.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dataGridViewAccount, "dataGridViewAccount");
            this.dataGridViewAccount.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAccount.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewAccount.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewAccount.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Account,
            this.Description,
            this.Pop_Server,
            this.LoginName});
            this.dataGridViewAccount.DBNavigator = null;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(81)))), ((int)(((byte)(101)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewAccount.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewAccount.EnableHeadersVisualStyles = false;
            this.dataGridViewAccount.I_AutoGenerateColumns = true;
            this.dataGridViewAccount.I_ColumnHeadersHeightMinimal = 30;
            this.dataGridViewAccount.I_SortColumnAndOrder = "";
            this.dataGridViewAccount.Name = "dataGridViewAccount";
            this.dataGridViewAccount.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAccount.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Ivory;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            this.dataGridViewAccount.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewAccount.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewAccount.SettingsException = null;
            this.dataGridViewAccount.SettingsImage = null;
            this.dataGridViewAccount.SettingsName = "Grid_AccountsIncoming";
            this.dataGridViewAccount.OnInsert += new I_DataGridView.InsertHandler(this.AddIncServer);
            this.dataGridViewAccount.OnEdit += new I_DataGridView.EditHandler(this.EditIncServer);
            this.dataGridViewAccount.OnDelete += new I_DataGridView.DeleteHandler(this.DeleteIncServer);
            this.dataGridViewAccount.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewAccount_DataError);
            // 
            // Account
            // 
            this.Account.DataPropertyName = "Pop_AccountName";
            resources.ApplyResources(this.Account, "Account");
            this.Account.Name = "Account";
            this.Account.ReadOnly = true;
            // 
            // Description
            // 
            this.Description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Description.DataPropertyName = "Pop_Description";
            resources.ApplyResources(this.Description, "Description");
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            // 
            // Pop_Server
            // 
            this.Pop_Server.DataPropertyName = "Pop_Server";
            resources.ApplyResources(this.Pop_Server, "Pop_Server");
            this.Pop_Server.Name = "Pop_Server";
            this.Pop_Server.ReadOnly = true;
            // 
            // LoginName
            // 
            this.LoginName.DataPropertyName = "Pop_LoginName";
            resources.ApplyResources(this.LoginName, "LoginName");
            this.LoginName.Name = "LoginName";
            this.LoginName.ReadOnly = true;
            // 
            // buttonIncServerAdd
            // 
            resources.ApplyResources(this.buttonIncServerAdd, "buttonIncServerAdd");
            this.buttonIncServerAdd.BackColor = System.Drawing.Color.DarkGray;
            this.buttonIncServerAdd.ForeColor = System.Drawing.Color.Black;
            this.buttonIncServerAdd.Image = global::TalsaNix.Properties.Resources.NewDocumentW20;
            this.buttonIncServerAdd.Name = "buttonIncServerAdd";
            this.buttonIncServerAdd.UseVisualStyleBackColor = false;
            this.buttonIncServerAdd.Click += new System.EventHandler(this.buttonIncServerAdd_Click);
            // 
            // tabPageWordSetting
            // 
            this.tabPageWordSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.tabPageWordSetting.Controls.Add(this.buttonDeleteWord);
            this.tabPageWordSetting.Controls.Add(this.buttonEditWord);
            this.tabPageWordSetting.Controls.Add(this.buttonUnlock);
            this.tabPageWordSetting.Controls.Add(this.labelWordCaption);
            this.tabPageWordSetting.Controls.Add(this.buttonAddWord);
            this.tabPageWordSetting.Controls.Add(this.i_DataGridViewWord);
            resources.ApplyResources(this.tabPageWordSetting, "tabPageWordSetting");
            this.tabPageWordSetting.Name = "tabPageWordSetting";
            // 
            // buttonDeleteWord
            // 
            resources.ApplyResources(this.buttonDeleteWord, "buttonDeleteWord");
            this.buttonDeleteWord.BackColor = System.Drawing.Color.DarkGray;
            this.buttonDeleteWord.ForeColor = System.Drawing.Color.Black;
            this.buttonDeleteWord.Image = global::TalsaNix.Properties.Resources.TrashW20;
            this.buttonDeleteWord.Name = "buttonDeleteWord";
            this.buttonDeleteWord.UseVisualStyleBackColor = false;
            this.buttonDeleteWord.Click += new System.EventHandler(this.buttonDeleteWord_Click);
            // 
            // buttonEditWord
            // 
            resources.ApplyResources(this.buttonEditWord, "buttonEditWord");
            this.buttonEditWord.BackColor = System.Drawing.Color.DarkGray;
            this.buttonEditWord.ForeColor = System.Drawing.Color.Black;
            this.buttonEditWord.Image = global::TalsaNix.Properties.Resources.PencilW20;
            this.buttonEditWord.Name = "buttonEditWord";
            this.buttonEditWord.UseVisualStyleBackColor = false;
            this.buttonEditWord.Click += new System.EventHandler(this.buttonEditWord_Click);
            // 
            // buttonUnlock
            // 
            resources.ApplyResources(this.buttonUnlock, "buttonUnlock");
            this.buttonUnlock.BackColor = System.Drawing.Color.DarkGray;
            this.buttonUnlock.ForeColor = System.Drawing.Color.Black;
            this.buttonUnlock.Image = global::TalsaNix.Properties.Resources.LockW20;
            this.buttonUnlock.Name = "buttonUnlock";
            this.buttonUnlock.UseVisualStyleBackColor = false;
            this.buttonUnlock.Click += new System.EventHandler(this.buttonUnlock_Click);
            // 
            // labelWordCaption
            // 
            resources.ApplyResources(this.labelWordCaption, "labelWordCaption");
            this.labelWordCaption.ForeColor = System.Drawing.Color.Black;
            this.labelWordCaption.Name = "labelWordCaption";
            // 
            // buttonAddWord
            // 
            resources.ApplyResources(this.buttonAddWord, "buttonAddWord");
            this.buttonAddWord.BackColor = System.Drawing.Color.DarkGray;
            this.buttonAddWord.ForeColor = System.Drawing.Color.Black;
            this.buttonAddWord.Image = global::TalsaNix.Properties.Resources.NewDocumentW20;
            this.buttonAddWord.Name = "buttonAddWord";
            this.buttonAddWord.UseVisualStyleBackColor = false;
            this.buttonAddWord.Click += new System.EventHandler(this.buttonAddWord_Click);
            // 
            // i_DataGridViewWord
            // 
            this.i_DataGridViewWord.AllowUserToAddRows = false;
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            this.i_DataGridViewWord.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.i_DataGridViewWord, "i_DataGridViewWord");
            this.i_DataGridViewWord.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.i_DataGridViewWord.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.i_DataGridViewWord.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.i_DataGridViewWord.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.i_DataGridViewWord.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnWordCommand,
            this.ColumnSubject,
            this.ColumnSubscriberList,
            this.ColumnWordSubsLGuid,
            this.ColumnUnlocked});
            this.i_DataGridViewWord.DBNavigator = null;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(81)))), ((int)(((byte)(101)))));
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.i_DataGridViewWord.DefaultCellStyle = dataGridViewCellStyle8;
            this.i_DataGridViewWord.EnableHeadersVisualStyles = false;
            this.i_DataGridViewWord.I_AutoGenerateColumns = true;
            this.i_DataGridViewWord.I_ColumnHeadersHeightMinimal = 30;
            this.i_DataGridViewWord.I_SortColumnAndOrder = "";
            this.i_DataGridViewWord.Name = "i_DataGridViewWord";
            this.i_DataGridViewWord.ReadOnly = true;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.i_DataGridViewWord.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.Ivory;
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Black;
            this.i_DataGridViewWord.RowsDefaultCellStyle = dataGridViewCellStyle10;
            this.i_DataGridViewWord.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.i_DataGridViewWord.SettingsException = null;
            this.i_DataGridViewWord.SettingsImage = null;
            this.i_DataGridViewWord.SettingsName = "Grid_Words";
            this.i_DataGridViewWord.ShowCellErrors = false;
            this.i_DataGridViewWord.ShowRowErrors = false;
            this.i_DataGridViewWord.OnEdit += new I_DataGridView.EditHandler(this.CommandWordEdit);
            this.i_DataGridViewWord.OnDelete += new I_DataGridView.DeleteHandler(this.CommandWordDelete);
            this.i_DataGridViewWord.ColumnHeadersBorderStyleChanged += new System.EventHandler(this.i_DataGridViewWord_ColumnHeadersBorderStyleChanged);
            this.i_DataGridViewWord.CellErrorTextChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.i_DataGridViewWord_CellErrorTextChanged);
            this.i_DataGridViewWord.CellErrorTextNeeded += new System.Windows.Forms.DataGridViewCellErrorTextNeededEventHandler(this.i_DataGridViewWord_CellErrorTextNeeded);
            this.i_DataGridViewWord.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.i_DataGridViewWord_DataError);
            this.i_DataGridViewWord.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.i_DataGridViewWord_RowEnter);
            this.i_DataGridViewWord.RowErrorTextChanged += new System.Windows.Forms.DataGridViewRowEventHandler(this.i_DataGridViewWord_RowErrorTextChanged);
            this.i_DataGridViewWord.RowErrorTextNeeded += new System.Windows.Forms.DataGridViewRowErrorTextNeededEventHandler(this.i_DataGridViewWord_RowErrorTextNeeded);
            // 
            // ColumnWordCommand
            // 
            this.ColumnWordCommand.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnWordCommand.DataPropertyName = "Word_Command";
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ColumnWordCommand.DefaultCellStyle = dataGridViewCellStyle11;
            this.ColumnWordCommand.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            resources.ApplyResources(this.ColumnWordCommand, "ColumnWordCommand");
            this.ColumnWordCommand.Name = "ColumnWordCommand";
            this.ColumnWordCommand.ReadOnly = true;
            this.ColumnWordCommand.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnWordCommand.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ColumnSubject
            // 
            this.ColumnSubject.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnSubject.DataPropertyName = "Word_SubjectFormat";
            resources.ApplyResources(this.ColumnSubject, "ColumnSubject");
            this.ColumnSubject.Name = "ColumnSubject";
            this.ColumnSubject.ReadOnly = true;
            // 
            // ColumnSubscriberList
            // 
            this.ColumnSubscriberList.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnSubscriberList.DataPropertyName = "Word_SubscriberListGuid";
            this.ColumnSubscriberList.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            resources.ApplyResources(this.ColumnSubscriberList, "ColumnSubscriberList");
            this.ColumnSubscriberList.Name = "ColumnSubscriberList";
            this.ColumnSubscriberList.ReadOnly = true;
            this.ColumnSubscriberList.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnSubscriberList.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ColumnWordSubsLGuid
            // 
            this.ColumnWordSubsLGuid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnWordSubsLGuid.DataPropertyName = "Word_SubscriberListGuid";
            dataGridViewCellStyle12.Format = "{C}";
            dataGridViewCellStyle12.NullValue = null;
            this.ColumnWordSubsLGuid.DefaultCellStyle = dataGridViewCellStyle12;
            resources.ApplyResources(this.ColumnWordSubsLGuid, "ColumnWordSubsLGuid");
            this.ColumnWordSubsLGuid.Name = "ColumnWordSubsLGuid";
            this.ColumnWordSubsLGuid.ReadOnly = true;
            // 
            // ColumnUnlocked
            // 
            this.ColumnUnlocked.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnUnlocked.DataPropertyName = "Word_Unlocked";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColumnUnlocked.DefaultCellStyle = dataGridViewCellStyle13;
            resources.ApplyResources(this.ColumnUnlocked, "ColumnUnlocked");
            this.ColumnUnlocked.Name = "ColumnUnlocked";
            this.ColumnUnlocked.ReadOnly = true;
            // 
            // tabPageTestSetting
            // 
            this.tabPageTestSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            resources.ApplyResources(this.tabPageTestSetting, "tabPageTestSetting");
            this.tabPageTestSetting.Name = "tabPageTestSetting";
            // 
            // tabPageUserSetting
            // 
            this.tabPageUserSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.tabPageUserSetting.Controls.Add(this.buttonSetOfUsers);
            this.tabPageUserSetting.Controls.Add(this.buttonPassword);
            resources.ApplyResources(this.tabPageUserSetting, "tabPageUserSetting");
            this.tabPageUserSetting.Name = "tabPageUserSetting";
            // 
            // buttonSetOfUsers
            // 
            this.buttonSetOfUsers.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.buttonSetOfUsers, "buttonSetOfUsers");
            this.buttonSetOfUsers.ForeColor = System.Drawing.Color.Black;
            this.buttonSetOfUsers.Name = "buttonSetOfUsers";
            this.buttonSetOfUsers.UseVisualStyleBackColor = false;
            this.buttonSetOfUsers.Click += new System.EventHandler(this.buttonSetOfUsers_Click);
            // 
            // buttonPassword
            // 
            this.buttonPassword.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.buttonPassword, "buttonPassword");
            this.buttonPassword.ForeColor = System.Drawing.Color.Black;
            this.buttonPassword.Name = "buttonPassword";
            this.buttonPassword.UseVisualStyleBackColor = false;
            this.buttonPassword.Click += new System.EventHandler(this.buttonPassword_Click);
            // 
            // tabPageAdvancedSetting
            // 
            this.tabPageAdvancedSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.tabPageAdvancedSetting.Controls.Add(this.buttonAdvancedSettings);
            this.tabPageAdvancedSetting.Controls.Add(this.buttonSpamControlSetting);
            resources.ApplyResources(this.tabPageAdvancedSetting, "tabPageAdvancedSetting");
            this.tabPageAdvancedSetting.Name = "tabPageAdvancedSetting";
            // 
            // buttonAdvancedSettings
            // 
            this.buttonAdvancedSettings.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonAdvancedSettings, "buttonAdvancedSettings");
            this.buttonAdvancedSettings.ForeColor = System.Drawing.Color.Black;
            this.buttonAdvancedSettings.Name = "buttonAdvancedSettings";
            this.buttonAdvancedSettings.UseVisualStyleBackColor = false;
            this.buttonAdvancedSettings.Click += new System.EventHandler(this.buttonAdvancedSettings_Click);
            // 
            // buttonSpamControlSetting
            // 
            this.buttonSpamControlSetting.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonSpamControlSetting, "buttonSpamControlSetting");
            this.buttonSpamControlSetting.ForeColor = System.Drawing.Color.Black;
            this.buttonSpamControlSetting.Name = "buttonSpamControlSetting";
            this.buttonSpamControlSetting.UseVisualStyleBackColor = false;
            this.buttonSpamControlSetting.Click += new System.EventHandler(this.buttonSpamControlSetting_Click);
            // 
            // tabPageToolsSetting
            // 
            this.tabPageToolsSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.tabPageToolsSetting.Controls.Add(this.buttonPageGenerator);
            resources.ApplyResources(this.tabPageToolsSetting, "tabPageToolsSetting");
            this.tabPageToolsSetting.Name = "tabPageToolsSetting";
            // 
            // buttonPageGenerator
            // 
            this.buttonPageGenerator.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.buttonPageGenerator, "buttonPageGenerator");
            this.buttonPageGenerator.ForeColor = System.Drawing.Color.Black;
            this.buttonPageGenerator.Name = "buttonPageGenerator";
            this.buttonPageGenerator.UseVisualStyleBackColor = false;
            this.buttonPageGenerator.Click += new System.EventHandler(this.buttonPageGenerator_Click);
            // 
            // tabPageBackupRestoreSetting
            // 
            this.tabPageBackupRestoreSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.tabPageBackupRestoreSetting.Controls.Add(this.panelBackup2);
            this.tabPageBackupRestoreSetting.Controls.Add(this.label8);
            this.tabPageBackupRestoreSetting.Controls.Add(this.panelBackup1);
            this.tabPageBackupRestoreSetting.Controls.Add(this.labelBackupWait);
            resources.ApplyResources(this.tabPageBackupRestoreSetting, "tabPageBackupRestoreSetting");
            this.tabPageBackupRestoreSetting.Name = "tabPageBackupRestoreSetting";
            // 
            // panelBackup2
            // 
            this.panelBackup2.Controls.Add(this.buttonBackup2);
            this.panelBackup2.Controls.Add(this.buttonRestore2);
            resources.ApplyResources(this.panelBackup2, "panelBackup2");
            this.panelBackup2.Name = "panelBackup2";
            // 
            // buttonBackup2
            // 
            this.buttonBackup2.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.buttonBackup2, "buttonBackup2");
            this.buttonBackup2.Name = "buttonBackup2";
            this.buttonBackup2.UseVisualStyleBackColor = false;
            this.buttonBackup2.Click += new System.EventHandler(this.buttonBackup2_Click);
            // 
            // buttonRestore2
            // 
            this.buttonRestore2.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.buttonRestore2, "buttonRestore2");
            this.buttonRestore2.Name = "buttonRestore2";
            this.buttonRestore2.UseVisualStyleBackColor = false;
            this.buttonRestore2.Click += new System.EventHandler(this.buttonRestore2_Click);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // panelBackup1
            // 
            this.panelBackup1.Controls.Add(this.label9);
            this.panelBackup1.Controls.Add(this.textBoxBackupPath);
            this.panelBackup1.Controls.Add(this.buttonBackupBrowse);
            this.panelBackup1.Controls.Add(this.buttonBackup);
            this.panelBackup1.Controls.Add(this.buttonRestore);
            this.panelBackup1.Controls.Add(this.buttonFolder);
            this.panelBackup1.Controls.Add(this.groupBoxAutoBackup);
            resources.ApplyResources(this.panelBackup1, "panelBackup1");
            this.panelBackup1.Name = "panelBackup1";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // textBoxBackupPath
            // 
            resources.ApplyResources(this.textBoxBackupPath, "textBoxBackupPath");
            this.textBoxBackupPath.Name = "textBoxBackupPath";
            // 
            // buttonBackupBrowse
            // 
            this.buttonBackupBrowse.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.buttonBackupBrowse, "buttonBackupBrowse");
            this.buttonBackupBrowse.Name = "buttonBackupBrowse";
            this.buttonBackupBrowse.UseVisualStyleBackColor = false;
            this.buttonBackupBrowse.Click += new System.EventHandler(this.buttonBackupBrowse_Click);
            // 
            // buttonBackup
            // 
            this.buttonBackup.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.buttonBackup, "buttonBackup");
            this.buttonBackup.Name = "buttonBackup";
            this.buttonBackup.UseVisualStyleBackColor = false;
            this.buttonBackup.Click += new System.EventHandler(this.buttonBackup_Click);
            // 
            // buttonRestore
            // 
            this.buttonRestore.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.buttonRestore, "buttonRestore");
            this.buttonRestore.Name = "buttonRestore";
            this.buttonRestore.UseVisualStyleBackColor = false;
            this.buttonRestore.Click += new System.EventHandler(this.buttonRestore_Click);
            // 
            // buttonFolder
            // 
            this.buttonFolder.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.buttonFolder, "buttonFolder");
            this.buttonFolder.Name = "buttonFolder";
            this.buttonFolder.UseVisualStyleBackColor = false;
            this.buttonFolder.Click += new System.EventHandler(this.buttonFolder_Click);
            // 
            // groupBoxAutoBackup
            // 
            this.groupBoxAutoBackup.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxAutoBackup.Controls.Add(this.numericUpDownBackupLimit);
            this.groupBoxAutoBackup.Controls.Add(this.checkBoxBackupLimit);
            this.groupBoxAutoBackup.Controls.Add(this.checkBoxBackupDay);
            this.groupBoxAutoBackup.Controls.Add(this.checkBoxAutoBackupQuestion);
            this.groupBoxAutoBackup.Controls.Add(this.checkBoxAutoBackup);
            resources.ApplyResources(this.groupBoxAutoBackup, "groupBoxAutoBackup");
            this.groupBoxAutoBackup.Name = "groupBoxAutoBackup";
            this.groupBoxAutoBackup.TabStop = false;
            // 
            // numericUpDownBackupLimit
            // 
            resources.ApplyResources(this.numericUpDownBackupLimit, "numericUpDownBackupLimit");
            this.numericUpDownBackupLimit.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownBackupLimit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownBackupLimit.Name = "numericUpDownBackupLimit";
            this.numericUpDownBackupLimit.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // checkBoxBackupLimit
            // 
            resources.ApplyResources(this.checkBoxBackupLimit, "checkBoxBackupLimit");
            this.checkBoxBackupLimit.Name = "checkBoxBackupLimit";
            this.checkBoxBackupLimit.UseVisualStyleBackColor = true;
            // 
            // checkBoxBackupDay
            // 
            resources.ApplyResources(this.checkBoxBackupDay, "checkBoxBackupDay");
            this.checkBoxBackupDay.Name = "checkBoxBackupDay";
            this.checkBoxBackupDay.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoBackupQuestion
            // 
            resources.ApplyResources(this.checkBoxAutoBackupQuestion, "checkBoxAutoBackupQuestion");
            this.checkBoxAutoBackupQuestion.Name = "checkBoxAutoBackupQuestion";
            this.checkBoxAutoBackupQuestion.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoBackup
            // 
            resources.ApplyResources(this.checkBoxAutoBackup, "checkBoxAutoBackup");
            this.checkBoxAutoBackup.Name = "checkBoxAutoBackup";
            this.checkBoxAutoBackup.UseVisualStyleBackColor = true;
            // 
            // labelBackupWait
            // 
            resources.ApplyResources(this.labelBackupWait, "labelBackupWait");
            this.labelBackupWait.ForeColor = System.Drawing.Color.Teal;
            this.labelBackupWait.Name = "labelBackupWait";
            // 
            // tabPageBasicSetting
            // 
            this.tabPageBasicSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.tabPageBasicSetting.Controls.Add(this.comboBoxLanguage);
            this.tabPageBasicSetting.Controls.Add(this.labelLanguage);
            this.tabPageBasicSetting.Controls.Add(this.checkBoxSavePositions);
            this.tabPageBasicSetting.Controls.Add(this.checkBoxShowCloseDialog);
            resources.ApplyResources(this.tabPageBasicSetting, "tabPageBasicSetting");
            this.tabPageBasicSetting.Name = "tabPageBasicSetting";
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.Items.AddRange(new object[] {
            resources.GetString("comboBoxLanguage.Items"),
            resources.GetString("comboBoxLanguage.Items1"),
            resources.GetString("comboBoxLanguage.Items2"),
            resources.GetString("comboBoxLanguage.Items3")});
            resources.ApplyResources(this.comboBoxLanguage, "comboBoxLanguage");
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBoxLanguage_SelectedIndexChanged);
            // 
            // labelLanguage
            // 
            resources.ApplyResources(this.labelLanguage, "labelLanguage");
            this.labelLanguage.Name = "labelLanguage";
            // 
            // checkBoxSavePositions
            // 
            resources.ApplyResources(this.checkBoxSavePositions, "checkBoxSavePositions");
            this.checkBoxSavePositions.Checked = global::TalsaNix.Properties.Settings.Default.FormSavePostion;
            this.checkBoxSavePositions.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSavePositions.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TalsaNix.Properties.Settings.Default, "FormSavePostion", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxSavePositions.ForeColor = System.Drawing.Color.Black;
            this.checkBoxSavePositions.Name = "checkBoxSavePositions";
            this.checkBoxSavePositions.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowCloseDialog
            // 
            resources.ApplyResources(this.checkBoxShowCloseDialog, "checkBoxShowCloseDialog");
            this.checkBoxShowCloseDialog.Checked = global::TalsaNix.Properties.Settings.Default.ShowAppCloseDialog;
            this.checkBoxShowCloseDialog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShowCloseDialog.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TalsaNix.Properties.Settings.Default, "ShowAppCloseDialog", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxShowCloseDialog.ForeColor = System.Drawing.Color.Black;
            this.checkBoxShowCloseDialog.Name = "checkBoxShowCloseDialog";
            this.checkBoxShowCloseDialog.UseVisualStyleBackColor = true;
            // 
            // tabPageLicenseSetting
            // 
            this.tabPageLicenseSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.tabPageLicenseSetting.Controls.Add(this.groupBoxHiddenFeatures);
            this.tabPageLicenseSetting.Controls.Add(this.groupBoxPurchase);
            this.tabPageLicenseSetting.Controls.Add(this.groupBoxLicenseActivation);
            this.tabPageLicenseSetting.Controls.Add(this.groupBoxAboutApp);
            resources.ApplyResources(this.tabPageLicenseSetting, "tabPageLicenseSetting");
            this.tabPageLicenseSetting.Name = "tabPageLicenseSetting";
            // 
            // groupBoxHiddenFeatures
            // 
            resources.ApplyResources(this.groupBoxHiddenFeatures, "groupBoxHiddenFeatures");
            this.groupBoxHiddenFeatures.Controls.Add(this.buttonCreateDb);
            this.groupBoxHiddenFeatures.Controls.Add(this.buttonImportFactory);
            this.groupBoxHiddenFeatures.Controls.Add(this.buttonExportTemplates);
            this.groupBoxHiddenFeatures.Controls.Add(this.buttonImportFromXml);
            this.groupBoxHiddenFeatures.Name = "groupBoxHiddenFeatures";
            this.groupBoxHiddenFeatures.TabStop = false;
            // 
            // buttonCreateDb
            // 
            this.buttonCreateDb.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.buttonCreateDb, "buttonCreateDb");
            this.buttonCreateDb.ForeColor = System.Drawing.Color.Black;
            this.buttonCreateDb.Name = "buttonCreateDb";
            this.buttonCreateDb.UseVisualStyleBackColor = false;
            this.buttonCreateDb.Click += new System.EventHandler(this.buttonCreateDb_Click);
            // 
            // buttonImportFactory
            // 
            this.buttonImportFactory.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.buttonImportFactory, "buttonImportFactory");
            this.buttonImportFactory.ForeColor = System.Drawing.Color.Black;
            this.buttonImportFactory.Name = "buttonImportFactory";
            this.buttonImportFactory.UseVisualStyleBackColor = false;
            this.buttonImportFactory.Click += new System.EventHandler(this.buttonImportFactory_Click);
            // 
            // buttonExportTemplates
            // 
            this.buttonExportTemplates.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.buttonExportTemplates, "buttonExportTemplates");
            this.buttonExportTemplates.ForeColor = System.Drawing.Color.Black;
            this.buttonExportTemplates.Name = "buttonExportTemplates";
            this.buttonExportTemplates.UseVisualStyleBackColor = false;
            this.buttonExportTemplates.Click += new System.EventHandler(this.buttonExportTemplates_Click);
            // 
            // buttonImportFromXml
            // 
            this.buttonImportFromXml.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.buttonImportFromXml, "buttonImportFromXml");
            this.buttonImportFromXml.ForeColor = System.Drawing.Color.Black;
            this.buttonImportFromXml.Name = "buttonImportFromXml";
            this.buttonImportFromXml.UseVisualStyleBackColor = false;
            this.buttonImportFromXml.Click += new System.EventHandler(this.buttonImportFromXml_Click);
            // 
            // groupBoxPurchase
            // 
            this.groupBoxPurchase.Controls.Add(this.buttonPurchaseLicense);
            this.groupBoxPurchase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBoxPurchase.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.groupBoxPurchase, "groupBoxPurchase");
            this.groupBoxPurchase.Name = "groupBoxPurchase";
            this.groupBoxPurchase.TabStop = false;
            // 
            // buttonPurchaseLicense
            // 
            this.buttonPurchaseLicense.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.buttonPurchaseLicense, "buttonPurchaseLicense");
            this.buttonPurchaseLicense.ForeColor = System.Drawing.Color.Black;
            this.buttonPurchaseLicense.Name = "buttonPurchaseLicense";
            this.buttonPurchaseLicense.UseVisualStyleBackColor = false;
            this.buttonPurchaseLicense.Click += new System.EventHandler(this.buttonPurchaseLicense_Click);
            // 
            // groupBoxLicenseActivation
            // 
            this.groupBoxLicenseActivation.Controls.Add(this.buttonLicenseActivation);
            this.groupBoxLicenseActivation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBoxLicenseActivation.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.groupBoxLicenseActivation, "groupBoxLicenseActivation");
            this.groupBoxLicenseActivation.Name = "groupBoxLicenseActivation";
            this.groupBoxLicenseActivation.TabStop = false;
            // 
            // buttonLicenseActivation
            // 
            this.buttonLicenseActivation.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.buttonLicenseActivation, "buttonLicenseActivation");
            this.buttonLicenseActivation.ForeColor = System.Drawing.Color.Black;
            this.buttonLicenseActivation.Name = "buttonLicenseActivation";
            this.buttonLicenseActivation.UseVisualStyleBackColor = false;
            this.buttonLicenseActivation.Click += new System.EventHandler(this.buttonLicenseActivation_Click);
            // 
            // groupBoxAboutApp
            // 
            this.groupBoxAboutApp.Controls.Add(this.buttonAboutApp);
            this.groupBoxAboutApp.Controls.Add(this.buttonCheckForUpdate);
            this.groupBoxAboutApp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBoxAboutApp.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.groupBoxAboutApp, "groupBoxAboutApp");
            this.groupBoxAboutApp.Name = "groupBoxAboutApp";
            this.groupBoxAboutApp.TabStop = false;
            // 
            // buttonAboutApp
            // 
            this.buttonAboutApp.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.buttonAboutApp, "buttonAboutApp");
            this.buttonAboutApp.ForeColor = System.Drawing.Color.Black;
            this.buttonAboutApp.Name = "buttonAboutApp";
            this.buttonAboutApp.UseVisualStyleBackColor = false;
            this.buttonAboutApp.Click += new System.EventHandler(this.buttonAboutApp_Click);
            // 
            // buttonCheckForUpdate
            // 
            this.buttonCheckForUpdate.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.buttonCheckForUpdate, "buttonCheckForUpdate");
            this.buttonCheckForUpdate.ForeColor = System.Drawing.Color.Black;
            this.buttonCheckForUpdate.Name = "buttonCheckForUpdate";
            this.buttonCheckForUpdate.UseVisualStyleBackColor = false;
            this.buttonCheckForUpdate.Click += new System.EventHandler(this.buttonCheckForUpdate_Click);
            // 
            // panelBottom
            // 
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Controls.Add(this.c_NBTabControlSettings);
            this.panelBottom.Controls.Add(this.buttonSave);
            this.panelBottom.Controls.Add(this.buttonCancel);
            this.panelBottom.Name = "panelBottom";
            // 
            // buttonSave
            // 
            resources.ApplyResources(this.buttonSave, "buttonSave");
            this.buttonSave.BackColor = System.Drawing.Color.DarkGray;
            this.buttonSave.ForeColor = System.Drawing.Color.White;
            this.buttonSave.Image = global::TalsaNix.Properties.Resources.OKW20;
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.UseVisualStyleBackColor = false;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackColor = System.Drawing.Color.DarkGray;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ForeColor = System.Drawing.Color.White;
            this.buttonCancel.Image = global::TalsaNix.Properties.Resources.CancelW20;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // panelLeftButtons
            // 
            this.panelLeftButtons.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelLeftButtons.Controls.Add(this.buttonBasicSetting);
            this.panelLeftButtons.Controls.Add(this.buttonSMTPSetting);
            this.panelLeftButtons.Controls.Add(this.buttonPopImapSetting);
            this.panelLeftButtons.Controls.Add(this.buttonWordSetting);
            this.panelLeftButtons.Controls.Add(this.buttonBackupRestoreSetting);
            this.panelLeftButtons.Controls.Add(this.buttonScripts);
            this.panelLeftButtons.Controls.Add(this.buttonSpamControl);
            this.panelLeftButtons.Controls.Add(this.buttonWebGenerator);
            this.panelLeftButtons.Controls.Add(this.buttonUserSetting);
            this.panelLeftButtons.Controls.Add(this.buttonLicense);
            this.panelLeftButtons.Controls.Add(this.buttonLog);
            resources.ApplyResources(this.panelLeftButtons, "panelLeftButtons");
            this.panelLeftButtons.Name = "panelLeftButtons";
            // 
            // buttonBasicSetting
            // 
            this.buttonBasicSetting.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.buttonBasicSetting, "buttonBasicSetting");
            this.panelLeftButtons.SetFlowBreak(this.buttonBasicSetting, true);
            this.buttonBasicSetting.ForeColor = System.Drawing.Color.Black;
            this.buttonBasicSetting.Name = "buttonBasicSetting";
            this.buttonBasicSetting.UseVisualStyleBackColor = true;
            this.buttonBasicSetting.Click += new System.EventHandler(this.buttonChoice_Click);
            // 
            // buttonSMTPSetting
            // 
            this.buttonSMTPSetting.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.buttonSMTPSetting, "buttonSMTPSetting");
            this.panelLeftButtons.SetFlowBreak(this.buttonSMTPSetting, true);
            this.buttonSMTPSetting.ForeColor = System.Drawing.Color.Black;
            this.buttonSMTPSetting.Name = "buttonSMTPSetting";
            this.buttonSMTPSetting.UseVisualStyleBackColor = true;
            this.buttonSMTPSetting.Click += new System.EventHandler(this.buttonChoice_Click);
            // 
            // buttonPopImapSetting
            // 
            this.buttonPopImapSetting.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.buttonPopImapSetting, "buttonPopImapSetting");
            this.panelLeftButtons.SetFlowBreak(this.buttonPopImapSetting, true);
            this.buttonPopImapSetting.ForeColor = System.Drawing.Color.Black;
            this.buttonPopImapSetting.Name = "buttonPopImapSetting";
            this.buttonPopImapSetting.UseVisualStyleBackColor = true;
            this.buttonPopImapSetting.Click += new System.EventHandler(this.buttonChoice_Click);
            // 
            // buttonWordSetting
            // 
            this.buttonWordSetting.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.buttonWordSetting, "buttonWordSetting");
            this.panelLeftButtons.SetFlowBreak(this.buttonWordSetting, true);
            this.buttonWordSetting.ForeColor = System.Drawing.Color.Black;
            this.buttonWordSetting.Name = "buttonWordSetting";
            this.buttonWordSetting.UseVisualStyleBackColor = true;
            this.buttonWordSetting.Click += new System.EventHandler(this.buttonWord_Click);
            // 
            // buttonBackupRestoreSetting
            // 
            this.buttonBackupRestoreSetting.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.buttonBackupRestoreSetting, "buttonBackupRestoreSetting");
            this.panelLeftButtons.SetFlowBreak(this.buttonBackupRestoreSetting, true);
            this.buttonBackupRestoreSetting.ForeColor = System.Drawing.Color.Black;
            this.buttonBackupRestoreSetting.Name = "buttonBackupRestoreSetting";
            this.buttonBackupRestoreSetting.UseVisualStyleBackColor = true;
            this.buttonBackupRestoreSetting.Click += new System.EventHandler(this.buttonBackupRestore_Click);
            // 
            // buttonScripts
            // 
            this.buttonScripts.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.buttonScripts, "buttonScripts");
            this.panelLeftButtons.SetFlowBreak(this.buttonScripts, true);
            this.buttonScripts.ForeColor = System.Drawing.Color.Black;
            this.buttonScripts.Name = "buttonScripts";
            this.buttonScripts.UseVisualStyleBackColor = true;
            this.buttonScripts.Click += new System.EventHandler(this.buttonAdvancedSettings_Click);
            // 
            // buttonSpamControl
            // 
            this.buttonSpamControl.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.buttonSpamControl, "buttonSpamControl");
            this.panelLeftButtons.SetFlowBreak(this.buttonSpamControl, true);
            this.buttonSpamControl.ForeColor = System.Drawing.Color.Black;
            this.buttonSpamControl.Name = "buttonSpamControl";
            this.buttonSpamControl.UseVisualStyleBackColor = true;
            this.buttonSpamControl.Click += new System.EventHandler(this.buttonSpamControlSetting_Click);
            // 
            // buttonWebGenerator
            // 
            this.buttonWebGenerator.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.buttonWebGenerator, "buttonWebGenerator");
            this.panelLeftButtons.SetFlowBreak(this.buttonWebGenerator, true);
            this.buttonWebGenerator.ForeColor = System.Drawing.Color.Black;
            this.buttonWebGenerator.Name = "buttonWebGenerator";
            this.buttonWebGenerator.UseVisualStyleBackColor = true;
            this.buttonWebGenerator.Click += new System.EventHandler(this.buttonToolsSetting_Click);
            // 
            // buttonUserSetting
            // 
            this.buttonUserSetting.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.buttonUserSetting, "buttonUserSetting");
            this.panelLeftButtons.SetFlowBreak(this.buttonUserSetting, true);
            this.buttonUserSetting.ForeColor = System.Drawing.Color.Black;
            this.buttonUserSetting.Name = "buttonUserSetting";
            this.buttonUserSetting.UseVisualStyleBackColor = true;
            this.buttonUserSetting.Click += new System.EventHandler(this.buttonChoice_Click);
            // 
            // buttonLicense
            // 
            this.buttonLicense.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.buttonLicense, "buttonLicense");
            this.panelLeftButtons.SetFlowBreak(this.buttonLicense, true);
            this.buttonLicense.ForeColor = System.Drawing.Color.Black;
            this.buttonLicense.Name = "buttonLicense";
            this.buttonLicense.UseVisualStyleBackColor = true;
            this.buttonLicense.Click += new System.EventHandler(this.buttonLicense_Click);
            // 
            // buttonLog
            // 
            this.buttonLog.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.buttonLog, "buttonLog");
            this.panelLeftButtons.SetFlowBreak(this.buttonLog, true);
            this.buttonLog.ForeColor = System.Drawing.Color.Black;
            this.buttonLog.Name = "buttonLog";
            this.buttonLog.UseVisualStyleBackColor = true;
            this.buttonLog.Click += new System.EventHandler(this.buttonLog_Click);
            // 
            // saveFileDialog
            // 
            resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "TalsaNixBackup.BAK";
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            // 
            // FormSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panelLeftButtons);
            this.Controls.Add(this.panelBottom);
            this.Name = "FormSetting";
            this.ReturnFromChildForm += new I_Form.ReturnFromChildFormHandler(this.FormSetting_ReturnFromChildForm);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSetting_FormClosing);
            this.Load += new System.EventHandler(this.FormSetting_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormSetting_KeyDown);
            this.KeyPreview = true; // the hidden tools' keys (Ctrl+Alt+S, Ctrl+Alt+T) also reach the form when a control has the focus
            this.c_NBTabControlSettings.ResumeLayout(false);
            this.tabPageSMTPSetting.ResumeLayout(false);
            this.tabPageSMTPSetting.PerformLayout();
            this.groupBoxEmail.ResumeLayout(false);
            this.groupBoxEmail.PerformLayout();
            this.groupBoxSMTP.ResumeLayout(false);
            this.groupBoxSMTP.PerformLayout();
            this.panelOutgoingAuthentication.ResumeLayout(false);
            this.panelOutgoingAuthentication.PerformLayout();
            this.groupBoxSending.ResumeLayout(false);
            this.groupBoxSending.PerformLayout();
            this.panelThreadsCount.ResumeLayout(false);
            this.tabPagePopImapSetting.ResumeLayout(false);
            this.tabPagePopImapSetting.PerformLayout();
            this.tabPageWordSetting.ResumeLayout(false);
            this.tabPageUserSetting.ResumeLayout(false);
            this.tabPageAdvancedSetting.ResumeLayout(false);
            this.tabPageToolsSetting.ResumeLayout(false);
            this.tabPageBackupRestoreSetting.ResumeLayout(false);
            this.tabPageBackupRestoreSetting.PerformLayout();
            this.panelBackup2.ResumeLayout(false);
            this.panelBackup1.ResumeLayout(false);
            this.panelBackup1.PerformLayout();
            this.groupBoxAutoBackup.ResumeLayout(false);
            this.groupBoxAutoBackup.PerformLayout();
            this.tabPageBasicSetting.ResumeLayout(false);
            this.tabPageBasicSetting.PerformLayout();
            this.tabPageLicenseSetting.ResumeLayout(false);
            this.groupBoxHiddenFeatures.ResumeLayout(false);
            this.groupBoxPurchase.ResumeLayout(false);
            this.groupBoxLicenseActivation.ResumeLayout(false);
            this.groupBoxAboutApp.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.panelLeftButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private EasyEmailClient.C_TabControl c_NBTabControlSettings;
        private System.Windows.Forms.TabPage tabPageSMTPSetting;
        private System.Windows.Forms.TabPage tabPagePopImapSetting;
        private System.Windows.Forms.Button buttonIncServerDelete;
        private System.Windows.Forms.Button buttonIncServerAdd;
        private System.Windows.Forms.TabPage tabPageTestSetting;
        private System.Windows.Forms.TabPage tabPageUserSetting;
        private System.Windows.Forms.Button buttonSetOfUsers;
        private System.Windows.Forms.Button buttonPassword;
        private System.Windows.Forms.TabPage tabPageAdvancedSetting;
        private System.Windows.Forms.Button buttonSpamControlSetting;
        private System.Windows.Forms.CheckBox checkBoxShowCloseDialog;
        private System.Windows.Forms.CheckBox checkBoxSavePositions;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.FlowLayoutPanel panelLeftButtons;
        private System.Windows.Forms.Button buttonUserSetting;
        private System.Windows.Forms.Button buttonPopImapSetting;
        private System.Windows.Forms.Button buttonSMTPSetting;
        private I_DataGridView dataGridViewAccount;
        private System.Windows.Forms.TabPage tabPageWordSetting;
        private System.Windows.Forms.Button buttonWordSetting;
        private I_DataGridView i_DataGridViewWord;
        private System.Windows.Forms.Button buttonAddWord;
        private System.Windows.Forms.Label labelWordCaption;
        private System.Windows.Forms.Button buttonUnlock;
        private System.Windows.Forms.GroupBox groupBoxSMTP;
        private System.Windows.Forms.Panel panelOutgoingAuthentication;
        private System.Windows.Forms.TextBox textBoxSMTPLogin;
        private System.Windows.Forms.Label labelSMTPLogin;
        private System.Windows.Forms.TextBox textBoxSMTPPassword;
        private System.Windows.Forms.Label labelSMTPPassword;
        private System.Windows.Forms.CheckBox checkBoxOutgoingAuthentication;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBoxOutgoingSsl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelSMTPPort;
        private System.Windows.Forms.Label labelServerName;
        private System.Windows.Forms.TextBox textBoxSMTPServerName;
        private System.Windows.Forms.GroupBox groupBoxSending;
        private System.Windows.Forms.NumericUpDown numericUpDownInterval;
        private System.Windows.Forms.RadioButton radioButtonSynchronous;
        private System.Windows.Forms.RadioButton radioButtonAsynchronous;
        private System.Windows.Forms.Label labelInterval;
        private System.Windows.Forms.TabPage tabPageToolsSetting;
        private System.Windows.Forms.Button buttonPageGenerator;
        private System.Windows.Forms.Button buttonWebGenerator;
        private System.Windows.Forms.TabPage tabPageBackupRestoreSetting;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.Button buttonBackupRestoreSetting;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Button buttonAdvancedSettings;
        private System.Windows.Forms.TabPage tabPageBasicSetting;
        private System.Windows.Forms.Button buttonBasicSetting;
        private System.Windows.Forms.Button buttonEditWord;
        private System.Windows.Forms.Label labelIncomingServer;
        private System.Windows.Forms.DataGridViewTextBoxColumn Account;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pop_Server;
        private System.Windows.Forms.DataGridViewTextBoxColumn LoginName;
        private System.Windows.Forms.Panel panelThreadsCount;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpDownThreadsCount;
        private System.Windows.Forms.Button buttonLog;
        private System.Windows.Forms.ComboBox comboBoxLanguage;
        private System.Windows.Forms.Label labelLanguage;
        private System.Windows.Forms.Button buttonSpamControl;
        private System.Windows.Forms.TabPage tabPageLicenseSetting;
        private System.Windows.Forms.Button buttonLicense;
        private System.Windows.Forms.GroupBox groupBoxPurchase;
        private System.Windows.Forms.Button buttonPurchaseLicense;
        private System.Windows.Forms.GroupBox groupBoxLicenseActivation;
        private System.Windows.Forms.Button buttonLicenseActivation;
        private System.Windows.Forms.GroupBox groupBoxAboutApp;
        private System.Windows.Forms.Button buttonAboutApp;
        private System.Windows.Forms.Button buttonCheckForUpdate;
        private System.Windows.Forms.Panel panelBackup1;
        private System.Windows.Forms.Button buttonFolder;
        private System.Windows.Forms.GroupBox groupBoxAutoBackup;
        private System.Windows.Forms.NumericUpDown numericUpDownBackupLimit;
        private System.Windows.Forms.CheckBox checkBoxBackupLimit;
        private System.Windows.Forms.CheckBox checkBoxBackupDay;
        private System.Windows.Forms.CheckBox checkBoxAutoBackupQuestion;
        private System.Windows.Forms.CheckBox checkBoxAutoBackup;
        private System.Windows.Forms.Label labelBackupWait;
        private System.Windows.Forms.Button buttonRestore;
        private System.Windows.Forms.Button buttonBackup;
        private System.Windows.Forms.Button buttonBackupBrowse;
        private System.Windows.Forms.TextBox textBoxBackupPath;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panelBackup2;
        private System.Windows.Forms.Button buttonBackup2;
        private System.Windows.Forms.Button buttonRestore2;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnWordCommand;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSubject;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnSubscriberList;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnWordSubsLGuid;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnUnlocked;
        private System.Windows.Forms.Label labelWait;
        private System.Windows.Forms.GroupBox groupBoxEmail;
        private System.Windows.Forms.TextBox textBoxToEmail;
        private System.Windows.Forms.Label labelToEmail;
        private System.Windows.Forms.Button buttonScripts;
        private System.Windows.Forms.Button buttonTestEmail;
        private System.Windows.Forms.ComboBox comboBoxSMTPPort;
        private System.Windows.Forms.Label labelFromName;
        private System.Windows.Forms.TextBox textBoxFromName;
        private System.Windows.Forms.TextBox textBoxEmailFrom;
        private System.Windows.Forms.Label labelEmailFrom;
        private System.Windows.Forms.Button buttonDeleteWord;
        private System.Windows.Forms.Button buttonIncServerTest;
        private System.Windows.Forms.Button buttonIncServerEdit;
        private System.Windows.Forms.GroupBox groupBoxHiddenFeatures;
        private System.Windows.Forms.Button buttonCreateDb;
        private System.Windows.Forms.Button buttonImportFactory;
        private System.Windows.Forms.Button buttonExportTemplates;
        private System.Windows.Forms.Button buttonImportFromXml;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numericUpDownGroupInterval;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericUpDownGroupSize;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
    }
}
