/*
 * Extends C_DataGridView so list screens get events instead of the grid's own behaviour. A header
 * click builds an ORDER BY string and raises OnSortChange. The Insert, Enter and Delete keys and a
 * double-click on a row raise OnInsert, OnEdit and OnDelete. Each hook takes over only when a
 * handler is attached; otherwise the base grid behaviour runs.
 */
using System;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// Grid of the list screens: a click on a column header sorts on the server (I_SortColumnAndOrder,
    /// then OnSortChange); Insert, Enter (or a double-click) and Delete ask the screen to insert, edit
    /// and delete.
    /// </summary>
    public class I_DataGridView : C_DataGridView
    {
        public delegate void OnSortChangeHandler();
        public delegate void InsertHandler();
        public delegate void EditHandler();
        public delegate void DeleteHandler();

        public event OnSortChangeHandler OnSortChange;
        public event InsertHandler OnInsert;
        public event EditHandler OnEdit;
        public event DeleteHandler OnDelete;

        private bool _autoGenerateColumns;
        private int _columnHeadersHeightMinimal;

        public I_DataGridView()
        {
            AutoGenerateColumns = false;
        }

        public I_DBNavigator DBNavigator { get; set; }

        /// <summary>Columns are generated from the data only when the grid has none of its own.</summary>
        public bool I_AutoGenerateColumns
        {
            get { return _autoGenerateColumns; }
            set
            {
                _autoGenerateColumns = value;
                // Checked only at the moment of setting: with columns already present, generation
                // stays off so hand-made columns are not joined by generated ones.
                AutoGenerateColumns = value && ColumnCount == 0;
            }
        }

        public int I_ColumnHeadersHeightMinimal
        {
            get { return _columnHeadersHeightMinimal; }
            set
            {
                _columnHeadersHeightMinimal = value;
                // Only ever raises the header height; later changes to ColumnHeadersHeight are not
                // checked against this minimum.
                if (ColumnHeadersHeight < value)
                    ColumnHeadersHeight = value;
            }
        }

        /// <summary>The ORDER BY text of the current sort ("Column ASC" / "Column DESC"), empty for none.</summary>
        public string I_SortColumnAndOrder { get; set; } = "";

        public void DeleteCurentRow()
        {
            if (OnDelete != null)
                OnDelete();
        }

        public void PositionLastRow()
        {
            // Skips the trailing placeholder row for new entries. An empty grid leaves the current
            // cell unchanged.
            int last = Rows.Count - 1;
            if (last >= 0 && Rows[last].IsNewRow)
                last--;
            if (last < 0)
                return;
            DataGridViewRow row = Rows[last];
            // The first visible cell of the row becomes current, and a row with no visible cell
            // selects nothing.
            foreach (DataGridViewCell cell in row.Cells)
            {
                if (cell.Visible)
                {
                    CurrentCell = cell;
                    break;
                }
            }
        }

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            DataGridViewColumn column = e.ColumnIndex >= 0 ? Columns[e.ColumnIndex] : null;
            // Falls back to the grid's own click handling when nobody listens, when the index is
            // negative, when the column is not sortable, or when it has no field name to sort on.
            if (OnSortChange == null || column == null || column.SortMode == DataGridViewColumnSortMode.NotSortable || String.IsNullOrEmpty(column.DataPropertyName))
            {
                base.OnColumnHeaderMouseClick(e);
                return;
            }
            // Only a column sorted ascending switches to DESC; any other state starts with ASC.
            // The base handler is skipped, so the grid never sorts the bound data itself.
            bool ascending = I_SortColumnAndOrder != column.DataPropertyName + " ASC";
            I_SortColumnAndOrder = column.DataPropertyName + (ascending ? " ASC" : " DESC");
            foreach (DataGridViewColumn other in Columns)
                if (other.SortMode != DataGridViewColumnSortMode.NotSortable)
                    other.HeaderCell.SortGlyphDirection = SortOrder.None;
            column.HeaderCell.SortGlyphDirection = ascending ? SortOrder.Ascending : SortOrder.Descending;
            OnSortChange();
        }

        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            // Header double-clicks have row index -1 and do not raise OnEdit.
            base.OnCellDoubleClick(e);
            if (e.RowIndex >= 0 && OnEdit != null)
                OnEdit();
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Returning true consumes Enter, so neither the base grid nor the form's AcceptButton
            // handles it when OnEdit takes it.
            if (keyData == Keys.Enter && HandleKey(Keys.Enter))
                return true;
            return base.ProcessDialogKey(keyData);
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            // Only unmodified keys are taken, so combinations like Shift+Delete keep their base
            // behaviour.
            if (e.Modifiers == Keys.None && HandleKey(e.KeyCode))
                return true;
            return base.ProcessDataGridViewKey(e);
        }

        private bool HandleKey(Keys key)
        {
            // While a cell editor is open, keys belong to it, e.g. Delete removes text rather than
            // the row.
            if (IsCurrentCellInEditMode)
                return false;
            switch (key)
            {
                case Keys.Insert:
                    if (OnInsert == null) return false;
                    OnInsert();
                    return true;
                case Keys.Enter:
                    if (OnEdit == null) return false;
                    OnEdit();
                    return true;
                case Keys.Delete:
                    // Goes through DeleteCurentRow, so a key press and a call from code raise the
                    // same OnDelete.
                    if (OnDelete == null) return false;
                    DeleteCurentRow();
                    return true;
            }
            return false;
        }
    }
}
