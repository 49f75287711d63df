/*
 * Downloads mail folder by folder, and the caller drives it entirely through events; each folder
 * gets its own C_Email connection. For IMAP all headers are read, then OnFolderHeads lets the
 * listener name the UIDs whose bodies to fetch. For POP3 each message that OnMessageExists does
 * not report as stored is downloaded whole. TestConnection separately checks an account's login
 * and classifies the outcome.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EasyEmailClient;
using LumiSoft.Net.IMAP.Client;
using LumiSoft.Net.POP3.Client;

namespace SoldeDex
{
    /// <summary>
    /// Reads folders through C_Email and hands each message to the listener, folder by folder:
    /// OnFolderChanged, the messages, OnReadEmailsDoneIMAP, then OnFolderFinish.
    /// </summary>
    public class C_EmailRead
    {
        public enum TConnectionStatus { Failed, AuthFailed, Succeeded, FailedAccountBlocked }

        public delegate void ExceptionDelegate(Exception ex);
        public delegate void ReadEmailDelegate(C_ReadEmailArg args);
        public delegate void MessageExistDelegate(C_MessageExistsArgs args);
        public delegate void FolderChangedDelegate(C_Folder folder);
        /// <summary>
        /// The UID list is passed by ref, so a listener may fill it or replace it, even with null.
        /// </summary>
        public delegate void FolderFinishDelegate(C_Folder folder, ref List<string> downloadMessagesBodyUid);
        public delegate void FolderHeadsDelegate(C_Folder folder, ref List<string> downloadMessagesBodyUid);

        public event ExceptionDelegate OnException;
        public event ReadEmailDelegate OnHeaderData;
        public event ReadEmailDelegate OnMessageData;
        public event EventHandler OnReadEmailsDoneIMAP;
        public event MessageExistDelegate OnMessageExists;
        public event FolderChangedDelegate OnFolderChanged;
        public event FolderFinishDelegate OnFolderFinish;
        public event FolderHeadsDelegate OnFolderHeads;

        /// <summary>
        /// Only the POP3 path reads this flag.
        /// </summary>
        readonly bool _processMessageBodies;

        /// <param name="processMessageBodies">POP3: every message goes straight to OnMessageData
        /// with its body, instead of OnHeaderData deciding first whether the body is wanted.</param>
        public C_EmailRead(bool processMessageBodies)
        {
            _processMessageBodies = processMessageBodies;
        }

        public bool IsBusy { get; private set; }

        /// <summary>A folder that fails goes to OnException, and the next folder is read.</summary>
        public void ReadEmailAccounts(List<C_Folder> folders)
        {
            // IsBusy is reset in finally, so it clears even if an OnException handler throws.
            IsBusy = true;
            try
            {
                foreach (C_Folder folder in folders)
                {
                    // Any exception from a folder, such as from connecting or from a listener, is
                    // reported and does not stop the remaining folders.
                    try { ReadFolder(folder); }
                    catch (Exception ex) { OnException?.Invoke(ex); }
                }
            }
            finally { IsBusy = false; }
        }

        void ReadFolder(C_Folder folder)
        {
            // Raised before connecting, so the listener sees the folder change even when the
            // connection then fails.
            OnFolderChanged?.Invoke(folder);
            // The same list goes to OnFolderHeads and then to OnFolderFinish, so the finish
            // handler sees the UIDs chosen for bodies; for POP3 it stays empty.
            List<string> bodyUids = new List<string>();
            // A new C_Email per folder keeps the lambdas subscribed below from piling up across
            // folders.
            C_Email email = new C_Email();
            if (folder.Account.ServerTypeIncoming == C_Email.AccountType.IMAP)
            {
                // Headers of every message first; OnFolderHeads then names the UIDs whose bodies
                // the listener wants.
                email.OnHeaderData += a => OnHeaderData?.Invoke(new C_ReadEmailArg(a, folder, false));
                // Header events are passed on with ProcessMessageBody false and body events with
                // true, so a listener can tell the two apart.
                email.OnMessageData += a => OnMessageData?.Invoke(new C_ReadEmailArg(a, folder, true));
                IMAP_Client imap = email.ConnectClientIMAP(folder.Account);
                try
                {
                    email.GetHeadersIMAP(imap, email.GetAllMessagesIMAP(imap, folder.FullPath));
                    OnFolderHeads?.Invoke(folder, ref bodyUids);
                    // UIDs are parsed with int.Parse; a non-numeric entry throws, which is
                    // reported for this folder only.
                    if (bodyUids != null && bodyUids.Count > 0)
                        email.GetMessagesIMAP(imap, bodyUids.Select(int.Parse).ToArray(), true);
                }
                finally { imap.Disconnect(); }
            }
            else
            {
                email.OnMessageData += a => ProcessPop3Message(new C_ReadEmailArg(a, folder, false));
                POP3_Client pop3 = email.ConnectClientPOP3(folder.Account);
                try
                {
                    for (int i = 0; i < pop3.Messages.Count; i++)
                    {
                        var exists = new C_MessageExistsArgs(C_Email.AccountType.POP3, folder.Account.ServerIncoming,
                            folder.Account.LoginNameToLowerShort, folder.FolderId, pop3.Messages[i].UID);
                        OnMessageExists?.Invoke(exists);
                        // Messages are addressed by their index in the POP3 listing; only those
                        // the listener did not mark as stored are downloaded.
                        if (!exists.Exists) email.GetMessagePOP3(pop3, i);
                    }
                }
                // QUIT before OnFolderFinish, which may log in again to delete messages.
                finally { pop3.Disconnect(); }
            }
            // Raised for POP3 folders too, despite the name, and always before OnFolderFinish.
            OnReadEmailsDoneIMAP?.Invoke(this, EventArgs.Empty);
            OnFolderFinish?.Invoke(folder, ref bodyUids);
        }

        /// <summary>POP3 gives whole messages; OnHeaderData decides whether they go on with their body.</summary>
        void ProcessPop3Message(C_ReadEmailArg args)
        {
            // Unless every body is wanted, OnHeaderData sees the message first and must set
            // ProcessMessageBody to true for it to go on; the flag starts false.
            if (!_processMessageBodies)
            {
                OnHeaderData?.Invoke(args);
                if (!args.ProcessMessageBody) return;
            }
            // Forced to true so OnMessageData always receives it set, also when the header step
            // was skipped.
            args.ProcessMessageBody = true;
            OnMessageData?.Invoke(args);
        }

        /// <summary>Connects and logs in with exactly the account's settings.</summary>
        public static TConnectionStatus TestConnection(C_Account account, bool showMessage)
        {
            TConnectionStatus status = TConnectionStatus.Succeeded;
            string error = null;
            try
            {
                C_Email email = new C_Email();
                if (account.ServerTypeIncoming == C_Email.AccountType.IMAP)
                    email.ConnectClientIMAP(account, false).Disconnect();
                else
                    email.ConnectClientPOP3(account, false).Disconnect();
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            // The status follows the account's flags, not the exception: an error after login
            // still reports Succeeded, and the error text only chooses between blocked and failed
            // authentication.
            if (!account.IsAuthenticated)
            {
                // An "[IN-USE]" marker or the word "block" in any case counts as a blocked
                // account; for example, "Account temporarily blocked" with a connection made gives
                // FailedAccountBlocked.
                bool blocked = error != null && (error.Contains("[IN-USE]") || error.IndexOf("block", StringComparison.OrdinalIgnoreCase) >= 0);
                status = !account.IsConnected ? TConnectionStatus.Failed
                    : blocked ? TConnectionStatus.FailedAccountBlocked : TConnectionStatus.AuthFailed;
            }
            if (showMessage)
            {
                // For example "host:993 - AuthFailed" followed by the server's error on a new
                // line.
                string text = account.ServerIncoming + ":" + account.PortIncoming + " - " + status + (error == null ? "" : "\r\n" + error);
                MessageBox.Show(text, "Test connection", MessageBoxButtons.OK,
                    status == TConnectionStatus.Succeeded ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
            }
            return status;
        }

        public class C_ReadEmailArg
        {
            public C_ReadEmailArg(C_Email.EmailMessageEventArgs args, C_Folder folder, bool processMessageBody)
            {
                Args = args;
                Folder = folder;
                ProcessMessageBody = processMessageBody;
            }

            public C_Email.EmailMessageEventArgs Args { get; }
            public C_Folder Folder { get; }
            /// <summary>The body is wanted (and stored) as well as the header.</summary>
            public bool ProcessMessageBody { get; set; }
            /// <summary>
            /// Not set in this class; left for listeners.
            /// </summary>
            public bool IsReturnBackMessage { get; set; }
            public string ReturnBackEmail { get; set; }
        }

        /// <summary>The listener sets Exists when the message is already stored.</summary>
        public class C_MessageExistsArgs
        {
            /// <summary>
            /// Server, lower-cased login name, folder id and UID identify a message, so the
            /// listener can look it up among the stored ones.
            /// </summary>
            public C_MessageExistsArgs(C_Email.AccountType accountType, string server, string loginName, int folderId, string messageUid)
            {
                AccountType = accountType;
                Server = server;
                LoginName = loginName;
                FolderId = folderId;
                MessageUid = messageUid;
            }

            public C_Email.AccountType AccountType { get; }
            public string Server { get; }
            public string LoginName { get; }
            public int FolderId { get; }
            public string MessageUid { get; }
            public bool Exists { get; set; }
        }
    }
}
