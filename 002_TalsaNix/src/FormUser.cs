namespace TalsaNix
{
    public class FormUser : I_Form
    {
    }
}
