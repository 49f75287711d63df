/*
 * Shows an exception to the user in a modal dialog: the static ShowException methods build the
 * form and show it, and assigning the Exception property fills the message label and the details
 * text box. A checkbox expands or collapses the details pane, and SetFormSize recomputes the
 * minimum, maximum and current height from the base panel, the 200-pixel details height and the
 * window frame. Ctrl+S swaps the details for the bare stack traces, and the copy button puts the
 * details text on the clipboard through a short-lived STA thread. Errors raised while showing the
 * dialog or copying are swallowed.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Threading;
using System.Diagnostics;
using System.Drawing;
using System.Data;
using System.Linq;
using TalsaNix.Properties;

/// <summary>
/// Error dialog showing an exception's message, with an expandable details pane holding the stack
/// trace and inner exception that can be copied to the clipboard.
/// </summary>
public class C_Exception : TalsaNix.I_Form
{
    public delegate void SetClipboardDataDelegate(string text);

    private Exception _exception;

    /// <summary>
    /// Height in pixels added for the details pane, used both for the collapsed height in the
    /// constructor and for the expanded size in SetFormSize.
    /// </summary>
    private int _detailsHeight = 200;
    private int _smallHeight;
    /// <summary>
    /// Name of the running assembly, used as the prefix of the window title.
    /// </summary>
    private string _appName = Assembly.GetExecutingAssembly().GetName().Name.ToString();

    private System.ComponentModel.IContainer components;
    private Panel panelTop;
    private Label labelMessage;
    private Panel panelMessage;
    private CheckBox checkBoxShowDetails;
    private Panel panelButtons;
    private Button buttonOk;
    private Panel panelDetails;
    private Panel panelDetailsMessage;
    public TextBox textBoxDetails;
    private Panel panelDetailsTop;
    private Label labelDetails;
    private Panel panelBase;
    private Button buttonSend;
    private Label textBoxMessage;
    private Panel panelMessageDetails;

    public C_Exception(Exception ex)
    {
        InitializeComponent();
        // The designer height includes the details pane, so subtracting its 200 pixels gives the
        // collapsed height.
        _smallHeight = this.Height - _detailsHeight;

        // The setter writes into textBoxMessage, textBoxDetails and buttonOk, so it must run after
        // InitializeComponent has created them.
        Exception = ex;
        this.Text = _appName + " " + Resources.ErrorDialogTitle;
    }

    /// <summary>
    /// Does nothing for a null exception, and any failure while building or showing the dialog is
    /// swallowed so reporting an error never throws a second one.
    /// </summary>
    public static void ShowException(Exception ex)
    {
        if (ex != null)
        {
            try
            {
                C_Exception exForm = new C_Exception(ex);
                exForm.ShowDialog();
            }
            catch { }
        }
    }

    /// <summary>
    /// Same as the overload above, but the dialog is modal to the given owner window.
    /// </summary>
    public static void ShowException(IWin32Window owner, Exception ex)
    {
        if (ex != null)
        {
            try
            {
                C_Exception exForm = new C_Exception(ex);
                exForm.ShowDialog(owner);
            }
            catch { }
        }
    }

    /// <summary>
    /// Setting this refills both text areas and moves focus to the OK button.
    /// </summary>
    public Exception Exception
    {
        get { return _exception; }
        set
        {
            _exception = value;

            if (_exception != null)
            {
                // A failed load of System.Core 3.5 is wrapped in a localized hint about enabling
                // that framework feature, keeping the original as the inner exception.
                if (_exception.ToString().ToLower().Contains("Could not load file or assembly 'System.Core, Version=3.5.0.0".ToLower()))
                {
                    //Could not load file or assembly 'System.Core, Version=3.5.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089' 
                    //or one of its dependencies. The located assembly's manifest definition does not match the assembly reference. (Exception from HRESULT: 0x80131040)
                    if (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower() == "sk" | Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower() == "cs")
                    {
                        _exception = new Exception("Skontrolujte, prosím, či máte povolený .NET Framework 3.5.", _exception);
                    }
                    else
                    {
                        _exception = new Exception("Please check, if you have .NET Framework 3.5 feature enabled.", _exception);
                    }
                }
            }

            // Reads go through the property getter, so they see the wrapped exception when one was
            // created above.
            textBoxMessage.Text = Exception.Message;
            // The FormatException's Message is the text passed to its constructor, so the details
            // start with the exception's message followed by its stack trace.
            FormatException fe = new FormatException(Exception.Message, Exception.InnerException);
            textBoxDetails.Text = fe.Message + "\r\n" + _exception.StackTrace;

            // String concatenation calls the inner exception's ToString, which adds its type,
            // message and stack trace.
            if (Exception.InnerException != null)
                textBoxDetails.Text += "\r\n" + Exception.InnerException;

            buttonOk.Select();
        }
    }

    private void checkBoxShowDetails_CheckedChanged(object sender, EventArgs e)
    {
        SetFormSize();
    }

    private void SetFormSize()
    {
        panelDetails.Visible = checkBoxShowDetails.Checked;
        // Outer height minus client height is the title bar plus borders. For example, a height of
        // 300 with a client height of 261 gives 39; with a 150-pixel base panel that makes 189
        // collapsed and 389 expanded.
        int frameHeight = this.Height - this.ClientSize.Height;
        if (checkBoxShowDetails.Checked)
        {
            // Expanded, the form can grow up to 800 by 600 but never shrinks below the base panel
            // plus the details pane.
            this.MinimumSize = new Size(this.MinimumSize.Width, panelBase.Height + _detailsHeight + frameHeight);
            this.MaximumSize = new Size(800, 600);
            this.Height = panelBase.Height + _detailsHeight + frameHeight;
        }
        else
        {
            this.MinimumSize = new Size(this.MinimumSize.Width, panelBase.Height + frameHeight);
            this.Height = panelBase.Height + frameHeight;
            // Collapsed, the maximum equals the minimum, which pins the form to the base panel's
            // height.
            this.MaximumSize = new Size(this.MinimumSize.Width, this.Height);
        }
    }

    /// <summary>
    /// buttonOk also has DialogResult.OK, which ends the modal dialog. The explicit Close covers
    /// the same path.
    /// </summary>
    private void buttonOk_Click(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Applies the size that matches the checkbox's state before the form is first shown.
    /// </summary>
    private void FormException_Load(object sender, EventArgs e)
    {
        SetFormSize();
    }

    private void FormException_KeyDown(object sender, KeyEventArgs e)
    {
        // Ctrl+S replaces the details with the bare stack traces and opens the details pane.
        if ((e.Control) && (e.KeyCode == Keys.S))
        {
            // This overwrites the message text that the Exception setter put in the box.
            textBoxDetails.Text = Exception.StackTrace;

            if (Exception.InnerException != null)
                textBoxDetails.Text += "\r\n" + Exception.InnerException.StackTrace;

            // Setting Checked raises CheckedChanged when the value changes, which runs SetFormSize
            // and expands the form. If the box is already checked, the pane is already open.
            checkBoxShowDetails.Checked = true;
        }
    }

    private void FormException_KeyPress(object sender, KeyPressEventArgs e)
    {

    }

    private void FormException_Resize(object sender, EventArgs e)
    {

    }

    private void FormException_ResizeEnd(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Copies whatever the details box currently holds, including the Ctrl+S variant. Any failure
    /// is ignored.
    /// </summary>
    private void buttonSend_Click(object sender, EventArgs e)
    {
        try
        {
            SetClipboardData(textBoxDetails.Text);
        }
        catch { }
    }

    /// <summary>
    /// Errors are swallowed both inside the thread and around starting it, so a busy or unavailable
    /// clipboard leaves the dialog unaffected.
    /// </summary>
    public void SetClipboardData(string text)
    {
        try
        {
            // The clipboard needs a single-threaded apartment, so the copy runs on a new STA
            // thread and Join blocks until it finishes.
            Thread newThrd = new Thread(new ThreadStart(() => { try { Clipboard.SetText(text); } catch { } }));
            newThrd.SetApartmentState(ApartmentState.STA);
            newThrd.Start();
            newThrd.Join();
            newThrd = null;
        }
        catch { }
    }

    /// <summary>
    /// Releases the designer's component container before the base form is disposed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Most sizes, texts, docking and positions come from the form's resource file through
    /// ApplyResources, so layout changes belong there. SuspendLayout and ResumeLayout batch the
    /// layout work, and TopMost keeps the dialog above other windows.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(C_Exception));
        this.panelTop = new Panel();
        this.labelMessage = new Label();
        this.panelMessage = new Panel();
        this.textBoxMessage = new Label();
        this.checkBoxShowDetails = new CheckBox();
        this.panelButtons = new Panel();
        this.buttonOk = new Button();
        this.panelDetails = new Panel();
        this.panelDetailsMessage = new Panel();
        this.panelMessageDetails = new Panel();
        this.textBoxDetails = new TextBox();
        this.panelDetailsTop = new Panel();
        this.buttonSend = new Button();
        this.labelDetails = new Label();
        this.panelBase = new Panel();
        this.panelTop.SuspendLayout();
        this.panelMessage.SuspendLayout();
        this.panelButtons.SuspendLayout();
        this.panelDetails.SuspendLayout();
        this.panelDetailsMessage.SuspendLayout();
        this.panelMessageDetails.SuspendLayout();
        this.panelDetailsTop.SuspendLayout();
        this.panelBase.SuspendLayout();
        this.SuspendLayout();
        // 
        // panelTop
        // 
        this.panelTop.Controls.Add(this.labelMessage);
        resources.ApplyResources(this.panelTop, "panelTop");
        this.panelTop.Name = "panelTop";
        // 
        // labelMessage
        // 
        resources.ApplyResources(this.labelMessage, "labelMessage");
        this.labelMessage.Name = "labelMessage";
        // 
        // panelMessage
        // 
        this.panelMessage.Controls.Add(this.textBoxMessage);
        resources.ApplyResources(this.panelMessage, "panelMessage");
        this.panelMessage.Name = "panelMessage";
        // 
        // textBoxMessage
        // 
        resources.ApplyResources(this.textBoxMessage, "textBoxMessage");
        this.textBoxMessage.Name = "textBoxMessage";
        // 
        // checkBoxShowDetails
        // 
        resources.ApplyResources(this.checkBoxShowDetails, "checkBoxShowDetails");
        this.checkBoxShowDetails.Name = "checkBoxShowDetails";
        this.checkBoxShowDetails.UseVisualStyleBackColor = true;
        this.checkBoxShowDetails.CheckedChanged += new EventHandler(this.checkBoxShowDetails_CheckedChanged);
        // 
        // panelButtons
        // 
        this.panelButtons.Controls.Add(this.buttonOk);
        resources.ApplyResources(this.panelButtons, "panelButtons");
        this.panelButtons.Name = "panelButtons";
        // 
        // buttonOk
        // 
        this.buttonOk.DialogResult = DialogResult.OK;
        resources.ApplyResources(this.buttonOk, "buttonOk");
        this.buttonOk.Name = "buttonOk";
        this.buttonOk.UseVisualStyleBackColor = true;
        this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
        // 
        // panelDetails
        // 
        this.panelDetails.Controls.Add(this.panelDetailsMessage);
        this.panelDetails.Controls.Add(this.panelDetailsTop);
        resources.ApplyResources(this.panelDetails, "panelDetails");
        this.panelDetails.Name = "panelDetails";
        // 
        // panelDetailsMessage
        // 
        this.panelDetailsMessage.Controls.Add(this.panelMessageDetails);
        resources.ApplyResources(this.panelDetailsMessage, "panelDetailsMessage");
        this.panelDetailsMessage.Name = "panelDetailsMessage";
        // 
        // panelMessageDetails
        // 
        this.panelMessageDetails.BackColor = Color.FromArgb(244, 244, 244);
        this.panelMessageDetails.Controls.Add(this.textBoxDetails);
        resources.ApplyResources(this.panelMessageDetails, "panelMessageDetails");
        this.panelMessageDetails.Name = "panelMessageDetails";
        // 
        // textBoxDetails
        // 
        this.textBoxDetails.BackColor = Color.FromArgb(244, 244, 244);
        this.textBoxDetails.BorderStyle = BorderStyle.None;
        resources.ApplyResources(this.textBoxDetails, "textBoxDetails");
        this.textBoxDetails.ForeColor = Color.Red;
        this.textBoxDetails.Name = "textBoxDetails";
        this.textBoxDetails.ReadOnly = true;
        // 
        // panelDetailsTop
        // 
        this.panelDetailsTop.Controls.Add(this.buttonSend);
        this.panelDetailsTop.Controls.Add(this.labelDetails);
        resources.ApplyResources(this.panelDetailsTop, "panelDetailsTop");
        this.panelDetailsTop.Name = "panelDetailsTop";
        // 
        // buttonSend
        // 
        resources.ApplyResources(this.buttonSend, "buttonSend");
        this.buttonSend.Name = "buttonSend";
        this.buttonSend.UseVisualStyleBackColor = true;
        this.buttonSend.Click += new EventHandler(this.buttonSend_Click);
        // 
        // labelDetails
        // 
        resources.ApplyResources(this.labelDetails, "labelDetails");
        this.labelDetails.Name = "labelDetails";
        // 
        // panelBase
        // 
        this.panelBase.Controls.Add(this.checkBoxShowDetails);
        this.panelBase.Controls.Add(this.panelButtons);
        this.panelBase.Controls.Add(this.panelMessage);
        this.panelBase.Controls.Add(this.panelTop);
        resources.ApplyResources(this.panelBase, "panelBase");
        this.panelBase.Name = "panelBase";
        // 
        // C_Exception
        // 
        this.AcceptButton = this.buttonOk;
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.panelDetails);
        this.Controls.Add(this.panelBase);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "C_Exception";
        this.TopMost = true;
        this.Load += new EventHandler(this.FormException_Load);
        this.ResizeEnd += new EventHandler(this.FormException_ResizeEnd);
        this.KeyDown += new KeyEventHandler(this.FormException_KeyDown);
        this.KeyPress += new KeyPressEventHandler(this.FormException_KeyPress);
        this.Resize += new EventHandler(this.FormException_Resize);
        this.panelTop.ResumeLayout(false);
        this.panelTop.PerformLayout();
        this.panelMessage.ResumeLayout(false);
        this.panelButtons.ResumeLayout(false);
        this.panelDetails.ResumeLayout(false);
        this.panelDetailsMessage.ResumeLayout(false);
        this.panelMessageDetails.ResumeLayout(false);
        this.panelMessageDetails.PerformLayout();
        this.panelDetailsTop.ResumeLayout(false);
        this.panelDetailsTop.PerformLayout();
        this.panelBase.ResumeLayout(false);
        this.panelBase.PerformLayout();
        this.ResumeLayout(false);
    }
}
