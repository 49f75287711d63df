/*
 * Shows a dialog that builds a SQL Server connection string either from a server and optional
 * database name or from a database file attached to a local user instance. The constructor starts
 * a background worker that fetches server names. When the worker completes, it fills the server
 * list and selects the first entry. That selection opens a connection to list the server's
 * databases. The ConnectionString getter rebuilds the string from the current controls on every
 * read, and both the test button and the database listing go through it.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Windows.Forms;
using System.Data.SqlClient;
using TalsaNix.Properties;
using TalsaNix;
using EasyEmailClient;

namespace TalsaNix
{
    public class FormLoginMsSql : I_Form
    {
        // ----------------------------------------------------------------------- 
        // Private Fields 
        // ----------------------------------------------------------------------- 
        private string _connectionString;

        private System.ComponentModel.IContainer components;
        private C_TabControl c_TabControl1;
        private TabPage tabPageDatabase;
        private ComboBox comboBoxDatabaseName;
        private Label label3;
        private TabPage tabPageDatabaseFile;
        private Label label2;
        private TextBox textBoxDatabaseFile;
        private Panel panel1;
        private Label label1;
        private ComboBox comboBoxDatabaseType;
        private Button buttonCancel;
        private Button buttonLogin;
        private GroupBox groupBoxLoginServer;
        private CheckBox checkBoxDatabasePasswordRemember;
        public TextBox textBoxDatabasePassword;
        private TextBox textBoxDatabaseUser;
        private Label label5;
        private Label label6;
        private RadioButton radioButtonDatabaseWindows;
        private RadioButton radioButtonDatabaseMsSql;
        private GroupBox groupBoxLogOn;
        private CheckBox checkBoxPassword;
        public TextBox textBoxPassword;
        private TextBox textBoxUserName;
        private Label labelPassword;
        private Label labelUserName;
        private RadioButton radioButtonAuthentWindows;
        private RadioButton radioButtonAuthentSQLServer;
        private Button buttonBrowse;
        private Button buttonTest;
        /// <summary>
        /// Runs the server lookup off the UI thread; its DoWork and RunWorkerCompleted handlers are
        /// attached in InitializeComponent.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorkerServers;
        private OpenFileDialog openFileDialog;
        private ComboBox comboBoxServer;
        private Label label4;

        // ----------------------------------------------------------------------- 
        // constructors 
        // ----------------------------------------------------------------------- 
        public FormLoginMsSql()
        {
            // Must run first, since every later line and every handler reads controls created
            // here.
            this.InitializeComponent();

            I_FormUtils.SetColorLineOnControl(this, null);
            I_FormUtils.SetColorLineOnControl(this, this.tabPageDatabaseFile);

            // Changing the index from -1 to 0 raises comboBoxDatabaseType_SelectedIndexChanged,
            // which selects tabPageDatabase.
            this.comboBoxDatabaseType.SelectedIndex = 0;
            // The wait cursor stays until the finally block of
            // backgroundWorkerServers_RunWorkerCompleted restores it.
            this.Cursor = Cursors.WaitCursor;
            this.backgroundWorkerServers.RunWorkerAsync();
        }

        /// <summary>
        /// Gets or sets connection string used to connect.
        /// </summary>
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public string ConnectionString
        {
            // Example: with type index 0, server text "HOST", Windows login checked and database
            // "Sales", the result carries Data Source=HOST, Integrated Security=True, Initial
            // Catalog=Sales and User Instance=False.
            get
            {
                SqlConnectionStringBuilder stringBuilder = new SqlConnectionStringBuilder();

                int index = this.comboBoxDatabaseType.SelectedIndex;
                // Only index 1 selects file mode; any other index, including -1, takes the server
                // branch.
                if (index == 1)
                {
                    stringBuilder.DataSource = ".\\SQLEXPRESS";
                    stringBuilder.UserInstance = true;
                    stringBuilder.AttachDBFilename = this.textBoxDatabaseFile.Text;

                    // File mode reads the credential controls in groupBoxLogOn, not the server
                    // tab's user and password boxes.
                    if (this.radioButtonAuthentSQLServer.Checked == true)
                    {
                        stringBuilder.IntegratedSecurity = false;
                        stringBuilder.UserID = this.textBoxUserName.Text;
                        stringBuilder.Password = this.textBoxPassword.Text;
                    }
                    else
                    {
                        stringBuilder.IntegratedSecurity = true;
                    }
                }
                else
                {
                    stringBuilder.UserInstance = false;

                    stringBuilder.DataSource = this.comboBoxServer.Text;

                    if (this.radioButtonDatabaseMsSql.Checked == true)
                    {
                        stringBuilder.IntegratedSecurity = false;
                        stringBuilder.UserID = this.textBoxDatabaseUser.Text;
                        stringBuilder.Password = this.textBoxDatabasePassword.Text;
                    }
                    else
                    {
                        stringBuilder.IntegratedSecurity = true;
                    }

                    // An empty database name leaves Initial Catalog unset, so the login's default
                    // database is used.
                    if (!string.IsNullOrEmpty(this.comboBoxDatabaseName.Text))
                    {
                        stringBuilder.InitialCatalog = this.comboBoxDatabaseName.Text;
                    }

                }

                _connectionString = stringBuilder.ConnectionString;

                return _connectionString;
            }

            set
            {
                _connectionString = value;
                SqlConnectionStringBuilder sqlConnectionStringBuilder = new SqlConnectionStringBuilder(_connectionString);
            }
        }


        // ----------------------------------------------------------------------- 
        // Private Methods 
        // ----------------------------------------------------------------------- 
        private void comboBoxDatabaseType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the visible tab matched to the branch the ConnectionString getter will take
            // for the same index.
            int index = this.comboBoxDatabaseType.SelectedIndex;

            if (index == 1)
            {
                this.c_TabControl1.SelectedTab = this.tabPageDatabaseFile;
            }
            else
            {
                this.c_TabControl1.SelectedTab = this.tabPageDatabase;
            }
        }


        private void buttonTest_Click(object sender, EventArgs e)
        {
            // The outer catch handles failures outside the connection block, such as reading
            // resources or setting the cursor.
            try
            {
                this.Cursor = Cursors.WaitCursor;

                SqlConnection cn = null;

                try
                {
                    // Built from the controls as they are at click time, so the test checks
                    // exactly what ConnectionString would return now.
                    cn = new SqlConnection(this.ConnectionString);
                    cn.Open();

                    SqlCommand dc = new SqlCommand("SELECT Distinct TABLE_NAME FROM information_schema.TABLES ORDER By TABLE_NAME", cn);
                    // The rows are discarded; the call only shows that a query runs on the opened
                    // connection.
                    dc.ExecuteNonQuery();

                    cn.Close();

                    I_MessageBox.Show(Resources.ConnectionOk);
                }
                catch (Exception exx)
                {
                    // ConnectionError is used as a format string, with the exception message
                    // placed in {0}.
                    I_MessageBox.Show(string.Format(Resources.ConnectionError, exx.Message));
                }
                finally
                {
                    // Close on a connection that is already closed does nothing, and any other
                    // error is absorbed here so the cursor reset below still runs.
                    try
                    {
                        if (cn != null)
                        {
                            cn.Close();
                        }
                    }
                    catch
                    {

                    }

                    this.Cursor = Cursors.Default;
                }

            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
        }

        /// <summary>
        /// Runs on a worker thread, so it only produces a result and touches no controls.
        /// </summary>
        private void backgroundWorkerServers_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            e.Result = C_Data.GetServers(false, false);
        }

        /// <summary>
        /// Runs on the UI thread, so it may fill the combo box directly.
        /// </summary>
        private void backgroundWorkerServers_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                this.comboBoxServer.Items.Clear();

                // Reading e.Result rethrows when DoWork failed; the empty catch then leaves the
                // server list empty.
                if (e.Result != null)
                {
                    // The cast expects DoWork to have produced a string array; any other type
                    // throws into the empty catch.
                    string[] items = (string[])e.Result;

                    foreach (string val in items)
                    {
                        this.comboBoxServer.Items.Add(val);
                    }
                }

                if (this.comboBoxServer.Items.Count > 0)
                {
                    // Raises comboBoxServer_SelectedIndexChanged, so the first server's databases
                    // are listed right after the lookup.
                    this.comboBoxServer.SelectedIndex = 0;
                }
            }
            catch
            {

            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// Connects with the current ConnectionString and fills comboBoxDatabaseName with the
        /// server's database names, in name order.
        /// </summary>
        private void comboBoxServer_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlConnection cn = null;

            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Cleared before connecting, so a failure leaves an empty list rather than names
                // from the previous server.
                this.comboBoxDatabaseName.Items.Clear();

                cn = new SqlConnection(this.ConnectionString);
                cn.Open();


                SqlCommand dc = new SqlCommand("Select Name From master..sysdatabases Order By Name", cn);

                SqlDataReader dr = dc.ExecuteReader();

                while (dr.Read())
                {
                    // Adds the field value as an object; the combo box shows its string form.
                    this.comboBoxDatabaseName.Items.Add(dr["Name"]);
                }

                dr.Close();

            }
            catch
            {

            }
            finally
            {
                // cn is still null when the SqlConnection constructor throws; the inner catch
                // absorbs whatever Close raises in that case.
                try
                {
                    cn.Close();
                }
                catch
                {

                }

                this.Cursor = Cursors.Default;
            }
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            // The path is copied only when the user confirms the dialog; on cancel the previous
            // text stays.
            if (this.openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.textBoxDatabaseFile.Text = this.openFileDialog.FileName;
            }
        }


        private void buttonCancel_Click(object sender, EventArgs e)
        {

        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the items created with the container, such as c_TabControl1; the
            // controls added to Controls are disposed by the base class.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLoginMsSql));
            this.c_TabControl1 = new EasyEmailClient.C_TabControl(this.components);
            this.tabPageDatabase = new System.Windows.Forms.TabPage();
            this.groupBoxLoginServer = new System.Windows.Forms.GroupBox();
            this.checkBoxDatabasePasswordRemember = new System.Windows.Forms.CheckBox();
            this.textBoxDatabasePassword = new System.Windows.Forms.TextBox();
            this.textBoxDatabaseUser = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.radioButtonDatabaseWindows = new System.Windows.Forms.RadioButton();
            this.radioButtonDatabaseMsSql = new System.Windows.Forms.RadioButton();
            this.comboBoxDatabaseName = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tabPageDatabaseFile = new System.Windows.Forms.TabPage();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.groupBoxLogOn = new System.Windows.Forms.GroupBox();
            this.checkBoxPassword = new System.Windows.Forms.CheckBox();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.textBoxUserName = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.labelUserName = new System.Windows.Forms.Label();
            this.radioButtonAuthentWindows = new System.Windows.Forms.RadioButton();
            this.radioButtonAuthentSQLServer = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxDatabaseFile = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboBoxServer = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxDatabaseType = new System.Windows.Forms.ComboBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonLogin = new System.Windows.Forms.Button();
            this.buttonTest = new System.Windows.Forms.Button();
            this.backgroundWorkerServers = new System.ComponentModel.BackgroundWorker();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.c_TabControl1.SuspendLayout();
            this.tabPageDatabase.SuspendLayout();
            this.groupBoxLoginServer.SuspendLayout();
            this.tabPageDatabaseFile.SuspendLayout();
            this.groupBoxLogOn.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // c_TabControl1
            // 
            resources.ApplyResources(this.c_TabControl1, "c_TabControl1");
            this.c_TabControl1.Controls.Add(this.tabPageDatabase);
            this.c_TabControl1.Controls.Add(this.tabPageDatabaseFile);
            this.c_TabControl1.EnableTabCaptions = true;
            this.c_TabControl1.Name = "c_TabControl1";
            this.c_TabControl1.OrderIndexOfSelectedPage = -1;
            this.c_TabControl1.SelectedIndex = 0;
            this.c_TabControl1.ShowBoder = false;
            // 
            // tabPageDatabase
            // 
            resources.ApplyResources(this.tabPageDatabase, "tabPageDatabase");
            this.tabPageDatabase.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPageDatabase.Controls.Add(this.groupBoxLoginServer);
            this.tabPageDatabase.Controls.Add(this.comboBoxDatabaseName);
            this.tabPageDatabase.Controls.Add(this.label3);
            this.tabPageDatabase.Name = "tabPageDatabase";
            // 
            // groupBoxLoginServer
            // 
            resources.ApplyResources(this.groupBoxLoginServer, "groupBoxLoginServer");
            this.groupBoxLoginServer.Controls.Add(this.checkBoxDatabasePasswordRemember);
            this.groupBoxLoginServer.Controls.Add(this.textBoxDatabasePassword);
            this.groupBoxLoginServer.Controls.Add(this.textBoxDatabaseUser);
            this.groupBoxLoginServer.Controls.Add(this.label5);
            this.groupBoxLoginServer.Controls.Add(this.label6);
            this.groupBoxLoginServer.Controls.Add(this.radioButtonDatabaseWindows);
            this.groupBoxLoginServer.Controls.Add(this.radioButtonDatabaseMsSql);
            this.groupBoxLoginServer.ForeColor = System.Drawing.Color.Black;
            this.groupBoxLoginServer.Name = "groupBoxLoginServer";
            this.groupBoxLoginServer.TabStop = false;
            // 
            // checkBoxDatabasePasswordRemember
            // 
            resources.ApplyResources(this.checkBoxDatabasePasswordRemember, "checkBoxDatabasePasswordRemember");
            this.checkBoxDatabasePasswordRemember.ForeColor = System.Drawing.Color.Black;
            this.checkBoxDatabasePasswordRemember.Name = "checkBoxDatabasePasswordRemember";
            this.checkBoxDatabasePasswordRemember.UseVisualStyleBackColor = true;
            // 
            // textBoxDatabasePassword
            // 
            resources.ApplyResources(this.textBoxDatabasePassword, "textBoxDatabasePassword");
            this.textBoxDatabasePassword.Name = "textBoxDatabasePassword";
            // 
            // textBoxDatabaseUser
            // 
            resources.ApplyResources(this.textBoxDatabaseUser, "textBoxDatabaseUser");
            this.textBoxDatabaseUser.Name = "textBoxDatabaseUser";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Name = "label6";
            // 
            // radioButtonDatabaseWindows
            // 
            resources.ApplyResources(this.radioButtonDatabaseWindows, "radioButtonDatabaseWindows");
            this.radioButtonDatabaseWindows.Checked = true;
            this.radioButtonDatabaseWindows.ForeColor = System.Drawing.Color.Black;
            this.radioButtonDatabaseWindows.Name = "radioButtonDatabaseWindows";
            this.radioButtonDatabaseWindows.TabStop = true;
            this.radioButtonDatabaseWindows.UseVisualStyleBackColor = true;
            // 
            // radioButtonDatabaseMsSql
            // 
            resources.ApplyResources(this.radioButtonDatabaseMsSql, "radioButtonDatabaseMsSql");
            this.radioButtonDatabaseMsSql.ForeColor = System.Drawing.Color.Black;
            this.radioButtonDatabaseMsSql.Name = "radioButtonDatabaseMsSql";
            this.radioButtonDatabaseMsSql.UseVisualStyleBackColor = true;
            // 
            // comboBoxDatabaseName
            // 
            resources.ApplyResources(this.comboBoxDatabaseName, "comboBoxDatabaseName");
            this.comboBoxDatabaseName.BackColor = System.Drawing.Color.White;
            this.comboBoxDatabaseName.ForeColor = System.Drawing.Color.Black;
            this.comboBoxDatabaseName.FormattingEnabled = true;
            this.comboBoxDatabaseName.Name = "comboBoxDatabaseName";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            // 
            // tabPageDatabaseFile
            // 
            resources.ApplyResources(this.tabPageDatabaseFile, "tabPageDatabaseFile");
            this.tabPageDatabaseFile.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPageDatabaseFile.Controls.Add(this.buttonBrowse);
            this.tabPageDatabaseFile.Controls.Add(this.groupBoxLogOn);
            this.tabPageDatabaseFile.Controls.Add(this.label2);
            this.tabPageDatabaseFile.Controls.Add(this.textBoxDatabaseFile);
            this.tabPageDatabaseFile.Name = "tabPageDatabaseFile";
            // 
            // buttonBrowse
            // 
            resources.ApplyResources(this.buttonBrowse, "buttonBrowse");
            this.buttonBrowse.BackColor = System.Drawing.Color.DarkGray;
            this.buttonBrowse.ForeColor = System.Drawing.Color.Black;
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.UseVisualStyleBackColor = false;
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // groupBoxLogOn
            // 
            resources.ApplyResources(this.groupBoxLogOn, "groupBoxLogOn");
            this.groupBoxLogOn.Controls.Add(this.checkBoxPassword);
            this.groupBoxLogOn.Controls.Add(this.textBoxPassword);
            this.groupBoxLogOn.Controls.Add(this.textBoxUserName);
            this.groupBoxLogOn.Controls.Add(this.labelPassword);
            this.groupBoxLogOn.Controls.Add(this.labelUserName);
            this.groupBoxLogOn.Controls.Add(this.radioButtonAuthentWindows);
            this.groupBoxLogOn.Controls.Add(this.radioButtonAuthentSQLServer);
            this.groupBoxLogOn.ForeColor = System.Drawing.Color.Black;
            this.groupBoxLogOn.Name = "groupBoxLogOn";
            this.groupBoxLogOn.TabStop = false;
            // 
            // checkBoxPassword
            // 
            resources.ApplyResources(this.checkBoxPassword, "checkBoxPassword");
            this.checkBoxPassword.ForeColor = System.Drawing.Color.Black;
            this.checkBoxPassword.Name = "checkBoxPassword";
            this.checkBoxPassword.UseVisualStyleBackColor = true;
            // 
            // textBoxPassword
            // 
            resources.ApplyResources(this.textBoxPassword, "textBoxPassword");
            this.textBoxPassword.Name = "textBoxPassword";
            // 
            // textBoxUserName
            // 
            resources.ApplyResources(this.textBoxUserName, "textBoxUserName");
            this.textBoxUserName.Name = "textBoxUserName";
            // 
            // labelPassword
            // 
            resources.ApplyResources(this.labelPassword, "labelPassword");
            this.labelPassword.ForeColor = System.Drawing.Color.Black;
            this.labelPassword.Name = "labelPassword";
            // 
            // labelUserName
            // 
            resources.ApplyResources(this.labelUserName, "labelUserName");
            this.labelUserName.ForeColor = System.Drawing.Color.Black;
            this.labelUserName.Name = "labelUserName";
            // 
            // radioButtonAuthentWindows
            // 
            resources.ApplyResources(this.radioButtonAuthentWindows, "radioButtonAuthentWindows");
            this.radioButtonAuthentWindows.Checked = true;
            this.radioButtonAuthentWindows.ForeColor = System.Drawing.Color.Black;
            this.radioButtonAuthentWindows.Name = "radioButtonAuthentWindows";
            this.radioButtonAuthentWindows.TabStop = true;
            this.radioButtonAuthentWindows.UseVisualStyleBackColor = true;
            // 
            // radioButtonAuthentSQLServer
            // 
            resources.ApplyResources(this.radioButtonAuthentSQLServer, "radioButtonAuthentSQLServer");
            this.radioButtonAuthentSQLServer.ForeColor = System.Drawing.Color.Black;
            this.radioButtonAuthentSQLServer.Name = "radioButtonAuthentSQLServer";
            this.radioButtonAuthentSQLServer.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // textBoxDatabaseFile
            // 
            resources.ApplyResources(this.textBoxDatabaseFile, "textBoxDatabaseFile");
            this.textBoxDatabaseFile.ForeColor = System.Drawing.Color.Black;
            this.textBoxDatabaseFile.Name = "textBoxDatabaseFile";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.comboBoxServer);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.comboBoxDatabaseType);
            this.panel1.Name = "panel1";
            // 
            // comboBoxServer
            // 
            resources.ApplyResources(this.comboBoxServer, "comboBoxServer");
            this.comboBoxServer.BackColor = System.Drawing.Color.White;
            this.comboBoxServer.ForeColor = System.Drawing.Color.Black;
            this.comboBoxServer.FormattingEnabled = true;
            this.comboBoxServer.Name = "comboBoxServer";
            this.comboBoxServer.SelectedIndexChanged += new System.EventHandler(this.comboBoxServer_SelectedIndexChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Name = "label4";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // comboBoxDatabaseType
            // 
            resources.ApplyResources(this.comboBoxDatabaseType, "comboBoxDatabaseType");
            this.comboBoxDatabaseType.BackColor = System.Drawing.Color.White;
            this.comboBoxDatabaseType.ForeColor = System.Drawing.Color.Black;
            this.comboBoxDatabaseType.FormattingEnabled = true;
            this.comboBoxDatabaseType.Items.AddRange(new object[] {
            resources.GetString("comboBoxDatabaseType.Items"),
            resources.GetString("comboBoxDatabaseType.Items1")});
            this.comboBoxDatabaseType.Name = "comboBoxDatabaseType";
            this.comboBoxDatabaseType.SelectedIndexChanged += new System.EventHandler(this.comboBoxDatabaseType_SelectedIndexChanged);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackColor = System.Drawing.Color.DarkGray;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ForeColor = System.Drawing.Color.Black;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonLogin
            // 
            resources.ApplyResources(this.buttonLogin, "buttonLogin");
            this.buttonLogin.BackColor = System.Drawing.Color.DarkGray;
            this.buttonLogin.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonLogin.ForeColor = System.Drawing.Color.Black;
            this.buttonLogin.Name = "buttonLogin";
            this.buttonLogin.UseVisualStyleBackColor = false;
            // 
            // buttonTest
            // 
            resources.ApplyResources(this.buttonTest, "buttonTest");
            this.buttonTest.BackColor = System.Drawing.Color.DarkGray;
            this.buttonTest.ForeColor = System.Drawing.Color.Black;
            this.buttonTest.Name = "buttonTest";
            this.buttonTest.UseVisualStyleBackColor = false;
            this.buttonTest.Click += new System.EventHandler(this.buttonTest_Click);
            // 
            // backgroundWorkerServers
            // 
            this.backgroundWorkerServers.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerServers_DoWork);
            this.backgroundWorkerServers.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerServers_RunWorkerCompleted);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "*.MDF";
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            // 
            // FormLoginMsSql
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.buttonTest);
            this.Controls.Add(this.buttonLogin);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.c_TabControl1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLoginMsSql";
            this.c_TabControl1.ResumeLayout(false);
            this.tabPageDatabase.ResumeLayout(false);
            this.groupBoxLoginServer.ResumeLayout(false);
            this.groupBoxLoginServer.PerformLayout();
            this.tabPageDatabaseFile.ResumeLayout(false);
            this.tabPageDatabaseFile.PerformLayout();
            this.groupBoxLogOn.ResumeLayout(false);
            this.groupBoxLogOn.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    } //end of class
} //end of namespace
