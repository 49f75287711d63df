/*
 * Builds a fixed-size dialog that asks for a template name, with OK returning DialogResult.OK and
 * Cancel returning DialogResult.Cancel.
 */
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// Asks for the name under which the e-mail is saved as a template.
    /// </summary>
    public class FormTemplateName : I_Form
    {
        public TextBox textBoxTemplateName;

        public FormTemplateName()
        {
            C_DialogLayout.SetDialog(this, "Save as template", 400, 110);
            C_DialogLayout.AddLabel(this, "Template name:", 12, 14);
            textBoxTemplateName = C_DialogLayout.Add(this, new TextBox(), 130, 14, 258);
            Button buttonOk = C_DialogLayout.AddButton(this, "OK", DialogResult.OK, 178, 70);
            C_DialogLayout.AddButton(this, "Cancel", DialogResult.Cancel, 288, 70);
            // OK starts disabled because the new box is empty and TextChanged only fires on later
            // edits. A name made only of spaces keeps OK disabled, but the text is not trimmed
            // when it is accepted.
            buttonOk.Enabled = false;
            textBoxTemplateName.TextChanged += delegate { buttonOk.Enabled = textBoxTemplateName.Text.Trim() != ""; };
            C_DialogLayout.Finish(this);
        }
    }
}
