using System;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;

namespace TalsaNix
{
    /// <summary>
    /// General helpers: GUIDs, field values and text.
    /// </summary>
    public static class Global_FunLib
    {
        /// <summary>
        /// A GUID from a Guid or its text; Guid.Empty for null, DBNull or bad text.
        /// </summary>
        public static Guid GuidFromObject(object value)
        {
            if (value is Guid)
                return (Guid)value;
            Guid result;
            if (value == null || value == DBNull.Value || !Guid.TryParse(value.ToString().Trim(), out result))
                return Guid.Empty;
            return result;
        }

        /// <summary>
        /// The field as text; null for a missing column or DBNull.
        /// </summary>
        public static string GetFieldValueString(DataRow row, string columnName)
        {
            if (row == null || !row.Table.Columns.Contains(columnName) || row[columnName] == DBNull.Value)
                return null;
            return row[columnName].ToString();
        }

        public static string GetFieldValueString(DataRowView row, string columnName)
        {
            return GetFieldValueString(row == null ? null : row.Row, columnName);
        }

        public static string GetFieldValueString(DbDataReader reader, string columnName)
        {
            object value = reader[columnName];
            if (value == null || value == DBNull.Value)
                return null;
            return value.ToString();
        }

        /// <summary>
        /// The text between startMask and endMask, e.g. [FirstName="John"]; null when it is not there.
        /// </summary>
        public static object GetValueFromString(string text, string startMask, string endMask)
        {
            if (String.IsNullOrEmpty(text))
                return null;
            int start = text.IndexOf(startMask, StringComparison.CurrentCultureIgnoreCase);
            if (start < 0)
                return null;
            start += startMask.Length;
            int end = text.IndexOf(endMask, start, StringComparison.CurrentCultureIgnoreCase);
            if (end < 0)
                return null;
            return text.Substring(start, end - start);
        }

        /// <summary>
        /// Replaces find by replacement from the 1-based position start, at most count times (-1 = all).
        /// </summary>
        public static string Replace(string text, string find, string replacement, bool matchCase, int start, int count)
        {
            if (String.IsNullOrEmpty(text) || String.IsNullOrEmpty(find))
                return text;
            Regex regex = new Regex(Regex.Escape(find), matchCase ? RegexOptions.None : RegexOptions.IgnoreCase);
            return regex.Replace(text, replacement.Replace("$", "$$"), count, start - 1);
        }
    }
}
