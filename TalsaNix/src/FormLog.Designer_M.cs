/*
 * Shows the Table_Log rows in a read-only grid one page at a time, with optional date filtering
 * and column sorting. The text box shows the Log_Message of the selected row. Every trigger that
 * changes the view calls LoadData: filter buttons, sort changes, page changes, resizing and
 * returning from a child form. LoadData first recounts the matching rows with the same WHERE
 * clause, then reads only the current page's ROW_NUMBER range into tableLog. The Filtered flag is
 * shared state: it switches the filter panel and decides whether GetLogSqlWhere adds a date range.
 */
#pragma warning disable 1591


namespace TalsaNix
{

    public partial class FormLog : I_Form
    {

        #region Vlastnosti

        /// <summary>
        /// One in-memory table stays bound through bindingSourceLog for the form's lifetime, and
        /// LoadData clears and refills it in place.
        /// </summary>
        private System.Data.DataTable tableLog;
        private bool _Filtered;

        public bool Filtered
        {
            get { return _Filtered; }
            // Setting this only swaps the filter panel and the filter button and does not reload,
            // so callers run LoadData when the rows must change.
            set
            {
                _Filtered = value;
                this.panelFilter.Visible = value;
                this.buttonFilterSet.Visible = !value;
            }
        }

        #endregion

        #region Konstruktor

        public FormLog()
        {
            this.InitializeComponent();

            I_FormUtils.SetColorLineOnControl(this, null);
            I_FormUtils.SetColorLineOnControl(this, panelFilter);

            // These column names match the grid columns' DataPropertyName values, and Log_Message
            // feeds the text box binding.
            this.tableLog = new System.Data.DataTable("Table_Log");
            // Mono's grid binds only the columns its data has when it is bound, so they are there first.
            this.tableLog.Columns.Add("Log_Date", typeof(System.DateTime));
            foreach (string column in new string[] { "Log_Type", "Log_Command", "Log_Data", "Log_Message" })
                this.tableLog.Columns.Add(column, typeof(string));

            this.dataGridViewLog.AutoGenerateColumns = false;
            this.bindingSourceLog.DataSource = this.tableLog;
            this.dataGridViewLog.DataSource = this.bindingSourceLog;
            this.dataGridViewLog.DataMember = null;

            // From defaults to midnight on the first day of the current month, and To keeps its
            // default value.
            this.dateTimePickerFrom.Value = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, 1); // Tedy, aby byl od prvniho dne v aktualnim mesici vhled
        }

        #endregion

        #region Event obsluhy komponnent
        private void buttonFilterSet_Click(object sender, System.EventArgs e)
        {
            // Only opens the panel; the filter takes effect when Apply calls LoadData.
            this.Filtered = true;
        }

        private void buttonFilterApply_Click(object sender, System.EventArgs e)
        {
            this.LoadData();
        }

        private void buttonFilterCancel_Click(object sender, System.EventArgs e)
        {
            // Clearing the flag makes GetLogSqlWhere return an empty string, so the reload counts
            // and pages the whole table.
            this.Filtered = false;
            this.LoadData();
        }

        private void dataGridViewBlockList_OnSortChange()
        {
            LoadData();
        }

        private void i_DBNavigator1_OnPageChange()
        {
            LoadData();
        }

        #endregion Event obsluhy komponnent

        #region Event obsluhy formulare

        private void FormLog_ResizeEnd_IForm(I_Form form)
        {
            this.i_DBNavigator1.CalcRecordOnPage(this.dataGridViewLog);
            this.LoadData();
        }

        private void FormLog_ReturnFromChildForm(I_Form form)
        {
            this.i_DBNavigator1.CalcRecordOnPage(this.dataGridViewLog);
            this.LoadData();
        }

        /// <summary>
        /// On first display the page size is fitted to the grid and the total is counted, so
        /// PageLast can find the final page; the last row is then selected.
        /// </summary>
        private void FormLog_ShowFormFirst_IForm(I_Form form)
        {
            this.i_DBNavigator1.CalcRecordOnPage(this.dataGridViewLog);
            this.CountInfo();
            this.i_DBNavigator1.CalcRecordOnPage(this.dataGridViewLog);
            this.i_DBNavigator1.PageLast(true);
            this.LoadData();

            this.dataGridViewLog.PositionLastRow();
            this.dataGridViewLog.Focus();
        }
        #endregion

