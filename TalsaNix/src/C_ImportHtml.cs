/*
 * Imports an HTML file. A hidden WebBrowser loads the file to learn its encoding, then the file is
 * read as text with that encoding and run through C_HtmlParser passes over meta content and img
 * src attributes. The encoding and folder are kept in fields that ParseHtml and the attribute
 * handler share.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using SoldeDex;

namespace TalsaNix
{
    public class C_ImportHtml
    {
        private string _importHtmlPath;
        private System.Text.Encoding _importHtmlEncoding = Encoding.UTF8;

        /// <summary>
        /// Reads the imported file and returns its html content
        /// with local image paths resolved against the file's folder.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public string ImportHtml(string fileName)
        {
            // Reset to UTF-8 so that a failed detection below falls back to UTF-8 rather than to
            // an earlier file's encoding.
            _importHtmlEncoding = Encoding.UTF8;

            _importHtmlPath = System.IO.Path.GetDirectoryName(fileName);

            try
            {
                WebBrowser wbr = new WebBrowser();
                Uri uri = new Uri(fileName);
                wbr.Navigate(uri);
                // A browser with no engine (Mono) never leaves Uninitialized, so the wait ends there.
                while (wbr.ReadyState != WebBrowserReadyState.Complete && wbr.ReadyState != WebBrowserReadyState.Uninitialized)
                    Application.DoEvents();
                // Any failure in this block, such as a missing document or an unknown encoding
                // name, is swallowed, and UTF-8 stays.
                _importHtmlEncoding = Encoding.GetEncoding(wbr.Document.Encoding);
            }
            catch
            {

            }

            string htmlText = System.IO.File.ReadAllText(fileName, _importHtmlEncoding);
            return ParseHtml(htmlText, ref _importHtmlEncoding, fileName);
        }

        public string ParseHtml(string htmlText, ref System.Text.Encoding _htmlEncoding, string fileName = null)
        {
            // Parse meta attributes
            C_HtmlParser parser = new C_HtmlParser();
            parser.OnHtmlAttribute += new C_HtmlParser.HtmlAttributeHandler(htmlParser_OnHtmlAttribute);
            htmlText = parser.ParseHtml(htmlText, "meta", "content");
            // Gives the caller the field's encoding, not the value it passed in.
            _htmlEncoding = _importHtmlEncoding;

            // Parse image attributes
            if (fileName != null)
            {
                try
                {
                    _importHtmlPath = Path.GetDirectoryName(fileName);
                }
                catch { }

                // The img pass starts from text read again from the file, so its result, not the
                // meta pass's, is what gets returned.
                htmlText = System.IO.File.ReadAllText(fileName, _importHtmlEncoding);
                htmlText = parser.ParseHtml(htmlText, "img", "src");
            }

            return htmlText;
        }

        private void htmlParser_OnHtmlAttribute(object sender, C_HtmlParser.C_HtmlParserEvent e)
        {
            try
            {
                if (e.TagName.ToLower() == "img")
                {
                    Uri uri = null;
                    try
                    {
                        uri = new Uri(e.AttrValue);
                    }
                    catch
                    {
                        try
                        {
                            uri = new Uri(Path.GetFullPath(e.AttrValue));
                        }
                        catch { }
                    }

                    if ((uri != null) && (uri.IsFile))
                    {
                        // For src "img/a.png", new Uri throws on the relative string, GetFullPath
                        // yields a file URI, and the value becomes the import folder joined with
                        // "img\a.png". An http source is left unchanged.
                        e.AttrValue = Path.Combine(_importHtmlPath, e.AttrValue.Replace('/', '\\'));
                    }
                }
            }
            catch { }
        }
    }
}
