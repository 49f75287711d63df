/*
 * A hidden progress panel: a text line, a progress bar below it and a thin coloured strip along
 * the bottom. Callers change the text, value and visibility through the exposed controls, and
 * ColorLine sets the strip's colour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// Progress display in the main window's header: a text and a progress bar over a coloured line.
    /// </summary>
    public class I_ProgressInfo : UserControl
    {
        private Label labelInfo;
        private ProgressBar progressBar;
        private Panel panelLine;

        public I_ProgressInfo()
        {
            labelInfo = new Label();
            progressBar = new ProgressBar();
            panelLine = new Panel();
            labelInfo.Dock = DockStyle.Top;
            labelInfo.Height = 16;
            labelInfo.AutoEllipsis = true;
            progressBar.Dock = DockStyle.Top;
            progressBar.Height = 14;
            panelLine.Dock = DockStyle.Bottom;
            panelLine.Height = 3;
            // The controls are added bottom-up because WinForms docks the last-added control
            // first: labelInfo takes the very top, progressBar sits under it, and panelLine fills
            // the bottom 3 pixels, so 16 + 14 + 3 = 33 of the 36-pixel height is used.
            Controls.Add(panelLine);
            Controls.Add(progressBar);
            Controls.Add(labelInfo);
            Size = new Size(240, 36);
            // The control starts hidden, so callers must set Visible before any progress shows.
            Visible = false;
        }

        public Label LabelInfo
        {
            get { return labelInfo; }
        }

        public ProgressBar ProgressBar
        {
            get { return progressBar; }
        }

        public Color ColorLine
        {
            get { return panelLine.BackColor; }
            set { panelLine.BackColor = value; }
        }
    }
}
