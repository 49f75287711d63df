/*
 * A scrolling flow of C_Attachment rows for one message. The Attachments list and the rows are
 * kept separately, so a row may be shown without its attachment being listed. Preview and the
 * colours set here are pushed to the rows.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;

namespace EasyEmailClassLibrary
{
    /// <summary>The attachments of a message, one C_Attachment control each.</summary>
    public class C_AttachmentsPanel : FlowLayoutPanel
    {
        bool _preview;

        public C_AttachmentsPanel()
        {
            AutoScroll = true;
        }

        /// <summary>
        /// Registers with the given container, so the container disposes the panel when it is
        /// itself disposed.
        /// </summary>
        public C_AttachmentsPanel(IContainer container) : this()
        {
            container.Add(this);
        }

        public List<Attachment> Attachments { get; } = new List<Attachment>();
        /// <summary>Colours of the attachment items.</summary>
        public Color BackgroundColor { get; set; } = Color.White;
        /// <summary>
        /// The colours are copied into each row when it is added; changing them later leaves
        /// existing rows as they are.
        /// </summary>
        public Color ForegroundColor { get; set; } = SystemColors.ControlText;

        /// <summary>Items show a thumbnail of image attachments.</summary>
        public bool Preview
        {
            get { return _preview; }
            set
            {
                _preview = value;
                // Sets every existing row now; rows added later pick up the stored value in
                // AddFromAttachment.
                foreach (C_Attachment item in Controls.OfType<C_Attachment>()) item.Preview = value;
            }
        }

        /// <param name="addToAttachments">Also add it to Attachments.</param>
        public void AddFromAttachment(Attachment attachment, bool addToAttachments)
        {
            if (addToAttachments) Attachments.Add(attachment);
            C_Attachment item = new C_Attachment(attachment) { BackColor = BackgroundColor, ForeColor = ForegroundColor };
            Controls.Add(item);
            item.Preview = _preview;
        }

        /// <param name="disposeAttachments">Dispose the attachments too (their streams).</param>
        public void AttachmentsClear(bool disposeAttachments)
        {
            if (disposeAttachments) Attachments.ForEach(a => a.Dispose());
            Attachments.Clear();
            // The rows are copied to a list first, because disposing a control removes it from
            // Controls and would change the collection being enumerated.
            foreach (Control item in Controls.Cast<Control>().ToList()) item.Dispose();
            Controls.Clear();
        }

        /// <summary>The items whose box is ticked.</summary>
        public List<C_Attachment> SelectedAttachments
        {
            get { return GetSelectedAttachments(false); }
        }

        public List<C_Attachment> GetSelectedAttachments(bool all)
        {
            // With all true every row is returned, ticked or not; SelectedAttachments passes
            // false.
            return Controls.OfType<C_Attachment>().Where(a => all || a.checkBoxAttachment.Checked).ToList();
        }
    }
}
