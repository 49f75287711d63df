/*
 * A tool window that finds and replaces text in whatever TextBox the owner assigns to
 * SearchedTextBox. ShowSearch and ShowReplace reuse the same window: they show or hide the replace
 * controls and fill the search box from the current selection. FindNext searches from the end of
 * the selection and wraps to the start. Replace swaps the selection only when it equals the search
 * text, then moves on. ReplaceAll rebuilds the whole text in one pass. Match case switches every
 * comparison between Ordinal and OrdinalIgnoreCase.
 */
using System;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// Search and replace in the text box set in SearchedTextBox. The window stays beside the
    /// editor; its Close button only hides it, so it can be shown again until the editor closes it.
    /// </summary>
    public class FormSearchReplace : I_Form
    {
        private TextBox _searchedTextBox;
        private TextBox textBoxSearch;
        private TextBox textBoxReplace;
        private CheckBox checkBoxMatchCase;
        private Label labelReplace;
        private Button buttonReplace;
        private Button buttonReplaceAll;

        public FormSearchReplace()
        {
            C_DialogLayout.SetDialog(this, "Search", 420, 140);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            // Manual keeps whatever Location the form is given instead of centring it.
            StartPosition = FormStartPosition.Manual;
            // Without a control box there is no title-bar close button; the Close button below
            // only hides the window.
            ControlBox = false;
            C_DialogLayout.AddLabel(this, "Find:", 12, 12);
            textBoxSearch = C_DialogLayout.Add(this, new TextBox(), 100, 12, 196);
            labelReplace = C_DialogLayout.AddLabel(this, "Replace with:", 12, 44);
            textBoxReplace = C_DialogLayout.Add(this, new TextBox(), 100, 44, 196);
            checkBoxMatchCase = C_DialogLayout.Add(this, new CheckBox { Text = "Match case" }, 100, 76, 196);
            Button buttonFind = C_DialogLayout.AddButton(this, "Find next", DialogResult.None, 308, 10);
            buttonFind.Click += delegate { FindNext(true); };
            AcceptButton = buttonFind;
            buttonReplace = C_DialogLayout.AddButton(this, "Replace", DialogResult.None, 308, 42);
            buttonReplace.Click += delegate { Replace(); };
            buttonReplaceAll = C_DialogLayout.AddButton(this, "Replace all", DialogResult.None, 308, 74);
            buttonReplaceAll.Click += delegate { ReplaceAll(); };
            CancelButton = C_DialogLayout.AddButton(this, "Close", DialogResult.None, 308, 106);
            ((Button)CancelButton).Click += delegate { Hide(); };
            C_DialogLayout.Finish(this);
        }

        public TextBox SearchedTextBox
        {
            get { return _searchedTextBox; }
            set
            {
                _searchedTextBox = value;
                // The found text stays marked while this window has the focus.
                if (value != null)
                    value.HideSelection = false;
            }
        }

        public void ShowSearch()
        {
            ShowMode("Search", false);
        }

        public void ShowReplace()
        {
            ShowMode("Replace", true);
        }

        private void ShowMode(string text, bool replace)
        {
            Text = text;
            labelReplace.Visible = textBoxReplace.Visible = buttonReplace.Visible = buttonReplaceAll.Visible = replace;
            // Only a non-empty selection replaces the search text, so the previous term stays when
            // nothing is selected.
            if (SearchedTextBox != null && SearchedTextBox.SelectionLength > 0)
                textBoxSearch.Text = SearchedTextBox.SelectedText;
            Show();
            // Activate before Focus, so that typing goes straight into the search box.
            Activate();
            textBoxSearch.Focus();
        }

        private StringComparison Comparison
        {
            // Both modes compare character by character, with no culture rules.
            get { return checkBoxMatchCase.Checked ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase; }
        }

        /// <summary>
        /// Marks the next match after the selection, from the start again when none follows.
        /// </summary>
        private bool FindNext(bool showNotFound)
        {
            TextBox textBox = SearchedTextBox;
            if (textBox == null || textBoxSearch.Text == "")
                return false;
            // Starting after the selection skips the current match: with "cat" selected at 4,
            // SelectionLength 3, the search begins at 7.
            int start = textBox.SelectionStart + textBox.SelectionLength;
            // The guard keeps IndexOf from getting a start past the end of the text; -1 falls
            // through to the search from the beginning.
            int index = start > textBox.TextLength ? -1 : textBox.Text.IndexOf(textBoxSearch.Text, start, Comparison);
            if (index < 0)
                index = textBox.Text.IndexOf(textBoxSearch.Text, Comparison);
            if (index < 0)
            {
                if (showNotFound)
                    I_MessageBox.Show(this, "Text not found: " + textBoxSearch.Text);
                return false;
            }
            textBox.Select(index, textBoxSearch.Text.Length);
            textBox.ScrollToCaret();
            return true;
        }

        /// <summary>
        /// Replaces the marked match, then marks the next one.
        /// </summary>
        private void Replace()
        {
            TextBox textBox = SearchedTextBox;
            if (textBox == null || textBoxSearch.Text == "")
                return;
            // The comparison follows Match case, so with it off, a selected "Cat" is replaced when
            // searching for "cat". A selection that is not a match is left alone, and only the
            // next match gets marked.
            if (string.Equals(textBox.SelectedText, textBoxSearch.Text, Comparison))
                textBox.SelectedText = textBoxReplace.Text;
            FindNext(true);
        }

        private void ReplaceAll()
        {
            TextBox textBox = SearchedTextBox;
            if (textBox == null || textBoxSearch.Text == "")
                return;
            string text = textBox.Text;
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            int count = 0, position = 0, index;
            // The search resumes after each match, so inserted text is never searched again:
            // replacing "a" with "aa" in "aXa" gives "aaXaa" with a count of 2.
            while ((index = text.IndexOf(textBoxSearch.Text, position, Comparison)) >= 0)
            {
                // Copies the unmatched stretch between the previous match and this one, then the
                // replacement.
                result.Append(text, position, index - position).Append(textBoxReplace.Text);
                position = index + textBoxSearch.Text.Length;
                count++;
            }
            // The text is set only when at least one match was found, so the box is untouched
            // otherwise.
            if (count > 0)
                textBox.Text = result.Append(text, position, text.Length - position).ToString();
            I_MessageBox.Show(this, count + " replaced.");
        }
    }
}
