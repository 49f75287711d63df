namespace EasyEmailClient
{
    /// <summary>
    /// One mail account: the incoming (POP3/IMAP) server with its login, and the outgoing (SMTP)
    /// server. C_Email fills the connection state in while it connects.
    /// </summary>
    public class C_Account
    {
        public string EmailAddress { get; set; }

        public C_Email.AccountType ServerTypeIncoming { get; set; }
        public string ServerIncoming { get; set; }
        public int PortIncoming { get; set; }
        /// <summary>The port C_Email actually connected on.</summary>
        public int PortIncomingAuto { get; set; }
        public bool UseSslIncoming { get; set; }
        /// <summary>Appended to the login name ("name@domain") when the bare name is refused.</summary>
        public string DomainIncoming { get; set; }
        public C_Email.AuthenticationMethod AuthenticationMethod { get; set; }
        public string LoginName { get; set; }
        public string Password { get; set; }

        /// <summary>The login name as stored with the downloaded messages: trimmed, lower case.</summary>
        public string LoginNameToLowerShort
        {
            get { return LoginName == null ? null : LoginName.Trim().ToLowerInvariant(); }
        }

        public bool IsConnected { get; set; }
        public bool IsAuthenticated { get; set; }
        public int NotConnectionCounter { get; set; }

        public string ServerOutgoing { get; set; }
        public int PortOutgoing { get; set; }
        public bool UseSslOutgoing { get; set; }
        public bool AuthenticationOutgoing { get; set; }
        public C_Email.AutenticationTypeOutgoing AutenticationTypeOutgoing { get; set; }
        public string LoginNameOutgoing { get; set; }
        public string PasswordOutgoing { get; set; }
    }
}
