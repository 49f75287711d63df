/*
 * Calls the data layer as the screens call it, against the test run's database connection, and
 * checks the rows it leaves behind. Lists, subscribers and campaigns are created under fresh
 * GUIDs, and queries that could also see other tests' rows are narrowed by the `mine` filter, so
 * the tests do not depend on what else is in the database. NewList, Add and Save build each case
 * the same way FormAddressEdit saves an address, through FillSubscriberList and UpdateSubscriber.
 * Errors from UpdateSubscriber come back in a list instead of being thrown, which is what the
 * duplicate test checks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;
using View = TalsaNix.C_DataModulSubscriber.SubscribersViewType;

namespace TalsaNix.Tests
{
    // The data layer against the SQL Server stand-in, called as the screens call it.
    [Collection("Program")]
    public class DataTests
    {
        static C_DataModulSubscriber Subscribers => Program.FormMain.DataModulSubscriber;
        static System.Data.Common.DbConnection Db => Program.DataModul.DbConnection;
        static void Sql(string sql) => C_DataModul.ExecuteNonQuery(Db, sql);
        static object Scalar(string sql) => C_DataModul.ExecuteScalar(Db, sql);
        /// <summary>
        /// The 32-digit form without hyphens, in which every GUID value is written to the tables
        /// here.
        /// </summary>
        static string N(Guid g) => g.ToString("N");

        // A new address list, saved as a table through C_DataModul.Update (SqlCommandBuilder).
        static Guid NewList()
        {
            // "Where 1=0" gives an empty table with the schema, so Update inserts just the one new
            // row and reports 1.
            var table = Program.DataModul.Fill(new DataTable("Table_SubscriberList"), "Select * From Table_SubscriberList Where 1=0");
            Guid guid = Guid.NewGuid();
            DataRow row = table.Rows.Add();
            row["SubsL_GUID"] = N(guid);
            row["SubsL_Name"] = "L" + N(guid);
            Assert.Equal(1, Program.DataModul.Update(table));
            return guid;
        }

        // Saves the address as FormAddressEdit does: its row, with the lists ticked in the list grid.
        static List<Exception> Save(DataRow row, params Guid[] lists)
        {
            // This fills tab with the lists of the campaign group selected in FormMain, along with
            // the address's current link to each list.
            Subscribers.FillSubscriberList(Program.FormMain.SelectedCampaignGroupId, Global_FunLib.GuidFromObject(row["Subs_GUID"]), Guid.Empty, new C_DataSetSubscriberList(), out DataTable tab);
            foreach (DataRow list in tab.Rows)
            {
                // Only the given lists are ticked and all others are unticked, so saving with
                // fewer lists takes the address out of the rest.
                list["SubsL_Select"] = lists.Contains(Global_FunLib.GuidFromObject(list["SubsL_GUID"]));
                if (list["SubsB_DateSubscribe"] == DBNull.Value) list["SubsB_DateSubscribe"] = DateTime.Now;
            }
            var errors = new List<Exception>();
            // Update mode is passed, and any failure is added to errors, which Save returns to the
            // caller.
            Subscribers.UpdateSubscriber(Db, tab, row, ref errors, C_DataModulSubscriber.SubscribersDuplicateModeEnum.Update);
            return errors;
        }

        static DataRow Add(string email, params Guid[] lists)
        {
            DataTable table = C_DataModulSubscriber.CreateSubscriberDataTable(false);
            DataRow row = table.Rows.Add();
            row["Subs_GUID"] = N(Guid.NewGuid());
            row["Subs_Email"] = email;
            // Add requires the save to succeed with no errors.
            Assert.Empty(Save(row, lists));
            return row;
        }

        static string Emails(DataTable t) => string.Join(",", t.Rows.Cast<DataRow>().Select(r => r["Subs_Email"] + (t.Columns.Contains("Subscribed") && r["Subscribed"] is int s ? ":" + s : "")));

        [Fact]
        public void SubscribersAreSavedPagedAndDeletedPerListAndView()
        {
            Guid a = NewList(), b = NewList();
            Add("s1@list.test", a);
            DataRow s2 = Add("s2@list.test", a, b);
            Add("s3@list.test", a);
            Sql("Insert Into Table_Unsubscribe (Unsub_Email, Unsub_SubsLGuid) Values ('s3@list.test', '" + N(a) + "')");

            const string mine = "Subs_Email LIKE '%@list.test'";   // addresses unsubscribed from all lists show in every list
            // The two numbers are the first and last row, inclusive and counted from 1. List a is
            // new, so its subscribed rows are s1 and s2, and rows 2 to 2 give s2 alone.
            Assert.Equal("s2@list.test:1", Emails(Subscribers.GetSubscribers(Db, a, View.SubscribedAddresses, 2, 2)));
            Assert.Equal("s3@list.test:0", Emails(Subscribers.GetSubscribers(Db, a, View.UnsubscribedAddresses, 1, 10, "*", mine)));
            // Rows 2 to 3 of s1, s2 and s3 give s2 and s3.
            Assert.Equal("s2@list.test:1,s3@list.test:0", Emails(Subscribers.GetSubscribers(Db, a, View.AllAddresses, 2, 3, "*", mine)));
            Assert.Equal("s2@list.test:1", Emails(Subscribers.GetSubscribers(Db, b, View.AllAddresses, 1, 10, "*", mine, "Subs_Email DESC")));
            // In list a, s1 and s2 are subscribed and s3 is unsubscribed, which is 3 in all; list
            // b holds only s2.
            Assert.Equal(new long[] { 2, 1, 3, 1 }, new[] { View.SubscribedAddresses, View.UnsubscribedAddresses, View.AllAddresses }
                .Select(v => Subscribers.GetSubscribersCount(Db, a, v, mine)).Concat(new[] { Subscribers.GetSubscribersCount(Db, b, View.AllAddresses, mine) }));

            // edited: a name and out of list a; deleted from list b, the address is gone
            s2["Subs_FirstName"] = "Jana";
            // Saving s2 with list b alone takes it out of list a, so the count of subscribed
            // addresses in a drops from 2 to 1.
            Assert.Empty(Save(s2, b));
            Assert.Equal("Jana", Scalar("Select Subs_FirstName From Table_Subscriber Where Subs_Email = 's2@list.test'"));
            Assert.Equal(1L, Subscribers.GetSubscribersCount(Db, a, View.SubscribedAddresses));
            // Deleting s2 from list b, its only remaining list, removes the address row itself.
            Subscribers.DeleteSubscribers(Db, b, Global_FunLib.GuidFromObject(s2["Subs_GUID"]));
            Assert.Equal(0, (int)Scalar("Select Count(*) From Table_Subscriber Where Subs_Email = 's2@list.test'"));
            // Guid.Empty with int.MaxValue as the last row reads every address in every list.
            Assert.Contains("s1@list.test", Emails(Subscribers.GetSubscribers(Db, Guid.Empty, View.AllAddresses, 1, int.MaxValue)));
        }

        [Fact]
        public void ADuplicateEmailIsRefusedByItsIndex()
        {
            Guid a = NewList();
            Add("d1@dup.test", a);
            DataRow d2 = Add("d2@dup.test", a);
            // Giving d2 the address d1 already has breaks the unique index IX_SubsEmail; the one
            // error comes back in the list and d2's row keeps its old address.
            d2["Subs_Email"] = "d1@dup.test";
            var errors = Save(d2, a);
            Assert.Contains("IX_SubsEmail", errors.Single().Message);
            Assert.Equal(1, (int)Scalar("Select Count(*) From Table_Subscriber Where Subs_Email = 'd2@dup.test'"));
        }

        [Fact]
        public void ACampaignGoesToItsListsWithoutBlockedUnsubscribedAndSent()
        {
            Guid a = NewList(), b = NewList(), campaign = Guid.NewGuid();
            foreach (var e in new[] { "ok@c.test", "x@blocked.test", "blocked@c.test", "unsub@c.test", "sent@c.test", "failed@c.test" })
                Add(e, a);
            Add("other@c.test", b);
            Sql("Insert Into Table_BlockList Values ('blocked.test', 1), ('blocked@c.test', 0);" +
                "Insert Into Table_Unsubscribe (Unsub_Email, Unsub_SubsLGuid) Values ('unsub@c.test', NULL);" +
                "Insert Into Table_SentMessage (SentM_CampaignGUID, SentM_Email, SentM_SentType, SentM_ErrorMessage) Values ('" + N(campaign) + "', 'sent@c.test', 'F', NULL), ('" + N(campaign) + "', 'failed@c.test', 'F', 'refused')");
            string lists = "'" + N(a) + "','" + N(b) + "'";
            var sql = Program.DataModul.ServerDifference.RunCampaignSql(campaign, lists, true, C_SentMessage.SentTypeEnum.Final, 0, 100, null);
            Assert.Equal("failed@c.test,ok@c.test,other@c.test", Emails(Program.DataModul.Fill(new DataTable(), sql)));
            sql = Program.DataModul.ServerDifference.RunCampaignSql(campaign, lists, true, C_SentMessage.SentTypeEnum.Final, 0, 100, null, true);
            // With the last argument true, the SQL returns the count of those 3 addresses instead
            // of the rows.
            Assert.Equal(3, Convert.ToInt32(Program.DataModul.ExecuteScalar(sql)));
        }

        [Fact]
        public void ASettingIsWrittenAndReadBack()
        {
            var settings = Program.Options.Settings;
            settings.SetValue("DataTests", "Setting", "first");
            // The second SetValue overwrites the first, so there is still one row; a name that was
            // never set reads back as null.
            settings.SetValue("DataTests", "Setting", "second");
            Assert.Equal("second", settings.GetValue("DataTests", "Setting"));
            Assert.Equal(1, (int)Scalar("Select Count(*) From Table_Setting Where Set_GroupName = 'DataTests' And Set_Name = 'Setting'"));
            Assert.Null(settings.GetValue("DataTests", "Other"));
        }

        [Fact]
        public void ATableIsSavedThroughTheCommandBuilder()
        {
            var words = Program.DataModul.Fill(new DataTable("Table_Word"), "Select * From Table_Word");
            DataRow row = words.Rows.Add();
            row["Word_GUID"] = N(Guid.NewGuid());
            row["Word_Command"] = "U";
            row["Word_SubjectFormat"] = "stop";
            // The first Update inserts the new row, the second changes it, and after Delete the
            // third reports the one row removed.
            Program.DataModul.Update(words);
            row["Word_SubjectFormat"] = "unsubscribe";
            Program.DataModul.Update(words);
            Assert.Equal("unsubscribe", Scalar("Select Word_SubjectFormat From Table_Word Where Word_GUID = '" + row["Word_GUID"] + "'"));
            row.Delete();
            Assert.Equal(1, Program.DataModul.Update(words));
        }

        [Fact]
        public void ABackupIsMadeAndRestored()
        {
            // The file is named after ProgramFixture.Database.
            string file = Path.Combine(Path.GetTempPath(), "TalsaNix_" + ProgramFixture.Database + ".BAK");
            Program.Options.Settings.SetValue("DataTests", "Backup", "before");
            C_DataModul.BackupDatabase(Db, file);
            Program.Options.Settings.SetValue("DataTests", "Backup", "after");
            // The value written before the backup comes back after the restore, and the connection
            // is open again.
            C_DataModul.RestoreDatabase(Db, file, null, C_Data.DatabaseName);
            Assert.Equal(ConnectionState.Open, Db.State);
            Assert.Equal("before", Program.Options.Settings.GetValue("DataTests", "Backup"));

            // Restoring from a file that does not exist throws SqlException and leaves the
            // restored data as it was.
            Assert.Throws<System.Data.SqlClient.SqlException>(() => C_DataModul.RestoreDatabase(Db, file + ".missing", null, C_Data.DatabaseName));
            Assert.Equal("before", Program.Options.Settings.GetValue("DataTests", "Backup"));
            File.Delete(file);
        }
    }
}
