namespace TalsaNix
{
    public class FormStatistics : I_Form
    {
    }
}
