using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Data.Common;
using System.Threading;
using UsLibMetro;
using C_UsLib;
using FirebirdSql.Data.FirebirdClient;
using System.Data.SqlClient;
using System.IO;
using UsLibWeb;
using EasyEmailClient;
using UsLibMetroAppMessage;
using C_UsLibPublic;
using System.Diagnostics;
using TalsaNix.Properties;

namespace TalsaNix
{
    /// <summary>
    /// FormMain is the I_Form that LoadModule hands to the licence client. The code here reaches
    /// the running instance both as this and through Program.FormMain.
    /// </summary>
    public class FormMain : I_Form
    {
        #region Variable

        /// <summary>
        /// Created in LoadModule from the constructor. It stays null when that call throws, because
        /// the constructor swallows the error, so UsLibClientPublic can return null.
        /// </summary>
        private C_UsLib.C_UsLibClientPublic _usLibClientPublic;
        /// <summary>
        /// Built at field initialisation rather than in BindData, so TabSubscriber can be used
        /// before a database is open. BindData only points bindingSourceSubscriber at it.
        /// </summary>
        private DataTable _tabSubscriber = C_DataModulSubscriber.CreateSubscriberDataTable(true);
        /// <summary>
        /// Holds the rows loaded by DataBindScript and is the table SaveScript writes back. It
        /// stays null while the settings connection is closed.
        /// </summary>
        private DataTable _tableScript;
        /// <summary>
        /// Only read and written through TableTemplate. Nothing else here fills it.
        /// </summary>
        private DataTable _tableTemplate;
        /// <summary>
        /// Loaded by DataBindEmbeddedScript with a unique constraint on Set_Name. RunCampaign reads
        /// it through TableEmbeddedScript to prepare a campaign's scripts.
        /// </summary>
        private DataTable _tableEmbeddedScript;
        /// <summary>
        /// Created in BindData on the shared connection. It is null until then, so
        /// DataModulSubscriber returns null before BindData.
        /// </summary>
        C_DataModulSubscriber _dataModulSubscriber;
        /// <summary>
        /// Created in BindData together with the subscriber module. DataModulCampaign returns null
        /// before that.
        /// </summary>
        C_DataModulCampaign _dataModulCampaign;
        /// <summary>
        /// Created in BindData from Program.DataModul, or replaced through DataModulAccount.
        /// FillAccounts and ReadEmails both depend on it.
        /// </summary>
        C_DataModulAccount _dataModulAccount;
        /// <summary>
        /// Created by DataBindScript. SaveScript uses it, and so does
        /// bindingSourceScript_AddingNew, which takes Set_GroupName from it.
        /// </summary>
        C_DataModulScript _dataModulScript;
        /// <summary>
        /// Created by DataBindEmbeddedScript. SaveEmbeddedScript calls Update on it.
        /// </summary>
        C_DataModulEmbeddedScript _dataModulEmbeddedScript;
        /// <summary>
        /// Created in CheckScheduler and reused by SetToSchedulingMode and SetToNormalMode, so
        /// CheckScheduler has to run before either mode switch.
        /// </summary>
        C_DataModulComputer _dataModulComputer;
        /// <summary>
        /// Starts true, and no code here changes it. runCampaign_OnSentMessage updates the running
        /// window only while it is set.
        /// </summary>
        private bool _showSendingReport = true;
        /// <summary>
        /// Held for other code through SelectedCampaignGroupId. No method here reads it.
        /// </summary>
        private string _selectedCampaignGroupId = null;
        /// <summary>
        /// Follows the current row of bindingSourceUser through bindingSourceUser_PositionChanged.
        /// It is null when the list has no current row.
        /// </summary>
        private DataRowView _selectedUserRow = null;
        /// <summary>
        /// Follows the current row of bindingSourceCampaignView. It is Guid.Empty when there is no
        /// row or the row's Camp_GUID is DBNull.
        /// </summary>
        private Guid _selectedCampaignGuid = Guid.Empty;
        /// <summary>
        /// Lup reads this flag twice. While it is true the expiry dialog is shown; if it is still
        /// true afterwards, the About dialog is shown and the flag is cleared. Each of the two
        /// dialogs therefore appears at most once across calls.
        /// </summary>
        protected bool first = true;
        /// <summary>
        /// The one guard shared by mail reading and campaign sending. IsBusy reads it and tells the
        /// user which task holds it.
        /// </summary>
        private FormMain.BusyModeEnum _busyMode = FormMain.BusyModeEnum.None;
        /// <summary>
        /// Raised by i_UpgradeDB_OnStartUpgrade and cleared by i_UpgradeDB_OnStopUpgrade.
        /// UpgradeIsRunning turns it into a message for its callers.
        /// </summary>
        bool _upgradeInProgress = false;
        /// <summary>
        /// Kept as a field so _formCampaignRunning_OnCancelClick can reach the run in progress.
        /// RunCampaign replaces it with a new instance for each send.
        /// </summary>
        C_RunCampaign runCampaign;
        /// <summary>
        /// RunCampaign makes a new running window on each call. It is shown on the first Start or
        /// Sent event and hidden again in SendingFinished.
        /// </summary>
        FormCampaignRunning _formCampaignRunning;

        /// <summary>
        /// Static, so it can be set before the form exists. FormMain_Load shows the debug label
        /// only when it is true.
        /// </summary>
        public static bool isDebug = false;
        /// <summary>
        /// Used here only as text in the debug label.
        /// </summary>
        public static string debugEmail = "no-reply@vendor.example";
        /// <summary>
        /// Built together with the form. Lup gives it the stat value returned by GetStatValue and
        /// then enables it.
        /// </summary>
        C_Adwords adwords = new C_Adwords();
        /// <summary>
        /// Set by Lup. GetStatValue fills its ApplicationDetails and returns this same object.
        /// </summary>
        protected C_AppInfo.TStatValue _statValue;
        /// <summary>
        /// The previous KeyDown event, kept so FormMain_KeyDown can recognise a two-key sequence.
        /// </summary>
        KeyEventArgs _lastKey;
        /// <summary>
        /// When false, FormMain_FormClosing returns before the open-forms check, the close question
        /// and the backup. CloseWithoutQuestion and the update exit handler clear it.
        /// </summary>
        private bool _questionOnClose = true;
        /// <summary>
        /// Kept across runs. SendingFinished rebuilds it only when it is null or disposed.
        /// </summary>
        FormSendingReport formSendingReport;
        /// <summary>
        /// Stored by RunCampaign because the sent-message events do not carry the mode.
        /// SendingFinished needs it to decide whether to show or hide its output.
        /// </summary>
        private C_RunCampaign.RunCampaignModeEnum _runCampaignMode;
        /// <summary>
        /// The default until a tile handler assigns the tile's own colour. ShowTopHeaderColorLine
        /// paints the header with it.
        /// </summary>
        private Color _colorLine = SystemColors.Control;
        private string _openFormsText;
        private bool _metroPanelVisible;
        #endregion Variable

        /// <summary>
        /// Only one value is held at a time, so reading and sending exclude each other. None means
        /// neither is running.
        /// </summary>
        public enum BusyModeEnum
        {
            None = 0,
            EmailReader = 1,
            EmailSender = 2
        }

        #region About Continer

        /// <summary>
        /// Apart from panelTopButtons, the title text is the only thing that decides the state of
        /// the back button, the help button and the colour line. The constructor assigns an empty
        /// string to it once.
        /// </summary>
        public string OpenFormsText
        {
            get
            {
                return _openFormsText;
            }
            set
            {
                _openFormsText = value;
                this.labelOpenAgend.Text = value;
                // The back and help buttons show while top buttons are visible or a form title is
                // set. An empty title on the start page hides them and the colour line.
                this.buttonTopBack.Visible = this.panelTopButtons.Visible || !string.IsNullOrEmpty(value);
                this.buttonTopHelp.Visible = this.buttonTopBack.Visible;
                ShowTopHeaderColorLine(this.buttonTopBack.Visible);
            }
        }

        /// <summary>
        /// Shows or hides the tile panel and the bottom panel together, so the current-user labels
        /// and the contact link in panelBottom go with the tiles.
        /// </summary>
        public bool MetroPanelVisible
        {
            get
            {
                return _metroPanelVisible;
            }
            set
            {
                _metroPanelVisible = value;
                this.flowLayoutPanelMetro.Visible = _metroPanelVisible;
                this.panelBottom.Visible = _metroPanelVisible;
            }
        }

        /// <summary>
        /// On the main sections all four top buttons show except the one for the section open now,
        /// whose left spacer is hidden as well. Other forms hide the whole button panel.
        /// </summary>
        public void ShowPanelTopButtons(formTypeIndex aktualFormType)
        {
            // Stays null for Noname, so on that page every top button shows and no spacer is
            // hidden.
            Button hiddenButton = null;

            // The default branch covers every other form type, such as Setting or About, and hides
            // the whole button panel.
            switch (aktualFormType)
            {
                case formTypeIndex.Noname:
                case formTypeIndex.Campaign:
                case formTypeIndex.Address:
                case formTypeIndex.BlockList:
                case formTypeIndex.Statistics:
                    this.panelTopCampaignLeft.Visible = true;
                    this.panelTopAddressListLeft.Visible = true;
                    this.panelTopStatisticsLeft.Visible = true;
                    this.panelTopBlockListLeft.Visible = true;

                    if (aktualFormType == formTypeIndex.Campaign)
                    {
                        hiddenButton = this.buttonTopCampaign;
                        this.panelTopCampaignLeft.Visible = false;
                    }

                    if (aktualFormType == formTypeIndex.Address)
                    {
                        hiddenButton = this.buttonTopAddressList;
                        this.panelTopAddressListLeft.Visible = false;
                    }

                    if (aktualFormType == formTypeIndex.BlockList)
                    {
                        hiddenButton = this.buttonTopBlockList;
                        this.panelTopBlockListLeft.Visible = false;
                    }

                    if (aktualFormType == formTypeIndex.Statistics)
                    {
                        hiddenButton = this.buttonTopStatistics;
                        this.panelTopStatisticsLeft.Visible = false;
                    }

                    // Spacer panels are not Buttons, so this loop leaves them as set above and
                    // changes only the four section buttons.
                    foreach (Control control in this.panelTopButtons.Controls)
                    {
                        if (control is Button && control != hiddenButton)
                        {
                            control.Visible = true;
                        }
                    }

                    if (hiddenButton != null)
                    {
                        hiddenButton.Visible = false;
                    }

                    this.panelTopButtons.Visible = true;
                    break;
                default:
                    this.panelTopButtons.Visible = false;
                    break;
            }

            if (this.panelTopButtons.Visible)
            {
                // 12 px is the gap to the right edge. When the top buttons are visible,
                // ProgressInfo sits to their left.
                this.ProgressInfo.Left = this.panelTopHeader.Width - this.panelTopButtons.Width - this.ProgressInfo.Width - 12;
            }
            else
            {
                // For a header 1000 px wide and a ProgressInfo 200 px wide, Left becomes 1000 -
                // 200 - 12 = 788. With a visible 32 px help button and its 8 px gap taken off, it
                // becomes 748.
                this.ProgressInfo.Left = this.panelTopHeader.Width - this.ProgressInfo.Width - 12;

                // Without top buttons, the help button, 8 px gap included, is still kept clear of
                // ProgressInfo.
                if (this.buttonTopHelp.Visible)
                {
                    this.ProgressInfo.Left = this.ProgressInfo.Left - this.buttonTopHelp.Width - 8;
                }
            }

            // A hidden panel is also disabled, so its buttons cannot take keyboard input.
            this.panelTopButtons.Enabled = this.panelTopButtons.Visible;
        }

        /// <summary>
        /// Called from the OpenFormsText setter with the back button's visibility. When the line is
        /// off, the header and the progress line take panelMain's back colour and blend into the
        /// page.
        /// </summary>
        private void ShowTopHeaderColorLine(bool showCL)
        {
            if (showCL)
            {
                this.panelTopHeader.BackColor = this.ColorLine;
                this.buttonTopBack.BackColor = this.ColorLine;
                // ForeColor matches BackColor, so the button shows only its image.
                this.buttonTopBack.ForeColor = this.ColorLine;
                this.panelTopHeader.BackColor = this.ColorLine;
                this.ProgressInfo.ColorLine = this.ColorLine;
            }
            else
            {
                this.panelTopHeader.BackColor = this.panelMain.BackColor;
                this.ProgressInfo.ColorLine = this.panelMain.BackColor;
            }
        }

        /// <summary>
        /// UpgradeIsRunning reads this before the form closes and before mail is read. The upgrade
        /// event handlers here set and clear it.
        /// </summary>
        public bool UpgradeInProgress
        {
            get { return _upgradeInProgress; }
            set { _upgradeInProgress = value; }
        }


        #endregion About Continer

        /// <summary>
        /// These public binding sources and the data set are declared here but created in
        /// InitializeComponent, so they are null until that call has run.
        /// </summary>
        public BindingSource bindingSourceCampaignSubscriberListBind;
        public BindingSource bindingSourceCampaign;
        public C_DataSetCampaign c_DataSetCampaign;
        public BindingSource bindingSourceSubscriber;
        /// <summary>
        /// Replacing the table here does not rebind bindingSourceSubscriber, which keeps the table
        /// that BindData gave it.
        /// </summary>
        public DataTable TabSubscriber
        {
            get { return _tabSubscriber; }
            set { _tabSubscriber = value; }
        }

        /// <summary>
        /// Null until DataBindEmbeddedScript has run with an open settings connection. RunCampaign
        /// passes it to EmbeddedScriptsPrepare.
        /// </summary>
        public DataTable TableEmbeddedScript
        {
            get { return _tableEmbeddedScript; }
            set { _tableEmbeddedScript = value; }
        }

        #region Constructor

        /// <summary>
        /// InitializeComponent has to run first, because every later step uses its controls.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();
            // A failure to load the module is ignored, so the form still opens.
            try
            {
                LoadModule();
            }
            catch { }
            try
            {
                // Uses the same 12 px formula as ShowPanelTopButtons without top buttons, so the
                // progress display starts at the right edge.
                this.ProgressInfo.Left = this.panelTopHeader.Width - this.ProgressInfo.Width - 12;
                // Registers this form as the top form of I_FormUtils before any tile click calls
                // ShowForm.
                I_FormUtils.topForm = this;
                EasyEmailClassLibrary.C_IeSettings.IENavigationSound(false);
                // Assigning the title runs the setter once, so the back and help buttons and the
                // colour line start in step with an empty title.
                this.OpenFormsText = "";
            }
            catch (Exception eX)
            {
                C_Exception.ShowException(eX);
            }
        }
        #endregion Constructor

