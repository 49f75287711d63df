using System;
using System.Data;
using System.Data.Common;
using System.IO;

namespace TalsaNix
{
    /// <summary>
    /// Moves the template tables (command words, e-mail templates) between the database and XML files, one
    /// file per table.
    /// </summary>
    public class C_XmlDbTemplate
    {
        private static readonly string[] templateTables = { "Table_Word", "Table_Template" };
        private DbConnection _dbConnection;

        public C_XmlDbTemplate(DbConnection dbConnection)
        {
            _dbConnection = dbConnection;
        }

        /// <summary>
        /// Writes each template table to folder\TableName.xml; returns the number of rows written.
        /// </summary>
        public int ExportToXmlTables(string folder)
        {
            int result = 0;
            Directory.CreateDirectory(folder);
            foreach (string tableName in templateTables)
            {
                DataTable table = new DataTable(tableName);
                using (DbDataAdapter adapter = C_DataModul.CreateDataAdapter("Select * from " + tableName, _dbConnection))
                {
                    adapter.Fill(table);
                }
                table.WriteXml(Path.Combine(folder, tableName + ".xml"), XmlWriteMode.WriteSchema);
                result += table.Rows.Count;
            }
            return result;
        }

        /// <summary>
        /// Adds the rows of folder\TableName.xml that the table does not have (by primary key); rows it has are
        /// overwritten only when overwrite is set. Returns the number of rows written.
        /// </summary>
        public int ImportFromXmlTables(string folder, bool overwrite)
        {
            int result = 0;
            foreach (string tableName in templateTables)
            {
                string fileName = Path.Combine(folder, tableName + ".xml");
                if (!File.Exists(fileName))
                    continue;
                DataTable source = new DataTable();
                source.ReadXml(fileName);
                DataTable table = new DataTable(tableName);
                using (DbDataAdapter adapter = C_DataModul.CreateDataAdapter("Select * from " + tableName, _dbConnection, true))
                {
                    adapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
                    adapter.Fill(table);
                    foreach (DataRow sourceRow in source.Rows)
                    {
                        DataRow row = null;
                        if (table.PrimaryKey.Length > 0)
                        {
                            object[] key = new object[table.PrimaryKey.Length];
                            for (int i = 0; i < key.Length; i++)
                                key[i] = sourceRow[table.PrimaryKey[i].ColumnName];
                            row = table.Rows.Find(key);
                        }
                        if (row != null && !overwrite)
                            continue;
                        bool isNew = row == null;
                        if (isNew)
                            row = table.NewRow();
                        foreach (DataColumn column in table.Columns)
                        {
                            if (!column.AutoIncrement && !column.ReadOnly && source.Columns.Contains(column.ColumnName))
                                row[column] = sourceRow[column.ColumnName];
                        }
                        if (isNew)
                            table.Rows.Add(row);
                    }
                    result += adapter.Update(table);
                }
            }
            return result;
        }

        /// <summary>
        /// Imports the factory templates shipped beside the program.
        /// </summary>
        public int ImportFactoryXmlTables(string folder, bool overwrite)
        {
            return ImportFromXmlTables(folder, overwrite);
        }
    }
}