        #region Pomocne funkce

        private void LoadData()
        {
            try
            {
                string sql = "";
                string sqlOrderBy = "";

                this.tableLog.Clear();                         // Reset dat v tabulce

                // With no sort chosen in the grid, rows are numbered and ordered by Log_Date
                // ascending.
                if (this.dataGridViewLog.I_SortColumnAndOrder == "") sqlOrderBy = "Log_Date";
                else sqlOrderBy = this.dataGridViewLog.I_SortColumnAndOrder;

                // The count uses the same WHERE as the page, so the navigator total matches the
                // filtered rows before the page range is read.
                this.CountInfo();

                // The inner query numbers the filtered, sorted rows and the outer one keeps the
                // navigator's range; for example, start 21 and max 40 return rows 21 to 40
                // inclusive.
                sql = "SELECT * FROM" +
                      " (SELECT ROW_NUMBER() OVER (ORDER BY " + sqlOrderBy + ") AS RowNum," +
                      "         * FROM Table_Log" + GetLogSqlWhere() + ") AS S1" +
                      " WHERE S1.RowNum >= " + i_DBNavigator1.StartRowNoOnCurrentPage.ToString() + " AND S1.RowNum <= " + i_DBNavigator1.MaxRowNoOnCurrentPage.ToString() +
                      " ORDER BY " + sqlOrderBy;

                Program.DataModul.Fill(tableLog, sql);

                // The binding is added only on the first load because WinForms rejects a second
                // binding to the same Text property, and refills of the same table do not need a
                // new one.
                if (this.textBoxMessage.DataBindings.Count <= 0) // Bindovani jen poprve
                    this.textBoxMessage.DataBindings.Add("Text", this.bindingSourceLog, "Log_Message", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            }
            catch (System.Exception e)
            {
                // An error is shown and the form stays open; the grid still gets focus.
                C_Exception.ShowException(e);
            }
            this.dataGridViewLog.Focus();
        }

        /// <summary>
        /// Vycte pocet nalezenych zaznamu a zobrazi
        /// </summary>
        private void CountInfo()
        {
            string sql = "SELECT Count(*) FROM Table_Log" + GetLogSqlWhere();

            // The navigator total must be set before LoadData reads the page limits, and
            // labelCount mirrors it.
            i_DBNavigator1.RecordTotalCount = (int)C_DataModul.GetRecCount(Program.DataModul.DbConnection, sql);
            this.labelCount.Text = i_DBNavigator1.RecordTotalCount.ToString();
        }

        /// <summary>
        /// Vrati sql retezec s vyporadanim pozadavku u teto tabulky
        /// </summary>
        private string GetLogSqlWhere()
        {
            if (this._Filtered)
            {
                // Both pickers are cut to the date, and To gets 23:59:59, so choosing the same day
                // for both covers that whole day; the leading space lets the text follow "FROM
                // Table_Log".
                return " WHERE Log_Date >= '" + this.dateTimePickerFrom.Value.ToString("yyyy-MM-dd") + "' AND Log_Date <= '" + this.dateTimePickerTo.Value.ToString("yyyy-MM-dd") + " 23:59:59' " ;
            }
            return "";
        }

        private void buttonDelete_Click(object sender, System.EventArgs e)
        {
            this.ClearLog();
        }

        private void ClearLog()
        {
            // Only a Yes answer deletes, and it removes every row whether or not a filter is set.
            if (I_MessageBox.Show(Properties.Resources.YouReallyWantToDeleteAllRecords, "", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Yes)
            {
                string sql = "DELETE FROM Table_Log";
                try
                {
                    C_DataModul.ExecuteNonQuery(Program.DataModul.DbConnection, sql);
                }
                catch (System.Exception e)
                {
                    // When the delete fails, an open transaction is rolled back before the error is shown.
                    C_DataModul.ExecuteNonQuery(Program.DataModul.DbConnection, "IF @@TRANCOUNT > 0 ROLLBACK TRANSACTION");
                    C_Exception.ShowException(e);
                }

                // Reloads after success or failure, so the grid and count show what is left in the
                // table.
                this.LoadData();
            }
        }

        private void buttonClose_Click(object sender, System.EventArgs e)
        {
            I_FormUtils.CloseForm(this);
        }
        #endregion
    }
}

#pragma warning restore 1591
