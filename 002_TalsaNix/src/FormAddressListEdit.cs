namespace TalsaNix
{
    public class FormAddressListEdit : I_Form
    {
    }
}
