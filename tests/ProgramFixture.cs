using System;
using System.IO;
using TalsaNix.Properties;
using Xunit;

namespace TalsaNix.Tests
{
    // The program started once for the tests that need it, as Program.Main starts it, on a database of
    // the test run's own behind the SQL Server stand-in that tests/hosts/start.sh starts.
    public class ProgramFixture : IDisposable
    {
        // The user's own values (C_Functions' file: backup path, language, ...), put back as they were when the tests are done.
        static readonly string UserValues = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TalsaNix", "UserValues.xml");
        readonly byte[] userValues = File.Exists(UserValues) ? File.ReadAllBytes(UserValues) : null;

        public static string ConnectionString(string database, string port = null) =>
            "Data Source=127.0.0.1," + (port ?? Environment.GetEnvironmentVariable("TALSANIX_SQL_PORT") ?? "14331") +
            ";Initial Catalog=" + database + ";User ID=sa;Password=TalsaNix;Persist Security Info=True";

        public static readonly string Database = "TalsaNixTest" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public static void Start(string connectionString)
        {
            Settings.Default["ConnectionString"] = connectionString;
            Program.Start();
        }

        public ProgramFixture()
        {
            Start(ConnectionString(Database));
        }

        public void Dispose()
        {
            if (userValues == null)
                File.Delete(UserValues);
            else
                File.WriteAllBytes(UserValues, userValues);
        }
    }

    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<ProgramFixture> { }
}
