/*
 * Extends an HTML editor control for e-mail: it exposes the editor's HTML text under several
 * property names, inserts images picked from disk, and displays messages whose images arrive as
 * attachments referenced by cid: URLs. ShowEmbededImages(List) writes each attachment's bytes into
 * a per-instance temp folder, rewrites each cid reference it finds to the saved file name, and
 * splits the attachments into embedded file paths and non-embedded attachments. It then calls the
 * string overload, which turns every quoted cid: source into a path inside that folder so the
 * browser can load it. TempPath must name the same folder for both steps.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;
using System.IO;
using System.Windows.Forms;

namespace SoldeDex
{
    public class C_EmailEditor : HtmlEditorClassLibrary.C_HtmlEditor
    {
        private string _tempPath;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Empty until an image is inserted; after that it holds that image's folder, which the
        /// next open dialog starts in.
        /// </summary>
        private string _workingDirectory = string.Empty;
        /// <summary>
        /// Replaced by each ShowEmbededImages(List) call and holds every attachment passed in,
        /// embedded or not.
        /// </summary>
        private System.Collections.Generic.List<System.Net.Mail.Attachment> _embededAttachments = new System.Collections.Generic.List<System.Net.Mail.Attachment>();
        private System.Collections.Generic.List<System.Net.Mail.Attachment> _attachmentsNoEmbeded = new System.Collections.Generic.List<System.Net.Mail.Attachment>();
        /// <summary>
        /// Saved file paths of the attachments whose cid was found in the body; rebuilt on each
        /// ShowEmbededImages(List) call.
        /// </summary>
        private System.Collections.Generic.List<string> _embededImagesUrl = new System.Collections.Generic.List<string>();
        private bool _isEmbededImage;
        public C_EmailEditor()
        {
            InitializeComponent();
            this.GotFocus += new System.EventHandler(C_EmailEditor_GotFocus);
            this.LostFocus += new System.EventHandler(C_EmailEditor_LostFocus);
            _embededImagesUrl = new System.Collections.Generic.List<string>();
            // The random part gives each editor instance its own folder under the system temp
            // path, ending in a random 8-character name. GetTempPath already ends with a
            // separator, so plain concatenation works. The folder is created only when an
            // attachment is first saved.
            _tempPath = Path.GetTempPath() + @"EvraLia\EasyEmail\" + Path.GetFileNameWithoutExtension(Path.GetRandomFileName());

            this.webBrowserEditor.DocumentCompleted += webBrowserEditor_DocumentCompleted;
        }

        /// <summary>
        /// Re-enables the browser panel and the control once the browser finishes loading, for
        /// example after the full refresh in ShowEmbededImages.
        /// </summary>
        private void webBrowserEditor_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            panelWebBrowser.Enabled = true;
            this.Enabled = true;
        }


        public string WorkingDirectory
        {
            get { return _workingDirectory; }
            set { _workingDirectory = value; }
        }

        private void C_EmailEditor_LostFocus(object sender, EventArgs e)
        {
        }

        private void webBrowserEditor_LostFocus(object sender, EventArgs e)
        {
        }

        public void Focus()
        {
            base.Focus();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
        }

        private void C_EmailEditor_GotFocus(object sender, EventArgs e)
        {
        }
        #region Properties
        /// <summary>
        /// InnerText, InnerHtml, BodyHtml and DocumentHtml all read and write the same TextHtml, so
        /// InnerText returns markup, not plain text.
        /// </summary>
        [System.ComponentModel.Bindable(true), System.ComponentModel.Browsable(false)]
        public string InnerText
        {
            get
            {
                return this.TextHtml;
            }
            set
            {
                this.TextHtml = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string InnerHtml
        {
            get
            {
                return this.TextHtml;
            }
            set
            {
                this.TextHtml = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string BodyHtml
        {
            get
            {
                return this.TextHtml;
            }
            set
            {
                this.TextHtml = value;
            }
        }
        public System.Byte BorderSize
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string DocumentHtml
        {
            get
            {
                return this.TextHtml;
            }
            set
            {
                this.TextHtml = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string StylesheetUrl
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public System.Windows.Forms.ContextMenuStrip ContextEditor
        {
            get
            {
                return this.contextMenuStripMessage;
            }
        }

        [System.ComponentModel.Browsable(true)]
        public bool ToolbarVisible
        {
            get
            {
                return this.toolStripButtons.Visible;
            }
            set
            {
                this.toolStripButtons.Visible = value;
            }
        }

        /// <summary>
        /// Returns the current list object. ShowEmbededImages(List) replaces it, so a reference
        /// taken earlier keeps pointing at the previous list.
        /// </summary>
        public System.Collections.Generic.List<string> EmbededImagesUrl
        {
            get
            {
                return _embededImagesUrl;
            }
        }
        public System.Collections.Generic.List<System.Net.Mail.Attachment> AttachmentsNoEmbeded
        {
            get
            {
                return _attachmentsNoEmbeded;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Lets the user pick an image file, starting in the last inserted image's folder when one
        /// is known, and passes the choice to InsertImage(string).
        /// </summary>
        public void InsertImage()
        {
            System.String PathImage = String.Empty;
            System.String PathImageSelceted = String.Empty;

            using (OpenFileDialog openFileDialogImages = new OpenFileDialog())
            {
                openFileDialogImages.Title = "Select Image";
                openFileDialogImages.Filter = "All Images" + "|*.BMP;*.JPG;*.JPEG;*.JPE;*.GIF;*.PNG" +
                    "|" + "BMP Files: (*.BMP)|*.BMP" +
                    "|" + "JPEG Files: (*.JPG;*.JPEG)|*.JPG;*.JPEG" +
                    "|" + "GIF Files: (*.GIF)|*.GIF" +
                    "|" + "PNG Files: (*.PNG)|*.PNG" +
                    "|" + "All Files" + "|*.*";
                openFileDialogImages.FilterIndex = 1;
                openFileDialogImages.RestoreDirectory = true;
                openFileDialogImages.CheckFileExists = true;
                if (_workingDirectory != string.Empty)
                    openFileDialogImages.InitialDirectory = _workingDirectory;
                if (openFileDialogImages.ShowDialog() == DialogResult.OK)
                {
                    String PathFileName = System.IO.Path.GetFileName(openFileDialogImages.FileName);
                    String PathFullFileName = System.IO.Path.GetFullPath(openFileDialogImages.FileName);
                    InsertImage(openFileDialogImages.FileName);

                }
            }
            // Returns focus to the editor whether or not the dialog was cancelled.
            this.Focus();
        }

        public void InsertImage(string filePath)
        {
            // Recorded before the empty check, so the next dialog opens in this file's folder.
            _workingDirectory = System.IO.Path.GetDirectoryName(filePath);
            if (filePath != "")
            {
                base.InsertImage(filePath);
            }
        }

        public string TempPath
        {
            get { return _tempPath; }
            set { _tempPath = value; }
        }

        /// <summary>
        /// Empties the temp folder, saves each attachment there, rewrites the body's cid references
        /// and reloads the browser so the saved images show.
        /// </summary>
        public void ShowEmbededImages(System.Collections.Generic.List<System.Net.Mail.Attachment> value)
        {
            this._embededAttachments = value;

            // Old files are deleted one at a time. A file that can't be deleted, or a folder that
            // can't be listed, is skipped without error, so leftovers do not stop the new message
            // from showing.
            if (System.IO.Directory.Exists(this._tempPath))
            {
                string[] files;
                try
                {
                    files = System.IO.Directory.GetFiles(this._tempPath);
                    foreach (string file in files)
                    {
                        try
                        {
                            System.IO.File.Delete(file);
                        }
                        catch { }
                    }
                }
                catch { }
            }
            {
                string bodyHtml = this.InnerHtml;
                _embededImagesUrl = new System.Collections.Generic.List<string>();
                _attachmentsNoEmbeded = new System.Collections.Generic.List<System.Net.Mail.Attachment>();
                foreach (System.Net.Mail.Attachment att in this._embededAttachments)
                {
                    try
                    {
                        // The default path uses the attachment Name without surrounding angle
                        // brackets. The block below replaces it with the Content-Disposition file
                        // name when that can be read.
                        string path = _tempPath + "\\" + GetAttachmentFileName((att.Name ?? string.Empty).Trim('<', '>'));
                        try
                        {
                            // A null FileName makes Replace throw, and the catch then keeps the
                            // Name-based path. Backslashes and quotes are removed before the
                            // brackets are trimmed.
                            string fileName = att.ContentDisposition.FileName;
                            fileName = fileName.Replace("\\", "");
                            fileName = fileName.Replace("\"", "");
                            path = _tempPath + @"\" + GetAttachmentFileName(fileName.Trim('<', '>'));
                        }
                        catch { }

                        // Creates the temp folder on first use, because the constructor only
                        // chooses its name.
                        string dir = Path.GetDirectoryName(path);
                        if (!System.IO.Directory.Exists(dir))
                        {
                            System.IO.Directory.CreateDirectory(dir);
                        }

                        string file_name = System.IO.Path.GetFileName(path);
                        // This case arises when GetAttachmentFileName returned empty, which leaves
                        // the path ending in a backslash.
                        if (String.IsNullOrEmpty(file_name))
                        {
                            // no file name, generate one.
                            string ext = att.ContentType.MediaType;
                            if (ext != null)
                            {
                                // The media subtype becomes the extension, so image/png gives png.
                                // A media type without a slash is used whole.
                                int index = ext.IndexOf('/');
                                if (index >= 0)
                                {
                                    ext = ext.Substring(index + 1);
                                }
                            }
                            // The random name is appended after the trailing backslash, giving for
                            // example <temp>\<random>.png.
                            path = path + Path.GetFileNameWithoutExtension(Path.GetRandomFileName()) + "." + ext;
                        }
                        file_name = Path.GetFileName(path);

                        // Only the first case-insensitive match is rewritten. For example,
                        // cid:<ContentId> becomes cid:logo.png, and the string overload later
                        // turns that into the saved file's full path. An attachment with no match
                        // is counted as not embedded.
                        string correctUrl = "cid:" + att.ContentId;
                        int indexCid = bodyHtml.IndexOf(correctUrl, StringComparison.CurrentCultureIgnoreCase);
                        if (indexCid >= 0)
                        {
                            bodyHtml = bodyHtml.Remove(indexCid, correctUrl.Length);
                            bodyHtml = bodyHtml.Insert(indexCid, "cid:" + file_name);
                            _embededImagesUrl.Add(path);

                        }
                        else
                        {
                            //not embeded attachments
                            _attachmentsNoEmbeded.Add(att);
                        }

                        // Rewinds the stream so the whole content is copied even if it was read
                        // before. Every attachment, embedded or not, is written to the temp
                        // folder. Any failure skips that one attachment without stopping the loop.
                        att.ContentStream.Position = 0;
                        byte[] stream_data = new byte[att.ContentStream.Length];
                        att.ContentStream.Read(stream_data, 0, (int)att.ContentStream.Length);
                        System.IO.File.WriteAllBytes(path, stream_data);

                    }
                    catch { }
                }
                // Turns the cid: references, which now name saved files, into temp-folder paths,
                // then reloads the browser completely so it picks up the new files.
                bodyHtml = ShowEmbededImages(bodyHtml);
                this.InnerHtml = bodyHtml;
                this.webBrowserEditor.Refresh(WebBrowserRefreshOption.Completely);
            }
        }
        /// <summary>
        /// Keeps only the last path segment of the name. Returns empty for null or for . and ..,
        /// and the caller then replaces an empty name with a random one.
        /// </summary>
        private static string GetAttachmentFileName(string name)
        {
            string fileName = System.IO.Path.GetFileName(name);
            if (fileName == null || fileName.Trim() == "." || fileName.Trim() == "..")
                return string.Empty;
            return fileName;
        }

        /// <summary>
        /// Walks each src= attribute and, where a quoted cid: value follows, replaces cid: with the
        /// temp folder plus a backslash; for example, src="cid:logo.png" becomes
        /// src="&lt;tempPath&gt;\logo.png". Returns null for null input.
        /// </summary>
        public string ShowEmbededImages(string bodyHtml)
        {
            if (bodyHtml == null)
                return null;
            int from = 0; // for the Remove work properly
            int index = 0;
            while (index >= 0)
            {
                index = bodyHtml.IndexOf("src=", from, StringComparison.CurrentCultureIgnoreCase);
                if (index >= 0)
                {
                    // Tries a double-quoted value first and then a single-quoted one. Each search
                    // runs from the src= position to the end of the string, not just to the end of
                    // this attribute.
                    int indexCid = bodyHtml.IndexOf("\"cid:", index, StringComparison.CurrentCultureIgnoreCase);
                    if (indexCid < 0)
                        indexCid = bodyHtml.IndexOf("'cid:", index, StringComparison.CurrentCultureIgnoreCase);

                    if (indexCid >= 0)
                    {
                        _isEmbededImage = true;
                        // replace it
                        bodyHtml = bodyHtml.Remove(indexCid + 1, 4);
                        bodyHtml = bodyHtml.Insert(indexCid + 1, _tempPath + @"\");
                        // Moving from past each match lets the next search find the following
                        // src=, and the loop ends once no src= remains after from.
                        from = indexCid + 1;
                    }
                    else
                        from = index + 1;
                }
            }

            return bodyHtml;
        }
        #endregion

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies the layout and the initial TextHtml from the resources, then moves
        /// panelWebBrowser to the front of the control z-order.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(C_EmailEditor));
            this.SuspendLayout();
            // 
            // panelWebBrowser
            // 
            resources.ApplyResources(this.panelWebBrowser, "panelWebBrowser");
            // 
            // C_EmailEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "C_EmailEditor";
            this.TextHtml = resources.GetString("$this.TextHtml");
            this.Updated = true;
            this.Controls.SetChildIndex(this.panelWebBrowser, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
