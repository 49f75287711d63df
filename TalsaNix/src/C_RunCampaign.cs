using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using EasyEmailClassLibrary;

namespace TalsaNix
{
    /// <summary>
    /// Sends a campaign: selects the recipients of its address lists that are still to be sent
    /// (C_ServerDifference.RunCampaignSql), builds each message from the campaign with the
    /// recipient's fields and the embedded scripts' results filled in, sends it over SMTP as the
    /// SMTP options say, writes each result to Table_SentMessage and reports progress through
    /// OnSentMessage. Run blocks until done and keeps the user interface responsive meanwhile;
    /// the events are raised on the caller's thread. With TestEmail set every message goes to
    /// that address only and is recorded as a test message.
    /// </summary>
    public class C_RunCampaign
    {
        public enum RunCampaignModeEnum { Normal, Scheduled }

        public enum SendEventType { Start, Sent, LastMessageSent, Abort }

        public delegate void SentMessageDelegate(object sender, C_SentMessageEventArg arg);

        public event SentMessageDelegate OnSentMessage;

        /// <summary>Counts of a run: messages sent, messages failed, list entries beyond the first for one address.</summary>
        public class C_RunCampaignCount
        {
            public int SentCount { get; set; }
            public int ErrorCount { get; set; }
            public int Duplicate { get; set; }
        }

        public class C_SentMessageEventArg : EventArgs
        {
            public C_SentMessageEventArg(SendEventType eventType, int recordsCount, int recordsPosition, int enquedCount, bool cancel, C_RunCampaignCount runCampaignCount)
            {
                EventType = eventType;
                RecordsCount = recordsCount;
                RecordsPosition = recordsPosition;
                EnquedCount = enquedCount;
                Cancel = cancel;
                RunCampaignCount = runCampaignCount;
            }

            public SendEventType EventType { get; private set; }
            /// <summary>Messages of this run.</summary>
            public int RecordsCount { get; private set; }
            /// <summary>Messages handled so far (sent or failed).</summary>
            public int RecordsPosition { get; private set; }
            /// <summary>Messages still waiting to be sent.</summary>
            public int EnquedCount { get; private set; }
            public bool Cancel { get; private set; }
            public C_RunCampaignCount RunCampaignCount { get; private set; }
        }

        /// <summary>A value put into the text for [[Name]], formatted with Format ("{0}" unless a tag gives its own).</summary>
        public class C_Variable
        {
            public C_Variable(object value, string format = "{0}")
            {
                Value = value;
                Format = format;
            }

            public string Format { get; set; }
            public object Value { get; set; }

            static readonly string[,] _prefixes = {
                { "SubsL_", "AddressList_" }, { "Subs_", "Address_" }, { "CampG_", "CampaignGroup_" }, { "Camp_", "Campaign_" }, { "Pop_", "Account_" } };

            /// <summary>The placeholder name of a column, e.g. Subs_Email → Address_Email, SubsL_GUID → AddressList_GUID.</summary>
            public static string GetVariableName(string columnName)
            {
                for (int i = 0; i < _prefixes.GetLength(0); i++)
                {
                    if (columnName.StartsWith(_prefixes[i, 0], StringComparison.OrdinalIgnoreCase))
                        return _prefixes[i, 1] + columnName.Substring(_prefixes[i, 0].Length);
                }
                return columnName;
            }
        }

        /// <summary>[[Name]] or [[Name Format=*format*]].</summary>
        static readonly Regex _variableRegex = new Regex(@"\[\[(?<name>[^\[\]\s]+)(\s+Format=\*(?<format>.*?)\*)?\]\]", RegexOptions.Singleline);

        C_DataModul _dataModul;
        C_SmtpOptions _smtpOptions;
        volatile bool _cancel;
        Dictionary<string, C_Variable> _variables = new Dictionary<string, C_Variable>(StringComparer.OrdinalIgnoreCase);

