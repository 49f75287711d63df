/*
 * Edits one campaign row: sender, subject, subscriber lists, filter, schedule, HTML and plain-text
 * bodies, and attachments. Every editor reads and writes the Current DataRowView of the main
 * form's campaign binding source. Three content tabs (WYSIWYG editor, HTML source box, plain-text
 * box) are kept in step by their Leave handlers through HtmlFromSourceHtml and HtmlSourceFromHtml.
 * Loading parses MIME with C_Mime: SetDefaultFromMime runs when the form is shown, and
 * LoadFromMime handles imports and templates. Saving, export, preview and templates all build a
 * message with CreateEmailContent and serialize it with C_MailMessage.SaveToMime. Closing asks
 * whether to save, unless the cancel or save-and-close button set the DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using SoldeDex;
using EasyEmailClassLibrary;
using static SoldeDex.C_HtmlEmail;
using HtmlEditorClassLibrary;


namespace TalsaNix
{
    /// <summary>
    /// Windows Form formular used for Campaign modification
    /// </summary>
    public class FormCampaignEdit : I_Form
    {
        #region Fields
        /// <summary>
        /// Backs MultipleSubscribeList. The property setter also shows or hides the list box and
        /// the add button.
        /// </summary>
        bool _MultipleSubscribeList = true;
        /// <summary>
        /// Parent form found by BindData. It is cast to FormCampaign when it is not null.
        /// </summary>
        Form _formCampaign;
        /// <summary>
        /// Index of the content tab that was selected last. It is set in the constructor and on
        /// every content tab change.
        /// </summary>
        int _lastTabIndexContent = -1;
        /// <summary>
        /// Folder shared by import and export. ImportHtmlContent stores the folder of the imported
        /// file here. ExportToHtmlFile sets it to the target folder before
        /// htmlParser_OnHtmlAttributeSaveToHtml copies images into it.
        /// </summary>
        string _importHtmlPath;
        /// <summary>
        /// Encoding used for HTML imports. Each import resets it to UTF-8 first, so an encoding
        /// detected for an earlier file is not carried over.
        /// </summary>
        System.Text.Encoding _importHtmlEncoding = Encoding.UTF8;
        /// <summary>
        /// Control to focus again after the browser-based editor has taken focus. It is set before
        /// a reload or a tab switch, and timerFocus_Tick clears it once it has been used.
        /// </summary>
        Control focusedControl;
        /// <summary>
        /// Message built by the last SaveCampaign call. DisposeEmailContent disposes it when the
        /// form closes.
        /// </summary>
        C_EmailMessageContent emailContent;
        /// <summary>
        /// Snapshot of the HTML source text, taken when the source tab is entered or its text is
        /// pushed into the editor. tabPageHtmlSource_Leave compares the box against it.
        /// </summary>
        string _htmlSourceStart;
        /// <summary>
        /// Backs DefaultCampaign. Together with the Insert open state it makes SetDefaultFromMime
        /// load the stored template.
        /// </summary>
        bool _defaultCampaign;
        /// <summary>
        /// The campaign list as a DataView, taken at the end of the constructor.
        /// </summary>
        DataView dataViewChanges;
        /// <summary>
        /// Created on first use by PrepareSearchReplaceForm and closed in
        /// FormCampaignEdit_FormClosed.
        /// </summary>
        FormSearchReplace searchReplaceForm;
        /// <summary>
        /// Backs SearchedTextBox, the box that the search window works on.
        /// </summary>
        TextBox _SearchedTextBox;
        /// <summary>
        /// Attachments that are not shown inline in the HTML body. Load, add and remove update it,
        /// and SaveCampaign resets it before each build.
        /// </summary>
        List<Attachment> _attachmentsNoEmbeded = new List<Attachment>();
        /// <summary>
        /// URLs of images that become inline parts of the message. CreateEmailContent clears it and
        /// CreateEmailMessageEmbeded fills it again.
        /// </summary>
        List<string> _embededImagesUrl = new List<string>();
        /// <summary>
        /// Fields and variables offered by the insert-field dialog. It is keyed by display text, so
        /// they show in alphabetical order. The constructor fills it once.
        /// </summary>
        SortedDictionary<string, FormCampaignInsertField.C_FieldData> _fieldsList = new SortedDictionary<string, FormCampaignInsertField.C_FieldData>();
        /// <summary>
        /// Supplies the stored default template when a new default campaign is opened.
        /// </summary>
        C_DataModulTemplates _dataModulTemplates = new C_DataModulTemplates(Program.DataModul);
        /// <summary>
        /// HTML parser shared by the web-page import and the file import.
        /// </summary>
        C_ImportHtml _importHtml = new C_ImportHtml();
        #endregion

        #region Designer fields
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonSaveClose;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.TextBox textBoxCampaignName;
        private System.Windows.Forms.Label labelCampaignName;
        private System.Windows.Forms.Label labelSubscribeList;
        /// <summary>
        /// Outer tabs: editor, preview and settings. Validation failures switch this control to the
        /// settings page.
        /// </summary>
        private EasyEmailClient.C_TabControl tabControlCampaig;
        private System.Windows.Forms.TabPage tabPageEmailSetting;
        private System.Windows.Forms.TabPage tabPageEmailEditor;
        private System.Windows.Forms.Label labelFromEmail;
        private System.Windows.Forms.Label labelSubject;
        private System.Windows.Forms.Label labelFilter;
        private System.Windows.Forms.Button buttonRemoveSubscribeList;
        private System.Windows.Forms.Button buttonAddSubscribeList;
        private System.Windows.Forms.Button buttonSaveAsDefault;
        private System.Windows.Forms.Button buttonSaveAs;
        private System.Windows.Forms.Button buttonOpenEmail;
        private System.Windows.Forms.Button buttonNewEmail;
        private System.Windows.Forms.ListBox listBoxSubscribeList;
        private System.Windows.Forms.Button buttonGoogleAnalytics;
        private System.Windows.Forms.Button buttonEMAStatistics;
        private System.Windows.Forms.Button buttonTvitter;
        private System.Windows.Forms.Button buttonFacebook;
        private SoldeDex.C_EmailEditor c_EmailEditor;
        private System.Windows.Forms.Button buttonInsertImage;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button buttonPreview;
        private System.Windows.Forms.SaveFileDialog saveFileDialogMime;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Label labelFromName;
        private System.Windows.Forms.TextBox textBoxSubject;
        private System.Windows.Forms.TextBox textBoxFromEmail;
        private System.Windows.Forms.TextBox textBoxFromName;
        /// <summary>
        /// Inner tabs: WYSIWYG HTML, HTML source and plain text. Several methods pick their source
        /// by checking which of these tabs is selected.
        /// </summary>
        private EasyEmailClient.C_TabControl tabControlContent;
        private System.Windows.Forms.TabPage tabPageHtml;
        private System.Windows.Forms.TabPage tabPageHtmlSource;
        private System.Windows.Forms.TabPage tabPagePlainText;
        private System.Windows.Forms.TextBox textBoxPlainText;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Panel panelAttachments;
        private EasyEmailClassLibrary.C_AttachmentsPanel c_AttachmentsPanel;
        private System.Windows.Forms.Panel panelAttachmentsTop;
        private System.Windows.Forms.Label labelAttachmentsTitle;
        private System.Windows.Forms.TextBox textBoxHtmlSource;
        private System.Windows.Forms.Panel panelHtmlSource;
        private System.Windows.Forms.Panel panelPlainText;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Panel panelAttachmentsMain;
        private System.Windows.Forms.OpenFileDialog openFileDialogHtml;
        private System.Windows.Forms.CheckBox checkBoxWordWrap;
        private System.Windows.Forms.Button buttonTextFromHtml;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.TextBox textBoxDescription;
        private System.Windows.Forms.TabPage tabPagePreview;
        private System.Windows.Forms.Label labelNumber;
        private System.Windows.Forms.TextBox textBoxNumber;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripImport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemImportEml;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemImportEmlBodyOnly;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemImportHtmlFile;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTxtFile;
        private System.Windows.Forms.OpenFileDialog openFileDialogTxt;
        private System.Windows.Forms.Panel panelPreviewMain;
        private System.Windows.Forms.SplitContainer splitContainerPreview;
        private SoldeDex.C_EmailEditor c_EmailEditorPreview;
        private System.Windows.Forms.Panel panelPrevieHead;
        private System.Windows.Forms.Label labelHtmlTitle;
        private System.Windows.Forms.TextBox textBoxPlainTextPreview;
        private System.Windows.Forms.Label labelTextTitle;
        private System.Windows.Forms.Panel PanelPreviewAttachments;
        private System.Windows.Forms.Panel panelPreviewAttachmentsTitle;
        private EasyEmailClassLibrary.C_AttachmentsPanel c_AttachmentsPanelPreview;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelFromTitle;
        private System.Windows.Forms.Label labelFromPreview;
        private System.Windows.Forms.Label labelSubjectTitle;
        private System.Windows.Forms.Label labelSubjectPreview;
        /// <summary>
        /// Shows the validation messages for name, sender and subscriber list. SaveCampaign clears
        /// it before validating again.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Label labelSpace;
        private System.Windows.Forms.Button buttonDeleteAttachment;
        private System.Windows.Forms.Button buttonAddAttachment;
        private System.Windows.Forms.OpenFileDialog openFileDialogAttachment;
        private System.Windows.Forms.CheckBox checkBoxAttachmentsAll;
        private System.Windows.Forms.Button buttonInsertField;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripPlainText;
        private System.Windows.Forms.ToolStripMenuItem insertFieldToolStripMenuItem1;
        /// <summary>
        /// One-shot focus timer. HtmlFromSourceHtml and the tab Selected handler enable it, and its
        /// Tick turns it off again.
        /// </summary>
        private System.Windows.Forms.Timer timerFocus;
        private System.Windows.Forms.Button buttonSpamControl;
        private System.Windows.Forms.Button buttonScheduler;
        private System.Windows.Forms.Label labelScheduler;
        private System.Windows.Forms.Label labelScheduledTime;
        private System.Windows.Forms.Button buttonTemplate;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripSave;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSaveAs;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSaveAsTemplate;
        private System.Windows.Forms.ToolStripMenuItem insertFieldToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem insertLinkForUnsubscribeToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripHtmlEditor;
        /// <summary>
        /// Filter panel. Its Sql is exposed by SQLWhere, and its XmlString is stored in
        /// Camp_EmailFilter.
        /// </summary>
        public UsFilterLib.C_FilterPanel c_FilterPanelEmail;
        private System.Windows.Forms.Button buttonClearFilter;
        private System.Windows.Forms.ToolStripMenuItem importFromWebPageToolStripMenuItem;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.ToolStripMenuItem saveAsHTMLToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialogHtml;
        private System.Windows.Forms.Button buttonReplace;
        private System.Windows.Forms.Button buttonSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem searchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem searchAndReplaceToolStripMenuItem;
        private System.Windows.Forms.CheckBox checkBoxPlainText;
        #endregion

        #region Properties
        /// <summary>
        /// Read only by SetDefaultFromMime, together with the Insert open state. It must therefore
        /// be set before the form is shown.
        /// </summary>
        public bool DefaultCampaign
        {
            get { return _defaultCampaign; }
            set { _defaultCampaign = value; }
        }

        /// <summary>
        /// Passes through the SQL condition that the filter panel builds from the chosen filter
        /// fields.
        /// </summary>
        public string SQLWhere
        {
            get { return c_FilterPanelEmail.Sql; }
        }

        /// <summary>
        /// Every row read and write in this form goes through the Current item of this binding
        /// source on the main form. The form therefore edits whichever campaign is current there.
        /// </summary>
        [Browsable(true)]
        [Bindable(true)]
        public BindingSource BindingSourceCampaign
        {
            get { return Program.FormMain.bindingSourceCampaign; }
        }

        /// <summary>
        /// Only the list box and the add button follow this flag. The remove button stays visible
        /// either way.
        /// </summary>
        public bool MultipleSubscribeList
        {
            get { return _MultipleSubscribeList; }
            set
            {
                _MultipleSubscribeList = value;
                listBoxSubscribeList.Visible = value;
                buttonAddSubscribeList.Visible = value;
            }
        }

        /// <summary>
        /// Write-only entry point for HTML taken from a web page. It is parsed with UTF-8 and no
        /// file name, then handled like an HTML file import.
        /// </summary>
        public string SetEmailSourceFromWebPage
        {
            set
            {
                try
                {
                    // Unlike ImportHtmlContent, this path passes the field itself by reference
                    // below. Any encoding that ParseHtml reports therefore stays in
                    // _importHtmlEncoding.
                    _importHtmlEncoding = Encoding.UTF8;
                    string html = value;
                    // When no campaign row is current the cast gives null, BeginEdit throws, and
                    // the catch below shows the error.
                    DataRowView row = BindingSourceCampaign.Current as DataRowView;
                    row.BeginEdit();
                    // The return value of ParseHtml is not used. The unparsed HTML goes into the
                    // source box.
                    _importHtml.ParseHtml(html, ref _importHtmlEncoding, null);
                    textBoxHtmlSource.Text = html;
                    // HtmlFromSourceHtml writes the source into the row and the editor. The
                    // WYSIWYG tab is then selected to show the result.
                    HtmlFromSourceHtml();
                    tabControlContent.SelectedTab = tabPageHtml;
                }
                catch (Exception ex)
                {
                    C_Exception.ShowException(ex);
                }
            }
        }

        /// <summary>
        /// The setter also hands the box to an open search window, so that window follows
        /// content-tab changes.
        /// </summary>
        public TextBox SearchedTextBox
        {
            get { return _SearchedTextBox; }
            set
            {
                _SearchedTextBox = value;
                if (searchReplaceForm != null)
                    searchReplaceForm.SearchedTextBox = _SearchedTextBox;
            }
        }
        #endregion

        /// <summary>
        /// Sets up the filter fields from resources, binds the text boxes to the campaign row and
        /// builds the insert-field list. Column names come from one sample subscriber row and the
        /// campaign row, and the runtime variables are added after them. Errors in single fields
        /// are skipped so one bad column does not empty the list.
        /// </summary>
        public FormCampaignEdit()
        {
            // This first try covers only the layout setup. A failure here is shown, but filter
            // fields, bindings and the field list are still loaded below.
            try
            {
                InitializeComponent();
                // Applies the colored line decoration to the bottom bar, the button bar, the
                // attachment area and the settings page.
                I_FormUtils.SetColorLineOnControl(this, panelBottom);
                I_FormUtils.SetColorLineOnControl(this, panelButtons);
                I_FormUtils.SetColorLineOnControl(this, panelAttachmentsMain);
                I_FormUtils.SetColorLineOnControl(this, tabPageEmailSetting);
                I_FormUtils.SetColorLineOnControl(this, panelAttachmentsMain);
                // Subscribes to the base form's event that is raised when a child form returns.
                ReturnFromChildForm += new I_Form.ReturnFromChildFormHandler(FormCampaignEdit_ReturnFromChildForm);
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }

            // Goes through the property setter, so the list box and the add button become visible.
            MultipleSubscribeList = true;
            // Wait cursor while the queries run. Every failure below is caught, so the reset after
            // the outer catch is always reached.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                try
                {
                    string filterFields = Properties.Resources.FilterCampaign;
                    if (filterFields != null)
                    {
                        Dictionary<string, string> fields = new Dictionary<string, string>();
                        // Each resource line has the form "field=label". Lines with fewer than two
                        // non-empty parts are ignored. A duplicate key throws, and the outer catch
                        // then skips all filter fields.
                        string[] lines = filterFields.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string line in lines)
                        {
                            // Example: "a=b=c" splits into a, b and c and adds only a→b. "=x"
                            // yields just one non-empty part and is skipped.
                            string[] parts = line.Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                            if (parts.Length >= 2)
                                fields.Add(parts[0], parts[1]);
                        }
                        // Hands the field-to-label pairs to the filter panel as its selectable
                        // fields.
                        c_FilterPanelEmail.AddFieldItems(fields);
                    }
                }
                catch
                {
                }

                try
                {
                    // Adds the insert-field and unsubscribe-link items to the editor's own context
                    // menu. A failure is ignored, so the editor works without them.
                    c_EmailEditor.ContextEditor.Items.Add(insertFieldToolStripMenuItem);
                    c_EmailEditor.ContextEditor.Items.Add(insertLinkForUnsubscribeToolStripMenuItem);
                }
                catch
                {
                }

                // OnPropertyChanged writes every keystroke into the row at once. Validators and
                // CreateEmailContent can therefore read the row instead of the text boxes.
                textBoxCampaignName.DataBindings.Add("Text", BindingSourceCampaign, "Camp_Name", false, DataSourceUpdateMode.OnPropertyChanged);
                textBoxDescription.DataBindings.Add("Text", BindingSourceCampaign, "Camp_Description", false, DataSourceUpdateMode.OnPropertyChanged);
                textBoxNumber.DataBindings.Add("Text", BindingSourceCampaign, "Camp_Number", false, DataSourceUpdateMode.OnPropertyChanged);
                textBoxSubject.DataBindings.Add("Text", BindingSourceCampaign, "Camp_Subject", false, DataSourceUpdateMode.OnPropertyChanged);
                textBoxFromEmail.DataBindings.Add("Text", BindingSourceCampaign, "Camp_FromEmail", false, DataSourceUpdateMode.OnPropertyChanged);
                textBoxFromName.DataBindings.Add("Text", BindingSourceCampaign, "Camp_FromName", false, DataSourceUpdateMode.OnPropertyChanged);
                textBoxPlainText.DataBindings.Add("Text", BindingSourceCampaign, "Camp_BodyText", false, DataSourceUpdateMode.OnPropertyChanged);
                // Both bodies are bound as well, so direct assignments to the Text of these boxes
                // elsewhere in the form also reach the row.
                textBoxHtmlSource.DataBindings.Add("Text", BindingSourceCampaign, "Camp_BodyHtml", false, DataSourceUpdateMode.OnPropertyChanged);
                // Plain-text-only is bound with formatting enabled, so a DBNull value can be shown
                // as unchecked.
                checkBoxPlainText.DataBindings.Add("Checked", BindingSourceCampaign, "Camp_PlainTextOnly", true, DataSourceUpdateMode.OnPropertyChanged);
                // The label follows Camp_DateSchedule. buttonScheduler_Click updates the row and
                // the label together.
                labelScheduledTime.DataBindings.Add("Text", BindingSourceCampaign, "Camp_DateSchedule", false, DataSourceUpdateMode.OnPropertyChanged);

                // Shows the subscriber lists attached to the campaign through the main form's
                // binding source. listBoxSubscribeList_Validating counts these items.
                listBoxSubscribeList.DataSource = Program.FormMain.bindingSourceCampaignSubscriberList;
                listBoxSubscribeList.DisplayMember = "SubsL_Name";
                // Records the starting content tab before any tab change fires.
                _lastTabIndexContent = tabControlContent.SelectedIndex;
                c_AttachmentsPanel.Preview = true;

                // The send query format gets TOP (1) and the selected columns, so exactly one real
                // subscriber supplies the example values.
                string sqlSubscriber = C_RunCampaign.CreateSendSqlFormat(Program.FormMain.SelectedCampaignGuid);
                sqlSubscriber = string.Format(sqlSubscriber, "TOP (1) Table_Subscriber.*, Table_SubscriberList.*, Table_Pop.Pop_Email");
                DataTable tableFields = new DataTable("Table_Fields");
                Program.DataModul.Fill(tableFields, sqlSubscriber, (DbTransaction)null, 0, 1);

                DataTable tableFieldsCampaign = new DataTable("Table_Fields_Campaign");
                // The GUID is formatted with "N", which gives 32 hex digits without hyphens inside
                // the quoted literal.
                string sqlCampaign = "Select * From Table_Campaign LEFT OUTER JOIN Table_CampaignGroup ON Table_Campaign.Camp_GroupId = Table_CampaignGroup.CampG_ID Where Camp_Guid='" + Program.FormMain.SelectedCampaignGuid.ToString("N") + "'";
                Program.DataModul.Fill(tableFieldsCampaign, sqlCampaign, (DbTransaction)null, 0, 1);

                // Both tables go into one DataSet, so the same loop handles subscriber and
                // campaign columns.
                DataSet dataSetFields = new DataSet();
                dataSetFields.Tables.Add(tableFields);
                dataSetFields.Tables.Add(tableFieldsCampaign);

                // Only columns listed between commas are offered. The surrounding commas stop
                // partial matches, so "Subs_ID" does not match "Subs_IDX".
                string allowedFields = ",Subs_ID,Subs_GUID,Subs_Email,Subs_FirstName,Subs_MiddleName,Subs_LastName,Subs_Title,Subs_DateOfBirth,Subs_Occupation,Subs_Company,Subs_PhoneNumber,Subs_FaxNumber,Subs_MobileNumber,Subs_Street,Subs_City,Subs_PostalCode,Subs_State,Subs_Country,Subs_CountryCode,Subs_Text1,Subs_Text2,Subs_Text3,Subs_Status,Subs_BarCode,Subs_DateAdded,Subs_Gender,Subs_Import_GUID,SubsL_ID,SubsL_GUID,SubsL_Name,SubsL_CampaignGroup_ID,Camp_ID,Camp_GUID,Camp_Name,Camp_Description,Camp_Number,Camp_GroupId,Camp_DateCreated,Camp_DateModified,Camp_DateLastRun,Camp_DateSchedule,Camp_Subject,Camp_FromName,Camp_FromEmail,CampG_ID,CampG_GUID,CampG_NAME,Pop_Email,";

                // The subscriber table was added first. When a column name occurs in both tables,
                // the subscriber column therefore takes the key.
                foreach (DataTable table in dataSetFields.Tables)
                {
                    foreach (DataColumn column in table.Columns)
                    {
                        try
                        {
                            // The lookup ignores case, so "subs_email" matches the listed
                            // "Subs_Email".
                            if (allowedFields.IndexOf("," + column.ColumnName + ",", StringComparison.CurrentCultureIgnoreCase) >= 0)
                            {
                                object exampleValue = null;
                                // With no subscriber row the example value stays null, but the
                                // field is still offered.
                                if (table.Rows.Count > 0)
                                    exampleValue = Global_FunLib.GetFieldValueString(table.Rows[0], column.ColumnName);
                                FormCampaignInsertField.C_FieldData fieldData = new FormCampaignInsertField.C_FieldData("{0}", C_RunCampaign.C_Variable.GetVariableName(column.ColumnName), column.DataType, exampleValue);
                                // The key is the padded variable name with a label, so a column
                                // name appearing in both tables throws on Add and that second
                                // occurrence is skipped.
                                _fieldsList.Add(GetVariableText(column, exampleValue), fieldData);
                            }
                        }
                        catch
                        {
                        }
                    }
                }

                // A fresh C_RunCampaign supplies the runtime variables and their current values.
                C_RunCampaign runCampaign = new C_RunCampaign();
                foreach (string variableName in runCampaign.Variables.Keys)
                {
                    try
                    {
                        // The value is formatted before the null check below, so a null variable
                        // throws first and is skipped by the catch.
                        object variableValue = string.Format(runCampaign.Variables[variableName].Format, runCampaign.Variables[variableName].Value);
                        Type variableType = null;
                        if (runCampaign.Variables[variableName] != null)
                            variableType = runCampaign.Variables[variableName].Value.GetType();
                        // Example for the key below: a variable named Date gives "Var_Date"
                        // followed by 20 pad spaces, then " (" and the resource label.
                        FormCampaignInsertField.C_FieldData fieldData = new FormCampaignInsertField.C_FieldData("{0}", variableName, variableType, variableValue);
                        // Variable keys are padded to 24 characters after "Var_", and field keys
                        // to 28 characters, so both line up in the sorted list.
                        _fieldsList.Add(string.Format("Var_{0,-24} (" + Properties.Resources.VariableName + ")", variableName, variableValue), fieldData);
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from the queries or the bindings are shown here. Fields added before the
                // failure stay in the list.
                C_Exception.ShowException(ex);
            }
            this.Cursor = Cursors.Default;
            // The view is taken after binding so it reflects the same list as the binding source.
            dataViewChanges = BindingSourceCampaign.List as DataView;
        }

        private void FormCampaignEdit_ReturnFromChildForm(I_Form form)
        {
        }

        /// <summary>
        /// Builds the sorted-list key for a column. The example value is not part of the text.
        /// </summary>
        private static string GetVariableText(DataColumn col, object exampleValue)
        {
            // Example: a variable name of 12 characters is followed by 16 pad spaces, then " ("
            // and the field label from the resources.
            return string.Format("{0,-28} (" + Properties.Resources.FieldName + ")", C_RunCampaign.C_Variable.GetVariableName(col.ColumnName));
        }

        /// <summary>
        /// Loads the campaign body, attachments and filter into the editors when the form is shown.
        /// A new default campaign takes its MIME from the stored template; any other campaign uses
        /// its own Camp_Mime. The tab control is disabled for the duration and always re-enabled in
        /// the finally block, even after an error.
        /// </summary>
        public void SetDefaultFromMime()
        {
            C_Mime mime = null;
            try
            {
                try
                {
                    // Disabling the tabs stops the user from switching pages while the editor and
                    // attachments are still loading.
                    tabControlCampaig.Enabled = false;
                    DataRowView row = BindingSourceCampaign.Current as DataRowView;
                    // UTF-8 is used both to rewrite URLs in the raw bytes and to parse the MIME.
                    Encoding encoding = Encoding.UTF8;
                    // The array stays empty when neither branch applies, for example an existing
                    // campaign whose Camp_Mime is DBNull. C_Mime then parses an empty source.
                    byte[] mimeSource = new byte[0];
                    if (FormOpenState == formOpenState.Insert && DefaultCampaign)
                        mimeSource = _dataModulTemplates.GetTemplate(Program.DataModul.DbConnection, null, null, null);
                    else if (row["Camp_Mime"] != DBNull.Value)
                        mimeSource = (byte[])row["Camp_Mime"];

                    // GetTemplate may return null. An empty array keeps C_Mime construction
                    // uniform.
                    if (mimeSource == null)
                        mimeSource = new byte[0];
                    // Sources over 30,000,000 bytes are cut to that length before parsing. The
                    // tail of such a message, often attachment data, is dropped rather than
                    // loaded.
                    if (mimeSource.Length > 30000000)
                        Array.Resize<byte>(ref mimeSource, 30000000);

                    // URLs are rewritten both in the raw MIME and again in the decoded bodies,
                    // because encoded parts (such as quoted-printable or base64) only show the
                    // host after decoding.
                    mimeSource = ReplaceOldUrl(mimeSource, encoding);
                    mime = new C_Mime(mimeSource, encoding);
                    string bodyText = ReplaceOldUrl(mime.BodyText);
                    string bodyHtml = ReplaceOldUrl(mime.BodyHtml);
                    // The row gets the rewritten bodies before the editors are filled, so the
                    // bound source and text boxes show the same text.
                    row["Camp_BodyText"] = bodyText;
                    row["Camp_BodyHtml"] = bodyHtml;

                    // Attachments are cleared before the parsed ones are added, so reopening does
                    // not duplicate them.
                    c_AttachmentsPanel.AttachmentsClear(true);
                    foreach (Attachment attachment in mime.Attachments)
                        c_AttachmentsPanel.AddFromAttachment(attachment, true);
                    // The attachment area is shown only when the message has attachments.
                    panelAttachmentsMain.Visible = c_AttachmentsPanel.Attachments.Count > 0;

                    c_EmailEditor.InnerHtml = bodyHtml;
                    c_EmailEditor.ReadOnly = false;
                    // Each load gets a fresh random folder under the user's temp path, so embedded
                    // images from different messages or form instances do not overwrite each
                    // other.
                    c_EmailEditor.TempPath = Path.GetTempPath() + "EvraLia\\" + Application.ProductName + "\\" + Path.GetFileNameWithoutExtension(Path.GetRandomFileName());
                    // Inline images from the parsed attachments are written to the new temp folder
                    // and shown in the editor.
                    c_EmailEditor.ShowEmbededImages(mime.Attachments);
                    // The editor reports which attachments were shown inline and which were not.
                    // The form keeps both lists for building the message later.
                    _attachmentsNoEmbeded = c_EmailEditor.AttachmentsNoEmbeded;
                    _embededImagesUrl = c_EmailEditor.EmbededImagesUrl;
                    textBoxPlainText.Text = bodyText;

                    // The filter XML may be empty or unreadable for older rows. A parse failure
                    // leaves the filter panel as it was instead of aborting the load.
                    try
                    {
                        c_FilterPanelEmail.XmlString = Global_FunLib.GetFieldValueString(row, "Camp_EmailFilter");
                    }
                    catch
                    {
                    }

                    // Sender and subject are copied from the template only for a new default
                    // campaign. Existing campaigns keep their bound values.
                    if (FormOpenState == formOpenState.Insert && DefaultCampaign)
                    {
                        // Takes the From header of the template message. A name and an address may
                        // both be in it.
                        string fromEmail = C_EmailReader.GetMimeContent(mime, "from", 0);
                        string fromName = null;
                        try
                        {
                            // MailAddress splits "Name <addr>" into address and display name. When
                            // it throws, the raw header text stays in the From box and the name
                            // stays null.
                            MailAddress address = new MailAddress(fromEmail);
                            fromEmail = address.Address;
                            fromName = address.DisplayName;
                        }
                        catch
                        {
                        }
                        textBoxFromEmail.Text = fromEmail;
                        textBoxFromName.Text = fromName;
                        textBoxSubject.Text = C_EmailReader.GetMimeContent(mime, "subject", 0);
                        // On Mono a control's binding starts when its tab page is first shown and then
                        // reads the row, so the row gets the values too.
                        row["Camp_FromEmail"] = textBoxFromEmail.Text;
                        row["Camp_FromName"] = textBoxFromName.Text;
                        row["Camp_Subject"] = textBoxSubject.Text;
                    }
                }
                catch (Exception ex)
                {
                    C_Exception.ShowException(ex);
                }
            }
            finally
            {
                // Runs on success and after a shown error alike, so the tabs never stay disabled.
                tabControlCampaig.Enabled = true;
            }
        }

        public void BindData()
        {
            // Finds the hosting parent form and asks it to rebind. Nothing happens when there is
            // no parent.
            _formCampaign = I_FormUtils.ThisFormParentForm(this);
            if (_formCampaign != null)
                ((FormCampaign)_formCampaign).BindData();
        }

        private void buttonAddSubscribeList_Click(object sender, EventArgs e)
        {
            // The old "list required" error is cleared before the selection form opens. The
            // designer also wires this handler to a double-click on the list box.
            errorProvider.SetError(listBoxSubscribeList, string.Empty);
            I_FormUtils.ShowForm(formTypeIndex.AddressList, formOpenState.Selecion, this);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Rolls back the row edits before closing. buttonCancel carries
                // DialogResult.Cancel, so FormClosing skips the save question.
                Cancel();
                I_FormUtils.CloseForm(this);
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }

        private void Cancel()
        {
            // Reverts the Current row to its state before BeginEdit, discarding the bound edits.
            BindingSourceCampaign.CancelEdit();
        }

        /// <summary>
        /// The designer wires this handler to the save-and-close button. That button's DialogResult
        /// is Ignore, so the close after saving skips the save question.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            SaveCampaign(true, true);
        }

        /// <summary>
        /// Builds the MIME from the editors and writes the derived columns into the current row.
        /// When StoreToDatabase is false the row is only filled in memory, which ExportToEmlFile
        /// relies on. Returns false when rights are missing, validation fails or an exception is
        /// shown, and true otherwise.
        /// </summary>
        public bool SaveCampaign(bool closeWindow = true, bool StoreToDatabase = true)
        {
            try
            {
                // Users without campaign-edit rights get the restriction dialog and nothing is
                // written to the row.
                if (!Program.Options.UserRights.CampaignEditEnabled)
                {
                    // Passes null, so the restriction dialog shows without an extra message.
                    FormUserRestriction.ShowFormDialog((string)null);
                    return false;
                }
                // Old error icons are removed so that only the results of this validation remain.
                errorProvider.Clear();
                // Update forces pending paint and binding work before validation, so the
                // Validating handlers read the latest row values.
                this.Update();
                // ValidationConstraints.None validates every child, including hidden tabs. On
                // failure the settings tab is shown because the name, sender and list validators
                // live there.
                if (!this.ValidateChildren(ValidationConstraints.None))
                {
                    tabControlCampaig.SelectedTab = tabPageEmailSetting;
                    // Lets the tab switch paint before returning, so the user sees the field in
                    // error.
                    Application.DoEvents();
                    return false;
                }

                DataRowView row = BindingSourceCampaign.Current as DataRowView;
                // The list is reset so attachments removed since the last build are not carried
                // over.
                _attachmentsNoEmbeded = new List<Attachment>();
                // When CreateEmailContent fails it returns null. The next line then throws, and
                // the catch below returns false.
                emailContent = CreateEmailContent(SplitEmail(), c_AttachmentsPanel.Attachments, _attachmentsNoEmbeded);
                // The complete message, including inline images and attachments, becomes one byte
                // array for Camp_Mime.
                byte[] mime = C_MailMessage.SaveToMime(emailContent.EmailMessage);
                row["Camp_Mime"] = mime;

                string bodySearch = null;
                // Uses the non-short-circuit |. Both comparisons are cheap and have no side
                // effects, so the result matches ||.
                if (emailContent.MessageMode == MessageModeEnum.Html | emailContent.MessageMode == MessageModeEnum.TextHtml)
                {
                    // Camp_BodySearch holds a tag-free, single-spaced copy of the body for text
                    // search. Example: "<p>Hi\r\n  there</p>" becomes "Hi there".
                    bodySearch = C_HtmlParser.RemoveHtmlTags(c_EmailEditor.DocumentHtml, true);
                    bodySearch = bodySearch.Replace("\r\n", " ");
                    // One Replace pass halves runs of spaces, so the loop repeats until no double
                    // space remains. Four spaces take two passes.
                    while (bodySearch.Contains("  "))
                        bodySearch = bodySearch.Replace("  ", " ");
                }
                else
                {
                    // For text-only modes the plain-text box is stored unchanged as the search
                    // text.
                    bodySearch = textBoxPlainText.Text;
                }
                row["Camp_BodySearch"] = bodySearch;
                // Embedded script tags are collected from the subject, the text body and the HTML
                // body and stored as one string with the campaign.
                row["Camp_Scripts"] = I_EmbeddedScripts.SaveListOfEmbeddedScriptsToString(I_EmbeddedScripts.GetListOfEmbeddedScriptsInEmail(row["Camp_Subject"].ToString(), row["Camp_BodyText"].ToString(), row["Camp_BodyHTML"].ToString()));

                // From is built as "\"Name\" <address>" and parsed back. An unparsable address
                // stores null in Camp_FromEmail and Camp_FromName.
                string fromEmail = SplitEmail();
                string fromName = null;
                fromEmail = ParseEmailAddress(fromEmail, out fromName);
                row["Camp_FromEmail"] = fromEmail;
                row["Camp_FromName"] = fromName;
                // The filter is stored as the panel's XML, which SetDefaultFromMime reads back.
                row["Camp_EmailFilter"] = c_FilterPanelEmail.XmlString;

                if (StoreToDatabase)
                {
                    // EndEdit commits the bound row before the adapter update. Changes are
                    // accepted only when at least one row was written, so a zero-row update keeps
                    // the pending state.
                    BindingSourceCampaign.EndEdit();
                    // The campaign data set is written through the main form's data module. The
                    // return value is the number of rows written.
                    int updated = Program.FormMain.DataModulCampaign.Update(Program.DataModul.DbConnection, Program.FormMain.c_DataSetCampaign);
                    if (updated > 0)
                        Program.FormMain.c_DataSetCampaign.AcceptChanges();
                    // closeWindow only matters when the row is stored. The in-memory path never
                    // closes the form.
                    if (closeWindow)
                        I_FormUtils.CloseForm(this);
                }
                return true;
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
                return false;
            }
        }

        private void DisposeEmailContent()
        {
            // Only the message kept by SaveCampaign is disposed here. Messages built for preview,
            // export or templates are held in local variables.
            if (emailContent != null)
                emailContent.Dispose();
        }

        private string SplitEmail()
        {
            return "\"" + textBoxFromName.Text + "\" <" + (BindingSourceCampaign.Current as DataRowView)["Camp_FromEmail"].ToString() + ">";
        }

        private void buttonInsertImage_Click(object sender, EventArgs e)
        {
            try
            {
                FormInsertImage formInsertImage = new FormInsertImage();
                // The image dialog starts in the editor's working directory.
                formInsertImage.openFileDialog.InitialDirectory = c_EmailEditor.WorkingDirectory;
                if (formInsertImage.ShowDialog() == DialogResult.OK)
                {
                    // The editor is focused before the insert and again after it, since the modal
                    // dialog took the focus.
                    c_EmailEditor.Focus();
                    c_EmailEditor.InsertImage(formInsertImage.textBoxPath.Text);
                    c_EmailEditor.Focus();
                }
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }

        private void buttonRemoveSubscribeList_Click(object sender, EventArgs e)
        {
            try
            {
                // Removes only the current item of the list binding source. Nothing happens when
                // the list is empty.
                if (Program.FormMain.bindingSourceCampaignSubscriberList.Current != null)
                    Program.FormMain.bindingSourceCampaignSubscriberList.RemoveCurrent();
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }

        private void FormCampaignEdit_Activated(object sender, EventArgs e)
        {
        }

        private void FormCampaignEdit_Load(object sender, EventArgs e)
        {
        }

        private void listBoxSubscribeList_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void buttonPreview_Click(object sender, EventArgs e)
        {
            // Opens the address preview form in Browse state with this form as parent.
            I_FormUtils.ShowForm(formTypeIndex.CampaignAdrPrev, formOpenState.Browse, this);
        }

        private void buttonSaveAs_Click(object sender, EventArgs e)
        {
            // The save menu opens at the button's top-left corner.
            contextMenuStripSave.Show(buttonSaveAs, 0, 0);
        }

        private void SaveAsFile()
        {
            // The sender is checked first, so the user sees the message before choosing a file
            // name.
            if (!IsEmail())
                return;
            if (saveFileDialogMime.ShowDialog() == DialogResult.OK)
            {
                string fileName = saveFileDialogMime.FileName;
                // Exports without the year rewrite that AntispamTest uses.
                ExportToEmlFile(fileName, false);
            }
        }

        /// <summary>
        /// Writes the HTML body to a file and copies every local image next to it, rewriting each
        /// img src to the bare file name, so the exported page opens offline from its own folder.
        /// </summary>
        private void ExportToHtmlFile(string exportPath)
        {
            try
            {
                string from = SplitEmail();
                try
                {
                    new MailAddress(from);
                }
                catch
                {
                    // A From that MailAddress rejects is replaced with a placeholder, so an empty
                    // sender does not stop the export.
                    from = "mail@example.com";
                }
                C_EmailMessageContent content = CreateEmailContent(from, c_AttachmentsPanel.Attachments, _attachmentsNoEmbeded);
                // When CreateEmailContent returns null, this throws and the catch below shows the
                // error.
                string html = content.BodyHtml;
                C_HtmlParser htmlParser = new C_HtmlParser();
                // The handler below copies images into this folder. It must be set before
                // ParseHtml raises its events.
                _importHtmlPath = Path.GetDirectoryName(exportPath);
                htmlParser.OnHtmlAttribute += new C_HtmlParser.HtmlAttributeHandler(htmlParser_OnHtmlAttributeSaveToHtml);
                // ParseHtml calls the handler for each img src and returns the HTML with the
                // changed values.
                html = htmlParser.ParseHtml(html, "img", "src");
                // File.WriteAllText without an encoding writes UTF-8 without a byte order mark.
                File.WriteAllText(exportPath, html);
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }

        /// <summary>
        /// Runs for each img src. Absolute URIs are used as they are and relative paths are
        /// resolved against the current directory. Only file URIs are copied. Web URLs are left
        /// untouched.
        /// </summary>
        private void htmlParser_OnHtmlAttributeSaveToHtml(object sender, C_HtmlParser.C_HtmlParserEvent e)
        {
            try
            {
                // The tag name is lowercased first, so "IMG" matches as well.
                if (e.TagName.ToLower() == "img")
                {
                    Uri uri = null;
                    try
                    {
                        // Absolute URIs parse here. A relative path such as "images/a.png" throws
                        // and goes to the fallback.
                        uri = new Uri(e.AttrValue);
                    }
                    catch
                    {
                        try
                        {
                            // GetFullPath resolves the relative path against the process's current
                            // directory, which gives a file URI.
                            uri = new Uri(Path.GetFullPath(e.AttrValue));
                        }
                        catch
                        {
                        }
                    }
                    // An http or https URI parses but is not a file, so its src stays unchanged.
                    if (uri != null && uri.IsFile)
                    {
                        try
                        {
                            // Overwrites an existing file with the same name. Two images with the
                            // same name from different folders end up as one file.
                            File.Copy(uri.LocalPath, _importHtmlPath + "\\" + Path.GetFileName(uri.LocalPath), true);
                        }
                        catch (Exception ex)
                        {
                            C_Exception.ShowException(ex);
                        }
                        // The src becomes the bare file name even when the copy failed and its
                        // error was shown.
                        e.AttrValue = Path.GetFileName(uri.LocalPath);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the current campaign as one .eml file. With spamassasinDateCorrection set, the
        /// first occurrence of the current year between "Date:" and the next "Subject:" (or
        /// "Content-Type:" when no Subject follows) is replaced by the fixed year "2009". Example:
        /// "Date: Mon, 3 Jun 2024 10:00" becomes "Date: Mon, 3 Jun 2009 10:00". Nothing is written
        /// when the in-memory save fails.
        /// </summary>
        private void ExportToEmlFile(string exportPath, bool spamassasinDateCorrection = false)
        {
            // SaveCampaign(false, false) rebuilds Camp_Mime from the editors without closing the
            // form or touching the database, so the file always reflects the current screen state.
            if (!SaveCampaign(false, false))
                return;
            try
            {
                // An empty string is written when Camp_Mime is DBNull, giving an empty file.
                string mimeText = "";
                DataRowView row = BindingSourceCampaign.Current as DataRowView;
                if (row["Camp_Mime"] != DBNull.Value)
                {
                    byte[] mime = (byte[])row["Camp_Mime"];
                    // The bytes that SaveCampaign stored are decoded as UTF-8.
                    mimeText = Encoding.UTF8.GetString(mime);
                    try
                    {
                        if (spamassasinDateCorrection && mimeText != null)
                        {
                            string year = DateTime.Now.Year.ToString();
                            // IndexOf returns -1 when "Date:" is absent. The later check dateIndex
                            // > 0 then skips the rewrite, so a header at position 0 is also left
                            // alone.
                            int dateIndex = mimeText.IndexOf("Date:");
                            int endIndex = mimeText.IndexOf("Subject:", dateIndex);
                            if (endIndex < 0)
                                endIndex = mimeText.IndexOf("Content-Type:");
                            if (dateIndex > 0 && endIndex > dateIndex)
                            {
                                // The search for the year is limited to the Date header span, so
                                // the same digits in the subject or body are never changed.
                                int yearIndex = mimeText.IndexOf(year, dateIndex, endIndex - dateIndex);
                                if (yearIndex > 0)
                                {
                                    // The current year and "2009" both have four digits, so Remove
                                    // and Insert keep every later offset unchanged.
                                    mimeText = mimeText.Remove(yearIndex, year.Length);
                                    mimeText = mimeText.Insert(yearIndex, "2009");
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                // Runs whenever Camp_Mime exists or not. A failed rewrite still writes the
                // untouched text.
                File.WriteAllText(exportPath, mimeText);
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }

        /// <summary>
        /// Checks that the bound sender address parses. On failure the settings tab is shown with a
        /// message and false is returned.
        /// </summary>
        private bool IsEmail()
        {
            bool isEmail = false;
            try
            {
                DataRowView row = BindingSourceCampaign.Current as DataRowView;
                // DBNull gives an empty string, and MailAddress throws on it, so a missing address
                // also lands in the catch.
                new MailAddress(row["Camp_FromEmail"].ToString());
                isEmail = true;
            }
            catch
            {
                tabControlCampaig.SelectedTab = tabPageEmailSetting;
                I_MessageBox.Show(Properties.Resources.EmailAddressIsRequired);
            }
            return isEmail;
        }

        /// <summary>
        /// Builds the outgoing message from whichever view is current. The HTML source box wins
        /// over the WYSIWYG editor when that tab is selected, and the plain-text box wins when its
        /// tab is selected, because those edits may not yet be copied into the row. An invalid From
        /// becomes a fixed placeholder so MailAddress does not throw. The recipient is always the
        /// same placeholder. Returns null when construction fails, after showing the error.
        /// </summary>
        private C_EmailMessageContent CreateEmailContent(string from, List<Attachment> allAttachments, List<Attachment> attachmetsNoEmbeded)
        {
            C_EmailMessageContent content = null;
            try
            {
                // The list passed in is replaced by a new copy of all attachments, so the caller's
                // list object is not the one filled here.
                attachmetsNoEmbeded = new List<Attachment>();
                attachmetsNoEmbeded.AddRange(allAttachments);
                // Cleared before CreateEmailMessageEmbeded repopulates it with the image URLs
                // turned into inline parts.
                _embededImagesUrl = new List<string>();
                bool validFrom = false;
                try
                {
                    new MailAddress(from);
                    validFrom = true;
                }
                catch
                {
                }
                if (!validFrom)
                    from = "undefined@undefined.undefined";

                // By default the HTML comes from the WYSIWYG editor's full document.
                string bodyHtml = c_EmailEditor.DocumentHtml;
                if (tabControlContent.SelectedTab == tabPageHtmlSource)
                    bodyHtml = textBoxHtmlSource.Text;

                // When the plain-text tab is not selected, the row value is used.
                // tabPagePlainText_Leave keeps it up to date.
                string bodyText = (BindingSourceCampaign.Current as DataRowView)["Camp_BodyText"].ToString();
                if (tabControlContent.SelectedTab == tabPagePlainText)
                    bodyText = textBoxPlainText.Text;

                string subject = (BindingSourceCampaign.Current as DataRowView)["Camp_Subject"].ToString();
                // The body parts, subject and the attachment copy go into the message. The
                // recipient is always the placeholder.
                content = new C_EmailMessageContent(from, "undefined@undefined.undefined", subject, bodyHtml, bodyText, attachmetsNoEmbeded);
                content.CreateEmailMessageEmbeded(_embededImagesUrl);
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
            return content;
        }

        private void buttonOpenEmail_Click(object sender, EventArgs e)
        {
            contextMenuStripImport.Show(sender as Control, 0, 0);
        }

        /// <summary>
        /// Reads the whole chosen file into memory. Files over 2 GB overflow the int length cast.
        /// </summary>
        private void ImportEmlFile(bool wholeContent = false)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // FileMode.Open throws when the file is missing. The catch below shows that
                    // error.
                    FileStream stream = new FileStream(openFileDialog.FileName, FileMode.Open);
                    byte[] mimeSource = new byte[(int)stream.Length];
                    stream.Read(mimeSource, 0, (int)stream.Length);
                    stream.Close();
                    stream.Dispose();
                    // The menu passes true for a full import and false for a body-only import.
                    LoadFromMime(wholeContent, mimeSource);
                }
                catch (Exception ex)
                {
                    C_Exception.ShowException(ex);
                }
            }
        }

        /// <summary>
        /// Replaces body, attachments and editor content with a parsed MIME source. With
        /// wholeContent, sender, subject and modification date are also taken from the message, and
        /// the derived columns are cleared so the next save recomputes them.
        /// </summary>
        private void LoadFromMime(bool wholeContent, byte[] mimeSource)
        {
            try
            {
                Encoding encoding = Encoding.UTF8;
                // Host names are rewritten in the raw bytes before parsing, as in
                // SetDefaultFromMime.
                mimeSource = ReplaceOldUrl(mimeSource, encoding);
                C_Mime mime = new C_Mime(mimeSource, encoding);
                DataRowView row = BindingSourceCampaign.Current as DataRowView;
                // BeginEdit groups these changes so a later CancelEdit on the binding source can
                // roll them back.
                row.BeginEdit();
                row["Camp_BodyText"] = ReplaceOldUrl(mime.BodyText);
                row["Camp_BodyHtml"] = ReplaceOldUrl(mime.BodyHtml);
                // The From header of the first MIME part feeds the message builder. Camp_Mime is
                // filled now and cleared again below when wholeContent is set.
                C_EmailMessageContent content = CreateEmailContent(mime.MimeParts[0].GetContentValue("from", false), mime.Attachments, null);
                // Camp_Mime holds this rebuilt message until a full import clears it below.
                row["Camp_Mime"] = C_MailMessage.SaveToMime(content.EmailMessage);

                // The non-embedded list starts empty for the imported message.
                _attachmentsNoEmbeded = new List<Attachment>();
                c_AttachmentsPanel.AttachmentsClear(true);
                foreach (Attachment attachment in mime.Attachments)
                    c_AttachmentsPanel.AddFromAttachment(attachment, true);
                panelAttachmentsMain.Visible = c_AttachmentsPanel.Attachments.Count > 0;

                // Makes sure the plain-text box is visible before it is filled.
                textBoxPlainText.Visible = true;
                textBoxPlainText.Text = mime.BodyText;
                // The source box gets the imported HTML directly, so the source tab matches the
                // editor.
                textBoxHtmlSource.Text = mime.BodyHtml;
                // A message without an HTML part opens on the plain-text tab with an empty editor.
                if (mime.BodyHtml != null)
                {
                    c_EmailEditor.BodyHtml = mime.BodyHtml;
                    tabControlContent.SelectedTab = tabPageHtml;
                }
                else
                {
                    c_EmailEditor.BodyHtml = string.Empty;
                    tabControlContent.SelectedTab = tabPagePlainText;
                }
                // A fresh temp folder keeps the inline images of this import apart from earlier
                // ones.
                c_EmailEditor.TempPath = Path.GetTempPath() + "EvraLia\\" + Application.ProductName + "\\" + Path.GetFileNameWithoutExtension(Path.GetRandomFileName());
                c_EmailEditor.ShowEmbededImages(mime.Attachments);

                if (wholeContent)
                {
                    // From, subject and date are read from the first MIME part, the message
                    // header.
                    string fullFrom = mime.MimeParts[0].GetContentValue("from", false);
                    string fromName = null;
                    string fromEmail = ParseEmailAddress(fullFrom, out fromName);
                    // The modification date is set to the import time.
                    row["Camp_DateModified"] = DateTime.Now;
                    row["Camp_Subject"] = mime.MimeParts[0].GetContentValue("subject", false);
                    row["Camp_FromEmail"] = fromEmail;
                    row["Camp_FromName"] = fromName;
                    row["Camp_MessageType"] = DBNull.Value;
                    row["Camp_BodySearch"] = DBNull.Value;
                    row["Camp_Scripts"] = DBNull.Value;
                    // Camp_Mime is cleared on a full import. SaveCampaign rebuilds it from the
                    // editors.
                    row["Camp_Mime"] = DBNull.Value;
                    // The From box gets the parsed address too, since its Text binding writes it back
                    // into Camp_FromEmail.
                    textBoxFromEmail.Text = fromEmail;
                    textBoxSubject.Text = mime.MimeParts[0].GetContentValue("subject", false);
                    textBoxFromName.Text = fromName;
                }
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }

        /// <summary>
        /// Byte overload. It decodes with the given encoding, rewrites the hosts and re-encodes.
        /// Any failure returns the input bytes unchanged, so a MIME source that cannot be decoded
        /// still loads.
        /// </summary>
        private static byte[] ReplaceOldUrl(byte[] mimeSource, Encoding encoding)
        {
            try
            {
                string mimeStr = encoding.GetString(mimeSource);
                mimeStr = ReplaceOldUrl(mimeStr);
                mimeSource = encoding.GetBytes(mimeStr);
            }
            catch
            {
            }
            return mimeSource;
        }

        /// <summary>
        /// Rewrites the listed host names in a MIME string or a body. The third replacement
        /// collapses the double slash that the second one can produce when the old text was already
        /// followed by "/". The order of the three calls matters for that reason. A null or failing
        /// input comes back as it was.
        /// </summary>
        private static string ReplaceOldUrl(string mimeStr)
        {
            try
            {
                mimeStr = Global_FunLib.Replace(mimeStr, "www.legacy-one.example", "www.vendor-home.example", false, 1, -1);
                mimeStr = Global_FunLib.Replace(mimeStr, "www.legacy-two.example", "www.vendor-site.example/en/email-sender/", false, 1, -1);
                mimeStr = Global_FunLib.Replace(mimeStr, "www.vendor-site.example/en/email-sender//", "www.vendor-site.example/en/email-sender/", false, 1, -1);
            }
            catch
            {
            }
            return mimeStr;
        }

        /// <summary>
        /// Splits "Name &lt;addr&gt;" into address and display name. A null, empty or malformed
        /// input returns null with a null name, and never throws.
        /// </summary>
        public static string ParseEmailAddress(string fullAddress, out string fromName)
        {
            string email = null;
            fromName = null;
            try
            {
                MailAddress address = new MailAddress(fullAddress);
                email = address.Address;
                fromName = address.DisplayName;
            }
            catch
            {
            }
            return email;
        }

        /// <summary>
        /// Search and replace are offered only in the two text tabs. Image and script insertion
        /// only in the WYSIWYG tab. The search window follows the active text box.
        /// </summary>
        private void tabControlContent_SelectedIndexChanged(object sender, EventArgs e)
        {
            _lastTabIndexContent = tabControlContent.SelectedIndex;
            // Example: on the HTML source tab, search and replace are shown, image and script
            // insertion are disabled, and the search window targets textBoxHtmlSource.
            buttonSearch.Visible = !(tabControlContent.SelectedTab == tabPageHtml);
            buttonReplace.Visible = !(tabControlContent.SelectedTab == tabPageHtml);
            buttonInsertImage.Enabled = tabControlContent.SelectedTab == tabPageHtml;
            buttonFacebook.Enabled = tabControlContent.SelectedTab == tabPageHtml;
            if (tabControlContent.SelectedTab == tabPagePlainText)
            {
                SearchedTextBox = textBoxPlainText;
                return;
            }
            SearchedTextBox = textBoxHtmlSource;
        }

        /// <summary>
        /// Loads the HTML source text into the editor and the row. Reloading the browser control
        /// takes focus, so the focused control is stored and focused again now and once more by the
        /// timer after the browser has finished.
        /// </summary>
        private void HtmlFromSourceHtml()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DataRowView row = BindingSourceCampaign.Current as DataRowView;
                // The row gets the source first, so a later save sees it even if the editor reload
                // fails.
                row["Camp_BodyHtml"] = textBoxHtmlSource.Text;
                // The focused control is remembered before the reload, because the browser control
                // takes focus.
                focusedControl = FindFocusedControl(this);
                c_EmailEditor.BodyHtml = textBoxHtmlSource.Text;
                // Inline images are shown again from the current attachments after the body is
                // replaced.
                c_EmailEditor.ShowEmbededImages(c_AttachmentsPanel.Attachments);
                // The new snapshot stops the next Leave of the source tab from reloading the same
                // text.
                _htmlSourceStart = textBoxHtmlSource.Text;
                if (focusedControl != null)
                    focusedControl.Focus();
                timerFocus.Enabled = true;
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Copies the editor's current document back to the row and the source box. It has no error
        /// handling, so an exception reaches the caller.
        /// </summary>
        private void HtmlSourceFromHtml()
        {
            this.Cursor = Cursors.WaitCursor;
            DataRowView row = BindingSourceCampaign.Current as DataRowView;
            // The editor document is copied into both the row and the source box, so all three
            // match.
            row["Camp_BodyHtml"] = c_EmailEditor.DocumentHtml;
            textBoxHtmlSource.Text = c_EmailEditor.DocumentHtml;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Imports an HTML file. The encoding is first taken from the browser's detection of the
        /// file and falls back to UTF-8 when detection fails. The file's folder is kept for
        /// resolving relative paths.
        /// </summary>
        private void ImportHtmlContent()
        {
            if (openFileDialogHtml.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    _importHtmlEncoding = Encoding.UTF8;
                    try
                    {
                        // The browser is created only to detect the file's encoding. It is never
                        // shown.
                        WebBrowser browser = new WebBrowser();
                        Uri uri = new Uri(openFileDialogHtml.FileName);
                        browser.Navigate(uri);
                        // Navigate is asynchronous, so the document is loaded first. A browser with no
                        // engine (Mono) never leaves Uninitialized and has no document; the catch then
                        // keeps UTF-8.
                        while (browser.ReadyState != WebBrowserReadyState.Complete && browser.ReadyState != WebBrowserReadyState.Uninitialized)
                            Application.DoEvents();
                        // Encoding.GetEncoding throws for an unknown name, and the catch keeps
                        // UTF-8.
                        _importHtmlEncoding = Encoding.GetEncoding(browser.Document.Encoding);
                    }
                    catch
                    {
                    }
                    _importHtmlPath = Path.GetDirectoryName(openFileDialogHtml.FileName);
                    // The file is read with the detected encoding, or with UTF-8.
                    string html = File.ReadAllText(openFileDialogHtml.FileName, _importHtmlEncoding);
                    DataRowView row = BindingSourceCampaign.Current as DataRowView;
                    // Groups the import's row changes so CancelEdit can undo them.
                    row.BeginEdit();
                    string fileName = openFileDialogHtml.FileName;
                    // A fresh temp folder for the images of this import.
                    c_EmailEditor.TempPath = Path.GetTempPath() + "EvraLia\\" + Application.ProductName + "\\" + Path.GetFileNameWithoutExtension(Path.GetRandomFileName());
                    Encoding encoding = _importHtmlEncoding;
                    // ParseHtml may change the encoding by reference. A local copy is passed, so
                    // _importHtmlEncoding keeps the value used for reading the file.
                    html = _importHtml.ParseHtml(html, ref encoding, fileName);
                    textBoxHtmlSource.Text = html;
                    HtmlFromSourceHtml();
                    tabControlContent.SelectedTab = tabPageHtml;
                    // Focus goes to the editor, which now shows the imported page.
                    c_EmailEditor.Focus();
                }
                catch (Exception ex)
                {
                    C_Exception.ShowException(ex);
                }
            }
        }

        private void checkBoxWordWrap_CheckedChanged(object sender, EventArgs e)
        {
            // One checkbox controls wrapping in both text boxes. The designer starts it checked.
            textBoxHtmlSource.WordWrap = checkBoxWordWrap.Checked;
            textBoxPlainText.WordWrap = checkBoxWordWrap.Checked;
        }

        private void buttonTextFromHtml_Click(object sender, EventArgs e)
        {
            try
            {
                // The question is asked first, because the whole plain-text body is replaced.
                if (I_MessageBox.Show(Properties.Resources.PlainTextWarning, Properties.Resources.WarningTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    tabControlContent.SelectedTab = tabPagePlainText;
                    // Tags are removed with the same option that SaveCampaign uses for the search
                    // text. The bound box then writes the result into the row.
                    textBoxPlainText.Text = C_HtmlParser.RemoveHtmlTags(c_EmailEditor.DocumentHtml, true);
                }
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }

        private void textBoxHtmlSource_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// After confirmation, clears the campaign row fields, bodies and attachments. The sender
        /// name and the filter panel itself are not cleared.
        /// </summary>
        private void buttonNewEmail_Click(object sender, EventArgs e)
        {
            if (I_MessageBox.Show(Properties.Resources.CreateNewEmail, Properties.Resources.CreateNewEmailTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                DataRowView row = BindingSourceCampaign.Current as DataRowView;
                row["Camp_Name"] = DBNull.Value;
                row["Camp_Description"] = DBNull.Value;
                row["Camp_Number"] = DBNull.Value;
                // Creation and modification dates are reset to now, as for a fresh campaign.
                row["Camp_DateCreated"] = DateTime.Now;
                row["Camp_DateModified"] = DateTime.Now;
                row["Camp_Subject"] = DBNull.Value;
                row["Camp_FromEmail"] = DBNull.Value;
                row["Camp_MessageType"] = DBNull.Value;
                row["Camp_BodyText"] = DBNull.Value;
                row["Camp_BodyHtml"] = DBNull.Value;
                row["Camp_BodySearch"] = DBNull.Value;
                row["Camp_Scripts"] = DBNull.Value;
                row["Camp_Mime"] = DBNull.Value;
                row["Camp_EmailFilter"] = DBNull.Value;
                // The text boxes and the editor are cleared as well, so no view shows the old
                // body.
                textBoxPlainText.Text = string.Empty;
                textBoxHtmlSource.Text = string.Empty;
                c_EmailEditor.BodyHtml = string.Empty;
                // The attachment list and panel are emptied, and the attachment area is then
                // hidden.
                _attachmentsNoEmbeded = new List<Attachment>();
                c_AttachmentsPanel.AttachmentsClear(true);
                panelAttachmentsMain.Visible = c_AttachmentsPanel.Attachments.Count > 0;
            }
        }

        private void contextMenuStripImport_Opening(object sender, CancelEventArgs e)
        {
        }

        private void toolStripMenuItemImportEmlBodyOnly_Click(object sender, EventArgs e)
        {
            // Body-only import: sender, subject and stored MIME stay as they are.
            ImportEmlFile(false);
        }

        private void toolStripMenuItemImportHtmlFile_Click(object sender, EventArgs e)
        {
            ImportHtmlContent();
        }

        private void toolStripMenuItemImportEml_Click(object sender, EventArgs e)
        {
            // Full import: sender, subject and date also come from the file.
            ImportEmlFile(true);
        }

        /// <summary>
        /// Text files are read with the system ANSI code page, not UTF-8.
        /// </summary>
        private void toolStripMenuItemTxtFile_Click(object sender, EventArgs e)
        {
            if (openFileDialogTxt.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    DataRowView row = BindingSourceCampaign.Current as DataRowView;
                    row.BeginEdit();
                    // Encoding.Default is the system's ANSI code page on the .NET Framework.
                    string text = File.ReadAllText(openFileDialogTxt.FileName, Encoding.Default);
                    row["Camp_BodyText"] = text;
                    textBoxPlainText.Text = text;
                    // The plain-text tab is selected, so the imported text is visible at once.
                    tabControlContent.SelectedTab = tabPagePlainText;
                }
                catch (Exception ex)
                {
                    C_Exception.ShowException(ex);
                }
            }
        }

        /// <summary>
        /// Selecting the preview tab re-renders it every time. Selecting the editor tab queues
        /// focus for the editor through the timer.
        /// </summary>
        private void tabControlCampaig_Selected(object sender, TabControlEventArgs e)
        {
            if (e.TabPage == tabPagePreview)
                PreviewEmail();
            if (e.TabPage == tabPageEmailEditor)
            {
                // Selecting the tab alone does not focus the browser editor, so the timer focuses
                // it afterwards.
                focusedControl = c_EmailEditor;
                timerFocus.Enabled = true;
            }
        }

        /// <summary>
        /// Renders the preview tab: variables are filled with the test address and one sample
        /// subscriber, embedded scripts are run on subject, text and HTML, and the ad is added for
        /// trial and free editions. The cursor is always reset in the finally block.
        /// </summary>
        private void PreviewEmail()
        {
            try
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    C_RunCampaign runCampaign = new C_RunCampaign();
                    // The test address fills the Address_Email variable in subject and bodies.
                    runCampaign.SetVariable("Address_Email", Program.Options.TestEmailAddress);
                    DataRowView row = BindingSourceCampaign.Current as DataRowView;
                    // Embedded scripts read their campaign and subscriber data from these static
                    // fields. They must be set before the scripts run below.
                    I_EmbeddedScripts.DataRowCampaign = ((DataRowView)BindingSourceCampaign.Current).Row;
                    // A reader for the preview subscriber. It is closed after the scripts below
                    // have run.
                    DbDataReader subscriberReader = C_DataModulSubscriber.SubscriberGetPreviewData();
                    I_EmbeddedScripts.DataRowSubscriber = subscriberReader;

                    // The preview builds its own message with a placeholder sender, so an invalid
                    // From address does not block it.
                    C_EmailMessageContent content = CreateEmailContent("undefined@undefined.undefined", c_AttachmentsPanel.Attachments, _attachmentsNoEmbeded);
                    // The message is saved to MIME and parsed again, so the preview shows the body
                    // and attachments as they would be encoded, not the raw editor text.
                    byte[] mimeSource = C_MailMessage.SaveToMime(content.EmailMessage);
                    C_Mime mime = new C_Mime(mimeSource, Encoding.UTF8);

                    // The From line shows the raw stored address, without variable insertion.
                    labelFromPreview.Text = C_Functions.GetFieldValueString(row, "Camp_FromEmail");
                    // Variables in the subject are replaced with values for the test address and
                    // the sample subscriber.
                    labelSubjectPreview.Text = runCampaign.InsertVariables(C_Functions.GetFieldValueString(row, "Camp_Subject"));
                    textBoxPlainTextPreview.Text = runCampaign.InsertVariables(mime.BodyText);

                    // The list and the controls are both cleared, so repeated previews do not
                    // stack up attachments.
                    c_AttachmentsPanelPreview.Attachments.Clear();
                    c_AttachmentsPanelPreview.Controls.Clear();
                    foreach (Attachment attachment in c_AttachmentsPanel.Attachments)
                        c_AttachmentsPanelPreview.AddFromAttachment(attachment, true);
                    c_AttachmentsPanelPreview.Preview = true;
                    // The checkboxes are hidden, so attachments cannot be selected in the preview.
                    foreach (C_Attachment attachmentControl in c_AttachmentsPanelPreview.Controls)
                    {
                        attachmentControl.checkBoxAttachment.Visible = false;
                        attachmentControl.checkBoxAttachment.Update();
                    }
                    PanelPreviewAttachments.Visible = c_AttachmentsPanelPreview.Attachments.Count > 0;

                    c_EmailEditorPreview.ReadOnly = true;
                    c_EmailEditorPreview.BodyHtml = runCampaign.InsertVariables(mime.BodyHtml);

                    // Scripts are searched for after variables have been inserted, in the subject,
                    // text and HTML as displayed.
                    List<string> scripts = I_EmbeddedScripts.GetListOfEmbeddedScriptsInEmail(labelSubjectPreview.Text, textBoxPlainTextPreview.Text, c_EmailEditorPreview.BodyHtml);
                    if (scripts.Count > 0)
                    {
                        List<Exception> exceptions = I_EmbeddedScripts.EmbeddedScriptsPrepare(scripts, Program.FormMain.TableEmbeddedScript);
                        // Scripts are run only when all of them prepared without error. Otherwise
                        // just the preparation errors are listed.
                        if (exceptions.Count == 0)
                        {
                            // Each part keeps its variable-filled text when its script run reports
                            // errors, and the errors are collected for one dialog.
                            EScriptResult result = runCampaign.InsertEmbeddedSriptsResults(labelSubjectPreview.Text);
                            if (result.withoutErrors)
                                labelSubjectPreview.Text = result.stringResult;
                            else
                                exceptions.AddRange(result.exceptionListOfSripts);

                            result = runCampaign.InsertEmbeddedSriptsResults(textBoxPlainTextPreview.Text);
                            if (result.withoutErrors)
                                textBoxPlainTextPreview.Text = result.stringResult;
                            else
                                exceptions.AddRange(result.exceptionListOfSripts);

                            result = runCampaign.InsertEmbeddedSriptsResults(c_EmailEditorPreview.BodyHtml);
                            if (result.withoutErrors)
                                c_EmailEditorPreview.BodyHtml = result.stringResult;
                            else
                                exceptions.AddRange(result.exceptionListOfSripts);
                        }
                        if (exceptions.Count > 0)
                        {
                            // All preparation and run errors go into one error list window.
                            FormCompilerErrorList formErrors = new FormCompilerErrorList();
                            formErrors.ShowScriptExceptions(exceptions);
                        }
                    }

                    // The sample subscriber reader is closed after the scripts have used it. A
                    // failure while closing is ignored.
                    try
                    {
                        subscriberReader.Close();
                        subscriberReader.Dispose();
                        subscriberReader = null;
                    }
                    catch
                    {
                    }

                    // Trial and free editions show the ad in the preview. Other application types
                    // show none.
                    switch (C_Data.ApplicationType)
                    {
                        case C_Data.ApplicationTypeEnum.Trial:
                        case C_Data.ApplicationTypeEnum.Free:
                            // The ad is added after the scripts, so script output does not touch
                            // it.
                            textBoxPlainTextPreview.Text = C_HtmlAd.InsertAdToPlain(textBoxPlainTextPreview.Text);
                            c_EmailEditorPreview.BodyHtml = C_HtmlAd.InsertAdToHtml(c_EmailEditorPreview.BodyHtml, C_HtmlAd.ModeEnum.BeforeEndOfBody);
                            break;
                    }

                    // A fresh temp folder for the preview's inline images, separate from the
                    // editor's folder.
                    c_EmailEditorPreview.TempPath = Path.GetTempPath() + "EvraLia\\" + Application.ProductName + "\\" + Path.GetFileNameWithoutExtension(Path.GetRandomFileName());
                    c_EmailEditorPreview.ShowEmbededImages(mime.Attachments);
                    // A pane is collapsed when the message has no content of that kind. Example: a
                    // text-only message hides the HTML pane.
                    splitContainerPreview.Panel1Collapsed = c_EmailEditorPreview.InnerHtml == null;
                    splitContainerPreview.Panel2Collapsed = mime.BodyText == null;
                }
                catch (Exception ex)
                {
                    C_Exception.ShowException(ex);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void textBoxFromEmail_Validating(object sender, CancelEventArgs e)
        {
            string email = null;
            try
            {
                // The row is read instead of the text box. The OnPropertyChanged binding keeps
                // both equal.
                if (BindingSourceCampaign.Current != null)
                    email = (BindingSourceCampaign.Current as DataRowView)["Camp_FromEmail"].ToString();

                if (string.IsNullOrEmpty(email))
                {
                    errorProvider.SetError(sender as Control, Properties.Resources.EmailAddressRequired);
                    // Cancel keeps focus here. AutoValidate is EnableAllowFocusChange, so the user
                    // may still leave the box while the error icon stays.
                    e.Cancel = true;
                }
                else if (!I_Functions.isEmailAddress(email))
                {
                    errorProvider.SetError(sender as Control, Properties.Resources.NotValidEmail);
                    e.Cancel = true;
                }
                else
                {
                    // A valid address clears any earlier error icon on this box.
                    errorProvider.SetError(sender as Control, "");
                }
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }

        private void textBoxCampaignName_Validating(object sender, CancelEventArgs e)
        {
            string name = null;
            try
            {
                if (BindingSourceCampaign.Current != null)
                    name = (BindingSourceCampaign.Current as DataRowView)["Camp_Name"].ToString();

                // DBNull gives an empty string, so an unset name fails like an empty one.
                if (string.IsNullOrEmpty(name))
                {
                    e.Cancel = true;
                    errorProvider.SetError(sender as Control, Properties.Resources.CampaignNameRequired);
                }
                else
                {
                    errorProvider.SetError(sender as Control, "");
                }
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }

        private void buttonDeleteAttachment_Click(object sender, EventArgs e)
        {
            RemoveSelectedAttachments(false);
        }

        /// <summary>
        /// Removes checked attachments, or all of them when allAttachments is true. When none are
        /// checked the user is asked whether to remove all. Each one leaves the panel, the controls
        /// and the non-embedded list, and is disposed only after it has really been removed from
        /// the panel list.
        /// </summary>
        public void RemoveSelectedAttachments(bool allAttachments)
        {
            try
            {
                // Starts from the checked attachments. The branches below may switch to all of
                // them.
                List<C_Attachment> attachments = c_AttachmentsPanel.SelectedAttachments;
                if (allAttachments)
                {
                    attachments = c_AttachmentsPanel.GetSelectedAttachments(true);
                }
                else if (attachments.Count <= 0)
                {
                    DialogResult result = I_MessageBox.Show(Properties.Resources.NoAttachmentSelected, "", MessageBoxButtons.YesNo);
                    if (result == DialogResult.Yes)
                        attachments = c_AttachmentsPanel.GetSelectedAttachments(true);
                    else
                        return;
                }
                foreach (C_Attachment attachment in attachments)
                {
                    try
                    {
                        // Remove returns false when the attachment is not in the panel list. The
                        // control is then left in place.
                        bool removed = c_AttachmentsPanel.Attachments.Remove(attachment.Attachment);
                        if (removed)
                        {
                            c_AttachmentsPanel.Controls.Remove(attachment);
                            _attachmentsNoEmbeded.Remove(attachment.Attachment);
                            attachment.Dispose();
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
            // Visibility follows the remaining controls, so the panel hides once the last
            // attachment is gone.
            panelAttachmentsMain.Visible = c_AttachmentsPanel.Controls.Count > 0;
        }

        /// <summary>
        /// The free edition shows the limitation dialog and adds nothing. Each chosen file gets a
        /// MIME type from its extension.
        /// </summary>
        private void buttonAddAttachment_Click(object sender, EventArgs e)
        {
            if (C_Data.ApplicationType == C_Data.ApplicationTypeEnum.Free)
            {
                FormLimitations.ShowFormDialog(this, Properties.Resources.FunctionalityIsEnabledInProEd);
                return;
            }
            if (openFileDialogAttachment.ShowDialog() == DialogResult.OK)
            {
                foreach (string fileName in openFileDialogAttachment.FileNames)
                {
                    // The MIME type is looked up from the file extension.
                    Attachment attachment = new Attachment(fileName, C_MimeType.GetMIMEType(fileName));
                    c_AttachmentsPanel.AddFromAttachment(attachment, true);
                    // New files are also added to the non-embedded list, since they are not inline
                    // images.
                    _attachmentsNoEmbeded.Add(attachment);
                }
                c_AttachmentsPanel.Preview = true;
                // Shows the attachment area once the first file has been added.
                panelAttachmentsMain.Visible = c_AttachmentsPanel.Attachments.Count > 0;
            }
        }

        /// <summary>
        /// Leaving the WYSIWYG tab copies the editor HTML into the row and the source box, so the
        /// source view starts from the latest edit.
        /// </summary>
        private void tabPageHtml_Leave(object sender, EventArgs e)
        {
            HtmlSourceFromHtml();
        }

        /// <summary>
        /// The editor is reloaded from the source only when the text changed since the tab was
        /// entered, which avoids reloading the browser control and moving focus for nothing.
        /// </summary>
        private void tabPageHtmlSource_Leave(object sender, EventArgs e)
        {
            if (_htmlSourceStart != textBoxHtmlSource.Text)
                HtmlFromSourceHtml();
        }

        private void checkBoxAttachmentsAll_CheckedChanged(object sender, EventArgs e)
        {
            // Copies the master checkbox state onto each attachment control's own checkbox.
            foreach (C_Attachment attachment in c_AttachmentsPanel.Controls)
                attachment.checkBoxAttachment.Checked = checkBoxAttachmentsAll.Checked;
        }

        /// <summary>
        /// Plain-text edits are pushed to the row on leave, since CreateEmailContent reads the row
        /// when this tab is not selected.
        /// </summary>
        private void tabPagePlainText_Leave(object sender, EventArgs e)
        {
            DataRowView row = BindingSourceCampaign.Current as DataRowView;
            // Writes the box into the row, since CreateEmailContent reads the row when another tab
            // is selected.
            row["Camp_BodyText"] = textBoxPlainText.Text;
        }

        /// <summary>
        /// Enter triggers save-and-close only on the settings tab, so Enter in the editors stays a
        /// line break.
        /// </summary>
        private void tabControlCampaig_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControlCampaig.SelectedTab == tabPageEmailSetting)
            {
                // On the settings page Enter presses save-and-close. Elsewhere AcceptButton is
                // null.
                AcceptButton = buttonSaveClose;
                return;
            }
            AcceptButton = null;
        }

        private void panelBottom_Paint(object sender, PaintEventArgs e)
        {
        }

        private void buttonNESStastistic_Click(object sender, EventArgs e)
        {
        }

        private void contextMenuStripHtmlEditor_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }

        /// <summary>
        /// The dialog returns either an embedded script tag or a field. A field's ScriptText is
        /// inserted into the active content tab.
        /// </summary>
        private void InsertField()
        {
            // The dialog gets the field list that the constructor built.
            FormCampaignInsertField formInsertField = new FormCampaignInsertField(_fieldsList);
            if (formInsertField.ShowDialog() == DialogResult.OK)
            {
                if (formInsertField.resultIsEmbaddedScript)
                {
                    InsertText(formInsertField.textBoxEmbeddedScripTag.Text);
                    return;
                }
                // Items in the dialog's list are key-value pairs from the sorted field list, so
                // the cast gives the field data and its ScriptText.
                InsertText(((KeyValuePair<string, FormCampaignInsertField.C_FieldData>)formInsertField.listBoxDataField.SelectedItem).Value.ScriptText);
            }
        }

        /// <summary>
        /// Inserts a social-network script after C_Data.InsertImagesToHtml has processed it. It
        /// goes into the active tab: as text in the two text boxes, as HTML in the editor.
        /// </summary>
        public void InsertScript(string scriptSource)
        {
            // The script is first passed through C_Data.InsertImagesToHtml, then inserted.
            string script = C_Data.InsertImagesToHtml(scriptSource);
            if (tabControlContent.SelectedTab == tabPagePlainText)
                textBoxPlainText.SelectedText = script;
            if (tabControlContent.SelectedTab == tabPageHtmlSource)
                textBoxHtmlSource.SelectedText = script;
            if (tabControlContent.SelectedTab == tabPageHtml)
                c_EmailEditor.InsertHtml(script);
        }

        /// <summary>
        /// Walks down ActiveControl through nested containers to the innermost focused control.
        /// Returns the control itself when it is not a container, and null when a container has no
        /// active control.
        /// </summary>
        public static Control FindFocusedControl(Control control)
        {
            ContainerControl container = control as ContainerControl;
            while (container != null)
            {
                // Example: when the form's active control is a UserControl whose active control is
                // a TextBox, the loop returns the TextBox.
                control = container.ActiveControl;
                container = control as ContainerControl;
            }
            return control;
        }

        private void buttonInsertField_Click(object sender, EventArgs e)
        {
            // The focused control is stored before the modal dialog moves focus away.
            focusedControl = FindFocusedControl(this);
            InsertField();
        }

        /// <summary>
        /// The list box text is empty when no subscriber list is attached, which blocks validation.
        /// </summary>
        private void listBoxSubscribeList_Validating(object sender, CancelEventArgs e)
        {
            // Counted, not read from Text: Mono's ListBox selects no item when lists are added to an
            // empty list, and its Text is then "".
            if (listBoxSubscribeList.Items.Count == 0)
            {
                errorProvider.SetError(sender as Control, Properties.Resources.AddressListIsRequired);
                e.Cancel = true;
                return;
            }
            // With at least one list attached, the error icon is cleared.
            errorProvider.SetError(sender as Control, string.Empty);
        }

        private void insertFieldToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            InsertField();
        }

        private void insertFieldToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            InsertField();
        }

        private void buttonFacebook_Click(object sender, EventArgs e)
        {
            FormScriptInsert formScriptInsert = new FormScriptInsert();
            DialogResult result = formScriptInsert.ShowDialog();
            // Retry opens the script settings form instead of inserting anything.
            if (result == DialogResult.Retry)
            {
                I_FormUtils.ShowForm(formTypeIndex.ScriptSetting, formOpenState.Browse, this);
                return;
            }
            if (result == DialogResult.OK)
            {
                object selectedScript = formScriptInsert.comboBoxScript.SelectedValue;
                // Text is inserted only when the dialog has a script selected.
                if (selectedScript != null)
                    InsertScript(formScriptInsert.textBoxScript.Text);
            }
        }

        /// <summary>
        /// Exports the message to a temporary .eml file with the year rewrite, runs the local spam
        /// test on it, deletes the file and shows the result text when there is any.
        /// </summary>
        private void AntispamTest()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                try
                {
                    if (!IsEmail())
                        return;
                    // The test tool is set up with the path from the program options.
                    C_AntispamTest antispamTest = new C_AntispamTest(Program.Options.AntispamPath);
                    // Only the unique name of GetTempFileName is reused. That call also creates an
                    // empty file in the temp root, which is not removed here.
                    string emlPath = Path.GetTempPath() + "EvraLia\\TalsaNix\\Antispam\\" + Path.GetFileName(Path.GetTempFileName());
                    string directory = Path.GetDirectoryName(emlPath);
                    // CreateDirectory makes all missing folders and does nothing when they exist.
                    Directory.CreateDirectory(directory);
                    ExportToEmlFile(emlPath, true);
                    // Runs the local test on the exported file and asks only for the result text.
                    C_AntispamTest.C_AntispamTestResult result = antispamTest.RunTest(emlPath, C_AntispamTest.AntispamTestModeEnum.LOCAL, C_AntispamTest.TestResultTypeEnum.TestResultOnly);
                    try
                    {
                        // A failed delete is ignored, so the result is still shown.
                        File.Delete(emlPath);
                    }
                    catch
                    {
                    }
                    if (!string.IsNullOrEmpty(result.ToString()))
                        I_MessageBox.Show(result.ToString());
                }
                catch (Exception ex)
                {
                    C_Exception.ShowException(ex);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void buttonSaveAsDefault_Click(object sender, EventArgs e)
        {
            SaveAsTemplate(null);
        }

        /// <summary>
        /// Stores the current message as a template. A null name comes from the save-as-default
        /// button. An invalid From is replaced with a placeholder so the MIME can still be built.
        /// </summary>
        private void SaveAsTemplate(string templateName = null)
        {
            try
            {
                string from = SplitEmail();
                try
                {
                    new MailAddress(from);
                }
                catch
                {
                    from = "mail@example.com";
                }
                C_EmailMessageContent content = CreateEmailContent(from, c_AttachmentsPanel.Attachments, _attachmentsNoEmbeded);
                // The template is stored as complete MIME, including inline images and
                // attachments.
                byte[] mime = C_MailMessage.SaveToMime(content.EmailMessage);
                C_DataModulTemplates dataModulTemplates = new C_DataModulTemplates(Program.DataModul);
                // Writes the MIME through the template data module, under the given name or as the
                // default when the name is null.
                dataModulTemplates.AddToTemplates(Program.DataModul.DbConnection, templateName, mime, true, (DbTransaction)null);
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }

        /// <summary>
        /// One-shot timer: it turns itself off first, then makes the stored control visible and
        /// enabled and focuses it if possible. This runs after the browser-based editor has
        /// finished taking focus.
        /// </summary>
        private void timerFocus_Tick(object sender, EventArgs e)
        {
            timerFocus.Enabled = false;
            try
            {
                if (focusedControl != null)
                {
                    focusedControl.Visible = true;
                    focusedControl.Enabled = true;
                    if (focusedControl.CanFocus)
                        focusedControl.Focus();
                    // Cleared after use, so a later tick does not focus the same control again.
                    focusedControl = null;
                }
            }
            catch
            {
            }
        }

        private void buttonTvitter_Click(object sender, EventArgs e)
        {
            // Opens the unsubscribe-link dialog for the active content tab.
            InsertUnsubscribeLink();
        }

        /// <summary>
        /// Opens the unsubscribe dialog prefilled with the selected text. In the WYSIWYG tab a
        /// selection is required and becomes a link. In the text tabs the dialog's preview text is
        /// inserted at the caret.
        /// </summary>
        private void InsertUnsubscribeLink()
        {
            FormUnsubscribe formUnsubscribe = new FormUnsubscribe();
            if (tabControlContent.SelectedTab == tabPageHtml)
            {
                string selectedText = c_EmailEditor.SelectedText;
                if (!string.IsNullOrEmpty(selectedText))
                {
                    formUnsubscribe.textBoxUnsubscribeText.Text = selectedText;
                }
                else
                {
                    I_MessageBox.Show(Properties.Resources.SelectText, Properties.Resources.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            // In the text tabs an empty selection is allowed, and the dialog then starts empty.
            if (tabControlContent.SelectedTab == tabPagePlainText)
                formUnsubscribe.textBoxUnsubscribeText.Text = textBoxPlainText.SelectedText;
            if (tabControlContent.SelectedTab == tabPageHtmlSource)
                formUnsubscribe.textBoxUnsubscribeText.Text = textBoxHtmlSource.SelectedText;

            if (formUnsubscribe.ShowDialog() == DialogResult.OK)
            {
                if (tabControlContent.SelectedTab == tabPageHtml)
                {
                    try
                    {
                        // Turns the selected editor text into a link to the unsubscribe URL. The
                        // browser editor is focused again afterwards.
                        c_EmailEditor.CreateLink(false, formUnsubscribe.UnsubscribeUrl);
                        c_EmailEditor.webBrowserEditor.Focus();
                    }
                    catch (Exception ex)
                    {
                        C_Exception.ShowException(ex);
                    }
                }
                else
                {
                    // In the text tabs the preview text from the dialog is inserted at the caret.
                    InsertText(formUnsubscribe.textBoxPreview.Text);
                }
            }
        }

        /// <summary>
        /// Inserts at the selection of whichever content tab is active. Exactly one of the three
        /// tabs matches.
        /// </summary>
        private void InsertText(string insertText)
        {
            if (tabControlContent.SelectedTab == tabPagePlainText)
                textBoxPlainText.SelectedText = insertText;
            if (tabControlContent.SelectedTab == tabPageHtmlSource)
            {
                textBoxHtmlSource.SelectedText = insertText;
                // The page was left when the button took the focus and is entered again after it, so its Leave would miss this change.
                tabPageHtmlSource_Leave(this, EventArgs.Empty);
            }
            if (tabControlContent.SelectedTab == tabPageHtml)
                c_EmailEditor.SelectedText = insertText;
        }

        private void buttonSpamControl_Click(object sender, EventArgs e)
        {
            AntispamTest();
        }

        /// <summary>
        /// The picker starts five minutes ahead. When both pickers are left at their MinDate values
        /// the schedule is cleared to DBNull.
        /// </summary>
        private void buttonScheduler_Click(object sender, EventArgs e)
        {
            FormScheduler formScheduler = new FormScheduler();
            // The time picker starts five minutes from now, so accepting at once schedules a time
            // just ahead.
            formScheduler.dateTimePickerTime.Value = DateTime.Now.AddMinutes(5d);
            if (formScheduler.ShowDialog() == DialogResult.OK)
            {
                DataRowView row = Program.FormMain.bindingSourceCampaign.Current as DataRowView;
                if (row != null)
                {
                    if (formScheduler.dateTimePickerDate.Value == formScheduler.dateTimePickerDate.MinDate && formScheduler.dateTimePickerTime.Value == formScheduler.dateTimePickerTime.MinDate)
                    {
                        // The label's binding takes its emptied text back into the row, so the row is cleared after it.
                        labelScheduledTime.Text = null;
                        row["Camp_DateSchedule"] = DBNull.Value;
                        return;
                    }
                    // A chosen time is stored in the row. The label shows the row value as text in
                    // the current culture's format.
                    row["Camp_DateSchedule"] = formScheduler.DateTime;
                    labelScheduledTime.Text = row["Camp_DateSchedule"].ToString();
                }
            }
        }

        /// <summary>
        /// Adds or strips Google Analytics utm_* parameters. Dialog result No sets the remove flag
        /// and Yes appends. Combo index 1 skips the plain text and index 2 skips the HTML, so index
        /// 0 changes both.
        /// </summary>
        private void buttonGoogleAnalytics_Click(object sender, EventArgs e)
        {
            FormGoogleAnalytics formGoogleAnalytics = new FormGoogleAnalytics();
            DialogResult result = formGoogleAnalytics.ShowDialog();
            // Only Yes and No go on. Any other result, such as Cancel, changes nothing.
            if (result == DialogResult.No | result == DialogResult.Yes)
            {
                // The five utm_* values are taken from the dialog boxes as they are, including
                // empty ones.
                NameValueCollection utmParams = new NameValueCollection();
                utmParams.Add("utm_source", formGoogleAnalytics.textBoxCampaignSource.Text);
                utmParams.Add("utm_medium", formGoogleAnalytics.textBoxCampaignMedium.Text);
                utmParams.Add("utm_campaign", formGoogleAnalytics.textBoxCampaignName.Text);
                utmParams.Add("utm_term", formGoogleAnalytics.textBoxCampaignTerm.Text);
                utmParams.Add("utm_content", formGoogleAnalytics.textBoxCampaignContent.Text);
                DataRowView row = BindingSourceCampaign.Current as DataRowView;
                if (formGoogleAnalytics.comboBoxChangeIn.SelectedIndex != 1)
                    textBoxPlainText.Text = I_Functions.UrlGoogleUtmParamRemoveAppend(textBoxPlainText.Text, utmParams, result == DialogResult.No, false);
                if (formGoogleAnalytics.comboBoxChangeIn.SelectedIndex != 2)
                {
                    // The HTML path updates the row, the source box and the editor together and
                    // re-shows the inline images, keeping all three views in step.
                    string html = I_Functions.UrlGoogleUtmParamRemoveAppend(row["Camp_BodyHtml"].ToString(), utmParams, result == DialogResult.No, true);
                    textBoxHtmlSource.Text = html;
                    row["Camp_BodyHtml"] = html;
                    c_EmailEditor.BodyHtml = html;
                    c_EmailEditor.ShowEmbededImages(c_AttachmentsPanel.Attachments);
                }
            }
        }

        /// <summary>
        /// Loads a template as a full import. When the template's sender is the placeholder
        /// address, the sender typed before loading is put back.
        /// </summary>
        private void buttonTemplate_Click(object sender, EventArgs e)
        {
            FormEmailTemplate formEmailTemplate = new FormEmailTemplate();
            DialogResult result = formEmailTemplate.ShowDialog();
            // The sender is captured before the template is loaded, so it can be put back.
            string fromEmail = textBoxFromEmail.Text;
            if (result == DialogResult.OK)
            {
                DataRowView template = Program.FormMain.bindingSourceTemplates.Current as DataRowView;
                // A template goes through the full import, so sender, subject and date come from
                // it.
                if (template != null)
                    LoadFromMime(true, (byte[])template["Eml_Content"]);
                // The check ignores case, so any capitalization of the placeholder address
                // restores the old sender.
                if (textBoxFromEmail.Text.ToLower() == "fromemail@example.com")
                    textBoxFromEmail.Text = fromEmail;
            }
        }

        private void toolStripMenuItemSaveAs_Click(object sender, EventArgs e)
        {
            SaveAsFile();
        }

        private void toolStripMenuItemSaveAsTemplate_Click(object sender, EventArgs e)
        {
            FormTemplateName formTemplateName = new FormTemplateName();
            // Saves the template only after the name dialog returns OK.
            if (formTemplateName.ShowDialog() == DialogResult.OK)
                SaveAsTemplate(formTemplateName.textBoxTemplateName.Text);
        }

        private void insertLinkForUnsubscribeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InsertUnsubscribeLink();
        }

        private void buttonClearFilter_Click(object sender, EventArgs e)
        {
            // Removes all conditions from the filter panel. The row is updated on the next save.
            c_FilterPanelEmail.Clear();
        }

        private void importFromWebPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the browser form in Selecion state. It hands the page back through
            // SetEmailSourceFromWebPage.
            I_FormUtils.ShowForm(formTypeIndex.IEBrowser, formOpenState.Selecion, this);
        }

        private void FormCampaignEdit_Shown(object sender, EventArgs e)
        {
            // Runs once the form is first displayed, with its bindings and controls in place.
            SetDefaultFromMime();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The designer wires this handler to the plain save button. It stores the campaign and
            // keeps the form open.
            SaveCampaign(false, true);
        }

        private void contextMenuStripPlainText_Opening(object sender, CancelEventArgs e)
        {
        }

        private void contextMenuStripSave_Opening(object sender, CancelEventArgs e)
        {
        }

        private void saveAsHTMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (saveFileDialogHtml.ShowDialog() == DialogResult.OK)
            {
                string fileName = saveFileDialogHtml.FileName;
                // Exports the HTML body and its images to the chosen file.
                ExportToHtmlFile(fileName);
            }
        }

        /// <summary>
        /// Closes the search window and disposes the message and both browser editors. Each step is
        /// wrapped so a failure does not stop the others.
        /// </summary>
        private void FormCampaignEdit_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // The search window is a separate top-most form, so it is closed together with
                // this one.
                if (searchReplaceForm != null)
                    searchReplaceForm.Close();
            }
            catch
            {
            }
            DisposeEmailContent();
            try
            {
                c_EmailEditor.Dispose();
                // Each editor is set to null after disposal, so it is not used again.
                c_EmailEditor = null;
            }
            catch
            {
            }
            try
            {
                c_EmailEditorPreview.Dispose();
                c_EmailEditorPreview = null;
            }
            catch
            {
            }
        }

        private void tabPageHtmlSource_Enter(object sender, EventArgs e)
        {
            // Records the text on entry, so Leave can tell whether the user changed it.
            _htmlSourceStart = textBoxHtmlSource.Text;
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            SearchText();
        }

        private void SearchText()
        {
            PrepareSearchReplaceForm();
            searchReplaceForm.ShowSearch();
        }

        /// <summary>
        /// The search window is created once and kept above the top form's right edge. Each call
        /// points it at the current text box.
        /// </summary>
        private void PrepareSearchReplaceForm()
        {
            if (searchReplaceForm == null)
            {
                searchReplaceForm = new FormSearchReplace();
                searchReplaceForm.TopMost = true;
                searchReplaceForm.Top = I_FormUtils.topForm.Top;
                // Example: a top form at Left 100 and Width 800 with a search window 300 wide
                // gives Left 600, so the right edges line up.
                searchReplaceForm.Left = I_FormUtils.topForm.Width + I_FormUtils.topForm.Left - searchReplaceForm.Width;
            }
            // Each call points the window at the current text box, even when the window already
            // exists.
            searchReplaceForm.SearchedTextBox = SearchedTextBox;
        }

        private void buttonReplace_Click(object sender, EventArgs e)
        {
            ReplaceText();
        }

        private void ReplaceText()
        {
            PrepareSearchReplaceForm();
            searchReplaceForm.ShowReplace();
        }

        private void textBoxHtmlSource_KeyDown(object sender, KeyEventArgs e)
        {
            RunSearchReplace(e);
        }

        /// <summary>
        /// Ctrl+F opens search and Ctrl+H opens replace. Any other modifier combination is ignored.
        /// </summary>
        private void RunSearchReplace(KeyEventArgs e)
        {
            // Modifiers must equal Control exactly, so Ctrl+Shift+F does not open search.
            if (e.KeyCode == Keys.F && e.Modifiers == Keys.Control)
                SearchText();
            if (e.KeyCode == Keys.H && e.Modifiers == Keys.Control)
                ReplaceText();
        }

        private void textBoxPlainText_KeyDown(object sender, KeyEventArgs e)
        {
            RunSearchReplace(e);
        }

        private void contextMenuStripHtmlEditor_Opening(object sender, CancelEventArgs e)
        {
        }

        private void searchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SearchText();
        }

        private void searchAndReplaceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReplaceText();
        }

        private void FormCampaignEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape goes through the normal close path, so FormClosing may still ask whether to
            // save.
            if (e.KeyCode == Keys.Escape)
                I_FormUtils.CloseForm(this);
        }

        /// <summary>
        /// On close, pending edits are committed first. Cancel and Ignore results (the cancel and
        /// save-and-close buttons) skip the save question, because those buttons already cancelled
        /// or saved. Otherwise the user chooses: Cancel keeps the form open, No discards the edits,
        /// and Yes validates and saves.
        /// </summary>
        private void FormCampaignEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Mono comes here with the close cancelled when a field is invalid, although AutoValidate
            // allows leaving it; whether the form closes is decided below.
            e.Cancel = false;
            // Commits both the campaign and its subscriber lists before the decision, so the
            // question covers every edit.
            BindingSourceCampaign.EndEdit();
            Program.FormMain.bindingSourceCampaignSubscriberList.EndEdit();
            if (DialogResult == DialogResult.Cancel || DialogResult == DialogResult.Ignore)
                return;

            DialogResult answer = I_MessageBox.Show(Properties.Resources.SaveData, Properties.Resources.Question, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            switch (answer)
            {
                case DialogResult.Cancel:
                    e.Cancel = true;
                    return;
                case DialogResult.No:
                    // Cancel() on the binding source runs before the data set rejects its changes.
                    Cancel();
                    // EndEdit above has already committed the edits, so they are rejected here.
                    Program.FormMain.c_DataSetCampaign.RejectChanges();
                    return;
                case DialogResult.Yes:
                    // Validation failure keeps the form open on the settings tab, so nothing is
                    // saved half-checked.
                    if (!this.ValidateChildren())
                    {
                        tabControlCampaig.SelectedTab = tabPageEmailSetting;
                        e.Cancel = true;
                        return;
                    }
                    // Saves without closing, because the form is already closing.
                    SaveCampaign(false, true);
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container that holds the timer, menus, tooltip and error
            // provider.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out all controls. It wires buttonSaveClose to buttonSave_Click with
        /// DialogResult Ignore and buttonSave to button1_Click, gives buttonCancel DialogResult
        /// Cancel and turns off its validation, and sets AutoValidate to EnableAllowFocusChange for
        /// the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCampaignEdit));
            this.splitContainerPreview = new System.Windows.Forms.SplitContainer();
            this.c_EmailEditorPreview = new SoldeDex.C_EmailEditor();
            this.labelHtmlTitle = new System.Windows.Forms.Label();
            this.textBoxPlainTextPreview = new System.Windows.Forms.TextBox();
            this.labelTextTitle = new System.Windows.Forms.Label();
            this.buttonSaveClose = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.textBoxCampaignName = new System.Windows.Forms.TextBox();
            this.labelCampaignName = new System.Windows.Forms.Label();
            this.labelSubscribeList = new System.Windows.Forms.Label();
            this.tabControlCampaig = new EasyEmailClient.C_TabControl(this.components);
            this.tabPageEmailEditor = new System.Windows.Forms.TabPage();
            this.tabControlContent = new EasyEmailClient.C_TabControl(this.components);
            this.tabPageHtml = new System.Windows.Forms.TabPage();
            this.c_EmailEditor = new SoldeDex.C_EmailEditor();
            this.tabPageHtmlSource = new System.Windows.Forms.TabPage();
            this.panelHtmlSource = new System.Windows.Forms.Panel();
            this.textBoxHtmlSource = new System.Windows.Forms.TextBox();
            this.contextMenuStripPlainText = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.insertFieldToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPagePlainText = new System.Windows.Forms.TabPage();
            this.panelPlainText = new System.Windows.Forms.Panel();
            this.textBoxPlainText = new System.Windows.Forms.TextBox();
            this.panelAttachmentsMain = new System.Windows.Forms.Panel();
            this.panelAttachments = new System.Windows.Forms.Panel();
            this.c_AttachmentsPanel = new EasyEmailClassLibrary.C_AttachmentsPanel(this.components);
            this.panelAttachmentsTop = new System.Windows.Forms.Panel();
            this.labelAttachmentsTitle = new System.Windows.Forms.Label();
            this.checkBoxAttachmentsAll = new System.Windows.Forms.CheckBox();
            this.labelSpace = new System.Windows.Forms.Label();
            this.buttonDeleteAttachment = new System.Windows.Forms.Button();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonTemplate = new System.Windows.Forms.Button();
            this.contextMenuStripImport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemImportEmlBodyOnly = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemImportEml = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemImportHtmlFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTxtFile = new System.Windows.Forms.ToolStripMenuItem();
            this.importFromWebPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonSpamControl = new System.Windows.Forms.Button();
            this.buttonEMAStatistics = new System.Windows.Forms.Button();
            this.buttonInsertField = new System.Windows.Forms.Button();
            this.buttonAddAttachment = new System.Windows.Forms.Button();
            this.buttonTextFromHtml = new System.Windows.Forms.Button();
            this.checkBoxWordWrap = new System.Windows.Forms.CheckBox();
            this.buttonInsertImage = new System.Windows.Forms.Button();
            this.buttonNewEmail = new System.Windows.Forms.Button();
            this.buttonFacebook = new System.Windows.Forms.Button();
            this.buttonSaveAsDefault = new System.Windows.Forms.Button();
            this.buttonTvitter = new System.Windows.Forms.Button();
            this.buttonOpenEmail = new System.Windows.Forms.Button();
            this.buttonSaveAs = new System.Windows.Forms.Button();
            this.buttonGoogleAnalytics = new System.Windows.Forms.Button();
            this.tabPagePreview = new System.Windows.Forms.TabPage();
            this.panelPreviewMain = new System.Windows.Forms.Panel();
            this.PanelPreviewAttachments = new System.Windows.Forms.Panel();
            this.panelPreviewAttachmentsTitle = new System.Windows.Forms.Panel();
            this.c_AttachmentsPanelPreview = new EasyEmailClassLibrary.C_AttachmentsPanel(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panelPrevieHead = new System.Windows.Forms.Panel();
            this.labelFromTitle = new System.Windows.Forms.Label();
            this.labelFromPreview = new System.Windows.Forms.Label();
            this.labelSubjectTitle = new System.Windows.Forms.Label();
            this.labelSubjectPreview = new System.Windows.Forms.Label();
            this.tabPageEmailSetting = new System.Windows.Forms.TabPage();
            this.checkBoxPlainText = new System.Windows.Forms.CheckBox();
            this.buttonClearFilter = new System.Windows.Forms.Button();
            this.labelScheduledTime = new System.Windows.Forms.Label();
            this.labelScheduler = new System.Windows.Forms.Label();
            this.buttonScheduler = new System.Windows.Forms.Button();
            this.c_FilterPanelEmail = new UsFilterLib.C_FilterPanel();
            this.labelNumber = new System.Windows.Forms.Label();
            this.textBoxNumber = new System.Windows.Forms.TextBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.labelFromName = new System.Windows.Forms.Label();
            this.textBoxSubject = new System.Windows.Forms.TextBox();
            this.textBoxFromEmail = new System.Windows.Forms.TextBox();
            this.textBoxFromName = new System.Windows.Forms.TextBox();
            this.labelSubject = new System.Windows.Forms.Label();
            this.buttonPreview = new System.Windows.Forms.Button();
            this.buttonRemoveSubscribeList = new System.Windows.Forms.Button();
            this.buttonAddSubscribeList = new System.Windows.Forms.Button();
            this.labelFilter = new System.Windows.Forms.Label();
            this.labelFromEmail = new System.Windows.Forms.Label();
            this.listBoxSubscribeList = new System.Windows.Forms.ListBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.buttonReplace = new System.Windows.Forms.Button();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonSave = new System.Windows.Forms.Button();
            this.contextMenuStripSave = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsHTMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSaveAsTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripHtmlEditor = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.insertFieldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertLinkForUnsubscribeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchAndReplaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialogMime = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialogHtml = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialogTxt = new System.Windows.Forms.OpenFileDialog();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.openFileDialogAttachment = new System.Windows.Forms.OpenFileDialog();
            this.timerFocus = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialogHtml = new System.Windows.Forms.SaveFileDialog();
            this.splitContainerPreview.Panel1.SuspendLayout();
            this.splitContainerPreview.Panel2.SuspendLayout();
            this.splitContainerPreview.SuspendLayout();
            this.tabControlCampaig.SuspendLayout();
            this.tabPageEmailEditor.SuspendLayout();
            this.tabControlContent.SuspendLayout();
            this.tabPageHtml.SuspendLayout();
            this.tabPageHtmlSource.SuspendLayout();
            this.panelHtmlSource.SuspendLayout();
            this.contextMenuStripPlainText.SuspendLayout();
            this.tabPagePlainText.SuspendLayout();
            this.panelPlainText.SuspendLayout();
            this.panelAttachmentsMain.SuspendLayout();
            this.panelAttachments.SuspendLayout();
            this.panelAttachmentsTop.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.contextMenuStripImport.SuspendLayout();
            this.tabPagePreview.SuspendLayout();
            this.panelPreviewMain.SuspendLayout();
            this.PanelPreviewAttachments.SuspendLayout();
            this.panelPreviewAttachmentsTitle.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelPrevieHead.SuspendLayout();
            this.tabPageEmailSetting.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.contextMenuStripSave.SuspendLayout();
            this.contextMenuStripHtmlEditor.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerPreview
            // 
            resources.ApplyResources(this.splitContainerPreview, "splitContainerPreview");
            this.splitContainerPreview.Name = "splitContainerPreview";
            this.splitContainerPreview.Panel1.Controls.Add(this.c_EmailEditorPreview);
            this.splitContainerPreview.Panel1.Controls.Add(this.labelHtmlTitle);
            this.splitContainerPreview.Panel2.Controls.Add(this.textBoxPlainTextPreview);
            this.splitContainerPreview.Panel2.Controls.Add(this.labelTextTitle);
            // 
            // c_EmailEditorPreview
            // 
            this.c_EmailEditorPreview.BodyHtml = "<html></html>";
            this.c_EmailEditorPreview.BorderSize = ((byte)(0));
            resources.ApplyResources(this.c_EmailEditorPreview, "c_EmailEditorPreview");
            this.c_EmailEditorPreview.DocumentHtml = "<html></html>";
            this.c_EmailEditorPreview.InnerHtml = "<html></html>";
            this.c_EmailEditorPreview.InnerText = "<html></html>";
            this.c_EmailEditorPreview.Name = "c_EmailEditorPreview";
            this.c_EmailEditorPreview.NewLineBr = true;
            this.c_EmailEditorPreview.ReadOnly = true;
            this.c_EmailEditorPreview.SelectedText = null;
            this.c_EmailEditorPreview.StylesheetUrl = null;
            this.c_EmailEditorPreview.TempPath = "C:\\Users\\user\\AppData\\Local\\Temp\\EvraLia\\EasyEmail\\2d0mvqzv";
            this.c_EmailEditorPreview.TextHtml = "<html></html>";
            this.c_EmailEditorPreview.ToolbarBackColor = System.Drawing.SystemColors.ControlLight;
            this.c_EmailEditorPreview.ToolbarVisible = false;
            this.c_EmailEditorPreview.Updated = false;
            this.c_EmailEditorPreview.WebBrowserBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.c_EmailEditorPreview.WorkingDirectory = global::TalsaNix.Properties.Resources.GenderUndefined;
            // 
            // labelHtmlTitle
            // 
            resources.ApplyResources(this.labelHtmlTitle, "labelHtmlTitle");
            this.labelHtmlTitle.ForeColor = System.Drawing.Color.Black;
            this.labelHtmlTitle.Name = "labelHtmlTitle";
            // 
            // textBoxPlainTextPreview
            // 
            this.textBoxPlainTextPreview.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textBoxPlainTextPreview, "textBoxPlainTextPreview");
            this.textBoxPlainTextPreview.Name = "textBoxPlainTextPreview";
            this.textBoxPlainTextPreview.ReadOnly = true;
            // 
            // labelTextTitle
            // 
            resources.ApplyResources(this.labelTextTitle, "labelTextTitle");
            this.labelTextTitle.ForeColor = System.Drawing.Color.Black;
            this.labelTextTitle.Name = "labelTextTitle";
            // 
            // buttonSaveClose
            // 
            resources.ApplyResources(this.buttonSaveClose, "buttonSaveClose");
            this.buttonSaveClose.BackColor = System.Drawing.SystemColors.ControlDark;
            this.buttonSaveClose.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.buttonSaveClose.ForeColor = System.Drawing.Color.White;
            this.buttonSaveClose.Image = global::TalsaNix.Properties.Resources.OKW20;
            this.buttonSaveClose.Name = "buttonSaveClose";
            this.buttonSaveClose.UseVisualStyleBackColor = false;
            this.buttonSaveClose.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.buttonCancel.CausesValidation = false;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ForeColor = System.Drawing.Color.White;
            this.buttonCancel.Image = global::TalsaNix.Properties.Resources.CancelW20;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // textBoxCampaignName
            // 
            this.textBoxCampaignName.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.textBoxCampaignName, "textBoxCampaignName");
            this.textBoxCampaignName.Name = "textBoxCampaignName";
            this.textBoxCampaignName.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxCampaignName_Validating);
            // 
            // labelCampaignName
            // 
            resources.ApplyResources(this.labelCampaignName, "labelCampaignName");
            this.labelCampaignName.ForeColor = System.Drawing.Color.Black;
            this.labelCampaignName.Name = "labelCampaignName";
            // 
            // labelSubscribeList
            // 
            resources.ApplyResources(this.labelSubscribeList, "labelSubscribeList");
            this.labelSubscribeList.ForeColor = System.Drawing.Color.Black;
            this.labelSubscribeList.Name = "labelSubscribeList";
            // 
            // tabControlCampaig
            // 
            this.tabControlCampaig.Controls.Add(this.tabPageEmailEditor);
            this.tabControlCampaig.Controls.Add(this.tabPagePreview);
            this.tabControlCampaig.Controls.Add(this.tabPageEmailSetting);
            resources.ApplyResources(this.tabControlCampaig, "tabControlCampaig");
            this.tabControlCampaig.EnableTabCaptions = true;
            this.tabControlCampaig.Name = "tabControlCampaig";
            this.tabControlCampaig.OrderIndexOfSelectedPage = -1;
            this.tabControlCampaig.SelectedIndex = 0;
            this.tabControlCampaig.ShowBoder = false;
            this.tabControlCampaig.ShowTabCaptions = true;
            this.tabControlCampaig.SelectedIndexChanged += new System.EventHandler(this.tabControlCampaig_SelectedIndexChanged);
            this.tabControlCampaig.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControlCampaig_Selected);
            // 
            // tabPageEmailEditor
            // 
            this.tabPageEmailEditor.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPageEmailEditor.Controls.Add(this.tabControlContent);
            this.tabPageEmailEditor.Controls.Add(this.panelAttachmentsMain);
            this.tabPageEmailEditor.Controls.Add(this.panelButtons);
            resources.ApplyResources(this.tabPageEmailEditor, "tabPageEmailEditor");
            this.tabPageEmailEditor.Name = "tabPageEmailEditor";
            // 
            // tabControlContent
            // 
            resources.ApplyResources(this.tabControlContent, "tabControlContent");
            this.tabControlContent.Controls.Add(this.tabPageHtml);
            this.tabControlContent.Controls.Add(this.tabPageHtmlSource);
            this.tabControlContent.Controls.Add(this.tabPagePlainText);
            this.tabControlContent.EnableTabCaptions = true;
            this.tabControlContent.Name = "tabControlContent";
            this.tabControlContent.OrderIndexOfSelectedPage = -1;
            this.tabControlContent.SelectedIndex = 0;
            this.tabControlContent.ShowBoder = false;
            this.tabControlContent.ShowTabCaptions = true;
            this.tabControlContent.SelectedIndexChanged += new System.EventHandler(this.tabControlContent_SelectedIndexChanged);
            // 
            // tabPageHtml
            // 
            this.tabPageHtml.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPageHtml.Controls.Add(this.c_EmailEditor);
            resources.ApplyResources(this.tabPageHtml, "tabPageHtml");
            this.tabPageHtml.Name = "tabPageHtml";
            this.tabPageHtml.Leave += new System.EventHandler(this.tabPageHtml_Leave);
            // 
            // c_EmailEditor
            // 
            this.c_EmailEditor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(203)))));
            this.c_EmailEditor.BodyHtml = resources.GetString("c_EmailEditor.BodyHtml");
            this.c_EmailEditor.BorderSize = ((byte)(0));
            resources.ApplyResources(this.c_EmailEditor, "c_EmailEditor");
            this.c_EmailEditor.DocumentHtml = resources.GetString("c_EmailEditor.DocumentHtml");
            this.c_EmailEditor.InnerHtml = resources.GetString("c_EmailEditor.InnerHtml");
            this.c_EmailEditor.InnerText = resources.GetString("c_EmailEditor.InnerText");
            this.c_EmailEditor.Name = "c_EmailEditor";
            this.c_EmailEditor.NewLineBr = true;
            this.c_EmailEditor.ReadOnly = false;
            this.c_EmailEditor.SelectedText = null;
            this.c_EmailEditor.StylesheetUrl = null;
            this.c_EmailEditor.TempPath = "C:\\Users\\user\\AppData\\Local\\Temp\\EvraLia\\EasyEmail\\tmksktpj";
            this.c_EmailEditor.TextHtml = resources.GetString("c_EmailEditor.TextHtml");
            this.c_EmailEditor.ToolbarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(203)))));
            this.c_EmailEditor.ToolbarVisible = false;
            this.c_EmailEditor.Updated = false;
            this.c_EmailEditor.WebBrowserBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.c_EmailEditor.WorkingDirectory = global::TalsaNix.Properties.Resources.GenderUndefined;
            // 
            // tabPageHtmlSource
            // 
            this.tabPageHtmlSource.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPageHtmlSource.Controls.Add(this.panelHtmlSource);
            resources.ApplyResources(this.tabPageHtmlSource, "tabPageHtmlSource");
            this.tabPageHtmlSource.Name = "tabPageHtmlSource";
            this.tabPageHtmlSource.Enter += new System.EventHandler(this.tabPageHtmlSource_Enter);
            this.tabPageHtmlSource.Leave += new System.EventHandler(this.tabPageHtmlSource_Leave);
            // 
            // panelHtmlSource
            // 
            this.panelHtmlSource.BackColor = System.Drawing.Color.White;
            this.panelHtmlSource.Controls.Add(this.textBoxHtmlSource);
            resources.ApplyResources(this.panelHtmlSource, "panelHtmlSource");
            this.panelHtmlSource.Name = "panelHtmlSource";
            // 
            // textBoxHtmlSource
            // 
            this.textBoxHtmlSource.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxHtmlSource.ContextMenuStrip = this.contextMenuStripPlainText;
            resources.ApplyResources(this.textBoxHtmlSource, "textBoxHtmlSource");
            this.textBoxHtmlSource.Name = "textBoxHtmlSource";
            this.textBoxHtmlSource.TextChanged += new System.EventHandler(this.textBoxHtmlSource_TextChanged);
            this.textBoxHtmlSource.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxHtmlSource_KeyDown);
            // 
            // contextMenuStripPlainText
            // 
            this.contextMenuStripPlainText.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.insertFieldToolStripMenuItem1});
            this.contextMenuStripPlainText.Name = "contextMenuStripHtmlEditor";
            resources.ApplyResources(this.contextMenuStripPlainText, "contextMenuStripPlainText");
            this.contextMenuStripPlainText.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripPlainText_Opening);
            // 
            // insertFieldToolStripMenuItem1
            // 
            this.insertFieldToolStripMenuItem1.Name = "insertFieldToolStripMenuItem1";
            resources.ApplyResources(this.insertFieldToolStripMenuItem1, "insertFieldToolStripMenuItem1");
            this.insertFieldToolStripMenuItem1.Click += new System.EventHandler(this.insertFieldToolStripMenuItem1_Click);
            // 
            // tabPagePlainText
            // 
            this.tabPagePlainText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(81)))), ((int)(((byte)(101)))));
            this.tabPagePlainText.Controls.Add(this.panelPlainText);
            resources.ApplyResources(this.tabPagePlainText, "tabPagePlainText");
            this.tabPagePlainText.Name = "tabPagePlainText";
            this.tabPagePlainText.Leave += new System.EventHandler(this.tabPagePlainText_Leave);
            // 
            // panelPlainText
            // 
            this.panelPlainText.BackColor = System.Drawing.Color.White;
            this.panelPlainText.Controls.Add(this.textBoxPlainText);
            resources.ApplyResources(this.panelPlainText, "panelPlainText");
            this.panelPlainText.Name = "panelPlainText";
            // 
            // textBoxPlainText
            // 
            this.textBoxPlainText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxPlainText.ContextMenuStrip = this.contextMenuStripPlainText;
            resources.ApplyResources(this.textBoxPlainText, "textBoxPlainText");
            this.textBoxPlainText.Name = "textBoxPlainText";
            this.textBoxPlainText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxPlainText_KeyDown);
            // 
            // panelAttachmentsMain
            // 
            this.panelAttachmentsMain.Controls.Add(this.panelAttachments);
            this.panelAttachmentsMain.Controls.Add(this.checkBoxAttachmentsAll);
            this.panelAttachmentsMain.Controls.Add(this.labelSpace);
            this.panelAttachmentsMain.Controls.Add(this.buttonDeleteAttachment);
            resources.ApplyResources(this.panelAttachmentsMain, "panelAttachmentsMain");
            this.panelAttachmentsMain.Name = "panelAttachmentsMain";
            // 
            // panelAttachments
            // 
            this.panelAttachments.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(203)))));
            this.panelAttachments.Controls.Add(this.c_AttachmentsPanel);
            this.panelAttachments.Controls.Add(this.panelAttachmentsTop);
            resources.ApplyResources(this.panelAttachments, "panelAttachments");
            this.panelAttachments.Name = "panelAttachments";
            // 
            // c_AttachmentsPanel
            // 
            resources.ApplyResources(this.c_AttachmentsPanel, "c_AttachmentsPanel");
            this.c_AttachmentsPanel.BackColor = System.Drawing.Color.White;
            this.c_AttachmentsPanel.BackgroundColor = System.Drawing.Color.White;
            this.c_AttachmentsPanel.ForegroundColor = System.Drawing.SystemColors.ControlText;
            this.c_AttachmentsPanel.Name = "c_AttachmentsPanel";
            this.c_AttachmentsPanel.Preview = true;
            // 
            // panelAttachmentsTop
            // 
            this.panelAttachmentsTop.Controls.Add(this.labelAttachmentsTitle);
            resources.ApplyResources(this.panelAttachmentsTop, "panelAttachmentsTop");
            this.panelAttachmentsTop.Name = "panelAttachmentsTop";
            // 
            // labelAttachmentsTitle
            // 
            resources.ApplyResources(this.labelAttachmentsTitle, "labelAttachmentsTitle");
            this.labelAttachmentsTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelAttachmentsTitle.Name = "labelAttachmentsTitle";
            // 
            // checkBoxAttachmentsAll
            // 
            resources.ApplyResources(this.checkBoxAttachmentsAll, "checkBoxAttachmentsAll");
            this.checkBoxAttachmentsAll.ForeColor = System.Drawing.Color.Black;
            this.checkBoxAttachmentsAll.Name = "checkBoxAttachmentsAll";
            this.checkBoxAttachmentsAll.UseVisualStyleBackColor = true;
            this.checkBoxAttachmentsAll.CheckedChanged += new System.EventHandler(this.checkBoxAttachmentsAll_CheckedChanged);
            // 
            // labelSpace
            // 
            resources.ApplyResources(this.labelSpace, "labelSpace");
            this.labelSpace.Name = "labelSpace";
            // 
            // buttonDeleteAttachment
            // 
            this.buttonDeleteAttachment.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.buttonDeleteAttachment, "buttonDeleteAttachment");
            this.buttonDeleteAttachment.ForeColor = System.Drawing.Color.White;
            this.buttonDeleteAttachment.Image = global::TalsaNix.Properties.Resources.TrashW26;
            this.buttonDeleteAttachment.Name = "buttonDeleteAttachment";
            this.buttonDeleteAttachment.TabStop = false;
            this.toolTip.SetToolTip(this.buttonDeleteAttachment, resources.GetString("buttonDeleteAttachment.ToolTip"));
            this.buttonDeleteAttachment.UseVisualStyleBackColor = false;
            this.buttonDeleteAttachment.Click += new System.EventHandler(this.buttonDeleteAttachment_Click);
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonTemplate);
            this.panelButtons.Controls.Add(this.buttonSpamControl);
            this.panelButtons.Controls.Add(this.buttonEMAStatistics);
            this.panelButtons.Controls.Add(this.buttonInsertField);
            this.panelButtons.Controls.Add(this.buttonAddAttachment);
            this.panelButtons.Controls.Add(this.buttonTextFromHtml);
            this.panelButtons.Controls.Add(this.checkBoxWordWrap);
            this.panelButtons.Controls.Add(this.buttonInsertImage);
            this.panelButtons.Controls.Add(this.buttonNewEmail);
            this.panelButtons.Controls.Add(this.buttonFacebook);
            this.panelButtons.Controls.Add(this.buttonSaveAsDefault);
            this.panelButtons.Controls.Add(this.buttonTvitter);
            this.panelButtons.Controls.Add(this.buttonOpenEmail);
            this.panelButtons.Controls.Add(this.buttonSaveAs);
            this.panelButtons.Controls.Add(this.buttonGoogleAnalytics);
            resources.ApplyResources(this.panelButtons, "panelButtons");
            this.panelButtons.Name = "panelButtons";
            // 
            // buttonTemplate
            // 
            this.buttonTemplate.BackColor = System.Drawing.Color.DarkGray;
            this.buttonTemplate.ContextMenuStrip = this.contextMenuStripImport;
            resources.ApplyResources(this.buttonTemplate, "buttonTemplate");
            this.buttonTemplate.ForeColor = System.Drawing.Color.White;
            this.buttonTemplate.Name = "buttonTemplate";
            this.toolTip.SetToolTip(this.buttonTemplate, resources.GetString("buttonTemplate.ToolTip"));
            this.buttonTemplate.UseVisualStyleBackColor = false;
            this.buttonTemplate.Click += new System.EventHandler(this.buttonTemplate_Click);
            // 
            // contextMenuStripImport
            // 
            this.contextMenuStripImport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.toolStripMenuItemImportEmlBodyOnly,
                        this.toolStripMenuItemImportEml,
                        this.toolStripMenuItemImportHtmlFile,
                        this.toolStripMenuItemTxtFile,
                        this.importFromWebPageToolStripMenuItem});
            this.contextMenuStripImport.Name = "contextMenuStripImport";
            resources.ApplyResources(this.contextMenuStripImport, "contextMenuStripImport");
            this.contextMenuStripImport.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripImport_Opening);
            // 
            // toolStripMenuItemImportEmlBodyOnly
            // 
            this.toolStripMenuItemImportEmlBodyOnly.Name = "toolStripMenuItemImportEmlBodyOnly";
            resources.ApplyResources(this.toolStripMenuItemImportEmlBodyOnly, "toolStripMenuItemImportEmlBodyOnly");
            this.toolStripMenuItemImportEmlBodyOnly.Click += new System.EventHandler(this.toolStripMenuItemImportEmlBodyOnly_Click);
            // 
            // toolStripMenuItemImportEml
            // 
            this.toolStripMenuItemImportEml.Name = "toolStripMenuItemImportEml";
            resources.ApplyResources(this.toolStripMenuItemImportEml, "toolStripMenuItemImportEml");
            this.toolStripMenuItemImportEml.Click += new System.EventHandler(this.toolStripMenuItemImportEml_Click);
            // 
            // toolStripMenuItemImportHtmlFile
            // 
            this.toolStripMenuItemImportHtmlFile.Name = "toolStripMenuItemImportHtmlFile";
            resources.ApplyResources(this.toolStripMenuItemImportHtmlFile, "toolStripMenuItemImportHtmlFile");
            this.toolStripMenuItemImportHtmlFile.Click += new System.EventHandler(this.toolStripMenuItemImportHtmlFile_Click);
            // 
            // toolStripMenuItemTxtFile
            // 
            this.toolStripMenuItemTxtFile.Name = "toolStripMenuItemTxtFile";
            resources.ApplyResources(this.toolStripMenuItemTxtFile, "toolStripMenuItemTxtFile");
            this.toolStripMenuItemTxtFile.Click += new System.EventHandler(this.toolStripMenuItemTxtFile_Click);
            // 
            // importFromWebPageToolStripMenuItem
            // 
            this.importFromWebPageToolStripMenuItem.Name = "importFromWebPageToolStripMenuItem";
            resources.ApplyResources(this.importFromWebPageToolStripMenuItem, "importFromWebPageToolStripMenuItem");
            this.importFromWebPageToolStripMenuItem.Click += new System.EventHandler(this.importFromWebPageToolStripMenuItem_Click);
            // 
            // buttonSpamControl
            // 
            resources.ApplyResources(this.buttonSpamControl, "buttonSpamControl");
            this.buttonSpamControl.BackColor = System.Drawing.Color.DarkGray;
            this.buttonSpamControl.ForeColor = System.Drawing.Color.White;
            this.buttonSpamControl.Image = global::TalsaNix.Properties.Resources.SpamControlW26;
            this.buttonSpamControl.Name = "buttonSpamControl";
            this.buttonSpamControl.TabStop = false;
            this.buttonSpamControl.UseVisualStyleBackColor = false;
            this.buttonSpamControl.Click += new System.EventHandler(this.buttonSpamControl_Click);
            // 
            // buttonEMAStatistics
            // 
            this.buttonEMAStatistics.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.buttonEMAStatistics, "buttonEMAStatistics");
            this.buttonEMAStatistics.ForeColor = System.Drawing.Color.White;
            this.buttonEMAStatistics.Image = global::TalsaNix.Properties.Resources.StatisticsW26;
            this.buttonEMAStatistics.Name = "buttonEMAStatistics";
            this.buttonEMAStatistics.TabStop = false;
            this.buttonEMAStatistics.UseVisualStyleBackColor = false;
            this.buttonEMAStatistics.Click += new System.EventHandler(this.buttonNESStastistic_Click);
            // 
            // buttonInsertField
            // 
            this.buttonInsertField.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.buttonInsertField, "buttonInsertField");
            this.buttonInsertField.ForeColor = System.Drawing.Color.White;
            this.buttonInsertField.Image = global::TalsaNix.Properties.Resources.FunctionW26;
            this.buttonInsertField.Name = "buttonInsertField";
            this.buttonInsertField.TabStop = false;
            this.toolTip.SetToolTip(this.buttonInsertField, resources.GetString("buttonInsertField.ToolTip"));
            this.buttonInsertField.UseVisualStyleBackColor = false;
            this.buttonInsertField.Click += new System.EventHandler(this.buttonInsertField_Click);
            // 
            // buttonAddAttachment
            // 
            this.buttonAddAttachment.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.buttonAddAttachment, "buttonAddAttachment");
            this.buttonAddAttachment.ForeColor = System.Drawing.Color.White;
            this.buttonAddAttachment.Image = global::TalsaNix.Properties.Resources.PaperClipW26;
            this.buttonAddAttachment.Name = "buttonAddAttachment";
            this.buttonAddAttachment.TabStop = false;
            this.toolTip.SetToolTip(this.buttonAddAttachment, resources.GetString("buttonAddAttachment.ToolTip"));
            this.buttonAddAttachment.UseVisualStyleBackColor = false;
            this.buttonAddAttachment.Click += new System.EventHandler(this.buttonAddAttachment_Click);
            // 
            // buttonTextFromHtml
            // 
            this.buttonTextFromHtml.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.buttonTextFromHtml, "buttonTextFromHtml");
            this.buttonTextFromHtml.ForeColor = System.Drawing.Color.White;
            this.buttonTextFromHtml.Name = "buttonTextFromHtml";
            this.toolTip.SetToolTip(this.buttonTextFromHtml, resources.GetString("buttonTextFromHtml.ToolTip"));
            this.buttonTextFromHtml.UseVisualStyleBackColor = false;
            this.buttonTextFromHtml.Click += new System.EventHandler(this.buttonTextFromHtml_Click);
            // 
            // checkBoxWordWrap
            // 
            resources.ApplyResources(this.checkBoxWordWrap, "checkBoxWordWrap");
            this.checkBoxWordWrap.Checked = true;
            this.checkBoxWordWrap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxWordWrap.ForeColor = System.Drawing.Color.Black;
            this.checkBoxWordWrap.Name = "checkBoxWordWrap";
            this.checkBoxWordWrap.UseVisualStyleBackColor = true;
            this.checkBoxWordWrap.CheckedChanged += new System.EventHandler(this.checkBoxWordWrap_CheckedChanged);
            // 
            // buttonInsertImage
            // 
            this.buttonInsertImage.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.buttonInsertImage, "buttonInsertImage");
            this.buttonInsertImage.ForeColor = System.Drawing.Color.White;
            this.buttonInsertImage.Image = global::TalsaNix.Properties.Resources.InsertImageW26;
            this.buttonInsertImage.Name = "buttonInsertImage";
            this.buttonInsertImage.TabStop = false;
            this.toolTip.SetToolTip(this.buttonInsertImage, resources.GetString("buttonInsertImage.ToolTip"));
            this.buttonInsertImage.UseVisualStyleBackColor = false;
            this.buttonInsertImage.Click += new System.EventHandler(this.buttonInsertImage_Click);
            // 
            // buttonNewEmail
            // 
            this.buttonNewEmail.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.buttonNewEmail, "buttonNewEmail");
            this.buttonNewEmail.ForeColor = System.Drawing.Color.White;
            this.buttonNewEmail.Name = "buttonNewEmail";
            this.toolTip.SetToolTip(this.buttonNewEmail, resources.GetString("buttonNewEmail.ToolTip"));
            this.buttonNewEmail.UseVisualStyleBackColor = false;
            this.buttonNewEmail.Click += new System.EventHandler(this.buttonNewEmail_Click);
            // 
            // buttonFacebook
            // 
            this.buttonFacebook.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.buttonFacebook, "buttonFacebook");
            this.buttonFacebook.ForeColor = System.Drawing.Color.White;
            this.buttonFacebook.Image = global::TalsaNix.Properties.Resources.SocialNetworkW26;
            this.buttonFacebook.Name = "buttonFacebook";
            this.buttonFacebook.TabStop = false;
            this.toolTip.SetToolTip(this.buttonFacebook, resources.GetString("buttonFacebook.ToolTip"));
            this.buttonFacebook.UseVisualStyleBackColor = false;
            this.buttonFacebook.Click += new System.EventHandler(this.buttonFacebook_Click);
            // 
            // buttonSaveAsDefault
            // 
            this.buttonSaveAsDefault.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.buttonSaveAsDefault, "buttonSaveAsDefault");
            this.buttonSaveAsDefault.ForeColor = System.Drawing.Color.White;
            this.buttonSaveAsDefault.Name = "buttonSaveAsDefault";
            this.toolTip.SetToolTip(this.buttonSaveAsDefault, resources.GetString("buttonSaveAsDefault.ToolTip"));
            this.buttonSaveAsDefault.UseVisualStyleBackColor = false;
            this.buttonSaveAsDefault.Click += new System.EventHandler(this.buttonSaveAsDefault_Click);
            // 
            // buttonTvitter
            // 
            this.buttonTvitter.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.buttonTvitter, "buttonTvitter");
            this.buttonTvitter.ForeColor = System.Drawing.Color.White;
            this.buttonTvitter.Image = global::TalsaNix.Properties.Resources.UnsubscribeW26;
            this.buttonTvitter.Name = "buttonTvitter";
            this.buttonTvitter.TabStop = false;
            this.toolTip.SetToolTip(this.buttonTvitter, resources.GetString("buttonTvitter.ToolTip"));
            this.buttonTvitter.UseVisualStyleBackColor = false;
            this.buttonTvitter.Click += new System.EventHandler(this.buttonTvitter_Click);
            // 
            // buttonOpenEmail
            // 
            this.buttonOpenEmail.BackColor = System.Drawing.Color.DarkGray;
            this.buttonOpenEmail.ContextMenuStrip = this.contextMenuStripImport;
            resources.ApplyResources(this.buttonOpenEmail, "buttonOpenEmail");
            this.buttonOpenEmail.ForeColor = System.Drawing.Color.White;
            this.buttonOpenEmail.Name = "buttonOpenEmail";
            this.toolTip.SetToolTip(this.buttonOpenEmail, resources.GetString("buttonOpenEmail.ToolTip"));
            this.buttonOpenEmail.UseVisualStyleBackColor = false;
            this.buttonOpenEmail.Click += new System.EventHandler(this.buttonOpenEmail_Click);
            // 
            // buttonSaveAs
            // 
            this.buttonSaveAs.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.buttonSaveAs, "buttonSaveAs");
            this.buttonSaveAs.ForeColor = System.Drawing.Color.White;
            this.buttonSaveAs.Name = "buttonSaveAs";
            this.toolTip.SetToolTip(this.buttonSaveAs, resources.GetString("buttonSaveAs.ToolTip"));
            this.buttonSaveAs.UseVisualStyleBackColor = false;
            this.buttonSaveAs.Click += new System.EventHandler(this.buttonSaveAs_Click);
            // 
            // buttonGoogleAnalytics
            // 
            this.buttonGoogleAnalytics.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.buttonGoogleAnalytics, "buttonGoogleAnalytics");
            this.buttonGoogleAnalytics.ForeColor = System.Drawing.Color.White;
            this.buttonGoogleAnalytics.Image = global::TalsaNix.Properties.Resources.StatisticsW26;
            this.buttonGoogleAnalytics.Name = "buttonGoogleAnalytics";
            this.buttonGoogleAnalytics.TabStop = false;
            this.toolTip.SetToolTip(this.buttonGoogleAnalytics, resources.GetString("buttonGoogleAnalytics.ToolTip"));
            this.buttonGoogleAnalytics.UseVisualStyleBackColor = false;
            this.buttonGoogleAnalytics.Click += new System.EventHandler(this.buttonGoogleAnalytics_Click);
            // 
            // tabPagePreview
            // 
            this.tabPagePreview.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPagePreview.Controls.Add(this.panelPreviewMain);
            resources.ApplyResources(this.tabPagePreview, "tabPagePreview");
            this.tabPagePreview.Name = "tabPagePreview";
            // 
            // panelPreviewMain
            // 
            this.panelPreviewMain.Controls.Add(this.splitContainerPreview);
            this.panelPreviewMain.Controls.Add(this.PanelPreviewAttachments);
            this.panelPreviewMain.Controls.Add(this.panelPrevieHead);
            resources.ApplyResources(this.panelPreviewMain, "panelPreviewMain");
            this.panelPreviewMain.Name = "panelPreviewMain";
            // 
            // PanelPreviewAttachments
            // 
            this.PanelPreviewAttachments.Controls.Add(this.panelPreviewAttachmentsTitle);
            resources.ApplyResources(this.PanelPreviewAttachments, "PanelPreviewAttachments");
            this.PanelPreviewAttachments.Name = "PanelPreviewAttachments";
            // 
            // panelPreviewAttachmentsTitle
            // 
            this.panelPreviewAttachmentsTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(203)))));
            this.panelPreviewAttachmentsTitle.Controls.Add(this.c_AttachmentsPanelPreview);
            this.panelPreviewAttachmentsTitle.Controls.Add(this.panel3);
            resources.ApplyResources(this.panelPreviewAttachmentsTitle, "panelPreviewAttachmentsTitle");
            this.panelPreviewAttachmentsTitle.Name = "panelPreviewAttachmentsTitle";
            // 
            // c_AttachmentsPanelPreview
            // 
            resources.ApplyResources(this.c_AttachmentsPanelPreview, "c_AttachmentsPanelPreview");
            this.c_AttachmentsPanelPreview.BackColor = System.Drawing.Color.White;
            this.c_AttachmentsPanelPreview.BackgroundColor = System.Drawing.Color.White;
            this.c_AttachmentsPanelPreview.ForegroundColor = System.Drawing.SystemColors.ControlText;
            this.c_AttachmentsPanelPreview.Name = "c_AttachmentsPanelPreview";
            this.c_AttachmentsPanelPreview.Preview = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label1);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Name = "label1";
            // 
            // panelPrevieHead
            // 
            this.panelPrevieHead.Controls.Add(this.labelFromTitle);
            this.panelPrevieHead.Controls.Add(this.labelFromPreview);
            this.panelPrevieHead.Controls.Add(this.labelSubjectTitle);
            this.panelPrevieHead.Controls.Add(this.labelSubjectPreview);
            resources.ApplyResources(this.panelPrevieHead, "panelPrevieHead");
            this.panelPrevieHead.Name = "panelPrevieHead";
            // 
            // labelFromTitle
            // 
            resources.ApplyResources(this.labelFromTitle, "labelFromTitle");
            this.labelFromTitle.ForeColor = System.Drawing.Color.Black;
            this.labelFromTitle.Name = "labelFromTitle";
            // 
            // labelFromPreview
            // 
            resources.ApplyResources(this.labelFromPreview, "labelFromPreview");
            this.labelFromPreview.ForeColor = System.Drawing.Color.Black;
            this.labelFromPreview.Name = "labelFromPreview";
            // 
            // labelSubjectTitle
            // 
            resources.ApplyResources(this.labelSubjectTitle, "labelSubjectTitle");
            this.labelSubjectTitle.ForeColor = System.Drawing.Color.Black;
            this.labelSubjectTitle.Name = "labelSubjectTitle";
            // 
            // labelSubjectPreview
            // 
            resources.ApplyResources(this.labelSubjectPreview, "labelSubjectPreview");
            this.labelSubjectPreview.ForeColor = System.Drawing.Color.Black;
            this.labelSubjectPreview.Name = "labelSubjectPreview";
            // 
            // tabPageEmailSetting
            // 
            this.tabPageEmailSetting.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPageEmailSetting.Controls.Add(this.checkBoxPlainText);
            this.tabPageEmailSetting.Controls.Add(this.buttonClearFilter);
            this.tabPageEmailSetting.Controls.Add(this.labelScheduledTime);
            this.tabPageEmailSetting.Controls.Add(this.labelScheduler);
            this.tabPageEmailSetting.Controls.Add(this.buttonScheduler);
            this.tabPageEmailSetting.Controls.Add(this.c_FilterPanelEmail);
            this.tabPageEmailSetting.Controls.Add(this.labelNumber);
            this.tabPageEmailSetting.Controls.Add(this.textBoxNumber);
            this.tabPageEmailSetting.Controls.Add(this.labelDescription);
            this.tabPageEmailSetting.Controls.Add(this.textBoxDescription);
            this.tabPageEmailSetting.Controls.Add(this.labelFromName);
            this.tabPageEmailSetting.Controls.Add(this.textBoxSubject);
            this.tabPageEmailSetting.Controls.Add(this.textBoxFromEmail);
            this.tabPageEmailSetting.Controls.Add(this.textBoxFromName);
            this.tabPageEmailSetting.Controls.Add(this.labelSubject);
            this.tabPageEmailSetting.Controls.Add(this.buttonPreview);
            this.tabPageEmailSetting.Controls.Add(this.buttonRemoveSubscribeList);
            this.tabPageEmailSetting.Controls.Add(this.buttonAddSubscribeList);
            this.tabPageEmailSetting.Controls.Add(this.labelFilter);
            this.tabPageEmailSetting.Controls.Add(this.labelSubscribeList);
            this.tabPageEmailSetting.Controls.Add(this.labelCampaignName);
            this.tabPageEmailSetting.Controls.Add(this.labelFromEmail);
            this.tabPageEmailSetting.Controls.Add(this.textBoxCampaignName);
            this.tabPageEmailSetting.Controls.Add(this.listBoxSubscribeList);
            this.tabPageEmailSetting.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.tabPageEmailSetting, "tabPageEmailSetting");
            this.tabPageEmailSetting.Name = "tabPageEmailSetting";
            // 
            // checkBoxPlainText
            // 
            resources.ApplyResources(this.checkBoxPlainText, "checkBoxPlainText");
            this.checkBoxPlainText.Name = "checkBoxPlainText";
            this.checkBoxPlainText.UseVisualStyleBackColor = true;
            // 
            // buttonClearFilter
            // 
            this.buttonClearFilter.BackColor = System.Drawing.SystemColors.ControlDark;
            this.buttonClearFilter.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.buttonClearFilter, "buttonClearFilter");
            this.buttonClearFilter.ForeColor = System.Drawing.Color.White;
            this.buttonClearFilter.Name = "buttonClearFilter";
            this.buttonClearFilter.UseVisualStyleBackColor = false;
            this.buttonClearFilter.Click += new System.EventHandler(this.buttonClearFilter_Click);
            // 
            // labelScheduledTime
            // 
            resources.ApplyResources(this.labelScheduledTime, "labelScheduledTime");
            this.labelScheduledTime.ForeColor = System.Drawing.Color.Black;
            this.labelScheduledTime.Name = "labelScheduledTime";
            // 
            // labelScheduler
            // 
            resources.ApplyResources(this.labelScheduler, "labelScheduler");
            this.labelScheduler.ForeColor = System.Drawing.Color.Black;
            this.labelScheduler.Name = "labelScheduler";
            // 
            // buttonScheduler
            // 
            this.buttonScheduler.BackColor = System.Drawing.SystemColors.ControlDark;
            this.buttonScheduler.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.buttonScheduler, "buttonScheduler");
            this.buttonScheduler.ForeColor = System.Drawing.Color.White;
            this.buttonScheduler.Image = global::TalsaNix.Properties.Resources.SchedulerW26;
            this.buttonScheduler.Name = "buttonScheduler";
            this.buttonScheduler.UseVisualStyleBackColor = false;
            this.buttonScheduler.Click += new System.EventHandler(this.buttonScheduler_Click);
            // 
            // c_FilterPanelEmail
            // 
            resources.ApplyResources(this.c_FilterPanelEmail, "c_FilterPanelEmail");
            this.c_FilterPanelEmail.CausesValidation = false;
            this.c_FilterPanelEmail.DataGridView = null;
            this.c_FilterPanelEmail.EmptyConditionName = global::TalsaNix.Properties.Resources.GenderUndefined;
            this.c_FilterPanelEmail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.c_FilterPanelEmail.ForeColor = System.Drawing.Color.Black;
            this.c_FilterPanelEmail.ImageMinus = global::TalsaNix.Properties.Resources.MinusB16;
            this.c_FilterPanelEmail.ImagePlus = global::TalsaNix.Properties.Resources.PlusB16;
            this.c_FilterPanelEmail.Name = "c_FilterPanelEmail";
            // 
            // labelNumber
            // 
            resources.ApplyResources(this.labelNumber, "labelNumber");
            this.labelNumber.ForeColor = System.Drawing.Color.Black;
            this.labelNumber.Name = "labelNumber";
            // 
            // textBoxNumber
            // 
            this.textBoxNumber.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.textBoxNumber, "textBoxNumber");
            this.textBoxNumber.Name = "textBoxNumber";
            // 
            // labelDescription
            // 
            resources.ApplyResources(this.labelDescription, "labelDescription");
            this.labelDescription.ForeColor = System.Drawing.Color.Black;
            this.labelDescription.Name = "labelDescription";
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.textBoxDescription, "textBoxDescription");
            this.textBoxDescription.Name = "textBoxDescription";
            // 
            // labelFromName
            // 
            resources.ApplyResources(this.labelFromName, "labelFromName");
            this.labelFromName.ForeColor = System.Drawing.Color.Black;
            this.labelFromName.Name = "labelFromName";
            // 
            // textBoxSubject
            // 
            this.textBoxSubject.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.textBoxSubject, "textBoxSubject");
            this.textBoxSubject.Name = "textBoxSubject";
            // 
            // textBoxFromEmail
            // 
            this.textBoxFromEmail.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.textBoxFromEmail, "textBoxFromEmail");
            this.textBoxFromEmail.Name = "textBoxFromEmail";
            this.textBoxFromEmail.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxFromEmail_Validating);
            // 
            // textBoxFromName
            // 
            this.textBoxFromName.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.textBoxFromName, "textBoxFromName");
            this.textBoxFromName.Name = "textBoxFromName";
            // 
            // labelSubject
            // 
            resources.ApplyResources(this.labelSubject, "labelSubject");
            this.labelSubject.ForeColor = System.Drawing.Color.Black;
            this.labelSubject.Name = "labelSubject";
            // 
            // buttonPreview
            // 
            this.buttonPreview.BackColor = System.Drawing.SystemColors.ControlDark;
            this.buttonPreview.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.buttonPreview, "buttonPreview");
            this.buttonPreview.ForeColor = System.Drawing.Color.White;
            this.buttonPreview.Name = "buttonPreview";
            this.buttonPreview.UseVisualStyleBackColor = false;
            this.buttonPreview.Click += new System.EventHandler(this.buttonPreview_Click);
            // 
            // buttonRemoveSubscribeList
            // 
            this.buttonRemoveSubscribeList.BackColor = System.Drawing.SystemColors.ControlDark;
            this.buttonRemoveSubscribeList.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.buttonRemoveSubscribeList, "buttonRemoveSubscribeList");
            this.buttonRemoveSubscribeList.ForeColor = System.Drawing.Color.White;
            this.buttonRemoveSubscribeList.Name = "buttonRemoveSubscribeList";
            this.buttonRemoveSubscribeList.UseVisualStyleBackColor = false;
            this.buttonRemoveSubscribeList.Click += new System.EventHandler(this.buttonRemoveSubscribeList_Click);
            // 
            // buttonAddSubscribeList
            // 
            this.buttonAddSubscribeList.BackColor = System.Drawing.SystemColors.ControlDark;
            this.buttonAddSubscribeList.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.buttonAddSubscribeList, "buttonAddSubscribeList");
            this.buttonAddSubscribeList.ForeColor = System.Drawing.Color.White;
            this.buttonAddSubscribeList.Name = "buttonAddSubscribeList";
            this.buttonAddSubscribeList.UseVisualStyleBackColor = false;
            this.buttonAddSubscribeList.Click += new System.EventHandler(this.buttonAddSubscribeList_Click);
            // 
            // labelFilter
            // 
            resources.ApplyResources(this.labelFilter, "labelFilter");
            this.labelFilter.ForeColor = System.Drawing.Color.Black;
            this.labelFilter.Name = "labelFilter";
            // 
            // labelFromEmail
            // 
            resources.ApplyResources(this.labelFromEmail, "labelFromEmail");
            this.labelFromEmail.ForeColor = System.Drawing.Color.Black;
            this.labelFromEmail.Name = "labelFromEmail";
            // 
            // listBoxSubscribeList
            // 
            this.listBoxSubscribeList.ForeColor = System.Drawing.Color.Black;
            this.listBoxSubscribeList.FormattingEnabled = true;
            resources.ApplyResources(this.listBoxSubscribeList, "listBoxSubscribeList");
            this.listBoxSubscribeList.Name = "listBoxSubscribeList";
            this.listBoxSubscribeList.TabStop = false;
            this.listBoxSubscribeList.SelectedIndexChanged += new System.EventHandler(this.listBoxSubscribeList_SelectedIndexChanged);
            this.listBoxSubscribeList.DoubleClick += new System.EventHandler(this.buttonAddSubscribeList_Click);
            this.listBoxSubscribeList.Validating += new System.ComponentModel.CancelEventHandler(this.listBoxSubscribeList_Validating);
            // 
            // buttonReplace
            // 
            this.buttonReplace.BackColor = System.Drawing.SystemColors.ControlDark;
            this.buttonReplace.CausesValidation = false;
            resources.ApplyResources(this.buttonReplace, "buttonReplace");
            this.buttonReplace.ForeColor = System.Drawing.Color.White;
            this.buttonReplace.Image = global::TalsaNix.Properties.Resources.ReplaceW20;
            this.buttonReplace.Name = "buttonReplace";
            this.toolTip.SetToolTip(this.buttonReplace, resources.GetString("buttonReplace.ToolTip"));
            this.buttonReplace.UseVisualStyleBackColor = false;
            this.buttonReplace.Click += new System.EventHandler(this.buttonReplace_Click);
            // 
            // buttonSearch
            // 
            this.buttonSearch.BackColor = System.Drawing.SystemColors.ControlDark;
            this.buttonSearch.CausesValidation = false;
            resources.ApplyResources(this.buttonSearch, "buttonSearch");
            this.buttonSearch.ForeColor = System.Drawing.Color.White;
            this.buttonSearch.Image = global::TalsaNix.Properties.Resources.SearchW20;
            this.buttonSearch.Name = "buttonSearch";
            this.toolTip.SetToolTip(this.buttonSearch, resources.GetString("buttonSearch.ToolTip"));
            this.buttonSearch.UseVisualStyleBackColor = false;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.buttonReplace);
            this.panelBottom.Controls.Add(this.buttonSearch);
            this.panelBottom.Controls.Add(this.buttonSave);
            this.panelBottom.Controls.Add(this.buttonCancel);
            this.panelBottom.Controls.Add(this.buttonSaveClose);
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Paint += new System.Windows.Forms.PaintEventHandler(this.panelBottom_Paint);
            // 
            // buttonSave
            // 
            resources.ApplyResources(this.buttonSave, "buttonSave");
            this.buttonSave.BackColor = System.Drawing.SystemColors.ControlDark;
            this.buttonSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonSave.ForeColor = System.Drawing.Color.White;
            this.buttonSave.Image = global::TalsaNix.Properties.Resources.OKW20;
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.UseVisualStyleBackColor = false;
            this.buttonSave.Click += new System.EventHandler(this.button1_Click);
            // 
            // contextMenuStripSave
            // 
            this.contextMenuStripSave.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.toolStripMenuItemSaveAs,
                        this.saveAsHTMLToolStripMenuItem,
                        this.toolStripMenuItemSaveAsTemplate});
            this.contextMenuStripSave.Name = "contextMenuStripSave";
            resources.ApplyResources(this.contextMenuStripSave, "contextMenuStripSave");
            this.contextMenuStripSave.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripSave_Opening);
            // 
            // toolStripMenuItemSaveAs
            // 
            this.toolStripMenuItemSaveAs.Name = "toolStripMenuItemSaveAs";
            resources.ApplyResources(this.toolStripMenuItemSaveAs, "toolStripMenuItemSaveAs");
            this.toolStripMenuItemSaveAs.Click += new System.EventHandler(this.toolStripMenuItemSaveAs_Click);
            // 
            // saveAsHTMLToolStripMenuItem
            // 
            this.saveAsHTMLToolStripMenuItem.Name = "saveAsHTMLToolStripMenuItem";
            resources.ApplyResources(this.saveAsHTMLToolStripMenuItem, "saveAsHTMLToolStripMenuItem");
            this.saveAsHTMLToolStripMenuItem.Click += new System.EventHandler(this.saveAsHTMLToolStripMenuItem_Click);
            // 
            // toolStripMenuItemSaveAsTemplate
            // 
            this.toolStripMenuItemSaveAsTemplate.Name = "toolStripMenuItemSaveAsTemplate";
            resources.ApplyResources(this.toolStripMenuItemSaveAsTemplate, "toolStripMenuItemSaveAsTemplate");
            this.toolStripMenuItemSaveAsTemplate.Click += new System.EventHandler(this.toolStripMenuItemSaveAsTemplate_Click);
            // 
            // contextMenuStripHtmlEditor
            // 
            this.contextMenuStripHtmlEditor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.insertFieldToolStripMenuItem,
                        this.insertLinkForUnsubscribeToolStripMenuItem,
                        this.toolStripMenuItem1,
                        this.searchToolStripMenuItem,
                        this.searchAndReplaceToolStripMenuItem});
            this.contextMenuStripHtmlEditor.Name = "contextMenuStripHtmlEditor";
            resources.ApplyResources(this.contextMenuStripHtmlEditor, "contextMenuStripHtmlEditor");
            this.contextMenuStripHtmlEditor.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripHtmlEditor_Opening);
            this.contextMenuStripHtmlEditor.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStripHtmlEditor_ItemClicked);
            // 
            // insertFieldToolStripMenuItem
            // 
            this.insertFieldToolStripMenuItem.Name = "insertFieldToolStripMenuItem";
            resources.ApplyResources(this.insertFieldToolStripMenuItem, "insertFieldToolStripMenuItem");
            this.insertFieldToolStripMenuItem.Click += new System.EventHandler(this.insertFieldToolStripMenuItem2_Click);
            // 
            // insertLinkForUnsubscribeToolStripMenuItem
            // 
            this.insertLinkForUnsubscribeToolStripMenuItem.Name = "insertLinkForUnsubscribeToolStripMenuItem";
            resources.ApplyResources(this.insertLinkForUnsubscribeToolStripMenuItem, "insertLinkForUnsubscribeToolStripMenuItem");
            this.insertLinkForUnsubscribeToolStripMenuItem.Click += new System.EventHandler(this.insertLinkForUnsubscribeToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // searchToolStripMenuItem
            // 
            this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
            resources.ApplyResources(this.searchToolStripMenuItem, "searchToolStripMenuItem");
            this.searchToolStripMenuItem.Click += new System.EventHandler(this.searchToolStripMenuItem_Click);
            // 
            // searchAndReplaceToolStripMenuItem
            // 
            this.searchAndReplaceToolStripMenuItem.Name = "searchAndReplaceToolStripMenuItem";
            resources.ApplyResources(this.searchAndReplaceToolStripMenuItem, "searchAndReplaceToolStripMenuItem");
            this.searchAndReplaceToolStripMenuItem.Click += new System.EventHandler(this.searchAndReplaceToolStripMenuItem_Click);
            // 
            // saveFileDialogMime
            // 
            this.saveFileDialogMime.FileName = "Message.Eml";
            resources.ApplyResources(this.saveFileDialogMime, "saveFileDialogMime");
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "*.EML";
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            // 
            // openFileDialogHtml
            // 
            resources.ApplyResources(this.openFileDialogHtml, "openFileDialogHtml");
            // 
            // openFileDialogTxt
            // 
            resources.ApplyResources(this.openFileDialogTxt, "openFileDialogTxt");
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // openFileDialogAttachment
            // 
            this.openFileDialogAttachment.FileName = "*.*";
            resources.ApplyResources(this.openFileDialogAttachment, "openFileDialogAttachment");
            this.openFileDialogAttachment.Multiselect = true;
            // 
            // timerFocus
            // 
            this.timerFocus.Tick += new System.EventHandler(this.timerFocus_Tick);
            // 
            // saveFileDialogHtml
            // 
            this.saveFileDialogHtml.FileName = "Message.Html";
            resources.ApplyResources(this.saveFileDialogHtml, "saveFileDialogHtml");
            // 
            // FormCampaignEdit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.tabControlCampaig);
            this.Controls.Add(this.panelBottom);
            this.Name = "FormCampaignEdit";
            this.Activated += new System.EventHandler(this.FormCampaignEdit_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCampaignEdit_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormCampaignEdit_FormClosed);
            this.Load += new System.EventHandler(this.FormCampaignEdit_Load);
            this.Shown += new System.EventHandler(this.FormCampaignEdit_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormCampaignEdit_KeyDown);
            this.splitContainerPreview.Panel1.ResumeLayout(false);
            this.splitContainerPreview.Panel2.ResumeLayout(false);
            this.splitContainerPreview.Panel2.PerformLayout();
            this.splitContainerPreview.ResumeLayout(false);
            this.tabControlCampaig.ResumeLayout(false);
            this.tabPageEmailEditor.ResumeLayout(false);
            this.tabControlContent.ResumeLayout(false);
            this.tabPageHtml.ResumeLayout(false);
            this.tabPageHtmlSource.ResumeLayout(false);
            this.panelHtmlSource.ResumeLayout(false);
            this.panelHtmlSource.PerformLayout();
            this.contextMenuStripPlainText.ResumeLayout(false);
            this.tabPagePlainText.ResumeLayout(false);
            this.panelPlainText.ResumeLayout(false);
            this.panelPlainText.PerformLayout();
            this.panelAttachmentsMain.ResumeLayout(false);
            this.panelAttachmentsMain.PerformLayout();
            this.panelAttachments.ResumeLayout(false);
            this.panelAttachmentsTop.ResumeLayout(false);
            this.panelAttachmentsTop.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.panelButtons.PerformLayout();
            this.contextMenuStripImport.ResumeLayout(false);
            this.tabPagePreview.ResumeLayout(false);
            this.panelPreviewMain.ResumeLayout(false);
            this.PanelPreviewAttachments.ResumeLayout(false);
            this.panelPreviewAttachmentsTitle.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panelPrevieHead.ResumeLayout(false);
            this.panelPrevieHead.PerformLayout();
            this.tabPageEmailSetting.ResumeLayout(false);
            this.tabPageEmailSetting.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.contextMenuStripSave.ResumeLayout(false);
            this.contextMenuStripHtmlEditor.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
