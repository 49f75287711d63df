/*
 * Turns a WebBrowser control into a rich HTML editor. Setting TextHtml loads the markup and
 * switches the MSHTML document into design mode, or out of it when ReadOnly is set. The toolbar,
 * the context menu and the public formatting methods all go through ExecCommand, which forwards a
 * command name to the browser document. Selection work (SelectedText, image insertion, InsertHtml)
 * goes through the cached IHTMLDocument2 in _ihtmlDocument; only the TextHtml setter assigns it,
 * and the constructor calls that setter once with null. ReadOnly should be set before TextHtml,
 * because the setter reads _readOnly to choose between editing and display and to rewrite any
 * ContentEditable attribute.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using mshtml;
using System.IO;
using System.Drawing.Imaging;

namespace HtmlEditorClassLibrary
{
    /// <summary>
    /// Class to be used for editing of Html Text
    /// </summary>
    /// 
    public partial class C_HtmlEditor : UserControl
    {
        /// <summary>
        /// Exception class for Editor errors
        /// </summary>
        public class HtmlEditorException : ApplicationException
        {
            /// <summary>
            /// Holds the editor operation name; every constructor that takes no operation sets it
            /// to string.Empty, so Operation is non-null unless a caller passes or assigns null.
            /// </summary>
            private string _operationName;


            /// <summary>
            /// Name of the operation that generated the exception
            /// </summary>
            public string Operation
            {
                get { return _operationName; }
                set { _operationName = value; }
            }

            /// <summary>
            /// Default constructor
            /// </summary>
            public HtmlEditorException()
            {
                _operationName = string.Empty;
            }
            /// <summary>
            /// Passes a message to the base
            /// </summary>
            /// <param name="message">Exception message</param>
            public HtmlEditorException(string message)
                : base(message)
            {
                _operationName = string.Empty;
            }
            /// <summary>
            /// Passes a message and an inner exception
            /// </summary>
            /// <param name="message">Exception message</param>
            /// <param name="inner">Inner exception</param>
            public HtmlEditorException(string message, Exception inner)
                : base(message, inner)
            {
                _operationName = string.Empty;
            }

            /// <summary>
            /// Passes a message and an operation name
            /// </summary>
            /// <param name="message">Exception message</param>
            /// <param name="operation">Editor operation that produced the exception</param>
            public HtmlEditorException(string message, string operation)
                : base(message)
            {
                // Stores the operation exactly as given, so a null argument leaves Operation null.
                _operationName = operation;
            }
            /// <summary>
            /// Passes a message, an operation name and an inner exception
            /// </summary>
            /// <param name="message">Exception message</param>
            /// <param name="operation">Editor operation that produced the exception</param>
            /// <param name="inner">Inner exception</param>
            public HtmlEditorException(string message, string operation, Exception inner)
                : base(message, inner)
            {
                _operationName = operation;
            }
        }

        /// <summary>
        /// Image alignment choices for the image dialog. InsertImagePrompt parses an existing img
        /// align attribute into these ignoring case, falling back to Left, and writes the choice
        /// back lowercased, e.g. AbsMiddle becomes "absmiddle".
        /// </summary>
        public enum ImageAlignOption
        {
            AbsBottom,
            AbsMiddle,
            Baseline,
            Bottom,
            Left,
            Middle,
            Right,
            TextTop,
            Top
        }

        #region Class Constants
        /// <summary>
        /// Selected text type
        /// </summary>
        private const string SELECT_TYPE_TEXT = "text";
        /// <summary>
        /// Selected text type plus a control(s)
        /// </summary>
        private const string SELECT_TYPE_CONTROL = "control";
        /// <summary>
        /// No selected text 
        /// </summary>
        private const string SELECT_TYPE_NONE = "none";
        /// <summary>
        /// Name of the CommandIdentifier to insert an Image.
        /// </summary>
        private const string HTML_COMMAND_INSERT_IMAGE = "InsertImage";
        /// <summary>
        /// Name of the tgas used for an Image.
        /// </summary>
        private const string IMAGE_TAG = "IMG";
        #endregion

        #region Class Members

        /// <summary>
        /// Original text of the Editor
        /// </summary>
        private string _originalText;

        /// <summary>
        /// Text to be edited
        /// </summary>
        private string _textHtml = "<html></html>";
        /// <summary>
        /// The TextHtml setter reads this to choose between editing and display, so changing
        /// ReadOnly on its own does not reload or re-mode the document.
        /// </summary>
        private bool _readOnly;
        /// <summary>
        /// Each read of Updated overwrites this field, so a value stored through the setter does
        /// not survive the next read.
        /// </summary>
        private bool _updated;
        /// <summary>
        /// When true, PreviewKeyDown turns a plain Return into Shift+Enter; the context menu's
        /// checkable Standard item clears it.
        /// </summary>
        private bool _newLineBr = true;

        /// <summary>
        /// MSHTML view of the browser document, used for selection queries and designMode. Each
        /// TextHtml assignment replaces the document and re-reads this pointer.
        /// </summary>
        private IHTMLDocument2 _ihtmlDocument;
        private ToolStripButton toolstripInsertImage;
        private OpenFileDialog openFileDialogImage;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor with no parameters
        /// </summary>
        public C_HtmlEditor()
        {
            // Must run first, because the steps below fill the combo boxes it creates.
            InitializeComponent();
            try
            {
                this.GotFocus += C_HtmlEditor_GotFocus;
                // Assigning null runs the setter's empty-text path, which writes a blank html/body
                // page in design mode; the setter swallows any failure itself.
                this.TextHtml = null;
                // Fonts are listed by family name; the combo is Sorted, so the list is
                // alphabetical whatever the enumeration order.
                foreach (FontFamily f in FontFamily.Families)
                {
                    toolStripComboBoxFont.Items.Add(f.Name);
                }
                // FindString matches by prefix and returns -1 when no font starts with "Calibri",
                // which leaves nothing selected. A successful selection raises
                // SelectedIndexChanged and so sends a FontName command to the document.
                toolStripComboBoxFont.SelectedIndex = toolStripComboBoxFont.FindString("Calibri");
                // Sizes 1 to 7 are added as strings, matching the steps the FontSize command
                // takes; as single digits their sorted order equals numeric order.
                for (int i = 1; i < 8; i++)
                {
                    toolStripComboBoxFontSize.Items.Add(i.ToString());
                }
                // Selecting "3" likewise fires SelectedIndexChanged and applies FontSize 3. The
                // empty catch means a failure during font setup leaves the control usable with
                // partly filled lists.
                toolStripComboBoxFontSize.SelectedIndex = toolStripComboBoxFontSize.FindString("3");
            }
            catch { }
        }

        /// <summary>
        /// Hides UserControl.Focus with new, so it runs only when called through a C_HtmlEditor
        /// reference. It moves focus from the control to the panel and then to the browser, so that
        /// typing lands in the document.
        /// </summary>
        new public void Focus()
        {
            base.Focus();
            this.panelWebBrowser.Focus();
            if (this.webBrowserEditor.CanFocus && !this.webBrowserEditor.Focused)
                this.webBrowserEditor.Focus();
        }



        private void C_HtmlEditor_GotFocus(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Toolbar background color
        /// </summary>
        [Category("RuntimeDisplay"), Description("Toolbar background color")]

        public Color ToolbarBackColor
        {
            get { return toolStripButtons.BackColor; }
            set { toolStripButtons.BackColor = value; }
        }

        /// <summary>
        /// Hidden from the designer. The getter returns null when the selection gives no text
        /// range, for example a selected image whose range is a control range, or when any COM call
        /// fails. The setter replaces the selected text and does nothing in read-only mode.
        /// </summary>
        [Browsable(false)]
        public string SelectedText
        {
            get
            {
                string str = null;
                try
                {
                    // Works through the cached _ihtmlDocument; if that is null the exception is
                    // caught and null is returned.
                    IHTMLSelectionObject pSel = this._ihtmlDocument.selection;
                    var txtRange = pSel.createRange() as IHTMLTxtRange;
                    if (txtRange != null)
                    {
                        str = txtRange.text;
                    }
                }
                catch { }
                return str;
            }
            set
            {
                try
                {
                    if (!_readOnly)
                    {
                        IHTMLSelectionObject pSel = this._ihtmlDocument.selection;
                        var txtRange = pSel.createRange() as IHTMLTxtRange;
                        if (txtRange != null)
                        {
                            // Assigning text inserts it as literal text, so markup in value is not
                            // parsed; use InsertHtml to insert markup.
                            txtRange.text = value;
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Returns the text range of the current selection of the DOM
        /// </summary>
        private IHTMLTxtRange GetTextRange()
        {
            // Only "text" and "none" selections yield a range. A "none" selection still gives a
            // collapsed range at the caret, so commands insert there. A "control" selection
            // returns null, and callers then do nothing.
            IHTMLSelectionObject selection;
            IHTMLTxtRange range = null;
            try
            {
                // get IHTMLTxtRange from the selected text object
                selection = _ihtmlDocument.selection;
                if (IsStringEqual(selection.type, SELECT_TYPE_TEXT) || IsStringEqual(selection.type, SELECT_TYPE_NONE))
                    range = (IHTMLTxtRange)selection.createRange();
            }
            catch (Exception ex)
            {
                // Failures go only to debug output and reach callers as a null range.
                System.Diagnostics.Debug.WriteLine(ex.Message);
                range = null;
            }
            return range;
        }

        /// <summary>
        /// Insert an Image located at an Url/file location over a text if any, if not add at the end.
        /// Images on the same directory can be used by using this syntax"file:///imagename.gif"
        /// </summary>
        /// <param name="imageLocation">Image Url/file location, for a local image uses "file:///imagename.gif"</param>
        public void InsertImage(string imageLocation)
        {
            // Goes through the text range, so when an image or other control is selected the range
            // is null and nothing is inserted; InsertImagePrompt uses ExecCommand for that case.
            this.ExecuteCommandRange(HTML_COMMAND_INSERT_IMAGE, imageLocation);
        }

        /// <summary>
        /// Using a modal form, data is prompted inserted over a selected Image. 
        /// Text over the Image is return allong with the image link if any. User can opt 
        /// for cancel the editing. If the selected text is not over an image,error is shown.
        /// </summary>
        public void InsertImagePrompt()
        {
            // Any exception, including the HtmlEditorException thrown below for a non-image
            // selection, is caught by the empty catch at the end, so that case ends the method
            // without opening the form.
            try
            {
                string altText = string.Empty;
                string imageLink = string.Empty;
                ImageAlignOption imageAlign = ImageAlignOption.Left;
                IHTMLElement imageElement = null;

                // A control selection gives its first element. A text or empty selection gives
                // null, which means a new image is inserted at the caret.
                imageElement = this.GetFirstControl();
                if (imageElement != null)
                {
                    if (IsStringEqual(imageElement.tagName, IMAGE_TAG))
                    {
                        IHTMLImgElement image = (IHTMLImgElement)imageElement;
                        // The existing href, alt and align seed the dialog, so editing an image
                        // starts from its current values.
                        imageLink = image.href;
                        altText = image.alt;
                        if (image.align != null)
                            imageAlign = (ImageAlignOption)TryParseEnum(typeof(ImageAlignOption), image.align, ImageAlignOption.Left);
                    }
                    else
                        throw new HtmlEditorException("Can only Insert an Image over a previous Image." , HTML_COMMAND_INSERT_IMAGE);
                }
                // The form is disposed when the using block ends. It is declared as Form, so each
                // access casts it to EnterImageForm.
                using (System.Windows.Forms.Form form = new EnterImageForm())
                {
                    // variables to be sent to the form
                    ((EnterImageForm)form).ImageLink = imageLink;
                    ((EnterImageForm)form).ImageText = altText;
                    ((EnterImageForm)form).ImageAlign = imageAlign;
                    // Defining Dialog properties from MainWindow properties
                    DefineDialogProperties(form);

                    // Both this call and DefineDialogProperties use ParentForm, so the control
                    // must sit on a form; without one the NullReferenceException ends the method
                    // in the catch.
                    if (form.ShowDialog(this.ParentForm) == DialogResult.OK)
                    {
                        // retrieve form data from the form
                        imageLink = ((EnterImageForm)form).ImageLink;
                        altText = ((EnterImageForm)form).ImageText;
                        imageAlign = ((EnterImageForm)form).ImageAlign;
                        // verify the text entered is not empty
                        if (imageLink != string.Empty)
                        {
                            // With an image selected, the document-level command replaces it. With
                            // nothing selected, the text-range path inserts at the selection,
                            // which needs a text or empty selection.
                            if (imageElement != null)
                                ExecCommand(HTML_COMMAND_INSERT_IMAGE, false, imageLink);
                            else
                                ExecuteCommandRange(HTML_COMMAND_INSERT_IMAGE, imageLink);
                            // The inserted image is read back from the control selection to set
                            // alt and align; if the selection is not a control, nothing more is
                            // set.
                            imageElement = GetFirstControl();
                            if (imageElement != null)
                            {
                                if (altText == string.Empty)
                                    altText = imageLink;
                                //set the Image Alt text
                                if (IsStringEqual(imageElement.tagName, IMAGE_TAG))
                                {
                                    IHTMLImgElement image = (IHTMLImgElement)imageElement;
                                    image.alt = altText;
                                    // Left is treated as the default and is not written to the
                                    // element; other choices are stored lowercased, e.g. TextTop
                                    // becomes "texttop".
                                    if (imageAlign != ImageAlignOption.Left)
                                        image.align = imageAlign.ToString().ToLower();
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns defaultValue whenever Enum.Parse throws, e.g. "center" is not a member and
        /// yields the default. Matching ignores case, so "absbottom" gives AbsBottom.
        /// </summary>
        private object TryParseEnum(Type enumType, string stringValue, object defaultValue)
        {
            object parsedEnum = defaultValue;
            try
            {
                parsedEnum = Enum.Parse(enumType, stringValue, true);
            }
            catch (Exception)
            {
                parsedEnum = defaultValue;
            }
            return parsedEnum;
        }

        /// <summary>
        /// Define the Dialog Properties To be Used
        /// </summary>
        /// <param name="dialog">Form</param>
        private void DefineDialogProperties(Form dialog)
        {
            // Copies the host form's font, colours, cursor and layout direction so the dialog
            // matches it; this throws if ParentForm is null.
            dialog.Font = this.ParentForm.Font;
            dialog.ForeColor = this.ParentForm.ForeColor;
            dialog.BackColor = this.ParentForm.BackColor;
            dialog.Cursor = this.ParentForm.Cursor;
            dialog.RightToLeft = this.ParentForm.RightToLeft;
            dialog.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// Returns the first control object colection of the Document
        /// </summary>
        /// <returns></returns>
        private IHTMLElement GetFirstControl()
        {
            // Returns the first element only when the selection type is "control". A text or empty
            // selection, an empty control range, or any COM error gives null.
            IHTMLSelectionObject selection;
            IHTMLControlRange control;
            IHTMLElement element = null;
            try
            {
                selection = _ihtmlDocument.selection;
                if (IsStringEqual(selection.type, SELECT_TYPE_CONTROL))
                {
                    control = (IHTMLControlRange)selection.createRange();
                    if (control.length > 0)
                    {
                        element = control.item(0);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
                element = null;
            }
            return element;
        }

        /// <summary>
        /// DHTML Execute Command in the Selection Range of the DOM
        /// </summary>
        /// <param name="command">DHTML Command</param>
        /// <param name="data">Object data parameter</param>
        private void ExecuteCommandRange(string command, object data)
        {
            // Passes the range from GetTextRange to the overload below; a control selection yields
            // a null range, so the command silently does nothing.
            IHTMLTxtRange range = GetTextRange();
            ExecuteCommandRange(range, command, data);
        }

        /// <summary>
        /// DHTML Execute Command in the Specified Range of the DOM
        /// </summary>
        /// <param name="command">DHTML Command</param>
        /// <param name="data">Object data parameter</param>
        private void ExecuteCommandRange(IHTMLTxtRange range, string command, object data)
        {
            try
            {
                if (range != null)
                {
                    // The command runs only if the range reports it as both supported and
                    // currently enabled, so unsupported or disabled commands are skipped without
                    // an error.
                    if (range.queryCommandSupported(command) && range.queryCommandEnabled(command))
                    {
                        range.execCommand(command, false, data);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from the range calls are passed on to the caller; InsertImagePrompt
                // catches them, InsertImage does not.
                throw ex;
            }
        }

        /// <summary>
        /// Compare a text against html tag to determine type
        /// </summary>
        /// <param name="tagText">Text of the Tag</param>
        /// <param name="tagType">Tag Type</param>
        /// <returns></returns>
        private bool IsStringEqual(string tagText, string tagType)
        {
            // Compares ignoring case, using the current culture. Two nulls count as equal; a null
            // against a non-null string does not.
            if (string.Compare(tagText, tagType, true) != 0)
                return false;
            return true;
        }



        /// <summary>
        /// Text to be edited or returned when finished
        /// </summary>
        [Browsable(false)]
        [Bindable(true)]
        public string TextHtml
        {
            get
            {
                // In edit mode this is the browser's live markup. In read-only mode it is the
                // stored text after the ContentEditable rewrite, or "" when null. Without a browser
                // engine (Mono) there is no document, and the stored text is returned in both modes.
                if (!_readOnly && webBrowserEditor.Document != null)
                {
                    return webBrowserEditor.DocumentText;
                }
                else
                {
                    if (_textHtml != null)
                        return _textHtml;
                    else return "";
                }
            }

            // Loading follows a fixed order. First it rewrites ContentEditable and remembers the
            // original text for Updated. Then it resets the browser to a stub page. Finally it
            // either turns design mode on and writes the markup (editing), or turns it off and
            // writes the markup (read-only). Every failure is swallowed, so a failed load leaves
            // whatever the browser last held.
            set
            {
                try
                {
                    _textHtml = value;
                    this.ChangeContentEditable();

                    // Keeps the value as passed in, not the copy rewritten by
                    // ChangeContentEditable; Updated compares the browser markup against it.
                    _originalText = value;
                    // Navigation is allowed only in read-only mode, and the Navigating handler
                    // still cancels everything except about:blank.
                    webBrowserEditor.AllowNavigation = _readOnly;
                    // Resetting DocumentText replaces the document, so both branches fetch the DOM
                    // pointer again after this line.
                    webBrowserEditor.DocumentText = "<html></html>";
                    if (!_readOnly)
                    {
                        dynamic pDoc = this.webBrowserEditor.Document.DomDocument;
                        _ihtmlDocument = (IHTMLDocument2)pDoc;
                        // If the stub page is still loading, this pumps messages for at most 10
                        // rounds of 10 ms, about 100 ms, waiting for "interactive" or "complete".
                        // After that it carries on anyway.
                        if (_ihtmlDocument.readyState == "loading")
                        {
                            int timeToWait = 10;
                            while (_ihtmlDocument.readyState != "complete" && _ihtmlDocument.readyState != "interactive")
                            {
                                Application.DoEvents();
                                System.Threading.Thread.Sleep(10);
                                timeToWait--;
                                if (timeToWait <= 0)
                                    break;
                            }
                        }
                        if (webBrowserEditor.Document != null)
                        {
                            // designMode makes the whole document editable; the check skips
                            // setting it when it is already on.
                            if (_ihtmlDocument.designMode.ToLower() != "on")
                                _ihtmlDocument.designMode = "On";
                        }
                        // Writes the markup only when it differs from what the browser holds.
                        // OpenNew(false) opens the document for writing, replacing its content,
                        // and DoEvents lets the write be processed.
                        if (!string.IsNullOrEmpty(_textHtml) && !_textHtml.Equals(webBrowserEditor.DocumentText))
                        {
                            webBrowserEditor.Document.OpenNew(false).Write(_textHtml);
                            Application.DoEvents();
                        }
                        else // When empty create a new one, and Refresh()
                        {
                            // A null or empty text gets a minimal html/body page so there is a
                            // body to edit, and design mode is set on again.
                            if (String.IsNullOrEmpty(_textHtml))
                            {
                                webBrowserEditor.Document.OpenNew(false).Write("<html><body></body></html>");
                                Application.DoEvents();
                            }
                            _ihtmlDocument.designMode = "On";
                        }
                    }
                    else // ReadOnly
                    {
                        // Read-only mode turns design mode off, so the markup renders as a page
                        // and clicked links raise Navigating.
                        if (webBrowserEditor.Document != null)
                        {
                            dynamic pDoc = this.webBrowserEditor.Document.DomDocument;
                            _ihtmlDocument = (IHTMLDocument2)pDoc;
                            if (_ihtmlDocument.designMode.ToLower() != "off")
                                _ihtmlDocument.designMode = "Off";
                        }
                        // The read-only branch writes the markup, refreshes and returns here, so
                        // it skips the shared tail below.
                        webBrowserEditor.Document.OpenNew(false).Write(_textHtml);
                        webBrowserEditor.Refresh(WebBrowserRefreshOption.Completely);
                        return;
                    }

                    // Do Always
                    if(_textHtml==null)
                        _textHtml = string.Empty;
                    webBrowserEditor.Document.OpenNew(false).Write(_textHtml);
                    webBrowserEditor.Refresh(WebBrowserRefreshOption.Completely);
                }
                catch { }
            }
        }

        /// <summary>
        /// Rewrites the value of the first ContentEditable= attribute in _textHtml, matched
        /// ignoring case, to "true" in edit mode or "false" in read-only mode. The value is taken
        /// to run up to the next space and is replaced only when that span is at most 7 characters.
        /// For example, "&lt;div ContentEditable=true style=x&gt;" in read-only mode gives span 4
        /// and becomes "ContentEditable=false". Any exception is swallowed.
        /// </summary>
        private void ChangeContentEditable()
        {
            try
            {
                if (_textHtml != null)
                {
                    bool contentEditable = !_readOnly; 
                    string ceString = "ContentEditable=";
                    int indexOf = _textHtml.IndexOf(ceString, StringComparison.CurrentCultureIgnoreCase);
                    if (indexOf >= 0)
                    {
                        int indexFinal = _textHtml.IndexOf(" ", indexOf + ceString.Length);
                        int lenght = indexFinal - indexOf - ceString.Length;
                        if (lenght <= 7)
                        {
                            _textHtml = _textHtml.Remove(indexOf + ceString.Length, lenght);
                            _textHtml = _textHtml.Insert(indexOf + ceString.Length, contentEditable.ToString().ToLower());
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Event raised after the Document is ready
        /// </summary>
        public event EventHandler DocumentCompleted;

        /// <summary>
        /// Re-enables the browser panel whenever a document finishes loading.
        /// </summary>
        private void webBrowserEditor_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            this.panelWebBrowser.Enabled = true;
        }

        /// <summary>
        /// Shows the markup in a text form; changes are written back only on OK and only in edit
        /// mode. The new text goes into _textHtml and straight into the document, skipping
        /// ChangeContentEditable and leaving _originalText unchanged, so Updated then reports the
        /// edit.
        /// </summary>
        private void EditHtmlSource()
        {
            try
            {
                FormTextEditor formTextEditor = new FormTextEditor();
                formTextEditor.textBoxSource.ReadOnly = this._readOnly;
                formTextEditor.textBoxSource.Text = this.webBrowserEditor.DocumentText;
                if (formTextEditor.ShowDialog() == DialogResult.OK && !this._readOnly)
                {
                    this._textHtml = formTextEditor.textBoxSource.Text;
                    this.webBrowserEditor.Document.OpenNew(false);
                    this.webBrowserEditor.Document.Write(this._textHtml);
                }
            }
            catch { }
        }

        /// <summary>
        /// Computed on each read: true when the browser's current markup differs from the text last
        /// assigned to TextHtml. It gives false when _textHtml is null, or when _originalText is
        /// null, because the exception is caught.
        /// </summary>
        [Browsable(false)]
        public bool Updated
        {
            get
            {
                this._updated = false;
                try
                {
                    if (_textHtml != null)
                    {
                        this._updated = !this._originalText.Equals(this.webBrowserEditor.DocumentText);
                    }
                }
                catch { }
                return this._updated;
            }
            set { this._updated = value; }
        }

        [Browsable(true)]
        public BorderStyle WebBrowserBorderStyle
        {
            get { return this.panelWebBrowser.BorderStyle; }
            set { this.panelWebBrowser.BorderStyle = value; }
        }

        [Browsable(true)]
        public bool NewLineBr
        {
            get { return _newLineBr; }
            set { _newLineBr = value; }
        }

        /// <summary>
        /// Property for indicating if editing is allowed
        /// </summary>
        [Browsable(true)]
        public bool ReadOnly
        {
            // Only toggles the UI: it hides the toolbar and the edit-only menu items and switches
            // validation and navigation. The loaded document keeps its design mode until TextHtml
            // is assigned again.
            set
            {
                _readOnly = value;
                this.toolStripButtons.Visible = !(this._readOnly);
                this.toolStripMenuItemStandard.Visible = !(this._readOnly);
                this.toolStripSeparatorStandard.Visible = !(this._readOnly);
                this.toolStripMenuItemPaste.Visible = !(this._readOnly);
                this.insertImageToolStripMenuItem.Visible = !(this._readOnly);
                this.webBrowserEditor.CausesValidation = !_readOnly;
                this.webBrowserEditor.AllowNavigation = _readOnly;
            }

            get { return _readOnly; }
        }

        private void editHtmlSourceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.EditHtmlSource();
        }
        #endregion

        /// <summary>
        /// Passes showUI as true and no value. The command acts on the document's current
        /// selection, not on a range chosen here.
        /// </summary>
        public void ExecCommand(string command)
        {
            ExecCommand(command, true, null);
        }

        public void ExecCommand(string command, bool showUI, Object value)
        {
            // With no document loaded, the command is silently skipped.
            if (this.webBrowserEditor.Document != null)
                this.webBrowserEditor.Document.ExecCommand(command, showUI, value);
        }

        public void Cut() { ExecCommand("cut"); }
        public void Copy() { ExecCommand("copy"); }
        public void Paste() { ExecCommand("paste"); }
        public void SelectAll() { ExecCommand("SelectAll"); }
        public void Print() { ExecCommand("Print"); }
        public void Bold() { ExecCommand("Bold"); }
        public void Italic() { ExecCommand("Italic"); }
        public void Underline() { ExecCommand("Underline"); }
        /// <summary>
        /// Names and sizes are passed as strings, as the combo boxes hold them; FontSize takes the
        /// 1 to 7 steps listed in the size box.
        /// </summary>
        public void FontName(string fontName) { ExecCommand("FontName", true, fontName); }
        public void FontSize(string fontSize) { ExecCommand("FontSize", true, fontSize); }

        public void FontColor(string foreColor) { ExecCommand("ForeColor", true, foreColor); }
        public void BackgroundColor(string backColor) { ExecCommand("BackColor", true, backColor); }
        public void JustifyLeft() { ExecCommand("JustifyLeft"); }
        public void JustifyCenter() { ExecCommand("JustifyCenter"); }
        public void JustifyRight() { ExecCommand("JustifyRight"); }
        public void InsertOrderedList() { ExecCommand("InsertOrderedList"); }
        public void InsertUnorderedList() { ExecCommand("InsertUnorderedList"); }
        /// <summary>
        /// The toolbar's link button passes showUI true and no URL, so the browser prompts for one;
        /// callers can pass false with a URL to link the selection directly.
        /// </summary>
        public void CreateLink(bool showUI = false, string url = null) { ExecCommand("CreateLink", showUI, url); }
        public void UnLink() { ExecCommand("UnLink"); }

        #region ContextMenuEvents
        /// <summary>
        /// Context menu entries map one to one onto the clipboard and select-all commands.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Cut();
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            Copy();
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            Paste();
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            SelectAll();
        }
        #endregion

        #region Buttons Events
        private void buttonAddTo_Click(object sender, EventArgs e)
        {
            Cut();
        }

        private void buttonCopy_Click(object sender, EventArgs e)
        {
            Copy();
        }

        private void buttonPaste_Click(object sender, EventArgs e)
        {
            Paste();
        }

        private void buttonBold_Click(object sender, EventArgs e)
        {
            Bold();
        }
        #endregion

        #region Toolbar Events

        /// <summary>
        /// The designer wires each toolbar button to one of these handlers, e.g. Bold to
        /// toolStripButton4_Click and Print to toolStripButton8_Click.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            Cut();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            Copy();
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            Paste();
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            Bold();
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            Italic();
        }

        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            Underline();
        }

        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            Print();
        }

        /// <summary>
        /// Font colour button: a cancelled dialog changes nothing. Otherwise ColorTranslator.ToHtml
        /// converts the colour, e.g. an unnamed RGB(255,0,0) becomes "#FF0000".
        /// </summary>
        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                FontColor(ColorTranslator.ToHtml(colorDialog.Color));
            }
        }

        private void toolStripComboBoxFonts_Click(object sender, EventArgs e)
        {
        }

        private void toolStripComboBoxFonts_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetSelectedFont();
        }

        /// <summary>
        /// Applies the selected family name to the current selection through the FontName command.
        /// </summary>
        private void SetSelectedFont()
        {
            FontName(toolStripComboBoxFont.SelectedItem.ToString());
        }

        private void SetSelectedFontSize()
        {
            FontSize(toolStripComboBoxFontSize.SelectedItem.ToString());
        }

        private void toolStripComboBoxFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetSelectedFontSize();
        }

        /// <summary>
        /// Background colour uses its own ColorDialog, so the last fore and back colours chosen are
        /// remembered separately.
        /// </summary>
        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            if (colorDialogBack.ShowDialog() == DialogResult.OK)
            {
                BackgroundColor(ColorTranslator.ToHtml(colorDialogBack.Color));
            }
        }

        private void toolStripButton7_Click_1(object sender, EventArgs e)
        {
            JustifyLeft();
        }

        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            JustifyCenter();
        }

        private void toolStripButton11_Click(object sender, EventArgs e)
        {
            JustifyRight();
        }

        private void toolStripButton12_Click(object sender, EventArgs e)
        {
            InsertOrderedList();
        }

        private void toolStripButton13_Click(object sender, EventArgs e)
        {
            InsertUnorderedList();
        }

        private void toolStripButton14_Click(object sender, EventArgs e)
        {
            CreateLink(true, null);
        }

        private void toolStripButton15_Click(object sender, EventArgs e)
        {
            UnLink();
        }

        /// <summary>
        /// With NewLineBr on, a bare Return is undone by a queued Backspace and replaced by
        /// Shift+Enter, which the editor turns into a line break rather than a new paragraph.
        /// Return with any modifier does not match, so the sent Shift+Enter is not rewritten again.
        /// </summary>
        private void webBrowserEditor_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (_newLineBr && e.KeyData == Keys.Return) // override cr and add no shift (only new br)
            {
                SendKeys.Send("{BS}"); //delete cr
                SendKeys.Send("+{ENTER}"); // add shift + cr
            }
        }

        /// <summary>
        /// The Standard item has CheckOnClick, so Checked has already toggled when Click runs;
        /// checked means plain Return keeps its paragraph behaviour.
        /// </summary>
        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            _newLineBr = !toolStripMenuItemStandard.Checked;

        }

        private void webBrowserEditor_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
        }

        /// <summary>
        /// Cancels every navigation except about:blank, which the editor's own document loads use.
        /// Absolute http, https and mailto links are passed to Process.Start, so the system's
        /// handler opens them.
        /// </summary>
        private void webBrowserEditor_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            string url = e.Url.ToString();
            if (url != null)
            {
                if (url.ToLower() != "about:blank")
                {
                    e.Cancel = true;
                    if (IsWebLink(e.Url))
                        System.Diagnostics.Process.Start(url);
                }
            }
        }

        /// <summary>
        /// An absolute https or mailto URI qualifies; a file URI or a relative one does not, so
        /// clicks on those are just cancelled.
        /// </summary>
        private static bool IsWebLink(Uri uri)
        {
            return uri != null && uri.IsAbsoluteUri
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps || uri.Scheme == Uri.UriSchemeMailto);
        }



        /// <summary>
        /// Stops timerOriginalText once a load reports full progress.
        /// </summary>
        private void webBrowserEditor_ProgressChanged(object sender, WebBrowserProgressChangedEventArgs e)
        {
            if (e.CurrentProgress == e.MaximumProgress)
            {
                timerOriginalText.Enabled = false;
            }
        }

        private void webBrowserEditor_Validated(object sender, EventArgs e)
        {
        }

        private void timerOriginalText_Tick(object sender, EventArgs e)
        {
        }



        private void webBrowserEditor_NewWindow(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void toolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            Print();
        }
        #endregion

        private void toolstripInsertImage_Click(object sender, EventArgs e)
        {
            InsertImageDialog();
        }

        /// <summary>
        /// Launch a Open File Dialog to get the Image File and insert it in the Document.
        /// </summary>
        private void InsertImageDialog()
        {
            // The chosen file path goes through InsertImage, so it lands at a text or caret
            // selection and is ignored when a control is selected.
            if (openFileDialogImage.ShowDialog() == DialogResult.OK)
            {
                InsertImage(openFileDialogImage.FileName);
            }
        }

        private void insertImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InsertImageDialog();
        }

        /// <summary>
        /// Insert Text in HTML format. Replace any selected text
        /// </summary>
        /// <param name="htmlText"></param>
        public void InsertHtml(string htmlText)
        {
            // The cast needs a text or empty selection. Exceptions here reach the caller, unlike
            // most members of this control, which swallow them.
            IHTMLTxtRange range = (IHTMLTxtRange)_ihtmlDocument.selection.createRange();
            range.pasteHTML(htmlText);
        }

    }
}
