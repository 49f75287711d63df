namespace TalsaNix
{
  partial class FormWebPageGenerator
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWebPageGenerator));
      this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
      this.TabControlWPGenerator = new EasyEmailClient.C_TabControl(this.components);
      this.tabPageSubscribe = new System.Windows.Forms.TabPage();
      this.label1 = new System.Windows.Forms.Label();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.comboBoxWebPageType = new System.Windows.Forms.ComboBox();
      this.label7 = new System.Windows.Forms.Label();
      this.comboBoxContentType = new System.Windows.Forms.ComboBox();
      this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
      this.labelContentType = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.tabPageUnsubscribe = new System.Windows.Forms.TabPage();
      this.label3 = new System.Windows.Forms.Label();
      this.groupBoxColor = new System.Windows.Forms.GroupBox();
      this.textBoxBackColor = new System.Windows.Forms.TextBox();
      this.textBoxFontColor = new System.Windows.Forms.TextBox();
      this.labelColorFont = new System.Windows.Forms.Label();
      this.labelColorBack = new System.Windows.Forms.Label();
      this.buttonFontColor = new System.Windows.Forms.Button();
      this.panelFontColor = new System.Windows.Forms.Panel();
      this.buttonBackGroundColor = new System.Windows.Forms.Button();
      this.panelBackgroudColor = new System.Windows.Forms.Panel();
      this.groupBoxResult = new System.Windows.Forms.GroupBox();
      this.textBox_resultIncorrectEmail = new System.Windows.Forms.TextBox();
      this.label_resultIncorrectEmail = new System.Windows.Forms.Label();
      this.textBox_resultEmptyEmail = new System.Windows.Forms.TextBox();
      this.textBox_resultSuccess = new System.Windows.Forms.TextBox();
      this.label_resulSuccess = new System.Windows.Forms.Label();
      this.label_resultEmptyEmail = new System.Windows.Forms.Label();
      this.groupBoxPage = new System.Windows.Forms.GroupBox();
      this.textBox_SubmitText = new System.Windows.Forms.TextBox();
      this.label_SubmitText = new System.Windows.Forms.Label();
      this.textBox_pageDescription = new System.Windows.Forms.TextBox();
      this.label_pageDescription = new System.Windows.Forms.Label();
      this.textBox_pageLogoURL = new System.Windows.Forms.TextBox();
      this.textBox_pageTitle = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.groupBoxBack = new System.Windows.Forms.GroupBox();
      this.label_backURL = new System.Windows.Forms.Label();
      this.label_backText = new System.Windows.Forms.Label();
      this.textBox_backURL = new System.Windows.Forms.TextBox();
      this.textBox_backText = new System.Windows.Forms.TextBox();
      this.tabPage1 = new System.Windows.Forms.TabPage();
      this.label6 = new System.Windows.Forms.Label();
      this.groupBoxConfirmation = new System.Windows.Forms.GroupBox();
      this.labelURLExample2 = new System.Windows.Forms.Label();
      this.labelURLExample = new System.Windows.Forms.Label();
      this.checkBoxAppendUnsURL = new System.Windows.Forms.CheckBox();
      this.textBox_unsubscribeURL = new System.Windows.Forms.TextBox();
      this.label_unsubscribeURL = new System.Windows.Forms.Label();
      this.textBox_confirmationMessageBody = new System.Windows.Forms.TextBox();
      this.label_confirmationMessageBody = new System.Windows.Forms.Label();
      this.textBox_confirmationSubject = new System.Windows.Forms.TextBox();
      this.textBox_confirmationFromAddress = new System.Windows.Forms.TextBox();
      this.label_confirmationFromAddress = new System.Windows.Forms.Label();
      this.label_confirmationSubject = new System.Windows.Forms.Label();
      this.groupBoxIncomingEmail = new System.Windows.Forms.GroupBox();
      this.textBox_recipientSubject = new System.Windows.Forms.TextBox();
      this.textBox_recipientAddress = new System.Windows.Forms.TextBox();
      this.label_recipientAddress = new System.Windows.Forms.Label();
      this.label_recipientSubject = new System.Windows.Forms.Label();
      this.tabPageInstruction = new System.Windows.Forms.TabPage();
      this.buttonOpenFolder = new System.Windows.Forms.Button();
      this.label9 = new System.Windows.Forms.Label();
      this.label8 = new System.Windows.Forms.Label();
      this.textBoxCreatedFiles = new System.Windows.Forms.TextBox();
      this.colorDialog1 = new System.Windows.Forms.ColorDialog();
      this.buttonNext = new System.Windows.Forms.Button();
      this.buttonCreatePage = new System.Windows.Forms.Button();
      this.buttonClose = new System.Windows.Forms.Button();
      this.buttonBack = new System.Windows.Forms.Button();
      this.TabControlWPGenerator.SuspendLayout();
      this.tabPageSubscribe.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.tabPageUnsubscribe.SuspendLayout();
      this.groupBoxColor.SuspendLayout();
      this.groupBoxResult.SuspendLayout();
      this.groupBoxPage.SuspendLayout();
      this.groupBoxBack.SuspendLayout();
      this.tabPage1.SuspendLayout();
      this.groupBoxConfirmation.SuspendLayout();
      this.groupBoxIncomingEmail.SuspendLayout();
      this.tabPageInstruction.SuspendLayout();
      this.SuspendLayout();
      // 
      // saveFileDialog
      // 
      resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
      // 
      // TabControlWPGenerator
      // 
      resources.ApplyResources(this.TabControlWPGenerator, "TabControlWPGenerator");
      this.TabControlWPGenerator.Controls.Add(this.tabPageSubscribe);
      this.TabControlWPGenerator.Controls.Add(this.tabPageUnsubscribe);
      this.TabControlWPGenerator.Controls.Add(this.tabPage1);
      this.TabControlWPGenerator.Controls.Add(this.tabPageInstruction);
      this.TabControlWPGenerator.EnableTabCaptions = true;
      this.TabControlWPGenerator.Name = "TabControlWPGenerator";
      this.TabControlWPGenerator.OrderIndexOfSelectedPage = 3;
      this.TabControlWPGenerator.SelectedIndex = 0;
      this.TabControlWPGenerator.SelectedIndexChanged += new System.EventHandler(this.TabControlWPGenerator_SelectedIndexChanged);
      // 
      // tabPageSubscribe
      // 
      resources.ApplyResources(this.tabPageSubscribe, "tabPageSubscribe");
      this.tabPageSubscribe.BackColor = System.Drawing.Color.WhiteSmoke;
      this.tabPageSubscribe.Controls.Add(this.label1);
      this.tabPageSubscribe.Controls.Add(this.groupBox1);
      this.tabPageSubscribe.Name = "tabPageSubscribe";
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.ForeColor = System.Drawing.Color.Black;
      this.label1.Name = "label1";
      // 
      // groupBox1
      // 
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.Controls.Add(this.comboBoxWebPageType);
      this.groupBox1.Controls.Add(this.label7);
      this.groupBox1.Controls.Add(this.comboBoxContentType);
      this.groupBox1.Controls.Add(this.comboBoxLanguage);
      this.groupBox1.Controls.Add(this.labelContentType);
      this.groupBox1.Controls.Add(this.label5);
      this.groupBox1.ForeColor = System.Drawing.Color.Black;
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      // 
      // comboBoxWebPageType
      // 
      resources.ApplyResources(this.comboBoxWebPageType, "comboBoxWebPageType");
      this.comboBoxWebPageType.BackColor = System.Drawing.Color.White;
      this.comboBoxWebPageType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxWebPageType.ForeColor = System.Drawing.Color.Black;
      this.comboBoxWebPageType.FormattingEnabled = true;
      this.comboBoxWebPageType.Name = "comboBoxWebPageType";
      this.comboBoxWebPageType.SelectedIndexChanged += new System.EventHandler(this.comboBoxWebPageType_SelectedIndexChanged);
      // 
      // label7
      // 
      resources.ApplyResources(this.label7, "label7");
      this.label7.ForeColor = System.Drawing.Color.Black;
      this.label7.Name = "label7";
      // 
      // comboBoxContentType
      // 
      resources.ApplyResources(this.comboBoxContentType, "comboBoxContentType");
      this.comboBoxContentType.BackColor = System.Drawing.Color.White;
      this.comboBoxContentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxContentType.ForeColor = System.Drawing.Color.Black;
      this.comboBoxContentType.FormattingEnabled = true;
      this.comboBoxContentType.Name = "comboBoxContentType";
      this.comboBoxContentType.SelectedIndexChanged += new System.EventHandler(this.comboBoxContentType_SelectedIndexChanged);
      // 
      // comboBoxLanguage
      // 
      resources.ApplyResources(this.comboBoxLanguage, "comboBoxLanguage");
      this.comboBoxLanguage.BackColor = System.Drawing.Color.White;
      this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxLanguage.ForeColor = System.Drawing.Color.Black;
      this.comboBoxLanguage.FormattingEnabled = true;
      this.comboBoxLanguage.Name = "comboBoxLanguage";
      this.comboBoxLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBoxLanguage_SelectedIndexChanged);
      // 
      // labelContentType
      // 
      resources.ApplyResources(this.labelContentType, "labelContentType");
      this.labelContentType.ForeColor = System.Drawing.Color.Black;
      this.labelContentType.Name = "labelContentType";
      // 
      // label5
      // 
      resources.ApplyResources(this.label5, "label5");
      this.label5.ForeColor = System.Drawing.Color.Black;
      this.label5.Name = "label5";
      // 
      // tabPageUnsubscribe
      // 
      resources.ApplyResources(this.tabPageUnsubscribe, "tabPageUnsubscribe");
      this.tabPageUnsubscribe.BackColor = System.Drawing.Color.WhiteSmoke;
      this.tabPageUnsubscribe.Controls.Add(this.label3);
      this.tabPageUnsubscribe.Controls.Add(this.groupBoxColor);
      this.tabPageUnsubscribe.Controls.Add(this.groupBoxResult);
      this.tabPageUnsubscribe.Controls.Add(this.groupBoxPage);
      this.tabPageUnsubscribe.Controls.Add(this.groupBoxBack);
      this.tabPageUnsubscribe.ForeColor = System.Drawing.Color.Black;
      this.tabPageUnsubscribe.Name = "tabPageUnsubscribe";
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.ForeColor = System.Drawing.Color.Black;
      this.label3.Name = "label3";
      // 
      // groupBoxColor
      // 
      resources.ApplyResources(this.groupBoxColor, "groupBoxColor");
      this.groupBoxColor.Controls.Add(this.textBoxBackColor);
      this.groupBoxColor.Controls.Add(this.textBoxFontColor);
      this.groupBoxColor.Controls.Add(this.labelColorFont);
      this.groupBoxColor.Controls.Add(this.labelColorBack);
      this.groupBoxColor.Controls.Add(this.buttonFontColor);
      this.groupBoxColor.Controls.Add(this.panelFontColor);
      this.groupBoxColor.Controls.Add(this.buttonBackGroundColor);
      this.groupBoxColor.Controls.Add(this.panelBackgroudColor);
      this.groupBoxColor.ForeColor = System.Drawing.Color.Black;
      this.groupBoxColor.Name = "groupBoxColor";
      this.groupBoxColor.TabStop = false;
      // 
      // textBoxBackColor
      // 
      resources.ApplyResources(this.textBoxBackColor, "textBoxBackColor");
      this.textBoxBackColor.Name = "textBoxBackColor";
      this.textBoxBackColor.TextChanged += new System.EventHandler(this.textBoxBackColor_TextChanged);
      // 
      // textBoxFontColor
      // 
      resources.ApplyResources(this.textBoxFontColor, "textBoxFontColor");
      this.textBoxFontColor.Name = "textBoxFontColor";
      this.textBoxFontColor.TextChanged += new System.EventHandler(this.textBoxFontColor_TextChanged);
      // 
      // labelColorFont
      // 
      resources.ApplyResources(this.labelColorFont, "labelColorFont");
      this.labelColorFont.ForeColor = System.Drawing.Color.Black;
      this.labelColorFont.Name = "labelColorFont";
      // 
      // labelColorBack
      // 
      resources.ApplyResources(this.labelColorBack, "labelColorBack");
      this.labelColorBack.ForeColor = System.Drawing.Color.Black;
      this.labelColorBack.Name = "labelColorBack";
      // 
      // buttonFontColor
      // 
      resources.ApplyResources(this.buttonFontColor, "buttonFontColor");
      this.buttonFontColor.BackColor = System.Drawing.Color.DarkGray;
      this.buttonFontColor.ForeColor = System.Drawing.Color.Black;
      this.buttonFontColor.Image = global::TalsaNix.Properties.Resources.PaletaW26;
      this.buttonFontColor.Name = "buttonFontColor";
      this.buttonFontColor.TabStop = false;
      this.buttonFontColor.UseVisualStyleBackColor = false;
      this.buttonFontColor.Click += new System.EventHandler(this.buttonFontColor_Click);
      // 
      // panelFontColor
      // 
      resources.ApplyResources(this.panelFontColor, "panelFontColor");
      this.panelFontColor.BackColor = System.Drawing.Color.White;
      this.panelFontColor.Name = "panelFontColor";
      this.panelFontColor.Click += new System.EventHandler(this.buttonFontColor_Click);
      // 
      // buttonBackGroundColor
      // 
      resources.ApplyResources(this.buttonBackGroundColor, "buttonBackGroundColor");
      this.buttonBackGroundColor.BackColor = System.Drawing.Color.DarkGray;
      this.buttonBackGroundColor.ForeColor = System.Drawing.Color.Black;
      this.buttonBackGroundColor.Image = global::TalsaNix.Properties.Resources.PaletaW26;
      this.buttonBackGroundColor.Name = "buttonBackGroundColor";
      this.buttonBackGroundColor.TabStop = false;
      this.buttonBackGroundColor.UseVisualStyleBackColor = false;
      this.buttonBackGroundColor.Click += new System.EventHandler(this.buttonBackGroundColor_Click);
      // 
      // panelBackgroudColor
      // 
      resources.ApplyResources(this.panelBackgroudColor, "panelBackgroudColor");
      this.panelBackgroudColor.BackColor = System.Drawing.Color.FromArgb(3, 72, 136);
      this.panelBackgroudColor.Name = "panelBackgroudColor";
      this.panelBackgroudColor.Click += new System.EventHandler(this.buttonBackGroundColor_Click);
      // 
      // groupBoxResult
      // 
      resources.ApplyResources(this.groupBoxResult, "groupBoxResult");
      this.groupBoxResult.Controls.Add(this.textBox_resultIncorrectEmail);
      this.groupBoxResult.Controls.Add(this.label_resultIncorrectEmail);
      this.groupBoxResult.Controls.Add(this.textBox_resultEmptyEmail);
      this.groupBoxResult.Controls.Add(this.textBox_resultSuccess);
      this.groupBoxResult.Controls.Add(this.label_resulSuccess);
      this.groupBoxResult.Controls.Add(this.label_resultEmptyEmail);
      this.groupBoxResult.ForeColor = System.Drawing.Color.Black;
      this.groupBoxResult.Name = "groupBoxResult";
      this.groupBoxResult.TabStop = false;
      // 
      // textBox_resultIncorrectEmail
      // 
      resources.ApplyResources(this.textBox_resultIncorrectEmail, "textBox_resultIncorrectEmail");
      this.textBox_resultIncorrectEmail.Name = "textBox_resultIncorrectEmail";
      // 
      // label_resultIncorrectEmail
      // 
      resources.ApplyResources(this.label_resultIncorrectEmail, "label_resultIncorrectEmail");
      this.label_resultIncorrectEmail.ForeColor = System.Drawing.Color.Black;
      this.label_resultIncorrectEmail.Name = "label_resultIncorrectEmail";
      // 
      // textBox_resultEmptyEmail
      // 
      resources.ApplyResources(this.textBox_resultEmptyEmail, "textBox_resultEmptyEmail");
      this.textBox_resultEmptyEmail.Name = "textBox_resultEmptyEmail";
      // 
      // textBox_resultSuccess
      // 
      resources.ApplyResources(this.textBox_resultSuccess, "textBox_resultSuccess");
      this.textBox_resultSuccess.Name = "textBox_resultSuccess";
      // 
      // label_resulSuccess
      // 
      resources.ApplyResources(this.label_resulSuccess, "label_resulSuccess");
      this.label_resulSuccess.ForeColor = System.Drawing.Color.Black;
      this.label_resulSuccess.Name = "label_resulSuccess";
      // 
      // label_resultEmptyEmail
      // 
      resources.ApplyResources(this.label_resultEmptyEmail, "label_resultEmptyEmail");
      this.label_resultEmptyEmail.ForeColor = System.Drawing.Color.Black;
      this.label_resultEmptyEmail.Name = "label_resultEmptyEmail";
      // 
      // groupBoxPage
      // 
      resources.ApplyResources(this.groupBoxPage, "groupBoxPage");
      this.groupBoxPage.Controls.Add(this.textBox_SubmitText);
      this.groupBoxPage.Controls.Add(this.label_SubmitText);
      this.groupBoxPage.Controls.Add(this.textBox_pageDescription);
      this.groupBoxPage.Controls.Add(this.label_pageDescription);
      this.groupBoxPage.Controls.Add(this.textBox_pageLogoURL);
      this.groupBoxPage.Controls.Add(this.textBox_pageTitle);
      this.groupBoxPage.Controls.Add(this.label2);
      this.groupBoxPage.Controls.Add(this.label4);
      this.groupBoxPage.ForeColor = System.Drawing.Color.Black;
      this.groupBoxPage.Name = "groupBoxPage";
      this.groupBoxPage.TabStop = false;
      // 
      // textBox_SubmitText
      // 
      resources.ApplyResources(this.textBox_SubmitText, "textBox_SubmitText");
      this.textBox_SubmitText.Name = "textBox_SubmitText";
      // 
      // label_SubmitText
      // 
      resources.ApplyResources(this.label_SubmitText, "label_SubmitText");
      this.label_SubmitText.ForeColor = System.Drawing.Color.Black;
      this.label_SubmitText.Name = "label_SubmitText";
      // 
      // textBox_pageDescription
      // 
      resources.ApplyResources(this.textBox_pageDescription, "textBox_pageDescription");
      this.textBox_pageDescription.Name = "textBox_pageDescription";
      // 
      // label_pageDescription
      // 
      resources.ApplyResources(this.label_pageDescription, "label_pageDescription");
      this.label_pageDescription.ForeColor = System.Drawing.Color.Black;
      this.label_pageDescription.Name = "label_pageDescription";
      // 
      // textBox_pageLogoURL
      // 
      resources.ApplyResources(this.textBox_pageLogoURL, "textBox_pageLogoURL");
      this.textBox_pageLogoURL.Name = "textBox_pageLogoURL";
      // 
      // textBox_pageTitle
      // 
      resources.ApplyResources(this.textBox_pageTitle, "textBox_pageTitle");
      this.textBox_pageTitle.Name = "textBox_pageTitle";
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.ForeColor = System.Drawing.Color.Black;
      this.label2.Name = "label2";
      // 
      // label4
      // 
      resources.ApplyResources(this.label4, "label4");
      this.label4.ForeColor = System.Drawing.Color.Black;
      this.label4.Name = "label4";
      // 
      // groupBoxBack
      // 
      resources.ApplyResources(this.groupBoxBack, "groupBoxBack");
      this.groupBoxBack.Controls.Add(this.label_backURL);
      this.groupBoxBack.Controls.Add(this.label_backText);
      this.groupBoxBack.Controls.Add(this.textBox_backURL);
      this.groupBoxBack.Controls.Add(this.textBox_backText);
      this.groupBoxBack.ForeColor = System.Drawing.Color.Black;
      this.groupBoxBack.Name = "groupBoxBack";
      this.groupBoxBack.TabStop = false;
      // 
      // label_backURL
      // 
      resources.ApplyResources(this.label_backURL, "label_backURL");
      this.label_backURL.ForeColor = System.Drawing.Color.Black;
      this.label_backURL.Name = "label_backURL";
      // 
      // label_backText
      // 
      resources.ApplyResources(this.label_backText, "label_backText");
      this.label_backText.ForeColor = System.Drawing.Color.Black;
      this.label_backText.Name = "label_backText";
      // 
      // textBox_backURL
      // 
      resources.ApplyResources(this.textBox_backURL, "textBox_backURL");
      this.textBox_backURL.Name = "textBox_backURL";
      // 
      // textBox_backText
      // 
      resources.ApplyResources(this.textBox_backText, "textBox_backText");
      this.textBox_backText.Name = "textBox_backText";
      // 
      // tabPage1
      // 
      resources.ApplyResources(this.tabPage1, "tabPage1");
      this.tabPage1.BackColor = System.Drawing.Color.WhiteSmoke;
      this.tabPage1.Controls.Add(this.label6);
      this.tabPage1.Controls.Add(this.groupBoxConfirmation);
      this.tabPage1.Controls.Add(this.groupBoxIncomingEmail);
      this.tabPage1.Name = "tabPage1";
      // 
      // label6
      // 
      resources.ApplyResources(this.label6, "label6");
      this.label6.ForeColor = System.Drawing.Color.Black;
      this.label6.Name = "label6";
      // 
      // groupBoxConfirmation
      // 
      resources.ApplyResources(this.groupBoxConfirmation, "groupBoxConfirmation");
      this.groupBoxConfirmation.Controls.Add(this.labelURLExample2);
      this.groupBoxConfirmation.Controls.Add(this.labelURLExample);
      this.groupBoxConfirmation.Controls.Add(this.checkBoxAppendUnsURL);
      this.groupBoxConfirmation.Controls.Add(this.textBox_unsubscribeURL);
      this.groupBoxConfirmation.Controls.Add(this.label_unsubscribeURL);
      this.groupBoxConfirmation.Controls.Add(this.textBox_confirmationMessageBody);
      this.groupBoxConfirmation.Controls.Add(this.label_confirmationMessageBody);
      this.groupBoxConfirmation.Controls.Add(this.textBox_confirmationSubject);
      this.groupBoxConfirmation.Controls.Add(this.textBox_confirmationFromAddress);
      this.groupBoxConfirmation.Controls.Add(this.label_confirmationFromAddress);
      this.groupBoxConfirmation.Controls.Add(this.label_confirmationSubject);
      this.groupBoxConfirmation.ForeColor = System.Drawing.Color.Black;
      this.groupBoxConfirmation.Name = "groupBoxConfirmation";
      this.groupBoxConfirmation.TabStop = false;
      // 
      // labelURLExample2
      // 
      resources.ApplyResources(this.labelURLExample2, "labelURLExample2");
      this.labelURLExample2.ForeColor = System.Drawing.Color.Black;
      this.labelURLExample2.Name = "labelURLExample2";
      // 
      // labelURLExample
      // 
      resources.ApplyResources(this.labelURLExample, "labelURLExample");
      this.labelURLExample.ForeColor = System.Drawing.Color.Black;
      this.labelURLExample.Name = "labelURLExample";
      // 
      // checkBoxAppendUnsURL
      // 
      resources.ApplyResources(this.checkBoxAppendUnsURL, "checkBoxAppendUnsURL");
      this.checkBoxAppendUnsURL.Name = "checkBoxAppendUnsURL";
      this.checkBoxAppendUnsURL.UseVisualStyleBackColor = true;
      // 
      // textBox_unsubscribeURL
      // 
      resources.ApplyResources(this.textBox_unsubscribeURL, "textBox_unsubscribeURL");
      this.textBox_unsubscribeURL.Name = "textBox_unsubscribeURL";
      this.textBox_unsubscribeURL.TextChanged += new System.EventHandler(this.textBox_unsubscribeURL_TextChanged);
      // 
      // label_unsubscribeURL
      // 
      resources.ApplyResources(this.label_unsubscribeURL, "label_unsubscribeURL");
      this.label_unsubscribeURL.ForeColor = System.Drawing.Color.Black;
      this.label_unsubscribeURL.Name = "label_unsubscribeURL";
      // 
      // textBox_confirmationMessageBody
      // 
      resources.ApplyResources(this.textBox_confirmationMessageBody, "textBox_confirmationMessageBody");
      this.textBox_confirmationMessageBody.Name = "textBox_confirmationMessageBody";
      // 
      // label_confirmationMessageBody
      // 
      resources.ApplyResources(this.label_confirmationMessageBody, "label_confirmationMessageBody");
      this.label_confirmationMessageBody.ForeColor = System.Drawing.Color.Black;
      this.label_confirmationMessageBody.Name = "label_confirmationMessageBody";
      // 
      // textBox_confirmationSubject
      // 
      resources.ApplyResources(this.textBox_confirmationSubject, "textBox_confirmationSubject");
      this.textBox_confirmationSubject.Name = "textBox_confirmationSubject";
      // 
      // textBox_confirmationFromAddress
      // 
      resources.ApplyResources(this.textBox_confirmationFromAddress, "textBox_confirmationFromAddress");
      this.textBox_confirmationFromAddress.Name = "textBox_confirmationFromAddress";
      // 
      // label_confirmationFromAddress
      // 
      resources.ApplyResources(this.label_confirmationFromAddress, "label_confirmationFromAddress");
      this.label_confirmationFromAddress.ForeColor = System.Drawing.Color.Black;
      this.label_confirmationFromAddress.Name = "label_confirmationFromAddress";
      // 
      // label_confirmationSubject
      // 
      resources.ApplyResources(this.label_confirmationSubject, "label_confirmationSubject");
      this.label_confirmationSubject.ForeColor = System.Drawing.Color.Black;
      this.label_confirmationSubject.Name = "label_confirmationSubject";
      // 
      // groupBoxIncomingEmail
      // 
      resources.ApplyResources(this.groupBoxIncomingEmail, "groupBoxIncomingEmail");
      this.groupBoxIncomingEmail.Controls.Add(this.textBox_recipientSubject);
      this.groupBoxIncomingEmail.Controls.Add(this.textBox_recipientAddress);
      this.groupBoxIncomingEmail.Controls.Add(this.label_recipientAddress);
      this.groupBoxIncomingEmail.Controls.Add(this.label_recipientSubject);
      this.groupBoxIncomingEmail.ForeColor = System.Drawing.Color.Black;
      this.groupBoxIncomingEmail.Name = "groupBoxIncomingEmail";
      this.groupBoxIncomingEmail.TabStop = false;
      // 
      // textBox_recipientSubject
      // 
      resources.ApplyResources(this.textBox_recipientSubject, "textBox_recipientSubject");
      this.textBox_recipientSubject.Name = "textBox_recipientSubject";
      // 
      // textBox_recipientAddress
      // 
      resources.ApplyResources(this.textBox_recipientAddress, "textBox_recipientAddress");
      this.textBox_recipientAddress.Name = "textBox_recipientAddress";
      // 
      // label_recipientAddress
      // 
      resources.ApplyResources(this.label_recipientAddress, "label_recipientAddress");
      this.label_recipientAddress.ForeColor = System.Drawing.Color.Black;
      this.label_recipientAddress.Name = "label_recipientAddress";
      // 
      // label_recipientSubject
      // 
      resources.ApplyResources(this.label_recipientSubject, "label_recipientSubject");
      this.label_recipientSubject.ForeColor = System.Drawing.Color.Black;
      this.label_recipientSubject.Name = "label_recipientSubject";
      // 
      // tabPageInstruction
      // 
      resources.ApplyResources(this.tabPageInstruction, "tabPageInstruction");
      this.tabPageInstruction.BackColor = System.Drawing.Color.WhiteSmoke;
      this.tabPageInstruction.Controls.Add(this.buttonOpenFolder);
      this.tabPageInstruction.Controls.Add(this.label9);
      this.tabPageInstruction.Controls.Add(this.label8);
      this.tabPageInstruction.Controls.Add(this.textBoxCreatedFiles);
      this.tabPageInstruction.Name = "tabPageInstruction";
      // 
      // buttonOpenFolder
      // 
      resources.ApplyResources(this.buttonOpenFolder, "buttonOpenFolder");
      this.buttonOpenFolder.BackColor = System.Drawing.Color.DarkGray;
      this.buttonOpenFolder.ForeColor = System.Drawing.Color.White;
      this.buttonOpenFolder.Name = "buttonOpenFolder";
      this.buttonOpenFolder.UseVisualStyleBackColor = false;
      this.buttonOpenFolder.Click += new System.EventHandler(this.buttonOpenFolder_Click);
      // 
      // label9
      // 
      resources.ApplyResources(this.label9, "label9");
      this.label9.ForeColor = System.Drawing.Color.Black;
      this.label9.Name = "label9";
      // 
      // label8
      // 
      resources.ApplyResources(this.label8, "label8");
      this.label8.ForeColor = System.Drawing.Color.Black;
      this.label8.Name = "label8";
      // 
      // textBoxCreatedFiles
      // 
      resources.ApplyResources(this.textBoxCreatedFiles, "textBoxCreatedFiles");
      this.textBoxCreatedFiles.ForeColor = System.Drawing.Color.Black;
      this.textBoxCreatedFiles.Name = "textBoxCreatedFiles";
      // 
      // colorDialog1
      // 
      this.colorDialog1.SolidColorOnly = true;
      // 
      // buttonNext
      // 
      resources.ApplyResources(this.buttonNext, "buttonNext");
      this.buttonNext.BackColor = System.Drawing.Color.DarkGray;
      this.buttonNext.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonNext.ForeColor = System.Drawing.Color.White;
      this.buttonNext.Image = global::TalsaNix.Properties.Resources.DBNextW26;
      this.buttonNext.Name = "buttonNext";
      this.buttonNext.UseVisualStyleBackColor = false;
      this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
      // 
      // buttonCreatePage
      // 
      resources.ApplyResources(this.buttonCreatePage, "buttonCreatePage");
      this.buttonCreatePage.BackColor = System.Drawing.Color.FromArgb(0, 152, 25);
      this.buttonCreatePage.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCreatePage.ForeColor = System.Drawing.Color.White;
      this.buttonCreatePage.Name = "buttonCreatePage";
      this.buttonCreatePage.UseVisualStyleBackColor = false;
      this.buttonCreatePage.Click += new System.EventHandler(this.buttonCreatePage_Click);
      // 
      // buttonClose
      // 
      resources.ApplyResources(this.buttonClose, "buttonClose");
      this.buttonClose.BackColor = System.Drawing.Color.DarkGray;
      this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonClose.ForeColor = System.Drawing.Color.White;
      this.buttonClose.Image = global::TalsaNix.Properties.Resources.CancelW20;
      this.buttonClose.Name = "buttonClose";
      this.buttonClose.UseVisualStyleBackColor = false;
      this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
      // 
      // buttonBack
      // 
      resources.ApplyResources(this.buttonBack, "buttonBack");
      this.buttonBack.BackColor = System.Drawing.Color.DarkGray;
      this.buttonBack.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonBack.ForeColor = System.Drawing.Color.White;
      this.buttonBack.Image = global::TalsaNix.Properties.Resources.DBPriorW26;
      this.buttonBack.Name = "buttonBack";
      this.buttonBack.UseVisualStyleBackColor = false;
      this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
      // 
      // FormWebPageGenerator
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.WhiteSmoke;
      this.CancelButton = this.buttonClose;
      this.Controls.Add(this.buttonNext);
      this.Controls.Add(this.buttonCreatePage);
      this.Controls.Add(this.buttonClose);
      this.Controls.Add(this.buttonBack);
      this.Controls.Add(this.TabControlWPGenerator);
      this.Name = "FormWebPageGenerator";
      this.ShowFormFirst_IForm += new I_Form.ShowFormFirstFormHandler(this.FormWebPageGenerator_ShowFormFirst_IForm);
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormWebPageGenerator_FormClosed);
      this.TabControlWPGenerator.ResumeLayout(false);
      this.tabPageSubscribe.ResumeLayout(false);
      this.tabPageSubscribe.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.tabPageUnsubscribe.ResumeLayout(false);
      this.tabPageUnsubscribe.PerformLayout();
      this.groupBoxColor.ResumeLayout(false);
      this.groupBoxColor.PerformLayout();
      this.groupBoxResult.ResumeLayout(false);
      this.groupBoxResult.PerformLayout();
      this.groupBoxPage.ResumeLayout(false);
      this.groupBoxPage.PerformLayout();
      this.groupBoxBack.ResumeLayout(false);
      this.groupBoxBack.PerformLayout();
      this.tabPage1.ResumeLayout(false);
      this.tabPage1.PerformLayout();
      this.groupBoxConfirmation.ResumeLayout(false);
      this.groupBoxConfirmation.PerformLayout();
      this.groupBoxIncomingEmail.ResumeLayout(false);
      this.groupBoxIncomingEmail.PerformLayout();
      this.tabPageInstruction.ResumeLayout(false);
      this.tabPageInstruction.PerformLayout();
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.SaveFileDialog saveFileDialog;
    private EasyEmailClient.C_TabControl TabControlWPGenerator;
    private System.Windows.Forms.TabPage tabPageSubscribe;
    private System.Windows.Forms.Label labelContentType;
    private System.Windows.Forms.ComboBox comboBoxContentType;
    private System.Windows.Forms.TabPage tabPageUnsubscribe;
    private System.Windows.Forms.ColorDialog colorDialog1;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.ComboBox comboBoxWebPageType;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.ComboBox comboBoxLanguage;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.GroupBox groupBoxColor;
    private System.Windows.Forms.Label labelColorFont;
    private System.Windows.Forms.Label labelColorBack;
    private System.Windows.Forms.Button buttonFontColor;
    private System.Windows.Forms.Panel panelFontColor;
    private System.Windows.Forms.Button buttonBackGroundColor;
    private System.Windows.Forms.Panel panelBackgroudColor;
    private System.Windows.Forms.GroupBox groupBoxResult;
    private System.Windows.Forms.TextBox textBox_resultIncorrectEmail;
    private System.Windows.Forms.Label label_resultIncorrectEmail;
    private System.Windows.Forms.TextBox textBox_resultEmptyEmail;
    private System.Windows.Forms.TextBox textBox_resultSuccess;
    private System.Windows.Forms.Label label_resulSuccess;
    private System.Windows.Forms.Label label_resultEmptyEmail;
    private System.Windows.Forms.GroupBox groupBoxPage;
    private System.Windows.Forms.TextBox textBox_SubmitText;
    private System.Windows.Forms.Label label_SubmitText;
    private System.Windows.Forms.TextBox textBox_pageDescription;
    private System.Windows.Forms.Label label_pageDescription;
    private System.Windows.Forms.TextBox textBox_pageLogoURL;
    private System.Windows.Forms.TextBox textBox_pageTitle;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.GroupBox groupBoxBack;
    private System.Windows.Forms.Label label_backURL;
    private System.Windows.Forms.Label label_backText;
    private System.Windows.Forms.TextBox textBox_backURL;
    private System.Windows.Forms.TextBox textBox_backText;
    private System.Windows.Forms.GroupBox groupBoxConfirmation;
    private System.Windows.Forms.TextBox textBox_unsubscribeURL;
    private System.Windows.Forms.Label label_unsubscribeURL;
    private System.Windows.Forms.TextBox textBox_confirmationMessageBody;
    private System.Windows.Forms.Label label_confirmationMessageBody;
    private System.Windows.Forms.TextBox textBox_confirmationSubject;
    private System.Windows.Forms.TextBox textBox_confirmationFromAddress;
    private System.Windows.Forms.Label label_confirmationFromAddress;
    private System.Windows.Forms.Label label_confirmationSubject;
    private System.Windows.Forms.GroupBox groupBoxIncomingEmail;
    private System.Windows.Forms.TextBox textBox_recipientSubject;
    private System.Windows.Forms.TextBox textBox_recipientAddress;
    private System.Windows.Forms.Label label_recipientAddress;
    private System.Windows.Forms.Label label_recipientSubject;
    private System.Windows.Forms.Button buttonNext;
    private System.Windows.Forms.Button buttonCreatePage;
    private System.Windows.Forms.Button buttonClose;
    private System.Windows.Forms.Button buttonBack;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.CheckBox checkBoxAppendUnsURL;
    private System.Windows.Forms.Label labelURLExample2;
    private System.Windows.Forms.Label labelURLExample;
    private System.Windows.Forms.TabPage tabPageInstruction;
    private System.Windows.Forms.TextBox textBoxCreatedFiles;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Button buttonOpenFolder;
    private System.Windows.Forms.TextBox textBoxBackColor;
    private System.Windows.Forms.TextBox textBoxFontColor;
  }
}
