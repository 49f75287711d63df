using System.Collections.Generic;

namespace EasyEmailClient
{
    /// <summary>A mail folder of an account (for POP3 the one inbox), as read by C_EmailRead.</summary>
    public class C_Folder
    {
        public C_Folder(C_Account account, C_Folder parent, int folderId, int parentId, string name, string fullPath, char delimiter, string[] flags)
        {
            Account = account;
            Parent = parent;
            FolderId = folderId;
            ParentId = parentId;
            Name = name;
            FullPath = fullPath;
            Delimiter = delimiter;
            Flags = flags;
        }

        public C_Account Account { get; set; }
        public C_Folder Parent { get; }
        /// <summary>Stored with each downloaded message (Down_FolderUid).</summary>
        public int FolderId { get; set; }
        public int ParentId { get; }
        public string Name { get; }
        /// <summary>The folder's path on the IMAP server, e.g. "INBOX".</summary>
        public string FullPath { get; set; }
        public char Delimiter { get; }
        public string[] Flags { get; }
        /// <summary>Delete the messages from the server once they are stored.</summary>
        public bool DeleteMessageAfterRead { get; set; }
        /// <summary>UIDs deleted from the server by this program.</summary>
        public List<string> DeletedMessageUid { get; } = new List<string>();
    }
}
