/*
 * Shows a paged, sortable table of per-campaign counts computed by a single SQL query. LoadData
 * counts every campaign for the navigator, then fills tableStatistics with only the rows of the
 * current page, numbered by ROW_NUMBER in the chosen sort order. It runs when the form becomes
 * visible, on Refresh, on a sort change in the grid, on a page change in the navigator and after a
 * resize. The columns sort programmatically, so a new order is requested from the database instead
 * of sorting the loaded page.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// What the tables record per campaign: final messages sent without and with an error, test
    /// sends (Table_SentMessage), returned messages for the campaign's addresses
    /// (Table_IncomingEmail) and unsubscribes of those addresses (Table_Unsubscribe). I_FormUtils
    /// keeps one instance; it is loaded again each time it is shown.
    /// </summary>
    public class FormStatistics : I_Form
    {
        private I_DataGridView dataGridViewStatistics = new I_DataGridView();
        private I_DBNavigator i_DBNavigatorStatistics = new I_DBNavigator();
        /// <summary>
        /// Holds only the current page; each LoadData clears it and fills it again.
        /// </summary>
        private DataTable tableStatistics = new DataTable("Table_Statistics");
        private Label labelCount = new Label { AutoSize = true };
        private Button buttonRefresh, buttonClose;

        // The lower-case addresses of the campaign's final sends.
        private const string SentAddresses = "SELECT LOWER(S.SentM_Email) FROM Table_SentMessage S WHERE S.SentM_CampaignGUID = C.Camp_GUID AND S.SentM_SentType = 'F'";

        public FormStatistics()
        {
            Text = "Statistics";
            BackColor = Color.WhiteSmoke;
            ClientSize = new Size(960, 560);
            C_DialogLayout.AddLabel(this, "Campaigns: messages sent, errors, test sends, returned messages and unsubscribes", 10, 10);
            buttonRefresh = C_DialogLayout.Add(this, new Button { Text = "Refresh", Image = Properties.Resources.SearchW20, TextImageRelation = TextImageRelation.ImageBeforeText, FlatStyle = FlatStyle.Flat, Height = 30 }, 10, 42, 100);
            buttonClose = C_DialogLayout.Add(this, new Button { Text = "Close", FlatStyle = FlatStyle.Flat, Height = 30 }, 850, 42, 100);
            buttonClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            CancelButton = buttonClose;
            buttonRefresh.Click += delegate { LoadData(); };
            buttonClose.Click += delegate { I_FormUtils.CloseForm(this); };

            AddColumn("Camp_Name", "Campaign", 300, typeof(string));
            AddColumn("Camp_DateLastRun", "Last run", 130, typeof(DateTime));
            AddColumn("Sent", "Sent", 80, typeof(int));
            AddColumn("Errors", "Errors", 80, typeof(int));
            AddColumn("Tests", "Test sends", 80, typeof(int));
            AddColumn("Returned", "Returned", 80, typeof(int));
            AddColumn("Unsubscribed", "Unsubscribed", 90, typeof(int));
            dataGridViewStatistics.ReadOnly = true;
            dataGridViewStatistics.AllowUserToAddRows = false;
            dataGridViewStatistics.AllowUserToDeleteRows = false;
            dataGridViewStatistics.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewStatistics.BackgroundColor = Color.White;
            dataGridViewStatistics.I_ColumnHeadersHeightMinimal = 30;
            dataGridViewStatistics.DBNavigator = i_DBNavigatorStatistics;
            dataGridViewStatistics.DataSource = tableStatistics;
            C_DialogLayout.Add(this, dataGridViewStatistics, 10, 82, 940).Height = 420;
            dataGridViewStatistics.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            C_DialogLayout.Add(this, i_DBNavigatorStatistics, 10, 512, 700).Height = 30;
            i_DBNavigatorStatistics.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            i_DBNavigatorStatistics.DataGridView = dataGridViewStatistics;
            C_DialogLayout.AddLabel(this, "Campaigns:", 760, 512).Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            C_DialogLayout.Add(this, labelCount, 850, 515, 0).Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            dataGridViewStatistics.OnSortChange += LoadData;
            i_DBNavigatorStatistics.OnPageChange += LoadData;
            // A resize changes how many rows fit, so the page size is recalculated before
            // reloading.
            ResizeEnd_IForm += delegate { i_DBNavigatorStatistics.CalcRecordOnPage(dataGridViewStatistics); LoadData(); };

            I_FormUtils.SetColorLineOnControl(this, null);
        }

        // The one instance is hidden on close and shown again later, so it loads whenever it is shown.
        protected override void SetVisibleCore(bool value)
        {
            base.SetVisibleCore(value);
            if (value)
            {
                // The page size follows the grid's current height before the first load.
                i_DBNavigatorStatistics.CalcRecordOnPage(dataGridViewStatistics);
                LoadData();
            }
        }

        // The table has its columns before the grid is bound to it, so the grid shows what Fill puts in.
        private void AddColumn(string dataPropertyName, string headerText, int width, Type type)
        {
            tableStatistics.Columns.Add(dataPropertyName, type);
            // Programmatic sort mode keeps the grid from reordering its rows itself; LoadData
            // takes the order from the grid's I_SortColumnAndOrder instead.
            dataGridViewStatistics.Columns.Add(new DataGridViewTextBoxColumn { Name = "Column" + dataPropertyName, DataPropertyName = dataPropertyName, HeaderText = headerText, Width = width, SortMode = DataGridViewColumnSortMode.Programmatic });
        }

        public void LoadData()
        {
            try
            {
                // With no sort chosen, the most recent runs come first. The sort text goes into
                // the SQL twice, in ROW_NUMBER's OVER clause and in the final ORDER BY, so the
                // choice of page and the order within it agree.
                string sqlOrderBy = dataGridViewStatistics.I_SortColumnAndOrder == "" ? "Camp_DateLastRun DESC" : dataGridViewStatistics.I_SortColumnAndOrder;
                // The inner query has no WHERE, so this total of all campaigns matches the
                // numbered rows. It feeds both the navigator and the Campaigns label.
                i_DBNavigatorStatistics.RecordTotalCount = (int)C_DataModul.GetRecCount(Program.DataModul.DbConnection, "SELECT COUNT(*) FROM Table_Campaign");
                labelCount.Text = i_DBNavigatorStatistics.RecordTotalCount.ToString();

                // Clearing first keeps the previous page's rows out of the new result.
                tableStatistics.Clear();
                // Sent counts final sends ('F') whose error message is NULL or empty, and Errors
                // counts those with a non-empty message. NULL <> '' is not true in SQL, so the two
                // counts never overlap. Tests counts type 'T'. Returned and Unsubscribed compare
                // lower-cased addresses with SentAddresses, which refers to the outer C and so is
                // evaluated per campaign; an address sent in two campaigns counts for both. With
                // @Start 21 and @Max 40, the rows numbered 21 to 40 are returned.
                C_DataModulSql.Fill(tableStatistics, Program.DataModul.DbConnection, null,
                    "SELECT Camp_Name, Camp_DateLastRun, Sent, Errors, Tests, Returned, Unsubscribed FROM (SELECT ROW_NUMBER() OVER (ORDER BY " + sqlOrderBy + ") AS RowNum, * FROM" +
                    " (SELECT C.Camp_Name, C.Camp_DateLastRun," +
                    "  (SELECT COUNT(*) FROM Table_SentMessage S WHERE S.SentM_CampaignGUID = C.Camp_GUID AND S.SentM_SentType = 'F' AND (S.SentM_ErrorMessage IS NULL OR S.SentM_ErrorMessage = '')) AS Sent," +
                    "  (SELECT COUNT(*) FROM Table_SentMessage S WHERE S.SentM_CampaignGUID = C.Camp_GUID AND S.SentM_SentType = 'F' AND S.SentM_ErrorMessage <> '') AS Errors," +
                    "  (SELECT COUNT(*) FROM Table_SentMessage S WHERE S.SentM_CampaignGUID = C.Camp_GUID AND S.SentM_SentType = 'T') AS Tests," +
                    "  (SELECT COUNT(*) FROM Table_IncomingEmail I WHERE I.Down_ReturnBack = 1 AND LOWER(I.Down_ReturnBackEmail) IN (" + SentAddresses + ")) AS Returned," +
                    "  (SELECT COUNT(*) FROM Table_Unsubscribe U WHERE LOWER(U.Unsub_Email) IN (" + SentAddresses + ")) AS Unsubscribed" +
                    "  FROM Table_Campaign C) AS S0) AS S1" +
                    " WHERE S1.RowNum >= @Start AND S1.RowNum <= @Max ORDER BY " + sqlOrderBy,
                    "@Start", i_DBNavigatorStatistics.StartRowNoOnCurrentPage, "@Max", i_DBNavigatorStatistics.MaxRowNoOnCurrentPage);
            }
            catch (Exception ex)
            {
                // A failure after Clear leaves the grid empty until the next load.
                C_Exception.ShowException(ex);
            }
        }
    }
}
