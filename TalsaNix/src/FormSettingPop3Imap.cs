/*
 * Lets the user edit the incoming-mail settings of the account row that is current in the main
 * form's account binding source. The constructor fills empty check-box fields, binds the controls
 * to that source, decrypts the password into an unbound box and selects the server type.
 * Authentication uses one binding with Format and Parse handlers, plus a shared CheckedChanged
 * handler that writes the row directly. Save encrypts the password, derives the account name,
 * defaults the folder and ends the edit. Cancel and closing call CancelEdit and then stop the
 * bindings from updating the controls. Autodetect looks up settings for the login address, fills
 * the controls and can test each server through TestConnection, which commits the row and builds a
 * temporary account from it.
 */
#region Using Directives

using System;
using System.Data;
using EasyEmailClassLibrary;
using EasyEmailClient;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SoldeDex;

#endregion
namespace TalsaNix {
	/// <summary>
	/// Settings dialog for the incoming account of the row that is current in the main form's
	/// account binding source; its controls are bound straight to that row, so edits land in the
	/// row while the dialog is open.
	/// </summary>
	public class FormSettingPop3Imap : I_Form {
		/// <summary>
		/// The row taken from the binding source when the dialog is built. SaveData, TestConnection
		/// and the authentication handler read and write it directly, next to the bindings that
		/// edit the same row.
		/// </summary>
		DataRowView _rowAccount = null;
		private System.Windows.Forms.ComboBox comboBoxServerType;
        private System.Windows.Forms.Label labelServetType;
		private System.Windows.Forms.Label labelServetType2;
		private System.Windows.Forms.CheckBox checkBoxSSL;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Label labelPort;
		private System.Windows.Forms.Label labelServer;
		private System.Windows.Forms.TextBox textBoxServer;
		private System.Windows.Forms.Label labelUserName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBoxLoginName;
		private System.Windows.Forms.TextBox textBoxPassword;
		private System.Windows.Forms.TextBox textBoxIMAPDirectory;
		private System.Windows.Forms.Label labelIMAPDirectory;
		private System.Windows.Forms.Button buttonTestConnection;
		private System.Windows.Forms.RadioButton radioButtonAuthenticationText;
		private System.Windows.Forms.RadioButton radioButtonAuthenticationPassword;
		private System.Windows.Forms.RadioButton radioButtonAuthenticationApop;
		private System.Windows.Forms.TextBox textBoxDescription;
		private System.Windows.Forms.Label labelDescription;
		private System.Windows.Forms.TextBox textBoxAccountName;
		private System.Windows.Forms.CheckBox checkBoxDeleteMessages;
		private System.Windows.Forms.Panel panelIncoming;
        private System.Windows.Forms.Label labelWait;
		private System.Windows.Forms.Button buttonAutoDetect;
		private System.Windows.Forms.LinkLabel linkLabelAutoDetect;
		private System.Windows.Forms.ComboBox comboBoxPort;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// All setup runs inside one try. If any step throws, the exception dialog is shown and the
		/// later steps are skipped, but the form object is still created.
		/// </summary>
		public FormSettingPop3Imap() {
            try {
				InitializeComponent();
                I_FormUtils.SetColorLineOnControl(this, panelIncoming);

				// Every later step indexes this row, so the dialog needs a current account row
				// before it is opened.
				_rowAccount = Program.FormMain.bindingSourceAccount.Current as DataRowView;

				// The SSL and delete check boxes bind to Checked, which cannot take DBNull, so
				// empty fields are set to false before the bindings are added.
				if (_rowAccount["Pop_UseSsl"] == DBNull.Value) {
					_rowAccount["Pop_UseSsl"] = false;
				}
				if (_rowAccount["Pop_DeleteMessage"] == DBNull.Value) {
					_rowAccount["Pop_DeleteMessage"] = false;
				}

                // The type is written back on each change of Text, so a newly chosen type reaches
                // the row at once. The Format handler shows POP3 for a row without a type.
                Binding b = new Binding("Text", Program.FormMain.bindingSourceAccount, "Pop_ServerType", false, DataSourceUpdateMode.OnPropertyChanged);
                b.Format += bindingServerType_Format;
                comboBoxServerType.DataBindings.Add(b);

				textBoxServer.DataBindings.Add("Text", Program.FormMain.bindingSourceAccount, "Pop_Server", false, DataSourceUpdateMode.OnPropertyChanged);
                // The port is bound through Text, so a typed port and a port picked from the list
                // are both written back as the text changes.
                comboBoxPort.DataBindings.Add("Text", Program.FormMain.bindingSourceAccount, "Pop_Port", false, DataSourceUpdateMode.OnPropertyChanged);
				checkBoxSSL.DataBindings.Add("Checked", Program.FormMain.bindingSourceAccount, "Pop_UseSsl", false, DataSourceUpdateMode.OnPropertyChanged);
				checkBoxDeleteMessages.DataBindings.Add("Checked", Program.FormMain.bindingSourceAccount, "Pop_DeleteMessage", false, DataSourceUpdateMode.OnPropertyChanged);
				textBoxLoginName.DataBindings.Add("Text", Program.FormMain.bindingSourceAccount, "Pop_LoginName", false, DataSourceUpdateMode.OnPropertyChanged);
				// Never pushes back to the row because the account name is derived; SaveData
				// writes it from the server and login name instead.
				textBoxAccountName.DataBindings.Add("Text", Program.FormMain.bindingSourceAccount, "Pop_AccountName", false, DataSourceUpdateMode.Never);
				textBoxDescription.DataBindings.Add("Text", Program.FormMain.bindingSourceAccount, "Pop_Description", false, DataSourceUpdateMode.OnPropertyChanged);
				// One binding on the text radio button carries all three methods: Format sets the
				// other two buttons as a side effect and Parse turns the checked button back into
				// the stored code.
				Binding b1 = new Binding("Checked", Program.FormMain.bindingSourceAccount, "Pop_AuthenticationMethod");
				b1.Format += bindingAuthenticationMethod_Format;
				b1.Parse += bindingAuthenticationMethod_Parse;
				radioButtonAuthenticationText.DataBindings.Add(b1);

				// The password is stored encrypted, so it is decrypted here and kept out of data
				// binding; SaveData encrypts it again.
				textBoxPassword.Text = C_AesEncryption.Decrypt(Global_FunLib.GetFieldValueString(_rowAccount, "Pop_Password"));

				// Selects the entry for the stored type and shows the IMAP folder controls only
				// for IMAP; this runs after the bindings, so it must follow the row's type.
				IsIMAP = string.Equals(Global_FunLib.GetFieldValueString(_rowAccount, "Pop_ServerType"), "IMAP", StringComparison.OrdinalIgnoreCase); // Default is POP3

			}
			catch (Exception ex) {
				// Shows the exception in the program's error dialog instead of letting it escape
				// the constructor.
				C_Exception.ShowException(ex);
			}
		}

