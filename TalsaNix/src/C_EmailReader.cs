/*
 * Downloads messages from IMAP or POP3 folders through C_EmailRead, stores each one as a row of
 * Table_IncomingEmail, and turns subject keywords from Table_Word into subscribe or unsubscribe
 * actions. The reader's events drive the work for each folder. OnFolderChanged loads the UIDs
 * already stored. OnHeaderData decides whether a body must be downloaded and stores messages that
 * need none. OnMessageData stores messages that arrived with their body. OnFolderFinish runs the
 * commands, marks rows whose messages left the server as deleted, and removes stored messages from
 * the server when the folder asks for it. The handlers share per-folder UID lists that are rebuilt
 * at each folder change. Reading starts inside the constructor, ReadEmails repeats it, and
 * C_EmailReaderCounter collects totals for a text report.
 */
using System;
using System.Net.Sockets;
using System.Net.Mail;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LumiSoft.Net.Mail;
using SoldeDex;
using EasyEmailClient;
using EasyEmailClassLibrary;
using LumiSoft.Net;
using LumiSoft.Net.IMAP;
using LumiSoft.Net.IMAP.Client;
using LumiSoft.Net.POP3;
using LumiSoft.Net.POP3.Client;



namespace TalsaNix
{
    public class C_EmailReader
    {

        public System.EventHandler OnReturnBackMessage = null;

        int _bodyLenStored = 2096;    // 2096 - dlka body, ktera se ulozi do databaze
        /// <summary>
        /// Set from the constructor. When true, a subject containing "[#]" makes the message body
        /// get downloaded and its text and HTML parts get stored.
        /// </summary>
        bool _processMessageBodiesEnabled = false;
        /// <summary>
        /// Enables bounce handling: the Pop_ReturnConditions rules per account, asking for bodies
        /// of bounces whose address is not in the headers, and the subscriber return-count update
        /// in DoCommands.
        /// </summary>
        bool _processReturnBackMessages = false;
        /// <summary>
        /// Kept so that ReadEmails can run another pass over the same folders.
        /// </summary>
        List<C_Folder> _folders = null;
        /// <summary>
        /// Loaded once in the constructor. GetParameterFromSubject reads Word_SubjectFormat from
        /// its rows, and DoParameter reads Word_Command and Word_SubscriberListGuid.
        /// </summary>
        DataTable _tabWord = new DataTable("Table_Word");
        /// <summary>
        /// Cleared and refilled for each folder in the constructor, so afterwards it holds only the
        /// rows of the last folder's account. It is exposed through TabPop.
        /// </summary>
        DataTable _tabPop = new DataTable("Table_Pop");
        /// <summary>
        /// Scratch table for CheckFullUnsubscribeOfCurrentAddress. It is cleared on every call
        /// before being filled.
        /// </summary>
        DataTable _FullUnsubscribeAddress = new DataTable("Table_FullUnsubscribeAddress");
        C_EmailRead _readEmail = null;
        C_DataModul _dataModul = null;
        C_Log _log = null;
        C_DataModulSubscriber _dataModulSubscriber = null;

        /// <summary>
        /// Placeholder that marks where an id sits inside a Word_SubjectFormat value. It is located
        /// case-insensitively.
        /// </summary>
        string _guidFormat = "[[id]]";
        /// <summary>
        /// Number of characters taken as the id when a format has nothing after the placeholder. 32
        /// is the length of a GUID written with the "N" format.
        /// </summary>
        int _guidLen = 32;

        //citaci - pocitadlo

        //=================pocitadla===============
        C_EmailReaderCounter _emailReadCounter = new C_EmailReaderCounter();
        //=================pocitadla===============


        List<string> _storedMessages = new List<string>();
        /// <summary>
        /// UIDs reported as present on the server during the current folder pass.
        /// DeleteDatabaseMessages compares them with _storedMessages.
        /// </summary>
        List<string> _serverMessages = new List<string>();
        /// <summary>
        /// UIDs inserted successfully during this folder pass, collected only for folders with
        /// DeleteMessageAfterRead set. DeleteMessagesFromServer consumes them.
        /// </summary>
        List<string> _serverDeleteMessages = new List<string>();
        List<string> _headsIncoming = new List<string>();
        List<string> _bodiesIncoming = new List<string>();
        /// <summary>
        /// IMAP UIDs whose bodies must be downloaded. The reader receives this list through the ref
        /// parameter of OnFolderHeads and OnFolderFinish. OnFolderChanged assigns a new list
        /// instead of clearing this one, so a list already handed out keeps its contents.
        /// </summary>
        List<string> _downloadImapMessagesBodyUid = new List<string>();
        /// <summary>
        /// Value written to Down_DateRead of every inserted row. The field initializer covers the
        /// pass that starts in the constructor, and ReadEmails resets it for each later pass.
        /// </summary>
        DateTime _dateRead = DateTime.Now;
        /// <summary>
        /// Inclusive lower bound on Down_DateRead in DoCommands. Stored rows read before it are not
        /// processed as commands again.
        /// </summary>
        DateTime _dateCommandFrom = DateTime.Now;

