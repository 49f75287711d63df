/*
 * Edits one subscriber record through the shared bindingSourceSubscriber held by Program.FormMain,
 * binding each text box and the gender combo to a Subs_ column, and shows a grid of subscriber
 * lists the record can be ticked into. Load adds a blank row when the form opens for insert, fills
 * a per-form list table for the current subscriber and binds the grid to a copy of it. Save
 * validates every child control, commits both edits, stamps subscribe dates, and hands the row and
 * the list table to UpdateSubscriber. Closing with pending changes asks whether to save, discard
 * or stay. The checkEmail flag decides whether the email check runs: being shown and Save-and-add
 * clear it, while typing and Save set it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace TalsaNix
{
	public partial class FormAddressEdit : I_Form
	{
		/// <summary>
		/// Creates a new FormAddressEdit instance.
		/// </summary>
		public FormAddressEdit()
		{
			InitializeComponent();
			// The shared binding source gets its table before the bindings below are added, since
			// each DataBindings.Add refers to it.
			Program.FormMain.bindingSourceSubscriber.DataSource = Program.FormMain.TabSubscriber;
			// Fill combo GENDER.
			Dictionary<string, string> dicGender = new Dictionary<string, string>();
			// The combo's SelectedValue is bound to Subs_Gender, so the stored value is the key
			// ("F", "M" or "") and the resource string is only what is displayed.
			dicGender.Add("F", Properties.Resources.GenderFemale);
			dicGender.Add("M", Properties.Resources.GenderMale);
			dicGender.Add("", Properties.Resources.GenderUndefined);
			BindingSource bindingSourceGender = new BindingSource(dicGender, null);
			comboBoxGender.DataSource = bindingSourceGender;
			comboBoxGender.ValueMember = "Key";
			comboBoxGender.DisplayMember = "Value";

			// OnPropertyChanged pushes each keystroke into the current row at once, so the row
			// already holds typed text before focus leaves the box.
			textBoxEmail.DataBindings.Add("Text", Program.FormMain.bindingSourceSubscriber, "Subs_Email", false, DataSourceUpdateMode.OnPropertyChanged);
			textBoxFirstName.DataBindings.Add("Text", Program.FormMain.bindingSourceSubscriber, "Subs_FirstName", false, DataSourceUpdateMode.OnPropertyChanged);
			textBoxMiddleName.DataBindings.Add("Text", Program.FormMain.bindingSourceSubscriber, "Subs_MiddleName", false, DataSourceUpdateMode.OnPropertyChanged);
			textBoxLastName.DataBindings.Add("Text", Program.FormMain.bindingSourceSubscriber, "Subs_LastName", false, DataSourceUpdateMode.OnPropertyChanged);
			textBoxTitle.DataBindings.Add("Text", Program.FormMain.bindingSourceSubscriber, "Subs_Title", false, DataSourceUpdateMode.OnPropertyChanged);
			comboBoxGender.DataBindings.Add("SelectedValue", Program.FormMain.bindingSourceSubscriber, "Subs_Gender", false, DataSourceUpdateMode.OnPropertyChanged);
			// Unlike the text boxes, the picker uses formatting and OnValidation, so its value
			// reaches Subs_DateOfBirth only when the picker validates.
			dateTimePickerDateOfBirth.DataBindings.Add("Text", Program.FormMain.bindingSourceSubscriber, "Subs_DateOfBirth", true, DataSourceUpdateMode.OnValidation);
			textBoxCompany.DataBindings.Add("Text", Program.FormMain.bindingSourceSubscriber, "Subs_Company", false, DataSourceUpdateMode.OnPropertyChanged);
			textBoxOccupation.DataBindings.Add("Text", Program.FormMain.bindingSourceSubscriber, "Subs_Occupation", false, DataSourceUpdateMode.OnPropertyChanged);
			textBoxPhoneNumber.DataBindings.Add("Text", Program.FormMain.bindingSourceSubscriber, "Subs_PhoneNumber", false, DataSourceUpdateMode.OnPropertyChanged);
			textBoxMobileNumber.DataBindings.Add("Text", Program.FormMain.bindingSourceSubscriber, "Subs_MobileNumber", false, DataSourceUpdateMode.OnPropertyChanged);
			textBoxFaxNumber.DataBindings.Add("Text", Program.FormMain.bindingSourceSubscriber, "Subs_FaxNumber", false, DataSourceUpdateMode.OnPropertyChanged);
			textBoxStreet.DataBindings.Add("Text", Program.FormMain.bindingSourceSubscriber, "Subs_Street", false, DataSourceUpdateMode.OnPropertyChanged);
			textBoxCity.DataBindings.Add("Text", Program.FormMain.bindingSourceSubscriber, "Subs_City", false, DataSourceUpdateMode.OnPropertyChanged);
			textBoxPostalCode.DataBindings.Add("Text", Program.FormMain.bindingSourceSubscriber, "Subs_PostalCode", false, DataSourceUpdateMode.OnPropertyChanged);
			textBoxState.DataBindings.Add("Text", Program.FormMain.bindingSourceSubscriber, "Subs_State", false, DataSourceUpdateMode.OnPropertyChanged);
			textBoxCountry.DataBindings.Add("Text", Program.FormMain.bindingSourceSubscriber, "Subs_Country", false, DataSourceUpdateMode.OnPropertyChanged);
			textBoxCountryCode.DataBindings.Add("Text", Program.FormMain.bindingSourceSubscriber, "Subs_CountryCode", false, DataSourceUpdateMode.OnPropertyChanged);
			textBoxText1.DataBindings.Add("Text", Program.FormMain.bindingSourceSubscriber, "Subs_Text1", false, DataSourceUpdateMode.OnPropertyChanged);
			textBoxText2.DataBindings.Add("Text", Program.FormMain.bindingSourceSubscriber, "Subs_Text2", false, DataSourceUpdateMode.OnPropertyChanged);
			textBoxText3.DataBindings.Add("Text", Program.FormMain.bindingSourceSubscriber, "Subs_Text3", false, DataSourceUpdateMode.OnPropertyChanged);
			textBoxBarCode.DataBindings.Add("Text", Program.FormMain.bindingSourceSubscriber, "Subs_BarCode", false, DataSourceUpdateMode.OnPropertyChanged);
			textBoxSalutation.DataBindings.Add("Text", Program.FormMain.bindingSourceSubscriber, "Subs_Salutation", false, DataSourceUpdateMode.OnPropertyChanged);

			// With auto-generation off, the grid shows only the three designer columns, which are
			// bound by DataPropertyName to SubsL_Select, SubsL_Unsubscribe and SubsL_Name.
			dataGridViewSubscriberList.AutoGenerateColumns = false;

		}

		/// <summary>
		/// Insert or edit mode, read in Load and used there to decide whether a blank row is added
		/// and lists are pre-ticked.
		/// </summary>
		private formOpenState _formOpenState;

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			try
			{
				Cancel();
				I_FormUtils.CloseForm(this);
			}
			catch (Exception ex)
			{
				C_Exception.ShowException(ex);
			}
		}

		/// <summary>
		/// Discards the uncommitted edit on the shared binding source's current item.
		/// </summary>
		private static void Cancel()
		{
			{
				Program.FormMain.bindingSourceSubscriber.CancelEdit();
			}
		}

		private void buttonSave_Click(object sender, EventArgs e)
		{
			try
			{

				// Without edit rights nothing is saved; the restriction dialog is shown and the
				// form stays open.
				if (!Program.Options.UserRights.AddressEditEnabled)
				{
					FormUserRestriction.ShowFormDialog();
					return;
				}

				// Save returns false when validation fails, so the form stays open with its error
				// icons; errors thrown by the update reach the catch below instead.
				bool @break = Save();
				if (@break)
				{
					I_FormUtils.CloseForm(this);
				}
			}
			catch (Exception ex)
			{
				C_Exception.ShowException(ex);
			}
		}

		private bool Save()
		{
			// Turns the email check on even if nothing was typed since the form was shown, so
			// ValidateChildren runs textBoxEmail_Validating in full.
			checkEmail = true;
			// ValidateChildren raises Validating on each child, including the grid, whose handler
			// requires at least one ticked list.
			if (!ValidateChildren())
			{
				return false;
			}

			// The email is kept for the confirmation label shown after a successful save.
			string strEmail = textBoxEmail.Text;

			Program.FormMain.bindingSourceSubscriber.EndEdit();

			Guid guidLastLoadSelectedList = Guid.Empty;
			FormAddress frmA = I_FormUtils.ThisFormParentForm(this) as FormAddress;
			if (frmA != null)
			{
				guidLastLoadSelectedList = frmA.selectedSubscriberListGuid;
			}

			// Commits a pending grid edit, such as a tick not yet pushed to the table, before the
			// loop reads SubsL_Select.
			_bindingSourceSubscriberList.EndEdit();

			// Rows with a non-null SubsL_Select and no subscribe date get the current time; rows
			// that already carry a date keep it.
			foreach (DataRow dr in _tableSubscriberList.Rows)
			{
				if (dr["SubsL_Select"] != DBNull.Value && dr["SubsB_DateSubscribe"] == DBNull.Value)
				{
					dr["SubsB_DateSubscribe"] = DateTime.Now;
				}
			}


			List<Exception> exceptions = new List<Exception>();

				// The current subscriber row and the list table are written over the shared
				// connection; errors are gathered into exceptions, and duplicates are handled in
				// Update mode.
				Program.FormMain.DataModulSubscriber.UpdateSubscriber(Program.DataModul.DbConnection, _tableSubscriberList, Program.FormMain.bindingSourceSubscriber.Current as DataRowView, ref exceptions, C_DataModulSubscriber.SubscribersDuplicateModeEnum.Update);

			if (exceptions.Count > 0)
			{
				// Only the first gathered error is rethrown, for the caller's catch to show;
				// SaveInfo is skipped.
				throw exceptions[0];
			}
				SaveInfo(strEmail);
				return true; 
		}

		/// <summary>
		/// Update SAVE INFO label.
		/// </summary>
		/// <param name="Entry"></param>
		private void SaveInfo(string Entry)
		{
			// An empty Entry leaves the label blank but still visible; otherwise the email is
			// formatted into the SubscriberSaveInfo resource.
			if (Entry != "")
			{
				Entry = string.Format(I_Functions.getResourceString("SubscriberSaveInfo"), Entry);
			}
			labelSaveInfo.Text = Entry;
			labelSaveInfo.Visible = true;
		}

		private void buttonSaveAndAdd_Click(object sender, EventArgs e)
		{
			if (!Program.Options.UserRights.AddressEditEnabled)
			{
				FormUserRestriction.ShowFormDialog();
				return;
			}

			// Clears the previous confirmation before the next attempt.
			SaveInfo("");
			try
			{
				if (Save())
				{
					// Only after a successful save does a blank row become current, so the same
					// form takes the next entry.
					Program.FormMain.bindingSourceSubscriber.AddNew();
				}

				textBoxEmail.Focus();
				// Coming after AddNew and Focus, this overrides any TextChanged raised when the
				// new row blanks the email box, so the empty address is not flagged at once.
				checkEmail = false;
			}
			catch (Exception ex)
			{
				C_Exception.ShowException(ex);
			}
		}

		private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{

		}

		private void FormAddressEdit_Load(object sender, EventArgs e)
		{

			// In insert mode the blank row is added first, so the current row read below is that
			// new row.
			_formOpenState = I_FormUtils.ThisFormOpenState(this);

			if (_formOpenState == formOpenState.Insert)
			{
				Program.FormMain.bindingSourceSubscriber.AddNew();
			}

			if (ParentI_Form is FormAddress)
			{
				_formAddress = ParentI_Form as FormAddress;
			}
			else
			{
				_formAddress = null;
			}

			DataRowView drv = Program.FormMain.bindingSourceSubscriber.Current as DataRowView;
			if (drv != null)
			{
				// Guid's constructor throws if Subs_Guid is empty or not in a Guid format.
				_selectedSubscriberGuid = new Guid(drv["Subs_Guid"].ToString());

				bool IsInSubsList = false;
				if (ParentI_Form is FormAddress)
				{
					// The out parameter replaces _tableSubscriberList; from FormAddress the list
					// selected there is passed, otherwise Guid.Empty.
					IsInSubsList = Program.FormMain.DataModulSubscriber.FillSubscriberList(Program.FormMain.SelectedCampaignGroupId, _selectedSubscriberGuid, _formAddress.selectedSubscriberListGuid, _dataSetSubscriberListSelect, out _tableSubscriberList);
				}
				else
				{
					IsInSubsList = Program.FormMain.DataModulSubscriber.FillSubscriberList(Program.FormMain.SelectedCampaignGroupId, _selectedSubscriberGuid, System.Guid.Empty, _dataSetSubscriberListSelect, out _tableSubscriberList);
				}

				if (ParentI_Form is FormAddress)
				{
					if (_formOpenState == formOpenState.Insert && !IsInSubsList)
					{
						// For a new subscriber, the list selected in FormAddress is pre-ticked;
						// its GUID is matched as 32 hex digits without hyphens ("N" format).
						DataRow[] drs = _tableSubscriberList.Select("SubsL_GUID='" + _formAddress.selectedSubscriberListGuid.ToString("N") + "'");
						if (drs.Length > 0)
						{
							drs[0]["SubsL_Select"] = true;
						}
					}
					// When only one list exists, a new subscriber gets it ticked, which meets the
					// grid's at-least-one rule without a click.
					if (_formOpenState == formOpenState.Insert && _tableSubscriberList.Rows.Count == 1)
					{
						_tableSubscriberList.Rows[0]["SubsL_Select"] = true;
					}
				}
				// Ticked lists first, in an order taken once: a view sorted on the tick moves the row
				// being ticked, and Mono's grid then writes the tick into the row that took its place.
				_tableSubscriberList = _tableSubscriberList.DefaultView.ToTable();
				// A fresh binding source over the copied table; Save and FormClosing commit and
				// read the lists through it.
				_bindingSourceSubscriberList = new BindingSource(_tableSubscriberList, null);
				dataGridViewSubscriberList.DataSource = _bindingSourceSubscriberList;
			}

		}

		/// <summary>
		/// Creates the row through the DataView, gives it a new Guid in "N" form, and moves
		/// Position to it so the bound controls show the new row.
		/// </summary>
		private void bindingSourceSubscriber_AddingNew(object sender, AddingNewEventArgs e)
		{
			DataView dv = Program.FormMain.bindingSourceSubscriber.List as DataView;
			e.NewObject = dv.AddNew();
			DataRowView drv = e.NewObject as DataRowView;
			drv["Subs_GUID"] = Guid.NewGuid().ToString("N");
			Program.FormMain.bindingSourceSubscriber.Position = Program.FormMain.bindingSourceSubscriber.IndexOf(e.NewObject);
		}


		Guid _selectedSubscriberGuid = Guid.Empty;
		Guid _currentSubscriberList = Guid.Empty;

		DataTable _tableSubscriberList;

		BindingSource _bindingSourceSubscriberList;

		/// <summary>
		/// Passed to FillSubscriberList on each Load.
		/// </summary>
		C_DataSetSubscriberList _dataSetSubscriberListSelect = new C_DataSetSubscriberList();

		private void FormAddressEdit_ShowFormFirst_IForm(I_Form form)
		{

			checkEmail = false;

			// Enter triggers Save-and-add when inserting and plain Save when editing.
			if (FormOpenState == formOpenState.Insert)
			{
				this.AcceptButton = this.buttonSaveAndAdd;
			}
			else
			{
				this.AcceptButton = this.buttonSave;
			}

			I_FormUtils.SetColorLineOnControl(this);
			textBoxEmail.Focus();
			// Puts the caret after the last character of the email, with nothing selected.
			textBoxEmail.Select(textBoxEmail.Text.Length, 0);
		}

		FormAddress _formAddress;

		private void textBoxEmail_Validating(object sender, CancelEventArgs e)
		{
			// While checkEmail is false, leaving the email box never raises an error, so a freshly
			// shown form does not complain before the user types.
			if (!checkEmail)
			{
				return;
			}
			// An empty box and a malformed address give different messages; a passing address
			// clears the icon.
			if (textBoxEmail.Text == "")
			{
				errorProvider.SetError(textBoxEmail, Properties.Resources.EmailAddressRequired);
				e.Cancel = true;
				return;
			}
			if (!I_Functions.isEmailAddress(textBoxEmail.Text))
			{
				errorProvider.SetError(textBoxEmail, Properties.Resources.NotValidEmail);
				e.Cancel = true;
				return;
			}
			errorProvider.SetError(textBoxEmail, "");
		}

		private void dataGridViewSubscriberList_Validating(object sender, CancelEventArgs e)
		{
			bool blnNone = true;
			// A null SubsL_Select counts as unticked; any single true clears blnNone.
			foreach (DataRow dr in _tableSubscriberList.Rows)
			{
				if (dr["SubsL_Select"] != DBNull.Value && (bool)dr["SubsL_Select"])
				{
					blnNone = false;
				}
			}
			if (blnNone)
			{
				errorProvider.SetError(dataGridViewSubscriberList, Properties.Resources.AddressListMustBeSelected);
				e.Cancel = true;
				return;
			}
			errorProvider.SetError(dataGridViewSubscriberList, "");
		}

		private void dataGridViewSubscriberList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
		{
			UpdateDataGridViewRowColors();
		}

		private void UpdateDataGridViewRowColors()
		{
			foreach (DataGridViewRow dgvr in dataGridViewSubscriberList.Rows)
			{
				// A null or false Unsubscribed value gives white rows with black text; true gives
				// a dark red row with white text.
				if (dgvr.Cells["Unsubscribed"].Value == DBNull.Value || !((bool)dgvr.Cells["Unsubscribed"].Value))
				{
					dgvr.DefaultCellStyle.BackColor = Color.White;
					dgvr.DefaultCellStyle.ForeColor = Color.Black;
				}
				else
				{
					dgvr.DefaultCellStyle.BackColor = Color.FromArgb(181, 27, 68);
					dgvr.DefaultCellStyle.ForeColor = Color.White;
				}
			}
		}

		private void textBoxGender_TextChanged(object sender, EventArgs e)
		{

		}

		private void FormAddressEdit_ResizeEnd_IForm(I_Form form)
		{
			// Keeps a 10-pixel gap between the label and the Cancel button; for example, Cancel at
			// Left 500 and the label at Left 12 give Width 478.
			labelSaveInfo.Width = buttonCancel.Left - labelSaveInfo.Left - 10;
		}

		private void FormAddressEdit_Resize(object sender, EventArgs e)
		{
			labelSaveInfo.Width = buttonCancel.Left - labelSaveInfo.Left - 10;
		}

		private void dateTimePickerDateOfBirth_ValueChanged(object sender, EventArgs e)
		{

		}

		private void button1_Click(object sender, EventArgs e)
		{
			I_MessageBox.Show(dateTimePickerDateOfBirth.Value.ToString());
		}

		private void FormAddressEdit_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Pending edits are committed first so that GetChanges below sees them.
			Program.FormMain.bindingSourceSubscriber.EndEdit();
			dataGridViewSubscriberList.EndEdit();
			errorProvider.SetError(textBoxEmail, "");

			DataView dv_S = Program.FormMain.bindingSourceSubscriber.List as DataView;
			DataView dv_ = _bindingSourceSubscriberList.List as DataView;

			if (dv_S.Table.GetChanges() != null || dv_.Table.GetChanges() != null)
			{
				// The question is asked only while DialogResult is still None; clicking Save or
				// Cancel sets it through their designer DialogResult values, and a blank email
				// also skips the question.
				if (DialogResult == DialogResult.None && !string.IsNullOrEmpty(textBoxEmail.Text))
				{

						DialogResult dr = I_MessageBox.Show(Properties.Resources.SaveData, Properties.Resources.Question, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
						switch (dr)
						{
							case DialogResult.Cancel:
								e.Cancel = true;
								return;
							case DialogResult.No:
								// EndEdit has already committed the edit above, so CancelEdit
								// alone would not undo it; RejectChanges rolls the current row
								// back to its stored values.
								Cancel();
								DataRowView drvCurrent = Program.FormMain.bindingSourceSubscriber.Current as DataRowView;
								if (drvCurrent != null)
								{
									drvCurrent.Row.RejectChanges();
								}
								return;
							case DialogResult.Yes:
								break;
							default:
								return;
						}

					// On Yes without edit rights, the restriction dialog is shown and the close
					// goes ahead without saving.
					if (!Program.Options.UserRights.AddressEditEnabled)
					{
						FormUserRestriction.ShowFormDialog();
						return;
					}

					bool save = Save();

					// A failed validation cancels the close so the user can correct the fields.
					if (!save)
					{
						e.Cancel = true;
					}
				}
			}
		}

		private void FormAddressEdit_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				// Escape closes through I_FormUtils.CloseForm, as the Cancel button does, but
				// without calling Cancel first.
				I_FormUtils.CloseForm(this);
			}
		}

		private void textBoxEmail_Leave(object sender, EventArgs e)
		{
			string CurrentEmail = textBoxEmail.Text;
			try
			{
				// MailAddress accepts a display name followed by an address in angle brackets; the
				// name fills an empty last name and the box keeps only the bare address. The
				// constructor throws on empty or malformed text, and the catch then shows
				// WrongEmailFormat.
				System.Net.Mail.MailAddress Address = new System.Net.Mail.MailAddress(CurrentEmail);
				if (String.IsNullOrEmpty(textBoxLastName.Text) && !String.IsNullOrEmpty(Address.DisplayName))
				{
					textBoxLastName.Text = Address.DisplayName;
				}
				textBoxEmail.Text = Address.Address;
				this.errorProvider.SetError(textBoxEmail, null);
			}
			catch
			{
				this.errorProvider.SetError(textBoxEmail, Properties.Resources.WrongEmailFormat);
			}
		}

		private void textBoxEmail_TextChanged(object sender, EventArgs e)
		{
			// Any change, typed or from binding, turns the email check back on.
			this.checkEmail = true;
		}

		private void dataGridViewSubscriberList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{

		}

		private void dataGridViewSubscriberList_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{

		}


		/// <summary>
		/// Gate read by textBoxEmail_Validating; false means the email check is skipped.
		/// </summary>
		bool checkEmail;

	}

}
