/*
 * Builds an HTML unsubscribe anchor in a two-page wizard dialog. The first tab chooses the way
 * (own link or e-mail), the URL and the e-mail recipient. The second tab chooses the link text, an
 * extra word and whether an address-list token is added, and shows a read-only preview. Each edit
 * to these inputs rebuilds the preview through BuildUnsubscribeLink, which also refreshes the
 * UnsubscribeUrl property. Values are read through C_Functions in the constructor, and written
 * back when the URL box loses focus in link mode and when Insert is clicked.
 */
using EasyEmailClient;
using TalsaNix.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace TalsaNix
{
    public class FormUnsubscribe : I_Form
    {
        /// <summary>
        /// Indexes into the comboBoxUnsubscribeWay items; the handlers and the saved
        /// UnsubscribeType value use these numbers.
        /// </summary>
        private const int kLink = 0;
        private const int kEmail = 1;
        /// <summary>
        /// Indexes into the comboBoxUnsubscribeMode items, saved as UnsubscribeFrom; kAddressList
        /// makes BuildUnsubscribeLink append the address-list token to the word.
        /// </summary>
        private const int kInLink = 0;
        private const int kAddressList = 1;
        /// <summary>
        /// Query-parameter names written into the generated URL; they are separate from the keys
        /// used with C_Functions for saved values.
        /// </summary>
        private const string kMailParamName = "UnsubscribeEmail";
        private const string kWordParamName = "UnsubscribeWord";
        private const string kTommailParamName = "EmailTo";

        /// <summary>
        /// Container passed to the tab control's constructor and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonInsert;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelUnsubscribeUrl;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelUnsubscribeWay;
        private System.Windows.Forms.Label labelUnsubscribeMode;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox textBoxPreview;
        public System.Windows.Forms.TextBox textBoxUnsubscribeText;
        public System.Windows.Forms.TextBox textBoxUnsubscribeUrl;
        public System.Windows.Forms.ComboBox comboBoxUnsubscribeWay;
        public System.Windows.Forms.ComboBox comboBoxUnsubscribeMode;
        public System.Windows.Forms.TextBox textBoxUnsubscribeWord;
        private System.Windows.Forms.Label labelEmailSentTo;
        public System.Windows.Forms.TextBox textBoxEmailSendTo;
        private System.Windows.Forms.LinkLabel linkLabelWord;
        private EasyEmailClient.C_TabControl c_TabControlUnsubscribe;
        private System.Windows.Forms.TabPage tabPageUnsubscribeParameters;
        private System.Windows.Forms.TabPage tabPageUnsubscribeType;
        private System.Windows.Forms.Button buttonPrev;
        private System.Windows.Forms.Button buttonNext;
        private System.Windows.Forms.Label labelUnsubscribeEmailDescription;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label labelUnsubscribeModeTitle;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.LinkLabel linkLabel2;

        public FormUnsubscribe()
        {
            InitializeComponent();
            I_FormUtils.SetColorLineOnControl(this, null);

            // Setting SelectedIndex fires the selection handlers, so a preview is already built
            // before the saved values below are loaded.
            if (comboBoxUnsubscribeWay.Items.Count > 0)
            {
                comboBoxUnsubscribeWay.SelectedIndex = 0;
            }
            if (comboBoxUnsubscribeMode.Items.Count > 0)
            {
                comboBoxUnsubscribeMode.SelectedIndex = 0;
            }
            textBoxEmailSendTo.Text = C_Functions.GetUserValueString("UnsubscribeEmailTo", Resources.UnsubscribeEmailToExample);
            // The link text starts from the resource default each time the form opens.
            textBoxUnsubscribeText.Text = Resources.WordDefaultUnsubscribe;
            textBoxUnsubscribeUrl.Text = C_Functions.GetUserValueString("UnsubscribeUrl", Resources.URL_UnsubscribeExample);            
            // A saved index outside the combo's item range makes SelectedIndex throw; the empty
            // catch then keeps index 0, chosen above.
            try
            {
                comboBoxUnsubscribeWay.SelectedIndex = C_Functions.GetUserValueInteger("UnsubscribeType", kLink);
            }
            catch
            {
            }
            try
            {
                comboBoxUnsubscribeMode.SelectedIndex = C_Functions.GetUserValueInteger("UnsubscribeFrom", kInLink);
            }
            catch
            {
            }
            // Called directly because InitializeComponent sets the tab's SelectedIndex before
            // attaching this handler, so the page-0 button visibility would otherwise never be
            // applied.
            c_TabControlUnsubscribe_SelectedIndexChanged(this, new EventArgs());
        }

        private string _unsubscribeUrl;

        /// <summary>
        /// The URL part of the last link built, including its query string; it changes only when
        /// BuildUnsubscribeLink runs.
        /// </summary>
        public string UnsubscribeUrl
        {
            get
            {
                return _unsubscribeUrl;
            }
        }

        private void comboBoxUnsubscribeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Resets the layout to link mode first, so switching back from e-mail hides the
            // recipient fields and reloads the saved URL, which the URL box's Leave handler keeps
            // up to date in link mode.
            labelEmailSentTo.Visible = false;
            textBoxEmailSendTo.Visible = false;
            textBoxUnsubscribeUrl.ReadOnly = false;
            labelUnsubscribeEmailDescription.Visible = false;
            // Setting Text fires the URL box's TextChanged, so the preview is rebuilt here as well
            // as at the end.
            textBoxUnsubscribeUrl.Text = C_Functions.GetUserValueString("UnsubscribeUrl", Resources.URL_UnsubscribeExample);

            // In e-mail mode the URL is fixed and read-only, and the recipient field becomes
            // visible.
            if (comboBoxUnsubscribeWay.SelectedIndex == kEmail)
            {
                textBoxUnsubscribeUrl.ReadOnly = true;
                textBoxUnsubscribeUrl.Text = Resources.URL_EvraLiaUnsubscribe;
                labelEmailSentTo.Visible = true;
                textBoxEmailSendTo.Visible = true;
                labelUnsubscribeEmailDescription.Visible = true;
            }
            textBoxPreview.Text = BuildUnsubscribeLink();
        }

        /// <summary>
        /// Also wired to the URL box's TextChanged, so URL edits refresh the preview too.
        /// </summary>
        private void textBoxUnsubscribeText_TextChanged(object sender, EventArgs e)
        {
            textBoxPreview.Text = BuildUnsubscribeLink();
        }
        /// <summary>
        /// Returns the anchor and stores its href in _unsubscribeUrl. Example: URL U, word abc,
        /// address-list mode, link way gives the href
        /// U?UnsubscribeEmail=[[Address_Email]]&amp;UnsubscribeWord=abc([[AddressList_Guid]]).
        /// Values are concatenated as typed.
        /// </summary>
        public string BuildUnsubscribeLink()
        {
            string ret =null;
            // The assignment below fires TextChanged, which calls this method once more, now with
            // non-empty text, before this call continues.
            if (string.IsNullOrEmpty(textBoxUnsubscribeText.Text))
            {
                textBoxUnsubscribeText.Text=Resources.WordDefaultUnsubscribe;
            }
            string link="<a href=\"{1}\">{0}</a>";
            _unsubscribeUrl=textBoxUnsubscribeUrl.Text;
            string word=textBoxUnsubscribeWord.Text;
            // In address-list mode the word is never empty after this step, so the word parameter
            // is always emitted.
            if (comboBoxUnsubscribeMode.SelectedIndex == kAddressList)
            {
                word += "([[AddressList_Guid]])";
            }
            // Reached only with an empty word in in-link mode; the URL then carries just the
            // e-mail parameter.
            if (string.IsNullOrEmpty(word))
            {
                _unsubscribeUrl += "?" + kMailParamName + "=[[Address_Email]]";
            }
            else
            {
                _unsubscribeUrl += string.Format("?" + kMailParamName + "=[[Address_Email]]&" + kWordParamName + "={0}",word);
            }
            // E-mail mode adds the recipient as a third parameter, e.g. recipient R appends
            // &EmailTo=R.
            if (comboBoxUnsubscribeWay.SelectedIndex == kEmail)
            {
                _unsubscribeUrl += "&"+kTommailParamName+"="+textBoxEmailSendTo.Text;
            }
            // {0} is the visible link text and {1} the href.
            ret = string.Format(link, textBoxUnsubscribeText.Text, _unsubscribeUrl);
            return ret;
        }

        /// <summary>
        /// Runs before the dialog closes with OK, because DialogResult is set on the button. Values
        /// are persisted so the constructor can restore them next time. The URL is saved only in
        /// link mode, so the fixed e-mail URL never replaces the user's own page address.
        /// </summary>
        private void buttonInsert_Click(object sender, EventArgs e)
        {
            C_Functions.SetUserValue("UnsubscribeEmailTo", textBoxEmailSendTo.Text);
            C_Functions.SetUserValue("UnsubscribeText", textBoxUnsubscribeText.Text);
            if (comboBoxUnsubscribeWay.SelectedIndex == kLink)
            {
                C_Functions.SetUserValue("UnsubscribeUrl", textBoxUnsubscribeUrl.Text);
            }
            C_Functions.SetUserValue("UnsubscribeWord", textBoxUnsubscribeWord.Text);
            C_Functions.SetUserValue("UnsubscribeType", comboBoxUnsubscribeWay.SelectedIndex);
            C_Functions.SetUserValue("UnsubscribeFrom", comboBoxUnsubscribeMode.SelectedIndex);
        }

        private void comboBoxUnsubscribeFrom_SelectedIndexChanged(object sender, EventArgs e)
        {
            textBoxPreview.Text = BuildUnsubscribeLink();
        }

        private void textBoxUnsubscribeWord_TextChanged(object sender, EventArgs e)
        {            
            textBoxPreview.Text = BuildUnsubscribeLink();
        }

        private void textBoxEmailSendTo_TextChanged(object sender, EventArgs e)
        {
            textBoxPreview.Text = BuildUnsubscribeLink();
        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void labelEmailSentTo_Click(object sender, EventArgs e)
        {

        }

        private void labelUnsubscribeWay_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired to linkLabelWord; linkLabel1_LinkClicked_1 serves linkLabel1 with the same action.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowWordsSettings();
        }

        /// <summary>
        /// Exceptions from the settings form are shown to the user and not rethrown, so this dialog
        /// stays open.
        /// </summary>
        private void ShowWordsSettings()
        {
            try
            {
                I_FormUtils.ShowSettingForm(this, settingGroup.WordSetting);
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }
        /// <summary>
        /// Same pattern as ShowWordsSettings, but opens the basic settings group; reached from
        /// linkLabel2.
        /// </summary>
        private void ShowPageGenerator()
        {
            try
            {
                I_FormUtils.ShowSettingForm(this, settingGroup.BasicSetting);
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }
        /// <summary>
        /// Page 0 offers only Next, and page 1 offers only Prev and Insert. The default branch
        /// covers any other index, such as -1 or an added middle page.
        /// </summary>
        private void c_TabControlUnsubscribe_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (c_TabControlUnsubscribe.SelectedIndex)
            {
                case 0:
                    buttonPrev.Visible = false;
                    buttonNext.Visible = true;
                    buttonInsert.Visible = false;
                    break;
                case 1:
                    buttonPrev.Visible = true;
                    buttonNext.Visible = false;
                    buttonInsert.Visible = true;
                    break;
                default:
                    buttonPrev.Visible = true;
                    buttonNext.Visible = true;
                    buttonInsert.Visible = false;
                    break;
            }
        }

        private void FormUnsubscribe_Load(object sender, EventArgs e)
        {

        }

        private void buttonPrev_Click(object sender, EventArgs e)
        {
            // Bounds check keeps the index from going below the first page.
            if (c_TabControlUnsubscribe.SelectedIndex > 0)
            {
                c_TabControlUnsubscribe.SelectedIndex = c_TabControlUnsubscribe.SelectedIndex - 1;
            }
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            // Stops at the last page, so Next on the final tab does nothing.
            if (c_TabControlUnsubscribe.SelectedIndex < c_TabControlUnsubscribe.TabPages.Count - 1)
            {
                c_TabControlUnsubscribe.SelectedIndex = c_TabControlUnsubscribe.SelectedIndex + 1;
            }
        }

        /// <summary>
        /// Saving on Leave keeps the user's URL when the way switches to e-mail. The type handler
        /// then shows the fixed e-mail URL, which is not saved, and reloads the saved value when
        /// switching back.
        /// </summary>
        private void textBoxUnsubscribeUrl_Leave(object sender, EventArgs e)
        {
            if (comboBoxUnsubscribeWay.SelectedIndex == kLink)
            {
                C_Functions.SetUserValue("UnsubscribeUrl", textBoxUnsubscribeUrl.Text);
            }
        }

        private void linkLabel1_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowWordsSettings();
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowPageGenerator();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls with localized text and layout from the form's resources. Each combo
        /// gets two items, matching the index constants. Insert returns DialogResult.OK and is the
        /// AcceptButton, and Cancel is the CancelButton. The tab control holds the type page (way,
        /// URL, recipient) and the parameters page (text, word, mode, preview).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUnsubscribe));
            this.textBoxUnsubscribeText = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonInsert = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelUnsubscribeUrl = new System.Windows.Forms.Label();
            this.textBoxUnsubscribeUrl = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxUnsubscribeWay = new System.Windows.Forms.ComboBox();
            this.labelUnsubscribeWay = new System.Windows.Forms.Label();
            this.labelUnsubscribeMode = new System.Windows.Forms.Label();
            this.comboBoxUnsubscribeMode = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxPreview = new System.Windows.Forms.TextBox();
            this.textBoxUnsubscribeWord = new System.Windows.Forms.TextBox();
            this.labelEmailSentTo = new System.Windows.Forms.Label();
            this.textBoxEmailSendTo = new System.Windows.Forms.TextBox();
            this.linkLabelWord = new System.Windows.Forms.LinkLabel();
            this.c_TabControlUnsubscribe = new EasyEmailClient.C_TabControl(this.components);
            this.tabPageUnsubscribeType = new System.Windows.Forms.TabPage();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.labelUnsubscribeModeTitle = new System.Windows.Forms.Label();
            this.labelUnsubscribeEmailDescription = new System.Windows.Forms.Label();
            this.tabPageUnsubscribeParameters = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.buttonPrev = new System.Windows.Forms.Button();
            this.buttonNext = new System.Windows.Forms.Button();
            this.c_TabControlUnsubscribe.SuspendLayout();
            this.tabPageUnsubscribeType.SuspendLayout();
            this.tabPageUnsubscribeParameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxUnsubscribeText
            // 
            resources.ApplyResources(this.textBoxUnsubscribeText, "textBoxUnsubscribeText");
            this.textBoxUnsubscribeText.Name = "textBoxUnsubscribeText";
            this.textBoxUnsubscribeText.TextChanged += new System.EventHandler(this.textBoxUnsubscribeText_TextChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // buttonInsert
            // 
            resources.ApplyResources(this.buttonInsert, "buttonInsert");
            this.buttonInsert.AutoEllipsis = true;
            this.buttonInsert.BackColor = System.Drawing.Color.DarkGray;
            this.buttonInsert.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonInsert.ForeColor = System.Drawing.Color.Black;
            this.buttonInsert.Image = global::TalsaNix.Properties.Resources.OKW20;
            this.buttonInsert.Name = "buttonInsert";
            this.buttonInsert.UseVisualStyleBackColor = false;
            this.buttonInsert.Click += new System.EventHandler(this.buttonInsert_Click);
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
            // 
            // labelUnsubscribeUrl
            // 
            resources.ApplyResources(this.labelUnsubscribeUrl, "labelUnsubscribeUrl");
            this.labelUnsubscribeUrl.ForeColor = System.Drawing.Color.Black;
            this.labelUnsubscribeUrl.Name = "labelUnsubscribeUrl";
            this.labelUnsubscribeUrl.Click += new System.EventHandler(this.label2_Click);
            // 
            // textBoxUnsubscribeUrl
            // 
            resources.ApplyResources(this.textBoxUnsubscribeUrl, "textBoxUnsubscribeUrl");
            this.textBoxUnsubscribeUrl.Name = "textBoxUnsubscribeUrl";
            this.textBoxUnsubscribeUrl.TextChanged += new System.EventHandler(this.textBoxUnsubscribeText_TextChanged);
            this.textBoxUnsubscribeUrl.Leave += new System.EventHandler(this.textBoxUnsubscribeUrl_Leave);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            // 
            // comboBoxUnsubscribeWay
            // 
            resources.ApplyResources(this.comboBoxUnsubscribeWay, "comboBoxUnsubscribeWay");
            this.comboBoxUnsubscribeWay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnsubscribeWay.FormattingEnabled = true;
            this.comboBoxUnsubscribeWay.Items.AddRange(new object[] {
            resources.GetString("comboBoxUnsubscribeWay.Items"),
            resources.GetString("comboBoxUnsubscribeWay.Items1")});
            this.comboBoxUnsubscribeWay.Name = "comboBoxUnsubscribeWay";
            this.comboBoxUnsubscribeWay.SelectedIndexChanged += new System.EventHandler(this.comboBoxUnsubscribeType_SelectedIndexChanged);
            // 
            // labelUnsubscribeWay
            // 
            resources.ApplyResources(this.labelUnsubscribeWay, "labelUnsubscribeWay");
            this.labelUnsubscribeWay.ForeColor = System.Drawing.Color.Black;
            this.labelUnsubscribeWay.Name = "labelUnsubscribeWay";
            this.labelUnsubscribeWay.Click += new System.EventHandler(this.labelUnsubscribeWay_Click);
            // 
            // labelUnsubscribeMode
            // 
            resources.ApplyResources(this.labelUnsubscribeMode, "labelUnsubscribeMode");
            this.labelUnsubscribeMode.ForeColor = System.Drawing.Color.Black;
            this.labelUnsubscribeMode.Name = "labelUnsubscribeMode";
            // 
            // comboBoxUnsubscribeMode
            // 
            resources.ApplyResources(this.comboBoxUnsubscribeMode, "comboBoxUnsubscribeMode");
            this.comboBoxUnsubscribeMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnsubscribeMode.FormattingEnabled = true;
            this.comboBoxUnsubscribeMode.Items.AddRange(new object[] {
            resources.GetString("comboBoxUnsubscribeMode.Items"),
            resources.GetString("comboBoxUnsubscribeMode.Items1")});
            this.comboBoxUnsubscribeMode.Name = "comboBoxUnsubscribeMode";
            this.comboBoxUnsubscribeMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxUnsubscribeFrom_SelectedIndexChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Name = "label6";
            // 
            // textBoxPreview
            // 
            resources.ApplyResources(this.textBoxPreview, "textBoxPreview");
            this.textBoxPreview.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBoxPreview.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxPreview.ForeColor = System.Drawing.Color.Black;
            this.textBoxPreview.Name = "textBoxPreview";
            this.textBoxPreview.ReadOnly = true;
            // 
            // textBoxUnsubscribeWord
            // 
            resources.ApplyResources(this.textBoxUnsubscribeWord, "textBoxUnsubscribeWord");
            this.textBoxUnsubscribeWord.Name = "textBoxUnsubscribeWord";
            this.textBoxUnsubscribeWord.TextChanged += new System.EventHandler(this.textBoxUnsubscribeWord_TextChanged);
            // 
            // labelEmailSentTo
            // 
            resources.ApplyResources(this.labelEmailSentTo, "labelEmailSentTo");
            this.labelEmailSentTo.ForeColor = System.Drawing.Color.Black;
            this.labelEmailSentTo.Name = "labelEmailSentTo";
            this.labelEmailSentTo.Click += new System.EventHandler(this.labelEmailSentTo_Click);
            // 
            // textBoxEmailSendTo
            // 
            resources.ApplyResources(this.textBoxEmailSendTo, "textBoxEmailSendTo");
            this.textBoxEmailSendTo.Name = "textBoxEmailSendTo";
            this.textBoxEmailSendTo.TextChanged += new System.EventHandler(this.textBoxEmailSendTo_TextChanged);
            // 
            // linkLabelWord
            // 
            resources.ApplyResources(this.linkLabelWord, "linkLabelWord");
            this.linkLabelWord.Name = "linkLabelWord";
            this.linkLabelWord.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // c_TabControlUnsubscribe
            // 
            resources.ApplyResources(this.c_TabControlUnsubscribe, "c_TabControlUnsubscribe");
            this.c_TabControlUnsubscribe.Controls.Add(this.tabPageUnsubscribeType);
            this.c_TabControlUnsubscribe.Controls.Add(this.tabPageUnsubscribeParameters);
            this.c_TabControlUnsubscribe.EnableTabCaptions = true;
            this.c_TabControlUnsubscribe.Name = "c_TabControlUnsubscribe";
            this.c_TabControlUnsubscribe.OrderIndexOfSelectedPage = -1;
            this.c_TabControlUnsubscribe.SelectedIndex = 0;
            this.c_TabControlUnsubscribe.SelectedIndexChanged += new System.EventHandler(this.c_TabControlUnsubscribe_SelectedIndexChanged);
            // 
            // tabPageUnsubscribeType
            // 
            resources.ApplyResources(this.tabPageUnsubscribeType, "tabPageUnsubscribeType");
            this.tabPageUnsubscribeType.Controls.Add(this.linkLabel2);
            this.tabPageUnsubscribeType.Controls.Add(this.labelUnsubscribeModeTitle);
            this.tabPageUnsubscribeType.Controls.Add(this.labelUnsubscribeEmailDescription);
            this.tabPageUnsubscribeType.Controls.Add(this.textBoxEmailSendTo);
            this.tabPageUnsubscribeType.Controls.Add(this.labelEmailSentTo);
            this.tabPageUnsubscribeType.Controls.Add(this.labelUnsubscribeUrl);
            this.tabPageUnsubscribeType.Controls.Add(this.textBoxUnsubscribeUrl);
            this.tabPageUnsubscribeType.Controls.Add(this.labelUnsubscribeWay);
            this.tabPageUnsubscribeType.Controls.Add(this.comboBoxUnsubscribeWay);
            this.tabPageUnsubscribeType.Name = "tabPageUnsubscribeType";
            this.tabPageUnsubscribeType.UseVisualStyleBackColor = true;
            // 
            // linkLabel2
            // 
            resources.ApplyResources(this.linkLabel2, "linkLabel2");
            this.linkLabel2.ForeColor = System.Drawing.Color.Gray;
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.TabStop = true;
            this.linkLabel2.UseCompatibleTextRendering = true;
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // labelUnsubscribeModeTitle
            // 
            resources.ApplyResources(this.labelUnsubscribeModeTitle, "labelUnsubscribeModeTitle");
            this.labelUnsubscribeModeTitle.Name = "labelUnsubscribeModeTitle";
            // 
            // labelUnsubscribeEmailDescription
            // 
            resources.ApplyResources(this.labelUnsubscribeEmailDescription, "labelUnsubscribeEmailDescription");
            this.labelUnsubscribeEmailDescription.ForeColor = System.Drawing.Color.Gray;
            this.labelUnsubscribeEmailDescription.Name = "labelUnsubscribeEmailDescription";
            // 
            // tabPageUnsubscribeParameters
            // 
            resources.ApplyResources(this.tabPageUnsubscribeParameters, "tabPageUnsubscribeParameters");
            this.tabPageUnsubscribeParameters.Controls.Add(this.label4);
            this.tabPageUnsubscribeParameters.Controls.Add(this.label2);
            this.tabPageUnsubscribeParameters.Controls.Add(this.linkLabel1);
            this.tabPageUnsubscribeParameters.Controls.Add(this.linkLabelWord);
            this.tabPageUnsubscribeParameters.Controls.Add(this.textBoxPreview);
            this.tabPageUnsubscribeParameters.Controls.Add(this.textBoxUnsubscribeText);
            this.tabPageUnsubscribeParameters.Controls.Add(this.textBoxUnsubscribeWord);
            this.tabPageUnsubscribeParameters.Controls.Add(this.label1);
            this.tabPageUnsubscribeParameters.Controls.Add(this.label6);
            this.tabPageUnsubscribeParameters.Controls.Add(this.labelUnsubscribeMode);
            this.tabPageUnsubscribeParameters.Controls.Add(this.comboBoxUnsubscribeMode);
            this.tabPageUnsubscribeParameters.Name = "tabPageUnsubscribeParameters";
            this.tabPageUnsubscribeParameters.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Gray;
            this.label4.Name = "label4";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // linkLabel1
            // 
            resources.ApplyResources(this.linkLabel1, "linkLabel1");
            this.linkLabel1.ForeColor = System.Drawing.Color.Gray;
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabStop = true;
            this.linkLabel1.UseCompatibleTextRendering = true;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked_1);
            // 
            // buttonPrev
            // 
            resources.ApplyResources(this.buttonPrev, "buttonPrev");
            this.buttonPrev.BackColor = System.Drawing.Color.DarkGray;
            this.buttonPrev.ForeColor = System.Drawing.Color.Black;
            this.buttonPrev.Image = global::TalsaNix.Properties.Resources.DBPriorW26;
            this.buttonPrev.Name = "buttonPrev";
            this.buttonPrev.UseVisualStyleBackColor = false;
            this.buttonPrev.Click += new System.EventHandler(this.buttonPrev_Click);
            // 
            // buttonNext
            // 
            resources.ApplyResources(this.buttonNext, "buttonNext");
            this.buttonNext.BackColor = System.Drawing.Color.DarkGray;
            this.buttonNext.ForeColor = System.Drawing.Color.Black;
            this.buttonNext.Image = global::TalsaNix.Properties.Resources.DBNextW26;
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.UseVisualStyleBackColor = false;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // FormUnsubscribe
            // 
            this.AcceptButton = this.buttonInsert;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.buttonPrev);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.buttonInsert);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.c_TabControlUnsubscribe);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUnsubscribe";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormUnsubscribe_Load);
            this.c_TabControlUnsubscribe.ResumeLayout(false);
            this.tabPageUnsubscribeType.ResumeLayout(false);
            this.tabPageUnsubscribeType.PerformLayout();
            this.tabPageUnsubscribeParameters.ResumeLayout(false);
            this.tabPageUnsubscribeParameters.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
