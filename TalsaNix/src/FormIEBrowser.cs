/*
 * Fetches a web page's text by its address into an editable box, then either pulls the e-mail
 * addresses out of that text for C_DataModulSubscriber.ImportSubscribersFrom, or, in selection
 * mode, hands the text to the parent campaign editor and closes. PrepareAgendForm must run before
 * an import, because it creates tableSubscriberList, which ImportEmails reads and passes on
 * together with the parsed addresses. It also decides which of the two bottom buttons and whether
 * the list grid are visible, so both buttons can share one position. Navigate only fills the text
 * box, and nothing is imported until the user clicks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// A web page as text (fetched from its address, or pasted): from the address screen its e-mail
    /// addresses are imported into the ticked address lists (C_DataModulSubscriber.ImportSubscribersFrom);
    /// in selection mode from the campaign editor the page becomes the campaign's HTML.
    /// </summary>
    public class FormIEBrowser : I_Form
    {
        private TextBox textBoxUrl = new TextBox();
        /// <summary>
        /// MaxLength 0 lifts the text box's default limit of 32767 characters, so a whole page
        /// fits.
        /// </summary>
        public TextBox textBoxSource = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false, MaxLength = 0 };
        public DataGridView dataGridViewSubscriberList = new DataGridView();
        /// <summary>
        /// Replaced by each PrepareAgendForm call and null before the first one, so ImportEmails
        /// relies on that call having run.
        /// </summary>
        private DataTable tableSubscriberList;
        private Button buttonGo, buttonImport, buttonUse, buttonClose;

        public FormIEBrowser()
        {
            Text = "Web page";
            BackColor = Color.WhiteSmoke;
            ClientSize = new Size(900, 520);
            C_DialogLayout.AddLabel(this, "Address:", 10, 12);
            C_DialogLayout.Add(this, textBoxUrl, 80, 12, 560).Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            buttonGo = AddButton("Open", null, 650, 10, delegate { Navigate(); });
            buttonClose = AddButton("Close", Properties.Resources.CancelW20, 770, 10, delegate { I_FormUtils.CloseForm(this); });
            buttonGo.Anchor = buttonClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonImport = AddButton("Import e-mails", Properties.Resources.ImportW20, 10, 480, delegate { ImportEmails(); });
            // Sits at the same spot as buttonImport; PrepareAgendForm makes only one of the two
            // visible.
            buttonUse = AddButton("Use as campaign", Properties.Resources.OKW20, 10, 480, delegate { UseAsCampaign(); });
            buttonImport.Anchor = buttonUse.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            C_DialogLayout.Add(this, textBoxSource, 10, 50, 620).Height = 420;
            textBoxSource.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewSubscriberList.AutoGenerateColumns = false;
            // Bound to SubsL_Select, the flag ImportEmails checks; the same table, ticks included,
            // is what ImportSubscribersFrom receives.
            dataGridViewSubscriberList.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = "SubsL_Select", HeaderText = "", Width = 30 });
            dataGridViewSubscriberList.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "SubsL_Name", HeaderText = "Import into", Width = 200, ReadOnly = true });
            dataGridViewSubscriberList.AllowUserToAddRows = false;
            dataGridViewSubscriberList.RowHeadersVisible = false;
            dataGridViewSubscriberList.BackgroundColor = Color.White;
            C_DialogLayout.Add(this, dataGridViewSubscriberList, 640, 50, 250).Height = 420;
            dataGridViewSubscriberList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            // Enter in the address box opens the page.
            AcceptButton = buttonGo;
            CancelButton = buttonClose;
            ShowFormFirst_IForm += delegate { I_FormUtils.SetColorLineOnControl(this, null); };
        }

        private Button AddButton(string text, Image image, int left, int top, EventHandler click)
        {
            return C_DialogLayout.AddToolButton(this, text, image, left, top, 115, click);
        }

        /// <summary>
        /// The one instance is shown again for each opening: the address lists are read anew and the
        /// buttons follow the opening mode.
        /// </summary>
        public void PrepareAgendForm(formOpenState openState)
        {
            // Only formOpenState.Selecion gives the campaign mode; every other state shows the
            // import button and the list grid.
            bool selection = openState == formOpenState.Selecion;
            buttonUse.Visible = selection;
            buttonImport.Visible = dataGridViewSubscriberList.Visible = !selection;
            // A fresh table on every opening, so lists added since the last opening appear and
            // earlier ticks are not carried over.
            tableSubscriberList = new DataTable();
            C_DataModulSubscriber.SubscribeListForImportFill(tableSubscriberList);
            dataGridViewSubscriberList.DataSource = tableSubscriberList;
        }

        private void Navigate()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                using (WebClient webClient = new WebClient())
                {
                    // The page is read as text with UTF-8, so non-ASCII characters of a UTF-8 page
                    // are kept.
                    webClient.Encoding = System.Text.Encoding.UTF8;
                    // Trim drops spaces pasted around the address. Any failure, such as a bad
                    // address or a network error, goes to C_Exception.ShowException and leaves the
                    // old text in the box.
                    textBoxSource.Text = webClient.DownloadString(textBoxUrl.Text.Trim());
                }
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
            finally
            {
                // The finally block resets the cursor whether or not the download succeeded.
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The text is cut at every character that cannot be part of an address (mailto: included);
        /// ImportSubscribersFrom keeps the pieces that are addresses.
        /// </summary>
        private void ImportEmails()
        {
            // Commits a tick that is still being edited in a grid cell, so the check below sees it
            // in the table.
            dataGridViewSubscriberList.EndEdit();
            // A row never ticked can hold DBNull, hence the is bool test before the cast. When no
            // list is ticked, nothing is parsed or imported.
            if (!tableSubscriberList.Rows.Cast<DataRow>().Any(r => r["SubsL_Select"] is bool && (bool)r["SubsL_Select"]))
            {
                I_MessageBox.Show(Properties.Resources.Import_YouMustChooseSubsList, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string[] lines = textBoxSource.Text.Split(" \t\r\n<>\"'()[]{},;:=/\\".ToCharArray(), StringSplitOptions.RemoveEmptyEntries)
                .Select(s => s.Trim('.').ToLower()).Where(I_Functions.isEmailAddress).Distinct().ToArray();
            try
            {
                Cursor = Cursors.WaitCursor;
                // The count in the completion message is lines.Length, the number of distinct
                // addresses found, not the number of rows the import added.
                C_DataModulSubscriber.ImportSubscribersFrom(tableSubscriberList, lines);
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
                // The return skips the completion message after an error; the finally block still
                // resets the cursor.
                return;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            I_MessageBox.Show(string.Format(Properties.Resources.Import_IsCompleted, lines.Length), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void UseAsCampaign()
        {
            // When the form that opened this one is not the campaign editor, the text is dropped
            // and the window only closes.
            FormCampaignEdit formCampaignEdit = ParentI_Form as FormCampaignEdit;
            if (formCampaignEdit != null)
                formCampaignEdit.SetEmailSourceFromWebPage = textBoxSource.Text;
            I_FormUtils.CloseForm(this);
        }
    }
}