		/// <summary>
		/// Converts the stored type into the text the combo box shows. Any other value passes
		/// through unchanged.
		/// </summary>
		void bindingServerType_Format(object sender, ConvertEventArgs e) {
			// A row with no server type shows as POP3.
			if (e.Value == null | e.Value == DBNull.Value) {
				e.Value = "POP3";
			}
		}

		/// <summary>
		/// With the text button checked the stored value becomes null, which Format later shows as
		/// the text method.
		/// </summary>
		void bindingAuthenticationMethod_Parse(object sender, System.Windows.Forms.ConvertEventArgs e) {

			if (radioButtonAuthenticationText.Checked) {
				e.Value = null;
			}
			if (radioButtonAuthenticationApop.Checked) {
				e.Value = "APOP";
			}
			if (radioButtonAuthenticationPassword.Checked) {
				e.Value = "USERPASS";
			}
		}

		/// <summary>
		/// Runs when the binding pushes the stored method to the text button. It sets all three
		/// buttons and returns the Checked value for the text button. Example: a stored "apop"
		/// becomes "APOP", which checks only the APOP button and returns false.
		/// </summary>
		void bindingAuthenticationMethod_Format(object sender, ConvertEventArgs e) {
			// A missing method counts as the text method, so the text button ends up checked.
			if (e.Value == null | e.Value == DBNull.Value) {
				e.Value = true;
				return;
			}
			string value = e.Value.ToString().ToUpper();

			// A stored "True", for example from a Boolean value, is read as the text method too,
			// matching in any case.
			radioButtonAuthenticationText.Checked = value == "TEXT" | value == Boolean.TrueString.ToUpper();
			radioButtonAuthenticationApop.Checked = value == "APOP";
			radioButtonAuthenticationPassword.Checked = value == "USERPASS";
			// The binding assigns this result to the text button's Checked, so it repeats the test
			// above. If it differed, the binding would undo what the line above set. Example:
			// "USERPASS" gives false.
			e.Value = value == "TEXT" |
				value == Boolean.TrueString.ToUpper();
		}

		/// <summary>
		/// Holds only the last value set through IsIMAP. A later change in the combo box updates
		/// neither this field nor the IMAP folder controls.
		/// </summary>
		bool _IsIMAP = false;
		/// <summary>
		/// The setter maps IMAP to item 1 and anything else to item 0, so it depends on the order
		/// of the two items loaded from resources. Changing SelectedIndex raises
		/// SelectedIndexChanged, which writes the type back to the row.
		/// </summary>
		public bool IsIMAP {
			get { return _IsIMAP; }
			set { 
				_IsIMAP = value;
				if (value) {
					comboBoxServerType.SelectedIndex = 1;
				} else {
					comboBoxServerType.SelectedIndex = 0;
				}
				textBoxIMAPDirectory.Visible = value;
				labelIMAPDirectory.Visible = value;
			}
		}

