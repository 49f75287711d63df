/*
 * Scans HTML for one attribute of one tag name and passes each quoted value to OnHtmlAttribute
 * subscribers. Any value a subscriber changes is written back into the string, and C_HtmlEmail
 * uses this to turn img src paths into cid: references. RemoveHtmlTags turns an HTML body into
 * plain text: it adds line breaks for block tags, flattens links to text and URL, strips tags and
 * decodes a few entities.
 */
using System;
using System.Text.RegularExpressions;

namespace SoldeDex
{
    public class C_HtmlParser
    {
        /// <summary>
        /// Carries one found value and its offsets to the handler. Setting AttrValue marks the
        /// value for write-back.
        /// </summary>
        public class C_HtmlParserEvent
        {
            private string _tagName;
            private string _attrName;
            private string _attrValue;
            private bool _valueChanged;
            private int _tagStartPosition = -1;
            private int _tagEndPosition = -1;
            private int _attrStartPosition = -1;
            private int _attrEndPosition = -1;

            public C_HtmlParserEvent(string tagName, string attrName, string attrValue, int tagStartPosition, int tagEndPosition, int attrStartPosition, int attrEndPosition)
            {
                _tagName = tagName;
                _attrName = attrName;
                _attrValue = attrValue;
                _tagStartPosition = tagStartPosition;
                _tagEndPosition = tagEndPosition;
                _attrStartPosition = attrStartPosition;
                _attrEndPosition = attrEndPosition;
            }



            public string TagName { get { return _tagName; } }



            public string AttrName { get { return _attrName; } }



            public string AttrValue
            {
                get { return _attrValue; }
                set
                {
                    _attrValue = value;
                    _valueChanged = true;
                }
            }




            public int TagStartPosition { get { return _tagStartPosition; } }



            public int TagEndPosition { get { return _tagEndPosition; } }



            public int AttrStartPosition { get { return _attrStartPosition; } }



            public int AttrEndPosition { get { return _attrEndPosition; } }



            public bool ValueChanged { get { return _valueChanged; } }
        }

        #region Delegate
        public delegate void HtmlAttributeHandler(Object sender, C_HtmlParserEvent e);
        #endregion

        #region Events
        public event HtmlAttributeHandler OnHtmlAttribute;
        #endregion

