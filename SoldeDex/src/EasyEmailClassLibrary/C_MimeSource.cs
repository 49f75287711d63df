using System;
using System.Net.Mail;
using System.Text;
using MimeKit;

namespace EasyEmailClassLibrary
{
    /// <summary>The RFC 822 text of a MailMessage with the given Date, e.g. for an IMAP APPEND.</summary>
    public class C_MimeSource
    {
        public C_MimeSource(MailMessage message, DateTime date)
        {
            MimeMessage mime = C_MailMessage.ToMimeMessage(message);
            mime.Date = date;
            MessageMimeString = Encoding.UTF8.GetString(C_MailMessage.ToBytes(mime));
        }

        public string MessageMimeString { get; }
    }
}
