using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace TalsaNix
{
    /// <summary>
    /// Parameterized commands and fills on a connection (opened when closed). Parameters are given
    /// as name/value pairs; a null value is sent as NULL.
    /// </summary>
    internal static class C_DataModulSql
    {
        internal static DbCommand Command(DbConnection dbConnection, DbTransaction dbTransaction, string sql, params object[] parameters)
        {
            if (dbConnection.State == ConnectionState.Closed)
                dbConnection.Open();
            DbCommand dbCommand = C_DataModul.CreateDbCommand(sql, dbConnection, dbTransaction);
            for (int i = 0; i + 1 < parameters.Length; i += 2)
                dbCommand.Parameters.Add(C_DataModul.CreateDbParameter(dbConnection, (string)parameters[i], parameters[i + 1] ?? DBNull.Value));
            return dbCommand;
        }

        internal static DataTable Fill(DataTable table, DbConnection dbConnection, DbTransaction dbTransaction, string sql, params object[] parameters)
        {
            DbDataAdapter dbDataAdapter = DbProviderFactories.GetFactory(dbConnection).CreateDataAdapter();
            dbDataAdapter.SelectCommand = Command(dbConnection, dbTransaction, sql, parameters);
            dbDataAdapter.Fill(table);
            return table;
        }

        internal static int Execute(DbConnection dbConnection, DbTransaction dbTransaction, string sql, params object[] parameters)
        {
            return Command(dbConnection, dbTransaction, sql, parameters).ExecuteNonQuery();
        }
    }

    /// <summary>
    /// Campaigns: the list page, one campaign with its address lists for editing, groups, counts,
    /// delete and copy of the list bindings.
    /// </summary>
    public class C_DataModulCampaign
    {
        DbConnection _dbConnection;

        public C_DataModulCampaign(DbConnection dbConnection)
        {
            _dbConnection = dbConnection;
        }

        public void FillCampaignGroup(DbConnection dbConnection, C_DataSetCampaignGroup dataSet)
        {
            DataTable table = dataSet.Tables["Table_CampaignGroup"];
            table.Clear();
            C_DataModulSql.Fill(table, dbConnection, null, "Select * From Table_CampaignGroup Order By CampG_Name");
        }

        /// <summary>The campaigns with the names of each one's address lists in Address_List, so that a filter can name it.</summary>
        const string Campaigns = "(Select Table_Campaign.*, CAST(ISNULL((Select STRING_AGG(SL.SubsL_Name, ', ') WITHIN GROUP (Order By SL.SubsL_Name) " +
            "From Table_SubscriberListBind SB INNER JOIN Table_SubscriberList SL ON SL.SubsL_GUID = SB.SubsLB_SubscriberList_GUID " +
            "Where SB.SubsLB_Campaign_GUID = Table_Campaign.Camp_GUID), N'') AS nvarchar(max)) AS Address_List From Table_Campaign) C";

        /// <summary>
        /// The WHERE text for a group ("*" all, "" campaigns without an existing group, otherwise
        /// the group's id) and the filter panel's SQL; the group id goes in as @GroupId.
        /// </summary>
        static string CampaignWhere(string groupId, string sqlFilter, List<object> parameters)
        {
            string where = "1 = 1";
            if (groupId == null || groupId == "")
                where = "(Camp_GroupId IS NULL OR Camp_GroupId NOT IN (Select CampG_ID From Table_CampaignGroup))";
            else if (groupId != "*")
            {
                where = "Camp_GroupId = @GroupId";
                parameters.Add("@GroupId");
                parameters.Add(int.Parse(groupId));
            }
            if (!string.IsNullOrEmpty(sqlFilter))
                where += " AND (" + sqlFilter + ")";
            return where;
        }

        /// <summary>
        /// Fills rows startRow to maxRow (row numbers from 1 in the given order) of the campaigns
        /// of a group, with the names of each campaign's address lists in Address_List.
        /// </summary>
        public void FillCampaignView(DbConnection dbConnection, C_DataSetCampaignView dataSet, string groupId, int startRow, int maxRow,
            string sqlFilter, string sortColumnAndOrder)
        {
            List<object> parameters = new List<object>();
            string where = CampaignWhere(groupId, sqlFilter, parameters);
            // Only campaign columns can be sorted on the server; the computed ones fall back to the name.
            string orderBy = sortColumnAndOrder;
            if (string.IsNullOrEmpty(orderBy) || !orderBy.StartsWith("Camp_", StringComparison.OrdinalIgnoreCase))
                orderBy = "Camp_Name";
            string sql = "SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY " + orderBy + ") AS RowNum, C.* FROM " + Campaigns + " WHERE " + where + ") S1 " +
                "WHERE RowNum BETWEEN @StartRow AND @MaxRow ORDER BY RowNum";
            parameters.AddRange(new object[] { "@StartRow", startRow, "@MaxRow", maxRow });

            DataTable table = dataSet.Tables["Table_Campaign"];
            table.Clear();
            C_DataModulSql.Fill(table, dbConnection, null, sql, parameters.ToArray());
        }

        /// <summary>
        /// Loads one campaign ("" loads none) with its list bindings and its lists into the data
        /// set, replacing what it held.
        /// </summary>
        public void FillCampaign(DbConnection dbConnection, C_DataSetCampaign dataSet, string campaignGuid)
        {
            dataSet.Clear();
            C_DataModulSql.Fill(dataSet.Tables["Table_Campaign"], dbConnection, null,
                "Select * From Table_Campaign Where Camp_GUID = @CampaignGuid", "@CampaignGuid", campaignGuid);
            C_DataModulSql.Fill(dataSet.Tables["Table_SubscriberListBind"], dbConnection, null,
                "Select * From Table_SubscriberListBind Where SubsLB_Campaign_GUID = @CampaignGuid", "@CampaignGuid", campaignGuid);
            C_DataModulSql.Fill(dataSet.Tables["Table_SubscriberList"], dbConnection, null,
                "Select SB.SubsLB_Campaign_GUID, SL.* From Table_SubscriberListBind SB INNER JOIN Table_SubscriberList SL ON SL.SubsL_GUID = SB.SubsLB_SubscriberList_GUID " +
                "Where SB.SubsLB_Campaign_GUID = @CampaignGuid Order By SL.SubsL_Name", "@CampaignGuid", campaignGuid);
        }

        public int GetCampaignCount(DbConnection dbConnection, string groupId, string sqlFilter)
        {
            List<object> parameters = new List<object>();
            string sql = "Select Count(*) From " + Campaigns + " Where " + CampaignWhere(groupId, sqlFilter, parameters);
            return Convert.ToInt32(C_DataModulSql.Command(dbConnection, null, sql, parameters.ToArray()).ExecuteScalar());
        }

        /// <summary>Deletes the campaign and its list bindings.</summary>
        public int CampaignDelete(Guid campaignGuid)
        {
            return InTransaction(_dbConnection, delegate (DbTransaction dbTransaction)
            {
                C_DataModulSql.Execute(_dbConnection, dbTransaction, "Delete From Table_SubscriberListBind Where SubsLB_Campaign_GUID = @CampaignGuid",
                    "@CampaignGuid", campaignGuid.ToString("N"));
                return C_DataModulSql.Execute(_dbConnection, dbTransaction, "Delete From Table_Campaign Where Camp_GUID = @CampaignGuid",
                    "@CampaignGuid", campaignGuid.ToString("N"));
            });
        }

        /// <summary>Gives the new campaign the address lists of the source campaign.</summary>
        public int CopySubscribeListOfCampaign(Guid sourceCampaignGuid, Guid newCampaignGuid)
        {
            return C_DataModulSql.Execute(_dbConnection, null,
                "Insert Into Table_SubscriberListBind (SubsLB_Campaign_GUID, SubsLB_SubscriberList_GUID) " +
                "Select @NewCampaignGuid, SubsLB_SubscriberList_GUID From Table_SubscriberListBind Where SubsLB_Campaign_GUID = @SourceCampaignGuid",
                "@NewCampaignGuid", newCampaignGuid.ToString("N"), "@SourceCampaignGuid", sourceCampaignGuid.ToString("N"));
        }

        /// <summary>
        /// Saves the campaign rows, then rewrites the list bindings of each campaign from its rows
        /// in Table_SubscriberList (RelationCampaign_SubscriberList). Returns the rows written.
        /// </summary>
        public int Update(DbConnection dbConnection, C_DataSetCampaign dataSet)
        {
            DataTable tableCampaign = dataSet.Tables["Table_Campaign"];
            return InTransaction(dbConnection, delegate (DbTransaction dbTransaction)
            {
                int result = 0;
                foreach (DataRow row in tableCampaign.Rows)
                {
                    string campaignGuid = row.RowState == DataRowState.Deleted
                        ? row["Camp_GUID", DataRowVersion.Original].ToString() : row["Camp_GUID"].ToString();
                    C_DataModulSql.Execute(dbConnection, dbTransaction, "Delete From Table_SubscriberListBind Where SubsLB_Campaign_GUID = @CampaignGuid",
                        "@CampaignGuid", campaignGuid);
                    if (row.RowState == DataRowState.Deleted)
                        continue;
                    List<string> lists = new List<string>();
                    foreach (DataRow list in row.GetChildRows("RelationCampaign_SubscriberList"))
                    {
                        string listGuid = list["SubsL_GUID"].ToString();
                        if (list.RowState != DataRowState.Deleted && listGuid != "" && !lists.Contains(listGuid))
                        {
                            lists.Add(listGuid);
                            result += C_DataModulSql.Execute(dbConnection, dbTransaction,
                                "Insert Into Table_SubscriberListBind (SubsLB_Campaign_GUID, SubsLB_SubscriberList_GUID) Values (@CampaignGuid, @ListGuid)",
                                "@CampaignGuid", campaignGuid, "@ListGuid", listGuid);
                        }
                    }
                }

                DbDataAdapter dbDataAdapter = C_DataModul.CreateDataAdapter("Select * From Table_Campaign", dbConnection, true, dbTransaction);
                C_DataModul.SetTransactionToDataAdapter(dbDataAdapter, dbTransaction);
                result += dbDataAdapter.Update(tableCampaign);
                return result;
            });
        }

        /// <summary>Runs the work in a transaction, committed when it returns, rolled back when it throws.</summary>
        internal static int InTransaction(DbConnection dbConnection, Func<DbTransaction, int> work)
        {
            if (dbConnection.State == ConnectionState.Closed)
                dbConnection.Open();
            DbTransaction dbTransaction = dbConnection.BeginTransaction();
            try
            {
                int result = work(dbTransaction);
                dbTransaction.Commit();
                return result;
            }
            catch
            {
                dbTransaction.Rollback();
                throw;
            }
        }
    }
}