		/// <summary>
		/// Runs for user picks, for the IsIMAP setter and for Text assignments made by autodetect.
		/// WriteValue pushes the current text into Pop_ServerType.
		/// </summary>
		private void comboBoxServerType_SelectedIndexChanged(object sender, System.EventArgs e) {
			// Mono raises no TextChanged for a drop-down list, so the chosen type is written here.
			foreach (Binding binding in comboBoxServerType.DataBindings)
				binding.WriteValue();
		}

		/// <summary>
		/// SaveData must finish before the form closes, because closing triggers FormClosed, whose
		/// CancelEdit would otherwise discard the pending edits.
		/// </summary>
		private void buttonSave_Click(object sender, System.EventArgs e) {
			SaveData();
			I_FormUtils.CloseForm(this);
		}

		/// <summary>
		/// The steps run in a fixed order: the password and account name are stored first, then the
		/// folder default, and EndEdit comes last so that all these writes are committed together.
		/// </summary>
		private void SaveData() {

			// The password is encrypted again on every save, whether or not it changed.
			_rowAccount["Pop_Password"] = C_AesEncryption.Encrypt(textBoxPassword.Text);
			// The name is built from the row fields, not from the text boxes. The
			// OnPropertyChanged bindings have already copied the boxes into those fields.
			_rowAccount["Pop_AccountName"] = GetFriendlyAccountName(
				Global_FunLib.GetFieldValueString(_rowAccount, "Pop_Server"),
				Global_FunLib.GetFieldValueString(_rowAccount, "Pop_LoginName"));

			// A new account gets INBOX as both its folder name and its friendly folder name.
			if (_rowAccount["Pop_Folder"] == DBNull.Value) {
				// Only an empty Pop_Folder is tested. Pop_FolderFriendly is set just in that case
				// and is otherwise left as it is.
				_rowAccount["Pop_Folder"] = "INBOX";
				_rowAccount["Pop_FolderFriendly"] = "INBOX";
			}

			// Commits the pending row edits; FormClosed calls CancelEdit later, which then has
			// nothing left to undo.
			Program.FormMain.bindingSourceAccount.EndEdit();
		}

		public string GetFriendlyAccountName(string server, string loginName) { 
			string s1 = server;
			try {
				if (server != null) {
					int i1 = s1.LastIndexOf('.');
					if (i1 >= 0) {
						// Searching from i1 - 1 finds the dot before the last one; when the host
						// starts with a dot, i1 is 0 and the search throws, so the empty catch
						// leaves s1 as the full host.
						int i2 = s1.LastIndexOf('.', i1 - 1);
						if (i2 >= 0) {
							// For "mail.example.com", i1 is 12 and i2 is 4, so this takes 7
							// characters from index 5, which gives "example".
							s1 = s1.Substring(i2 + 1, i1 - i2 - 1);
						}
						else {
							// A host with one dot, such as "example.com", has no earlier dot, so
							// the part before the dot, "example", is kept. A host with no dot is
							// kept whole.
							s1 = s1.Substring(0, i1);
						}
					}
				}
			} catch {
			}


			string s2 = loginName;
			try {
				if (s2 != null) {
					// A login without "@" is used whole.
					int i = s2.IndexOf("@");
					if (i >= 0) {
						s2 = s2.Substring(0,i);
					}
				}
			} catch { 
			}

			return s1 + " (" + s2 + ")";
		}

		/// <summary>
		/// CancelEdit reverts the uncommitted edits in the current row. Exceptions are ignored so
		/// that the form closes in any case. FormClosed calls CancelEdit again afterwards.
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e) {
			try {
				Program.FormMain.bindingSourceAccount.CancelEdit();
			} catch { 
			}
			I_FormUtils.CloseForm(this);
		}

        /// <summary>
        /// Also runs when the bindings fill the server and login boxes, so the preview is
        /// recomputed from the text on screen, not from the stored name.
        /// </summary>
        private void textBoxServer_TextChanged(object sender, EventArgs e) {
			// Login name TextChanged is wired to this handler too, so the name preview follows
			// both fields.
			textBoxAccountName.Text = GetFriendlyAccountName(textBoxServer.Text, textBoxLoginName.Text);

            // Autodetect needs both a login and a password, because it may test a live connection.
            buttonAutoDetect.Enabled = !string.IsNullOrEmpty(textBoxLoginName.Text) && !string.IsNullOrEmpty(textBoxPassword.Text);
		}

		/// <summary>
		/// Shared by all three radio buttons. It reads the checked button, not the sender, so the
		/// two events raised by one switch (one button unchecked, one checked) both write the same
		/// code. Example: clicking APOP stores "APOP" twice. It also runs when the Format handler
		/// sets the buttons.
		/// </summary>
		private void radioButtonAuthenticationPassword_CheckedChanged(object sender, System.EventArgs e) {
			if (radioButtonAuthenticationText.Checked) {
				_rowAccount["Pop_AuthenticationMethod"] = "TEXT";
			}
			if (radioButtonAuthenticationApop.Checked) {
				_rowAccount["Pop_AuthenticationMethod"] = "APOP";
			}
			if (radioButtonAuthenticationPassword.Checked) {
				_rowAccount["Pop_AuthenticationMethod"] = "USERPASS";
			}
		}

