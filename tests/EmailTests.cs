/*
 * Tests mail reading against a local Dovecot server for both POP3 and IMAP accounts, built from
 * TALSANIX_ environment settings with fixed defaults. Read runs C_EmailRead over one inbox folder
 * and collects message bodies and exceptions. One test writes a message file straight into the
 * Maildir, reads it back by its unique subject and then deletes the file. Another test checks how
 * a wrong password and an unreachable port are reported. The last test compares the output of the
 * two HTML-to-text converters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EasyEmailClient;
using SoldeDex;
using Xunit;

namespace TalsaNix.Tests
{
    // Reads mail from the Dovecot that tests/hosts/dovecot.sh starts (the README's test command).
    public class EmailTests
    {
        /// <summary>
        /// The environment variable is the name prefixed with TALSANIX_, and the fallback is used
        /// only when that variable is unset.
        /// </summary>
        static string Setting(string name, string otherwise) => Environment.GetEnvironmentVariable("TALSANIX_" + name) ?? otherwise;

        static C_Folder Inbox(C_Email.AccountType type, string password = null, int port = 0)
        {
            var account = new C_Account
            {
                ServerTypeIncoming = type,
                ServerIncoming = "127.0.0.1",
                PortIncoming = port > 0 ? port : int.Parse(type == C_Email.AccountType.IMAP ? Setting("IMAP_PORT", "11143") : Setting("POP3_PORT", "11110")),
                LoginName = Setting("MAIL_USER", "test"),
                Password = password ?? Setting("MAIL_PASSWORD", "secret"),
            };
            return new C_Folder(account, null, 0, 0, "inbox", "INBOX", '/', new string[0]);
        }

        // As C_EmailReader reads a folder: every header first, then the bodies it asks for.
        static List<C_EmailRead.C_ReadEmailArg> Read(C_Folder folder, List<Exception> errors)
        {
            var bodies = new List<C_EmailRead.C_ReadEmailArg>();
            var bodyUids = new List<string>();
            var reader = new C_EmailRead(false);
            // Every header is marked for body processing and its uid is recorded.
            reader.OnHeaderData += a => { a.ProcessMessageBody = true; bodyUids.Add(a.Args.MessageUid); };
            // The handler swaps the reader's uid list for the recorded one, so a body is requested
            // for each header seen.
            reader.OnFolderHeads += (C_Folder f, ref List<string> uids) => uids = bodyUids;
            reader.OnMessageData += bodies.Add;
            reader.OnException += errors.Add;
            reader.ReadEmailAccounts(new List<C_Folder> { folder });
            return bodies;
        }

        [Theory]
        [InlineData(C_Email.AccountType.POP3, "^[0-9a-fA-F]{16}$")]
        [InlineData(C_Email.AccountType.IMAP, "^[1-9][0-9]*$")]
        public void ReadsAMessagePutIntoTheMaildir(C_Email.AccountType type, string uidPattern)
        {
            // The random suffix lets Single below pick out this run's message even when the
            // mailbox still holds others.
            string subject = "unsubscribe " + Guid.NewGuid().ToString("N");
            string maildir = Path.Combine(Setting("MAIL_DIR", "/tmp/talsanix-dovecot"), "mail", Setting("MAIL_USER", "test"), "Maildir");
            string name = Guid.NewGuid().ToString("N");
            File.WriteAllText(Path.Combine(maildir, "new", name),
                "From: Jan Novák <jan@example.org>\r\nTo: list@example.org\r\nSubject: " + subject +
                "\r\nMIME-Version: 1.0\r\nContent-Type: text/plain; charset=utf-8\r\n\r\nPlease remove me. Děkuji\r\n");
            var errors = new List<Exception>();

            // Single throws if the message is missing or if it was read more than once.
            C_EmailRead.C_ReadEmailArg message = Read(Inbox(type), errors).Single(a => a.Args.Email.Mime.Subject == subject);
            // The name prefix and the subdirectory search also catch the file after the server has
            // moved it from new to cur and appended flags to its name.
            foreach (string file in Directory.GetFiles(maildir, name + "*", SearchOption.AllDirectories)) File.Delete(file);

            Assert.Empty(errors);
            Assert.Equal("jan@example.org", new System.Net.Mail.MailAddress(message.Args.Email.Mime.From.ToString()).Address);
            Assert.Equal("Please remove me. Děkuji", message.Args.Email.Mime.BodyText.Trim());
            // POP3 uids are expected as 16 hex digits and IMAP uids as positive integers.
            Assert.Matches(uidPattern, message.Args.MessageUid);
            Assert.True(message.ProcessMessageBody);
        }

        [Theory]
        [InlineData(C_Email.AccountType.POP3)]
        [InlineData(C_Email.AccountType.IMAP)]
        public void AWrongPasswordIsReportedAsAuthFailed(C_Email.AccountType type)
        {
            var errors = new List<Exception>();
            C_Folder inbox = Inbox(type, "wrong");

            Assert.Empty(Read(inbox, errors));
            Assert.Contains("Authentication failed", Assert.Single(errors).Message);
            Assert.Equal(C_EmailRead.TConnectionStatus.AuthFailed, C_EmailRead.TestConnection(inbox.Account, false));
            // Port 1 is meant to refuse the connection, which gives Failed rather than AuthFailed.
            Assert.Equal(C_EmailRead.TConnectionStatus.Failed, C_EmailRead.TestConnection(Inbox(type, null, 1).Account, false));
        }

        [Fact]
        public void HtmlEmailBecomesText()
        {
            string html = "<html><body><p>Hello&nbsp;<b>Jan</b>,</p>\r\n<ul><li>news</li><li>tips &amp; tricks</li></ul>" +
                "<a href=\"http://example.org/u\">Unsubscribe</a><br>Bye &lt;3</body></html>";

            Assert.Equal("Hello Jan,\r\n \r\n\r\nnews\r\ntips & tricks\r\n Unsubscribe http://example.org/u \r\nBye <3", C_HtmlParser.RemoveHtmlTags(html));
            // Unlike C_HtmlParser, C_HtmlRemoval keeps only the first line break and drops the
            // link target.
            Assert.Equal("Hello Jan,\r\nnewstips & tricksUnsubscribeBye <3", C_HtmlRemoval.RemoveHtmlTags(html));
            Assert.Null(C_HtmlRemoval.RemoveHtmlTags(null));
        }
    }
}
