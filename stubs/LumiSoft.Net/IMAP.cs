// Stand-in for LumiSoft.Net's IMAP client built on MailKit's ImapClient: only the members TalsaNix calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Search;
using MailKit.Security;
using MimeKit;

namespace LumiSoft.Net.IMAP
{
    public enum IMAP_Flags_SetType { Add, Replace }

    public class IMAP_Fetch_DataItem { }
    public class IMAP_Fetch_DataItem_BodyPeek : IMAP_Fetch_DataItem { }
    public class IMAP_Fetch_DataItem_Flags : IMAP_Fetch_DataItem { }
    public class IMAP_Fetch_DataItem_Uid : IMAP_Fetch_DataItem { }
    public class IMAP_Fetch_DataItem_Rfc822Header : IMAP_Fetch_DataItem { }

    public class IMAP_r_u_Status
    {
        internal IMAP_r_u_Status(long uidNext) { UidNext = uidNext; }
        public long UidNext { get; }
    }

    /// <summary>Numbers and ranges such as "3", "1,5,9" or "3:5".</summary>
    public class IMAP_SequenceSet
    {
        readonly List<long> _numbers = new List<long>();

        public void Parse(string value)
        {
            _numbers.Clear();
            foreach (string item in value.Split(','))
            {
                string[] range = item.Split(':');
                long first = long.Parse(range[0].Trim()), last = long.Parse(range[range.Length - 1].Trim());
                // A "*" bound, which IMAP sequence sets allow to mean the highest number, throws a
                // FormatException in long.Parse here.
                for (long n = Math.Min(first, last); n <= Math.Max(first, last); n++) _numbers.Add(n);
            }
        }

        internal IList<UniqueId> ToUids() => _numbers.Select(n => new UniqueId((uint)n)).ToList();
        internal IList<int> ToIndexes() => _numbers.Select(n => (int)n - 1).ToList();
    }
}

namespace LumiSoft.Net.IMAP.Client
{
    public class IMAP_Client_Fetch_Body_EArgs : EventArgs
    {
        /// <summary>Where the handler wants the message stored.</summary>
        public Stream Stream { get; set; }
        public event EventHandler StoringCompleted;
        internal void OnStoringCompleted() => StoringCompleted?.Invoke(this, EventArgs.Empty);
    }

    public class IMAP_Client_FetchHandler
    {
        public event EventHandler<IMAP_Client_Fetch_Body_EArgs> Body;
        public event EventHandler<EventArgs<string[]>> Flags;
        public event EventHandler<EventArgs<long>> UID;
        public event EventHandler<EventArgs<string>> Rfc822Header;
        public int CurrentSeqNo { get; internal set; }

        internal void OnBody(IMAP_Client_Fetch_Body_EArgs e) => Body?.Invoke(this, e);
        internal void OnFlags(string[] flags) => Flags?.Invoke(this, new EventArgs<string[]>(flags));
        internal void OnUID(long uid) => UID?.Invoke(this, new EventArgs<long>(uid));
        internal void OnRfc822Header(string header) => Rfc822Header?.Invoke(this, new EventArgs<string>(header));
    }

    public class IMAP_Client : IDisposable
    {
        static readonly MessageFlags[] SystemFlags = { MessageFlags.Seen, MessageFlags.Answered, MessageFlags.Flagged, MessageFlags.Deleted, MessageFlags.Draft, MessageFlags.Recent };
        readonly ImapClient _client = new ImapClient();
        IMailFolder _folder;

        public void Connect(string host, int port, bool ssl) =>
            _client.Connect(host, port, ssl ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.None);
        public bool IsConnected => _client.IsConnected;
        public bool IsAuthenticated => _client.IsAuthenticated;
        /// <summary>The LOGIN command, as LumiSoft's client sends it (no SASL).</summary>
        public void Login(string userName, string password)
        {
            _client.AuthenticationMechanisms.Clear();
            _client.Authenticate(userName, password);
        }
        public void Disconnect() => _client.Disconnect(true);
        public void Dispose() => _client.Dispose();

        /// <summary>Opens the folder read-write; the later calls work on it.</summary>
        public void SelectFolder(string folder)
        {
            _folder = _client.GetFolder(folder);
            _folder.Open(FolderAccess.ReadWrite);
        }

        /// <summary>Criteria "ALL" or "UNSEEN"; gives UIDs or sequence numbers.</summary>
        public int[] Search(bool uid, Encoding charset, string criteria)
        {
            SearchQuery query;
            switch (criteria.Trim().ToUpperInvariant())
            {
                case "ALL": query = SearchQuery.All; break;
                case "UNSEEN": query = SearchQuery.NotSeen; break;
                // Any criteria other than ALL and UNSEEN throw in this stub, whereas the IMAP
                // SEARCH command that a real client sends accepts any criteria.
                default: throw new NotSupportedException("Search criteria: " + criteria);
            }
            var found = new HashSet<UniqueId>(Folder.Search(query));
            if (uid) return found.Select(u => (int)u.Id).ToArray();
            if (Folder.Count == 0) return new int[0];
            return Folder.Fetch(0, -1, new FetchRequest(MessageSummaryItems.UniqueId))
                .Where(s => found.Contains(s.UniqueId)).Select(s => s.Index + 1).ToArray();
        }

        public IMAP_r_u_Status[] FolderStatus(string folder)
        {
            IMailFolder f = _client.GetFolder(folder);
            f.Status(StatusItems.UidNext);
            return new[] { new IMAP_r_u_Status(f.UidNext?.Id ?? 0) };
        }

