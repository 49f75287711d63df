/*
 * Turns a PHP or ASPX page template from the application's Web data folder into a finished page
 * file plus a stylesheet, driven as a tabbed wizard. On the first tab, language, page type and
 * content variant are chosen, and every change reloads the template text. Pressing Next from that
 * tab copies the quoted variable values out of the template into the editing text boxes. Create
 * Page writes the edited values back into a copy of the template, saves it through the save
 * dialog, and then rewrites colour declarations in the CSS template and saves it beside the page.
 * The shared buffer _pageResult must be filled and written for the page before it is reused for
 * the CSS, and navigation buttons are reset whenever the selected tab changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.IO;
using System.Globalization;
using System.Linq;

namespace TalsaNix
{
  public partial class FormWebPageGenerator : I_Form
  {
    /// <summary>
    /// Raw text of the template last read; reset to empty before each reload, and left empty when
    /// no page type is selected or reading fails.
    /// </summary>
    private string _pageTemplate = string.Empty;
    /// <summary>
    /// Working buffer used first for the filled-in page and then overwritten with the CSS text, so
    /// SaveScriptFile must finish before SaveCSSFile.
    /// </summary>
    private string _pageResult = string.Empty;
    /// <summary>
    /// Template file name, built from language, optional content number and the page-type value,
    /// for example "en1_Subscribe.PHP".
    /// </summary>
    private string _selectedFileName;

    /// <summary>
    /// Chooses both how LoadValue finds a variable ("$" prefix for php, "_" for aspx) and whether
    /// InsertValue escapes "$".
    /// </summary>
    private FileExtType _pageExtType;

    private enum FileExtType
    { php, aspx }

    /// <summary>
    /// Starts as the UI culture's two-letter code and is replaced by the language combo's value
    /// once a language is selected.
    /// </summary>
    private string language = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
    /// <summary>
    /// Content variant "1" to "3" from the content combo; it is only part of subscribe template
    /// names.
    /// </summary>
    private string contentTypeNo = "1";

    /// <summary>
    /// Folder holding both the page templates and the CSS template.
    /// </summary>
    private string _sourcePath = Application.StartupPath + @"\" + "AppData\\Web\\";
    private string _cssFileName = "emasubscribe.css";
    /// <summary>
    /// Suggested save name: language, underscore and page-type value, lower-cased, e.g.
    /// "en_subscribe.php"; unlike _selectedFileName it never carries the content number.
    /// </summary>
    private string _outputFile = "";

    private bool _PageTypeSubscribe = true;

    /// <summary>
    /// The combos are bound to dictionaries whose keys are the display texts and whose values are
    /// the codes used to build file names.
    /// </summary>
    public FormWebPageGenerator()
    {
      try
      {
        InitializeComponent();
        I_FormUtils.SetColorLineOnControl(this, null);
        I_FormUtils.SetColorLineOnControl(this, tabPageUnsubscribe);
        I_FormUtils.SetColorLineOnControl(this, tabPageInstruction);
        I_FormUtils.SetColorLineOnControl(this, groupBoxColor);
        this.SetNavigationButtonsState();

        Dictionary<string, string> langs = new Dictionary<string, string>();
        langs.Add(Properties.Resources.LanguageEnglish, "en");
        langs.Add(Properties.Resources.LanguageCzech, "cz");
        langs.Add(Properties.Resources.LanguageSlovak, "sk");
        comboBoxLanguage.DataSource = new BindingSource(langs, null);
        comboBoxLanguage.DisplayMember = "Key";
        comboBoxLanguage.ValueMember = "Value";
        // A Czech culture reports "cs", but the templates use "cz", so that one code is mapped
        // before selecting.
        comboBoxLanguage.SelectedValue = language == "cs" ? "cz" : language;

        comboBoxWebPageType.Items.Clear();

        Dictionary<string, string> pages = new Dictionary<string, string>();
        // List position matters: LoadPageTemplate treats indices 1 and 3 as subscribe pages, so
        // the unsubscribe entry must stay first and the subscribe entry second.
        pages.Add(Properties.Resources.PageTypeUnsubscribeUserPHP, "Unsubscribe.PHP");
        pages.Add(Properties.Resources.PageTypeSubscribeUserPHP, "Subscribe.PHP");
        comboBoxWebPageType.DataSource = new BindingSource(pages, null);
        comboBoxWebPageType.DisplayMember = "Key";
        comboBoxWebPageType.ValueMember = "Value";

        Dictionary<string, string> contentTypes = new Dictionary<string, string>();
        contentTypes.Add(Properties.Resources.PageTypeContent1, "1");
        contentTypes.Add(Properties.Resources.PageTypeContent2, "2");
        contentTypes.Add(Properties.Resources.PageTypeContent3, "3");
        comboBoxContentType.DataSource = new BindingSource(contentTypes, null);
        comboBoxContentType.DisplayMember = "Key";
        comboBoxContentType.ValueMember = "Value";
        // The colour text boxes start from the designer colours of the two panels; their
        // TextChanged handlers push later edits back to the panels.
        textBoxFontColor.Text = ColorTranslator.ToHtml(panelFontColor.BackColor);
        textBoxBackColor.Text = ColorTranslator.ToHtml(panelBackgroudColor.BackColor);
      }
      catch (Exception ex)
      {
        // Any failure during setup is shown to the user and the form is still created.
        C_Exception.ShowException(ex);
      }
    }

    public string PageTemplate
    {
      get { return _pageTemplate; }
      set { _pageTemplate = value; }
    }

    /// <summary>
    /// Setting this also shows or hides the controls that apply only to subscribe pages: the
    /// content type choice, the unsubscribe URL field, its checkbox and its example labels.
    /// </summary>
    public bool PageTypeSubscribe
    {
      get { return _PageTypeSubscribe; }
      set
      {
        _PageTypeSubscribe = value;
        comboBoxContentType.Visible = value;
        labelContentType.Visible = value;
        textBox_unsubscribeURL.Visible = value;
        label_unsubscribeURL.Visible = value;
        checkBoxAppendUnsURL.Visible = value;
        labelURLExample.Visible = value;
        labelURLExample2.Visible = value;
      }
    }



    private FileExtType PageExtType
    {
      get { return _pageExtType; }
      set { _pageExtType = value; }
    }

    private void comboBoxWebPageType_SelectedIndexChanged(object sender, EventArgs e)
    {
      LoadPageTemplate();
    }

    /// <summary>
    /// Clears the template and file name, then, if a page type is selected, builds the template
    /// name, reads the file, sets the extension type and enables Next. A read failure such as a
    /// missing file is shown and disables Next, leaving PageTemplate empty.
    /// </summary>
    private void LoadPageTemplate()
    {
      try
      {
        this.PageTemplate = string.Empty;
        _selectedFileName = null;
        if (comboBoxWebPageType.SelectedItem != null)
        {
          // Only indices 1 and 3 count as subscribe; with two entries bound, index 1 is the only
          // one that matches.
          PageTypeSubscribe = new Int32[] { 1, 3 }.Contains(comboBoxWebPageType.SelectedIndex);
          KeyValuePair<string, string> selitem = (KeyValuePair<string, string>)comboBoxWebPageType.SelectedItem;
          if (PageTypeSubscribe)
          {
            // Example: language "sk", content "2", value "Subscribe.PHP" gives
            // "sk2_Subscribe.PHP".
            _selectedFileName = language + contentTypeNo + "_" + selitem.Value;
          }
          else
          {
            // Unsubscribe templates have one variant per language, e.g. "sk_Unsubscribe.PHP".
            _selectedFileName = language + "_" + selitem.Value;
          }
          _outputFile = language + "_" + selitem.Value;
          _outputFile = _outputFile.ToLower();

          this.PageTemplate = System.IO.File.ReadAllText(_sourcePath + _selectedFileName);
          // The extension is compared lower-cased, so ".PHP" and ".php" both select php.
          if (Path.GetExtension(_selectedFileName).ToLower() == ".aspx")
          {
            this.PageExtType = FileExtType.aspx;
          }
          else
          {
            this.PageExtType = FileExtType.php;
          }
          this.buttonNext.Enabled = true;

        }
      }
      catch (Exception ex)
      {
        C_Exception.ShowException(ex);
        this.buttonNext.Enabled = false;
      }
    }

    /// <summary>
    /// Stores the chosen language code and reloads the template under its new name.
    /// </summary>
    private void comboBoxLanguage_SelectedIndexChanged(object sender, EventArgs e)
    {
      KeyValuePair<string, string> langitem = (KeyValuePair<string, string>)comboBoxLanguage.SelectedItem;
      language = langitem.Value;
      LoadPageTemplate();
    }

    /// <summary>
    /// Descends through ActiveControl of nested container controls and returns the deepest one
    /// reached; it returns null when a container has no active control.
    /// </summary>
    public static Control FindFocusedControl(Control control)
    {
      var container = control as ContainerControl;
      while (container != null)
      {
        control = container.ActiveControl;
        container = control as ContainerControl;
      }
      return control;
    }

    /// <summary>
    /// The dialog opens on the current panel colour; on OK the panel, the hex text box and the
    /// stored custom colours are updated. Focus returns to Next whether or not the dialog was
    /// confirmed.
    /// </summary>
    private void SetBackgroundColor()
    {
      colorDialog1.Color = panelBackgroudColor.BackColor;
      if (colorDialog1.ShowDialog() == DialogResult.OK)
      {
        panelBackgroudColor.BackColor = colorDialog1.Color;
        textBoxBackColor.Text = ColorTranslator.ToHtml(colorDialog1.Color);
        SaveCustomColors();
      }
      this.buttonNext.Focus();
    }

    private void SetFontColor()
    {
      colorDialog1.Color = panelFontColor.BackColor;
      if (colorDialog1.ShowDialog() == DialogResult.OK)
      {
        panelFontColor.BackColor = colorDialog1.Color;
        textBoxFontColor.Text = ColorTranslator.ToHtml(colorDialog1.Color);
        SaveCustomColors();
      }
      this.buttonNext.Focus();
    }

    /// <summary>
    /// Persists the dialog's custom colour slots as comma-joined integers under the "ColorCustom"
    /// setting.
    /// </summary>
    private void SaveCustomColors()
    {
      String aplikArr = String.Join(",", Array.ConvertAll<Int32, string>(colorDialog1.CustomColors, element => element.ToString()));
      Program.Options.Settings.SetValue("ColorCustom", aplikArr, 0);
    }

    /// <summary>
    /// Restores the slots written by SaveCustomColors; an empty or missing setting keeps the dialog
    /// defaults, and int.Parse throws on any entry that is not an integer.
    /// </summary>
    private void LoadCustomColors()
    {
      string aplikArr = Program.Options.Settings.GetValue("ColorCustom");
      if (!string.IsNullOrEmpty(aplikArr))
      {
        colorDialog1.CustomColors = aplikArr.Split(',').Select(n => int.Parse(n)).ToArray();
      }
    }

    private void button2_Click(object sender, EventArgs e)
    { }

    /// <summary>
    /// Custom colours are restored when the form is first shown, before any colour dialog can open.
    /// </summary>
    private void FormWebPageGenerator_ShowFormFirst_IForm(I_Form form)
    {
      LoadCustomColors();
    }

    private void FormWebPageGenerator_FormClosed(Object sender, FormClosedEventArgs e)
    { }

    private void buttonFontColor_Click(object sender, EventArgs e)
    {
      SetFontColor();
    }

    private void buttonBackGroundColor_Click(object sender, EventArgs e)
    {
      SetBackgroundColor();
    }

    /// <summary>
    /// Stores the chosen content variant and reloads, since the variant is part of the subscribe
    /// template name.
    /// </summary>
    private void comboBoxContentType_SelectedIndexChanged(object sender, EventArgs e)
    {
      KeyValuePair<string, string> langitem = (KeyValuePair<string, string>)comboBoxContentType.SelectedItem;
      this.contentTypeNo = langitem.Value;
      this.LoadPageTemplate();
    }

    /// <summary>
    /// Fills each editing box from the template through LoadValue; a variable that is not found
    /// gives an empty box.
    /// </summary>
    private void LoadTextFromTemplate()
    {
      textBox_pageTitle.Text = LoadValue("pageTitle");
      textBox_pageLogoURL.Text = LoadValue("pageLogoURL");
      textBox_backText.Text = LoadValue("backText");
      textBox_backURL.Text = LoadValue("backURL");
      textBox_SubmitText.Text = LoadValue("pageSubmitText");
      textBox_pageDescription.Text = LoadValue("pageDescription");
      textBox_resultSuccess.Text = LoadValue("resultSuccess");
      textBox_resultEmptyEmail.Text = LoadValue("resultEmptyEmail");
      textBox_resultIncorrectEmail.Text = LoadValue("resultIncorrectEmail");
      textBox_recipientAddress.Text = LoadValue("recipientAddress");
      textBox_recipientSubject.Text = LoadValue("recipientSubject");
      textBox_confirmationFromAddress.Text = LoadValue("confirmationFromAddress");
      textBox_confirmationSubject.Text = LoadValue("confirmationSubject");
      textBox_confirmationMessageBody.Text = LoadValue("confirmationMessageBody");
      textBox_unsubscribeURL.Text = LoadValue("unsubscribeURL");
    }

    /// <summary>
    /// Starts from a fresh copy of the template on every call, so saving twice never applies
    /// replacements on top of earlier ones.
    /// </summary>
    private void SaveTextToResultPage()
    {
      _pageResult = _pageTemplate;
      this.InsertValue("pageTitle", textBox_pageTitle.Text);
      this.InsertValue("pageLogoURL", textBox_pageLogoURL.Text);
      this.InsertValue("backText", textBox_backText.Text);
      this.InsertValue("backURL", textBox_backURL.Text);
      this.InsertValue("pageSubmitText", textBox_SubmitText.Text);
      this.InsertValue("pageDescription", textBox_pageDescription.Text);
      this.InsertValue("resultSuccess", textBox_resultSuccess.Text);
      this.InsertValue("resultEmptyEmail", textBox_resultEmptyEmail.Text);
      this.InsertValue("resultIncorrectEmail", textBox_resultIncorrectEmail.Text);
      this.InsertValue("recipientAddress", textBox_recipientAddress.Text);
      this.InsertValue("recipientSubject", textBox_recipientSubject.Text);
      this.InsertValue("confirmationFromAddress", textBox_confirmationFromAddress.Text);
      this.InsertValue("confirmationSubject", textBox_confirmationSubject.Text);

      string confirmMessage = textBox_confirmationMessageBody.Text;
      // Line breaks in the body become literal backslash-r-backslash-n text so the value stays on
      // one line inside the quoted script string.
      confirmMessage = confirmMessage.Replace("\r\n","\\r\\n");


      this.InsertValue("confirmationMessageBody", confirmMessage);
      // With the checkbox cleared, the unsubscribe variable is written as an empty string rather
      // than left at its template value.
      if (checkBoxAppendUnsURL.Checked)
      {
        this.InsertValue("unsubscribeURL", textBox_unsubscribeURL.Text);
      }
      else
      {
        this.InsertValue("unsubscribeURL", "");
      }
      // The footer link found in templates is swapped for another link in the output; templates
      // whose footer text differs are left unchanged.
      const string FOOTER = "<a href=\"http://www.product-home.example\">Powered by TalsaNix</a>";
      const string FOOTER1 = "<a href=\"http://www.vendor-site.example/en/email-sender/\">Powered by TalsaNix</a>";
      _pageResult = _pageResult.Replace(FOOTER, FOOTER1);
    }

    /// <summary>
    /// Trims the value, escapes double quotes (and "$" for php), then replaces the first
    /// case-insensitive match of the bare name through the next quote-semicolon with name =
    /// "value";. The name is searched without its "$" or "_" prefix, so the prefix before it stays
    /// in place: $pageTitle = "Old"; becomes $pageTitle = "New";. If no quote-semicolon follows,
    /// Remove throws, the error is swallowed and the buffer keeps its previous text.
    /// </summary>
    private void InsertValue(string var, string value)
    {
      value = value.Trim();
      value = value.Replace("\"", "\\\"");
      if (this.PageExtType == FileExtType.php)
      {
        value = value.Replace("$", "\\$");
      }

      int zach = 0;
      int kom = 0;

      value = var + " = \"" + value + "\";";
      try
      {
        zach = _pageResult.IndexOf(var, StringComparison.CurrentCultureIgnoreCase);
        if (zach >= 0)
        {
          kom = _pageResult.IndexOf("\";", zach, StringComparison.CurrentCultureIgnoreCase);
          if (zach >= 0)
          {
            kom = _pageResult.IndexOf("\";", zach, StringComparison.CurrentCultureIgnoreCase);
            _pageResult = _pageResult.Remove(zach, kom - zach + 2);
            _pageResult = _pageResult.Insert(zach, value);
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Finds the first case-insensitive match of the prefixed name, then the next double quote,
    /// then the next quote-semicolon, and returns the text between. Example: opening quote at 10
    /// and closing at 13 pass the check (12 &gt; 11) and give the two characters at 11 and 12;
    /// opening at 10 and closing at 12 fail (11 &gt; 11), so single-character and empty values come
    /// back as "". A name found at index 0 is also treated as absent. Escape sequences are returned
    /// as written in the template.
    /// </summary>
    private string LoadValue(string var)
    {
      String result = "";
      if (this.PageExtType == FileExtType.php)
      {
        var = "$" + var;
      }
      else
      {
        var = "_" + var;
      }
      int zach = 0;
      int kom = 0;
      zach = this._pageTemplate.IndexOf(var, StringComparison.CurrentCultureIgnoreCase);
      if (zach > 0)
      {
        zach = this._pageTemplate.IndexOf("\"", zach + 1, StringComparison.CurrentCultureIgnoreCase);
        if (zach > 0)
        {
          kom = this._pageTemplate.IndexOf("\";", zach + 1, StringComparison.CurrentCultureIgnoreCase);
          if ((kom - 1) > (zach + 1))
          {
            result = this._pageTemplate.Substring(zach + 1, kom - zach - 1);
          }
        }
      }
      return result;
    }

    private void buttonClose_Click(object sender, EventArgs e)
    {
      I_FormUtils.CloseForm(this);
    }

    /// <summary>
    /// The CSS file is written and the wizard advanced only when the page file was actually saved.
    /// </summary>
    private void buttonCreatePage_Click(object sender, EventArgs e)
    {
      if (SaveScriptFile() == true)
      {
        SaveCSSFile();
        NextPage();
      }
    }

    /// <summary>
    /// Proposes _outputFile as the name; cancelling the dialog or a write error returns false, and
    /// the error is shown to the user.
    /// </summary>
    private bool SaveScriptFile()
    {
      bool result = true;
      saveFileDialog.FileName = "";
      saveFileDialog.FileName = _outputFile;
      if (saveFileDialog.ShowDialog() == DialogResult.OK)
      {
        try
        {
          this.SaveTextToResultPage();
          File.WriteAllText(saveFileDialog.FileName, _pageResult, Encoding.UTF8);
          // The created-files box is overwritten here and then extended by SaveCSSFile.
          textBoxCreatedFiles.Text = saveFileDialog.FileName;
        }
        catch (Exception ex)
        {
          C_Exception.ShowException(ex);
          result = false;
        }
      }
      else
      {
        result = false;
      }
      return result;
    }

    /// <summary>
    /// Loads the CSS template into the shared buffer and replaces declarations found by plain
    /// substring search from each selector's position: the font colour goes into the first "color:"
    /// after "#backToMainPage a {" and after ".description {", the background colour into
    /// "border-color:" after "body {" and into "background-color:", "border-color:" and "border:
    /// 1px solid" after ".description {". The searches do not stop at a block's closing brace, and
    /// "color:" also matches the end of "background-color:" or "border-color:" when one of those
    /// comes first.
    /// </summary>
    private void SaveCSSFile()
    {
      int zach = 0;
      int kom = 0;
      string color1 = ColorTranslator.ToHtml(panelFontColor.BackColor);
      string color2 = ColorTranslator.ToHtml(panelBackgroudColor.BackColor);
      try
      {
        _pageResult = File.ReadAllText(_sourcePath + _cssFileName);
        zach = _pageResult.IndexOf("#backToMainPage a {", StringComparison.CurrentCultureIgnoreCase);
        if (zach >= 0)
        {
          zach = _pageResult.IndexOf("color:", zach, StringComparison.CurrentCultureIgnoreCase);
          if (zach >= 0)
          {
            kom = _pageResult.IndexOf(";", zach, StringComparison.CurrentCultureIgnoreCase);
            if (kom + 1 > zach)
            {
              _pageResult = _pageResult.Remove(zach, kom + 1 - zach);
              _pageResult = _pageResult.Insert(zach, "color: " + color1 + ";");
            }
          }
        }
        zach = _pageResult.IndexOf(".description {", StringComparison.CurrentCultureIgnoreCase);
        if (zach >= 0)
        {
          zach = _pageResult.IndexOf("color:", zach, StringComparison.CurrentCultureIgnoreCase);
          if (zach >= 0)
          {
            kom = _pageResult.IndexOf(";", zach, StringComparison.CurrentCultureIgnoreCase);
            if (kom + 1 > zach)
            {
              _pageResult = _pageResult.Remove(zach, kom + 1 - zach);
              _pageResult = _pageResult.Insert(zach, "color: " + color1 + ";");
            }
          }
        }

        zach = _pageResult.IndexOf("body {", StringComparison.CurrentCultureIgnoreCase);
        if (zach >= 0)
        {
          zach = _pageResult.IndexOf("border-color:", zach, StringComparison.CurrentCultureIgnoreCase);
          if (zach >= 0)
          {
            kom = _pageResult.IndexOf(";", zach, StringComparison.CurrentCultureIgnoreCase);
            if (kom + 1 > zach)
            {
              _pageResult = _pageResult.Remove(zach, kom + 1 - zach);
              _pageResult = _pageResult.Insert(zach, "border-color: " + color2 + ";");
            }
          }
        }
        zach = _pageResult.IndexOf(".description {", StringComparison.CurrentCultureIgnoreCase);
        if (zach >= 0)
        {
          zach = _pageResult.IndexOf("background-color:", zach, StringComparison.CurrentCultureIgnoreCase);
          if (zach >= 0)
          {
            kom = _pageResult.IndexOf(";", zach, StringComparison.CurrentCultureIgnoreCase);
            if (kom + 1 > zach)
            {
              _pageResult = _pageResult.Remove(zach, kom + 1 - zach);
              _pageResult = _pageResult.Insert(zach, "background-color: " + color2 + ";");
            }
          }
          // This search and the next continue from the previous match, so they depend on the order
          // of declarations inside the block.
          zach = _pageResult.IndexOf("border-color:", zach, StringComparison.CurrentCultureIgnoreCase);
          if (zach >= 0)
          {
            kom = _pageResult.IndexOf(";", zach, StringComparison.CurrentCultureIgnoreCase);
            if (kom + 1 > zach)
            {
              _pageResult = _pageResult.Remove(zach, kom + 1 - zach);
              _pageResult = _pageResult.Insert(zach, "border-color: " + color2 + ";");
            }
          }
          zach = _pageResult.IndexOf("border: 1px solid", zach, StringComparison.CurrentCultureIgnoreCase);
          if (zach >= 0)
          {
            kom = _pageResult.IndexOf(";", zach, StringComparison.CurrentCultureIgnoreCase);
            if (kom + 1 > zach)
            {
              _pageResult = _pageResult.Remove(zach, kom + 1 - zach);
              _pageResult = _pageResult.Insert(zach, "border: 1px solid " + color2 + ";");
            }
          }
        }
        // The stylesheet always keeps its fixed name and is written into the folder of the saved
        // page, replacing any file with that name there.
        File.WriteAllText(Path.GetDirectoryName(saveFileDialog.FileName) + '\\' + _cssFileName, _pageResult, Encoding.UTF8);
        textBoxCreatedFiles.Text = textBoxCreatedFiles.Text + System.Environment.NewLine + Path.GetDirectoryName(saveFileDialog.FileName) + '\\' + _cssFileName;
      }
      catch (Exception)
      {
        // Errors reach the Create Page click handler unchanged, after the page file has already
        // been written.
        throw;
      }
    }

    /// <summary>
    /// Steps back one tab and stays on the first tab when already there.
    /// </summary>
    private void buttonBack_Click(object sender, EventArgs e)
    {
      TabControlWPGenerator.SelectedIndex = TabControlWPGenerator.SelectedIndex > 0 ? TabControlWPGenerator.SelectedIndex - 1 : TabControlWPGenerator.SelectedIndex;
    }

    /// <summary>
    /// Leaving the first tab reloads every field from the template, so returning there and pressing
    /// Next again discards edits made on later tabs.
    /// </summary>
    private void buttonNext_Click(object sender, EventArgs e)
    {
      if (TabControlWPGenerator.SelectedIndex == 0)
      {
        this.LoadTextFromTemplate();
      }

      NextPage();
    }

    /// <summary>
    /// Advances one tab and stays on the last tab when already there.
    /// </summary>
    private void NextPage()
    {
      TabControlWPGenerator.SelectedIndex = TabControlWPGenerator.SelectedIndex + 1 < TabControlWPGenerator.TabCount ? TabControlWPGenerator.SelectedIndex + 1 : TabControlWPGenerator.SelectedIndex;
    }

    /// <summary>
    /// With four tabs: index 0 shows only Next, index 2 shows Back and Create Page, index 3 hides
    /// all three, and index 1 shows Back and Next.
    /// </summary>
    private void SetNavigationButtonsState()
    {
      if (TabControlWPGenerator.SelectedIndex == 0)
      {
        buttonBack.Visible = false;
        buttonNext.Visible = true;
        buttonCreatePage.Visible = false;
      }
      else if (TabControlWPGenerator.SelectedIndex == TabControlWPGenerator.TabCount - 2)
      {
        buttonBack.Visible = true;
        buttonNext.Visible = false;
        buttonCreatePage.Visible = true;
      }
      else if (TabControlWPGenerator.SelectedIndex == TabControlWPGenerator.TabCount - 1)
      {
        buttonBack.Visible = false;
        buttonNext.Visible = false;
        buttonCreatePage.Visible = false;
      }
      else
      {
        buttonBack.Visible = true;
        buttonNext.Visible = true;
        buttonCreatePage.Visible = false;
      }
    }

    private void TabControlWPGenerator_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.SetNavigationButtonsState();
    }

    /// <summary>
    /// Typing a URL ticks the append checkbox and shows an example link with an UnsubscribeEmail
    /// query parameter; clearing the field unticks it and blanks the example.
    /// </summary>
    private void textBox_unsubscribeURL_TextChanged(object sender, EventArgs e)
    {
      if (!string.IsNullOrEmpty(textBox_unsubscribeURL.Text))
      {
        checkBoxAppendUnsURL.Checked = true;
        labelURLExample2.Text = textBox_unsubscribeURL.Text + "?UnsubscribeEmail=AnySubscriber@domainxyz.com";
      }
      else
      {
        checkBoxAppendUnsURL.Checked = false;
        labelURLExample2.Text = "";
      }
    }

    /// <summary>
    /// Opens Explorer on the folder of the most recently chosen save file name.
    /// </summary>
    private void buttonOpenFolder_Click(object sender, EventArgs e)
    {
      System.Diagnostics.Process.Start("explorer.exe", Path.GetDirectoryName(saveFileDialog.FileName));
    }

    /// <summary>
    /// Parses the typed HTML colour on each keystroke; text that fails to parse leaves the panel at
    /// its previous colour.
    /// </summary>
    private void textBoxFontColor_TextChanged(object sender, EventArgs e)
    {
      try
      {
        panelFontColor.BackColor = ColorTranslator.FromHtml(textBoxFontColor.Text);
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// Same as for the font colour, applied to the background panel that SaveCSSFile reads.
    /// </summary>
    private void textBoxBackColor_TextChanged(object sender, EventArgs e)
    {
      try
      {
        panelBackgroudColor.BackColor = ColorTranslator.FromHtml(textBoxBackColor.Text);
      }
      catch (Exception)
      {
      }
    }



  }
}
