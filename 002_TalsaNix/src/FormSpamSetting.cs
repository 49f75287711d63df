namespace TalsaNix
{
    public class FormSpamSetting : I_Form
    {
    }
}