        /// <summary>APPEND of the next count bytes of the stream.</summary>
        public void StoreMessage(string folder, string[] flags, DateTime internalDate, Stream message, int count)
        {
            byte[] bytes = new BinaryReader(message).ReadBytes(count);
            // The message is parsed by MimeKit and written out again before it is appended, so the
            // server may not receive the exact bytes that were read, unlike an IMAP APPEND, which
            // sends the literal unchanged.
            MimeMessage mime = MimeMessage.Load(new MemoryStream(bytes));
            _client.GetFolder(folder).Append(new AppendRequest(mime, ToFlags(flags), ToKeywords(flags), internalDate));
        }

        /// <summary>COPY, then \Deleted on the originals; EXPUNGE when asked.</summary>
        public void MoveMessages(bool uid, IMAP_SequenceSet seqSet, string targetFolder, bool expunge)
        {
            IList<UniqueId> uids = Uids(uid, seqSet);
            Folder.CopyTo(uids, _client.GetFolder(targetFolder));
            Folder.Store(uids, new StoreFlagsRequest(StoreAction.Add, MessageFlags.Deleted) { Silent = true });
            if (expunge) Folder.Expunge();
        }

        public void CopyMessages(bool uid, IMAP_SequenceSet seqSet, string targetFolder) =>
            Folder.CopyTo(Uids(uid, seqSet), _client.GetFolder(targetFolder));

        public void Expunge() => Folder.Expunge();

        public void CreateFolder(string folder) => Parent(folder, out string name).Create(name, true);
        public void DeleteFolder(string folder) => _client.GetFolder(folder).Delete();
        public void RenameFolder(string folder, string newFolder)
        {
            IMailFolder parent = Parent(newFolder, out string name);
            _client.GetFolder(folder).Rename(parent, name);
        }

        public void StoreMessageFlags(bool uid, IMAP_SequenceSet seqSet, IMAP_Flags_SetType setType, string[] flags)
        {
            StoreAction action = setType == IMAP_Flags_SetType.Replace ? StoreAction.Set : StoreAction.Add;
            Folder.Store(Uids(uid, seqSet), new StoreFlagsRequest(action, ToFlags(flags), ToKeywords(flags)) { Silent = true });
        }

        /// <summary>
        /// Per message, in the order the callers rely on: Flags, then UID, then the header or the
        /// body (BODY.PEEK, so \Seen is not set).
        /// </summary>
        public void Fetch(bool uid, IMAP_SequenceSet seqSet, IMAP_Fetch_DataItem[] items, IMAP_Client_FetchHandler handler)
        {
            var request = new FetchRequest(MessageSummaryItems.UniqueId | MessageSummaryItems.Flags);
            IList<IMessageSummary> summaries = uid ? Folder.Fetch(seqSet.ToUids(), request) : Folder.Fetch(seqSet.ToIndexes(), request);
            foreach (IMessageSummary summary in summaries.OrderBy(s => s.Index))
            {
                handler.CurrentSeqNo = summary.Index + 1;
                if (items.Any(i => i is IMAP_Fetch_DataItem_Flags))
                    handler.OnFlags(SystemFlags.Where(f => summary.Flags.Value.HasFlag(f)).Select(f => "\\" + f).Concat(summary.Keywords).ToArray());
                if (items.Any(i => i is IMAP_Fetch_DataItem_Uid))
                    handler.OnUID(summary.UniqueId.Id);
                if (items.Any(i => i is IMAP_Fetch_DataItem_Rfc822Header))
                    using (Stream header = Folder.GetStream(summary.UniqueId, "HEADER"))
                    using (var reader = new StreamReader(header, Encoding.UTF8))
                        handler.OnRfc822Header(reader.ReadToEnd());
                if (items.Any(i => i is IMAP_Fetch_DataItem_BodyPeek))
                {
                    var body = new IMAP_Client_Fetch_Body_EArgs();
                    handler.OnBody(body);
                    if (body.Stream == null) continue;
                    using (Stream message = Folder.GetStream(summary.UniqueId))
                        message.CopyTo(body.Stream);
                    body.OnStoringCompleted();
                }
            }
        }

        IMailFolder Folder => _folder ?? throw new InvalidOperationException("No folder is selected.");

        IList<UniqueId> Uids(bool uid, IMAP_SequenceSet seqSet) => uid ? seqSet.ToUids() :
            Folder.Fetch(seqSet.ToIndexes(), new FetchRequest(MessageSummaryItems.UniqueId)).Select(s => s.UniqueId).ToList();

        IMailFolder Parent(string path, out string name)
        {
            FolderNamespace ns = _client.PersonalNamespaces[0];
            int i = path.LastIndexOf(ns.DirectorySeparator);
            name = path.Substring(i + 1);
            return i < 0 ? _client.GetFolder(ns) : _client.GetFolder(path.Substring(0, i));
        }

        static MessageFlags ToFlags(string[] flags) =>
            SystemFlags.Where(f => flags.Any(s => string.Equals(s.Trim(), "\\" + f, StringComparison.OrdinalIgnoreCase)))
                .Aggregate(MessageFlags.None, (all, f) => all | f);

        static IEnumerable<string> ToKeywords(string[] flags) =>
            flags.Select(s => s.Trim()).Where(s => s.Length > 0 && !s.StartsWith("\\"));
    }
}
