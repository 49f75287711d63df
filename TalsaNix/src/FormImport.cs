/*
 * Runs a multi-page import wizard. It loads rows from a CSV or text, XML, dBASE, Paradox or XLS
 * file, or from an MS SQL or Firebird query, and writes them into subscriber address lists or into
 * the block-list table. PrepareTabs rebuilds the page sequence whenever the source or target
 * changes, and NextStep prepares each page's data before switching to it: source check and temp
 * copy, field pairing grid, preview, list selection, then the import itself. LoadTableFromSource
 * is the single read path; it takes a row cap, where -1 means all rows, and returns null after a
 * message on failure. Named import setups are stored through Program.Options.Settings under groups
 * built from a target prefix plus a suffix, and StructureNameState decides when picking a name
 * reloads them. Field pairs travel as a string of "field,index;" items into htFieldsPair, which
 * maps destination column names to source column positions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using System.IO;
using System.Windows;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Management;
using System.Security;
using System.Xml;
using System.Linq;

namespace TalsaNix
{
    /// <summary>
    ///  Import wizard form
    /// </summary>
    public partial class FormImport : I_Form
    {
        /// <summary>
        /// Set these only through ImportSource and ImportTarget, whose setters also sync the
        /// controls and rebuild tabPageList; writing the fields directly leaves the page sequence
        /// stale.
        /// </summary>
        private importSourceType _importSource;
        private importTargetType _importTarget;
        /// <summary>
        /// Sample of raw source rows used to build the pairing grid; its first row supplies the
        /// sample values shown beside each source column name.
        /// </summary>
        private DataTable dtImportSourcePreview = null;
        /// <summary>
        /// Destination-shaped table: an empty subscriber schema while pairing, then the mapped and
        /// validated preview rows.
        /// </summary>
        private DataTable dtImportDestinationPreview = null;
        /// <summary>
        /// Pairing grid rows: FieldName is the destination column, FieldNameUser its caption from
        /// the parent form, ImportedField the text of the chosen source label.
        /// </summary>
        private DataTable dtPairFields = null;
        /// <summary>
        /// Subscriber lists offered on the address-list page; the SubsL_Select column holds the
        /// user's ticks.
        /// </summary>
        private DataTable dtSubscribeList = null;

        /// <summary>
        /// The last used setup name is stored in group _importTargetPrefix under this entry name;
        /// the suffixes below are appended to the prefix to form a group whose entries are setup
        /// names, e.g. group ImportAL_FieldsPair.
        /// </summary>
        private string _importLastUseImportName = "CurrentImportName";
        private string _importSourceType = "_SourceType";
        private string _importConnectionString = "_ConnectionString";
        private string _importFileDatabaseSetting = "_FileDBSetting";
        private string _importFieldPair = "_FieldsPair";
        private string _importSQLSelect = "_SQLSelect";
        /// <summary>
        /// These two are attribute names inside the file-source XML written by
        /// SaveLocalDBSettingToXML, not settings groups of their own.
        /// </summary>
        private string _importXLSSheetName = "_XLSSheetName";
        private string _importXLSSheetColumnName = "_XLSColumnName";
        /// <summary>
        /// Either ImportAL or ImportBL, set by ImportTarget and put in front of every settings
        /// group, so address-list and block-list imports keep separate named setups.
        /// </summary>
        private string _importTargetPrefix = "ImportAL";

        /// <summary>
        /// schema.ini Format value such as Delimited(;) or TabDelimited, computed by CSVFormat or
        /// loaded from saved settings.
        /// </summary>
        private string impSetting_CSVDelimiter;
        /// <summary>
        /// Source for the schema.ini CharacterSet line: ANSI, Unicode, OEM or UTF8.
        /// </summary>
        private string impSetting_CSVEncoding;
        /// <summary>
        /// Ordered pages the wizard visits for the current source and target; PrepareTabs builds
        /// it, GetNextTab and GetPreviousTab walk it.
        /// </summary>
        private List<TabPage> tabPageList = new List<TabPage>();

        /// <summary>
        /// Maps a destination column name to a zero-based source column index; filled from the
        /// saved pair string or from the pairing grid.
        /// </summary>
        private Hashtable htFieldsPair = new Hashtable();
        /// <summary>
        /// Source column labels in source column order, each "ColumnName - first row value"; a
        /// label's position in this list is the index stored in pairs.
        /// </summary>
        private ArrayList arListImportFields = new ArrayList();

        private string _impSetting_ConnectionString = "";
        private string impSetting_FieldsPair = "";
        /// <summary>
        /// Full path of the temp copy of the CSV or text file that the ODBC text driver reads.
        /// </summary>
        private string tempCSVFileNameFullPath = "";
        /// <summary>
        /// The text driver looks for schema.ini in the folder of the file it reads, so this name
        /// and the temp folder used for the copy must stay together.
        /// </summary>
        private string tempCSVSchemaINIFileName = "schema.ini";
        /// <summary>
        /// One-based OpenFileDialog filter index; 1 selects the CSV filter.
        /// </summary>
        private int impSetting_LocalFileIndexFileType = 1;
        private string _impSetting_LastFileName = "";
        /// <summary>
        /// Lower-cased extension of the chosen file, with its leading dot; LoadTableFromSource
        /// picks the reader by it.
        /// </summary>
        private string _impFileExt;
        /// <summary>
        /// Names of saved setups for the current target, bound to comboBoxStructName; an ArrayList
        /// raises no change notifications, so the combo is rebound after each change.
        /// </summary>
        private ArrayList StructureNameList = new ArrayList();
        private string _StructureNameAktual;
        /// <summary>
        /// Decides whether selecting a name loads its settings and which name controls are visible.
        /// </summary>
        private StructureNameStateType _StructureNameState;

        /// <summary>
        /// style složení importovaného názvu
        /// </summary>
        private enum StructureNameStateType
        {
            /// <summary>
            /// Normal mode: selecting a name loads its saved settings.
            /// </summary>
            Browse,
            /// <summary>
            /// The name textbox is open for a new setup name.
            /// </summary>
            Append,
            /// <summary>
            /// The name textbox holds the current name for renaming.
            /// </summary>
            Edit,
            /// <summary>
            /// Set while names are read from storage, so combo binding events do not load settings
            /// for passing selections.
            /// </summary>
            LoadSettings
        }

        /// <summary>
        /// Konstruktor form
        /// </summary>
        public FormImport()
        {
            // The colour-line helpers below work on the created controls, so InitializeComponent
            // must run first.
            InitializeComponent();

            // specification of control lines for individual tab page
            I_FormUtils.SetColorLineOnControl(this);

            // datagrid prepare borders colors 
            I_FormUtils.SetColorLineToDataGridView(dataGridPairDatabase);
            I_FormUtils.SetColorLineToDataGridView(dataGridViewPreview);

            I_FormUtils.SetColorLineOnControl(this, tabPageFileDBSource);
            I_FormUtils.SetColorLineOnControl(this, tabPageMSSQLDBSource);
            I_FormUtils.SetColorLineOnControl(this, tabPageFireirdDBSource);
            
            I_FormUtils.SetColorLineOnControl(this, tabPageStart);
            I_FormUtils.SetColorLineOnControl(this, tabPageAddressList);
        }

        #region Properties ----------------------------------------------------

        /// <summary>
        /// Import source type
        /// </summary>
        internal importSourceType ImportSource
        {
            get { return _importSource; }
            set
            {
                // The enum value is used as an index into both the source combo and the inner tab
                // control, so importSourceType values must follow the inner page order: file, MS
                // SQL, Firebird. Changing the combo index raises SelectedValueChanged, which sets
                // this property again with the same value; on that pass the index does not change,
                // so the recursion stops.
                _importSource = value;
                comboBoxImportSourceType.SelectedIndex = (int)value;
                c_TabControlImportSourceType.SelectedIndex = comboBoxImportSourceType.SelectedIndex;

                // Server sources add the table-selection page, so the sequence is rebuilt.
                PrepareTabs();
            }
        }

        /// <summary>
        /// Import target type AL,BL
        /// </summary>
        internal importTargetType ImportTarget
        {
            get { return _importTarget; }
            set
            {
                _importTarget = value;

                // The block-list target uses the BL mode combo and the ImportBL prefix, any other
                // target the AL ones; index 0 of either combo is the mode that
                // buttonImportData_Click passes on as insert mode.
                if (value == importTargetType.BlockList)
                {
                    _importTargetPrefix = "ImportBL";
                    comboBoxImportTypeBL.Visible = true;
                    comboBoxImportTypeAL.Visible = false;
                    comboBoxImportTypeBL.SelectedIndex = 0;
                }
                else
                {
                    _importTargetPrefix = "ImportAL";
                    comboBoxImportTypeBL.Visible = false;
                    comboBoxImportTypeAL.Visible = true;
                    comboBoxImportTypeAL.SelectedIndex = 0;
                }

                // An address-list target adds the list-selection page, so the sequence is rebuilt.
                PrepareTabs();

            }
        }

        internal string SqlServerQuery
        {
            get { return textBoxSQLServerQuery.Text; }
            set
            {
                // A null from missing settings becomes empty text so IsNullOrEmpty checks and
                // query wrapping work on a string.
                if (value == null)
                {
                    value = "";
                }
                textBoxSQLServerQuery.Text = value;
            }
        }

        /// <summary>
        /// Connection string of the server import source
        /// </summary>
        public string ImpSetting_ConnectionString
        {
            get { return _impSetting_ConnectionString; }
            set
            {
                _impSetting_ConnectionString = value;

                // The builders only fill the read-only server and database boxes for display.
                // ImportSource must already match the string's kind, as
                // LoadSetting_ForActual_StructureName ensures, or no box is updated; a string the
                // builder rejects leaves the boxes with their previous text.
                if (ImportSource == importSourceType.Firebird)
                {
                    try
                    {
                        FbConnectionStringBuilder bldFirebird = new FbConnectionStringBuilder(value);
                        textBoxFirebirdDatabaseServer.Text = bldFirebird["Data Source"] as string;
                        textBoxFirebirdDatabase.Text = bldFirebird["Database"] as string;
                    }
                    catch
                    {
                    }
                }
                if (ImportSource == importSourceType.MSSql)
                {
                    try
                    {
                        SqlConnectionStringBuilder bldMSSQL = new SqlConnectionStringBuilder(value);
                        textBoxMSSQLDatabaseServer.Text = bldMSSQL["Data Source"] as string;
                        textBoxMSSQLDatabase.Text = bldMSSQL["Database"] as string;
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the wizard sequence. Example: a file source with a block-list target gives
        /// Start, PairFields, DataPreview, Final; an MS SQL source with an address-list target
        /// gives Start, ServerTable, PairFields, DataPreview, AddressList, Final.
        /// </summary>
        private void PrepareTabs()
        {
            tabPageList.Clear();
            tabPageList.Add(tabPageStart);
            if (ImportSource == importSourceType.Firebird || ImportSource == importSourceType.MSSql)
            {
                tabPageList.Add(tabPageServerTable);
            }
            tabPageList.Add(tabPagePairFields);
            tabPageList.Add(tabPageDataPreview);
            if (ImportTarget == importTargetType.AddressList)
            {
                tabPageList.Add(tabPageAddressList);
            }
            tabPageList.Add(tabPageFinal);
        }

        private TabPage GetNextTab()
        {
            // Position of the visible page in the sequence; a page not in tabPageList gives -1, so
            // Next then returns the first page.
            var actInx = tabPageList.IndexOf(TabControlImportWizard.SelectedTab);
            actInx++;
            if (actInx > TabControlImportWizard.TabCount - 1)
            {
                actInx = TabControlImportWizard.TabCount - 1;
            }
            return tabPageList[actInx];
        }

        private TabPage GetPreviousTab()
        {
            var actInx = tabPageList.IndexOf(TabControlImportWizard.SelectedTab);
            actInx--;

            // Back from the first page, or from a page not in the list, stays on the first page.
            if (actInx < 0)
            {
                actInx = 0;
            }

            return tabPageList[actInx];
        }

        /// <summary>
        /// Last file selected to import routine
        /// </summary>
        private string ImpSetting_LastFileName
        {
            get { return _impSetting_LastFileName; }
            set
            {
                // An empty name leaves the textbox as it is. The textbox's TextChanged handler
                // calls this setter with the same text; assigning unchanged Text raises no new
                // event, so the round trip ends there.
                if (value == null) value = "";
                if (value != "") txtFileToImport.Text = value;
                _impSetting_LastFileName = value;
                // The extension decides which format panel is visible and which reader
                // LoadTableFromSource uses.
                ImpFileExt = Path.GetExtension(_impSetting_LastFileName);
            }
        }

        private string ImpFileExt
        {
            get { return _impFileExt; }
            set
            {
                // Lower-casing lets .CSV match .csv. .csv and .txt show the delimiter and encoding
                // panel, .xls shows the sheet panel, any other extension shows neither.
                _impFileExt = value.ToLower();
                panelCSVFileStructure.Visible = _impFileExt == ".txt" || _impFileExt == ".csv";
                panelXLSSheet.Visible = _impFileExt == ".xls";
            }
        }

        #endregion Properties -------------------------------------------------

        #region Functions -----------------------------------------------------

        #region Zpracování souborů --------------------------------------------

        /// <summary>
        /// Převedení nastavení textboxů do privátních proměnných
        /// </summary>
        private void CSVFormat()
        {
            try
            {
                // Maps the separator buttons to schema.ini Format values: semicolon to
                // Delimited(;), comma to CSVDelimited, tab to TabDelimited, other to Delimited(x)
                // with the trimmed typed text as x, so a typed pipe gives Delimited(|). With no
                // button checked it falls back to semicolon.
                if (rdbSemicolon.Checked) impSetting_CSVDelimiter = "Delimited(;)";
                else if (rdbComma.Checked) impSetting_CSVDelimiter = "CSVDelimited";
                else if (rdbTab.Checked) impSetting_CSVDelimiter = "TabDelimited";
                else if (rdbSeparatorOther.Checked) impSetting_CSVDelimiter = "Delimited(" + txtSeparatorOtherChar.Text.Trim() + ")";
                else impSetting_CSVDelimiter = "Delimited(;)";
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
            return;
        }

        /// <summary>
        /// Funkce ukazuje náhled dat pro import
        /// </summary>
        private bool ImportPreview()
        {
            bool isOk;
            // Fills dataGridViewPreview with up to 30 source rows mapped into the target's shape;
            // false keeps the wizard on the pairing page.
            if (ImportTarget == importTargetType.AddressList)
            {
                isOk = PreviewLA();
            }
            else
            {
                isOk = PreviewBA();
            }

            for (int i = 0; i < dataGridViewPreview.Columns.Count; i++)
            {
                dataGridViewPreview.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                // Captions come from the parent form's grid through GetFieldName, so the preview
                // shows the column names the user knows from that grid.
                dataGridViewPreview.Columns[i].HeaderText = GetFieldName(dataGridViewPreview.Columns[i].DataPropertyName);
                // Internal keys, GUIDs and the subscription flag are hidden from the preview.
                if (dataGridViewPreview.Columns[i].DataPropertyName == "Subscribed" || dataGridViewPreview.Columns[i].DataPropertyName == "Subs_ID" || dataGridViewPreview.Columns[i].DataPropertyName == "Subs_GUID" || dataGridViewPreview.Columns[i].DataPropertyName == "Subs_Import_GUID")
                {
                    dataGridViewPreview.Columns[i].Visible = false;
                }
            }
            return isOk;
        }

        private bool PreviewBA()
        {
            // Two-column shape matching the block-list table: the address text and a flag telling
            // a whole domain from a single address.
            dtImportDestinationPreview = new DataTable();
            dtImportDestinationPreview.Columns.Add("Block_Address", typeof(string));
            dtImportDestinationPreview.Columns.Add("Block_Domain", typeof(Boolean));

            // The preview reads at most 30 source rows; null means the read failed and a message
            // was already shown.
            DataTable dt = LoadTableFromSource(30);
            if (dt == null) { return false; }


            int ImportedField;
            DataRow newRow;
            foreach (DataRow row in dt.Rows)
            {
                newRow = dtImportDestinationPreview.NewRow();
                
                foreach (DictionaryEntry i in htFieldsPair)
                {
                    try
                    {
                        // Each pair copies the source column at the stored index into the
                        // destination column named by the key; a bad index or a value that does
                        // not convert skips that field only.
                        ImportedField = Convert.ToInt32(i.Value);
                        newRow[i.Key.ToString()] = row[ImportedField];
                    }
                    catch (Exception) { }
                }
                try
                {
                    // ValidateBlockAddress classifies the mapped text; rows with a result other
                    // than 1 or 2 stay out of the preview.
                    switch (I_Functions.ValidateBlockAddress(newRow["Block_Address"].ToString(), false))
                    {
                        case 1: //isEmailRegex
                            dtImportDestinationPreview.Rows.Add(newRow);
                            newRow["Block_Domain"] = false;    
                            break;
                        case 2: //isÚplná doména
                            dtImportDestinationPreview.Rows.Add(newRow);
                            newRow["Block_Domain"] = true;
                            break;
                    }


                }
                catch
                {

            
                }
            }
            dataGridViewPreview.DataSource = dtImportDestinationPreview;


            // When every row was rejected the message is shown and false keeps the wizard on the
            // pairing page.
            if (dtImportDestinationPreview.Rows.Count == 0)
            {
                I_MessageBox.Show(Properties.Resources.Import_NoEmailAddress, "",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            return true;
        }
        private bool PreviewLA()
        {
            // Empty subscriber schema, built with the same call and argument as in
            // PreparePairFields and ImportAL so the mapped columns line up.
            dtImportDestinationPreview = C_DataModulSubscriber.CreateSubscriberDataTable(true);
            DataTable dt = LoadTableFromSource(30);
            if (dt == null) { return false; }

            int ImportedField;
            DataRow newRow;
            foreach (DataRow row in dt.Rows)
            {
                // vytvoření nového řádku a provedení převodu
                newRow = dtImportDestinationPreview.NewRow();
                // add guid
                newRow["Subs_GUID"] = Guid.NewGuid();

                foreach (DictionaryEntry i in htFieldsPair)
                {
                    try
                    {
                        ImportedField = Convert.ToInt32(i.Value);
                        newRow[i.Key.ToString()] = row[ImportedField];

                    }
                    catch (Exception) { }
                }
                try
                {
                    // Only rows whose mapped Subs_Email passes isEmailAddress reach the preview;
                    // rows that fail or throw are dropped.
                    if (I_Functions.isEmailAddress(newRow["Subs_Email"].ToString()))
                    {
                        dtImportDestinationPreview.Rows.Add(newRow);
                    }
                }
                catch
                {

                                                
                }
            }
            dataGridViewPreview.DataSource = dtImportDestinationPreview;


            if (dtImportDestinationPreview.Rows.Count == 0)
            {
                I_MessageBox.Show(Properties.Resources.Import_NoEmailAddress, "",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            return true;
        }

        /// <summary>
        /// This function imports data from source into Subscriber List
        /// </summary>
        /// <param name="dtSubscribeListSelRows">Selected subscriber lists</param>
        /// <param name="insertMode">Insert mode of the import</param>
        private void ImportAL(DataTable dtSubscribeListSelRows, bool insertMode)
        {
            C_Log log = new C_Log(Program.DataModul);
            MailAddress addr;
            string emailAddress = "";
            // One GUID marks every subscriber written in this run and is stored as
            // Subs_Import_GUID.
            Guid guid_Import = Guid.NewGuid();

            progressBarImport.Visible = true;

            // -1 reads every source row; null means a message was already shown and nothing is
            // written.
            DataTable dt = LoadTableFromSource(-1);
            if (dt == null) { return; }

            DataRow newRow;
            // Rows collect here and are written in batches; the table is cleared after each batch,
            // so it holds at most one batch.
            DataTable dtSubscriber = C_DataModulSubscriber.CreateSubscriberDataTable(true);

            int actCounter = 0;
            int importedRows = 0;
            int mxLength = 0;
            string ImpColumn = "";
            string ImpField = "";

            // Errors from the batch writes are gathered through the ref parameter and written to
            // the log once, after all batches.
            List<Exception> Exs = new List<Exception>();

            // The maximum is the number of source rows while the value below is the number of
            // imported rows, so rows rejected by validation keep the bar short of full.
            progressBarImport.Maximum = dt.Rows.Count;
            progressBarImport.Value = 0;
            
            foreach (DataRow drSource in dt.Rows)
            {
                actCounter++;

                // vytvoření nového řádku a provedení převodu
                newRow = dtSubscriber.NewRow();

                Guid guid = Guid.NewGuid();
                // Each row gets its own GUID; the N format writes 32 hex digits without hyphens.
                newRow["Subs_GUID"] = guid.ToString("N");
                newRow["Subs_Import_GUID"] = guid_Import.ToString("N");
                newRow["Subs_DateAdded"] = DateTime.Now;
                newRow["Subs_ReturnCount"] = 0;
                newRow["Subs_ReturnBackDateReceived"] = DBNull.Value;

                foreach (DictionaryEntry de in htFieldsPair)
                {
                    // The pair value is the source column index as text; int.Parse turns it back
                    // into the position read from drSource.
                    ImpColumn = de.Value.ToString();
                    ImpField = de.Key.ToString();

                    try
                    {
                        // validace délky na základě MaxLenght
                        if (dtSubscriber.Columns[ImpField].DataType == typeof(string))
                        {
                            // A MaxLength of -1 is the DataColumn default and means no limit; the
                            // text is trimmed before the length check, so "  abc " is stored as
                            // "abc".
                            mxLength = dtSubscriber.Columns[ImpField].MaxLength;
                            if (mxLength > -1 && drSource[int.Parse(ImpColumn)].ToString().Trim().Length > mxLength)
                            {
                                // Values longer than the column's MaxLength are cut to MaxLength.
                                newRow[ImpField] = drSource[int.Parse(ImpColumn)].ToString().Trim().Substring(0, mxLength);
                            }
                            else
                            {
                                newRow[ImpField] = drSource[int.Parse(ImpColumn)].ToString().Trim();
                            }
                        }
                        else
                        {
                            // Non-string columns get the raw source value; a failed conversion
                            // drops only that field.
                            newRow[ImpField] = drSource[int.Parse(ImpColumn)];
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                // validace emailové adresy a potřebné úpravy pole a přidání řádku do tabulky
                try
                {
                    addr = new MailAddress(newRow["Subs_Email"].ToString());
                    if ((string.IsNullOrEmpty(newRow["Subs_LastName"].ToString()) && (!string.IsNullOrEmpty(addr.DisplayName))))
                    {
                        newRow["Subs_LastName"] = addr.DisplayName;
                    }
                    emailAddress = addr.Address.ToLower();
                    // Addresses for which StringContainsNonAsciiChar returns true are not
                    // imported.
                    if (!emailAddress.StringContainsNonAsciiChar())
                    {
                        newRow["Subs_Email"] = emailAddress;
                        dtSubscriber.Rows.Add(newRow);
                        importedRows++;
                    }
                }
                catch { }
                // actCounter counts source rows read, not rows kept, so a batch is sent after
                // every 10000 source rows even when fewer passed validation.
                if (actCounter == 10000)
                {
                    actCounter = 0;
                    // The selected lists and insertMode are passed through as given; duplicates
                    // are handled with the Update mode.
                    Program.FormMain.DataModulSubscriber.ImportSubscribers(Program.DataModul.DbConnection, dtSubscribeListSelRows, dtSubscriber, insertMode, ref Exs, C_DataModulSubscriber.SubscribersDuplicateModeEnum.Update);
                    dtSubscriber.Clear();
                }
                progressBarImport.Value = importedRows;
                // The loop runs on the UI thread, so DoEvents lets the progress bar repaint
                // between rows.
                Application.DoEvents();
            }
            // Sends the remainder that did not fill a whole batch.
            if (dtSubscriber.Rows.Count > 0)
            {
                Program.FormMain.DataModulSubscriber.ImportSubscribers(Program.DataModul.DbConnection, dtSubscribeListSelRows, dtSubscriber, insertMode, ref Exs, C_DataModulSubscriber.SubscribersDuplicateModeEnum.Update);
                dtSubscriber.Clear();
            }

            //odstraníme vazby na odstraněné list
            Program.FormMain.DataModulSubscriber.DeleteLostSubscriberBind(Program.DataModul.DbConnection);

            foreach (Exception ex in Exs)
            {
                log.Add(ex);
            }
            // Removes old temporary tables through the data module once the import is done.
            Program.FormMain.DataModulSubscriber.DeleteOldTempTables(Program.DataModul.DbConnection, 24);


            progressBarImport.Visible = false;
            I_MessageBox.Show(string.Format(Properties.Resources.Import_IsCompleted, importedRows));
            // The form closes itself after the completion message, so the final page is only
            // visible while the import runs.
            I_FormUtils.CloseForm(this);
        }

        /// <summary>
        /// Copies the selected CSV or text file into a temporary file for import
        /// </summary>
        private void CreateTempCSVFile()
        {
            // Only CSV and text files are copied; the other readers open the chosen file where it
            // is.
            if ((_impFileExt != ".txt") && (_impFileExt != ".csv")) { return; }

            //save file structure 
            CSVFormat();
            // CSVFormat and CSVEncoding refresh the delimiter and encoding fields from the radio
            // buttons here, before the schema and the copy rely on them.
            CSVEncoding();

            //deleteLastFileTemp files
            RemoveTempCSVFiles();

            //create tempFile with file extension ".csv";
            string tempFileGetName = Path.GetTempFileName();
            // GetTempFileName creates an empty uniquely named file starting with tmp; it is moved
            // into the app temp folder with an imp_ prefix and a .csv extension, so tmp1A2B.tmp
            // becomes imp_tmp1A2B.csv, which matches the imp_tmp* pattern RemoveTempCSVFiles
            // deletes.
            tempCSVFileNameFullPath = Path.Combine(I_Functions.GetTempFolderPath(), "imp_" + Path.GetFileName(tempFileGetName));
            tempCSVFileNameFullPath = Path.ChangeExtension(tempCSVFileNameFullPath, ".csv");
            // The move keeps the reserved unique name; CopyCVSFileToTempFolder then overwrites the
            // empty file with the source data.
            File.Move(tempFileGetName, tempCSVFileNameFullPath);

            CopyCVSFileToTempFolder();
        }

        /// <summary>
        /// Convert encoding UTF8 to Unicode, other encoding simple copy  
        /// </summary>
        private void CopyCVSFileToTempFolder()
        {
            // prevod prekodovani utf-8 na unicode 
            if (rdbUTF8.Checked)
            {
                // UTF-8 input is re-encoded to UTF-16 because CSVwriteSchema tells the driver
                // CharacterSet=Unicode for the UTF8 choice.
                using (FileStream fSourceStream = new FileStream(ImpSetting_LastFileName, FileMode.Open, FileAccess.Read))
                {
                    byte[] bByteArray = new byte[fSourceStream.Length];
                    int iByteRead = 0;
                    // Stream.Read may return fewer bytes than requested, so it loops until the
                    // whole file is in memory.
                    while (iByteRead < bByteArray.Length)
                    {
                        iByteRead += fSourceStream.Read(bByteArray, iByteRead, bByteArray.Length - iByteRead);
                    }
                    byte[] uniByteArray = Encoding.Convert(Encoding.UTF8, Encoding.Unicode, bByteArray);
                    // FileMode.Open works because CreateTempCSVFile already created the temp file.
                    using (FileStream tFileStream = new FileStream(tempCSVFileNameFullPath, FileMode.Open, FileAccess.Write))
                    {
                        tFileStream.Write(uniByteArray, 0, uniByteArray.Length);
                    }
                }
            }
            else
            {
                // Other encodings are copied byte for byte and decoded by the driver from the
                // CharacterSet line; overwrite true replaces the empty temp file.
                File.Copy(ImpSetting_LastFileName, tempCSVFileNameFullPath, true);
            }
        }

        /// <summary>
        /// Delete temp files from %Temp% folder
        /// </summary>
        private void RemoveTempCSVFiles()
        {
            string tempDir = I_Functions.GetTempFolderPath();
            // Deletes temp copies left from any earlier run too; files that cannot be deleted, for
            // example while still open, are skipped silently.
            string[] files = Directory.GetFiles(tempDir, "imp_tmp*");
            foreach (string file in files)
            {
                try
                {
                    File.Delete(file);
                }
                catch { }
            }

            // schema.ini is deleted as well, so a section for an old copy cannot linger into the
            // next run.
            string schemaFileName = Path.Combine(tempDir, tempCSVSchemaINIFileName);
            if (File.Exists(schemaFileName))
            {
                try
                {
                    File.Delete(schemaFileName);
                }
                catch { }
            }
        }

        /// <summary>
        /// Load fields pair to HashTable.
        /// </summary>
        private void LoadHashTableFieldsPair()
        {
            // Parses the saved pair string into htFieldsPair. Example:
            // "Subs_Email,2;Subs_LastName,0;" maps Subs_Email to 2 and Subs_LastName to 0. Parsing
            // stops at the first item without a comma or a closing semicolon, so a last item
            // missing its ";" is dropped.
            string FieldsPair = impSetting_FieldsPair;
            if (FieldsPair == null) FieldsPair = "";
            htFieldsPair.Clear();
            string dstFieldName, srcFieldIndex;
            int InxOf;
            while (FieldsPair != "")
            {
                InxOf = FieldsPair.IndexOf(",");
                if (InxOf == -1)
                {
                    FieldsPair = ""; //end of cycle
                }
                else
                {
                    dstFieldName = FieldsPair.Substring(0, InxOf);
                    FieldsPair = FieldsPair.Remove(0, InxOf + 1);
                    InxOf = FieldsPair.IndexOf(";");
                    if (InxOf == -1)
                    {
                        FieldsPair = ""; //end of cycle
                    }
                    else
                    {
                        srcFieldIndex = FieldsPair.Substring(0, InxOf);
                        FieldsPair = FieldsPair.Remove(0, InxOf + 1);
                        try
                        {
                            // A duplicate field name or a non-numeric index throws and that item
                            // is skipped, so the first occurrence of a name wins.
                            htFieldsPair.Add(dstFieldName, int.Parse(srcFieldIndex));
                        }
                        catch 
                        {
                        }
                    }
                }
            }

            int Index;
            // Restores the grid choices: each destination row gets the source label at its saved
            // index, and keeps an empty choice when that index is beyond the current source's
            // columns. dtPairFields and arListImportFields must already be built, which
            // PreparePairFields does before calling here.
            foreach (DataRow rowFld in dtPairFields.Rows)
            {
                if (htFieldsPair.Contains(rowFld["FieldName"].ToString()))
                {
                    Index = (int)htFieldsPair[rowFld["FieldName"].ToString()];
                    if (Index < arListImportFields.Count)
                    {
                        rowFld["ImportedField"] = arListImportFields[Index];
                    }
                }
            }
       }

        /// <summary>
        /// Save fields pair from HashTable to string.
        /// </summary>
        /// <returns>Pair string of fields for import</returns>
        private string SaveHashTableFieldsPair()
        {
            // Rebuilds both the pair string and htFieldsPair from the grid. A row whose choice is
            // empty or not in arListImportFields, such as the none entry, gets IndexOf -1 and is
            // left out. Example: Subs_Email paired with the third source label gives
            // "Subs_Email,2;". An empty result means nothing is paired.
            impSetting_FieldsPair = "";
            htFieldsPair.Clear();
            int Index;
            foreach (DataRow rowFld in dtPairFields.Rows)
            {
                Index = arListImportFields.IndexOf(rowFld["ImportedField"].ToString());
                if (Index > -1)
                {
                    impSetting_FieldsPair += rowFld["FieldName"].ToString() + "," + Index.ToString() + ";";
                    htFieldsPair.Add(rowFld["FieldName"].ToString(), Index);
                }
            }
            return impSetting_FieldsPair;
        }

        /// <summary>
        /// Převedení nastavení textboxů do privátních proměnných
        /// </summary>
        private void CSVEncoding()
        {
            try
            {
                // Maps the encoding buttons to ANSI, Unicode, OEM or UTF8, falling back to ANSI
                // when none is checked.
                if (rdbAnsi.Checked) impSetting_CSVEncoding = "ANSI";
                else if (rdbUnicode.Checked) impSetting_CSVEncoding = "Unicode";
                else if (rdbOEM.Checked) impSetting_CSVEncoding = "OEM";
                else if (rdbUTF8.Checked) impSetting_CSVEncoding = "UTF8";
                else impSetting_CSVEncoding = "ANSI";
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
            return;
        }

        /// <summary>
        /// Function creates a schema.ini file
        /// </summary>
        private void CSVwriteSchema()
        {
            try
            {
                // Writes schema.ini beside the temp copy so the text driver applies the chosen
                // delimiter and encoding. Example content: a section [imp_tmp1A2B.csv] followed by
                // ColNameHeader=False, Format=Delimited(;), MaxScanRows=25 and CharacterSet=ANSI.
                string IniFileFullPathName = Path.Combine(I_Functions.GetTempFolderPath(), tempCSVSchemaINIFileName);
                FileStream fstream = new FileStream(IniFileFullPathName, FileMode.Create, FileAccess.Write);
                StreamWriter wstream = new StreamWriter(fstream);

                //Generate schemaFile
                string FileName_Line = @"[" + Path.GetFileName(tempCSVFileNameFullPath) + "]";
                // Concatenating the bool false writes "False": the first line of the file is read
                // as data, so a header line shows up as the sample values in the pairing labels.
                string ColNames_Line = @"ColNameHeader=" + false;
                //Records in csv file have with a semicolon. CSVFormat = "format=delimited(;)"
                string Format_Line;
                Format_Line = @"Format=" + impSetting_CSVDelimiter;
                // The driver infers column types from the first 25 rows.
                string SchemaRowTot_Line = "MaxScanRows=25";
                string Character_Set;
                string characterSetName = impSetting_CSVEncoding;
                // UTF8 files were already converted to UTF-16 by CopyCVSFileToTempFolder, so the
                // driver is told Unicode.
                if (characterSetName == "UTF8") characterSetName = "Unicode";
                Character_Set = ("CharacterSet=" + characterSetName);

                wstream.WriteLine(
                    FileName_Line.ToString() + "\r\n" +
                    ColNames_Line.ToString() + "\r\n" +
                    Format_Line.ToString() + "\r\n" +
                    SchemaRowTot_Line.ToString() + "\r\n" +
                    Character_Set.ToString());

                wstream.Close();
                fstream.Close();
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
            return;
        }

        /// <summary>
        /// Caller caps: 20 rows when building the pairing grid, 30 for the preview, -1 for the full
        /// import. Files are dispatched by extension, servers by ImportSource.
        /// </summary>
        private DataTable LoadTableFromSource(int numberOfRows)
        {
            DataTable dt = null;
            if (ImportSource == importSourceType.FileDatabase)
            {
                if ((ImpFileExt == ".csv") || (ImpFileExt == ".txt"))
                {
                    dt = LoadTableFromSourceCSVFile(numberOfRows);
                }
                else if (ImpFileExt == ".xml")
                {
                    dt = LoadTableFromSourceXMLFile(numberOfRows);
                }
                else if (Type.GetType("Mono.Runtime") != null)
                {
                    // dBASE, Paradox and XLS need Jet OLEDB (Windows); Mono's OleDbConnection throws when
                    // built and its finalizer then ends the program, so none is built here.
                }
                else if (ImpFileExt == ".dbf")
                {
                    dt = LoadTableFromSourceDBFFile(numberOfRows);
                }
                else if (ImpFileExt == ".db")
                {
                    dt = LoadTableFromSourceDBFile(numberOfRows);
                }
                else if (ImpFileExt == ".xls")
                {
                    dt = LoadTableFromSourceXLSFile(numberOfRows);
                }
            }
            else if (ImportSource == importSourceType.MSSql)
            {
                dt = LoadTableFromMSSQL(numberOfRows);
            }
            else if (ImportSource == importSourceType.Firebird)
            {
                dt = LoadTableFromFirebird(numberOfRows);
            }

            // Any null result, from an unmatched extension or a failed read, ends with the
            // not-supported message, after whatever message the reader showed itself.
            if (dt == null)
            {
                I_MessageBox.Show(TalsaNix.Properties.Resources.Import_NotSupportedFileFormat, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return dt;
        }

        private DataTable LoadTableFromSourceXMLFile(int numberOfRows)
        {
            // Reads the whole file into a DataSet and returns its first table; numberOfRows does
            // not limit it, and any failure, including a file that yields no table, returns null.
            DataSet ds = new DataSet();
            try
            {
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                // DTDs are ignored and no XmlResolver is set, so the reader does not load external
                // resources.
                readerSettings.DtdProcessing = DtdProcessing.Ignore;
                readerSettings.XmlResolver = null;
                using (XmlReader reader = XmlReader.Create(ImpSetting_LastFileName, readerSettings))
                {
                    ds.ReadXml(reader);
                }
                DataTable data = ds.Tables[0];
                return data;
            }
            catch
            {
                return null;
            }

        }
        private DataTable LoadTableFromSourceDBFFile(int numberOfRows)
        {
            DataTable ds = new DataTable();
            try
            {
                // Jet's dBASE driver treats the folder as the database and the file name as the
                // table, so the directory goes into Data Source and the file name into FROM.
                string dir = Path.GetDirectoryName(ImpSetting_LastFileName);
                string file = Path.GetFileName(ImpSetting_LastFileName);

                string connectionString = string.Format(@"Provider=Microsoft.Jet.OLEDB.4.0; Data Source={0};Extended Properties=DBASE 5.0", dir);
                OleDbConnection conn = new OleDbConnection(connectionString);
                conn.Open();
                OleDbDataAdapter adapter;
                // -1 selects every row; any other cap becomes a TOP clause. Any exception returns
                // null.
                if (numberOfRows == -1)
                {
                    adapter = new OleDbDataAdapter(string.Format("SELECT * FROM {0}", file), connectionString);
                }
                else
                {
                    adapter = new OleDbDataAdapter(string.Format("SELECT TOP {0} * FROM {1}", numberOfRows, file), connectionString);
                }
                adapter.Fill(ds);
                conn.Close();
                return ds;
            }
            catch
            {
                return null;
            }

        }
        private DataTable LoadTableFromSourceDBFile(int numberOfRows)
        {
            DataTable ds = new DataTable();
            try
            {
                // Same folder-as-database scheme as the dBASE reader, using the Paradox 5.x
                // driver.
                string dir = Path.GetDirectoryName(ImpSetting_LastFileName);
                string file = Path.GetFileName(ImpSetting_LastFileName);

                string connectionString = string.Format(@"Provider=Microsoft.Jet.OLEDB.4.0; Data Source={0};Extended Properties=Paradox 5.x", dir);
                OleDbConnection conn = new OleDbConnection(connectionString);
                conn.Open();
                OleDbDataAdapter adapter;
                if (numberOfRows == -1)
                {
                    adapter = new OleDbDataAdapter(string.Format("SELECT * FROM {0}", file), connectionString);
                }
                else
                {
                    adapter = new OleDbDataAdapter(string.Format("SELECT TOP {0} * FROM {1}", numberOfRows, file), connectionString);
                }
                adapter.Fill(ds);
                conn.Close();
                return ds;
            }
            catch
            {
                return null;
            }
        }
        private DataTable LoadTableFromSourceXLSFile(int numberOfRows)
        {
            DataTable ds = new DataTable();
            // An empty sheet name falls back to Sheet1; HDR follows the checkbox, Yes meaning the
            // first row holds column names.
            string SheetName = textBoxXLSSheet.Text;
            string strColumn = "No";
            if (checkBoxXLSSheetColumn.Checked)
            {
                strColumn = "Yes";
            }
            if (string.IsNullOrEmpty(SheetName)) 
            { 
                SheetName = "Sheet1"; 
            }
            
            try
            {
                string dir = Path.GetDirectoryName(ImpSetting_LastFileName);
                string file = Path.GetFileName(ImpSetting_LastFileName);

                // IMEX=1 makes Jet read columns with mixed types as text.
                string connectionString = string.Format(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + ImpSetting_LastFileName + ";Extended Properties=\"Excel 8.0;HDR=" + strColumn + ";IMEX=1\";", dir);
                OleDbConnection conn = new OleDbConnection(connectionString);
                conn.Open();

                OleDbDataAdapter adapter;

                if (numberOfRows == -1)
                {
                    // Sheets are addressed as [Name$]; with a cap, Fill(0, n, table) stops after n
                    // rows instead of using TOP.
                    adapter = new OleDbDataAdapter(@"SELECT * FROM [" + SheetName + "$]", connectionString);
                    adapter.Fill(ds);
                }
                else
                {
                    adapter = new OleDbDataAdapter(@"SELECT * FROM [" + SheetName + "$]", connectionString);
                    adapter.Fill(0, numberOfRows, ds);
                }
                
                conn.Close();

                return ds;
            }
            catch
            {
                return null;
            }
        }
        private DataTable LoadTableFromSourceXLSXFile(int numberOfRows)
        {
            // Reads an Excel 2007 or later workbook through the ACE provider with the first row as
            // headers; both branches run the same query over a fixed sheet name and fill the whole
            // sheet.
            DataTable ds = new DataTable();
            try
            {
                string dir = Path.GetDirectoryName(ImpSetting_LastFileName);
                string file = Path.GetFileName(ImpSetting_LastFileName);

                string connectionString = string.Format(@"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + ImpSetting_LastFileName + ";Extended Properties=\"Excel 12.0 Xml;HDR=YES\";", dir);
                OleDbConnection conn = new OleDbConnection(connectionString);
                conn.Open();
                OleDbDataAdapter adapter;
                if (numberOfRows == -1)
                {
                    adapter = new OleDbDataAdapter("SELECT * FROM [Harok1$]", connectionString);
                }
                else
                {
                    adapter = new OleDbDataAdapter("SELECT * FROM [Harok1$]", connectionString);
                }
                adapter.Fill(ds);
                conn.Close();
                return ds;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Load table from MSSQL database
        /// </summary>
        /// <param name="numberOfRows">number of rows</param>
        /// <returns></returns>
        private DataTable LoadTableFromMSSQL(int numberOfRows)
        {
            string sql = SqlServerQuery;
            // A cap wraps the user query as a derived table, e.g. SELECT TOP 30 * FROM ( SELECT *
            // FROM Customers ) S1; -1 runs the query as typed.
            if (numberOfRows > -1)
            {
                sql = "SELECT TOP " + numberOfRows.ToString() + " * FROM ( " + SqlServerQuery + " ) S1 ";
            }

            var data = new DataTable();
            // Initialize connection, command, adapter
            var conn = new SqlConnection(ImpSetting_ConnectionString);
            var cmd = new SqlCommand(sql, conn);

            try
            {
                // Open connection and fill data adapter
                conn.Open();
                var adapter = new SqlDataAdapter(cmd);
                adapter.Fill(data);
                adapter.Dispose();
            }
            catch (Exception ex)
            {
                // The error is shown here and null returned, and LoadTableFromSource then shows
                // its own message too.
                C_Exception.ShowException(ex);
                return null;
            }
            finally
            {
                // The finally block closes the connection after both success and failure.
                if (conn != null)
                {
                    // Close connection
                    conn.Close();
                }
            }

            // Return data
            return data;
        }
        /// <summary>
        /// Load table from Firebird database
        /// </summary>
        /// <param name="numberOfRows">number of rows</param>
        /// <returns></returns>
        private DataTable LoadTableFromFirebird(int numberOfRows)
        {
            // Same wrapping scheme as the MS SQL reader, run over ImpSetting_ConnectionString with
            // the Firebird client.
            string sql = SqlServerQuery;
            if (numberOfRows > -1)
            {
                // Firebird limits rows with FIRST, not TOP.
                sql = "SELECT FIRST " + numberOfRows.ToString() + " * FROM ( " + SqlServerQuery + " ) S1 ";
            }



            var data = new DataTable();
            // Initialize connection, command, adapter
            var conn = new FirebirdSql.Data.FirebirdClient.FbConnection(ImpSetting_ConnectionString);
            var cmd = new FbCommand(sql, conn);

            try
            {
                // Open connection and fill data adapter
                conn.Open();
                var adapter = new FbDataAdapter(cmd);
                adapter.Fill(data);
                adapter.Dispose();
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
                return null;
            }
            finally
            {
                if (conn != null)
                {
                    // Close connection
                    conn.Close();
                }
            }

            // Return data
            return data;
        }

        private DataTable LoadTableFromSourceCSVFile(int numberOfRows)
        {
            // schema.ini is rewritten on every read so it matches the current delimiter and
            // encoding fields.
            CSVwriteSchema();
            DataTable ds = new DataTable();

            try
            {
                // The ODBC text driver treats a folder as the database and each file in it as a
                // table, so Dbq is the temp folder and the bracketed file name is the table.
                string connectionString = "Driver={Microsoft Text Driver (*.txt; *.csv)};Dbq=" + Path.GetDirectoryName(tempCSVFileNameFullPath).Trim() + ";Extensions=asc,csv,tab,txt;Persist Security Info=False";
                string sql;
                OdbcConnection connection = new OdbcConnection(connectionString.Trim());
                connection.Open();
                if (numberOfRows == -1)
                {
                    sql = "select * from [" + Path.GetFileName(tempCSVFileNameFullPath).Trim() + "]";
                }
                else
                {
                    // Example with a cap of 20: select top 20 * from [imp_tmp1A2B.csv].
                    sql = "select top " + numberOfRows + " * from [" + Path.GetFileName(tempCSVFileNameFullPath).Trim() + "]";
                }
                OdbcDataAdapter adapter = new OdbcDataAdapter(sql, connection);
                adapter.Fill(ds);
                connection.Close();
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
                return null;
            }
            return ds;
        }

        /// <summary>
        /// Funkce plní zdrojový seznam kontaktů. Funkce zobrazí 'Otevřít dialog'.
        /// </summary>
        private void BrowseFile()
        {
            OpenFileDialog OpenFileDialog1 = new OpenFileDialog();

            // The filter order defines the FilterIndex values stored in
            // impSetting_LocalFileIndexFileType: 1 CSV, 2 text, 3 XML, 4 dBASE, 5 Paradox, 6
            // Excel, 7 all files.
            OpenFileDialog1.Filter = "CSV Text File (*.csv)|*.csv|Text File (*.txt)|*.txt|XML File (*.xml)|*.xml|dBASE (*.dbf)|*.dbf|Paradox (*.db)|*.db|Excel (*.xls)|*xls|All files (*.*)|*.*";
            OpenFileDialog1.FilterIndex = impSetting_LocalFileIndexFileType;

            OpenFileDialog1.RestoreDirectory = true;

            // Reopens in the last file's folder; without a last file it starts from the executable
            // path.
            if (_impSetting_LastFileName != "")
            {
                OpenFileDialog1.FileName = Path.GetFileName(_impSetting_LastFileName);
                OpenFileDialog1.InitialDirectory = Path.GetDirectoryName(_impSetting_LastFileName);
            }
            else
            {
                OpenFileDialog1.FileName = "";
                OpenFileDialog1.InitialDirectory = System.Windows.Forms.Application.ExecutablePath.ToString();
            }


            if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Assigning the property also updates the textbox and the visible format panel;
                // the filter choice is kept for the next dialog and for saved settings.
                ImpSetting_LastFileName = OpenFileDialog1.FileName.ToString();
                impSetting_LocalFileIndexFileType = OpenFileDialog1.FilterIndex;
                _impSetting_LastFileName = OpenFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Připrav data pro záložku párování polí 
        /// </summary>
        private bool PreparePairFields()
        {
            try
            {
                // Reads 20 source rows, though only the first supplies sample values.
                dtImportSourcePreview = LoadTableFromSource(20);
                if (dtImportSourcePreview == null)
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
                return false;
            }
            // An empty source keeps the wizard on its current page.
            if (dtImportSourcePreview.Rows.Count == 0)
            {
                I_MessageBox.Show(TalsaNix.Properties.Resources.Import_FileDoesntContainsData, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            DataRow rOriginal, rNew;
            dtPairFields = new DataTable();
            // The grid is bound before any column exists; with AutoGenerateColumns off only the
            // designer columns FieldNameUser and ImportedField show, bound by DataPropertyName.
            dataGridPairDatabase.DataSource = dtPairFields;

            dataGridPairDatabase.AutoGenerateColumns = false;

            dtPairFields.Columns.Add("FieldName", typeof(string));
            dtPairFields.Columns.Add("FieldNameUser", typeof(string));
            dtPairFields.Columns.Add("ImportedField", typeof(string));

            DataGridViewComboBoxColumn comboBoxInput = dataGridPairDatabase.Columns["ImportedField"] as DataGridViewComboBoxColumn;
            comboBoxInput.Items.Clear();

            comboBoxInput.FlatStyle = FlatStyle.Flat;

            rOriginal = dtImportSourcePreview.Rows[0];
            // The none entry is first in the combo but is not added to arListImportFields, so a
            // label's pair index is its combo position minus one.
            comboBoxInput.Items.Add(TalsaNix.Properties.Resources.Import_NoneField);

            arListImportFields.Clear();

            foreach (DataColumn dc in dtImportSourcePreview.Columns)
            {
                arListImportFields.Add(dc.ColumnName.ToString() + " - " + rOriginal[dc.ColumnName.ToString()].ToString());
                comboBoxInput.Items.Add(dc.ColumnName.ToString() + " - " + rOriginal[dc.ColumnName.ToString()].ToString());
            }


            if (ImportTarget == importTargetType.AddressList)
            {
                dtImportDestinationPreview = C_DataModulSubscriber.CreateSubscriberDataTable(true);

                foreach (DataColumn dc in dtImportDestinationPreview.Columns)
                {
                    // Keeps columns whose name lacks "ID" or starts with it, and drops the
                    // subscription flag; Subs_ID and Subs_GUID are left out because "ID" appears
                    // after position 0.
                    if (dc.ColumnName.IndexOf("ID", StringComparison.Ordinal) <= 0 && dc.ColumnName.ToLower() != "subscribed")
                    {
                        rNew = dtPairFields.NewRow();
                        rNew["FieldName"] = dc.ColumnName.ToString();
                        rNew["FieldNameUser"] = GetFieldName(dc.ToString());
                        dtPairFields.Rows.Add(rNew);
                    }
                }
            }
            else
            {
                // The block list pairs only the address; the domain flag is derived later from the
                // address itself.
                rNew = dtPairFields.NewRow();
                rNew["FieldName"] = "Block_Address";
                rNew["FieldNameUser"] = GetFieldName("Block_Address");
                dtPairFields.Rows.Add(rNew);
            }
            // Saved pairs for the current setup are applied once the grid rows exist.
            LoadHashTableFieldsPair();

            // Starting on the read-only name cell makes CellEnter tab on to the choice cell.
            dataGridPairDatabase.CurrentCell = dataGridPairDatabase[0, 0];
            return true;
        }
        private string GetFieldName(string aktColumn)
        {
            string FieldName = "";
            // Returns the caption the parent form shows for the column with this DataPropertyName;
            // with several matches the last wins, with none it returns an empty string.
            // ParentI_Form must be a FormAddress for address lists and a FormBlockList otherwise,
            // or the cast throws.
            if (ImportTarget == importTargetType.AddressList)
            {
                foreach (DataGridViewColumn dc in ((FormAddress)this.ParentI_Form).dataGridViewSubscriber.Columns)
                {
                    if (dc.DataPropertyName == aktColumn)
                    {
                        FieldName = dc.HeaderText;
                    }
                }
            }
            else
            {
                foreach (DataGridViewColumn dc in ((FormBlockList)this.ParentI_Form).dataGridViewBlockList.Columns)
                {
                    if (dc.DataPropertyName == aktColumn)
                    {
                        FieldName = dc.HeaderText;
                    }
                }
            }
            return FieldName;
        }

        private void SetNavigationButtonsState()
        {
            // Start shows only Next. The page just before Final, which is the list page for
            // address lists and the preview for block lists, shows Back and Import. Final hides
            // every button including Close. Other pages show Back and Next.
            if (TabControlImportWizard.SelectedTab == tabPageStart)
            {
                buttonBack.Visible = false;
                buttonNext.Visible = true;
                buttonImportData.Visible = false;
            }
            else if (TabControlImportWizard.SelectedTab == tabPageList[tabPageList.Count - 2])
            {
                buttonBack.Visible = true;
                buttonNext.Visible = false;
                buttonImportData.Visible = true;
            }
            else if (TabControlImportWizard.SelectedTab == tabPageFinal)
            {
                buttonBack.Visible = false;
                buttonNext.Visible = false;
                buttonImportData.Visible = false;
                buttonClose.Visible = false;
            }
            else
            {
                buttonBack.Visible = true;
                buttonNext.Visible = true;
                buttonImportData.Visible = false;
            }
        }

        #endregion Zpracování souborů -----------------------------------------
        #endregion Functions ---------------------------------------------------

        #region Events --------------------------------------------------------

        private void FormImport_ShowFormFirst_IForm(I_Form form)
        {
            try
            {
                // The target follows the opening form: a FormBlockList parent gives the block-list
                // import, any other parent the address-list import.
                if (this.ParentI_Form is FormBlockList)
                {
                    ImportTarget = importTargetType.BlockList;
                }
                else
                {
                    ImportTarget = importTargetType.AddressList;
                }

                // The sheet panel takes the CSV panel's place; ImpFileExt never shows both at
                // once.
                panelXLSSheet.Location = panelCSVFileStructure.Location;

                // Setups load after the target is set because the target decides the settings
                // prefix.
                LoadStructures();
                SetNavigationButtonsState();
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }

        private void btnBrowse_Click_1(object sender, EventArgs e)
        {
            this.BrowseFile();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            I_FormUtils.CloseForm(this);
        }

        /// <summary>
        /// Checks and prepares the selected import source
        /// </summary>
        private bool PrepareImportSource()
        {
            bool success = true;
            // Files: requires a name and an existing file, then makes the temp CSV copy. Servers:
            // only checks that the query is not empty. False keeps the wizard on its page.
            if (ImportSource == importSourceType.FileDatabase)
            {
                //file only check that file exist and copy to tempfolder
                if (string.IsNullOrEmpty(_impSetting_LastFileName))
                {
                    I_MessageBox.Show(TalsaNix.Properties.Resources.Import_FileNameIsEmpty, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                success = I_Functions.FileAndDirectoryExist(_impSetting_LastFileName);
                if (success)
                {
                    CreateTempCSVFile();
                }
            }
            else if (ImportSource == importSourceType.MSSql)
            {
                if (string.IsNullOrEmpty(SqlServerQuery))
                {
                    I_MessageBox.Show(TalsaNix.Properties.Resources.Import_SQLQueryIsEmpty, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    success = false;
                }
            }
            else if (ImportSource == importSourceType.Firebird)
            {
                if (string.IsNullOrEmpty(SqlServerQuery))
                {
                    I_MessageBox.Show(TalsaNix.Properties.Resources.Import_SQLQueryIsEmpty, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    success = false;
                }
            }
            return success;
        }

        /// <summary>
        /// Next step in wizard
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            NextStep();
        }

        private void NextStep()
        {
            //if StructureName_IsBrowse(not only Browse StructureNameList)
            if (StructureNameState != StructureNameStateType.Browse)
            {
                // A pending add or rename is posted first; a rejected name stops the step.
                if (!StructureName_Post()) return;
            }

            // The target page is computed up front, and the switch at the end happens only after
            // every preparation for that page succeeded.
            TabPage newTab = GetNextTab();

            if (TabControlImportWizard.SelectedTab == tabPageStart)
            {
                // An XLS file needs a sheet name before leaving the start page.
                if (this.panelXLSSheet.Visible)
                {
                    if (string.IsNullOrEmpty(textBoxXLSSheet.Text))
                    {
                        errorProvider1.SetError(textBoxXLSSheet, TalsaNix.Properties.Resources.XLSSheetNameIsRequired);
                        return;
                    }
                }
                errorProvider1.SetError(textBoxXLSSheet, "");
                errorProvider1.Clear();
                
            }

            if (TabControlImportWizard.SelectedTab == tabPagePairFields)
            {
                dataGridPairDatabase.EndEdit();
                // Leaving the pairing page commits the grid edit and saves pairs and settings;
                // with no pair at all the step stops.
                if (!SaveSetting_ForActualStructureName(true)) return;
            }

            if (TabControlImportWizard.SelectedTab == tabPageAddressList)
            {
                // Commits a tick still in edit so the import sees it.
                dataGridViewSubscriberList.EndEdit();
            }


            //load table list from the server
            if (newTab == tabPageServerTable)
            {
                // Server sources list their tables on entering the table page; a failed query
                // keeps the wizard where it is.
                if (!GetServerTableList()) { return; }
            }

            //prepare import source and field pairing
            if (newTab == tabPagePairFields)
            {
                // Entering the pairing page checks or copies the source, then reads sample rows to
                // build the grid.
                if (!this.PrepareImportSource()) return;
                if (!this.PreparePairFields()) return;
            }

            // fill data preview
            if (newTab == tabPageDataPreview)
            {
                // Entering the preview maps and validates sample rows; no valid row stops the
                // step.
                if (!this.ImportPreview()) return;
            }

            // load address lists
            if (newTab == tabPageAddressList)
            {
                // Entering the list page reloads the subscriber lists.
                LoadSubscribeList();
            }

            TabControlImportWizard.SelectedTab = newTab;
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            TabControlImportWizard.SelectedTab = GetPreviousTab();
        }

        private void buttonImportData_Click(object sender, EventArgs e)
        {
            if (ImportTarget == importTargetType.AddressList)
            {
                // Address lists: index 0 of the AL mode combo is passed as insert mode.
                StartImportToAddressList(comboBoxImportTypeAL.SelectedIndex == 0);
            }
            else //Import Block List
            {
                // Block lists: NextStep moves from the preview to Final and Refresh paints it,
                // because the block-list loop runs on the UI thread without DoEvents.
                NextStep();
                TabControlImportWizard.Refresh();
                StartImportToBlockList(comboBoxImportTypeBL.SelectedIndex == 0);
            }
        }
        private void StartImportToAddressList(bool insertMode)
        {

            dataGridViewSubscriberList.EndEdit();

            // Clone copies only the schema; ticked lists are then added with ImportRow.
            DataTable dtImportTo = dtSubscribeList.Clone();

            // The parent must be a FormAddress; each ticked list overwrites its selected list
            // GUID, so the last ticked row in table order stays selected.
            FormAddress parentForm = I_FormUtils.ThisFormParentForm(this) as FormAddress;
            foreach (DataRow dr in dtSubscribeList.Rows)
            {
                // The grid leaves a ticked row in edit; ImportRow copies only committed values.
                dr.EndEdit();
                if ((dr["SubsL_Select"] != DBNull.Value) && ((bool)dr["SubsL_Select"]))
                {
                    parentForm.selectedSubscriberListGuid = Global_FunLib.GuidFromObject(dr["SubsL_Guid"]);
                    I_FormUtils.lastStateAddressListType = C_DataModulSubscriber.SubscribersViewType.SubscribedAddresses;
                    dtImportTo.ImportRow(dr);
                }
            }

            // At least one list must be ticked.
            if (dtImportTo.Rows.Count == 0)
            {
                I_MessageBox.Show(Properties.Resources.Import_YouMustChooseSubsList, "",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Moves to Final and lets it paint before the long import starts.
            NextStep();
            Application.DoEvents();

            this.ImportAL(dtImportTo, insertMode);
        }

        private void StartImportToBlockList(bool insertMode)
        {
            MailAddress addr;
            string emailAddress = "";
            // Reads every source row and writes them one at a time through a single parameterised
            // command on the main database connection.
            DataTable dt = LoadTableFromSource(-1);
            if (dt == null) { return; }
            
            int actCounter = 0;
            int importedRows = 0;
            string emailAddressAktual = "";
            string BL_AdressType = "0";
            // The Block_Address pair gives the source column; with no such pair
            // Convert.ToInt32(null) yields 0, the first column.
            int blockAddressFieldFormIndex = Convert.ToInt32(htFieldsPair["Block_Address"]);

            progressBarImport.Maximum = dt.Rows.Count;
            progressBarImport.Value = 0;

            IDbCommand cmd = Program.DataModul.DbConnection.CreateCommand();
            // The shared connection is opened only when closed and is not closed here.
            if (cmd.Connection.State == ConnectionState.Closed) {cmd.Connection.Open();}
            IDbDataParameter addressParameter = cmd.CreateParameter();
            addressParameter.ParameterName = "@Block_Address";
            cmd.Parameters.Add(addressParameter);

            foreach (DataRow drSource in dt.Rows)
            {
                actCounter++;
                // Any failure on one row, such as a rejected INSERT, is swallowed and the loop
                // goes on.
                try
                {
                  try
                    {
                        addr = new MailAddress(drSource[blockAddressFieldFormIndex].ToString().Trim());
                        emailAddress = addr.Address;
                        }
                    catch (Exception) 
                    { 
                        // A whole domain is no mail address but a valid block-list entry.
                        emailAddress = I_Functions.ValidateBlockAddress(drSource[blockAddressFieldFormIndex].ToString().Trim(), false) == 2 ? drSource[blockAddressFieldFormIndex].ToString().Trim() : ""; 
                    }
                    emailAddress = emailAddress.ToLower();
                 
                    if (emailAddress.StringContainsNonAsciiChar() == false)
                    {
                        // count validations email+
                        emailAddressAktual = emailAddress;
                        // Insert mode adds rows; otherwise each matching address is deleted from
                        // the block list.
                        if (insertMode)
                        {
                            // Block_Domain is 1 for a whole domain and 0 otherwise, written as a
                            // literal while the address goes in as a parameter.
                            byte validation = I_Functions.ValidateBlockAddress(emailAddressAktual, false);
                            if (validation == 2) { BL_AdressType = "1"; } else { BL_AdressType = "0"; }

                            // Empty values are skipped; each executed insert counts as imported.
                            if (!string.IsNullOrEmpty(emailAddressAktual))
                            {
                                importedRows = importedRows + 1;
                                addressParameter.Value = emailAddressAktual;
                                cmd.CommandText = "INSERT INTO Table_BlockList (Block_Address,Block_Domain) VALUES (@Block_Address," + BL_AdressType + ")";
                                cmd.ExecuteNonQuery();
                            }
                        }
                        else
                        {
                            // Each executed delete counts as imported, whether or not a row
                            // matched.
                            if (!string.IsNullOrEmpty(emailAddressAktual))
                            {
                                importedRows = importedRows + 1;
                                addressParameter.Value = emailAddressAktual;
                                cmd.CommandText = "DELETE FROM Table_BlockList WHERE Block_Address = @Block_Address ";
                                cmd.ExecuteNonQuery();
                            }
                        }
                    }
                }
                catch 
                {
    
                }
                // Progress here counts source rows, while ImportAL counts imported rows.
                progressBarImport.Value = actCounter;
            }
            progressBarImport.Visible = false;
            I_MessageBox.Show(string.Format(I_Functions.getResourceString("Import_IsCompleted"), importedRows));
            I_FormUtils.CloseForm(this);
        }

        private void txtFileToImport_KeyDown_1(object sender, KeyEventArgs e)
        {
            // F4 opens the same file dialog as the Browse button.
            if (e.KeyCode == Keys.F4)
            {
                this.BrowseFile();
            }
        }

        private void txtFileToImport_TextChanged_1(object sender, EventArgs e)
        {
            // Every edit of the path re-evaluates the extension and the visible format panel.
            ImpSetting_LastFileName = txtFileToImport.Text;
            this.SetNavigationButtonsState();
        }

        private void TabControlCSVWizard_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetNavigationButtonsState();
        }

        /// <summary>
        /// Skips read-only cells of the field pairing grid
        /// </summary>
        private void dataGridPairDatabase_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Entering a read-only cell sends a Tab keystroke so focus moves on to the editable
            // choice column.
            if (dataGridPairDatabase.CurrentRow.Cells[e.ColumnIndex].ReadOnly)
            {
                SendKeys.Send("{tab}");
            }
            return;
        }

        private void dataGridPairDatabase_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            // Column 1 is ImportedField; one click enters edit mode and drops the combo list open
            // at once. The editing control of a combo column is a ComboBox, so the cast holds
            // there.
            if (e.ColumnIndex == 1)
            {
                dataGridPairDatabase.BeginEdit(true);
                ComboBox comboBox = (ComboBox)dataGridPairDatabase.EditingControl;
                comboBox.DroppedDown = true;
            }
        }

        /// <summary>
        /// --None-- change to empty value
        /// </summary>
        private void dataGridPairDatabase_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Choosing the none entry stores an empty string, which SaveHashTableFieldsPair treats
            // as unpaired.
            if ((e.ColumnIndex == 1) && (e.RowIndex > 0) && (dataGridPairDatabase.CurrentRow.Cells[e.ColumnIndex].Value.ToString() == Properties.Resources.Import_NoneField))
            {
                dataGridPairDatabase.CurrentRow.Cells[e.ColumnIndex].Value = "";
            }
        }

        /// <summary>
        /// Form closing remove temporary files in the user Temp folder 
        /// </summary>
        private void FormImport_FormClosing(object sender, FormClosingEventArgs e)
        {
            RemoveTempCSVFiles();
        }

        private string StructureNameAktual
        {
            get { return _StructureNameAktual; }
            set
            {
                // A new name reloads its saved settings only in Browse; in Append, Edit or
                // LoadSettings the form keeps its current values.
                _StructureNameAktual = value;
                if (StructureNameState == StructureNameStateType.Browse)
                {
                    LoadSetting_ForActual_StructureName();
                }

                // Then selects the name in the combo; a name not in a non-empty list selects the
                // first entry while the stored name stays as given. An index change fires
                // SelectedIndexChanged, which in Browse sets this property again with the combo
                // text.
                int inx = StructureNameList.IndexOf(StructureNameAktual);
                if (inx == -1 && StructureNameList.Count > 0)
                {
                    comboBoxStructName.SelectedIndex = 0;
                }
                else
                {
                    comboBoxStructName.SelectedIndex = inx;
                }
            }
        }

        private StructureNameStateType StructureNameState
        {
            get { return _StructureNameState; }
            set
            {
                _StructureNameState = value;
                // Browse shows the combo with add, edit and remove; every other state shows the
                // name textbox with post and cancel.
                if (value == StructureNameStateType.Browse)
                {
                    buttonStructNameAdd.Visible = true;
                    buttonStructNameEdit.Visible = true;
                    buttonStructNameRemove.Visible = true;
                    comboBoxStructName.Visible = true;
                    buttonStructNameCancel.Visible = false;
                    buttonStructNamePost.Visible = false;
                    textBoxStructName.Visible = false;

                    //without this line (by code) is buttonStructNameAdd focused only LoadStructures();
                    txtFileToImport.Focus();
                    // Clearing the textbox makes the next Append start empty; StructureName_Edit
                    // fills it again before switching state.
                    textBoxStructName.Text = "";
                }
                else
                {
                    buttonStructNameAdd.Visible = false;
                    buttonStructNameEdit.Visible = false;
                    buttonStructNameRemove.Visible = false;
                    comboBoxStructName.Visible = false;
                    buttonStructNameCancel.Visible = true;
                    buttonStructNamePost.Visible = true;
                    textBoxStructName.Visible = true;
                    textBoxStructName.Focus();
                    // The caret goes to the end so an edited name can be extended directly.
                    textBoxStructName.Select(textBoxStructName.Text.Length, 0);
                }
            }
        }
        private void LoadStructures()
        {
            // Loading the names leaves the state in Browse, which shows the combo and its buttons.
            StructureName_LoadAllNamesFromDB();
            StructureNameState = StructureNameStateType.Browse;
        }

        private void LoadSubscribeList()
        {
            dataGridViewSubscriberList.AutoGenerateColumns = false;
            // A fresh table on every call, so lists created through the child edit form appear
            // after returning.
            dtSubscribeList = new DataTable();
            C_DataModulSubscriber.SubscribeListForImportFill(dtSubscribeList);
            dataGridViewSubscriberList.DataSource = dtSubscribeList;
            // A single list with no stored choice is ticked by default so it is ready to import
            // into.
            if (dtSubscribeList.Rows.Count == 1 && (dtSubscribeList.Rows[0]["SubsL_Select"] == DBNull.Value))
            {
                dtSubscribeList.Rows[0]["SubsL_Select"] = true;   
            }
        }

        /// <summary>
        /// načtení názvů pro importy z DB
        /// </summary>
        private void StructureName_LoadAllNamesFromDB()
        {
            // LoadSettings stops the combo binding events and the name setter from loading
            // settings for passing selections.
            StructureNameState = StructureNameStateType.LoadSettings;
            DataTable dt = new DataTable();
            // Setup names are the entry names in the source-type group, e.g. ImportAL_SourceType,
            // because every saved setup writes that entry.
            Program.DataModul.Fill(dt, "SELECT Set_Name FROM Table_Setting WHERE Set_GroupName = '" + _importTargetPrefix + _importSourceType + "' ORDER BY Set_Name");

            StructureNameList.Clear();
            foreach (DataRow dr in dt.Rows)
            {
                StructureNameList.Add(dr["Set_Name"].ToString());
            }

            // The last used setup name is stored per target prefix.
            string NameFromRegisty = Program.Options.Settings.GetValue(_importTargetPrefix, _importLastUseImportName);
            comboBoxStructName.DataSource = StructureNameList;

            if (StructureNameList.Count == 0)
            {
                // With no saved setup, the default name is created in memory only; it is written
                // when settings are saved.
                StructureName_CreateDefault_ForActual();
            }
            else
            {
                StructureNameAktual = NameFromRegisty;
            }
            
            //If error in routine StructureName_LoadAllNamesFromDB and 
            //Set isn't set to the "Browse" it blocked a program
            StructureNameState = StructureNameStateType.Browse;
            LoadSetting_ForActual_StructureName();

        }

        /// <summary>
        /// Připraví editační boxy na přidání structury
        /// </summary>
        private void StructureName_Append()
        {
            StructureNameState = StructureNameStateType.Append;
        }

        /// <summary>
        /// Připraví editační boxy na opravu structury
        /// </summary>
        private void StructureName_Edit()
        {
            textBoxStructName.Text = StructureNameAktual;
            StructureNameState = StructureNameStateType.Edit;
        }

        /// <summary>
        /// Odstranění structury v ramci tohoto uživatele
        /// </summary>
        private void StructureName_Remove()
        {
            // Deletes the stored groups of the current setup, then selects the first remaining
            // name or recreates the default when none remain.
            RemoveStructureFromDB(StructureNameAktual);

            StructureNameList.Remove(StructureNameAktual);
            StructureNameList.Sort();

            // Rebinding through null forces the combo to reread the ArrayList.
            comboBoxStructName.DataSource = null;
            comboBoxStructName.DataSource = StructureNameList;
            StructureName_ChoiceFirst_ForActual();
        }

        private void RemoveStructureFromDB(string StructureNameForDelete)
        {
            // XLS sheet values live inside the file-source XML, so these five groups hold every
            // stored value of a setup.
            Program.Options.Settings.DeleteValue(_importTargetPrefix + _importSourceType, StructureNameForDelete);
            Program.Options.Settings.DeleteValue(_importTargetPrefix + _importConnectionString, StructureNameForDelete);
            Program.Options.Settings.DeleteValue(_importTargetPrefix + _importFileDatabaseSetting, StructureNameForDelete);
            Program.Options.Settings.DeleteValue(_importTargetPrefix + _importFieldPair, StructureNameForDelete);
            Program.Options.Settings.DeleteValue(_importTargetPrefix + _importSQLSelect, StructureNameForDelete);
        }


        /// <summary>
        /// Záznam názvu structury 
        /// </summary>
        private bool StructureName_Post()
        {
            // An empty name is rejected, a name longer than 80 characters is cut to 80, and when
            // adding, a name already in the list is rejected.
            if (textBoxStructName.Text == "")
            {
                I_MessageBox.Show(TalsaNix.Properties.Resources.Import_NameIsEmpty, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (textBoxStructName.Text.Length > 80)
            {
                textBoxStructName.Text = textBoxStructName.Text.Substring(0, 80);
            }
            
            if (StructureNameState == StructureNameStateType.Append && StructureNameList.IndexOf(textBoxStructName.Text) >= 0)
            {
                I_MessageBox.Show(TalsaNix.Properties.Resources.Import_StructureNameExists, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // A rename drops the old name and its stored settings before the new name is added.
            if (StructureNameState == StructureNameStateType.Edit)
            {
                StructureNameList.Remove(StructureNameAktual);
                RemoveStructureFromDB(StructureNameAktual);
            }
           
            StructureNameList.Add(textBoxStructName.Text);
            StructureNameList.Sort();
            comboBoxStructName.DataSource = null;
            comboBoxStructName.DataSource = StructureNameList;
            // The name is set while the state is still Append or Edit, so the form values are not
            // replaced by a load; they are then saved under the new name without field pairs.
            StructureNameAktual = textBoxStructName.Text;
            SaveSetting_ForActualStructureName(false);
            StructureNameState = StructureNameStateType.Browse;
            return true;
        }

        /// <summary>
        /// Storno změny názvu structury
        /// </summary>
        private void StructureName_Cancel()
        {
            StructureNameState = StructureNameStateType.Browse;
        }

        /// <summary>
        /// Změn skutečného názvu structury
        /// </summary>
        private void StructureName_Change()
        {
            // Combo changes outside Browse come from loading or rebinding and are ignored.
            if (StructureNameState != StructureNameStateType.Browse) return;
            StructureNameAktual = comboBoxStructName.Text;
        }


        /// <summary>
        /// LOAD initialization data for actual setting
        /// load other setting: like CSV or XLS structure
        /// </summary>
        private void LoadSetting_ForActual_StructureName()
        {
            try
            {
                // Pairs are kept as a string here and parsed by LoadHashTableFieldsPair when
                // PreparePairFields builds the grid.
                impSetting_FieldsPair = Program.Options.Settings.GetValue(_importTargetPrefix + _importFieldPair, StructureNameAktual);
            }
            catch
            {
                impSetting_FieldsPair = "";
            }


            try
            {
                // The source type is set before the connection string because the connection
                // setter reads ImportSource to decide which boxes to fill. A missing or unparsable
                // type falls back to a file source.
                ImportSource = (importSourceType)Enum.Parse(typeof(importSourceType), Program.Options.Settings.GetValue(_importTargetPrefix + _importSourceType, StructureNameAktual));
            }
            catch
            {
                ImportSource = importSourceType.FileDatabase;
            }
            try
            {
                ImpSetting_ConnectionString = Program.Options.Settings.GetValue(_importTargetPrefix + _importConnectionString, StructureNameAktual);
            }
            catch
            {
                ImpSetting_ConnectionString = "";
            }
            try
            {
                SqlServerQuery = Program.Options.Settings.GetValue(_importTargetPrefix + _importSQLSelect, StructureNameAktual);
            }
            catch
            {
                SqlServerQuery = "";
            }
            
            string databaseFileSetting = Program.Options.Settings.GetValue(_importTargetPrefix + _importFileDatabaseSetting, StructureNameAktual);
            if (databaseFileSetting == null)
            {
                databaseFileSetting = "";
            }
            // File settings are applied last; LoadLocalDBSettingToXML leaves the file controls
            // unchanged when the XML cannot be read.
            LoadLocalDBSettingToXML(databaseFileSetting);

        }

        /// <summary>
        /// Načtení uložených nastavení pro import var formátu textů
        /// </summary>
        /// <param name="XMLString"></param>
        private void LoadLocalDBSettingToXML(string XMLString)
        {
            try
            {
                StringReader strReader = new StringReader(XMLString);
                DataSet ds = new DataSet();
                ds.ReadXml(strReader);
                // Expects the one-row shape written by SaveLocalDBSettingToXML; any other shape or
                // a parse error leaves the controls as they are.
                if (ds != null && ds.Tables.Count == 1 && ds.Tables[0].Rows.Count == 1)
                {
                    DataRow xmlSourceRow = ds.Tables[0].Rows[0];

                    // Assigning the file name also sets the textbox and the visible panel by its
                    // extension.
                    ImpSetting_LastFileName = C_Functions.GetFieldValueString(xmlSourceRow, "LastFileName");
                    impSetting_LocalFileIndexFileType = C_Functions.GetFieldValueInteger(xmlSourceRow, "FTypeIndex");
                    impSetting_CSVDelimiter = C_Functions.GetFieldValueString(xmlSourceRow, "ImportCSVDelimite");

                    textBoxXLSSheet.Text = C_Functions.GetFieldValueString(xmlSourceRow, _importXLSSheetName);
                    checkBoxXLSSheetColumn.Checked = (C_Functions.GetFieldValueString(xmlSourceRow, _importXLSSheetColumnName).ToLower() == "yes");

                    if (string.IsNullOrEmpty(textBoxXLSSheet.Text))
                    {
                        textBoxXLSSheet.Text = "Sheet1";
                    }

                    txtSeparatorOtherChar.Text = "";

                    // The separator buttons are restored from the saved Format value, which must
                    // match one of the known strings exactly.
                    if (impSetting_CSVDelimiter == "Delimited(;)")
                    {
                        rdbSemicolon.Checked = true;
                    }
                    else if (impSetting_CSVDelimiter == "CSVDelimited")
                    {
                        rdbComma.Checked = true;
                    }
                    else if (impSetting_CSVDelimiter == "TabDelimited")
                    {
                        rdbTab.Checked = true;
                    }
                    else if (impSetting_CSVDelimiter.IndexOf("Delimited(") == 0)
                    {
                        rdbSeparatorOther.Checked = true;
                        // "Delimited(" is 10 characters long, so index 10 is the separator
                        // character; Delimited(|) restores a pipe.
                        txtSeparatorOtherChar.Text = impSetting_CSVDelimiter[10].ToString();
                    }
                    else
                    {//default
                        impSetting_CSVDelimiter = "Delimited(;)";
                        rdbSemicolon.Checked = true;
                    }

                    // A missing or unknown encoding selects ANSI.
                    impSetting_CSVEncoding = C_Functions.GetFieldValueString(xmlSourceRow, "ImportCSVEncoding");
                    if (impSetting_CSVEncoding == "UTF8")
                    {
                        rdbUTF8.Checked = true;
                    }
                    else if (impSetting_CSVEncoding == "Unicode")
                    {
                        rdbUnicode.Checked = true;
                    }
                    else if (impSetting_CSVEncoding == "OEM")
                    {
                        rdbOEM.Checked = true;
                    }
                    else
                    {
                        rdbAnsi.Checked = true;
                    }
                }

            }
            catch
            {
            }
        }


        /// <summary>
        /// Uloz hodnoty do databaze
        /// </summary>
        /// <param name="SaveFieldsPair"></param>
        /// <returns></returns>
        private bool SaveSetting_ForActualStructureName(bool SaveFieldsPair)
        {
            if (SaveFieldsPair)
            { 
                // With SaveFieldsPair the pairs are taken from the grid; an empty result stops the
                // save and the wizard step.
                if (SaveHashTableFieldsPair() == "")
                {
                    I_MessageBox.Show(TalsaNix.Properties.Resources.Import_YouMustCreatePairsOfFields, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                Program.Options.Settings.SetValue(_importTargetPrefix + _importFieldPair, StructureNameAktual, impSetting_FieldsPair);
             }
             // Also records this setup as the last used one for the target prefix.
             Program.Options.Settings.SetValue(_importTargetPrefix, _importLastUseImportName, StructureNameAktual);
             // The source type is saved as the enum name, which Enum.Parse reads back on load.
             Program.Options.Settings.SetValue(_importTargetPrefix + _importSourceType, StructureNameAktual, ImportSource.ToString());
             // File setups store their XML and blank the server entries; server setups do the
             // reverse, so a setup keeps data for one kind of source only.
             if (ImportSource == importSourceType.FileDatabase)
             {
                 Program.Options.Settings.SetValue(_importTargetPrefix + _importFileDatabaseSetting, StructureNameAktual, SaveLocalDBSettingToXML());
                 Program.Options.Settings.SetValue(_importTargetPrefix + _importConnectionString, StructureNameAktual, "");
                 Program.Options.Settings.SetValue(_importTargetPrefix + _importSQLSelect, StructureNameAktual, "");
             }
             else
             {
                 Program.Options.Settings.SetValue(_importTargetPrefix + _importFileDatabaseSetting, StructureNameAktual, "");
                 Program.Options.Settings.SetValue(_importTargetPrefix + _importConnectionString, StructureNameAktual, ImpSetting_ConnectionString);
                 Program.Options.Settings.SetValue(_importTargetPrefix + _importSQLSelect, StructureNameAktual, SqlServerQuery);
             }

             return true;

         }

        /// <summary>
        /// Zápis nastavení pro fileDBimport do xml rozhraní
        /// </summary>
        private string SaveLocalDBSettingToXML()
        {
            
            
            //Create XML
            string xmlString = @"<DATASET><ROW ";
            string xmlSplit = " ";

            // Builds a single ROW element with one attribute per value, e.g. <DATASET><ROW
            // FTypeIndex="1" LastFileName="C:\data\list.csv" ImportCSVDelimite="Delimited(;)" ...
            // /></DATASET>, which DataSet.ReadXml reads back as a one-row table.
            // SecurityElement.Escape turns quotes, ampersands and angle brackets into entities so
            // a value cannot break its attribute. Delimiter and encoding are whatever CSVFormat
            // and CSVEncoding or the last load set.
            xmlString = xmlString + "FTypeIndex=\"" + impSetting_LocalFileIndexFileType.ToString() + "\"" + xmlSplit;
            xmlString = xmlString + "LastFileName=\"" + SecurityElement.Escape(_impSetting_LastFileName) + "\"" + xmlSplit;

            xmlString = xmlString + "ImportCSVDelimite=\"" + SecurityElement.Escape(impSetting_CSVDelimiter) + "\"" + xmlSplit;
            xmlString = xmlString + "ImportCSVEncoding=\"" + SecurityElement.Escape(impSetting_CSVEncoding) + "\"" + xmlSplit;

            //XLS
            xmlString = xmlString + _importXLSSheetName + "=\"" + SecurityElement.Escape(textBoxXLSSheet.Text) + "\"" + xmlSplit;
            // The header flag is written as yes or no; the loader compares it case-insensitively
            // with yes.
            if (checkBoxXLSSheetColumn.Checked)
            {
                xmlString = xmlString + _importXLSSheetColumnName + "=\"yes\"" + xmlSplit;
            }
            else
            {
                xmlString = xmlString + _importXLSSheetColumnName + "=\"no\"" + xmlSplit;
            }


            xmlString = xmlString + " /></DATASET>";
            return xmlString;
        }

        /// <summary>
        /// Volba prvniho nazvu 
        /// </summary>
        private void StructureName_ChoiceFirst_ForActual()
        {
            // Selects the first remaining name, or creates the default when the list is empty.
            if (StructureNameList.Count > 0)
            {
                StructureNameAktual = StructureNameList[0].ToString();
            }
            else
            {
                //If list is empty create "StructDefault" for first record's and "defaul" for settingName, into the list and choice it;
                StructureName_CreateDefault_ForActual();
            }


        }

        /// <summary>
        /// Vytvoreni Default zaznamu pro nastaveni importu SetName=defalt, Name=default
        /// </summary>
        private void StructureName_CreateDefault_ForActual()
        {
            // Adds the localised default name to the list and selects it; its settings are stored
            // only when saved.
            StructureNameList.Add(TalsaNix.Properties.Resources.Import_DefaultImportName);
            comboBoxStructName.DataSource = null;
            comboBoxStructName.DataSource = StructureNameList;
            StructureNameAktual = TalsaNix.Properties.Resources.Import_DefaultImportName;
        }


        private void buttonStructNameAdd_Click(object sender, EventArgs e)
        {
            StructureName_Append();
        }
        private void buttonStructNameEdit_Click(object sender, EventArgs e)
        {
            StructureName_Edit();
        }

        private void buttonStructNameRemove_Click(object sender, EventArgs e)
        {
            StructureName_Remove();
        }

        private void buttonStructNamePost_Click(object sender, EventArgs e)
        {
            StructureName_Post();
        }

        private void buttonStructNameCancel_Click(object sender, EventArgs e)
        {
            StructureName_Cancel();
        }

        private void button1_Click_1(object sender, EventArgs e)
        {

        }

        private void comboBoxStructName_SelectedIndexChanged(object sender, EventArgs e)
        {
            StructureName_Change();
        }

        private void rdbSeparatorOther_CheckedChanged(object sender, EventArgs e)
        {
            txtSeparatorOtherChar.Enabled = rdbSeparatorOther.Checked;
        }

        private void buttonNewSubscribeList_Click(object sender, EventArgs e)
        {
            try
            {
                // Adds a new row on the main form's list binding source, then opens the list edit
                // form in insert mode with this form as parent; on return
                // FormImport_ReturnFromChildForm reloads the lists.
                Program.FormMain.bindingSourceSubscriberList.AddNew();
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }

            I_FormUtils.ShowForm(formTypeIndex.AddressListEdit, formOpenState.Insert, this);
        }

        private void FormImport_ReturnFromChildForm(I_Form form)
        {
            LoadSubscribeList();
        }

        private void dataGridViewSubscriberList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void progressBarImport_Click(object sender, EventArgs e)
        {

        }

        private void button1_Click_2(object sender, EventArgs e)
        {
            // The Trial, Free, Professional and ProfessionalWeb editions get the limitations
            // dialog; any other edition opens the MS SQL login and, on OK, stores its connection
            // string, whose setter fills the server and database boxes.
            switch (C_Data.ApplicationType)
            {
                case C_Data.ApplicationTypeEnum.Trial:
                case C_Data.ApplicationTypeEnum.Free:
                case C_Data.ApplicationTypeEnum.Professional:
                case C_Data.ApplicationTypeEnum.ProfessionalWeb:
                    FormLimitations frmLimitations = new FormLimitations();
                    frmLimitations.ShowDialog(this);
                    break;
                default:
                    FormLoginMsSql frmLoginMSSQL = new FormLoginMsSql();
                    if (frmLoginMSSQL.ShowDialog() == DialogResult.OK)
                    {
                        ImpSetting_ConnectionString = frmLoginMSSQL.ConnectionString;

                    }
                    break;
            }
        }

        private void groupBoxImportType_Enter(object sender, EventArgs e)
        {

        }

        private void comboBoxImportSourceType_SelectedValueChanged(object sender, EventArgs e)
        {
            // The combo index is cast to the source enum, so combo items must follow the enum
            // order.
            ImportSource = (importSourceType)comboBoxImportSourceType.SelectedIndex;
        }

        private void FormImport_Resize(object sender, EventArgs e)
        {
            // Keeps the progress bar horizontally centred when the form is resized.
            I_FormUtils.ControlHorizontalCenter(this, progressBarImport);
        }

        private void comboBoxSelectTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing a table replaces the query with a full select of it, e.g. SELECT * FROM
            // Customers, with the name inserted as listed.
            textBoxSQLServerQuery.Text = "SELECT * FROM " + comboBoxSelectTable.SelectedItem;
        }

        private bool GetServerTableList()
        {
            bool res = false;
            // The list is cleared and the combo shows a prompt until a table is picked; true means
            // the query ran, even when it returned no tables.
            comboBoxSelectTable.Items.Clear();
            comboBoxSelectTable.Text = TalsaNix.Properties.Resources.Import_SelectSourceTable;
            switch (this.ImportSource)
            {
                case importSourceType.MSSql:
                    SqlConnection conn = new SqlConnection(ImpSetting_ConnectionString);
                    // information_schema.tables lists views as well as base tables.
                    SqlCommand cmd = new SqlCommand("SELECT TABLE_NAME FROM information_schema.tables ORDER BY TABLE_NAME", conn);
                    SqlDataReader rdr = null;
                    try
                    {
                        conn.Open();

                        rdr = cmd.ExecuteReader();
                        while (rdr.Read())
                        {
                            comboBoxSelectTable.Items.Add(rdr[0]);
                        }
                        res = true;
                    }
                    catch (Exception exc)
                    {
                        C_Exception.ShowException(exc);
                    }
                    finally
                    {
                        if (rdr != null)
                        {
                            rdr.Close();
                        }
                        if (conn != null)
                        {
                            conn.Close();
                        }
                    }
                    
                    break;
                case importSourceType.Firebird:
                    try
                    {
                        using (FbConnection fbConn = new FbConnection(ImpSetting_ConnectionString))
                        {
                            fbConn.Open();
                            // User relations are those with RDB$SYSTEM_FLAG 0; TRIM removes the
                            // padding Firebird keeps in fixed-width relation names.
                            FbDataReader fbRdr = new FbCommand("SELECT TRIM(RDB$RELATION_NAME) FROM RDB$RELATIONS WHERE RDB$SYSTEM_FLAG = 0 ORDER BY 1", fbConn).ExecuteReader();
                            while (fbRdr.Read())
                            {
                                comboBoxSelectTable.Items.Add(fbRdr[0]);
                            }
                        }
                        res = true;
                    }
                    catch (Exception exc)
                    {
                        C_Exception.ShowException(exc);
                    }
                    break;
            }
            return res;
        }

        private void labelSheetName_Click(object sender, EventArgs e)
        {

        }

        private void textBoxXLSSheet_Validating(object sender, CancelEventArgs e)
        {
            // Runs when focus leaves the box; the form's AutoValidate lets focus move on even when
            // Cancel is set, so the error icon marks the box without trapping the user.
            if (panelXLSSheet.Visible && string.IsNullOrEmpty(textBoxXLSSheet.Text))
            {
                errorProvider1.SetError(textBoxXLSSheet, TalsaNix.Properties.Resources.XLSSheetNameIsRequired);
                e.Cancel = true;        
            }
            else
            {
                errorProvider1.SetError(textBoxXLSSheet, "");
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Same edition check as the MS SQL button, opening the Firebird login instead.
            switch (C_Data.ApplicationType)
            {
                case C_Data.ApplicationTypeEnum.Trial:
                case C_Data.ApplicationTypeEnum.Free:
                case C_Data.ApplicationTypeEnum.Professional:
                case C_Data.ApplicationTypeEnum.ProfessionalWeb:
                    FormLimitations frmLimitations = new FormLimitations();
                    frmLimitations.ShowDialog(this);
                    break;
                default:
                    FormLoginFirebird frmLoginFirebirdSQL = new FormLoginFirebird();
                    if (frmLoginFirebirdSQL.ShowDialog() == DialogResult.OK)
                    {
                        ImpSetting_ConnectionString = frmLoginFirebirdSQL.ConnectionString;

                    }
                    break;
            }

        }


        #endregion Events -----------------------------------------------------
    }
}
