/*
 * Edits one command-word row held by a parent FormSetting form and closes with OK or Cancel. On
 * first show, Binding takes the parent's word and subscriber-list binding sources and its command
 * dictionary, binds the combo boxes and the format box to the current word row, and picks the word
 * type. After that, each change to the type or to either text box rebuilds the stored format and
 * example through ShowWordFormat, and each command change rebuilds the list choices. Closing
 * commits or cancels the pending edit on the parent's word binding source.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using UsLibMetro;

namespace TalsaNix
{
    public partial class FormCommandWordsEdit : I_Form
    {
        DataTable _tabWord;
        BindingSource _bindingSourceWord;
        BindingSource _bindingSourceSubscriberList;
        DataRowView _selectedWordRowView;
        /// <summary>
        /// Display text (Key) to command code (Value), for example "S", taken from the parent in
        /// Binding.
        /// </summary>
        Dictionary<string, string> _commands;

        public FormCommandWordsEdit()
        {
            this.InitializeComponent();
            I_FormUtils.SetColorLineOnControl(this, panelWordSettings);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            I_FormUtils.CloseForm(this);
        }

        private void FormCommandWordsEdit_Resize(object sender, EventArgs e)
        {
            I_FormUtils.PanelHorizontalCenter(this, panelWordSettings);
        }

        private void comboBoxWordType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 hides the list selector; any other index, including -1, shows it.
            if (comboBoxWordType.SelectedIndex == 1)
            {
                labelAddresslistCaption.Visible = false;
                comboBoxSubscriberList.Visible = false;
            }
            else
            {
                labelAddresslistCaption.Visible = true;
                comboBoxSubscriberList.Visible = true;
            }

            ShowWordFormat();
        }

        /// <summary>
        /// Index 1 builds begin + "[[ID]]" + end: with begin "Unsub" and an empty end, the text
        /// boxes become "Unsub(" and ")" and the format becomes "Unsub([[ID]])". The example fills
        /// [[ID]] with a new 32-digit GUID in "N" form.
        /// </summary>
        private void ShowWordFormat()
        {
            if (comboBoxWordType.SelectedIndex == 1)
            {
                if (!textBoxWordBegin.Text.EndsWith("("))
                {
                    // This assignment raises TextChanged and runs this method once more. The check
                    // then holds, so the nesting stops there.
                    textBoxWordBegin.Text = textBoxWordBegin.Text + "(";
                }

                if (string.IsNullOrEmpty(textBoxWordEnd.Text))
                {
                    textBoxWordEnd.Text = textBoxWordEnd.Text + ")";
                }

                labelWordBegin.Text = Properties.Resources.WordBeginCaption;
                // textBoxWordFormat is bound to Word_SubjectFormat with OnPropertyChanged, so this
                // write also updates the word row.
                textBoxWordFormat.Text = String.Format("{0}[[ID]]{1}", textBoxWordBegin.Text, textBoxWordEnd.Text);

                Guid guid = Guid.NewGuid();
                labelExample.Text = String.Format(Properties.Resources.WordUnsubscribeExampleGuid, textBoxWordFormat.Text.Replace("[[ID]]", guid.ToString("N")), guid.ToString("N"));
                panelWordEnd.Visible = true;
            }
            else
            {
                if (textBoxWordBegin.Text.EndsWith("("))
                {
                    textBoxWordBegin.Text = textBoxWordBegin.Text.Substring(0, textBoxWordBegin.Text.Length - 1);
                }

                labelWordBegin.Text = Properties.Resources.WordCaption;
                // In this branch the format is only the begin text; the end text is not used.
                textBoxWordFormat.Text = String.Format("{0}", textBoxWordBegin.Text, textBoxWordEnd.Text);

                labelExample.Text = String.Format(Properties.Resources.WordUnsubscribeExampleWord, textBoxWordFormat.Text);
                panelWordEnd.Visible = false;
            }
        }

        private void textBoxWordBegin_TextChanged(object sender, EventArgs e)
        {
            ShowWordFormat();
        }

        private void FormCommandWordsEdit_ShowFormFirst_IForm(I_Form form)
        {
            Binding();
        }

        private void Binding()
        {
            // ParentI_Form must be a FormSetting, or these casts give null and the member accesses
            // throw.
            _bindingSourceSubscriberList = (ParentI_Form as FormSetting).BindingSourceSubscriberList;
            _bindingSourceWord = (ParentI_Form as FormSetting).BindingSourceWord;
            _commands = (ParentI_Form as FormSetting).Commands;

            // The list is bound before the SelectedValue binding below, so the stored list GUID
            // can match an item.
            BindSubscriberList(null);

            BindingSource bsWordCommand = new BindingSource(_commands, null);
            comboBoxWordCommand.DataSource = bsWordCommand;
            comboBoxWordCommand.DisplayMember = "Key";
            comboBoxWordCommand.ValueMember = "Value";
            comboBoxWordCommand.DataBindings.Add("SelectedValue", _bindingSourceWord, "Word_Command", false, DataSourceUpdateMode.OnPropertyChanged);

            comboBoxSubscriberList.DataBindings.Add("SelectedValue", _bindingSourceWord, "Word_SubscriberListGuid", false, DataSourceUpdateMode.OnPropertyChanged);
            textBoxWordFormat.DataBindings.Add("Text", _bindingSourceWord, "Word_SubjectFormat", false, DataSourceUpdateMode.OnPropertyChanged);

            // A stored format with the list ID marker is the bracketed type.
            comboBoxWordType.SelectedIndex = ((DataRowView)_bindingSourceWord.Current)["Word_SubjectFormat"].ToString().IndexOf("[[ID]]", StringComparison.OrdinalIgnoreCase) >= 0 ? 1 : 0;

            // If the row's Word_Command matches no dictionary value, the first command is chosen.
            if (comboBoxWordCommand.SelectedIndex < 0)
                comboBoxWordCommand.SelectedIndex = 0;

            // These are set last. Each assignment runs ShowWordFormat and overwrites the bound
            // Word_SubjectFormat.
            this.textBoxWordBegin.Text = (ParentI_Form as FormSetting).TextWordBegin;
            this.textBoxWordEnd.Text = (ParentI_Form as FormSetting).TextWordEnd;
        }

        private void BindSubscriberList(string value)
        {
            // The list comes from a copy of the view's whole table, so rows removed here leave the
            // parent's data unchanged. The view's filter and sort are not carried over.
            DataView dataView = _bindingSourceSubscriberList.List as DataView;

            DataTable dataTable = dataView.Table.Copy();
            BindingSource bsSubscriberList = new BindingSource(dataTable, null);

            if (!string.IsNullOrEmpty(value))
            {
                if (value == "S")
                {
                    // For command "S", the row that Find locates for a null SubsL_Guid key, if one
                    // exists, is taken out of the copy.
                    int pos = bsSubscriberList.Find("SubsL_Guid", null);
                    if (pos >= 0)
                    {
                        bsSubscriberList.RemoveAt(pos);
                    }
                }
            }

            comboBoxSubscriberList.DataSource = bsSubscriberList;
            comboBoxSubscriberList.DisplayMember = "SubsL_Name";
            comboBoxSubscriberList.ValueMember = "SubsL_Guid";
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            I_FormUtils.CloseForm(this);
        }

        private void FormCommandWordsEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // OK commits the field values the bindings pushed into the row; any other result
            // discards them.
            if (this.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                this._bindingSourceWord.EndEdit();

                this._bindingSourceWord.EndEdit();
            }
            else
            {
                this._bindingSourceWord.CancelEdit();

                this._bindingSourceWord.CancelEdit();
            }
        }

        private void comboBoxWordCommand_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns when nothing is selected.
            if (comboBoxWordCommand.SelectedItem == null)
                return;

            // The items are dictionary entries because the DataSource is a BindingSource over
            // _commands.
            KeyValuePair<string, string> item = (KeyValuePair<string, string>)comboBoxWordCommand.SelectedItem;

            BindSubscriberList(item.Value);

            switch (item.Value)
            {
                case "S":
                    labelAddresslistCaption.Text = Properties.Resources.WordSubscribeTo;
                    // The begin word is swapped only if it equals the opposite command word,
                    // ignoring case. Text the user typed is left as it is.
                    if (textBoxWordBegin.Text.ToLower() == Properties.Resources.WordCommandUnsubscribe.ToLower())
                        textBoxWordBegin.Text = Properties.Resources.WordCommandSubscribe;
                    break;
                default:
                    labelAddresslistCaption.Text = Properties.Resources.WordUnsubscribeFrom;
                    if (textBoxWordBegin.Text.ToLower() == Properties.Resources.WordCommandSubscribe.ToLower())
                        textBoxWordBegin.Text = Properties.Resources.WordCommandUnsubscribe;
                    break;
            }
        }
    }
}