        /// <summary>For filling texts only (preview, field list).</summary>
        public C_RunCampaign()
        {
            SetVariable("Date", DateTime.Now);
        }

        public C_RunCampaign(C_DataModul dataModul, C_SmtpOptions smtpOptions) : this()
        {
            _dataModul = dataModul;
            _smtpOptions = smtpOptions;
        }

        /// <summary>Null for a real send; otherwise the address every message of a test send goes to.</summary>
        public string TestEmail { get; set; }

        /// <summary>The values [[Name]] placeholders are filled from (names compared without case).</summary>
        public Dictionary<string, C_Variable> Variables
        {
            get { return _variables; }
        }

        public void SetVariable(string name, object value)
        {
            C_Variable variable;
            if (_variables.TryGetValue(name, out variable))
                variable.Value = value;
            else
                _variables[name] = new C_Variable(value);
        }

        /// <summary>Replaces each [[Name]] / [[Name Format=*fmt*]] of a known variable with its formatted value; others stay.</summary>
        public string InsertVariables(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            return _variableRegex.Replace(text, delegate (Match match)
            {
                C_Variable variable;
                if (!_variables.TryGetValue(match.Groups["name"].Value, out variable))
                    return match.Value;
                string format = match.Groups["format"].Value != "" ? match.Groups["format"].Value : variable.Format;
                try
                {
                    return string.Format(format, variable.Value == DBNull.Value ? null : variable.Value);
                }
                catch (FormatException)
                {
                    return match.Value;
                }
            });
        }

        /// <summary>Replaces the [[cs:Name]] tags with the results of the prepared embedded scripts (I_EmbeddedScripts).</summary>
        public EScriptResult InsertEmbeddedSriptsResults(string text)
        {
            EScriptResult result = I_EmbeddedScripts.InsertScriptResults(text);
            if (result.stringResult == null)
                result.stringResult = text;
            return result;
        }

        /// <summary>
        /// The recipients query of a campaign as a format: {0} takes the column list, e.g.
        /// "TOP (1) Table_Subscriber.*, Table_SubscriberList.*, Table_Pop.Pop_Email".
        /// </summary>
        public static string CreateSendSqlFormat(Guid campaignGuid)
        {
            return "SELECT {0} FROM Table_SubscriberListBind " +
                "INNER JOIN Table_SubscriberList ON Table_SubscriberList.SubsL_GUID = Table_SubscriberListBind.SubsLB_SubscriberList_GUID " +
                "INNER JOIN Table_SubscriberBind ON Table_SubscriberBind.SubsB_SubscriberList_GUID = Table_SubscriberList.SubsL_GUID " +
                "INNER JOIN Table_Subscriber ON Table_Subscriber.Subs_GUID = Table_SubscriberBind.SubsB_Subscriber_GUID " +
                "LEFT OUTER JOIN Table_Pop ON 1 = 1 " +
                "WHERE Table_SubscriberListBind.SubsLB_Campaign_GUID = '" + campaignGuid.ToString("N") + "'";
        }

        /// <summary>Stops the running send after the message being sent; Run then raises Abort.</summary>
        public void CancelAsyn()
        {
            _cancel = true;
        }

