/*
 * Displays the results of one e-mail reading run. The caller assigns EmailReaderCounter, and the
 * setter turns its counts and error messages into the text of the box.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// Shows the counts and errors of one e-mail reading run.
    /// </summary>
    public class FormEmailReaderInfo : I_Form
    {
        private TextBox textBoxInfo;
        private C_EmailReader.C_EmailReaderCounter _emailReaderCounter;

        public FormEmailReaderInfo()
        {
            C_DialogLayout.SetDialog(this, "E-mail read", 420, 300);
            textBoxInfo = C_DialogLayout.Add(this, new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Height = 236 }, 12, 12, 396);
            C_DialogLayout.AddButton(this, "OK", DialogResult.OK, 308, 260);
            C_DialogLayout.Finish(this);
        }

        /// <summary>
        /// Each assignment rebuilds the text completely; assigning null leaves the box empty.
        /// </summary>
        public C_EmailReader.C_EmailReaderCounter EmailReaderCounter
        {
            get { return _emailReaderCounter; }
            set
            {
                _emailReaderCounter = value;
                StringBuilder text = new StringBuilder();
                if (value != null)
                {
                    text.AppendLine("Start: " + value.StartTime);
                    text.AppendLine("End: " + value.EndTime);
                    text.AppendLine("Messages read: " + value.EmailReadCount);
                    text.AppendLine("Messages stored: " + value.EmailStoredCount);
                    text.AppendLine("Commands: " + value.EmailCommandCount);
                    text.AppendLine("Subscribed: " + value.SubscribedCount);
                    text.AppendLine("Unsubscribed: " + value.UnsubscribedCount);
                    text.AppendLine("Returned messages: " + value.ReturnBackCount);
                    text.AppendLine("Deleted on the server: " + value.EmailDeletedCount);
                    text.AppendLine("Errors: " + value.ExceptionsCount);
                    // After the error count, each stored exception's message follows on its own
                    // line.
                    foreach (Exception ex in value.Exceptions)
                        text.AppendLine(ex.Message);
                }
                textBoxInfo.Text = text.ToString();
            }
        }
    }
}