		/// <summary>
		/// Passes true so that the test result is shown to the user. Autodetect calls
		/// TestConnection without messages.
		/// </summary>
		private void buttonTestConnection_Click(object sender, System.EventArgs e) {
			TestConnection(true);
		}

		/// <summary>
		/// Commits the row first so the test account is built from what is on screen; the password
		/// comes from the text box because the row holds it only in encrypted form. Any exception
		/// makes the result Failed.
		/// </summary>
		C_EmailRead.TConnectionStatus TestConnection(bool showMessage=false) {
			// Stays Failed when any step below throws, because the catch does nothing.
			C_EmailRead.TConnectionStatus ret = C_EmailRead.TConnectionStatus.Failed;
			try {
				Cursor = Cursors.WaitCursor;

				// Commits every pending edit to the row so that the test reads the values on
				// screen. After this, Cancel's CancelEdit no longer reverts those edits.
				Program.FormMain.bindingSourceAccount.EndEdit();
				C_Account _account = new C_Account();
				// The folder and account exist only for this test. They are filled from the
				// committed row by LoadFromRow, and the account reached through the folder is the
				// one tested.
				C_Folder _folder = new C_Folder(_account, null, 0, 0, "inbox", "inbox", '/', new string[0]);
				C_FolderTable.LoadFromRow(_folder, _rowAccount.Row);
				_folder.Account.Password = textBoxPassword.Text;

				ret = C_EmailRead.TestConnection(_folder.Account, showMessage);
			} catch { 
			} finally {
				// The finally block restores the cursor whether the test returned or threw.
				Cursor = Cursors.Default;
			}
			return ret;
		}

		private void checkBoxDeleteMessages_CheckedChanged(object sender, EventArgs e) {
		}

		private void labelServetType2_Click(object sender, EventArgs e) {
		}

		private void checkBoxSSL_CheckedChanged(object sender, EventArgs e) {
		}

		/// <summary>
		/// Keeps the settings panel centred horizontally as the form is resized.
		/// </summary>
		private void FormSettingPop3Imap_Resize(object sender, EventArgs e) {
			I_FormUtils.PanelHorizontalCenter(this, this.panelIncoming);
		}

		/// <summary>
		/// The lowercased login text, captured when the login box gets focus. The Leave handler
		/// compares the current text against it.
		/// </summary>
		string _savedLogiName;
		/// <summary>
		/// Runs a lookup, of the first found server only, when the login was changed since the box
		/// got focus; the comparison ignores case.
		/// </summary>
		private void textBoxLoginName_Leave(object sender, EventArgs e) {
			if (!string.IsNullOrEmpty(textBoxLoginName.Text) && textBoxLoginName.Text.ToLower() != _savedLogiName) {
				GetEmailAutoconfig(false);
			}
		}

