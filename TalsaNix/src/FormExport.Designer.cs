namespace TalsaNix
{
    partial class FormExport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormExport));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonExport = new System.Windows.Forms.Button();
            this.labelList = new System.Windows.Forms.Label();
            this.labelListValue = new System.Windows.Forms.Label();
            this.checkBoxFilter = new System.Windows.Forms.CheckBox();
            this.labelTypeOfAddress = new System.Windows.Forms.Label();
            this.radioButtonUnsubscribed = new System.Windows.Forms.RadioButton();
            this.radioButtonSubscribed = new System.Windows.Forms.RadioButton();
            this.radioButtonAllAddresses = new System.Windows.Forms.RadioButton();
            this.labelAppliedFilter = new System.Windows.Forms.Label();
            this.panelCenter = new System.Windows.Forms.Panel();
            this.labelExportContent = new System.Windows.Forms.Label();
            this.comboBoxExportContent = new System.Windows.Forms.ComboBox();
            this.panelCenter.SuspendLayout();
            this.SuspendLayout();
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
            // buttonExport
            // 
            resources.ApplyResources(this.buttonExport, "buttonExport");
            this.buttonExport.BackColor = System.Drawing.Color.DarkGray;
            this.buttonExport.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonExport.ForeColor = System.Drawing.Color.White;
            this.buttonExport.Image = global::TalsaNix.Properties.Resources.ExportW20;
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.UseVisualStyleBackColor = false;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // labelList
            // 
            resources.ApplyResources(this.labelList, "labelList");
            this.labelList.ForeColor = System.Drawing.Color.Black;
            this.labelList.Name = "labelList";
            // 
            // labelListValue
            // 
            resources.ApplyResources(this.labelListValue, "labelListValue");
            this.labelListValue.ForeColor = System.Drawing.Color.Black;
            this.labelListValue.Name = "labelListValue";
            // 
            // checkBoxFilter
            // 
            resources.ApplyResources(this.checkBoxFilter, "checkBoxFilter");
            this.checkBoxFilter.ForeColor = System.Drawing.Color.Black;
            this.checkBoxFilter.Name = "checkBoxFilter";
            this.checkBoxFilter.UseVisualStyleBackColor = true;
            // 
            // labelTypeOfAddress
            // 
            resources.ApplyResources(this.labelTypeOfAddress, "labelTypeOfAddress");
            this.labelTypeOfAddress.ForeColor = System.Drawing.Color.Black;
            this.labelTypeOfAddress.Name = "labelTypeOfAddress";
            // 
            // radioButtonUnsubscribed
            // 
            resources.ApplyResources(this.radioButtonUnsubscribed, "radioButtonUnsubscribed");
            this.radioButtonUnsubscribed.ForeColor = System.Drawing.Color.Black;
            this.radioButtonUnsubscribed.Name = "radioButtonUnsubscribed";
            this.radioButtonUnsubscribed.UseVisualStyleBackColor = true;
            // 
            // radioButtonSubscribed
            // 
            resources.ApplyResources(this.radioButtonSubscribed, "radioButtonSubscribed");
            this.radioButtonSubscribed.Checked = true;
            this.radioButtonSubscribed.ForeColor = System.Drawing.Color.Black;
            this.radioButtonSubscribed.Name = "radioButtonSubscribed";
            this.radioButtonSubscribed.TabStop = true;
            this.radioButtonSubscribed.UseVisualStyleBackColor = true;
            // 
            // radioButtonAllAddresses
            // 
            resources.ApplyResources(this.radioButtonAllAddresses, "radioButtonAllAddresses");
            this.radioButtonAllAddresses.ForeColor = System.Drawing.Color.Black;
            this.radioButtonAllAddresses.Name = "radioButtonAllAddresses";
            this.radioButtonAllAddresses.UseVisualStyleBackColor = true;
            // 
            // labelAppliedFilter
            // 
            resources.ApplyResources(this.labelAppliedFilter, "labelAppliedFilter");
            this.labelAppliedFilter.ForeColor = System.Drawing.Color.Black;
            this.labelAppliedFilter.Name = "labelAppliedFilter";
            // 
            // panelCenter
            // 
            resources.ApplyResources(this.panelCenter, "panelCenter");
            this.panelCenter.Controls.Add(this.labelExportContent);
            this.panelCenter.Controls.Add(this.comboBoxExportContent);
            this.panelCenter.Controls.Add(this.buttonCancel);
            this.panelCenter.Controls.Add(this.labelAppliedFilter);
            this.panelCenter.Controls.Add(this.buttonExport);
            this.panelCenter.Controls.Add(this.radioButtonAllAddresses);
            this.panelCenter.Controls.Add(this.labelList);
            this.panelCenter.Controls.Add(this.radioButtonSubscribed);
            this.panelCenter.Controls.Add(this.labelListValue);
            this.panelCenter.Controls.Add(this.radioButtonUnsubscribed);
            this.panelCenter.Controls.Add(this.checkBoxFilter);
            this.panelCenter.Controls.Add(this.labelTypeOfAddress);
            this.panelCenter.Name = "panelCenter";
            // 
            // labelExportContent
            // 
            resources.ApplyResources(this.labelExportContent, "labelExportContent");
            this.labelExportContent.ForeColor = System.Drawing.Color.Black;
            this.labelExportContent.Name = "labelExportContent";
            // 
            // comboBoxExportContent
            // 
            resources.ApplyResources(this.comboBoxExportContent, "comboBoxExportContent");
            this.comboBoxExportContent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExportContent.ForeColor = System.Drawing.Color.Black;
            this.comboBoxExportContent.FormattingEnabled = true;
            this.comboBoxExportContent.Items.AddRange(new object[] {
            resources.GetString("comboBoxExportContent.Items"),
            resources.GetString("comboBoxExportContent.Items1")});
            this.comboBoxExportContent.Name = "comboBoxExportContent";
            // 
            // FormExport
            // 
            this.AcceptButton = this.buttonExport;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panelCenter);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "FormExport";
            this.TransparencyKey = System.Drawing.Color.White;
            this.ShowFormFirst_IForm += new I_Form.ShowFormFirstFormHandler(this.FormExport_ShowFormFirst_IForm);
            this.Load += new System.EventHandler(this.FormExport_Load);
            this.Resize += new System.EventHandler(this.FormExport_Resize);
            this.panelCenter.ResumeLayout(false);
            this.panelCenter.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonExport;
        private System.Windows.Forms.Label labelList;
        private System.Windows.Forms.Label labelListValue;
        private System.Windows.Forms.CheckBox checkBoxFilter;
        private System.Windows.Forms.Label labelTypeOfAddress;
        private System.Windows.Forms.RadioButton radioButtonUnsubscribed;
        private System.Windows.Forms.RadioButton radioButtonSubscribed;
        private System.Windows.Forms.RadioButton radioButtonAllAddresses;
        private System.Windows.Forms.Label labelAppliedFilter;
        private System.Windows.Forms.Panel panelCenter;
        private System.Windows.Forms.ComboBox comboBoxExportContent;
        private System.Windows.Forms.Label labelExportContent;
    }
}
