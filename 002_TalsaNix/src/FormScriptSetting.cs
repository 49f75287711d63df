namespace TalsaNix
{
    public class FormScriptSetting : I_Form
    {
    }
}
