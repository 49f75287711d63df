using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// A NumericUpDown whose typed number is its Value on Mono too. There the flag raised while the
    /// control writes its own text stays up when that text does not change, so the next keystroke is
    /// not taken as typed: a one-digit entry never became the Value, neither on leaving nor when read.
    /// </summary>
    public class C_NumericUpDown : NumericUpDown
    {
        protected override void UpdateEditText()
        {
            base.UpdateEditText();
            ChangingText = false;
        }
    }
}
