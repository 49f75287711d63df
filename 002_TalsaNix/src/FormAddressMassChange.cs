namespace TalsaNix
{
    public class FormAddressMassChange : I_Form
    {
    }
}
