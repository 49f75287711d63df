/*
 * Drives the settings dialog: a left column of buttons picks a settings group, which selects one
 * page of the tab control and outlines the pressed button. The constructor reads the stored
 * language, binds the form only when the program started normally, and then hides most of the
 * dialog for other start states. SMTP fields are bound straight to the shared options object,
 * POP3/IMAP accounts to the main form's account binding source, and command words to a table
 * loaded here. Save writes options, accounts, words, backup settings and user settings in that
 * order. Cancel and closing discard or confirm pending account changes, and Cancel re-reads the
 * options so bound edits are thrown away.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using EasyEmailClient;
using System.Linq;
using System.Data;
using System.IO;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.InteropServices;
using UsLibMetro;
using SoldeDex;


namespace TalsaNix
{
    /// <summary>
    /// Formnula umožňující nastavovat mnoha parametry aplikace
    /// </summary>
    public partial class FormSetting : I_Form
    {

        /// <summary>
        /// Taken from Program.Options in the constructor and used by DataBind and Save; it is the
        /// object the SMTP controls write into as the user types.
        /// </summary>
        private C_Options c_Options;
        /// <summary>
        /// Language code read when the dialog opens ("auto" when nothing is stored); Save compares
        /// the chosen code with it to decide whether to offer a restart.
        /// </summary>
        private string originalLanguage;

        /// <summary>
        /// Backing field for SelectedSettingGroup; it starts at BasicSetting, but the tab and
        /// button highlight are only applied once the property setter runs.
        /// </summary>
        private settingGroup _selectedSettingGroup = settingGroup.BasicSetting;

        /// <summary>
        /// Poslední vybraná grupa nastavení 
        /// </summary>
        public settingGroup SelectedSettingGroup
        {
            get { return _selectedSettingGroup; }
            set
            {
                // NullSetting is a request to pick a group from the start state: BadConnection
                // leads to the licence page, BadUpgradeDatabase to backup/restore, and everything
                // else to the basic page.
                if (value == settingGroup.NullSetting)
                {
                    switch (Program.AfterStartStateActual)
                    {
                        case Program.AfterStartState.BadConnection:
                            value = settingGroup.Licence;
                            break;
                        case Program.AfterStartState.BadUpgradeDatabase:
                            value = settingGroup.BackupRestoreSetting;
                            break;
                        case Program.AfterStartState.OK:
                            value = settingGroup.BasicSetting;
                            break;
                        default:
                            value = settingGroup.BasicSetting;
                            break;
                    }

                }
                // The resolved group is stored before the UI is updated, so the getter returns the
                // group actually shown and never NullSetting.
                _selectedSettingGroup = value;

                // Default for any group without a case below: the SMTP button is outlined while
                // the selected tab stays as it was.
                Button b = buttonSMTPSetting;
                switch (_selectedSettingGroup)
                {

                    case settingGroup.SMTPSetting:
                        b = buttonSMTPSetting;
                        c_NBTabControlSettings.SelectedTab = tabPageSMTPSetting;
                        break;
                    case settingGroup.PopImapSetting:
                        b = buttonPopImapSetting;
                        c_NBTabControlSettings.SelectedTab = tabPagePopImapSetting;
                        break;
                    case settingGroup.UserSetting:
                        b = buttonUserSetting;
                        c_NBTabControlSettings.SelectedTab = tabPageUserSetting;
                        break;
                    case settingGroup.WordSetting:
                        b = buttonWordSetting;
                        c_NBTabControlSettings.SelectedTab = tabPageWordSetting;
                        break;
                    // ToolsSetting and Tools both show the tools page but outline different
                    // buttons, so the highlight tells the two entries apart.
                    case settingGroup.ToolsSetting:
                        b = buttonWebGenerator;
                        c_NBTabControlSettings.SelectedTab = tabPageToolsSetting;
                        break;
                    case settingGroup.BasicSetting:
                        b = buttonBasicSetting;
                        c_NBTabControlSettings.SelectedTab = tabPageBasicSetting;
                        break;
                    case settingGroup.BackupRestoreSetting:
                        b = buttonBackupRestoreSetting;
                        c_NBTabControlSettings.SelectedTab = tabPageBackupRestoreSetting;
                        break;
                    case settingGroup.Tools:
                        b = buttonSpamControl;
                        c_NBTabControlSettings.SelectedTab = tabPageToolsSetting;
                        break;
                    case settingGroup.Licence:
                        b = buttonLicense;
                        c_NBTabControlSettings.SelectedTab = tabPageLicenseSetting;
                        break;

                }
                // Outlines the chosen button with a 1-pixel flat border and clears the border on
                // every other button in the left panel. Non-button controls in the panel are left
                // alone.
                foreach (Control c in panelLeftButtons.Controls)
                {
                    if (c is Button)
                    {
                        if (c as Button == b)
                        {
                            (c as Button).FlatAppearance.BorderSize = 1;

                        }
                        else
                        {
                            ((Button)c).FlatAppearance.BorderSize = 0;
                        }
                    }
                }



            }
        }

        /// <summary>
        /// Command-word rows loaded from Table_Word. SaveWord writes this table back, and the word
        /// grid shows it through _bindingSourceWord.
        /// </summary>
        private DataTable _tabWord;
        private BindingSource _bindingSourceWord;
        private BindingSource _bindingSourceSubscriberList;
        /// <summary>
        /// Row under the word grid's current position, kept by _bindingSourceWord_PositionChanged;
        /// the unlock button acts on it, and it is null when the grid has no current row.
        /// </summary>
        private DataRowView _selectedWordRowView;

        /// <summary>
        /// Exposes the word binding source, presumably so the command-word edit form can reach the
        /// current row; that form's code is not shown here.
        /// </summary>
        public System.Windows.Forms.BindingSource BindingSourceWord
        {
            get { return _bindingSourceWord; }
            set { _bindingSourceWord = value; }
        }
        public System.Windows.Forms.BindingSource BindingSourceSubscriberList
        {
            get { return _bindingSourceSubscriberList; }
            set { _bindingSourceSubscriberList = value; }
        }




        /// <summary>
        /// Maps the localised command caption to its stored code ("U" or "S"); it serves as the
        /// data source of the command combo column.
        /// </summary>
        private Dictionary<string, string> _commands;
        public Dictionary<string, string> Commands
        {
            get { return _commands; }
            set { _commands = value; }
        }

        /// <summary>
        /// Subject text before the [[ID]] marker of the current word row, split out in
        /// _bindingSourceWord_PositionChanged.
        /// </summary>
        private string _textWordBegin = "";
        public string TextWordBegin
        {
            get
            {
                return _textWordBegin;
            }
            set
            {
                _textWordBegin = value;
            }
        }
        /// <summary>
        /// Subject text after the [[ID]] marker; it stays empty when the subject has no marker.
        /// </summary>
        private string _textWordEnd = "";
        public string TextWordEnd
        {
            get
            {
                return _textWordEnd;
            }
            set
            {
                _textWordEnd = value;
            }
        }

        public FormSetting()
        {

            // Must run first, because every statement below touches the controls it creates.
            InitializeComponent();
            try
            {

                if (Program.Options != null)
                {
                    // Re-reads the stored options so the controls bound later in DataBind start
                    // from saved values, not from edits left in memory.
                    Program.Options.LoadOptions();
                }
                originalLanguage = C_Functions.GetUserValueString("Language", "auto");
                if (string.IsNullOrEmpty(originalLanguage))
                {
                    originalLanguage = "auto";
                }
                // Keys are the displayed language names and values are culture codes. Two equal
                // display names would make Add throw, and the catch below would report it.
                Dictionary<string, string> Languages = new Dictionary<string, string>();
                Languages.Add(Properties.Resources.LanguageAuto, "auto");
                Languages.Add(Properties.Resources.LanguageCzech, "cs-CZ");
                Languages.Add(Properties.Resources.LanguageEn, "en-US");
                Languages.Add(Properties.Resources.LanguageSk, "sk-SK");
                comboBoxLanguage.DataSource = new BindingSource(Languages, null);
                comboBoxLanguage.DisplayMember = "Key";
                comboBoxLanguage.ValueMember = "Value";
                // Selects the row whose value equals the stored code. An unknown code simply
                // leaves no row matching.
                comboBoxLanguage.SelectedValue = this.originalLanguage;
                // Set only after the initial selection, so the SelectedIndexChanged raised while
                // filling the combo is ignored.
                _enableChangeLanguage = true;
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
            // Applied to each page and panel one by one; the pages are listed explicitly, and the
            // test and basic pages are not among them.
            I_FormUtils.SetColorLineOnControl(this, panelBottom);
            I_FormUtils.SetColorLineOnControl(this, tabPagePopImapSetting);
            I_FormUtils.SetColorLineOnControl(this, tabPageWordSetting);
            I_FormUtils.SetColorLineOnControl(this, tabPageUserSetting);
            I_FormUtils.SetColorLineOnControl(this, tabPageAdvancedSetting);
            I_FormUtils.SetColorLineOnControl(this, panelBackup1);
            I_FormUtils.SetColorLineOnControl(this, panelBackup2);
            I_FormUtils.SetColorLineOnControl(this, tabPageToolsSetting);
            I_FormUtils.SetColorLineOnControl(this, tabPageLicenseSetting);
            I_FormUtils.SetColorLineOnControl(this, tabPageSMTPSetting);
            c_Options = Program.Options;
            // Data binding reads options, accounts and tables from the database, so it is skipped
            // when startup reported a bad connection or a failed upgrade.
            if (Program.AfterStartStateActual == Program.AfterStartState.OK)
            {
                DataBind();

                SelectedSettingGroup = settingGroup.BasicSetting;
            }

            // Runs for every start state but changes the layout only for states other than OK.
            VisibleTabsByAfterStartState(Program.AfterStartStateActual);

        }
        private void VisibleTabsByAfterStartState(Program.AfterStartState state)
        {
            // In a degraded start only backup/restore (after a failed upgrade) and the licence
            // page stay reachable. The reduced panelBackup2 takes the place of panelBackup1, and
            // the wait label moves 10 px below it.
            if (state != Program.AfterStartState.OK)
            {
                panelBackup1.Visible = false;
                panelBackup2.Top = panelBackup1.Top;
                panelBackup2.Visible = true;

                labelBackupWait.Top = panelBackup2.Top + panelBackup2.Height + 10;
                buttonScripts.Visible = false;
                buttonBasicSetting.Visible = false;
                buttonSMTPSetting.Visible = false;
                buttonPopImapSetting.Visible = false;
                buttonWordSetting.Visible = false;
                buttonUserSetting.Visible = false;
                buttonLog.Visible = false;
                buttonWebGenerator.Visible = false;
                buttonSpamControl.Visible = false;
                // The backup/restore button stays visible only after a failed database upgrade.
                // After a bad connection, only the licence entry remains.
                buttonBackupRestoreSetting.Visible = (state == Program.AfterStartState.BadUpgradeDatabase);
                // Save is hidden because nothing was bound, so Cancel is the only way out.
                buttonSave.Visible = false;

                // Centres Cancel with integer maths. Example: form width 800, button width 100,
                // left panel 150 gives 400 - 50 - 150 = 200.
                buttonCancel.Left = this.Width / 2 - buttonCancel.Width / 2 - panelLeftButtons.Width;
            }
        }

        /// <summary>
        /// Provede navázání datových zdrojů na controly formuláře
        /// </summary>
        private void DataBind()
        {
            try
            {

                // Each binding uses OnPropertyChanged, so the options object changes as the user
                // types. That is why Cancel has to reload the options instead of just closing.
                textBoxSMTPServerName.DataBindings.Add("Text", c_Options.SmtpOptions, "Host", false, DataSourceUpdateMode.OnPropertyChanged);
                // Formatting is enabled only for the port, because its text must be converted to
                // and from a number. An entry that cannot be converted is not pushed to the
                // options.
                comboBoxSMTPPort.DataBindings.Add("Text", c_Options.SmtpOptions, "Port", true, DataSourceUpdateMode.OnPropertyChanged);
                textBoxSMTPLogin.DataBindings.Add("Text", c_Options.SmtpOptions, "UserName", false, DataSourceUpdateMode.OnPropertyChanged);
                textBoxSMTPPassword.DataBindings.Add("Text", c_Options.SmtpOptions, "Password", false, DataSourceUpdateMode.OnPropertyChanged);
                checkBoxOutgoingAuthentication.DataBindings.Add("Checked", c_Options.SmtpOptions, "RequireAuthentication", false, DataSourceUpdateMode.OnPropertyChanged);
                checkBoxOutgoingSsl.DataBindings.Add("Checked", c_Options.SmtpOptions, "EnableSsl", false, DataSourceUpdateMode.OnPropertyChanged);
                numericUpDownInterval.DataBindings.Add("Value", c_Options.SmtpOptions, "MessageSendInterval", false, DataSourceUpdateMode.OnPropertyChanged);

                numericUpDownThreadsCount.DataBindings.Add("Value", c_Options.SmtpOptions, "ThreadsCount", false, DataSourceUpdateMode.OnPropertyChanged);
                // Only the asynchronous radio button is bound; the synchronous one is its
                // complement inside the same container.
                radioButtonAsynchronous.DataBindings.Add("Checked", c_Options.SmtpOptions, "Asynchronously", false, DataSourceUpdateMode.OnPropertyChanged);

                numericUpDownGroupSize.DataBindings.Add("Value", c_Options.SmtpOptions, "GroupSize", false, DataSourceUpdateMode.OnPropertyChanged);
                numericUpDownGroupInterval.DataBindings.Add("Value", c_Options.SmtpOptions, "GroupInterval", false, DataSourceUpdateMode.OnPropertyChanged);

                textBoxEmailFrom.DataBindings.Add("Text", c_Options.SmtpOptions, "EmailFrom", false, DataSourceUpdateMode.OnPropertyChanged);

                textBoxFromName.DataBindings.Add("Text", c_Options.SmtpOptions, "NameFrom", false, DataSourceUpdateMode.OnPropertyChanged);

                // Unlike the other fields, the test recipient is bound to the options object
                // itself, not to its SMTP sub-object.
                textBoxToEmail.DataBindings.Add("Text", c_Options, "TestEmailAddress", false, DataSourceUpdateMode.OnPropertyChanged);

                ShowHideThreadsCountPanel();






                // Stops the grid from adding columns for every table field, so only the four
                // designer columns mapped through DataPropertyName appear.
                dataGridViewAccount.AutoGenerateColumns = false;
                dataGridViewAccount.DataSource = Program.FormMain.bindingSourceAccount;
                ((C_DataViewBindingSource)Program.FormMain.bindingSourceAccount).ShownInGrid = true;
                // The binding source belongs to the main form and outlives this dialog, so the
                // handler is removed again when the dialog closes (FormSetting_FormClosing).
                Program.FormMain.bindingSourceAccount.PositionChanged -= new EventHandler(bindingSourceAccount_PositionChanged);
                // The -= just before this line means a second call to DataBind still leaves
                // exactly one subscription.
                Program.FormMain.bindingSourceAccount.PositionChanged += new EventHandler(bindingSourceAccount_PositionChanged);
                // Fills the shared account table, which raises PositionChanged and so sets the
                // enabled state of the account buttons.
                Program.FormMain.FillAccounts();

                _commands = new Dictionary<string, string>();
                _commands.Add(Properties.Resources.WordCommandUnsubscribe, "U");
                _commands.Add(Properties.Resources.WordCommandSubscribe, "S");
                // The combo column stores "U" or "S" in Word_Command and shows the matching
                // localised caption.
                ColumnWordCommand.DataSource = new BindingSource(_commands, null);
                ColumnWordCommand.DisplayMember = "Key";
                ColumnWordCommand.ValueMember = "Value";

                DataTable tab = new DataTable("Table_SubscriberList");
                Program.DataModul.Fill(tab, "Select * From Table_SubscriberList");
                // The subscriber-list table is loaded once per dialog; lists added elsewhere while
                // the dialog is open will not appear.
                _bindingSourceSubscriberList = new C_DataViewBindingSource(components) { DataSource = tab };

                // The handler must be attached before AddNew so that the added row is the "none"
                // entry with a null GUID.
                _bindingSourceSubscriberList.AddingNew += new AddingNewEventHandler(bindingSourceSubscriberList_AddingNew);
                _bindingSourceSubscriberList.AddNew();
                // Commits the "none" row into the table. Word rows whose list GUID is null then
                // find a matching entry in the combo column instead of showing an empty cell.
                _bindingSourceSubscriberList.EndEdit();
                ColumnSubscriberList.DataSource = _bindingSourceSubscriberList;
                ColumnSubscriberList.DisplayMember = "SubsL_Name";
                ColumnSubscriberList.ValueMember = "SubsL_Guid";

                _tabWord = new DataTable("Table_Word");
                // ShownInGrid is set on this binding source, as on the account one, and the word
                // grid is bound to it below.
                _bindingSourceWord = new C_DataViewBindingSource(components) { DataSource = _tabWord, ShownInGrid = true };
                _bindingSourceWord.PositionChanged += new EventHandler(_bindingSourceWord_PositionChanged);
                _bindingSourceWord.AddingNew += new AddingNewEventHandler(_bindingSourceWord_AddingNew);

                i_DataGridViewWord.AutoGenerateColumns = false;
                i_DataGridViewWord.DataSource = _bindingSourceWord;

                // Filled after the binding source and grid are attached, so the grid shows the
                // rows and PositionChanged sets up the word buttons.
                Program.DataModul.Fill(_tabWord, "Select * From Table_Word");
                // Falls back to Backup\TalsaNixBackup.BAK under the data path when no path has
                // been stored.
                textBoxBackupPath.Text = C_Functions.GetUserValueString("BackupPath", C_Data.DataPath + "\\Backup\\TalsaNixBackup.BAK");
                LoadBackupSettings();

            }

            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }

        /// <summary>
        /// Posun aktuáního řádku pro nastavení serverů
        /// </summary>
        private void bindingSourceAccount_PositionChanged(object sender, EventArgs e)
        {
            try
            {
                // Enables delete, edit and test only while a row is current. An empty account list
                // therefore leaves all three disabled.
                if (Program.FormMain.bindingSourceAccount.Current != null)
                {
                    buttonIncServerDelete.Enabled = true;
                    buttonIncServerEdit.Enabled = true;
                    buttonIncServerTest.Enabled = true;

                }
                else
                {
                    // With no current row the buttons are disabled so nothing acts on a row that is
                    // gone. (No ResetBindings here: on Mono it raises PositionChanged again, endlessly.)
                    buttonIncServerDelete.Enabled = false;
                    buttonIncServerEdit.Enabled = false;
                    buttonIncServerTest.Enabled = false;
                    // Lets the disabled state repaint at once. Any exception in this handler is
                    // swallowed, so the dialog stays open.
                    Application.DoEvents();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Načtení nastavení automatického zálohování
        /// </summary>
        private void LoadBackupSettings()
        {
            try
            {
                
                // Reads the auto-backup settings before copying them into the controls, so the
                // dialog shows the stored values.
                Program.Options.LoadAutobackup();
                checkBoxAutoBackup.Checked = Program.Options.AutoBackup.Enabled;
                checkBoxAutoBackupQuestion.Checked = Program.Options.AutoBackup.ShowQuestion;
                checkBoxBackupDay.Checked = Program.Options.AutoBackup.OnePerDay;
                checkBoxBackupLimit.Checked = Program.Options.AutoBackup.DeleteOld;
                // NumericUpDown throws if the stored limit lies outside the 1–10000 range set in
                // the designer. The exception is then shown, and the check boxes above are already
                // filled.
                numericUpDownBackupLimit.Value = Program.Options.AutoBackup.BackupLimit;
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }

        private void _bindingSourceWord_PositionChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps the current row, or null when the table is empty, for buttonUnlock_Click
                // to use.
                if (_bindingSourceWord.Current != null)
                {

                    _selectedWordRowView = _bindingSourceWord.Current as DataRowView;

                }
                else
                {
                    _selectedWordRowView = null;
                }

                // Despite its name this local ends up true when the row is locked: it holds the
                // negation of Word_Unlocked. Example: Word_Unlocked = true gives false here, which
                // enables edit and delete.
                bool unLocked = true;


                if (_selectedWordRowView != null)
                {
                    // Only the unlock button's state from these three lines lasts; edit and delete
                    // are set again below from the lock flag.
                    buttonUnlock.Enabled = _bindingSourceWord.Count > 0;
                    buttonDeleteWord.Enabled = _bindingSourceWord.Count > 0;
                    buttonEditWord.Enabled = _bindingSourceWord.Count > 0;
                    try
                    {
                        // If the cast fails (for example the value is DBNull or not a bool), the
                        // catch below treats the row as locked.
                        unLocked = !(bool)_selectedWordRowView["Word_Unlocked"];
                    }
                    catch
                    {
                        unLocked = true;
                    }
                    try
                    {
                        string ss = _selectedWordRowView["Word_SubjectFormat"].ToString();
                        // Splits the subject at the first [[ID]], ignoring case. Example: "Stop
                        // [[ID]] now" gives begin "Stop " and end " now"; 6 is the length of the
                        // marker.
                        int pos = ss.IndexOf("[[ID]]", StringComparison.CurrentCultureIgnoreCase);
                        if (pos >= 0)
                        {
                            _textWordBegin = ss.Substring(0, pos);
                            _textWordEnd = ss.Substring(pos + 6);
                        }
                        else
                        {
                            // A subject without the marker is kept whole as the beginning, and the
                            // end is cleared.
                            _textWordBegin = ss;
                            _textWordEnd = "";
                        }
                    }
                    catch
                    {
                    }


                }
                else
                {
                    buttonUnlock.Enabled = false;
                }
                // Edit and delete follow the lock flag, including when no row is current, since
                // the flag then keeps its locked default.
                buttonEditWord.Enabled = !unLocked;
                buttonDeleteWord.Enabled = !unLocked;
                // The caption names the action the unlock button will perform: unlock for a locked
                // row, lock for an unlocked one.
                if (unLocked)
                {
                    buttonUnlock.Text = global::TalsaNix.Properties.Resources.WordUnlockButton;
                }
                else
                {
                    buttonUnlock.Text = global::TalsaNix.Properties.Resources.WordLockButton;
                }




            }
            catch
            {
            }





        }


        void bindingSourceSubscriberList_AddingNew(object sender, AddingNewEventArgs e)
        {
            // Builds the row itself from the underlying DataView and hands it back through
            // e.NewObject, so the binding source uses this row instead of creating a blank one.
            DataView dv = _bindingSourceSubscriberList.List as DataView;

            DataRowView newRow = dv.AddNew();
            // A null GUID marks the "none" choice, and its display text comes from the resources.
            newRow["SubsL_GUID"] = DBNull.Value;
            newRow["SubsL_Name"] = global::TalsaNix.Properties.Resources.WordNoneSubscriberList;

            e.NewObject = newRow;
            // Makes the new row current, as AddNew would do for a row it created itself.
            _bindingSourceSubscriberList.Position = _bindingSourceSubscriberList.List.IndexOf(newRow);
        }

        private void _bindingSourceWord_AddingNew(object sender, AddingNewEventArgs e)
        {

            DataView dv = _bindingSourceWord.List as DataView;

            DataRowView newRow = dv.AddNew();
            // Format "N" gives 32 hex digits without hyphens.
            newRow["Word_GUID"] = System.Guid.NewGuid().ToString("N");
            newRow["Word_Command"] = "U";
            // New words start unlocked, so they can be edited straight away; the command defaults
            // to unsubscribe ("U") with the default unsubscribe subject.
            newRow["Word_Unlocked"] = 1;
            newRow["Word_SubjectFormat"] = global::TalsaNix.Properties.Resources.WordDefaultUnsubscribe;
            newRow["Word_SubscriberListGUID"] = DBNull.Value;

            e.NewObject = newRow;
            _bindingSourceWord.Position = _bindingSourceWord.List.IndexOf(newRow);
            // Called directly so the buttons and subject parts reflect the new row at once.
            this._bindingSourceWord_PositionChanged(sender, e);
        }

        private void LoadOptions()
        {
            try
            {
                // Reloading needs the database, so it only happens after a normal start.
                if (Program.AfterStartStateActual == Program.AfterStartState.OK)
                {
                    Program.Options.LoadOptions();
                }
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }

        private void c_MetroButtonCancel_Click(object sender, EventArgs e)
        {

        }

        private void c_MetroButtonOK_Click(object sender, EventArgs e)
        {

        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits any pending edit in the shared account source so that GetChanges below
                // also sees it.
                Program.FormMain.bindingSourceAccount.EndEdit();

                DataView dvAccount = Program.FormMain.bindingSourceAccount.List as DataView;

                // Reverting the shared account table here means the FormClosing check finds no
                // changes and does not ask again.
                if (dvAccount.Table.GetChanges() != null)
                {
                    dvAccount.Table.RejectChanges();
                }

            }
            catch
            {
            }
            // Re-reads the options to undo what the bound SMTP controls already wrote into the
            // in-memory options.
            LoadOptions();
            // Discards changes that the bound check boxes made to the application settings.
            Properties.Settings.Default.Reload();
            I_FormUtils.CloseForm(this);
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    // Saving order: options, accounts, command words, backup settings, then
                    // application settings. An exception skips the remaining steps, but the
                    // finally block still closes the form.
                    c_Options.SaveOptions();
                    SavePop3Settings();


                    SaveWord();
                    SaveBackupSettings();
                    Properties.Settings.Default.Save();
                    if (comboBoxLanguage.SelectedItem != null)
                    {
                        KeyValuePair<string, string> itemLan = (KeyValuePair<string, string>)comboBoxLanguage.SelectedItem;
                        // "auto" is stored as an empty value. A specific code is written only when
                        // it differs from the current culture's name.
                        if (itemLan.Value != "auto")
                        {

                            if (CultureInfo.CurrentCulture.ToString() != itemLan.Value)
                            {
                                C_Functions.SetUserValue("Language", itemLan.Value);
                            }
                        }
                        else
                        {
                            C_Functions.SetUserValue("Language", "");
                        }
                        // Offers a restart only when the choice differs from the language read
                        // when the dialog opened. Example: opened with "auto", picked "cs-CZ",
                        // gives the prompt.
                        if (originalLanguage != itemLan.Value)
                        {
                            if (I_MessageBox.Show(Properties.Resources.Restart, Properties.Resources.ConfirmationTitle, MessageBoxButtons.OKCancel) == DialogResult.OK)
                            {

                                // Turns off the main form's close question so that it closes
                                // without asking, and a new instance of the executable is started.
                                Program.FormMain.QuestionOnClose = false;
                                Program.FormMain.Close();
                                Process.Start(Application.ExecutablePath);

                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    C_Exception.ShowException(ex);
                }
            }
            finally
            {
                try
                {
                    // Runs whether saving succeeded or not, so the in-memory options match what
                    // was stored before the form closes.
                    c_Options.LoadOptions();
                    I_FormUtils.CloseForm(this);
                }
                catch (Exception ex)
                {
                    C_Exception.ShowException(ex);
                }
            }
        }

        private static void SavePop3Settings()
        {
            // Writes the account data set through the main form's data module.
            Program.FormMain.DataModulAccount.Update(Program.FormMain.c_DataSetAccount);
            // Resets the row states after the update, so CheckPop3Changes finds nothing pending on
            // close.
            Program.FormMain.c_DataSetAccount.AcceptChanges();
        }

        private void checkBoxOutgoingAuthentication_CheckedChanged(object sender, EventArgs e)
        {
            panelOutgoingAuthentication.Enabled = checkBoxOutgoingAuthentication.Checked;
        }

        private void buttonPassword_Click(object sender, EventArgs e)
        {
            I_FormUtils.ShowForm(formTypeIndex.PasswordChange, formOpenState.Edit, this);
        }

        private void buttonSetOfUsers_Click(object sender, EventArgs e)
        {
            // Editing the user list requires the SetUsersEnabled right; without it the restriction
            // dialog is shown.
            if (Program.Options.UserRights.SetUsersEnabled)
            {
                I_FormUtils.ShowForm(formTypeIndex.User, formOpenState.Browse, this);
            }
            else
            {

                FormUserRestriction.ShowFormDialog(null);
            }
        }

        private void buttonSpamControlSetting_Click(object sender, EventArgs e)
        {
            Button b = sender as Button;
            if (b != null)
            {
                // Moving focus to the button first makes the previously focused control leave, so
                // its Leave handling runs before the child form opens.
                b.Focus();
            }

            I_FormUtils.ShowForm(formTypeIndex.SpamSetting, formOpenState.Browse, this);
        }

        private void buttonIncServerAdd_Click(object sender, EventArgs e)
        {
            AddIncServer();
        }

        private void AddIncServer()
        {
            // Adds a row to the shared account source and makes it current, so the POP3/IMAP form
            // opened in Insert mode works on that row.
            Program.FormMain.bindingSourceAccount.AddNew();
            I_FormUtils.ShowForm(formTypeIndex.SettingPOP3IMAP, formOpenState.Insert, this);
        }

        private void buttonIncServerEdit_Click(object sender, EventArgs e)
        {
            EditIncServer();
        }

        private void EditIncServer()
        {
            // Without a current row nothing opens; the grid's OnEdit also ends up here.
            if (Program.FormMain.bindingSourceAccount.Current != null)
            {
                I_FormUtils.ShowForm(formTypeIndex.SettingPOP3IMAP, formOpenState.Edit, this);
            }
        }



        private void FormSetting_Load(object sender, EventArgs e)
        {
            LoadOptions();
        }

        private void buttonIncServerDelete_Click(object sender, EventArgs e)
        {
            DeleteIncServer();
        }

        private void DeleteIncServer()
        {
            // Asks for confirmation first. RemoveCurrent only marks the row in the shared table;
            // it is written by Save or by the closing prompt.
            if (I_MessageBox.Show(Properties.Resources.DeleteAccount, Properties.Resources.DeleteAccountTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    if (Program.FormMain.bindingSourceAccount.Current != null)
                    {
                        Program.FormMain.bindingSourceAccount.RemoveCurrent();
                    }
                }
                catch (Exception ex)
                {
                    C_Exception.ShowException(ex);
                }
            }
        }

        private void buttonIncServerTest_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    // Commits pending edits so the test uses the row as currently entered.
                    Program.FormMain.bindingSourceAccount.EndEdit();
                    if (Program.FormMain.bindingSourceAccount.Current != null)
                    {

                        DataRowView dw = Program.FormMain.bindingSourceAccount.Current as DataRowView;

                        // The test builds an account and an inbox folder object around it, with
                        // '/' as the folder delimiter, and fills them from the selected row.
                        EasyEmailClient.C_Account ini = new EasyEmailClient.C_Account();

                        EasyEmailClient.C_Folder fol = new EasyEmailClient.C_Folder(ini,
                         null,
                         0, 0, "inbox", "inbox", "/".ToCharArray()[0], new string[0]);

                        SoldeDex.C_FolderTable.LoadFromRow(fol, dw.Row);
                        // Passwords are kept encrypted in the row, so they are decrypted before
                        // the connection test uses them.
                        fol.Account.Password = C_AesEncryption.Decrypt(fol.Account.Password);



                        SoldeDex.C_EmailRead.TestConnection(fol.Account, true);

                    }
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

        private void dataGridViewAccount_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            EditIncServer();
        }


        /// <summary>
        /// Guard for comboBoxLanguage_SelectedIndexChanged, set at the end of the constructor's
        /// language setup.
        /// </summary>
        private bool _enableChangeLanguage = false;
        private void buttonChoice_Click(object sender, EventArgs e)
        {
            ChoiceSettingGroup(sender);
        }

        private void ChoiceSettingGroup(object sender)
        {
            // Server settings pages (SMTP and POP3/IMAP) require the ChangingServerSettings right.
            // Without it the restriction dialog is shown and the selected group stays the same.
            if (sender == buttonSMTPSetting)
            {
                if (!Program.Options.UserRights.ChangingServerSettings)
                {

                    FormUserRestriction.ShowFormDialog(null);
                    return;

                }
                else
                {
                    SelectedSettingGroup = settingGroup.SMTPSetting;
                }
            }
            else if (sender == buttonPopImapSetting)
            {
                if (!Program.Options.UserRights.ChangingServerSettings)
                {

                    FormUserRestriction.ShowFormDialog(null);
                    return;

                }
                else
                {
                    SelectedSettingGroup = settingGroup.PopImapSetting;
                }
            }
            else if (sender == buttonUserSetting)
            {
                // The listed editions get the limitations dialog instead of the user page; any
                // other edition opens it.
                switch (C_Data.ApplicationType)
                {

                    case C_Data.ApplicationTypeEnum.Trial:
                    case C_Data.ApplicationTypeEnum.Free:
                    case C_Data.ApplicationTypeEnum.Professional:
                    case C_Data.ApplicationTypeEnum.ProfessionalWeb:
                        FormLimitations f = new FormLimitations();
                        f.ShowDialog(this);
                        break;
                    default:
                        SelectedSettingGroup = settingGroup.UserSetting;
                        break;
                }



            }
            else if (sender == buttonWordSetting)
            {
                SelectedSettingGroup = settingGroup.WordSetting;
            }
            else if (sender == buttonWebGenerator)
            {
                SelectedSettingGroup = settingGroup.ToolsSetting;
            }
            else if (sender == buttonBasicSetting)
            {
                SelectedSettingGroup = settingGroup.BasicSetting;
            }
            else if (sender == buttonBackupRestoreSetting)
            {
                SelectedSettingGroup = settingGroup.BackupRestoreSetting;
            }
            else if (sender == buttonSpamControl)
            {
                SelectedSettingGroup = settingGroup.Tools;
            }
            else if (sender == buttonLicense)
            {
                SelectedSettingGroup = settingGroup.Licence;
            }
        }

        private void buttonExportTemplates_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    // Exports the database tables as XML into DbTemplates under the data path,
                    // then opens that folder through the shell.
                    C_XmlDbTemplate d = new C_XmlDbTemplate(Program.DataModul.DbConnection);
                    d.ExportToXmlTables(C_Data.DataPath + "\\DbTemplates");
                    Process.Start(C_Data.DataPath + "\\DbTemplates");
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

        private void buttonImportFromXml_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    C_XmlDbTemplate d = new C_XmlDbTemplate(Program.DataModul.DbConnection);
                    d.ImportFromXmlTables(C_Data.DataPath + "\\DbTemplates", true);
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

        private void buttonWord_Click(object sender, EventArgs e)
        {
            ChoiceSettingGroup(sender);
        }

        private void buttonAddWord_Click(object sender, EventArgs e)
        {
            CommandWordAdd();
        }

        private void CommandWordAdd()
        {

            // AddNew runs _bindingSourceWord_AddingNew, so the new row with its defaults is
            // current before the edit form opens.
            _bindingSourceWord.AddNew();

            I_FormUtils.ShowForm(formTypeIndex.CommandWordEdit, formOpenState.Edit, this);
            // Runs after ShowForm returns and resets the subject beginning to the default
            // unsubscribe text.
            _textWordBegin = Properties.Resources.WordDefaultUnsubscribe;



        }

        private void buttonDeleteWord_Click(object sender, EventArgs e)
        {
            CommandWordDelete();
        }

        private void CommandWordDelete()
        {
            // The enabled state reflects the lock flag, so the grid's OnDelete cannot remove a
            // locked word.
            if (this.buttonDeleteWord.Enabled)
            {
                try
                {
                    if (this._bindingSourceWord.Current != null)
                    {
                        if (I_MessageBox.Show(this, Properties.Resources.WordDelete, Properties.Resources.WordDeleteTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            _bindingSourceWord.RemoveCurrent();
                            // Refreshes the buttons and subject parts for whichever row becomes
                            // current after the removal.
                            this._bindingSourceWord_PositionChanged(this, new EventArgs());
                        }
                    }
                }
                catch
                {
                }
            }
        }

        public void SaveWord()
        {
            // Both EndEdit calls push any edit still open in the grid or binding source into the
            // table before it is written.
            i_DataGridViewWord.EndEdit();
            _bindingSourceWord.EndEdit();

            foreach (DataRow r in _tabWord.Rows)
            {
                // Only rows added or changed in this session are normalised; an empty GUID string
                // is stored as a database null.
                if (r.RowState == DataRowState.Added | r.RowState == DataRowState.Modified)
                {
                    if (string.IsNullOrEmpty(Global_FunLib.GetFieldValueString(r, "Word_SubscriberListGuid")))
                    {
                        r["Word_SubscriberListGuid"] = DBNull.Value;
                    }
                }
            }



            Program.DataModul.Update(_tabWord);
        }

        private void i_DataGridViewWord_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void i_DataGridViewWord_RowEnter(object sender, DataGridViewCellEventArgs e)
        {

            try
            {
                // Guards against row indexes outside the grid, for example while rows are being
                // rebuilt.
                if (e.RowIndex >= 0 && e.RowIndex < i_DataGridViewWord.Rows.Count)
                {

                    DataGridViewRow row = i_DataGridViewWord.Rows[e.RowIndex];

                    DataRowView drv = null;
                    try
                    {
                        drv = row.DataBoundItem as DataRowView;
                    }
                    catch
                    {
                        return;
                    }
                    if ((drv != null) && (row != null))
                    {
                        bool unlocked = false;
                        try
                        {
                            unlocked = (bool)drv["Word_Unlocked"];
                        }
                        catch
                        {
                            unlocked = false;
                        }
                        // Locked rows, including those whose flag cannot be read as a bool, become
                        // read-only in the grid.
                        row.ReadOnly = !unlocked;
                    }
                }
            }
            catch
            {
            }
        }

        private void buttonUnlock_Click(object sender, EventArgs e)
        {
            if (_selectedWordRowView != null)
            {
                bool unlocked = false;
                try
                {
                    unlocked = (bool)_selectedWordRowView["Word_Unlocked"];
                }
                catch
                {
                    unlocked = false;
                }
                // Unlocking needs confirmation; locking is applied at once. Either way EndEdit
                // commits the flag to the row, and it is written on Save.
                if (!unlocked)
                {
                    if (I_MessageBox.Show(global::TalsaNix.Properties.Resources.WordUnlockWarning, global::TalsaNix.Properties.Resources.ConfirmationTitle, MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        _selectedWordRowView["Word_Unlocked"] = true;
                        _bindingSourceWord.EndEdit();
                        this.buttonUnlock.Text = global::TalsaNix.Properties.Resources.WordLockButton;
                        this.buttonDeleteWord.Enabled = true;
                        this.buttonEditWord.Enabled = true;
                    }
                }
                else
                {
                    _selectedWordRowView["Word_Unlocked"] = false;
                    _bindingSourceWord.EndEdit();
                    this.buttonUnlock.Text = global::TalsaNix.Properties.Resources.WordUnlockButton;

                    this.buttonDeleteWord.Enabled = false;
                    this.buttonEditWord.Enabled = false;
                }
            }
        }

        private void buttonCreateDb_Click(object sender, EventArgs e)
        {
            try
            {
                // The relative path is resolved against the process's current directory, not
                // against the data path.
                string script = File.ReadAllText("App_Data\\Sql\\CreateDb.sql");
                C_DataModul.ExecuteNonQueryMsSqlScript(Program.DataModul.DbConnection, script);
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }

        private void buttonPageGenerator_Click(object sender, EventArgs e)
        {
            I_FormUtils.ShowForm(formTypeIndex.WebPageGener, formOpenState.Browse, this);
        }

        private void buttonImportFactory_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // No catch here, so a failure reaches the caller; the finally only restores the
                // cursor. The main form's scripts are bound again afterwards.
                C_DataModul.ImportFactorySettings(Program.DataModul.DbConnection);
                Program.FormMain.DataBindScript();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }


        #region Backup

        private void buttonBackup_Click(object sender, EventArgs e)
        {
            StartBackUp(textBoxBackupPath.Text);
        }

        private void StartBackUp(string backupPath = "")
        {
            // An empty path (as from the reduced backup panel) falls back to the stored path or
            // the default file under the data path.
            if (String.IsNullOrEmpty(backupPath))
            {
                backupPath = C_Functions.GetUserValueString("BackupPath", C_Data.DataPath + "\\Backup\\TalsaNixBackup.BAK");
            }

            saveFileDialog.FileName = Path.GetFileName(backupPath);
            saveFileDialog.InitialDirectory = Path.GetDirectoryName(backupPath);
            // The dialog always opens pre-filled; cancelling it aborts the backup.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                backupPath = saveFileDialog.FileName;
            }
            else { return; }
            this.Cursor = Cursors.WaitCursor;
            try
            {
                this.labelBackupWait.Text = Properties.Resources.BackupMessage;
                // Forces the wait text to paint before the blocking backup call.
                labelBackupWait.Update();
                // Creates the target folder if needed; this does nothing when it already exists.
                Directory.CreateDirectory(Path.GetDirectoryName(backupPath));
                C_DataModul.BackupDatabase(Program.DataModul.DbConnection, backupPath);

            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
            finally
            {
                // The finally block clears the wait text and cursor even when the backup throws.
                this.labelBackupWait.Text = null;
                this.Cursor = Cursors.Default;
            }

        }

        private void buttonBackupBrowse_Click(object sender, EventArgs e)
        {
            // Only changes the text box; the new path is stored as the backup path when Save runs.
            saveFileDialog.FileName = Path.GetFileName(textBoxBackupPath.Text);
            saveFileDialog.InitialDirectory = Path.GetDirectoryName(textBoxBackupPath.Text);
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                textBoxBackupPath.Text = saveFileDialog.FileName;
            }
        }

        private void buttonBackupRestore_Click(object sender, EventArgs e)
        {
            ChoiceSettingGroup(sender);
        }

        private void buttonRestore_Click(object sender, EventArgs e)
        {
            StartRestore(textBoxBackupPath.Text);
        }

        /// <summary>
        /// Zahájí obnovu z dané zálohy databáze.
        /// </summary>
        private void StartRestore(string restorePath = "")
        {
            if (String.IsNullOrEmpty(restorePath))
            {
                restorePath = C_Functions.GetUserValueString("BackupPath", C_Data.DataPath + "\\Backup\\TalsaNixBackup.BAK");
            }

            // The open dialog is pre-filled from the given or stored path, and nothing happens if
            // it is cancelled.
            openFileDialog.FileName = Path.GetFileName(restorePath);
            openFileDialog.InitialDirectory = Path.GetDirectoryName(restorePath);
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.Cursor = Cursors.WaitCursor;
                labelBackupWait.Text = Properties.Resources.BackupMessage;
                labelBackupWait.Update();
                try
                {
                    C_DataModul.RestoreDatabase(Program.DataModul.DbConnection, openFileDialog.FileName, null, C_Data.DatabaseName);
                    // Set only when the restore did not throw. The top form then checks the
                    // database version of the restored data.
                    Program.AfterStartStateActual = Program.AfterStartState.OK;
                    I_FormUtils.topForm.CheckDBVersion();

                }
                catch (Exception ex)
                {
                    C_Exception.ShowException(ex);
                }
                finally
                {
                    this.labelBackupWait.Text = null;
                    this.Cursor = Cursors.Default;
                }
            }


        }

        /// <summary>
        /// Uložení nastavení zálohování
        /// </summary>
        private void SaveBackupSettings()
        {
            try
            {
                C_Functions.SetUserValue("BackupPath", textBoxBackupPath.Text);
                // The cast drops any fraction; the control limits the value to 1–10000.
                Program.Options.AutoBackup.BackupLimit = (int)numericUpDownBackupLimit.Value;
                Program.Options.AutoBackup.DeleteOld = checkBoxBackupLimit.Checked;
                Program.Options.AutoBackup.OnePerDay = checkBoxBackupDay.Checked;
                Program.Options.AutoBackup.ShowQuestion = checkBoxAutoBackupQuestion.Checked;
                Program.Options.AutoBackup.Enabled = checkBoxAutoBackup.Checked;
                // The path is stored first, and the auto-backup values are persisted only after
                // all of them are set.
                Program.Options.SaveAutobackup();
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }

        private void buttonFolder_Click(object sender, EventArgs e)
        {

            try
            {
                // Opens the folder part of the backup path. An empty or invalid path makes this
                // fail, and the exception is ignored.
                Process.Start(Path.GetDirectoryName(textBoxBackupPath.Text));
            }
            catch
            {
            }
        }

        #endregion Backup

        private void checkBoxOutgoingSsl_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void buttonAdvancedSettings_Click(object sender, EventArgs e)
        {
            Button b = sender as Button;
            if (b != null)
            {
                b.Focus();
                // Lets the focus change and repaint finish before the script settings form opens.
                Application.DoEvents();
            }


            I_FormUtils.ShowForm(formTypeIndex.ScriptSetting, formOpenState.Browse, this);
        }


        private void buttonEditWord_Click(object sender, EventArgs e)
        {
            CommandWordEdit();
        }

        private void CommandWordEdit()
        {
            // Keeps the grid's OnEdit from opening a locked word.
            if (this.buttonEditWord.Enabled)
            {
                I_FormUtils.ShowForm(formTypeIndex.CommandWordEdit, formOpenState.Edit, this);
            }
        }



        private void i_DataGridViewWord_ColumnHeadersBorderStyleChanged(object sender, EventArgs e)
        {

        }

        private void radioButtonAsynchronous_CheckedChanged(object sender, EventArgs e)
        {
            ShowHideThreadsCountPanel();
        }

        private void ShowHideThreadsCountPanel()
        {
            radioButtonAsynchronous.Checked = true;
            panelThreadsCount.Visible = radioButtonAsynchronous.Checked;
            radioButtonSynchronous.Checked = !radioButtonAsynchronous.Checked;
        }

        private void radioButtonSynchronous_CheckedChanged(object sender, EventArgs e)
        {
            ShowHideThreadsCountPanel();
        }

        private void buttonLog_Click(object sender, EventArgs e)
        {
            I_FormUtils.ShowForm(formTypeIndex.Log, formOpenState.Browse, this);
        }

        private void FormSetting_ReturnFromChildForm(I_Form form)
        {
            // Puts focus on Save whenever a child form returns to this dialog.
            this.buttonSave.Focus();
        }

        /// <summary>
        /// Last key pressed while both Ctrl and Alt were held; any key pressed without both resets
        /// it.
        /// </summary>
        Keys _lastKey = Keys.None;

        private void FormSetting_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt && e.Control)
            {
                // The toggle needs S and then T, pressed in a row while Ctrl+Alt stay down.
                // Example: Ctrl+Alt+S stores S, and Ctrl+Alt+T then shows or hides the hidden
                // group. A second T does nothing, because the stored key is now T.
                if (_lastKey == Keys.S && e.KeyCode == Keys.T)
                {
                    this.groupBoxHiddenFeatures.Visible = !this.groupBoxHiddenFeatures.Visible;

                }
                _lastKey = e.KeyCode;
            }
            else
            {
                _lastKey = Keys.None;
            }
        }

        private void buttonTools_Click(object sender, EventArgs e)
        {
            ChoiceSettingGroup(sender);
        }

        private void comboBoxLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_enableChangeLanguage)
            {
                if (comboBoxLanguage.SelectedItem != null)
                {
                    KeyValuePair<string, string> itemLan = (KeyValuePair<string, string>)comboBoxLanguage.SelectedItem;
                }
            }
        }

        private void buttonLicense_Click(object sender, EventArgs e)
        {
            ChoiceSettingGroup(sender);
        }

        private void buttonAboutApp_Click(object sender, EventArgs e)
        {
            ShowAbout();
        }

        public static void ShowAbout()
        {
            try
            {
                // Loads the module only when no statistics object exists yet; the second check
                // covers a load that still produced none.
                if (Program.FormMain.GetStatValue() == null)
                {
                    Program.FormMain.LoadModule();
                }
                if (Program.FormMain.GetStatValue() != null)
                {
                    // The dialog title is the application name followed by the edition, for
                    // example "Name - Professional".
                    FormAboutEma.ShowDialog(Program.FormMain, Program.FormMain.GetStatValue(), true, 0, (Program.FormMain.GetStatValue().ApplicationName + " - " + C_Data.ApplicationType.ToString()));
                }
            }
            catch
            {
            }
        }

        private void buttonCheckForUpdate_Click(object sender, EventArgs e)
        {
            // Runs the update check, then shows a message only for "no connection" and for
            // statuses not listed. "Update available" and "done" show nothing here.
            Program.FormMain.c_UpdateProgram.AutoUpdate(true);
            switch (Program.FormMain.c_UpdateProgram.UpdateStatus)
            {
                case C_UsLibPublic.C_UpdateProgram.UpdateStatEnum.WithoutConnection:
                    I_MessageBox.Show(global::TalsaNix.Properties.Resources.UpdateNoConnection);
                    break;
                case C_UsLibPublic.C_UpdateProgram.UpdateStatEnum.UpdateAvaible:
                    break;
                case C_UsLibPublic.C_UpdateProgram.UpdateStatEnum.Done:
                    break;
                default:
                    I_MessageBox.Show(global::TalsaNix.Properties.Resources.UpdateIsUpdated);
                    break;
            }
        }

        private void buttonLicenseActivation_Click(object sender, EventArgs e)
        {
            ActivateLic();
        }

        public static void ActivateLic()
        {
            // Same lazy loading as ShowAbout; activation opens only when a statistics object
            // exists.
            if (Program.FormMain.GetStatValue() == null)
            {
                Program.FormMain.LoadModule();
            }
            if (Program.FormMain.GetStatValue() != null)
            {
                C_UsLibPublic.FormActivation.ShowDialog(Program.FormMain.GetStatValue(), true);
            }

        }

        private void buttonPurchaseLicense_Click(object sender, EventArgs e)
        {
            try
            {
                if (Program.FormMain.GetStatValue() != null)
                {
                    // Opens the purchase address with the shell's default handler; any failure is
                    // shown as a plain message.
                    System.Diagnostics.Process.Start(Program.FormMain.GetStatValue().PurchaseUrl);
                }
            }
            catch (Exception ex)
            {
                I_MessageBox.Show(ex.Message);
            }
        }

        private void numericUpDownThreadsCount_ValueChanged(object sender, EventArgs e)
        {

        }

        private void numericUpDownThreadsCount_CausesValidationChanged(object sender, EventArgs e)
        {

        }

        private void numericUpDownThreadsCount_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void buttonBackup2_Click(object sender, EventArgs e)
        {
            // Passing an empty string makes StartBackUp use the stored or default path.
            StartBackUp("");
        }

        private void buttonRestore2_Click(object sender, EventArgs e)
        {
            StartRestore("");
        }


        private void textBoxToEmail_TextChanged(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(this.textBoxToEmail.Text))
            {
                this.textBoxToEmail.Text = "";
            }
        }

        private void textBoxSMTPServerName_TextChanged(object sender, EventArgs e)
        {

        }

        private void textBoxSMTPServerName_Leave(object sender, EventArgs e)
        {

        }
        private void GetEmailAutoconfig()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                try
                {
                    labelWait.Visible = true;
                    // Looks up server settings from the address typed as the SMTP login. Only the
                    // first outgoing server is used.
                    EasyEmailClassLibrary.C_EmailAutoconfig ema = new EasyEmailClassLibrary.C_EmailAutoconfig();

                    EasyEmailClassLibrary.C_EmailAutoconfig.C_EmailSettings aut = ema.GetSettings(this.textBoxSMTPLogin.Text);
                    if (aut.Exception == null)
                    {
                        if (aut.OutgoingServers.Count > 0)
                        {
                            int i = 0;
                            comboBoxSMTPPort.Text = aut.OutgoingServers[i].Port.ToString();
                            textBoxSMTPServerName.Text = aut.OutgoingServers[i].HostName;
                            // SSL is cleared first and then set for both SSL and STARTTLS sockets,
                            // so a plain socket leaves it off.
                            checkBoxOutgoingSsl.Checked = false;
                            switch (aut.OutgoingServers[i].SocketType)
                            {
                                case EasyEmailClassLibrary.C_EmailAutoconfig.C_EmailServer.TSocketType.SSL:
                                    checkBoxOutgoingSsl.Checked = true;
                                    break;
                                case EasyEmailClassLibrary.C_EmailAutoconfig.C_EmailServer.TSocketType.STARTTLS:
                                    checkBoxOutgoingSsl.Checked = true;
                                    break;
                                case EasyEmailClassLibrary.C_EmailAutoconfig.C_EmailServer.TSocketType.Nothing:
                                    break;
                                default:
                                    break;
                            }
                            // Authentication is required unless the server entry says no
                            // authentication.
                            this.checkBoxOutgoingAuthentication.Checked = !(aut.OutgoingServers[i].Authentication == EasyEmailClassLibrary.C_EmailAutoconfig.C_EmailServer.TAuthentication.No);

                        }
                    }
                    else
                    {
                        // A lookup error is rethrown so the catch below shows it, as it does for
                        // other failures.
                        throw aut.Exception;
                    }

                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    C_Exception.ShowException(ex);
                }
            }
            finally
            {


                labelWait.Visible = false;
                this.Cursor = Cursors.Default;
            }
        }
        private void textBoxSMTPLogin_Leave(object sender, EventArgs e)
        {
            if ((!String.IsNullOrEmpty(this.textBoxSMTPLogin.Text)) && (_smtpUserName != this.textBoxSMTPLogin.Text.ToLower()))
            {
                GetEmailAutoconfig();
                try
                {
                    // If the login parses as a mail address, it also becomes the sender address; a
                    // login that is not an address leaves the sender unchanged.
                    System.Net.Mail.MailAddress a = new System.Net.Mail.MailAddress(this.textBoxSMTPLogin.Text);
                    this.textBoxEmailFrom.Text = a.Address;
                }
                catch
                {
                }
            }
            // Runs on every leave, so an empty login always clears the authentication box, even
            // after a lookup.
            checkBoxOutgoingAuthentication.Checked = !(string.IsNullOrEmpty(this.textBoxSMTPLogin.Text));
        }

        private void FormSetting_FormClosing(object sender, FormClosingEventArgs e)
        {


            // CheckPop3Changes may cancel the close. The handler is detached only when the form
            // really closes, because a form that stays open still needs it.
            CheckPop3Changes(e);
            if (!e.Cancel)
                Program.FormMain.bindingSourceAccount.PositionChanged -= new EventHandler(bindingSourceAccount_PositionChanged);
        }

        private void CheckPop3Changes(FormClosingEventArgs e)
        {
            try
            {
                // Commits pending account edits so GetChanges also counts them.
                Program.FormMain.bindingSourceAccount.EndEdit();

                DataView dvAccount = Program.FormMain.bindingSourceAccount.List as DataView;

                if (dvAccount.Table.GetChanges() != null)
                {
                    DialogResult dr = I_MessageBox.Show(Properties.Resources.SaveData, Properties.Resources.Question, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                    switch (dr)
                    {
                        // Cancel keeps the form open, No throws away the account changes, and Yes
                        // saves them. A failed save also keeps the form open and shows the error.
                        case DialogResult.Cancel:
                            e.Cancel = true;
                            break;
                        case DialogResult.No:
                            dvAccount.Table.RejectChanges();
                            break;
                        case DialogResult.Yes:
                            try
                            {
                                SavePop3Settings();
                            }
                            catch (Exception ex)
                            {
                                e.Cancel = true;
                                C_Exception.ShowException(ex);
                            }
                            break;
                    }
                }
            }
            catch
            {
            }
        }

        private void buttonToolsSetting_Click(object sender, EventArgs e)
        {
            Button b = sender as Button;
            if (b != null)
            {
                b.Focus();
            }
            I_FormUtils.ShowForm(formTypeIndex.WebPageGener, formOpenState.Browse, this);

        }

        private void textBoxSMTPLogin_TextChanged(object sender, EventArgs e)
        {

        }
        private string _smtpUserName;
        private void textBoxSMTPLogin_Enter(object sender, EventArgs e)
        {
            // Remembers the lowercased login on entry, for textBoxSMTPLogin_Leave to compare
            // against.
            _smtpUserName = this.textBoxSMTPLogin.Text.ToLower();
        }

        private void buttonTestEmail_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    // Uses the values in the controls, not the saved options, so the test works
                    // before saving. A non-numeric port throws and is reported below.
                    int port = int.Parse(comboBoxSMTPPort.Text);

                    System.Net.Mail.SmtpClient sc = new System.Net.Mail.SmtpClient(textBoxSMTPServerName.Text, port);
                    sc.UseDefaultCredentials = false;
                    sc.EnableSsl = this.checkBoxOutgoingSsl.Checked;
                    if (this.checkBoxOutgoingAuthentication.Checked)
                    {
                        // Credentials are set only when authentication is checked; otherwise the
                        // client connects without any.
                        sc.Credentials = new System.Net.NetworkCredential(this.textBoxSMTPLogin.Text, this.textBoxSMTPPassword.Text);
                    }

                    System.Net.Mail.MailAddress mailFrom = null;
                    try
                    {
                        mailFrom = new System.Net.Mail.MailAddress(this.textBoxEmailFrom.Text, this.textBoxFromName.Text);
                    }
                    catch (Exception ex)
                    {
                        // Bad sender or recipient addresses are rethrown with a resource message,
                        // with the parser's message appended in brackets.
                        throw new Exception(Properties.Resources.EmailFromRequired + "\r\n(" + ex.Message + ")");
                    }

                    System.Net.Mail.MailAddress mailTo = null;
                    try
                    {
                        mailTo = new System.Net.Mail.MailAddress(this.textBoxToEmail.Text);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(Properties.Resources.EmailToRequired + "\r\n(" + ex.Message + ")");
                    }


                    System.Net.Mail.MailMessage message = new System.Net.Mail.MailMessage(mailFrom, mailTo);

                    message.IsBodyHtml = false;
                    message.Subject = Properties.Resources.TestEmailSubject;
                    message.Body = Properties.Resources.TestMessageBody;

                    // Sends synchronously, so the dialog is blocked until the server answers or
                    // the send fails.
                    sc.Send(message);
                    I_MessageBox.Show(this, Properties.Resources.EmailSent);
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    C_Exception.ShowException(ex);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void i_DataGridViewWord_RowErrorTextChanged(object sender, DataGridViewRowEventArgs e)
        {

        }

        private void i_DataGridViewWord_CellErrorTextChanged(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void i_DataGridViewWord_CellErrorTextNeeded(object sender, DataGridViewCellErrorTextNeededEventArgs e)
        {

        }

        private void i_DataGridViewWord_RowErrorTextNeeded(object sender, DataGridViewRowErrorTextNeededEventArgs e)
        {

        }

        private void dataGridViewAccount_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // With a handler attached, the grid does not show its default data-error dialog for
            // account cells.
            e.Cancel = true;
        }


    }
}
