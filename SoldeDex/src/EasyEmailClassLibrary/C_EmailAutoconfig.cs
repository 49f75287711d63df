/*
 * Looks up mail server settings for an address. It takes the domain after the '@' and downloads
 * the autoconfig XML from the autoconfig subdomain, or else from the domain's well-known path.
 * Each incomingServer and outgoingServer element becomes a C_EmailServer, with lenient enum
 * parsing. Any error ends up in the returned C_EmailSettings instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Xml;

namespace EasyEmailClassLibrary
{
    /// <summary>
    /// Server settings for an e-mail address from its domain's own autoconfig file (the
    /// "config-v1.1.xml" format mail clients publish and read).
    /// </summary>
    public class C_EmailAutoconfig
    {
        /// <summary>Never throws: a failure is in the result's Exception.</summary>
        public C_EmailSettings GetSettings(string loginEmail)
        {
            C_EmailSettings settings = new C_EmailSettings();
            try
            {
                string domain = loginEmail.Substring(loginEmail.IndexOf('@') + 1).Trim().ToLowerInvariant();
                string[] urls =
                {
                    "https://autoconfig." + domain + "/mail/config-v1.1.xml?emailaddress=" + Uri.EscapeDataString(loginEmail),
                    "https://" + domain + "/.well-known/autoconfig/mail/config-v1.1.xml"
                };
                XmlDocument xml = null;
                foreach (string url in urls)
                {
                    try
                    {
                        using (WebClient web = new WebClient())
                        {
                            xml = new XmlDocument();
                            xml.LoadXml(web.DownloadString(url));
                            break;
                        }
                    }
                    catch
                    {
                        xml = null;
                        // A failed first URL only moves on to the next; a failure on the last one
                        // is rethrown to the outer catch, so xml is never null past the loop.
                        if (url == urls[urls.Length - 1]) throw;
                    }
                }
                foreach (XmlElement element in xml.SelectNodes("//incomingServer|//outgoingServer"))
                {
                    C_EmailServer server = new C_EmailServer();
                    server.ServerType = Parse(element.GetAttribute("type"), C_EmailServer.TServerType.imap);
                    server.HostName = Text(element, "hostname").Replace("%EMAILDOMAIN%", domain);
                    // A missing or non-numeric port throws, which stops the loop: servers added
                    // before it are kept and the error is set in Exception.
                    server.Port = int.Parse(Text(element, "port"));
                    server.SocketType = Parse(Text(element, "socketType"), C_EmailServer.TSocketType.Nothing);
                    // The file writes values like "password-cleartext"; removing the dashes and
                    // parsing without case gives passwordCleartext, and unknown values fall back
                    // to No.
                    server.Authentication = Parse(Text(element, "authentication").Replace("-", ""), C_EmailServer.TAuthentication.No);
                    (element.Name == "incomingServer" ? settings.IncomingServers : settings.OutgoingServers).Add(server);
                }
            }
            catch (Exception ex)
            {
                settings.Exception = ex;
            }
            return settings;
        }

        static string Text(XmlElement element, string name)
        {
            // An absent child element reads as an empty string, which Parse then turns into the
            // fallback value.
            return element[name] == null ? "" : element[name].InnerText.Trim();
        }

        static T Parse<T>(string text, T otherwise) where T : struct
        {
            T value;
            return Enum.TryParse(text, true, out value) ? value : otherwise;
        }

        public class C_EmailSettings
        {
            public Exception Exception { get; set; }
            public List<C_EmailServer> IncomingServers { get; } = new List<C_EmailServer>();
            public List<C_EmailServer> OutgoingServers { get; } = new List<C_EmailServer>();
        }

        public class C_EmailServer
        {
            public enum TServerType { imap, pop3, smtp }
            public enum TSocketType { Nothing, plain, SSL, STARTTLS }
            public enum TAuthentication { No, passwordCleartext, passwordEncrypted, APOP, GSSAPI, JoinNSEC4, NTLM, OAuth2 }

            public TServerType ServerType { get; set; }
            public string HostName { get; set; }
            public int Port { get; set; }
            public TSocketType SocketType { get; set; }
            public TAuthentication Authentication { get; set; }
        }
    }
}
