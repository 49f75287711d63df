/*
 * Case-insensitive literal string replacement built on Regex.
 */
using System.Text.RegularExpressions;

namespace EasyEmailClassLibrary
{
    public static class Global_Fun
    {
        /// <summary>Replaces every occurrence of find, in any letter case.</summary>
        public static string ReplaceStrEx(string text, string find, string replace)
        {
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(find)) return text;
            // Escaping find and doubling "$" make both sides literal: ("A-a", "a", "$") gives
            // "$-$".
            return Regex.Replace(text, Regex.Escape(find), (replace ?? "").Replace("$", "$$"), RegexOptions.IgnoreCase);
        }
    }
}
