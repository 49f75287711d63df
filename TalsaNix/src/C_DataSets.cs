using System;
using System.ComponentModel;
using System.Data;

namespace TalsaNix
{
    /// <summary>
    /// The program's data sets. Each holds the tables (named as in the database, since
    /// C_DataModul.Update writes a data set table by table through "Select * from TableName") with
    /// the columns needed before the first fill: keys set by the AddingNew handlers, relation
    /// columns and client-only columns. Filling adds the other columns.
    /// </summary>
    public class C_DataSetBase : DataSet
    {
        public C_DataSetBase(string dataSetName)
        {
            DataSetName = dataSetName;
        }

        /// <summary>Adds a table with the given columns, each given as name and type.</summary>
        protected DataTable AddTable(string tableName, params object[] columns)
        {
            DataTable table = Tables.Add(tableName);
            for (int i = 0; i + 1 < columns.Length; i += 2)
                table.Columns.Add((string)columns[i], (Type)columns[i + 1]);
            return table;
        }
    }

    /// <summary>
    /// One campaign with its address lists. Table_SubscriberListBind holds the campaign's list
    /// bindings as stored; Table_SubscriberList holds the same lists with their names plus the
    /// campaign key (SubsLB_Campaign_GUID), shown and edited in the campaign editor. Saving
    /// (C_DataModulCampaign.Update) writes the bindings from Table_SubscriberList.
    /// </summary>
    public class C_DataSetCampaign : C_DataSetBase
    {
        public C_DataSetCampaign() : base("DataSetCampaign")
        {
            DataTable campaign = AddTable("Table_Campaign", "Camp_GUID", typeof(string));
            DataTable bind = AddTable("Table_SubscriberListBind", "SubsLB_Campaign_GUID", typeof(string), "SubsLB_SubscriberList_GUID", typeof(string));
            DataTable list = AddTable("Table_SubscriberList", "SubsLB_Campaign_GUID", typeof(string), "SubsL_GUID", typeof(string), "SubsL_Name", typeof(string));
            Relations.Add(new DataRelation("RelationCampaign_SubscriberListBind", campaign.Columns["Camp_GUID"], bind.Columns["SubsLB_Campaign_GUID"], false));
            Relations.Add(new DataRelation("RelationCampaign_SubscriberList", campaign.Columns["Camp_GUID"], list.Columns["SubsLB_Campaign_GUID"], false));
        }

        public C_DataSetCampaign(IContainer container) : this()
        {
            container.Add(this);
        }
    }

    public class C_DataSetCampaignGroup : C_DataSetBase
    {
        public C_DataSetCampaignGroup() : base("DataSetCampaignGroup")
        {
            AddTable("Table_CampaignGroup", "CampG_GUID", typeof(string), "CampG_Name", typeof(string));
        }

        public C_DataSetCampaignGroup(IContainer container) : this()
        {
            container.Add(this);
        }
    }

    /// <summary>
    /// A page of campaigns for the list; Address_List holds the names of their lists. The columns the
    /// list shows are there before the first fill, because Mono's grid binds only the columns its
    /// data has when it is bound.
    /// </summary>
    public class C_DataSetCampaignView : C_DataSetBase
    {
        public C_DataSetCampaignView() : base("DataSetCampaignView")
        {
            AddTable("Table_Campaign", "Camp_GUID", typeof(string), "Address_List", typeof(string), "RowNum", typeof(long), "Camp_ID", typeof(int),
                "Camp_Name", typeof(string), "Camp_Number", typeof(string), "Camp_DateCreated", typeof(DateTime), "Camp_DateSchedule", typeof(DateTime),
                "Camp_DateLastRun", typeof(DateTime), "Camp_DateModified", typeof(DateTime), "Camp_FromEmail", typeof(string), "Camp_FromName", typeof(string));
        }

        public C_DataSetCampaignView(IContainer container) : this()
        {
            container.Add(this);
        }
    }

    /// <summary>Address lists; SubsL_Select (client only) marks the lists chosen on a screen.</summary>
    public class C_DataSetSubscriberList : C_DataSetBase
    {
        public C_DataSetSubscriberList() : base("DataSetSubscriberList")
        {
            AddTable("Table_SubscriberList", "SubsL_GUID", typeof(string), "SubsL_Name", typeof(string), "SubsL_Select", typeof(bool));
        }

        public C_DataSetSubscriberList(IContainer container) : this()
        {
            container.Add(this);
        }
    }

    public class C_DataSetSubscriber : C_DataSetBase
    {
        public C_DataSetSubscriber() : base("DataSetSubscriber")
        {
        }

        public C_DataSetSubscriber(IContainer container) : this()
        {
            container.Add(this);
        }
    }

    public class C_DataSetBlockList : C_DataSetBase
    {
        public C_DataSetBlockList() : base("DataSetBlockList")
        {
            AddTable("Table_BlockList", "Block_Address", typeof(string), "Block_Domain", typeof(bool));
        }

        public C_DataSetBlockList(IContainer container) : this()
        {
            container.Add(this);
        }
    }

    public class C_DataSetUser : C_DataSetBase
    {
        public C_DataSetUser() : base("DataSetUser")
        {
            AddTable("Table_User", "User_GUID", typeof(string), "User_Active", typeof(bool), "User_Admin", typeof(bool));
        }

        public C_DataSetUser(IContainer container) : this()
        {
            container.Add(this);
        }
    }

    /// <summary>POP3/IMAP accounts; Table_Pop is the first table (FormMain reads Tables[0]).</summary>
    public class C_DataSetAccount : C_DataSetBase
    {
        public C_DataSetAccount() : base("DataSetAccount")
        {
            AddTable("Table_Pop", "Pop_GUID", typeof(string), "Pop_Folder", typeof(string), "Pop_FolderFriendly", typeof(string),
                "Pop_DeleteMessage", typeof(bool), "Pop_RememberPassword", typeof(bool), "Pop_AuthenticationMethod", typeof(string));
        }

        public C_DataSetAccount(IContainer container) : this()
        {
            container.Add(this);
        }
    }

    /// <summary>E-mail templates; Eml_Content is the template's MIME source.</summary>
    public class C_DataSetTemplate : C_DataSetBase
    {
        public C_DataSetTemplate() : base("DataSetTemplate")
        {
            AddTable("Table_Template", "Eml_GUID", typeof(string), "Eml_Name", typeof(string), "Eml_Content", typeof(byte[]));
        }

        public C_DataSetTemplate(IContainer container) : this()
        {
            container.Add(this);
        }
    }
}
