/*
 * Shows a two-tab dialog for building merge tags. On the fields tab, the user picks an entry from
 * the sorted dictionary passed to the constructor, edits its format string and example value, and
 * sees the tag and a formatted preview. On the scripts tab, the user edits, checks, adds and
 * deletes embedded C# scripts held in Program.FormMain's shared binding source. The selected
 * C_FieldData is the shared state on the fields side: list selection sets it, the format and
 * example boxes write into it, and ShowSelectedData redraws from it. Script edits reach the
 * binding source through data bindings and are persisted by SaveEmbeddedScripts through FormMain
 * and Options.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using System.CodeDom.Compiler;
using EasyEmailClient;
using TalsaNix.Properties;

namespace TalsaNix
{
    /// <summary>
    /// show help form with list of fields
    /// </summary>
    public class FormCampaignInsertField : Form
    {
        /// <summary>
        /// row of list box in FormCampaignInsertField
        /// </summary>
        public class C_FieldData
        {
            /// <summary>
            /// Composite format applied to the example value. The exact value "{0}" means the plain
            /// tag, and null is accepted as given.
            /// </summary>
            private string _format;
            private string _fieldName;
            private object _exampleValue;
            private Type _dataType;

            /// <summary>
            /// C_FieldData
            /// </summary>
            /// <param name="format">point formatting rules</param>
            /// <param name="value">name of field</param>
            /// <param name="dataType">data type of field</param>
            /// <param name="exampleValue">value of field which was the last recipient</param>
            public C_FieldData(string format, 
                                string value, 
                                Type dataType,
                                object exampleValue)
            {
                // Values are stored as given without checks. Because C_FieldData is a class, the
                // form edits the same objects that sit in the caller's dictionary.
                _format = format;
                _fieldName = value;
                _exampleValue = exampleValue;
                _dataType = dataType;
            }

            /// <summary>
            /// Read-only after construction. textBoxExampleValue_TextChanged uses it to find the
            /// TypeConverter that parses typed example text.
            /// </summary>
            public Type DataType
            {
                get { return _dataType; }
            }

            /// <summary>
            /// get or set of point from point rules
            /// </summary>
            public string Format
            {
                // Rewritten on every keystroke in textBoxFormat through textBoxFormat_TextChanged.
                get { return _format; }
                set { _format = value; }
            }
            /// <summary>
            /// only get field name
            /// </summary>
            public string FieldName
            {
                get { return _fieldName; }
            }

            /// <summary>
            /// get text for send script
            /// </summary>
            public string ScriptText
            {
                // Rebuilt from the current Format on each read, so it reflects edits without
                // caching.
                get 
                {
                    // Default result, for example "[[Price]]" for field "Price".
                    string tmpScriptText = string.Format("[[{0}]]", _fieldName);
                    try
                    {
                        // A format of exactly "{0}" yields the bare tag [[Name]]. Any other value
                        // is embedded between asterisks: field "Price" with format "{0:C}" gives
                        // "[[Price Format=*{0:C}*]]". A null format gives "[[Price Format=**]]".
                        if (_format != "{0}")
                        {
                            tmpScriptText = string.Format("[[{0} Format=*{1}*]]", _fieldName, _format);
                        }
                    }
                    catch (Exception ex)
                    {
                        // On error, the message is shown and the bare tag built above is returned.
                        C_Exception.ShowException(ex);
                    }

                    return tmpScriptText;
                }
            }
            /// <summary>
            /// value of field in last recipient
            /// </summary>
            public object ExampleValue
            {
                // Either the object the caller supplied or the result of the type converter.
                // ShowSelectedData displays it with ToString.
                get { return _exampleValue; }
                set { _exampleValue = value; }
            }
        }

        /// <summary>
        /// Null until a list item is selected. Every handler that uses it checks for null first.
        /// </summary>
        C_FieldData _selectedFieldData;
        /// <summary>
        /// if true return text of EmbaddedScript
        /// </summary>
        public bool resultIsEmbaddedScript = false;

        #region ComponentDesigner

        /// <summary>
        /// Holds toolTip1, tabControlFieldScript and errorProvider1 so that Dispose releases them
        /// together.
        /// </summary>
        private IContainer components;

        private Button buttonInsert;
        private Button buttonCancel;
        private ToolTip toolTip1;
        private LinkLabel linkLabelFormatHelp;
        public ListBox listBoxDataField;
        private TextBox textBoxFormat;
        private Label labelDataField;
        private Label labelFormat;
        private Label label1;
        private Label label3;
        private TextBox textBoxScripText;
        private Label label4;
        private TextBox textBoxExampleValue;
        private C_TabControl tabControlFieldScript;
        private TabPage tabPageFields;
        private TabPage tabPageScripts;
        private TextBox labelPreview;
        private GroupBox groupBoxSourceCode;
        private TextBox textBoxEmbeddedScriptCode;
        private Label labelScriptCode;
        private Label labelScriptName;

        private Label labelChooseAScript;

        private ComboBox comboBoxCSScriptName;
        private Button buttonNew;
        private Button buttonDelete;

        private Button buttonSaveScript;
        private Button buttonTest;

        private Label labelScriptTag;
        /// <summary>
        /// Bound to Set_Name of the current script row. Its TextChanged keeps
        /// textBoxEmbeddedScripTag in step.
        /// </summary>
        public TextBox textBoxScriptName;
        public TextBox textBoxEmbeddedScripTag;
        /// <summary>
        /// Marks textBoxScriptName with "empty name" when a save is refused. It is cleared at the
        /// start of Insert, after Delete and after the example check.
        /// </summary>
        private ErrorProvider errorProvider1;
        private LinkLabel linkLabel1;






        #endregion

        /// <summary>
        /// prepare and fiils main varibles
        /// </summary>
        /// <param name="fieldsList">list of field names and types</param>
        public FormCampaignInsertField(SortedDictionary<string, C_FieldData> fieldsList)
        {
            // Must run first, because every control touched below is created here.
            InitializeComponent();

            I_FormUtils.SetColorLineOnControl(this, null);

            try
            {
                // The list shows field names in key order. Binding errors are swallowed, leaving
                // the list empty.
                listBoxDataField.DataSource = new BindingSource(fieldsList, null);
                // "Value" and "Key" are the property names of the KeyValuePair items that the
                // BindingSource produces from the dictionary.
                listBoxDataField.ValueMember = "Value";
                listBoxDataField.DisplayMember = "Key";
            }
            catch
            {
            }

            I_FormUtils.SetColorLineOnControl(this, tabPageScripts);
            I_FormUtils.SetColorLineOnControl(this, groupBoxSourceCode);

            #region DataBindScript
            try
            {
                // The binding source must be filled before the combo and both text boxes are bound
                // to it. The text boxes follow the combo's current row and push every keystroke
                // into it (OnPropertyChanged).
                Program.FormMain.DataBindEmbeddedScript();
                comboBoxCSScriptName.DataSource = Program.FormMain.bindingSourceEmbeddedScript;
                comboBoxCSScriptName.DisplayMember = "Set_Name";                
                textBoxScriptName.DataBindings.Add("Text", Program.FormMain.bindingSourceEmbeddedScript, "Set_Name", false, DataSourceUpdateMode.OnPropertyChanged);
                textBoxEmbeddedScriptCode.DataBindings.Add("Text", Program.FormMain.bindingSourceEmbeddedScript, "Set_Value", false, DataSourceUpdateMode.OnPropertyChanged);
                // Runs after binding because it reads the binding source's list.
                CheckEmbeddedScriptExamples();
            }
            catch (Exception ex)
            {
                // On failure, the scripts tab stays unbound, but the dialog still opens with the
                // fields tab working.
                C_Exception.ShowException(ex);
            }
            #endregion

        }


        private void linkLabelFormatHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the format-string help page with the shell's default handler.
            Process.Start(@"http://msdn.microsoft.com/en-us/library/txafckwd.aspx");
        }
        
        private void listBoxDataField_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items come from a BindingSource over the SortedDictionary, so each item is a
            // KeyValuePair. Changing the dictionary's value type breaks this cast.
            _selectedFieldData = ((KeyValuePair<string, C_FieldData>)listBoxDataField.SelectedItem).Value;
            // Redraws all four boxes for the newly chosen field.
            ShowSelectedData();
        }

        /// <summary>
        /// Does nothing while no field is selected, so the boxes keep whatever text they had.
        /// </summary>
        private void ShowSelectedData()
        {
            if(_selectedFieldData!=null)
            {
                // On a selection change, this write raises textBoxFormat_TextChanged, which stores
                // the same format and redraws once more in a nested call.
                textBoxFormat.Text = _selectedFieldData.Format;

                if( _selectedFieldData.ExampleValue != null)
                {
                    // Writing this box raises textBoxExampleValue_TextChanged, which parses the
                    // text back through the converter. The stored example can therefore become its
                    // round-tripped value, such as a number re-read from its own ToString.
                    textBoxExampleValue.Text = _selectedFieldData.ExampleValue.ToString();
                }
                else
                {
                    textBoxExampleValue.Text = "";
                }

                // Recomputed here so the tag shows the format just typed.
                textBoxScripText.Text = _selectedFieldData.ScriptText;

                if (_selectedFieldData.ExampleValue != null)
                {
                    try
                    {
                        // The format is typed freely by the user, so string.Format can throw
                        // FormatException (for example, "{1}" with a single argument). The preview
                        // is then blanked instead of failing. In an en-US culture, "{0:N2}" with
                        // 1234.5 shows "1,234.50".
                        labelPreview.Text = string.Format(_selectedFieldData.Format, _selectedFieldData.ExampleValue);
                    }
                    catch
                    {
                        labelPreview.Text = "";
                    }
                }
                else
                {
                    // Without an example value there is nothing to format, so the preview is
                    // blank.
                    labelPreview.Text = "";
                }
            }

        }


        /// <summary>
        /// Only the selected field's format changes. Other fields keep their own, and the edit
        /// stays when the user selects another field and comes back.
        /// </summary>
        private void textBoxFormat_TextChanged(object sender, EventArgs e)
        {
            if (_selectedFieldData != null)
            {
                // ShowSelectedData writes this same text back to textBoxFormat, so TextChanged
                // does not fire again.
                _selectedFieldData.Format = textBoxFormat.Text;
                ShowSelectedData();
            }
        }

        private void buttonInsert_Click(object sender, EventArgs e)
        {
            // Removes an earlier "empty name" icon before the tab check decides whether to save.
            errorProvider1.Clear();

            // The dialog closes with OK regardless, because buttonInsert's DialogResult is OK,
            // even when SaveEmbeddedScripts rejects the name. The caller reads
            // resultIsEmbaddedScript and the public text boxes.
            if (tabControlFieldScript.SelectedTab == tabPageScripts)
            {
                SaveEmbeddedScripts();
            }
        }

        private void textBoxExampleValue_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (_selectedFieldData != null)
                {
                    // A null DataType makes GetConverter throw, and the catch below swallows that
                    // too.
                    TypeConverter cnv = TypeDescriptor.GetConverter(_selectedFieldData.DataType);
                    // Text the field's type cannot convert (e.g. "abc" for Int32) throws and is
                    // swallowed, keeping the previous example value and preview. A successful
                    // conversion rewrites the box with the value's ToString, so "01" for Int32
                    // becomes "1".
                    _selectedFieldData.ExampleValue = cnv.ConvertFromString(textBoxExampleValue.Text);

                    // Rewriting the box re-enters this handler once. The second pass converts the
                    // same text and stops, because the text no longer changes.
                    ShowSelectedData();
                }
            }
            catch
            {
                
            }

        }

        /// <summary>
        /// Checks the text in the code box, not the saved row, and saves nothing.
        /// </summary>
        private void buttonTest_Click(object sender, EventArgs e)
        {
            // The message names the script through its format placeholder. The check stops before
            // compiling empty code.
            if (string.IsNullOrEmpty(textBoxEmbeddedScriptCode.Text))
            {
                I_MessageBox.Show(string.Format(Resources.EmbScriptWithoutSC, textBoxScriptName.Text),
                    Resources.ErrorDialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            // HasErrors ignores warnings, so code that compiles with warnings only is reported as
            // correct.
            CompilerErrorCollection compilerErrors = I_EmbeddedScripts.VerifySntaxOfSourceCode(textBoxEmbeddedScriptCode.Text);

            if (compilerErrors.HasErrors)
            {
                // Compiler errors are listed in a separate form. Otherwise a success message is
                // shown.
                FormCompilerErrorList formCompilerErrorList = new FormCompilerErrorList();

                formCompilerErrorList.ShowCompillerErrors(compilerErrors);
            }
            else
            {
                I_MessageBox.Show(Resources.EmbeddedScriptSourceSodeIsCorrect, Resources.Information,
                                  MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }


        /// <summary>
        /// The new row becomes current, so the name and code boxes switch to it. Nothing is written
        /// to storage until SaveEmbeddedScripts passes its name check.
        /// </summary>
        private void buttonNew_Click(object sender, EventArgs e)
        {
            Program.FormMain.bindingSourceEmbeddedScript.AddNew();

            // actualization comboBoxName 
            Program.FormMain.bindingSourceEmbeddedScript.EndEdit();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // With an empty script list, Current is null and the click does nothing.
            if (Program.FormMain.bindingSourceEmbeddedScript.Current != null)
            {
                // A script still used by a campaign gets a warning naming it. Otherwise a plain
                // confirmation is shown.
                if (C_DataModulEmbeddedScript.CheckAnyCapmaignContainsScript(textBoxScriptName.Text))
                {
                    //delet script;
                    if (MessageBox.Show(string.Format(Resources.EmbScriptDelete, textBoxScriptName.Text),
                            Resources.DeleteScript,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Warning)
                        == DialogResult.No)
                    {
                        return;
                    }
                }
                else
                {
                    //delet script;
                    if (MessageBox.Show(Resources.DeleteScript,
                            Resources.ConfirmationTitle,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Warning)
                        == DialogResult.No)
                    {
                        return;
                    }
                }
                                
                // After RemoveCurrent, textBoxScriptName shows the next current row. When none is
                // left, its text can be empty and SaveEmbeddedScripts sets the "empty name" error,
                // which is cleared below.
                Program.FormMain.bindingSourceEmbeddedScript.RemoveCurrent();
                SaveEmbeddedScripts();
                // Options are saved here even when SaveEmbeddedScripts returned early on an empty
                // name, so the removal is stored either way.
                Program.Options.SaveOptions();

                errorProvider1.Clear();
            }
        }


        private void buttonSaveScript_Click(object sender, EventArgs e)
        {
            SaveEmbeddedScripts();

        }

        /// <summary>
        /// Validates only the name of the current row, then stores the whole script set through
        /// FormMain and Options. Errors are shown, not thrown, so callers continue after a failed
        /// save.
        /// </summary>
        private void SaveEmbeddedScripts()
        {
            // Script names carry the prefix "cs:", so the prefix alone counts as empty.
            if (string.IsNullOrEmpty(textBoxScriptName.Text)
                || textBoxScriptName.Text == "cs:")
            {
                // Returns without saving. The icon stays until one of the Clear calls runs.
                errorProvider1.SetError(textBoxScriptName, "empty name");
                return;
            }

            try
            {
                Program.FormMain.SaveEmbeddedScript();
                Program.Options.SaveOptions();
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }

        }

        /// <summary>
        /// The button's DialogResult is Cancel, so the dialog closes after this handler.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Only the pending edit on the current row is undone. Rows already committed by
            // EndEdit stay.
            Program.FormMain.bindingSourceEmbeddedScript.CancelEdit();
        }

        private void textBoxScriptName_TextChanged(object sender, EventArgs e)
        {
            // For example, "cs:Example1" gives "[[cs:Example1]]". This also runs when the binding
            // moves to another row.
            textBoxEmbeddedScripTag.Text = "[[" + textBoxScriptName.Text + "]]";
        }

        /// <summary>
        /// Runs after focus leaves the name box, so a corrected name replaces the typed one only
        /// then.
        /// </summary>
        private void textBoxScriptName_Validated(object sender, EventArgs e)
        {
            if(!I_EmbeddedScripts.IsScriptNameCorrect(textBoxScriptName.Text))
            {
                // The corrected text goes back into the bound row through the OnPropertyChanged
                // binding.
                textBoxScriptName.Text = I_EmbeddedScripts.ScriptNameCorrecting(textBoxScriptName.Text);
            }
        }

        /// <summary>
        /// This handler is the only place resultIsEmbaddedScript changes. It starts false because
        /// SelectedIndex is 0 and the fields tab opens first.
        /// </summary>
        private void tabControlFieldScript_SelectedIndexChanged(object sender, EventArgs e)
        {
            // On the scripts tab, Enter must not press Insert and close the dialog, so
            // AcceptButton is removed there and restored on the fields tab.
            resultIsEmbaddedScript = tabControlFieldScript.SelectedTab == tabPageScripts;

            if (resultIsEmbaddedScript)
            {
                AcceptButton = null;
            }
            else
            {
                AcceptButton = buttonInsert;
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The help address comes from the resources, not from code.
            Process.Start(Resources.URL_TalsaNixHelpEScripts);
        }

        /// <summary>
        /// Makes sure the three example scripts exist. Any that were added are saved once at the
        /// end instead of once per script.
        /// </summary>
        private void CheckEmbeddedScriptExamples()
        {
            bool saveNeed = false;
            // Missing examples are recreated by exact name on every opening of the dialog, so
            // deleting "cs:Example1" lasts only until the dialog is shown again. The binding
            // source's List must be a DataView, otherwise the loop below throws into the
            // constructor's catch.
            string scriptName;
            DataView dv = Program.FormMain.bindingSourceEmbeddedScript.List as DataView;

            scriptName = "cs:Example1";
            if (EmbaddedScriptNotExist(dv, scriptName))
            {
                AddExampleEmbeddedScript(dv, scriptName, Resources.EmbeddedScriptExample1);
                saveNeed = true;
                
                // Also commits any pending edit on the binding source's current row, so the combo
                // list shows the added row.
                Program.FormMain.bindingSourceEmbeddedScript.EndEdit();
            }

            scriptName = "cs:Example2";
            if (EmbaddedScriptNotExist(dv, scriptName))
            {
                AddExampleEmbeddedScript(dv, scriptName, Resources.EmbeddedScriptExample2);
                saveNeed = true;
                
                Program.FormMain.bindingSourceEmbeddedScript.EndEdit();
            }

            scriptName = "cs:Example3";
            if (EmbaddedScriptNotExist(dv, scriptName))
            {
                AddExampleEmbeddedScript(dv, scriptName, Resources.EmbeddedScriptExample3);
                saveNeed = true;
                
                Program.FormMain.bindingSourceEmbeddedScript.EndEdit();
            }


            if(saveNeed)
            {
                // The save is gated on the name of the current row in textBoxScriptName, not on
                // the added examples. An empty current name leaves the examples unsaved and sets
                // an error that is cleared below.
                SaveEmbeddedScripts();
            }

            // Clears the "empty name" icon so the dialog opens without an error mark, whatever the
            // save check did.
            errorProvider1.Clear();

        }
        /// <summary>
        /// Linear scan over every row of the view. An empty view returns true for any name.
        /// </summary>
        private bool EmbaddedScriptNotExist(DataView dv,string scriptName)
        {
            bool result = true;

            foreach (DataRowView rowV in dv)
            {
                // The comparison is exact and case-sensitive.
                if (rowV["Set_Name"].ToString() == scriptName)
                {
                    result = false;
                    break;
                }

            }

            return result;
        }
        private void AddExampleEmbeddedScript(DataView dv, string scriptName, string scriptCourceCode)
        {
            // The new row belongs to the view's table and has no values until the columns below
            // are filled.
            DataRowView newRow = dv.AddNew();

            // The "N" format gives 32 hex digits without hyphens.
            newRow["Set_GUID"] = Guid.NewGuid().ToString("N");
            // Puts the row into the embedded-script group that C_DataModulEmbeddedScript defines.
            newRow["Set_GroupName"] = C_DataModulEmbeddedScript.GroupName;
            newRow["Set_Name"] = scriptName;
            newRow["Set_Value"] = scriptCourceCode;

            Type t = typeof(String);
            // Stores "System.String".
            newRow["Set_DataType"] = t.ToString();

            // Commits the row to the underlying table so later lookups by name find it.
            newRow.EndEdit();

        }

        #region Component Designer generated code

        /// <summary>
        /// Disposes the container holding the tooltip, tab control and error provider before the
        /// form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout from localized resources through ApplyResources and wires every event
        /// handler used above. DialogResult OK and Cancel on the two buttons close the dialog on
        /// click, and AcceptButton and CancelButton map Enter and Esc to them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCampaignInsertField));
            this.buttonInsert = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.listBoxDataField = new System.Windows.Forms.ListBox();
            this.tabControlFieldScript = new EasyEmailClient.C_TabControl(this.components);
            this.tabPageFields = new System.Windows.Forms.TabPage();
            this.labelPreview = new System.Windows.Forms.TextBox();
            this.textBoxExampleValue = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.linkLabelFormatHelp = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.labelFormat = new System.Windows.Forms.Label();
            this.textBoxFormat = new System.Windows.Forms.TextBox();
            this.textBoxScripText = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.labelDataField = new System.Windows.Forms.Label();
            this.tabPageScripts = new System.Windows.Forms.TabPage();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonNew = new System.Windows.Forms.Button();
            this.groupBoxSourceCode = new System.Windows.Forms.GroupBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.buttonSaveScript = new System.Windows.Forms.Button();
            this.buttonTest = new System.Windows.Forms.Button();
            this.labelScriptTag = new System.Windows.Forms.Label();
            this.textBoxEmbeddedScripTag = new System.Windows.Forms.TextBox();
            this.textBoxEmbeddedScriptCode = new System.Windows.Forms.TextBox();
            this.labelScriptCode = new System.Windows.Forms.Label();
            this.labelScriptName = new System.Windows.Forms.Label();
            this.textBoxScriptName = new System.Windows.Forms.TextBox();
            this.labelChooseAScript = new System.Windows.Forms.Label();
            this.comboBoxCSScriptName = new System.Windows.Forms.ComboBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.tabControlFieldScript.SuspendLayout();
            this.tabPageFields.SuspendLayout();
            this.tabPageScripts.SuspendLayout();
            this.groupBoxSourceCode.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonInsert
            // 
            resources.ApplyResources(this.buttonInsert, "buttonInsert");
            this.buttonInsert.BackColor = System.Drawing.Color.DarkGray;
            this.buttonInsert.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.errorProvider1.SetError(this.buttonInsert, resources.GetString("buttonInsert.Error"));
            this.buttonInsert.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.buttonInsert, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonInsert.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.buttonInsert, ((int)(resources.GetObject("buttonInsert.IconPadding"))));
            this.buttonInsert.Image = global::TalsaNix.Properties.Resources.OKW20;
            this.buttonInsert.Name = "buttonInsert";
            this.toolTip1.SetToolTip(this.buttonInsert, resources.GetString("buttonInsert.ToolTip"));
            this.buttonInsert.UseVisualStyleBackColor = false;
            this.buttonInsert.Click += new System.EventHandler(this.buttonInsert_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackColor = System.Drawing.Color.DarkGray;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.errorProvider1.SetError(this.buttonCancel, resources.GetString("buttonCancel.Error"));
            this.buttonCancel.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.buttonCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonCancel.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.buttonCancel, ((int)(resources.GetObject("buttonCancel.IconPadding"))));
            this.buttonCancel.Image = global::TalsaNix.Properties.Resources.CancelW20;
            this.buttonCancel.Name = "buttonCancel";
            this.toolTip1.SetToolTip(this.buttonCancel, resources.GetString("buttonCancel.ToolTip"));
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // listBoxDataField
            // 
            resources.ApplyResources(this.listBoxDataField, "listBoxDataField");
            this.listBoxDataField.BackColor = System.Drawing.Color.White;
            this.listBoxDataField.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.errorProvider1.SetError(this.listBoxDataField, resources.GetString("listBoxDataField.Error"));
            this.listBoxDataField.ForeColor = System.Drawing.Color.Black;
            this.listBoxDataField.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.listBoxDataField, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("listBoxDataField.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.listBoxDataField, ((int)(resources.GetObject("listBoxDataField.IconPadding"))));
            this.listBoxDataField.Name = "listBoxDataField";
            this.toolTip1.SetToolTip(this.listBoxDataField, resources.GetString("listBoxDataField.ToolTip"));
            this.listBoxDataField.SelectedIndexChanged += new System.EventHandler(this.listBoxDataField_SelectedIndexChanged);
            // 
            // tabControlFieldScript
            // 
            resources.ApplyResources(this.tabControlFieldScript, "tabControlFieldScript");
            this.tabControlFieldScript.Controls.Add(this.tabPageFields);
            this.tabControlFieldScript.Controls.Add(this.tabPageScripts);
            this.tabControlFieldScript.EnableTabCaptions = true;
            this.errorProvider1.SetError(this.tabControlFieldScript, resources.GetString("tabControlFieldScript.Error"));
            this.errorProvider1.SetIconAlignment(this.tabControlFieldScript, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabControlFieldScript.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.tabControlFieldScript, ((int)(resources.GetObject("tabControlFieldScript.IconPadding"))));
            this.tabControlFieldScript.Name = "tabControlFieldScript";
            this.tabControlFieldScript.OrderIndexOfSelectedPage = -1;
            this.tabControlFieldScript.SelectedIndex = 0;
            this.tabControlFieldScript.ShowTabCaptions = true;
            this.toolTip1.SetToolTip(this.tabControlFieldScript, resources.GetString("tabControlFieldScript.ToolTip"));
            this.tabControlFieldScript.SelectedIndexChanged += new System.EventHandler(this.tabControlFieldScript_SelectedIndexChanged);
            // 
            // tabPageFields
            // 
            resources.ApplyResources(this.tabPageFields, "tabPageFields");
            this.tabPageFields.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPageFields.Controls.Add(this.labelPreview);
            this.tabPageFields.Controls.Add(this.listBoxDataField);
            this.tabPageFields.Controls.Add(this.textBoxExampleValue);
            this.tabPageFields.Controls.Add(this.label1);
            this.tabPageFields.Controls.Add(this.linkLabelFormatHelp);
            this.tabPageFields.Controls.Add(this.label3);
            this.tabPageFields.Controls.Add(this.labelFormat);
            this.tabPageFields.Controls.Add(this.textBoxFormat);
            this.tabPageFields.Controls.Add(this.textBoxScripText);
            this.tabPageFields.Controls.Add(this.label4);
            this.tabPageFields.Controls.Add(this.labelDataField);
            this.tabPageFields.Name = "tabPageFields";
            this.toolTip1.SetToolTip(this.tabPageFields, resources.GetString("tabPageFields.ToolTip"));
            // 
            // labelPreview
            // 
            resources.ApplyResources(this.labelPreview, "labelPreview");
            this.labelPreview.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelPreview.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.errorProvider1.SetError(this.labelPreview, resources.GetString("labelPreview.Error"));
            this.labelPreview.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.labelPreview, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelPreview.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.labelPreview, ((int)(resources.GetObject("labelPreview.IconPadding"))));
            this.labelPreview.Name = "labelPreview";
            this.labelPreview.ReadOnly = true;
            this.toolTip1.SetToolTip(this.labelPreview, resources.GetString("labelPreview.ToolTip"));
            // 
            // textBoxExampleValue
            // 
            resources.ApplyResources(this.textBoxExampleValue, "textBoxExampleValue");
            this.textBoxExampleValue.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBoxExampleValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.errorProvider1.SetError(this.textBoxExampleValue, resources.GetString("textBoxExampleValue.Error"));
            this.textBoxExampleValue.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.textBoxExampleValue, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxExampleValue.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.textBoxExampleValue, ((int)(resources.GetObject("textBoxExampleValue.IconPadding"))));
            this.textBoxExampleValue.Name = "textBoxExampleValue";
            this.toolTip1.SetToolTip(this.textBoxExampleValue, resources.GetString("textBoxExampleValue.ToolTip"));
            this.textBoxExampleValue.TextChanged += new System.EventHandler(this.textBoxExampleValue_TextChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.errorProvider1.SetError(this.label1, resources.GetString("label1.Error"));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
            this.label1.Name = "label1";
            this.toolTip1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // linkLabelFormatHelp
            // 
            resources.ApplyResources(this.linkLabelFormatHelp, "linkLabelFormatHelp");
            this.errorProvider1.SetError(this.linkLabelFormatHelp, resources.GetString("linkLabelFormatHelp.Error"));
            this.linkLabelFormatHelp.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.linkLabelFormatHelp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("linkLabelFormatHelp.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.linkLabelFormatHelp, ((int)(resources.GetObject("linkLabelFormatHelp.IconPadding"))));
            this.linkLabelFormatHelp.LinkColor = System.Drawing.Color.Black;
            this.linkLabelFormatHelp.Name = "linkLabelFormatHelp";
            this.linkLabelFormatHelp.TabStop = true;
            this.toolTip1.SetToolTip(this.linkLabelFormatHelp, resources.GetString("linkLabelFormatHelp.ToolTip"));
            this.linkLabelFormatHelp.VisitedLinkColor = System.Drawing.Color.White;
            this.linkLabelFormatHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelFormatHelp_LinkClicked);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.errorProvider1.SetError(this.label3, resources.GetString("label3.Error"));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label3, ((int)(resources.GetObject("label3.IconPadding"))));
            this.label3.Name = "label3";
            this.toolTip1.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            // 
            // labelFormat
            // 
            resources.ApplyResources(this.labelFormat, "labelFormat");
            this.errorProvider1.SetError(this.labelFormat, resources.GetString("labelFormat.Error"));
            this.labelFormat.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.labelFormat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelFormat.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.labelFormat, ((int)(resources.GetObject("labelFormat.IconPadding"))));
            this.labelFormat.Name = "labelFormat";
            this.toolTip1.SetToolTip(this.labelFormat, resources.GetString("labelFormat.ToolTip"));
            // 
            // textBoxFormat
            // 
            resources.ApplyResources(this.textBoxFormat, "textBoxFormat");
            this.errorProvider1.SetError(this.textBoxFormat, resources.GetString("textBoxFormat.Error"));
            this.errorProvider1.SetIconAlignment(this.textBoxFormat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxFormat.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.textBoxFormat, ((int)(resources.GetObject("textBoxFormat.IconPadding"))));
            this.textBoxFormat.Name = "textBoxFormat";
            this.toolTip1.SetToolTip(this.textBoxFormat, resources.GetString("textBoxFormat.ToolTip"));
            this.textBoxFormat.TextChanged += new System.EventHandler(this.textBoxFormat_TextChanged);
            // 
            // textBoxScripText
            // 
            resources.ApplyResources(this.textBoxScripText, "textBoxScripText");
            this.textBoxScripText.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBoxScripText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.errorProvider1.SetError(this.textBoxScripText, resources.GetString("textBoxScripText.Error"));
            this.textBoxScripText.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.textBoxScripText, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxScripText.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.textBoxScripText, ((int)(resources.GetObject("textBoxScripText.IconPadding"))));
            this.textBoxScripText.Name = "textBoxScripText";
            this.textBoxScripText.ReadOnly = true;
            this.toolTip1.SetToolTip(this.textBoxScripText, resources.GetString("textBoxScripText.ToolTip"));
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.errorProvider1.SetError(this.label4, resources.GetString("label4.Error"));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.label4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label4.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label4, ((int)(resources.GetObject("label4.IconPadding"))));
            this.label4.Name = "label4";
            this.toolTip1.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            // 
            // labelDataField
            // 
            resources.ApplyResources(this.labelDataField, "labelDataField");
            this.errorProvider1.SetError(this.labelDataField, resources.GetString("labelDataField.Error"));
            this.labelDataField.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.labelDataField, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelDataField.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.labelDataField, ((int)(resources.GetObject("labelDataField.IconPadding"))));
            this.labelDataField.Name = "labelDataField";
            this.toolTip1.SetToolTip(this.labelDataField, resources.GetString("labelDataField.ToolTip"));
            // 
            // tabPageScripts
            // 
            resources.ApplyResources(this.tabPageScripts, "tabPageScripts");
            this.tabPageScripts.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPageScripts.Controls.Add(this.buttonDelete);
            this.tabPageScripts.Controls.Add(this.buttonNew);
            this.tabPageScripts.Controls.Add(this.groupBoxSourceCode);
            this.tabPageScripts.Controls.Add(this.labelChooseAScript);
            this.tabPageScripts.Controls.Add(this.comboBoxCSScriptName);
            this.tabPageScripts.Name = "tabPageScripts";
            this.toolTip1.SetToolTip(this.tabPageScripts, resources.GetString("tabPageScripts.ToolTip"));
            // 
            // buttonDelete
            // 
            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            this.buttonDelete.BackColor = System.Drawing.Color.DarkGray;
            this.errorProvider1.SetError(this.buttonDelete, resources.GetString("buttonDelete.Error"));
            this.buttonDelete.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.buttonDelete, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonDelete.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.buttonDelete, ((int)(resources.GetObject("buttonDelete.IconPadding"))));
            this.buttonDelete.Image = global::TalsaNix.Properties.Resources.TrashW20;
            this.buttonDelete.Name = "buttonDelete";
            this.toolTip1.SetToolTip(this.buttonDelete, resources.GetString("buttonDelete.ToolTip"));
            this.buttonDelete.UseVisualStyleBackColor = false;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonNew
            // 
            resources.ApplyResources(this.buttonNew, "buttonNew");
            this.buttonNew.BackColor = System.Drawing.Color.DarkGray;
            this.errorProvider1.SetError(this.buttonNew, resources.GetString("buttonNew.Error"));
            this.buttonNew.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.buttonNew, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonNew.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.buttonNew, ((int)(resources.GetObject("buttonNew.IconPadding"))));
            this.buttonNew.Image = global::TalsaNix.Properties.Resources.NewDocumentW20;
            this.buttonNew.Name = "buttonNew";
            this.toolTip1.SetToolTip(this.buttonNew, resources.GetString("buttonNew.ToolTip"));
            this.buttonNew.UseVisualStyleBackColor = false;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // groupBoxSourceCode
            // 
            resources.ApplyResources(this.groupBoxSourceCode, "groupBoxSourceCode");
            this.groupBoxSourceCode.Controls.Add(this.linkLabel1);
            this.groupBoxSourceCode.Controls.Add(this.buttonSaveScript);
            this.groupBoxSourceCode.Controls.Add(this.buttonTest);
            this.groupBoxSourceCode.Controls.Add(this.labelScriptTag);
            this.groupBoxSourceCode.Controls.Add(this.textBoxEmbeddedScripTag);
            this.groupBoxSourceCode.Controls.Add(this.textBoxEmbeddedScriptCode);
            this.groupBoxSourceCode.Controls.Add(this.labelScriptCode);
            this.groupBoxSourceCode.Controls.Add(this.labelScriptName);
            this.groupBoxSourceCode.Controls.Add(this.textBoxScriptName);
            this.errorProvider1.SetError(this.groupBoxSourceCode, resources.GetString("groupBoxSourceCode.Error"));
            this.errorProvider1.SetIconAlignment(this.groupBoxSourceCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBoxSourceCode.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.groupBoxSourceCode, ((int)(resources.GetObject("groupBoxSourceCode.IconPadding"))));
            this.groupBoxSourceCode.Name = "groupBoxSourceCode";
            this.groupBoxSourceCode.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBoxSourceCode, resources.GetString("groupBoxSourceCode.ToolTip"));
            // 
            // linkLabel1
            // 
            resources.ApplyResources(this.linkLabel1, "linkLabel1");
            this.errorProvider1.SetError(this.linkLabel1, resources.GetString("linkLabel1.Error"));
            this.linkLabel1.ForeColor = System.Drawing.Color.Gray;
            this.errorProvider1.SetIconAlignment(this.linkLabel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("linkLabel1.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.linkLabel1, ((int)(resources.GetObject("linkLabel1.IconPadding"))));
            this.linkLabel1.LinkColor = System.Drawing.Color.Black;
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabStop = true;
            this.toolTip1.SetToolTip(this.linkLabel1, resources.GetString("linkLabel1.ToolTip"));
            this.linkLabel1.UseCompatibleTextRendering = true;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // buttonSaveScript
            // 
            resources.ApplyResources(this.buttonSaveScript, "buttonSaveScript");
            this.buttonSaveScript.BackColor = System.Drawing.Color.DarkGray;
            this.errorProvider1.SetError(this.buttonSaveScript, resources.GetString("buttonSaveScript.Error"));
            this.buttonSaveScript.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.buttonSaveScript, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonSaveScript.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.buttonSaveScript, ((int)(resources.GetObject("buttonSaveScript.IconPadding"))));
            this.buttonSaveScript.Image = global::TalsaNix.Properties.Resources.OKW20;
            this.buttonSaveScript.Name = "buttonSaveScript";
            this.toolTip1.SetToolTip(this.buttonSaveScript, resources.GetString("buttonSaveScript.ToolTip"));
            this.buttonSaveScript.UseVisualStyleBackColor = false;
            this.buttonSaveScript.Click += new System.EventHandler(this.buttonSaveScript_Click);
            // 
            // buttonTest
            // 
            resources.ApplyResources(this.buttonTest, "buttonTest");
            this.buttonTest.BackColor = System.Drawing.Color.DarkGray;
            this.errorProvider1.SetError(this.buttonTest, resources.GetString("buttonTest.Error"));
            this.buttonTest.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.buttonTest, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonTest.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.buttonTest, ((int)(resources.GetObject("buttonTest.IconPadding"))));
            this.buttonTest.Image = global::TalsaNix.Properties.Resources.Start20;
            this.buttonTest.Name = "buttonTest";
            this.toolTip1.SetToolTip(this.buttonTest, resources.GetString("buttonTest.ToolTip"));
            this.buttonTest.UseVisualStyleBackColor = false;
            this.buttonTest.Click += new System.EventHandler(this.buttonTest_Click);
            // 
            // labelScriptTag
            // 
            resources.ApplyResources(this.labelScriptTag, "labelScriptTag");
            this.errorProvider1.SetError(this.labelScriptTag, resources.GetString("labelScriptTag.Error"));
            this.labelScriptTag.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.labelScriptTag, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelScriptTag.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.labelScriptTag, ((int)(resources.GetObject("labelScriptTag.IconPadding"))));
            this.labelScriptTag.Name = "labelScriptTag";
            this.toolTip1.SetToolTip(this.labelScriptTag, resources.GetString("labelScriptTag.ToolTip"));
            // 
            // textBoxEmbeddedScripTag
            // 
            resources.ApplyResources(this.textBoxEmbeddedScripTag, "textBoxEmbeddedScripTag");
            this.textBoxEmbeddedScripTag.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBoxEmbeddedScripTag.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.errorProvider1.SetError(this.textBoxEmbeddedScripTag, resources.GetString("textBoxEmbeddedScripTag.Error"));
            this.textBoxEmbeddedScripTag.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.textBoxEmbeddedScripTag, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxEmbeddedScripTag.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.textBoxEmbeddedScripTag, ((int)(resources.GetObject("textBoxEmbeddedScripTag.IconPadding"))));
            this.textBoxEmbeddedScripTag.Name = "textBoxEmbeddedScripTag";
            this.textBoxEmbeddedScripTag.ReadOnly = true;
            this.toolTip1.SetToolTip(this.textBoxEmbeddedScripTag, resources.GetString("textBoxEmbeddedScripTag.ToolTip"));
            // 
            // textBoxEmbeddedScriptCode
            // 
            resources.ApplyResources(this.textBoxEmbeddedScriptCode, "textBoxEmbeddedScriptCode");
            this.errorProvider1.SetError(this.textBoxEmbeddedScriptCode, resources.GetString("textBoxEmbeddedScriptCode.Error"));
            this.errorProvider1.SetIconAlignment(this.textBoxEmbeddedScriptCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxEmbeddedScriptCode.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.textBoxEmbeddedScriptCode, ((int)(resources.GetObject("textBoxEmbeddedScriptCode.IconPadding"))));
            this.textBoxEmbeddedScriptCode.Name = "textBoxEmbeddedScriptCode";
            this.toolTip1.SetToolTip(this.textBoxEmbeddedScriptCode, resources.GetString("textBoxEmbeddedScriptCode.ToolTip"));
            // 
            // labelScriptCode
            // 
            resources.ApplyResources(this.labelScriptCode, "labelScriptCode");
            this.errorProvider1.SetError(this.labelScriptCode, resources.GetString("labelScriptCode.Error"));
            this.errorProvider1.SetIconAlignment(this.labelScriptCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelScriptCode.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.labelScriptCode, ((int)(resources.GetObject("labelScriptCode.IconPadding"))));
            this.labelScriptCode.Name = "labelScriptCode";
            this.toolTip1.SetToolTip(this.labelScriptCode, resources.GetString("labelScriptCode.ToolTip"));
            // 
            // labelScriptName
            // 
            resources.ApplyResources(this.labelScriptName, "labelScriptName");
            this.errorProvider1.SetError(this.labelScriptName, resources.GetString("labelScriptName.Error"));
            this.errorProvider1.SetIconAlignment(this.labelScriptName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelScriptName.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.labelScriptName, ((int)(resources.GetObject("labelScriptName.IconPadding"))));
            this.labelScriptName.Name = "labelScriptName";
            this.toolTip1.SetToolTip(this.labelScriptName, resources.GetString("labelScriptName.ToolTip"));
            // 
            // textBoxScriptName
            // 
            resources.ApplyResources(this.textBoxScriptName, "textBoxScriptName");
            this.errorProvider1.SetError(this.textBoxScriptName, resources.GetString("textBoxScriptName.Error"));
            this.errorProvider1.SetIconAlignment(this.textBoxScriptName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxScriptName.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.textBoxScriptName, ((int)(resources.GetObject("textBoxScriptName.IconPadding"))));
            this.textBoxScriptName.Name = "textBoxScriptName";
            this.toolTip1.SetToolTip(this.textBoxScriptName, resources.GetString("textBoxScriptName.ToolTip"));
            this.textBoxScriptName.TextChanged += new System.EventHandler(this.textBoxScriptName_TextChanged);
            this.textBoxScriptName.Validated += new System.EventHandler(this.textBoxScriptName_Validated);
            // 
            // labelChooseAScript
            // 
            resources.ApplyResources(this.labelChooseAScript, "labelChooseAScript");
            this.errorProvider1.SetError(this.labelChooseAScript, resources.GetString("labelChooseAScript.Error"));
            this.errorProvider1.SetIconAlignment(this.labelChooseAScript, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelChooseAScript.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.labelChooseAScript, ((int)(resources.GetObject("labelChooseAScript.IconPadding"))));
            this.labelChooseAScript.Name = "labelChooseAScript";
            this.toolTip1.SetToolTip(this.labelChooseAScript, resources.GetString("labelChooseAScript.ToolTip"));
            // 
            // comboBoxCSScriptName
            // 
            resources.ApplyResources(this.comboBoxCSScriptName, "comboBoxCSScriptName");
            this.comboBoxCSScriptName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.comboBoxCSScriptName, resources.GetString("comboBoxCSScriptName.Error"));
            this.comboBoxCSScriptName.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.comboBoxCSScriptName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboBoxCSScriptName.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.comboBoxCSScriptName, ((int)(resources.GetObject("comboBoxCSScriptName.IconPadding"))));
            this.comboBoxCSScriptName.Name = "comboBoxCSScriptName";
            this.toolTip1.SetToolTip(this.comboBoxCSScriptName, resources.GetString("comboBoxCSScriptName.ToolTip"));
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            resources.ApplyResources(this.errorProvider1, "errorProvider1");
            // 
            // FormCampaignInsertField
            // 
            this.AcceptButton = this.buttonInsert;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.tabControlFieldScript);
            this.Controls.Add(this.buttonInsert);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCampaignInsertField";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.tabControlFieldScript.ResumeLayout(false);
            this.tabPageFields.ResumeLayout(false);
            this.tabPageFields.PerformLayout();
            this.tabPageScripts.ResumeLayout(false);
            this.tabPageScripts.PerformLayout();
            this.groupBoxSourceCode.ResumeLayout(false);
            this.groupBoxSourceCode.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }

}
