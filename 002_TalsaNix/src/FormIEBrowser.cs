namespace TalsaNix
{
    public class FormIEBrowser : I_Form
    {
        public void PrepareAgendForm(formOpenState openState)
        {
        }
    }
}
