using System;
using System.Data;
using System.Data.Common;

namespace TalsaNix
{
    /// <summary>
    /// Scripts kept as Table_Setting rows under one group name (Set_Name, Set_Value = the
    /// source), read and written through the settings' connection.
    /// </summary>
    public class C_DataModulScript
    {
        C_Settings _settings;

        public C_DataModulScript(C_Settings settings)
        {
            _settings = settings;
        }

        public string GroupName
        {
            get { return "Script"; }
        }

        /// <summary>The group's Table_Setting rows.</summary>
        public DataTable GetScript()
        {
            return GetScript(_settings, GroupName);
        }

        /// <summary>Writes the added, changed and deleted rows; returns the rows written.</summary>
        public int Update(DataTable table)
        {
            return Update(_settings, table);
        }

        internal static DataTable GetScript(C_Settings settings, string groupName)
        {
            DataTable table = settings.GetValues(groupName, null);
            table.TableName = "Table_Setting";
            return table;
        }

        internal static int Update(C_Settings settings, DataTable table)
        {
            settings.Open();
            DbDataAdapter dbDataAdapter = C_DataModul.CreateDataAdapter("Select * From Table_Setting", settings.DbConnection, true);
            return dbDataAdapter.Update(table);
        }
    }

    /// <summary>Embedded scripts ([[cs:Name]] in campaigns), kept like the scripts under their own group.</summary>
    public class C_DataModulEmbeddedScript
    {
        C_Settings _settings;

        public C_DataModulEmbeddedScript(C_Settings settings)
        {
            _settings = settings;
        }

        public static string GroupName
        {
            get { return "EmbeddedScript"; }
        }

        public DataTable GetScript()
        {
            return C_DataModulScript.GetScript(_settings, GroupName);
        }

        public int Update(DataTable table)
        {
            return C_DataModulScript.Update(_settings, table);
        }

        /// <summary>Whether any campaign uses the script (Camp_Scripts lists the scripts a campaign uses).</summary>
        public static bool CheckAnyCapmaignContainsScript(string scriptName)
        {
            DataTable table = C_DataModulSql.Fill(new DataTable(), Program.DataModul.DbConnection, null,
                "Select Camp_Scripts From Table_Campaign Where Camp_Scripts Is Not Null");
            foreach (DataRow row in table.Rows)
            {
                if (row["Camp_Scripts"].ToString().Contains("[[" + scriptName + "]]"))
                    return true;
            }
            return false;
        }
    }
}
