using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using EasyEmailClient;

namespace TalsaNix
{
    /// <summary>
    /// POP3/IMAP accounts (Table_Pop): loads and saves them, and gives the folders to read, one
    /// per account.
    /// </summary>
    public class C_DataModulAccount
    {
        C_DataModul _dataModul;
        C_DataSetAccount _dataSetAccount;

        public C_DataModulAccount(C_DataModul dataModul)
        {
            _dataModul = dataModul;
        }

        /// <summary>Fills Table_Pop with all accounts; the data set is the one Folders reads.</summary>
        public void Fill(C_DataSetAccount dataSetAccount, DbTransaction dbTransaction)
        {
            _dataSetAccount = dataSetAccount;
            _dataModul.Fill(dataSetAccount, "Select * From Table_Pop Order By Pop_AccountName", "Table=Table_Pop", dbTransaction);
        }

        public int Update(C_DataSetAccount dataSetAccount)
        {
            return _dataModul.Update(dataSetAccount.Tables["Table_Pop"]);
        }

        /// <summary>
        /// The folder of each loaded account, filled from its Table_Pop row, with the stored
        /// password decrypted.
        /// </summary>
        public List<C_Folder> Folders
        {
            get
            {
                List<C_Folder> folders = new List<C_Folder>();
                if (_dataSetAccount == null)
                    return folders;
                foreach (DataRow row in _dataSetAccount.Tables["Table_Pop"].Rows)
                {
                    if (row.RowState == DataRowState.Deleted)
                        continue;
                    // The folder id (Down_FolderUid) keeps apart the stored messages of accounts with the same server and login.
                    byte[] key = new Guid(row["Pop_GUID"].ToString()).ToByteArray();
                    int folderId = (BitConverter.ToInt32(key, 0) ^ BitConverter.ToInt32(key, 4) ^ BitConverter.ToInt32(key, 8) ^ BitConverter.ToInt32(key, 12)) & int.MaxValue;
                    C_Folder folder = new C_Folder(new C_Account(), null, folderId, 0, "inbox", "inbox", '/', new string[0]);
                    SoldeDex.C_FolderTable.LoadFromRow(folder, row);
                    string password = Global_FunLib.GetFieldValueString(row, "Pop_Password");
                    if (!string.IsNullOrEmpty(password))
                        folder.Account.Password = C_AesEncryption.Decrypt(password);
                    folders.Add(folder);
                }
                return folders;
            }
        }
    }
}
