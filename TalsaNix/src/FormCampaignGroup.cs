/*
 * Manages the list of campaign groups bound to FormMain.bindingSourceCampaignGroup. The toolbar
 * buttons and the grid's insert, edit and delete events all lead to the same three methods. New
 * and Rename open FormCampaignGroupEdit as a child form, which saves the row or rejects it. The
 * group table is refilled from the database at first show, after each child form returns, and
 * after a delete.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// The campaign groups (Table_CampaignGroup) on FormMain.bindingSourceCampaignGroup: new, rename,
    /// delete. Opened from FormCampaign, which refills its group choice on return.
    /// </summary>
    public class FormCampaignGroup : I_Form
    {
        public I_DataGridView dataGridViewCampaignGroup = new I_DataGridView();

        public FormCampaignGroup()
        {
            Text = "Campaign groups";
            BackColor = Color.WhiteSmoke;
            AddButton("New", Properties.Resources.NewDocumentW20, 10, delegate { Insert(); });
            AddButton("Rename", Properties.Resources.PencilW20, 115, delegate { Edit(); });
            AddButton("Delete", Properties.Resources.TrashW20, 220, delegate { Delete(); });
            Button buttonClose = AddButton("Close", Properties.Resources.CancelW20, 325, delegate { I_FormUtils.CloseForm(this); });
            CancelButton = buttonClose;

            dataGridViewCampaignGroup.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "CampG_Name", HeaderText = "Campaign group", Width = 600 });
            dataGridViewCampaignGroup.ReadOnly = true;
            dataGridViewCampaignGroup.AllowUserToAddRows = false;
            dataGridViewCampaignGroup.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewCampaignGroup.BackgroundColor = Color.White;
            dataGridViewCampaignGroup.DataSource = Program.FormMain.bindingSourceCampaignGroup;
            C_DialogLayout.Add(this, dataGridViewCampaignGroup, 10, 52, 680).Height = 398;
            dataGridViewCampaignGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewCampaignGroup.OnInsert += Insert;
            dataGridViewCampaignGroup.OnEdit += Edit;
            dataGridViewCampaignGroup.OnDelete += Delete;
            ShowFormFirst_IForm += delegate { LoadData(); };
            // Refilling after the edit form returns makes the grid show the stored data rather
            // than the local row.
            ReturnFromChildForm += delegate { LoadData(); };
            I_FormUtils.SetColorLineOnControl(this, null);
        }

        /// <summary>
        /// Places every toolbar button at top 12 with width 100; the callers space them 105 pixels
        /// apart.
        /// </summary>
        private Button AddButton(string text, Image image, int left, EventHandler click)
        {
            return C_DialogLayout.AddToolButton(this, text, image, left, 12, 100, click);
        }

        private void LoadData()
        {
            try
            {
                Program.FormMain.DataModulCampaign.FillCampaignGroup(Program.DataModul.DbConnection, Program.FormMain.c_DataSetCampaignGroup);
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }

        private void Insert()
        {
            // AddNew makes the new row Current before the edit form opens. The edit form binds to
            // that row and sees it as Added, which tells it to INSERT.
            Program.FormMain.bindingSourceCampaignGroup.AddNew();
            I_FormUtils.ShowForm(formTypeIndex.CampaignGroupEdit, formOpenState.Insert, this);
        }

        private void Edit()
        {
            // With no current row, for example an empty list, Rename behaves like New.
            if (Program.FormMain.bindingSourceCampaignGroup.Current == null)
                Insert();
            else
                I_FormUtils.ShowForm(formTypeIndex.CampaignGroupEdit, formOpenState.Edit, this);
        }

        /// <summary>The group goes; its campaigns count as unassigned from then on.</summary>
        private void Delete()
        {
            try
            {
                DataRowView row = Program.FormMain.bindingSourceCampaignGroup.Current as DataRowView;
                // Nothing happens without a selected row or when the user declines the
                // confirmation.
                if (row != null && I_Functions.DeleteRecordConfirmation())
                {
                    // The delete goes only to the database by CampG_GUID; the grid loses the row
                    // through the following reload, not through a local removal.
                    C_DataModulSql.Execute(Program.DataModul.DbConnection, null, "DELETE FROM Table_CampaignGroup WHERE CampG_GUID = @Guid", "@Guid", row["CampG_GUID"]);
                    LoadData();
                }
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }
    }
}
