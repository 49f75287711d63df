/*
 * A fixed-size row for one mail attachment: a check box labelled with the attachment's name, and a
 * thumbnail on its left. The thumbnail is loaded lazily, and is shown only when Preview is
 * switched on for an image attachment whose stream can seek.
 */
using System.Drawing;
using System.IO;
using System.Net.Mail;
using System.Windows.Forms;

namespace EasyEmailClassLibrary
{
    /// <summary>One attachment in a C_AttachmentsPanel: a check box with its name, and in preview a thumbnail of an image.</summary>
    public class C_Attachment : UserControl
    {
        public CheckBox checkBoxAttachment;
        readonly PictureBox _thumbnail = new PictureBox { Dock = DockStyle.Left, Width = 32, SizeMode = PictureBoxSizeMode.Zoom, Visible = false };

        public C_Attachment(Attachment attachment)
        {
            Attachment = attachment;
            checkBoxAttachment = new CheckBox { Dock = DockStyle.Fill, AutoEllipsis = true };
            // Falls back from Name to the disposition's file name and then to the media type, such
            // as "image/png", when a name is missing.
            checkBoxAttachment.Text = attachment.Name ?? attachment.ContentDisposition.FileName ?? attachment.ContentType.MediaType;
            Controls.Add(checkBoxAttachment);
            Controls.Add(_thumbnail);
            Size = new Size(220, 34);
        }

        public Attachment Attachment { get; }

        bool _preview;

        public bool Preview
        {
            get { return _preview; }
            set
            {
                _preview = value;
                // The image is decoded at most once: when it is already loaded, or the attachment
                // is not a seekable image, nothing is read.
                if (value && _thumbnail.Image == null && Attachment.ContentType.MediaType.StartsWith("image/") && Attachment.ContentStream.CanSeek)
                {
                    // A copy, so that the attachment's own stream stays where it was.
                    MemoryStream copy = new MemoryStream();
                    long position = Attachment.ContentStream.Position;
                    Attachment.ContentStream.Position = 0;
                    Attachment.ContentStream.CopyTo(copy);
                    Attachment.ContentStream.Position = position;
                    // An undecodable image is ignored; Image stays null, so the thumbnail stays
                    // hidden and the next switch to Preview tries again.
                    try { _thumbnail.Image = Image.FromStream(copy); } catch { }
                }
                _thumbnail.Visible = value && _thumbnail.Image != null;
            }
        }
    }
}
