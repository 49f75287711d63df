/*
 * A modal dialog for an image's link, text and alignment. The caller sets the three properties,
 * shows the form, and on OK reads them back. The controls are built in code, each row a label
 * beside its input.
 */
using System;
using System.Windows.Forms;

namespace HtmlEditorClassLibrary
{
    /// <summary>
    /// Dialog for the link, alternative text and alignment of an image in the editor.
    /// </summary>
    public class EnterImageForm : Form
    {
        private TextBox textBoxImageLink = new TextBox();
        private TextBox textBoxImageText = new TextBox();
        /// <summary>
        /// Its items are the enum's member names as strings, so ImageAlign converts both ways
        /// through the name.
        /// </summary>
        private ComboBox comboBoxImageAlign = new ComboBox();

        public EnterImageForm()
        {
            Text = "Image";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new System.Drawing.Size(360, 150);
            comboBoxImageAlign.DropDownStyle = ComboBoxStyle.DropDownList;
            // DropDownList allows only these names, so any selection parses back to the enum.
            comboBoxImageAlign.Items.AddRange(Enum.GetNames(typeof(C_HtmlEditor.ImageAlignOption)));
            AddRow("Image link", textBoxImageLink, 10);
            AddRow("Text", textBoxImageText, 40);
            AddRow("Align", comboBoxImageAlign, 70);
            Button buttonOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 180, Top = 110 };
            Button buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 270, Top = 110 };
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
        }

        /// <summary>
        /// Places the label 3 pixels lower than its control so their text lines up; the control
        /// starts at x 95 and is 255 wide, so it ends at 350, inside the 360-wide client area.
        /// </summary>
        private void AddRow(string label, Control control, int top)
        {
            Controls.Add(new Label { Text = label, Left = 10, Top = top + 3, Width = 80 });
            control.SetBounds(95, top, 255, 22);
            Controls.Add(control);
        }

        public string ImageLink
        {
            get { return textBoxImageLink.Text.Trim(); }
            set { textBoxImageLink.Text = value; }
        }

        public string ImageText
        {
            get { return textBoxImageText.Text.Trim(); }
            set { textBoxImageText.Text = value; }
        }

        public C_HtmlEditor.ImageAlignOption ImageAlign
        {
            // Reading needs an item selected first, by the setter or the user: with none,
            // SelectedItem is null and ToString throws.
            get { return (C_HtmlEditor.ImageAlignOption)Enum.Parse(typeof(C_HtmlEditor.ImageAlignOption), comboBoxImageAlign.SelectedItem.ToString()); }
            set { comboBoxImageAlign.SelectedItem = value.ToString(); }
        }
    }
}
