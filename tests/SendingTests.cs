/*
 * Sends campaigns set up directly in the database through FormMain.RunCampaign and checks the rows
 * written to Table_SentMessage and the message files in the sink's mail folder. Campaign builds
 * two lists with five addresses, a domain block, an unsubscribe and an embedded script; the tests
 * differ in how they answer the dialogs and in what they change before the run. Every address,
 * list name and script name carries the instance's eight-character id, so messages left by other
 * tests in the shared folder are told apart.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using EasyEmailClassLibrary;
using Xunit;

namespace TalsaNix.Tests
{
    // Campaigns sent through FormMain.RunCampaign to postfix's smtp-sink (tests/hosts/smtp-sink.sh), which
    // keeps each message as a file under $TALSANIX_SMTP_DIR/mail.
    [Collection("Program")]
    public class SendingTests
    {
        /// <summary>
        /// The folder comes from the environment, with a default under /tmp.
        /// </summary>
        static readonly string MailDir = Path.Combine(Environment.GetEnvironmentVariable("TALSANIX_SMTP_DIR") ?? "/tmp/talsanix-smtp", "mail");
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own id.
        /// </summary>
        readonly string id = Guid.NewGuid().ToString("N").Substring(0, 8);

        public SendingTests()
        {
            C_Data.ApplicationType = C_Data.ApplicationTypeEnum.Free;
            Program.Options.SmtpOptions.Host = "127.0.0.1";
            Program.Options.SmtpOptions.Port = int.Parse(Environment.GetEnvironmentVariable("TALSANIX_SMTP_PORT") ?? "12525");
            Program.Options.TestEmailAddress = "tester." + id + "@example.test";
            Program.Options.SaveOptions();
        }

        static object Sql(string sql, params object[] values)
        {
            var db = Program.DataModul.DbConnection;
            var command = C_DataModul.CreateDbCommand(sql, db);
            for (int i = 0; i < values.Length; i++)
                command.Parameters.Add(C_DataModul.CreateDbParameter(db, "@p" + i, values[i] ?? DBNull.Value));
            return command.ExecuteScalar();
        }

        static int Count(string sql, params object[] values) => Convert.ToInt32(Sql(sql, values));

        // The files of the messages the sink got for one of this test's addresses.
        string[] Mails(string recipient) => Directory.GetFiles(MailDir)
            .Where(f => File.ReadAllText(f).Contains("X-Rcpt-Args: <" + recipient + "." + id + "@")).ToArray();

        // Lists A (ann, carl on a blocked domain, dave unsubscribed) and B (ann, bob); a personal field,
        // the script cs:Greet<id> and an attachment.
        Guid Campaign(string script, object schedule = null)
        {
            // a and b are the GUIDs of lists A and B; each entry below reads name@list, and ann
            // appears for both lists.
            string a = Guid.NewGuid().ToString("N"), b = Guid.NewGuid().ToString("N");
            Guid campaign = Guid.NewGuid();
            Sql("Insert Into Table_SubscriberList (SubsL_GUID, SubsL_Name) Values (@p0, @p1)", a, "A" + id);
            Sql("Insert Into Table_SubscriberList (SubsL_GUID, SubsL_Name) Values (@p0, @p1)", b, "B" + id);
            foreach (var s in new[] { "ann@" + a, "ann@" + b, "bob@" + b, "carl@" + a, "dave@" + a })
            {
                string name = s.Split('@')[0], guid = Guid.NewGuid().ToString("N");
                // carl's address is on a subdomain of <id>.blocked.test, which the block list row
                // below blocks as a whole; everyone else is at example.test.
                string email = name == "carl" ? name + "." + id + "@" + id + ".blocked.test" : name + "." + id + "@example.test";
                // ann's row is written only once, for list A; for list B only a bind is added,
                // found by the same address, so ann is one subscriber on two lists.
                if (s != "ann@" + b)
                    Sql("Insert Into Table_Subscriber (Subs_GUID, Subs_Email, Subs_FirstName) Values (@p0, @p1, @p2)", guid, email, char.ToUpper(name[0]) + name.Substring(1));
                // The first name is capitalised, "ann" giving "Ann", which the body check expects
                // after "Dear ".
                Sql("Insert Into Table_SubscriberBind (SubsB_SubscriberList_GUID, SubsB_Subscriber_GUID) Select @p0, Subs_GUID From Table_Subscriber Where Subs_Email = @p1", s.Split('@')[1], email);
            }
            Sql("Insert Into Table_BlockList (Block_Address, Block_Domain) Values (@p0, 1)", id + ".blocked.test");
            // With carl blocked and dave unsubscribed, ann and bob are the only ones left to mail.
            Sql("Insert Into Table_Unsubscribe (Unsub_Email) Values (@p0)", "dave." + id + "@example.test");
            // Both lists are bound to the campaign.
            Sql("Insert Into Table_SubscriberListBind (SubsLB_Campaign_GUID, SubsLB_SubscriberList_GUID) Values (@p0, @p1)", campaign.ToString("N"), a);
            Sql("Insert Into Table_SubscriberListBind (SubsLB_Campaign_GUID, SubsLB_SubscriberList_GUID) Values (@p0, @p1)", campaign.ToString("N"), b);

            // The message as the campaign editor builds it.
            var mail = new SoldeDex.C_HtmlEmail.C_EmailMessageContent("shop@example.test", "x@example.test", "News", "",
                "Dear [[Address_FirstName]], [[cs:Greet" + id + "]]", new List<Attachment> { new Attachment(new MemoryStream(Encoding.ASCII.GetBytes("price list")), "prices.txt", "text/plain") });
            // Builds EmailMessage from the parts with no embedded files, before SaveToMime stores
            // it in the campaign row.
            mail.CreateEmailMessageEmbeded(new List<string>());
            // The subject carries the personal field too; Camp_Scripts names the script the
            // message uses, and the schedule stays null unless the scheduler test passes a time.
            Sql("Insert Into Table_Campaign (Camp_GUID, Camp_Name, Camp_Subject, Camp_FromEmail, Camp_Mime, Camp_Scripts, Camp_DateSchedule) Values (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                campaign.ToString("N"), "C" + id, "News for [[Address_FirstName]]", "shop@example.test", C_MailMessage.SaveToMime(mail.EmailMessage), "[[cs:Greet" + id + "]] ", schedule);
            // DataBindEmbeddedScript fills TableEmbeddedScript; it is called here when nothing has
            // loaded the table yet.
            if (Program.FormMain.TableEmbeddedScript == null)
                Program.FormMain.DataBindEmbeddedScript(); // as FormMain_Load does
            var scripts = Program.FormMain.TableEmbeddedScript;
            // The script becomes a row of the in-memory table FormMain holds, named cs:Greet<id>
            // under the embedded-script group with the code as its value; nothing here writes it
            // to the database.
            var row = scripts.NewRow();
            row["Set_GUID"] = Guid.NewGuid().ToString("N");
            row["Set_GroupName"] = C_DataModulEmbeddedScript.GroupName;
            row["Set_Name"] = "cs:Greet" + id;
            row["Set_Value"] = script;
            scripts.Rows.Add(row);
            return campaign;
        }

        /// <summary>
        /// Counts the campaign's error-free rows of one type; 'T' is what the test send records and
        /// 'F' what the real send records, as the first test shows.
        /// </summary>
        int Sent(Guid campaign, string type) =>
            Count("Select Count(*) From Table_SentMessage Where SentM_CampaignGUID = @p0 And SentM_SentType = @p1 And SentM_ErrorMessage Is Null", campaign.ToString("N"), type);

        [Fact]
        public void TestSendThenRealSendReachEachSubscriberOnceWithFieldsScriptAndAttachment()
        {
            // The first run, answered Yes, is a test send: one message to the test address, none
            // to subscribers. The second, answered OK, mails ann once though she is on both lists,
            // and bob, skipping carl and dave: 2 messages, 2 sent, 0 errors. A third run finds
            // nothing left and says NoMessages.
            Guid campaign = Campaign("result = \"Hi \" + SAddress(\"Subs_Email\");");
            using (new Dialogs(DialogResult.Yes))
                Program.FormMain.RunCampaign(C_RunCampaign.RunCampaignModeEnum.Normal, campaign);
            Assert.Single(Mails("tester"));
            Assert.Empty(Mails("ann").Concat(Mails("bob")));
            Assert.Equal(1, Sent(campaign, "T"));

            using (var dialogs = new Dialogs(DialogResult.OK))
            {
                Program.FormMain.RunCampaign(C_RunCampaign.RunCampaignModeEnum.Normal, campaign);
                // The report form sits in FormMain's private field; it is closed before the next
                // run.
                var report = (FormSendingReport)typeof(FormMain).GetField("formSendingReport", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Program.FormMain);
                Assert.Equal(new[] { "2", "2", "0" }, new[] { report.labelMessagesCount.Text, report.labelSentCount.Text, report.labelErrorCount.Text });
                report.Close();
                Program.FormMain.RunCampaign(C_RunCampaign.RunCampaignModeEnum.Normal, campaign);
                Assert.Contains(dialogs.Shown, t => t.Contains(Properties.Resources.NoMessages));
            }
            Assert.Equal(2, Sent(campaign, "F"));
            Assert.Empty(Mails("carl").Concat(Mails("dave")));
            foreach (var name in new[] { "ann", "bob" })
            {
                var mime = new C_Mime(File.ReadAllBytes(Mails(name).Single()), Encoding.UTF8);
                // The script's result follows the personal field: for ann the body holds "Dear
                // Ann, Hi ann.<id>".
                Assert.Contains("Dear " + char.ToUpper(name[0]) + name.Substring(1) + ", Hi " + name + "." + id, mime.BodyText);
                Assert.Null(mime.BodyHtml); // the editor's empty HTML part is not sent
                var attachment = mime.Attachments.Single(x => x.Name == "prices.txt" && x.ContentType.MediaType == "text/plain");
                Assert.Equal("price list", new StreamReader(attachment.ContentStream).ReadToEnd());
            }
        }

        [Fact]
        public void ASendAtMostTypedInTheStartDialogIsTheNumberSent()
        {
            Guid campaign = Campaign("result = \"\";");
            // The block size is typed as text into the NumericUpDown's inner box rather than set
            // through Value; with 1 typed, only one of the two subscribers is sent.
            using (new Dialogs(DialogResult.OK, form => { if (form is FormCampaignStart start) start.numericUpDownBlockSize.Controls.OfType<TextBox>().Single().Text = "1"; }))
                Program.FormMain.RunCampaign(C_RunCampaign.RunCampaignModeEnum.Normal, campaign);
            Assert.Equal(1, Sent(campaign, "F"));
        }

        [Fact]
        public void AScriptThatDoesNotCompileStopsTheSend()
        {
            // "result = ;" does not compile; the run shows the compile error naming the script and
            // writes no row of any type, error rows included.
            Guid campaign = Campaign("result = ;");
            using (var dialogs = new Dialogs(DialogResult.OK))
            {
                Program.FormMain.RunCampaign(C_RunCampaign.RunCampaignModeEnum.Normal, campaign);
                Assert.Contains(dialogs.Shown, t => t.Contains(string.Format(Properties.Resources.EmbScriptCompileError, "cs:Greet" + id)));
            }
            Assert.Equal(0, Count("Select Count(*) From Table_SentMessage Where SentM_CampaignGUID = @p0", campaign.ToString("N")));
        }

        [Fact]
        public void ATestSendWithoutATestAddressMailsNoSubscriber()
        {
            Guid campaign = Campaign("result = \"\";");
            // Deletes the stored test address; the Yes answer then mails no subscriber and writes
            // no real-send row.
            Sql("Delete From Table_Setting Where Set_GroupName = 'Options' And Set_Name = 'TestEmailAddress'");
            using (new Dialogs(DialogResult.Yes))
                Program.FormMain.RunCampaign(C_RunCampaign.RunCampaignModeEnum.Normal, campaign);
            Assert.Empty(Mails("ann").Concat(Mails("bob")));
            Assert.Equal(0, Sent(campaign, "F"));
        }

        [Fact]
        public void ARealSendPastTheFreeDailyCapIsRefused()
        {
            Guid campaign = Campaign("result = \"\";");
            string other = Guid.NewGuid().ToString("N");
            // One row for another campaign; each pass below copies all its rows again, so seven
            // passes give 1, 2, 4, ... 128, all with the current time.
            Sql("Insert Into Table_SentMessage (SentM_CampaignGUID, SentM_SentType, SentM_Time) Values (@p0, 'F', @p1)", other, DateTime.Now);
            for (int i = 0; i < 7; i++) // 128 sent today
                Sql("Insert Into Table_SentMessage (SentM_CampaignGUID, SentM_SentType, SentM_Time) Select SentM_CampaignGUID, SentM_SentType, SentM_Time From Table_SentMessage Where SentM_CampaignGUID = @p0", other);
            try
            {
                using (var dialogs = new Dialogs(DialogResult.OK))
                {
                    Program.FormMain.RunCampaign(C_RunCampaign.RunCampaignModeEnum.Normal, campaign);
                    Assert.Contains(dialogs.Shown, t => t.Contains(Properties.Resources.FreewareLimitExceed));
                }
                Assert.Equal(0, Sent(campaign, "F"));
                Assert.Empty(Mails("ann"));
            }
            finally
            {
                // The copied rows are removed in finally so later tests are not counted against
                // today's total.
                Sql("Delete From Table_SentMessage Where SentM_CampaignGUID = @p0", other);
            }
        }

        [Fact]
        public void TheSchedulerSendsADueCampaignOnceInSchedulingMode()
        {
            // Scheduled one second in the past, so the campaign is due at the first tick.
            Guid campaign = Campaign("result = \"\";", DateTime.Now.AddSeconds(-1));
            // The scheduler's timer_Tick is invoked directly, twice, with SchedulingMode on; two
            // real rows and a single mail to ann afterwards show the second tick does not send
            // again.
            var tick = typeof(C_EmaScheduler).GetMethod("timer_Tick", BindingFlags.NonPublic | BindingFlags.Instance);
            Program.FormMain.SchedulingMode = true;
            try
            {
                using (new Dialogs(DialogResult.OK))
                    for (int i = 0; i < 2; i++)
                        tick.Invoke(Program.FormMain.c_EmaScheduler, new object[] { null, EventArgs.Empty });
            }
            finally
            {
                // Put back in finally so later runs are not in scheduling mode.
                Program.FormMain.SchedulingMode = false;
            }
            Assert.Equal(2, Sent(campaign, "F"));
            Assert.Single(Mails("ann"));
        }
    }
}
