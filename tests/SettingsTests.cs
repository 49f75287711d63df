/*
 * Opens FormSetting one page at a time, drives its boxes and button handlers through Reflect, and
 * checks each outcome where it is stored: the test run's database, Program.Options loaded again,
 * or Properties.Settings. Open closes every screen before showing the page, so each test starts
 * from an empty panel, and tests that count rows empty their tables first. Message boxes are
 * answered by a Dialogs scope or by Answered, which also returns their texts and fills in file
 * dialogs. Edition and close-dialog changes are put back in finally blocks because the whole
 * collection shares one running program.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static TalsaNix.Tests.Reflect;

namespace TalsaNix.Tests
{
    // FormSetting's pages as the Settings tile opens them, and the forms they open, on the test run's own database.
    [Collection("Program")]
    public class SettingsTests
    {
        /// <summary>
        /// Types text into the control held in the named field; setting Text raises TextChanged as
        /// typing would.
        /// </summary>
        static void Set(object form, string control, string text) => Get<Control>(form, control).Text = text;

        // The texts of the message boxes that the action shows, each answered with OK; a file dialog gets the file.
        static string Answered(Action action, string file = null)
        {
            // Starts empty and grows by one line for each modal form seen; an action that shows
            // nothing returns "".
            string text = "";
            // The timer ticks on the UI thread inside the modal loops the action runs, every 50
            // ms.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // Only modal, visible forms count; ToList keeps the loop stable while forms
                    // close.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    {
                        // A form with a private msgbox_text field gives its value; for others ?.
                        // yields null, which concatenates as nothing, and the texts of all the
                        // form's controls follow.
                        text += f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f) + Texts(f) + "\n";
                        // A combo box whose text has a dot but no asterisk is taken as a file
                        // dialog's name box; without a file or such a box, the form is simply
                        // answered OK.
                        var name = f.Controls.OfType<ComboBox>().FirstOrDefault(c => c.Text.Contains(".") && !c.Text.Contains("*"));
                        if (file != null && name != null)
                        {
                            // A file dialog says OK only through its own button, clicked once the tick is over.
                            name.Text = file;
                            // The confirming button is found by its text, Save or Open.
                            var button = f.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open");
                            f.BeginInvoke((Action)button.PerformClick);
                        }
                        else
                            f.DialogResult = DialogResult.OK;
                    }
                };
                timer.Start();
                action();
            }
            return text;
        }

        /// <summary>
        /// Recursive: each child's text, a space, then its own children's texts, all joined with
        /// spaces, so nested labels and buttons end up in one string.
        /// </summary>
        static string Texts(Control control) => string.Join(" ", control.Controls.Cast<Control>().Select(c => c.Text + " " + Texts(c)));

        /// <summary>
        /// FormMain is shown, every open screen is closed with any save question answered No until
        /// none is left, then the page opens and the last FormSetting on the panel is returned.
        /// </summary>
        static FormSetting Open(settingGroup page)
        {
            Program.FormMain.Show();
            using (new Dialogs(DialogResult.No))
                while (I_FormUtils.openFormsOrder.Count > 0)
                    I_FormUtils.CloseActualForm();
            I_FormUtils.ShowSettingForm(Program.FormMain, page);
            return Top<FormSetting>();
        }

        [Fact]
        public void SmtpSettingsAreSavedAndATestEmailReachesTheReceiver()
        {
            // Empties Table_Pop and reloads FormMain's account list so it matches the empty table.
            C_DataModulSql.Execute(Program.DataModul.DbConnection, null, "Delete From Table_Pop");
            Program.FormMain.FillAccounts();
            var form = Open(settingGroup.SMTPSetting);
            // A fresh receiver address, so the mail file found belongs to this run.
            string to = "settings." + Guid.NewGuid().ToString("N").Substring(0, 8) + "@example.test";
            Set(form, "textBoxSMTPServerName", "127.0.0.1");
            Set(form, "comboBoxSMTPPort", "");   // on the way to another port; the screen stays
            Set(form, "comboBoxSMTPPort", Environment.GetEnvironmentVariable("TALSANIX_SMTP_PORT") ?? "12525");
            Set(form, "textBoxEmailFrom", "sender@example.test");
            Set(form, "textBoxToEmail", to);
            // Authentication is off, so the test email is sent without a login.
            Get<CheckBox>(form, "checkBoxOutgoingAuthentication").Checked = false;
            using (var d = new Dialogs(DialogResult.OK))
            {
                // The test email must report EmailSent; the file holding the receiver and
                // TestEmailSubject is then looked up in the sink's folder.
                Click(form, "buttonTestEmail_Click");
                Assert.Contains(d.Shown, t => t.Contains(Properties.Resources.EmailSent));
            }
            string dir = Path.Combine(Environment.GetEnvironmentVariable("TALSANIX_SMTP_DIR") ?? "/tmp/talsanix-smtp", "mail");
            Assert.Contains(Directory.GetFiles(dir), f => File.ReadAllText(f).Contains(to) && File.ReadAllText(f).Contains(Properties.Resources.TestEmailSubject));
            // Saved, then loaded back into Program.Options, so the checks read stored values
            // rather than the screen's.
            Click(form, "buttonSave_Click");
            Program.Options.LoadOptions();
            Assert.Equal("127.0.0.1", Program.Options.SmtpOptions.Host);
            Assert.Equal(to, Program.Options.TestEmailAddress);
        }

        [Fact]
        public void CancelLeavesTheSettingsAsTheyWere()
        {
            // The close-dialog box writes Properties.Settings as soon as it is ticked, as the
            // assert before Cancel checks; Cancel must undo that and leave the SMTP host in
            // Program.Options unchanged.
            var form = Open(settingGroup.BasicSetting);
            string host = Program.Options.SmtpOptions.Host;
            bool ask = Properties.Settings.Default.ShowAppCloseDialog;
            Set(form, "textBoxSMTPServerName", "changed.example.test");
            Get<CheckBox>(form, "checkBoxShowCloseDialog").Checked = !ask;
            Assert.Equal(!ask, Properties.Settings.Default.ShowAppCloseDialog);
            Click(form, "buttonCancel_Click");
            Assert.Equal(host, Program.Options.SmtpOptions.Host);
            Assert.Equal(ask, Properties.Settings.Default.ShowAppCloseDialog);
        }

        [Fact]
        public void ATestEmailToNoServerAndAnAutoconfigWithNoLookupHostAreReported()
        {
            // A test email to port 1 on the local host, then leaving the login box holding an
            // address on a .invalid domain; two boxes are shown in all and neither says EmailSent.
            var form = Open(settingGroup.SMTPSetting);
            Set(form, "textBoxSMTPServerName", "127.0.0.1");
            Set(form, "comboBoxSMTPPort", "1");
            Set(form, "textBoxSMTPLogin", "someone@talsanix.invalid");
            using (var d = new Dialogs(DialogResult.OK))
            {
                Click(form, "buttonTestEmail_Click");
                Click(form, "textBoxSMTPLogin_Leave");
                Assert.Equal(2, d.Shown.Count);
                Assert.DoesNotContain(d.Shown, t => t.Contains(Properties.Resources.EmailSent));
            }
            // Leaving the login box copies its address into the From box.
            Assert.Equal("someone@talsanix.invalid", Get<Control>(form, "textBoxEmailFrom").Text);
            // Cancel, so none of these values are stored.
            Click(form, "buttonCancel_Click");
        }

        // Adds a POP3 (or IMAP) account on Dovecot through FormSettingPop3Imap and tests it from the list.
        static string AddAccountAndTest(string password, string type = "POP3")
        {
            // Starts from an empty Table_Pop so the account added is the only one.
            C_DataModulSql.Execute(Program.DataModul.DbConnection, null, "Delete From Table_Pop");
            var form = Open(settingGroup.PopImapSetting);
            Click(form, "buttonIncServerAdd_Click");
            var edit = Top<FormSettingPop3Imap>();
            Set(edit, "textBoxServer", "127.0.0.1");
            // Index 1 chooses IMAP and 0 POP3; the port comes from the environment by type, with a
            // default for each.
            Get<ComboBox>(edit, "comboBoxServerType").SelectedIndex = type == "IMAP" ? 1 : 0;
            Set(edit, "comboBoxPort", Environment.GetEnvironmentVariable("TALSANIX_" + type + "_PORT") ?? (type == "IMAP" ? "11143" : "11110"));
            Set(edit, "textBoxLoginName", "test");
            Set(edit, "textBoxPassword", password);
            // The edit form saves into the page's list first; the test button then works from that
            // list, and Answered returns the texts shown, which callers search for Succeeded or
            // AuthFailed.
            Click(edit, "buttonSave_Click");
            return Answered(() => Click(form, "buttonIncServerTest_Click"));
        }

        [Fact]
        public void APop3AccountIsAddedTestedEditedAndDeleted()
        {
            // Editing changes only the description; the account reaches Table_Pop on the page's
            // Save, its password stored in a form that C_AesEncryption.Decrypt turns back into
            // "secret".
            Assert.Contains("Succeeded", AddAccountAndTest("secret"));
            var form = Top<FormSetting>();
            Click(form, "buttonIncServerEdit_Click");
            Set(Top<FormSettingPop3Imap>(), "textBoxDescription", "Returns");
            Click(Top<FormSettingPop3Imap>(), "buttonSave_Click");
            Click(form, "buttonSave_Click");
            Assert.Equal("Returns", Scalar("Select Pop_Description From Table_Pop Where Pop_LoginName = 'test'"));
            Assert.Equal("secret", C_AesEncryption.Decrypt((string)Scalar("Select Pop_Password From Table_Pop")));

            // Deleted on a reopened page with Yes answered; the row leaves the table only with
            // Save.
            form = Open(settingGroup.PopImapSetting);
            using (new Dialogs(DialogResult.Yes))
                Click(form, "buttonIncServerDelete_Click");
            Click(form, "buttonSave_Click");
            Assert.Equal(0, Convert.ToInt32(Scalar("Select Count(*) From Table_Pop")));
        }

        [Fact]
        public void AnImapAccountIsKeptAsImapAndTestedOverImap()
        {
            Assert.Contains("Succeeded", AddAccountAndTest("secret", "IMAP"));
            // Opened again for editing, the account shows as IMAP with its folder and stays IMAP.
            Click(Top<FormSetting>(), "buttonIncServerEdit_Click");
            Assert.Equal("IMAP", Get<ComboBox>(Top<FormSettingPop3Imap>(), "comboBoxServerType").Text);
            Assert.True(Get<TextBox>(Top<FormSettingPop3Imap>(), "textBoxIMAPDirectory").Visible);
            Click(Top<FormSettingPop3Imap>(), "buttonSave_Click");
            Click(Top<FormSetting>(), "buttonSave_Click");
            // The stored type is still IMAP after the edit and both saves.
            Assert.Equal("IMAP", Scalar("Select Pop_ServerType From Table_Pop"));
        }

        [Fact]
        public void AccountsAreAddedOneAfterAnotherInOneSession()
        {
            // Two accounts added without leaving the page: the grid shows two rows and Save stores
            // two distinct logins.
            C_DataModulSql.Execute(Program.DataModul.DbConnection, null, "Delete From Table_Pop");
            var form = Open(settingGroup.PopImapSetting);
            foreach (string login in new[] { "first", "second" })
            {
                Click(form, "buttonIncServerAdd_Click");
                Set(Top<FormSettingPop3Imap>(), "textBoxLoginName", login);
                Click(Top<FormSettingPop3Imap>(), "buttonSave_Click");
            }
            Assert.Equal(2, Get<DataGridView>(form, "dataGridViewAccount").RowCount);
            Click(form, "buttonSave_Click");
            Assert.Equal(2, Convert.ToInt32(Scalar("Select Count(*) From Table_Pop")));
            Assert.Equal(2, Convert.ToInt32(Scalar("Select Count(Distinct Pop_LoginName) From Table_Pop Where Pop_LoginName In ('first', 'second')")));
        }

        [Fact]
        public void AWrongAccountPasswordIsReported()
        {
            // The wrong password makes the test report AuthFailed; the page is then closed with
            // Cancel.
            Assert.Contains("AuthFailed", AddAccountAndTest("wrong"));
            Click(Top<FormSetting>(), "buttonCancel_Click");
        }

        [Fact]
        public void ACommandWordIsAddedEditedLockedAndDeleted()
        {
            // Starts from an empty Table_Word.
            C_DataModulSql.Execute(Program.DataModul.DbConnection, null, "Delete From Table_Word");
            var form = Open(settingGroup.WordSetting);
            Click(form, "buttonAddWord_Click");
            var edit = Top<FormCommandWordsEdit>();
            // With type index 1 and "leave(" typed as the beginning, the stored format is
            // "leave([[ID]])": the [[ID]] placeholder and the closing parenthesis are added to
            // what was typed.
            Get<ComboBox>(edit, "comboBoxWordType").SelectedIndex = 1;
            Set(edit, "textBoxWordBegin", "leave(");
            Get<Button>(edit, "buttonSave").PerformClick();
            Click(form, "buttonSave_Click");
            Assert.Equal("leave([[ID]])", Scalar("Select Word_SubjectFormat From Table_Word"));

            // Opening the editor keeps the list ID; a locked word asks before it is unlocked.
            form = Open(settingGroup.WordSetting);
            // Opening the editor and saving unchanged must keep the format.
            Click(form, "buttonEditWord_Click");
            Get<Button>(Top<FormCommandWordsEdit>(), "buttonSave").PerformClick();
            // The first unlock click runs with no dialog scope; the second asks and is answered
            // Cancel. After both, the word is locked: delete is disabled and Word_Unlocked is
            // stored false.
            Click(form, "buttonUnlock_Click");
            using (new Dialogs(DialogResult.Cancel))
                Click(form, "buttonUnlock_Click");
            Assert.False(Get<Button>(form, "buttonDeleteWord").Enabled);
            Click(form, "buttonSave_Click");
            Assert.Equal("leave([[ID]])", Scalar("Select Word_SubjectFormat From Table_Word"));
            Assert.False((bool)Scalar("Select Word_Unlocked From Table_Word"));

            form = Open(settingGroup.WordSetting);
            // Unlocking answered OK enables deleting; the delete question answered Yes and Save
            // leave the table empty.
            using (new Dialogs(DialogResult.OK))
                Click(form, "buttonUnlock_Click");
            using (new Dialogs(DialogResult.Yes))
                Click(form, "buttonDeleteWord_Click");
            Click(form, "buttonSave_Click");
            Assert.Equal(0, Convert.ToInt32(Scalar("Select Count(*) From Table_Word")));
        }

        [Fact]
        public void UsersAreAddedOnlyBehindTheEnterpriseCheck()
        {
            var form = Open(settingGroup.BasicSetting);
            using (var d = new Dialogs(DialogResult.OK))
            {
                // ChoiceSettingGroup with the users button is the way to the users page; in the
                // Free edition it shows the edition limitation.
                form.GetType().GetMethod("ChoiceSettingGroup", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { Get<Button>(form, "buttonUserSetting") });
                Assert.Contains(d.Shown, t => t.Contains(I_Functions.getResourceString("EditionLimitation")));
            }
            // No tab strip above the pages, whose Users tab would pass the check.
            var pages = Get<TabControl>(form, "c_NBTabControlSettings");
            // A selected page whose Top is at most zero has no tab strip above it.
            Assert.True(pages.SelectedTab.Top <= 0);
            try
            {
                // Enterprise for this part only, put back to Free in finally.
                C_Data.ApplicationType = C_Data.ApplicationTypeEnum.Enterprise;
                form.GetType().GetMethod("ChoiceSettingGroup", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { Get<Button>(form, "buttonUserSetting") });
                Assert.Equal(settingGroup.UserSetting, form.SelectedSettingGroup);
                // Set of users opens FormUser; New opens FormUserEdit, where the new user is made
                // an admin; OK, then Save on FormUser, must store exactly one active admin.
                Click(form, "buttonSetOfUsers_Click");
                var users = Top<FormUser>();
                users.Controls.OfType<Button>().First(b => b.Text == "New").PerformClick();
                var edit = Top<FormUserEdit>();
                Get<CheckBox>(edit, "checkBoxAdmin").Checked = true;
                edit.buttonOK.PerformClick();
                users.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
                Assert.Equal(1, Convert.ToInt32(Scalar("Select Count(*) From Table_User Where User_Admin = 1 And User_Active = 1")));
            }
            finally
            {
                C_Data.ApplicationType = C_Data.ApplicationTypeEnum.Free;
            }
        }

        [Fact]
        public void ALogEntryIsShownAndTheLogCleared()
        {
            // 150 older rows go in ahead of the new entry, so the log holds far more than that one
            // entry.
            for (int i = 0; i < 150; i++)
                C_DataModulSql.Execute(Program.DataModul.DbConnection, null, "Insert Into Table_Log (Log_Date, Log_Message) Values (@D, 'Old entry')", "@D", new DateTime(2020, 1, 1));
            // C_Log.Add stores the exception; the log screen must show its message and the
            // exception type name in ColumnLogType.
            new C_Log(Program.DataModul).Add(new InvalidOperationException("Settings log entry"));
            var form = Open(settingGroup.BasicSetting);
            Click(form, "buttonLog_Click");
            var log = Top<FormLog>();
            Assert.Contains(Get<DataTable>(log, "tableLog").Rows.Cast<DataRow>(), r => (string)r["Log_Message"] == "Settings log entry");
            Assert.Contains(Get<DataGridView>(log, "dataGridViewLog").Rows.Cast<DataGridViewRow>(), r => "InvalidOperationException".Equals(r.Cells["ColumnLogType"].Value));
            // The filter applied on the last page counts the entries before it reads the page.
            Click(log, "buttonFilterSet_Click");
            // Setting and applying the filter must keep the new entry in the screen's table.
            Click(log, "buttonFilterApply_Click");
            Assert.Contains(Get<DataTable>(log, "tableLog").Rows.Cast<DataRow>(), r => (string)r["Log_Message"] == "Settings log entry");
            // Delete answered Yes empties both the screen's table and Table_Log.
            using (new Dialogs(DialogResult.Yes))
                Click(log, "buttonDelete_Click");
            Assert.Empty(Get<DataTable>(log, "tableLog").Rows);
            Assert.Equal(0, Convert.ToInt32(Scalar("Select Count(*) From Table_Log")));
        }
    
        /// <summary>
        /// A new, empty folder under the temp path on each call.
        /// </summary>
        static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "settings-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void ABackupIsRestoredWithADeletedSubscriberBack()
        {
            // A subscriber with a fresh GUID is the row the restore must bring back.
            string guid = Guid.NewGuid().ToString("N"), file = Path.Combine(TempDir(), "TalsaNixBackup.BAK");
            C_DataModulSql.Execute(Program.DataModul.DbConnection, null, "Insert Into Table_Subscriber (Subs_GUID, Subs_Email) Values (@G, 'kept@example.test')", "@G", guid);
            var form = Open(settingGroup.BackupRestoreSetting);
            // The backup's file dialog gets the file, which must exist afterwards.
            Answered(() => Click(form, "buttonBackup_Click"), file);
            Assert.True(File.Exists(file));
            // Deleted after the backup, so only the restore can bring the row back.
            C_DataModulSql.Execute(Program.DataModul.DbConnection, null, "Delete From Table_Subscriber Where Subs_GUID = @G", "@G", guid);
            Answered(() => Click(form, "buttonRestore_Click"), file);
            Assert.Equal("kept@example.test", Scalar("Select Subs_Email From Table_Subscriber Where Subs_GUID = @G", "@G", guid));
            // A backup to a path under /proc fails, and SQL Server's "Cannot open backup device"
            // text must appear in a message box.
            Assert.Contains("Cannot open backup device", Answered(() => Click(form, "buttonBackup_Click"), "/proc/TalsaNixBackup.BAK"));
        }

        [Fact]
        public void ClosingWithAutomaticBackupOnLeavesABackupFile()
        {
            string dir = TempDir();
            var form = Open(settingGroup.BackupRestoreSetting);
            // Automatic backup on, without the question, into a temp folder with a limit of 7.
            Set(form, "textBoxBackupPath", Path.Combine(dir, "TalsaNixBackup.BAK"));
            Get<CheckBox>(form, "checkBoxAutoBackup").Checked = true;
            Get<CheckBox>(form, "checkBoxAutoBackupQuestion").Checked = false;
            Get<NumericUpDown>(form, "numericUpDownBackupLimit").Value = 7;
            Click(form, "buttonSave_Click");
            // A fresh C_Options over the same settings reads the stored limit back, which shows
            // Save wrote it.
            var stored = new C_Options(Program.Options.Settings);
            stored.LoadAutobackup();
            Assert.Equal(7, stored.AutoBackup.BackupLimit);
            // With the close dialog off, closing goes ahead without asking.
            Properties.Settings.Default.ShowAppCloseDialog = false;
            try
            {
                var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
                // FormMain_FormClosing is invoked directly as a user close; it must not cancel and
                // must leave exactly one backup file matching the pattern below.
                typeof(FormMain).GetMethod("FormMain_FormClosing", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Program.FormMain, new object[] { Program.FormMain, closing });
                Assert.False(closing.Cancel);
                Assert.Single(Directory.GetFiles(dir, "TalsaNixBackup_*.BAK"));
            }
            finally
            {
                // Automatic backup is switched off and stored, and the close dialog switched on,
                // however the test ended.
                Program.Options.AutoBackup.Enabled = false;
                Program.Options.SaveAutobackup();
                Properties.Settings.Default.ShowAppCloseDialog = true;
            }
        }

        [Fact]
        public void ASubscribePageIsGeneratedWithItsStylesheet()
        {
            string file = Path.Combine(TempDir(), "subscribe.php");
            var form = Open(settingGroup.ToolsSetting);
            // The tools button, with its box answered OK, opens FormWebPageGenerator.
            using (new Dialogs(DialogResult.OK))
                Click(form, "buttonToolsSetting_Click");
            var page = Top<FormWebPageGenerator>();
            // The generator reads its sources from _sourcePath, set here to the AppData/Web folder
            // beside the test binaries with a trailing slash.
            page.GetType().GetField("_sourcePath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(page, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AppData", "Web") + "/");
            // Page type index 1, then Next; the submit text must default to Subscribe.
            Get<ComboBox>(page, "comboBoxWebPageType").SelectedIndex = 1;
            Click(page, "buttonNext_Click");
            Assert.Equal("Subscribe", Get<TextBox>(page, "textBox_SubmitText").Text);
            Set(page, "textBox_pageTitle", "Our news");
            Set(page, "textBoxFontColor", "#123456");
            // The file dialog gets subscribe.php; emasubscribe.css is written into the same
            // folder, with the font color in its link rule.
            Answered(() => Click(page, "buttonCreatePage_Click"), file);
            Assert.Contains("$pageTitle = \"Our news\";", File.ReadAllText(file));
            Assert.Contains("#backToMainPage a { color: #123456; }", File.ReadAllText(Path.Combine(Path.GetDirectoryName(file), "emasubscribe.css")));
            // A quote and a dollar sign in a text are escaped in the PHP string.
            file = Path.Combine(TempDir(), "quoted.php");
            // Our "news" $5 must become Our \"news\" \$5 inside the PHP double-quoted string.
            Set(page, "textBox_pageTitle", "Our \"news\" $5");
            Answered(() => Click(page, "buttonCreatePage_Click"), file);
            Assert.Contains("$pageTitle = \"Our \\\"news\\\" \\$5\";", File.ReadAllText(file));
        }

        [Fact]
        public void ScriptsAndTheAntispamToolAreKept()
        {
            var form = Open(settingGroup.Tools);
            Click(form, "buttonAdvancedSettings_Click");
            var scripts = Top<FormScriptSetting>();
            // A script row added through FormMain's binding source and saved from
            // FormScriptSetting must be stored under the Script group.
            Program.FormMain.bindingSourceScript.AddNew();
            ((DataRowView)Program.FormMain.bindingSourceScript.Current)["Set_Value"] = "share-script";
            scripts.buttonSave.PerformClick();
            Assert.Equal(1, Convert.ToInt32(Scalar("Select Count(*) From Table_Setting Where Set_GroupName = 'Script' And Set_Value = 'share-script'")));

            Click(form, "buttonSpamControlSetting_Click");
            var spam = Top<FormSpamSetting>();
            // The antispam path is stored in the options and read back after LoadOptions.
            spam.textBoxAntispamPath.Text = "/usr/bin/spamassassin";
            spam.buttonSave.PerformClick();
            Program.Options.LoadOptions();
            Assert.Equal("/usr/bin/spamassassin", Program.Options.AntispamPath);
        }

        [Fact]
        public void ScriptsAddedAndRenamedInTheGridKeepTheirNamesAndCode()
        {
            // Starts with no scripts.
            C_DataModulSql.Execute(Program.DataModul.DbConnection, null, "Delete From Table_Setting Where Set_GroupName = 'Script'");
            Click(Open(settingGroup.Tools), "buttonAdvancedSettings_Click");
            var scripts = Top<FormScriptSetting>();
            var grid = scripts.Controls.OfType<DataGridView>().First();
            var code = scripts.Controls.OfType<TextBox>().First();
            // Clicks a row's first cell: a left press at x 5 and 5 pixels below the row's top,
            // sent through the grid's OnMouseDown.
            Action<int> clickRow = row => Call(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, grid.GetCellDisplayRectangle(0, row, false).Y + 5, 0));
            // For each name, New adds a row, the binding source's Position gives the row to click,
            // F2 edits its name cell, Enter commits it, and the code box gets that script's code.
            foreach (string name in new[] { "Gamma", "Beta", "Alpha" })
            {
                scripts.Controls.OfType<Button>().First(b => b.Text == "New").PerformClick();
                clickRow(Program.FormMain.bindingSourceScript.Position);
                Call(grid, "ProcessDataGridViewKey", new KeyEventArgs(Keys.F2));
                grid.EditingControl.Text = name;
                Call(grid, "ProcessDataGridViewKey", new KeyEventArgs(Keys.Enter));
                code.Text = "code of " + name;
            }
            // Clicking row 0 moves off the last row before Save.
            clickRow(0);
            Assert.Equal(3, grid.RowCount);
            scripts.buttonSave.PerformClick();
            // Each name must come back with its own code, whatever order the rows ended in.
            foreach (string name in new[] { "Alpha", "Beta", "Gamma" })
                Assert.Equal("code of " + name, Scalar("Select Set_Value From Table_Setting Where Set_GroupName = 'Script' And Set_Name = @N", "@N", name));
        }

        [Fact]
        public void TheLicencePageRefusesActivationAndFindsNoUpdate()
        {
            // Activation in the Free edition answers with a text containing "Free edition"; the
            // update check must report UpdateNoConnection.
            var form = Open(settingGroup.Licence);
            Assert.Contains("Free edition", Answered(() => Click(form, "buttonLicenseActivation_Click")));
            using (var d = new Dialogs(DialogResult.OK))
            {
                Click(form, "buttonCheckForUpdate_Click");
                Assert.Contains(d.Shown, t => t.Contains(Properties.Resources.UpdateNoConnection));
            }
        }

        [Fact]
        public void TheHiddenToolsExportAndImportTheTemplatesAndLoadTheFactorySet()
        {
            var form = Open(settingGroup.Licence);
            var hidden = Get<GroupBox>(form, "groupBoxHiddenFeatures");
            bool shown = hidden.Visible;
            foreach (Keys key in new[] { Keys.S, Keys.T })
                form.GetType().GetMethod("FormSetting_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, new KeyEventArgs(Keys.Control | Keys.Alt | key) });
            Assert.NotEqual(shown, hidden.Visible);

            C_DataModulSql.Execute(Program.DataModul.DbConnection, null, "Delete From Table_Template");
            // One own template with content bytes 1, 2 in an otherwise empty table.
            new C_DataModulTemplates(Program.DataModul).AddToTemplates(null, "Own", new byte[] { 1, 2 }, true, null);
            string folder = Path.Combine(C_Data.DataPath, "DbTemplates");
            Answered(() => Click(form, "buttonExportTemplates_Click"));   // then the folder is opened: no file manager here
            // Export writes Table_Template.xml into DbTemplates under the data path; the content
            // is then cleared in the database and the XML import must put bytes 1, 2 back.
            Assert.True(File.Exists(Path.Combine(folder, "Table_Template.xml")));
            C_DataModulSql.Execute(Program.DataModul.DbConnection, null, "Update Table_Template Set Eml_Content = NULL");
            Click(form, "buttonImportFromXml_Click");
            Assert.Equal(new byte[] { 1, 2 }, Scalar("Select Eml_Content From Table_Template Where Eml_Name = 'Own'"));

            // The factory set shipped beside the program (Application.StartupPath is the test host's here).
            new C_XmlDbTemplate(Program.DataModul.DbConnection).ImportFactoryXmlTables(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Factory"), false);
            // After the factory import there are two templates, and the Newsletter template's MIME
            // holds its subject with the personal field.
            Assert.Equal(2, Convert.ToInt32(Scalar("Select Count(*) From Table_Template")));
            Assert.Contains("Subject: News for [[Address_FirstName]]", System.Text.Encoding.UTF8.GetString(new C_DataModulTemplates(Program.DataModul).GetTemplate(null, "Newsletter", null, null)));
        }

        [Fact]
        public void ANewLanguageIsKeptAndAsksForARestart()
        {
            C_Functions.SetUserValue("Language", "");   // from the user's own language; ProgramFixture puts it back
            var form = Open(settingGroup.BasicSetting);
            // sk-SK is chosen; Save shows the restart message, answered Cancel, and the language
            // is stored in the user values all the same.
            Get<ComboBox>(form, "comboBoxLanguage").SelectedValue = "sk-SK";
            using (var d = new Dialogs(DialogResult.Cancel))
            {
                Click(form, "buttonSave_Click");
                Assert.Contains(d.Shown, t => t.Contains(Properties.Resources.Restart));
            }
            Assert.Equal("sk-SK", C_Functions.GetUserValueString("Language", ""));
            // Emptied again after the check.
            C_Functions.SetUserValue("Language", "");
        }
    }
}
