namespace TalsaNix
{
    public class FormCampaignGroupEdit : I_Form
    {
    }
}
