/*
 * Drives the campaign list (FormCampaign) and the campaign editor (FormCampaignEdit) through
 * FormMain, and checks the results in the test database, in the saved MIME, on disk and in the
 * forms' controls. Each test builds its own address lists and campaign names from a tag, so tests
 * that share the database stay apart. NewCampaign fills an editor through its controls and
 * FormAddressList; SaveAndClose and SavedCampaign store it, and later steps reopen it by finding
 * its name in bindingSourceCampaignView. Message boxes are answered through Dialogs scopes, whose
 * callbacks can read or click the dialog, and file dialogs through a timer that presses their Open
 * or Save button.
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
    // The campaign list and the campaign editor as FormMain opens them, on the test run's own database.
    [Collection("Program")]
    public class CampaignTests
    {
        /// <summary>
        /// Five rounds of DoEvents with 20 ms pauses, about 100 ms in all, so that queued messages
        /// such as layout and tab changes are handled before the test reads the forms.
        /// </summary>
        static void Pump() { for (int i = 0; i < 5; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); } }
        // Mono's file dialogs take a file only through their own Open / Save button.
        static void FileDialog(Action job)
        {
            // Ticks every 50 ms while job runs, including inside the dialog's modal loop. On each
            // tick it clicks the first button on any visible modal form whose text is exactly
            // "Open" or "Save"; the file name is set on the dialog beforehand.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).SelectMany(f => Buttons(f))
                    .FirstOrDefault(b => b.Text == "Open" || b.Text == "Save")?.PerformClick();
                timer.Start();
                job();
            }
        }

        /// <summary>
        /// Buttons at every depth under c, each level's own buttons listed before those of its
        /// children.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Button> Buttons(Control c) => c.Controls.OfType<Button>().Concat(c.Controls.Cast<Control>().SelectMany(Buttons));

        /// <summary>
        /// FormMain's current campaign row; the .eml test reads the sender from it.
        /// </summary>
        static DataRowView Current => (DataRowView)Program.FormMain.bindingSourceCampaign.Current;

        /// <summary>
        /// The CampaignName cell of each grid row; a value that is not a string gives null.
        /// </summary>
        static string[] Names(FormCampaign list) =>
            Get<I_DataGridView>(list, "dataGridViewCampaign").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["CampaignName"].Value as string).ToArray();

        static FormCampaign OpenList()
        {
            if (!Program.FormMain.Visible) Program.FormMain.Show();
            using (new Dialogs(DialogResult.No)) // a form left open by a failed test closes without saving
                I_FormUtils.ShowForm(formTypeIndex.Campaign);
            // Pump lets the list load before it is used.
            Pump();
            return Top<FormCampaign>();
        }

        // Two address lists, each with one subscriber.
        static string[] Lists(string tag)
        {
            return new[] { "one", "two" }.Select(n =>
            {
                string list = Guid.NewGuid().ToString("N"), subscriber = Guid.NewGuid().ToString("N");
                C_DataModulSql.Execute(Program.DataModul.DbConnection, null,
                    "INSERT INTO Table_SubscriberList (SubsL_GUID, SubsL_Name) VALUES (@L, @N);" +
                    "INSERT INTO Table_Subscriber (Subs_GUID, Subs_Email) VALUES (@S, @E);" +
                    "INSERT INTO Table_SubscriberBind (SubsB_SubscriberList_GUID, SubsB_Subscriber_GUID) VALUES (@L, @S)",
                    "@L", list, "@N", tag + "-" + n, "@S", subscriber, "@E", n + "@" + tag + ".example");
                return tag + "-" + n;
            }).ToArray();
        }

        // New on the list, the lists chosen through FormAddressList, subject and sender typed, HTML in
        // the source tab and plain text in the text tab.
        static FormCampaignEdit NewCampaign(FormCampaign list, string name, string tag)
        {
            string[] lists = Lists(tag);
            Click(list, "buttonNew_Click");
            var edit = Top<FormCampaignEdit>();
            // The settings tab is shown and the message queue pumped before its text boxes are
            // filled.
            Get<TabControl>(edit, "tabControlCampaig").SelectedTab = Get<TabPage>(edit, "tabPageEmailSetting");
            Pump();
            Get<TextBox>(edit, "textBoxCampaignName").Text = name;
            Get<TextBox>(edit, "textBoxSubject").Text = "Hello [[Address_Email]]";
            Get<TextBox>(edit, "textBoxFromEmail").Text = "sender@campaign.example";
            Get<TextBox>(edit, "textBoxFromName").Text = "Campaign Sender";
            // FormAddressList opens from the editor. The rows named after the two new lists are
            // selected, and SelectLists hands them to the campaign.
            Click(edit, "buttonAddSubscribeList_Click");
            var addressLists = Top<FormAddressList>();
            Pump();
            foreach (DataGridViewRow row in addressLists.dataGridViewSubscriberList.Rows)
                row.Selected = lists.Contains(((DataRowView)row.DataBoundItem)["SubsL_Name"]);
            Call(addressLists, "SelectLists");
            // Each content tab is selected before its text box is set.
            var tabs = Get<TabControl>(edit, "tabControlContent");
            tabs.SelectedTab = Get<TabPage>(edit, "tabPageHtmlSource");
            Get<TextBox>(edit, "textBoxHtmlSource").Text = "<html><body><p>Dear [[Address_Email]]</p></body></html>";
            tabs.SelectedTab = Get<TabPage>(edit, "tabPagePlainText");
            Get<TextBox>(edit, "textBoxPlainText").Text = "Dear reader";
            return edit;
        }

        [Fact]
        public void NewCampaignWithTwoListsIsSavedListedAndReopenedWithEverythingKept()
        {
            // Kept open for the whole test and disposed at the end, so every message shown in
            // between is recorded, and none may be.
            var dialogs = new Dialogs(DialogResult.OK); // errors the job shows
            var list = OpenList();
            var edit = NewCampaign(list, "Spring news", "spring");
            SaveAndClose(edit);
            Assert.Contains(Names(list), n => n == "Spring news");

            // Find gives the saved campaign's index in the view, and Edit reopens it there.
            Program.FormMain.bindingSourceCampaignView.Position = Program.FormMain.bindingSourceCampaignView.Find("Camp_Name", "Spring news");
            Click(list, "buttonEdit_Click");
            edit = Top<FormCampaignEdit>();
            Assert.Equal("Hello [[Address_Email]]", Get<TextBox>(edit, "textBoxSubject").Text);
            Assert.Contains("Dear [[Address_Email]]", Get<TextBox>(edit, "textBoxHtmlSource").Text);
            Assert.Equal("Dear reader", Get<TextBox>(edit, "textBoxPlainText").Text);
            // The campaign's lists are sorted before comparing, since their order is not what is
            // tested.
            Assert.Equal(new[] { "spring-one", "spring-two" }, Program.FormMain.bindingSourceCampaignSubscriberList.Cast<DataRowView>().Select(r => (string)r["SubsL_Name"]).OrderBy(n => n));
            Get<Button>(edit, "buttonCancel").PerformClick();
            I_FormUtils.CloseActualForm();
            dialogs.Dispose();
            Assert.Empty(dialogs.Shown);
        }

        [Fact]
        public void InsertFieldPutsTheFieldAtTheCaretOfBothTextTabsListsTheScriptsAndTheSavedEmailHoldsIt()
        {
            var edit = NewCampaign(OpenList(), "Field news", "field");
            foreach (var text in new[] { Get<TextBox>(edit, "textBoxHtmlSource"), Get<TextBox>(edit, "textBoxPlainText") })
            {
                // Each text box's grandparent is its tab page, and that page is selected.
                Get<TabControl>(edit, "tabControlContent").SelectedTab = (TabPage)text.Parent.Parent;
                string before = text.Text;
                // The caret goes right after "Dear". For "Dear reader" that is 0 + 4 = 4, so the
                // field lands before the space.
                int at = text.Text.IndexOf("Dear") + 4;
                text.Select(at, 0);
                // The text box is made active just before the toolbar button, so it is the last
                // text control focused when the button takes the focus.
                edit.ActiveControl = text;
                edit.ActiveControl = Get<Button>(edit, "buttonInsertField"); // the toolbar button takes the focus
                object[] scripts = null;
                // The dialog callback reads the script names offered, picks the entry that starts
                // with "Address_FirstName " (the space rules out longer names with the same start)
                // and clicks Insert.
                using (new Dialogs(DialogResult.OK, dialog =>
                {
                    scripts = Get<ComboBox>(dialog, "comboBoxCSScriptName").Items.Cast<DataRowView>().Select(r => r["Set_Name"]).ToArray();
                    var fields = ((FormCampaignInsertField)dialog).listBoxDataField;
                    fields.SelectedIndex = fields.FindString("Address_FirstName ");
                    Get<Button>(dialog, "buttonInsert").PerformClick();
                }))
                    Click(edit, "buttonInsertField_Click");
                edit.ActiveControl = text; // the focus back in the text
                Assert.Equal(before.Insert(at, "[[Address_FirstName]]"), text.Text);
                // cs:Example1 is among the script names the dialog offered.
                Assert.Contains("cs:Example1", scripts);
            }
            SaveAndClose(edit); // the plain text tab selected
            // The saved Camp_Mime bytes are parsed with MimeKit. The HTML body must hold the field
            // inserted in the HTML source tab, even though the plain text tab was selected at
            // saving.
            var mime = MimeKit.MimeMessage.Load(new MemoryStream((byte[])Scalar("SELECT Camp_Mime FROM Table_Campaign WHERE Camp_Name = 'Field news'")));
            Assert.Contains("Dear[[Address_FirstName]]", mime.HtmlBody);
            I_FormUtils.CloseActualForm();
        }

        /// <summary>
        /// A save that succeeds takes the editor out of FormMain's panel. A refused save, as with
        /// an empty name, leaves it there, and the assert fails.
        /// </summary>
        static void SaveAndClose(FormCampaignEdit edit)
        {
            Get<Button>(edit, "buttonSaveClose").PerformClick();
            Assert.False(Program.FormMain.panelMain.Controls.Contains(edit));
        }

        /// <summary>
        /// How many campaigns carry this name.
        /// </summary>
        static int CampaignCount(string name) => Convert.ToInt32(Scalar("SELECT COUNT(*) FROM Table_Campaign WHERE Camp_Name = @N", "@N", name));

        /// <summary>
        /// Pump lets the list show the new row before Find places the view on it. The list form
        /// stays open for the caller.
        /// </summary>
        static FormCampaign SavedCampaign(string name, string tag)
        {
            var list = OpenList();
            SaveAndClose(NewCampaign(list, name, tag));
            Pump();
            Program.FormMain.bindingSourceCampaignView.Position = Program.FormMain.bindingSourceCampaignView.Find("Camp_Name", name);
            return list;
        }

        [Fact]
        public void AScheduleSavedAndThenRemovedIsNullInTheDatabase()
        {
            var list = SavedCampaign("Scheduled news", "scheduled");
            // On the first pass the scheduler is confirmed and Camp_DateSchedule must hold a
            // DateTime. On the second, "No schedule" must leave it without one.
            foreach (string choice in new[] { "OK", "No schedule" })
            {
                Program.FormMain.bindingSourceCampaignView.Position = Program.FormMain.bindingSourceCampaignView.Find("Camp_Name", "Scheduled news");
                Click(list, "buttonEdit_Click");
                var edit = Top<FormCampaignEdit>();
                Get<TabControl>(edit, "tabControlCampaig").SelectedTab = Get<TabPage>(edit, "tabPageEmailSetting");
                // The scheduler's callback clicks the button whose text is the current choice.
                using (new Dialogs(DialogResult.OK, dialog => Buttons(dialog).First(b => b.Text == choice).PerformClick()))
                    Click(edit, "buttonScheduler_Click");
                // Any message that saving shows is answered OK.
                using (new Dialogs(DialogResult.OK))
                    SaveAndClose(edit);
                Assert.Equal(choice == "OK", Scalar("SELECT Camp_DateSchedule FROM Table_Campaign WHERE Camp_Name = 'Scheduled news'") is DateTime);
            }
            // A rename closed with No is thrown away.
            Click(list, "buttonEdit_Click");
            var again = Top<FormCampaignEdit>();
            Get<TextBox>(again, "textBoxCampaignName").Text = "Renamed news";
            // ValidateChildren writes the new name into the bound row, so there is a change for
            // the close to discard.
            again.ValidateChildren();
            using (new Dialogs(DialogResult.No))
                I_FormUtils.CloseForm(again);
            Assert.False(Program.FormMain.c_DataSetCampaign.HasChanges());
            I_FormUtils.CloseActualForm();
        }

        [Fact]
        public void TheSpamTestOfASavedCampaignShowsItsWholeVerdict()
        {
            var list = SavedCampaign("Spam news", "spam");
            Click(list, "buttonEdit_Click");
            var edit = Top<FormCampaignEdit>();
            string verdict = null;
            bool shown = false;
            // The callback keeps the label's text and checks that it fits: the word-wrapped text
            // measured at the label's width is no taller than the label, the label ends inside its
            // parent, and the parent ends above pnlShowMessage.
            using (new Dialogs(DialogResult.OK, dialog =>
            {
                var label = Get<Label>(dialog, "labelMessage");
                verdict = label.Text;
                int height = TextRenderer.MeasureText(verdict, label.Font, new System.Drawing.Size(label.Width, 0), TextFormatFlags.WordBreak).Height;
                shown = height <= label.Height && label.Parent.Height >= label.Bottom && label.Parent.Bottom <= Get<Panel>(dialog, "pnlShowMessage").Top;
            }))
                Click(edit, "buttonSpamControl_Click");
            Assert.Contains("Content analysis details", verdict);
            Assert.True(shown);
            Get<Button>(edit, "buttonCancel").PerformClick();
            I_FormUtils.CloseActualForm();
        }

        [Fact]
        public void CopiedCampaignKeepsItsListsAndADeletedOneIsGone()
        {
            var list = SavedCampaign("Summer news", "summer");
            // The copy, confirmed Yes, is named by the CopyText resource, a space and the original
            // name.
            using (new Dialogs(DialogResult.Yes))
                Click(list, "buttonCopy_Click");
            string copy = Properties.Resources.CopyText + " Summer news";
            Assert.Contains(copy, Names(list));
            // Both list bindings are copied over to the new campaign.
            Assert.Equal(2, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM Table_SubscriberListBind B JOIN Table_Campaign C ON C.Camp_GUID = B.SubsLB_Campaign_GUID WHERE C.Camp_Name = @N", "@N", copy)));
            Program.FormMain.bindingSourceCampaignView.Position = Program.FormMain.bindingSourceCampaignView.Find("Camp_Name", copy);
            // Deleting the copy, confirmed Yes, leaves the original in place.
            using (new Dialogs(DialogResult.Yes))
                Click(list, "buttonDelete_Click");
            Assert.Equal(0, CampaignCount(copy));
            Assert.Equal(1, CampaignCount("Summer news"));
            I_FormUtils.CloseActualForm();
        }

        [Fact]
        public void ImportedHtmlFileIsSavedAsAnEmlFileThatOpensAgain()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")), html = Path.Combine(dir, "page.html"), eml = Path.Combine(dir, "page.eml");
            Directory.CreateDirectory(dir);
            File.WriteAllText(html, "<html><body><h1>Imported page</h1></body></html>");
            var edit = NewCampaign(OpenList(), "Autumn news", "autumn");
            // The dialog's FileName is set first; FileDialog then presses the dialog's button so
            // the handler gets that path.
            Get<OpenFileDialog>(edit, "openFileDialogHtml").FileName = html;
            FileDialog(() => Click(edit, "toolStripMenuItemImportHtmlFile_Click"));
            Assert.Contains("Imported page", Get<TextBox>(edit, "textBoxHtmlSource").Text);
            Get<SaveFileDialog>(edit, "saveFileDialogMime").FileName = eml;
            // Save As writes the campaign as a .eml whose text includes the subject.
            FileDialog(() => Click(edit, "toolStripMenuItemSaveAs_Click"));
            Assert.Contains("Hello [[Address_Email]]", File.ReadAllText(eml));
            // New e-mail, confirmed Yes, clears the HTML source.
            using (new Dialogs(DialogResult.Yes))
                Click(edit, "buttonNewEmail_Click");
            Assert.Equal("", Get<TextBox>(edit, "textBoxHtmlSource").Text);
            Get<OpenFileDialog>(edit, "openFileDialog").FileName = eml;
            // Importing the .eml brings back the body and the subject, and the sender remains in
            // the campaign row.
            FileDialog(() => Click(edit, "toolStripMenuItemImportEml_Click"));
            Assert.Contains("Imported page", Get<TextBox>(edit, "textBoxHtmlSource").Text);
            Assert.Equal("Hello [[Address_Email]]", Get<TextBox>(edit, "textBoxSubject").Text);
            Assert.Equal("sender@campaign.example", Current["Camp_FromEmail"]);
            Get<Button>(edit, "buttonCancel").PerformClick();
            I_FormUtils.CloseActualForm();
        }

        [Fact]
        public void AnImportedPagesImageIsSavedAsAPartCarryingTheContentIdOfItsCid()
        {
            // The folder name carries a non-ASCII suffix.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "-obrázky"), html = Path.Combine(dir, "page.html");
            Directory.CreateDirectory(dir);
            using (var picture = new System.Drawing.Bitmap(4, 4))
                picture.Save(Path.Combine(dir, "pic.png"), System.Drawing.Imaging.ImageFormat.Png);
            // Three references to one picture: quoted, with a space after src=, and unquoted
            // before another attribute.
            File.WriteAllText(html, "<html><body><p>Picture</p><img src=\"pic.png\"><img src= \"pic.png\"><img src=pic.png alt=\"p\"></body></html>");
            var edit = NewCampaign(OpenList(), "Picture news", "picture");
            Get<OpenFileDialog>(edit, "openFileDialogHtml").FileName = html;
            FileDialog(() => Click(edit, "toolStripMenuItemImportHtmlFile_Click"));
            // Saved as HTML, the picture from the folder with a non-ASCII name is copied beside the page.
            string page = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "page.html");
            Directory.CreateDirectory(Path.GetDirectoryName(page));
            Get<SaveFileDialog>(edit, "saveFileDialogHtml").FileName = page;
            FileDialog(() => Click(edit, "saveAsHTMLToolStripMenuItem_Click"));
            Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(page), "pic.png")));
            Assert.Contains("src=\"pic.png\"", File.ReadAllText(page));
            SaveAndClose(edit);
            var mime = MimeKit.MimeMessage.Load(new MemoryStream((byte[])Scalar("SELECT Camp_Mime FROM Table_Campaign WHERE Camp_Name = 'Picture news'")));
            // The cid of the first img. An image body part must carry that Content-Id.
            string cid = System.Text.RegularExpressions.Regex.Match(mime.HtmlBody, "src=\"cid:([^\"]+)\"").Groups[1].Value;
            Assert.Contains(mime.BodyParts, p => p.ContentType.MediaType == "image" && p.ContentId == cid);
            // The same picture again, after a space and unquoted before another attribute, refers to the same part.
            Assert.Equal(3, System.Text.RegularExpressions.Regex.Matches(mime.HtmlBody, "src= ?\"?cid:" + cid + "[\" ]").Count);
            Assert.Contains(" alt=\"p\"", mime.HtmlBody);
            // The rewritten attributes leave no empty quoted value behind.
            Assert.DoesNotContain("\"\"", mime.HtmlBody);
            I_FormUtils.CloseActualForm();
        }

        [Fact]
        public void PreviewFillsTheFieldAndTheFilterNarrowsTheRecipientsByTextAndByDate()
        {
            // The preview fills merge fields with the test address set in Options.
            Program.Options.TestEmailAddress = "tester@preview.example";
            var edit = NewCampaign(OpenList(), "Winter news", "winter");
            var tabs = Get<TabControl>(edit, "tabControlCampaig");
            tabs.SelectedTab = Get<TabPage>(edit, "tabPagePreview");
            Pump();
            Assert.Equal("Hello tester@preview.example", Get<Label>(edit, "labelSubjectPreview").Text);
            Assert.Contains("Dear tester@preview.example", Get<SoldeDex.C_EmailEditor>(edit, "c_EmailEditorPreview").BodyHtml);

            // Opens the recipient preview, reads its count label and closes it again.
            Func<string> recipients = () =>
            {
                Click(edit, "buttonPreview_Click");
                var preview = Top<FormCampaignAddressPrev>();
                string count = Get<Label>(preview, "labelSubscriberCount").Text;
                I_FormUtils.CloseForm(preview);
                return count;
            };
            // 2 means one subscriber from each of the two lists; StartsWith "one@" leaves 1.
            Assert.Equal("2", recipients());
            edit.c_FilterPanelEmail.XmlString = "<Filter><Condition Join='AND' Field='Subs_Email' Operator='StartsWith' Value='one@' /></Filter>";
            Assert.Equal("1", recipients());
            // The recipient filter's fields come by name only: a date is compared as its text for "contains", and an empty one is NULL.
            C_DataModulSql.Execute(Program.DataModul.DbConnection, null,
                "UPDATE Table_Subscriber SET Subs_DateAdded = @D WHERE Subs_Email = 'two@winter.example'", "@D", DateTime.Now);
            edit.c_FilterPanelEmail.XmlString = "<Filter><Condition Join='AND' Field='Subs_DateAdded' Operator='Contains' Value='" + DateTime.Now.Year +
                "' /><Condition Join='AND' Field='Subs_DateOfBirth' Operator='Empty' Value='' /></Filter>";
            using (new Dialogs(DialogResult.OK))
                Assert.Equal("1", recipients());
            // After the preview button the editor still asks on closing.
            tabs.SelectedTab = Get<TabPage>(edit, "tabPageEmailSetting");
            Pump();
            // The preview button is pressed from the settings tab and its preview form closed.
            // Closing the editor then shows the SaveData question, and answering No saves nothing.
            Get<Button>(edit, "buttonPreview").PerformClick();
            I_FormUtils.CloseForm(Top<FormCampaignAddressPrev>());
            using (var dialogs = new Dialogs(DialogResult.No))
            {
                I_FormUtils.CloseForm(edit);
                Assert.Contains(dialogs.Shown, t => t.Contains(Properties.Resources.SaveData));
            }
            I_FormUtils.CloseActualForm();
        }

        [Fact]
        public void AnEmptyNameIsRefusedWithTheCodesMessage()
        {
            var edit = NewCampaign(OpenList(), "", "noname");
            // Save and close with an empty name keeps the editor on top and puts the error
            // provider's text on the name box.
            Get<Button>(edit, "buttonSaveClose").PerformClick();
            Assert.Same(edit, Top<FormCampaignEdit>());
            Assert.Equal(Properties.Resources.CampaignNameRequired, Get<ErrorProvider>(edit, "errorProvider").GetError(Get<TextBox>(edit, "textBoxCampaignName")));
            // Cancel closes the editor. The lists chosen for it end up bound to no campaign in the
            // database.
            Get<Button>(edit, "buttonCancel").PerformClick();
            Assert.DoesNotContain(edit, Program.FormMain.panelMain.Controls.OfType<FormCampaignEdit>());
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM Table_SubscriberListBind B JOIN Table_SubscriberList L ON L.SubsL_GUID = B.SubsLB_SubscriberList_GUID WHERE L.SubsL_Name = 'noname-one'")));
            I_FormUtils.CloseActualForm();
        }

        [Fact]
        public void NewFromTheDefaultTemplateTakesItsSubjectAndBody()
        {
            var list = OpenList();
            var edit = NewCampaign(list, "Template news", "template");
            // A named template (as the factory set brings) does not take the default's place, and
            // saving the default again replaces it.
            new C_DataModulTemplates(Program.DataModul).AddToTemplates(null, "A named one", new byte[0], true, null);
            Click(edit, "buttonSaveAsDefault_Click");
            Click(edit, "buttonSaveAsDefault_Click");
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM Table_Template WHERE Eml_Name IS NULL")));
            Get<Button>(edit, "buttonCancel").PerformClick();
            // buttonDefault opens a new campaign from the default template, carrying the subject,
            // sender and body saved from the first editor.
            Click(list, "buttonDefault_Click");
            edit = Top<FormCampaignEdit>();
            Pump();
            Get<TabControl>(edit, "tabControlCampaig").SelectedTab = Get<TabPage>(edit, "tabPageEmailSetting");
            Pump();
            Assert.Equal("Hello [[Address_Email]]", Get<TextBox>(edit, "textBoxSubject").Text);
            Assert.Equal("sender@campaign.example", Get<TextBox>(edit, "textBoxFromEmail").Text);
            Assert.Contains("Dear [[Address_Email]]", (string)Current["Camp_BodyHtml"]);
            Get<Button>(edit, "buttonCancel").PerformClick();
            I_FormUtils.CloseActualForm();
        }

        [Fact]
        public void StartOffersTheSmtpSettingsWithoutAHostAndOtherwiseHandsOnToTheRun()
        {
            var list = SavedCampaign("Start news", "start");
            // With an empty SMTP host, Start shows only the NoSmtpSettings message (Single fails
            // on any other), and Cancel answers it.
            Program.Options.SmtpOptions.Host = "";
            using (var dialogs = new Dialogs(DialogResult.Cancel))
            {
                Click(list, "buttonStart_Click");
                Assert.Contains(Properties.Resources.NoSmtpSettings, dialogs.Shown.Single());
                // With a host set, Start reaches its "Start campaign" question naming the
                // campaign. Cancel there leaves Camp_DateLastRun NULL.
                Program.Options.SmtpOptions.Host = "127.0.0.1";
                Click(list, "buttonStart_Click");
                Assert.Contains(dialogs.Shown, t => t.StartsWith("Start campaign") && t.Contains("Start news"));
            }
            Assert.Equal(DBNull.Value, Scalar("SELECT Camp_DateLastRun FROM Table_Campaign WHERE Camp_Name = 'Start news'"));
            I_FormUtils.CloseActualForm();
        }

        // Each field the filter panel offers gives as many rows as the count says; the grid starts below the open panel.
        [Fact]
        public void EveryFieldOfTheFilterPanelFiltersTheRowsAndTheCountBelowThePanel()
        {
            // A campaign bound to a list named "Panel list", inserted directly into the database.
            C_DataModulSql.Execute(Program.DataModul.DbConnection, null,
                "INSERT INTO Table_SubscriberList (SubsL_GUID, SubsL_Name) VALUES (@L, 'Panel list');" +
                "INSERT INTO Table_Campaign (Camp_GUID, Camp_Name) VALUES (@C, 'Panel news');" +
                "INSERT INTO Table_SubscriberListBind (SubsLB_Campaign_GUID, SubsLB_SubscriberList_GUID) VALUES (@C, @L)",
                "@L", Guid.NewGuid().ToString("N"), "@C", Guid.NewGuid().ToString("N"));
            var list = OpenList();
            // "*" in the group combo shows every group, and 1000 per page keeps all rows on one
            // page so they can be compared with the count label.
            Get<ComboBox>(list, "comboBoxCampaignGroup").SelectedValue = "*";
            Get<I_DBNavigator>(list, "i_DBNavigator1").RecordViewOnPage = 1000;
            var panel = Get<UsFilterLib.C_FilterPanel>(list, "c_FilterPanelBlock");
            Click(list, "buttonFilterSet_Click");
            // The opened filter panel lies above the grid.
            Assert.True(Get<I_DataGridView>(list, "dataGridViewCampaign").Top >= Get<Panel>(list, "panelFilter").Bottom);
            foreach (string field in Fields(panel))
            {
                panel.XmlString = NotEmpty(field);
                Click(list, "buttonFilterApply_Click");
                Assert.Equal(Names(list).Length.ToString(), Get<Label>(list, "labelCount").Text);
            }
            // The lower-case value "panel list" finds the list named "Panel list", so only that
            // campaign remains.
            panel.XmlString = "<Filter><Condition Join='AND' Field='Address_List' Operator='Contains' Value='panel list'/></Filter>";
            Click(list, "buttonFilterApply_Click");
            Assert.Equal(new[] { "Panel news" }, Names(list));
            I_FormUtils.CloseActualForm();
        }

        // "Created" contains this year gives the campaigns created in it; "equals" a value that isn't a date says so and leaves the list as it was.
        [Fact]
        public void ADateContainsTheYearAndAValueThatIsNotADateLeavesTheListAsItWas()
        {
            // "Year news" is created now and "Old news" in 2001.
            C_DataModulSql.Execute(Program.DataModul.DbConnection, null,
                "INSERT INTO Table_Campaign (Camp_GUID, Camp_Name, Camp_DateCreated) VALUES (@N, 'Year news', @D), (@O, 'Old news', '2001-05-06')",
                "@N", Guid.NewGuid().ToString("N"), "@O", Guid.NewGuid().ToString("N"), "@D", DateTime.Now);
            var list = OpenList();
            Get<ComboBox>(list, "comboBoxCampaignGroup").SelectedValue = "*";
            Get<I_DBNavigator>(list, "i_DBNavigator1").RecordViewOnPage = 1000;
            var panel = Get<UsFilterLib.C_FilterPanel>(list, "c_FilterPanelBlock");
            Click(list, "buttonFilterSet_Click");
            panel.XmlString = "<Filter><Condition Join='AND' Field='Camp_DateCreated' Operator='Contains' Value='" + DateTime.Now.Year + "'/></Filter>";
            Click(list, "buttonFilterApply_Click");
            string[] year = Names(list);
            Assert.Contains("Year news", year);
            Assert.DoesNotContain("Old news", year);
            Assert.Equal(year.Length.ToString(), Get<Label>(list, "labelCount").Text);
            var told = new System.Collections.Generic.List<object>();
            // The text of every dialog is collected. Exactly one must quote "abc", and the grid
            // and count must stay as the year filter left them.
            using (new Dialogs(DialogResult.OK, f => told.Add(Member(f, "msgbox_text"))))
            {
                panel.XmlString = "<Filter><Condition Join='AND' Field='Camp_DateCreated' Operator='=' Value='abc'/></Filter>";
                Click(list, "buttonFilterApply_Click");
            }
            Assert.Single(told, t => ((string)t).Contains("\"abc\""));
            Assert.Equal(year, Names(list));
            Assert.Equal(year.Length.ToString(), Get<Label>(list, "labelCount").Text);
            I_FormUtils.CloseActualForm();
        }

        [Fact]
        public void GroupsAreEditedAndACampaignMovedOnlyInTheEnterpriseEdition()
        {
            var list = SavedCampaign("Moved news", "moved");
            // In the Free edition, group editing and the move item each show the EditionLimitation
            // text.
            using (var dialogs = new Dialogs(DialogResult.OK))
            {
                Click(list, "buttonEditCampaignGroup_Click");
                Click(list, "importWBToolStripMenuItem_Click");
                Assert.Equal(2, dialogs.Shown.Count(t => t.Contains(I_Functions.getResourceString("EditionLimitation"))));
            }
            try
            {
                // Enterprise opens both. The finally block restores Free.
                C_Data.ApplicationType = C_Data.ApplicationTypeEnum.Enterprise;
                Click(list, "buttonEditCampaignGroup_Click");
                var groups = Top<FormCampaignGroup>();
                Call(groups, "Insert");
                var group = Top<FormCampaignGroupEdit>();
                Get<TextBox>(group, "textBoxName").Text = "Group A";
                Click(group, "buttonSave_Click");
                // A second group of the same name is listed too, with no error.
                C_DataModulSql.Execute(Program.DataModul.DbConnection, null, "INSERT INTO Table_CampaignGroup (CampG_GUID, CampG_Name) VALUES (@Guid, 'Group A')", "@Guid", Guid.NewGuid().ToString("N"));
                using (var dialogs = new Dialogs(DialogResult.OK))
                {
                    // Closing the groups form while the name is duplicated shows no dialog.
                    I_FormUtils.CloseForm(groups);
                    Assert.Empty(dialogs.Shown);
                }
                // With two rows of that name, the id read is whichever row the query returns. The
                // move and the group filter both use that same id.
                int id = Convert.ToInt32(Scalar("SELECT CampG_ID FROM Table_CampaignGroup WHERE CampG_Name = 'Group A'"));

                Program.FormMain.bindingSourceCampaignView.Position = Program.FormMain.bindingSourceCampaignView.Find("Camp_Name", "Moved news");
                Click(list, "importWBToolStripMenuItem_Click");
                var move = Top<FormCampaignMoveGroup>();
                // The move dialog's combo takes the id as an int; the list's group combo takes it
                // as text.
                Get<ComboBox>(move, "comboBoxCampaignGroup").SelectedValue = id;
                Click(move, "buttonMove_Click");
                Get<ComboBox>(list, "comboBoxCampaignGroup").SelectedValue = id.ToString();
                Assert.Equal(new[] { "Moved news" }, Names(list));

                Get<ComboBox>(list, "comboBoxCampaignGroup").SelectedValue = "*";
                Get<UsFilterLib.C_FilterPanel>(list, "c_FilterPanelBlock").XmlString = "<Filter><Condition Join='AND' Field='Camp_Name' Operator='StartsWith' Value='Moved' /></Filter>";
                // Filtered is set before Apply, with group "*" and a StartsWith filter, so only
                // "Moved news" matches.
                list.Filtered = true;
                Click(list, "buttonFilterApply_Click");
                Assert.Equal(new[] { "Moved news" }, Names(list));
            }
            finally
            {
                C_Data.ApplicationType = C_Data.ApplicationTypeEnum.Free;
            }
            I_FormUtils.CloseActualForm();
        }
    }
}
