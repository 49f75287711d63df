/*
 * Keeps the program's options as named values in one settings group through the C_Settings given
 * to the constructor. These are the SMTP options as an XML string, the test address, the antispam
 * path and the automatic-backup values. The constructor only creates objects holding defaults.
 * Nothing is read until LoadOptions and LoadAutobackup are called, and nothing is stored until the
 * matching Save method runs. UserRights is neither loaded nor saved by these methods.
 */
using System;
using System.ComponentModel;

namespace TalsaNix
{
    /// <summary>
    /// The program's options, kept in Table_Setting (group "Options") through C_Settings.
    /// </summary>
    public class C_Options : INotifyPropertyChanged
    {
        /// <summary>
        /// Every key read or written below sits under this group name, so changing it leaves values
        /// saved earlier unread.
        /// </summary>
        private const string GroupName = "Options";

        /// <summary>
        /// What the current user may do. No user table restricts anything yet, so everything is allowed.
        /// </summary>
        public class C_UserRights
        {
            public bool SettingsEditEnabled { get; set; } = true;
            public bool CampaignEditEnabled { get; set; } = true;
            public bool CampaignSendingEnabled { get; set; } = true;
            public bool AddressEditEnabled { get; set; } = true;
            public bool AddressImportEnabled { get; set; } = true;
            public bool AddressExportEnabled { get; set; } = true;
            public bool SetUsersEnabled { get; set; } = true;
            public bool ChangingServerSettings { get; set; } = true;
        }

        /// <summary>
        /// Backup of the database when the program closes.
        /// </summary>
        public class C_AutoBackup
        {
            public bool Enabled { get; set; } = false;
            public bool ShowQuestion { get; set; } = true;
            public bool OnePerDay { get; set; } = true;
            public bool DeleteOld { get; set; } = true;
            /// <summary>
            /// Kept at 10 when the stored limit is missing or not a whole number (see
            /// LoadAutobackup).
            /// </summary>
            public int BackupLimit { get; set; } = 10;
        }

        private string _testEmailAddress;

        public C_Options(C_Settings settings)
        {
            Settings = settings;
            UserRights = new C_UserRights();
            AutoBackup = new C_AutoBackup();
            SmtpOptions = new C_SmtpOptions();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public C_Settings Settings { get; private set; }
        public C_UserRights UserRights { get; private set; }
        public C_AutoBackup AutoBackup { get; private set; }
        public C_SmtpOptions SmtpOptions { get; private set; }
        public string AntispamPath { get; set; }

        /// <summary>
        /// Where test sendings go when the campaign has no test address of its own.
        /// </summary>
        public string TestEmailAddress
        {
            get { return _testEmailAddress; }
            set
            {
                // Assigning the same text raises no PropertyChanged. LoadOptions assigns through
                // this setter, so loading raises the event only when the stored address differs
                // from the current one.
                if (_testEmailAddress == value)
                    return;
                _testEmailAddress = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("TestEmailAddress"));
            }
        }

        public void LoadOptions()
        {
            SmtpOptions.LoadFromXml(Settings.GetValue(GroupName, "SmtpOptions") ?? "");
            // Never null: C_RunCampaign reads a null test address as a real send to every subscriber.
            TestEmailAddress = Settings.GetValue(GroupName, "TestEmailAddress") ?? "";
            // Left null when no path is stored. SaveOptions writes null as an empty string, so
            // after one save and load the path reads back as empty rather than null.
            AntispamPath = Settings.GetValue(GroupName, "AntispamPath");
        }

        public void SaveOptions()
        {
            Settings.SetValue(GroupName, "SmtpOptions", SmtpOptions.ToXmlString());
            Settings.SetValue(GroupName, "TestEmailAddress", TestEmailAddress ?? "");
            Settings.SetValue(GroupName, "AntispamPath", AntispamPath ?? "");
        }

        public void LoadAutobackup()
        {
            // Each value falls back to what the object already holds (the constructor default
            // unless changed) when the key is missing or its text does not parse as a bool. For
            // example, a stored "yes" leaves Enabled false.
            AutoBackup.Enabled = GetBool("AutoBackupEnabled", AutoBackup.Enabled);
            AutoBackup.ShowQuestion = GetBool("AutoBackupShowQuestion", AutoBackup.ShowQuestion);
            AutoBackup.OnePerDay = GetBool("AutoBackupOnePerDay", AutoBackup.OnePerDay);
            AutoBackup.DeleteOld = GetBool("AutoBackupDeleteOld", AutoBackup.DeleteOld);
            int limit;
            if (int.TryParse(Settings.GetValue(GroupName, "AutoBackupLimit"), out limit))
                AutoBackup.BackupLimit = limit;
        }

        public void SaveAutobackup()
        {
            Settings.SetValue(GroupName, "AutoBackupEnabled", AutoBackup.Enabled);
            Settings.SetValue(GroupName, "AutoBackupShowQuestion", AutoBackup.ShowQuestion);
            Settings.SetValue(GroupName, "AutoBackupOnePerDay", AutoBackup.OnePerDay);
            Settings.SetValue(GroupName, "AutoBackupDeleteOld", AutoBackup.DeleteOld);
            // As object: an int would choose SetValue(name, value, orderIndex).
            Settings.SetValue(GroupName, "AutoBackupLimit", (object)AutoBackup.BackupLimit);
        }

        /// <summary>
        /// bool.TryParse accepts "True" or "False" without regard to case and fails on null, so a
        /// missing key yields defaultValue.
        /// </summary>
        private bool GetBool(string name, bool defaultValue)
        {
            bool result;
            if (bool.TryParse(Settings.GetValue(GroupName, name), out result))
                return result;
            return defaultValue;
        }
    }
}
