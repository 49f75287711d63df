/*
 * Shows the subscribers of a chosen address list whose return count is above a threshold, and lets
 * the user reset that count or remove them from the list. When first shown, the form fills the
 * list combo box from the current campaign group and preselects the address screen's list. Only
 * then are the combo box and the number box hooked to LoadData, so each later change of either
 * reruns the query. LoadData fills a DataTable owned by the form with one query that joins
 * subscribers to the list bindings. Change acts on the same list and threshold through
 * C_DataModulSubscriber and reloads afterwards.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// Subscribers of one address list whose mail came back more often than a given count
    /// (Subs_ReturnCount, which the e-mail reader raises from Table_IncomingEmail): reset their count
    /// or take them off the list.
    /// </summary>
    public class FormAddressReturned : I_Form
    {
        private ComboBox comboBoxSubscriberList = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private NumericUpDown numericUpDownCount = new C_NumericUpDown { Maximum = 100000 };
        public I_DataGridView dataGridViewReturned = new I_DataGridView();
        private Label labelCount = new Label { AutoSize = true };
        /// <summary>
        /// Owned by this form and reused: each LoadData clears and refills it, so the grid keeps
        /// the same data source.
        /// </summary>
        private DataTable tableReturned = new DataTable();
        private Button buttonReset, buttonRemove, buttonClose;

        public FormAddressReturned()
        {
            Text = "Returned messages";
            BackColor = Color.WhiteSmoke;
            ClientSize = new Size(900, 500);
            C_DialogLayout.AddLabel(this, "Address list:", 10, 12);
            C_DialogLayout.Add(this, comboBoxSubscriberList, 100, 12, 280);
            C_DialogLayout.AddLabel(this, "Returned more than:", 400, 12);
            C_DialogLayout.Add(this, numericUpDownCount, 540, 12, 70);
            buttonReset = AddButton("Reset count", Properties.Resources.PencilW20, 10, delegate { Change(false); });
            buttonRemove = AddButton("Remove from list", Properties.Resources.TrashW20, 145, delegate { Change(true); });
            buttonClose = AddButton("Close", Properties.Resources.CancelW20, 765, delegate { I_FormUtils.CloseForm(this); });
            buttonClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            CancelButton = buttonClose;
            C_DialogLayout.AddLabel(this, "Count:", 300, 48);
            C_DialogLayout.Add(this, labelCount, 350, 51, 0);

            // Columns are generated from the query's column names, so the headers are the field
            // names.
            dataGridViewReturned.AutoGenerateColumns = true;
            dataGridViewReturned.ReadOnly = true;
            dataGridViewReturned.AllowUserToAddRows = false;
            dataGridViewReturned.AllowUserToDeleteRows = false;
            dataGridViewReturned.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewReturned.BackgroundColor = Color.White;
            C_DialogLayout.Add(this, dataGridViewReturned, 10, 84, 880).Height = 406;
            dataGridViewReturned.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            ShowFormFirst_IForm += FormAddressReturned_ShowFormFirst_IForm;
            I_FormUtils.SetColorLineOnControl(this, null);
        }

        private Button AddButton(string text, Image image, int left, EventHandler click)
        {
            return C_DialogLayout.AddToolButton(this, text, image, left, 42, 125, click);
        }

        /// <summary>The lists of the campaign group shown; the address screen's list is preselected.</summary>
        private void FormAddressReturned_ShowFormFirst_IForm(I_Form form)
        {
            // A separate data set, so this combo box neither shares nor clears FormMain's lists
            // used by the address list screen.
            C_DataSetSubscriberList dataSetList = new C_DataSetSubscriberList();
            Program.FormMain.DataModulSubscriber.FillSubscriberList(Program.FormMain.SelectedCampaignGroupId, dataSetList);
            comboBoxSubscriberList.DisplayMember = "SubsL_Name";
            comboBoxSubscriberList.ValueMember = "SubsL_GUID";
            comboBoxSubscriberList.DataSource = dataSetList.Tables["Table_SubscriberList"];
            // The address screen's list is preselected only when that screen is the parent and has
            // a list chosen; the GUID is given in "N" form, as the list keys are compared
            // elsewhere here.
            if (ParentI_Form is FormAddress && ((FormAddress)ParentI_Form).selectedSubscriberListGuid != Guid.Empty)
                comboBoxSubscriberList.SelectedValue = ((FormAddress)ParentI_Form).selectedSubscriberListGuid.ToString("N");
            // Handlers are attached after the filling and the preselection, so neither triggers
            // its own load; the single LoadData below does it.
            comboBoxSubscriberList.SelectedIndexChanged += delegate { LoadData(); };
            numericUpDownCount.ValueChanged += delegate { LoadData(); };
            LoadData();
        }

        private Guid ListGuid
        {
            // Read fresh on each use, so LoadData and Change act on the list shown at that moment.
            get { return Global_FunLib.GuidFromObject(comboBoxSubscriberList.SelectedValue); }
        }

        public void LoadData()
        {
            try
            {
                // Clear keeps the columns, so the bound grid keeps its columns between loads.
                tableReturned.Clear();
                // Keeps the subscribers bound to the selected list with more returns than the
                // number shown. For example, with 3 only counts of 4 and up appear, the most
                // returned first, then by e-mail.
                C_DataModulSql.Fill(tableReturned, Program.DataModul.DbConnection, null,
                    "SELECT Subs_Email, Subs_FirstName, Subs_LastName, Subs_ReturnCount, Subs_ReturnBackDateReceived FROM Table_Subscriber, Table_SubscriberBind" +
                    " WHERE SubsB_Subscriber_GUID = Subs_GUID AND SubsB_SubscriberList_GUID = @List AND Subs_ReturnCount > @Count ORDER BY Subs_ReturnCount DESC, Subs_Email",
                    "@List", ListGuid.ToString("N"), "@Count", (int)numericUpDownCount.Value);
                // Bound once the table has its columns: Mono's grid binds only the columns there when bound.
                if (dataGridViewReturned.DataSource == null)
                    dataGridViewReturned.DataSource = tableReturned;
                // The label shows the rows loaded, which match the list and threshold that Change
                // uses.
                labelCount.Text = tableReturned.Rows.Count.ToString();
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }

        /// <summary>
        /// Sets the count of the subscribers shown back to 0, or (after the question) removes them
        /// from the list; those left on no list are deleted as the other deletes do.
        /// </summary>
        private void Change(bool remove)
        {
            // Nothing happens when the grid is empty; removing also needs the user's confirmation,
            // while resetting does not.
            if (tableReturned.Rows.Count == 0 || (remove && !I_Functions.DeleteRecordConfirmation()))
                return;
            // Both calls take the screen's list and threshold rather than the grid rows, so they
            // select subscribers the same way the query does; a reset writes 0 as the new count.
            bool ok = remove ? C_DataModulSubscriber.ReturnedAddressDelete(ListGuid, (int)numericUpDownCount.Value)
                             : C_DataModulSubscriber.ReturnedAddressUpdateValue(ListGuid, (int)numericUpDownCount.Value, 0);
            // Runs after any removal, whatever the removal returned.
            if (remove)
                Program.FormMain.DataModulSubscriber.DeleteLostSubscriber(Program.DataModul.DbConnection);
            if (!ok)
                I_MessageBox.Show("The change could not be saved.", Properties.Resources.ErrorDialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Reloading shows the result; reset or removed subscribers normally no longer pass the
            // query.
            LoadData();
        }
    }
}
