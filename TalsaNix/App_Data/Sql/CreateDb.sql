-- TalsaNix database schema (T-SQL): the tables, the unique indexes the code names and the first Table_VersionDB row; runs in the current database.
CREATE TABLE Table_Subscriber (
    Subs_ID int IDENTITY(1,1) NOT NULL,
    Subs_GUID char(32) NOT NULL PRIMARY KEY,
    Subs_Email nvarchar(254) NOT NULL,
    Subs_FirstName nvarchar(100) NULL,
    Subs_MiddleName nvarchar(100) NULL,
    Subs_LastName nvarchar(100) NULL,
    Subs_Title nvarchar(30) NULL,
    Subs_Salutation nvarchar(100) NULL,
    Subs_Occupation nvarchar(40) NULL,
    Subs_Company nvarchar(100) NULL,
    Subs_PhoneNumber nvarchar(30) NULL,
    Subs_FaxNumber nvarchar(30) NULL,
    Subs_MobileNumber nvarchar(30) NULL,
    Subs_Street nvarchar(120) NULL,
    Subs_City nvarchar(80) NULL,
    Subs_PostalCode nvarchar(10) NULL,
    Subs_State nvarchar(80) NULL,
    Subs_Country nvarchar(80) NULL,
    Subs_CountryCode nvarchar(3) NULL,
    Subs_Text1 nvarchar(100) NULL,
    Subs_Text2 nvarchar(100) NULL,
    Subs_Text3 nvarchar(100) NULL,
    Subs_Status nvarchar(50) NULL,
    Subs_BarCode nvarchar(128) NULL,
    Subs_DateAdded datetime NULL,
    Subs_DateUnsubscribe datetime NULL,
    Subs_DateStatusChange datetime NULL,
    Subs_DateOfBirth datetime NULL,
    Subs_Gender nvarchar(1) NULL,
    Subs_Import_GUID char(32) NULL,
    Subs_ReturnCount int NULL,
    Subs_ReturnBackDateReceived datetime NULL
);
GO
CREATE UNIQUE INDEX IX_SubsEmail ON Table_Subscriber (Subs_Email);
GO
CREATE TABLE Table_SubscriberList (
    SubsL_ID int IDENTITY(1,1) NOT NULL,
    SubsL_GUID char(32) NOT NULL PRIMARY KEY,
    SubsL_Name nvarchar(255) NULL,
    SubsL_CampaignGroup_ID nvarchar(1000) NULL
);
GO
CREATE TABLE Table_SubscriberBind (
    SubsB_SubscriberList_GUID char(32) NOT NULL,
    SubsB_Subscriber_GUID char(32) NOT NULL,
    SubsB_DateSubscribe datetime NULL,
    PRIMARY KEY (SubsB_SubscriberList_GUID, SubsB_Subscriber_GUID)
);
GO
CREATE TABLE Table_SubscriberListBind (
    SubsLB_Campaign_GUID char(32) NOT NULL,
    SubsLB_SubscriberList_GUID char(32) NOT NULL,
    PRIMARY KEY (SubsLB_Campaign_GUID, SubsLB_SubscriberList_GUID)
);
GO
CREATE TABLE Table_CampaignGroup (
    CampG_ID int IDENTITY(1,1) NOT NULL,
    CampG_GUID char(32) NOT NULL PRIMARY KEY,
    CampG_Name nvarchar(255) NULL
);
GO
CREATE TABLE Table_Campaign (
    Camp_ID int IDENTITY(1,1) NOT NULL,
    Camp_GUID char(32) NOT NULL PRIMARY KEY,
    Camp_Name nvarchar(255) NULL,
    Camp_Description nvarchar(1000) NULL,
    Camp_Number nvarchar(50) NULL,
    Camp_GroupId int NULL,
    Camp_DateCreated datetime NULL,
    Camp_DateModified datetime NULL,
    Camp_DateLastRun datetime NULL,
    Camp_DateSchedule datetime NULL,
    Camp_Subject nvarchar(1000) NULL,
    Camp_FromEmail nvarchar(254) NULL,
    Camp_FromName nvarchar(255) NULL,
    Camp_BodyText nvarchar(max) NULL,
    Camp_BodyHtml nvarchar(max) NULL,
    Camp_BodySearch nvarchar(max) NULL,
    Camp_PlainTextOnly bit NULL,
    Camp_MessageType nvarchar(50) NULL,
    Camp_Scripts nvarchar(max) NULL,
    Camp_Mime varbinary(max) NULL,
    Camp_EmailFilter nvarchar(max) NULL,
    Camp_TestEmail nvarchar(1000) NULL
);
GO
CREATE TABLE Table_SentMessage (
    SentM_Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    SentM_CampaignGUID char(32) NULL,
    SentM_SubscriberGUID char(32) NULL,
    SentM_Email nvarchar(254) NULL,
    SentM_SentType char(1) NULL,
    SentM_ErrorMessage nvarchar(max) NULL,
    SentM_Time datetime NULL
);
GO
CREATE TABLE Table_Unsubscribe (
    Unsub_Guid char(32) NOT NULL PRIMARY KEY DEFAULT (LOWER(REPLACE(CAST(NEWID() AS varchar(36)), '-', ''))),
    Unsub_Email nvarchar(254) NOT NULL,
    Unsub_SubsLGuid char(32) NULL,
    Unsub_Date datetime NULL
);
GO
CREATE UNIQUE INDEX IX_Table_Unsubscribe_Unique ON Table_Unsubscribe (Unsub_Email, Unsub_SubsLGuid);
GO
CREATE TABLE Table_BlockList (
    Block_Address nvarchar(254) NOT NULL PRIMARY KEY,
    Block_Domain bit NULL
);
GO
CREATE TABLE Table_Setting (
    Set_Guid char(32) NOT NULL PRIMARY KEY,
    Set_UserGuid char(32) NULL,
    Set_CampaignGuid char(32) NULL,
    Set_GroupName nvarchar(255) NULL,
    Set_Name nvarchar(255) NULL,
    Set_Value nvarchar(max) NULL,
    Set_DataType nvarchar(100) NULL,
    Set_OrderIndex int NULL,
    Set_Status nvarchar(50) NULL
);
GO
CREATE TABLE Table_Pop (
    Pop_GUID char(32) NOT NULL PRIMARY KEY,
    Pop_ServerType nvarchar(10) NULL,
    Pop_Server nvarchar(100) NULL,
    Pop_Port int NULL,
    Pop_UseSsl bit NULL,
    Pop_DeleteMessage bit NULL,
    Pop_LoginName nvarchar(254) NULL,
    Pop_AccountName nvarchar(255) NULL,
    Pop_Description nvarchar(1000) NULL,
    Pop_AuthenticationMethod nvarchar(10) NULL,
    Pop_Password nvarchar(1000) NULL,
    Pop_RememberPassword bit NULL,
    Pop_Folder nvarchar(255) NULL,
    Pop_FolderFriendly nvarchar(255) NULL,
    Pop_Email nvarchar(254) NULL,
    Pop_ReturnConditions nvarchar(max) NULL
);
GO
CREATE TABLE Table_IncomingEmail (
    Down_Server nvarchar(100) NOT NULL,
    Down_LoginName nvarchar(100) NOT NULL,
    Down_FolderUid bigint NOT NULL,
    Down_MessageUid nvarchar(100) NOT NULL,
    Down_BodyHtml nvarchar(max) NULL,
    Down_BodyText nvarchar(max) NULL,
    Down_DateSend datetime NULL,
    Down_DateReceived datetime NULL,
    Down_DateRead datetime NULL,
    Down_Code nvarchar(255) NULL,
    Down_Command nvarchar(50) NULL,
    Down_Parameter nvarchar(255) NULL,
    Down_CommandGuid char(32) NULL,
    Down_EmailFrom nvarchar(254) NULL,
    Down_Subject nvarchar(max) NULL,
    Down_Mime varbinary(max) NULL,
    Down_DownloadSerial char(32) NULL,
    Down_ReturnBack bit NULL,
    Down_ReturnBackEmail nvarchar(254) NULL,
    Down_Delete bit NULL
);
GO
CREATE UNIQUE INDEX IX_Table_IncomingEmail_Unique ON Table_IncomingEmail (Down_Server, Down_LoginName, Down_FolderUid, Down_MessageUid);
GO
CREATE TABLE Table_Word (
    Word_GUID char(32) NOT NULL PRIMARY KEY,
    Word_Command char(1) NULL,
    Word_SubjectFormat nvarchar(255) NULL,
    Word_SubscriberListGuid char(32) NULL,
    Word_Unlocked bit NULL
);
GO
CREATE TABLE Table_Log (
    Log_Date datetime NULL,
    Log_Type nvarchar(50) NULL,
    Log_Command nvarchar(255) NULL,
    Log_Data nvarchar(max) NULL,
    Log_Message nvarchar(max) NULL
);
GO
CREATE TABLE Table_User (
    User_GUID char(32) NOT NULL PRIMARY KEY,
    User_Active bit NULL,
    User_Admin bit NULL
);
GO
CREATE TABLE Table_Template (
    Eml_GUID char(32) NOT NULL PRIMARY KEY,
    Eml_Name nvarchar(255) NULL,
    Eml_Content varbinary(max) NULL
);
GO
CREATE TABLE Table_VersionDB (
    VerDB_VersionDB int NOT NULL PRIMARY KEY
);
GO
INSERT INTO Table_VersionDB (VerDB_VersionDB) VALUES (1);
