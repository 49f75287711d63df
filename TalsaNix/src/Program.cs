using System;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using TalsaNix.Properties;

namespace TalsaNix
{
    /// <summary>
    /// The start of the program and what the whole program shares: the database, the options, the main window.
    /// </summary>
    public static class Program
    {
        public enum AfterStartState { OK, BadConnection, BadUpgradeDatabase }

        // SQL Server's error for a database that does not exist (or that the login may not open).
        private const int CannotOpenDatabase = 4060;

        public static C_DataModul DataModul;
        public static C_Options Options;
        public static FormMain FormMain;
        public static FormWait FormWait;
        public static AfterStartState AfterStartStateActual = AfterStartState.OK;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Start();
            Application.Run(FormMain);
        }

        /// <summary>
        /// Everything before the message loop: language, database (created when it is not there), options,
        /// main window. A database that cannot be opened leaves AfterStartStateActual at BadConnection and
        /// the program still opens.
        /// </summary>
        public static void Start()
        {
            // "" or "auto" is the language of the system.
            string language = C_Functions.GetUserValueString("Language", "auto");
            if (!String.IsNullOrEmpty(language) && language != "auto")
            {
                try
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(language);
                    Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
                }
                catch (CultureNotFoundException)
                { }
            }

            FormWait = new FormWait();
            FormWait.Show();
            Application.DoEvents();

            C_Data.ConnectionString = Settings.Default.ConnectionString;
            C_Data.DatabaseType = C_DataModul.DatabaseTypeEnum.MsSqlServer;
            C_Data.DataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TalsaNix");
            DataModul = new C_DataModul();
            Options = new C_Options(new C_Settings());
            try
            {
                C_Data.DatabaseName = new SqlConnectionStringBuilder(C_Data.ConnectionString).InitialCatalog;
                DataModul.ConnectionString = C_Data.ConnectionString;
                try
                {
                    DataModul.Open();
                }
                catch (SqlException ex) when (ex.Number == CannotOpenDatabase)
                {
                    C_DataModul.CreateDatabase(DataModul.DbConnection, null);
                    // The pool keeps the failed login for a while; the new database needs a new one.
                    SqlConnection.ClearAllPools();
                    DataModul.Open();
                }
                C_Data.ServerVersionCurrent = DataModul.DbConnection.ServerVersion;
                Options.Settings.Open();
                Options.LoadOptions();
                Options.LoadAutobackup();
                AfterStartStateActual = AfterStartState.OK;
            }
            catch
            {
                AfterStartStateActual = AfterStartState.BadConnection;
                // Without a connection FormMain binds nothing.
                DataModul.Close();
                Options.Settings.Close();
            }

            FormMain = new FormMain();
            FormMain.BindData();
            if (AfterStartStateActual == AfterStartState.OK)
                FormMain.CheckScheduler();
            FormWait.Visible = false;
        }
    }
}
