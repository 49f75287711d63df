namespace TalsaNix
{
    partial class FormAddressEdit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddressEdit));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonSaveAndAdd = new System.Windows.Forms.Button();
            this.textBoxEmail = new System.Windows.Forms.TextBox();
            this.labelEmail = new System.Windows.Forms.Label();
            this.textBoxFirstName = new System.Windows.Forms.TextBox();
            this.textBoxLastName = new System.Windows.Forms.TextBox();
            this.labelFirstName = new System.Windows.Forms.Label();
            this.labelLastName = new System.Windows.Forms.Label();
            this.dataGridViewSubscriberList = new System.Windows.Forms.DataGridView();
            this.SubscriberList = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Unsubscribed = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnSubsL_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textBoxMiddleName = new System.Windows.Forms.TextBox();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.textBoxCompany = new System.Windows.Forms.TextBox();
            this.textBoxOccupation = new System.Windows.Forms.TextBox();
            this.textBoxPhoneNumber = new System.Windows.Forms.TextBox();
            this.textBoxMobileNumber = new System.Windows.Forms.TextBox();
            this.textBoxFaxNumber = new System.Windows.Forms.TextBox();
            this.textBoxStreet = new System.Windows.Forms.TextBox();
            this.textBoxCity = new System.Windows.Forms.TextBox();
            this.textBoxPostalCode = new System.Windows.Forms.TextBox();
            this.textBoxState = new System.Windows.Forms.TextBox();
            this.textBoxCountry = new System.Windows.Forms.TextBox();
            this.textBoxCountryCode = new System.Windows.Forms.TextBox();
            this.textBoxText1 = new System.Windows.Forms.TextBox();
            this.textBoxText2 = new System.Windows.Forms.TextBox();
            this.textBoxText3 = new System.Windows.Forms.TextBox();
            this.labelMiddleName = new System.Windows.Forms.Label();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelGender = new System.Windows.Forms.Label();
            this.labelDateOfBirth = new System.Windows.Forms.Label();
            this.labelCompany = new System.Windows.Forms.Label();
            this.labelOccupation = new System.Windows.Forms.Label();
            this.labelPhoneNumber = new System.Windows.Forms.Label();
            this.labelMobileNumber = new System.Windows.Forms.Label();
            this.labelFaxNumber = new System.Windows.Forms.Label();
            this.labelStreet = new System.Windows.Forms.Label();
            this.labelCity = new System.Windows.Forms.Label();
            this.labelPostalCode = new System.Windows.Forms.Label();
            this.labelState = new System.Windows.Forms.Label();
            this.labelCountry = new System.Windows.Forms.Label();
            this.labelCountryCode = new System.Windows.Forms.Label();
            this.labelText1 = new System.Windows.Forms.Label();
            this.labelText2 = new System.Windows.Forms.Label();
            this.labelText3 = new System.Windows.Forms.Label();
            this.labelBarCode = new System.Windows.Forms.Label();
            this.textBoxBarCode = new System.Windows.Forms.TextBox();
            this.dateTimePickerDateOfBirth = new System.Windows.Forms.DateTimePicker();
            this.labelEmailList = new System.Windows.Forms.Label();
            this.labelSaveInfo = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.comboBoxGender = new System.Windows.Forms.ComboBox();
            this.textBoxSalutation = new System.Windows.Forms.TextBox();
            this.labelSalutation = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackColor = System.Drawing.Color.DarkGray;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.errorProvider.SetError(this.buttonCancel, resources.GetString("buttonCancel.Error"));
            this.buttonCancel.ForeColor = System.Drawing.Color.White;
            this.errorProvider.SetIconAlignment(this.buttonCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonCancel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.buttonCancel, ((int)(resources.GetObject("buttonCancel.IconPadding"))));
            this.buttonCancel.Image = global::TalsaNix.Properties.Resources.CancelW20;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonSave
            // 
            resources.ApplyResources(this.buttonSave, "buttonSave");
            this.buttonSave.BackColor = System.Drawing.Color.DarkGray;
            this.buttonSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.errorProvider.SetError(this.buttonSave, resources.GetString("buttonSave.Error"));
            this.buttonSave.ForeColor = System.Drawing.Color.White;
            this.errorProvider.SetIconAlignment(this.buttonSave, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonSave.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.buttonSave, ((int)(resources.GetObject("buttonSave.IconPadding"))));
            this.buttonSave.Image = global::TalsaNix.Properties.Resources.OKW20;
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.UseVisualStyleBackColor = false;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonSaveAndAdd
            // 
            resources.ApplyResources(this.buttonSaveAndAdd, "buttonSaveAndAdd");
            this.buttonSaveAndAdd.BackColor = System.Drawing.Color.DarkGray;
            this.errorProvider.SetError(this.buttonSaveAndAdd, resources.GetString("buttonSaveAndAdd.Error"));
            this.buttonSaveAndAdd.ForeColor = System.Drawing.Color.White;
            this.errorProvider.SetIconAlignment(this.buttonSaveAndAdd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonSaveAndAdd.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.buttonSaveAndAdd, ((int)(resources.GetObject("buttonSaveAndAdd.IconPadding"))));
            this.buttonSaveAndAdd.Name = "buttonSaveAndAdd";
            this.buttonSaveAndAdd.UseVisualStyleBackColor = false;
            this.buttonSaveAndAdd.Click += new System.EventHandler(this.buttonSaveAndAdd_Click);
            // 
            // textBoxEmail
            // 
            resources.ApplyResources(this.textBoxEmail, "textBoxEmail");
            this.errorProvider.SetError(this.textBoxEmail, resources.GetString("textBoxEmail.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxEmail, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxEmail.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxEmail, ((int)(resources.GetObject("textBoxEmail.IconPadding"))));
            this.textBoxEmail.Name = "textBoxEmail";
            this.textBoxEmail.TextChanged += new System.EventHandler(this.textBoxEmail_TextChanged);
            this.textBoxEmail.Leave += new System.EventHandler(this.textBoxEmail_Leave);
            this.textBoxEmail.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxEmail_Validating);
            // 
            // labelEmail
            // 
            resources.ApplyResources(this.labelEmail, "labelEmail");
            this.errorProvider.SetError(this.labelEmail, resources.GetString("labelEmail.Error"));
            this.labelEmail.ForeColor = System.Drawing.Color.Black;
            this.errorProvider.SetIconAlignment(this.labelEmail, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelEmail.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelEmail, ((int)(resources.GetObject("labelEmail.IconPadding"))));
            this.labelEmail.Name = "labelEmail";
            // 
            // textBoxFirstName
            // 
            resources.ApplyResources(this.textBoxFirstName, "textBoxFirstName");
            this.errorProvider.SetError(this.textBoxFirstName, resources.GetString("textBoxFirstName.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxFirstName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxFirstName.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxFirstName, ((int)(resources.GetObject("textBoxFirstName.IconPadding"))));
            this.textBoxFirstName.Name = "textBoxFirstName";
            // 
            // textBoxLastName
            // 
            resources.ApplyResources(this.textBoxLastName, "textBoxLastName");
            this.errorProvider.SetError(this.textBoxLastName, resources.GetString("textBoxLastName.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxLastName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxLastName.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxLastName, ((int)(resources.GetObject("textBoxLastName.IconPadding"))));
            this.textBoxLastName.Name = "textBoxLastName";
            // 
            // labelFirstName
            // 
            resources.ApplyResources(this.labelFirstName, "labelFirstName");
            this.errorProvider.SetError(this.labelFirstName, resources.GetString("labelFirstName.Error"));
            this.labelFirstName.ForeColor = System.Drawing.Color.Black;
            this.errorProvider.SetIconAlignment(this.labelFirstName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelFirstName.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelFirstName, ((int)(resources.GetObject("labelFirstName.IconPadding"))));
            this.labelFirstName.Name = "labelFirstName";
            // 
            // labelLastName
            // 
            resources.ApplyResources(this.labelLastName, "labelLastName");
            this.errorProvider.SetError(this.labelLastName, resources.GetString("labelLastName.Error"));
            this.labelLastName.ForeColor = System.Drawing.Color.Black;
            this.errorProvider.SetIconAlignment(this.labelLastName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelLastName.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelLastName, ((int)(resources.GetObject("labelLastName.IconPadding"))));
            this.labelLastName.Name = "labelLastName";
            // 
            // dataGridViewSubscriberList
            // 
            resources.ApplyResources(this.dataGridViewSubscriberList, "dataGridViewSubscriberList");
            this.dataGridViewSubscriberList.AllowUserToAddRows = false;
            this.dataGridViewSubscriberList.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSubscriberList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewSubscriberList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewSubscriberList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SubscriberList,
            this.Unsubscribed,
            this.ColumnSubsL_Name});
            this.dataGridViewSubscriberList.EnableHeadersVisualStyles = false;
            this.errorProvider.SetError(this.dataGridViewSubscriberList, resources.GetString("dataGridViewSubscriberList.Error"));
            this.errorProvider.SetIconAlignment(this.dataGridViewSubscriberList, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("dataGridViewSubscriberList.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.dataGridViewSubscriberList, ((int)(resources.GetObject("dataGridViewSubscriberList.IconPadding"))));
            this.dataGridViewSubscriberList.Name = "dataGridViewSubscriberList";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSubscriberList.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewSubscriberList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewSubscriberList.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewSubscriberList_CellBeginEdit);
            this.dataGridViewSubscriberList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSubscriberList_CellValueChanged);
            this.dataGridViewSubscriberList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridViewSubscriberList_DataBindingComplete);
            this.dataGridViewSubscriberList.Validating += new System.ComponentModel.CancelEventHandler(this.dataGridViewSubscriberList_Validating);
            // 
            // SubscriberList
            // 
            this.SubscriberList.DataPropertyName = "SubsL_Select";
            resources.ApplyResources(this.SubscriberList, "SubscriberList");
            this.SubscriberList.Name = "SubscriberList";
            this.SubscriberList.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.SubscriberList.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Unsubscribed
            // 
            this.Unsubscribed.DataPropertyName = "SubsL_Unsubscribe";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle3.NullValue = false;
            this.Unsubscribed.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.Unsubscribed, "Unsubscribed");
            this.Unsubscribed.Name = "Unsubscribed";
            this.Unsubscribed.ReadOnly = true;
            this.Unsubscribed.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Unsubscribed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ColumnSubsL_Name
            // 
            this.ColumnSubsL_Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnSubsL_Name.DataPropertyName = "SubsL_Name";
            resources.ApplyResources(this.ColumnSubsL_Name, "ColumnSubsL_Name");
            this.ColumnSubsL_Name.Name = "ColumnSubsL_Name";
            this.ColumnSubsL_Name.ReadOnly = true;
            // 
            // textBoxMiddleName
            // 
            resources.ApplyResources(this.textBoxMiddleName, "textBoxMiddleName");
            this.errorProvider.SetError(this.textBoxMiddleName, resources.GetString("textBoxMiddleName.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxMiddleName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxMiddleName.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxMiddleName, ((int)(resources.GetObject("textBoxMiddleName.IconPadding"))));
            this.textBoxMiddleName.Name = "textBoxMiddleName";
            // 
            // textBoxTitle
            // 
            resources.ApplyResources(this.textBoxTitle, "textBoxTitle");
            this.errorProvider.SetError(this.textBoxTitle, resources.GetString("textBoxTitle.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxTitle, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxTitle.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxTitle, ((int)(resources.GetObject("textBoxTitle.IconPadding"))));
            this.textBoxTitle.Name = "textBoxTitle";
            // 
            // textBoxCompany
            // 
            resources.ApplyResources(this.textBoxCompany, "textBoxCompany");
            this.errorProvider.SetError(this.textBoxCompany, resources.GetString("textBoxCompany.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxCompany, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxCompany.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxCompany, ((int)(resources.GetObject("textBoxCompany.IconPadding"))));
            this.textBoxCompany.Name = "textBoxCompany";
            // 
            // textBoxOccupation
            // 
            resources.ApplyResources(this.textBoxOccupation, "textBoxOccupation");
            this.errorProvider.SetError(this.textBoxOccupation, resources.GetString("textBoxOccupation.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxOccupation, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxOccupation.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxOccupation, ((int)(resources.GetObject("textBoxOccupation.IconPadding"))));
            this.textBoxOccupation.Name = "textBoxOccupation";
            // 
            // textBoxPhoneNumber
            // 
            resources.ApplyResources(this.textBoxPhoneNumber, "textBoxPhoneNumber");
            this.errorProvider.SetError(this.textBoxPhoneNumber, resources.GetString("textBoxPhoneNumber.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxPhoneNumber, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxPhoneNumber.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxPhoneNumber, ((int)(resources.GetObject("textBoxPhoneNumber.IconPadding"))));
            this.textBoxPhoneNumber.Name = "textBoxPhoneNumber";
            // 
            // textBoxMobileNumber
            // 
            resources.ApplyResources(this.textBoxMobileNumber, "textBoxMobileNumber");
            this.errorProvider.SetError(this.textBoxMobileNumber, resources.GetString("textBoxMobileNumber.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxMobileNumber, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxMobileNumber.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxMobileNumber, ((int)(resources.GetObject("textBoxMobileNumber.IconPadding"))));
            this.textBoxMobileNumber.Name = "textBoxMobileNumber";
            // 
            // textBoxFaxNumber
            // 
            resources.ApplyResources(this.textBoxFaxNumber, "textBoxFaxNumber");
            this.errorProvider.SetError(this.textBoxFaxNumber, resources.GetString("textBoxFaxNumber.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxFaxNumber, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxFaxNumber.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxFaxNumber, ((int)(resources.GetObject("textBoxFaxNumber.IconPadding"))));
            this.textBoxFaxNumber.Name = "textBoxFaxNumber";
            // 
            // textBoxStreet
            // 
            resources.ApplyResources(this.textBoxStreet, "textBoxStreet");
            this.errorProvider.SetError(this.textBoxStreet, resources.GetString("textBoxStreet.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxStreet, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxStreet.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxStreet, ((int)(resources.GetObject("textBoxStreet.IconPadding"))));
            this.textBoxStreet.Name = "textBoxStreet";
            // 
            // textBoxCity
            // 
            resources.ApplyResources(this.textBoxCity, "textBoxCity");
            this.errorProvider.SetError(this.textBoxCity, resources.GetString("textBoxCity.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxCity, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxCity.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxCity, ((int)(resources.GetObject("textBoxCity.IconPadding"))));
            this.textBoxCity.Name = "textBoxCity";
            // 
            // textBoxPostalCode
            // 
            resources.ApplyResources(this.textBoxPostalCode, "textBoxPostalCode");
            this.errorProvider.SetError(this.textBoxPostalCode, resources.GetString("textBoxPostalCode.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxPostalCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxPostalCode.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxPostalCode, ((int)(resources.GetObject("textBoxPostalCode.IconPadding"))));
            this.textBoxPostalCode.Name = "textBoxPostalCode";
            // 
            // textBoxState
            // 
            resources.ApplyResources(this.textBoxState, "textBoxState");
            this.errorProvider.SetError(this.textBoxState, resources.GetString("textBoxState.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxState, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxState.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxState, ((int)(resources.GetObject("textBoxState.IconPadding"))));
            this.textBoxState.Name = "textBoxState";
            // 
            // textBoxCountry
            // 
            resources.ApplyResources(this.textBoxCountry, "textBoxCountry");
            this.errorProvider.SetError(this.textBoxCountry, resources.GetString("textBoxCountry.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxCountry, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxCountry.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxCountry, ((int)(resources.GetObject("textBoxCountry.IconPadding"))));
            this.textBoxCountry.Name = "textBoxCountry";
            // 
            // textBoxCountryCode
            // 
            resources.ApplyResources(this.textBoxCountryCode, "textBoxCountryCode");
            this.errorProvider.SetError(this.textBoxCountryCode, resources.GetString("textBoxCountryCode.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxCountryCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxCountryCode.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxCountryCode, ((int)(resources.GetObject("textBoxCountryCode.IconPadding"))));
            this.textBoxCountryCode.Name = "textBoxCountryCode";
            // 
            // textBoxText1
            // 
            resources.ApplyResources(this.textBoxText1, "textBoxText1");
            this.errorProvider.SetError(this.textBoxText1, resources.GetString("textBoxText1.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxText1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxText1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxText1, ((int)(resources.GetObject("textBoxText1.IconPadding"))));
            this.textBoxText1.Name = "textBoxText1";
            // 
            // textBoxText2
            // 
            resources.ApplyResources(this.textBoxText2, "textBoxText2");
            this.errorProvider.SetError(this.textBoxText2, resources.GetString("textBoxText2.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxText2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxText2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxText2, ((int)(resources.GetObject("textBoxText2.IconPadding"))));
            this.textBoxText2.Name = "textBoxText2";
            // 
            // textBoxText3
            // 
            resources.ApplyResources(this.textBoxText3, "textBoxText3");
            this.errorProvider.SetError(this.textBoxText3, resources.GetString("textBoxText3.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxText3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxText3.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxText3, ((int)(resources.GetObject("textBoxText3.IconPadding"))));
            this.textBoxText3.Name = "textBoxText3";
            // 
            // labelMiddleName
            // 
            resources.ApplyResources(this.labelMiddleName, "labelMiddleName");
            this.errorProvider.SetError(this.labelMiddleName, resources.GetString("labelMiddleName.Error"));
            this.labelMiddleName.ForeColor = System.Drawing.Color.Black;
            this.errorProvider.SetIconAlignment(this.labelMiddleName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelMiddleName.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelMiddleName, ((int)(resources.GetObject("labelMiddleName.IconPadding"))));
            this.labelMiddleName.Name = "labelMiddleName";
            // 
            // labelTitle
            // 
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.errorProvider.SetError(this.labelTitle, resources.GetString("labelTitle.Error"));
            this.labelTitle.ForeColor = System.Drawing.Color.Black;
            this.errorProvider.SetIconAlignment(this.labelTitle, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelTitle.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelTitle, ((int)(resources.GetObject("labelTitle.IconPadding"))));
            this.labelTitle.Name = "labelTitle";
            // 
            // labelGender
            // 
            resources.ApplyResources(this.labelGender, "labelGender");
            this.errorProvider.SetError(this.labelGender, resources.GetString("labelGender.Error"));
            this.labelGender.ForeColor = System.Drawing.Color.Black;
            this.errorProvider.SetIconAlignment(this.labelGender, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelGender.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelGender, ((int)(resources.GetObject("labelGender.IconPadding"))));
            this.labelGender.Name = "labelGender";
            // 
            // labelDateOfBirth
            // 
            resources.ApplyResources(this.labelDateOfBirth, "labelDateOfBirth");
            this.errorProvider.SetError(this.labelDateOfBirth, resources.GetString("labelDateOfBirth.Error"));
            this.labelDateOfBirth.ForeColor = System.Drawing.Color.Black;
            this.errorProvider.SetIconAlignment(this.labelDateOfBirth, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelDateOfBirth.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelDateOfBirth, ((int)(resources.GetObject("labelDateOfBirth.IconPadding"))));
            this.labelDateOfBirth.Name = "labelDateOfBirth";
            // 
            // labelCompany
            // 
            resources.ApplyResources(this.labelCompany, "labelCompany");
            this.errorProvider.SetError(this.labelCompany, resources.GetString("labelCompany.Error"));
            this.labelCompany.ForeColor = System.Drawing.Color.Black;
            this.errorProvider.SetIconAlignment(this.labelCompany, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelCompany.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelCompany, ((int)(resources.GetObject("labelCompany.IconPadding"))));
            this.labelCompany.Name = "labelCompany";
            // 
            // labelOccupation
            // 
            resources.ApplyResources(this.labelOccupation, "labelOccupation");
            this.errorProvider.SetError(this.labelOccupation, resources.GetString("labelOccupation.Error"));
            this.labelOccupation.ForeColor = System.Drawing.Color.Black;
            this.errorProvider.SetIconAlignment(this.labelOccupation, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelOccupation.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelOccupation, ((int)(resources.GetObject("labelOccupation.IconPadding"))));
            this.labelOccupation.Name = "labelOccupation";
            // 
            // labelPhoneNumber
            // 
            resources.ApplyResources(this.labelPhoneNumber, "labelPhoneNumber");
            this.errorProvider.SetError(this.labelPhoneNumber, resources.GetString("labelPhoneNumber.Error"));
            this.labelPhoneNumber.ForeColor = System.Drawing.Color.Black;
            this.errorProvider.SetIconAlignment(this.labelPhoneNumber, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelPhoneNumber.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelPhoneNumber, ((int)(resources.GetObject("labelPhoneNumber.IconPadding"))));
            this.labelPhoneNumber.Name = "labelPhoneNumber";
            // 
            // labelMobileNumber
            // 
            resources.ApplyResources(this.labelMobileNumber, "labelMobileNumber");
            this.errorProvider.SetError(this.labelMobileNumber, resources.GetString("labelMobileNumber.Error"));
            this.labelMobileNumber.ForeColor = System.Drawing.Color.Black;
            this.errorProvider.SetIconAlignment(this.labelMobileNumber, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelMobileNumber.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelMobileNumber, ((int)(resources.GetObject("labelMobileNumber.IconPadding"))));
            this.labelMobileNumber.Name = "labelMobileNumber";
            // 
            // labelFaxNumber
            // 
            resources.ApplyResources(this.labelFaxNumber, "labelFaxNumber");
            this.errorProvider.SetError(this.labelFaxNumber, resources.GetString("labelFaxNumber.Error"));
            this.labelFaxNumber.ForeColor = System.Drawing.Color.Black;
            this.errorProvider.SetIconAlignment(this.labelFaxNumber, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelFaxNumber.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelFaxNumber, ((int)(resources.GetObject("labelFaxNumber.IconPadding"))));
            this.labelFaxNumber.Name = "labelFaxNumber";
            // 
            // labelStreet
            // 
            resources.ApplyResources(this.labelStreet, "labelStreet");
            this.errorProvider.SetError(this.labelStreet, resources.GetString("labelStreet.Error"));
            this.labelStreet.ForeColor = System.Drawing.Color.Black;
            this.errorProvider.SetIconAlignment(this.labelStreet, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelStreet.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelStreet, ((int)(resources.GetObject("labelStreet.IconPadding"))));
            this.labelStreet.Name = "labelStreet";
            // 
            // labelCity
            // 
            resources.ApplyResources(this.labelCity, "labelCity");
            this.errorProvider.SetError(this.labelCity, resources.GetString("labelCity.Error"));
            this.labelCity.ForeColor = System.Drawing.Color.Black;
            this.errorProvider.SetIconAlignment(this.labelCity, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelCity.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelCity, ((int)(resources.GetObject("labelCity.IconPadding"))));
            this.labelCity.Name = "labelCity";
            // 
            // labelPostalCode
            // 
            resources.ApplyResources(this.labelPostalCode, "labelPostalCode");
            this.errorProvider.SetError(this.labelPostalCode, resources.GetString("labelPostalCode.Error"));
            this.labelPostalCode.ForeColor = System.Drawing.Color.Black;
            this.errorProvider.SetIconAlignment(this.labelPostalCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelPostalCode.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelPostalCode, ((int)(resources.GetObject("labelPostalCode.IconPadding"))));
            this.labelPostalCode.Name = "labelPostalCode";
            // 
            // labelState
            // 
            resources.ApplyResources(this.labelState, "labelState");
            this.errorProvider.SetError(this.labelState, resources.GetString("labelState.Error"));
            this.labelState.ForeColor = System.Drawing.Color.Black;
            this.errorProvider.SetIconAlignment(this.labelState, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelState.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelState, ((int)(resources.GetObject("labelState.IconPadding"))));
            this.labelState.Name = "labelState";
            // 
            // labelCountry
            // 
            resources.ApplyResources(this.labelCountry, "labelCountry");
            this.errorProvider.SetError(this.labelCountry, resources.GetString("labelCountry.Error"));
            this.labelCountry.ForeColor = System.Drawing.Color.Black;
            this.errorProvider.SetIconAlignment(this.labelCountry, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelCountry.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelCountry, ((int)(resources.GetObject("labelCountry.IconPadding"))));
            this.labelCountry.Name = "labelCountry";
            // 
            // labelCountryCode
            // 
            resources.ApplyResources(this.labelCountryCode, "labelCountryCode");
            this.errorProvider.SetError(this.labelCountryCode, resources.GetString("labelCountryCode.Error"));
            this.labelCountryCode.ForeColor = System.Drawing.Color.Black;
            this.errorProvider.SetIconAlignment(this.labelCountryCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelCountryCode.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelCountryCode, ((int)(resources.GetObject("labelCountryCode.IconPadding"))));
            this.labelCountryCode.Name = "labelCountryCode";
            // 
            // labelText1
            // 
            resources.ApplyResources(this.labelText1, "labelText1");
            this.errorProvider.SetError(this.labelText1, resources.GetString("labelText1.Error"));
            this.labelText1.ForeColor = System.Drawing.Color.Black;
            this.errorProvider.SetIconAlignment(this.labelText1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelText1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelText1, ((int)(resources.GetObject("labelText1.IconPadding"))));
            this.labelText1.Name = "labelText1";
            // 
            // labelText2
            // 
            resources.ApplyResources(this.labelText2, "labelText2");
            this.errorProvider.SetError(this.labelText2, resources.GetString("labelText2.Error"));
            this.labelText2.ForeColor = System.Drawing.Color.Black;
            this.errorProvider.SetIconAlignment(this.labelText2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelText2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelText2, ((int)(resources.GetObject("labelText2.IconPadding"))));
            this.labelText2.Name = "labelText2";
            // 
            // labelText3
            // 
            resources.ApplyResources(this.labelText3, "labelText3");
            this.errorProvider.SetError(this.labelText3, resources.GetString("labelText3.Error"));
            this.labelText3.ForeColor = System.Drawing.Color.Black;
            this.errorProvider.SetIconAlignment(this.labelText3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelText3.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelText3, ((int)(resources.GetObject("labelText3.IconPadding"))));
            this.labelText3.Name = "labelText3";
            // 
            // labelBarCode
            // 
            resources.ApplyResources(this.labelBarCode, "labelBarCode");
            this.errorProvider.SetError(this.labelBarCode, resources.GetString("labelBarCode.Error"));
            this.labelBarCode.ForeColor = System.Drawing.Color.Black;
            this.errorProvider.SetIconAlignment(this.labelBarCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelBarCode.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelBarCode, ((int)(resources.GetObject("labelBarCode.IconPadding"))));
            this.labelBarCode.Name = "labelBarCode";
            // 
            // textBoxBarCode
            // 
            resources.ApplyResources(this.textBoxBarCode, "textBoxBarCode");
            this.errorProvider.SetError(this.textBoxBarCode, resources.GetString("textBoxBarCode.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxBarCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxBarCode.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxBarCode, ((int)(resources.GetObject("textBoxBarCode.IconPadding"))));
            this.textBoxBarCode.Name = "textBoxBarCode";
            // 
            // dateTimePickerDateOfBirth
            // 
            resources.ApplyResources(this.dateTimePickerDateOfBirth, "dateTimePickerDateOfBirth");
            this.dateTimePickerDateOfBirth.Checked = false;
            this.errorProvider.SetError(this.dateTimePickerDateOfBirth, resources.GetString("dateTimePickerDateOfBirth.Error"));
            this.dateTimePickerDateOfBirth.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.errorProvider.SetIconAlignment(this.dateTimePickerDateOfBirth, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("dateTimePickerDateOfBirth.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.dateTimePickerDateOfBirth, ((int)(resources.GetObject("dateTimePickerDateOfBirth.IconPadding"))));
            this.dateTimePickerDateOfBirth.MaxDate = new System.DateTime(2030, 12, 31, 0, 0, 0, 0);
            this.dateTimePickerDateOfBirth.Name = "dateTimePickerDateOfBirth";
            this.dateTimePickerDateOfBirth.ValueChanged += new System.EventHandler(this.dateTimePickerDateOfBirth_ValueChanged);
            // 
            // labelEmailList
            // 
            resources.ApplyResources(this.labelEmailList, "labelEmailList");
            this.errorProvider.SetError(this.labelEmailList, resources.GetString("labelEmailList.Error"));
            this.labelEmailList.ForeColor = System.Drawing.Color.Black;
            this.errorProvider.SetIconAlignment(this.labelEmailList, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelEmailList.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelEmailList, ((int)(resources.GetObject("labelEmailList.IconPadding"))));
            this.labelEmailList.Name = "labelEmailList";
            // 
            // labelSaveInfo
            // 
            resources.ApplyResources(this.labelSaveInfo, "labelSaveInfo");
            this.errorProvider.SetError(this.labelSaveInfo, resources.GetString("labelSaveInfo.Error"));
            this.labelSaveInfo.ForeColor = System.Drawing.Color.Black;
            this.errorProvider.SetIconAlignment(this.labelSaveInfo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelSaveInfo.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelSaveInfo, ((int)(resources.GetObject("labelSaveInfo.IconPadding"))));
            this.labelSaveInfo.Name = "labelSaveInfo";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // comboBoxGender
            // 
            resources.ApplyResources(this.comboBoxGender, "comboBoxGender");
            this.comboBoxGender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider.SetError(this.comboBoxGender, resources.GetString("comboBoxGender.Error"));
            this.comboBoxGender.ForeColor = System.Drawing.Color.Black;
            this.comboBoxGender.FormattingEnabled = true;
            this.errorProvider.SetIconAlignment(this.comboBoxGender, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboBoxGender.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.comboBoxGender, ((int)(resources.GetObject("comboBoxGender.IconPadding"))));
            this.comboBoxGender.Name = "comboBoxGender";
            // 
            // textBoxSalutation
            // 
            resources.ApplyResources(this.textBoxSalutation, "textBoxSalutation");
            this.errorProvider.SetError(this.textBoxSalutation, resources.GetString("textBoxSalutation.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxSalutation, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxSalutation.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxSalutation, ((int)(resources.GetObject("textBoxSalutation.IconPadding"))));
            this.textBoxSalutation.Name = "textBoxSalutation";
            // 
            // labelSalutation
            // 
            resources.ApplyResources(this.labelSalutation, "labelSalutation");
            this.errorProvider.SetError(this.labelSalutation, resources.GetString("labelSalutation.Error"));
            this.labelSalutation.ForeColor = System.Drawing.Color.Black;
            this.errorProvider.SetIconAlignment(this.labelSalutation, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelSalutation.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelSalutation, ((int)(resources.GetObject("labelSalutation.IconPadding"))));
            this.labelSalutation.Name = "labelSalutation";
            // 
            // FormAddressEdit
            // 
            this.AcceptButton = this.buttonSaveAndAdd;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.labelSalutation);
            this.Controls.Add(this.textBoxSalutation);
            this.Controls.Add(this.comboBoxGender);
            this.Controls.Add(this.labelSaveInfo);
            this.Controls.Add(this.labelEmailList);
            this.Controls.Add(this.dateTimePickerDateOfBirth);
            this.Controls.Add(this.labelBarCode);
            this.Controls.Add(this.textBoxBarCode);
            this.Controls.Add(this.labelText3);
            this.Controls.Add(this.labelText2);
            this.Controls.Add(this.labelText1);
            this.Controls.Add(this.labelCountryCode);
            this.Controls.Add(this.labelCountry);
            this.Controls.Add(this.labelState);
            this.Controls.Add(this.labelPostalCode);
            this.Controls.Add(this.labelCity);
            this.Controls.Add(this.labelStreet);
            this.Controls.Add(this.labelFaxNumber);
            this.Controls.Add(this.labelMobileNumber);
            this.Controls.Add(this.labelPhoneNumber);
            this.Controls.Add(this.labelOccupation);
            this.Controls.Add(this.labelCompany);
            this.Controls.Add(this.labelDateOfBirth);
            this.Controls.Add(this.labelGender);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelMiddleName);
            this.Controls.Add(this.textBoxText3);
            this.Controls.Add(this.textBoxText2);
            this.Controls.Add(this.textBoxText1);
            this.Controls.Add(this.textBoxCountryCode);
            this.Controls.Add(this.textBoxCountry);
            this.Controls.Add(this.textBoxState);
            this.Controls.Add(this.textBoxPostalCode);
            this.Controls.Add(this.textBoxCity);
            this.Controls.Add(this.textBoxStreet);
            this.Controls.Add(this.textBoxFaxNumber);
            this.Controls.Add(this.textBoxMobileNumber);
            this.Controls.Add(this.textBoxPhoneNumber);
            this.Controls.Add(this.textBoxOccupation);
            this.Controls.Add(this.textBoxCompany);
            this.Controls.Add(this.textBoxTitle);
            this.Controls.Add(this.textBoxMiddleName);
            this.Controls.Add(this.dataGridViewSubscriberList);
            this.Controls.Add(this.labelLastName);
            this.Controls.Add(this.labelFirstName);
            this.Controls.Add(this.textBoxLastName);
            this.Controls.Add(this.textBoxFirstName);
            this.Controls.Add(this.labelEmail);
            this.Controls.Add(this.textBoxEmail);
            this.Controls.Add(this.buttonSaveAndAdd);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonCancel);
            this.Name = "FormAddressEdit";
            this.ShowFormFirst_IForm += new TalsaNix.I_Form.ShowFormFirstFormHandler(this.FormAddressEdit_ShowFormFirst_IForm);
            this.ResizeEnd_IForm += new TalsaNix.I_Form.ResizeEnd_IFormHandler(this.FormAddressEdit_ResizeEnd_IForm);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAddressEdit_FormClosing);
            this.Load += new System.EventHandler(this.FormAddressEdit_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormAddressEdit_KeyDown);
            this.Resize += new System.EventHandler(this.FormAddressEdit_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonSaveAndAdd;
        private System.Windows.Forms.TextBox textBoxEmail;
        private System.Windows.Forms.Label labelEmail;
        private System.Windows.Forms.TextBox textBoxFirstName;
        private System.Windows.Forms.TextBox textBoxLastName;
        private System.Windows.Forms.Label labelFirstName;
        private System.Windows.Forms.Label labelLastName;
        private System.Windows.Forms.DataGridView dataGridViewSubscriberList;
        private System.Windows.Forms.TextBox textBoxMiddleName;
        private System.Windows.Forms.TextBox textBoxTitle;
        private System.Windows.Forms.TextBox textBoxCompany;
        private System.Windows.Forms.TextBox textBoxOccupation;
        private System.Windows.Forms.TextBox textBoxPhoneNumber;
        private System.Windows.Forms.TextBox textBoxMobileNumber;
        private System.Windows.Forms.TextBox textBoxFaxNumber;
        private System.Windows.Forms.TextBox textBoxStreet;
        private System.Windows.Forms.TextBox textBoxCity;
        private System.Windows.Forms.TextBox textBoxPostalCode;
        private System.Windows.Forms.TextBox textBoxState;
        private System.Windows.Forms.TextBox textBoxCountry;
        private System.Windows.Forms.TextBox textBoxCountryCode;
        private System.Windows.Forms.TextBox textBoxText1;
        private System.Windows.Forms.TextBox textBoxText2;
        private System.Windows.Forms.TextBox textBoxText3;
        private System.Windows.Forms.Label labelMiddleName;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelGender;
        private System.Windows.Forms.Label labelDateOfBirth;
        private System.Windows.Forms.Label labelCompany;
        private System.Windows.Forms.Label labelOccupation;
        private System.Windows.Forms.Label labelPhoneNumber;
        private System.Windows.Forms.Label labelMobileNumber;
        private System.Windows.Forms.Label labelFaxNumber;
        private System.Windows.Forms.Label labelStreet;
        private System.Windows.Forms.Label labelCity;
        private System.Windows.Forms.Label labelPostalCode;
        private System.Windows.Forms.Label labelState;
        private System.Windows.Forms.Label labelCountry;
        private System.Windows.Forms.Label labelCountryCode;
        private System.Windows.Forms.Label labelText1;
        private System.Windows.Forms.Label labelText2;
        private System.Windows.Forms.Label labelText3;
        private System.Windows.Forms.Label labelBarCode;
        private System.Windows.Forms.TextBox textBoxBarCode;
        private System.Windows.Forms.DateTimePicker dateTimePickerDateOfBirth;
        private System.Windows.Forms.Label labelEmailList;
        private System.Windows.Forms.Label labelSaveInfo;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.ComboBox comboBoxGender;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SubscriberList;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Unsubscribed;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSubsL_Name;
        private System.Windows.Forms.Label labelSalutation;
        private System.Windows.Forms.TextBox textBoxSalutation;
    }
}
