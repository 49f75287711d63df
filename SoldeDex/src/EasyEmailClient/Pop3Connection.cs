/*
 * Holds POP3 server settings and opens a LumiSoft POP3_Client with them. Connect builds a new
 * client on each call and connects it with the stored host, port and SSL flag. A connection
 * failure is stored in Exception rather than thrown, so callers should check Exception after
 * Connect before using the returned client, which Pop3Client also exposes.
 */
namespace EasyEmailClient
{
    public class Pop3Connection
    {
        private string _serverIncoming;
        private bool _useSslIncoming;
        private LumiSoft.Net.POP3.Client.POP3_Client _pop3Client;
        private System.Exception _exception;
        /// <summary>
        /// Starts at 110, the usual plain POP3 port, but the constructor always overwrites it with
        /// its argument.
        /// </summary>
        private int _portIncoming = 110;

        public Pop3Connection(string serverIncoming, int portIncoming, bool useSslIncoming)
        {
            _serverIncoming = serverIncoming;
            _portIncoming = portIncoming;
            _useSslIncoming = useSslIncoming;
        }

        public LumiSoft.Net.POP3.Client.POP3_Client Pop3Client
        {
            get
            {
                return _pop3Client;
            }
        }

        public LumiSoft.Net.POP3.Client.POP3_Client Connect()
        {
            // Cleared first so that a failure from an earlier attempt is not reported as a failure
            // of this one.
            _exception = null;
            _pop3Client = new LumiSoft.Net.POP3.Client.POP3_Client();
            try
            {
                _pop3Client.Connect(_serverIncoming, _portIncoming, _useSslIncoming);
            }
            catch (System.Exception ex)
            {
                _exception = ex;
            }
            return _pop3Client;
        }

        public System.Exception Exception
        {
            get
            {
                return _exception;
            }
            set
            {
                _exception = value;
            }
        }

        public string ServerIncoming
        {
            get
            {
                return _serverIncoming;
            }
            set
            {
                _serverIncoming = value;
            }
        }

        public int PortIncoming
        {
            get
            {
                return _portIncoming;
            }
            set
            {
                _portIncoming = value;
            }
        }

        public bool UseSslIncoming
        {
            get
            {
                return _useSslIncoming;
            }
            set
            {
                _useSslIncoming = value;
            }
        }
    }
}
