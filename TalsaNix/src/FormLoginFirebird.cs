/*
 * Collects the server, port, database file, user and password into a Firebird connection string,
 * which ConnectionString rebuilds from the fields on every read. Test opens and closes a
 * connection with that string and reports either success or the error message. Login and Cancel
 * only close the dialog with their DialogResult, so the caller reads ConnectionString after OK.
 */
using System;
using System.Data.Common;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using TalsaNix.Properties;

namespace TalsaNix
{
    /// <summary>
    /// Dialog that builds a Firebird connection string for an import source. Login closes it
    /// with DialogResult.OK.
    /// </summary>
    public class FormLoginFirebird : I_Form
    {
        private TextBox textBoxServer;
        private NumericUpDown numericUpDownPort;
        private TextBox textBoxDatabase;
        private TextBox textBoxUserName;
        private TextBox textBoxPassword;

        public FormLoginFirebird()
        {
            C_DialogLayout.SetDialog(this, "Firebird connection", 440, 210);
            C_DialogLayout.AddLabel(this, "Server:", 12, 12);
            textBoxServer = C_DialogLayout.Add(this, new TextBox { Text = "localhost" }, 120, 12, 200);
            C_DialogLayout.AddLabel(this, "Port:", 12, 42);
            // 3050 is Firebird's default port, and 65535 is the highest TCP port.
            numericUpDownPort = C_DialogLayout.Add(this, new C_NumericUpDown { Maximum = 65535, Value = 3050 }, 120, 42, 80);
            C_DialogLayout.AddLabel(this, "Database:", 12, 72);
            textBoxDatabase = C_DialogLayout.Add(this, new TextBox(), 120, 72, 200);
            C_DialogLayout.AddButton(this, "Browse...", DialogResult.None, 328, 68).Click += delegate
            {
                // The filter shows .fdb files first.
                OpenFileDialog openFileDialog = new OpenFileDialog { Filter = "Firebird database (*.fdb)|*.fdb|All files|*.*" };
                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                    textBoxDatabase.Text = openFileDialog.FileName;
            };
            C_DialogLayout.AddLabel(this, "User name:", 12, 102);
            textBoxUserName = C_DialogLayout.Add(this, new TextBox { Text = "SYSDBA" }, 120, 102, 200);
            C_DialogLayout.AddLabel(this, "Password:", 12, 132);
            // The password is masked as it is typed.
            textBoxPassword = C_DialogLayout.Add(this, new TextBox { UseSystemPasswordChar = true }, 120, 132, 200);
            C_DialogLayout.AddButton(this, "Test", DialogResult.None, 12, 170).Click += buttonTest_Click;
            C_DialogLayout.AddButton(this, "Login", DialogResult.OK, 218, 170);
            C_DialogLayout.AddButton(this, "Cancel", DialogResult.Cancel, 328, 170);
            C_DialogLayout.Finish(this);
        }

        /// <summary>
        /// The connection string built from the fields.
        /// </summary>
        public string ConnectionString
        {
            get
            {
                // Plain key names, as FormImport reads "Data Source" and "Database" back from it.
                DbConnectionStringBuilder stringBuilder = new DbConnectionStringBuilder();
                stringBuilder["Data Source"] = textBoxServer.Text;
                // Value is a decimal, so it is cast to int for the port entry.
                stringBuilder["Port"] = (int)numericUpDownPort.Value;
                stringBuilder["Database"] = textBoxDatabase.Text;
                stringBuilder["User"] = textBoxUserName.Text;
                stringBuilder["Password"] = textBoxPassword.Text;
                // DbConnectionStringBuilder quotes any value that needs it, such as a password
                // containing ; or =, so a field cannot break the key=value format.
                return stringBuilder.ConnectionString;
            }
        }

        private void buttonTest_Click(object sender, EventArgs e)
        {
            // The wait cursor is set before the try block; the finally block restores it in both
            // outcomes.
            Cursor = Cursors.WaitCursor;
            try
            {
                // FbConnection parses the same string. The using block closes the connection right
                // after Open, so Test keeps no connection open.
                using (FbConnection connection = new FbConnection(ConnectionString))
                {
                    connection.Open();
                }
                I_MessageBox.Show(Resources.ConnectionOk);
            }
            catch (Exception ex)
            {
                // Any failure, from a key the client does not accept to a refused login, is shown
                // with its message, and the dialog stays open.
                I_MessageBox.Show(string.Format(Resources.ConnectionError, ex.Message));
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
