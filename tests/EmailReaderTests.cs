/*
 * Tests e-mail checking in the main form against a local mail server. Each test resets the account
 * and word tables through Sql, adds accounts through the main form's account binding source, and
 * writes raw messages into Maildir directories. It then runs ReadEmails while a Dialogs helper
 * answers every modal dialog and records its texts. Assertions check those texts and the database
 * rows. All tests share the static main form, its database connection and Tag.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EasyEmailClient;
using Xunit;
using static TalsaNix.C_DataModulSubscriber;

namespace TalsaNix.Tests
{
    // Check e-mail (FormMain.ReadEmails → C_EmailReader) on the Dovecot of tests/hosts, accounts as FormSettingPop3Imap keeps them.
    [Collection("Program")]
    public class EmailReaderTests
    {
        /// <summary>
        /// Eight hex characters of a fresh GUID, fixed for the whole run. Subjects end with it, so
        /// the LIKE '%tag' counts only see this run's mail, and the IMAP folder name is built from
        /// it.
        /// </summary>
        static readonly string Tag = Guid.NewGuid().ToString("N").Substring(0, 8);
        static readonly string Maildir = Path.Combine(Environment.GetEnvironmentVariable("TALSANIX_MAIL_DIR") ?? "/tmp/talsanix-dovecot", "mail/test/Maildir");
        static FormMain Main => Program.FormMain;
        /// <summary>
        /// A null scalar becomes 0, so a missing row reads as 0. For Delete and Insert statements
        /// the result is simply ignored.
        /// </summary>
        static int Sql(string sql) => Convert.ToInt32(C_DataModul.ExecuteScalar(Program.DataModul.DbConnection, sql) ?? 0);

        // A Table_Pop row as FormSettingPop3Imap saves it.
        static C_Folder Account(string type, string password = "secret", bool delete = false, string folder = "INBOX", string conditions = null)
        {
            Main.FillAccounts();
            // The new row stays pending until EndEdit, and only Update writes it to Table_Pop.
            var row = (DataRowView)Main.bindingSourceAccount.AddNew();
            // The server type and the account name both get the type string, e.g. "IMAP".
            row["Pop_ServerType"] = row["Pop_AccountName"] = type;
            row["Pop_Server"] = "127.0.0.1";
            // Reads TALSANIX_IMAP_PORT or TALSANIX_POP3_PORT if set; otherwise IMAP uses 11143 and
            // any other type 11110.
            row["Pop_Port"] = int.Parse(Environment.GetEnvironmentVariable("TALSANIX_" + type + "_PORT") ?? (type == "IMAP" ? "11143" : "11110"));
            row["Pop_LoginName"] = "test";
            row["Pop_Password"] = C_AesEncryption.Encrypt(password);
            row["Pop_DeleteMessage"] = delete;
            row["Pop_Folder"] = folder;
            row["Pop_ReturnConditions"] = conditions;
            Main.bindingSourceAccount.EndEdit();
            Main.DataModulAccount.Update(Main.c_DataSetAccount);
            // Single throws unless exactly one folder has this server type, so a test must clear
            // Table_Pop and add at most one account per type.
            return Main.DataModulAccount.Folders.Single(f => f.Account.ServerTypeIncoming.ToString() == type);
        }

        // No accounts of other tests, and an unsubscribe word for all lists and a subscribe word with the list in the subject.
        static void Clear()
        {
            Sql("Delete From Table_Pop");
            Sql("Delete From Table_Word");
            // Three words: a plain unsubscribe word, a subscribe word with the list id in
            // parentheses, and leave followed directly by an id.
            Sql("Insert Into Table_Word (Word_GUID, Word_Command, Word_SubjectFormat) Values ('" + Guid.NewGuid().ToString("N") + "', 'U', 'unsubscribe'), ('" + Guid.NewGuid().ToString("N") + "', 'S', 'subscribe([[ID]])'), ('" + Guid.NewGuid().ToString("N") + "', 'U', 'leave[[ID]]')");
        }

        // Check e-mail as the tile runs it; the texts of the date and result dialogs.
        static string Read()
        {
            // Every dialog is closed with OK; disposing stops the polling timer.
            using (var dialogs = new Dialogs(DialogResult.OK))
            {
                Assert.True(Main.ReadEmails(true, true));
                return string.Join("\n", dialogs.Shown);
            }
        }

        // The POP3 account reads the inbox and knows returned mail by its own condition; the IMAP account reads a folder of
        // this test's own and deletes what it has read.
        [Fact]
        public void CheckEmailCountsReturnedMailAndCarriesOutCommandWords()
        {
            Clear();
            // The leading dot is the Maildir++ layout for a subfolder of the inbox.
            string folder = "R" + Tag, dir = Path.Combine(Maildir, "." + folder);
            // The IMAP account deletes what it reads, while the POP3 account added next keeps its
            // mail on the server.
            new C_Email().CreateFolderIMAP(Account("IMAP", delete: true, folder: folder).Account, folder);
            Account("POP3", conditions: "Subject: Nicht zustellbar");
            string list = Guid.NewGuid().ToString("N"), t = Tag, bounced = "b" + t + "@example.org", gone = "g" + t + "@example.org", joins = "j" + t + "@example.org";
            Sql("Insert Into Table_SubscriberList (SubsL_GUID, SubsL_Name) Values ('" + list + "', 'News')");
            foreach (string address in new[] { bounced, gone })
                Main.DataModulSubscriber.SubscribeEmail(Program.DataModul.DbConnection, new Guid(list), address, null, null, null);
            // Each entry is "directory|message". The first goes to the inbox read by POP3, the
            // others to the IMAP folder. Each is written under new/ with a GUID name, and those
            // names are kept.
            string[] files = new[] {
                Maildir + "|From: Mail System <mail@example.net>\r\nSubject: Nicht zustellbar " + t + "\r\nContent-Type: message/rfc822\r\n\r\nTo: " + bounced + "\r\nSubject: News\r\n\r\nHi\r\n",
                dir + "|From: " + gone + "\r\nSubject: unsubscribe " + t + "\r\n\r\nBye\r\n",
                dir + "|From: " + joins + "\r\nSubject: subscribe(" + list + ") [#] " + t + "\r\n\r\n[FirstName=\"Eva\"]\r\n",
                // Stored, though no list id follows the word.
                dir + "|From: " + gone + "\r\nSubject: leave " + t + "\r\n\r\nBye\r\n" }
                .Select(m => { string f = Path.Combine(m.Split('|')[0], "new", Guid.NewGuid().ToString("N")); File.WriteAllText(f, m.Split('|')[1]); return Path.GetFileName(f); }).ToArray();
            // Matches by prefix anywhere under Maildir, because the server may move a file from
            // new to cur and append ":2,flags" to its name.
            Func<string[]> left = () => files.SelectMany(f => Directory.GetFiles(Maildir, f + "*", SearchOption.AllDirectories)).ToArray();
            string stored = "Select Count(*) From Table_IncomingEmail Where Down_Subject Like '%" + t + "'";
            try
            {
                string info = Read();
                // One join (j…), one unsubscribe (g…) and one bounce (b…). The leave mail without
                // a list id adds nothing here.
                Assert.Contains(string.Join(Environment.NewLine, "Subscribed: 1", "Unsubscribed: 1", "Returned messages: 1"), info);
                Assert.Equal(4, Sql(stored));
                Assert.Equal(1, Sql("Select Subs_ReturnCount From Table_Subscriber Where Subs_Email = '" + bounced + "'"));
                Assert.Contains(Main.DataModulSubscriber.GetSubscribers(Program.DataModul.DbConnection, new Guid(list), SubscribersViewType.UnsubscribedAddresses).Rows.Cast<DataRow>(), r => (string)r["Subs_Email"] == gone);
                Assert.Contains(Main.DataModulSubscriber.GetSubscribers(Program.DataModul.DbConnection, new Guid(list), SubscribersViewType.SubscribedAddresses).Rows.Cast<DataRow>(), r => (string)r["Subs_Email"] == joins);
                Assert.Equal(1, Sql("Select Count(*) From Table_Subscriber Where Subs_Email = '" + joins + "' And Subs_FirstName = 'Eva'"));
                // Only the POP3 message is left, since the IMAP account deleted its three. The
                // split drops the ":2,…" suffix.
                Assert.Equal(files[0], Path.GetFileName(Assert.Single(left())).Split(':')[0]);

                // A second check must not store the kept POP3 message again or count its bounce
                // twice.
                Read();
                Assert.Equal(4, Sql(stored));
                Assert.Equal(1, Sql("Select Subs_ReturnCount From Table_Subscriber Where Subs_Email = '" + bounced + "'"));
            }
            finally
            {
                // Removes whatever mail files are still left, even if an assertion failed.
                foreach (string f in left()) File.Delete(f);
            }
        }

        [Fact]
        public void WithNoAccountTheAccountSettingsAreOffered()
        {
            Sql("Delete From Table_Pop");
            // Closes every open screen, so the settings screen later becomes the only entry in
            // openFormsOrder.
            while (I_FormUtils.openFormsOrder.Count > 0)
                I_FormUtils.CloseActualForm();
            Main.Show(); // the settings screen opens inside it, and only a shown screen can be closed
            using (var dialogs = new Dialogs(DialogResult.Yes))
            {
                // Without an account the check returns false. Its dialog is answered Yes, which
                // leads to the settings screen asserted below.
                Assert.False(Main.ReadEmails(false, false));
                Assert.Contains(dialogs.Shown, t => t.Contains(Properties.Resources.EmailReaderNoAccount));
            }
            Assert.Single(Application.OpenForms.OfType<FormSetting>());
            I_FormUtils.CloseActualForm();
            Assert.Empty(I_FormUtils.openFormsOrder);
        }

        [Fact]
        public void AWrongPasswordIsReported()
        {
            Clear();
            Account("IMAP", "wrong");
            // Both Read and its assertion collect the text of every dialog shown during the check.
            Assert.Contains("Authentication failed", Read());
        }

        [Fact]
        public void CtrlEThenCtrlAOpensTheAnalyser()
        {
            // The private key handler is called through reflection, since no real key presses
            // reach the form in a test.
            MethodInfo keyDown = typeof(FormMain).GetMethod("FormMain_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
            using (var dialogs = new Dialogs(DialogResult.Cancel))
            {
                foreach (Keys key in new[] { Keys.E, Keys.A }) keyDown.Invoke(Main, new object[] { Main, new KeyEventArgs(Keys.Control | key) });
                Assert.StartsWith("E-mail analyser", Assert.Single(dialogs.Shown));
            }
        }
    }
}
