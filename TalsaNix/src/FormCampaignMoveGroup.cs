/*
 * Lets the user choose a campaign group, or none, for one campaign and writes the choice to
 * Table_Campaign. At first show the groups are reloaded from the database into a list of name and
 * ID pairs for the combo box. Move reads the campaign's GUID from the parent FormCampaign and
 * updates Camp_GroupId.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// Moves the campaign FormCampaign chose (CurrentRowGUID) to another campaign group or to none.
    /// </summary>
    public class FormCampaignMoveGroup : I_Form
    {
        private ComboBox comboBoxCampaignGroup = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };

        public FormCampaignMoveGroup()
        {
            Text = "Move the campaign to a group";
            BackColor = Color.WhiteSmoke;
            C_DialogLayout.AddLabel(this, "Campaign group:", 10, 42);
            C_DialogLayout.Add(this, comboBoxCampaignGroup, 200, 42, 400);
            Button buttonMove = C_DialogLayout.Add(this, new Button { Text = "Move", Image = Properties.Resources.OKW20, TextImageRelation = TextImageRelation.ImageBeforeText, FlatStyle = FlatStyle.Flat, Height = 30 }, 200, 80, 100);
            Button buttonCancel = C_DialogLayout.Add(this, new Button { Text = "Cancel", Image = Properties.Resources.CancelW20, TextImageRelation = TextImageRelation.ImageBeforeText, FlatStyle = FlatStyle.Flat, Height = 30 }, 310, 80, 100);
            AcceptButton = buttonMove;
            CancelButton = buttonCancel;
            buttonMove.Click += buttonMove_Click;
            buttonCancel.Click += delegate { I_FormUtils.CloseForm(this); };
            // The choice list is built at first show, so groups added since the form was made are
            // included.
            ShowFormFirst_IForm += delegate { I_FormUtils.SetColorLineOnControl(this, null); BindCampaignGroup(); };
        }

        /// <summary>"No group" (-1, as a new campaign without a group gets) and the groups.</summary>
        private void BindCampaignGroup()
        {
            try
            {
                Program.FormMain.DataModulCampaign.FillCampaignGroup(Program.DataModul.DbConnection, Program.FormMain.c_DataSetCampaignGroup);
                List<KeyValuePair<string, int>> groups = new List<KeyValuePair<string, int>>();
                // The "no group" entry comes first, so it is what the combo box selects after
                // binding.
                groups.Add(new KeyValuePair<string, int>(Properties.Resources.AllUnassignedCampaigns, -1));
                foreach (DataRow row in Program.FormMain.c_DataSetCampaignGroup.Tables["Table_CampaignGroup"].Rows)
                    groups.Add(new KeyValuePair<string, int>(row["CampG_Name"].ToString(), Convert.ToInt32(row["CampG_ID"])));
                // Each entry is a KeyValuePair: Key is the shown name and Value the group ID
                // stored in Camp_GroupId.
                comboBoxCampaignGroup.DataSource = groups;
                comboBoxCampaignGroup.DisplayMember = "Key";
                comboBoxCampaignGroup.ValueMember = "Value";
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }

        private void buttonMove_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a FormCampaign parent or a selected entry no update runs, but the form
                // still closes.
                FormCampaign formCampaign = ParentI_Form as FormCampaign;
                if (formCampaign != null && comboBoxCampaignGroup.SelectedItem != null)
                    C_DataModulSql.Execute(Program.DataModul.DbConnection, null, "UPDATE Table_Campaign SET Camp_GroupId = @Group WHERE Camp_GUID = @Guid",
                        "@Group", ((KeyValuePair<string, int>)comboBoxCampaignGroup.SelectedItem).Value, "@Guid", formCampaign.CurrentRowGUID.ToString("N"));
                I_FormUtils.CloseForm(this);
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }
    }
}
