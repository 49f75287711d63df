/*
 * Drives FormImport, the import wizard, through reflection. Each test opens the wizard from the
 * address or block list screen and names a source: a temporary file, or a server table reached
 * through a login dialog. It then pairs target fields with source columns, steps through the pages
 * with Next, imports, and checks the database rows and the message box texts. Open must come
 * first, Pair takes the wizard from its start page to the pairing page, and ImportInto goes on
 * from there. All helpers share the connection in Program.DataModul, and each test makes its own
 * list with NewList so list counts belong to it alone.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Xunit;
using static TalsaNix.Tests.Reflect;

namespace TalsaNix.Tests
{
    // FormImport as FormAddress and FormBlockList open it: profile, source, pairing, preview, target page, import.
    [Collection("Program")]
    public class ImportTests
    {
        /// <summary>
        /// Sets the Text of the control held in the named field, found through Reflect.Member, so a
        /// test types into a box without focusing it.
        /// </summary>
        static void Set(object o, string name, string text) => ((Control)Member(o, name)).Text = text;
        /// <summary>
        /// Runs a statement on the program's own open connection, the same one the screens under
        /// test read from.
        /// </summary>
        static void Sql(string sql) => C_DataModul.ExecuteNonQuery(Program.DataModul.DbConnection, sql);
        /// <summary>
        /// The argument is everything after FROM: Count("Table_BlockList WHERE Block_Domain = 1")
        /// runs SELECT COUNT(*) FROM Table_BlockList WHERE Block_Domain = 1 and converts the scalar
        /// to int.
        /// </summary>
        static int Count(string sql) => Convert.ToInt32(C_DataModul.ExecuteScalar(Program.DataModul.DbConnection, "SELECT COUNT(*) FROM " + sql));
        /// <summary>
        /// True when the wizard's tab control shows the page held in the named field; the tab page
        /// objects are compared by reference.
        /// </summary>
        static bool On(FormImport f, string page) => ((TabControl)Member(f, "TabControlImportWizard")).SelectedTab == Member(f, page);

        // As a first-time user (no import profiles yet) unless keepProfiles.
        static FormImport Open<T>(formTypeIndex parent, bool keepProfiles = false) where T : I_Form
        {
            // Saved import profiles live in Table_Setting under group names beginning with Import;
            // removing them opens the wizard with no profile, while keepProfiles lets a test
            // reopen it and find the profile it saved.
            if (!keepProfiles)
                Sql("DELETE FROM Table_Setting WHERE Set_GroupName LIKE 'Import%'");
            // At most three screens are closed, and the loop stops early once the open-form order
            // is empty.
            using (new Dialogs(DialogResult.No)) // screens left open by other tests may ask to save
                for (int i = 0; i < 3 && I_FormUtils.openFormsOrder.Count > 0; i++)
                    I_FormUtils.CloseActualForm();
            // The parent screen is opened first because the wizard is shown with that screen's
            // instance as its parent, which tests reach again through ParentI_Form.
            I_FormUtils.ShowForm(parent);
            I_FormUtils.ShowForm(formTypeIndex.Import, formOpenState.Browse, Program.FormMain.panelMain.Controls.OfType<T>().First()); // the newest is in front
            var f = Program.FormMain.panelMain.Controls.OfType<FormImport>().First();
            // Reading Handle creates the window handle; the string itself is thrown away.
            f.Handle.ToString(); // a window as on screen, so that closing it runs as there
            return f;
        }

        // Next to the pairing page, then each target field paired with the source column of that name.
        static void Pair(FormImport f, params string[] pairs)
        {
            // From the start page, Next reads the source and fills arListImportFields with its
            // columns, so the columns exist only after this click.
            Click(f, "buttonNext_Click");
            // Each column entry starts with the column name followed by " - ", so a pair is
            // matched by that prefix, ignoring case: "email" finds the entry starting "email - ".
            var columns = ((ArrayList)Member(f, "arListImportFields")).Cast<string>();
            // Pairs come as target, source, target, source: Pair(f, "Subs_Email", "email") writes
            // the email column entry into ImportedField of the dtPairFields row whose FieldName is
            // Subs_Email. An unknown target makes the [0] index throw and an unknown source makes
            // First throw, so a misspelled name fails the test at once.
            for (int i = 0; i < pairs.Length; i += 2)
                ((DataTable)Member(f, "dtPairFields")).Select("FieldName = '" + pairs[i] + "'")[0]["ImportedField"] = columns.First(c => c.StartsWith(pairs[i + 1] + " - ", StringComparison.OrdinalIgnoreCase));
        }

        // Past pairing and preview, the list ticked on the target page, Import; returns what the user was told.
        static string ImportInto(FormImport f, string list, int mode = 0)
        {
            // mode is the index chosen in comboBoxImportTypeAL; the first test adds with 0 and
            // takes the addresses off the list again with 1.
            Click(f, "buttonNext_Click");
            Click(f, "buttonNext_Click");
            ((ComboBox)Member(f, "comboBoxImportTypeAL")).SelectedIndex = mode;
            // The target grid's rows are bound to list rows; only the one whose SubsL_GUID equals
            // list is ticked, and a null list ticks none, which the last test uses to reach the
            // "choose a list" message.
            var lists = (DataGridView)Member(f, "dataGridViewSubscriberList");
            foreach (DataGridViewRow row in lists.Rows)
                if (((DataRowView)row.DataBoundItem)["SubsL_GUID"].Equals(list))
                    row.Cells["SubscriberList"].Value = true;
            // Every message box during the import is answered OK; the texts are joined with "|" so
            // a caller can search them all with one Contains.
            using (var d = new Dialogs(DialogResult.OK))
            {
                Click(f, "buttonImportData_Click");
                return string.Join("|", d.Shown);
            }
        }

        /// <summary>
        /// A list row with a fresh 32-digit GUID and a name made of "Imported " and the GUID's
        /// first six characters; the GUID is returned for ticking and counting.
        /// </summary>
        static string NewList()
        {
            string list = Guid.NewGuid().ToString("N");
            Sql("INSERT INTO Table_SubscriberList (SubsL_GUID, SubsL_Name) VALUES ('" + list + "', 'Imported " + list.Substring(0, 6) + "')");
            return list;
        }

        /// <summary>
        /// How many subscribers are bound to the list, read from Table_SubscriberBind rather than
        /// from the screen.
        /// </summary>
        static int Bound(string list) => Count("Table_SubscriberBind WHERE SubsB_SubscriberList_GUID = '" + list + "'");

        /// <summary>
        /// A file with a unique name in the temp folder; the wizard goes by its extension, as the
        /// .dbf and .csv files in the last test show.
        /// </summary>
        static string File(string ext, string content)
        {
            string file = Path.Combine(Path.GetTempPath(), "import-" + Guid.NewGuid().ToString("N") + ext);
            System.IO.File.WriteAllText(file, content);
            return file;
        }

        /// <summary>
        /// Each address becomes one p element with a last name built from its position: Xml("a@x",
        /// "b@y") gives
        /// &lt;people&gt;&lt;p&gt;&lt;email&gt;a@x&lt;/email&gt;&lt;last&gt;Last0&lt;/last&gt;&lt;/p&gt;&lt;p&gt;&lt;email&gt;b@y&lt;/email&gt;&lt;last&gt;Last1&lt;/last&gt;&lt;/p&gt;&lt;/people&gt;.
        /// The texts go in as they are, unescaped.
        /// </summary>
        static string Xml(params string[] emails) =>
            File(".xml", "<people>" + string.Concat(emails.Select((e, i) => "<p><email>" + e + "</email><last>Last" + i + "</last></p>")) + "</people>");

        // A modal dialog of type T filled in by the user and confirmed with OK while the click runs.
        static void Modal<T>(Action click, Action<T> fill) where T : Form
        {
            // The timer ticks on the UI thread; a modal dialog opened by click runs its own
            // message loop, so ticks keep arriving every 50 ms while click waits.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    // ToList takes a snapshot because setting DialogResult closes the form and
                    // changes Application.OpenForms; each visible T is filled, then confirmed.
                    foreach (T form in Application.OpenForms.OfType<T>().Where(x => x.Visible).ToList())
                    {
                        fill(form);
                        form.DialogResult = DialogResult.OK;
                    }
                };
                timer.Start();
                click();
            }
        }

        /// <summary>
        /// Five entries, one not an address, so four are imported; eva already exists with last
        /// name Old and, fourth in the file, gets Last3, and the single matching row shows she was
        /// updated rather than added twice.
        /// </summary>
        [Fact]
        public void XmlFileIntoANewListUnderASavedProfileThenRemovedFromIt()
        {
            string list = NewList(), file = Xml("Anna@Example.com", "petr@example.org", "not-an-address", "eva@example.net", "jan@example.com");
            Sql("INSERT INTO Table_Subscriber (Subs_GUID, Subs_Email, Subs_LastName) VALUES ('" + Guid.NewGuid().ToString("N") + "', 'eva@example.net', 'Old')");
            var f = Open<FormAddress>(formTypeIndex.Address);
            var address = (FormAddress)f.ParentI_Form;
            // Adds and posts an import profile named after the list, so the wizard opened again
            // below finds it with its file and pairs.
            Click(f, "buttonStructNameAdd_Click");
            Set(f, "textBoxStructName", "People " + list);
            Click(f, "buttonStructNamePost_Click");
            Set(f, "txtFileToImport", file);
            Pair(f, "Subs_Email", "email", "Subs_LastName", "last");
            Assert.Contains("Imported records: 4", ImportInto(f, list));
            Assert.Equal(4, Bound(list));
            // The address screen behind the wizard shows the new count and grid row without being
            // reopened.
            Assert.Equal("4", address.labelSubscriberCount.Text);
            Assert.Contains(address.dataGridViewSubscriber.Rows.Cast<DataGridViewRow>(), r => r.Cells["Subs_Email"].Value as string == "jan@example.com");
            Assert.Equal(1, Count("Table_Subscriber WHERE Subs_Email = 'eva@example.net' AND Subs_LastName = 'Last3'"));

            // The profile comes back with its file and pairs; "remove" takes the addresses off the list.
            f = Open<FormAddress>(formTypeIndex.Address, true);
            Assert.Equal("People " + list, ((ComboBox)Member(f, "comboBoxStructName")).Text);
            Assert.Equal(file, ((TextBox)Member(f, "txtFileToImport")).Text);
            // One Next reaches the pairing page; the pairs come from the profile, so there is no
            // Pair call before ImportInto.
            Click(f, "buttonNext_Click");
            ImportInto(f, list, 1);
            // Removal only unbinds: the list is empty again while petr stays in Table_Subscriber.
            Assert.Equal(0, Bound(list));
            Assert.Equal(1, Count("Table_Subscriber WHERE Subs_Email = 'petr@example.org'"));
        }

        /// <summary>
        /// The file holds a bare domain, an address and a text with neither. The expected counts
        /// are 1 - mode, so the first pass (mode 0) must add both in lower case, with Block_Domain
        /// 1 for the domain and 0 for the address, and the second pass (mode 1) must delete them;
        /// the third entry is never stored.
        /// </summary>
        [Fact]
        public void BlockListImportAddsADomainAndAnAddressThenDeletesThem()
        {
            string file = Xml("Import-Domain.example", "Someone@Import-Block.example", "no domain");
            for (int mode = 0; mode < 2; mode++)
            {
                // The wizard is opened afresh on each pass, and Open drops any profile left from
                // the previous pass.
                var f = Open<FormBlockList>(formTypeIndex.BlockList);
                Set(f, "txtFileToImport", file);
                Pair(f, "Block_Address", "email");
                // From the pairing page one Next, not ImportInto's two, reaches the page with
                // comboBoxImportTypeBL.
                Click(f, "buttonNext_Click");
                ((ComboBox)Member(f, "comboBoxImportTypeBL")).SelectedIndex = mode;
                using (new Dialogs(DialogResult.OK))
                    Click(f, "buttonImportData_Click");
                Assert.Equal(1 - mode, Count("Table_BlockList WHERE Block_Address = 'import-domain.example' AND Block_Domain = 1"));
                Assert.Equal(1 - mode, Count("Table_BlockList WHERE Block_Address = 'someone@import-block.example' AND Block_Domain = 0"));
                Assert.Equal(0, Count("Table_BlockList WHERE Block_Address LIKE 'no%'"));
            }
        }

        // A server source behind the Enterprise check: its connection set through the login dialog, a table chosen.
        static void ServerImport<T>(int source, string setButton, Action<T> login, string table) where T : Form
        {
            // source is the index in comboBoxImportSourceType: 1 in the SQL Server test and 2 in
            // the Firebird one.
            string list = NewList();
            var f = Open<FormAddress>(formTypeIndex.Address);
            ((ComboBox)Member(f, "comboBoxImportSourceType")).SelectedIndex = source;
            // The connection button is passed only in the Enterprise edition, so the edition is
            // raised for the login click alone and set back to Free in finally, even if the dialog
            // fails, for the other tests in the collection.
            C_Data.ApplicationType = C_Data.ApplicationTypeEnum.Enterprise;
            try { Modal(() => Click(f, setButton), login); }
            finally { C_Data.ApplicationType = C_Data.ApplicationTypeEnum.Free; }
            // Next opens the connection and lists its tables in comboBoxSelectTable; Single fails
            // the test if the table is missing or matches twice ignoring case.
            Click(f, "buttonNext_Click");
            var tables = (ComboBox)Member(f, "comboBoxSelectTable");
            tables.SelectedItem = tables.Items.Cast<object>().Single(t => string.Equals(t.ToString(), table, StringComparison.OrdinalIgnoreCase));
            Pair(f, "Subs_Email", "EMAIL");
            // Both rows of the source table hold addresses, so two records must be imported and
            // bound to the new list.
            Assert.Contains("Imported records: 2", ImportInto(f, list));
            Assert.Equal(2, Bound(list));
        }

        [Fact]
        public void TableOfASecondSqlServerDatabaseIsImported()
        {
            // A database name unique to this run: "ImportSource" and eight hex digits of a new
            // GUID.
            string db = "ImportSource" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The database is created from master; the connection then moves into it to make the
            // Contacts table with two addresses.
            using (var c = new SqlConnection(ProgramFixture.ConnectionString("master")))
            {
                c.Open();
                new SqlCommand("CREATE DATABASE " + db, c).ExecuteNonQuery();
                c.ChangeDatabase(db);
                new SqlCommand("CREATE TABLE Contacts (EMAIL nvarchar(100)); INSERT INTO Contacts VALUES ('sql1@example.com'); INSERT INTO Contacts VALUES ('sql2@example.com')", c).ExecuteNonQuery();
            }
            // The builder splits the connection string so the server, user and password can be
            // typed into the login dialog's boxes.
            var server = new SqlConnectionStringBuilder(ProgramFixture.ConnectionString(db));
            // button1_Click_2 is the connection button for source 1; the Firebird test uses
            // button1_Click for source 2.
            ServerImport<FormLoginMsSql>(1, "button1_Click_2", l =>
            {
                Set(l, "comboBoxServer", server.DataSource);
                ((RadioButton)Member(l, "radioButtonDatabaseMsSql")).Checked = true;
                Set(l, "textBoxDatabaseUser", server.UserID);
                Set(l, "textBoxDatabasePassword", server.Password);
                Set(l, "comboBoxDatabaseName", db);
            }, "Contacts");
        }

        [Fact]
        public void TableOfAFirebirdDatabaseIsImported()
        {
            // The port comes from the environment with a default, and the database file gets a
            // unique name in the temp folder.
            string port = Environment.GetEnvironmentVariable("TALSANIX_FB_PORT") ?? "13050", path = Path.Combine(Path.GetTempPath(), "talsanix-import-" + Guid.NewGuid().ToString("N") + ".fdb");
            string cs = "DataSource=127.0.0.1;Port=" + port + ";Database=" + path + ";User=SYSDBA;Password=TalsaNix";
            // CreateDatabase makes the file through the server named in the connection string
            // before the table is created in it.
            FbConnection.CreateDatabase(cs);
            using (var c = new FbConnection(cs))
            {
                c.Open();
                foreach (string sql in new[] { "CREATE TABLE PEOPLE (EMAIL VARCHAR(100))", "INSERT INTO PEOPLE VALUES ('fb1@example.com')", "INSERT INTO PEOPLE VALUES ('fb2@example.com')" })
                    new FbCommand(sql, c).ExecuteNonQuery();
            }
            ServerImport<FormLoginFirebird>(2, "button1_Click", l =>
            {
                Set(l, "textBoxServer", "127.0.0.1");
                ((NumericUpDown)Member(l, "numericUpDownPort")).Value = int.Parse(port);
                Set(l, "textBoxDatabase", path);
                Set(l, "textBoxPassword", "TalsaNix");
            }, "PEOPLE");
        }

        [Fact]
        public void ServerSourcesAreRefusedInTheFreeEditionAndNeedAConnection()
        {
            // For both server sources in the Free edition, the connection button and then Next
            // each show one box, two in all, the first the edition limitation; no connection
            // string is kept and the wizard stays on its start page.
            var f = Open<FormAddress>(formTypeIndex.Address);
            for (int source = 1; source < 3; source++)
            {
                ((ComboBox)Member(f, "comboBoxImportSourceType")).SelectedIndex = source;
                using (var d = new Dialogs(DialogResult.OK))
                {
                    Click(f, source == 1 ? "button1_Click_2" : "button1_Click");
                    Click(f, "buttonNext_Click");
                    Assert.Equal(2, d.Shown.Count);
                    Assert.Contains(I_Functions.getResourceString("EditionLimitation"), d.Shown[0]);
                }
                Assert.True(string.IsNullOrEmpty(f.ImpSetting_ConnectionString));
                Assert.True(On(f, "tabPageStart"));
            }
        }

        [Fact]
        public void WindowsOnlyFilesAndAFileWithoutPairsStopTheWizardWithAMessage()
        {
            var f = Open<FormAddress>(formTypeIndex.Address);
            NewList();
            // The same one-line content in a .dbf and a .csv file; each must stop Next with the
            // unsupported-format message and leave the wizard on the start page.
            foreach (string ext in new[] { ".dbf", ".csv" })
            {
                Set(f, "txtFileToImport", File(ext, "a@example.com;A"));
                using (var d = new Dialogs(DialogResult.OK))
                {
                    Click(f, "buttonNext_Click");
                    Assert.Contains(d.Shown, t => t.Contains(Properties.Resources.Import_NotSupportedFileFormat));
                }
                // Runs pending finalizers before the next file is tried.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Assert.True(On(f, "tabPageStart"));
            }
            Set(f, "txtFileToImport", Xml("a@example.com"));
            // A supported XML file takes the wizard to the pairing page.
            Click(f, "buttonNext_Click");
            using (var d = new Dialogs(DialogResult.OK))
            {
                // Next with no pair made shows the message and keeps the wizard on the pairing
                // page.
                Click(f, "buttonNext_Click");
                Assert.Contains(d.Shown, t => t.Contains(Properties.Resources.Import_YouMustCreatePairsOfFields));
            }
            Assert.True(On(f, "tabPagePairFields"));
            ((DataTable)Member(f, "dtPairFields")).Rows[0]["ImportedField"] = ((ArrayList)Member(f, "arListImportFields"))[0];
            // With no list ticked the import stops with the "choose a list" message and the
            // address is not stored.
            Assert.Contains(Properties.Resources.Import_YouMustChooseSubsList, ImportInto(f, null));
            Assert.Equal(0, Count("Table_Subscriber WHERE Subs_Email = 'a@example.com'"));
        }
    }
}
