/*
 * Drives the address screens through FormMain's own form switching (I_FormUtils) and checks each
 * result in the run's database with SQL counts and scalars. Each test makes its own lists with
 * fresh GUIDs and its own e-mail domain, so tests that share one database in the "Program"
 * collection don't meet each other's rows. Helpers open FormAddress on a chosen list and view,
 * import addresses straight through C_DataModulSubscriber, and drive the editors by setting their
 * controls and calling their methods by name. Modal questions are answered inside Dialogs scopes,
 * while the export's save dialog is answered by a timer. Edition-gated features run after
 * C_Data.ApplicationType is switched, and a finally block always restores Free.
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
    // The address screens as FormMain opens them (Address lists tile), on the test run's own database.
    [Collection("Program")]
    public class AddressTests
    {
        /// <summary>
        /// Clicks the button held in the named field with PerformClick, so its Click handler runs
        /// as for a user; Click, by contrast, is given a handler's name.
        /// </summary>
        static void Press(object form, string button) => ((Button)Member(form, button)).PerformClick();
        /// <summary>
        /// The query's scalar result, converted with Convert.ToInt32; the SQL's parameters follow
        /// as name/value pairs.
        /// </summary>
        static int Count(string sql, params object[] p) => Convert.ToInt32(Scalar(sql, p));
        /// <summary>
        /// How many Table_SubscriberBind rows join the subscriber with this e-mail through its
        /// GUID, that is, how many lists it is on; 0 when it is on none or not stored at all.
        /// </summary>
        static int Binds(string email) => Count("SELECT COUNT(*) FROM Table_SubscriberBind, Table_Subscriber WHERE SubsB_Subscriber_GUID = Subs_GUID AND Subs_Email = @E", "@E", email);

        /// <summary>
        /// Inserts the list row directly, without the list editor.
        /// </summary>
        static string NewList(string name)
        {
            // Format "N" gives 32 hex digits with no hyphens. The same string is compared with
            // SubsL_GUID values and is parsed back by new Guid in OpenAddress.
            string guid = Guid.NewGuid().ToString("N");
            C_DataModulSql.Execute(Program.DataModul.DbConnection, null, "INSERT INTO Table_SubscriberList (SubsL_GUID, SubsL_Name) VALUES (@G, @N)", "@G", guid, "@N", name);
            return guid;
        }

        // The address screen on the given list ("" = all lists) and view.
        static FormAddress OpenAddress(string list, C_DataModulSubscriber.SubscribersViewType view = C_DataModulSubscriber.SubscribersViewType.SubscribedAddresses)
        {
            // The address screen lives in FormMain's panelMain, so FormMain is shown once by the
            // first test that needs it.
            if (!Program.FormMain.Visible) Program.FormMain.Show();
            // Set before ShowForm so the screen opens on this view and list; "" becomes
            // Guid.Empty, which the full-export test later reads back from
            // selectedSubscriberListGuid.
            I_FormUtils.lastStateAddressListType = view;
            I_FormUtils.lastViewAddressListGuid = list == "" ? Guid.Empty : new Guid(list);
            using (new Dialogs(DialogResult.No)) // forms left open by a failed test close without saving
            {
                // Closes every form still stacked in openFormsOrder, including any that a failed
                // test left behind, so the new FormAddress is the top form that Top returns.
                while (I_FormUtils.openFormsOrder.Count > 0)
                    I_FormUtils.CloseActualForm();
                I_FormUtils.ShowForm(formTypeIndex.Address);
            }
            return Top<FormAddress>();
        }

        /// <summary>
        /// The e-mail of each row in FormMain.TabSubscriber, in table order. When paging is on this
        /// is only the current page: on page 2 of 20 it gives user21 to user40.
        /// </summary>
        static string[] Emails() => Program.FormMain.TabSubscriber.Rows.Cast<DataRow>().Select(r => (string)r["Subs_Email"]).ToArray();

        /// <summary>
        /// Fills the import's list table and marks only the row whose GUID equals list. If list
        /// matches no row, every row stays unmarked.
        /// </summary>
        static void Import(string list, params string[] emails)
        {
            var lists = new DataTable();
            C_DataModulSubscriber.SubscribeListForImportFill(lists);
            foreach (DataRow row in lists.Rows)
                row["SubsL_Select"] = (string)row["SubsL_GUID"] == list;
            C_DataModulSubscriber.ImportSubscribersFrom(lists, emails);
        }

        // New (or Edit) on the address screen, the e-mail typed and left, the lists ticked, then the given button.
        static FormAddressEdit Edit(FormAddress address, string open, string email, string button, params string[] lists)
        {
            // open names a FormAddress method, "Insert" or "Edit"; the editor it opens becomes the
            // top form.
            Call(address, open);
            var edit = Top<FormAddressEdit>();
            if (email != null)
            {
                ((TextBox)Member(edit, "textBoxEmail")).Text = email;
                Click(edit, "textBoxEmail_Leave");
            }
            // With no lists given, the editor's own preselection is kept. Otherwise every row is
            // set, ticked exactly when its GUID is named, so a preselected list that is not named
            // gets unticked.
            foreach (DataRow row in ((DataTable)Member(edit, "_tableSubscriberList")).Rows)
                if (lists.Length > 0)
                    row["SubsL_Select"] = lists.Contains((string)row["SubsL_GUID"]);
            Press(edit, button);
            return edit;
        }

        // Runs the export: its save dialog gets the file's path and is confirmed, the message after it is answered.
        static string[] Export(FormExport export)
        {
            // A new temp .csv path that the export writes to; File.ReadAllLines then returns its
            // lines.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            using (var timer = new Timer { Interval = 50 })
            {
                // The export's dialogs are modal and block inside buttonExport_Click, so a 50 ms
                // timer answers them, since its ticks still run in the modal loop. A modal form
                // with a button whose text contains "Save" gets the path in its editable combo box
                // and that button clicked; any other modal form is closed with OK.
                timer.Tick += (s, e) =>
                {
                    // ToList copies the matching forms first, because closing one inside the loop
                    // changes Application.OpenForms while it is being enumerated.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    {
                        var save = Controls(form).OfType<Button>().FirstOrDefault(b => b.Text.Contains("Save"));
                        if (save == null) { form.DialogResult = DialogResult.OK; continue; }
                        Controls(form).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                        save.PerformClick();
                    }
                };
                timer.Start();
                Click(export, "buttonExport_Click");
            }
            // The using block has disposed the timer by now, so no tick fires after the export has
            // returned.
            return File.ReadAllLines(file);
        }

        /// <summary>
        /// Every control under c at any depth, each control listed before its own children.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> Controls(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Controls(x)));

        [Fact]
        public void ListsAreMadeRenamedAndDeleted()
        {
            var address = OpenAddress("");
            Click(address, "buttonEditSubscribeList_Click");
            var lists = Top<FormAddressList>();
            // Two lists are inserted through FormAddressListEdit. Afterwards the list binding
            // source's current row is the last one saved, "Lists B".
            foreach (string name in new[] { "Lists A", "Lists B" })
            {
                Call(lists, "Insert");
                ((TextBox)Member(Top<FormAddressListEdit>(), "textBoxName")).Text = name;
                Click(Top<FormAddressListEdit>(), "buttonSave_Click");
            }
            Assert.Equal(1, Count("SELECT COUNT(*) FROM Table_SubscriberList WHERE SubsL_Name = 'Lists B'"));
            Assert.Equal("Lists B", ((DataRowView)Program.FormMain.bindingSourceSubscriberList.Current)["SubsL_Name"]);

            // Edit acts on that current row, so "Lists B" becomes "Lists C".
            Call(lists, "Edit");
            ((TextBox)Member(Top<FormAddressListEdit>(), "textBoxName")).Text = "Lists C";
            Click(Top<FormAddressListEdit>(), "buttonSave_Click");
            Assert.Equal(0, Count("SELECT COUNT(*) FROM Table_SubscriberList WHERE SubsL_Name = 'Lists B'"));

            // An address bound only to the list about to be deleted. After the delete, confirmed
            // Yes, the address row is gone as well, while "Lists A" stays.
            Import((string)((DataRowView)Program.FormMain.bindingSourceSubscriberList.Current)["SubsL_GUID"], "only@lists.example");
            using (new Dialogs(DialogResult.Yes))
                Call(lists, "Delete");
            Assert.Equal(0, Count("SELECT COUNT(*) FROM Table_SubscriberList WHERE SubsL_Name = 'Lists C'"));
            Assert.Equal(0, Count("SELECT COUNT(*) FROM Table_Subscriber WHERE Subs_Email = 'only@lists.example'"));
            Assert.Equal(1, Count("SELECT COUNT(*) FROM Table_SubscriberList WHERE SubsL_Name = 'Lists A'"));
            // The first close is for FormAddressList, the second for FormAddress.
            I_FormUtils.CloseActualForm();
            I_FormUtils.CloseActualForm();
        }

        [Fact]
        public void SubscribersAreAddedEditedCopiedAndDeleted()
        {
            string a = NewList("Jobs A"), b = NewList("Jobs B");
            var address = OpenAddress(a);
            // Ann is ticked into both a and b, so Binds gives 2.
            Edit(address, "Insert", "Ann Lee <ann@jobs.example>", "buttonSave", a, b);
            Assert.Equal("Ann Lee", Scalar("SELECT Subs_LastName FROM Table_Subscriber WHERE Subs_Email = 'ann@jobs.example'"));
            Assert.Equal(2, Binds("ann@jobs.example"));

            // buttonSaveAndAdd keeps the editor in FormMain's panel and moves the subscriber
            // binding source to a new, empty row, which then receives cid.
            var edit = Edit(address, "Insert", "ben@jobs.example", "buttonSaveAndAdd", a);
            Assert.Contains(edit, Program.FormMain.panelMain.Controls.OfType<FormAddressEdit>());
            Assert.Equal("", ((DataRowView)Program.FormMain.bindingSourceSubscriber.Current)["Subs_Email"].ToString());
            ((TextBox)Member(edit, "textBoxEmail")).Text = "cid@jobs.example";
            Press(edit, "buttonSave");
            // ben and cid are each bound to list a alone.
            Assert.Equal(new[] { 1, 1 }, new[] { Binds("ben@jobs.example"), Binds("cid@jobs.example") });
            // The list-a view now holds the three addresses in this order.
            Assert.Equal(new[] { "ann@jobs.example", "ben@jobs.example", "cid@jobs.example" }, Emails());

            // Position 1 is ben. Edit with no new e-mail followed by Save closes the editor, so
            // none is left in the panel.
            Program.FormMain.bindingSourceSubscriber.Position = 1;
            edit = Edit(address, "Edit", null, "buttonSave");
            Assert.Null(Program.FormMain.panelMain.Controls.OfType<FormAddressEdit>().FirstOrDefault());
            // Position 0 is Ann. Her copy keeps her last name "Ann Lee" under a new address and is
            // ticked into list a.
            Program.FormMain.bindingSourceSubscriber.Position = 0;
            Click(address, "buttonCopy_Click");
            ((TextBox)Member(Top<FormAddressEdit>(), "textBoxEmail")).Text = "ann.copy@jobs.example";
            ((DataTable)Member(Top<FormAddressEdit>(), "_tableSubscriberList")).Select("SubsL_GUID = '" + a + "'")[0]["SubsL_Select"] = true;
            Press(Top<FormAddressEdit>(), "buttonSave");
            Assert.Equal("Ann Lee", Scalar("SELECT Subs_LastName FROM Table_Subscriber WHERE Subs_Email = 'ann.copy@jobs.example'"));

            // Find gives Ann's index again, since the copy added a row. Deleting her from the
            // list-a view takes away only her binding to a, so her binding to b remains and Binds
            // gives 1.
            Program.FormMain.bindingSourceSubscriber.Position = Program.FormMain.bindingSourceSubscriber.Find("Subs_Email", "ann@jobs.example");
            using (new Dialogs(DialogResult.Yes))
                Click(address, "buttonDelete_Click");
            Assert.Equal(1, Binds("ann@jobs.example"));
            I_FormUtils.CloseActualForm();
        }

        // A list's tick clicked in the editor's grid, as a user clicks it.
        static void Tick(FormAddressEdit edit, string list)
        {
            // The row is scrolled into view so GetCellDisplayRectangle gives a real rectangle.
            // Down, up and click are then raised at the centre of column 0, the tick cell, through
            // the grid's protected On methods, in the order a mouse click produces them.
            var grid = Get<DataGridView>(edit, "dataGridViewSubscriberList");
            var row = grid.Rows.Cast<DataGridViewRow>().First(r => (string)((DataRowView)r.DataBoundItem)["SubsL_GUID"] == list);
            grid.FirstDisplayedScrollingRowIndex = row.Index;
            var cell = grid.GetCellDisplayRectangle(0, row.Index, false);
            var click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            Call(grid, "OnMouseDown", click);
            Call(grid, "OnMouseUp", click);
            Call(grid, "OnMouseClick", click);
        }

        // The parent's list preselected, another ticked and the parent's unticked in the grid: only that one is stored.
        [Fact]
        public void TheListsTickedInTheEditorAreTheListsStored()
        {
            // The editor opened on list a preselects a. Ticking c and then unticking a leaves only
            // c. Ticks B is only a third row in the grid.
            string a = NewList("Ticks A"), c = NewList("Ticks C");
            NewList("Ticks B");
            Call(OpenAddress(a), "Insert");
            var edit = Top<FormAddressEdit>();
            ((TextBox)Member(edit, "textBoxEmail")).Text = "tick@jobs.example";
            Tick(edit, c);
            Tick(edit, a);
            Get<Button>(edit, "buttonSave").Focus(); // a click on Save takes the focus from the grid first
            Press(edit, "buttonSave");
            // One binding, and it is to list c.
            Assert.Equal(1, Binds("tick@jobs.example"));
            Assert.Equal(c, Scalar("SELECT SubsB_SubscriberList_GUID FROM Table_SubscriberBind, Table_Subscriber WHERE SubsB_Subscriber_GUID = Subs_GUID AND Subs_Email = 'tick@jobs.example'"));
            I_FormUtils.CloseActualForm();
        }

        [Fact]
        public void ClosingWithChangesAsksAndSaves()
        {
            string list = NewList("Closing");
            Import(list, "close@jobs.example");
            var address = OpenAddress(list);
            // Edit opens the one imported address. The changed first name is still unsaved when
            // the form is closed.
            Call(address, "Edit");
            ((TextBox)Member(Top<FormAddressEdit>(), "textBoxFirstName")).Text = "Changed";
            using (var dialogs = new Dialogs(DialogResult.Yes))
            {
                // The editor's save question is answered Yes, so the change reaches the database.
                I_FormUtils.CloseActualForm();
                Assert.Contains(dialogs.Shown, t => t.Contains(Properties.Resources.SaveData));
            }
            Assert.Equal("Changed", Scalar("SELECT Subs_FirstName FROM Table_Subscriber WHERE Subs_Email = 'close@jobs.example'"));
            // Closes FormAddress.
            I_FormUtils.CloseActualForm();
        }

        [Fact]
        public void TheUnsubscribedViewShowsAnUnsubscribedAddressInRed()
        {
            string list = NewList("Views");
            Import(list, "stays@views.example", "left@views.example");
            // A Table_Unsubscribe row for left@ on this list. The subscribed view hides it, the
            // unsubscribed view shows only it, and all addresses shows both.
            C_DataModulSql.Execute(Program.DataModul.DbConnection, null, "INSERT INTO Table_Unsubscribe (Unsub_Email, Unsub_SubsLGuid) VALUES ('left@views.example', @L)", "@L", list);
            var address = OpenAddress(list);
            Assert.Equal(new[] { "stays@views.example" }, Emails());
            // Setting StateAddressListType reloads TabSubscriber, as the following Emails calls
            // show.
            address.StateAddressListType = C_DataModulSubscriber.SubscribersViewType.UnsubscribedAddresses;
            Assert.Equal(new[] { "left@views.example" }, Emails());
            address.StateAddressListType = C_DataModulSubscriber.SubscribersViewType.AllAddresses;
            Assert.Equal(2, Emails().Length);
            // The single row whose header cell has back colour RGB 181, 27, 68; Single fails if no
            // row or more than one row has it.
            var red = address.dataGridViewSubscriber.Rows.Cast<DataGridViewRow>().Single(r => r.HeaderCell.Style.BackColor == System.Drawing.Color.FromArgb(181, 27, 68));
            Assert.Equal("left@views.example", red.Cells["Subs_Email"].Value);
            I_FormUtils.CloseActualForm();
        }

        [Fact]
        public void PagingSortingAndTheLastNameFilterMoveThrough60Subscribers()
        {
            string list = NewList("Sixty");
            // user01 to user60: the two-digit numbers make e-mail order match numeric order.
            Import(list, Enumerable.Range(1, 60).Select(i => "user" + i.ToString("00") + "@sixty.example").ToArray());
            // LIKE 'user0%' matches user01 to user09, the nine addresses the Smith filter counts
            // later.
            C_DataModul.ExecuteNonQuery(Program.DataModul.DbConnection, "UPDATE Table_Subscriber SET Subs_LastName = 'Smith' WHERE Subs_Email LIKE 'user0%@sixty.example'");
            var address = OpenAddress(list);
            var navigator = (I_DBNavigator)Member(address, "i_DBNavigatorSubcribers");
            // With 20 per page, page 2 holds user21 to user40, while the count label still shows
            // all 60.
            navigator.RecordViewOnPage = 20;
            Call(navigator, "GoToPage", 2);
            Assert.Equal(Enumerable.Range(21, 20).Select(i => "user" + i + "@sixty.example"), Emails());
            Assert.Equal("60", address.labelSubscriberCount.Text);

            // The descending sort keeps page 2, so the first row is user40; on page 1 it would be
            // user60.
            address.dataGridViewSubscriber.I_SortColumnAndOrder = "Subs_Email DESC";
            Call(address, "dataGridViewSubscriber_OnSortChange");
            Assert.Equal("user40@sixty.example", Emails()[0]);
            Call(navigator, "GoToPage", 1);

            ((UsFilterLib.C_FilterPanel)Member(address, "c_FilterPanelSubscriber")).XmlString = "<Filter><Condition Join='AND' Field='Subs_LastName' Operator='=' Value='Smith'/></Filter>";
            Click(address, "buttonFilterSet_Click");
            Click(address, "buttonFilterApply_Click");
            Assert.Equal("9", address.labelSubscriberCount.Text);
            Assert.Equal("user09@sixty.example", Emails()[0]);
            // Cancelling the filter brings the count back to 60.
            Click(address, "buttonFilterCancel_Click");
            Assert.Equal("60", address.labelSubscriberCount.Text);
            I_FormUtils.CloseActualForm();
        }

        // Each field the filter panel offers gives as many rows as the count says, in one list and in all lists.
        [Fact]
        public void EveryFieldOfTheFilterPanelFiltersTheRowsAndTheCountOfOneListAndOfAll()
        {
            string list = NewList("Panel");
            Import(list, "in@panel.example", "out@panel.example");
            // out@ is unsubscribed from the list, so only the all-addresses view shows both rows.
            C_DataModulSql.Execute(Program.DataModul.DbConnection, null, "INSERT INTO Table_Unsubscribe (Unsub_Email, Unsub_SubsLGuid) VALUES ('out@panel.example', @L)", "@L", list);
            var address = OpenAddress(list, C_DataModulSubscriber.SubscribersViewType.AllAddresses);
            ((I_DBNavigator)Member(address, "i_DBNavigatorSubcribers")).RecordViewOnPage = 1000;
            var panel = (UsFilterLib.C_FilterPanel)Member(address, "c_FilterPanelSubscriber");
            Click(address, "buttonFilterSet_Click");
            // The check runs once with this list picked in the combo and once with the all-lists
            // entry, applying NotEmpty's condition for each field that Fields lists.
            foreach (string shown in new[] { "Panel", Properties.Resources.AllSubscriberList })
            {
                address.comboBoxSubscriberList.SelectedIndex = address.comboBoxSubscriberList.FindStringExact(shown);
                foreach (string field in Fields(panel))
                {
                    panel.XmlString = NotEmpty(field);
                    Click(address, "buttonFilterApply_Click");
                    Assert.Equal(Emails().Length.ToString(), address.labelSubscriberCount.Text);
                }
            }
            I_FormUtils.CloseActualForm();
        }

        // The Free edition refuses export and mass change; behind the check (another edition) both run.
        [Fact]
        public void ExportAndMassChangeRunOnlyBehindTheFreeEditionCheck()
        {
            string list = NewList("Export");
            Import(list, "x1@export.example", "x2@export.example");
            var address = OpenAddress(list);
            using (var dialogs = new Dialogs(DialogResult.OK))
            {
                // In the Free edition both menu items only show the edition message, which is
                // counted twice, and no FormExport opens.
                Click(address, "funkcia2ToolStripMenuItem_Click");
                Click(address, "massChangeOfFieldToolStripMenuItem_Click");
                Assert.Equal(2, dialogs.Shown.Count(t => t.Contains(Properties.Resources.FunctionalityIsEnabledInProEd)));
            }
            Assert.Empty(Program.FormMain.panelMain.Controls.OfType<FormExport>());
            try
            {
                // Professional opens both features. The finally block puts Free back even when an
                // assert fails, so later tests start in Free.
                C_Data.ApplicationType = C_Data.ApplicationTypeEnum.Professional;
                Click(address, "massChangeOfFieldToolStripMenuItem_Click");
                var change = Top<FormAddressMassChange>();
                ((ComboBox)Member(change, "comboBoxField")).SelectedIndex = ((ComboBox)Member(change, "comboBoxField")).FindStringExact(address.dataGridViewSubscriber.Columns["Subs_City"].HeaderText);
                ((TextBox)Member(change, "textBoxValue")).Text = "Brno";
                Click(change, "buttonChange_Click");
                Assert.Equal(2, Count("SELECT COUNT(*) FROM Table_Subscriber WHERE Subs_City = 'Brno' AND Subs_Email LIKE '%@export.example'"));

                Click(address, "funkcia2ToolStripMenuItem_Click");
                // With the export's default settings the file's lines equal the screen's e-mails,
                // one per line and in the same order.
                Assert.Equal(Emails(), Export(Top<FormExport>()));
            }
            finally
            {
                C_Data.ApplicationType = C_Data.ApplicationTypeEnum.Free;
            }
            I_FormUtils.CloseActualForm();
        }

        // All columns of "all lists" (no Subscribed value) stay under their headers; an unticked filter is not applied.
        [Fact]
        public void AFullExportOfAllListsKeepsItsColumnsAndIgnoresAnUntickedFilter()
        {
            Import(NewList("Full export"), "full@export2.example", "other@export2.example");
            // A first name that contains the ';' separator; the file must hold it quoted as "Ann;
            // Lee".
            C_DataModul.ExecuteNonQuery(Program.DataModul.DbConnection, "UPDATE Table_Subscriber SET Subs_FirstName = 'Ann; Lee' WHERE Subs_Email = 'full@export2.example'");
            var address = OpenAddress("");
            ((UsFilterLib.C_FilterPanel)Member(address, "c_FilterPanelSubscriber")).XmlString = "<Filter><Condition Join='AND' Field='Subs_Email' Operator='=' Value='full@export2.example'/></Filter>";
            Click(address, "buttonFilterSet_Click");
            Click(address, "buttonFilterApply_Click");
            Assert.Equal(new[] { "full@export2.example" }, Emails());
            try
            {
                C_Data.ApplicationType = C_Data.ApplicationTypeEnum.Professional;
                Click(address, "funkcia2ToolStripMenuItem_Click");
                var export = Top<FormExport>();
                ((ComboBox)Member(export, "comboBoxExportContent")).SelectedIndex = 1;
                ((CheckBox)Member(export, "checkBoxFilter")).Checked = false;
                string[] lines = Export(export);
                int email = Array.IndexOf(lines[0].Split(';'), "Subs_Email");
                Assert.Contains(lines, l => l.Split(';')[email] == "full@export2.example");
                Assert.Contains(lines, l => l.Split(';')[email] == "other@export2.example");
                Assert.Contains(lines, l => l.Contains(";\"Ann; Lee\";"));
            }
            finally
            {
                C_Data.ApplicationType = C_Data.ApplicationTypeEnum.Free;
            }
            // The screen still points at no list after the export.
            Assert.Equal(Guid.Empty, address.selectedSubscriberListGuid);
            I_FormUtils.CloseActualForm();
        }

        [Fact]
        public void ReturnedSubscribersAreResetOrTakenOffTheList()
        {
            string list = NewList("Returned");
            Import(list, "bounce@returned.example", "fine@returned.example", "again@returned.example");
            // Return counts: fine gets 1, bounce and again get 3.
            C_DataModul.ExecuteNonQuery(Program.DataModul.DbConnection, "UPDATE Table_Subscriber SET Subs_ReturnCount = CASE WHEN Subs_Email = 'fine@returned.example' THEN 1 ELSE 3 END WHERE Subs_Email LIKE '%@returned.example'");
            var address = OpenAddress(list);
            Click(address, "returnedMessagesToolStripMenuItem_Click");
            var returned = Top<FormAddressReturned>();
            var count = (NumericUpDown)Member(returned, "numericUpDownCount");
            count.Focus();
            // The number is typed into the NumericUpDown's inner TextBox and the focus moves to
            // the grid, which commits it as a user's edit would. With 2 the grid lists the two
            // addresses with count 3, again before bounce.
            count.Controls.OfType<TextBox>().Single().Text = "2"; // typed, then left
            returned.dataGridViewReturned.Focus();
            Assert.Equal(new[] { "3 again@returned.example", "3 bounce@returned.example" },
                returned.dataGridViewReturned.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Subs_ReturnCount"].Value + " " + r.Cells["Subs_Email"].Value));
            // again's count is lowered to 1 in the database while the form is open. Change(true),
            // confirmed Yes, then leaves bounce on no list.
            C_DataModul.ExecuteNonQuery(Program.DataModul.DbConnection, "UPDATE Table_Subscriber SET Subs_ReturnCount = 1 WHERE Subs_Email = 'again@returned.example'");
            using (new Dialogs(DialogResult.Yes))
                Call(returned, "Change", true);
            Assert.Equal(0, Binds("bounce@returned.example"));
            ((NumericUpDown)Member(returned, "numericUpDownCount")).Value = 0;
            Call(returned, "Change", false);
            Assert.Equal(0, Count("SELECT Subs_ReturnCount FROM Table_Subscriber WHERE Subs_Email = 'again@returned.example'"));
            I_FormUtils.CloseActualForm();
            // The first close is for FormAddressReturned, the second for FormAddress.
            I_FormUtils.CloseActualForm();
        }

        [Fact]
        public void EmailsOfAWebPageAreImportedIntoTheTickedList()
        {
            string list = NewList("Web page");
            string page = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".html");
            // A local page with one address written in mixed case both in a mailto link and as
            // text, and a second address as plain text. They are stored in lower case, two in all.
            File.WriteAllText(page, "<p>Write to <a href=\"mailto:Info@Web.example\">Info@Web.example</a>, sales@web.example.</p>");
            var address = OpenAddress(list);
            Click(address, "funkcia1ToolStripMenuItem_Click");
            var browser = Top<FormIEBrowser>();
            ((TextBox)Member(browser, "textBoxUrl")).Text = new Uri(page).AbsoluteUri;
            Call(browser, "Navigate");
            using (var dialogs = new Dialogs(DialogResult.OK))
            {
                // The first import, with no list ticked, is refused with the choose-a-list
                // message. Once this list is ticked, the second import reports 2.
                Call(browser, "ImportEmails");
                Assert.Contains(dialogs.Shown, t => t.Contains(Properties.Resources.Import_YouMustChooseSubsList));
                ((DataTable)Member(browser, "tableSubscriberList")).Select("SubsL_GUID = '" + list + "'")[0]["SubsL_Select"] = true;
                Call(browser, "ImportEmails");
                Assert.Contains(dialogs.Shown, t => t.Contains(string.Format(Properties.Resources.Import_IsCompleted, 2)));
            }
            // Closing the browser returns to the address screen, whose list now holds both
            // addresses.
            I_FormUtils.CloseActualForm();
            Assert.Equal(new[] { "info@web.example", "sales@web.example" }, Emails());
            I_FormUtils.CloseActualForm();
        }
    }
}
