using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace HtmlEditorClassLibrary
{
    public partial class C_HtmlEditor : UserControl
    {
#region Class Members
        public System.Windows.Forms.WebBrowser webBrowserEditor;
        private System.Windows.Forms.ToolStripMenuItem editHtmlSourceToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        public System.Windows.Forms.FlowLayoutPanel flowLayoutPanelButtons;
        public System.Windows.Forms.Panel panelWebBrowser;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.ColorDialog colorDialogBack;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorStandard;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemStandard;
        public System.Windows.Forms.ToolStrip toolStripButtons;
        public System.Windows.Forms.ToolStripButton toolStripButtonCut;
        public System.Windows.Forms.ToolStripButton toolStripButtonCopy;
        public System.Windows.Forms.ToolStripButton toolStripButtonPaste;
        public System.Windows.Forms.ToolStripButton toolStripButtonBold;
        public System.Windows.Forms.ToolStripButton toolStripButtonItalic;
        public System.Windows.Forms.ToolStripButton toolStripButtonUnderline;
        public System.Windows.Forms.ToolStripButton toolStripButtonPrint;
        public System.Windows.Forms.ToolStripButton toolStripButtonFontColor;
        public System.Windows.Forms.ToolStripComboBox toolStripComboBoxFont;
        public System.Windows.Forms.ToolStripComboBox toolStripComboBoxFontSize;
        public System.Windows.Forms.ToolStripButton toolStripButtonBackColor;
        public System.Windows.Forms.ToolStripButton toolStripButtonJustifyLeft;
        public System.Windows.Forms.ToolStripButton toolStripButtonJustifyCenter;
        public System.Windows.Forms.ToolStripButton toolStripButtonJustifyRight;
        public System.Windows.Forms.ToolStripButton toolStripButtonOrderedList;
        public System.Windows.Forms.ToolStripButton toolStripButtonUnorderedList;
        public System.Windows.Forms.ToolStripButton toolStripButtonLink;
        public System.Windows.Forms.ToolStripButton toolStripButtonUnlink;
        private System.Windows.Forms.Timer timerOriginalText;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPrint;
        public System.Windows.Forms.ToolTip toolTip;
        public System.Windows.Forms.ContextMenuStrip contextMenuStripMessage;
        private System.Windows.Forms.ToolStripMenuItem insertImageToolStripMenuItem;
        private System.ComponentModel.IContainer components;
        #endregion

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(C_HtmlEditor));
            this.webBrowserEditor = new System.Windows.Forms.WebBrowser();
            this.contextMenuStripMessage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.insertImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.editHtmlSourceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorStandard = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemStandard = new System.Windows.Forms.ToolStripMenuItem();
            this.flowLayoutPanelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.panelWebBrowser = new System.Windows.Forms.Panel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.toolStripButtons = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonCut = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCopy = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPaste = new System.Windows.Forms.ToolStripButton();
            this.toolStripComboBoxFont = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripComboBoxFontSize = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButtonBold = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonItalic = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUnderline = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFontColor = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonBackColor = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonJustifyLeft = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonJustifyCenter = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonJustifyRight = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonOrderedList = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUnorderedList = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLink = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUnlink = new System.Windows.Forms.ToolStripButton();
            toolstripInsertImage = new ToolStripButton();
            this.toolStripButtonPrint = new System.Windows.Forms.ToolStripButton();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.colorDialogBack = new System.Windows.Forms.ColorDialog();
            this.timerOriginalText = new System.Windows.Forms.Timer(this.components);
            this.openFileDialogImage = new OpenFileDialog();
            this.contextMenuStripMessage.SuspendLayout();
            this.panelWebBrowser.SuspendLayout();
            this.toolStripButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // webBrowserEditor
            // 
            this.webBrowserEditor.AllowNavigation = false;
            this.webBrowserEditor.ContextMenuStrip = this.contextMenuStripMessage;
            resources.ApplyResources(this.webBrowserEditor, "webBrowserEditor");
            this.webBrowserEditor.IsWebBrowserContextMenuEnabled = false;
            this.webBrowserEditor.Name = "webBrowserEditor";
            this.webBrowserEditor.ScriptErrorsSuppressed = true;
            this.webBrowserEditor.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowserEditor_DocumentCompleted);
            this.webBrowserEditor.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.webBrowserEditor_Navigated);
            this.webBrowserEditor.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowserEditor_Navigating);
            this.webBrowserEditor.NewWindow += new System.ComponentModel.CancelEventHandler(this.webBrowserEditor_NewWindow);
            this.webBrowserEditor.ProgressChanged += new System.Windows.Forms.WebBrowserProgressChangedEventHandler(this.webBrowserEditor_ProgressChanged);
            this.webBrowserEditor.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.webBrowserEditor_PreviewKeyDown);
            this.webBrowserEditor.Validated += new System.EventHandler(this.webBrowserEditor_Validated);
            // 
            // contextMenuStripMessage
            // 
            this.contextMenuStripMessage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insertImageToolStripMenuItem,
            this.toolStripMenuItemPrint,
            this.editHtmlSourceToolStripMenuItem,
            this.toolStripSeparator6,
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripMenuItemPaste,
            this.toolStripSeparator7,
            this.toolStripMenuItem4,
            this.toolStripSeparatorStandard,
            this.toolStripMenuItemStandard});
            this.contextMenuStripMessage.Name = "contextMenuStripMessage";
            resources.ApplyResources(this.contextMenuStripMessage, "contextMenuStripMessage");
            // 
            // insertImageToolStripMenuItem
            // 
            this.insertImageToolStripMenuItem.Name = "insertImageToolStripMenuItem";
            resources.ApplyResources(this.insertImageToolStripMenuItem, "insertImageToolStripMenuItem");
            this.insertImageToolStripMenuItem.Click += new System.EventHandler(this.insertImageToolStripMenuItem_Click);
            // 
            // toolStripMenuItemPrint
            // 
            this.toolStripMenuItemPrint.Name = "toolStripMenuItemPrint";
            resources.ApplyResources(this.toolStripMenuItemPrint, "toolStripMenuItemPrint");
            this.toolStripMenuItemPrint.Click += new System.EventHandler(this.toolStripMenuItemPrint_Click);
            // 
            // editHtmlSourceToolStripMenuItem
            // 
            this.editHtmlSourceToolStripMenuItem.Name = "editHtmlSourceToolStripMenuItem";
            resources.ApplyResources(this.editHtmlSourceToolStripMenuItem, "editHtmlSourceToolStripMenuItem");
            this.editHtmlSourceToolStripMenuItem.Click += new System.EventHandler(this.editHtmlSourceToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // toolStripMenuItem1
            // 
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripMenuItemPaste
            // 
            resources.ApplyResources(this.toolStripMenuItemPaste, "toolStripMenuItemPaste");
            this.toolStripMenuItemPaste.Name = "toolStripMenuItemPaste";
            this.toolStripMenuItemPaste.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // toolStripSeparatorStandard
            // 
            this.toolStripSeparatorStandard.Name = "toolStripSeparatorStandard";
            resources.ApplyResources(this.toolStripSeparatorStandard, "toolStripSeparatorStandard");
            // 
            // toolStripMenuItemStandard
            // 
            this.toolStripMenuItemStandard.CheckOnClick = true;
            this.toolStripMenuItemStandard.Name = "toolStripMenuItemStandard";
            resources.ApplyResources(this.toolStripMenuItemStandard, "toolStripMenuItemStandard");
            this.toolStripMenuItemStandard.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // flowLayoutPanelButtons
            // 
            resources.ApplyResources(this.flowLayoutPanelButtons, "flowLayoutPanelButtons");
            this.flowLayoutPanelButtons.Name = "flowLayoutPanelButtons";
            // 
            // panelWebBrowser
            // 
            this.panelWebBrowser.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelWebBrowser.Controls.Add(this.webBrowserEditor);
            resources.ApplyResources(this.panelWebBrowser, "panelWebBrowser");
            this.panelWebBrowser.Name = "panelWebBrowser";
            // 
            // toolStripButtons
            // 
            this.toolStripButtons.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripButtons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonCut,
            this.toolStripButtonCopy,
            this.toolStripButtonPaste,
            this.toolStripComboBoxFont,
            this.toolStripComboBoxFontSize,
            this.toolStripButtonBold,
            this.toolStripButtonItalic,
            this.toolStripButtonUnderline,
            this.toolStripButtonFontColor,
            this.toolStripButtonBackColor,
            this.toolStripButtonJustifyLeft,
            this.toolStripButtonJustifyCenter,
            this.toolStripButtonJustifyRight,
            this.toolStripButtonOrderedList,
            this.toolStripButtonUnorderedList,
            this.toolStripButtonLink,
            this.toolStripButtonUnlink,
            this.toolstripInsertImage,
            this.toolStripButtonPrint});
            this.toolStripButtons.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            resources.ApplyResources(this.toolStripButtons, "toolStripButtons");
            this.toolStripButtons.Name = "toolStripButtons";
            this.toolStripButtons.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStripButtons.TabStop = true;
            // 
            // toolStripButtonCut
            // 
            this.toolStripButtonCut.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonCut, "toolStripButtonCut");
            this.toolStripButtonCut.Name = "toolStripButtonCut";
            this.toolStripButtonCut.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButtonCopy
            // 
            this.toolStripButtonCopy.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonCopy, "toolStripButtonCopy");
            this.toolStripButtonCopy.Name = "toolStripButtonCopy";
            this.toolStripButtonCopy.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButtonPaste
            // 
            this.toolStripButtonPaste.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonPaste, "toolStripButtonPaste");
            this.toolStripButtonPaste.Name = "toolStripButtonPaste";
            this.toolStripButtonPaste.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripComboBoxFont
            // 
            resources.ApplyResources(this.toolStripComboBoxFont, "toolStripComboBoxFont");
            this.toolStripComboBoxFont.DropDownStyle = ComboBoxStyle.DropDownList;
            this.toolStripComboBoxFont.DropDownWidth = 240;
            this.toolStripComboBoxFont.Name = "toolStripComboBoxFont";
            this.toolStripComboBoxFont.Sorted = true;
            this.toolStripComboBoxFont.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxFonts_SelectedIndexChanged);
            this.toolStripComboBoxFont.Click += new System.EventHandler(this.toolStripComboBoxFonts_Click);
            // 
            // toolStripComboBoxFontSize
            // 
            resources.ApplyResources(this.toolStripComboBoxFontSize, "toolStripComboBoxFontSize");
            this.toolStripComboBoxFontSize.DropDownStyle = ComboBoxStyle.DropDownList;
            this.toolStripComboBoxFontSize.DropDownWidth = 40;
            this.toolStripComboBoxFontSize.Name = "toolStripComboBoxFontSize";
            this.toolStripComboBoxFontSize.Sorted = true;
            this.toolStripComboBoxFontSize.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxFontSize_SelectedIndexChanged);
            // 
            // toolStripButtonBold
            // 
            this.toolStripButtonBold.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonBold, "toolStripButtonBold");
            this.toolStripButtonBold.Name = "toolStripButtonBold";
            this.toolStripButtonBold.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripButtonItalic
            // 
            this.toolStripButtonItalic.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonItalic, "toolStripButtonItalic");
            this.toolStripButtonItalic.Name = "toolStripButtonItalic";
            this.toolStripButtonItalic.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // toolStripButtonUnderline
            // 
            this.toolStripButtonUnderline.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUnderline.Image = global::HtmlEditorClassLibrary.Properties.Resources.Underline;
            resources.ApplyResources(this.toolStripButtonUnderline, "toolStripButtonUnderline");
            this.toolStripButtonUnderline.Name = "toolStripButtonUnderline";
            this.toolStripButtonUnderline.Click += new System.EventHandler(this.toolStripButton6_Click);
            // 
            // toolStripButtonFontColor
            // 
            this.toolStripButtonFontColor.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonFontColor, "toolStripButtonFontColor");
            this.toolStripButtonFontColor.Name = "toolStripButtonFontColor";
            this.toolStripButtonFontColor.Click += new System.EventHandler(this.toolStripButton7_Click);
            // 
            // toolStripButtonBackColor
            // 
            this.toolStripButtonBackColor.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonBackColor, "toolStripButtonBackColor");
            this.toolStripButtonBackColor.Name = "toolStripButtonBackColor";
            this.toolStripButtonBackColor.Click += new System.EventHandler(this.toolStripButton9_Click);
            // 
            // toolStripButtonJustifyLeft
            // 
            this.toolStripButtonJustifyLeft.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonJustifyLeft, "toolStripButtonJustifyLeft");
            this.toolStripButtonJustifyLeft.Name = "toolStripButtonJustifyLeft";
            this.toolStripButtonJustifyLeft.Click += new System.EventHandler(this.toolStripButton7_Click_1);
            // 
            // toolStripButtonJustifyCenter
            // 
            this.toolStripButtonJustifyCenter.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonJustifyCenter, "toolStripButtonJustifyCenter");
            this.toolStripButtonJustifyCenter.Name = "toolStripButtonJustifyCenter";
            this.toolStripButtonJustifyCenter.Click += new System.EventHandler(this.toolStripButton10_Click);
            // 
            // toolStripButtonJustifyRight
            // 
            this.toolStripButtonJustifyRight.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonJustifyRight, "toolStripButtonJustifyRight");
            this.toolStripButtonJustifyRight.Name = "toolStripButtonJustifyRight";
            this.toolStripButtonJustifyRight.Click += new System.EventHandler(this.toolStripButton11_Click);
            // 
            // toolStripButtonOrderedList
            // 
            this.toolStripButtonOrderedList.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonOrderedList, "toolStripButtonOrderedList");
            this.toolStripButtonOrderedList.Name = "toolStripButtonOrderedList";
            this.toolStripButtonOrderedList.Click += new System.EventHandler(this.toolStripButton12_Click);
            // 
            // toolStripButtonUnorderedList
            // 
            this.toolStripButtonUnorderedList.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonUnorderedList, "toolStripButtonUnorderedList");
            this.toolStripButtonUnorderedList.Name = "toolStripButtonUnorderedList";
            this.toolStripButtonUnorderedList.Click += new System.EventHandler(this.toolStripButton13_Click);
            // 
            // toolStripButtonLink
            // 
            this.toolStripButtonLink.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonLink, "toolStripButtonLink");
            this.toolStripButtonLink.Name = "toolStripButtonLink";
            this.toolStripButtonLink.Click += new System.EventHandler(this.toolStripButton14_Click);
            // 
            // toolStripButtonUnlink
            // 
            this.toolStripButtonUnlink.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonUnlink, "toolStripButtonUnlink");
            this.toolStripButtonUnlink.Name = "toolStripButtonUnlink";
            this.toolStripButtonUnlink.Click += new System.EventHandler(this.toolStripButton15_Click);
            // insert Image
            this.toolstripInsertImage.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolstripInsertImage.Image = (Image)Properties.Resources.ToolbarImage;
            resources.ApplyResources(this.toolstripInsertImage, "toolstripInsertImage");
            this.toolstripInsertImage.Name = "toolstripInsertImage";
            this.toolstripInsertImage.Tag = HTML_COMMAND_INSERT_IMAGE;
            this.toolstripInsertImage.Click += new System.EventHandler(this.toolstripInsertImage_Click);
            // 
            // toolStripButtonPrint
            // 
            this.toolStripButtonPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonPrint, "toolStripButtonPrint");
            this.toolStripButtonPrint.Name = "toolStripButtonPrint";
            this.toolStripButtonPrint.Click += new System.EventHandler(this.toolStripButton8_Click);
            // 
            // timerOriginalText
            this.timerOriginalText.Tick += new System.EventHandler(this.timerOriginalText_Tick);
            // 
            // openFileDialogImage
            // 
            resources.ApplyResources(this.openFileDialogImage, "openFileDialogImage");
            // 
            // HtmlEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelWebBrowser);
            this.Controls.Add(this.flowLayoutPanelButtons);
            this.Controls.Add(this.toolStripButtons);
            this.Name = "C_HtmlEditor";
            this.contextMenuStripMessage.ResumeLayout(false);
            this.panelWebBrowser.ResumeLayout(false);
            this.toolStripButtons.ResumeLayout(false);
            this.toolStripButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
