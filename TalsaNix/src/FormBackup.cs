/*
 * Backs up or restores the database using one file path the user types, and remembers the last
 * path that worked as the user value BackupPath. Both buttons go through Run, which shows a wait
 * cursor, calls C_DataModul and reports either success or the exception.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// Backup and restore of the database to and from one file (the user value "BackupPath", as the
    /// settings page keeps it), through C_DataModul.
    /// </summary>
    public class FormBackup : I_Form
    {
        public TextBox textBoxBackupPath = new TextBox();
        public Button buttonBackup, buttonRestore, buttonClose;

        public FormBackup()
        {
            Text = "Backup and restore";
            BackColor = Color.WhiteSmoke;
            C_DialogLayout.AddLabel(this, "Backup file:", 10, 12);
            // The box starts with the saved path, or with C_Data.DefaultBackupPath when none is
            // stored.
            C_DialogLayout.Add(this, textBoxBackupPath, 100, 12, 500).Text = C_Functions.GetUserValueString("BackupPath", C_Data.DefaultBackupPath);
            buttonBackup = AddButton("Back up", 100, delegate { Run(true); });
            buttonRestore = AddButton("Restore", 205, delegate { Run(false); });
            buttonClose = AddButton("Close", 500, delegate { I_FormUtils.CloseForm(this); });
            CancelButton = buttonClose;
            I_FormUtils.SetColorLineOnControl(this, null);
        }

        private Button AddButton(string text, int left, EventHandler click)
        {
            return C_DialogLayout.AddToolButton(this, text, null, left, 50, 100, click);
        }

        private void Run(bool backup)
        {
            // The cursor is reset in finally, so the wait cursor also ends when a call throws.
            Cursor = Cursors.WaitCursor;
            try
            {
                string path = textBoxBackupPath.Text.Trim();
                if (backup)
                {
                    // The target folder is created first; CreateDirectory does nothing if the
                    // folder exists. A path with no folder part gives an empty directory name, and
                    // CreateDirectory then throws, which the catch shows.
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    C_DataModul.BackupDatabase(Program.DataModul.DbConnection, path);
                }
                else
                    C_DataModul.RestoreDatabase(Program.DataModul.DbConnection, path, null, C_Data.DatabaseName);
                // The path is stored only after success, since an exception skips this line.
                C_Functions.SetUserValue("BackupPath", path);
                I_MessageBox.Show(backup ? "The database has been backed up." : "The database has been restored.");
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