        /// <summary>
        /// Searches case-insensitively from each "&lt;" plus tagName for attrName directly followed
        /// by "=". A match counts only if it comes before that tag's first "&gt;".
        /// </summary>
        public string ParseHtml(string htmlSource, string tagName, string attrName)
        {
            string attrValue = null;
            string openTag = "<" + tagName;
            string closeTag = ">";
            string attrAssignemt = attrName + "=";

            int positionSearchStart = 0;
            int positionTagStart = 0;

            while (positionTagStart >= 0)
            {
                positionTagStart = htmlSource.IndexOf(openTag, positionSearchStart, StringComparison.CurrentCultureIgnoreCase);

                if (positionTagStart >= 0)
                {
                    // The next search starts one past this tag's "<". Rewrites only touch text
                    // after that point, so the offset stays valid.
                    positionSearchStart = positionTagStart + 1;
                    int positionEqualAssignment = htmlSource.IndexOf(attrAssignemt, positionTagStart + openTag.Length, StringComparison.CurrentCultureIgnoreCase);

                    if (positionEqualAssignment >= positionTagStart && positionEqualAssignment < htmlSource.IndexOf(closeTag, positionTagStart + openTag.Length, StringComparison.CurrentCultureIgnoreCase))
                    {
                        int positionTagClose = htmlSource.IndexOf(closeTag, positionEqualAssignment + attrAssignemt.Length, StringComparison.CurrentCultureIgnoreCase);
                        if (positionTagClose >= positionEqualAssignment)
                        {
                            // boundaries runs from just after "=" to the next ">", so it holds
                            // this value and any later attributes.
                            var boundaries = htmlSource.Substring(positionEqualAssignment + attrAssignemt.Length, positionTagClose - (positionEqualAssignment + attrAssignemt.Length));

                            var trimedBoundaries = boundaries.Trim();
                            Char c = ' ';
                            // A leading quote becomes the closing character. Otherwise c stays a
                            // space and the value ends at the next space, so an unquoted value
                            // directly followed by ">" is not reported.
                            if (trimedBoundaries.Length > 1)
                            {
                                if (trimedBoundaries[0] == '\'') c = '\'';
                                if (trimedBoundaries[0] == '"') c = '"';
                            }

                            var positionRecontClosure = trimedBoundaries.Length > 0 ? trimedBoundaries.IndexOf(c, 1) : -1;
                            if (positionRecontClosure > 0)
                            {
                                // Example: for <img src="a.png">, "src=" is found at 5 and
                                // boundaries is "a.png" with its closing quote at 6. attrValue is
                                // therefore a.png, AttrStartPosition is 9 and AttrEndPosition is
                                // 16.
                                attrValue = trimedBoundaries.Substring(0, positionRecontClosure + 1).Trim(new char[] { c });

                                if (OnHtmlAttribute != null)
                                {
                                    // leadingSpace shifts both offsets past any spaces after "=",
                                    // so the span covers exactly the quoted value.
                                    int leadingSpace = boundaries.Length - boundaries.TrimStart().Length;
                                    var evt = new C_HtmlParserEvent(tagName, attrName, attrValue, positionTagStart, positionTagClose + 1, positionEqualAssignment + attrName.Length + 1 + leadingSpace, positionEqualAssignment + attrName.Length + leadingSpace + (positionRecontClosure + 2));
                                    OnHtmlAttribute(this, evt);
                                    if (evt.ValueChanged)
                                    {
                                        // The old span is removed with its quotes, and the new
                                        // value goes in with the same quotes. An unquoted value
                                        // gets its trailing space back. In the example, removing 7
                                        // characters at 9 and inserting cid:x gives <img
                                        // src="cid:x">.
                                        htmlSource = htmlSource.Remove(evt.AttrStartPosition, evt.AttrEndPosition - evt.AttrStartPosition);
                                        if (c != ' ')
                                        {
                                            htmlSource = htmlSource.Insert(evt.AttrStartPosition, c.ToString() + evt.AttrValue + c.ToString());
                                        }
                                        else
                                        {
                                            htmlSource = htmlSource.Insert(evt.AttrStartPosition, evt.AttrValue + c.ToString());
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
            }

            // With no subscriber the scan still runs, but the source is returned unchanged.
            return htmlSource;
        }


        public static string RemoveHtmlTags(string bodyText, bool trimStart = true)
        {
            // CRLFs in the HTML source become spaces before the tags add the line breaks that
            // should show. This also lets links that spanned lines match below, because "." does
            // not cross newlines.
            bodyText = bodyText.Replace("\r\n", " ");
            bodyText = EasyEmailClassLibrary.Global_Fun.ReplaceStrEx(bodyText, "<br/>", "\r\n");
            bodyText = EasyEmailClassLibrary.Global_Fun.ReplaceStrEx(bodyText, "<br>", "\r\n");
            bodyText = EasyEmailClassLibrary.Global_Fun.ReplaceStrEx(bodyText, "</p>", "</p>\r\n");
            bodyText = EasyEmailClassLibrary.Global_Fun.ReplaceStrEx(bodyText, "<li>", "\r\n<li>");
            bodyText = EasyEmailClassLibrary.Global_Fun.ReplaceStrEx(bodyText, "<ul>", "\r\n<ul>");
            bodyText = EasyEmailClassLibrary.Global_Fun.ReplaceStrEx(bodyText, "</ul>", "</ul>\r\n");
            // Must run before stripping, which would also remove the href that holds the URL.
            bodyText = ConvertLinksToURLAndText(bodyText);
            bodyText = C_HtmlRemoval.StripTagsRegexCompiled(bodyText);
            if (bodyText != null)
            {
                // remove first \r\n
                if (trimStart)
                {
                    // Drops four leading CRLF pairs if present, else two.
                    if (bodyText.StartsWith("\r\n\r\n\r\n\r\n"))
                    {
                        bodyText = bodyText.Substring(8);
                    }
                    else if (bodyText.StartsWith("\r\n\r\n"))
                    {
                        bodyText = bodyText.Substring(4);
                    }
                }
                // Entities are decoded after stripping so encoded angle brackets survive as text.
                // &amp; goes last, so &amp;lt; ends as &lt; rather than <.
                bodyText = EasyEmailClassLibrary.Global_Fun.ReplaceStrEx(bodyText, "&lt;", "<");
                bodyText = EasyEmailClassLibrary.Global_Fun.ReplaceStrEx(bodyText, "&gt;", ">");
                bodyText = EasyEmailClassLibrary.Global_Fun.ReplaceStrEx(bodyText, "&nbsp;", " ");
                bodyText = EasyEmailClassLibrary.Global_Fun.ReplaceStrEx(bodyText, "&amp;", "&");

                // Real tags are already gone here, so these patterns only match markup that came
                // from decoded entities.
                bodyText = Regex.Replace(bodyText, "<( )*p([^>])*>", "\r\n", RegexOptions.IgnoreCase);
                bodyText = Regex.Replace(bodyText, "<img[^>]*>", "", RegexOptions.IgnoreCase);
                bodyText = Regex.Replace(bodyText, "<DIV[^>]*>", "", RegexOptions.IgnoreCase);
                bodyText = Regex.Replace(bodyText, "<TABLE[^>]*>", "", RegexOptions.IgnoreCase);
                bodyText = Regex.Replace(bodyText, "<TD[^>]*>", "", RegexOptions.IgnoreCase);
                bodyText = Regex.Replace(bodyText, "<TR[^>]*>", "", RegexOptions.IgnoreCase);
                bodyText = Regex.Replace(bodyText, "<BODY[^>]*>", "", RegexOptions.IgnoreCase);
            }
            return bodyText;
        }

        static string ConvertLinksToURLAndText(string source)
        {
            // Spaces in the pattern are ignored, and the href value must be quoted. Example: <a
            // class="x" href="page.html">Home</a> becomes " Home page.html ".
            string strRegex = "<a\\s+ .*? href\\s*=\\s*(?:\"|') (?<url>.*?) (?:\"|') .*?> (?<anchorText>.*?) \\</a>";
            var myRegex = new Regex(strRegex, RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace);

            string strReplace = " ${anchorText} ${url} ";

            return myRegex.Replace(source, strReplace);
        }//ConvertLinksToURLAndText

    }//Class
}//Namespace
