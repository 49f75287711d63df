/*
 * Copies one Table_Pop row onto a C_Folder and its existing C_Account. Value turns a missing
 * column, NULL or empty text into null, and Flag builds on it, so absent settings fall back to
 * defaults instead of throwing.
 */
using System;
using System.Data;
using EasyEmailClient;

namespace SoldeDex
{
    /// <summary>Fills a folder and its account from a Table_Pop row.</summary>
    public static class C_FolderTable
    {
        /// <summary>
        /// Pop_Password is taken as stored. The row holds it encrypted (C_AesEncryption, outside
        /// this library), so a caller with the plain password sets Account.Password afterwards.
        /// </summary>
        public static void LoadFromRow(C_Folder folder, DataRow row)
        {
            C_Account account = folder.Account;
            // Any value other than "IMAP", including none, means POP3.
            bool imap = string.Equals(Value(row, "Pop_ServerType"), "IMAP", StringComparison.OrdinalIgnoreCase);
            account.ServerTypeIncoming = imap ? C_Email.AccountType.IMAP : C_Email.AccountType.POP3;
            account.ServerIncoming = Value(row, "Pop_Server");
            // Set before the port, because the default port depends on it.
            account.UseSslIncoming = Flag(row, "Pop_UseSsl");
            int port;
            // A missing, non-numeric or non-positive port takes the standard one: IMAP with SSL
            // gives 993, POP3 without SSL gives 110.
            account.PortIncoming = int.TryParse(Value(row, "Pop_Port"), out port) && port > 0 ? port
                : imap ? (account.UseSslIncoming ? 993 : 143) : (account.UseSslIncoming ? 995 : 110);
            account.LoginName = Value(row, "Pop_LoginName");
            account.Password = Value(row, "Pop_Password");
            // Matching ignores case; anything unrecognised or missing means TEXT.
            switch ((Value(row, "Pop_AuthenticationMethod") ?? "").ToUpperInvariant())
            {
                case "APOP": account.AuthenticationMethod = C_Email.AuthenticationMethod.APOP; break;
                case "USERPASS": account.AuthenticationMethod = C_Email.AuthenticationMethod.USERPASS; break;
                default: account.AuthenticationMethod = C_Email.AuthenticationMethod.TEXT; break;
            }
            account.EmailAddress = Value(row, "Pop_Email") ?? account.LoginName;
            account.DomainIncoming = C_Email.GetEmailDomain(account.EmailAddress);

            folder.DeleteMessageAfterRead = Flag(row, "Pop_DeleteMessage");
            // An empty column keeps the folder's current path.
            folder.FullPath = Value(row, "Pop_Folder") ?? folder.FullPath;
        }

        static bool Flag(DataRow row, string column)
        {
            string value = Value(row, column);
            // Only the exact "True" or "1" count, so "true" is false; a boolean column converts to
            // "True".
            return value == bool.TrueString || value == "1";
        }

        /// <summary>Null for a missing column, NULL or an empty text.</summary>
        static string Value(DataRow row, string column)
        {
            if (!row.Table.Columns.Contains(column) || row[column] == DBNull.Value) return null;
            string value = Convert.ToString(row[column]);
            return value.Length == 0 ? null : value;
        }
    }
}
