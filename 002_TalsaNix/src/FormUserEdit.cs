namespace TalsaNix
{
    public class FormUserEdit : I_Form
    {
    }
}
