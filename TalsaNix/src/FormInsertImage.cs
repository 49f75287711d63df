/*
 * Dialog that takes an image file path, typed or chosen with Browse, and keeps OK disabled while
 * the path is blank.
 */
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// Picks the image file to insert; the caller reads textBoxPath after OK.
    /// </summary>
    public class FormInsertImage : I_Form
    {
        /// <summary>
        /// The first filter entry lists common image formats only; "All files" removes that limit.
        /// </summary>
        public OpenFileDialog openFileDialog = new OpenFileDialog { Filter = "Images|*.png;*.jpg;*.jpeg;*.gif;*.bmp|All files|*.*" };
        public TextBox textBoxPath;

        public FormInsertImage()
        {
            C_DialogLayout.SetDialog(this, "Insert image", 440, 110);
            C_DialogLayout.AddLabel(this, "Image file:", 12, 14);
            textBoxPath = C_DialogLayout.Add(this, new TextBox(), 100, 14, 218);
            // DialogResult.None keeps the dialog open after browsing.
            C_DialogLayout.AddButton(this, "Browse...", DialogResult.None, 328, 10).Click += delegate
            {
                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                    textBoxPath.Text = openFileDialog.FileName;
            };
            Button buttonOk = C_DialogLayout.AddButton(this, "OK", DialogResult.OK, 218, 70);
            C_DialogLayout.AddButton(this, "Cancel", DialogResult.Cancel, 328, 70);
            buttonOk.Enabled = false;
            // Text made of spaces only keeps OK disabled. The path is not checked to exist.
            textBoxPath.TextChanged += delegate { buttonOk.Enabled = textBoxPath.Text.Trim() != ""; };
            C_DialogLayout.Finish(this);
        }
    }
}
