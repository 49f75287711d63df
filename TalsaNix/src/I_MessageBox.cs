/*
 * Shows a modal message dialog that stands in for the standard message box. Each static Show
 * overload builds a new form, sets and fits the message text, picks a system icon, and labels up
 * to three buttons with resource strings and DialogResult values. It then shows the form modally
 * and returns the result of the button that closed it. When the form appears, the visible buttons
 * are right-aligned and focus moves to the button stored in pomDefaultButton. Pressing Ctrl+C or
 * Ctrl+Insert copies the message text to the clipboard.
 */
using TalsaNix.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TalsaNix
{
  public class I_MessageBox : Form
  {
    /// <summary>
    /// Set only by the two overloads that take a MessageBoxDefaultButton. Elsewhere it keeps the
    /// enum's zero value, Button1, so setDefaultButton focuses button1.
    /// </summary>
    private MessageBoxDefaultButton pomDefaultButton;
    private IContainer components;
    private Panel pnlShowMessage;
    private ImageList imageList1;
    private PictureBox pictureBox1;
    private Button button3;
    private Button button2;
    private Button button1;
    private Label labelMessage;
    private Panel panelMessage;

    public I_MessageBox()
    {
      this.InitializeComponent();
      // The Shown handler added here runs after frmShowMessage_Shown, because InitializeComponent
      // subscribes that one first.
      this.StartPosition = FormStartPosition.CenterParent;
      this.Shown += new EventHandler(this.I_MessageBox_Shown);
    }

    /// <summary>
    /// Picks screen or parent centring depending on whether the dialog has an owner, and discards
    /// any exception this raises.
    /// </summary>
    private void I_MessageBox_Shown(object sender, EventArgs e)
    {
      try
      {
        if (this.Owner == null)
          this.StartPosition = FormStartPosition.CenterScreen;
        else
          this.StartPosition = FormStartPosition.CenterParent;
      }
      catch
      {
      }
    }

    /// <summary>
    /// Empty override that does not call the base method, so the form raises no Paint event of its
    /// own. Child controls still draw themselves.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
    }

    /// <summary>
    /// Called before the buttons are set up, and before ShowDialog, so the form's size is settled
    /// before it appears.
    /// </summary>
    private void setMessage(string messageText)
    {
      this.labelMessage.Text = messageText;
      // The label and its panel grow to the wrapped text, so a long message is shown whole.
      this.panelMessage.Height = this.labelMessage.Height = Math.Max(this.labelMessage.Height, TextRenderer.MeasureText(messageText, this.labelMessage.Font, new Size(this.labelMessage.Width, 0), TextFormatFlags.WordBreak).Height);
      // Example: if panelMessage starts at Y 20 and is 45 high, and the button panel is 40 high,
      // the form becomes 20 + 45 + 40 + 50 = 155 pixels tall.
      this.Height = this.panelMessage.Location.Y + this.panelMessage.Height + this.pnlShowMessage.Height + 50;
    }

    /// <summary>
    /// A value not handled here leaves the buttons as the designer set them. YesNo and
    /// AbortRetryIgnore set no CancelButton, so Escape gives no result for them. Only OK and
    /// OKCancel set an AcceptButton.
    /// </summary>
    private void addButton(MessageBoxButtons button)
    {
      switch (button)
      {
        case MessageBoxButtons.OK:
          this.button1.Text = Resources.buttonMsgOK;
          this.button1.DialogResult = DialogResult.OK;
          this.AcceptButton = (IButtonControl) this.button1;
          break;
        case MessageBoxButtons.OKCancel:
          this.button1.Text = Resources.buttonMsgOK;
          this.button1.DialogResult = DialogResult.OK;
          this.AcceptButton = (IButtonControl) this.button1;
          this.button2.Text = Resources.buttonMsgCancel;
          this.button2.DialogResult = DialogResult.Cancel;
          this.button2.Visible = true;
          this.CancelButton = (IButtonControl) this.button2;
          break;
        case MessageBoxButtons.YesNo:
          this.button1.Text = Resources.buttonMsgYes;
          this.button1.DialogResult = DialogResult.Yes;
          this.button2.Text = Resources.buttonMsgNo;
          this.button2.DialogResult = DialogResult.No;
          this.button2.Visible = true;
          break;
        case MessageBoxButtons.YesNoCancel:
          this.button1.Text = Resources.buttonMsgYes;
          this.button1.DialogResult = DialogResult.Yes;
          this.button2.Text = Resources.buttonMsgNo;
          this.button2.DialogResult = DialogResult.No;
          this.button2.Visible = true;
          this.button3.Text = Resources.buttonMsgCancel;
          this.button3.DialogResult = DialogResult.Cancel;
          this.button3.Visible = true;
          this.CancelButton = (IButtonControl) this.button3;
          break;
        case MessageBoxButtons.RetryCancel:
          this.button1.Text = Resources.buttonMsgRetry;
          this.button1.DialogResult = DialogResult.Retry;
          this.button2.Text = Resources.buttonMsgCancel;
          this.button2.DialogResult = DialogResult.Cancel;
          this.button2.Visible = true;
          this.CancelButton = (IButtonControl) this.button2;
          break;
        case MessageBoxButtons.AbortRetryIgnore:
          this.button1.Text = Resources.buttonMsgAbort;
          this.button1.DialogResult = DialogResult.Abort;
          this.button2.Text = Resources.buttonMsgRetry;
          this.button2.DialogResult = DialogResult.Retry;
          this.button2.Visible = true;
          this.button3.Text = Resources.buttonMsgIgnore;
          this.button3.DialogResult = DialogResult.Ignore;
          this.button3.Visible = true;
          break;
      }
    }

    /// <summary>
    /// Focuses the requested button only if it is visible; otherwise focus stays where the form put
    /// it. Example: Button3 with OKCancel does nothing, because button3 was never made visible.
    /// </summary>
    private void setDefaultButton(MessageBoxDefaultButton defaultButton)
    {
      if (defaultButton == MessageBoxDefaultButton.Button3)
      {
        if (!this.button3.Visible)
          return;
        this.button3.Focus();
      }
      else if (defaultButton == MessageBoxDefaultButton.Button2)
      {
        if (!this.button2.Visible)
          return;
        this.button2.Focus();
      }
      else
      {
        if (defaultButton != MessageBoxDefaultButton.Button1)
          return;
        this.button1.Focus();
      }
    }

    /// <summary>
    /// Error, Warning and Information share values with Hand, Exclamation and Asterisk, so they
    /// match these cases too. None and any other value clear the image.
    /// </summary>
    private void addIconImage(MessageBoxIcon icon)
    {
      switch (icon)
      {
        case MessageBoxIcon.Hand:
          this.pictureBox1.Image = (Image) SystemIcons.Error.ToBitmap();
          break;
        case MessageBoxIcon.Exclamation:
          this.pictureBox1.Image = (Image) SystemIcons.Warning.ToBitmap();
          break;
        case MessageBoxIcon.Asterisk:
          this.pictureBox1.Image = (Image) SystemIcons.Information.ToBitmap();
          break;
        case MessageBoxIcon.Question:
          this.pictureBox1.Image = (Image) SystemIcons.Question.ToBitmap();
          break;
        default:
          this.pictureBox1.Image = (Image) null;
          break;
      }
    }

    /// <summary>
    /// Works while a button has focus because KeyPreview is set in InitializeComponent. Modifiers
    /// are compared exactly, so Ctrl+Shift+C does not copy.
    /// </summary>
    private void I_MessageBox_KeyDown(object sender, KeyEventArgs e)
    {
      if ((e.KeyCode != Keys.C || e.Modifiers != Keys.Control) && (e.KeyCode != Keys.Insert || e.Modifiers != Keys.Control))
        return;
      Clipboard.SetText(this.labelMessage.Text);
    }

    /// <summary>
    /// Buttons are placed before focus is set, and this runs on Shown, after addButton has decided
    /// which buttons are visible.
    /// </summary>
    private void frmShowMessage_Shown(object sender, EventArgs e)
    {
      this.setButtonsPositions();
      this.setDefaultButton(this.pomDefaultButton);
    }

    /// <summary>
    /// Lays the visible buttons out from the right edge of the panel, with 8-pixel gaps. Example:
    /// with a panel 400 wide and three buttons 80 wide, button3 goes at 320, button2 at 232 and
    /// button1 at 144. button1 is placed whether or not it is visible.
    /// </summary>
    private void setButtonsPositions()
    {
      int num = this.pnlShowMessage.Width;
      if (this.button3.Visible)
      {
        this.button3.Left = num - this.button3.Width;
        num = this.button3.Left - 8;
      }
      if (this.button2.Visible)
      {
        this.button2.Left = num - this.button2.Width;
        num = this.button2.Left - 8;
      }
      this.button1.Left = num - this.button1.Width;
    }

    /// <summary>
    /// Overloads without an owner call ShowDialog(); those with an owner pass it on. Overloads
    /// without a caption keep the title set in the resources.
    /// </summary>
    internal static DialogResult Show(string text)
    {
      I_MessageBox messageBox = new I_MessageBox();
      messageBox.setMessage(text);
      messageBox.addIconImage(MessageBoxIcon.Asterisk);
      messageBox.addButton(MessageBoxButtons.OK);
      return messageBox.ShowDialog();
    }

    internal static DialogResult Show(IWin32Window owner, string text)
    {
            I_MessageBox ic = new I_MessageBox();
            ic.setMessage(text);
            ic.addIconImage(MessageBoxIcon.Asterisk);
            ic.addButton(MessageBoxButtons.OK);
            return ic.ShowDialog(owner);
    }

    internal static DialogResult Show(string text, string caption)
    {
      I_MessageBox messageBox = new I_MessageBox();
      messageBox.Text = caption;
      messageBox.setMessage(text);
      messageBox.addIconImage(MessageBoxIcon.Asterisk);
      messageBox.addButton(MessageBoxButtons.OK);
      return messageBox.ShowDialog();
    }

    internal static DialogResult Show(IWin32Window owner, string text, string caption)
    {
      I_MessageBox messageBox = new I_MessageBox();
      messageBox.Text = caption;
      messageBox.setMessage(text);
      messageBox.addIconImage(MessageBoxIcon.Asterisk);
      messageBox.addButton(MessageBoxButtons.OK);
      return messageBox.ShowDialog(owner);
    }

    /// <summary>
    /// From here on the message is set before the caption. Both only change text, so the order
    /// makes no difference to the layout.
    /// </summary>
    internal static DialogResult Show(string text, string caption, MessageBoxButtons button)
    {
      I_MessageBox messageBox = new I_MessageBox();
      messageBox.setMessage(text);
      messageBox.Text = caption;
      messageBox.addIconImage(MessageBoxIcon.Asterisk);
      messageBox.addButton(button);
      return messageBox.ShowDialog();
    }

    internal static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons button)
    {
      I_MessageBox messageBox = new I_MessageBox();
      messageBox.setMessage(text);
      messageBox.Text = caption;
      messageBox.addIconImage(MessageBoxIcon.Asterisk);
      messageBox.addButton(button);
      return messageBox.ShowDialog(owner);
    }

    /// <summary>
    /// The icon is taken from the caller here instead of being fixed to Asterisk.
    /// </summary>
    internal static DialogResult Show(string text, string caption, MessageBoxButtons button, MessageBoxIcon icon)
    {
      I_MessageBox messageBox = new I_MessageBox();
      messageBox.setMessage(text);
      messageBox.Text = caption;
      messageBox.addIconImage(icon);
      messageBox.addButton(button);
      return messageBox.ShowDialog();
    }

    internal static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons button, MessageBoxIcon icon)
    {
      I_MessageBox messageBox = new I_MessageBox();
      messageBox.setMessage(text);
      messageBox.Text = caption;
      messageBox.addIconImage(icon);
      messageBox.addButton(button);
      return messageBox.ShowDialog(owner);
    }

    /// <summary>
    /// Only this overload and the next one store a default button. It is read later, in
    /// frmShowMessage_Shown.
    /// </summary>
    internal static DialogResult Show(string text, string caption, MessageBoxButtons button, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
    {
      I_MessageBox messageBox = new I_MessageBox();
      messageBox.setMessage(text);
      messageBox.Text = caption;
      messageBox.addIconImage(icon);
      messageBox.addButton(button);
      messageBox.pomDefaultButton = defaultButton;
      return messageBox.ShowDialog();
    }

    internal static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons button, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
    {
      I_MessageBox messageBox = new I_MessageBox();
      messageBox.setMessage(text);
      messageBox.Text = caption;
      messageBox.addIconImage(icon);
      messageBox.addButton(button);
      messageBox.pomDefaultButton = defaultButton;
      return messageBox.ShowDialog(owner);
    }

        /// <summary>
        /// Releases the components container, which owns imageList1.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and loads their sizes, positions and texts from the form's
        /// resources. It also turns on KeyPreview and subscribes the Shown and KeyDown handlers.
        /// Suspending layout while the controls are added avoids repeated relayouts until
        /// ResumeLayout and PerformLayout run at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(I_MessageBox));
            this.pnlShowMessage = new System.Windows.Forms.Panel();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelMessage = new System.Windows.Forms.Label();
            this.panelMessage = new System.Windows.Forms.Panel();
            this.pnlShowMessage.SuspendLayout();
            this.panelMessage.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources((object)this.pnlShowMessage, "pnlShowMessage");
            this.pnlShowMessage.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlShowMessage.Controls.Add((System.Windows.Forms.Control)this.button3);
            this.pnlShowMessage.Controls.Add((System.Windows.Forms.Control)this.button2);
            this.pnlShowMessage.Controls.Add((System.Windows.Forms.Control)this.button1);
            this.pnlShowMessage.Name = "pnlShowMessage";
            resources.ApplyResources((object)this.button3, "button3");
            this.button3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.button3.ForeColor = System.Drawing.Color.Black;
            this.button3.Name = "button3";
            this.button3.UseVisualStyleBackColor = false;
            resources.ApplyResources((object)this.button2, "button2");
            this.button2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.button2.ForeColor = System.Drawing.Color.Black;
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = false;
            resources.ApplyResources((object)this.button1, "button1");
            this.button1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.button1.ForeColor = System.Drawing.Color.Black;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = false;
            this.imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Error");
            this.imageList1.Images.SetKeyName(1, "Information");
            this.imageList1.Images.SetKeyName(2, "Question");
            this.imageList1.Images.SetKeyName(3, "Warning");
            resources.ApplyResources((object)this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            resources.ApplyResources((object)this.labelMessage, "labelMessage");
            this.labelMessage.Name = "labelMessage";
            resources.ApplyResources((object)this.panelMessage, "panelMessage");
            this.panelMessage.Controls.Add((System.Windows.Forms.Control)this.labelMessage);
            this.panelMessage.Name = "panelMessage";
            resources.ApplyResources((object)this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add((System.Windows.Forms.Control)this.panelMessage);
            this.Controls.Add((System.Windows.Forms.Control)this.pictureBox1);
            this.Controls.Add((System.Windows.Forms.Control)this.pnlShowMessage);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "I_MessageBox";
            this.Opacity = 0.97;
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.frmShowMessage_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.I_MessageBox_KeyDown);
            this.pnlShowMessage.ResumeLayout(false);
            this.pnlShowMessage.PerformLayout();
            this.panelMessage.ResumeLayout(false);
            this.panelMessage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
