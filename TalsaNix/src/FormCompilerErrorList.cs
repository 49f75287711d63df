/*
 * Shows script problems in a read-only text box, one line per problem, and opens itself as a modal
 * dialog. Both public methods turn their input into lines and pass them to ShowLines.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// Lists the errors of embedded scripts, either compiler errors or errors of a run.
    /// </summary>
    public class FormCompilerErrorList : I_Form
    {
        private TextBox textBoxErrors;

        public FormCompilerErrorList()
        {
            C_DialogLayout.SetDialog(this, "Script errors", 560, 300);
            // WordWrap is off, so long messages scroll sideways instead of breaking.
            textBoxErrors = C_DialogLayout.Add(this, new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Height = 236 }, 12, 12, 536);
            C_DialogLayout.AddButton(this, "OK", DialogResult.OK, 448, 260);
            C_DialogLayout.Finish(this);
        }

        public void ShowScriptExceptions(List<Exception> exceptions)
        {
            List<string> lines = new List<string>();
            foreach (Exception ex in exceptions)
                lines.Add(ex.Message);
            ShowLines(lines);
        }

        public void ShowCompillerErrors(CompilerErrorCollection errors)
        {
            List<string> lines = new List<string>();
            foreach (CompilerError error in errors)
                lines.Add(string.Format("{0} {1} (line {2}, column {3}): {4}",
                    error.IsWarning ? "Warning" : "Error", error.ErrorNumber, error.Line, error.Column, error.ErrorText));
            ShowLines(lines);
        }

        private void ShowLines(List<string> lines)
        {
            textBoxErrors.Lines = lines.ToArray();
            // ShowDialog is modal, so the caller waits here until OK closes the form.
            ShowDialog();
        }
    }
}