        /// <summary>
        /// Sends the campaign to at most blockSize recipients not yet sent with this kind of send
        /// (when checkIsSent), skipping blocked and unsubscribed addresses and those outside the
        /// campaign's address filter.
        /// </summary>
        public void Run(Guid campaignGuid, bool checkIsSent, int blockSize)
        {
            _cancel = false;
            DbConnection dbConnection = _dataModul.DbConnection;
            string campaignGuidN = campaignGuid.ToString("N");
            C_SentMessage.SentTypeEnum sentType = TestEmail == null ? C_SentMessage.SentTypeEnum.Final : C_SentMessage.SentTypeEnum.Test;
            C_RunCampaignCount count = new C_RunCampaignCount();

            DataTable tableCampaign = C_DataModulSql.Fill(new DataTable("Table_Campaign"), dbConnection, null,
                "Select * From Table_Campaign LEFT OUTER JOIN Table_CampaignGroup ON Table_Campaign.Camp_GroupId = Table_CampaignGroup.CampG_ID Where Camp_GUID = @CampaignGuid",
                "@CampaignGuid", campaignGuidN);
            if (tableCampaign.Rows.Count == 0)
            {
                Raise(SendEventType.Start, 0, 0, 0, false, count);
                Raise(SendEventType.LastMessageSent, 0, 0, 0, false, count);
                return;
            }
            DataRow campaign = tableCampaign.Rows[0];

            string sqlWhere = null;
            string filterXml = Global_FunLib.GetFieldValueString(campaign, "Camp_EmailFilter");
            if (!string.IsNullOrEmpty(filterXml))
            {
                UsFilterLib.C_FilterPanel filterPanel = new UsFilterLib.C_FilterPanel();
                filterPanel.XmlString = filterXml;
                sqlWhere = filterPanel.Sql;
                filterPanel.Dispose();
            }

            // The campaign's lists, as a subquery on @CampaignGuid.
            string lists = "SELECT SubsLB_SubscriberList_GUID FROM Table_SubscriberListBind WHERE SubsLB_Campaign_GUID = @CampaignGuid";
            string sql = _dataModul.ServerDifference.RunCampaignSql(campaignGuid, lists, checkIsSent, sentType, 0, blockSize, sqlWhere);
            DataTable recipients = C_DataModulSql.Fill(new DataTable("Table_Subscriber"), dbConnection, null, sql, "@CampaignGuid", campaignGuidN);
            count.Duplicate = Convert.ToInt32(C_DataModulSql.Command(dbConnection, null,
                "SELECT COUNT(*) - COUNT(DISTINCT LOWER(S.Subs_Email)) FROM Table_SubscriberBind SB INNER JOIN Table_Subscriber S ON S.Subs_GUID = SB.SubsB_Subscriber_GUID " +
                "WHERE SB.SubsB_SubscriberList_GUID IN (" + lists + ")", "@CampaignGuid", campaignGuidN).ExecuteScalar());
            object accountEmail = C_DataModulSql.Command(dbConnection, null, "SELECT Pop_Email FROM Table_Pop WHERE Pop_Email IS NOT NULL").ExecuteScalar();

            // The message parts: from the campaign's MIME source when there is one.
            string subject = Global_FunLib.GetFieldValueString(campaign, "Camp_Subject") ?? "";
            string bodyText = Global_FunLib.GetFieldValueString(campaign, "Camp_BodyText");
            string bodyHtml = Global_FunLib.GetFieldValueString(campaign, "Camp_BodyHtml");
            List<Attachment> attachments = new List<Attachment>();
            byte[] mimeSource = campaign["Camp_Mime"] as byte[];
            if (mimeSource != null && mimeSource.Length > 0)
            {
                C_Mime mime = new C_Mime(mimeSource, Encoding.UTF8);
                bodyText = mime.BodyText;
                bodyHtml = mime.BodyHtml;
                attachments = mime.Attachments;
            }
            // An empty HTML part (the editor keeps one for text-only campaigns) would hide the text in mail readers.
            if ((campaign["Camp_PlainTextOnly"] is bool && (bool)campaign["Camp_PlainTextOnly"]) || string.IsNullOrWhiteSpace(bodyHtml))
                bodyHtml = null;
            List<byte[]> attachmentData = new List<byte[]>();
            foreach (Attachment attachment in attachments)
            {
                MemoryStream stream = new MemoryStream();
                attachment.ContentStream.CopyTo(stream);
                attachmentData.Add(stream.ToArray());
            }
            string fromEmail = Global_FunLib.GetFieldValueString(campaign, "Camp_FromEmail") ?? _smtpOptions.EmailFrom;
            string fromName = Global_FunLib.GetFieldValueString(campaign, "Camp_FromName") ?? _smtpOptions.NameFrom;
            MailAddress from = new MailAddress(fromEmail, fromName, Encoding.UTF8);
            bool insertAd = C_Data.ApplicationType == C_Data.ApplicationTypeEnum.Trial || C_Data.ApplicationType == C_Data.ApplicationTypeEnum.Free;

            foreach (DataColumn column in tableCampaign.Columns)
                SetVariable(C_Variable.GetVariableName(column.ColumnName), campaign[column]);
            SetVariable(C_Variable.GetVariableName("Pop_Email"), accountEmail);
            I_EmbeddedScripts.DataRowCampaign = campaign;

            int recordsCount = recipients.Rows.Count;
            int position = 0;
            Guid seriesGuid = Guid.NewGuid();
            Raise(SendEventType.Start, recordsCount, 0, recordsCount, false, count);
            SmtpClient smtpClient = CreateSmtpClient();
            try
            {
                foreach (DataRow recipient in recipients.Rows)
                {
                    if (_cancel)
                        break;
                    position++;
                    DataTable recipientTable = recipients.Clone();
                    recipientTable.ImportRow(recipient);
                    DbDataReader reader = recipientTable.CreateDataReader();
                    reader.Read();
                    I_EmbeddedScripts.DataRowSubscriber = reader;
                    foreach (DataColumn column in recipients.Columns)
                        SetVariable(C_Variable.GetVariableName(column.ColumnName), recipient[column]);
                    SetVariable("Date", DateTime.Now);

                    MailMessage message = null;
                    string error = null;
                    try
                    {
                        List<Exception> scriptErrors = new List<Exception>();
                        string messageSubject = Personalize(subject, scriptErrors);
                        string messageText = Personalize(bodyText, scriptErrors);
                        string messageHtml = Personalize(bodyHtml, scriptErrors);
                        if (scriptErrors.Count > 0)
                            throw scriptErrors[0];
                        if (insertAd)
                        {
                            if (messageText != null)
                                messageText = C_HtmlAd.InsertAdToPlain(messageText);
                            if (messageHtml != null)
                                messageHtml = C_HtmlAd.InsertAdToHtml(messageHtml, C_HtmlAd.ModeEnum.BeforeEndOfBody);
                        }
                        message = CreateMessage(from, TestEmail ?? Global_FunLib.GetFieldValueString(recipient, "Subs_Email"),
                            messageSubject, messageText, messageHtml, attachments, attachmentData);
                        Send(smtpClient, message);
                        count.SentCount++;
                    }
                    catch (Exception ex)
                    {
                        error = ex.InnerException != null ? ex.Message + " " + ex.InnerException.Message : ex.Message;
                        count.ErrorCount++;
                    }

                    C_SentMessage sentMessage = new C_SentMessage(campaignGuid, Global_FunLib.GuidFromObject(recipient["Subs_GUID"]), seriesGuid, reader,
                        sentType, recordsCount, position, recordsCount, message, false);
                    C_DataModulSql.Execute(dbConnection, null,
                        "Insert Into Table_SentMessage (SentM_CampaignGUID, SentM_SubscriberGUID, SentM_Email, SentM_SentType, SentM_ErrorMessage, SentM_Time) " +
                        "Values (@CampaignGuid, @SubscriberGuid, @Email, @SentType, @ErrorMessage, @Time)",
                        "@CampaignGuid", sentMessage.CampaignGuid.ToString("N"), "@SubscriberGuid", sentMessage.SubscriberGuid.ToString("N"),
                        "@Email", sentMessage.EmailTo, "@SentType", sentMessage.SentType.ToString().Substring(0, 1), "@ErrorMessage", error,
                        "@Time", sentMessage.SendingTime);
                    if (message != null)
                        message.Dispose();

                    Raise(position == recordsCount ? SendEventType.LastMessageSent : SendEventType.Sent, recordsCount, position, recordsCount - position, false, count);
                    if (position < recordsCount)
                    {
                        Wait(_smtpOptions.MessageSendInterval);
                        if (position % _smtpOptions.GroupSize == 0)
                            Wait(_smtpOptions.GroupInterval);
                    }
                }
            }
            finally
            {
                smtpClient.Dispose();
                I_EmbeddedScripts.DataRowSubscriber = null;
            }

            if (recordsCount == 0)
                Raise(SendEventType.LastMessageSent, 0, 0, 0, false, count);
            else if (position < recordsCount)
                Raise(SendEventType.Abort, recordsCount, position, 0, true, count);
        }

