using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// The scripts kept in the settings: social-network scripts (FormMain.bindingSourceScript) and
    /// embedded scripts ([[cs:Name]], FormMain.bindingSourceEmbeddedScript): name and code, new,
    /// delete; Save writes both through FormMain, Cancel drops the changes.
    /// </summary>
    public class FormScriptSetting : I_Form
    {
        public Button buttonSave, buttonCancel;

        public FormScriptSetting()
        {
            Text = "Scripts";
            BackColor = Color.WhiteSmoke;
            ClientSize = new Size(900, 560);
            Program.FormMain.DataBindScript();
            Program.FormMain.DataBindEmbeddedScript();
            AddSection("Scripts", Program.FormMain.bindingSourceScript, 10);
            AddSection("Embedded scripts", Program.FormMain.bindingSourceEmbeddedScript, 270);
            buttonSave = C_DialogLayout.Add(this, new Button { Text = "Save", Image = Properties.Resources.OKW20, TextImageRelation = TextImageRelation.ImageBeforeText, FlatStyle = FlatStyle.Flat, Height = 30 }, 680, 525, 100);
            buttonCancel = C_DialogLayout.Add(this, new Button { Text = "Cancel", Image = Properties.Resources.CancelW20, TextImageRelation = TextImageRelation.ImageBeforeText, FlatStyle = FlatStyle.Flat, Height = 30 }, 790, 525, 100);
            CancelButton = buttonCancel;
            buttonSave.Click += buttonSave_Click;
            buttonCancel.Click += buttonCancel_Click;
            I_FormUtils.SetColorLineOnControl(this, null);
        }

        /// <summary>A list of names with New and Delete, and the code of the current script beside it.</summary>
        private void AddSection(string title, BindingSource source, int top)
        {
            C_DialogLayout.AddLabel(this, title, 10, top);
            Button buttonNew = C_DialogLayout.Add(this, new Button { Text = "New", Image = Properties.Resources.NewDocumentW20, TextImageRelation = TextImageRelation.ImageBeforeText, FlatStyle = FlatStyle.Flat, Height = 30 }, 180, top - 4, 100);
            Button buttonDelete = C_DialogLayout.Add(this, new Button { Text = "Delete", Image = Properties.Resources.TrashW20, TextImageRelation = TextImageRelation.ImageBeforeText, FlatStyle = FlatStyle.Flat, Height = 30 }, 285, top - 4, 100);
            buttonNew.Click += delegate { source.AddNew(); };
            buttonDelete.Click += delegate { if (source.Current != null && I_Functions.DeleteRecordConfirmation()) source.RemoveCurrent(); };
            DataGridView grid = C_DialogLayout.Add(this, new DataGridView { AutoGenerateColumns = false, AllowUserToAddRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, BackgroundColor = Color.White }, 10, top + 30, 375);
            grid.Height = 210;
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Set_Name", HeaderText = "Name", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            grid.DataSource = source;
            // On Mono a grid loses its rows (an exception, or one name on every row) when the sort
            // moves a renamed script while the grid changes its current row (Return, a click), so
            // on this page the scripts stay in the order read; the sort is put back on closing.
            string sort = source.Sort;
            source.Sort = null;
            FormClosed += delegate { source.Sort = sort; };
            ((C_DataViewBindingSource)source).ShownInGrid = true;
            TextBox textBoxCode = C_DialogLayout.Add(this, new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, AcceptsReturn = true, AcceptsTab = true, Font = new Font(FontFamily.GenericMonospace, 9) }, 395, top + 30, 495);
            textBoxCode.Height = 210;
            textBoxCode.DataBindings.Add("Text", source, "Set_Value", true, DataSourceUpdateMode.OnPropertyChanged, "");
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Each shows its own error; the form stays open when one was not written.
            Program.FormMain.SaveScript();
            Program.FormMain.SaveEmbeddedScript();
            if (Changed(Program.FormMain.bindingSourceScript) == null && Changed(Program.FormMain.bindingSourceEmbeddedScript) == null)
                I_FormUtils.CloseForm(this);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            foreach (BindingSource source in new[] { Program.FormMain.bindingSourceScript, Program.FormMain.bindingSourceEmbeddedScript })
            {
                source.CancelEdit();
                if (source.DataSource is DataTable)
                    ((DataTable)source.DataSource).RejectChanges();
            }
            I_FormUtils.CloseForm(this);
        }

        private static DataTable Changed(BindingSource source)
        {
            return source.DataSource is DataTable ? ((DataTable)source.DataSource).GetChanges() : null;
        }
    }
}
