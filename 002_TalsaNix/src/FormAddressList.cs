namespace TalsaNix
{
    public class FormAddressList : I_Form
    {
    }
}
