// Written by hand in the form of the designer's settings class: the program's settings (user values saved with Save()).
namespace TalsaNix.Properties
{
    public sealed partial class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// The main database (SQL Server). Set in TalsaNix.exe.config.
        /// </summary>
        [System.Configuration.ApplicationScopedSetting()]
        [System.Configuration.DefaultSettingValue("Data Source=127.0.0.1,14330;Initial Catalog=TalsaNix;User ID=sa;Password=TalsaNix;Persist Security Info=True")]
        public string ConnectionString
        {
            get { return ((string)(this["ConnectionString"])); }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("True")]
        public bool FormSavePostion
        {
            get { return ((bool)(this["FormSavePostion"])); }
            set { this["FormSavePostion"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("True")]
        public bool ShowAppCloseDialog
        {
            get { return ((bool)(this["ShowAppCloseDialog"])); }
            set { this["ShowAppCloseDialog"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("")]
        public string TestFromEmail
        {
            get { return ((string)(this["TestFromEmail"])); }
            set { this["TestFromEmail"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("")]
        public string TestFromName
        {
            get { return ((string)(this["TestFromName"])); }
            set { this["TestFromName"] = value; }
        }
    }
}
