/*
 * A resizable dialog around one multiline, unwrapped text box, which the caller fills with the
 * HTML source and reads back when ShowDialog returns OK; the box is public for that.
 */
using System.Windows.Forms;

namespace HtmlEditorClassLibrary
{
    /// <summary>
    /// Dialog that shows the HTML source of the editor's document for editing.
    /// </summary>
    public class FormTextEditor : Form
    {
        public TextBox textBoxSource = new TextBox();

        public FormTextEditor()
        {
            Text = "HTML";
            ClientSize = new System.Drawing.Size(640, 480);
            textBoxSource.Multiline = true;
            textBoxSource.ScrollBars = ScrollBars.Both;
            textBoxSource.WordWrap = false;
            textBoxSource.Dock = DockStyle.Fill;
            Panel panelButtons = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            Button buttonOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 460, Top = 6 };
            Button buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 550, Top = 6 };
            panelButtons.Controls.Add(buttonOK);
            panelButtons.Controls.Add(buttonCancel);
            Controls.Add(textBoxSource);
            // The panel is added after the Fill-docked box, so docking lays it out first along the
            // bottom and the box takes only the space above it.
            Controls.Add(panelButtons);
            CancelButton = buttonCancel;
        }
    }
}
