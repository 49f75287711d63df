namespace TalsaNix.Properties
{
    /// <summary>
    /// Strongly-typed access to the program's strings and images (Properties/Resources.resx).
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("TalsaNix.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string AddressListIsRequired
        {
            get { return ResourceManager.GetString("AddressListIsRequired", resourceCulture); }
        }

        internal static string AddressListMustBeSelected
        {
            get { return ResourceManager.GetString("AddressListMustBeSelected", resourceCulture); }
        }

        internal static string AllCampaigns
        {
            get { return ResourceManager.GetString("AllCampaigns", resourceCulture); }
        }

        internal static string AllSubscriberList
        {
            get { return ResourceManager.GetString("AllSubscriberList", resourceCulture); }
        }

        internal static string AllUnassignedCampaigns
        {
            get { return ResourceManager.GetString("AllUnassignedCampaigns", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap ArrowLeftW26
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ArrowLeftW26", resourceCulture); }
        }

        internal static string AutoBackup
        {
            get { return ResourceManager.GetString("AutoBackup", resourceCulture); }
        }

        internal static string AutoBackupProgress
        {
            get { return ResourceManager.GetString("AutoBackupProgress", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap AutoconfigW20
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("AutoconfigW20", resourceCulture); }
        }

        internal static string BackupMessage
        {
            get { return ResourceManager.GetString("BackupMessage", resourceCulture); }
        }

        internal static string BadConnectionToMSSQL
        {
            get { return ResourceManager.GetString("BadConnectionToMSSQL", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap BlockListW26
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BlockListW26", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap BlockListW48
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BlockListW48", resourceCulture); }
        }

        internal static string buttonMsgAbort
        {
            get { return ResourceManager.GetString("buttonMsgAbort", resourceCulture); }
        }

        internal static string buttonMsgCancel
        {
            get { return ResourceManager.GetString("buttonMsgCancel", resourceCulture); }
        }

        internal static string buttonMsgIgnore
        {
            get { return ResourceManager.GetString("buttonMsgIgnore", resourceCulture); }
        }

        internal static string buttonMsgNo
        {
            get { return ResourceManager.GetString("buttonMsgNo", resourceCulture); }
        }

        internal static string buttonMsgOK
        {
            get { return ResourceManager.GetString("buttonMsgOK", resourceCulture); }
        }

        internal static string buttonMsgRetry
        {
            get { return ResourceManager.GetString("buttonMsgRetry", resourceCulture); }
        }

        internal static string buttonMsgYes
        {
            get { return ResourceManager.GetString("buttonMsgYes", resourceCulture); }
        }

        internal static string CampaigNameFormat
        {
            get { return ResourceManager.GetString("CampaigNameFormat", resourceCulture); }
        }

        internal static string CampaignNameRequired
        {
            get { return ResourceManager.GetString("CampaignNameRequired", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap CampaignW26
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("CampaignW26", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap CampaignW48
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("CampaignW48", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap CancelW20
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("CancelW20", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Check2W48
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Check2W48", resourceCulture); }
        }

        internal static string ConfirmationTitle
        {
            get { return ResourceManager.GetString("ConfirmationTitle", resourceCulture); }
        }

        internal static string ConnectionError
        {
            get { return ResourceManager.GetString("ConnectionError", resourceCulture); }
        }

        internal static string ConnectionErrorAttachFiles
        {
            get { return ResourceManager.GetString("ConnectionErrorAttachFiles", resourceCulture); }
        }

        internal static string ConnectionOk
        {
            get { return ResourceManager.GetString("ConnectionOk", resourceCulture); }
        }

        internal static string CopyCampaign
        {
            get { return ResourceManager.GetString("CopyCampaign", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap CopyDocumentW20
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("CopyDocumentW20", resourceCulture); }
        }

        internal static string CopyText
        {
            get { return ResourceManager.GetString("CopyText", resourceCulture); }
        }

        internal static string CreateNewEmail
        {
            get { return ResourceManager.GetString("CreateNewEmail", resourceCulture); }
        }

        internal static string CreateNewEmailTitle
        {
            get { return ResourceManager.GetString("CreateNewEmailTitle", resourceCulture); }
        }

        internal static string DatabaseAllreadyExists
        {
            get { return ResourceManager.GetString("DatabaseAllreadyExists", resourceCulture); }
        }

        internal static string DatabaseConnectNotWork
        {
            get { return ResourceManager.GetString("DatabaseConnectNotWork", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap DBNextW26
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("DBNextW26", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap DBPriorW26
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("DBPriorW26", resourceCulture); }
        }

        internal static string DeleteAccount
        {
            get { return ResourceManager.GetString("DeleteAccount", resourceCulture); }
        }

        internal static string DeleteAccountTitle
        {
            get { return ResourceManager.GetString("DeleteAccountTitle", resourceCulture); }
        }

        internal static string DeleteScript
        {
            get { return ResourceManager.GetString("DeleteScript", resourceCulture); }
        }

        internal static string EmailAddressIsRequired
        {
            get { return ResourceManager.GetString("EmailAddressIsRequired", resourceCulture); }
        }

        internal static string EmailAddressRequired
        {
            get { return ResourceManager.GetString("EmailAddressRequired", resourceCulture); }
        }

        internal static string EmailFromRequired
        {
            get { return ResourceManager.GetString("EmailFromRequired", resourceCulture); }
        }

        internal static string EmailReaderNoAccount
        {
            get { return ResourceManager.GetString("EmailReaderNoAccount", resourceCulture); }
        }

        internal static string EmailReaderProgress
        {
            get { return ResourceManager.GetString("EmailReaderProgress", resourceCulture); }
        }

        internal static string EmailSenderProgress
        {
            get { return ResourceManager.GetString("EmailSenderProgress", resourceCulture); }
        }

        internal static string EmailSent
        {
            get { return ResourceManager.GetString("EmailSent", resourceCulture); }
        }

        internal static string EmailToRequired
        {
            get { return ResourceManager.GetString("EmailToRequired", resourceCulture); }
        }

        internal static string EmbeddedScriptExample1
        {
            get { return ResourceManager.GetString("EmbeddedScriptExample1", resourceCulture); }
        }

        internal static string EmbeddedScriptExample2
        {
            get { return ResourceManager.GetString("EmbeddedScriptExample2", resourceCulture); }
        }

        internal static string EmbeddedScriptExample3
        {
            get { return ResourceManager.GetString("EmbeddedScriptExample3", resourceCulture); }
        }

        internal static string EmbeddedScriptNewCode
        {
            get { return ResourceManager.GetString("EmbeddedScriptNewCode", resourceCulture); }
        }

        internal static string EmbeddedScriptNewScriptName
        {
            get { return ResourceManager.GetString("EmbeddedScriptNewScriptName", resourceCulture); }
        }

        internal static string EmbeddedScriptSourceSodeIsCorrect
        {
            get { return ResourceManager.GetString("EmbeddedScriptSourceSodeIsCorrect", resourceCulture); }
        }

        internal static string EmbScriptCompileError
        {
            get { return ResourceManager.GetString("EmbScriptCompileError", resourceCulture); }
        }

        internal static string EmbScriptDelete
        {
            get { return ResourceManager.GetString("EmbScriptDelete", resourceCulture); }
        }

        internal static string EmbScriptIsNotDefined
        {
            get { return ResourceManager.GetString("EmbScriptIsNotDefined", resourceCulture); }
        }

        internal static string EmbScriptRunError
        {
            get { return ResourceManager.GetString("EmbScriptRunError", resourceCulture); }
        }

        internal static string EmbScriptWithoutSC
        {
            get { return ResourceManager.GetString("EmbScriptWithoutSC", resourceCulture); }
        }

        internal static string ErrorDialogTitle
        {
            get { return ResourceManager.GetString("ErrorDialogTitle", resourceCulture); }
        }

        internal static string ErrorReadingEmail
        {
            get { return ResourceManager.GetString("ErrorReadingEmail", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap ExportW20
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ExportW20", resourceCulture); }
        }

        internal static string FieldName
        {
            get { return ResourceManager.GetString("FieldName", resourceCulture); }
        }

        internal static string FilterCampaign
        {
            get { return ResourceManager.GetString("FilterCampaign", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap FilterEmptyW16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("FilterEmptyW16", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap FilterW16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("FilterW16", resourceCulture); }
        }

        internal static string FreeLimit
        {
            get { return ResourceManager.GetString("FreeLimit", resourceCulture); }
        }

        internal static string FreewareLimitExceed
        {
            get { return ResourceManager.GetString("FreewareLimitExceed", resourceCulture); }
        }

        internal static string FunctionalityIsEnabledInProEd
        {
            get { return ResourceManager.GetString("FunctionalityIsEnabledInProEd", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap FunctionW26
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("FunctionW26", resourceCulture); }
        }

        internal static string GenderFemale
        {
            get { return ResourceManager.GetString("GenderFemale", resourceCulture); }
        }

        internal static string GenderMale
        {
            get { return ResourceManager.GetString("GenderMale", resourceCulture); }
        }

        internal static string GenderUndefined
        {
            get { return ResourceManager.GetString("GenderUndefined", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap GridSaveB16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("GridSaveB16", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap HelpW26
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("HelpW26", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap HelpW48
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("HelpW48", resourceCulture); }
        }

        internal static string Import_DefaultImportName
        {
            get { return ResourceManager.GetString("Import_DefaultImportName", resourceCulture); }
        }

        internal static string Import_FileDoesntContainsData
        {
            get { return ResourceManager.GetString("Import_FileDoesntContainsData", resourceCulture); }
        }

        internal static string Import_FileNameIsEmpty
        {
            get { return ResourceManager.GetString("Import_FileNameIsEmpty", resourceCulture); }
        }

        internal static string Import_IsCompleted
        {
            get { return ResourceManager.GetString("Import_IsCompleted", resourceCulture); }
        }

        internal static string Import_NameIsEmpty
        {
            get { return ResourceManager.GetString("Import_NameIsEmpty", resourceCulture); }
        }

        internal static string Import_NoEmailAddress
        {
            get { return ResourceManager.GetString("Import_NoEmailAddress", resourceCulture); }
        }

        internal static string Import_NoneField
        {
            get { return ResourceManager.GetString("Import_NoneField", resourceCulture); }
        }

        internal static string Import_NotSupportedFileFormat
        {
            get { return ResourceManager.GetString("Import_NotSupportedFileFormat", resourceCulture); }
        }

        internal static string Import_SelectSourceTable
        {
            get { return ResourceManager.GetString("Import_SelectSourceTable", resourceCulture); }
        }

        internal static string Import_SQLQueryIsEmpty
        {
            get { return ResourceManager.GetString("Import_SQLQueryIsEmpty", resourceCulture); }
        }

        internal static string Import_StructureNameExists
        {
            get { return ResourceManager.GetString("Import_StructureNameExists", resourceCulture); }
        }

        internal static string Import_YouMustChooseSubsList
        {
            get { return ResourceManager.GetString("Import_YouMustChooseSubsList", resourceCulture); }
        }

        internal static string Import_YouMustCreatePairsOfFields
        {
            get { return ResourceManager.GetString("Import_YouMustCreatePairsOfFields", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap ImportW20
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ImportW20", resourceCulture); }
        }

        internal static string Information
        {
            get { return ResourceManager.GetString("Information", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap InsertImageW26
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("InsertImageW26", resourceCulture); }
        }

        internal static string LanguageAuto
        {
            get { return ResourceManager.GetString("LanguageAuto", resourceCulture); }
        }

        internal static string LanguageCzech
        {
            get { return ResourceManager.GetString("LanguageCzech", resourceCulture); }
        }

        internal static string LanguageEn
        {
            get { return ResourceManager.GetString("LanguageEn", resourceCulture); }
        }

        internal static string LanguageEnglish
        {
            get { return ResourceManager.GetString("LanguageEnglish", resourceCulture); }
        }

        internal static string LanguageSk
        {
            get { return ResourceManager.GetString("LanguageSk", resourceCulture); }
        }

        internal static string LanguageSlovak
        {
            get { return ResourceManager.GetString("LanguageSlovak", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap LockW20
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("LockW20", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap MenuTriangelW16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("MenuTriangelW16", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap MinusB16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("MinusB16", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap NewDocumentW20
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("NewDocumentW20", resourceCulture); }
        }

        internal static string NoAttachmentSelected
        {
            get { return ResourceManager.GetString("NoAttachmentSelected", resourceCulture); }
        }

        internal static string NoMessages
        {
            get { return ResourceManager.GetString("NoMessages", resourceCulture); }
        }

        internal static string NoSmtpSettings
        {
            get { return ResourceManager.GetString("NoSmtpSettings", resourceCulture); }
        }

        internal static string NotValidEmail
        {
            get { return ResourceManager.GetString("NotValidEmail", resourceCulture); }
        }

        internal static string NumberOfExportedRecords
        {
            get { return ResourceManager.GetString("NumberOfExportedRecords", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap OKW20
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("OKW20", resourceCulture); }
        }

        internal static string PageTypeContent1
        {
            get { return ResourceManager.GetString("PageTypeContent1", resourceCulture); }
        }

        internal static string PageTypeContent2
        {
            get { return ResourceManager.GetString("PageTypeContent2", resourceCulture); }
        }

        internal static string PageTypeContent3
        {
            get { return ResourceManager.GetString("PageTypeContent3", resourceCulture); }
        }

        internal static string PageTypeSubscribeUserPHP
        {
            get { return ResourceManager.GetString("PageTypeSubscribeUserPHP", resourceCulture); }
        }

        internal static string PageTypeUnsubscribeUserPHP
        {
            get { return ResourceManager.GetString("PageTypeUnsubscribeUserPHP", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap PaletaW26
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("PaletaW26", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap PaperClipW26
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("PaperClipW26", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap PencilW16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("PencilW16", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap PencilW20
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("PencilW20", resourceCulture); }
        }

        internal static string PlainTextWarning
        {
            get { return ResourceManager.GetString("PlainTextWarning", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap PlusB16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("PlusB16", resourceCulture); }
        }

        internal static string Question
        {
            get { return ResourceManager.GetString("Question", resourceCulture); }
        }

        internal static string ReaderIsRunning
        {
            get { return ResourceManager.GetString("ReaderIsRunning", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap ReplaceW20
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ReplaceW20", resourceCulture); }
        }

        internal static string Restart
        {
            get { return ResourceManager.GetString("Restart", resourceCulture); }
        }

        internal static string SaveData
        {
            get { return ResourceManager.GetString("SaveData", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap SchedulerW26
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("SchedulerW26", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap SchedulerW48
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("SchedulerW48", resourceCulture); }
        }

        internal static string SchedulingModeConfirm
        {
            get { return ResourceManager.GetString("SchedulingModeConfirm", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap SearchW20
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("SearchW20", resourceCulture); }
        }

        internal static string SelectText
        {
            get { return ResourceManager.GetString("SelectText", resourceCulture); }
        }

        internal static string SenderIsRunning
        {
            get { return ResourceManager.GetString("SenderIsRunning", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap SettingsW48
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("SettingsW48", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap SocialNetworkW26
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("SocialNetworkW26", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap SpamControlW26
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("SpamControlW26", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Start20
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Start20", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap StatisticsW26
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("StatisticsW26", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap StatisticsW48
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("StatisticsW48", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap SubscriberW26
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("SubscriberW26", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap SubscriberW48
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("SubscriberW48", resourceCulture); }
        }

        internal static string TestEmailSubject
        {
            get { return ResourceManager.GetString("TestEmailSubject", resourceCulture); }
        }

        internal static string TestMessageBody
        {
            get { return ResourceManager.GetString("TestMessageBody", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap TrashW20
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("TrashW20", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap TrashW26
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("TrashW26", resourceCulture); }
        }

        internal static string UnsubscribeEmailToExample
        {
            get { return ResourceManager.GetString("UnsubscribeEmailToExample", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap UnsubscribeW26
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("UnsubscribeW26", resourceCulture); }
        }

        internal static string UpdateIsUpdated
        {
            get { return ResourceManager.GetString("UpdateIsUpdated", resourceCulture); }
        }

        internal static string UpdateNoConnection
        {
            get { return ResourceManager.GetString("UpdateNoConnection", resourceCulture); }
        }

        internal static string UpgradeDBClient
        {
            get { return ResourceManager.GetString("UpgradeDBClient", resourceCulture); }
        }

        internal static string UpgradeDBFailure
        {
            get { return ResourceManager.GetString("UpgradeDBFailure", resourceCulture); }
        }

        internal static string UpgradeDBIsRunning
        {
            get { return ResourceManager.GetString("UpgradeDBIsRunning", resourceCulture); }
        }

        internal static string UpgradeDBLock
        {
            get { return ResourceManager.GetString("UpgradeDBLock", resourceCulture); }
        }

        internal static string URL_EvraLiaUnsubscribe
        {
            get { return ResourceManager.GetString("URL_EvraLiaUnsubscribe", resourceCulture); }
        }

        internal static string URL_GoogleAnalyticsInfoPage
        {
            get { return ResourceManager.GetString("URL_GoogleAnalyticsInfoPage", resourceCulture); }
        }

        internal static string URL_HelpMSSql
        {
            get { return ResourceManager.GetString("URL_HelpMSSql", resourceCulture); }
        }

        internal static string URL_TalsaNixHelpEScripts
        {
            get { return ResourceManager.GetString("URL_TalsaNixHelpEScripts", resourceCulture); }
        }

        internal static string URL_TalsaNixHelpPage
        {
            get { return ResourceManager.GetString("URL_TalsaNixHelpPage", resourceCulture); }
        }

        internal static string URL_UnsubscribeExample
        {
            get { return ResourceManager.GetString("URL_UnsubscribeExample", resourceCulture); }
        }

        internal static string UrlContact
        {
            get { return ResourceManager.GetString("UrlContact", resourceCulture); }
        }

        internal static string UrlPurchase
        {
            get { return ResourceManager.GetString("UrlPurchase", resourceCulture); }
        }

        internal static string ValueIsRequired
        {
            get { return ResourceManager.GetString("ValueIsRequired", resourceCulture); }
        }

        internal static string VariableName
        {
            get { return ResourceManager.GetString("VariableName", resourceCulture); }
        }

        internal static string Warning
        {
            get { return ResourceManager.GetString("Warning", resourceCulture); }
        }

        internal static string WarningTitle
        {
            get { return ResourceManager.GetString("WarningTitle", resourceCulture); }
        }

        internal static string WordBeginCaption
        {
            get { return ResourceManager.GetString("WordBeginCaption", resourceCulture); }
        }

        internal static string WordCaption
        {
            get { return ResourceManager.GetString("WordCaption", resourceCulture); }
        }

        internal static string WordCommandSubscribe
        {
            get { return ResourceManager.GetString("WordCommandSubscribe", resourceCulture); }
        }

        internal static string WordCommandUnsubscribe
        {
            get { return ResourceManager.GetString("WordCommandUnsubscribe", resourceCulture); }
        }

        internal static string WordDefaultUnsubscribe
        {
            get { return ResourceManager.GetString("WordDefaultUnsubscribe", resourceCulture); }
        }

        internal static string WordDelete
        {
            get { return ResourceManager.GetString("WordDelete", resourceCulture); }
        }

        internal static string WordDeleteTitle
        {
            get { return ResourceManager.GetString("WordDeleteTitle", resourceCulture); }
        }

        internal static string WordLockButton
        {
            get { return ResourceManager.GetString("WordLockButton", resourceCulture); }
        }

        internal static string WordNoneSubscriberList
        {
            get { return ResourceManager.GetString("WordNoneSubscriberList", resourceCulture); }
        }

        internal static string WordNoSequence
        {
            get { return ResourceManager.GetString("WordNoSequence", resourceCulture); }
        }

        internal static string WordSubscribeTo
        {
            get { return ResourceManager.GetString("WordSubscribeTo", resourceCulture); }
        }

        internal static string WordUnlockButton
        {
            get { return ResourceManager.GetString("WordUnlockButton", resourceCulture); }
        }

        internal static string WordUnlockWarning
        {
            get { return ResourceManager.GetString("WordUnlockWarning", resourceCulture); }
        }

        internal static string WordUnsubscribeExampleGuid
        {
            get { return ResourceManager.GetString("WordUnsubscribeExampleGuid", resourceCulture); }
        }

        internal static string WordUnsubscribeExampleWord
        {
            get { return ResourceManager.GetString("WordUnsubscribeExampleWord", resourceCulture); }
        }

        internal static string WordUnsubscribeFrom
        {
            get { return ResourceManager.GetString("WordUnsubscribeFrom", resourceCulture); }
        }

        internal static string WrongEmailFormat
        {
            get { return ResourceManager.GetString("WrongEmailFormat", resourceCulture); }
        }

        internal static string XLSSheetNameIsRequired
        {
            get { return ResourceManager.GetString("XLSSheetNameIsRequired", resourceCulture); }
        }

        internal static string YouReallyWantToDeleteAllRecords
        {
            get { return ResourceManager.GetString("YouReallyWantToDeleteAllRecords", resourceCulture); }
        }
    }
}
