using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Sql;
using System.IO;

namespace TalsaNix
{
    /// <summary>
    /// Application state shared by the whole program: the database, the data folder and the edition.
    /// </summary>
    public static class C_Data
    {
        public enum ApplicationTypeEnum
        {
            Free,
            Trial,
            Professional,
            ProfessionalWeb,
            Enterprise,
            EnterpriseWeb
        }

        /// <summary>
        /// Limits of the Free and Trial editions.
        /// </summary>
        public static class C_Limitations
        {
            public const int MaxEmailsPerDay = 100;
        }

        // Free until FormMain.Lup sets the edition.
        public static ApplicationTypeEnum ApplicationType { get; set; }

        public static string ConnectionString { get; set; }
        public static C_DataModul.DatabaseTypeEnum DatabaseType { get; set; }
        public static string DatabaseName { get; set; }
        public static string DataPath { get; set; }
        public static string ServerVersionCurrent { get; set; }

        /// <summary>
        /// Backup file used when the user has not chosen one.
        /// </summary>
        public static string DefaultBackupPath
        {
            get { return Path.Combine(Path.Combine(DataPath, "Backup"), "TalsaNixBackup.BAK"); }
        }

        /// <summary>
        /// The GUID in the "N" form; defaultValue for an empty GUID.
        /// </summary>
        public static string GetGuidStr(Guid guid, string defaultValue)
        {
            if (guid == Guid.Empty)
                return defaultValue;
            return guid.ToString("N");
        }

        /// <summary>
        /// The SQL Servers visible on the network as "server" or "server\instance".
        /// </summary>
        public static object GetServers(bool localOnly, bool withoutInstances)
        {
            List<string> servers = new List<string>();
            try
            {
                DataTable table = SqlDataSourceEnumerator.Instance.GetDataSources();
                foreach (DataRow row in table.Rows)
                {
                    string server = row["ServerName"].ToString();
                    if (row["InstanceName"] != DBNull.Value && row["InstanceName"].ToString() != "")
                        server += "\\" + row["InstanceName"];
                    servers.Add(server);
                }
            }
            catch
            { }
            return servers.ToArray();
        }

        /// <summary>
        /// Copies the values of the columns both rows have.
        /// </summary>
        public static void CopyDataRowView(DataRowView source, DataRowView destination)
        {
            foreach (DataColumn column in source.Row.Table.Columns)
            {
                DataColumn destColumn = destination.Row.Table.Columns[column.ColumnName];
                if (destColumn != null && !destColumn.ReadOnly && !destColumn.AutoIncrement)
                    destination[column.ColumnName] = source[column.ColumnName];
            }
        }

        /// <summary>
        /// Points the relative "Images/" sources of a script at the program's image folder.
        /// </summary>
        public static string InsertImagesToHtml(string html)
        {
            if (String.IsNullOrEmpty(html))
                return html;
            string imagesUrl = new Uri(Path.Combine(DataPath, "Images") + Path.DirectorySeparatorChar).AbsoluteUri;
            return html.Replace("src=\"Images/", "src=\"" + imagesUrl).Replace("src='Images/", "src='" + imagesUrl);
        }
    }
}
