/*
 * Records an exception as one row of Table_Log through the data module's current connection, using
 * one parameterised insert that stores the time, type name, throwing method, full text and
 * message.
 */
using System;
using System.Data.Common;

namespace TalsaNix
{
    /// <summary>
    /// Writes errors to Table_Log (shown by FormLog).
    /// </summary>
    public class C_Log
    {
        private C_DataModul _dataModul;

        public C_Log(C_DataModul dataModul)
        {
            _dataModul = dataModul;
        }

        /// <summary>
        /// Logs the exception; a failure to write the log is ignored.
        /// </summary>
        public void Add(Exception ex)
        {
            try
            {
                // The connection is not opened here. If it is null or closed, the insert fails and
                // that failure is swallowed below.
                DbConnection connection = _dataModul.DbConnection;
                DbCommand command = C_DataModul.CreateDbCommand("Insert Into Table_Log (Log_Date, Log_Type, Log_Command, Log_Data, Log_Message) Values (@Date, @Type, @Command, @Data, @Message)", connection);
                command.Parameters.Add(C_DataModul.CreateDbParameter(connection, "Date", DateTime.Now));
                command.Parameters.Add(C_DataModul.CreateDbParameter(connection, "Type", ex.GetType().Name));
                // TargetSite is null for an exception that was never thrown, so the column gets
                // DBNull.
                command.Parameters.Add(C_DataModul.CreateDbParameter(connection, "Command", ex.TargetSite == null ? (object)DBNull.Value : ex.TargetSite.Name));
                command.Parameters.Add(C_DataModul.CreateDbParameter(connection, "Data", ex.ToString()));
                // Only the first inner exception's message is appended. Deeper causes appear only
                // in Log_Data, whose ToString text holds the whole chain.
                command.Parameters.Add(C_DataModul.CreateDbParameter(connection, "Message", ex.InnerException == null ? ex.Message : ex.Message + " " + ex.InnerException.Message));
                command.ExecuteNonQuery();
            }
            catch
            { }
        }
    }
}
