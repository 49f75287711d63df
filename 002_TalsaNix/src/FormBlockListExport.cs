namespace TalsaNix
{
    public class FormBlockListExport : I_Form
    {
    }
}
