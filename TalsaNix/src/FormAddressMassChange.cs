/*
 * Sets one chosen text field of every subscriber on the address screen's current list to one
 * value. When first shown, the form builds the field choices from the columns of the parent
 * FormAddress grid. Each column is matched against a fresh subscriber table to learn its type and
 * length. The form also shows the list name and whether the filter applies. Change passes the list
 * GUID, the parent's filter while filtering is on, the column name and the typed value to
 * SubscriberMassFieldChange, and closes only when that call reports success. The parent must be a
 * FormAddress, since it is cast to that type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// Sets one text field of all subscribers of the address screen's list (with its filter while
    /// the filter is on) to one value: C_DataModulSubscriber.SubscriberMassFieldChange.
    /// </summary>
    public class FormAddressMassChange : I_Form
    {
        private Label labelList = new Label { AutoSize = true };
        private Label labelFilter = new Label { AutoSize = true };
        private ComboBox comboBoxField = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private TextBox textBoxValue = new TextBox();
        private Button buttonChange, buttonCancel;

        public FormAddressMassChange()
        {
            Text = "Mass change of a field";
            BackColor = Color.WhiteSmoke;
            C_DialogLayout.AddLabel(this, "Address list:", 10, 12);
            C_DialogLayout.Add(this, labelList, 150, 15, 0);
            C_DialogLayout.Add(this, labelFilter, 150, 40, 0);
            C_DialogLayout.AddLabel(this, "Field:", 10, 70);
            C_DialogLayout.Add(this, comboBoxField, 150, 70, 300);
            C_DialogLayout.AddLabel(this, "New value:", 10, 102);
            C_DialogLayout.Add(this, textBoxValue, 150, 102, 300);
            buttonChange = C_DialogLayout.Add(this, new Button { Text = "Change", Image = Properties.Resources.OKW20, TextImageRelation = TextImageRelation.ImageBeforeText, FlatStyle = FlatStyle.Flat, Height = 30 }, 150, 140, 100);
            buttonCancel = C_DialogLayout.Add(this, new Button { Text = "Cancel", Image = Properties.Resources.CancelW20, TextImageRelation = TextImageRelation.ImageBeforeText, FlatStyle = FlatStyle.Flat, Height = 30 }, 260, 140, 100);
            CancelButton = buttonCancel;
            buttonChange.Click += buttonChange_Click;
            buttonCancel.Click += delegate { I_FormUtils.CloseForm(this); };
            // The value box takes the MaxLength of the chosen column, but never less than 1.
            comboBoxField.SelectedIndexChanged += delegate { textBoxValue.MaxLength = Math.Max(1, ((KeyValuePair<DataColumn, string>)comboBoxField.SelectedItem).Key.MaxLength); };
            ShowFormFirst_IForm += FormAddressMassChange_ShowFormFirst_IForm;
        }

        private FormAddress Parent_FormAddress
        {
            // A hard cast: opening this form from any other parent throws InvalidCastException on
            // first use.
            get { return (FormAddress)ParentI_Form; }
        }

        /// <summary>
        /// The text fields of the subscriber table that the address grid shows, under the grid's
        /// headers; the e-mail and the keys are not offered.
        /// </summary>
        private void FormAddressMassChange_ShowFormFirst_IForm(I_Form form)
        {
            // A new subscriber table is created only to supply column names, types and lengths; no
            // rows are read.
            DataTable subscriber = C_DataModulSubscriber.CreateSubscriberDataTable(false);
            List<KeyValuePair<DataColumn, string>> fields = new List<KeyValuePair<DataColumn, string>>();
            foreach (DataGridViewColumn column in Parent_FormAddress.dataGridViewSubscriber.Columns)
            {
                // Grid columns with no matching table column come back null and are skipped.
                DataColumn dataColumn = subscriber.Columns[column.DataPropertyName];
                if (dataColumn != null && dataColumn.DataType == typeof(string) && dataColumn.ColumnName != "Subs_Email"
                    && dataColumn.ColumnName != "Subs_GUID" && dataColumn.ColumnName != "Subs_Import_GUID")
                    fields.Add(new KeyValuePair<DataColumn, string>(dataColumn, column.HeaderText));
            }
            // DisplayMember "Value" shows the grid header, while the DataColumn stays in Key for
            // the MaxLength handler and for buttonChange_Click.
            comboBoxField.DisplayMember = "Value";
            comboBoxField.DataSource = fields;
            // The list name is copied from the parent's combo box text, not read from the
            // database.
            labelList.Text = Parent_FormAddress.comboBoxSubscriberList.Text;
            // An empty text hides the filter note when the whole list is changed.
            labelFilter.Text = Parent_FormAddress.Filtered ? "Only the subscribers that the filter shows" : "";
            I_FormUtils.SetColorLineOnControl(this, null);
        }

        private void buttonChange_Click(object sender, EventArgs e)
        {
            // The Key holds the DataColumn; only its name goes to the database call.
            DataColumn field = ((KeyValuePair<DataColumn, string>)comboBoxField.SelectedItem).Key;
            // The parent's filter is passed only while the parent shows filtered rows; otherwise
            // null goes in its place.
            if (!C_DataModulSubscriber.SubscriberMassFieldChange(Parent_FormAddress.selectedSubscriberListGuid,
                    Parent_FormAddress.Filtered ? Parent_FormAddress.Filter : null, field.ColumnName, textBoxValue.Text))
            {
                // On failure the form stays open with the field and value kept, so the change can
                // be tried again.
                I_MessageBox.Show("The change could not be saved.", Properties.Resources.ErrorDialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            I_FormUtils.CloseForm(this);
        }
    }
}
