namespace TalsaNix
{
    public class FormEmailAnalyser : I_Form
    {
    }
}
