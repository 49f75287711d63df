/*
 * Holds paging state for a list screen: current page, total rows and rows per page. Each change
 * re-clamps the current page to 1..PageCount and calls ShowPage to refresh the box, the page label
 * and the buttons. Only GoToPage and PageLast(false) raise OnPageChange, and GoToPage does so only
 * when the page actually moves. The property setters change the page silently.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// Paging bar of the list screens: first / previous / page number / next / last. The screen
    /// loads rows StartRowNoOnCurrentPage..MaxRowNoOnCurrentPage on OnPageChange.
    /// </summary>
    public class I_DBNavigator : UserControl
    {
        public delegate void OnPageChangeHandler();
        public event OnPageChangeHandler OnPageChange;

        private readonly Button buttonFirst = new Button { Text = "|<" };
        private readonly Button buttonPrev = new Button { Text = "<" };
        private readonly TextBox textBoxPage = new TextBox { Width = 40, TextAlign = HorizontalAlignment.Right };
        private readonly Label labelPages = new Label { AutoSize = true, Padding = new Padding(0, 6, 0, 0) };
        private readonly Button buttonNext = new Button { Text = ">" };
        private readonly Button buttonLast = new Button { Text = ">|" };

        private int _pageCurrent = 1;
        private int _recordTotalCount;
        private int _recordViewOnPage = 20;
        private string _totalPageDescription = "/ {0}";

        public I_DBNavigator()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            foreach (Button button in new[] { buttonFirst, buttonPrev, buttonNext, buttonLast })
            {
                button.Size = new Size(30, 23);
                button.FlatStyle = FlatStyle.Flat;
            }
            panel.Controls.AddRange(new Control[] { buttonFirst, buttonPrev, textBoxPage, labelPages, buttonNext, buttonLast });
            Controls.Add(panel);

            buttonFirst.Click += (s, e) => GoToPage(1);
            buttonPrev.Click += (s, e) => GoToPage(PageCurrent - 1);
            buttonNext.Click += (s, e) => GoToPage(PageCurrent + 1);
            buttonLast.Click += (s, e) => GoToPage(PageCount);
            textBoxPage.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) GoToTypedPage(); };
            textBoxPage.Leave += (s, e) => GoToTypedPage();
            // Draws the initial state, page 1 of "/ 1", before any counts are set.
            ShowPage();
        }

        public Color BackColorButtons
        {
            get { return buttonFirst.BackColor; }
            set
            {
                foreach (Button button in new[] { buttonFirst, buttonPrev, buttonNext, buttonLast })
                    button.BackColor = value;
            }
        }

        public DataGridView DataGridView { get; set; }

        public int RecordCurrentNo { get; set; }

        public string TotalPageDescription
        {
            get { return _totalPageDescription; }
            set { _totalPageDescription = value; ShowPage(); }
        }

        private int PageCount
        {
            // Ceiling division with at least one page: 45 rows at 20 per page give (45+19)/20 = 3
            // pages. Zero rows still give 1, so page 1 is always valid.
            get { return Math.Max(1, (_recordTotalCount + _recordViewOnPage - 1) / _recordViewOnPage); }
        }

        public int PageCurrent
        {
            get { return _pageCurrent; }
            set
            {
                // Clamps to 1..PageCount, e.g. 7 with 3 pages becomes 3. ShowPage runs even when
                // the value does not change.
                _pageCurrent = Math.Max(1, Math.Min(value, PageCount));
                ShowPage();
            }
        }

        /// <summary>The total number of rows; the current page is kept within the new page count.</summary>
        public int RecordTotalCount
        {
            get { return _recordTotalCount; }
            set
            {
                _recordTotalCount = Math.Max(0, value);
                // Going through the setter clamps the page to the new count: page 5 with the total
                // dropping to 30 rows at 20 per page becomes page 2.
                PageCurrent = _pageCurrent;
            }
        }

        /// <summary>Rows on one page; the page is changed so that it still holds its first row.</summary>
        public int RecordViewOnPage
        {
            get { return _recordViewOnPage; }
            set
            {
                // Keeps the old first row on screen: page 3 at 20 rows starts at row 41, and at 50
                // per page that is (41-1)/50+1 = page 1.
                int start = StartRowNoOnCurrentPage;
                _recordViewOnPage = Math.Max(1, value);
                StartRowNoOnCurrentPage = start;
            }
        }

        /// <summary>Row number (1-based) of the first row on the current page.</summary>
        public int StartRowNoOnCurrentPage
        {
            get { return (_pageCurrent - 1) * _recordViewOnPage + 1; }
            // Maps a row to its page, e.g. row 41 at 20 per page gives 40/20+1 = page 3, which
            // PageCurrent then clamps.
            set { PageCurrent = (Math.Max(1, value) - 1) / _recordViewOnPage + 1; }
        }

        /// <summary>Row number of the last row on the current page.</summary>
        public int MaxRowNoOnCurrentPage
        {
            // Not capped by RecordTotalCount: the last page of 45 rows at 20 per page reports
            // 41..60.
            get { return StartRowNoOnCurrentPage + _recordViewOnPage - 1; }
        }

        /// <summary>Sets the rows per page to the number of rows the grid shows at its height.</summary>
        public void CalcRecordOnPage(DataGridView grid)
        {
            // Leaves room for a horizontal scroll bar and the header. For example, 400 px with a
            // 17 px bar, a 23 px header and 22 px rows gives 360/22 = 16 rows. A result of 0 is
            // raised to 1 by RecordViewOnPage.
            int height = grid.ClientSize.Height - SystemInformation.HorizontalScrollBarHeight;
            if (grid.ColumnHeadersVisible)
                height -= grid.ColumnHeadersHeight;
            RecordViewOnPage = height / Math.Max(1, grid.RowTemplate.Height);
        }

        /// <summary>Goes to the last page; silent leaves OnPageChange out (the caller loads the rows).</summary>
        public void PageLast(bool silent)
        {
            PageCurrent = PageCount;
            if (!silent && OnPageChange != null)
                OnPageChange();
        }

        private void GoToPage(int page)
        {
            int old = _pageCurrent;
            PageCurrent = page;
            // Next on the last page or re-entering the current number loads nothing.
            if (_pageCurrent != old && OnPageChange != null)
                OnPageChange();
        }

        private void GoToTypedPage()
        {
            int page;
            // Non-numeric text just resets the box to the current page, and out-of-range numbers
            // are clamped. Enter followed by leaving the box runs this twice, but the second call
            // finds no change.
            if (int.TryParse(textBoxPage.Text, out page))
                GoToPage(page);
            else
                ShowPage();
        }

        private void ShowPage()
        {
            textBoxPage.Text = _pageCurrent.ToString();
            // A null description falls back to showing the bare page count.
            labelPages.Text = String.Format(_totalPageDescription ?? "{0}", PageCount);
            // With a single page, all four buttons are disabled.
            buttonFirst.Enabled = buttonPrev.Enabled = _pageCurrent > 1;
            buttonNext.Enabled = buttonLast.Enabled = _pageCurrent < PageCount;
        }
    }
}
