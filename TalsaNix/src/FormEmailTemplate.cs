/*
 * Offers the stored templates in a list box bound to the main form's template BindingSource. The
 * table is refilled from the database when the form is made. Selecting an entry moves that shared
 * source, so after OK the caller finds the chosen template as its current row.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// Picks a stored template: the list is FormMain.bindingSourceTemplates (Table_Template), and
    /// after OK the caller reads its current row.
    /// </summary>
    public class FormEmailTemplate : I_Form
    {
        private ListBox listBoxTemplates;

        public FormEmailTemplate()
        {
            C_DialogLayout.SetDialog(this, "Templates", 360, 300);
            listBoxTemplates = C_DialogLayout.Add(this, new ListBox { Height = 236, IntegralHeight = false }, 12, 12, 336);
            Button buttonOk = C_DialogLayout.AddButton(this, "OK", DialogResult.OK, 138, 260);
            C_DialogLayout.AddButton(this, "Cancel", DialogResult.Cancel, 248, 260);
            C_DialogLayout.Finish(this);

            // The BindingSource is shared with FormMain, so moving it here also moves the main
            // form's current template.
            BindingSource bindingSourceTemplates = Program.FormMain.bindingSourceTemplates;
            try
            {
                DataTable tableTemplate = Program.FormMain.c_DataSetTemplate.Tables["Table_Template"];
                // If the data set has no Table_Template, the fill is skipped and the list stays
                // empty.
                if (tableTemplate != null)
                    Program.DataModul.Fill(tableTemplate, "SELECT * FROM Table_Template ORDER BY Eml_Name");
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
            listBoxTemplates.DisplayMember = "Eml_Name";
            listBoxTemplates.DataSource = bindingSourceTemplates;
            listBoxTemplates.SelectedIndexChanged += delegate
            {
                // SelectedIndex is -1 when nothing is selected; that case leaves the position
                // unchanged.
                if (listBoxTemplates.SelectedIndex >= 0)
                    bindingSourceTemplates.Position = listBoxTemplates.SelectedIndex;
            };
            // A double click acts as OK only while OK is enabled, so an empty list cannot confirm.
            listBoxTemplates.DoubleClick += delegate { if (buttonOk.Enabled) buttonOk.PerformClick(); };
            // The count is checked once, when the form is made; OK stays disabled if no template
            // was loaded.
            buttonOk.Enabled = bindingSourceTemplates.Count > 0;
        }
    }
}