        /// <summary>
        /// Fills the form from the settings found for the login address. With findLive false only
        /// the first incoming server is applied; with true each is applied and tested in turn,
        /// stopping at the first that answers.
        /// </summary>
        void GetEmailAutoconfig(bool findLive = false) { 
            // The finally block below restores the cursor and hides the wait label on every path.
            Cursor = Cursors.WaitCursor;
            try {
                labelWait.Visible = true;

                C_EmailAutoconfig ea = new C_EmailAutoconfig();
                // Failures come back in the result's Exception rather than being thrown. When
                // Exception is set or no incoming server is found, the controls are left
                // untouched.
                C_EmailAutoconfig.C_EmailSettings emailSettings = ea.GetSettings(textBoxLoginName.Text);
                if (emailSettings.Exception == null && emailSettings.IncomingServers.Count > 0) {
                    // Example: with three servers found, only index 0 is applied when findLive is
                    // false, and up to all three are tried when it is true.
                    int maxServ = 1;
                    if (findLive) {
                        maxServ = emailSettings.IncomingServers.Count;
                    }
                    for (int i = 0; i < maxServ; i++) {
                        C_EmailAutoconfig.C_EmailServer server = emailSettings.IncomingServers[i];
                        // Setting the controls makes their bindings write each candidate into the
                        // row, so TestConnection's EndEdit commits exactly this server. The type
                        // is upper-cased to match the text of the combo box items.
                        comboBoxServerType.Text = server.ServerType.ToString().ToUpper();
                        textBoxServer.Text = server.HostName;
                        comboBoxPort.Text = server.Port.ToString();
                        // STARTTLS also sets the SSL box, since the form has only one secure
                        // connection option.
                        checkBoxSSL.Checked = false;
                        switch (server.SocketType) {
                            case C_EmailAutoconfig.C_EmailServer.TSocketType.SSL:
                            case C_EmailAutoconfig.C_EmailServer.TSocketType.STARTTLS:
                                checkBoxSSL.Checked = true;
                                break;
                            case C_EmailAutoconfig.C_EmailServer.TSocketType.plain:
                                break;
                        }
                        // Methods without a button of their own, APOP included, fall back to the
                        // text method.
                        radioButtonAuthenticationText.Checked = true;
                        switch (server.Authentication) {
                            case C_EmailAutoconfig.C_EmailServer.TAuthentication.passwordCleartext:
                            case C_EmailAutoconfig.C_EmailServer.TAuthentication.passwordEncrypted:
                                // Both cleartext and encrypted passwords select the password
                                // button. Selecting it unchecks the text button set just above.
                                radioButtonAuthenticationPassword.Checked = true;
                                break;
                            case C_EmailAutoconfig.C_EmailServer.TAuthentication.APOP:
                                break;
                            case C_EmailAutoconfig.C_EmailServer.TAuthentication.GSSAPI:
                                break;
                            case C_EmailAutoconfig.C_EmailServer.TAuthentication.JoinNSEC4:
                                break;
                            case C_EmailAutoconfig.C_EmailServer.TAuthentication.NTLM:
                                break;
                            case C_EmailAutoconfig.C_EmailServer.TAuthentication.OAuth2:
                                break;
                        }

                        if(findLive) {
                            // Each try commits the row through TestConnection and uses the
                            // password currently in the text box.
                            C_EmailRead.TConnectionStatus retStatus = TestConnection();
                            bool retOk = false;
                            switch (retStatus) {
                                // A failed sign-in still means the host and port answer, so this
                                // server is kept and the search stops.
                                case C_EmailRead.TConnectionStatus.AuthFailed:
                                    retOk = true;
                                    break;
                                case C_EmailRead.TConnectionStatus.Succeeded:
                                    retOk = true;
                                    break;
                                case C_EmailRead.TConnectionStatus.Failed:
                                    break;
                                case C_EmailRead.TConnectionStatus.FailedAccountBlocked:
                                    break;
                            }
                            // If no server answers, the form keeps the last server tried.
                            if (retOk) {
                                // This break sits outside the switch, so it leaves the for loop
                                // and keeps the current server's values.
                                break;
                            }
                        }

                    }


                }
            }
            catch (Exception ex) {
                // The cursor is reset before the error dialog so it does not stay busy while the
                // message is shown.
                Cursor = Cursors.Default;
                C_Exception.ShowException(ex);
            } finally {
                // Runs after both success and failure, so the wait label never stays visible.
                labelWait.Visible = false;
                Cursor = Cursors.Default;
            }
		}

        /// <summary>
        /// Runs the live search, which tests each found server until one answers.
        /// </summary>
        private void buttonAutoDetect_Click(object sender, EventArgs e) {
            GetEmailAutoconfig(true);
        }

        /// <summary>
        /// Lowercased here so that the comparison in the Leave handler ignores case.
        /// </summary>
        private void textBoxLoginName_Enter(object sender, EventArgs e) {
            _savedLogiName = textBoxLoginName.Text.ToLower();
        }

