using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace TalsaNix
{
    /// <summary>E-mail templates (Table_Template: Eml_GUID, Eml_Name, Eml_Content = MIME source).</summary>
    public class C_DataModulTemplates
    {
        C_DataModul _dataModul;

        public C_DataModulTemplates(C_DataModul dataModul)
        {
            _dataModul = dataModul;
        }

        /// <summary>
        /// The MIME source of the template with the given GUID or name; with neither, the default
        /// template (no name, saved by "Save as default"), else the first by name: the one a new
        /// default campaign starts from. Null when there is none.
        /// </summary>
        public byte[] GetTemplate(DbConnection dbConnection, string templateName, string templateGuid, DbTransaction dbTransaction)
        {
            string sql = "Select Eml_Content From Table_Template Where 1 = 1";
            List<object> parameters = new List<object>();
            if (templateGuid != null)
            {
                sql += " AND Eml_GUID = @Guid";
                parameters.AddRange(new object[] { "@Guid", templateGuid });
            }
            if (templateName != null)
            {
                sql += " AND Eml_Name = @Name";
                parameters.AddRange(new object[] { "@Name", templateName });
            }
            DataTable table = C_DataModulSql.Fill(new DataTable(), dbConnection ?? _dataModul.DbConnection, dbTransaction,
                sql + " Order By Case When Eml_Name Is Null Then 0 Else 1 End, Eml_Name", parameters.ToArray());
            if (table.Rows.Count == 0 || table.Rows[0]["Eml_Content"] == DBNull.Value)
                return null;
            return (byte[])table.Rows[0]["Eml_Content"];
        }

        /// <summary>
        /// Stores the MIME source as a template under the name (null: the default template); with
        /// overwrite set, a template of the same name is replaced instead of adding another.
        /// Returns the rows written.
        /// </summary>
        public int AddToTemplates(DbConnection dbConnection, string templateName, byte[] mime, bool overwrite, DbTransaction dbTransaction)
        {
            dbConnection = dbConnection ?? _dataModul.DbConnection;
            int result = 0;
            if (overwrite)
                result = C_DataModulSql.Execute(dbConnection, dbTransaction,
                    "Update Table_Template Set Eml_Content = @Content Where " + (templateName == null ? "Eml_Name Is Null" : "Eml_Name = @Name"),
                    templateName == null ? new object[] { "@Content", mime } : new object[] { "@Content", mime, "@Name", templateName });
            if (result == 0)
                result = C_DataModulSql.Execute(dbConnection, dbTransaction,
                    "Insert Into Table_Template (Eml_GUID, Eml_Name, Eml_Content) Values (@Guid, @Name, @Content)",
                    "@Guid", Guid.NewGuid().ToString("N"), "@Name", templateName, "@Content", mime);
            return result;
        }
    }
}
