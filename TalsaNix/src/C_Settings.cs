using System;
using System.Data;
using System.Data.Common;

namespace TalsaNix
{
    /// <summary>
    /// Represents SettingValues
    /// </summary>
    public class C_Settings
    {
        /// <summary>
        /// The connection string is static and shared by every instance. Each constructor
        /// overwrites it with C_Data.ConnectionString, so a value set earlier through
        /// ConnectionString lasts only until the next instance is created.
        /// </summary>
        private static string _connectionString;
        /// <summary>
        /// Each instance has its own connection. Open creates it on first use and Close sets it
        /// back to null.
        /// </summary>
        DbConnection _dbConnection;

        /// <summary>
        /// Constructor
        /// </summary>
        public C_Settings()
        {
            _connectionString = C_Data.ConnectionString;
        }

        /// <summary>
        /// Conection String
        /// </summary>
        public static string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value; }
        }
        /// <summary>
        /// DbConnection
        /// </summary>
        public DbConnection DbConnection
        {
            get { return _dbConnection; }
            set { _dbConnection = value; }
        }

        /// <summary>
        /// Opens database connection.
        /// </summary>
        public void Open()
        {
            if (_dbConnection == null)
            {
                // Only the MsSqlServer type creates a connection here. For any other type a
                // connection has to be assigned through DbConnection before Open is called.
                if (C_Data.DatabaseType == C_DataModul.DatabaseTypeEnum.MsSqlServer)
                {
                    _dbConnection = new System.Data.SqlClient.SqlConnection(ConnectionString);
                }
            }

            // An already open connection is reused, so Open can be called before every command
            // without failing.
            if (_dbConnection.State == ConnectionState.Closed)
            {
                _dbConnection.Open();
            }
        }

        /// <summary>
        /// Closes database connection.
        /// </summary>
        public void Close()
        {
            if (_dbConnection != null)
            {
                if (_dbConnection.State == ConnectionState.Open)
                {
                    _dbConnection.Close();
                }

                // Dropping the reference makes the next Open build a fresh connection object.
                _dbConnection = null;
            }
        }

        /// <summary>
        /// Gets Setting Value (locals)
        /// </summary>
        /// <param name="name">Name of value</param>
        /// <returns>Value</returns>
        public string GetValue(string name)
        {
            // Empty GUIDs and a null group leave those filters out of the WHERE clause.
            return GetValue(System.Guid.Empty, System.Guid.Empty, null, name);
        }

        /// <summary>
        /// Gets Setting Value (locals)
        /// </summary>
        /// <param name="groupName">Grou of values</param>
        /// <param name="name">Name of value</param>
        /// <returns>Value</returns>
        public string GetValue(string groupName, string name)
        {
            return GetValue(System.Guid.Empty, System.Guid.Empty, groupName, name);
        }

        /// <summary>
        /// Gets Setting Value
        /// </summary>
        /// <param name="userGuid">User GUID</param>
        /// <param name="campaignGuid">Campaign GUID</param>
        /// <param name="groupName">Group of values</param>
        /// <param name="name">Name of value</param>
        /// <returns>Value</returns>
        public string GetValue(System.Guid userGuid, System.Guid campaignGuid, string groupName, string name)
        {
            string result = null;

            try
            {
                string sql = "Select Set_Value From Table_Setting Where " + BuildWhere(userGuid, campaignGuid, groupName, name);

                Open();

                DbCommand dbCommand = C_DataModul.CreateDbCommand(sql, _dbConnection);
                // ExecuteScalar returns the first column of the first row only. If no row matches,
                // it returns null and the method returns null.
                object exeRes = dbCommand.ExecuteScalar();

                if (exeRes != null)
                {
                    // A DBNull or a non-string column value also ends up as null.
                    result = exeRes as string;
                }
            }
            catch
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// Gets Setting Value
        /// </summary>
        /// <param name="name">Name of value</param>
        /// <returns>Value</returns>
        public DataTable GetValues(string name)
        {
            return GetValues(System.Guid.Empty, System.Guid.Empty, null, name);
        }

        /// <summary>
        /// Gets Setting Value
        /// </summary>
        /// <param name="groupName">Group of values</param>
        /// <param name="name">Name of value</param>
        /// <returns>Value</returns>
        public DataTable GetValues(string groupName, string name)
        {
            return GetValues(System.Guid.Empty, System.Guid.Empty, groupName, name);
        }

        /// <summary>
        /// Gets Setting Value
        /// </summary>
        /// <param name="userGuid">User GUID</param>
        /// <param name="campaignGuid">Campaign GUID</param>
        /// <param name="groupName">Group of values</param>
        /// <param name="name">Name</param>
        /// <returns>Values</returns>
        public DataTable GetValues(System.Guid userGuid, System.Guid campaignGuid, string groupName, string name)
        {
            DataTable result = new DataTable();

            try
            {
                string sql = "Select * From Table_Setting Where " + BuildWhere(userGuid, campaignGuid, groupName, name);

                Open();

                DbDataAdapter dataAdapater = C_DataModul.CreateDataAdapter(sql, _dbConnection);
                dataAdapater.Fill(result);
                // After this the rows are Unchanged. Edited rows then become Modified, and
                // SetValue(DataRow) sends them down the Update branch.
                result.AcceptChanges();
            }
            catch
            {
                throw;
            }

            return result;
        }


        /// <summary>
        /// Sets Setting Value
        /// </summary>
        /// <param name="row">Data row for storing. If row is deleted row will be deleted in database.</param>
        /// <param name="dbTransaction">DbTransaction</param>
        /// <returns>Number of affected rows: -1 bad argument, 1 is OK</returns>
        public int SetValue(System.Data.DataRow row, DbTransaction dbTransaction = null)
        {
            int result = 0;

            try
            {
                // Set_Guid must be GUID text. Empty or malformed text makes the Guid constructor
                // throw FormatException, which propagates to the caller.
                System.Guid rowGuid = new System.Guid(Global_FunLib.GetFieldValueString(row, "Set_Guid"));

                if (row.RowState == System.Data.DataRowState.Deleted)
                {
                    // DeleteValue(Guid) does not call Open, so the connection must already be
                    // open.
                    return DeleteValue(rowGuid, dbTransaction);
                }
                else if (row.RowState == System.Data.DataRowState.Added)
                {
                    // A missing or unparsable order index falls back to 0 instead of failing the
                    // insert.
                    int orderIndex = 0;
                    try
                    {
                        orderIndex = int.Parse(Global_FunLib.GetFieldValueString(row, "Set_OrderIndex"));
                    }
                    catch
                    {
                    }

                    // Set_UserGuid and Set_CampaignGuid must both parse as GUIDs here; empty text
                    // throws FormatException.
                    return SetValue(new System.Guid(Global_FunLib.GetFieldValueString(row, "Set_UserGuid")),
                                    new System.Guid(Global_FunLib.GetFieldValueString(row, "Set_CampaignGuid")),
                                    Global_FunLib.GetFieldValueString(row, "Set_GroupName"),
                                    Global_FunLib.GetFieldValueString(row, "Set_Name"),
                                    row["Set_Value"],
                                    orderIndex,
                                    dbTransaction);
                }
                else
                {
                    string value = Global_FunLib.GetFieldValueString(row, "Set_Value");
                    string userGuid = Global_FunLib.GetFieldValueString(row, "Set_UserGuid");
                    string campaignGuid = Global_FunLib.GetFieldValueString(row, "Set_CampaignGuid");
                    string status = Global_FunLib.GetFieldValueString(row, "Set_Status");
                    
                    // An empty status is written as SQL null rather than as an empty string.
                    if (string.IsNullOrEmpty(status))
                        status = null;

                    string sql = "Update Table_Setting Set Set_Value=" + C_DataModul.SqlStringValue(value) + " ";
                    
                    // An empty user or campaign GUID leaves that column as it is instead of
                    // clearing it.
                    if (!string.IsNullOrEmpty(userGuid))
                        sql += ", Set_UserGuid=" + C_DataModul.SqlStringValue(userGuid) + " ";

                    if (!string.IsNullOrEmpty(campaignGuid))
                        sql += ", Set_CampaignGuid=" + C_DataModul.SqlStringValue(campaignGuid) + " ";

                    sql += ", Set_GroupName=" + C_DataModul.SqlStringValue(Global_FunLib.GetFieldValueString(row, "Set_GroupName")) + " ";
                    sql += ", Set_Name=" + C_DataModul.SqlStringValue(Global_FunLib.GetFieldValueString(row, "Set_Name")) + " ";
                    sql += ", Set_OrderIndex=" + C_DataModul.SqlStringValue(Global_FunLib.GetFieldValueString(row, "Set_OrderIndex")) + " ";

                    if (status != null)
                        sql += ", Set_Status=" + C_DataModul.SqlStringValue(Global_FunLib.GetFieldValueString(row, "Set_Status")) + " ";
                    else
                        sql += ", Set_Status=null ";

                    // Set_Guid is matched in "N" format, which is 32 hex digits with no hyphens,
                    // the same format the insert below writes.
                    sql += " WHERE Set_Guid=" + C_DataModul.SqlStringValue(rowGuid.ToString("N")) + " ";

                    // This branch does not call Open either, so _dbConnection must already be
                    // open.
                    DbCommand dbCommand = C_DataModul.CreateDbCommand(sql, _dbConnection, dbTransaction);
                    result = dbCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Sets Setting Value
        /// </summary>
        /// <param name="name">Name of value</param>
        /// <param name="value">Values</param>
        /// <param name="orderIndex">Order index</param>
        /// <returns></returns>
        public int SetValue(string name, object value, int orderIndex = 0)
        {
            return SetValue(System.Guid.Empty, System.Guid.Empty, null, name, value, orderIndex);
        }


        /// <summary>
        /// Sets Setting Value
        /// </summary>
        /// <param name="groupName">Group of values</param>
        /// <param name="name">Name</param>
        /// <param name="value">Value</param>
        /// <param name="orderIndex">Order index</param>
        /// <returns>Number of effected rows: 1 is OK, -1 bad argument</returns>
        public int SetValue(string groupName, string name, object value, int orderIndex = 0)
        {
            return SetValue(System.Guid.Empty, System.Guid.Empty, groupName, name, value, orderIndex);
        }


        /// <summary>
        /// Sets Setting Value
        /// </summary>
        /// <param name="userGuid">User GUID</param>
        /// <param name="campaignGuid">Campaign GUID</param>
        /// <param name="groupName">Group of values</param>
        /// <param name="name">Name of Value</param>
        /// <param name="value">Value</param>
        /// <param name="orderIndex">Order index</param>
        /// <param name="outerTransaction">The caller's transaction, neither committed nor rolled back here</param>
        /// <returns>Number of effected rows: 1 is OK, -1 bad argument</returns>
        public int SetValue(System.Guid userGuid, System.Guid campaignGuid, string groupName, string name, object value, int orderIndex = 0, DbTransaction outerTransaction = null)
        {
            int result = -1;

            if (string.IsNullOrEmpty(name))
                return -1;

            DbTransaction dbTransaction = null;

            try
            {
                bool isNewRow = true;

                string sql = "Select Count(Set_Name) From Table_Setting Where " + BuildWhere(userGuid, campaignGuid, groupName, name) ;
                Open();
                // The caller's transaction, or a new one started before the count, is shared by the
                // check and the write.
                dbTransaction = outerTransaction ?? _dbConnection.BeginTransaction();
                DbCommand dbCommand = C_DataModul.CreateDbCommand(sql, _dbConnection, dbTransaction);
                object obj = dbCommand.ExecuteScalar();
                int exeRes = 0;

                if (obj != null)
                {
                    if (int.TryParse(obj.ToString(), out exeRes) && exeRes > 0)
                    {
                        isNewRow = false;
                    }
                }

                // A null value is stored as the quoted text 'null', not as SQL NULL. Its data type
                // is recorded as System.String.
                string strValue = "null";
                string dataType = "System.String";
                
                if (value != null)
                {
                    strValue = value.ToString();
                    // The full type name is stored next to the text. For example, the value 5 is
                    // stored as "5" with type "System.Int32".
                    dataType = value.GetType().ToString();
                }

                string sqlNonquery = null;
                System.Guid guid = System.Guid.NewGuid();

                // When GetGuidStr returns null, the column gets an unquoted SQL NULL; any other
                // result is quoted.
                string userGuidStr = C_Data.GetGuidStr(userGuid, (string)null);
                if (userGuidStr != null)
                    userGuidStr = "'" + userGuidStr + "'";
                else
                    userGuidStr = "null";

                string campaignGuidStr = C_Data.GetGuidStr(campaignGuid, (string)null);
                if (campaignGuidStr != null)
                    campaignGuidStr = "'" + campaignGuidStr + "'";
                else
                    campaignGuidStr = "null";

                if (isNewRow)
                {
                    sqlNonquery = "Insert INTO Table_Setting ";
                    sqlNonquery += "(Set_Guid, Set_UserGuid, Set_CampaignGuid, Set_GroupName, Set_Name, Set_Value, Set_DataType, Set_OrderIndex) ";
                    // A null groupName goes through SqlEscape as null and concatenates to '', so
                    // the row is stored with an empty group name.
                    sqlNonquery += " Values (" + "'" + guid.ToString("N") + "', " + userGuidStr + ", " + campaignGuidStr + ", '" + SqlEscape(groupName) + "', '" + SqlEscape(name) + "', '" + SqlEscape(strValue) + "', '" + SqlEscape(dataType) + "', '" + orderIndex.ToString() + "')";
                }
                else
                {
                    sqlNonquery = "Update Table_Setting ";
                    sqlNonquery += "Set Set_Value='" + SqlEscape(strValue) + "' , Set_DataType='" + SqlEscape(dataType) + "' , Set_OrderIndex='" + orderIndex.ToString() + "' ";
                    sqlNonquery += " WHERE " + BuildWhere(userGuid, campaignGuid, groupName, name);
                }

                dbCommand = C_DataModul.CreateDbCommand(sqlNonquery, _dbConnection, dbTransaction);
                result = dbCommand.ExecuteNonQuery();
                if (dbTransaction != outerTransaction)
                    dbTransaction.Commit();
            }
            catch
            {
                // After Commit the transaction's Connection is null, so a failure past that point
                // is rethrown without calling Rollback.
                if (dbTransaction != null && dbTransaction != outerTransaction && dbTransaction.Connection != null)
                {
                    dbTransaction.Rollback();
                }

                throw;

            }

            return result;
       
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside its literal. For example, O'Brien
        /// becomes O''Brien. Null stays null.
        /// </summary>
        private static string SqlEscape(string value)
        {
            if (value == null)
                return null;

            return value.Replace("'", "''");
        }

        /// <summary>
        /// Name and group are checked only for null, so an empty string still filters on an empty
        /// value. GUIDs are added only when not Guid.Empty, in the default hyphenated 36-character
        /// format.
        /// </summary>
        private static string BuildWhere(System.Guid userGuid, System.Guid campaignGuid, string groupName, string name)
        {
            string where = null;

            if (name != null)
            {
                where += "Set_Name='" + SqlEscape(name) + "' ";
            }

            if (groupName != null)
            {
                if (!string.IsNullOrEmpty(where))
                    where = where + " AND ";

                where += " Set_GroupName='" + SqlEscape(groupName) + "' ";

            }

            // This clause always starts with AND, so a name or a group must be given for the WHERE
            // text to begin with a condition. An empty GUID means a row stored without one, as
            // SetValue stores it.
            if (userGuid != System.Guid.Empty)
                where += " AND Set_UserGuid='" + userGuid.ToString("N") + "' ";
            else
                where += " AND Set_UserGuid IS NULL ";

            if (campaignGuid != System.Guid.Empty)
                where += " AND Set_CampaignGuid='" + campaignGuid.ToString("N") + "' ";
            else
                where += " AND Set_CampaignGuid IS NULL ";

            return where;
        }

        /// <summary>
        /// Deletes Setting
        /// </summary>
        /// <param name="setGuid">GUID of Row</param>
        /// <param name="dbTransaction">DbTransaction</param>
        /// <returns>Number of deleted rows</returns>
        public int DeleteValue(System.Guid setGuid, DbTransaction dbTransaction = null)
        {
            // Does not call Open; it runs on the current connection, optionally inside the
            // caller's transaction. The row is matched in "N" format.
            int result = 0;

            try
            {
                string sql = "Delete From Table_Setting ";
                sql += " WHERE Set_Guid='" + setGuid.ToString("N") + "' ";

                DbCommand dbCommand = C_DataModul.CreateDbCommand(sql, _dbConnection, dbTransaction);
                result = dbCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;

        }

        /// <summary>
        /// Deletes Setting Value
        /// </summary>
        /// <param name="name">Name of Value</param>
        /// <returns>Value</returns>
        public string DeleteValue(string name)
        {
            return DeleteValue(System.Guid.Empty, System.Guid.Empty, null, name);
        }

        /// <summary>
        /// Deletes Setting Value
        /// </summary>
        /// <param name="groupName">Group of values</param>
        /// <param name="name">Name of Value</param>
        /// <returns>string</returns>
        public string DeleteValue(string groupName, string name)
        {
            return DeleteValue(System.Guid.Empty, System.Guid.Empty, groupName, name);
        }

        /// <summary>
        /// Deletes Setting Value
        /// </summary>
        /// <param name="userGuid">User GUID</param>
        /// <param name="campaignGuid">Campaign GUID</param>
        /// <param name="groupName">Group of values</param>
        /// <param name="name">Name</param>
        /// <returns>Value</returns>
        public string DeleteValue(System.Guid userGuid, System.Guid campaignGuid, string groupName, string name)
        {
            string result = null;

            try
            {
                string sql = "Delete From Table_Setting Where " + BuildWhere(userGuid, campaignGuid, groupName, name);

                Open();

                DbCommand dbCommand = C_DataModul.CreateDbCommand(sql, _dbConnection);
                object exeRes = dbCommand.ExecuteScalar();

                if (exeRes != null)
                {
                    result = exeRes as string;
                }
            }
            catch
            {
                throw;
            }

            return result;
        }


    }
}