        /// <summary>
        /// Call this once Program.DataModul holds an open connection. The modules are created
        /// before LoadConfiguration and FillAccounts, because FillAccounts needs _dataModulAccount.
        /// </summary>
        public void BindData()
        {
            try
            {
                // Without an open data module nothing is bound, and the data modules here stay
                // null.
                if (Program.DataModul != null && Program.DataModul.DbConnection != null)
                {
                    _dataModulSubscriber = new C_DataModulSubscriber(Program.DataModul.DbConnection);
                    _dataModulCampaign = new C_DataModulCampaign(Program.DataModul.DbConnection);
                    _dataModulAccount = new C_DataModulAccount(Program.DataModul);

                    LoadConfiguration();
                    FillAccounts();

                    // The subscriber binding gets the table made at field initialisation, not a
                    // new one.
                    this.bindingSourceSubscriber.DataSource = _tabSubscriber;
                }
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }

        public C_UsLib.C_UsLibClientPublic UsLibClientPublic
        {
            get { return _usLibClientPublic; }
        }

        /// <summary>
        /// The only place here that sets C_Data.ApplicationType. Lup calls it for every licence
        /// outcome.
        /// </summary>
        protected void SetAppMode(C_Data.ApplicationTypeEnum appMode)
        {
            C_Data.ApplicationType = appMode;
        }

        /// <summary>
        /// Returns the object held in _statValue, so the details written into it are seen by every
        /// holder of that object, adwords included.
        /// </summary>
        public C_AppInfo.TStatValue GetStatValue()
        {
            try
            {
                // Without a stat value nothing is queried and null is returned.
                if (_statValue != null)
                {
                    List<string> listInfo = new List<string>();
                    // Assigned and used only inside the DataModul branch, so the finally block
                    // below never sees it unassigned.
                    System.Data.Common.DbConnection dbConnection;

                    if (Program.DataModul != null)
                    {
                        // A separate SqlConnection is opened here, so the shared connection is not
                        // used or left changed by this query.
                        dbConnection = new SqlConnection(Program.DataModul.ConnectionString);

                        try
                        {
                            // A failure to open lands in the empty catch and leaves listInfo
                            // empty.
                            dbConnection.Open();
                            // The rows come back in the order of the SELECTs. The index switch
                            // below depends on that order: 0 is the server version, 1 the data
                            // version, then the row counts.
                            string text = @"
SELECT SERVERPROPERTY('productversion') CNT
UNION ALL
SELECT MAX(VerDB_VersionDB) CNT FROM Table_VersionDB
UNION ALL
SELECT COUNT(*) CNT FROM Table_Campaign
UNION ALL
SELECT COUNT(*) CNT FROM Table_Subscriber
UNION ALL
SELECT COUNT(*) CNT FROM Table_SubscriberList
UNION ALL
SELECT COUNT(*) CNT FROM Table_BlockList
UNION ALL
SELECT COUNT(*) CNT FROM Table_Pop
UNION ALL
SELECT COUNT(*) CNT FROM Table_SentMessage
UNION ALL
SELECT COUNT(*) CNT FROM Table_IncomingEmail
";
                            DbCommand dbCommand = C_DataModul.CreateDbCommand(text, dbConnection);
                            DbDataReader dataReader = dbCommand.ExecuteReader();

                            while (dataReader.Read())
                            {
                                // Every value is kept as text, because the first row is a version
                                // string and the rest are counts.
                                listInfo.Add(dataReader[0].ToString());
                            }
                        }
                        catch { }
                        finally
                        {
                            try
                            {
                                if (dbConnection != null && dbConnection.State == ConnectionState.Open)
                                {
                                    dbConnection.Close();
                                }
                            }
                            catch { }
                        }
                    }

                    // With only the rows "15.0" and "42", info becomes "Srv=15.0, DataV=42", and
                    // the history part is added after it.
                    string info = "";
                    // If the query failed, listInfo is empty and only the history part is added.
                    // Rows past the ninth are ignored.
                    for (int i = 0; i < listInfo.Count; i++)
                    {
                        switch (i)
                        {
                            case 0: info += string.Format("Srv={0}", listInfo[i]); break;
                            case 1: info += string.Format(", DataV={0}", listInfo[i]); break;
                            case 2: info += string.Format(", Camp={0}", listInfo[i]); break;
                            case 3: info += string.Format(", Addr={0}", listInfo[i]); break;
                            case 4: info += string.Format(", List={0}", listInfo[i]); break;
                            case 5: info += string.Format(", Block={0}", listInfo[i]); break;
                            case 6: info += string.Format(", Pop={0}", listInfo[i]); break;
                            case 7: info += string.Format(", Sent={0}", listInfo[i]); break;
                            case 8: info += string.Format(", Received={0}", listInfo[i]); break;
                            // continue only moves on to the next index, so extra rows add nothing
                            // to the text.
                            default: continue;
                        }
                    }

                    try
                    {
                        // The history value defaults to an empty string, so the text ends in
                        // "History= " when none is stored.
                        info += ", History= " + C_Functions.GetUserValueString("ServerHistory", "");
                    }
                    catch { }

                    // ApplicationDetails gets the current server version followed by the collected
                    // database figures.
                    string test = String.Format("Server={0}, {1}", C_Data.ServerVersionCurrent, info);
                    _statValue.ApplicationDetails = test;
                }
            }
            catch
            { }
            // When an exception is caught above, the object is still returned, holding whatever
            // ApplicationDetails it had before.
            return _statValue;
        }

        /// <summary>
        /// Stores the licence result, shows the expiry dialog on the first call, maps the licence
        /// code to C_Data.ApplicationType, refreshes the licence panel, starts timerAdwords and
        /// adwords, and may show the About dialog. A null stat value sets Trial and skips the
        /// panel, the timer and adwords.
        /// </summary>
        public void Lup(C_AppInfo.TStatValue statValue)
        {
            _statValue = statValue;

            // The expiry dialog is shown only while first is still true. An OK result clears
            // first, so the About dialog at the end is then skipped.
            if (first)
            {
                // 14 is passed to the expiry dialog with the stat value; its meaning lies in that
                // dialog.
                DialogResult dialogResult = FormExpire.ShowModal(statValue, 14);
                first = dialogResult != DialogResult.OK;
            }

            if (_statValue != null)
            {
                if (_statValue.Valid)
                {
                    // The licence code is upper-cased, so a lower-case code maps to the same
                    // edition. Any unknown code falls back to Free.
                    string siglusApp = _statValue.Code.ToUpper();

                    switch (siglusApp)
                    {
                        case "EMT": SetAppMode(C_Data.ApplicationTypeEnum.Trial); break;
                        case "EMP": SetAppMode(C_Data.ApplicationTypeEnum.Professional); break;
                        case "EMPW": SetAppMode(C_Data.ApplicationTypeEnum.ProfessionalWeb); break;
                        case "EMN": SetAppMode(C_Data.ApplicationTypeEnum.Enterprise); break;
                        case "EMNW": SetAppMode(C_Data.ApplicationTypeEnum.EnterpriseWeb); break;
                        default: SetAppMode(C_Data.ApplicationTypeEnum.Free); break;
                    }

                    ShowLicense(_statValue);
                }
                else
                {
                    SetAppMode(C_Data.ApplicationTypeEnum.Free);

                    ShowLicense(_statValue);
                }

                // The interval is picked at random between 240000 and 900000 ms, which is 4 to 15
                // minutes.
                Random random = new Random();
                // Random.Next excludes its upper bound, so the longest interval is 899999 ms.
                timerAdwords.Interval = random.Next(240000, 900000);
                timerAdwords.Enabled = true;

                try
                {
                    // GetStatValue runs first, so the object adwords receives already holds
                    // ApplicationDetails.
                    adwords.StatValue = GetStatValue();
                    adwords.Enabled = true;
                }
                catch { }
            }
            else
            {
                SetAppMode(C_Data.ApplicationTypeEnum.Trial);
            }

            if (first)
            {
                first = false;
                // GetStatValue returns null when the stat value is null, and the call below would
                // then throw.
                FormAboutEma.ShowDialog(this, _statValue, true, 3000, GetStatValue().ApplicationName + " - " + C_Data.ApplicationType);
            }
        }

        public void LBad()
        {

        }

        /// <summary>
        /// Other code can switch off the close question and the backup through this before calling
        /// Close, as CloseWithoutQuestion does here.
        /// </summary>
        public bool QuestionOnClose
        {
            get
            {
                return _questionOnClose;
            }
            set
            {
                _questionOnClose = value;
            }
        }

        /// <summary>
        /// Both editions run the same code: the computer is registered, and a computer marked as
        /// scheduler goes straight into scheduling mode.
        /// </summary>
        public void CheckScheduler()
        {
            switch (C_Data.ApplicationType)
            {
                case C_Data.ApplicationTypeEnum.Enterprise:
                case C_Data.ApplicationTypeEnum.EnterpriseWeb:
                    try
                    {
                        _dataModulComputer = new C_DataModulComputer(Program.DataModul);
                        // The row returned for this computer becomes the scheduler's
                        // CurrentComputerRow, and IsScheduler is checked right after it is
                        // assigned.
                        this.c_EmaScheduler.CurrentComputerRow = _dataModulComputer.RegisterComputer(Program.DataModul, true, C_DataModulComputer.SaveModeEnum.None);

                        if (this.c_EmaScheduler.IsScheduler)
                            SetToSchedulingMode(true);
                    }
                    catch (Exception ex)
                    {
                        C_Exception.ShowException(ex);
                    }
                    break;
                default:
                    try
                    {
                        _dataModulComputer = new C_DataModulComputer(Program.DataModul);
                        this.c_EmaScheduler.CurrentComputerRow = _dataModulComputer.RegisterComputer(Program.DataModul, true, C_DataModulComputer.SaveModeEnum.None);

                        if (this.c_EmaScheduler.IsScheduler)
                            SetToSchedulingMode(true);
                    }
                    catch (Exception ex)
                    {
                        C_Exception.ShowException(ex);
                    }
                    break;
            }
        }

        /// <summary>
        /// Passes straight through to c_EmaScheduler. ReadEmails reads it to skip the no-account
        /// question while scheduling.
        /// </summary>
        public bool SchedulingMode
        {
            get
            {
                return c_EmaScheduler.SchedulingEnabled;
            }
            set
            {
                c_EmaScheduler.SchedulingEnabled = value;
            }
        }

        /// <summary>
        /// Tile handlers set it before ShowForm. ShowTopHeaderColorLine reads it the next time
        /// OpenFormsText is assigned.
        /// </summary>
        public Color ColorLine
        {
            get { return _colorLine; }
            set { _colorLine = value; }
        }

        /// <summary>
        /// Whenever it returns true it also shows the upgrade message, so callers only have to
        /// return or cancel.
        /// </summary>
        private bool UpgradeIsRunning()
        {
            if (UpgradeInProgress)
                I_MessageBox.Show(TalsaNix.Properties.Resources.UpgradeDBIsRunning,
                    "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            return UpgradeInProgress;
        }

        /// <summary>
        /// Clearing first makes a refill replace the account rows rather than add to them. It
        /// relies on BindData having created _dataModulAccount, and any error is shown rather than
        /// thrown.
        /// </summary>
        public void FillAccounts()
        {
            try
            {
                c_DataSetAccount.Clear();
                _dataModulAccount.Fill(c_DataSetAccount, null);
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }

        #region Property

        /// <summary>
        /// ReadEmails and RunCampaign set it and clear it in their finally blocks. Use IsBusy to
        /// test it when the user should be told why an action is refused.
        /// </summary>
        public FormMain.BusyModeEnum BusyMode
        {
            get { return _busyMode; }
            set { _busyMode = value; }
        }

        #endregion Property

        /// <summary>
        /// A form shown with ShowDialog is not disposed when it closes, so it is disposed here by
        /// hand.
        /// </summary>
        private void SplashForm()
        {
            FormSplash formSpalsh = new FormSplash();
            formSpalsh.ShowDialog();
            formSpalsh.Dispose();
        }

        /// <summary>
        /// Restores the size and position that SaveConfiguration stores when the form closes.
        /// </summary>
        private void LoadConfiguration()
        {
            SettingUtils.LoadSizeAndPostion(this);
        }

        private void SaveConfiguration()
        {
            SettingUtils.SaveSizeAndPostion(this);
        }

        public DataRowView SelectedUserRow
        {
            get { return _selectedUserRow; }
        }

        public string SelectedCampaignGroupId
        {
            get
            {
                return _selectedCampaignGroupId;
            }
            set
            {
                _selectedCampaignGroupId = value;
            }
        }

        public Guid SelectedCampaignGuid
        {
            get { return _selectedCampaignGuid; }
        }

        #region Event Handler

        /// <summary>
        /// FormClosed follows only a FormClosing that was not cancelled, so the layout is saved
        /// only on a real exit.
        /// </summary>
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            SaveConfiguration();
        }

        #endregion Event Handler

        /// <summary>
        /// Each tile first asks I_FormUtils.CheckAvailability, then takes the tile's colour for the
        /// header and opens its section.
        /// </summary>
        private void c_MetroButtonCampaign_Click(object sender, EventArgs e)
        {
            if (I_FormUtils.CheckAvailability())
            {
                this.ColorLine = c_MetroButtonCampaign.BackColor;
                I_FormUtils.ShowForm(formTypeIndex.Campaign);
            }
        }

        private void c_MetroButtonBlockList_Click(object sender, EventArgs e)
        {
            if (I_FormUtils.CheckAvailability())
            {
                this.ColorLine = c_MetroButtonBlockList.BackColor;
                I_FormUtils.ShowForm(formTypeIndex.BlockList);
            }
        }

        private void c_MetroButtonHelp_Click(object sender, EventArgs e)
        {
            ShowWebHelp();
        }

        /// <summary>
        /// Shared by the help tile and the top help button.
        /// </summary>
        private static void ShowWebHelp()
        {
            System.Diagnostics.Process.Start(Properties.Resources.URL_TalsaNixHelpPage);
        }

        /// <summary>
        /// Goes back by closing the topmost inner form, the same call FormMain_FormClosing makes
        /// while inner forms are open.
        /// </summary>
        private void buttonTopBack_Click(object sender, EventArgs e)
        {
            I_FormUtils.CloseActualForm();
        }

        private void c_MetroButtonSettings_Click(object sender, EventArgs e)
        {
            // Null options do not block the settings. Only options whose rights deny editing do.
            if (Program.Options != null && !Program.Options.UserRights.SettingsEditEnabled)
            {
                FormUserRestriction.ShowFormDialog();
                return;
            }

            // Unlike the other tiles, the settings tile opens its section without
            // CheckAvailability.
            this.ColorLine = c_MetroButtonSettings.BackColor;
            I_FormUtils.ShowForm(formTypeIndex.Setting);
        }

        private void c_MetroButtonAddressList_Click(object sender, EventArgs e)
        {
            if (I_FormUtils.CheckAvailability())
            {
                this.ColorLine = c_MetroButtonAddressList.BackColor;
                I_FormUtils.ShowForm(formTypeIndex.Address);
            }
        }

        private void c_MetroButtonStatistics_Click(object sender, EventArgs e)
        {
            if (I_FormUtils.CheckAvailability())
            {
                this.ColorLine = c_MetroButtonStatistics.BackColor;
                I_FormUtils.ShowForm(formTypeIndex.Statistics);
            }
        }

        /// <summary>
        /// The upgrade check comes after the availability check and before ReadEmails, which here
        /// shows both its date dialog and its result dialog.
        /// </summary>
        private void c_MetroButtonCheckEmail_Click(object sender, EventArgs e)
        {
            if (I_FormUtils.CheckAvailability())
            {
                this.ColorLine = c_MetroButtonCheckEmail.BackColor;

                if (UpgradeIsRunning())
                    return;

                ReadEmails(true, true);
            }
        }

        /// <summary>
        /// The checks run in order, and each early return keeps whatever close decision stands at
        /// that point.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Closing is refused while a database upgrade runs, so the upgrade cannot be cut
                // off halfway.
                if (UpgradeIsRunning())
                {
                    e.Cancel = true;
                    return;
                }

                // A Windows shutdown with fewer than two open forms closes at once, with no
                // questions and no backup.
                if (e.CloseReason == CloseReason.WindowsShutDown && I_FormUtils.openFormsOrder.Count < 2)
                {
                    return;
                }

                // When the close question is switched off, as after a failed version check or an
                // update, no backup is made either.
                if (!_questionOnClose)
                    return;

                // While inner forms are open, a close request only closes the topmost form and
                // cancels the exit. During a shutdown it just cancels.
                if (I_FormUtils.openFormsOrder.Count > 0)
                {
                    if (e.CloseReason != CloseReason.WindowsShutDown)
                    {
                        I_FormUtils.CloseActualForm();
                    }

                    e.Cancel = true;
                    return;
                }

                // When ShowAppCloseDialog is off, no question is asked and the code goes straight
                // on to the backup step.
                if (Settings.Default.ShowAppCloseDialog &&
                    I_MessageBox.Show(I_Functions.getResourceString("CloseApplicationDialog"),
                        Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) !=
                    DialogResult.Yes)
                    e.Cancel = true;

                if (!e.Cancel)
                {
                    try
                    {
                        // Backup runs only on a real exit with an open database connection and
                        // backup enabled in the options.
                        if (Program.DataModul != null && Program.Options != null &&
                            Program.Options.AutoBackup.Enabled &&
                            Program.DataModul.DbConnection.State == ConnectionState.Open)
                        {
                            // Starts as Yes, so with the backup question switched off the backup
                            // runs without asking.
                            DialogResult dialogResult = DialogResult.Yes;
                            if (Program.Options.AutoBackup.ShowQuestion)
                                dialogResult = I_MessageBox.Show(Resources.AutoBackup, Resources.Question,
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                            if (dialogResult == DialogResult.Yes)
                            {
                                // The wait window is shown without a modal loop, and DoEvents lets
                                // it paint before the backup call blocks this thread.
                                FormWait wait = new FormWait();

                                wait.labelText.Text = Resources.AutoBackupProgress;

                                try
                                {
                                    try
                                    {
                                        wait.Show();
                                        Application.DoEvents();

                                        // The default backup path applies when no user value is
                                        // stored.
                                        string fileName = C_Functions.GetUserValueString("BackupPath", C_Data.DefaultBackupPath);

                                        // The stored value is a file path. Only its directory is
                                        // passed on, and the file name comes from the pattern with
                                        // its {0} placeholder.
                                        if (fileName != null)
                                            fileName = Path.GetDirectoryName(fileName);

                                        // With DeleteOld on and a BackupLimit of 5, the limit 5 is
                                        // passed. With DeleteOld off, int.MaxValue is passed, and
                                        // no realistic number of backup files reaches it.
                                        C_DataModul.BackupDatabaseAuto(
                                            Program.DataModul.DbConnection,
                                            fileName,
                                            "TalsaNixBackup_{0}.BAK",
                                            Program.Options.AutoBackup.OnePerDay,
                                            Program.Options.AutoBackup.DeleteOld ? Program.Options.AutoBackup.BackupLimit : int.MaxValue);
                                    }
                                    catch
                                    {
                                        throw;
                                    }
                                }
                                finally
                                {
                                    // The wait window is hidden and disposed even when the backup
                                    // throws. The exception is then shown by the outer handler.
                                    wait.Visible = false;
                                    wait.Dispose();
                                }
                            }
                        }
                    }
                    catch (Exception eX)
                    {
                        C_Exception.ShowException(eX);
                    }
                }
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }

        /// <summary>
        /// Like the other AddingNew handlers here, it creates the row itself with DataView.AddNew
        /// and returns it in e.NewObject, so the binding source adds no second row. Both date
        /// columns take the local clock.
        /// </summary>
        private void bindingSourceCampaign_AddingNew(object sender, AddingNewEventArgs e)
        {
            // The list must be a DataView. Otherwise dataView is null and AddNew throws.
            DataView dataView = bindingSourceCampaign.List as DataView;
            DataRowView dataRowView = dataView.AddNew();
            // "N" gives 32 hex digits without hyphens, the form used for every GUID key in this
            // form.
            dataRowView["Camp_GUID"] = Guid.NewGuid().ToString("N");
            dataRowView["Camp_DateCreated"] = DateTime.Now;
            dataRowView["Camp_DateModified"] = DateTime.Now;
            e.NewObject = dataRowView;
            // Moving the position to the new row makes bound editors show it straight away.
            this.bindingSourceCampaign.Position = this.bindingSourceCampaign.List.IndexOf(dataRowView);
        }

        public BindingSource bindingSourceSubscriberList;
        /// <summary>
        /// New address lists get only a new key. All other columns keep their defaults.
        /// </summary>
        private void bindingSourceSubscriberList_AddingNew(object sender, AddingNewEventArgs e)
        {
            DataView dataView = bindingSourceSubscriberList.List as DataView;
            DataRowView dataRowView = dataView.AddNew();
            dataRowView["SubsL_GUID"] = Guid.NewGuid().ToString("N");
            e.NewObject = dataRowView;
            this.bindingSourceSubscriberList.Position = this.bindingSourceSubscriberList.List.IndexOf(dataRowView);
        }

        private void bindingSourceSubscriber_AddingNew(object sender, AddingNewEventArgs e)
        {
            DataView dataView = this.bindingSourceSubscriber.List as DataView;
            DataRowView dataRowView = dataView.AddNew();
            dataRowView["Subs_GUID"] = Guid.NewGuid().ToString("N");
            // A new subscriber starts with a return count of zero rather than DBNull.
            dataRowView["Subs_ReturnCount"] = 0;
            e.NewObject = dataRowView;
            this.bindingSourceSubscriber.Position = this.bindingSourceSubscriber.List.IndexOf(dataRowView);
        }

        /// <summary>
        /// Can be set to swap in another account module. FillAccounts and ReadEmails use whichever
        /// module is set.
        /// </summary>
        public C_DataModulAccount DataModulAccount
        {
            get { return _dataModulAccount; }
            set { _dataModulAccount = value; }
        }

        public C_DataModulCampaign DataModulCampaign
        {
            get { return this._dataModulCampaign; }
        }

        public C_DataModulSubscriber DataModulSubscriber
        {
            get { return this._dataModulSubscriber; }
        }

        public C_DataModulScript DataModulScript
        {
            get { return this._dataModulScript; }
        }

        [Browsable(true)] // Enable for DataBinding
        [Bindable(true)]  // Must include Bindable attribute
        public DataTable TableTemplate
        {
            get { return _tableTemplate; }
            set { _tableTemplate = value; }
        }

        public BindingSource bindingSourceCampaignGroup;

        /// <summary>
        /// New campaign groups get only a new CampG_GUID.
        /// </summary>
        private void bindingSourceCampaignGroup_AddingNew(object sender, AddingNewEventArgs e)
        {
            DataView dataView = this.bindingSourceCampaignGroup.List as DataView;
            DataRowView dataRowView = dataView.AddNew();
            dataRowView["CampG_GUID"] = Guid.NewGuid().ToString("N");
            e.NewObject = dataRowView;
            this.bindingSourceCampaignGroup.Position = this.bindingSourceCampaignGroup.List.IndexOf(dataRowView);
        }

        private void bindingSourceCampaign_CurrentChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Also wired to MaximizedBoundsChanged, MaximumSizeChanged and MinimumSizeChanged, so the
        /// inner form is told of those changes as well as the end of a drag.
        /// </summary>
        private void FormMain_ResizeEnd(object sender, EventArgs e)
        {
            I_FormUtils.ResizeEndActualForm();
        }

        private void bindingSourceAccount_AddingNew(object sender, AddingNewEventArgs e)
        {
            // Same pattern as the other AddingNew handlers, on the Table_Pop list of
            // c_DataSetAccount.
            DataView dataView = this.bindingSourceAccount.List as DataView;
            DataRowView dataRowView = dataView.AddNew();
            dataRowView["Pop_GUID"] = Guid.NewGuid().ToString("N");
            // New accounts default to the INBOX folder, plain-text authentication, a remembered
            // password, and messages kept on the server.
            dataRowView["Pop_Folder"] = "INBOX";
            dataRowView["Pop_FolderFriendly"] = "Inbox";
            dataRowView["Pop_DeleteMessage"] = false;
            dataRowView["Pop_RememberPassword"] = true;
            dataRowView["Pop_AuthenticationMethod"] = "TEXT";
            e.NewObject = dataRowView;
            this.bindingSourceAccount.Position = this.bindingSourceAccount.List.IndexOf(dataRowView);
        }

        /// <summary>
        /// A click on the progress display opens its detail form through I_FormUtils.
        /// </summary>
        private void i_ProgressInfo1_Click(object sender, EventArgs e)
        {
            I_FormUtils.ProgressInfoShowDetailForm();
        }

        private void labelAbout_Click(object sender, EventArgs e)
        {
            I_FormUtils.ShowForm(formTypeIndex.About);
        }

        public bool IsBusy
        {
            get
            {
                // Reading this property has a side effect: it shows a message for the running task
                // each time it is true.
                bool result = BusyMode != BusyModeEnum.None;

                switch (BusyMode)
                {
                    case BusyModeEnum.EmailReader:
                        I_MessageBox.Show(Properties.Resources.ReaderIsRunning);
                        break;
                    case BusyModeEnum.EmailSender:
                        I_MessageBox.Show(Properties.Resources.SenderIsRunning);
                        break;
                }

                return result;
            }
        }

        #region First run check

        /// <summary>
        /// Returns false only when the user chose to open settings instead of reading. A refused
        /// call, a cancelled date dialog or an error that is only shown all return true.
        /// </summary>
        public bool ReadEmails(bool showDateDialog, bool showInfoDialog)
        {
            bool result = true;

            if (!IsBusy)
            {
                // Set before the date dialog, so a second request made while this one pumps
                // messages is refused by IsBusy.
                BusyMode = BusyModeEnum.EmailReader;

                try
                {
                    // Created even when the date dialog is skipped, because the reader takes its
                    // StartDate from it.
                    FormEmailReader formEmailReader = new FormEmailReader();
                    DialogResult dialogResult = DialogResult.OK;

                    if (showDateDialog)
                        dialogResult = formEmailReader.ShowDialog();

                    if (dialogResult == DialogResult.OK)
                    {
                        // Taken before the accounts are refreshed, so the reported time includes
                        // that refresh.
                        DateTime startTime = DateTime.Now;
                        this.ProgressInfo.LabelInfo.Text = TalsaNix.Properties.Resources.EmailReaderProgress;
                        this.ProgressInfo.ProgressBar.Style = ProgressBarStyle.Marquee;
                        this.ProgressInfo.Visible = true;
                        ProgressInfo.BringToFront();

                        //Update accounts every run because of subrights on they can change
                        Program.FormMain.FillAccounts();

                        // With no accounts nothing is read. Outside scheduling mode the user is
                        // offered the POP/IMAP settings, and choosing them makes the method return
                        // false.
                        if (c_DataSetAccount != null
                            && c_DataSetAccount.Tables.Count > 0
                            && c_DataSetAccount.Tables[0].Rows.Count > 0)
                        {
                            // No start call follows construction. The loop below simply waits on
                            // the reader's IsBusy.
                            C_EmailReader reader = new C_EmailReader(Program.FormMain.DataModulAccount.Folders,
                                Program.DataModul, formEmailReader.StartDate, true, true);

                            reader.EmailReadCounter.StartTime = startTime;

                            // Messages are pumped here while the reader works, so the form stays
                            // responsive and this method still returns only after reading is done.
                            while (reader.IsBusy)
                            {
                                System.Windows.Forms.Application.DoEvents();
                            }

                            // The end time is stamped only after the wait loop, so the counter
                            // covers the whole read.
                            reader.EmailReadCounter.EndTime = DateTime.Now;

                            this.ProgressInfo.Visible = false;

                            if (showInfoDialog)
                            {
                                FormEmailReaderInfo formEmailReaderInfo = new FormEmailReaderInfo();
                                formEmailReaderInfo.EmailReaderCounter = reader.EmailReadCounter;
                                formEmailReaderInfo.ShowDialog();
                            }
                        }
                        else
                        {
                            // While scheduling, no question is asked and the method still returns
                            // true.
                            if (!SchedulingMode && I_MessageBox.Show(Properties.Resources.EmailReaderNoAccount, "",
                                   MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            {
                                result = false;
                                I_FormUtils.ShowSettingForm(this, settingGroup.PopImapSetting);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // This error is recognised by its message text matching the resource string.
                    // Any other exception is shown as it is.
                    if (ex.Message == Properties.Resources.WordNoSequence)
                    {
                        if (I_MessageBox.Show(Properties.Resources.WordNoSequence, "", MessageBoxButtons.YesNo,
                            MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            result = false;
                            I_FormUtils.ShowSettingForm(this, settingGroup.WordSetting);
                        }
                    }
                    else
                    {
                        C_Exception.ShowException(ex);
                    }
                }
                finally
                {
                    // Runs on every path inside the guard, a cancelled date dialog included.
                    this.ProgressInfo.Visible = false;
                    BusyMode = BusyModeEnum.None;
                }
            }

            return result;
        }

        /// <summary>
        /// Opens the Word settings, then closes the link form. DoEvents lets the close be processed
        /// before the handler returns.
        /// </summary>
        private void formMessageLink_OnClickLink(object sender, EventArgs e)
        {
            try
            {
                I_FormUtils.ShowSettingForm(this, settingGroup.WordSetting);
                FormMessageLink formMessageLink = sender as FormMessageLink;
                if (formMessageLink != null)
                {
                    formMessageLink.Close();
                    Application.DoEvents();
                }
            }
            catch (Exception eX)
            {
                C_Exception.ShowException(eX);
            }
        }

        #endregion First run check

        /// <summary>
        /// Both script tables are bound here from the settings connection, separately from
        /// BindData.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            DataBindScript();
            DataBindEmbeddedScript();

            if (isDebug)
            {
                // The label is changed only in debug mode and otherwise keeps its designer state.
                labelDebug.Visible = isDebug;
                labelDebug.Text = "Debug: " + debugEmail;
            }
        }

        #region Data Bind Script

        /// <summary>
        /// Binds only while the settings connection is open. A closed connection leaves
        /// _tableScript and _dataModulScript null.
        /// </summary>
        public void DataBindScript()
        {
            try
            {
                if (Program.Options != null && Program.Options.Settings != null &&
                    Program.Options.Settings.DbConnection != null &&
                    Program.Options.Settings.DbConnection.State == ConnectionState.Open)
                {
                    _dataModulScript = new C_DataModulScript(Program.Options.Settings);
                    _tableScript = _dataModulScript.GetScript();
                    this.bindingSourceScript.DataSource = _tableScript;
                    // Sorting by Set_Name orders the bound list by script name.
                    this.bindingSourceScript.Sort = "Set_Name";
                }
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }

        private void bindingSourceScript_AddingNew(object sender, AddingNewEventArgs e)
        {
            DataView dataView = this.bindingSourceScript.List as DataView;
            DataRowView dataRowView = dataView.AddNew();
            dataRowView["Set_GUID"] = Guid.NewGuid().ToString("N");
            // Set_GroupName comes from the script module instance, so DataBindScript must have run
            // first.
            dataRowView["Set_GroupName"] = this._dataModulScript.GroupName;
            dataRowView["Set_Name"] = "New script";
            dataRowView["Set_Value"] = "";
            // typeof(string).ToString() yields "System.String", which is stored as the data type
            // text.
            dataRowView["Set_DataType"] = typeof(string).ToString();
            e.NewObject = dataRowView;
            this.bindingSourceScript.Position = this.bindingSourceScript.List.IndexOf(dataRowView);
        }

        /// <summary>
        /// Returns the count that Update reports, or 0 after showing any error. It relies on
        /// DataBindScript having created the module and the table.
        /// </summary>
        public int SaveScript()
        {
            int resulRecord = 0;
            try
            {
                // EndEdit commits the row being edited in the grid, so Update also writes it.
                this.bindingSourceScript.EndEdit();
                resulRecord = _dataModulScript.Update(_tableScript);
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
            return resulRecord;
        }

        #endregion Data Bind Script

        #region Data Bind Embedded Script

        private void bindingSourceEmbeddedScript_AddingNew(object sender, AddingNewEventArgs e)
        {
            DataView dataView = this.bindingSourceEmbeddedScript.List as DataView;
            DataRowView dataRowView = dataView.AddNew();
            dataRowView["Set_GUID"] = Guid.NewGuid().ToString("N");
            // Unlike the plain scripts, GroupName is read from a static member of the
            // embedded-script module.
            dataRowView["Set_GroupName"] = C_DataModulEmbeddedScript.GroupName;
            // A fresh name from the generator keeps a new row from breaking the unique name
            // constraint.
            dataRowView["Set_Name"] = I_EmbeddedScripts.GetNewEmbeddedScriptName();
            // New rows start with the default code from I_EmbeddedScripts.
            dataRowView["Set_Value"] = I_EmbeddedScripts.csScriptDefaultCode;
            dataRowView["Set_DataType"] = typeof(string).ToString();
            e.NewObject = dataRowView;
            this.bindingSourceEmbeddedScript.Position = this.bindingSourceEmbeddedScript.List.IndexOf(dataRowView);
        }

        public void DataBindEmbeddedScript()
        {
            try
            {
                // Scripts are bound only when the settings connection is open. Otherwise the table
                // stays null.
                if (Program.Options != null && Program.Options.Settings != null &&
                    Program.Options.Settings.DbConnection != null &&
                    Program.Options.Settings.DbConnection.State == ConnectionState.Open)
                {
                    _dataModulEmbeddedScript = new C_DataModulEmbeddedScript(Program.Options.Settings);
                    _tableEmbeddedScript = _dataModulEmbeddedScript.GetScript();
                    this.bindingSourceEmbeddedScript.DataSource = _tableEmbeddedScript;
                    // Sorting by Set_Name orders the bound list by script name.
                    this.bindingSourceEmbeddedScript.Sort = "Set_Name";
                    // The constraint makes names of embedded scripts unique within the table.
                    // Adding it throws if the loaded rows already hold a duplicate name, and that
                    // error is shown by the handler below.
                    UniqueConstraint uc = new UniqueConstraint(new DataColumn[] { _tableEmbeddedScript.Columns["Set_Name"] });
                    _tableEmbeddedScript.Constraints.Add(uc);
                }
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }

        /// <summary>
        /// Same pattern as SaveScript, applied to the embedded-script table and module.
        /// </summary>
        public int SaveEmbeddedScript()
        {
            int resulRecord = 0;
            try
            {
                this.bindingSourceEmbeddedScript.EndEdit();
                // Returns the count that Update reports, or 0 after showing any error. It relies
                // on DataBindEmbeddedScript having created the module and the table.
                resulRecord = _dataModulEmbeddedScript.Update(_tableEmbeddedScript);
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
            return resulRecord;
        }

        #endregion Data Bind Embedded Script

        #region I_Upgrade

        /// <summary>
        /// The equal state, and any result not listed, falls through the switch and does nothing.
        /// FormMain_Shown calls this after the update check.
        /// </summary>
        public void CheckDBVersion()
        {
            // Older data is upgraded in place. Data newer than this client, or a locked database,
            // ends the application without the close question.
            switch (i_UpgradeDB.DBVersionCheck())
            {
                case I_Upgrade.dbVersionState.older:
                    // The upgrade reports through the start, step and stop handlers below, which
                    // InitializeComponent wires to i_UpgradeDB.
                    i_UpgradeDB.DoUpgrade();
                    break;
                case I_Upgrade.dbVersionState.latter:
                    I_MessageBox.Show(TalsaNix.Properties.Resources.UpgradeDBClient,
                        "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    CloseWithoutQuestion();
                    break;
                case I_Upgrade.dbVersionState.locked:
                    I_MessageBox.Show(TalsaNix.Properties.Resources.UpgradeDBLock,
                        "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    CloseWithoutQuestion();
                    break;
            }
        }

        private void i_UpgradeDB_OnStartUpgrade()
        {
            this.ProgressInfo.LabelInfo.Text = TalsaNix.Properties.Resources.UpgradeDBIsRunning;
            this.ProgressInfo.ProgressBar.Style = ProgressBarStyle.Continuous;
            // With Maximum at 100, the percentage from each step is used as the bar value
            // unchanged.
            this.ProgressInfo.ProgressBar.Maximum = 100;
            this.ProgressInfo.Visible = true;
            ProgressInfo.BringToFront();
            // Set last, so closing and mail reading are blocked only once the progress display is
            // ready.
            UpgradeInProgress = true;
        }

        private void i_UpgradeDB_OnStepUpgrade(int progressPercentage)
        {
            // ProgressBar throws ArgumentOutOfRangeException for a value outside 0 to 100 here.
            this.ProgressInfo.ProgressBar.Value = progressPercentage;
        }

        /// <summary>
        /// Returns focus to the main form, restores the reader's label text for later progress use,
        /// and hides the bar before any error is shown.
        /// </summary>
        private void i_UpgradeDB_OnStopUpgrade(string updateResult)
        {
            this.Focus();
            this.ProgressInfo.LabelInfo.Text = TalsaNix.Properties.Resources.EmailReaderProgress;
            this.ProgressInfo.Visible = false;
            // Cleared before the error messages, so closing and mail reading are allowed again
            // while those messages are on screen.
            this.UpgradeInProgress = false;

            // An empty result means success. Any other text is shown as an error and marks the
            // start state as a bad upgrade.
            if (!String.IsNullOrEmpty(updateResult))
            {
                UpgradeException ex = new UpgradeException(updateResult);
                C_Exception.ShowException(ex);
                I_MessageBox.Show(TalsaNix.Properties.Resources.UpgradeDBFailure);
                Program.AfterStartStateActual = Program.AfterStartState.BadUpgradeDatabase;
            }
        }

        /// <summary>
        /// CheckDBVersion uses this when the database is newer than the client or locked.
        /// </summary>
        private void CloseWithoutQuestion()
        {
            // Clearing the flag first makes FormClosing skip the open-forms check, the close
            // dialog and the backup.
            _questionOnClose = false;
            Close();
        }

        #endregion I_Upgrade

        #region Bid Data User

        /// <summary>
        /// Unlike SaveScript, this method shows no error itself. The catch rethrows to the caller.
        /// </summary>
        public int SaveUser()
        {
            int resulRecord = 0;
            try
            {
                resulRecord = C_DataModulUser.Update(c_DataSetUser);
            }
            catch
            {
                throw;
            }
            return resulRecord;
        }

        /// <summary>
        /// Keeps _selectedUserRow in step with the user list. It is null when no row is current.
        /// </summary>
        private void bindingSourceUser_PositionChanged(object sender, EventArgs e)
        {
            try
            {
                if (bindingSourceUser.Current != null)
                {
                    _selectedUserRow = bindingSourceUser.Current as DataRowView;
                }
                else
                {
                    _selectedUserRow = null;
                }
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }

        private void bindingSourceUser_AddingNew(object sender, AddingNewEventArgs e)
        {
            DataView dataView = this.bindingSourceUser.List as DataView;
            DataRowView dataRowView = dataView.AddNew();
            // New users start active and without admin rights.
            dataRowView["User_GUID"] = Guid.NewGuid().ToString("N");
            dataRowView["User_Active"] = true;
            dataRowView["User_Admin"] = false;
            e.NewObject = dataRowView;
            this.bindingSourceUser.Position = this.bindingSourceUser.List.IndexOf(dataRowView);
        }

        #endregion Bid Data User

        /// <summary>
        /// GuidFromObject turns the stored key into a Guid.
        /// </summary>
        private void bindingSourceCampaignView_CurrentChanged(object sender, EventArgs e)
        {
            try
            {
                DataRowView dataRowView = this.bindingSourceCampaignView.Current as DataRowView;
                if (dataRowView != null && dataRowView["Camp_GUID"] != DBNull.Value)
                {
                    _selectedCampaignGuid = Global_FunLib.GuidFromObject(dataRowView["Camp_GUID"]);
                }
                else
                {
                    _selectedCampaignGuid = Guid.Empty;
                }
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }

        private void i_UpgradeDB_OnStopUpgrade()
        {

        }

        /// <summary>
        /// Timed event of c_SchedulerSend. It only shows the current time in a message box.
        /// </summary>
        private void c_SchedulerSend_OnSchedule(object sender, System.EventArgs e)
        {
            I_MessageBox.Show("Scheduler " + DateTime.Now.ToString());
        }

        /// <summary>
        /// Double-clicking the tray icon leaves scheduling mode, the same as the tray menu item.
        /// </summary>
        private void notifyIconEma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            SetToNormalMode();
        }

        private void SetToNormalMode()
        {
            try
            {
                 // Switching back clears the scheduling flag for this computer and removes the
                 // start-up entry. Any error is ignored, and the wait window is hidden in every
                 // case.
                 _dataModulComputer.RegisterComputer(Program.DataModul, false, C_DataModulComputer.SaveModeEnum.DisableScheduling);

                C_Functions.SetWindowsStartUp(false);
                // Undoes SetToSchedulingMode in reverse: the window shows again, the tray icon
                // hides and the scheduling flag clears.
                Program.FormMain.Visible = true;
                this.notifyIconEma.Visible = false;
                SchedulingMode = false;
            }
            catch { }
            finally
            {
                Program.FormWait.Visible = false;
            }
        }

        /// <summary>
        /// The tile passes false, so SetToSchedulingMode asks for confirmation first.
        /// </summary>
        private void c_MetroButtonScheduler_Click(object sender, EventArgs e)
        {
            if (I_FormUtils.CheckAvailability())
            {
                this.ColorLine = c_MetroButtonScheduler.BackColor;
                SetToSchedulingMode(false);
            }
        }

        private void SetToSchedulingMode(bool autostart)
        {
            try
            {
                // An autostart switches to scheduling mode without asking. A click asks the user
                // first.
                if (autostart || I_MessageBox.Show(TalsaNix.Properties.Resources.SchedulingModeConfirm,
                   TalsaNix.Properties.Resources.WarningTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // Saving with EnableScheduling comes first. If it throws, the window stays
                    // visible and the error is shown.
                    _dataModulComputer.RegisterComputer(Program.DataModul, false, C_DataModulComputer.SaveModeEnum.EnableScheduling);

                    // Scheduling mode also registers the application to start with Windows. The
                    // main window is hidden and only the tray icon is left.
                    C_Functions.SetWindowsStartUp(true);
                    SchedulingMode = true;
                    this.notifyIconEma.Visible = true;
                    this.Visible = false;
                    // The balloon tip is asked to show for 1000 ms.
                    this.notifyIconEma.ShowBalloonTip(1000);
                    // The list of scheduled tasks is turned on as the window hides.
                    c_EmaScheduler.ShowScheduledTasks = true;
                }
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }

        private void contextMenuStripNotifyIcon_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void setToNormalModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetToNormalMode();
        }


        private void FormMain_Shown(object sender, EventArgs e)
        {
            try
            {
                // A scheduler computer stays hidden from the first show. Update and version checks
                // still run afterwards.
                if (Program.FormMain.c_EmaScheduler.IsScheduler)
                {
                    this.Visible = false;
                }
            }
            catch { }

            // The update check runs before the database version check when the form is first
            // shown.
            this.c_UpdateProgram.AutoUpdate(true);
            CheckDBVersion();
        }

        /// <summary>
        /// Loads a private copy of the campaign row, prepares its embedded scripts, shows the start
        /// dialog in normal mode, checks rights, builds a C_RunCampaign with a block size, applies
        /// the daily quota for Free and Trial, optionally reads mail, then sends and stamps the
        /// last-run time.
        /// </summary>
        public void RunCampaign(C_RunCampaign.RunCampaignModeEnum runCampaignMode, Guid campaignGuid)
        {
            // IsBusy shows a message when the reader or sender is running, so a refused run is
            // reported to the user rather than dropped silently.
            if (!Program.FormMain.IsBusy)
            {
                try
                {
                    // The cursor is set back in the finally block.
                    this.Cursor = Cursors.WaitCursor;
                    // Options are reloaded on every run, so rights, SMTP settings and the test
                    // address changed elsewhere take effect without a restart.
                    Program.Options.LoadOptions();
                    _runCampaignMode = runCampaignMode;
                    // A new running window for this run, with its cancel button wired to the run
                    // object created below.
                    _formCampaignRunning = new FormCampaignRunning();
                    _formCampaignRunning.OnCancelClick += new EventHandler(_formCampaignRunning_OnCancelClick);
                    // The GUID is formatted with "N", the same form the AddingNew handlers write,
                    // so the key matches the stored text.
                    string sql = "Select * From Table_Campaign Where Camp_Guid = '" + campaignGuid.ToString("N") + "'";
                    DataTable tabCampaign = new DataTable("Table_Campaign");
                    tabCampaign = Program.DataModul.Fill(tabCampaign, sql, null, 0, int.MaxValue);
                    // This local bindingSourceCampaign hides the field of the same name, so the
                    // form's shared campaign binding is left untouched.
                    System.Windows.Forms.BindingSource bindingSourceCampaign = new System.Windows.Forms.BindingSource(tabCampaign, null);
                    DataView dataView = bindingSourceCampaign.List as DataView;

                    if (dataView != null)
                    {
                        // Rows of this private copy can be added or deleted only with campaign
                        // edit rights. The copy is written back after the run.
                        dataView.AllowDelete = Program.Options.UserRights.CampaignEditEnabled;
                        dataView.AllowNew = Program.Options.UserRights.CampaignEditEnabled;
                    }

                    if (tabCampaign != null && tabCampaign.Rows.Count > 0)
                    {
                        // The first row of the private copy, which is the campaign matched by
                        // GUID.
                        DataRowView dataRowView = bindingSourceCampaign.Current as DataRowView;
                        System.Collections.Generic.List<Exception> listEx = null;
                        // Script names are taken from the campaign's Camp_Scripts text.
                        System.Collections.Generic.List<String> listEmbeddedScripts =
                            I_EmbeddedScripts.GetListOfEmbeddedScriptsInString(dataRowView["Camp_Scripts"].ToString());

                        listEx = I_EmbeddedScripts.EmbeddedScriptsPrepare(listEmbeddedScripts, Program.FormMain.TableEmbeddedScript);

                        // Only the first preparation error is shown. Any error stops the run
                        // before a dialog opens or anything is sent.
                        if (listEx.Count > 0)
                        {
                            I_MessageBox.Show(listEx[0].Message,
                                TalsaNix.Properties.Resources.ErrorDialogTitle,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                            return;
                        }

                        if (dataRowView != null)
                        {
                            DialogResult dialogResult = DialogResult.OK;
                            bool readEmails = true;
                            // The start dialog works on the private binding source, so its edits
                            // go into the copy that is written back after sending.
                            FormCampaignStart formCampaignStart = new FormCampaignStart(bindingSourceCampaign);

                            // Only a normal run shows the start dialog. A scheduled run keeps
                            // dialogResult at OK and readEmails at true, so it sends for real and
                            // reads mail first.
                            if (runCampaignMode == C_RunCampaign.RunCampaignModeEnum.Normal)
                            {
                                dialogResult = formCampaignStart.ShowDialog();

                                if (dialogResult == DialogResult.OK)
                                {
                                    readEmails = formCampaignStart.checkBoxCheckAddresses.Checked;
                                }
                                else
                                {
                                    readEmails = false;
                                }
                            }

                            // The single & is a non-short-circuit OR, so both comparisons are
                            // evaluated. Either result continues.
                            if (dialogResult == DialogResult.OK | dialogResult == DialogResult.Yes)
                            {
                                // Sending rights are checked only for a real send. A test send
                                // with the Yes result is allowed without them.
                                if (dialogResult == DialogResult.OK && !Program.Options.UserRights.CampaignSendingEnabled)
                                {
                                    FormUserRestriction.ShowFormDialog();
                                    return;
                                }

                                // A new run object each time, so the handler attached below
                                // belongs to this run only.
                                runCampaign = new C_RunCampaign(Program.DataModul, Program.Options.SmtpOptions);
                                runCampaign.OnSentMessage +=
                                    new C_RunCampaign.SentMessageDelegate(runCampaign_OnSentMessage);
                                // The global test address from the options is the starting value.
                                // The branches below clear or replace it.
                                runCampaign.TestEmail = Program.Options.TestEmailAddress;
                                // Int32.MaxValue stands for "no block limit" until the start
                                // dialog, test maximum or licence quota narrows it.
                                int blockSize = Int32.MaxValue;

                                // OK is a real send, so the test address is cleared. Any other
                                // accepted result keeps a test address and is capped by the test
                                // maximum.
                                if (dialogResult == DialogResult.OK)
                                {
                                    runCampaign.TestEmail = null;

                                    // A block size of zero in the dialog means "no limit", so the
                                    // MaxValue default is kept.
                                    if (formCampaignStart.numericUpDownBlockSize.Value > 0)
                                    {
                                        blockSize = (int)formCampaignStart.numericUpDownBlockSize.Value;
                                    }
                                }
                                else
                                {
                                    if (runCampaignMode == C_RunCampaign.RunCampaignModeEnum.Normal)
                                    {
                                        blockSize = (int)formCampaignStart.numericUpDownTestMaximum.Value;
                                    }

                                    // The campaign's own test address, when set, overrides the
                                    // global one from the options.
                                    if (dataRowView["Camp_TestEmail"] != System.DBNull.Value)
                                    {
                                        runCampaign.TestEmail = dataRowView["Camp_TestEmail"].ToString();
                                    }
                                }

                                // Editions other than Trial and Free skip the quota and keep the
                                // block size worked out above.
                                switch (C_Data.ApplicationType)
                                {
                                    case C_Data.ApplicationTypeEnum.Trial:
                                    case C_Data.ApplicationTypeEnum.Free:
                                        try
                                        {
                                            // This branch runs for OK from the start dialog and
                                            // for scheduled runs. Only the Yes (test) result skips
                                            // the daily quota.
                                            if (dialogResult != DialogResult.Yes) // Test campaign is for free on pro trial
                                            {
                                                blockSize = 1;
                                                // The day boundary is the local date as a yyyyMMdd
                                                // literal, so only messages of type 'F' sent since
                                                // local midnight count against today's quota.
                                                sql = string.Format("Select Count(SentM_Id) From Table_SentMessage Where SentM_SentType='F' AND Cast(SentM_Time as Date) = '{0}'",
                                                    DateTime.Now.Date.ToString("yyyyMMdd"));
                                                DbCommand dbCommand = C_DataModul.CreateDbCommand(sql, Program.DataModul.DbConnection);
                                                // Both 32-bit and 64-bit results are accepted as the
                                                // count.
                                                var o = dbCommand.ExecuteScalar();
                                                long messagesCountOnDay = Int64.MaxValue;

                                                if (o != null)
                                                {
                                                    if (o is Int64) messagesCountOnDay = (Int64)o;
                                                    if (o is Int32) messagesCountOnDay = (Int32)o;
                                                }

                                                // Remaining quota for today. If the limit were 100
                                                // and 40 'F' messages were already sent today,
                                                // blockSize becomes 60.
                                                blockSize = C_Data.C_Limitations.MaxEmailsPerDay - (int)messagesCountOnDay;

                                                // Zero or less means today's quota is used up. The
                                                // user is told, and nothing is read or sent.
                                                if (blockSize <= 0)
                                                {
                                                    FormLimitations.ShowFormDialog(Program.FormMain, TalsaNix.Properties.Resources.FreewareLimitExceed);
                                                    return;
                                                }

                                                if (runCampaignMode == C_RunCampaign.RunCampaignModeEnum.Normal)
                                                {
                                                    try
                                                    {
                                                        // FreeLimit is formatted with the remaining quota. A
                                                        // failure to show it is ignored, so the run goes on.
                                                        FormLimitations.ShowFormDialog(Program.FormMain,
                                                            String.Format(TalsaNix.Properties.Resources.FreeLimit, blockSize));
                                                    }
                                                    catch
                                                    {
                                                    }
                                                }

                                                // The user's own block size may only narrow the
                                                // remaining quota, never widen it. For example, a
                                                // quota of 60 with a block size of 25 sends 25,
                                                // while a block size of 80 still sends 60.
                                                if (dialogResult == DialogResult.OK &&
                                                    formCampaignStart.numericUpDownBlockSize.Value > 0 && formCampaignStart.numericUpDownBlockSize.Value < blockSize)
                                                {
                                                    blockSize = (int)formCampaignStart.numericUpDownBlockSize.Value;
                                                }
                                            }
                                        }
                                        catch
                                        {
                                            // Any failure while working out the quota falls back
                                            // to sending a single message rather than an unlimited
                                            // block.
                                            blockSize = 1;
                                        }
                                        break;
                                }

                                // Stays true when no mail is read, so the send goes ahead.
                                bool result = true;

                                // Reading mail before sending lets returned addresses be handled
                                // first. A normal run shows the date dialog, a scheduled run does
                                // not, and the info dialog is never shown here.
                                if (readEmails)
                                    result = Program.FormMain.ReadEmails(runCampaignMode == C_RunCampaign.RunCampaignModeEnum.Normal, false);

                                // ReadEmails returns false when the user chose to open settings
                                // instead. The campaign is then abandoned.
                                if (!result) //Cancel campaign form read email
                                    return;

                                // BusyMode is set only after reading mail, because ReadEmails
                                // itself refuses to run while any busy mode is set.
                                Program.FormMain.BusyMode = FormMain.BusyModeEnum.EmailSender;
                                Program.FormMain.ProgressInfo.LabelInfo.Text = TalsaNix.Properties.Resources.EmailSenderProgress;
                                // Blocks style shows counted progress, in place of the marquee
                                // used while reading mail.
                                Program.FormMain.ProgressInfo.ProgressBar.Style = ProgressBarStyle.Blocks;
                                Program.FormMain.ProgressInfo.Visible = true;
                                ProgressInfo.BringToFront();
                                // Progress for this call comes back through
                                // runCampaign_OnSentMessage.
                                runCampaign.Run(campaignGuid, true, blockSize);
                                // The last-run stamp uses the server clock, not the local one, and
                                // is saved only when Run returns without an exception.
                                dataRowView["Camp_DateLastRun"] = Program.DataModul.GetServerTime();
                                bindingSourceCampaign.EndEdit();
                                // Writes the private campaign copy, with its new last-run time,
                                // back to the database.
                                Program.DataModul.Update(tabCampaign);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    C_Exception.ShowException(ex);
                }
                finally
                {
                    // This always runs, so the busy mode is reset and the progress bar hidden even
                    // when the run returns early or fails.
                    Program.FormMain.ProgressInfo.Visible = false;
                    // The default cursor comes back on every path, early returns included.
                    this.Cursor = Cursors.Default;
                    Program.FormMain.BusyMode = FormMain.BusyModeEnum.None;
                }
            }
        }

        /// <summary>
        /// Does nothing until a run has been created. After that it asks the latest run to cancel.
        /// </summary>
        private void _formCampaignRunning_OnCancelClick(object sender, EventArgs e)
        {
            if (runCampaign != null)
            {
                runCampaign.CancelAsyn();
            }
        }

        private void readEmail_OnHeaderData(C_Email.EmailMessageEventArgs args)
        {
        }

        /// <summary>
        /// Drives both the header progress bar and the running window from each event, then decides
        /// whether the run has ended. Any exception is swallowed, so a display error does not reach
        /// the sender.
        /// </summary>
        private void runCampaign_OnSentMessage(object sender, C_RunCampaign.C_SentMessageEventArg arg)
        {

            try
            {
                // Maximum is set before Value, so the new position is not checked against an old,
                // smaller maximum.
                Program.FormMain.ProgressInfo.ProgressBar.Maximum = arg.RecordsCount;
                // With RecordsCount at 50 and RecordsPosition at 20, the bar shows 20 of 50.
                Program.FormMain.ProgressInfo.ProgressBar.Value = arg.RecordsPosition;
                Program.FormMain.ProgressInfo.ProgressBar.Update();

                // The running window is updated only on Start and Sent events, and only while
                // _showSendingReport is set.
                if ((arg.EventType == C_RunCampaign.SendEventType.Sent ||
                    arg.EventType == C_RunCampaign.SendEventType.Start) && _showSendingReport)
                {
                    _formCampaignRunning.progressBar.Maximum = arg.RecordsCount;
                    _formCampaignRunning.progressBar.Value = arg.RecordsPosition;
                    _formCampaignRunning.labelMessagesCount.Text = arg.RecordsCount.ToString();
                    _formCampaignRunning.labelSentCount.Text = arg.RecordsPosition.ToString();
                    _formCampaignRunning.labelDuplicated.Text = arg.RunCampaignCount.Duplicate.ToString();
                    _formCampaignRunning.labelErrorCount.Text = arg.RunCampaignCount.ErrorCount.ToString();

                    if (!_formCampaignRunning.Visible)
                    {
                        _formCampaignRunning.StartPosition = FormStartPosition.CenterParent;
                        _formCampaignRunning.Show(this);
                        _formCampaignRunning.Update();
                    }
                }

                // A Sent event ends the run only when nothing is still queued and every record has
                // been handled, or the run was cancelled.
                if (arg.EventType == C_RunCampaign.SendEventType.Sent &&
                    arg.EnquedCount <= 0 && (arg.RecordsCount <= arg.RecordsPosition || arg.Cancel))
                {
                    // 50 records at position 50 with nothing queued ends the run. Position 48 ends
                    // it only when Cancel is set and the queue is empty.
                    SendingFinished(arg);
                }

                // LastMessageSent and Abort end the run on their own, so SendingFinished can be
                // called again after the Sent condition above has already fired.
                if (arg.EventType == C_RunCampaign.SendEventType.LastMessageSent ||
                    arg.EventType == C_RunCampaign.SendEventType.Abort)
                {
                    SendingFinished(arg);
                }
            }
            catch { }
        }

        /// <summary>
        /// Ends the display side of a run. It hides the running window, then either reports an
        /// empty run or fills in and places the sending report.
        /// </summary>
        private void SendingFinished(C_RunCampaign.C_SentMessageEventArg arg)
        {
            FormMain mainForm = this;
            // The running window is hidden before the report is shown, so the two never appear
            // together.
            _formCampaignRunning.Visible = false;

            // A run with no records shows a message only in normal mode. A scheduled run finishes
            // silently.
            if (arg.RecordsCount <= 0)
            {
                if (_runCampaignMode == C_RunCampaign.RunCampaignModeEnum.Normal)
                {
                    I_MessageBox.Show(Properties.Resources.NoMessages, Properties.Resources.Information,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                // The report form is reused while it lives and is rebuilt only after it has been
                // disposed.
                if (formSendingReport == null || formSendingReport.IsDisposed)
                    formSendingReport = new FormSendingReport();

                formSendingReport.labelMessagesCount.Text = arg.RecordsCount.ToString();
                formSendingReport.labelSentCount.Text = arg.RecordsPosition.ToString();
                formSendingReport.labelErrorCount.Text = arg.RunCampaignCount.ErrorCount.ToString();
                // TopMost keeps the report above other windows once it is shown.
                formSendingReport.TopMost = true;
                // Centres the report on the main form. For a form 800 wide at Left 100 and a
                // report 300 wide, Left = 100 + 400 - 150 = 350.
                formSendingReport.Left = mainForm.Left + (mainForm.Width / 2) - (formSendingReport.Width / 2);
                // Vertical centring uses the same formula as the horizontal one, with Height in
                // place of Width.
                formSendingReport.Top = mainForm.Top + (mainForm.Height / 2) - (formSendingReport.Height / 2);
                // In scheduled mode the report is filled but stays hidden.
                formSendingReport.Visible = _runCampaignMode == C_RunCampaign.RunCampaignModeEnum.Normal;
            }
        }

        /// <summary>
        /// RunCampaign returns only when the campaign has finished, so the task is ended after the
        /// run, including a refused or failed run.
        /// </summary>
        private void c_EmaScheduler_OnScheduledTime(object sender, C_EmaScheduler.C_ScheduledArgs args)
        {
            // Scheduled mode skips the start dialog and reads mail without the date dialog before
            // sending.
            Program.FormMain.RunCampaign(C_RunCampaign.RunCampaignModeEnum.Scheduled, args.ScheduledItem.CampaignGuid);
            args.EmaScheduler.EndTask(Program.DataModul, args.ScheduledItem);
        }

        /// <summary>
        /// Flips the scheduler's task list between shown and hidden.
        /// </summary>
        private void showHideScheduledCampaignsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            c_EmaScheduler.ShowScheduledTasks = !c_EmaScheduler.ShowScheduledTasks;
        }

        /// <summary>
        /// Goes through FormMain_FormClosing, so the usual questions and the backup apply.
        /// </summary>
        private void closeTalsaNixToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void buttonTopHelp_Click_1(object sender, EventArgs e)
        {
            ShowWebHelp();
        }

        private void panelTopButtons_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panelTopHeader_Paint(object sender, PaintEventArgs e)
        {

        }

        private void FormMain_KeyDown(object sender, KeyEventArgs e)
        {
            // The analyser opens on Ctrl+A pressed directly after Ctrl+E. The last key is kept for
            // the next press.
            if (e.Control & e.KeyCode == Keys.A)
                if (_lastKey != null && _lastKey.Control & _lastKey.KeyCode == Keys.E)
                {
                    FormEmailAnalyser formEmailAnalyser = new FormEmailAnalyser();
                    formEmailAnalyser.ShowDialog();
                }

            // Any key pressed in between replaces _lastKey and breaks the sequence. After Ctrl+E
            // and then Ctrl+A, a second Ctrl+A does not reopen the analyser, because _lastKey is
            // now Ctrl+A.
            _lastKey = e;
        }

        /// <summary>
        /// Clearing the flag before Close lets the updater end the application without the close
        /// question or the backup.
        /// </summary>
        private void c_UpdateProgram_OnExitApplication(object sender, System.EventArgs e)
        {
            try
            {
                _questionOnClose = false;
                Close();
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }

        /// <summary>
        /// A required update runs the same automatic update as FormMain_Shown.
        /// </summary>
        private void c_UpdateProgram_OnUpdateRequired(object sender, EventArgs e)
        {
            c_UpdateProgram.AutoUpdate(true);
        }

        #region Right panel
        /// <summary>
        /// Errors starting the contact page are ignored.
        /// </summary>
        private void linkLabelContact_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(Properties.Resources.UrlContact);
            }
            catch { }
        }

        /// <summary>
        /// Lup calls this after setting the edition, so the application name label shows the new
        /// type.
        /// </summary>
        public void ShowLicense(C_AppInfo.TStatValue statValue)
        {
            try
            {
                // Hidden first, so the detail panel stays visible only for a stat value that
                // carries a licence number.
                this.panelLicenceDetail.Visible = false;
                this.labelApplicationName.Text = Application.ProductName + " - " + C_Data.ApplicationType;

                if (statValue != null)
                {
                    this.labelVersion.Text = statValue.ApplicationVersion.ToString();
                    this.labelLicenseType.Text = statValue.Name;

                    // The licence detail panel shows only when a licence number is set. It also
                    // hides the purchase link.
                    if (!String.IsNullOrEmpty(statValue.Lic))
                    {
                        this.labelLicense.Text = statValue.Lic;
                        if (statValue.LicenseOwner != null)
                            this.labelLicenseOwner.Text = statValue.LicenseOwner.Trim(new char[] { ',', ' ' });

                        this.panelLicenceDetail.Visible = true;
                        this.linkLabelPurchase.Visible = false;
                    }

                    this.panelLicense.Visible = true;
                }
                else
                {
                    this.panelLicense.Visible = false;
                }

                // The current-user labels are shown only in the Enterprise editions.
                switch (C_Data.ApplicationType)
                {
                    case C_Data.ApplicationTypeEnum.Enterprise:
                    case C_Data.ApplicationTypeEnum.EnterpriseWeb:
                        this.labelCurrentUserDesc.Visible = true;
                        this.labelCurrentUser.Visible = true;
                        break;
                    default:
                        this.labelCurrentUser.Visible = false;
                        this.labelCurrentUserDesc.Visible = false;
                        break;
                }
            }
            catch
            {
            }
        }

        #endregion Right panel

        /// <summary>
        /// The order link carries the two-letter language code of the current culture, such as
        /// "en".
        /// </summary>
        public void LoadModule()
        {
            // The codes listed match those mapped to editions in Lup.
            _usLibClientPublic = new C_UsLib.C_UsLibClientPublic(this as I_Form, "EMT,EMP,EMPW,EMN,EMNW",
                string.Format("http://www.vendor.example/?Command=Order&AppCode=EM&Lang={0}",
                System.Threading.Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName));
        }

        /// <summary>
        /// Same action as panelLicense_Click: the header takes the settings tile's colour and the
        /// licence settings open.
        /// </summary>
        private void linkLabelAboutLicense_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                this.ColorLine = c_MetroButtonSettings.BackColor;
                I_FormUtils.ShowSettingForm(this, settingGroup.Licence);
            }
            catch (Exception exe)
            {
                C_Exception.ShowException(exe);
            }
        }

        private void flowLayoutPanelMetro_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Shows a hand cursor while the mouse is over the licence panel. MouseLeave below sets it
        /// back to the arrow.
        /// </summary>
        private void panelLicense_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void panelLicense_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }

        private void panelLicense_Click(object sender, EventArgs e)
        {
            try
            {
                this.ColorLine = c_MetroButtonSettings.BackColor;
                I_FormUtils.ShowSettingForm(this, settingGroup.Licence);
            }
            catch (Exception exe)
            {
                C_Exception.ShowException(exe);
            }
        }

        private void labelLicenceNumber_Click(object sender, EventArgs e)
        {

        }

        private void labelLicenceOwner_Click(object sender, EventArgs e)
        {

        }

        private void labelCurrentUser_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Errors starting the purchase page are ignored.
        /// </summary>
        private void linkLabelPurchase_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(Properties.Resources.UrlPurchase);
            }
            catch { }
        }

        private void labelTypeOfLicence_Click(object sender, EventArgs e)
        {

        }

        private void labelCurrentUserDesc_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns null when formatting throws, for example when the resource format text is
        /// malformed.
        /// </summary>
        public static String CreateCampaignName()
        {
            String result = null;

            try
            {
                // The time stamp, such as 240315143005, is built to the second, so names made
                // within the same second are the same.
                result = String.Format(Resources.CampaigNameFormat, DateTime.Now.ToString("yyMMddHHmmss"));
            }
            catch { }

            return result;
        }

        private void c_MetroButtonCampaign_SizeChanged(object sender, EventArgs e)
        {
            C_MetroButton button = sender as C_MetroButton;
        }

        private void FormMain_VisibleChanged(object sender, EventArgs e)
        {
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds the non-visual components created in InitializeComponent. Dispose disposes it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonTopBack;
        private System.Windows.Forms.Panel panelTopHeader;
        public System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelMetro;
        private UsLibMetro.C_MetroButton c_MetroButtonCampaign;
        private UsLibMetro.C_MetroButton c_MetroButtonAddressList;
        private UsLibMetro.C_MetroButton c_MetroButtonBlockList;
        private UsLibMetro.C_MetroButton c_MetroButtonStatistics;
        private UsLibMetro.C_MetroButton c_MetroButtonSettings;
        private UsLibMetro.C_MetroButton c_MetroButtonCheckEmail;
        private UsLibMetro.C_MetroButton c_MetroButtonHelp;
        private System.Windows.Forms.Button buttonTopCampaign;
        private System.Windows.Forms.Button buttonTopBlockList;
        private System.Windows.Forms.Button buttonTopStatistics;
        private System.Windows.Forms.Button buttonTopAddressList;
        private System.Windows.Forms.Label labelOpenAgend;
        public C_DataSetSubscriberList c_DataSetSubscriberList;
        public C_DataSetSubscriber c_DataSetSubscriber;
        public C_DataSetCampaignGroup c_DataSetCampaignGroup;
        public System.Windows.Forms.BindingSource bindingSourceCampaignSubscriberList;
        private UsLibMetro.C_MetroButton c_MetroButtonScheduler;
        public C_DataSetBlockList c_DataSetBlockList;
        public System.Windows.Forms.BindingSource bindingSourceBlockList;
        public System.Windows.Forms.BindingSource bindingSourceUser;
        public C_DataSetUser c_DataSetUser;
        public C_DataSetAccount c_DataSetAccount;
        public System.Windows.Forms.BindingSource bindingSourceAccount;
        private System.Windows.Forms.Panel panelTopButtons;
        /// <summary>
        /// Reading mail, sending and the upgrade all reuse this one progress display, and each sets
        /// its label and bar style first.
        /// </summary>
        public I_ProgressInfo ProgressInfo;
        /// <summary>
        /// Wired to the start, step and stop upgrade handlers above.
        /// </summary>
        private I_Upgrade i_UpgradeDB;
        private System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.BindingSource bindingSourceScript;
        public System.Windows.Forms.BindingSource bindingSourceCampaignView;
        public C_DataSetCampaignView c_DataSetCampaignView;
        private C_Scheduler c_SchedulerSend;
        private System.Windows.Forms.NotifyIcon notifyIconEma;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripNotifyIcon;
        private System.Windows.Forms.ToolStripMenuItem setToNormalModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showHideScheduledCampaignsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeTalsaNixToolStripMenuItem;
        public System.Windows.Forms.BindingSource bindingSourceTemplates;
        public C_DataSetTemplate c_DataSetTemplate;
        private System.Windows.Forms.Button buttonTopHelp;
        private System.Windows.Forms.Panel panelTopCampaignLeft;
        private System.Windows.Forms.Panel panelTopAddressListLeft;
        private System.Windows.Forms.Panel panelTopStatisticsLeft;
        private System.Windows.Forms.Panel panelTopBlockListLeft;
        /// <summary>
        /// Lup replaces the designer interval with a random one before enabling the timer.
        /// </summary>
        private System.Windows.Forms.Timer timerAdwords;
        /// <summary>
        /// Its exit and update-required events lead to c_UpdateProgram_OnExitApplication and
        /// c_UpdateProgram_OnUpdateRequired.
        /// </summary>
        public C_UsLibPublic.C_UpdateProgram c_UpdateProgram;
        private System.Windows.Forms.LinkLabel linkLabelContact;
        private System.Windows.Forms.Panel panelLicense;
        private System.Windows.Forms.Label labelLicenseType;
        private System.Windows.Forms.Label labelTypeOfLicence;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Label labelProgramVersion;
        private System.Windows.Forms.Label labelApplicationName;
        private System.Windows.Forms.Label labelApplication;
        private System.Windows.Forms.LinkLabel linkLabelAboutLicense;
        private System.Windows.Forms.Panel panelLicenceDetail;
        private System.Windows.Forms.LinkLabel linkLabelPurchase;
        private System.Windows.Forms.Label labelLicense;
        private System.Windows.Forms.Label labelLicenseOwner;
        private System.Windows.Forms.Label labelLicenceNumber;
        private System.Windows.Forms.Label labelLicenceOwner;
        private System.Windows.Forms.Panel panelBottom;
        public System.Windows.Forms.Label labelCurrentUserDesc;
        public System.Windows.Forms.Label labelCurrentUser;
        /// <summary>
        /// Public, so FormMain_Shown can read IsScheduler through Program.FormMain.
        /// </summary>
        public C_EmaScheduler c_EmaScheduler;
        private System.Windows.Forms.Label labelDebug;
        public System.Windows.Forms.BindingSource bindingSourceEmbeddedScript;

        /// <summary>
        /// Disposing components also disposes the binding sources, data sets, timer and other parts
        /// created with this.components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, data sets and binding sources, applies the localised resources and
        /// attaches the form's event handlers. Layout is suspended while the controls are added.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.labelOpenAgend = new System.Windows.Forms.Label();
            this.buttonTopBlockList = new System.Windows.Forms.Button();
            this.buttonTopStatistics = new System.Windows.Forms.Button();
            this.buttonTopAddressList = new System.Windows.Forms.Button();
            this.buttonTopCampaign = new System.Windows.Forms.Button();
            this.panelTopHeader = new System.Windows.Forms.Panel();
            this.ProgressInfo = new I_ProgressInfo();
            this.buttonTopHelp = new System.Windows.Forms.Button();
            this.panelTopButtons = new System.Windows.Forms.Panel();
            this.panelTopCampaignLeft = new System.Windows.Forms.Panel();
            this.panelTopAddressListLeft = new System.Windows.Forms.Panel();
            this.panelTopStatisticsLeft = new System.Windows.Forms.Panel();
            this.panelTopBlockListLeft = new System.Windows.Forms.Panel();
            this.buttonTopBack = new System.Windows.Forms.Button();
            this.panelMain = new System.Windows.Forms.Panel();
            this.labelDebug = new System.Windows.Forms.Label();
            this.panelLicense = new System.Windows.Forms.Panel();
            this.linkLabelPurchase = new System.Windows.Forms.LinkLabel();
            this.labelApplicationName = new System.Windows.Forms.Label();
            this.labelLicenseType = new System.Windows.Forms.Label();
            this.labelApplication = new System.Windows.Forms.Label();
            this.labelProgramVersion = new System.Windows.Forms.Label();
            this.labelTypeOfLicence = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.flowLayoutPanelMetro = new System.Windows.Forms.FlowLayoutPanel();
            this.c_MetroButtonCampaign = new UsLibMetro.C_MetroButton();
            this.c_MetroButtonAddressList = new UsLibMetro.C_MetroButton();
            this.c_MetroButtonStatistics = new UsLibMetro.C_MetroButton();
            this.c_MetroButtonBlockList = new UsLibMetro.C_MetroButton();
            this.c_MetroButtonCheckEmail = new UsLibMetro.C_MetroButton();
            this.c_MetroButtonScheduler = new UsLibMetro.C_MetroButton();
            this.c_MetroButtonSettings = new UsLibMetro.C_MetroButton();
            this.c_MetroButtonHelp = new UsLibMetro.C_MetroButton();
            this.panelLicenceDetail = new System.Windows.Forms.Panel();
            this.linkLabelAboutLicense = new System.Windows.Forms.LinkLabel();
            this.labelLicense = new System.Windows.Forms.Label();
            this.labelLicenseOwner = new System.Windows.Forms.Label();
            this.labelLicenceOwner = new System.Windows.Forms.Label();
            this.labelLicenceNumber = new System.Windows.Forms.Label();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.labelCurrentUserDesc = new System.Windows.Forms.Label();
            this.labelCurrentUser = new System.Windows.Forms.Label();
            this.linkLabelContact = new System.Windows.Forms.LinkLabel();
            this.bindingSourceCampaignSubscriberListBind = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSourceCampaign = new C_DataViewBindingSource(this.components);
            this.c_DataSetCampaign = new C_DataSetCampaign(this.components);
            this.bindingSourceSubscriber = new C_DataViewBindingSource(this.components);
            this.bindingSourceCampaignSubscriberList = new C_DataViewBindingSource(this.components);
            this.bindingSourceSubscriberList = new C_DataViewBindingSource(this.components);
            this.c_DataSetSubscriberList = new C_DataSetSubscriberList(this.components);
            this.c_DataSetSubscriber = new C_DataSetSubscriber(this.components);
            this.c_DataSetCampaignGroup = new C_DataSetCampaignGroup(this.components);
            this.bindingSourceCampaignGroup = new C_DataViewBindingSource(this.components);
            this.c_DataSetBlockList = new C_DataSetBlockList(this.components);
            this.bindingSourceBlockList = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSourceUser = new C_DataViewBindingSource(this.components);
            this.c_DataSetUser = new C_DataSetUser(this.components);
            this.c_DataSetAccount = new C_DataSetAccount(this.components);
            this.bindingSourceAccount = new C_DataViewBindingSource(this.components);
            this.i_UpgradeDB = new I_Upgrade(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStripNotifyIcon = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showHideScheduledCampaignsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setToNormalModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeTalsaNixToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bindingSourceScript = new C_DataViewBindingSource(this.components);
            this.bindingSourceCampaignView = new System.Windows.Forms.BindingSource(this.components);
            this.c_DataSetCampaignView = new C_DataSetCampaignView(this.components);
            this.c_SchedulerSend = new C_Scheduler(this.components);
            this.notifyIconEma = new System.Windows.Forms.NotifyIcon(this.components);
            this.c_EmaScheduler = new C_EmaScheduler(this.components);
            this.bindingSourceTemplates = new System.Windows.Forms.BindingSource(this.components);
            this.c_DataSetTemplate = new C_DataSetTemplate(this.components);
            this.timerAdwords = new System.Windows.Forms.Timer(this.components);
            this.c_UpdateProgram = new C_UsLibPublic.C_UpdateProgram(this.components);
            this.bindingSourceEmbeddedScript = new C_DataViewBindingSource(this.components);
            this.panelTopHeader.SuspendLayout();
            this.panelTopButtons.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.panelLicense.SuspendLayout();
            this.flowLayoutPanelMetro.SuspendLayout();
            this.panelLicenceDetail.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.contextMenuStripNotifyIcon.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelOpenAgend
            // 
            resources.ApplyResources(this.labelOpenAgend, "labelOpenAgend");
            this.labelOpenAgend.ForeColor = System.Drawing.Color.White;
            this.labelOpenAgend.Name = "labelOpenAgend";
            // 
            // buttonTopBlockList
            // 
            this.buttonTopBlockList.BackColor = System.Drawing.Color.FromArgb(181, 27, 68);
            resources.ApplyResources(this.buttonTopBlockList, "buttonTopBlockList");
            this.buttonTopBlockList.ForeColor = System.Drawing.Color.FromArgb(181, 27, 68);
            this.buttonTopBlockList.Image = global::TalsaNix.Properties.Resources.BlockListW26;
            this.buttonTopBlockList.Name = "buttonTopBlockList";
            this.buttonTopBlockList.TabStop = false;
            this.buttonTopBlockList.UseVisualStyleBackColor = false;
            this.buttonTopBlockList.Click += new System.EventHandler(this.c_MetroButtonBlockList_Click);
            // 
            // buttonTopStatistics
            // 
            this.buttonTopStatistics.BackColor = System.Drawing.Color.FromArgb(84, 53, 174);
            resources.ApplyResources(this.buttonTopStatistics, "buttonTopStatistics");
            this.buttonTopStatistics.ForeColor = System.Drawing.Color.FromArgb(84, 53, 174);
            this.buttonTopStatistics.Image = global::TalsaNix.Properties.Resources.StatisticsW26;
            this.buttonTopStatistics.Name = "buttonTopStatistics";
            this.buttonTopStatistics.TabStop = false;
            this.buttonTopStatistics.UseVisualStyleBackColor = false;
            this.buttonTopStatistics.Click += new System.EventHandler(this.c_MetroButtonStatistics_Click);
            // 
            // buttonTopAddressList
            // 
            this.buttonTopAddressList.BackColor = System.Drawing.Color.FromArgb(42, 128, 238);
            resources.ApplyResources(this.buttonTopAddressList, "buttonTopAddressList");
            this.buttonTopAddressList.ForeColor = System.Drawing.Color.FromArgb(42, 128, 238);
            this.buttonTopAddressList.Image = global::TalsaNix.Properties.Resources.SubscriberW26;
            this.buttonTopAddressList.Name = "buttonTopAddressList";
            this.buttonTopAddressList.TabStop = false;
            this.buttonTopAddressList.UseVisualStyleBackColor = false;
            this.buttonTopAddressList.Click += new System.EventHandler(this.c_MetroButtonAddressList_Click);
            // 
            // buttonTopCampaign
            // 
            this.buttonTopCampaign.BackColor = System.Drawing.Color.FromArgb(0, 152, 25);
            resources.ApplyResources(this.buttonTopCampaign, "buttonTopCampaign");
            this.buttonTopCampaign.ForeColor = System.Drawing.Color.FromArgb(0, 152, 25);
            this.buttonTopCampaign.Image = global::TalsaNix.Properties.Resources.CampaignW26;
            this.buttonTopCampaign.Name = "buttonTopCampaign";
            this.buttonTopCampaign.TabStop = false;
            this.buttonTopCampaign.UseVisualStyleBackColor = false;
            this.buttonTopCampaign.Click += new System.EventHandler(this.c_MetroButtonCampaign_Click);
            // 
            // panelTopHeader
            // 
            this.panelTopHeader.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelTopHeader.Controls.Add(this.ProgressInfo);
            this.panelTopHeader.Controls.Add(this.buttonTopHelp);
            this.panelTopHeader.Controls.Add(this.panelTopButtons);
            this.panelTopHeader.Controls.Add(this.labelOpenAgend);
            this.panelTopHeader.Controls.Add(this.buttonTopBack);
            resources.ApplyResources(this.panelTopHeader, "panelTopHeader");
            this.panelTopHeader.Name = "panelTopHeader";
            this.panelTopHeader.Paint += new System.Windows.Forms.PaintEventHandler(this.panelTopHeader_Paint);
            // 
            // ProgressInfo
            // 
            resources.ApplyResources(this.ProgressInfo, "ProgressInfo");
            this.ProgressInfo.BackColor = System.Drawing.Color.Transparent;
            this.ProgressInfo.ColorLine = System.Drawing.Color.WhiteSmoke;
            this.ProgressInfo.Cursor = System.Windows.Forms.Cursors.Default;
            this.ProgressInfo.ForeColor = System.Drawing.Color.White;
            this.ProgressInfo.Name = "ProgressInfo";
            // 
            // buttonTopHelp
            // 
            resources.ApplyResources(this.buttonTopHelp, "buttonTopHelp");
            this.buttonTopHelp.BackColor = System.Drawing.Color.FromArgb(0, 81, 101);
            this.buttonTopHelp.ForeColor = System.Drawing.Color.FromArgb(0, 81, 101);
            this.buttonTopHelp.Image = global::TalsaNix.Properties.Resources.HelpW26;
            this.buttonTopHelp.Name = "buttonTopHelp";
            this.buttonTopHelp.TabStop = false;
            this.buttonTopHelp.UseVisualStyleBackColor = false;
            this.buttonTopHelp.Click += new System.EventHandler(this.buttonTopHelp_Click_1);
            // 
            // panelTopButtons
            // 
            resources.ApplyResources(this.panelTopButtons, "panelTopButtons");
            this.panelTopButtons.BackColor = System.Drawing.Color.Transparent;
            this.panelTopButtons.Controls.Add(this.panelTopCampaignLeft);
            this.panelTopButtons.Controls.Add(this.buttonTopCampaign);
            this.panelTopButtons.Controls.Add(this.panelTopAddressListLeft);
            this.panelTopButtons.Controls.Add(this.buttonTopAddressList);
            this.panelTopButtons.Controls.Add(this.panelTopStatisticsLeft);
            this.panelTopButtons.Controls.Add(this.buttonTopStatistics);
            this.panelTopButtons.Controls.Add(this.panelTopBlockListLeft);
            this.panelTopButtons.Controls.Add(this.buttonTopBlockList);
            this.panelTopButtons.Name = "panelTopButtons";
            this.panelTopButtons.Paint += new System.Windows.Forms.PaintEventHandler(this.panelTopButtons_Paint);
            // 
            // panelTopCampaignLeft
            // 
            resources.ApplyResources(this.panelTopCampaignLeft, "panelTopCampaignLeft");
            this.panelTopCampaignLeft.Name = "panelTopCampaignLeft";
            // 
            // panelTopAddressListLeft
            // 
            resources.ApplyResources(this.panelTopAddressListLeft, "panelTopAddressListLeft");
            this.panelTopAddressListLeft.Name = "panelTopAddressListLeft";
            // 
            // panelTopStatisticsLeft
            // 
            resources.ApplyResources(this.panelTopStatisticsLeft, "panelTopStatisticsLeft");
            this.panelTopStatisticsLeft.Name = "panelTopStatisticsLeft";
            // 
            // panelTopBlockListLeft
            // 
            resources.ApplyResources(this.panelTopBlockListLeft, "panelTopBlockListLeft");
            this.panelTopBlockListLeft.Name = "panelTopBlockListLeft";
            // 
            // buttonTopBack
            // 
            this.buttonTopBack.BackColor = System.Drawing.Color.FromArgb(0, 81, 101);
            this.buttonTopBack.CausesValidation = false;
            resources.ApplyResources(this.buttonTopBack, "buttonTopBack");
            this.buttonTopBack.ForeColor = System.Drawing.Color.FromArgb(0, 81, 101);
            this.buttonTopBack.Image = global::TalsaNix.Properties.Resources.ArrowLeftW26;
            this.buttonTopBack.Name = "buttonTopBack";
            this.buttonTopBack.TabStop = false;
            this.buttonTopBack.UseVisualStyleBackColor = false;
            this.buttonTopBack.Click += new System.EventHandler(this.buttonTopBack_Click);
            // 
            // panelMain
            // 
            resources.ApplyResources(this.panelMain, "panelMain");
            this.panelMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelMain.Controls.Add(this.labelDebug);
            this.panelMain.Controls.Add(this.panelLicense);
            this.panelMain.Controls.Add(this.flowLayoutPanelMetro);
            this.panelMain.Controls.Add(this.panelLicenceDetail);
            this.panelMain.ForeColor = System.Drawing.Color.Black;
            this.panelMain.Name = "panelMain";
            // 
            // labelDebug
            // 
            resources.ApplyResources(this.labelDebug, "labelDebug");
            this.labelDebug.ForeColor = System.Drawing.Color.Red;
            this.labelDebug.Name = "labelDebug";
            // 
            // panelLicense
            // 
            resources.ApplyResources(this.panelLicense, "panelLicense");
            this.panelLicense.Controls.Add(this.linkLabelPurchase);
            this.panelLicense.Controls.Add(this.labelApplicationName);
            this.panelLicense.Controls.Add(this.labelLicenseType);
            this.panelLicense.Controls.Add(this.labelApplication);
            this.panelLicense.Controls.Add(this.labelProgramVersion);
            this.panelLicense.Controls.Add(this.labelTypeOfLicence);
            this.panelLicense.Controls.Add(this.labelVersion);
            this.panelLicense.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelLicense.Name = "panelLicense";
            this.panelLicense.Click += new System.EventHandler(this.panelLicense_Click);
            // 
            // linkLabelPurchase
            // 
            resources.ApplyResources(this.linkLabelPurchase, "linkLabelPurchase");
            this.linkLabelPurchase.LinkColor = System.Drawing.Color.FromArgb(33, 89, 103);
            this.linkLabelPurchase.Name = "linkLabelPurchase";
            this.linkLabelPurchase.TabStop = true;
            this.linkLabelPurchase.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelPurchase_LinkClicked);
            // 
            // labelApplicationName
            // 
            resources.ApplyResources(this.labelApplicationName, "labelApplicationName");
            this.labelApplicationName.ForeColor = System.Drawing.Color.FromArgb(0, 81, 101);
            this.labelApplicationName.Name = "labelApplicationName";
            // 
            // labelLicenseType
            // 
            resources.ApplyResources(this.labelLicenseType, "labelLicenseType");
            this.labelLicenseType.Name = "labelLicenseType";
            // 
            // labelApplication
            // 
            resources.ApplyResources(this.labelApplication, "labelApplication");
            this.labelApplication.Name = "labelApplication";
            // 
            // labelProgramVersion
            // 
            resources.ApplyResources(this.labelProgramVersion, "labelProgramVersion");
            this.labelProgramVersion.Name = "labelProgramVersion";
            // 
            // labelTypeOfLicence
            // 
            resources.ApplyResources(this.labelTypeOfLicence, "labelTypeOfLicence");
            this.labelTypeOfLicence.Name = "labelTypeOfLicence";
            this.labelTypeOfLicence.Click += new System.EventHandler(this.labelTypeOfLicence_Click);
            // 
            // labelVersion
            // 
            resources.ApplyResources(this.labelVersion, "labelVersion");
            this.labelVersion.Name = "labelVersion";
            // 
            // flowLayoutPanelMetro
            // 
            resources.ApplyResources(this.flowLayoutPanelMetro, "flowLayoutPanelMetro");
            this.flowLayoutPanelMetro.BackColor = System.Drawing.Color.WhiteSmoke;
            this.flowLayoutPanelMetro.Controls.Add(this.c_MetroButtonCampaign);
            this.flowLayoutPanelMetro.Controls.Add(this.c_MetroButtonAddressList);
            this.flowLayoutPanelMetro.Controls.Add(this.c_MetroButtonStatistics);
            this.flowLayoutPanelMetro.Controls.Add(this.c_MetroButtonBlockList);
            this.flowLayoutPanelMetro.Controls.Add(this.c_MetroButtonCheckEmail);
            this.flowLayoutPanelMetro.Controls.Add(this.c_MetroButtonScheduler);
            this.flowLayoutPanelMetro.Controls.Add(this.c_MetroButtonSettings);
            this.flowLayoutPanelMetro.Controls.Add(this.c_MetroButtonHelp);
            this.flowLayoutPanelMetro.Name = "flowLayoutPanelMetro";
            this.flowLayoutPanelMetro.Paint += new System.Windows.Forms.PaintEventHandler(this.flowLayoutPanelMetro_Paint);
            // 
            // c_MetroButtonCampaign
            // 
            this.c_MetroButtonCampaign.BackColor = System.Drawing.Color.FromArgb(0, 152, 25);
            this.c_MetroButtonCampaign.BorderColor = System.Drawing.Color.Transparent;
            this.c_MetroButtonCampaign.BorderSizeFlat = 2;
            this.c_MetroButtonCampaign.ClickBorderColor = System.Drawing.Color.FromArgb(140, 208, 227);
            this.c_MetroButtonCampaign.Cursor = System.Windows.Forms.Cursors.Hand;
            this.c_MetroButtonCampaign.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.c_MetroButtonCampaign.FlatAppearance.BorderSize = 2;
            this.c_MetroButtonCampaign.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 152, 25);
            this.c_MetroButtonCampaign.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 152, 25);
            resources.ApplyResources(this.c_MetroButtonCampaign, "c_MetroButtonCampaign");
            this.c_MetroButtonCampaign.FocusOnClick = true;
            this.c_MetroButtonCampaign.ForeColor = System.Drawing.Color.White;
            this.c_MetroButtonCampaign.IsMouseOver = false;
            this.c_MetroButtonCampaign.LabelBottomAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.c_MetroButtonCampaign.LabelDescriptionAlign = System.Drawing.ContentAlignment.TopLeft;
            this.c_MetroButtonCampaign.LabelTitleAlign = System.Drawing.ContentAlignment.TopLeft;
            this.c_MetroButtonCampaign.MetroColor = UsLibMetro.C_MetroButton.MetroColorNames.Green;
            this.c_MetroButtonCampaign.MetroSizeType = UsLibMetro.C_MetroButton.MetroSizeMode.Custom;
            this.c_MetroButtonCampaign.MouseOverBorderColor = System.Drawing.Color.FromArgb(96, 169, 23);
            this.c_MetroButtonCampaign.Name = "c_MetroButtonCampaign";
            this.c_MetroButtonCampaign.PictureBoxBigImage = global::TalsaNix.Properties.Resources.CampaignW48;
            this.c_MetroButtonCampaign.RememberLastSelected = false;
            this.c_MetroButtonCampaign.UseVisualStyleBackColor = false;
            this.c_MetroButtonCampaign.SizeChanged += new System.EventHandler(this.c_MetroButtonCampaign_SizeChanged);
            this.c_MetroButtonCampaign.Click += new System.EventHandler(this.c_MetroButtonCampaign_Click);
            // 
            // c_MetroButtonAddressList
            // 
            this.c_MetroButtonAddressList.BackColor = System.Drawing.Color.FromArgb(42, 128, 238);
            this.c_MetroButtonAddressList.BorderColor = System.Drawing.Color.Transparent;
            this.c_MetroButtonAddressList.BorderSizeFlat = 2;
            this.c_MetroButtonAddressList.ClickBorderColor = System.Drawing.Color.FromArgb(140, 208, 227);
            this.c_MetroButtonAddressList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.c_MetroButtonAddressList.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.c_MetroButtonAddressList.FlatAppearance.BorderSize = 2;
            this.c_MetroButtonAddressList.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(42, 128, 238);
            this.c_MetroButtonAddressList.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(42, 128, 238);
            resources.ApplyResources(this.c_MetroButtonAddressList, "c_MetroButtonAddressList");
            this.c_MetroButtonAddressList.FocusOnClick = true;
            this.c_MetroButtonAddressList.ForeColor = System.Drawing.Color.White;
            this.c_MetroButtonAddressList.IsMouseOver = false;
            this.c_MetroButtonAddressList.LabelBottomAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.c_MetroButtonAddressList.LabelDescriptionAlign = System.Drawing.ContentAlignment.TopLeft;
            this.c_MetroButtonAddressList.LabelTitleAlign = System.Drawing.ContentAlignment.TopLeft;
            this.c_MetroButtonAddressList.MetroColor = UsLibMetro.C_MetroButton.MetroColorNames.Blue;
            this.c_MetroButtonAddressList.MetroSizeType = UsLibMetro.C_MetroButton.MetroSizeMode.Custom;
            this.c_MetroButtonAddressList.MouseOverBorderColor = System.Drawing.Color.FromArgb(42, 128, 238);
            this.c_MetroButtonAddressList.Name = "c_MetroButtonAddressList";
            this.c_MetroButtonAddressList.PictureBoxBigImage = global::TalsaNix.Properties.Resources.SubscriberW48;
            this.c_MetroButtonAddressList.RememberLastSelected = false;
            this.c_MetroButtonAddressList.UseVisualStyleBackColor = false;
            this.c_MetroButtonAddressList.Click += new System.EventHandler(this.c_MetroButtonAddressList_Click);
            // 
            // c_MetroButtonStatistics
            // 
            this.c_MetroButtonStatistics.BackColor = System.Drawing.Color.FromArgb(84, 53, 174);
            this.c_MetroButtonStatistics.BorderColor = System.Drawing.Color.Transparent;
            this.c_MetroButtonStatistics.BorderSizeFlat = 2;
            this.c_MetroButtonStatistics.ClickBorderColor = System.Drawing.Color.FromArgb(140, 208, 227);
            this.c_MetroButtonStatistics.Cursor = System.Windows.Forms.Cursors.Hand;
            this.c_MetroButtonStatistics.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.c_MetroButtonStatistics.FlatAppearance.BorderSize = 2;
            this.c_MetroButtonStatistics.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(84, 53, 174);
            this.c_MetroButtonStatistics.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(84, 53, 174);
            resources.ApplyResources(this.c_MetroButtonStatistics, "c_MetroButtonStatistics");
            this.c_MetroButtonStatistics.FocusOnClick = true;
            this.c_MetroButtonStatistics.ForeColor = System.Drawing.Color.White;
            this.c_MetroButtonStatistics.IsMouseOver = false;
            this.c_MetroButtonStatistics.LabelBottomAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.c_MetroButtonStatistics.LabelDescriptionAlign = System.Drawing.ContentAlignment.TopLeft;
            this.c_MetroButtonStatistics.LabelTitleAlign = System.Drawing.ContentAlignment.TopLeft;
            this.c_MetroButtonStatistics.MetroColor = UsLibMetro.C_MetroButton.MetroColorNames.Violet;
            this.c_MetroButtonStatistics.MetroSizeType = UsLibMetro.C_MetroButton.MetroSizeMode.Custom;
            this.c_MetroButtonStatistics.MouseOverBorderColor = System.Drawing.Color.FromArgb(84, 53, 174);
            this.c_MetroButtonStatistics.Name = "c_MetroButtonStatistics";
            this.c_MetroButtonStatistics.PictureBoxBigImage = global::TalsaNix.Properties.Resources.StatisticsW48;
            this.c_MetroButtonStatistics.RememberLastSelected = false;
            this.c_MetroButtonStatistics.UseVisualStyleBackColor = false;
            this.c_MetroButtonStatistics.Click += new System.EventHandler(this.c_MetroButtonStatistics_Click);
            // 
            // c_MetroButtonBlockList
            // 
            this.c_MetroButtonBlockList.BackColor = System.Drawing.Color.FromArgb(181, 27, 68);
            this.c_MetroButtonBlockList.BorderColor = System.Drawing.Color.Transparent;
            this.c_MetroButtonBlockList.BorderSizeFlat = 2;
            this.c_MetroButtonBlockList.ClickBorderColor = System.Drawing.Color.FromArgb(140, 208, 227);
            this.c_MetroButtonBlockList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.c_MetroButtonBlockList.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.c_MetroButtonBlockList.FlatAppearance.BorderSize = 2;
            this.c_MetroButtonBlockList.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(181, 27, 68);
            this.c_MetroButtonBlockList.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(181, 27, 68);
            resources.ApplyResources(this.c_MetroButtonBlockList, "c_MetroButtonBlockList");
            this.c_MetroButtonBlockList.FocusOnClick = true;
            this.c_MetroButtonBlockList.ForeColor = System.Drawing.Color.White;
            this.c_MetroButtonBlockList.IsMouseOver = false;
            this.c_MetroButtonBlockList.LabelBottomAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.c_MetroButtonBlockList.LabelDescriptionAlign = System.Drawing.ContentAlignment.TopLeft;
            this.c_MetroButtonBlockList.LabelTitleAlign = System.Drawing.ContentAlignment.TopLeft;
            this.c_MetroButtonBlockList.MetroColor = UsLibMetro.C_MetroButton.MetroColorNames.Crimson;
            this.c_MetroButtonBlockList.MetroSizeType = UsLibMetro.C_MetroButton.MetroSizeMode.Custom;
            this.c_MetroButtonBlockList.MouseOverBorderColor = System.Drawing.Color.FromArgb(181, 27, 68);
            this.c_MetroButtonBlockList.Name = "c_MetroButtonBlockList";
            this.c_MetroButtonBlockList.PictureBoxBigImage = global::TalsaNix.Properties.Resources.BlockListW48;
            this.c_MetroButtonBlockList.RememberLastSelected = false;
            this.c_MetroButtonBlockList.UseVisualStyleBackColor = false;
            this.c_MetroButtonBlockList.Click += new System.EventHandler(this.c_MetroButtonBlockList_Click);
            // 
            // c_MetroButtonCheckEmail
            // 
            this.c_MetroButtonCheckEmail.BackColor = System.Drawing.Color.FromArgb(0, 81, 101);
            this.c_MetroButtonCheckEmail.BorderColor = System.Drawing.Color.Transparent;
            this.c_MetroButtonCheckEmail.BorderSizeFlat = 2;
            this.c_MetroButtonCheckEmail.ClickBorderColor = System.Drawing.Color.FromArgb(140, 208, 227);
            this.c_MetroButtonCheckEmail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.c_MetroButtonCheckEmail.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.c_MetroButtonCheckEmail.FlatAppearance.BorderSize = 2;
            this.c_MetroButtonCheckEmail.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 81, 101);
            this.c_MetroButtonCheckEmail.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 81, 101);
            resources.ApplyResources(this.c_MetroButtonCheckEmail, "c_MetroButtonCheckEmail");
            this.c_MetroButtonCheckEmail.FocusOnClick = true;
            this.c_MetroButtonCheckEmail.ForeColor = System.Drawing.Color.White;
            this.c_MetroButtonCheckEmail.Image = global::TalsaNix.Properties.Resources.Check2W48;
            this.c_MetroButtonCheckEmail.IsMouseOver = false;
            this.c_MetroButtonCheckEmail.LabelBottomAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.c_MetroButtonCheckEmail.LabelDescriptionAlign = System.Drawing.ContentAlignment.TopLeft;
            this.c_MetroButtonCheckEmail.LabelTitleAlign = System.Drawing.ContentAlignment.TopLeft;
            this.c_MetroButtonCheckEmail.MetroColor = UsLibMetro.C_MetroButton.MetroColorNames.Teal;
            this.c_MetroButtonCheckEmail.MetroSizeType = UsLibMetro.C_MetroButton.MetroSizeMode.Custom;
            this.c_MetroButtonCheckEmail.MouseOverBorderColor = System.Drawing.Color.FromArgb(33, 89, 103);
            this.c_MetroButtonCheckEmail.Name = "c_MetroButtonCheckEmail";
            this.c_MetroButtonCheckEmail.RememberLastSelected = false;
            this.c_MetroButtonCheckEmail.TextDescription = global::TalsaNix.Properties.Resources.GenderUndefined;
            this.c_MetroButtonCheckEmail.TextTitle = global::TalsaNix.Properties.Resources.GenderUndefined;
            this.toolTip1.SetToolTip(this.c_MetroButtonCheckEmail, resources.GetString("c_MetroButtonCheckEmail.ToolTip"));
            this.c_MetroButtonCheckEmail.UseVisualStyleBackColor = false;
            this.c_MetroButtonCheckEmail.Click += new System.EventHandler(this.c_MetroButtonCheckEmail_Click);
            // 
            // c_MetroButtonScheduler
            // 
            resources.ApplyResources(this.c_MetroButtonScheduler, "c_MetroButtonScheduler");
            this.c_MetroButtonScheduler.BackColor = System.Drawing.Color.FromArgb(0, 81, 101);
            this.c_MetroButtonScheduler.BorderColor = System.Drawing.Color.Transparent;
            this.c_MetroButtonScheduler.BorderSizeFlat = 2;
            this.c_MetroButtonScheduler.ClickBorderColor = System.Drawing.Color.FromArgb(140, 208, 227);
            this.c_MetroButtonScheduler.Cursor = System.Windows.Forms.Cursors.Hand;
            this.c_MetroButtonScheduler.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.c_MetroButtonScheduler.FlatAppearance.BorderSize = 2;
            this.c_MetroButtonScheduler.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 81, 101);
            this.c_MetroButtonScheduler.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 81, 101);
            this.c_MetroButtonScheduler.FocusOnClick = true;
            this.c_MetroButtonScheduler.ForeColor = System.Drawing.Color.White;
            this.c_MetroButtonScheduler.Image = global::TalsaNix.Properties.Resources.SchedulerW48;
            this.c_MetroButtonScheduler.IsMouseOver = false;
            this.c_MetroButtonScheduler.LabelBottomAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.c_MetroButtonScheduler.LabelDescriptionAlign = System.Drawing.ContentAlignment.TopLeft;
            this.c_MetroButtonScheduler.LabelTitleAlign = System.Drawing.ContentAlignment.TopLeft;
            this.c_MetroButtonScheduler.MetroColor = UsLibMetro.C_MetroButton.MetroColorNames.Teal;
            this.c_MetroButtonScheduler.MetroSizeType = UsLibMetro.C_MetroButton.MetroSizeMode.Custom;
            this.c_MetroButtonScheduler.MouseOverBorderColor = System.Drawing.Color.FromArgb(33, 89, 103);
            this.c_MetroButtonScheduler.Name = "c_MetroButtonScheduler";
            this.c_MetroButtonScheduler.RememberLastSelected = false;
            this.c_MetroButtonScheduler.TextDescription = global::TalsaNix.Properties.Resources.GenderUndefined;
            this.c_MetroButtonScheduler.UseVisualStyleBackColor = false;
            this.c_MetroButtonScheduler.Click += new System.EventHandler(this.c_MetroButtonScheduler_Click);
            // 
            // c_MetroButtonSettings
            // 
            this.c_MetroButtonSettings.BackColor = System.Drawing.Color.FromArgb(0, 81, 101);
            this.c_MetroButtonSettings.BorderColor = System.Drawing.Color.Transparent;
            this.c_MetroButtonSettings.BorderSizeFlat = 2;
            this.c_MetroButtonSettings.ClickBorderColor = System.Drawing.Color.FromArgb(140, 208, 227);
            this.c_MetroButtonSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.c_MetroButtonSettings.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.c_MetroButtonSettings.FlatAppearance.BorderSize = 2;
            this.c_MetroButtonSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 81, 101);
            this.c_MetroButtonSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 81, 101);
            resources.ApplyResources(this.c_MetroButtonSettings, "c_MetroButtonSettings");
            this.c_MetroButtonSettings.FocusOnClick = true;
            this.c_MetroButtonSettings.ForeColor = System.Drawing.Color.White;
            this.c_MetroButtonSettings.Image = global::TalsaNix.Properties.Resources.SettingsW48;
            this.c_MetroButtonSettings.IsMouseOver = false;
            this.c_MetroButtonSettings.LabelBottomAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.c_MetroButtonSettings.LabelDescriptionAlign = System.Drawing.ContentAlignment.TopLeft;
            this.c_MetroButtonSettings.LabelTitleAlign = System.Drawing.ContentAlignment.TopLeft;
            this.c_MetroButtonSettings.MetroColor = UsLibMetro.C_MetroButton.MetroColorNames.Teal;
            this.c_MetroButtonSettings.MetroSizeType = UsLibMetro.C_MetroButton.MetroSizeMode.Custom;
            this.c_MetroButtonSettings.MouseOverBorderColor = System.Drawing.Color.FromArgb(33, 89, 103);
            this.c_MetroButtonSettings.Name = "c_MetroButtonSettings";
            this.c_MetroButtonSettings.RememberLastSelected = false;
            this.c_MetroButtonSettings.TextDescription = global::TalsaNix.Properties.Resources.GenderUndefined;
            this.c_MetroButtonSettings.UseVisualStyleBackColor = false;
            this.c_MetroButtonSettings.Click += new System.EventHandler(this.c_MetroButtonSettings_Click);
            // 
            // c_MetroButtonHelp
            // 
            this.c_MetroButtonHelp.BackColor = System.Drawing.Color.FromArgb(0, 81, 101);
            this.c_MetroButtonHelp.BorderColor = System.Drawing.Color.Transparent;
            this.c_MetroButtonHelp.BorderSizeFlat = 2;
            this.c_MetroButtonHelp.ClickBorderColor = System.Drawing.Color.FromArgb(140, 208, 227);
            this.c_MetroButtonHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.c_MetroButtonHelp.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.c_MetroButtonHelp.FlatAppearance.BorderSize = 2;
            this.c_MetroButtonHelp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 81, 101);
            this.c_MetroButtonHelp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 81, 101);
            resources.ApplyResources(this.c_MetroButtonHelp, "c_MetroButtonHelp");
            this.c_MetroButtonHelp.FocusOnClick = true;
            this.c_MetroButtonHelp.ForeColor = System.Drawing.Color.White;
            this.c_MetroButtonHelp.Image = global::TalsaNix.Properties.Resources.HelpW48;
            this.c_MetroButtonHelp.IsMouseOver = false;
            this.c_MetroButtonHelp.LabelBottomAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.c_MetroButtonHelp.LabelDescriptionAlign = System.Drawing.ContentAlignment.TopLeft;
            this.c_MetroButtonHelp.LabelTitleAlign = System.Drawing.ContentAlignment.TopLeft;
            this.c_MetroButtonHelp.MetroColor = UsLibMetro.C_MetroButton.MetroColorNames.Teal;
            this.c_MetroButtonHelp.MetroSizeType = UsLibMetro.C_MetroButton.MetroSizeMode.Custom;
            this.c_MetroButtonHelp.MouseOverBorderColor = System.Drawing.Color.FromArgb(33, 89, 103);
            this.c_MetroButtonHelp.Name = "c_MetroButtonHelp";
            this.c_MetroButtonHelp.RememberLastSelected = false;
            this.c_MetroButtonHelp.TextDescription = global::TalsaNix.Properties.Resources.GenderUndefined;
            this.c_MetroButtonHelp.UseVisualStyleBackColor = false;
            this.c_MetroButtonHelp.Click += new System.EventHandler(this.c_MetroButtonHelp_Click);
            // 
            // panelLicenceDetail
            // 
            resources.ApplyResources(this.panelLicenceDetail, "panelLicenceDetail");
            this.panelLicenceDetail.Controls.Add(this.linkLabelAboutLicense);
            this.panelLicenceDetail.Controls.Add(this.labelLicense);
            this.panelLicenceDetail.Controls.Add(this.labelLicenseOwner);
            this.panelLicenceDetail.Controls.Add(this.labelLicenceOwner);
            this.panelLicenceDetail.Controls.Add(this.labelLicenceNumber);
            this.panelLicenceDetail.Name = "panelLicenceDetail";
            // 
            // linkLabelAboutLicense
            // 
            resources.ApplyResources(this.linkLabelAboutLicense, "linkLabelAboutLicense");
            this.linkLabelAboutLicense.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.linkLabelAboutLicense.LinkColor = System.Drawing.Color.Gray;
            this.linkLabelAboutLicense.Name = "linkLabelAboutLicense";
            this.linkLabelAboutLicense.TabStop = true;
            this.linkLabelAboutLicense.UseCompatibleTextRendering = true;
            this.linkLabelAboutLicense.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAboutLicense_LinkClicked);
            // 
            // labelLicense
            // 
            resources.ApplyResources(this.labelLicense, "labelLicense");
            this.labelLicense.Name = "labelLicense";
            // 
            // labelLicenseOwner
            // 
            resources.ApplyResources(this.labelLicenseOwner, "labelLicenseOwner");
            this.labelLicenseOwner.Name = "labelLicenseOwner";
            // 
            // labelLicenceOwner
            // 
            resources.ApplyResources(this.labelLicenceOwner, "labelLicenceOwner");
            this.labelLicenceOwner.Name = "labelLicenceOwner";
            this.labelLicenceOwner.Click += new System.EventHandler(this.labelLicenceOwner_Click);
            // 
            // labelLicenceNumber
            // 
            resources.ApplyResources(this.labelLicenceNumber, "labelLicenceNumber");
            this.labelLicenceNumber.Name = "labelLicenceNumber";
            this.labelLicenceNumber.Click += new System.EventHandler(this.labelLicenceNumber_Click);
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.labelCurrentUserDesc);
            this.panelBottom.Controls.Add(this.labelCurrentUser);
            this.panelBottom.Controls.Add(this.linkLabelContact);
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Name = "panelBottom";
            // 
            // labelCurrentUserDesc
            // 
            resources.ApplyResources(this.labelCurrentUserDesc, "labelCurrentUserDesc");
            this.labelCurrentUserDesc.ForeColor = System.Drawing.Color.Gray;
            this.labelCurrentUserDesc.Name = "labelCurrentUserDesc";
            this.labelCurrentUserDesc.Click += new System.EventHandler(this.labelCurrentUserDesc_Click);
            // 
            // labelCurrentUser
            // 
            resources.ApplyResources(this.labelCurrentUser, "labelCurrentUser");
            this.labelCurrentUser.ForeColor = System.Drawing.Color.FromArgb(33, 89, 103);
            this.labelCurrentUser.Name = "labelCurrentUser";
            this.labelCurrentUser.Click += new System.EventHandler(this.labelCurrentUser_Click);
            // 
            // linkLabelContact
            // 
            resources.ApplyResources(this.linkLabelContact, "linkLabelContact");
            this.linkLabelContact.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.linkLabelContact.LinkColor = System.Drawing.Color.Gray;
            this.linkLabelContact.Name = "linkLabelContact";
            this.linkLabelContact.TabStop = true;
            this.linkLabelContact.UseCompatibleTextRendering = true;
            this.linkLabelContact.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelContact_LinkClicked);
            // 
            // bindingSourceCampaignSubscriberListBind
            // 
            this.bindingSourceCampaignSubscriberListBind.DataMember = "RelationCampaign_SubscriberListBind";
            this.bindingSourceCampaignSubscriberListBind.DataSource = this.bindingSourceCampaign;
            // 
            // bindingSourceCampaign
            // 
            this.bindingSourceCampaign.DataMember = "Table_Campaign";
            this.bindingSourceCampaign.DataSource = this.c_DataSetCampaign;
            this.bindingSourceCampaign.AddingNew += new System.ComponentModel.AddingNewEventHandler(this.bindingSourceCampaign_AddingNew);
            this.bindingSourceCampaign.CurrentChanged += new System.EventHandler(this.bindingSourceCampaign_CurrentChanged);
            // 
            // c_DataSetCampaign
            // 
            this.c_DataSetCampaign.DataSetName = "DataSetCampaign";
            // 
            // bindingSourceSubscriber
            // 
            this.bindingSourceSubscriber.AddingNew += new System.ComponentModel.AddingNewEventHandler(this.bindingSourceSubscriber_AddingNew);
            // 
            // bindingSourceCampaignSubscriberList
            // 
            this.bindingSourceCampaignSubscriberList.AllowNew = true;
            this.bindingSourceCampaignSubscriberList.DataMember = "RelationCampaign_SubscriberList";
            this.bindingSourceCampaignSubscriberList.DataSource = this.bindingSourceCampaign;
            // 
            // bindingSourceSubscriberList
            // 
            this.bindingSourceSubscriberList.DataMember = "Table_SubscriberList";
            this.bindingSourceSubscriberList.DataSource = this.c_DataSetSubscriberList;
            this.bindingSourceSubscriberList.AddingNew += new System.ComponentModel.AddingNewEventHandler(this.bindingSourceSubscriberList_AddingNew);
            // 
            // c_DataSetSubscriberList
            // 
            this.c_DataSetSubscriberList.DataSetName = "DataSetSubscriberList";
            // 
            // c_DataSetSubscriber
            // 
            this.c_DataSetSubscriber.DataSetName = "DataSetSubscriber";
            // 
            // c_DataSetCampaignGroup
            // 
            this.c_DataSetCampaignGroup.DataSetName = "DataSetCampaignGroup";
            // 
            // bindingSourceCampaignGroup
            // 
            this.bindingSourceCampaignGroup.DataMember = "Table_CampaignGroup";
            this.bindingSourceCampaignGroup.DataSource = this.c_DataSetCampaignGroup;
            this.bindingSourceCampaignGroup.AddingNew += new System.ComponentModel.AddingNewEventHandler(this.bindingSourceCampaignGroup_AddingNew);
            // 
            // c_DataSetBlockList
            // 
            this.c_DataSetBlockList.DataSetName = "DataSetBlockList";
            // 
            // bindingSourceBlockList
            // 
            this.bindingSourceBlockList.DataMember = "Table_BlockList";
            this.bindingSourceBlockList.DataSource = this.c_DataSetBlockList;
            // 
            // bindingSourceUser
            // 
            this.bindingSourceUser.DataMember = "Table_User";
            this.bindingSourceUser.DataSource = this.c_DataSetUser;
            this.bindingSourceUser.AddingNew += new System.ComponentModel.AddingNewEventHandler(this.bindingSourceUser_AddingNew);
            this.bindingSourceUser.PositionChanged += new System.EventHandler(this.bindingSourceUser_PositionChanged);
            // 
            // c_DataSetUser
            // 
            this.c_DataSetUser.DataSetName = "DataSetUser";
            // 
            // c_DataSetAccount
            // 
            this.c_DataSetAccount.DataSetName = "DataSetAccount";
            // 
            // bindingSourceAccount
            // 
            this.bindingSourceAccount.DataMember = "Table_Pop";
            this.bindingSourceAccount.DataSource = this.c_DataSetAccount;
            this.bindingSourceAccount.AddingNew += new System.ComponentModel.AddingNewEventHandler(this.bindingSourceAccount_AddingNew);
            // 
            // i_UpgradeDB
            // 
            this.i_UpgradeDB.CheckedDBVersionState = I_Upgrade.dbVersionState.equal;
            this.i_UpgradeDB.StepCount = 0;
            this.i_UpgradeDB.OnStartUpgrade += new I_Upgrade.OnStartUpgradeHandler(this.i_UpgradeDB_OnStartUpgrade);
            this.i_UpgradeDB.OnStopUpgrade += new I_Upgrade.OnStopUpgradeHandler(this.i_UpgradeDB_OnStopUpgrade);
            this.i_UpgradeDB.OnStepUpgrade += new I_Upgrade.OnStepUpgradeHandler(this.i_UpgradeDB_OnStepUpgrade);
            // 
            // contextMenuStripNotifyIcon
            // 
            this.contextMenuStripNotifyIcon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showHideScheduledCampaignsToolStripMenuItem,
            this.setToNormalModeToolStripMenuItem,
            this.closeTalsaNixToolStripMenuItem});
            this.contextMenuStripNotifyIcon.Name = "contextMenuStripNotifyIcon";
            resources.ApplyResources(this.contextMenuStripNotifyIcon, "contextMenuStripNotifyIcon");
            this.contextMenuStripNotifyIcon.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStripNotifyIcon_ItemClicked);
            // 
            // showHideScheduledCampaignsToolStripMenuItem
            // 
            this.showHideScheduledCampaignsToolStripMenuItem.Name = "showHideScheduledCampaignsToolStripMenuItem";
            resources.ApplyResources(this.showHideScheduledCampaignsToolStripMenuItem, "showHideScheduledCampaignsToolStripMenuItem");
            this.showHideScheduledCampaignsToolStripMenuItem.Click += new System.EventHandler(this.showHideScheduledCampaignsToolStripMenuItem_Click);
            // 
            // setToNormalModeToolStripMenuItem
            // 
            this.setToNormalModeToolStripMenuItem.Name = "setToNormalModeToolStripMenuItem";
            resources.ApplyResources(this.setToNormalModeToolStripMenuItem, "setToNormalModeToolStripMenuItem");
            this.setToNormalModeToolStripMenuItem.Click += new System.EventHandler(this.setToNormalModeToolStripMenuItem_Click);
            // 
            // closeTalsaNixToolStripMenuItem
            // 
            this.closeTalsaNixToolStripMenuItem.Name = "closeTalsaNixToolStripMenuItem";
            resources.ApplyResources(this.closeTalsaNixToolStripMenuItem, "closeTalsaNixToolStripMenuItem");
            this.closeTalsaNixToolStripMenuItem.Click += new System.EventHandler(this.closeTalsaNixToolStripMenuItem_Click);
            // 
            // bindingSourceScript
            // 
            this.bindingSourceScript.AddingNew += new System.ComponentModel.AddingNewEventHandler(this.bindingSourceScript_AddingNew);
            // 
            // bindingSourceCampaignView
            // 
            this.bindingSourceCampaignView.DataMember = "Table_Campaign";
            this.bindingSourceCampaignView.DataSource = this.c_DataSetCampaignView;
            this.bindingSourceCampaignView.CurrentChanged += new System.EventHandler(this.bindingSourceCampaignView_CurrentChanged);
            // 
            // c_DataSetCampaignView
            // 
            this.c_DataSetCampaignView.DataSetName = "DataSetCampaignView";
            // 
            // c_SchedulerSend
            // 
            this.c_SchedulerSend.Enabled = true;
            this.c_SchedulerSend.ScheduledMiliseconds = 202900;
            this.c_SchedulerSend.ScheduledTime = new System.DateTime(2012, 11, 19, 9, 30, 0, 0);
            this.c_SchedulerSend.OnSchedule += new System.EventHandler(this.c_SchedulerSend_OnSchedule);
            // 
            // notifyIconEma
            // 
            this.notifyIconEma.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            resources.ApplyResources(this.notifyIconEma, "notifyIconEma");
            this.notifyIconEma.ContextMenuStrip = this.contextMenuStripNotifyIcon;
            this.notifyIconEma.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIconEma_MouseDoubleClick);
            // 
            // c_EmaScheduler
            // 
            this.c_EmaScheduler.CurrentComputerRow = null;
            this.c_EmaScheduler.CurrentlySheduled = null;
            this.c_EmaScheduler.IsScheduler = false;
            this.c_EmaScheduler.SchedulingEnabled = false;
            this.c_EmaScheduler.ShowScheduledTasks = true;
            this.c_EmaScheduler.TableComputer = null;
            this.c_EmaScheduler.OnScheduledTime += new C_EmaScheduler.C_ScheduledHandler(this.c_EmaScheduler_OnScheduledTime);
            // 
            // bindingSourceTemplates
            // 
            this.bindingSourceTemplates.DataMember = "Table_Template";
            this.bindingSourceTemplates.DataSource = this.c_DataSetTemplate;
            // 
            // c_DataSetTemplate
            // 
            this.c_DataSetTemplate.DataSetName = "dsTemplate";
            // 
            // timerAdwords
            // 
            this.timerAdwords.Interval = 900000;
            // 
            // c_UpdateProgram
            // 
            this.c_UpdateProgram.CurrentVersion = (System.Version)resources.GetObject("c_UpdateProgram.CurrentVersion");
            this.c_UpdateProgram.DownloadFileIsOk = true;
            this.c_UpdateProgram.Exceptions = (System.Collections.Generic.List<System.Exception>)resources.GetObject("c_UpdateProgram.Exceptions");
            this.c_UpdateProgram.Interval = 240;
            this.c_UpdateProgram.Owner = this;
            this.c_UpdateProgram.ProductCode = "EM";
            this.c_UpdateProgram.OnUpdateRequired += new System.EventHandler(this.c_UpdateProgram_OnUpdateRequired);
            this.c_UpdateProgram.OnExitApplication += new System.EventHandler(this.c_UpdateProgram_OnExitApplication);
            // 
            // bindingSourceEmbeddedScript
            // 
            this.bindingSourceEmbeddedScript.AddingNew += new System.ComponentModel.AddingNewEventHandler(this.bindingSourceEmbeddedScript_AddingNew);
            // 
            // FormMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CausesValidation = false;
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelTopHeader);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "FormMain";
            this.MaximizedBoundsChanged += new System.EventHandler(this.FormMain_ResizeEnd);
            this.MaximumSizeChanged += new System.EventHandler(this.FormMain_ResizeEnd);
            this.MinimumSizeChanged += new System.EventHandler(this.FormMain_ResizeEnd);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.ResizeEnd += new System.EventHandler(this.FormMain_ResizeEnd);
            this.VisibleChanged += new System.EventHandler(this.FormMain_VisibleChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMain_KeyDown);
            this.KeyPreview = true; // the analyser's keys (Ctrl+E, Ctrl+A) also reach the form when a control has the focus
            this.panelTopHeader.ResumeLayout(false);
            this.panelTopHeader.PerformLayout();
            this.panelTopButtons.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.panelLicense.ResumeLayout(false);
            this.panelLicense.PerformLayout();
            this.flowLayoutPanelMetro.ResumeLayout(false);
            this.panelLicenceDetail.ResumeLayout(false);
            this.panelLicenceDetail.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.contextMenuStripNotifyIcon.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Windows Form Designer generated code
    }
}