        /// <summary>
        /// The link runs the same live search as the button.
        /// </summary>
        private void linkLabelAutoDetect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            GetEmailAutoconfig(true);
        }

        /// <summary>
        /// Uses the same enabling rule as the server and login handler, so that editing any of the
        /// three fields keeps the button state current.
        /// </summary>
        private void textBoxPassword_TextChanged(object sender, EventArgs e) {
            buttonAutoDetect.Enabled = !string.IsNullOrEmpty(textBoxLoginName.Text) && !string.IsNullOrEmpty(textBoxPassword.Text);
        }

        private void FormSettingPop3Imap_FormClosing(object sender, FormClosingEventArgs e) {
        }

        /// <summary>
        /// Runs however the form closes. Exceptions from CancelEdit are ignored so that the
        /// bindings below are still switched off.
        /// </summary>
        private void FormSettingPop3Imap_FormClosed(object sender, FormClosedEventArgs e) {
            try {
				// Undoes edits that were not committed when the dialog closes another way; after
				// Save the edit is already ended.
				Program.FormMain.bindingSourceAccount.CancelEdit();
			} catch { 
			}
			// Mono leaves a closed form's bindings on the main form's account source, where the
			// next new row would be pushed into these controls (a DBNull into Checked throws).
			foreach (Control control in panelIncoming.Controls)
				foreach (Binding binding in control.DataBindings)
					binding.ControlUpdateMode = ControlUpdateMode.Never;
		}

        /// <summary>
        /// Puts the cursor in the login box first. Any exception from Focus is ignored.
        /// </summary>
        private void FormSettingPop3Imap_Load(object sender, EventArgs e) {
            try {
                textBoxLoginName.Focus();
            } catch {
            }
        }

        #region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// The designer container is disposed only on an explicit Dispose, not during
			// finalization.
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSettingPop3Imap));
            this.comboBoxServerType = new System.Windows.Forms.ComboBox();
            this.labelServetType = new System.Windows.Forms.Label();
            this.labelServetType2 = new System.Windows.Forms.Label();
            this.checkBoxSSL = new System.Windows.Forms.CheckBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelPort = new System.Windows.Forms.Label();
            this.labelServer = new System.Windows.Forms.Label();
            this.textBoxServer = new System.Windows.Forms.TextBox();
            this.labelUserName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxLoginName = new System.Windows.Forms.TextBox();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.textBoxIMAPDirectory = new System.Windows.Forms.TextBox();
            this.labelIMAPDirectory = new System.Windows.Forms.Label();
            this.buttonTestConnection = new System.Windows.Forms.Button();
            this.radioButtonAuthenticationText = new System.Windows.Forms.RadioButton();
            this.radioButtonAuthenticationPassword = new System.Windows.Forms.RadioButton();
            this.radioButtonAuthenticationApop = new System.Windows.Forms.RadioButton();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.textBoxAccountName = new System.Windows.Forms.TextBox();
            this.checkBoxDeleteMessages = new System.Windows.Forms.CheckBox();
            this.panelIncoming = new System.Windows.Forms.Panel();
            this.comboBoxPort = new System.Windows.Forms.ComboBox();
            this.linkLabelAutoDetect = new System.Windows.Forms.LinkLabel();
            this.buttonAutoDetect = new System.Windows.Forms.Button();
            this.labelWait = new System.Windows.Forms.Label();
            this.panelIncoming.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxServerType
            // 
            resources.ApplyResources(this.comboBoxServerType, "comboBoxServerType");
            this.comboBoxServerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxServerType.FormattingEnabled = true;
            this.comboBoxServerType.Items.AddRange(new object[] {
            resources.GetString("comboBoxServerType.Items"),
            resources.GetString("comboBoxServerType.Items1")});
            this.comboBoxServerType.Name = "comboBoxServerType";
            this.comboBoxServerType.SelectedIndexChanged += new System.EventHandler(this.comboBoxServerType_SelectedIndexChanged);
            // 
            // labelServetType
            // 
            resources.ApplyResources(this.labelServetType, "labelServetType");
            this.labelServetType.ForeColor = System.Drawing.Color.Black;
            this.labelServetType.Name = "labelServetType";
            // 
            // labelServetType2
            // 
            resources.ApplyResources(this.labelServetType2, "labelServetType2");
            this.labelServetType2.ForeColor = System.Drawing.Color.Black;
            this.labelServetType2.Name = "labelServetType2";
            this.labelServetType2.Click += new System.EventHandler(this.labelServetType2_Click);
            // 
            // checkBoxSSL
            // 
            resources.ApplyResources(this.checkBoxSSL, "checkBoxSSL");
            this.checkBoxSSL.ForeColor = System.Drawing.Color.Black;
            this.checkBoxSSL.Name = "checkBoxSSL";
            this.checkBoxSSL.ThreeState = true;
            this.checkBoxSSL.UseVisualStyleBackColor = true;
            this.checkBoxSSL.CheckedChanged += new System.EventHandler(this.checkBoxSSL_CheckedChanged);
            // 
            // buttonSave
            // 
            resources.ApplyResources(this.buttonSave, "buttonSave");
            this.buttonSave.BackColor = System.Drawing.Color.DarkGray;
            this.buttonSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonSave.ForeColor = System.Drawing.Color.Black;
            this.buttonSave.Image = global::TalsaNix.Properties.Resources.OKW20;
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.UseVisualStyleBackColor = false;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackColor = System.Drawing.Color.DarkGray;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ForeColor = System.Drawing.Color.Black;
            this.buttonCancel.Image = global::TalsaNix.Properties.Resources.CancelW20;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelPort
            // 
            resources.ApplyResources(this.labelPort, "labelPort");
            this.labelPort.ForeColor = System.Drawing.Color.Black;
            this.labelPort.Name = "labelPort";
            // 
            // labelServer
            // 
            resources.ApplyResources(this.labelServer, "labelServer");
            this.labelServer.ForeColor = System.Drawing.Color.Black;
            this.labelServer.Name = "labelServer";
            // 
            // textBoxServer
            // 
            resources.ApplyResources(this.textBoxServer, "textBoxServer");
            this.textBoxServer.Name = "textBoxServer";
            this.textBoxServer.TextChanged += new System.EventHandler(this.textBoxServer_TextChanged);
            // 
            // labelUserName
            // 
            resources.ApplyResources(this.labelUserName, "labelUserName");
            this.labelUserName.ForeColor = System.Drawing.Color.Black;
            this.labelUserName.Name = "labelUserName";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // textBoxLoginName
            // 
            resources.ApplyResources(this.textBoxLoginName, "textBoxLoginName");
            this.textBoxLoginName.Name = "textBoxLoginName";
            this.textBoxLoginName.TextChanged += new System.EventHandler(this.textBoxServer_TextChanged);
            this.textBoxLoginName.Enter += new System.EventHandler(this.textBoxLoginName_Enter);
            this.textBoxLoginName.Leave += new System.EventHandler(this.textBoxLoginName_Leave);
            // 
            // textBoxPassword
            // 
            resources.ApplyResources(this.textBoxPassword, "textBoxPassword");
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.UseSystemPasswordChar = true;
            this.textBoxPassword.TextChanged += new System.EventHandler(this.textBoxPassword_TextChanged);
            // 
            // textBoxIMAPDirectory
            // 
            resources.ApplyResources(this.textBoxIMAPDirectory, "textBoxIMAPDirectory");
            this.textBoxIMAPDirectory.Name = "textBoxIMAPDirectory";
            // 
            // labelIMAPDirectory
            // 
            resources.ApplyResources(this.labelIMAPDirectory, "labelIMAPDirectory");
            this.labelIMAPDirectory.ForeColor = System.Drawing.Color.Black;
            this.labelIMAPDirectory.Name = "labelIMAPDirectory";
            // 
            // buttonTestConnection
            // 
            resources.ApplyResources(this.buttonTestConnection, "buttonTestConnection");
            this.buttonTestConnection.BackColor = System.Drawing.Color.DarkGray;
            this.buttonTestConnection.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonTestConnection.ForeColor = System.Drawing.Color.Black;
            this.buttonTestConnection.Image = global::TalsaNix.Properties.Resources.Start20;
            this.buttonTestConnection.Name = "buttonTestConnection";
            this.buttonTestConnection.UseVisualStyleBackColor = false;
            this.buttonTestConnection.Click += new System.EventHandler(this.buttonTestConnection_Click);
            // 
            // radioButtonAuthenticationText
            // 
            resources.ApplyResources(this.radioButtonAuthenticationText, "radioButtonAuthenticationText");
            this.radioButtonAuthenticationText.Checked = true;
            this.radioButtonAuthenticationText.ForeColor = System.Drawing.Color.Black;
            this.radioButtonAuthenticationText.Name = "radioButtonAuthenticationText";
            this.radioButtonAuthenticationText.TabStop = true;
            this.radioButtonAuthenticationText.UseVisualStyleBackColor = true;
            this.radioButtonAuthenticationText.CheckedChanged += new System.EventHandler(this.radioButtonAuthenticationPassword_CheckedChanged);
            // 
            // radioButtonAuthenticationPassword
            // 
            resources.ApplyResources(this.radioButtonAuthenticationPassword, "radioButtonAuthenticationPassword");
            this.radioButtonAuthenticationPassword.ForeColor = System.Drawing.Color.Black;
            this.radioButtonAuthenticationPassword.Name = "radioButtonAuthenticationPassword";
            this.radioButtonAuthenticationPassword.UseVisualStyleBackColor = true;
            this.radioButtonAuthenticationPassword.CheckedChanged += new System.EventHandler(this.radioButtonAuthenticationPassword_CheckedChanged);
            // 
            // radioButtonAuthenticationApop
            // 
            resources.ApplyResources(this.radioButtonAuthenticationApop, "radioButtonAuthenticationApop");
            this.radioButtonAuthenticationApop.ForeColor = System.Drawing.Color.Black;
            this.radioButtonAuthenticationApop.Name = "radioButtonAuthenticationApop";
            this.radioButtonAuthenticationApop.UseVisualStyleBackColor = true;
            this.radioButtonAuthenticationApop.CheckedChanged += new System.EventHandler(this.radioButtonAuthenticationPassword_CheckedChanged);
            // 
            // textBoxDescription
            // 
            resources.ApplyResources(this.textBoxDescription, "textBoxDescription");
            this.textBoxDescription.Name = "textBoxDescription";
            // 
            // labelDescription
            // 
            resources.ApplyResources(this.labelDescription, "labelDescription");
            this.labelDescription.ForeColor = System.Drawing.Color.Black;
            this.labelDescription.Name = "labelDescription";
            // 
            // textBoxAccountName
            // 
            resources.ApplyResources(this.textBoxAccountName, "textBoxAccountName");
            this.textBoxAccountName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBoxAccountName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxAccountName.ForeColor = System.Drawing.Color.Black;
            this.textBoxAccountName.Name = "textBoxAccountName";
            this.textBoxAccountName.ReadOnly = true;
            // 
            // checkBoxDeleteMessages
            // 
            resources.ApplyResources(this.checkBoxDeleteMessages, "checkBoxDeleteMessages");
            this.checkBoxDeleteMessages.Checked = true;
            this.checkBoxDeleteMessages.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDeleteMessages.ForeColor = System.Drawing.Color.Black;
            this.checkBoxDeleteMessages.Name = "checkBoxDeleteMessages";
            this.checkBoxDeleteMessages.ThreeState = true;
            this.checkBoxDeleteMessages.UseVisualStyleBackColor = true;
            this.checkBoxDeleteMessages.CheckedChanged += new System.EventHandler(this.checkBoxDeleteMessages_CheckedChanged);
            // 
            // panelIncoming
            // 
            resources.ApplyResources(this.panelIncoming, "panelIncoming");
            this.panelIncoming.Controls.Add(this.comboBoxPort);
            this.panelIncoming.Controls.Add(this.linkLabelAutoDetect);
            this.panelIncoming.Controls.Add(this.buttonAutoDetect);
            this.panelIncoming.Controls.Add(this.labelWait);
            this.panelIncoming.Controls.Add(this.textBoxAccountName);
            this.panelIncoming.Controls.Add(this.checkBoxDeleteMessages);
            this.panelIncoming.Controls.Add(this.comboBoxServerType);
            this.panelIncoming.Controls.Add(this.labelServetType);
            this.panelIncoming.Controls.Add(this.labelDescription);
            this.panelIncoming.Controls.Add(this.labelServetType2);
            this.panelIncoming.Controls.Add(this.textBoxDescription);
            this.panelIncoming.Controls.Add(this.checkBoxSSL);
            this.panelIncoming.Controls.Add(this.radioButtonAuthenticationApop);
            this.panelIncoming.Controls.Add(this.buttonCancel);
            this.panelIncoming.Controls.Add(this.radioButtonAuthenticationPassword);
            this.panelIncoming.Controls.Add(this.buttonSave);
            this.panelIncoming.Controls.Add(this.radioButtonAuthenticationText);
            this.panelIncoming.Controls.Add(this.labelPort);
            this.panelIncoming.Controls.Add(this.buttonTestConnection);
            this.panelIncoming.Controls.Add(this.labelIMAPDirectory);
            this.panelIncoming.Controls.Add(this.labelServer);
            this.panelIncoming.Controls.Add(this.textBoxIMAPDirectory);
            this.panelIncoming.Controls.Add(this.textBoxServer);
            this.panelIncoming.Controls.Add(this.textBoxPassword);
            this.panelIncoming.Controls.Add(this.labelUserName);
            this.panelIncoming.Controls.Add(this.textBoxLoginName);
            this.panelIncoming.Controls.Add(this.label2);
            this.panelIncoming.Name = "panelIncoming";
            // 
            // comboBoxPort
            // 
            resources.ApplyResources(this.comboBoxPort, "comboBoxPort");
            this.comboBoxPort.AutoCompleteCustomSource.AddRange(new string[] {
            resources.GetString("comboBoxPort.AutoCompleteCustomSource"),
            resources.GetString("comboBoxPort.AutoCompleteCustomSource1"),
            resources.GetString("comboBoxPort.AutoCompleteCustomSource2"),
            resources.GetString("comboBoxPort.AutoCompleteCustomSource3")});
            this.comboBoxPort.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.comboBoxPort.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.comboBoxPort.FormattingEnabled = true;
            this.comboBoxPort.Items.AddRange(new object[] {
            resources.GetString("comboBoxPort.Items"),
            resources.GetString("comboBoxPort.Items1"),
            resources.GetString("comboBoxPort.Items2"),
            resources.GetString("comboBoxPort.Items3")});
            this.comboBoxPort.Name = "comboBoxPort";
            // 
            // linkLabelAutoDetect
            // 
            resources.ApplyResources(this.linkLabelAutoDetect, "linkLabelAutoDetect");
            this.linkLabelAutoDetect.ForeColor = System.Drawing.Color.DarkGray;
            this.linkLabelAutoDetect.LinkColor = System.Drawing.Color.Black;
            this.linkLabelAutoDetect.Name = "linkLabelAutoDetect";
            this.linkLabelAutoDetect.TabStop = true;
            this.linkLabelAutoDetect.UseCompatibleTextRendering = true;
            this.linkLabelAutoDetect.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAutoDetect_LinkClicked);
            // 
            // buttonAutoDetect
            // 
            resources.ApplyResources(this.buttonAutoDetect, "buttonAutoDetect");
            this.buttonAutoDetect.BackColor = System.Drawing.Color.DarkGray;
            this.buttonAutoDetect.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAutoDetect.ForeColor = System.Drawing.Color.White;
            this.buttonAutoDetect.Image = global::TalsaNix.Properties.Resources.AutoconfigW20;
            this.buttonAutoDetect.Name = "buttonAutoDetect";
            this.buttonAutoDetect.UseVisualStyleBackColor = false;
            this.buttonAutoDetect.Click += new System.EventHandler(this.buttonAutoDetect_Click);
            // 
            // labelWait
            // 
            resources.ApplyResources(this.labelWait, "labelWait");
            this.labelWait.ForeColor = System.Drawing.Color.OrangeRed;
            this.labelWait.Name = "labelWait";
            // 
            // FormSettingPop3Imap
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panelIncoming);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "FormSettingPop3Imap";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSettingPop3Imap_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSettingPop3Imap_FormClosed);
            this.Load += new System.EventHandler(this.FormSettingPop3Imap_Load);
            this.Resize += new System.EventHandler(this.FormSettingPop3Imap_Resize);
            this.panelIncoming.ResumeLayout(false);
            this.panelIncoming.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
    }
}
