using System;
using System.IO;

namespace TalsaNix
{
    /// <summary>
    /// The script that creates the program's database.
    /// </summary>
    public static class C_Database
    {
        /// <summary>
        /// CREATE DATABASE C_Data.DatabaseName (its files in databaseDirectory when given, otherwise where the
        /// server keeps them), USE it, then the tables of App_Data\Sql\CreateDb.sql beside the program;
        /// batches separated by GO lines.
        /// </summary>
        public static string CreateDatabaseSql(string databaseDirectory)
        {
            string name = C_Data.DatabaseName.Replace("]", "]]");
            string sql = "CREATE DATABASE [" + name + "]";
            if (!String.IsNullOrEmpty(databaseDirectory))
            {
                sql += String.Format(" ON (NAME = N'{0}', FILENAME = N'{1}') LOG ON (NAME = N'{0}_Log', FILENAME = N'{2}')",
                    name.Replace("'", "''"),
                    Path.Combine(databaseDirectory, C_Data.DatabaseName + ".mdf").Replace("'", "''"),
                    Path.Combine(databaseDirectory, C_Data.DatabaseName + "_log.ldf").Replace("'", "''"));
            }
            sql += "\r\nGO\r\nUSE [" + name + "]\r\nGO\r\n";
            sql += File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data", "Sql", "CreateDb.sql"));
            return sql;
        }
    }
}
