/*
 * Edits the Active and Administrator flags of the current row of FormMain's bindingSourceUser, the
 * same source FormUser's grid is bound to, so changes appear in the list at once. The user name is
 * shown in a bound label and is not editable here. OK commits the row with EndEdit and Cancel
 * reverts it with CancelEdit. Nothing here writes to the database.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// One user, the current row of FormMain.bindingSourceUser: active, administrator. OK ends the
    /// edit, Cancel cancels it (a new row goes away); FormUser writes the users.
    /// </summary>
    public class FormUserEdit : I_Form
    {
        private CheckBox checkBoxActive = new CheckBox { Text = "Active", AutoSize = true };
        private CheckBox checkBoxAdmin = new CheckBox { Text = "Administrator (may manage users and server settings)", AutoSize = true };
        public Button buttonOK, buttonCancel;

        public FormUserEdit()
        {
            Text = "User";
            BackColor = Color.WhiteSmoke;
            C_DialogLayout.AddLabel(this, "User:", 10, 12);
            C_DialogLayout.Add(this, new Label { AutoSize = true }, 120, 15, 0).DataBindings.Add("Text", Program.FormMain.bindingSourceUser, "User_GUID");
            C_DialogLayout.Add(this, checkBoxActive, 120, 42, 0);
            C_DialogLayout.Add(this, checkBoxAdmin, 120, 72, 0);
            // OnPropertyChanged pushes each tick into the row immediately. With formatting on and
            // false as the null value, a DBNull field (e.g. on a freshly added row) shows as
            // unchecked.
            checkBoxActive.DataBindings.Add("Checked", Program.FormMain.bindingSourceUser, "User_Active", true, DataSourceUpdateMode.OnPropertyChanged, false);
            checkBoxAdmin.DataBindings.Add("Checked", Program.FormMain.bindingSourceUser, "User_Admin", true, DataSourceUpdateMode.OnPropertyChanged, false);
            buttonOK = C_DialogLayout.Add(this, new Button { Text = "OK", Image = Properties.Resources.OKW20, TextImageRelation = TextImageRelation.ImageBeforeText, FlatStyle = FlatStyle.Flat, Height = 30 }, 120, 110, 100);
            buttonCancel = C_DialogLayout.Add(this, new Button { Text = "Cancel", Image = Properties.Resources.CancelW20, TextImageRelation = TextImageRelation.ImageBeforeText, FlatStyle = FlatStyle.Flat, Height = 30 }, 230, 110, 100);
            // Enter and Esc trigger the same handlers as clicking OK and Cancel, including EndEdit
            // and CancelEdit.
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            buttonOK.Click += delegate { Program.FormMain.bindingSourceUser.EndEdit(); I_FormUtils.CloseForm(this); };
            buttonCancel.Click += delegate { Program.FormMain.bindingSourceUser.CancelEdit(); I_FormUtils.CloseForm(this); };
            I_FormUtils.SetColorLineOnControl(this, null);
        }
    }
}