        /// <summary>
        /// Used here only to delete messages from the server.
        /// </summary>
        EasyEmailClient.C_Email _email = new EasyEmailClient.C_Email();
        /// <summary>
        /// Created once per reader instance and not renewed by ReadEmails. It is written in "N"
        /// format to Down_DownloadSerial, so every row inserted by one instance carries the same
        /// value.
        /// </summary>
        Guid _downloadSerial = Guid.NewGuid();
        /// <summary>
        /// Bounce header rules: the built-in set from C_Mime plus the per-account
        /// Pop_ReturnConditions lines, each tagged with its account.
        /// </summary>
        List<C_Mime.C_ReturnBackHead> _returnBackHeadItems = new List<C_Mime.C_ReturnBackHead>();
        /// <summary>
        /// Filled by _readEmail_OnException and emptied at the start of ReadEmails. The counter
        /// keeps its own list, which is never emptied.
        /// </summary>
        List<Exception> _exceptions = new List<Exception>();
        /// <summary>
        /// Runs a complete read pass before it returns. The order of steps matters. The word table
        /// is loaded first, the bounce rules are built next, and the reader's handlers are
        /// attached. An empty Table_Word is logged and thrown, and this happens before
        /// ReadEmailAccounts, so no messages are read without command words.
        /// </summary>
        public C_EmailReader(List<C_Folder> folders, C_DataModul dataModul, DateTime dateCommandFrom, bool processMessageBody, bool processReturnedMessages)
        {
            _processReturnBackMessages = processReturnedMessages;
            _processMessageBodiesEnabled = processMessageBody;
            _dataModul = dataModul;
            if (_dataModul != null)
            {
                _dataModul.Open();
            }

            _dateCommandFrom = dateCommandFrom;
            _folders = folders;


            // The subscriber data module works on the same connection as _dataModul.
            _dataModulSubscriber = new C_DataModulSubscriber(_dataModul.DbConnection);
            _log = new C_Log(dataModul);

            string strCommand = "Select * From Table_Word ";
            // Fill returns the table that replaces the field. Its rows are the command words every
            // subject is matched against.
            _tabWord = _dataModul.Fill(_tabWord, strCommand);//vezmu slovicka pro subscribe a unsubscribe
            if (processReturnedMessages)
            {
                //get head of return back messages
                C_Mime.AddReturnBackHeads(_returnBackHeadItems);
                // For each folder, Table_Pop rows matching the account's incoming server and login
                // name are read. The table is cleared first, so only that account's rows are
                // scanned. Two folders of the same account add that account's rules twice.
                foreach (C_Folder folder in folders ?? new List<C_Folder>())
                {
                    C_Account acc = folder.Account;
                    _tabPop.Clear();
                    strCommand = "Select * From Table_Pop Where Pop_Server=@Pop_Server And Pop_LoginName=@Pop_LoginName ";
                    System.Data.Common.DbDataAdapter daPop = C_DataModul.CreateDataAdapter(strCommand, _dataModul.DbConnection);
                    AddDbParameter(daPop.SelectCommand, "Pop_Server", acc.ServerIncoming);
                    AddDbParameter(daPop.SelectCommand, "Pop_LoginName", acc.LoginName);
                    daPop.Fill(_tabPop);

                    if (_tabPop != null)
                    {
                        foreach (DataRow rowPop in _tabPop.Rows)
                        {
                            string returnBackHeads = Global_FunLib.GetFieldValueString(rowPop, "Pop_ReturnConditions");
                            if (returnBackHeads != null)
                            {
                                // Each non-empty line of Pop_ReturnConditions is a rule of the
                                // form Name:Value. The name keeps the colon and the value keeps
                                // any leading space, so "X-Status: failed" gives the name
                                // "X-Status:" and the value " failed". Lines without a colon are
                                // skipped.
                                string[] lines = returnBackHeads.Split(new string[] { "\r\n", "\n", "\r" }, StringSplitOptions.RemoveEmptyEntries);
                                foreach (string sLine in lines)
                                {
                                    int indx = sLine.IndexOf(':');
                                    if (indx >= 0)
                                    {
                                        C_Mime.C_ReturnBackHead retBackHead = new C_Mime.C_ReturnBackHead(sLine.Substring(0, indx + 1), sLine.Substring(indx + 1), false, acc);
                                        _returnBackHeadItems.Add(retBackHead);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Every handler is attached here, before the first call to ReadEmailAccounts.
            _readEmail = new C_EmailRead(_processMessageBodiesEnabled);
            _readEmail.OnException +=new C_EmailRead.ExceptionDelegate(_readEmail_OnException);
            _readEmail.OnHeaderData += new C_EmailRead.ReadEmailDelegate(_readEmail_OnHeaderData);
            _readEmail.OnMessageData += new C_EmailRead.ReadEmailDelegate(_readEmail_OnMessageData);
            _readEmail.OnReadEmailsDoneIMAP +=new EventHandler(_readEmail_OnReadEmailsDoneIMAP);
            _readEmail.OnMessageExists +=new C_EmailRead.MessageExistDelegate(_readEmail_OnMessageExists);
            _readEmail.OnFolderChanged +=new C_EmailRead.FolderChangedDelegate(_readEmail_OnFolderChanged);
            _readEmail.OnFolderFinish +=new C_EmailRead.FolderFinishDelegate(_readEmail_OnFolderFinish);
            _readEmail.OnFolderHeads += new C_EmailRead.FolderHeadsDelegate(_readEmail_OnFolderHeads);
            

            // A missing or empty word table stops construction with the WordNoSequence message,
            // after it has been logged.
            if (_tabWord == null || _tabWord.Rows.Count <= 0)
            {
                Exception ex  = new Exception(Properties.Resources.WordNoSequence);
                _log.Add(ex);
                throw ex;
            }
            // The first read pass. _dateRead still holds the time the reader was created.
            _readEmail.ReadEmailAccounts(folders);

        }
        /// <summary>
        /// Gives the reader the current list of IMAP UIDs whose bodies it must fetch. The list is
        /// passed by reference, not copied.
        /// </summary>
        private void _readEmail_OnFolderHeads(C_Folder folder, ref List<string> downloadMessagesBodyUid)
        {
            downloadMessagesBodyUid = _downloadImapMessagesBodyUid;
        }
        /// <summary>
        /// Each reader exception is kept in the counter's list and in _exceptions, and is written
        /// to the log. A failure while recording is swallowed, so the reader is never interrupted
        /// from here.
        /// </summary>
        private void _readEmail_OnException(Exception ex)
        {
            
            try
            {
                _emailReadCounter.Exceptions.Add(ex);
                _exceptions.Add(ex);
                _log.Add(ex);
            }
            catch
            {
            }
        }


        /// <summary>
        /// The order is needed. DoCommands runs first so it sees the rows inserted during this
        /// folder pass. DeleteDatabaseMessages needs the per-folder UID lists before
        /// OnFolderChanged replaces them. Server deletion comes last. The body-download list is
        /// then handed back to the reader.
        /// </summary>
        private void _readEmail_OnFolderFinish(C_Folder folder, ref List<string> downloadMessagesBodyUid)
        {
            DoCommands(folder);
            DeleteDatabaseMessages(folder);
            DeleteMessagesFromServer(folder);
            downloadMessagesBodyUid = _downloadImapMessagesBodyUid;
        }


        /// <summary>
        /// The live list, emptied at the start of each ReadEmails call.
        /// </summary>
        public List<Exception> Exceptions
        {
            get
            {
                return _exceptions;
            }
        }



        //provede prikaz na zaklade subjectu prichoziho mailu
        void DoCommands(C_Folder folder)
        {
            // Takes this folder's stored rows with Down_DateRead at or after _dateCommandFrom that
            // are not bounces, oldest received first, so commands from one sender apply in arrival
            // order. Any exception stops the remaining rows and the bounce update for this folder,
            // and is only logged.
            try
            {
                string strCommand = " Select Down_Subject, Down_EmailFrom, Down_BodyText, Down_BodyHtml From Table_IncomingEmail Where ";
                strCommand += " Down_server = @Down_Server ";
                strCommand += " AND Down_LoginName = @Down_LoginName ";
                strCommand += " AND Down_FolderUid = @Down_FolderUid ";
                strCommand += " AND Down_DateRead >= '" + _dateCommandFrom.ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                strCommand += " AND ((Down_ReturnBack is null) OR (Down_ReturnBack = '0'))";
                strCommand += " ORDER BY Down_DateReceived ";
                System.Data.Common.DbDataAdapter daIncoming = C_DataModul.CreateDataAdapter(strCommand, _dataModul.DbConnection);
                AddDbParameter(daIncoming.SelectCommand, "Down_Server", folder.Account.ServerIncoming);
                AddDbParameter(daIncoming.SelectCommand, "Down_LoginName", folder.Account.LoginNameToLowerShort);
                AddDbParameter(daIncoming.SelectCommand, "Down_FolderUid", folder.FolderId);
                DataTable tabIncomingEmail = new DataTable("Table_IncomingEmail");
                daIncoming.Fill(tabIncomingEmail);

                // Counts every row fetched, whether or not its subject matches a word.
                _emailReadCounter.ProcessedEmailFromDB += tabIncomingEmail.Rows.Count;




                foreach (DataRow row in tabIncomingEmail.Rows)
                {
                    string subject = Global_FunLib.GetFieldValueString(row, "Down_Subject");
                    string emailFrom = Global_FunLib.GetFieldValueString(row, "Down_EmailFrom");
                    string bodyText = Global_FunLib.GetFieldValueString(row, "Down_BodyText"); ;
                    string bodyHtml = Global_FunLib.GetFieldValueString(row, "Down_BodyHtml"); ;
                    string strReturnBack = Global_FunLib.GetFieldValueString(row, "Down_ReturnBack");
                    bool isReturnBack = strReturnBack != null && strReturnBack == "1";
                    if (!isReturnBack)
                    {
                        DataTable tabWordsInEmail = null;
                        // incrementCommandCount is true here, so EmailCommandCount rises during
                        // command processing and not when messages are stored.
                        string parameter = GetParameterFromSubject(subject, out tabWordsInEmail, true);
                        // A subject containing "[u=...]" directs the command at the address inside
                        // the brackets instead of the sender.
                        emailFrom = GetEmailFromSubject(subject, emailFrom);

                        // Several word rows can match one subject. Each of them is applied, and
                        // all receive the same parameter: the one found for the last matching row.
                        if (tabWordsInEmail != null && tabWordsInEmail.Rows.Count > 0)
                        {
                            foreach (DataRow rowWord in tabWordsInEmail.Rows)
                            {
                                DoParameter(rowWord, emailFrom, parameter, subject, bodyText, bodyHtml);
                            }
                        }
                    }
                }


                //zpracuj navratove emaily - vypocitej pocetnost vratk na subs_email
                // a binduj datum doruceni
                if (_processReturnBackMessages)
                {
                    // For each bounce row of this folder with a non-empty bounced address, the
                    // subscriber whose Subs_Email equals that address is updated. This happens
                    // only when the bounce was received after the subscriber's recorded bounce
                    // date, or none is recorded. The update stores the bounce's date, so the same
                    // row no longer passes that condition on a later run.
                    strCommand =
@"UPDATE       Table_Subscriber
SET                Subs_ReturnCount = Table_Subscriber.Subs_ReturnCount + 1, Subs_ReturnBackDateReceived = Table_IncomingEmail.Down_DateReceived
FROM            Table_IncomingEmail INNER JOIN
                         Table_Subscriber ON Table_IncomingEmail.Down_ReturnBackEmail = Table_Subscriber.Subs_Email AND 
                         (Table_IncomingEmail.Down_DateReceived > Table_Subscriber.Subs_ReturnBackDateReceived OR
                         Table_Subscriber.Subs_ReturnBackDateReceived IS NULL)
WHERE        (Table_IncomingEmail.Down_Server = @Down_Server) AND (Table_IncomingEmail.Down_LoginName = @Down_LoginName) AND 
                         (Table_IncomingEmail.Down_FolderUid = @Down_FolderUid) AND (NOT (Table_IncomingEmail.Down_ReturnBack IS NULL)) AND 
                         (NOT (Table_IncomingEmail.Down_ReturnBackEmail IS NULL)) AND (Table_IncomingEmail.Down_ReturnBackEmail <> '')";
                    System.Data.Common.DbCommand cmd = C_DataModul.CreateDbCommand(strCommand, _dataModul.DbConnection);
                    AddDbParameter(cmd, "Down_Server", folder.Account.ServerIncoming);
                    AddDbParameter(cmd, "Down_LoginName", folder.Account.LoginNameToLowerShort);
                    AddDbParameter(cmd, "Down_FolderUid", folder.FolderId);
                    // The number of subscriber rows affected is added to ReturnBackCount.
                    int iCount = cmd.ExecuteNonQuery();
                    _emailReadCounter.ReturnBackCount += iCount;
                }

            }
            catch (Exception ex)
            {
                _log.Add(ex);
            }
        }

        /// <summary>
        /// Returns the text between "[u=" and the next "]", trimmed, or the given sender when no
        /// such pair exists. For "x [u= abc ]": index=2, index1=10, Substring(5, 5) gives " abc ",
        /// and the result is "abc".
        /// </summary>
        static string GetEmailFromSubject(string subject, string emailFrom)
        {
            string search = "[u=";
            if (subject!=null)
            {
                int index = subject.IndexOf(search);
                if (index >= 0)
                {
                    int index1 = subject.IndexOf("]", index);
                    if (index1 > index)
                    {
                        emailFrom = subject.Substring(index + search.Length, index1 - index - search.Length);
                        emailFrom = emailFrom.Trim();
                    }
                }
            }
            return emailFrom;
        }


        /// <summary>
        /// Runs only for folders with DeleteMessageAfterRead set and at least one stored UID
        /// queued. IMAP receives the UIDs as one comma-separated string, so ["12","15"] becomes
        /// "12,15". POP3 receives the list itself. The deleted count grows by the list size, not by
        /// what the server confirms. Errors are logged, and a logging failure is swallowed.
        /// </summary>
        void DeleteMessagesFromServer(C_Folder folder)
        {
            try
            {
                
                if (folder.DeleteMessageAfterRead && _serverDeleteMessages.Count > 0)
                {
                    string messages = string.Empty;
                    foreach (string messageUid in _serverDeleteMessages)
                    {
                        messages += messageUid + ",";
                    }
                    messages = messages.Trim(new char[] { ',' });
                    switch (folder.Account.ServerTypeIncoming)
                    {
                        case EasyEmailClient.C_Email.AccountType.IMAP:

                            _email.DeleteMessageIMAP(folder, true, messages, true);
                            _emailReadCounter.EmailDeletedCount += _serverDeleteMessages.Count;
                            break;
                        default:

                            _email.DeleteMessagesPOP3(folder, _serverDeleteMessages);
                            _emailReadCounter.EmailDeletedCount += _serverDeleteMessages.Count;
                            break;
                    }
                }
            }catch(Exception ex)
            {
                try
                {
                    _log.Add(ex);
                }
                catch
                {
                }
            }


        }

        /// <summary>
        /// Marks rows whose messages are no longer on the server with Down_Delete = 1 instead of
        /// removing them. With stored {a,b,c} and server {a,c}, only b is marked. Any stored UID
        /// not reported through OnMessageExists during this folder pass is treated as gone.
        /// Failures for each UID are swallowed without logging.
        /// </summary>
        void DeleteDatabaseMessages(C_Folder folder)
        {
            List<string> messagesUidForDelete = new List<string>();
            foreach (string messageUid in _storedMessages)
            { 
                if (!_serverMessages.Contains(messageUid))
                {
                    messagesUidForDelete.Add(messageUid);
                }
            }

            if (messagesUidForDelete.Count > 0)
            {
                try
                {
                    string command = "Update Table_IncomingEmail Set Down_Delete = 1 Where ";
                    command += " Down_server = @Down_Server ";
                    command += " AND Down_LoginName = @Down_LoginName ";
                    command += " AND Down_FolderUid = @Down_FolderUid ";
                    command += " AND Down_MessageUid = @Down_MessageUid ";
                    System.Data.Common.DbCommand cmdDelete = C_DataModul.CreateDbCommand(command, _dataModul.DbConnection);
                    AddDbParameter(cmdDelete, "Down_Server", folder.Account.ServerIncoming);
                    AddDbParameter(cmdDelete, "Down_LoginName", folder.Account.LoginNameToLowerShort);
                    AddDbParameter(cmdDelete, "Down_FolderUid", folder.FolderId);
                    // One command is reused for all UIDs. Only the Down_MessageUid value changes
                    // on each iteration.
                    System.Data.Common.DbParameter dbPar = C_DataModul.CreateDbParameter(_dataModul.DbConnection, "Down_MessageUid", DBNull .Value);
                    cmdDelete.Parameters.Add(dbPar);

                    foreach (string messageUid in messagesUidForDelete)
                    {
                        try
                        {
                            dbPar.Value = messageUid;
                            foreach (System.Data.Common.DbParameter par in cmdDelete.Parameters)
                            {
                                if (par.Value==null)
                                {
                                    par.Value = DBNull.Value;
                                }
                            }
                            cmdDelete.ExecuteNonQuery();
                        }
                        catch
                        { 
                        }
                    }
                }
                catch
                {
                }


            }
        }


        /// <summary>
        /// Starts a folder. It updates EndTime, replaces every per-folder UID list with a new one,
        /// and loads the UIDs of this folder's stored rows that are not marked deleted. The
        /// connection is reopened if it is closed. Exceptions go back to the reader.
        /// </summary>
        void _readEmail_OnFolderChanged(C_Folder folder)
        {
            System.Data.Common.DbDataAdapter da1 = null;
            try
            {
                _emailReadCounter.EndTime = DateTime.Now;

                //=====================
                _storedMessages = new List<string>();
                _serverMessages = new List<string>();
                _serverDeleteMessages = new List<string>();
                _downloadImapMessagesBodyUid = new List<string>();
                if (_processReturnBackMessages)
                {// the built-in rules and the folder's own account's
                    List<C_Mime.C_ReturnBackHead> heads = new List<C_Mime.C_ReturnBackHead>();
                    C_Mime.AddReturnBackHeads(heads);
                    heads.AddRange(_returnBackHeadItems.Where(h => h.Tag == folder.Account));
                }


                //zjisti, jake emaily jsou ulozeny v databazi a oznac je k destrukci, pokud jiz nejsou na serveru
                string strCommand = "Select Down_MessageUid From Table_IncomingEmail Where ";
                strCommand += " Down_server = @Down_Server ";
                strCommand += " AND Down_LoginName = @Down_LoginName ";
                strCommand += " AND Down_FolderUid = @Down_FolderUid ";
                strCommand += " AND (Down_Delete is null OR Down_Delete = 0) ";

                // Reopened again just before Fill.
                if (_dataModul.DbConnection.State != ConnectionState.Open)
                {
                    _dataModul.ReOpen();
                }
                da1 = C_DataModul.CreateDataAdapter(strCommand, _dataModul.DbConnection);
                AddDbParameter(da1.SelectCommand, "Down_Server", folder.Account.ServerIncoming);
                AddDbParameter(da1.SelectCommand, "Down_LoginName", folder.Account.LoginNameToLowerShort);
                AddDbParameter(da1.SelectCommand, "Down_FolderUid", folder.FolderId);
                DataTable tab = new DataTable("Table_IncomingEmail");
                if (_dataModul.DbConnection.State != ConnectionState.Open)
                {
                    _dataModul.ReOpen();
                }
                da1.Fill(tab);
                foreach (DataRow row in tab.Rows)
                {
                    _storedMessages.Add(Global_FunLib.GetFieldValueString(row, "Down_MessageUid"));
 
                }
                //=====================
            }
            catch
            {
                throw;
            }
        }




        /// <summary>
        /// Each call counts one read message and records the UID as present on the server. Exists
        /// answers whether the UID is already stored, which tells the caller the message can be
        /// skipped.
        /// </summary>
        void _readEmail_OnMessageExists(C_EmailRead.C_MessageExistsArgs args)
        {
            
            _emailReadCounter.EmailReadCount += 1;
            _serverMessages.Add(args.MessageUid);
            args.Exists = _storedMessages.Contains(args.MessageUid);
        }

        void _readEmail_OnReadEmailsDoneIMAP(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Receives a message downloaded with its body and stores it. Any ProcessMessageBody value
        /// set during header handling stays on args, and AddMessageToDatabase reads it.
        /// </summary>
        void _readEmail_OnMessageData(C_EmailRead.C_ReadEmailArg args)
        {
            _bodiesIncoming.Add(args.Args.MessageUid);
            if (_processMessageBodiesEnabled && args.Folder.Account.ServerTypeIncoming == EasyEmailClient.C_Email.AccountType.POP3)
            {
                _headsIncoming.Add(args.Args.MessageUid);
            }
            AddMessageToDatabase(args);
        }




        /// <summary>
        /// Set while DoParameter runs.
        /// </summary>
        bool _doParameterIsBusy = false;
        /// <summary>
        /// Application.DoEvents pumps the message loop, so a call that arrives while another is
        /// still running waits until the finally block clears the flag. Returns true only when an
        /// unsubscribe insert affected a row. Subscriptions always return false. Errors are logged
        /// and give false.
        /// </summary>
        public bool DoParameter(DataRow row, string email, string parameter, string subject, string bodyText, string bodyHtml)
        {
            while (_doParameterIsBusy)
            {
                Application.DoEvents();
            }
            _doParameterIsBusy = true;
            bool bRet = false;
            try
            {
                try
                {
                    if (email != null)
                    {
                        email = email.ToLower();
                    }

                    int rowsAffected = 0;
                    try
                    {
                        string cmd = Global_FunLib.GetFieldValueString(row, "Word_Command");
                        if (cmd != null)
                        {
                            cmd = cmd.ToUpper();
                        }

                        // The text found in the subject is tried as a GUID first. For example,
                        // "abc" fails, so the word row's Word_SubscriberListGuid is tried next. If
                        // that also fails, guidEma stays Guid.Empty.
                        Guid guidEma = Guid.Empty;
                        if (!string.IsNullOrEmpty(parameter))
                        {
                            try
                            {
                                guidEma = new Guid(parameter);
                            }
                            catch
                            {
                            }
                        }

                        if (guidEma == Guid.Empty)
                        {//paramter neobsahuje guid, takze vsem predpokladame to co je uvedeno ve slovniku,
                            //takze pokud je ve slovniku spravne uveden GUID, pak se aplikuje
                            try
                            {
                                guidEma = new Guid(Global_FunLib.GetFieldValueString(row, "Word_SubscriberListGuid"));
                            }
                            catch
                            {
                            }
                        }


                        // Both branches run the same switch. Word_Command is upper-cased, so "s"
                        // also subscribes. Any other command, including a missing one,
                        // unsubscribes. With Guid.Empty the unsubscribe row gets a NULL list GUID,
                        // which CheckFullUnsubscribeOfCurrentAddress treats as an unsubscribe from
                        // every list.
                        if (guidEma != Guid.Empty)
                        {//paramter splnuje predpoklady na klic, tedy se musi editovat
                            switch (cmd)
                            {
                                case "S":
                                    // Before subscribing, a blanket unsubscribe for the address is
                                    // turned into one row for each list.
                                    CheckFullUnsubscribeOfCurrentAddress(email);
                                    _dataModulSubscriber.SubscribeEmail(_dataModul.DbConnection, guidEma, email, subject, bodyText, bodyHtml);
                                    _emailReadCounter.SubscribedCount += 1;
                                    break;
                                default:
                                    rowsAffected = AddToUnsubscribeTable(_dataModul.DbConnection, email, guidEma);
                                    // Incremented even when the insert affected no row, for
                                    // example on a duplicate.
                                    _emailReadCounter.UnsubscribedCount += 1;
                                    break;
                            }
                        }
                        else
                        {

                            switch (cmd)
                            {
                                case "S":
                                    CheckFullUnsubscribeOfCurrentAddress(email);
                                    _dataModulSubscriber.SubscribeEmail(_dataModul.DbConnection, guidEma, email, subject, bodyText, bodyHtml);
                                    _emailReadCounter.SubscribedCount += 1;
                                    break;
                                default:
                                    rowsAffected = AddToUnsubscribeTable(_dataModul.DbConnection, email, guidEma);
                                    _emailReadCounter.UnsubscribedCount += 1;
                                    break;
                            }
                        }

                        if (rowsAffected > 0)
                        {
                            bRet = true;
                        }




                    }
                    catch (Exception ex)
                    {
                        _log.Add(ex);
                    }
                }
                catch
                {
                }
            }
            finally
            {
                _doParameterIsBusy = false;
            }
            return bRet;
        }

        /// <summary>
        /// Inserts one Table_Unsubscribe row for the address as parsed by MailAddress. The list
        /// GUID is stored as 32 hex digits without hyphens, or as NULL for Guid.Empty. Returns the
        /// rows affected. A duplicate caught by the unique index returns 0 and is not logged.
        /// </summary>
        int AddToUnsubscribeTable(System.Data.Common.DbConnection dbConnection, string email, Guid subscriberListGuid)
        {
            System.Net.Mail.MailAddress mail = null;
            try
            {
                mail = new System.Net.Mail.MailAddress(email);
            }
            catch
            { 
            }

            string strCmd = "INSERT INTO Table_Unsubscribe (Unsub_Email, Unsub_SubsLGuid, Unsub_Date) Values ";
            strCmd += " (@Unsub_Email, @Unsub_SubsLGuid, @Unsub_Date)";
            System.Data.Common.DbCommand cmd = C_DataModul.CreateDbCommand(strCmd, dbConnection);
            System.Data.Common.DbParameter dbPar;
            dbPar = C_DataModul.CreateDbParameter(dbConnection, "Unsub_Email", mail.Address);
            cmd.Parameters.Add(dbPar);
            if(subscriberListGuid != Guid.Empty)
            {
            dbPar = C_DataModul.CreateDbParameter(dbConnection, "Unsub_SubsLGuid", subscriberListGuid.ToString("N"));
            }
            else
            {
            dbPar = C_DataModul.CreateDbParameter(dbConnection, "Unsub_SubsLGuid", DBNull .Value );
            }
            cmd.Parameters.Add(dbPar);
            dbPar = C_DataModul.CreateDbParameter(dbConnection, "Unsub_Date", DateTime.Now);
            cmd.Parameters.Add(dbPar);
            int rows = 0;
            try
            {
                // A parameter whose value is null is given DBNull.Value before execution.
                foreach (System.Data.Common.DbParameter par in cmd.Parameters)
                {
                    if (par.Value == null)
                    {
                        par.Value = DBNull.Value;
                    }
                }
                rows = cmd.ExecuteNonQuery();
            }
            catch(Exception ex)
            {
                System.Data.SqlClient.SqlException sqlEx = ex as System.Data.SqlClient.SqlException;
                if(sqlEx != null)
                {//vyjimka je vyvolana sql serverem, nejspise pac sa pokusi vlozit duplicitni hodnotu (klic index)
                    //v takovem pripade logovat nebudu
                    //zjistim zda se jedna o tuto vyjimku
                    int indexOf = sqlEx.Message.IndexOf("IX_Table_Unsubscribe_Unique", StringComparison.CurrentCultureIgnoreCase);
                    if(indexOf < 0)
                    {
                        _log.Add(ex);
                    }
                }
                else
                {
                        _log.Add(ex);
                }
            }
            return rows;
        }
        /// <summary>
        /// Decides for each header whether the message body must be downloaded, and stores at once
        /// the messages that need no body. args.ProcessMessageBody is the answer the reader
        /// receives, and it starts false. The UID is always added to _headsIncoming. An exception
        /// that escapes is shown in a message box instead of being logged.
        /// </summary>
        void _readEmail_OnHeaderData(C_EmailRead.C_ReadEmailArg args)
        {
            //defaultne databodyu nenacteme
            args.ProcessMessageBody = false;
            bool processBody = false;

            //zde se provede prvni otestovani - ma smysl stahovat body z dane zpravy?
            _headsIncoming.Add(args.Args.MessageUid);

            try
            {
                string subject = null;
                // The header is parsed only when body or bounce processing is on. Otherwise
                // subject stays null and no "[#]" test can succeed. A parse failure leaves the
                // defaults in place. The bounce check can itself ask for the body through
                // processBody.
                if (_processMessageBodiesEnabled | _processReturnBackMessages)
                {
                    try
                    {//chyba nastane v pripade, ze je spatny mime, nepokracuj
                        C_Mime mime = new C_Mime(args.Args.Email.MessageSource, args.Args.MessageEncoding);
                        args.IsReturnBackMessage =  mime.IsReturnedMessage(ref processBody);
                        args.ProcessMessageBody = processBody;
                        if (args.IsReturnBackMessage)
                        {
                            args.ReturnBackEmail = mime.ReturnBackEmail;
                        }
                        subject = GetMimeContent(mime, "subject");
                        if (string.IsNullOrEmpty(subject))
                        {
                            try
                            {
                                subject = args.Args.Email.Mime.Subject;
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
                }


                // For IMAP, the existence check goes through _readEmail_OnMessageExists, which
                // also counts the message and records its UID as present on the server. A message
                // that is already stored returns here with nothing else done.
                if (args.Args.AccountType == EasyEmailClient.C_Email.AccountType.IMAP)
                {
                    try
                    {//pokud je to imap, prvne zjisti, zda uz tuto zpravu mame v databazi

                        C_EmailRead.C_MessageExistsArgs margs = new C_EmailRead.C_MessageExistsArgs(
                            EasyEmailClient.C_Email. AccountType.IMAP
                            , args.Folder.Account.ServerIncoming
                            , args.Folder.Account.LoginNameToLowerShort
                            , args.Folder.FolderId
                            , args.Args.MessageUid
                            );
                        _readEmail_OnMessageExists(margs);
                        if (margs.Exists)
                        {//kdyz uz tu zpravu mame v databazi, netahej ji
                            return;
                        }

                        // A bounce whose address was not found in the headers needs its body to
                        // find the address. The "[#]" test runs only when this condition is false.
                        // A body request made by the bounce check is kept either way.
                        if (args.IsReturnBackMessage && string.IsNullOrEmpty(args.ReturnBackEmail) )
                        {
                            args.ProcessMessageBody = true;
                        }


                        //test na to, zda je zprava odeslana pres system Sender, teda zda je v subjecu [#]
                        else if (_processMessageBodiesEnabled)
                        {
                            if (MessageBodyRequired(subject))
                            {
                                args.ProcessMessageBody = true;
                            }
                        }

                        // A queued UID reaches the reader through the ref list of OnFolderHeads or
                        // OnFolderFinish. The message is then stored by OnMessageData, not here.
                        if (args.ProcessMessageBody)
                        {
                            _downloadImapMessagesBodyUid.Add(args.Args.MessageUid);

                        }

                    }
                    catch
                    {
                    }
                }             
                // POP3 follows the same rules without an existence check. A "[#]" message returns
                // at once and is left to OnMessageData. A bounce without an address is not stored
                // here either, because ProcessMessageBody is already true.
                if (args.Args.AccountType == EasyEmailClient.C_Email.AccountType.POP3)
                {

                    if (args.IsReturnBackMessage && string.IsNullOrEmpty(args.ReturnBackEmail))
                    {
                        args.ProcessMessageBody = true;
                    }

                    else if (_processMessageBodiesEnabled)
                    {
                        //test na to, zda je zprava odeslana pres system Sender, teda zda je v subjecu [#]
                        if (MessageBodyRequired(subject))
                        {
                            args.ProcessMessageBody = true;
                            return;
                        }
                    }
                }
                // Only messages that need no body are stored here. For example, an IMAP message
                // with body processing on and the subject "Re: hello" gets ProcessMessageBody
                // false and is inserted now, without body columns.
                if (!args.ProcessMessageBody)
                {
                    //nechceme zpracovat body mailu
                    AddMessageToDatabase(args);
                }

            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// True when "[#]" appears anywhere in the subject, so "News [#] 5" gives true. A null
        /// subject gives false.
        /// </summary>
        public bool MessageBodyRequired(string subject)
        {
            bool bRet = false;
            if (subject != null && subject.IndexOf("[#]") >= 0)
            {
                bRet = true;
            }
            return bRet;
        }
        /// <summary>
        /// Parses the message again, separately from header handling. Bounce flags are set whenever
        /// C_Mime reports a returned message, even if bounce processing is off. Every failure is
        /// logged with the message UID through AddToLog and nothing is rethrown, so one bad message
        /// does not stop the pass.
        /// </summary>
        void AddMessageToDatabase(C_EmailRead.C_ReadEmailArg args)
        {
            string subject=null;
            string messageUid = null;
            try
            {
                try
                {
                    messageUid = args.Args.MessageUid;
                }
                catch
                {
                }

                C_Mime mime = new C_Mime(args.Args.Email.MessageSource, args.Args.MessageEncoding);
                bool processBody = false;
                bool returnBack = mime.IsReturnedMessage(ref processBody);
                if (returnBack)
                {
                    args.IsReturnBackMessage = returnBack;
                    args.ReturnBackEmail = mime.ReturnBackEmail;
                }

                subject = GetMimeContent(mime, "subject");
                if (string.IsNullOrEmpty(subject))
                {
                    try
                    {
                        subject = args.Args.Email.Mime.Subject;
                    }
                    catch
                    {
                    }
                }
                // Bodies are stored for "[#]" subjects when body processing is on. When bounce
                // processing is on, they are also stored for messages whose body was requested
                // during header handling.
                bool bodyRequired = false;
                if (_processMessageBodiesEnabled)
                {
                    bodyRequired = MessageBodyRequired(subject);
                }
                if (_processReturnBackMessages)
                {
                    if (args.ProcessMessageBody)
                    {
                        bodyRequired = true;
                    }
                }
                MailAddress from = null;
                try
                {
                    // If the From header cannot be parsed, Down_EmailFrom stays NULL.
                    from = new MailAddress(args.Args.Email.Mime.From.ToString());
                }
                catch
                { 
                }



                DataTable tabWordsInEmail = null;
                // The parameter is extracted here without counting and stored in Down_Code.
                // DoCommands later reads the subject again to act on it.
                string parameter = GetParameterFromSubject(subject, out tabWordsInEmail, false);


                
                bool sendCode = true;

                if (sendCode)
                {//umisti prichozi email do databaze
                    try
                    {

                        // The same text produces both the column list and the value list: Replace
                        // turns "Down_Server, ..." into "@Down_Server, ...". There are 17 columns,
                        // or 19 with the two body columns. Down_Command, Down_Parameter and
                        // Down_CommandGuid are never assigned, so they stay DBNull.
                        string strCommand = "Down_Server, Down_LoginName, Down_FolderUid, Down_MessageUid, ";
                        if (bodyRequired)
                        {
                            strCommand += "Down_BodyHtml, Down_BodyText, ";
                        }
                        strCommand += "Down_DateSend, Down_DateReceived, Down_DateRead, Down_Code, Down_Command, Down_Parameter, Down_CommandGuid, Down_EmailFrom, Down_Subject, Down_Mime, Down_DownloadSerial, Down_ReturnBack, Down_ReturnBackEmail";
 
                        string cmd = "Insert Into Table_IncomingEmail (" + strCommand + ") Values (" + strCommand.Replace("Down_", "@Down_") + ") ";
                        System.Data.Common.DbCommand dbCommand = C_DataModul.CreateDbCommand(cmd, _dataModul.DbConnection);
                        // Parameter names are the column names with spaces removed. The
                        // assignments below look them up by those names.
                        string[] pars = strCommand.Replace(" ", "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        System.Data.Common.DbParameter dbPar;
                        foreach (string par in pars)
                        {
                            dbPar = C_DataModul.CreateDbParameter(_dataModul.DbConnection, par, null);
                            dbPar.Value = DBNull.Value;
                            dbCommand.Parameters.Add(dbPar);
                        }

                        // Takes the latest Received header time, so hops at 10:00 and 10:05 give
                        // 10:05. With no Received headers the value stays DateTime.MinValue, and
                        // that or any value before the year-2000 cutoff is replaced by the current
                        // time.
                        DateTime messageDate = DateTime.MinValue;
                        foreach (Mail_h_Received rec in args.Args.Email.Mime.Received)
                        {
                            if (rec.Time > messageDate)
                            {
                                messageDate = rec.Time;
                            }
                        }
                        if (messageDate < new DateTime(2000, 1, 1))
                        {
                            messageDate = DateTime.Now;
                        }

                        // The Date header is used when it can be read and is not older than the
                        // same cutoff. Otherwise the current time is used.
                        DateTime messageDateSend = DateTime.Now;
                        try
                        {
                            messageDateSend = args.Args.Email.Mime.Date;
                        }
                        catch
                        {
                        }
                        if (messageDateSend < new DateTime(2000, 1, 1))
                        {
                            messageDateSend = DateTime.Now;
                        }


                        try
                        {
                            dbCommand.Parameters["Down_Server"].Value = args.Folder.Account.ServerIncoming;
                            dbCommand.Parameters["Down_LoginName"].Value = args.Folder.Account.LoginNameToLowerShort;
                            dbCommand.Parameters["Down_FolderUid"].Value = args.Folder.FolderId;
                            dbCommand.Parameters["Down_MessageUid"].Value = args.Args.MessageUid;
                            dbCommand.Parameters["Down_DateSend"].Value = messageDateSend;
                            dbCommand.Parameters["Down_DateReceived"].Value = messageDate;
                            dbCommand.Parameters["Down_DateRead"].Value = _dateRead;
                            if (from != null)
                            {
                                dbCommand.Parameters["Down_EmailFrom"].Value = from.Address;          
                            }
                            else
                            {
                                dbCommand.Parameters["Down_EmailFrom"].Value = DBNull.Value;          
                            }
                            dbCommand.Parameters["Down_Subject"].Value = subject;
                            dbCommand.Parameters["Down_DownloadSerial"].Value = _downloadSerial.ToString("N");
                            dbCommand.Parameters["Down_Mime"].Value = args.Args.Email.MessageSource;
                            if (args.IsReturnBackMessage)
                            {
                                // Down_ReturnBack receives the boolean true. DoCommands accepts
                                // only NULL or '0', so bounce rows never become commands.
                                dbCommand.Parameters["Down_ReturnBack"].Value = args.IsReturnBackMessage;
                                dbCommand.Parameters["Down_ReturnBackEmail"].Value = args.ReturnBackEmail;
                            }
                            else
                            {
                                dbCommand.Parameters["Down_ReturnBack"].Value = DBNull.Value;
                                dbCommand.Parameters["Down_ReturnBackEmail"].Value = DBNull.Value;
                            }

                            if (bodyRequired)
                            {
                                string bodyText = null;
                                try
                                {
                                    // MimeContent is tried first and Mime is the fallback. Both
                                    // failing leaves the text NULL.
                                    bodyText = args.Args.Email.MimeContent.BodyText;
                                }
                                catch
                                {
                                    try
                                    {
                                        bodyText = args.Args.Email.Mime.BodyText;
                                    }
                                    catch
                                    {
                                    }
                                }

                                // Text of at least _bodyLenStored characters is cut to exactly
                                // that length, so 5000 characters become the first 2096.
                                if (bodyText != null && bodyText.Length >= _bodyLenStored)
                                {
                                    bodyText = bodyText.Substring(0, _bodyLenStored);
                                }

                                string bodyHtml = null;
                                try
                                {
                                    bodyHtml = args.Args.Email.MimeContent.BodyHtml;
                                }
                                catch
                                {
                                    try
                                    {
                                        bodyHtml = args.Args.Email.Mime.BodyHtmlText;
                                    }
                                    catch
                                    {
                                    }
                                }

                                if (bodyHtml != null && bodyHtml.Length >= _bodyLenStored)
                                {
                                    bodyHtml = bodyHtml.Substring(0, _bodyLenStored);
                                }




                                dbCommand.Parameters["Down_BodyText"].Value = bodyText;
                                dbCommand.Parameters["Down_BodyHtml"].Value = bodyHtml;
                            }

                            // Down_Code stays NULL when no word matched the subject.
                            if (parameter != null)
                            {
                                dbCommand.Parameters["Down_Code"].Value = parameter;
                            }

                            // ADO.NET sends SQL NULL only for DBNull.Value, so any null left from
                            // the assignments above is converted.
                            foreach (System.Data.Common.DbParameter par in dbCommand.Parameters)
                            {
                                if (par.Value == null)
                                {
                                    par.Value = DBNull.Value;
                                }
                            }
                            // After a successful insert the UID counts as stored for
                            // DeleteDatabaseMessages, and it is queued for server deletion if the
                            // folder asks for that. A failed insert, including a duplicate, queues
                            // nothing.
                            dbCommand.ExecuteNonQuery();
                            _emailReadCounter.EmailStoredCount += 1;
                            _storedMessages.Add(args.Args.MessageUid);
                            if (args.Folder.DeleteMessageAfterRead)
                            {
                                _serverDeleteMessages.Add(args.Args.MessageUid);
                            }
                        }
                        catch(Exception ex)
                        {
                            System.Data.SqlClient.SqlException sqlEx = ex as System.Data.SqlClient.SqlException;
                            if (sqlEx != null)
                            {//vyjimka je vyvolana sql serverem, nejspise pac sa pokusi vlozit duplicitni hodnotu (klic index)
                                //v takovem pripade logovat nebudu
                                //zjistim zda se jedna o tuto vyjimku
                                int indexOf = sqlEx.Message.IndexOf("IX_Table_IncomingEmail_Unique", StringComparison.CurrentCultureIgnoreCase);
                                if (indexOf < 0)
                                {
                                    AddToLog(ex, messageUid);
                                }
                            }
                            else
                            {
                                AddToLog(ex, messageUid);
                            }
                        }

                    }
                    catch(Exception ex)
                    {
                        AddToLog(ex, messageUid);
                    }
                }
            }
            catch(Exception ex)
            {
               
                AddToLog(ex, messageUid);
            }

            
        }

        /// <summary>
        /// Wraps the error in the ErrorReadingEmail resource text formatted with the UID. If
        /// formatting fails, the original exception is logged as it is.
        /// </summary>
        void AddToLog(Exception ex, string messageUid)
        {
            try
            {
                _log.Add(new Exception(string.Format(TalsaNix.Properties.Resources.ErrorReadingEmail, messageUid), ex));
            }
            catch
            {
                _log.Add(ex);
            }
        }

        /// <summary>
        /// A null value becomes DBNull.Value so that the parameter is sent as SQL NULL.
        /// </summary>
        void AddDbParameter(System.Data.Common.DbCommand command, string name, object value)
        {
            System.Data.Common.DbParameter dbPar = C_DataModul.CreateDbParameter(_dataModul.DbConnection, name, value ?? DBNull.Value);
            command.Parameters.Add(dbPar);
        }

        /// <summary>
        /// Matches the subject against every Table_Word row. Each matching row is copied into the
        /// out table, which starts as an empty clone of _tabWord. Returns the parameter text of the
        /// last match, or null when nothing matches or the subject is null. An empty word table
        /// throws WordNoSequence. incrementCommandCount adds one to EmailCommandCount for each
        /// matching row.
        /// </summary>
        string GetParameterFromSubject(string subject, out DataTable _wordsInEmailTable, bool  incrementCommandCount = false)
        {
            string retParameter = null;
            _wordsInEmailTable = _tabWord.Clone();
            try
            {
                if (subject != null)
                {
                    if (_tabWord != null && _tabWord.Rows.Count > 0)
                    {
#region porovnava subscribe a xxxxx slovnicek v subject
                        bool useSeparator = true;
                        string sSeparator = " " + $" ,;.<>?!@#$%^&*()_={{}}[]:\"'|./\\~+-";
                        bool countCommand = true;
                        foreach (DataRow row in _tabWord.Rows)
                        {
                            bool sendCode = false;
                            //pokud je v paramteru guid - pak chci nav parameter
                            string sWordGood = Global_FunLib.GetFieldValueString(row, "Word_SubjectFormat");
                            string sWord = sWordGood;
                            string sWordPos2 = string.Empty;
                            bool bHasGuid = false;
                            // A format containing "[[id]]" is split into the text before it and
                            // the text after it. A format without it is matched as a whole word.
                            int iPos = sWordGood.IndexOf(_guidFormat, System.StringComparison.CurrentCultureIgnoreCase);
                            if (iPos >= 0)
                            {
                                bHasGuid = true;
                                sWord = sWordGood.Substring(0, iPos);
                                sWordPos2 = sWordGood.Substring(iPos + _guidFormat.Length);
                            }



                            // The text before the placeholder is located case-insensitively, and
                            // only its first occurrence in the subject is considered.
                            int ind = subject.IndexOf(sWord, StringComparison.CurrentCultureIgnoreCase);
                            if (ind >= 0)
                            {//nalezeno slovo subscribe nebo unsubcribe
                                int insWordPos2 = ind + sWord.Length;
                                if (bHasGuid)
                                {
                                    // Without closing text, the id is taken as the 32 characters
                                    // after the prefix. A subject too short for that fails the
                                    // range check below.
                                    insWordPos2 += _guidLen;
                                }

                                //od hledaneho retezce hledej max. 37 znaku
                                if (!string.IsNullOrEmpty(sWordPos2))
                                {
                                    // The closing text is searched for within at most 37
                                    // characters after the prefix, clamped to the rest of the
                                    // subject. For format "ID=[[id]];" and subject "ID=abc;":
                                    // len=4, IndexOf(";",3,4)=6, and the parameter is "abc".
                                    int len = 37;
                                    if (ind + sWord.Length + len >= subject.Length - 1)
                                    {
                                        len = subject.Length - ind - sWord.Length;
                                    }
                                    insWordPos2 = subject.IndexOf(sWordPos2, ind + sWord.Length, len, System.StringComparison.CurrentCultureIgnoreCase);
                                }

                                // insWordPos2 marks where the parameter ends. IndexOf returns -1
                                // when the closing text is missing, and that fails this check.
                                if (insWordPos2 > ind && insWordPos2 <= subject.Length)
                                {//validni nalezeni parametru
                                    //otestuj validitu parametru
                                    if (!bHasGuid && useSeparator)
                                    {
                                        // A plain word must have a separator or a subject edge on
                                        // both sides. For format "STOP" and subject "Please
                                        // STOP.": the character before is ' ' and the one after is
                                        // '.', so it matches with an empty parameter. "STOPPED"
                                        // would not match.
                                        bool bPartOneValid = false;
                                        bool bPartTwoValid = false;



                                        try
                                        {
                                            if (ind == 0)
                                            {
                                                bPartOneValid = true;
                                            }
                                            else if (sSeparator.Contains(subject[ind - 1]))
                                            {
                                                bPartOneValid = true;
                                            }
                                            if (bPartOneValid)
                                            {
                                                if (insWordPos2 + sWordPos2.Length == subject.Length)
                                                {
                                                    bPartTwoValid = true;
                                                }
                                                else if (sSeparator.Contains(subject[insWordPos2 + sWordPos2.Length]))
                                                {
                                                    bPartTwoValid = true;
                                                }
                                            }
                                        }
                                        catch
                                        {
                                        }


                                        sendCode = bPartOneValid && bPartTwoValid;
                                    }
                                    else
                                    {
                                        sendCode = true;
                                    }

                                    if (sendCode)
                                    {
                                        // The parameter is the text between the end of the prefix
                                        // and insWordPos2. It is empty for a plain word.
                                        retParameter = subject.Substring(ind + sWord.Length, insWordPos2 - ind - sWord.Length);
                                        //dobre slovicko
                                        _wordsInEmailTable.ImportRow(row);

                                        if (incrementCommandCount)
                                        {
                                            if (countCommand)
                                            {
                                                _emailReadCounter.EmailCommandCount += 1;
                                            }
                                        }
                                    }

                                }
                            }
                        }


#endregion porovnava subscribe a xxxxx slovnicek v subject

                    }
                    else
                    {
                        throw new Exception(Properties.Resources.WordNoSequence);
                    }

                }
            }
            catch
            {
                throw;
            }
            return retParameter;
        }




        /// <summary>
        /// Returns the value stored under the exact key in the Content of the MIME part at
        /// mimePartIndex, which is the first part by default. Returns null when the object, the
        /// parts, the index or the key is missing.
        /// </summary>
        public static string GetMimeContent(C_Mime mimeContent, string mimeContentName, int mimePartIndex = 0)
        {
            string retString = null;
            if (mimeContent != null && mimeContent.MimeParts != null && mimeContent.MimeParts.Count > 0 && mimeContent.MimeParts.Count > mimePartIndex)
            {
                if (mimeContent.MimeParts[mimePartIndex].Content.ContainsKey(mimeContentName))
                {
                    retString = mimeContent.MimeParts[mimePartIndex].Content[mimeContentName].Value;
                }
            }
            return retString;
        }


        /// <summary>
        /// Runs another pass over the same folders. It empties _exceptions and gives rows inserted
        /// from now on a new Down_DateRead. The counter is not reset, so its totals add up across
        /// passes.
        /// </summary>
        public void ReadEmails()
        {
            _exceptions.Clear();
            _dateRead = DateTime.Now;
            _readEmail.ReadEmailAccounts(_folders);
            _emailReadCounter.EndTime = DateTime.Now;
        }
        /// <summary>
        /// Unlike the overload above, this one lower-cases the key and returns an empty string, not
        /// null, when the key is absent.
        /// </summary>
        static string GetMimeContent(C_MimePart mimePart, string keyName)
        {
            string retString = "";
            keyName = keyName.ToLower();
            if (mimePart.Content.ContainsKey(keyName))
            {
                retString = mimePart.Content[keyName].Value;
            }
            return retString;
        }

        /// <summary>
        /// Reports the reader's own busy state.
        /// </summary>
        public bool IsBusy
        {
            get
            {
                return _readEmail.IsBusy;
            }
        }

        /// <summary>
        /// Replacing the counter sends all later counts to the new object.
        /// </summary>
        public C_EmailReaderCounter EmailReadCounter
        {
            get
            {
                return _emailReadCounter;
            }
            set
            {
                _emailReadCounter = value;
            }
        }

        /// <summary>
        /// After construction it holds the Table_Pop rows of the last folder processed.
        /// </summary>
        public DataTable TabPop
        {
            get
            {
                return _tabPop;
            }
            set
            {
                _tabPop = value;
            }
        }


        /// <summary>
        /// Finds the bounced address in a raw message. It locates the first "Text/Plain" (or else
        /// "Text/Html"), then the next "\r\nMime-Version:" after it. The header block around that
        /// line runs from the preceding blank line to the following one. Inside that block it reads
        /// the rest of the first "To:" line, trimmed. Returns null if any step finds nothing or an
        /// exception occurs.
        /// </summary>
        public static string GetReturnBackEmail(string messageContent)
        {
            string retString =        null;
	        try{
		        if(!string.IsNullOrEmpty(messageContent))
                {
                        int indxBodyText = messageContent.IndexOf("Text/Plain", StringComparison.CurrentCultureIgnoreCase);
                        if(indxBodyText < 0)
                        {
			                indxBodyText = messageContent.IndexOf("Text/Html", StringComparison.CurrentCultureIgnoreCase);
                        }
		                if(indxBodyText >= 0)
		                {
                            int indxMine = messageContent.IndexOf("\r\nMime-Version:", indxBodyText, StringComparison.CurrentCultureIgnoreCase);
                            if(indxMine >= 0)
                            {
                                int startIndx = messageContent.LastIndexOf("\r\n\r\n", indxMine, StringComparison.CurrentCultureIgnoreCase);
                                if(startIndx >= 0)
                                {
                                    startIndx = startIndx + 4;
                                    int len = messageContent.IndexOf("\r\n\r\n", startIndx, StringComparison.CurrentCultureIgnoreCase) ;
                                    if(len < 0)
                                    {
                                        len = messageContent.Length;
                                    }
                                    len -= startIndx;
                                    int indxTo = messageContent.IndexOf("\r\nTo: ", startIndx, len, StringComparison.CurrentCultureIgnoreCase);
                                    if (indxTo < 0)
                                    {
                                        indxTo = messageContent.IndexOf("\r\nTo:", startIndx, len, StringComparison.CurrentCultureIgnoreCase);
                                    }
                                    if(indxTo >=0)
                                    {
                                        // 5 is the length of "\r\nTo:". When the header is written
                                        // "To: ", the remaining space is removed by Trim.
                                        indxTo += 5;
                                        int indxEnEn = messageContent.IndexOf("\r\n", indxTo, StringComparison.CurrentCultureIgnoreCase);
                                        if(indxEnEn < 0)
                                        {
                                            indxEnEn = messageContent.Length;
                                        }
                                        string returnBackEmail = messageContent.Substring(indxTo, indxEnEn - indxTo);
                                        if(!string.IsNullOrEmpty(returnBackEmail))
                                        {
                                            retString = returnBackEmail.Trim();
                                        }
                                    }
                                }
                            }
		                }     
                }
	        }
	        catch
	        {
	        }
            return retString;
        }

        /// <summary>
        /// If the address has a blanket unsubscribe row (one with a NULL list GUID), all of its
        /// unsubscribe rows are deleted. One row is then inserted for every list in
        /// Table_SubscriberList. A blanket block thus becomes per-list blocks before the
        /// subscription, and an address without a blanket row is left unchanged.
        /// </summary>
        void CheckFullUnsubscribeOfCurrentAddress(string email)
        {
            email = email.ToLower();
            string strSelect = "SELECT Unsub_Email FROM Table_Unsubscribe WHERE Unsub_SubsLGuid IS NULL AND Lower(Unsub_Email) = @Unsub_Email ";

            _FullUnsubscribeAddress.Clear();
            System.Data.Common.DbDataAdapter daUnsubscribe = C_DataModul.CreateDataAdapter(strSelect, _dataModul.DbConnection);
            AddDbParameter(daUnsubscribe.SelectCommand, "Unsub_Email", email);
            daUnsubscribe.Fill(_FullUnsubscribeAddress);
            if (_FullUnsubscribeAddress.Rows.Count > 0)
            {
                strSelect = "DELETE FROM Table_Unsubscribe  WHERE Lower(Unsub_Email) = @Unsub_Email ";

                System.Data.Common.DbCommand cmd = C_DataModul.CreateDbCommand(strSelect, _dataModul.DbConnection);
                AddDbParameter(cmd, "Unsub_Email", email);
                cmd.ExecuteNonQuery();

                strSelect = "INSERT INTO Table_Unsubscribe ([Unsub_Email],[Unsub_SubsLGuid],[Unsub_Date]) SELECT @Unsub_Email Unsub_Email,SubsL_GUID, GETDATE() Unsub_Date FROM Table_SubscriberList";

                cmd = C_DataModul.CreateDbCommand(strSelect, _dataModul.DbConnection);
                AddDbParameter(cmd, "Unsub_Email", email);
                cmd.ExecuteNonQuery();
            }
        }




        /// <summary>
        /// EventArgs that carries a bounced address.
        /// </summary>
        public class C_ReturnBackMessage : EventArgs
        {
            string _returnBackEmail;

            public C_ReturnBackMessage(string returnBackEmail)
            {
                _returnBackEmail = returnBackEmail;
            }
            public string ReturnBackEmail
            { 
                get
                { return _returnBackEmail; }
                set
                {
                _returnBackEmail = value;
                }
            }
        }

        /// <summary>
        /// Totals for one reader, changed by the reader as it works and rendered by ToString. Times
        /// keep whole seconds only.
        /// </summary>
        public class C_EmailReaderCounter
        {
            /// <summary>
            /// A list separate from the reader's Exceptions, and not emptied by ReadEmails.
            /// </summary>
            public List<Exception> Exceptions
            {
                get
                {
                    return _exceptions;
                }
            }
            public int ExceptionsCount
            { 
                get
                {
                    return _exceptions.Count;
                }
            }

            int _returnBackCount;
            public int ReturnBackCount
            {
                get
                {
                    return _returnBackCount;
                }
                set
                {
                    _returnBackCount = value;
                }
            }


            int _emailReadCount;
            public int EmailReadCount
            {
                get
                {
                    return _emailReadCount;
                }
                set
                {
                    _emailReadCount = value;
                }
            }
            int _emailStoredCount;
            public int EmailStoredCount
            {
                get
                {
                    return _emailStoredCount;
                }
                set
                {
                    _emailStoredCount = value;
                }
            }
            int _emailCommandCount;
            public int EmailCommandCount
            {
                get
                {
                    return _emailCommandCount;
                }
                set
                {
                    _emailCommandCount = value;
                }
            }
            int _subscribedCount;
            public int SubscribedCount
            {
                get
                {
                    return _subscribedCount;
                }
                set
                {
                    _subscribedCount = value;
                }
            }
            int _unsubscribedCount;
            public int UnsubscribedCount
            {
                get
                {
                    return _unsubscribedCount;
                }
                set
                {
                    _unsubscribedCount = value;
                }
            }
            int _emailDeletedCount;
            public int EmailDeletedCount
            {
                get
                {
                    return _emailDeletedCount;
                }
                set
                {
                    _emailDeletedCount = value;
                }
            }
            int _processedEmailFromDB;
            public int ProcessedEmailFromDB
            {
                get
                {
                    return _processedEmailFromDB;
                }
                set
                {
                    _processedEmailFromDB = value;
                }
            }
            List<Exception> _exceptions = new List<Exception>();
            DateTime _startTime = DateTime.Now;
            public DateTime StartTime
            {
                get
                {
                    return _startTime;
                }
                set
                {
                    _startTime = value;
                    // Drops the milliseconds, so 10:15:30.750 becomes 10:15:30.000. The field
                    // initializer keeps them.
                    _startTime =_startTime.AddMilliseconds(-_startTime.Millisecond);
                
                }
            }
            DateTime _endTime = DateTime.Now;
            public DateTime EndTime
            {
                get
                {
                    return _endTime;
                }
                set
                {
                    _endTime = value;
                    _endTime = _endTime.AddMilliseconds(- _endTime.Millisecond);
                }
            }

            /// <summary>
            /// Elapsed time expressed as a time of day on the first day of year 1, plus one
            /// millisecond. A start at 10:00:00 and an end at 10:02:05 give 00:02:05.001. An end
            /// before the start makes the ticks negative, the constructor throws, and today's
            /// midnight is returned instead.
            /// </summary>
            public DateTime Time
            {
                get
                {
                    DateTime dtReturn;
                    try
                    {
                        TimeSpan ts = EndTime.Subtract (StartTime) ;
                        dtReturn = (new DateTime(ts.Ticks)).AddMilliseconds(1);
                    }
                    catch
                    {
                        DateTime dt = DateTime.Now;
                        dtReturn = new DateTime(dt.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);

                    }
                    return dtReturn;
                
                }
            }

            /// <summary>
            /// One "Name=value" line for each total. The Time line uses the plain difference
            /// between end and start, not the Time property.
            /// </summary>
            public override string ToString()
            {
                string str = string.Empty;
                str += "Start=" + StartTime.ToString()    +" \r\n";
                str += "End=" + EndTime.ToString()+" \r\n";
                str += "Time=" + (EndTime - StartTime ).ToString()+" \r\n";
                str += "Messages=" + EmailReadCount.ToString()+" \r\n";
                str += "Commands=" + EmailCommandCount.ToString()+" \r\n";
                str += "Stored=" + EmailStoredCount.ToString()+" \r\n";
                str += "Subscribed=" + SubscribedCount.ToString()+" \r\n";
                str += "Unsubscribed=" + UnsubscribedCount.ToString()+" \r\n";
                str += "Deleted=" + EmailDeletedCount.ToString()+" \r\n";
                str += "Errors=" + ExceptionsCount.ToString() + " \r\n";

                return str;
            
            }
        }
    }
}
