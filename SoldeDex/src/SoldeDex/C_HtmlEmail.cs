/*
 * Builds a System.Net.Mail message that has a plain-text view and an HTML view, and embeds the
 * images the HTML references by local file path. C_EmailMessageContent's constructor creates the
 * MailMessage and both views, and the body setters keep the message mode in step.
 * CreateEmailMessageEmbeded copies the caller's attachments in and has C_HtmlParser rewrite each
 * img src into a cid: reference. It then rebuilds the HTML view and the attachments from copies
 * and adds both views. Dispose releases the caller's attachments, the message's attachments and
 * the message.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.IO;
using System.Net.Mail;


namespace SoldeDex
{
    public partial class C_HtmlEmail : System.ComponentModel.Component
    {
        public C_HtmlEmail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adding the component to the container first lets the container dispose it along with the
        /// others.
        /// </summary>
        public C_HtmlEmail(IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }


        /// <summary>
        /// Owns the MailMessage it builds, and its Dispose also disposes and empties the caller's
        /// attachment list.
        /// </summary>
        public class C_EmailMessageContent : System.IDisposable
        {
            string _from;
            string _to;
            string _subject;
            string _bodyHtml;
            string _bodyText;
            string _bodyEmbeded;
            bool _isBodyHtml;
            /// <summary>
            /// Built once in the constructor from From and To, so later changes to those properties
            /// do not reach it.
            /// </summary>
            MailMessage _emailMessage;
            /// <summary>
            /// The constructor replaces this with the caller's own list object, which may be null.
            /// </summary>
            List<Attachment> _attachments = new List<Attachment>();
            MessageModeEnum _messageMode;
            /// <summary>
            /// Lower-cased local paths that are already embedded. The attribute handler checks this
            /// list and appends to it.
            /// </summary>
            List<string> _embededImagesUrl = new List<string>();
            /// <summary>
            /// Maps each embedded lower-cased path to its Content-ID, so repeated img tags pointing
            /// at one file share one resource.
            /// </summary>
            Dictionary<string, string> _embededImagesCid = new Dictionary<string, string>();
            Encoding _encoding = System.Text.Encoding.UTF8;
            /// <summary>
            /// Both views start from the constructor bodies, and a null body gives an empty view.
            /// </summary>
            AlternateView _textPlain;
            AlternateView _textHtml;

            /// <summary>
            /// Constructor
            /// </summary>
            public C_EmailMessageContent(string from, string to, string subject, string bodyHtml, string bodyText, List<Attachment> attachments)
            {
                _embededImagesUrl = new List<String>();   // Embeded Images Url
                _from = from;
                _to = to;
                _subject = subject;
                _bodyHtml = bodyHtml;
                _bodyText = bodyText;
                _attachments = attachments;
                _emailMessage = new MailMessage(From, To);
                // Gives each message a unique Message-ID built from a new GUID, with the part
                // after @ fixed.
                _emailMessage.Headers["Message-ID"] = "<" + Guid.NewGuid().ToString() + "@undefined.undefined>";
                // Both views are built from the constructor arguments. The BodyText setter rebuilds
                // the plain-text view; the BodyHtml setter only updates the field and the mode.
                _textPlain = AlternateView.CreateAlternateViewFromString(_bodyText ?? string.Empty, _encoding, "text/plain");
                _textHtml = AlternateView.CreateAlternateViewFromString(_bodyHtml ?? string.Empty, _encoding, "text/html");
                // Runs last because it reads both body fields and writes IsBodyHtml on the message
                // created above.
                DetectMessageMode();
            }


            /// <summary>
            /// Text only gives Text, both bodies give TextHtml, HTML only gives Html, and neither
            /// gives None. IsBodyHtml is true only in the two modes that include HTML. An empty
            /// string counts as present.
            /// </summary>
            void DetectMessageMode()
            {
                // Resetting first lets a setter that clears a body lower the mode again.
                _messageMode = MessageModeEnum.None;
                _emailMessage.IsBodyHtml = false;

                if (_bodyText != null)
                {
                    _messageMode = MessageModeEnum.Text;
                    if (_bodyHtml != null)
                    {
                        _messageMode = MessageModeEnum.TextHtml;
                        _emailMessage.IsBodyHtml = true;
                    }
                }
                else if (_bodyHtml != null)
                {
                    _messageMode = MessageModeEnum.Html;
                    _emailMessage.IsBodyHtml = true;
                }
            }


            public MessageModeEnum MessageMode
            {
                get { return _messageMode; }
            }

            public List<Attachment> Attachments
            {
                get { return _attachments; }
            }

            public List<string> EmbededImagesUrl
            {
                get { return _embededImagesUrl; }
                set { _embededImagesUrl = value; }
            }

            public string BodyHtml
            {
                get { return _bodyHtml; }
                // CreateEmailMessageEmbeded parses this field again, so a value set before that
                // call is the one sent.
                set
                {
                    _bodyHtml = value;
                    DetectMessageMode();
                }
            }

            public string BodyText
            {
                get { return _bodyText; }
                set
                {
                    _bodyText = value;
                    _textPlain = AlternateView.CreateAlternateViewFromString(_bodyText ?? string.Empty, _encoding, "text/plain");
                    DetectMessageMode();
                }
            }

            /// <summary>
            /// From and To are only stored here. The MailMessage keeps the addresses given to the
            /// constructor.
            /// </summary>
            public string From
            {
                get { return _from; }
                set { _from = value; }
            }

            public string To
            {
                get { return _to; }
                set { _to = value; }
            }

            /// <summary>
            /// Copied onto the message by CreateEmailMessageEmbeded, so a change made before that
            /// call is sent.
            /// </summary>
            public string Subject
            {
                get { return _subject; }
                set { _subject = value; }
            }

            /// <summary>
            /// Stores its own flag only. The message's IsBodyHtml is set by DetectMessageMode.
            /// </summary>
            public bool IsBodyHtml
            {
                get { return _isBodyHtml; }
                set { _isBodyHtml = value; }
            }

            public MailMessage EmailMessage
            {
                get { return _emailMessage; }
            }

            public MailMessage CreateEmailMessageEmbeded(List<string> embededImagesUrl)
            {
                return CreateEmailMessageEmbeded(embededImagesUrl, System.Text.Encoding.UTF8);
            }

            /// <summary>
            /// Reads bodies, subject and attachments, so call it after they are set. It returns the
            /// same MailMessage that EmailMessage exposes.
            /// </summary>
            public MailMessage CreateEmailMessageEmbeded(List<string> embededImagesUrl, Encoding encoding)
            {
                // The handler appends to this same list object, so the caller sees the newly
                // embedded paths. A path already in the list is neither embedded nor rewritten.
                _embededImagesUrl = embededImagesUrl;

                // The encoding argument affects only the message, and both views keep the UTF-8
                // held in _encoding.
                _emailMessage.BodyEncoding = encoding;
                _emailMessage.SubjectEncoding = _emailMessage.BodyEncoding;
                _emailMessage.Subject = Subject;

                _bodyEmbeded = null;
                if (Attachments != null)
                {
                    // Each stream is rewound and the attachment marked as not inline. The handler
                    // sets Inline back to true when an image matches the attachment. An attachment
                    // that throws is left out.
                    foreach (var attach in Attachments)
                    {
                        try
                        {
                            try { attach.ContentStream.Position = 0; }
                            catch { }
                            attach.ContentDisposition.Inline = false;
                            _emailMessage.Attachments.Add(attach);
                        }
                        catch
                        {
                        }
                    }
                }
                // Raises htmlParser_OnHtmlAttribute for each quoted src value of an img tag and
                // returns the HTML with the rewritten values.
                var htmlParser = new C_HtmlParser();
                htmlParser.OnHtmlAttribute += new C_HtmlParser.HtmlAttributeHandler(htmlParser_OnHtmlAttribute);
                _bodyEmbeded = htmlParser.ParseHtml(_bodyHtml, "img", "src");

                // During parsing the handler added linked resources to the current HTML view. They
                // are therefore taken before that view is replaced and re-added to the new one.
                var linkedResourceCollection = _textHtml.LinkedResources;

                try
                {
                    _textHtml.ContentStream.Close();
                    _textHtml.ContentStream.Dispose();
                }
                catch { }
                
                // The new view carries the cid: references produced during parsing.
                _textHtml = AlternateView.CreateAlternateViewFromString(_bodyEmbeded, _encoding, "text/html");
                foreach (var m in linkedResourceCollection)
                {
                    _textHtml.LinkedResources.Add(m);
                }
                linkedResourceCollection = null;
                _textHtml.ContentStream.Position = 0;

                // Rebuilds each message attachment from an in-memory byte copy of its stream. k
                // counts the plain attachments kept; inline ones and ones that throw never enter
                // the array.
                Attachment[] attachmentArray = new Attachment[_emailMessage.Attachments.Count];
                int k = 0;
                foreach (var attach in _emailMessage.Attachments)
                {
                    try
                    {
                        // After the copy, the new attachment no longer depends on the source
                        // stream's position or lifetime.
                        byte[] atb = new byte[attach.ContentStream.Length];

                        attach.ContentStream.Position = 0;
                        attach.ContentStream.Read(atb, 0, (int)attach.ContentStream.Length);

                        var attachContentStream = new System.IO.MemoryStream(atb);
                        var attachment = new Attachment(attachContentStream, attach.Name, attach.ContentType.MediaType);
                        if (attach.ContentId != null) attachment.ContentId = attach.ContentId;
                        attachment.ContentStream.Position = 0;

                        if (attach.ContentDisposition != null)
                        {
                            attachment.ContentDisposition.Inline = attach.ContentDisposition.Inline;
                            // An attachment marked inline by the handler is an image referenced
                            // from the HTML. It becomes a linked resource of the HTML view with
                            // the same Content-ID, and continue keeps it out of the attachment
                            // list.
                            if (attachment.ContentDisposition.Inline)
                            {
                                attachment.ContentDisposition.DispositionType = "inline";
                                if (_textHtml != null)
                                {
                                    var linkedResource = new LinkedResource(attachContentStream, attachment.ContentType);
                                    linkedResource.ContentId = attach.ContentId;
                                    try
                                    {
                                        // Removing before adding avoids a duplicate-key error. A
                                        // failure here only leaves that parameter off.
                                        linkedResource.ContentType.Parameters.Remove("filename");
                                        linkedResource.ContentType.Parameters.Add("filename", attach.ContentDisposition.FileName);
                                    }
                                    catch { }
                                    try
                                    {
                                        linkedResource.ContentType.Parameters.Remove("disposition-type");
                                        linkedResource.ContentType.Parameters.Add("disposition-type", "inline");
                                    }
                                    catch { }
                                    _textHtml.LinkedResources.Add(linkedResource);
                                    continue;
                                }
                            }
                            attachment.ContentDisposition.FileName = attach.ContentDisposition.FileName;
                        }
                        try { attachment.ContentStream.Position = 0; }
                        catch { }
                        attachmentArray[k] = attachment;
                        atb = null;

                        k++;
                    }
                    catch (Exception) { }
                }
                // Only the first k rebuilt copies replace the originals.
                _emailMessage.Attachments.Clear();
                for (int i = 0; i < k; i++)
                {
                    _emailMessage.Attachments.Add(attachmentArray[i]);
                }

                // Plain text goes in before HTML. In multipart/alternative the last part is the
                // one clients prefer, so HTML-capable clients show the HTML.
                _emailMessage.AlternateViews.Add(_textPlain);
                _emailMessage.AlternateViews.Add(_textHtml);

                return _emailMessage;
            }


            public string BodyEmbeded
            {
                get { return _bodyEmbeded; }
            }

            /// <summary>
            /// Replaces a local file path in an img src with a cid: reference to an embedded copy
            /// of the file. A value that is not an absolute Uri, or a Uri with a host such as an
            /// http link, stays unchanged because every exception is swallowed.
            /// </summary>
            void htmlParser_OnHtmlAttribute(object sender, C_HtmlParser.C_HtmlParserEvent e)
            {
                try
                {
                    var uri = new Uri(e.AttrValue);
                    if (string.IsNullOrEmpty(uri.Host))
                    {
                        string dotExtension, extension;

                        // Example: C:\pics\Logo.JPG gives jpg and so image/jpeg. A missing
                        // extension also gives jpeg, and unlisted extensions such as gif pass
                        // through unchanged.
                        dotExtension = Path.GetExtension(uri.LocalPath).ToLower();
                        extension = dotExtension.TrimStart(new char[] { '.' });

                        switch (extension)
                        {
                            case "":
                                extension = "jpeg";
                                break;
                            case "jpg":
                            case "jpeg":
                            case "jpe":
                                extension = "jpeg";
                                break;

                            case "tif":
                            case "tiff":
                                extension = "tiff";
                                break;
                            case "xbm":
                                extension = "x-xbitmap";
                                break;
                            case "png":
                                extension = "png";
                                break;
                            default:
                                break;
                        }


                        // Lower-casing makes paths that differ only in case count as one image.
                        var url = uri.LocalPath.ToLower();
                        if (!_embededImagesUrl.Contains(url))
                        {
                            _embededImagesUrl.Add(url);

                            var attachment = new Attachment(uri.LocalPath, "image/" + extension);

                            String rebuiltUri = attachment.ContentId;

                            bool attachmentExist = false;
                            // An existing attachment with the same content type and byte length is
                            // taken to be this image. The temporary copy is released, and the
                            // existing attachment gets a Content-ID if it lacks one and is marked
                            // inline, so the rebuild step turns it into a linked resource.
                            foreach (var attach in _emailMessage.Attachments)
                            {
                                if (attachment.ContentType.ToString() == attach.ContentType.ToString() &&
                                    attachment.ContentStream.Length == attach.ContentStream.Length)
                                {
                                    attachmentExist = true;
                                    attachment.ContentStream.Dispose();
                                    attachment = null;
                                    attachment = attach;
                                    // Mono leaves ContentId empty where .NET Framework makes one.
                                    if (string.IsNullOrEmpty(attachment.ContentId)) attachment.ContentId = Guid.NewGuid().ToString();
                                    rebuiltUri = attachment.ContentId;
                                    try
                                    {
                                        attachment.ContentDisposition.Inline = true;
                                    }
                                    catch { }
                                }
                            }

                            if (!attachmentExist)
                            {
                                // If nothing matches, the file becomes a linked resource of the
                                // current HTML view under a new GUID Content-ID.
                                var linkedResource = new LinkedResource(uri.LocalPath, "image/" + extension);

                                linkedResource.ContentType.Parameters.Add("name", Path.GetFileName(uri.LocalPath));
                                linkedResource.ContentType.Parameters.Add("filename", Path.GetFileName(uri.LocalPath));
                                linkedResource.ContentType.Parameters.Add("disposition-type", "inline");

                                rebuiltUri = linkedResource.ContentId = Guid.NewGuid().ToString();
                                _textHtml.LinkedResources.Add(linkedResource);

                            }

                            // Setting AttrValue sets ValueChanged, which makes the parser write
                            // this value into the HTML.
                            e.AttrValue = "cid:" + rebuiltUri;
                            _embededImagesCid[url] = rebuiltUri;
                        }
                        else if (_embededImagesCid.ContainsKey(url))
                        {
                            // A repeated path reuses the Content-ID of its first occurrence.
                            e.AttrValue = "cid:" + _embededImagesCid[url];
                        }
                    }
                }
                catch { }
            }


            /// <summary>
            /// Each step and each item has its own try, so one failure does not stop the rest.
            /// </summary>
            public void Dispose()
            {
                try
                {
                    foreach (Attachment attach in Attachments)
                    {
                        try
                        {
                            attach.ContentStream.Close();
                            attach.ContentStream.Dispose();
                            attach.Dispose();
                        }
                        catch { }
                    }
                    Attachments.Clear();
                }
                catch { }

                try
                {
                    foreach (Attachment attach in _emailMessage.Attachments)
                    {
                        try
                        {
                            attach.ContentStream.Close();
                            attach.ContentStream.Dispose();
                            attach.Dispose();
                        }
                        catch { }
                    }
                    _emailMessage.Attachments.Clear();
                }
                catch { }

                try
                {
                    _emailMessage.Dispose();
                }
                catch { }

                // Forces a full garbage collection once the streams are released.
                GC.Collect();
            }
        }


        #region enums
        public enum MessageModeEnum
        {
            None,
            Text,
            Html,
            TextHtml
        };
        #endregion
    }
}
