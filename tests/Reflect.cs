using System;
using System.Linq;
using System.Reflection;

namespace TalsaNix.Tests
{
    // The tests' ways into the program's screens: the top screen of a type on FormMain's panel, a field,
    // a method (an event handler with no sender), a single value from the test run's database, a filter panel's fields.
    static class Reflect
    {
        const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        public static T Top<T>() where T : I_Form => Program.FormMain.panelMain.Controls.OfType<T>().Last();
        public static object Member(object o, string name) => o.GetType().GetField(name, Members).GetValue(o);
        public static T Get<T>(object o, string name) => (T)Member(o, name);
        public static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, Members).Invoke(o, args.Length == 0 ? null : args);
        public static void Click(object o, string handler) => Call(o, handler, null, EventArgs.Empty);
        public static object Scalar(string sql, params object[] p) => C_DataModulSql.Command(Program.DataModul.DbConnection, null, sql, p).ExecuteScalar();
        // The fields a filter panel offers, and one condition "is not empty" on a field.
        public static string[] Fields(UsFilterLib.C_FilterPanel panel) =>
            ((System.Collections.IEnumerable)Member(panel, "_fields")).Cast<object>().Select(f => (string)f.GetType().GetField("Key").GetValue(f)).ToArray();
        public static string NotEmpty(string field) => "<Filter><Condition Join='AND' Field='" + field + "' Operator='NotEmpty' Value=''/></Filter>";
    }
}
