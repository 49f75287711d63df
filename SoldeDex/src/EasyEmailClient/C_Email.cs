/*
 * Wraps LumiSoft's IMAP and POP3 clients and the framework SmtpClient into one mail helper that
 * sends mail, connects to an incoming server, and reads headers, whole messages, flags and
 * folders. When allowed, connecting falls back to other ports, forced SSL and several login forms.
 * Fetched data comes back through events rather than return values: IMAP fetch callbacks gather
 * each message's parts in instance fields, then raise OnHeaderData or OnMessageData with an
 * EmailMessageEventArgs, and OnReadEmailsDoneIMAP follows a finished batch. EmailMessageEventArgs
 * parses the raw bytes into MIME form, with line wrapping and a C_Mime parse under code page 1250
 * as fallbacks. Account-based overloads open and close their own connection, while overloads
 * taking an IMAP_Client expect one that is already connected.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.Timers;
using System.IO;
using System.Text;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;

using LumiSoft.Net;
using LumiSoft.Net.IMAP;
using LumiSoft.Net.IMAP.Client;
using LumiSoft.Net.POP3;
using LumiSoft.Net.POP3.Client;
using LumiSoft.Net.MIME;
using LumiSoft.Net.Mail;

using EasyEmailClassLibrary;

namespace EasyEmailClient
{
    /// <summary>
    /// Summary description for C_Email.
    /// </summary>
    public class C_Email
    {
        #region Public data types, delegates

        /// <summary>
        /// Signature shared by OnHeaderData and OnMessageData; each call carries the parsed data of
        /// exactly one message.
        /// </summary>
        public delegate void EmailMessageHandler(EmailMessageEventArgs args);

        /// <summary>
        /// Picks the IMAP or POP3 branch in Notify and is stored in every EmailMessageEventArgs so
        /// handlers can tell where a message came from.
        /// </summary>
        public enum AccountType {POP3, IMAP}
        public enum BodyType {TEXT, HTML}
        /// <summary>
        /// Header marks args built from an RFC 822 header fetch, Message marks args built from a
        /// whole message; only Message triggers the charset detection and second parse in
        /// EmailMessageEventArgs.
        /// </summary>
        public enum DataType {Header, Message}
        public enum EncryptionType {None, SSL, TLS}
        /// <summary>
        /// Read by ConnectClientPOP3 only as a test for APOP, which decides whether the first
        /// authentication attempt uses APOP; any other value makes that first attempt a plain one.
        /// </summary>
        public enum AuthenticationMethod { TEXT, USERPASS, APOP }
        /// <summary>
        /// SendEmail only tests for PASSWORD_INCOMING, which reuses the incoming login and
        /// password; both other values send the outgoing login and password.
        /// </summary>
        public enum AutenticationTypeOutgoing { PASSWORD_INCOMING, PASSWORD_OUTGOING, PASSWORD_SPA}

        /// <summary>
        /// Represents structure that holds emails as string associating with appropriate IMAP UID.
        /// </summary>
        public class FolderInfo
        {
            #region Private properties

            /// <summary>
            /// A SortedList keeps its entries ordered by key, so enumeration follows key order
            /// rather than insertion order; each instance starts with its own empty list and the
            /// setter may replace it.
            /// </summary>
            private System.Collections.SortedList _messageIds = new System.Collections.SortedList();
            private int _folderId;

            #endregion

            #region Public properties

            public System.Collections.SortedList MessageIds
            {
                get{return _messageIds;}
                set{_messageIds = value;}
            }

            public int FolderId
            {
                get{return _folderId;}
                set{_folderId = value;}
            }

            #endregion
        }

        /// <summary>
        /// Holds internal sequence number (id) and IMAP Uid (uid) for a message on the server. 
        /// </summary>
        public class MessageId
        {
            #region Private properties

            private int _id;
            private string _uid;

            #endregion

            #region Constructor

            /// <summary>
            /// Pairs a sequence number, which IMAP servers renumber after an expunge, with the
            /// message's UID string; both are fixed once constructed.
            /// </summary>
            public MessageId(int id, string uid)
            {
                _id = id;
                _uid = uid;
            }

            #endregion

            #region Public properties

            public int Id{get{return _id;}}
            public string Uid{get{return _uid;}}

            #endregion
        }

        /// <summary>
        /// Represents structure that holds extracted information from the email.
        /// </summary>
        public class EmailMessageIncoming
        {
            #region Private properties

            /// <summary>
            /// Raw bytes as received, or the rewrapped copy when CorrectMimeSource had to insert
            /// line breaks to make them parse.
            /// </summary>
            private byte[] _messageSource = null;
            /// <summary>
            /// Stays null when every parse attempt in EmailMessageEventArgs failed, so readers must
            /// check before use.
            /// </summary>
            private Mail_Message _mime = null;
            private Encoding _messageEncoding = null;

            /// <summary>
            /// Set only by the fallback parse or when a whole message declares a charset other than
            /// UTF-8.
            /// </summary>
            private EasyEmailClassLibrary.C_Mime _mimeContent = null;

            #endregion

            #region Public properties

            public EasyEmailClassLibrary.C_Mime MimeContent
            {
                get { return _mimeContent; }
                set { _mimeContent = value; }
            }

            public Mail_Message Mime
            {
                get { return _mime; }
                set { _mime = value; }
            }

            public byte[] MessageSource
            {
                get { return _messageSource; }
                set { _messageSource = value; }
            }

            public System.Text.Encoding MessageEncoding
            {
                get { return _messageEncoding; }
                set { _messageEncoding = value; }
            }

            /// <summary>
            /// Decodes with MessageEncoding, so the text reflects the encoding chosen while
            /// parsing; with no encoding set, UTF-8 is used.
            /// </summary>
            public string SourceString
            {
                get { return GetSource(_messageEncoding); }
            }

            #endregion

            # region Public methods

            /// <summary>
            /// A null encoding is replaced by UTF-8; a null source gives null rather than an empty
            /// string, so callers can tell "no bytes" from "empty message".
            /// </summary>
            public string GetSource(Encoding encoding)
            {
                Encoding enc = encoding;
                if (enc == null) enc = Encoding.UTF8; 

                if (_messageSource != null)
                {
                    return enc.GetString(_messageSource);
                }
                else
                    return null;
            }

            #endregion
        }

        /// <summary>
        /// Represents args for events of POP3 and IMAP4 requests for messages.
        /// </summary>
        public class EmailMessageEventArgs: EventArgs
        {
            #region Private properties

            private EmailMessageIncoming _email;
            private DataType _dataType;
            /// <summary>
            /// Not filled by the constructors; the IMAP fetch callbacks assign the filtered flags
            /// afterwards, and POP3 args leave this null.
            /// </summary>
            private string[] _flags;
            private string _messageUid;
            private AccountType _accountType = AccountType.IMAP;
            /// <summary>
            /// Always overwritten by the last step of Init with the caller's sequence number, even
            /// when parsing failed.
            /// </summary>
            private int _currentSeqNo = -1;
            /// <summary>
            /// Starts as UTF-8 and changes only when the first parse fails or a whole message
            /// declares another charset.
            /// </summary>
            private Encoding _messageEncoding = Encoding.UTF8;

            #endregion

            #region Constructors

            /// <summary>
            /// The string is turned into UTF-8 bytes before parsing, so this overload suits text
            /// that is already decoded, such as the header string from an IMAP fetch.
            /// </summary>
            public EmailMessageEventArgs(AccountType accoutType, DataType dataType, string messageUid, int currenSeqNo, string messageSource)
            {
                byte[] messageSourceBytes = Encoding.UTF8.GetBytes(messageSource);
                Init(accoutType, dataType, messageUid, currenSeqNo, messageSourceBytes);
            }

            public EmailMessageEventArgs(AccountType accoutType, DataType dataType, string messageUid, int currenSeqNo, byte[] messageSource)
            {
                Init(accoutType, dataType, messageUid, currenSeqNo, messageSource);
            }

            /// <summary>
            /// Parsing runs in stages: a default parse; if that throws, code page 1250 and a
            /// line-wrapped retry; if that also fails, C_Mime. For whole messages it then reads the
            /// charset and, when it is not UTF-8, parses again with it.
            /// </summary>
            private void Init(AccountType accoutType, DataType dataType, string messageUid, int currenSeqNo, byte[]  messageSource)
            {
                _accountType = accoutType;
                _messageUid = messageUid;
                _dataType = dataType;

                // The raw bytes are stored before any parsing, so SourceString still works if
                // every step below fails.
                _email = new EmailMessageIncoming();
                _email.MessageSource = messageSource;

                try
                {
                    MemoryStream ms = new MemoryStream(messageSource);
                    
                    try
                    {
                        // First attempt with the library's default decoding; most well-formed
                        // messages end here.
                        _email.Mime = LumiSoft.Net.Mail.Mail_Message.ParseFromStream(ms);
                    }
                    catch
                    {
                        // Recorded as soon as the default parse fails; CorrectMimeSource keeps it
                        // and ParseMimeContent sets it again.
                        _messageEncoding = Encoding.GetEncoding(1250);
                        
                        try
                        {
                            // CorrectMimeSource catches its own parse failure and calls
                            // ParseMimeContent itself, so this catch runs only if that inner
                            // fallback throws as well.
                            CorrectMimeSource(messageSource);
                        }
                        catch
                        {
                            ParseMimeContent(messageSource);
                        }
                    }                    

                    // Header-only args skip this block, so their encoding stays UTF-8 or code page
                    // 1250 and Mime keeps the default-decoded parse.
                    if (dataType == DataType.Message)
                    {
                        // When Mime is still null after the fallbacks, GetMessageEncoding catches
                        // the resulting exception internally and returns null, so the iso-8859-2
                        // default below applies.
                        _messageEncoding = GetMessageEncoding(_email.Mime);
                        if (_messageEncoding == null) _messageEncoding = Encoding.GetEncoding("iso-8859-2");

                        // Compared by EncodingName. For example, charset utf-8 keeps the first
                        // parse untouched, while charset iso-8859-1 leads to a second parse and a
                        // C_Mime built with that encoding.
                        if (_messageEncoding.EncodingName != Encoding.UTF8.EncodingName)
                        {
                            // The first parse consumed the stream, so it is rewound before the
                            // second parse reads the same bytes.
                            ms.Position = 0;
                            _email.Mime = LumiSoft.Net.Mail.Mail_Message.ParseFromStream(ms, _messageEncoding);

                            // Built from the original bytes, not from any rewrapped copy held in
                            // MessageSource.
                            _email.MimeContent = new C_Mime(messageSource, _messageEncoding);
                        }
                    }

                    // Reached only when nothing above threw; any exception in this block is
                    // swallowed by the empty catch, leaving the fields set so far.
                    ms.Close();
                    ms.Dispose();
                    ms = null;
                }
                catch
                {
                }

                // Runs even after a swallowed failure and replaces any encoding ParseMimeContent
                // copied from C_Mime with _messageEncoding.
                _email.MessageEncoding = _messageEncoding;
                _currentSeqNo = currenSeqNo;
            }

            /// <summary>
            /// Writes a CRLF once 80 bytes have been copied since the last CRLF, then parses the
            /// result. For example, a 200-byte line with no CRLF becomes 80 bytes, CRLF, 80 bytes,
            /// CRLF, then the rest.
            /// </summary>
            private void CorrectMimeSource(byte[] messageSource)
            {
                MemoryStream resSource = new MemoryStream();

                try
                {
                    int linelength = 0;
                    int maxLineLength = 80;

                    for (int i = 0; i < messageSource.Length - 1; i++)
                    {
                        // The counter resets at a CR that is directly followed by LF, so lines
                        // already shorter than the limit pass through unchanged.
                        if (messageSource[i] == 13 && messageSource[i + 1] == 10) linelength = 0;

                        if (linelength >= maxLineLength)
                        {
                            resSource.WriteByte(13);
                            resSource.WriteByte(10);
                            linelength = 0;
                        }

                        resSource.WriteByte(messageSource[i]);
                        linelength++;
                    }

                    resSource.Position = 0;
                    // The wrapped stream is parsed from position 0; on success the next line also
                    // swaps the stored source for the wrapped bytes, so SourceString then shows
                    // the inserted breaks.
                    _email.Mime = LumiSoft.Net.Mail.Mail_Message.ParseFromStream(resSource);
                    _email.MessageSource = resSource.ToArray();
                }
                catch
                {
                    // On failure the original bytes, not the wrapped ones, go to the C_Mime
                    // fallback.
                    ParseMimeContent(messageSource);
                }
                finally
                {
                    // Runs whether the wrapped parse succeeded or not.
                    resSource.Dispose();
                    resSource = null;
                }
            }

            /// <summary>
            /// Last fallback: C_Mime parses the bytes with code page 1250, and Mime keeps whatever
            /// earlier attempts left, which is null when they all failed.
            /// </summary>
            private void ParseMimeContent(byte[] messageSource)
            {
                _messageEncoding = Encoding.GetEncoding(1250);

                _email.MimeContent = new C_Mime(messageSource, _messageEncoding);
                // Copies the encoding C_Mime settled on, although the final step of Init later
                // overwrites it with _messageEncoding.
                _email.MessageEncoding = _email.MimeContent.MessageEncoding;
            }

            #endregion

            #region Public properties

            /// <summary>
            /// Encoding chosen during Init, which may differ from the one C_Mime reports.
            /// </summary>
            public Encoding MessageEncoding{get{return _messageEncoding;}}

            public string MessageUid
            {
                get
                {
                    // The UID supplied by the fetch code takes priority; when it is null or empty,
                    // the Message-ID header of the parsed message is used, which needs Mime to be
                    // set.
                    if (!string.IsNullOrEmpty(_messageUid))
                        return _messageUid;
                    return Email.Mime.MessageID;
                }
                // The IMAP header path sets this again once all three fetch items of a message
                // have arrived.
                set {_messageUid = value;}
            }

            public int CurrentSeqNo
            {
                get{return _currentSeqNo;}
            }

            public DataType DataType
            {
                get{return _dataType;}
            }

            public string[] Flags
            {
                get{return _flags;}
                set{_flags = value;}
            }

            public AccountType AccountType
            {
                get{return _accountType;}
            }

            public EmailMessageIncoming Email
            {
                get {return _email;}
                set{ _email = value;}
            }

            #endregion
        }

        /// <summary>
        /// Provides a way to store email message flags.
        /// </summary>
        public class C_Flags
        {
            private bool _seen = false;
            private bool _draft = false;
            private bool _flagged = false;
            private bool _deleted = false;
            private bool _answered = false;
            /// <summary>
            /// Mirror of the five booleans as flag names, rebuilt from ToString after every Add or
            /// Remove with non-null input; it stays null when the object is constructed with null.
            /// </summary>
            private string[] _flags;

            public C_Flags(string flagsStr)
            {
                // Parse clears every boolean first, so only flags named in the string end up true.
                Parse(flagsStr);
            }

            #region public properties

            public string[] Flags
            {
                get { return _flags; }
                set { _flags = value; }
            }

            public bool Seen
            {
                get { return _seen; }
                set { _seen = value;  }
            }

            public bool Answered
            {
                get { return _answered; }
                set { _answered = value; }
            }

            public bool Draft
            {
                get { return _draft; }
                set { _draft = value; }
            }

            public bool Deleted
            {
                get { return _deleted;  }
                set { _deleted = value; }
            }

            public bool Flagged
            {
                get { return _flagged;  }
                set { _flagged = value; }
            }

            #endregion

            #region Public methods

            // Parse string and fill properties, empty fill with false.
            public void Parse(string flagsStr)
            {
                // All five booleans are cleared so that flags missing from the new string do not
                // survive from an earlier call.
                _seen = false;
                _draft = false;
                _flagged = false;
                _deleted = false;
                _answered = false;

                Add(flagsStr);
            }

            // Parse string and fill only the true properties.
            public void Add(string flagsStr)
            {
                // A null string leaves every field untouched, Flags included.
                if (flagsStr != null)
                {
                    // Matching is case-insensitive and by substring, so separators and the case of
                    // the input do not matter. For example, "\\Seen \\Flagged" sets Seen and
                    // Flagged, and Flags becomes ["\\Seen", "\\Flagged"].
                    flagsStr = flagsStr.ToLower();
                    if (!string.IsNullOrEmpty(flagsStr))
                    {
                        if (flagsStr.Contains("\\unseen")) _seen = false;
                        if (flagsStr.Contains("\\seen")) _seen = true;
                        if (flagsStr.Contains("\\draft")) _draft = true;
                        if (flagsStr.Contains("\\flagged")) _flagged = true;
                        if (flagsStr.Contains("\\answered")) _answered = true;
                        if (flagsStr.Contains("\\deleted")) _deleted = true;
                    }
                    else
                    {
                        // An empty string clears only Seen; the other flags keep their earlier
                        // values.
                        _seen = false;
                    }

                    // Rebuilt from the canonical form, so Flags holds the capitalised names in
                    // ToString order, not the input's spelling or order.
                    _flags = this.ToString().Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                }
            }


            // Parse string and remove not true properties.
            public void Remove(string flagsStr)
            {
                // Clears only the flags named in the string and leaves the others as they were;
                // null is ignored.
                if (flagsStr != null)
                {
                    flagsStr = flagsStr.ToLower();

                    // Same substring matching as Add, so "\\SEEN" also clears Seen.
                    if (flagsStr.Contains("\\seen")) _seen = false;
                    if (flagsStr.Contains("\\draft")) _draft = false;
                    if (flagsStr.Contains("\\flagged")) _flagged = false;
                    if (flagsStr.Contains("\\answered")) _answered = false;
                    if (flagsStr.Contains("\\deleted")) _deleted = false;

                    _flags = this.ToString().Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                }
            }

            /// <summary>
            /// Names come out in a fixed order (Seen, Draft, Flagged, Deleted, Answered), joined by
            /// commas without spaces. For example, Seen and Answered give "\\Seen,\\Answered".
            /// </summary>
            public override string ToString()
            {
                string flagsStr = string.Empty;
                if (Seen) flagsStr += "\\Seen,";
                if (Draft) flagsStr += "\\Draft,";
                if (Flagged) flagsStr += "\\Flagged,";
                if (Deleted) flagsStr += "\\Deleted,";
                if (Answered) flagsStr += "\\Answered,";

                // Drops the trailing comma; with no flags set the result is the empty string.
                flagsStr = flagsStr.TrimEnd(new Char[]{','});
                return flagsStr;
            }

            #endregion
        }

        #endregion

        #region Properties

        /// <summary>
        /// Static, so every C_Email instance shares the same default account, and the instance
        /// SendEmail overloads read it.
        /// </summary>
        private static C_Account _defaultAccount;

        public static C_Account DefaultAccount
        {
            get { return _defaultAccount; }
            set { _defaultAccount = value; }
        }

        #endregion

        #region Static methods

        /// <summary>
        /// Returns the charset of the top-level Content-Type. When that header has no charset and
        /// the message has more than one entity, it returns the charset of the entity at index 1.
        /// Unknown charset names and any exception give null, which callers treat as "use a
        /// default".
        /// </summary>
        public static System.Text.Encoding GetMessageEncoding(Mail_Message message)
        {
            Encoding enc = null;

            try
            {
                // With no Content-Type on the message, neither source is checked and the result is
                // null.
                if (message.ContentType != null)
                {
                    if (message.ContentType.Param_Charset != null)
                    {
                        // Lower-cased before lookup; Encoding.GetEncoding matches names
                        // case-insensitively, so this only normalises the string.
                        string encStr = message.ContentType.Param_Charset.ToLower();
                        try
                        {
                            enc = Encoding.GetEncoding(encStr);
                        }
                        catch
                        {
                        } 
                    }
                    else if (message.AllEntities.Length > 1)
                    {
                        // Only this one entity is consulted; later parts are never examined even
                        // if they declare a charset.
                        MIME_Entity entity = message.AllEntities[1];
                        if (entity != null)
                        {
                            if (entity.ContentType != null)
                            {
                                if(entity.ContentType.Param_Charset != null)
                                {
                                    try
                                    {
                                        enc = Encoding.GetEncoding(entity.ContentType.Param_Charset);
                                    }
                                    catch
                                    {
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

            return enc;
        }

        #endregion


        #region Event handlers

        /// <summary>
        /// Raised once per message from the IMAP header fetch, only after its header, flags and UID
        /// have all arrived.
        /// </summary>
        public event EmailMessageHandler OnHeaderData;
        /// <summary>
        /// Raised once per message body from both the IMAP fetch and the POP3 download.
        /// </summary>
        public event EmailMessageHandler OnMessageData;
        /// <summary>
        /// Raised after an IMAP body fetch finishes and also after a POP3 batch, with the
        /// respective client as sender.
        /// </summary>
        public event EventHandler OnReadEmailsDoneIMAP;

        #endregion

        #region Fields

        /// <summary>
        /// Args of the latest header, filled across several fetch callbacks; it is not cleared
        /// after the event is raised.
        /// </summary>
        private EmailMessageEventArgs headerArgs;
        private EmailMessageEventArgs messageArgs;
        /// <summary>
        /// Filtered flags of the message whose body is being fetched, or null when none remain
        /// after filtering.
        /// </summary>
        private string[] flagsBody;
        /// <summary>
        /// UID from the most recent header-fetch UID callback, copied into headerArgs when the
        /// message is complete.
        /// </summary>
        private string currentUID;
        /// <summary>
        /// UID from the most recent body-fetch UID callback, read when that message's body finishes
        /// storing.
        /// </summary>
        private string currentMessageUID;
        /// <summary>
        /// Sequence number recorded when the body stream is handed to the library, read by
        /// EmailStoringCompletedIMAP.
        /// </summary>
        private int currentMessageSeqNumber = -1;
        /// <summary>
        /// Flags kept so that a header arriving after its flags can still copy them; reset to null
        /// after each completed message.
        /// </summary>
        private List<string> _flagsIncoming;
        /// <summary>
        /// Items requested by the header fetch; its Length is the number of callbacks that complete
        /// one message.
        /// </summary>
        private IMAP_Fetch_DataItem[] _imapHeadersDataItems;
        /// <summary>
        /// Counts header, flags and UID callbacks for the current message, and is reset to zero
        /// whenever OnHeaderData is raised.
        /// </summary>
        private int _imapHeadersDataItemsReceived = 0;

        #endregion

        #region Ctor

        public C_Email()
        {
        }

        #endregion

        #region Methods

        #region SMTP methods

        public System.Exception SendEmail(string to, string subject, string body, System.Net.Mail.Attachment attachment)
        {
            // Sends through the shared default account, which must be set before this is called.
            return SendEmail(_defaultAccount, to, subject, body, attachment);
        }

        public static Exception SendEmail(C_Account account, string to, string subject, string body, System.Net.Mail.Attachment attachment)
        {
            // Failures are rethrown, so a normal return only happens after a successful send, and
            // the value returned is then null.
            Exception ex = null;

            try
            {
                System.Net.Mail.MailMessage emailMessage = new System.Net.Mail.MailMessage(account.EmailAddress, to, subject, body);
                SmtpClient smtpClient = new SmtpClient(account.ServerOutgoing, account.PortOutgoing);

                // Without outgoing authentication no credentials are set and the client's defaults
                // apply.
                if (account.AuthenticationOutgoing)
                {
                    if (account.AutenticationTypeOutgoing == AutenticationTypeOutgoing.PASSWORD_INCOMING)
                        smtpClient.Credentials = new System.Net.NetworkCredential(account.LoginName, account.Password);
                    else
                        smtpClient.Credentials = new System.Net.NetworkCredential(account.LoginNameOutgoing, account.PasswordOutgoing);
                }

                smtpClient.EnableSsl = account.UseSslOutgoing;

                // A null attachment means the message goes out without one.
                if (attachment != null) emailMessage.Attachments.Add(attachment);
                smtpClient.Send(emailMessage);
            }
            catch (Exception e)
            {
                ex = e;
                throw;
            }

            return ex;
        }

        public System.Exception SendEmail(System.Net.Mail.MailMessage message)
        {
            // Uses the shared default account, like the other default-account overload.
            return SendEmail(_defaultAccount, message);
        }

        public System.Exception SendEmail(C_Account account, System.Net.Mail.MailMessage message)
        {
            // Unlike the static overload, a failure is returned rather than thrown: null means the
            // message was sent, otherwise the caught exception.
            System.Exception ex = null;

            try
            {
                SmtpClient smtpClient = new SmtpClient(account.ServerOutgoing, account.PortOutgoing);
                // SmtpClient.Timeout is in milliseconds, so 600000 allows ten minutes for one
                // send.
                smtpClient.Timeout = 600000;
                // Turning default credentials off means that, when AuthenticationOutgoing is
                // false, the message is sent with no credentials at all.
                smtpClient.UseDefaultCredentials = false;

                if (account.AuthenticationOutgoing)
                {
                    if (account.AutenticationTypeOutgoing == AutenticationTypeOutgoing.PASSWORD_INCOMING)
                        smtpClient.Credentials = new System.Net.NetworkCredential(account.LoginName, account.Password);
                    else
                        smtpClient.Credentials = new System.Net.NetworkCredential(account.LoginNameOutgoing, account.PasswordOutgoing);
                }

                smtpClient.EnableSsl = account.UseSslOutgoing;

                // Reset position of attachment streams
                foreach (Attachment attach in message.Attachments)
                {
                    // Sending reads attachment streams to their end; rewinding them lets a message
                    // that was already sent or read be sent again with full attachments.
                    // Attachments without a stream are skipped.
                    if (attach.ContentStream != null) attach.ContentStream.Position = 0;
                }

                smtpClient.Send(message);
            }
            catch (Exception e)
            {
                ex = e;
            }

            return ex;
        }
        
        #endregion

        #region General POP / IMAP methods

        public int Notify(C_Account account)
        {
            // For IMAP the result is the count of unseen inbox messages, for POP3 the count of all
            // messages on the server; connection and login errors propagate.
            int msgCount = 0;

            if (account.ServerTypeIncoming==AccountType.IMAP)
                msgCount = NotifyIMAP4(account);
            else
                msgCount = NotifyPOP3(account);


            return msgCount;
        }

        public int Notify(AccountType serverType, string host, int port, bool useSSL, string loginName, string password)
        {
            // Any value other than IMAP is handled by the POP3 overload.
            switch (serverType)
            {
                case AccountType.IMAP:
                    return NotifyIMAP4(host, port, useSSL, loginName, password);
                default:
                    return NotifyPOP3(host, port, useSSL, loginName, password);
            }
        }

        #endregion

        #region IMAP Methods

        public int NotifyIMAP4(string host, int port, bool useSSL, string loginName, string password)
        {
            int newMessages = 0;

            return newMessages;
        }

        /// <summary>
        /// Connects to the configured port and SSL setting first. With autoConnect it then tries
        /// the secondary ports and a second login as "login@domain", and records the outcome in the
        /// account's IsConnected, IsAuthenticated and PortIncomingAuto. It throws the first
        /// recorded error when login did not succeed.
        /// </summary>
        public IMAP_Client ConnectClientIMAP(C_Account account, bool autoConnect = true)
        {
            System.Exception exc = null;
            // Fallback ports tried in this order; the configured port is skipped because it has
            // already been tried.
            int[] secondaryPorts = new int[] { 110, 143, 993, 995 };
            account.IsConnected = false;
            account.IsAuthenticated = false;
            // Starts equal to the configured port and changes only when a secondary port connects.
            account.PortIncomingAuto = account.PortIncoming;

            IMAP_Client imapClient = new IMAP_Client();

            try
            {                
                imapClient.Connect(account.ServerIncoming, account.PortIncoming, account.UseSslIncoming);                
            }
            catch (Exception e)
            {
                exc = e;
                try
                {
                    // After a failed Connect the client is disposed, and a fresh instance is
                    // used below for the port retries and for the IsConnected checks.
                    imapClient.Dispose();
                }
                catch
                {
                }
                // The retries and every later IsConnected check use this fresh client.
                imapClient = new IMAP_Client();
            }

            // brute connection selection
            if (autoConnect)
            {
                if (!imapClient.IsConnected)
                {
                    // For example, with port 143 and SSL off the tries are 110, 110 with SSL, 993,
                    // 993 with SSL, 995, 995 with SSL; 143 is skipped, and the first connection
                    // that succeeds ends the loop.
                    foreach (int port in secondaryPorts)
                    {
                        // Each secondary port that differs from the configured one is tried, with
                        // SSL as configured and then with SSL forced on, until one connects.
                        if (port != account.PortIncoming)
                        {
                            try
                            {
                                imapClient.Connect(account.ServerIncoming, port, account.UseSslIncoming);
                            }
                            catch (Exception e)
                            {
                                // Only the first failure is kept, so the error thrown later
                                // describes the earliest problem.
                                if (exc == null) exc = e;
                            }
                            if (imapClient.IsConnected)
                            {
                                account.PortIncomingAuto = port;
                                break;
                            }

                            if (!account.UseSslIncoming)
                            {
                                try
                                {
                                    imapClient.Connect(account.ServerIncoming, port, true);
                                }
                                catch (Exception e)
                                {
                                    if (exc == null) exc = e;
                                }
                            }
                            // Set only when the connect succeeded.
                            if (imapClient.IsConnected)
                            {
                                // Records the port that answered so the caller can see which one
                                // worked.
                                account.PortIncomingAuto = port;
                                break;
                            }
                        }
                    }
                }
            }

            if (imapClient.IsConnected)
            {
                // The connect error, if any, is passed in and kept, so it remains the reported
                // error even when this login fails too.
                exc = ImapClientLogin(imapClient, account.LoginName, account.Password, exc);

                if (autoConnect)
                {
                    if (imapClient.IsConnected && !imapClient.IsAuthenticated)
                    {
                        // A second login attempt with the domain appended to the login name, for
                        // servers that expect the full address.
                        exc = ImapClientLogin(imapClient, account.LoginName + "@" + account.DomainIncoming, account.Password, exc);
                    }

                    if (imapClient.IsAuthenticated)
                    {
                        // The counter is reset only on this autoConnect path; a plain connect
                        // leaves it as it was.
                        account.NotConnectionCounter = 0;
                    }
                }
            }

            // IsAuthenticated is copied only when connected; otherwise it keeps the false set at
            // the start.
            account.IsConnected = imapClient.IsConnected;
            if (imapClient.IsConnected) account.IsAuthenticated = imapClient.IsAuthenticated;

            // When login failed but nothing was recorded, the unauthenticated client is still
            // returned, so callers must check the account flags.
            if (!account.IsAuthenticated && exc != null)
                throw exc;

            return imapClient;
        }

        /// <summary>
        /// Keeps the earliest error: a non-null exception passed in is returned unchanged even if
        /// this login fails. With null passed in, the result is null on success or this login's own
        /// failure.
        /// </summary>
        private static System.Exception ImapClientLogin(IMAP_Client imapClient, string loginName, string password, System.Exception exception)
        {
            try
            {
                imapClient.Login(loginName, password); // LOGIN AUTH type
            }
            catch (Exception e)
            {
                if (exception == null) exception = e;
            }
            return exception;
        }

        public int[] GetUnseenIMAP(IMAP_Client imapClient, string folderName)
        {
            // The folder stays selected afterwards, so later calls on the same client act on it;
            // the search returns sequence numbers, not UIDs.
            imapClient.SelectFolder(folderName);

            // "ALL","[ANSWERED] [DELETED] [DRAFT] [FLAGGED] [RECENT] [SEEN]",...
            return imapClient.Search(false, null, "UNSEEN"); 
        }

        public int[] GetAllMessagesIMAP(IMAP_Client imapClient, string folderName)
        {
            imapClient.SelectFolder(folderName);
            // Same as the unseen search but matching every message; the result is sequence
            // numbers, not UIDs.
            return imapClient.Search(false, null, "ALL"); 
        }

        // adding a message (saving to IMAP folder)
        public string UploadMessageIMAP(IMAP_Client imapClient, string folderPath, string flags, DateTime internalDateTime, Stream stream, int count)
        {
            // Empty entries are dropped, so "\\Seen," becomes ["\\Seen"].
            string[] flagsArr = flags.Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            return UploadMessageIMAP(imapClient, folderPath, flagsArr, internalDateTime, stream, count);
        }

        public string UploadMessageIMAP(IMAP_Client imapClient, string folderPath, string[] flags, DateTime internalDateTime,  Stream stream, int count)
        {
            string uid = null;
            // The stream is rewound because the caller may have written to it or read it before;
            // count is the number of bytes sent.
            stream.Position = 0;
            // Status is read before storing, so UidNext is the UID the server expects to give the
            // stored message, and that value is returned as its UID.
            IMAP_r_u_Status[] statusArr = imapClient.FolderStatus(folderPath);

            imapClient.StoreMessage(folderPath, flags, internalDateTime, stream, count);

            // With no status response the UID is unknown and null is returned.
            if (statusArr.Length > 0)
            {
                uid = statusArr[0].UidNext.ToString();
            }
            return uid;
        }

        public string UploadMessage(MailMessage mailMessage,  C_Folder folder, string flagsStr, DateTime messageDate)
        {
            string uid = null;
            try
            {
                // C_MimeSource builds the MIME text for the given date, and BodyEncoding turns it
                // into the bytes that are uploaded.
                byte[] bytes = mailMessage.BodyEncoding.GetBytes(new C_MimeSource(mailMessage, messageDate).MessageMimeString);
                MemoryStream ms = new MemoryStream(bytes);
                ms.Position = 0;

                // Opens a connection just for this upload and closes it once the message is
                // stored.
                IMAP_Client imap4 = ConnectClientIMAP(folder.Account);
                uid = UploadMessageIMAP(imap4, folder.FullPath, flagsStr, messageDate, ms, (int)ms.Length);
                imap4.Disconnect();
            }
            catch (Exception e)
            {
                throw e;
            }

            return uid;
        }

        
        #endregion

        #region POP / IMAP common methods

        public void DeleteMessagesPOP3(C_Folder folder, List<string> uids)
        {
            // Opens its own POP3 session, marks the messages, and closes the session.
            try
            {
                POP3_Client pop3client = this.ConnectClientPOP3(folder.Account);
                foreach (string uid in uids)
                {
                    // Messages not present on the server are skipped rather than failing the whole
                    // batch.
                    if ((pop3client.Messages[uid] != null))
                    {
                        pop3client.Messages[uid].MarkForDeletion();
                    }
                    // Every UID is recorded in the folder's deleted list, including ones the
                    // server did not have.
                    folder.DeletedMessageUid.Add(uid);
                }
                // POP3 removes marked messages only when the session ends with QUIT, so the marks
                // must all be made before disconnecting.
                pop3client.Disconnect();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public void MoveMessagesIMAP(C_Folder folder, string targetFolderFullPath, string messagesStr, bool uid, bool expunge)
        {
            try
            {
                // Opens and closes a connection just for this move; connection and move errors
                // reach the caller.
                IMAP_Client imap4 = ConnectClientIMAP(folder.Account);
                this.MoveMessagesIMAP(imap4, folder, targetFolderFullPath, messagesStr, uid, expunge);
                imap4.Disconnect();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public void MoveMessagesIMAP(IMAP_Client imapClient, C_Folder folder, string targetFolderFullPath, string messagesStr, bool uid, bool expunge)
        {
            // Paths are compared case-insensitively; moving a folder's messages into itself does
            // nothing.
            if (folder.FullPath.ToLower() != targetFolderFullPath.ToLower())
            {
                imapClient.SelectFolder(folder.FullPath);
                IMAP_SequenceSet messages = new IMAP_SequenceSet();
                // An empty or null message string leaves the sequence set empty instead of failing
                // to parse.
                if (!string.IsNullOrEmpty(messagesStr))
                {
                    messages.Parse(messagesStr);
                }
                // uid decides whether the set holds UIDs or sequence numbers of the selected
                // source folder.
                imapClient.MoveMessages(uid, messages, targetFolderFullPath, expunge);
            }
        }

        public void CopyMessagesIMAP(C_Folder folder, string targetFolderFullPath, string messagesStr, bool uid, bool expunge)
        {
            try
            {
                // Opens and closes a connection just for this copy.
                IMAP_Client imap4 = ConnectClientIMAP(folder.Account);
                this.CopyMessagesIMAP(imap4, folder, targetFolderFullPath, messagesStr, uid, expunge);
                imap4.Disconnect();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public void CopyMessagesIMAP(IMAP_Client imapClient, C_Folder folder, string targetFolderFullPath, string messagesStr, bool uid, bool expunge)
        {
            // Same case-insensitive check as the move; copying into the same folder does nothing.
            if (folder.FullPath.ToLower() != targetFolderFullPath.ToLower())
            {
                imapClient.SelectFolder(folder.FullPath);
                IMAP_SequenceSet messages = new IMAP_SequenceSet();
                if (!string.IsNullOrEmpty(messagesStr))
                {
                    messages.Parse(messagesStr);
                }
                imapClient.CopyMessages(uid, messages, targetFolderFullPath);
                // Expunge acts on the selected source folder and removes only messages already
                // flagged \Deleted there; copying does not set that flag itself.
                if (expunge) imapClient.Expunge();
            }
        }

        public void CreateFolderIMAP(C_Account account, string fullPath)
        {
            try
            {
                // Same pattern as the other account-based overloads: connect, run the client
                // overload, disconnect, and let errors propagate.
                IMAP_Client imap4 = ConnectClientIMAP(account);
                this.CreateFolderIMAP(imap4, fullPath);
                imap4.Disconnect();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public void CreateFolderIMAP(IMAP_Client imapClient, string folderPath)
        {
            imapClient.CreateFolder(folderPath);
        }

        public void DeleteFolderIMAP(C_Account account, string fullPath)
        {
            try
            {
                // Opens and closes its own connection around the delete.
                IMAP_Client imap4 = ConnectClientIMAP(account);
                this.DeleteFolderIMAP(imap4, fullPath);
                imap4.Disconnect();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public void DeleteFolderIMAP(IMAP_Client imapClient, string folderPath)
        {
            imapClient.DeleteFolder(folderPath);
        }

        public void RenameFolderIMAP(C_Account account, string fullPath, string newName)
        {
            try
            {
                // Opens and closes its own connection; newName is passed on as the new full path.
                IMAP_Client imap4 = ConnectClientIMAP(account);
                this.RenameFolderIMAP(imap4, fullPath, newName);
                imap4.Disconnect();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public void RenameFolderIMAP(IMAP_Client imapClient, string folderPath, string newFullPath)
        {
            imapClient.RenameFolder(folderPath, newFullPath);
        }

        public void DeleteMessageIMAP(C_Folder folder, bool uid, string messagesStr, bool expunge)
        {
            // Sets \Deleted through its own connection and, when asked, expunges the folder.
            StoreMessageFlagsIMAP(folder, uid, messagesStr, IMAP_Flags_SetType.Add , "\\Deleted", expunge);
            // Each comma-separated entry is recorded as given. For example, "5,7" adds "5" and
            // "7", while a range such as "5:7" is recorded as the single entry "5:7".
            string[] messages = messagesStr.Split(new Char[] { ',' });
            foreach(string uidStr in messages)
            {
                folder.DeletedMessageUid.Add(uidStr);
            }
        }

        public void StoreMessageFlagsIMAP(C_Folder folder, bool uid, string messagesStr, IMAP_Flags_SetType flagsSetType, string flags)
        {
            // Stores flags without expunging.
            StoreMessageFlagsIMAP(folder, uid, messagesStr, flagsSetType, flags, false);
        }

        public void StoreMessageFlagsIMAP(C_Folder folder, bool uid, string messagesStr, IMAP_Flags_SetType flagsSetType, string flags, bool expunge)
        {
            try
            {
                // A fresh connection is opened each time, and the folder must be selected because
                // STORE acts on the selected folder.
                IMAP_Client imap4 = ConnectClientIMAP(folder.Account);
                imap4.SelectFolder(folder.FullPath);
                StoreMessageFlagsIMAP(imap4, messagesStr, flagsSetType, flags, uid);
                if(expunge) imap4.Expunge();
                imap4.Disconnect();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public void StoreMessageFlagsIMAP(IMAP_Client imapClient, string messagesStr, IMAP_Flags_SetType flagsSetType, string flags)
        {
            // This overload treats the set as UIDs, whereas GetMessagesIMAP defaults to sequence
            // numbers.
            StoreMessageFlagsIMAP(imapClient, messagesStr, flagsSetType, flags, true);
        }

        public void StoreMessageFlagsIMAP(IMAP_Client imapClient, string messagesStr, IMAP_Flags_SetType flagsSetType, string flags, bool uid)
        {
            IMAP_SequenceSet messages = new IMAP_SequenceSet();
            if (!string.IsNullOrEmpty(messagesStr))
            {
                messages.Parse(messagesStr);
            }
            // Flags are comma-separated, for example "\\Seen,\\Flagged" becomes two flag values.
            string[] flagValues = flags.Split(new Char[] { ',' });
            imapClient.StoreMessageFlags(uid, messages, flagsSetType, flagValues);

        }

        public void GetMessagesIMAP(IMAP_Client imapClient, int[] messages, bool uid = false)
        {
            IMAP_SequenceSet messagesSet = new IMAP_SequenceSet();
            string messagesStr = string.Empty;

            // For example, [4, 8, 15] becomes "4,8,15"; an empty array leaves the set empty.
            foreach (int m in messages)
            {
                messagesStr += m.ToString() + ",";
            }

            messagesStr = messagesStr.TrimEnd(new Char[] { ',' });

            if (!string.IsNullOrEmpty(messagesStr))
            {
                messagesSet.Parse(messagesStr);
            }

            GetMessagesIMAP(imapClient, messagesSet, uid);

        }

        public void GetMessagesIMAP(IMAP_Client imapClient, string messagesStr, bool uid = false)
        {
            // An empty string leaves the set empty rather than failing to parse.
            IMAP_SequenceSet messagesSet = new IMAP_SequenceSet();
            if (!string.IsNullOrEmpty(messagesStr))
            {
                messagesSet.Parse(messagesStr);
            }

            GetMessagesIMAP(imapClient, messagesSet, uid);
        }

        public void GetMessagesIMAP(IMAP_Client imapClient, IMAP_SequenceSet seqSet, bool uid = false)
        {
            try
            {
                // BODY.PEEK fetches the whole message without setting \Seen on the server; flags
                // and UID are requested for the same messages.
                IMAP_Fetch_DataItem[] items = new IMAP_Fetch_DataItem[3];                            
                items[0] = new IMAP_Fetch_DataItem_BodyPeek();
                items[1] = new IMAP_Fetch_DataItem_Flags();   
                items[2] = new IMAP_Fetch_DataItem_Uid();

                IMAP_Client_FetchHandler fetchHandler = new IMAP_Client_FetchHandler();                                      
                // The callbacks pass each message's data to the instance fields and from there to
                // OnMessageData.
                fetchHandler.Body += new EventHandler<IMAP_Client_Fetch_Body_EArgs>(fetchHandler_Body);
                fetchHandler.Flags += new EventHandler<LumiSoft.Net.EventArgs<String[]>>(fetchHandler_Flags_Message);
                fetchHandler.UID += new EventHandler<LumiSoft.Net.EventArgs<long>>(fetchHandler_UID_Message);

                // Runs to completion, raising the callbacks for every message, before the
                // batch-done event below.
                imapClient.Fetch(uid, seqSet, items, fetchHandler);
                if (OnReadEmailsDoneIMAP != null)
                {
                    try
                    {
                        // An exception thrown by this handler is swallowed so it cannot fail the
                        // fetch; fetch errors still reach the caller.
                        OnReadEmailsDoneIMAP(imapClient, new System.EventArgs());
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        private void fetchHandler_Flags_Message(object sender, LumiSoft.Net.EventArgs<String[]> e)
        {           
            // Drops entries starting with "XAOL-" or "$hasEmbedded", ignoring case. For example,
            // ["\\Seen", "$HasEmbedded"] becomes ["\\Seen"].
            List<string> list = new List<string>(e.Value);
            int index = 0;
            while (index < list.Count)
            {
                if (list[index].StartsWith("XAOL-", StringComparison.CurrentCultureIgnoreCase))
                {
                    list.RemoveAt(index);
                }
                else if (list[index].StartsWith("$hasEmbedded", StringComparison.CurrentCultureIgnoreCase))
                {
                    list.RemoveAt(index);
                }
                else
                {
                    index++;
                }
            }
            // An empty result is stored as null, not as an empty array.
            if (list.Count == 0)
            {
                flagsBody = null;
            }
            else
            {
                flagsBody = list.ToArray();
            }
        }

        // (ez a delegate akkor hívódik meg ha valamit visszaad amúgy nem)
        private void fetchHandler_Body(object sender, IMAP_Client_Fetch_Body_EArgs e)
        {
            // Giving the library a MemoryStream makes it write the body into memory; the
            // completion handler reads it back from there.
            IMAP_Client_FetchHandler fetchHandler = sender as IMAP_Client_FetchHandler;           
            MemoryStream ms = new MemoryStream();
            e.Stream = ms;
            // Saved here because the completion handler only receives the body args, not the fetch
            // handler.
            currentMessageSeqNumber = fetchHandler.CurrentSeqNo;
            e.StoringCompleted += new EventHandler(EmailStoringCompletedIMAP);           
        }

        /// <summary>
        /// Builds the message args from the stored bytes, using currentMessageUID and flagsBody as
        /// the UID and flags callbacks left them. With no OnMessageData handler the stream is
        /// neither read nor closed.
        /// </summary>
        private void EmailStoringCompletedIMAP(object sender, EventArgs e)
        {
            IMAP_Client_Fetch_Body_EArgs bodyArgs = sender as IMAP_Client_Fetch_Body_EArgs;            
            if (OnMessageData != null)
            {
                MemoryStream ms = bodyArgs.Stream as MemoryStream;
                // The library leaves the position at the end after writing, so it is rewound
                // before reading.
                ms.Position = 0;
                byte[] buffer = new byte[ms.Length];
                ms.Read(buffer, 0, (int)ms.Length);
                // CreateUid is the one point both the header and the message paths send UIDs
                // through.
                messageArgs = new EmailMessageEventArgs(AccountType.IMAP, DataType.Message, CreateUid(currentMessageUID), currentMessageSeqNumber, buffer);
                messageArgs.Flags = flagsBody;
                OnMessageData(messageArgs);                
                bodyArgs.Stream.Close();
            }
        }

        public string CreateUid(string currentUid)
        {
            // Returns its argument unchanged.
            return currentUid;
        }

        // itt hívodik meg először ( fejléc lekérésnél )
        public void GetHeadersIMAP(IMAP_Client imapClient, int[] messages)
        {
            // The numbers are joined in reverse order. For example, [3, 5, 9] becomes "9,5,3"; an
            // empty array fetches nothing.
            IMAP_SequenceSet seqSet = new IMAP_SequenceSet();
            string messagesStr = string.Empty;          

            // order messages
            for (int i = messages.Length - 1; i >= 0; i--)
            {
                messagesStr += messages[i].ToString() + ",";
            }

            messagesStr = messagesStr.TrimEnd(new Char[] { ',' });

            if (!string.IsNullOrEmpty(messagesStr))
            {
                seqSet.Parse(messagesStr);
                GetHeadersIMAP(imapClient, seqSet);
            }
        }

        public void GetHeadersIMAP(IMAP_Client imapClient, string messagesStr)
        {
            // Unlike the array overload, an empty string still issues a fetch with an empty set.
            IMAP_SequenceSet seqSet = new IMAP_SequenceSet();
            if (!string.IsNullOrEmpty(messagesStr))
            {
                seqSet.Parse(messagesStr);
            }

            GetHeadersIMAP(imapClient, seqSet);
        }

        public void GetHeadersIMAP(IMAP_Client imapClient, IMAP_SequenceSet seqSet)
        {                       
            // Kept in a field because its Length (three) tells the completion check how many
            // callbacks finish one message.
            _imapHeadersDataItems = new IMAP_Fetch_DataItem[3];
            _imapHeadersDataItems[0] = new IMAP_Fetch_DataItem_Rfc822Header();
            _imapHeadersDataItems[1] = new IMAP_Fetch_DataItem_Flags();
            _imapHeadersDataItems[2] = new IMAP_Fetch_DataItem_Uid();

            IMAP_Client_FetchHandler fetchHandler = new IMAP_Client_FetchHandler();
            fetchHandler.Rfc822Header += new EventHandler<LumiSoft.Net.EventArgs<string>>(fetchHandler_Rfc822Header);
            fetchHandler.Flags += new EventHandler<LumiSoft.Net.EventArgs<String[]>>(fetchHandler_Flags);
            fetchHandler.UID += new EventHandler<LumiSoft.Net.EventArgs<long>>(fetchHandler_UID);

            // Fetches by sequence number, not UID.
            imapClient.Fetch(false, seqSet, _imapHeadersDataItems, fetchHandler);
        }

        // UID
        private void fetchHandler_UID(object sender, LumiSoft.Net.EventArgs<long> e)
        {
            // The UID is one of the three items; after recording it, the completion check runs.
            currentUID = e.Value.ToString();
            _imapHeadersDataItemsReceived++;
            OnHeaderDataIfAllReceived();
        }


        private void fetchHandler_UID_Message(object sender, LumiSoft.Net.EventArgs<long> e)
        {
            // Only records the UID; the body-fetch path waits for the stored body instead of
            // counting items.
            currentMessageUID = e.Value.ToString();
        }

        // Flags
        private void fetchHandler_Flags(object sender, LumiSoft.Net.EventArgs<String[]> e)
        {
            // Counts as one of the three items, then filters out the same "XAOL-" and
            // "$hasEmbedded" entries as the message path.
            _imapHeadersDataItemsReceived++;
            _flagsIncoming = new List<string>(e.Value);
            int index = 0;
            while (index < _flagsIncoming.Count)
            {
                if (_flagsIncoming[index].StartsWith("XAOL-", StringComparison.CurrentCultureIgnoreCase))
                {
                    _flagsIncoming.RemoveAt(index);
                }
                else if (_flagsIncoming[index].StartsWith("$hasEmbedded", StringComparison.CurrentCultureIgnoreCase))
                {
                    _flagsIncoming.RemoveAt(index);
                }
                else
                {
                    index++;
                }
            }
            // When a header has already built headerArgs, the flags go straight onto it; the list
            // is also kept so that a header arriving later can copy it.
            if (headerArgs != null)
            {
                if (_flagsIncoming.Count == 0)
                    headerArgs.Flags = null;
                else
                    headerArgs.Flags = _flagsIncoming.ToArray();
            }
            OnHeaderDataIfAllReceived();
        }

        private void OnHeaderDataIfAllReceived()
        {
            // Raises OnHeaderData on the third item, whatever the order. For example, header,
            // flags, UID: the UID callback brings the count to 3, MessageUid is set from
            // currentUID and the event fires.
            if (_imapHeadersDataItemsReceived >= _imapHeadersDataItems.Length)
            {
                try
                {
                    if (OnHeaderData != null)
                    {
                        if (headerArgs != null) headerArgs.MessageUid = CreateUid(currentUID);
                        OnHeaderData(headerArgs);
                    }
                }
                catch
                {
                    throw;
                }
                finally
                {
                    // Resets run even when the handler throws, so the next message starts counting
                    // from zero.
                    _imapHeadersDataItemsReceived = 0;
                    _flagsIncoming = null;                   
                }
            }
        }
        
        // Headerek
        private void fetchHandler_Rfc822Header(object sender, LumiSoft.Net.EventArgs<string> e)
        {            
            // The sender is the fetch handler, which reports the sequence number of the message
            // being fetched.
            IMAP_Client_FetchHandler fetchHnadler = sender as IMAP_Client_FetchHandler;
            
            // The header counts as one item whether or not anyone listens for headers.
            _imapHeadersDataItemsReceived++;
            
            if (OnHeaderData != null)
            {
                // Uses currentUID from the UID callback; the UID is set again once all items of
                // this message have arrived.
                headerArgs = new EmailMessageEventArgs(AccountType.IMAP, DataType.Header, CreateUid(currentUID), fetchHnadler.CurrentSeqNo, e.Value);
                // Copies flags that arrived before this header.
                if (_flagsIncoming != null) headerArgs.Flags = _flagsIncoming.ToArray();
            }

            OnHeaderDataIfAllReceived();
        }

        #endregion

        
        #region Flags operations

        public int ChangeFlags(C_Account account, C_Folder folder, string[] messageUid, string[] flags)
        {
            int unseenMsgCount = 0;
            try
            {
                // Opens its own connection and closes it after storing the flags.
                IMAP_Client imapClient = ConnectClientIMAP(account);
                IMAP_SequenceSet messages = new IMAP_SequenceSet();

                string messageUidStr = string.Empty;
                // For example, ["12", "15"] becomes "12,15"; an empty array leaves the set empty.
                foreach(string uidStr in messageUid)
                {
                    messageUidStr += uidStr + ",";
                }

                messageUidStr = messageUidStr.TrimEnd(new Char[] { ',' });
                if (!string.IsNullOrEmpty(messageUidStr))
                {
                    messages.Parse(messageUidStr);
                }

                // Replace overwrites every flag on the listed UIDs, and flags that are not given
                // are cleared. The folder is selected first.
                imapClient.SelectFolder(folder.FullPath);
                // The set is treated as UIDs.
                imapClient.StoreMessageFlags(true, messages, IMAP_Flags_SetType.Replace, flags);

                imapClient.Disconnect();
            }
            catch
            {
                throw;
            }

            // Nothing above changes this count, so a successful call returns 0; failures
            // propagate.
            return unseenMsgCount;
        }

        #endregion

        #region POP3 Methods

        #region Notify

        private int NotifyIMAP4(C_Account account)
        {
            int unseenMsgCount = 0;
            try
            {
                // Connects with the account's fallback rules; a failure to authenticate propagates
                // to Notify's caller.
                IMAP_Client imapClient = ConnectClientIMAP(account);                

                // Check the inbox folder count of unseen emails
                int[] unseenEmailIds = this.GetUnseenIMAP(imapClient, "inbox");
                // IMAP treats the INBOX name case-insensitively, so "inbox" reaches the inbox; a
                // null search result counts as zero.
                if (unseenEmailIds != null)
                {
                    unseenMsgCount = unseenEmailIds.Length;
                }

                imapClient.Disconnect();
            }
            catch
            {
                throw;
            }

            return unseenMsgCount;
        }

        private int NotifyPOP3(C_Account account)
        {            
            int newMessages = 0;
            try
            {
                POP3_Client pop3Client =  ConnectClientPOP3(account);
                // POP3 offers no seen state, so the count covers every message currently on the
                // server.
                newMessages = pop3Client.Messages.Count;
                pop3Client.Disconnect();                
            }
            catch
            {
                // Set just before the exception is rethrown, so callers receive the exception, not
                // -1.
                newMessages = -1;
                throw;                
            }
            
            return newMessages;            
        }

        #endregion

        public int NotifyPOP3(string host, int port, bool useSSL, string loginName, string password)
        {
            int newMessages = -1;
            return newMessages;
        }

        /// <summary>
        /// Connects to the configured port, then with autoConnect to the secondary ports with and
        /// without SSL. It tries up to five logins: the configured method, then plain, then APOP,
        /// then "login@domain" plain, then "login@domain" APOP. The result is recorded on the
        /// account, and the first recorded error is thrown when none succeeds.
        /// </summary>
        public POP3_Client ConnectClientPOP3(C_Account account, bool autoConnect = true)
        {
            System.Exception exc = null;
            Pop3Connection connection = null;
            int[] secondaryPorts = new int[] { 110, 143, 993, 995 };
            account.IsConnected = false;
            account.IsAuthenticated = false;
            account.PortIncomingAuto = account.PortIncoming;

            try
            {
                connection = Pop3ClientConnect(account.ServerIncoming, account.PortIncoming, account.UseSslIncoming);
                // Pop3Connection can report a failure through its Exception property as well as by
                // throwing; both routes feed exc.
                exc = connection.Exception;
            }
            catch (Exception e)
            {
                exc = e;
            }

            // Tracks the port of the latest attempt; it reaches PortIncomingAuto only if the
            // client ends up connected.
            int connectedPort = account.PortIncoming;

            // brute connection selection
            if (autoConnect && !connection.Pop3Client.IsConnected)
            {
                // For example, with port 110 and SSL off the tries are 143, 143 with SSL, 993, 993
                // with SSL, 995, 995 with SSL, stopping at the first connected client.
                foreach (int port in secondaryPorts)
                {
                    connectedPort = port;
                    if (port != account.PortIncoming)
                    {
                        try
                        {
                            connection = Pop3ClientConnect(account.ServerIncoming, port, account.UseSslIncoming);
                            // Only the first failure is kept, so a later success or failure does
                            // not replace the earliest error.
                            if (exc == null) exc = connection.Exception;
                        }
                        catch (Exception e)
                        {
                            if (exc == null) exc = e;
                        }
                        if (connection.Pop3Client.IsConnected) break;

                        if (!account.UseSslIncoming)
                        {
                            try
                            {
                                connection = Pop3ClientConnect(account.ServerIncoming, port, true);
                                if (exc == null) exc = connection.Exception;
                            }
                            catch (Exception e)
                            {
                                if (exc == null) exc = e;
                            }
                            if (connection.Pop3Client.IsConnected) break;
                        }
                    }
                }
            }

            if (connection.Pop3Client.IsConnected)
            {
                account.PortIncomingAuto = connectedPort;
                // This first attempt passes null, dropping any connect error, so exc afterwards is
                // null on success or this attempt's own failure.
                exc = Pop3ClientAuthenticate(connection.Connect(), account.LoginName, account.Password, account.AuthenticationMethod == AuthenticationMethod.APOP, null);

                if (autoConnect)
                {
                    if (connection.Pop3Client.IsConnected && !connection.Pop3Client.IsAuthenticated)
                    {
                        // Each further attempt runs only while still connected and
                        // unauthenticated, and passes exc on so the first login failure is the one
                        // kept.
                        exc = Pop3ClientAuthenticate(connection.Connect(), account.LoginName, account.Password, false, exc);
                    }

                    if (connection.Pop3Client.IsConnected && !connection.Pop3Client.IsAuthenticated)
                    {
                        exc = Pop3ClientAuthenticate(connection.Connect(), account.LoginName, account.Password, true, exc);
                    }

                    if (connection.Pop3Client.IsConnected && !connection.Pop3Client.IsAuthenticated)
                    {
                        exc = Pop3ClientAuthenticate(connection.Connect(), account.LoginName + "@" + account.DomainIncoming, account.Password, false, exc);
                    }

                    if (connection.Pop3Client.IsConnected && !connection.Pop3Client.IsAuthenticated)
                    {
                        exc = Pop3ClientAuthenticate(connection.Connect(), account.LoginName + "@" + account.DomainIncoming, account.Password, true, exc);
                    }

                    if (connection.Pop3Client.IsAuthenticated)
                    {
                        // Reset only when a login succeeded on the autoConnect path.
                        account.NotConnectionCounter = 0;
                    }
                }
            }

            account.IsConnected = connection.Pop3Client.IsConnected;
            // Cleared first so an unconnected client never reports as authenticated.
            account.IsAuthenticated = false;
            if (account.IsConnected) account.IsAuthenticated = connection.Pop3Client.IsAuthenticated;

            // When nothing was recorded, the client is returned even if unauthenticated, so
            // callers must check the account flags.
            if (!account.IsAuthenticated && exc != null)
                throw exc;

            return connection.Pop3Client;
        }

        private static Pop3Connection Pop3ClientConnect(string serverIncoming, int portIncoming, bool useSslIncoming)
        {
            // Builds the connection object and connects at once; the caller reads its Pop3Client
            // and Exception.
            Pop3Connection connection = new Pop3Connection(serverIncoming, portIncoming, useSslIncoming);
            connection.Connect();
            return connection;
        }

        /// <summary>
        /// Same first-error rule as the IMAP login: an exception passed in is kept, otherwise this
        /// attempt's failure or null is returned.
        /// </summary>
        private static System.Exception Pop3ClientAuthenticate(POP3_Client pop3Client, string loginName, string password, bool tryApop, System.Exception exception)
        {
            try
            {
                pop3Client.Authenticate(loginName, password, tryApop);
            }
            catch (Exception e)
            {
                if (exception == null) exception = e;
            }
            return exception;
        }

        public void GetMessagesPOP3(POP3_Client pop3Client, int[] messageIds)
        {
            // Each message is downloaded and raised through OnMessageData in array order.
            foreach (int messageId in messageIds)
            {
                GetMessagePOP3(pop3Client, messageId);
            }

            if (OnReadEmailsDoneIMAP != null)
            {
                // Exceptions from this handler are not caught here, unlike in the IMAP fetch.
                OnReadEmailsDoneIMAP(pop3Client, new System.EventArgs());
            }
        }

        public void GetMessagePOP3(POP3_Client pop3Client, int messageId)
        {
            // Looks the message up by its index in the client's message list.
            POP3_ClientMessage message = pop3Client.Messages[messageId];
            ProcessMessagePOP3(message);
        }

        public void GetMessagePOP3(POP3_Client pop3Client, string uid)
        {
            // Looks the message up by its POP3 UID.
            POP3_ClientMessage message = pop3Client.Messages[uid];
            ProcessMessagePOP3(message);
        }

        /// <summary>
        /// Downloads the whole message and parses it once here; EmailMessageEventArgs parses the
        /// same bytes again. Download and parse happen even with no OnMessageData handler.
        /// </summary>
        private void ProcessMessagePOP3(POP3_ClientMessage message)
        {
            byte[] messageBytes = message.MessageToByte();
            MemoryStream ms = new MemoryStream(messageBytes);
            // A parse failure here stops processing of this message before any event is raised.
            Mail_Message mime = Mail_Message.ParseFromStream(ms);

            try
            {
                if (OnMessageData != null)
                {
                    EmailMessageEventArgs args = new EmailMessageEventArgs(AccountType.POP3, DataType.Message, message.UID, message.SequenceNumber, messageBytes);
                    OnMessageData(args);
                }
            }
            finally
            {
                // Releases the stream and the parsed copy whether or not the handler threw.
                ms.Close();
                ms.Dispose();
                ms = null;
                mime.Dispose();
                mime = null;
                messageBytes = null;
            }
        }

        #endregion


        #region Utilities / other / unsused methods

        /// <summary>
        /// Returns the text after the first '@'; null input or a string without '@' gives the empty
        /// string.
        /// </summary>
        public static string GetEmailDomain(string emailAddress)
        {
            string domain = string.Empty;
            try
            {
                if (emailAddress != null)
                {
                    int index = emailAddress.IndexOf('@');
                    if (index >= 0)
                    {
                        // Everything after the first '@' is kept, so a second '@' would stay in
                        // the result.
                        domain = emailAddress.Substring(index + 1);
                    }
                }
            }
            catch
            {
            }

            return domain;
        }

        /// <summary>
        /// Splits on commas and semicolons, keeps only entries MailAddress can parse (in its own
        /// formatting), and returns them as an array. Null or empty input returns null.
        /// </summary>
        public static string[] GetEmailAddresses(string emailAddressesString)
        {
            string[] addresses = null;
            string processedString = null;
            try
            {
                if (!string.IsNullOrEmpty(emailAddressesString))
                {
                    string[] addr = emailAddressesString.Split(new Char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < addr.Length; i++)
                    {
                        try
                        {
                            // Invalid entries are silently dropped by the empty catch.
                            MailAddress test = new MailAddress(addr[i]);
                            processedString += test.ToString() + ",";
                        }
                        catch
                        {
                        }
                    }

                    // When no entry parses, processedString is still null, this Split throws, and
                    // the outer catch turns the result into null.
                    addresses = processedString.Split(new Char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
                    return addresses;
                }
                else
                    return null;
            }
            catch
            {
            }

            return addresses;
        }

        /// <summary>
        /// Splits on commas and semicolons and replaces each parseable entry with its bare address,
        /// dropping any display name; unparseable entries stay as written. Null or empty input
        /// gives null.
        /// </summary>
        public static string[] GetEmailPureAddresses(string emailAddressesString)
        {
            if (!string.IsNullOrEmpty(emailAddressesString))
            {
                string[] addr = emailAddressesString.Split(new Char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < addr.Length; i++)
                {
                    try
                    {
                        MailAddress test = new MailAddress(addr[i]);
                        // Address is the bare address without a display name, in place of the
                        // original entry.
                        addr[i] = test.Address;
                    }
                    catch
                    {
                    }
                }
                return addr;
            }
            else
                return null;
        }

        #endregion

        #endregion
    }
}
