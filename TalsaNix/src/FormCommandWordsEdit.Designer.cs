namespace TalsaNix
{
    partial class FormCommandWordsEdit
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

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCommandWordsEdit));
            this.panelWordSettings = new System.Windows.Forms.Panel();
            this.labelExample = new System.Windows.Forms.Label();
            this.labelWordCaption = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.labelWordBegin = new System.Windows.Forms.Label();
            this.panelWordEnd = new System.Windows.Forms.Panel();
            this.textBoxWordEnd = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxWordBegin = new System.Windows.Forms.TextBox();
            this.comboBoxWordType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxWordCommand = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxSubscriberList = new System.Windows.Forms.ComboBox();
            this.labelAddresslistCaption = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxWordFormat = new System.Windows.Forms.TextBox();
            this.panelWordSettings.SuspendLayout();
            this.panelWordEnd.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelWordSettings
            // 
            resources.ApplyResources(this.panelWordSettings, "panelWordSettings");
            this.panelWordSettings.Controls.Add(this.labelExample);
            this.panelWordSettings.Controls.Add(this.labelWordCaption);
            this.panelWordSettings.Controls.Add(this.buttonCancel);
            this.panelWordSettings.Controls.Add(this.buttonSave);
            this.panelWordSettings.Controls.Add(this.label6);
            this.panelWordSettings.Controls.Add(this.labelWordBegin);
            this.panelWordSettings.Controls.Add(this.panelWordEnd);
            this.panelWordSettings.Controls.Add(this.textBoxWordBegin);
            this.panelWordSettings.Controls.Add(this.comboBoxWordType);
            this.panelWordSettings.Controls.Add(this.label4);
            this.panelWordSettings.Controls.Add(this.comboBoxWordCommand);
            this.panelWordSettings.Controls.Add(this.label5);
            this.panelWordSettings.Controls.Add(this.comboBoxSubscriberList);
            this.panelWordSettings.Controls.Add(this.labelAddresslistCaption);
            this.panelWordSettings.Controls.Add(this.label3);
            this.panelWordSettings.Controls.Add(this.textBoxWordFormat);
            this.panelWordSettings.Name = "panelWordSettings";
            // 
            // labelExample
            // 
            resources.ApplyResources(this.labelExample, "labelExample");
            this.labelExample.ForeColor = System.Drawing.Color.Gray;
            this.labelExample.Name = "labelExample";
            // 
            // labelWordCaption
            // 
            resources.ApplyResources(this.labelWordCaption, "labelWordCaption");
            this.labelWordCaption.ForeColor = System.Drawing.Color.Black;
            this.labelWordCaption.Name = "labelWordCaption";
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
            // buttonSave
            // 
            resources.ApplyResources(this.buttonSave, "buttonSave");
            this.buttonSave.BackColor = System.Drawing.Color.DarkGray;
            this.buttonSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonSave.ForeColor = System.Drawing.Color.White;
            this.buttonSave.Image = global::TalsaNix.Properties.Resources.OKW20;
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.UseVisualStyleBackColor = false;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Name = "label6";
            // 
            // labelWordBegin
            // 
            resources.ApplyResources(this.labelWordBegin, "labelWordBegin");
            this.labelWordBegin.ForeColor = System.Drawing.Color.Black;
            this.labelWordBegin.Name = "labelWordBegin";
            // 
            // panelWordEnd
            // 
            resources.ApplyResources(this.panelWordEnd, "panelWordEnd");
            this.panelWordEnd.Controls.Add(this.textBoxWordEnd);
            this.panelWordEnd.Controls.Add(this.label7);
            this.panelWordEnd.Name = "panelWordEnd";
            // 
            // textBoxWordEnd
            // 
            resources.ApplyResources(this.textBoxWordEnd, "textBoxWordEnd");
            this.textBoxWordEnd.Name = "textBoxWordEnd";
            this.textBoxWordEnd.TextChanged += new System.EventHandler(this.textBoxWordBegin_TextChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Name = "label7";
            // 
            // textBoxWordBegin
            // 
            resources.ApplyResources(this.textBoxWordBegin, "textBoxWordBegin");
            this.textBoxWordBegin.Name = "textBoxWordBegin";
            this.textBoxWordBegin.TextChanged += new System.EventHandler(this.textBoxWordBegin_TextChanged);
            // 
            // comboBoxWordType
            // 
            resources.ApplyResources(this.comboBoxWordType, "comboBoxWordType");
            this.comboBoxWordType.BackColor = System.Drawing.Color.White;
            this.comboBoxWordType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWordType.DropDownWidth = 240;
            this.comboBoxWordType.ForeColor = System.Drawing.Color.Black;
            this.comboBoxWordType.FormattingEnabled = true;
            this.comboBoxWordType.Items.AddRange(new object[] {
            resources.GetString("comboBoxWordType.Items"),
            resources.GetString("comboBoxWordType.Items1")});
            this.comboBoxWordType.Name = "comboBoxWordType";
            this.comboBoxWordType.SelectedIndexChanged += new System.EventHandler(this.comboBoxWordType_SelectedIndexChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Name = "label4";
            // 
            // comboBoxWordCommand
            // 
            resources.ApplyResources(this.comboBoxWordCommand, "comboBoxWordCommand");
            this.comboBoxWordCommand.BackColor = System.Drawing.Color.White;
            this.comboBoxWordCommand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWordCommand.ForeColor = System.Drawing.Color.Black;
            this.comboBoxWordCommand.FormattingEnabled = true;
            this.comboBoxWordCommand.Name = "comboBoxWordCommand";
            this.comboBoxWordCommand.SelectedIndexChanged += new System.EventHandler(this.comboBoxWordCommand_SelectedIndexChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Name = "label5";
            // 
            // comboBoxSubscriberList
            // 
            resources.ApplyResources(this.comboBoxSubscriberList, "comboBoxSubscriberList");
            this.comboBoxSubscriberList.BackColor = System.Drawing.Color.White;
            this.comboBoxSubscriberList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSubscriberList.ForeColor = System.Drawing.Color.Black;
            this.comboBoxSubscriberList.FormattingEnabled = true;
            this.comboBoxSubscriberList.Name = "comboBoxSubscriberList";
            // 
            // labelAddresslistCaption
            // 
            resources.ApplyResources(this.labelAddresslistCaption, "labelAddresslistCaption");
            this.labelAddresslistCaption.ForeColor = System.Drawing.Color.Black;
            this.labelAddresslistCaption.Name = "labelAddresslistCaption";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            // 
            // textBoxWordFormat
            // 
            resources.ApplyResources(this.textBoxWordFormat, "textBoxWordFormat");
            this.textBoxWordFormat.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBoxWordFormat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxWordFormat.ForeColor = System.Drawing.Color.Black;
            this.textBoxWordFormat.Name = "textBoxWordFormat";
            this.textBoxWordFormat.ReadOnly = true;
            // 
            // FormCommandWordsEdit
            // 
            this.AcceptButton = this.buttonSave;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panelWordSettings);
            this.Name = "FormCommandWordsEdit";
            this.ShowFormFirst_IForm += new TalsaNix.I_Form.ShowFormFirstFormHandler(this.FormCommandWordsEdit_ShowFormFirst_IForm);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCommandWordsEdit_FormClosing);
            this.Resize += new System.EventHandler(this.FormCommandWordsEdit_Resize);
            this.panelWordSettings.ResumeLayout(false);
            this.panelWordSettings.PerformLayout();
            this.panelWordEnd.ResumeLayout(false);
            this.panelWordEnd.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelWordSettings;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panelWordEnd;
        private System.Windows.Forms.TextBox textBoxWordEnd;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxWordBegin;
        private System.Windows.Forms.Label labelWordBegin;
        private System.Windows.Forms.ComboBox comboBoxWordType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxWordCommand;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBoxSubscriberList;
        private System.Windows.Forms.Label labelAddresslistCaption;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxWordFormat;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Label labelWordCaption;
        private System.Windows.Forms.Label labelExample;
    }
}
