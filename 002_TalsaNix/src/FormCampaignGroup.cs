namespace TalsaNix
{
    public class FormCampaignGroup : I_Form
    {
    }
}
