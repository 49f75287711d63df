using System;
using System.Data;
using System.IO;
using System.Xml;

namespace TalsaNix
{
    /// <summary>
    /// Per-user values (kept in a small XML file in the user's application data) and field helpers.
    /// </summary>
    public static class C_Functions
    {
        private static string UserValuesFile
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TalsaNix", "UserValues.xml"); }
        }

        private static XmlDocument LoadUserValues()
        {
            XmlDocument document = new XmlDocument();
            if (File.Exists(UserValuesFile))
                document.Load(UserValuesFile);
            else
                document.AppendChild(document.CreateElement("UserValues"));
            return document;
        }

        private static XmlElement FindValue(XmlDocument document, string name)
        {
            foreach (XmlElement element in document.DocumentElement.ChildNodes)
            {
                if (element.GetAttribute("Name") == name)
                    return element;
            }
            return null;
        }

        public static string GetUserValueString(string name, string defaultValue)
        {
            try
            {
                XmlElement element = FindValue(LoadUserValues(), name);
                if (element != null)
                    return element.InnerText;
            }
            catch
            { }
            return defaultValue;
        }

        public static int GetUserValueInteger(string name, int defaultValue)
        {
            int result;
            if (int.TryParse(GetUserValueString(name, null), out result))
                return result;
            return defaultValue;
        }

        public static void SetUserValue(string name, object value)
        {
            XmlDocument document = LoadUserValues();
            XmlElement element = FindValue(document, name);
            if (element == null)
            {
                element = document.CreateElement("Value");
                element.SetAttribute("Name", name);
                document.DocumentElement.AppendChild(element);
            }
            element.InnerText = value == null ? "" : value.ToString();
            Directory.CreateDirectory(Path.GetDirectoryName(UserValuesFile));
            document.Save(UserValuesFile);
        }

        /// <summary>
        /// Starting with Windows is a Windows registry entry; there is nothing to register here.
        /// </summary>
        public static void SetWindowsStartUp(bool enable)
        {
        }

        /// <summary>
        /// The field as text; "" for a missing column or DBNull.
        /// </summary>
        public static string GetFieldValueString(DataRow row, string columnName)
        {
            if (row == null || !row.Table.Columns.Contains(columnName) || row[columnName] == DBNull.Value)
                return "";
            return row[columnName].ToString();
        }

        public static string GetFieldValueString(DataRowView row, string columnName)
        {
            return GetFieldValueString(row == null ? null : row.Row, columnName);
        }

        /// <summary>
        /// The field as a number; 0 for a missing column, DBNull or text that is not a number.
        /// </summary>
        public static int GetFieldValueInteger(DataRow row, string columnName)
        {
            int result;
            int.TryParse(GetFieldValueString(row, columnName), out result);
            return result;
        }
    }
}
