// Stand-in for LumiSoft.Net's POP3 client built on MailKit's Pop3Client: only the members TalsaNix calls.
using System.Collections.Generic;
using System.IO;
using MailKit.Net.Pop3;
using MailKit.Security;

namespace LumiSoft.Net.POP3.Client
{
    public class POP3_Client
    {
        internal readonly Pop3Client Client = new Pop3Client();
        POP3_ClientMessageCollection _messages;

        public void Connect(string host, int port, bool ssl) =>
            Client.Connect(host, port, ssl ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.None);
        public bool IsConnected => Client.IsConnected;
        public bool IsAuthenticated => Client.IsAuthenticated;

        /// <summary>APOP when asked for and offered by the server, else USER/PASS, as LumiSoft's client does (no SASL).</summary>
        public void Authenticate(string userName, string password, bool tryApop)
        {
            Client.AuthenticationMechanisms.Clear();
            if (!tryApop) Client.Capabilities &= ~Pop3Capabilities.Apop;
            Client.Authenticate(userName, password);
        }

        /// <summary>QUIT: the server then deletes the messages marked for deletion.</summary>
        public void Disconnect() => Client.Disconnect(true);

        public POP3_ClientMessageCollection Messages => _messages ?? (_messages = new POP3_ClientMessageCollection(this));
    }

    public class POP3_ClientMessageCollection
    {
        readonly List<POP3_ClientMessage> _list = new List<POP3_ClientMessage>();

        internal POP3_ClientMessageCollection(POP3_Client pop3)
        {
            IList<string> uids = pop3.Client.GetMessageUids();
            for (int i = 0; i < uids.Count; i++) _list.Add(new POP3_ClientMessage(pop3, i, uids[i]));
        }

        public int Count => _list.Count;
        public POP3_ClientMessage this[int index] => _list[index];
        /// <summary>Null when no message has that UID.</summary>
        public POP3_ClientMessage this[string uid] => _list.Find(m => m.UID == uid);
    }

    public class POP3_ClientMessage
    {
        readonly POP3_Client _pop3;
        readonly int _index;

        internal POP3_ClientMessage(POP3_Client pop3, int index, string uid)
        {
            _pop3 = pop3;
            _index = index;
            UID = uid;
        }

        public string UID { get; }
        public int SequenceNumber => _index + 1;
        public void MarkForDeletion() => _pop3.Client.DeleteMessage(_index);

        public byte[] MessageToByte()
        {
            using (Stream stream = _pop3.Client.GetStream(_index))
            using (var ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                return ms.ToArray();
            }
        }
    }
}
