using System;
using System.Text.RegularExpressions;

/// <summary>
/// Three ways of stripping tags, plus a helper that also decodes four basic entities.
/// </summary>
public static class C_HtmlRemoval
{
    /// <summary>
    /// Remove HTML from string with Regex.
    /// </summary>
    public static string StripTagsRegex(string source)
    {
        // The lazy match ends at the first ">", and "." does not match newline, so a tag that
        // spans lines is kept.
        return Regex.Replace(source, "<.*?>", string.Empty);
    }


    /// <summary>
    /// Compiled regular expression for performance.
    /// </summary>
    static Regex _htmlRegex = new Regex("<.*?>", RegexOptions.Compiled);

    /// <summary>
    /// Remove HTML from string with compiled Regex.
    /// </summary>
    public static string StripTagsRegexCompiled(string source)
    {
        // A null source throws.
        return _htmlRegex.Replace(source, string.Empty);
    }

    /// <summary>
    /// Remove HTML tags from string using char array.
    /// </summary>
    public static string StripTagsCharArray(string source)
    {
        // The output is never longer than the input. A stray ">" is dropped, and a "<" with no
        // closing ">" drops the rest of the text.
        char[] array = new char[source.Length];
        int arrayIndex = 0;
        bool inside = false;

        for (int i = 0; i < source.Length; i++)
        {
            char let = source[i];
            if (let == '<')
            {
                inside = true;
                continue;
            }
            if (let == '>')
            {
                inside = false;
                continue;
            }
            if (!inside)
            {
                array[arrayIndex] = let;
                arrayIndex++;
            }
        }
        return new string(array, 0, arrayIndex);
    }


    /// <summary>
    /// Remove HTML tags with the compiled Regex and decode basic entities.
    /// </summary>
    public static string RemoveHtmlTags(string bodyText)
    {
        if (bodyText != null)
        {
            bodyText = StripTagsRegexCompiled(bodyText);
            bodyText = EasyEmailClassLibrary.Global_Fun.ReplaceStrEx(bodyText, "&lt;", "<");
            bodyText = EasyEmailClassLibrary.Global_Fun.ReplaceStrEx(bodyText, "&gt;", ">");
            bodyText = EasyEmailClassLibrary.Global_Fun.ReplaceStrEx(bodyText, "&nbsp;", " ");
            bodyText = EasyEmailClassLibrary.Global_Fun.ReplaceStrEx(bodyText, "&amp;", "&");
        }
        return bodyText;
    }

}
