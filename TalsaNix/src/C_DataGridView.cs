using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// DataGridView with the names under which its column layout is kept.
    /// </summary>
    public class C_DataGridView : DataGridView
    {
        public C_DataGridView()
        {
        }

        public C_DataGridView(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }

        /// <summary>Key of the column layout; null keeps none.</summary>
        public string SettingsName { get; set; }
        public Image SettingsImage { get; set; }
        /// <summary>Columns left out of the kept layout.</summary>
        public string[] SettingsException { get; set; }
    }
}
