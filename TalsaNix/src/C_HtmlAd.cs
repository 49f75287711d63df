/*
 * Adds a fixed advert sentence naming the program to a message body. Plain text gets it after a
 * blank line. HTML gets it as an encoded paragraph before the last closing body tag, or at the end
 * when there is none.
 */
using System;
using System.Net;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// The advert line that the Free and Trial editions add to a message.
    /// </summary>
    public static class C_HtmlAd
    {
        public enum ModeEnum { BeforeEndOfBody }

        private static string AdText
        {
            get { return "This e-mail was sent with " + Application.ProductName + "."; }
        }

        public static string InsertAdToPlain(string text)
        {
            return text + "\r\n\r\n" + AdText;
        }

        public static string InsertAdToHtml(string html, ModeEnum mode)
        {
            string ad = "<p>" + WebUtility.HtmlEncode(AdText) + "</p>";
            // The search ignores case and takes the last tag, so "<BODY>x</BODY>" gets the
            // paragraph before "</BODY>". Null HTML is searched as "", so the result is just the
            // paragraph.
            int end = (html ?? "").LastIndexOf("</body>", StringComparison.OrdinalIgnoreCase);
            return end < 0 ? html + ad : html.Insert(end, ad);
        }
    }
}