        /// <summary>The variables, then the embedded scripts' results; script errors are collected.</summary>
        string Personalize(string text, List<Exception> scriptErrors)
        {
            if (text == null)
                return null;
            EScriptResult result = InsertEmbeddedSriptsResults(InsertVariables(text));
            if (!result.withoutErrors)
                scriptErrors.AddRange(result.exceptionListOfSripts);
            return result.stringResult;
        }

        static MailMessage CreateMessage(MailAddress from, string to, string subject, string text, string html,
            List<Attachment> attachments, List<byte[]> attachmentData)
        {
            MailMessage message = new MailMessage();
            message.From = from;
            message.To.Add(to.Replace(';', ','));
            message.Subject = subject;
            message.SubjectEncoding = Encoding.UTF8;
            // Without a byte order mark: Mono's SmtpClient writes the encoding's preamble into the body next to attachments.
            message.BodyEncoding = new UTF8Encoding(false);
            message.Body = text ?? "";
            AlternateView htmlView = null;
            if (html != null)
            {
                htmlView = AlternateView.CreateAlternateViewFromString(html, Encoding.UTF8, MediaTypeNames.Text.Html);
                message.AlternateViews.Add(htmlView);
            }
            // Inline parts with a Content-ID go with the HTML (the HTML refers to them as "cid:").
            for (int i = 0; i < attachments.Count; i++)
            {
                Attachment source = attachments[i];
                MemoryStream stream = new MemoryStream(attachmentData[i]);
                if (htmlView != null && source.ContentDisposition.Inline && !string.IsNullOrEmpty(source.ContentId))
                {
                    LinkedResource resource = new LinkedResource(stream, source.ContentType.MediaType);
                    resource.ContentId = source.ContentId;
                    htmlView.LinkedResources.Add(resource);
                }
                else
                {
                    message.Attachments.Add(new Attachment(stream, source.Name, source.ContentType.MediaType));
                }
            }
            return message;
        }

