/*
 * Dialog that lists the scripts from the table behind FormMain.bindingSourceScript in a combo box
 * sorted by name. Picking one copies its Set_Value into an editable text box, which the caller
 * reads after the Insert (OK) result; Scripts... closes the dialog with Retry instead.
 */
using System.Data;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// Picks one of the scripts kept in the settings (FormMain.bindingSourceScript). OK inserts
    /// textBoxScript, Retry opens the script settings.
    /// </summary>
    public class FormScriptInsert : I_Form
    {
        public ComboBox comboBoxScript;
        public TextBox textBoxScript;

        public FormScriptInsert()
        {
            C_DialogLayout.SetDialog(this, "Insert script", 480, 300);
            C_DialogLayout.AddLabel(this, "Script:", 12, 12);
            comboBoxScript = C_DialogLayout.Add(this, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 100, 12, 368);
            textBoxScript = C_DialogLayout.Add(this, new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false, Height = 196 }, 12, 46, 456);
            C_DialogLayout.AddButton(this, "Scripts...", DialogResult.Retry, 12, 260);
            C_DialogLayout.AddButton(this, "Insert", DialogResult.OK, 258, 260);
            C_DialogLayout.AddButton(this, "Cancel", DialogResult.Cancel, 368, 260);

            // This handler is attached before DataSource is set, so when binding selects the first
            // row, the text box is already filled.
            comboBoxScript.SelectedIndexChanged += delegate
            {
                DataRowView row = comboBoxScript.SelectedItem as DataRowView;
                // With no row selected, the box is cleared.
                textBoxScript.Text = row == null ? "" : row["Set_Value"].ToString();
            };
            // If the binding source holds no DataTable, the list stays empty and Insert returns
            // only what was typed.
            DataTable tableScript = Program.FormMain.bindingSourceScript.DataSource as DataTable;
            if (tableScript != null)
            {
                comboBoxScript.DisplayMember = "Set_Name";
                comboBoxScript.ValueMember = "Set_GUID";
                // A separate DataView sorts by Set_Name without changing the shared binding
                // source; CurrentRows leaves out rows that were deleted but not yet saved.
                comboBoxScript.DataSource = new DataView(tableScript, "", "Set_Name", DataViewRowState.CurrentRows);
            }
            C_DialogLayout.Finish(this);
        }
    }
}
