namespace TalsaNix
{
    public class FormAddressReturned : I_Form
    {
    }
}
