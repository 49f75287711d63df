/*
 * Shows a panel with three text boxes and Save and Cancel buttons, kept centered when the form is
 * built and on every resize. Both button handlers only call I_FormUtils.CloseForm. The buttons' OK
 * and Cancel DialogResult values, with AcceptButton and CancelButton, tie them to Enter and
 * Escape.
 */
using System;
using System.Windows.Forms;

namespace TalsaNix
{
    public class FormPassword : I_Form
    {
        public FormPassword()
        {
            InitializeComponent();
            // Must follow InitializeComponent, since it reads the panel size loaded from
            // resources.
            SetPanelPosition();
            I_FormUtils.SetColorLineOnControl(this, panelPassword);
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            I_FormUtils.CloseForm(this);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            I_FormUtils.CloseForm(this);
        }

        #region Window Events

        private void SetPanelPosition()
        {
            // Centers by integer halves, then raises the panel 40 pixels; a 600x400 form with a
            // 300x200 panel gives (150, 60).
            int panelxpos = this.Width / 2 - panelPassword.Width / 2;
            int panelypos = this.Height / 2 - panelPassword.Height / 2 - 40;
            panelPassword.Location = new System.Drawing.Point(panelxpos, panelypos);
        }

        private void FormPassword_Resize(object sender, EventArgs e)
        {
            SetPanelPosition();
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPassword));
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.textBoxOldPassword = new System.Windows.Forms.TextBox();
            this.textBoxNewPassword = new System.Windows.Forms.TextBox();
            this.textBoxReNewPassword = new System.Windows.Forms.TextBox();
            this.labelReNewPassword = new System.Windows.Forms.Label();
            this.panelPassword = new System.Windows.Forms.Panel();
            this.labelOldPassword = new System.Windows.Forms.Label();
            this.labelNewPassword = new System.Windows.Forms.Label();
            this.panelPassword.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonSave
            // 
            resources.ApplyResources(this.buttonSave, "buttonSave");
            this.buttonSave.BackColor = System.Drawing.Color.DarkGray;
            this.buttonSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonSave.ForeColor = System.Drawing.Color.Black;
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
            this.buttonCancel.ForeColor = System.Drawing.Color.Black;
            this.buttonCancel.Image = global::TalsaNix.Properties.Resources.CancelW20;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // textBoxOldPassword
            // 
            resources.ApplyResources(this.textBoxOldPassword, "textBoxOldPassword");
            this.textBoxOldPassword.Name = "textBoxOldPassword";
            // 
            // textBoxNewPassword
            // 
            resources.ApplyResources(this.textBoxNewPassword, "textBoxNewPassword");
            this.textBoxNewPassword.Name = "textBoxNewPassword";
            // 
            // textBoxReNewPassword
            // 
            resources.ApplyResources(this.textBoxReNewPassword, "textBoxReNewPassword");
            this.textBoxReNewPassword.Name = "textBoxReNewPassword";
            // 
            // labelReNewPassword
            // 
            resources.ApplyResources(this.labelReNewPassword, "labelReNewPassword");
            this.labelReNewPassword.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelReNewPassword.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelReNewPassword.ForeColor = System.Drawing.Color.Black;
            this.labelReNewPassword.Name = "labelReNewPassword";
            // 
            // panelPassword
            // 
            resources.ApplyResources(this.panelPassword, "panelPassword");
            this.panelPassword.Controls.Add(this.textBoxOldPassword);
            this.panelPassword.Controls.Add(this.textBoxNewPassword);
            this.panelPassword.Controls.Add(this.textBoxReNewPassword);
            this.panelPassword.Controls.Add(this.labelOldPassword);
            this.panelPassword.Controls.Add(this.labelNewPassword);
            this.panelPassword.Controls.Add(this.labelReNewPassword);
            this.panelPassword.Controls.Add(this.buttonSave);
            this.panelPassword.Controls.Add(this.buttonCancel);
            this.panelPassword.Name = "panelPassword";
            // 
            // labelOldPassword
            // 
            resources.ApplyResources(this.labelOldPassword, "labelOldPassword");
            this.labelOldPassword.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelOldPassword.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelOldPassword.ForeColor = System.Drawing.Color.Black;
            this.labelOldPassword.Name = "labelOldPassword";
            // 
            // labelNewPassword
            // 
            resources.ApplyResources(this.labelNewPassword, "labelNewPassword");
            this.labelNewPassword.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelNewPassword.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelNewPassword.ForeColor = System.Drawing.Color.Black;
            this.labelNewPassword.Name = "labelNewPassword";
            // 
            // FormPassword
            // 
            this.AcceptButton = this.buttonSave;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panelPassword);
            this.Name = "FormPassword";
            this.Resize += new System.EventHandler(this.FormPassword_Resize);
            this.panelPassword.ResumeLayout(false);
            this.panelPassword.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.TextBox textBoxOldPassword;
        private System.Windows.Forms.TextBox textBoxNewPassword;
        private System.Windows.Forms.TextBox textBoxReNewPassword;
        private System.Windows.Forms.Label labelReNewPassword;
        private System.Windows.Forms.Panel panelPassword;
        private System.Windows.Forms.Label labelOldPassword;
        private System.Windows.Forms.Label labelNewPassword;

        #endregion
    }
}
