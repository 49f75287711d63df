using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Text;
using MimeKit;

namespace EasyEmailClassLibrary
{
    /// <summary>
    /// A lenient MIME reading (MimeKit underneath): headers per part, bodies, attachments, and
    /// whether the message is a returned (bounced) one. A source that does not parse leaves
    /// everything empty.
    /// </summary>
    public class C_Mime
    {
        static List<C_ReturnBackHead> _returnBackHeads;

        public C_Mime(byte[] source, Encoding encoding)
        {
            MessageEncoding = encoding;
            try
            {
                ParserOptions options = new ParserOptions();
                if (encoding != null) options.CharsetEncoding = encoding;
                _message = MimeMessage.Load(options, new MemoryStream(source));
            }
            catch
            {
                return;
            }
            // Part 0: the message's headers with those of its top entity; then one part per entity.
            C_MimePart head = new C_MimePart();
            MimeParts.Add(head);
            foreach (Header header in _message.Headers) head.Add(header.Field, header.Value);
            foreach (MimeEntity entity in new[] { _message.Body }.Concat(_message.BodyParts).Where(e => e != null).Distinct())
            {
                C_MimePart part = entity == _message.Body ? head : new C_MimePart();
                if (part != head) MimeParts.Add(part);
                foreach (Header header in entity.Headers) part.Add(header.Field, header.Value);
            }

            BodyText = _message.TextBody;
            BodyHtml = _message.HtmlBody;
            string charset = _message.BodyParts.OfType<TextPart>().Select(p => p.ContentType.Charset).FirstOrDefault(c => c != null);
            try { if (charset != null) MessageEncoding = Encoding.GetEncoding(charset); } catch { }

            // Every non-text part, and text parts sent as attachments; inline images keep their
            // Content-ID, which the HTML refers to as "cid:".
            foreach (MimePart part in _message.BodyParts.OfType<MimePart>().Where(p => p.IsAttachment || !(p is TextPart)))
            {
                MemoryStream stream = new MemoryStream();
                part.Content?.DecodeTo(stream);
                stream.Position = 0;
                Attachment attachment = new Attachment(stream, new System.Net.Mime.ContentType(part.ContentType.MimeType));
                if (part.FileName != null) attachment.Name = attachment.ContentDisposition.FileName = part.FileName;
                if (part.ContentId != null) attachment.ContentId = part.ContentId;
                attachment.ContentDisposition.Inline = !part.IsAttachment;
                Attachments.Add(attachment);
            }
        }

        readonly MimeMessage _message;

        /// <summary>Part 0 holds the message's own headers.</summary>
        public List<C_MimePart> MimeParts { get; } = new List<C_MimePart>();
        public string BodyText { get; }
        public string BodyHtml { get; }
        public List<Attachment> Attachments { get; } = new List<Attachment>();
        /// <summary>The charset the text declares, else the one given.</summary>
        public Encoding MessageEncoding { get; }
        /// <summary>The recipient the returned message was meant for, when known.</summary>
        public string ReturnBackEmail { get; private set; }

        /// <summary>
        /// Puts the built-in rules for returned messages into the list and uses that list from
        /// then on, with whatever the caller adds to it (e.g. an account's own "Header: value" lines).
        /// </summary>
        public static void AddReturnBackHeads(List<C_ReturnBackHead> returnBackHeads)
        {
            returnBackHeads.Add(new C_ReturnBackHead("X-Failed-Recipients:", "", true, null));
            returnBackHeads.Add(new C_ReturnBackHead("Content-Type:", "report-type=delivery-status", false, null));
            returnBackHeads.Add(new C_ReturnBackHead("From:", "MAILER-DAEMON", false, null));
            returnBackHeads.Add(new C_ReturnBackHead("From:", "postmaster@", false, null));
            returnBackHeads.Add(new C_ReturnBackHead("Subject:", "Undeliver", false, null));
            returnBackHeads.Add(new C_ReturnBackHead("Subject:", "Delivery Status Notification (Failure)", false, null));
            returnBackHeads.Add(new C_ReturnBackHead("Subject:", "Mail delivery failed", false, null));
            returnBackHeads.Add(new C_ReturnBackHead("Subject:", "Returned mail", false, null));
            _returnBackHeads = returnBackHeads;
        }

        /// <summary>
        /// True when a rule matches the message's headers. The returned address is taken from a
        /// rule's header, else from the delivery report or the returned original; processBody
        /// tells that it is still unknown (with headers only, the body is needed).
        /// </summary>
        public bool IsReturnedMessage(ref bool processBody)
        {
            if (_returnBackHeads == null) AddReturnBackHeads(new List<C_ReturnBackHead>());
            ReturnBackEmail = null;
            bool returned = false;
            foreach (C_ReturnBackHead rule in _returnBackHeads)
            {
                string value = MimeParts.Count > 0 ? MimeParts[0].GetContentValue(rule.HeadName.TrimEnd(':').Trim(), false) : null;
                if (value == null || value.IndexOf(rule.Value.Trim(), StringComparison.OrdinalIgnoreCase) < 0) continue;
                returned = true;
                if (rule.HeadHoldsAddress && ReturnBackEmail == null) ReturnBackEmail = FirstAddress(value);
            }
            if (returned && ReturnBackEmail == null)
            {
                foreach (MimeEntity entity in _message.BodyParts)
                {
                    if (entity is MessageDeliveryStatus report)
                        ReturnBackEmail = report.StatusGroups.Select(g => g["Final-Recipient"] ?? g["Original-Recipient"])
                            .Where(v => v != null).Select(v => FirstAddress(v.Substring(v.IndexOf(';') + 1))).FirstOrDefault();
                    else if (entity is MessagePart original && original.Message != null)
                        ReturnBackEmail = original.Message.To.Mailboxes.Select(m => m.Address).FirstOrDefault();
                    if (!string.IsNullOrEmpty(ReturnBackEmail)) break;
                }
            }
            processBody = returned && string.IsNullOrEmpty(ReturnBackEmail);
            return returned;
        }

        static string FirstAddress(string text)
        {
            InternetAddressList list;
            return InternetAddressList.TryParse(text.Trim(), out list) ? list.Mailboxes.Select(m => m.Address).FirstOrDefault() : null;
        }

        /// <summary>A header rule: the head (with its colon) whose value contains Value marks a returned message.</summary>
        public class C_ReturnBackHead
        {
            public C_ReturnBackHead(string headName, string value, bool headHoldsAddress, object tag)
            {
                HeadName = headName;
                Value = value ?? "";
                HeadHoldsAddress = headHoldsAddress;
                Tag = tag;
            }

            public string HeadName { get; }
            public string Value { get; }
            /// <summary>The head's value is the returned address (e.g. X-Failed-Recipients).</summary>
            public bool HeadHoldsAddress { get; }
            public object Tag { get; }
        }
    }
}
