/*
 * Hosts the application's screens inside the main window's panelMain and tracks them as a stack,
 * along with small styling, centring, progress-bar and availability helpers. CreateForm maps a
 * formTypeIndex to a new screen. ShowForm and ShowCreatedForm embed that screen as a borderless
 * docked child, push an OpenFormStruct onto openFormsOrder and call the screen's first-show and
 * show hooks, while a wait overlay covers the window. CloseForm pops the top entry, restores focus
 * in the screen below and notifies it, then refreshes the top buttons, the tile panel and the
 * breadcrumb text built from the stack. topForm must be assigned before nearly any of these
 * methods is called, since they dereference it.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Net.Mail;
using System.Runtime.InteropServices;
using static SoldeDex.C_EmailEditor;
using LumiSoft.Net.IMAP.Client;
using LumiSoft.Net.Mail;
using FirebirdSql.Data.FirebirdClient;
using System.Web;
using static TalsaNix.C_DataModulSubscriber;

namespace TalsaNix
{
   class I_FormUtils
   {
      /// <summary>
      /// Main window that owns panelMain, the top buttons, the tile panel, the progress info and
      /// the breadcrumb text; shared by every method here.
      /// </summary>
      public static FormMain topForm;
      /// <summary>
      /// Overlay created anew by each ShowWaitForm call and closed by CloseWaitForm; it is null
      /// until the first ShowWaitForm.
      /// </summary>
      private static I_Form waitForm = null;
      /// <summary>
      /// The single FormIEBrowser instance, kept after its first creation in ShowForm and shown
      /// again on later IEBrowser requests; CloseForm hides it instead of disposing it.
      /// </summary>
      private static I_Form wbFormImport = null;
      /// <summary>
      /// The single FormStatistics instance, cached and reused in the same way as wbFormImport.
      /// </summary>
      private static I_Form wbFormStatistic = null;
      public static Guid lastViewAddressListGuid = Guid.Empty;
      public static SubscribersViewType lastStateAddressListType = SubscribersViewType.SubscribedAddresses;

      /// <summary>
      /// One stack entry per embedded screen. The state and type answer the ThisForm... queries and
      /// pick the top buttons. ParentActiveControl lets CloseForm return focus to the control that
      /// was active in the parent.
      /// </summary>
      struct OpenFormStruct
      {
         public I_Form OpenForm;
         public formOpenState OpenFormState;
         public formTypeIndex OpenFormAgendaType;
         public I_Form ParentForm;
         /// <summary>
         /// Taken from the parent at open time, not at close time.
         /// </summary>
         public Control ParentActiveControl;
      }
      /// <summary>
      /// Stack of boxed OpenFormStruct values; the last element is the screen currently on top, so
      /// every read casts back to OpenFormStruct.
      /// </summary>
      public static System.Collections.ArrayList openFormsOrder = new System.Collections.ArrayList();

      /// <summary>
      /// Builds a fresh, unshown screen for the given type; any value without a case, such as
      /// formTypeIndex.None, yields null.
      /// </summary>
      public static I_Form CreateForm(formTypeIndex formAgendaName)
      {
         I_Form createForm = null;

         switch (formAgendaName)
         {
            case formTypeIndex.Campaign: createForm = new FormCampaign(); break;
            case formTypeIndex.CampaignEdit: createForm = new FormCampaignEdit(); break;
            case formTypeIndex.CampaignGroup: createForm = new FormCampaignGroup(); break;
            case formTypeIndex.CampaignGroupEdit: createForm = new FormCampaignGroupEdit(); break;
            case formTypeIndex.CampaignAdrPrev: createForm = new FormCampaignAddressPrev(); break;
            case formTypeIndex.CampaignRunning: createForm = new FormCampaignRunning(); break;
            case formTypeIndex.CampaignStart: createForm = new FormCampaignStart(null); break;

            case formTypeIndex.AddressList: createForm = new FormAddressList(); break;
            case formTypeIndex.AddressListEdit: createForm = new FormAddressListEdit(); break;
            case formTypeIndex.Address: createForm = new FormAddress(); break;
            case formTypeIndex.AddressEdit: createForm = new FormAddressEdit(); break;

            case formTypeIndex.Setting: createForm = new FormSetting(); break;
            case formTypeIndex.ScriptSetting: createForm = new FormScriptSetting(); break;
            case formTypeIndex.Statistics: createForm = new FormStatistics(); break;

            case formTypeIndex.User: createForm = new FormUser(); break;
            case formTypeIndex.UserEdit: createForm = new FormUserEdit(); break;
            case formTypeIndex.PasswordChange: createForm = new FormPassword(); break;

            case formTypeIndex.Import: createForm = new FormImport(); break;
            case formTypeIndex.BlockList: createForm = new FormBlockList(); break;
            case formTypeIndex.BlockListEdit: createForm = new FormBlockListEdit(); break;
            case formTypeIndex.BackUp: createForm = new FormBackup(); break;

            case formTypeIndex.SettingPOP3IMAP: createForm = new FormSettingPop3Imap(); break;
            case formTypeIndex.Export: createForm = new FormExport(); break;

            case formTypeIndex.EmailReader: createForm = new FormEmailReader(); break;
            case formTypeIndex.EmailReaderInfo: createForm = new FormEmailReaderInfo(); break;

            case formTypeIndex.Log: createForm = new FormLog(); break;
            case formTypeIndex.SendingReport: createForm = new FormSendingReport(); break;
            case formTypeIndex.WebPageGener: createForm = new FormWebPageGenerator(); break;
            
            case formTypeIndex.DBConnection: createForm = new FormDBConnection(); break;

            case formTypeIndex.GoogleAnalytics: createForm = new FormGoogleAnalytics(); break;
            case formTypeIndex.Scheduler: createForm = new FormScheduler(); break;
            case formTypeIndex.BlockListExport: createForm = new FormBlockListExport(); break;

            case formTypeIndex.IEBrowser: createForm = new FormIEBrowser(); break;
            case formTypeIndex.AddressReturned: createForm = new FormAddressReturned(); break;

            case formTypeIndex.SpamSetting: createForm = new FormSpamSetting(); break;

            case formTypeIndex.CommandWordEdit: createForm = new FormCommandWordsEdit(); break;

            case formTypeIndex.CampaignMoveGroup: createForm = new FormCampaignMoveGroup(); break;
            case formTypeIndex.AddressMassChange: createForm = new FormAddressMassChange(); break;
         }
         return createForm;
      }
      /// <summary>
      /// Overload chain that defaults to a sizable border and CenterParent placement.
      /// </summary>
      public static DialogResult ShowModalForm(formTypeIndex formTypeName)
      {
         return ShowModalForm(formTypeName, FormBorderStyle.Sizable);
      }
      public static DialogResult ShowModalForm(formTypeIndex formTypeName, FormBorderStyle borderStyle)
      {
         return ShowModalForm(formTypeName, borderStyle, FormStartPosition.CenterParent);
      }
      /// <summary>
      /// Shows a screen as a real modal dialog owned by topForm. It is not pushed onto
      /// openFormsOrder, so CloseForm only closes it (Modal is true). Returns DialogResult.None
      /// when creation or display throws, after the exception is shown.
      /// </summary>
      public static DialogResult ShowModalForm(formTypeIndex formTypeName, FormBorderStyle borderStyle, FormStartPosition startPosition)
      {
         DialogResult dResult = DialogResult.None;
         try
         {
            I_Form newForm = I_FormUtils.CreateForm(formTypeName);

            newForm.MinimizeBox = false;
            newForm.FormBorderStyle = borderStyle;
            newForm.StartPosition = startPosition;

            // Both hooks run before ShowDialog, because ShowDialog blocks until the dialog closes.
            newForm.ShowFormFirstCall(newForm);
            newForm.ShowFormCall(newForm);
            dResult = newForm.ShowDialog(topForm);
         }
         catch (Exception ex)
         {
            C_Exception.ShowException(ex);
         }
         return dResult;
      }

      /// <summary>
      /// Opens the Setting screen embedded, in Browse state, with the requested group preselected;
      /// a user without SettingsEditEnabled gets the restriction dialog and nothing is opened.
      /// </summary>
      public static void ShowSettingForm(I_Form formParent, settingGroup settingGroupChoice = settingGroup.BasicSetting)
      {
         if (!Program.Options.UserRights.SettingsEditEnabled)
         {
            //uživatel nemá právo měnit nastavení
            FormUserRestriction.ShowFormDialog();
            return;
         }

         I_FormUtils.ShowForm(formTypeIndex.Setting, formOpenState.Browse, formParent, settingGroupChoice);
      }

      /// <summary>
      /// Closes the current top screen first, with the tile panel kept hidden, so the new screen
      /// replaces it instead of stacking on it; the new one has no parent.
      /// </summary>
      public static void ShowForm(formTypeIndex formTypeName)
      {
         CloseFormBeforeOpenNewForm();
         ShowForm(formTypeName, formOpenState.Browse, null);
      }
      /// <summary>
      /// Same as the full overload with settingGroup.NullSetting, which only matters for the
      /// Setting screen.
      /// </summary>
      public static void ShowForm(formTypeIndex formTypeName, formOpenState formOState, I_Form formParent)
      {
         ShowForm(formTypeName, formOState, formParent, settingGroup.NullSetting);
      }
      /// <summary>
      /// Embeds a screen of the given type in panelMain on top of the stack and records formParent
      /// as the screen to return to when it closes.
      /// </summary>
      public static void ShowForm(formTypeIndex formTypeName, formOpenState formOState, I_Form formParent, settingGroup settingGroupChoice)
      {
         I_Form newForm = null;
         bool needFirstCall = true;
         try
         {
            Cursor.Current = Cursors.WaitCursor;

            // Returns before the wait overlay is shown, so there is nothing to close; the finally
            // block still restores the cursor.
            if (topForm.UpgradeInProgress)
            {
               I_MessageBox.Show(Properties.Resources.UpgradeDBIsRunning, "",  MessageBoxButtons.OK, MessageBoxIcon.Information);
               return;
            }

            // The overlay is closed on both the success and the failure path below.
            ShowWaitForm();

            // The count is read before this screen is pushed, so zero means this screen becomes
            // the root of the stack.
            if (openFormsOrder.Count > 0)
            {
               //uz je formular otevrene pro Browse, takze hlavni menu ani dalsi
               topForm.ShowPanelTopButtons(formTypeIndex.None);
            }
            else
            {
               topForm.ShowPanelTopButtons(formTypeName);
            }
            // The tile panel stays hidden while any screen is on the stack;
            // MetroAndTopPanelRefresh shows it again once the stack is empty and that is asked
            // for.
            topForm.MetroPanelVisible = false;

            // needFirstCall is false for a cached instance, so ShowFormFirstCall runs only once
            // per instance, when it is created.
            if (formTypeName == formTypeIndex.Statistics && wbFormStatistic != null)
            {
               //pouzivam vzdy tu jednu jedinou instanci z predchoziho formulare
               newForm = wbFormStatistic;
               needFirstCall = false;
            }

            if (formTypeName == formTypeIndex.IEBrowser && wbFormImport != null)
            {
               //pouzivam vzdy tu jednu jedinou instanci z predchoziho formulare
               newForm = wbFormImport;
               (newForm as FormIEBrowser).PrepareAgendForm(formOState);
               needFirstCall = false;
            }

            // Only a type without a cached instance reaches here; the first Statistics or
            // IEBrowser screen is stored for reuse.
            if (newForm == null)
            {
               //vytvoreni noveho formulare
               newForm = I_FormUtils.CreateForm(formTypeName);

               if (formTypeName == formTypeIndex.Statistics)
               {
                  wbFormStatistic = newForm;
               }
               if (formTypeName == formTypeIndex.IEBrowser)
               {
                  wbFormImport = newForm;
                  (newForm as FormIEBrowser).PrepareAgendForm(formOState);
               }
            }

            //umisteni daneho formulare do panelu hlavniho formulare
            newForm.ParentI_Form = formParent;
            // A form must stop being top-level before it can be added to another control's
            // Controls; WinForms throws otherwise.
            newForm.TopLevel = false;
            newForm.Visible = false;

            newForm.FormBorderStyle = FormBorderStyle.None;
            newForm.Dock = DockStyle.Fill;
            newForm.FormOpenState = formOState;

            // The entry is pushed before the hooks run, so ThisFormOpenState and
            // ThisFormParentForm already find this screen from inside ShowFormFirstCall and
            // ShowFormCall.
            OpenFormStruct openFormItem = new OpenFormStruct();
            openFormItem.OpenForm = newForm;
            openFormItem.OpenFormState = formOState;
            openFormItem.OpenFormAgendaType = formTypeName;
            if (formParent == null)
            {
               openFormItem.ParentForm = null;
               openFormItem.ParentActiveControl = null;
            }  
            else
            {
               openFormItem.ParentForm = formParent;
               // Saved so CloseForm can hand focus back to this control when the new screen
               // closes.
               openFormItem.ParentActiveControl = formParent.ActiveControl;
            }
            openFormsOrder.Add(openFormItem); //systém otevření

            newForm.FormBorderStyle = FormBorderStyle.None;
            newForm.Dock = DockStyle.Fill;
            newForm.Size = topForm.panelMain.Size;

            // Set before the hooks run so they see the chosen group.
            if (formTypeName == formTypeIndex.Setting)
            {
               (newForm as FormSetting).SelectedSettingGroup = settingGroupChoice;
            }

            // Added while still invisible; it is made visible and raised only after docking and
            // sizing are done.
            topForm.panelMain.Controls.Add(newForm);

            //kvuli problemum s UserControl (Filter)
            newForm.Visible = true;
            newForm.BringToFront();
            newForm.Focus();

            //volání těsně před zobrazením na obrazovce
            if (needFirstCall) { newForm.ShowFormFirstCall(newForm); }
            newForm.ShowFormCall(newForm);
            // Runs after the push, so the breadcrumb already ends with this screen's Text.
            MainFormSetOpenFormsText();

            CloseWaitForm();
         }
         catch (Exception ex)
         {
            CloseWaitForm();
            // CloseForm pops the stack top and restores the screen below, as if the user had
            // closed the screen.
            if(newForm != null)
            {
               //umele zavreno
               CloseForm(newForm);
            }
            else
            {
               // No screen was created, so only the top buttons, tile panel and breadcrumb are
               // rebuilt from the stack.
               MetroAndTopPanelRefresh(true);
            }
            C_Exception.ShowException(ex);
         }
         finally
         {
            Cursor.Current = Cursors.Default;
         }
      }      
      /// <summary>
      /// Same flow as ShowForm for a screen the caller built, with its type read from
      /// ThisFormTypeName. newForm starts non-null, so CreateForm is never reached. For Statistics
      /// or IEBrowser with a cached instance, that instance is shown instead of createdForm, and
      /// createdForm is never stored in the cache.
      /// </summary>
      public static void ShowCreatedForm(I_Form createdForm, formOpenState formOState, I_Form formParent, settingGroup settingGroupChoice = settingGroup.NullSetting)
      {
         I_Form newForm = createdForm;
         //byl vytvoren a zde jen pouzivan
         bool needFirstCall = true;
         // Read outside the try block, so a null createdForm throws straight to the caller.
         formTypeIndex formTypeName = createdForm.ThisFormTypeName;
         try
         {
            Cursor.Current = Cursors.WaitCursor;

            // Returns before the overlay exists; the finally block resets the cursor.
            if (topForm.UpgradeInProgress)
            {
               I_MessageBox.Show(Properties.Resources.UpgradeDBIsRunning, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
               return;
            }

            ShowWaitForm();

            // Zero here means this screen becomes the root of the stack.
            if (openFormsOrder.Count > 0)
            {
               //uz je formular otevrene pro Browse, takze hlavni menu ani dalsi
               topForm.ShowPanelTopButtons(formTypeIndex.None);
            }
            else
            {
               topForm.ShowPanelTopButtons(formTypeName);
            }
            topForm.MetroPanelVisible = false;


            // A cached instance replaces createdForm and skips ShowFormFirstCall.
            if (formTypeName == formTypeIndex.Statistics && wbFormStatistic != null)
            {
               //pouzivam vzdy tu jednu jedinou instanci z predchoziho formulare
               newForm = wbFormStatistic;
               needFirstCall = false;
            }

            if (formTypeName == formTypeIndex.IEBrowser && wbFormImport != null)
            {
               //pouzivam vzdy tu jednu jedinou instanci z predchoziho formulare
               newForm = wbFormImport;
               (newForm as FormIEBrowser).PrepareAgendForm(formOState);
               needFirstCall = false;
            }

            if (newForm == null)
            {
               //vytvoreni noveho formulare
               newForm = I_FormUtils.CreateForm(formTypeName);

               if (formTypeName == formTypeIndex.Statistics)
               {
                  wbFormStatistic = newForm;
               }
               if (formTypeName == formTypeIndex.IEBrowser)
               {
                  wbFormImport = newForm;
                  (newForm as FormIEBrowser).PrepareAgendForm(formOState);
               }
            }

            //umisteni daneho formulare do panelu hlavniho formulare
            newForm.ParentI_Form = formParent;
            newForm.TopLevel = false;
            newForm.Visible = false;

            newForm.FormBorderStyle = FormBorderStyle.None;
            newForm.Dock = DockStyle.Fill;
            newForm.FormOpenState = formOState;

            OpenFormStruct openFormItem = new OpenFormStruct();
            openFormItem.OpenForm = newForm;
            openFormItem.OpenFormState = formOState;
            openFormItem.OpenFormAgendaType = formTypeName;
            if (formParent == null)
            {
               openFormItem.ParentForm = null;
               openFormItem.ParentActiveControl = null;
            }
            else
            {
               openFormItem.ParentForm = formParent;
               openFormItem.ParentActiveControl = formParent.ActiveControl;
            }
            // Pushed before the hooks, for the same reason as in ShowForm.
            openFormsOrder.Add(openFormItem); //systém otevření

            newForm.FormBorderStyle = FormBorderStyle.None;
            newForm.Dock = DockStyle.Fill;
            newForm.Size = topForm.panelMain.Size;

            if (formTypeName == formTypeIndex.Setting)
            {
               (newForm as FormSetting).SelectedSettingGroup = settingGroupChoice;
            }

            topForm.panelMain.Controls.Add(newForm);


            //kvuli problemum s UserControl (Filter)
            newForm.Visible = true;
            newForm.BringToFront();
            newForm.Focus();

            //volání těsně před zobrazením na obrazovce
            if (needFirstCall) { newForm.ShowFormFirstCall(newForm); }
            newForm.ShowFormCall(newForm);
            MainFormSetOpenFormsText();

            CloseWaitForm();
         }
         catch (Exception ex)
         {
            CloseWaitForm();
            // CloseForm pops the stack top and restores the screen below.
            if (newForm != null)
            {
               //umele zavreno
               CloseForm(newForm);
            }
            else
            {
               MetroAndTopPanelRefresh(true);
            }
            C_Exception.ShowException(ex);
         }
         finally
         {
            Cursor.Current = Cursors.Default;
         }
      }      

      /// <summary>
      /// Covers the whole main window, not just panelMain, because it is added to topForm itself at
      /// the origin with the window's size. Refresh paints it at once, since the work that follows
      /// runs on the UI thread before any message is pumped.
      /// </summary>
      public static void ShowWaitForm()
      {
         waitForm = new FormLoadWait();
         waitForm.TopLevel = false;
         topForm.Controls.Add(waitForm);
         waitForm.FormBorderStyle = FormBorderStyle.None;
         waitForm.Size = topForm.Size;
         waitForm.Location = new Point(0, 0);
         waitForm.Visible = true;
         waitForm.BringToFront();
         waitForm.Focus();
         topForm.Refresh();
      }
      /// <summary>
      /// Must follow ShowWaitForm, which sets the field.
      /// </summary>
      public static void CloseWaitForm()
      {
         waitForm.Close();
         waitForm.Dispose();
      }

      public static void CloseForm(I_Form formForClose)
      {
         CloseForm(formForClose,true);
      }

      /// <summary>
      /// ShomMetroPanel decides whether the tile panel reappears when this close empties the stack.
      /// </summary>
      public static void CloseForm(I_Form formForClose, bool ShomMetroPanel)
      {
         try
         {
            I_Form toOpenParentForm = null;
            formTypeIndex thisFormAgendaType = formForClose.ThisFormTypeName;

            // Modal dialogs from ShowModalForm are not on the stack, so they are only closed.
            if (formForClose.Modal)
            {
               formForClose.Close();
               return;
            }

            // Statistics and browser screens are hidden rather than closed, so the one cached
            // instance of each can be shown again; every other screen is closed and later
            // disposed. The hidden one goes to the back, so that BringToFront restacks it when shown
            // again: on Mono a screen opened meanwhile restacks only the visible children of
            // panelMain, which leaves the hidden one below the licence panel.
            if (formForClose is FormStatistics || formForClose is FormIEBrowser)
            {
               formForClose.Visible = false;
               formForClose.SendToBack();
            }
            else
            {
               formForClose.Close();
            }

            // A screen still visible here did not close (for example, a FormClosing handler
            // cancelled it), so the stack and panels stay as they are.
            if (formForClose.Visible == true)
            {
               return;
            }

            // Whichever form was passed, the last entry is treated as the one closing. The entry
            // below it is the parent to return to, and the control to refocus comes from the
            // closing entry, where it was saved when that screen opened.
            if (openFormsOrder.Count > 1)
            {
               toOpenParentForm = ((OpenFormStruct)openFormsOrder[openFormsOrder.Count - 2]).OpenForm;
               toOpenParentForm.Activate();
               try
               {
                  // ActiveControl is set only on a visible parent.
                  if (toOpenParentForm.Visible)
                  {
                     toOpenParentForm.ActiveControl = ((OpenFormStruct)openFormsOrder[openFormsOrder.Count - 1]).ParentActiveControl;
                  }

                  // Lets the parent react to its child closing. Any exception from this restore
                  // step is ignored, so the entry is still popped.
                  toOpenParentForm.ReturnFromChildFormCall(formForClose);
               }
               catch
               { }
            }

            try
            {
               // Removes the top entry. On an empty stack RemoveAt(-1) throws, and that exception
               // is shown.
               openFormsOrder.RemoveAt(openFormsOrder.Count - 1);
            }
            catch (Exception exep)
            {
               C_Exception.ShowException(exep);
            }
            // Runs after the pop, so the buttons and breadcrumb reflect the screen now on top.
            MetroAndTopPanelRefresh(ShomMetroPanel);

            // The cached Statistics and browser instances stay alive for reuse; every other closed
            // screen is disposed.
            if (!(formForClose is FormStatistics) && !(formForClose is FormIEBrowser))
            {
               formForClose.Dispose();
            }

         }
         catch (Exception ex)
         {
            C_Exception.ShowException(ex);
         }
      }

      /// <summary>
      /// Empty stack with the flag set: the tile panel is shown with no top buttons. Empty stack
      /// with the flag clear: only the breadcrumb changes, since a new screen follows. Otherwise
      /// the buttons for the top entry's type are shown.
      /// </summary>
      private static void MetroAndTopPanelRefresh(bool ShomMetroPanel)
      {
         if (openFormsOrder.Count == 0 && ShomMetroPanel != false)
         {
            topForm.MetroPanelVisible = true;
            topForm.ShowPanelTopButtons(formTypeIndex.None);
         }
         else if (openFormsOrder.Count > 0)
         {
            topForm.ShowPanelTopButtons(((OpenFormStruct)openFormsOrder[openFormsOrder.Count - 1]).OpenFormAgendaType);
         }
         MainFormSetOpenFormsText();
      }

      /// <summary>
      /// Passes false so the tile panel is not shown between closing this screen and opening the
      /// next one.
      /// </summary>
      public static void CloseFormBeforeOpenNewForm()
      {
         //volá se pokud chci zavrit formular pred otevrenim noveho (neplati pro FormDialog)
         if (openFormsOrder.Count > 0)
         {
            CloseForm(((OpenFormStruct)openFormsOrder[openFormsOrder.Count - 1]).OpenForm,false);
         }
      }

      /// <summary>
      /// Closes the top screen; the tile panel reappears if that empties the stack.
      /// </summary>
      public static void CloseActualForm()
      {
         if (openFormsOrder.Count > 0)
         {
            CloseForm(((OpenFormStruct)openFormsOrder[openFormsOrder.Count - 1]).OpenForm, true);
         }
      }

      /// <summary>
      /// Forwards a resize of the main window to the screen on top only; screens below it get no
      /// call.
      /// </summary>
      public static void ResizeEndActualForm()
      {
         if (openFormsOrder.Count > 0)
         {
            I_Form newForm = ((OpenFormStruct)openFormsOrder[openFormsOrder.Count - 1]).OpenForm;
            newForm.ResizeEnd_IFormCall(newForm);
         }
      }

      /// <summary>
      /// Joins the Text of every stacked screen, bottom first, with " / ". For a stack with texts
      /// A, B and C the result is "A / B / C"; one screen gives "A"; an empty stack gives "".
      /// </summary>
      public static void MainFormSetOpenFormsText()
      {
         string ftext = "";
         string fPreText = "";
         I_Form item = null;
         for (int i = 0; i < openFormsOrder.Count; i++)
         {
            item = ((OpenFormStruct)openFormsOrder[i]).OpenForm;
            if (i == openFormsOrder.Count - 1)
            {
               ftext = item.Text;
            }
            else if (fPreText == "")
            {
               fPreText = item.Text;
            }
            else
            {
               fPreText = fPreText + " / " + item.Text;
            }
         }
         if (fPreText != "")
         {
            // The separator is added only when some screen lies below the top one.
            ftext = fPreText + " / " + ftext;
         }
         topForm.OpenFormsText = ftext;
      }

      /// <summary>
      /// Linear scan by reference in which the last match wins; returns formOpenState.None for a
      /// form not on the stack, such as a modal dialog.
      /// </summary>
      public static formOpenState ThisFormOpenState(I_Form thisForm)
      {
         formOpenState openState = formOpenState.None;

         for (int i = 0; i < openFormsOrder.Count; i++)
         {
            if (((OpenFormStruct)openFormsOrder[i]).OpenForm == thisForm)
            {
               openState = ((OpenFormStruct)openFormsOrder[i]).OpenFormState;
            }
         }
         return openState;
      }
      /// <summary>
      /// Two passes: first the parent of thisForm, then that parent's type. Returns
      /// formTypeIndex.None when thisForm has no parent or its parent is no longer on the stack.
      /// </summary>
      public static formTypeIndex ThisFormParentAgenda(I_Form thisForm)
      {
         formTypeIndex agenda = formTypeIndex.None;
         I_Form parentForm = null;
         
         for (int i = 0; i < openFormsOrder.Count; i++)
         {
            if (((OpenFormStruct)openFormsOrder[i]).OpenForm == thisForm)
            {
               parentForm = ((OpenFormStruct)openFormsOrder[i]).ParentForm;
            }
         }

         if (parentForm != null)
         {
            for (int i = 0; i < openFormsOrder.Count; i++)
            {
               if (((OpenFormStruct)openFormsOrder[i]).OpenForm == parentForm)
               {
                  agenda = ((OpenFormStruct)openFormsOrder[i]).OpenFormAgendaType;
               }
            }
         }
         return agenda;
      }
      /// <summary>
      /// Accepts any Form and compares by reference. Returns null when the form is not stacked or
      /// was opened with no parent.
      /// </summary>
      public static I_Form ThisFormParentForm(Form thisForm)
      {
         I_Form parentForm = null;

         for (int i = 0; i < openFormsOrder.Count; i++)
         {
            if (((OpenFormStruct)openFormsOrder[i]).OpenForm == thisForm)
            {
               parentForm = ((OpenFormStruct)openFormsOrder[i]).ParentForm;
            }
         }
         return parentForm;
      }

      public static void ProgressInfoStop()
      {
         topForm.ProgressInfo.Visible = false;
      }
      /// <summary>
      /// Marquee mode ignores the numbers. Otherwise the bar runs from 0 to maximum, and
      /// progressValue must lie in that range or ProgressBar throws; for example, 30 with maximum
      /// 60 shows the bar half filled.
      /// </summary>
      public static void ProgressInfoPosition(string text, bool ProgressNeverEnd = true, int progressValue = 0, int maximum = 100)
      {
         //zkontroluje jestli nejsou nicim prekryty a zviditelni je
         topForm.ProgressInfo.Visible = true;
         topForm.ProgressInfo.BringToFront();
         
         if (ProgressNeverEnd)
         {
            // Marquee style animates with no fixed end.
            topForm.ProgressInfo.ProgressBar.Style = ProgressBarStyle.Marquee;
         }
         else
         {
            topForm.ProgressInfo.ProgressBar.Style = ProgressBarStyle.Continuous;
            topForm.ProgressInfo.ProgressBar.Minimum = 0;
            topForm.ProgressInfo.ProgressBar.Maximum = maximum;
            topForm.ProgressInfo.ProgressBar.Value = progressValue;
         }
      }
      public static void ProgressInfoShowDetailForm()
      {
      }

      public static void PanelHorizontalCenter(Form currentForm, Panel panelCenter)
      {
         // Sets the vertical position: half the form height minus half the panel height, lifted 40
         // pixels. For example, Height 600 and panel 200 give 300 - 100 - 40 = 160, with integer
         // division.
         panelCenter.Top = (currentForm.Height / 2) - (panelCenter.Height / 2) - 40;
      }
      public static void ControlHorizontalCenter(Form currentForm, Control controlToCenter)
      {
         // Same formula for any control: Height 500 and control 50 give 250 - 25 - 40 = 185.
         controlToCenter.Top = (currentForm.Height / 2) - (controlToCenter.Height / 2) - 40;
      }
      /// <summary>
      /// Paints a button in the main window's line colour with white text and a 1-pixel border. The
      /// border turns black for the form's accept button, or when the line colour is WhiteSmoke,
      /// where a border in that colour would not stand out. Any exception is ignored.
      /// </summary>
      public static void SetColorLineToButton(Button currentButton, bool buttonIsAcceptable = false)
      {
         try
         {
            if (topForm != null)
            {
               currentButton.BackColor = topForm.ColorLine;
            }
            currentButton.ForeColor = Color.White;
            currentButton.FlatAppearance.BorderSize = 1;

            if (topForm.ColorLine == Color.WhiteSmoke || buttonIsAcceptable)
            {
               currentButton.FlatAppearance.BorderColor = Color.Black;
            }
            else
            {
               currentButton.FlatAppearance.BorderColor = topForm.ColorLine;
            }
         }
         catch { }
      }
      public static void SetColorLineToDataGridView(DataGridView currentGrid)
      {
         // Selected rows take the line colour, while headers get a fixed Gainsboro background.
         currentGrid.RowsDefaultCellStyle.SelectionBackColor = topForm.ColorLine;
         currentGrid.ColumnHeadersDefaultCellStyle.BackColor = Color.Gainsboro;
      }
      /// <summary>
      /// Returns false after a warning when startup left the database unreachable or its upgrade
      /// failed; every other startup state returns true silently.
      /// </summary>
      public static bool CheckAvailability()
      {
         bool isAvailability = true;

         switch (Program.AfterStartStateActual)
         {
            case Program.AfterStartState.BadConnection:
               isAvailability = false;
               I_MessageBox.Show(Properties.Resources.DatabaseConnectNotWork, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            break;

            case Program.AfterStartState.BadUpgradeDatabase:
               isAvailability = false;
               I_MessageBox.Show(Properties.Resources.UpgradeDBFailure, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            break;
         }
         return isAvailability;
      }

      /// <summary>
      /// Applies the line colours to buttons and grids that are direct children of currentParent,
      /// or of the form when it is null. Buttons compare by reference with the form's AcceptButton
      /// to get the black border.
      /// </summary>
      public static void SetColorLineOnControl(Form CurrentForm, Control currentParent = null)
      {
         if (currentParent == null)
         {
            currentParent = CurrentForm;
         }

         foreach (Control item in currentParent.Controls)
         {
            if (item is Button)
            {
               if (CurrentForm.AcceptButton == item)
               {
                  I_FormUtils.SetColorLineToButton((Button)item, true);
               }
               else
               {
                  I_FormUtils.SetColorLineToButton((Button)item);
               }
            }
            if (item is DataGridView)
            {
               I_FormUtils.SetColorLineToDataGridView((DataGridView)item);
            }

            // Only one level inside a GroupBox is visited; other containers, such as panels, and
            // deeper nesting are not descended into.
            if (item is GroupBox)
            {
               foreach (Control item2 in item.Controls)
               {
                  if (item2 is Button)
                  {
                     if (CurrentForm.AcceptButton == item2)
                     {
                        I_FormUtils.SetColorLineToButton((Button)item2, true);
                     }
                     else
                     {
                        I_FormUtils.SetColorLineToButton((Button)item2);
                     }
                  }
                  if (item2 is DataGridView)
                  {
                     I_FormUtils.SetColorLineToDataGridView((DataGridView)item2);
                  }
               }
            }
         }
      }

   }
}
