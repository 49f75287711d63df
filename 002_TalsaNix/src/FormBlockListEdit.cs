namespace TalsaNix
{
    public class FormBlockListEdit : I_Form
    {
    }
}
