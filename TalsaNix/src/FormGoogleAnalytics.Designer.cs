namespace TalsaNix
{
    partial class FormGoogleAnalytics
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGoogleAnalytics));
            this.labelInfo = new System.Windows.Forms.Label();
            this.textBoxCampaignSource = new System.Windows.Forms.TextBox();
            this.textBoxCampaignMedium = new System.Windows.Forms.TextBox();
            this.textBoxCampaignTerm = new System.Windows.Forms.TextBox();
            this.textBoxCampaignName = new System.Windows.Forms.TextBox();
            this.textBoxCampaignContent = new System.Windows.Forms.TextBox();
            this.labelCampaignSource = new System.Windows.Forms.Label();
            this.labelCampaignMedium = new System.Windows.Forms.Label();
            this.labelCampaignTerm = new System.Windows.Forms.Label();
            this.labelCampaignName = new System.Windows.Forms.Label();
            this.labelCampaignContent = new System.Windows.Forms.Label();
            this.buttonInsert = new System.Windows.Forms.Button();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.linkLabelGoogleInfo = new System.Windows.Forms.LinkLabel();
            this.comboBoxChangeIn = new System.Windows.Forms.ComboBox();
            this.labelChangeIn = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelInfo
            // 
            resources.ApplyResources(this.labelInfo, "labelInfo");
            this.errorProvider.SetError(this.labelInfo, resources.GetString("labelInfo.Error"));
            this.labelInfo.ForeColor = System.Drawing.Color.Black;
            this.errorProvider.SetIconAlignment(this.labelInfo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelInfo.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelInfo, ((int)(resources.GetObject("labelInfo.IconPadding"))));
            this.labelInfo.Name = "labelInfo";
            // 
            // textBoxCampaignSource
            // 
            resources.ApplyResources(this.textBoxCampaignSource, "textBoxCampaignSource");
            this.errorProvider.SetError(this.textBoxCampaignSource, resources.GetString("textBoxCampaignSource.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxCampaignSource, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxCampaignSource.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxCampaignSource, ((int)(resources.GetObject("textBoxCampaignSource.IconPadding"))));
            this.textBoxCampaignSource.Name = "textBoxCampaignSource";
            this.textBoxCampaignSource.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxCampaignSource_Validating);
            // 
            // textBoxCampaignMedium
            // 
            resources.ApplyResources(this.textBoxCampaignMedium, "textBoxCampaignMedium");
            this.errorProvider.SetError(this.textBoxCampaignMedium, resources.GetString("textBoxCampaignMedium.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxCampaignMedium, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxCampaignMedium.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxCampaignMedium, ((int)(resources.GetObject("textBoxCampaignMedium.IconPadding"))));
            this.textBoxCampaignMedium.Name = "textBoxCampaignMedium";
            this.textBoxCampaignMedium.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxCampaignMedium_Validating);
            // 
            // textBoxCampaignTerm
            // 
            resources.ApplyResources(this.textBoxCampaignTerm, "textBoxCampaignTerm");
            this.errorProvider.SetError(this.textBoxCampaignTerm, resources.GetString("textBoxCampaignTerm.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxCampaignTerm, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxCampaignTerm.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxCampaignTerm, ((int)(resources.GetObject("textBoxCampaignTerm.IconPadding"))));
            this.textBoxCampaignTerm.Name = "textBoxCampaignTerm";
            // 
            // textBoxCampaignName
            // 
            resources.ApplyResources(this.textBoxCampaignName, "textBoxCampaignName");
            this.errorProvider.SetError(this.textBoxCampaignName, resources.GetString("textBoxCampaignName.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxCampaignName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxCampaignName.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxCampaignName, ((int)(resources.GetObject("textBoxCampaignName.IconPadding"))));
            this.textBoxCampaignName.Name = "textBoxCampaignName";
            this.textBoxCampaignName.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxCampaignName_Validating);
            // 
            // textBoxCampaignContent
            // 
            resources.ApplyResources(this.textBoxCampaignContent, "textBoxCampaignContent");
            this.errorProvider.SetError(this.textBoxCampaignContent, resources.GetString("textBoxCampaignContent.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxCampaignContent, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxCampaignContent.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxCampaignContent, ((int)(resources.GetObject("textBoxCampaignContent.IconPadding"))));
            this.textBoxCampaignContent.Name = "textBoxCampaignContent";
            // 
            // labelCampaignSource
            // 
            resources.ApplyResources(this.labelCampaignSource, "labelCampaignSource");
            this.errorProvider.SetError(this.labelCampaignSource, resources.GetString("labelCampaignSource.Error"));
            this.labelCampaignSource.ForeColor = System.Drawing.Color.Black;
            this.errorProvider.SetIconAlignment(this.labelCampaignSource, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelCampaignSource.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelCampaignSource, ((int)(resources.GetObject("labelCampaignSource.IconPadding"))));
            this.labelCampaignSource.Name = "labelCampaignSource";
            // 
            // labelCampaignMedium
            // 
            resources.ApplyResources(this.labelCampaignMedium, "labelCampaignMedium");
            this.errorProvider.SetError(this.labelCampaignMedium, resources.GetString("labelCampaignMedium.Error"));
            this.labelCampaignMedium.ForeColor = System.Drawing.Color.Black;
            this.errorProvider.SetIconAlignment(this.labelCampaignMedium, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelCampaignMedium.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelCampaignMedium, ((int)(resources.GetObject("labelCampaignMedium.IconPadding"))));
            this.labelCampaignMedium.Name = "labelCampaignMedium";
            // 
            // labelCampaignTerm
            // 
            resources.ApplyResources(this.labelCampaignTerm, "labelCampaignTerm");
            this.errorProvider.SetError(this.labelCampaignTerm, resources.GetString("labelCampaignTerm.Error"));
            this.labelCampaignTerm.ForeColor = System.Drawing.Color.Black;
            this.errorProvider.SetIconAlignment(this.labelCampaignTerm, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelCampaignTerm.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelCampaignTerm, ((int)(resources.GetObject("labelCampaignTerm.IconPadding"))));
            this.labelCampaignTerm.Name = "labelCampaignTerm";
            // 
            // labelCampaignName
            // 
            resources.ApplyResources(this.labelCampaignName, "labelCampaignName");
            this.errorProvider.SetError(this.labelCampaignName, resources.GetString("labelCampaignName.Error"));
            this.labelCampaignName.ForeColor = System.Drawing.Color.Black;
            this.errorProvider.SetIconAlignment(this.labelCampaignName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelCampaignName.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelCampaignName, ((int)(resources.GetObject("labelCampaignName.IconPadding"))));
            this.labelCampaignName.Name = "labelCampaignName";
            // 
            // labelCampaignContent
            // 
            resources.ApplyResources(this.labelCampaignContent, "labelCampaignContent");
            this.errorProvider.SetError(this.labelCampaignContent, resources.GetString("labelCampaignContent.Error"));
            this.labelCampaignContent.ForeColor = System.Drawing.Color.Black;
            this.errorProvider.SetIconAlignment(this.labelCampaignContent, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelCampaignContent.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelCampaignContent, ((int)(resources.GetObject("labelCampaignContent.IconPadding"))));
            this.labelCampaignContent.Name = "labelCampaignContent";
            // 
            // buttonInsert
            // 
            resources.ApplyResources(this.buttonInsert, "buttonInsert");
            this.buttonInsert.BackColor = System.Drawing.Color.DarkGray;
            this.buttonInsert.CausesValidation = false;
            this.errorProvider.SetError(this.buttonInsert, resources.GetString("buttonInsert.Error"));
            this.buttonInsert.ForeColor = System.Drawing.Color.White;
            this.errorProvider.SetIconAlignment(this.buttonInsert, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonInsert.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.buttonInsert, ((int)(resources.GetObject("buttonInsert.IconPadding"))));
            this.buttonInsert.Name = "buttonInsert";
            this.buttonInsert.UseVisualStyleBackColor = false;
            this.buttonInsert.Click += new System.EventHandler(this.buttonInsert_Click);
            // 
            // buttonRemove
            // 
            resources.ApplyResources(this.buttonRemove, "buttonRemove");
            this.buttonRemove.BackColor = System.Drawing.Color.DarkGray;
            this.buttonRemove.CausesValidation = false;
            this.errorProvider.SetError(this.buttonRemove, resources.GetString("buttonRemove.Error"));
            this.buttonRemove.ForeColor = System.Drawing.Color.White;
            this.errorProvider.SetIconAlignment(this.buttonRemove, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonRemove.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.buttonRemove, ((int)(resources.GetObject("buttonRemove.IconPadding"))));
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.UseVisualStyleBackColor = false;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackColor = System.Drawing.Color.DarkGray;
            this.buttonCancel.CausesValidation = false;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.errorProvider.SetError(this.buttonCancel, resources.GetString("buttonCancel.Error"));
            this.buttonCancel.ForeColor = System.Drawing.Color.White;
            this.errorProvider.SetIconAlignment(this.buttonCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonCancel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.buttonCancel, ((int)(resources.GetObject("buttonCancel.IconPadding"))));
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // linkLabelGoogleInfo
            // 
            resources.ApplyResources(this.linkLabelGoogleInfo, "linkLabelGoogleInfo");
            this.errorProvider.SetError(this.linkLabelGoogleInfo, resources.GetString("linkLabelGoogleInfo.Error"));
            this.linkLabelGoogleInfo.ForeColor = System.Drawing.Color.Black;
            this.errorProvider.SetIconAlignment(this.linkLabelGoogleInfo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("linkLabelGoogleInfo.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.linkLabelGoogleInfo, ((int)(resources.GetObject("linkLabelGoogleInfo.IconPadding"))));
            this.linkLabelGoogleInfo.LinkColor = System.Drawing.Color.Black;
            this.linkLabelGoogleInfo.Name = "linkLabelGoogleInfo";
            this.linkLabelGoogleInfo.TabStop = true;
            this.linkLabelGoogleInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelGoogleInfo_LinkClicked);
            // 
            // comboBoxChangeIn
            // 
            resources.ApplyResources(this.comboBoxChangeIn, "comboBoxChangeIn");
            this.errorProvider.SetError(this.comboBoxChangeIn, resources.GetString("comboBoxChangeIn.Error"));
            this.comboBoxChangeIn.ForeColor = System.Drawing.Color.Black;
            this.comboBoxChangeIn.FormattingEnabled = true;
            this.errorProvider.SetIconAlignment(this.comboBoxChangeIn, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboBoxChangeIn.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.comboBoxChangeIn, ((int)(resources.GetObject("comboBoxChangeIn.IconPadding"))));
            this.comboBoxChangeIn.Items.AddRange(new object[] {
            resources.GetString("comboBoxChangeIn.Items"),
            resources.GetString("comboBoxChangeIn.Items1"),
            resources.GetString("comboBoxChangeIn.Items2")});
            this.comboBoxChangeIn.Name = "comboBoxChangeIn";
            this.comboBoxChangeIn.SelectedIndexChanged += new System.EventHandler(this.comboBoxChangeIn_SelectedIndexChanged);
            // 
            // labelChangeIn
            // 
            resources.ApplyResources(this.labelChangeIn, "labelChangeIn");
            this.errorProvider.SetError(this.labelChangeIn, resources.GetString("labelChangeIn.Error"));
            this.labelChangeIn.ForeColor = System.Drawing.Color.Black;
            this.errorProvider.SetIconAlignment(this.labelChangeIn, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelChangeIn.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelChangeIn, ((int)(resources.GetObject("labelChangeIn.IconPadding"))));
            this.labelChangeIn.Name = "labelChangeIn";
            // 
            // FormGoogleAnalytics
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.labelChangeIn);
            this.Controls.Add(this.comboBoxChangeIn);
            this.Controls.Add(this.linkLabelGoogleInfo);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonInsert);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.labelCampaignContent);
            this.Controls.Add(this.labelCampaignName);
            this.Controls.Add(this.labelCampaignTerm);
            this.Controls.Add(this.labelCampaignMedium);
            this.Controls.Add(this.labelCampaignSource);
            this.Controls.Add(this.textBoxCampaignContent);
            this.Controls.Add(this.textBoxCampaignName);
            this.Controls.Add(this.textBoxCampaignTerm);
            this.Controls.Add(this.textBoxCampaignMedium);
            this.Controls.Add(this.textBoxCampaignSource);
            this.Controls.Add(this.labelInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGoogleAnalytics";
            this.ShowFormFirst_IForm += new I_Form.ShowFormFirstFormHandler(this.FormGoogleAnalytics_ShowFormFirst_IForm);
            this.Load += new System.EventHandler(this.FormGoogleAnalytics_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.Label labelCampaignSource;
        private System.Windows.Forms.Label labelCampaignMedium;
        private System.Windows.Forms.Label labelCampaignTerm;
        private System.Windows.Forms.Label labelCampaignName;
        private System.Windows.Forms.Label labelCampaignContent;
        private System.Windows.Forms.Button buttonInsert;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.LinkLabel linkLabelGoogleInfo;
        public System.Windows.Forms.TextBox textBoxCampaignSource;
        public System.Windows.Forms.TextBox textBoxCampaignMedium;
        public System.Windows.Forms.TextBox textBoxCampaignTerm;
        public System.Windows.Forms.TextBox textBoxCampaignName;
        public System.Windows.Forms.TextBox textBoxCampaignContent;
        public System.Windows.Forms.ComboBox comboBoxChangeIn;
        private System.Windows.Forms.Label labelChangeIn;
    }
}
