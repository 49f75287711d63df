namespace TalsaNix
{
    public class FormBackup : I_Form
    {
    }
}
