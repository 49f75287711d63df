using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// Counts of a finished campaign run, filled by the caller.
    /// </summary>
    public class FormSendingReport : I_Form
    {
        public Label labelMessagesCount;
        public Label labelSentCount;
        public Label labelErrorCount;

        public FormSendingReport()
        {
            C_DialogLayout.SetDialog(this, "Sending report", 300, 140);
            // The caller places it over the main window.
            StartPosition = FormStartPosition.Manual;
            labelMessagesCount = AddCount("Messages:", 12);
            labelSentCount = AddCount("Sent:", 36);
            labelErrorCount = AddCount("Errors:", 60);
            // The report is shown without ShowDialog, so OK closes it itself.
            C_DialogLayout.AddButton(this, "OK", DialogResult.OK, 188, 100).Click += delegate { Close(); };
            C_DialogLayout.Finish(this);
        }

        private Label AddCount(string text, int top)
        {
            C_DialogLayout.AddLabel(this, text, 12, top);
            return C_DialogLayout.AddLabel(this, "0", 140, top);
        }
    }
}
