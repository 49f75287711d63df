// Stand-in for LumiSoft.Net (Mail, MIME, EventArgs) built on MailKit/MimeKit: only the members TalsaNix calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using MimeKit;
using MimeKit.Utils;

namespace LumiSoft.Net
{
    public class EventArgs<T> : EventArgs
    {
        public EventArgs(T value) { Value = value; }
        public T Value { get; }
    }
}

namespace LumiSoft.Net.MIME
{
    public class MIME_h_ContentType
    {
        internal MIME_h_ContentType(string charset) { Param_Charset = charset; }
        public string Param_Charset { get; }
    }

    public class MIME_Entity
    {
        readonly MimeEntity _entity;
        internal MIME_Entity(MimeEntity entity) { _entity = entity; }

        /// <summary>Null when the entity has no Content-Type header.</summary>
        public MIME_h_ContentType ContentType =>
            _entity.Headers.Contains(HeaderId.ContentType) ? new MIME_h_ContentType(_entity.ContentType.Charset) : null;

        /// <summary>The entity and its descendants, parents first.</summary>
        internal static void Walk(MimeEntity entity, List<MIME_Entity> list)
        {
            list.Add(new MIME_Entity(entity));
            if (entity is Multipart multipart)
                foreach (MimeEntity child in multipart) Walk(child, list);
        }
    }
}

namespace LumiSoft.Net.Mail
{
    using LumiSoft.Net.MIME;

    public class Mail_h_Received
    {
        internal Mail_h_Received(string value)
        {
            // The time stamp follows the last ';' of the header.
            int i = value.LastIndexOf(';');
            Time = i >= 0 && DateUtils.TryParse(value.Substring(i + 1), out DateTimeOffset time) ? time.LocalDateTime : DateTime.MinValue;
        }
        public DateTime Time { get; }
    }

    public class Mail_Message : IDisposable
    {
        readonly MimeMessage _message;
        Mail_Message(MimeMessage message) { _message = message; }

        public static Mail_Message ParseFromStream(Stream stream) => new Mail_Message(MimeMessage.Load(stream));

        /// <summary>The encoding is used for 8-bit header text that declares no charset.</summary>
        public static Mail_Message ParseFromStream(Stream stream, Encoding encoding) =>
            new Mail_Message(MimeMessage.Load(new ParserOptions { CharsetEncoding = encoding }, stream));

        public MIME_h_ContentType ContentType => _message.Body == null ? null : new MIME_Entity(_message.Body).ContentType;

        public MIME_Entity[] AllEntities
        {
            get
            {
                var list = new List<MIME_Entity>();
                if (_message.Body != null) MIME_Entity.Walk(_message.Body, list);
                return list.ToArray();
            }
        }

        public string Subject => _message.Subject;
        public InternetAddressList From => _message.From;
        public Mail_h_Received[] Received =>
            _message.Headers.Where(h => h.Id == HeaderId.Received).Select(h => new Mail_h_Received(h.Value)).ToArray();
        /// <summary>DateTime.MinValue when the message has no Date header.</summary>
        public DateTime Date => _message.Date == DateTimeOffset.MinValue ? DateTime.MinValue : _message.Date.LocalDateTime;
        /// <summary>With its angle brackets, as the header writes it.</summary>
        public string MessageID => _message.MessageId == null ? null : "<" + _message.MessageId + ">";
        public string BodyText => _message.TextBody;
        public string BodyHtmlText => _message.HtmlBody;
        public void Dispose() => _message.Dispose();
    }
}
