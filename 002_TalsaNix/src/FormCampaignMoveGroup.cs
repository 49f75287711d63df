namespace TalsaNix
{
    public class FormCampaignMoveGroup : I_Form
    {
    }
}
