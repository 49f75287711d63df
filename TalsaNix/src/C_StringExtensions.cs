namespace TalsaNix
{
    static class C_StringExtensions
    {
        /// <summary>
        /// True when the text holds a character outside 7-bit ASCII.
        /// </summary>
        public static bool StringContainsNonAsciiChar(this string text)
        {
            foreach (char c in text)
                if (c > 127)
                    return true;
            return false;
        }
    }
}
