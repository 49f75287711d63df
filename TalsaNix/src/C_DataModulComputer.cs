using System;
using System.Data;
using System.Data.Common;

namespace TalsaNix
{
    /// <summary>
    /// This computer's registration for scheduled sending: a Table_Setting row in the group
    /// "Computer" named after the machine, whose Set_Value ("True"/"False") says whether the
    /// computer runs in scheduling mode.
    /// </summary>
    public class C_DataModulComputer
    {
        public const string ComputerGroupName = "Computer";

        C_DataModul _dataModul;

        public enum SaveModeEnum { None, DisableScheduling, EnableScheduling }

        public C_DataModulComputer(C_DataModul dataModul)
        {
            _dataModul = dataModul;
        }

        /// <summary>
        /// Returns this computer's row. With register set, a missing row is created (scheduling
        /// off); EnableScheduling / DisableScheduling store the mode (creating the row if needed).
        /// </summary>
        public DataRow RegisterComputer(C_DataModul dataModul, bool register, SaveModeEnum saveMode)
        {
            DbConnection dbConnection = (dataModul ?? _dataModul).DbConnection;
            DataTable table = ReadComputer(dbConnection);
            if (table.Rows.Count == 0 && (register || saveMode != SaveModeEnum.None))
            {
                C_DataModulSql.Execute(dbConnection, null,
                    "Insert Into Table_Setting (Set_Guid, Set_GroupName, Set_Name, Set_Value, Set_DataType, Set_OrderIndex) " +
                    "Values (@Guid, @GroupName, @Name, @Value, @DataType, 0)",
                    "@Guid", Guid.NewGuid().ToString("N"), "@GroupName", ComputerGroupName, "@Name", Environment.MachineName,
                    "@Value", bool.FalseString, "@DataType", typeof(bool).ToString());
            }
            if (saveMode != SaveModeEnum.None)
            {
                C_DataModulSql.Execute(dbConnection, null,
                    "Update Table_Setting Set Set_Value = @Value Where Set_GroupName = @GroupName AND Set_Name = @Name",
                    "@Value", (saveMode == SaveModeEnum.EnableScheduling).ToString(), "@GroupName", ComputerGroupName, "@Name", Environment.MachineName);
            }
            if (table.Rows.Count == 0 || saveMode != SaveModeEnum.None)
                table = ReadComputer(dbConnection);
            return table.Rows.Count > 0 ? table.Rows[0] : null;
        }

        static DataTable ReadComputer(DbConnection dbConnection)
        {
            return C_DataModulSql.Fill(new DataTable("Table_Setting"), dbConnection, null,
                "Select * From Table_Setting Where Set_GroupName = @GroupName AND Set_Name = @Name",
                "@GroupName", ComputerGroupName, "@Name", Environment.MachineName);
        }
    }
}
