using System.IO;
using System.Linq;
using System.Net.Mail;
using MimeKit;

namespace EasyEmailClassLibrary
{
    public static class C_MailMessage
    {
        /// <summary>The message as RFC 822 bytes (views, linked images and attachments included).</summary>
        public static byte[] SaveToMime(MailMessage message)
        {
            return ToBytes(ToMimeMessage(message));
        }

        internal static MimeMessage ToMimeMessage(MailMessage message)
        {
            // The same message is saved again and again (preview, save), so its streams are rewound.
            foreach (AttachmentBase part in message.Attachments.Cast<AttachmentBase>().Concat(message.AlternateViews)
                .Concat(message.AlternateViews.SelectMany(v => v.LinkedResources)))
            {
                if (part.ContentStream.CanSeek) part.ContentStream.Position = 0;
            }
            return MimeMessage.CreateFromMailMessage(message);
        }

        internal static byte[] ToBytes(MimeMessage message)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                message.WriteTo(stream);
                return stream.ToArray();
            }
        }
    }
}