        SmtpClient CreateSmtpClient()
        {
            SmtpClient smtpClient = new SmtpClient(_smtpOptions.Host, _smtpOptions.Port);
            smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
            smtpClient.EnableSsl = _smtpOptions.EnableSsl;
            smtpClient.Timeout = _smtpOptions.Timeout;
            if (_smtpOptions.RequireAuthentication)
                smtpClient.Credentials = new NetworkCredential(_smtpOptions.UserName, _smtpOptions.Password, _smtpOptions.Domain);
            return smtpClient;
        }

        /// <summary>Sends on a worker thread while this thread keeps handling the user interface; send errors are rethrown.</summary>
        static void Send(SmtpClient smtpClient, MailMessage message)
        {
            Task task = Task.Run(delegate { smtpClient.Send(message); });
            while (!task.IsCompleted)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            task.GetAwaiter().GetResult();
        }

        /// <summary>Pauses for the given milliseconds, handling the user interface; a cancel ends the pause.</summary>
        void Wait(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end && !_cancel)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        void Raise(SendEventType eventType, int recordsCount, int recordsPosition, int enquedCount, bool cancel, C_RunCampaignCount count)
        {
            if (OnSentMessage != null)
                OnSentMessage(this, new C_SentMessageEventArg(eventType, recordsCount, recordsPosition, enquedCount, cancel, count));
        }
    }
}
