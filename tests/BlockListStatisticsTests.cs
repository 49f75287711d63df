/*
 * Drives the block list, export and statistics screens inside FormMain's panelMain the way the
 * user opens them, calling their handlers by name and checking the outcome in the database, on the
 * screen or in the messages shown. Open, Save and Export each take the newest screen of a type
 * from panelMain, so every call has to follow the ShowForm or button handler that put that screen
 * there. Message boxes are answered by Dialogs, and its Shown list is what the refusal and export
 * tests count. All tests share one program through the "Program" collection, so each one closes
 * the screens it opened before it ends.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;
using static TalsaNix.Tests.Reflect;

namespace TalsaNix.Tests
{
    // The block list and statistics screens as FormMain opens them, on the test run's own database.
    [Collection("Program")]
    public class BlockListStatisticsTests
    {
        /// <summary>
        /// Last() picks the screen ShowForm just showed, and it throws if none of that type is in
        /// panelMain; reopening a kept screen gives back the same instance, as the statistics test
        /// checks.
        /// </summary>
        static T Open<T>(formTypeIndex type) where T : I_Form
        {
            I_FormUtils.ShowForm(type);
            return Program.FormMain.panelMain.Controls.OfType<T>().Last();
        }

        /// <summary>
        /// The address goes into the SQL text unquoted, so it must contain no apostrophe; all the
        /// test addresses meet this.
        /// </summary>
        static int Count(string address) => Convert.ToInt32(Scalar("SELECT COUNT(*) FROM Table_BlockList WHERE Block_Address = '" + address + "'"));

        // New (or Edit on the current row) on the list, the address typed into the edit screen, Save.
        static FormBlockListEdit Save(FormBlockList list, string method, string address)
        {
            // Insert or Edit opens the edit screen as the newest FormBlockListEdit in panelMain,
            // and the next line picks it up.
            Call(list, method);
            var edit = Program.FormMain.panelMain.Controls.OfType<FormBlockListEdit>().Last();
            ((TextBox)Member(edit, "textBoxAddress")).Text = address;
            // The edit screen is returned so the caller can read SavedAddress; after a refusal the
            // screen stays open and the caller has to cancel it.
            Call(edit, "buttonSave_Click", null, EventArgs.Empty);
            return edit;
        }

        // Export opened from the list as its button opens it; the file typed in, Export.
        static FormBlockListExport Export(string file, int content = 0)
        {
            // The list is opened first and passed to ShowForm for the export screen in Browse
            // state. After a successful export only the list is left to close; after a failed one
            // both screens are.
            I_FormUtils.ShowForm(formTypeIndex.BlockListExport, formOpenState.Browse, Open<FormBlockList>(formTypeIndex.BlockList));
            var export = Program.FormMain.panelMain.Controls.OfType<FormBlockListExport>().Last();
            ((TextBox)Member(export, "textBoxFileName")).Text = file;
            ((ComboBox)Member(export, "comboBoxExportContent")).SelectedIndex = content;
            Call(export, "buttonExport_Click", null, EventArgs.Empty);
            return export;
        }

        /// <summary>
        /// The campaign name is a fresh GUID, so Single() finds exactly one row; it throws on none
        /// or on several.
        /// </summary>
        static int Stat(FormStatistics form, string campaign, string column) =>
            Convert.ToInt32(((DataTable)Member(form, "tableStatistics")).Select("Camp_Name = '" + campaign + "'").Single()[column]);

        /// <summary>
        /// Edit and Delete act on the current row of FormMain's bindingSourceBlockList, so the row
        /// is found by address and made current.
        /// </summary>
        static void Select(FormBlockList list, string address) =>
            Program.FormMain.bindingSourceBlockList.Position = Program.FormMain.bindingSourceBlockList.Find("Block_Address", address);

        [Fact]
        public void AddsADomainAndAnAddressEditsOneDeletesOne()
        {
            var list = Open<FormBlockList>(formTypeIndex.BlockList);
            // The address is stored in lower case, and an entry without @ is saved as a domain:
            // "Blocked-Domain.example" becomes the row 'blocked-domain.example' with Block_Domain
            // true.
            Save(list, "Insert", "Blocked-Domain.example");
            Save(list, "Insert", "someone@allowed.example");
            Assert.True((bool)Scalar("SELECT Block_Domain FROM Table_BlockList WHERE Block_Address = 'blocked-domain.example'"));
            Assert.False((bool)Scalar("SELECT Block_Domain FROM Table_BlockList WHERE Block_Address = 'someone@allowed.example'"));

            Select(list, "someone@allowed.example");
            // Edit replaces the address in the same row, so the old address is gone, the new one
            // appears once, and the binding source stays on the edited row.
            Save(list, "Edit", "someone.else@allowed.example");
            Assert.Equal(0, Count("someone@allowed.example"));
            Assert.Equal(1, Count("someone.else@allowed.example"));
            Assert.Equal("someone.else@allowed.example", ((DataRowView)Program.FormMain.bindingSourceBlockList.Current)["Block_Address"]);

            Select(list, "blocked-domain.example");
            // Dialogs answers the delete confirmation with Yes, which lets the row be removed.
            using (new Dialogs(DialogResult.Yes))
                Call(list, "Delete");
            Assert.Equal(0, Count("blocked-domain.example"));
            I_FormUtils.CloseActualForm();
        }

        [Fact]
        public void ExportsTheListToAFile()
        {
            // The row is inserted straight into the table, bypassing the list screen, with the
            // domain flag set to 1.
            C_DataModul.ExecuteNonQuery(Program.DataModul.DbConnection, "INSERT INTO Table_BlockList (Block_Address, Block_Domain) VALUES ('export.example', 1)");
            // A fresh GUID in the file name keeps runs from reading each other's files.
            string file = Path.Combine(Path.GetTempPath(), "blocklist-" + Guid.NewGuid().ToString("N") + ".txt");
            using (var dialogs = new Dialogs(DialogResult.OK))
            {
                Export(file, 1);
                // Only the text before the first '{' placeholder of the message is compared,
                // because the count filled in depends on how many rows the table already holds.
                Assert.Contains(dialogs.Shown, t => t.Contains(Properties.Resources.NumberOfExportedRecords.Split('{')[0]));
            }
            // With export content 1, each line is the address and its domain flag separated by
            // ';', as "export.example;1" shows.
            Assert.Contains("export.example;1", File.ReadAllLines(file));
            I_FormUtils.CloseActualForm();
        }

        // Rows as C_RunCampaign writes them (one sent, one failed, one test) and a returned message
        // and an unsubscribe as the e-mail reader stores them.
        [Fact]
        public void StatisticsShowACampaignsSendsErrorsTestsReturnsAndUnsubscribes()
        {
            string campaign = Guid.NewGuid().ToString("N");
            // The single parameter @C serves as both the campaign GUID and its name. Of the two
            // 'F' rows, only the one without an error counts as Sent and the other as an error;
            // the 'T' row is the test send.
            C_DataModulSql.Execute(Program.DataModul.DbConnection, null,
                "INSERT INTO Table_Campaign (Camp_GUID, Camp_Name) VALUES (@C, @C);" +
                "INSERT INTO Table_SentMessage (SentM_CampaignGUID, SentM_Email, SentM_SentType, SentM_ErrorMessage, SentM_Time) VALUES" +
                " (@C, 'a@stat.example', 'F', NULL, GETDATE()), (@C, 'b@stat.example', 'F', 'Mailbox unavailable', GETDATE()), (@C, 'test@stat.example', 'T', NULL, GETDATE());" +
                "INSERT INTO Table_IncomingEmail (Down_Server, Down_LoginName, Down_FolderUid, Down_MessageUid, Down_ReturnBack, Down_ReturnBackEmail) VALUES ('127.0.0.1', 'test', 1, @C, 1, 'A@stat.example');" +
                "INSERT INTO Table_Unsubscribe (Unsub_Email, Unsub_Date) VALUES ('a@stat.example', GETDATE())", "@C", campaign);

            var statistics = Open<FormStatistics>(formTypeIndex.Statistics);
            // Each campaign column is expected to be 1, in the order of the names listed.
            Assert.Equal(new[] { 1, 1, 1, 1, 1 }, new[] { "Sent", "Errors", "Tests", "Returned", "Unsubscribed" }.Select(c => Stat(statistics, campaign, c)));
            I_FormUtils.CloseActualForm();
            // This row is added while the statistics screen is closed; on reopening, the same
            // instance comes back and its table is read again, so Sent goes from 1 to 2 (a and c).
            C_DataModulSql.Execute(Program.DataModul.DbConnection, null, "INSERT INTO Table_SentMessage (SentM_CampaignGUID, SentM_Email, SentM_SentType) VALUES (@C, 'c@stat.example', 'F')", "@C", campaign);
            Assert.Same(statistics, Open<FormStatistics>(formTypeIndex.Statistics));
            Assert.Equal(2, Stat(statistics, campaign, "Sent"));
            I_FormUtils.CloseActualForm();
        }

        // X's own answer to which window is on top at a point of panelMain: the child of the given
        // window there (a screen's outer window, then its client window, the control's Handle).
        [DllImport("libX11")] static extern IntPtr XOpenDisplay(IntPtr name);
        /// <summary>
        /// XTranslateCoordinates gives the mapped child of the destination window that contains the
        /// point, or zero when there is none.
        /// </summary>
        [DllImport("libX11")] static extern bool XTranslateCoordinates(IntPtr display, IntPtr from, IntPtr to, int x, int y, out int toX, out int toY, out IntPtr child);
        /// <summary>
        /// XOpenDisplay with a null name opens the display named by the DISPLAY environment
        /// variable, once for the whole class.
        /// </summary>
        static readonly IntPtr display = XOpenDisplay(IntPtr.Zero);
        static IntPtr OnTop(IntPtr window, System.Drawing.Point p)
        {
            // The point is given in panelMain's coordinates and translated into the given window,
            // whose child at that point is returned.
            XTranslateCoordinates(display, Program.FormMain.panelMain.Handle, window, p.X, p.Y, out _, out _, out IntPtr child);
            return child;
        }

        // Statistics, the campaign editor (New, Cancel), Statistics again: the kept Statistics screen
        // lies over the main window's licence panel.
        [Fact]
        public void StatisticsShownAgainAfterTheCampaignEditorLiesOverTheLicencePanel()
        {
            // X reports only mapped children, so the main window has to be shown for the lookup to
            // find any screen.
            if (!Program.FormMain.Visible) Program.FormMain.Show();
            // The order matters: Statistics is opened and closed so it is kept, then the campaign
            // editor is opened and cancelled, then Statistics is shown again, and that reshown
            // screen is what must end up on top.
            Open<FormStatistics>(formTypeIndex.Statistics);
            I_FormUtils.CloseActualForm();
            Click(Open<FormCampaign>(formTypeIndex.Campaign), "buttonNew_Click");
            Get<Button>(Top<FormCampaignEdit>(), "buttonCancel").PerformClick();
            I_FormUtils.CloseActualForm();
            var statistics = Open<FormStatistics>(formTypeIndex.Statistics);
            // Pending window messages are processed so that the reopened screen is mapped and
            // stacked before X is asked.
            Application.DoEvents();
            var licence = Get<Panel>(Program.FormMain, "panelLicense").Bounds;
            var middle = new System.Drawing.Point(licence.Left + licence.Width / 2, licence.Top + licence.Height / 2);
            // The first lookup gives the child of panelMain at the point and the second its child,
            // which has to be the statistics screen.
            Assert.Equal(statistics.Handle, OnTop(OnTop(Program.FormMain.panelMain.Handle, middle), middle));
            I_FormUtils.CloseActualForm();
        }

        [Fact]
        public void AnInvalidOrDuplicateEntryIsRefused()
        {
            // The existing row makes saving the same address a second time a duplicate.
            C_DataModul.ExecuteNonQuery(Program.DataModul.DbConnection, "INSERT INTO Table_BlockList (Block_Address, Block_Domain) VALUES ('twice@dup.example', 0)");
            var list = Open<FormBlockList>(formTypeIndex.BlockList);
            using (var dialogs = new Dialogs(DialogResult.OK))
            {
                // A malformed address is refused with the NotValidEmail message, SavedAddress
                // stays null, and the edit screen stays open until it is cancelled.
                FormBlockListEdit edit = Save(list, "Insert", "not an address@");
                Assert.Contains(dialogs.Shown, t => t.Contains(Properties.Resources.NotValidEmail));
                Assert.Null(edit.SavedAddress);
                Call(edit, "buttonCancel_Click", null, EventArgs.Empty);
                // The duplicate is refused with a second message, which makes two messages in all.
                edit = Save(list, "Insert", "twice@dup.example");
                Assert.Null(edit.SavedAddress);
                Assert.Equal(2, dialogs.Shown.Count);
                Call(edit, "buttonCancel_Click", null, EventArgs.Empty);
            }
            Assert.Equal(0, Count("not an address@"));
            Assert.Equal(1, Count("twice@dup.example"));
            I_FormUtils.CloseActualForm();
        }

        [Fact]
        public void ExportIntoAMissingFolderShowsTheError()
        {
            // The folder is named by a fresh GUID, so it does not exist and writing the file
            // fails.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "blocklist.txt");
            using (var dialogs = new Dialogs(DialogResult.OK))
            {
                FormBlockListExport export = Export(file);
                // The only message shown is the error, and the export screen stays open in
                // panelMain, which is why two screens are closed at the end.
                Assert.Single(dialogs.Shown);
                Assert.Contains(export, Program.FormMain.panelMain.Controls.OfType<FormBlockListExport>());
            }
            Assert.False(File.Exists(file));
            I_FormUtils.CloseActualForm();
            I_FormUtils.CloseActualForm();
        }
    }
}
