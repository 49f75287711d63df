/*
 * Shows the progress of a running campaign. The sending code updates the public progress bar and
 * count labels and handles OnCancelClick to stop the run.
 */
using System;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// Progress of a running campaign; the caller fills the bar and the counts. Cancel raises
    /// OnCancelClick.
    /// </summary>
    public class FormCampaignRunning : I_Form
    {
        public event EventHandler OnCancelClick;

        public ProgressBar progressBar;
        public Label labelMessagesCount;
        public Label labelSentCount;
        public Label labelDuplicated;
        public Label labelErrorCount;

        public FormCampaignRunning()
        {
            C_DialogLayout.SetDialog(this, "Sending campaign", 360, 200);
            // With ControlBox off the window has no close box, so Cancel is the visible way to
            // stop.
            ControlBox = false;
            progressBar = C_DialogLayout.Add(this, new ProgressBar(), 12, 12, 336);
            labelMessagesCount = AddCount("Messages:", 44);
            labelSentCount = AddCount("Sent:", 68);
            labelDuplicated = AddCount("Duplicates:", 92);
            labelErrorCount = AddCount("Errors:", 116);
            // DialogResult.None keeps the click from closing the dialog; stopping and closing are
            // left to the OnCancelClick handler.
            Button buttonCancel = C_DialogLayout.AddButton(this, "Cancel", DialogResult.None, 248, 160);
            buttonCancel.Click += delegate
            {
                // The button is disabled first, so OnCancelClick is raised at most once per form.
                buttonCancel.Enabled = false;
                if (OnCancelClick != null)
                    OnCancelClick(this, EventArgs.Empty);
            };
            C_DialogLayout.Finish(this);
        }

        /// <summary>
        /// Adds a caption label and returns the value label next to it, which starts at "0".
        /// </summary>
        private Label AddCount(string text, int top)
        {
            C_DialogLayout.AddLabel(this, text, 12, top);
            return C_DialogLayout.AddLabel(this, "0", 140, top);
        }
    }
}
