using System.Windows.Forms;

namespace TalsaNix
{
    public class FormBlockList : I_Form
    {
        public DataGridView dataGridViewBlockList = new DataGridView();
    }
}
