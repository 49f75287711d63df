/*
 * Reads and writes subscribers, subscriber lists, the Table_SubscriberBind rows that link them,
 * unsubscribe records and the campaign-to-list binds, all by building SQL text and running it
 * through the C_DataModul and Program.DataModul helpers. Reads fill typed datasets or plain
 * DataTables, often with ROW_NUMBER paging. Writes usually open the connection if it is closed and
 * run each unit of work (one subscriber row, or one selected list) in its own transaction, rolling
 * back on failure. Membership exists only as bind rows, so removing someone from a list deletes
 * binds, and CleanUpSubscribers or DeleteLostSubscriber then delete subscribers left with no bind.
 * Subscriber inserts and updates reuse the InsertCommand and UpdateCommand of an adapter built
 * over "Select * From Table_Subscriber", and UpdateSubscriberRow rewrites that UpdateCommand in
 * place.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Windows.Forms;
using System.Data;
using System.Web;

namespace TalsaNix
{   /// <summary>
    /// Data třída obsahující funkce pro práci s databází Campaigns
    /// </summary>

    public class C_DataModulSubscriber
    {

        /// <summary>
        /// Chooses which addresses GetSubscribers and GetSubscribersCount return for one list:
        /// addresses bound to the list that carry no matching unsubscribe row (flag 1), addresses
        /// that have an unsubscribe row (flag 0), or the union of both sets.
        /// </summary>
        public enum SubscribersViewType { SubscribedAddresses, UnsubscribedAddresses, AllAddresses }
        public enum UpdateRowModeEnum { ByEmail, ByGuid };
        /// <summary>
        /// Used per list row inside UpdateSubscriber. Delete means the list is not selected for the
        /// subscriber, and it makes the method run CleanUpSubscribers before committing. Insert has
        /// no effect of its own.
        /// </summary>
        public enum SubscriberListModeEnum { Delete, Insert }

        /// <summary>
        /// Způsob ošetření duplicit
        /// </summary>
        public enum SubscribersDuplicateModeEnum { None, Update }

        /// <summary>
        /// Connection given to the constructor. The GetData methods open it when they get no usable
        /// transaction, and the short AddSubsriberToSubscriberList overload writes through it, so
        /// any transaction passed there must belong to this connection.
        /// </summary>
        DbConnection _dbConnection = null;
        /// <summary>
        /// Passed on by the single-argument GetDataCampaign_Subscriber. Nothing in this class
        /// assigns it, so while it is null that call opens and commits a transaction of its own.
        /// </summary>
        DbTransaction _dbTransaction = null;


        /// <summary>
        /// Only stores the connection and does not open it. Each method that needs it open checks
        /// State and calls Open itself.
        /// </summary>
        public C_DataModulSubscriber(DbConnection dbConnection)
        {
            _dbConnection = dbConnection;
        }
        /// <summary>
        /// Načte data pro definovaný dotas.
        /// Provede load uloženého kampaně od nejvyšší kampaně přes d subscriptor list až na nejnižší subscriptor.
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public C_DataSetSubscriberList GetDataCampaign_Subscriber(string sql)
        {
            // Forwards with the stored transaction and the default paging (0 to Int32.MaxValue),
            // so every subscriber bind of the loaded lists is read.
            return GetDataCampaign_Subscriber(sql, _dbTransaction);
        }




        /// <summary>
        /// Načte data pro definovaný dotas.
        /// Provede load uloženého kampaně od nejvyšší kampaně přes d subscriptor list až na nejnižší subscriptor.
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="dbTransaction"></param>
        /// <param name="startRecord"></param>
        /// <param name="maxRecords"></param>
        /// <returns></returns>
        public C_DataSetSubscriberList GetDataCampaign_Subscriber(string sql, DbTransaction dbTransaction, int startRecord = 0, int maxRecords = Int32.MaxValue)
        {
            C_DataSetSubscriberList ds = new C_DataSetSubscriberList();
            // A transaction that is null, or no longer attached to a connection, is replaced by a
            // new one on the stored connection, which is opened first if closed. The transaction
            // used is committed at the end in both cases, including one the caller passed in, so
            // the caller cannot keep working in it afterwards.
            if (dbTransaction == null|| dbTransaction.Connection == null)
            {
                DbConnection dbConnection = _dbConnection;
                if (dbConnection.State == ConnectionState.Closed)
                    dbConnection.Open();
                dbTransaction = dbConnection.BeginTransaction();
            }
            try
            {
            // The adapter is built over the stored connection and then bound to the transaction.
            // This one adapter serves the first Fill and every FillDetailTable level below.
            DbDataAdapter dataAdapter = C_DataModul.CreateDataAdapter(sql, _dbConnection, false, null);
            C_DataModul.SetTransactionToDataAdapter(dataAdapter, dbTransaction);

            // The caller's query must return campaign rows; its first result set is mapped into
            // the dataset's Table_Campaign table.
            dataAdapter.TableMappings.Add("Table", "Table_Campaign");
            dataAdapter.Fill(ds);
            if (ds != null)
            {   //SubscribeLists
                // Loads the tree one level at a time. Each FillDetailTable call gets a master
                // table and key column plus a detail table and its foreign-key column, in the
                // order campaign, campaign-list bind, list, subscriber bind, subscriber. A level
                // runs only if the level above left a table of that name in the dataset.
                C_DataModul.FillDetailTable(dataAdapter, ds, "Table_Campaign", "Camp_GUID",
                  "Table_SubscriberListBind", "SubsLB_Campaign_GUID");
                if (ds.Tables.Contains("Table_SubscriberListBind"))
                {   //SubscribeLists Binds
                    C_DataModul.FillDetailTable(dataAdapter, ds, "Table_SubscriberListBind", "SubsLB_SubscriberList_GUID",
                      "Table_SubscriberList", "SubsL_GUID");
                    // Only the subscriber-bind level receives startRecord and maxRecords. Paging
                    // therefore applies to bind rows, and the subscriber level then follows
                    // whatever binds were loaded.
                    if (ds.Tables.Contains("Table_SubscriberList"))
                    {

                        //Subscribers
                        C_DataModul.FillDetailTable(dataAdapter, ds, "Table_SubscriberList", "SubsL_GUID",
                          "Table_SubscriberBind", "SubsB_SubscriberList_GUID", startRecord, maxRecords);
                        // Subscribers Binds
                        if (ds.Tables.Contains("Table_SubscriberBind"))
                        {   //Subscribers
                            // The last level reads the subscriber rows that the loaded binds point
                            // to, matched on Subs_GUID.
                            C_DataModul.FillDetailTable(dataAdapter, ds, "Table_SubscriberBind", "SubsB_Subscriber_GUID",
                              "Table_Subscriber", "Subs_GUID");
                        }
                    }
                }
            }

                // Commits whichever transaction was used. A failure anywhere above goes to the
                // catch instead, which rolls back only while the transaction is still attached to
                // a connection and then rethrows the original exception.
                if (dbTransaction != null)
                    dbTransaction.Commit();
             }
             catch
             {
                 if (dbTransaction != null && dbTransaction.Connection != null)
                     dbTransaction.Rollback();
                 throw;
             }
             return ds;
        }


        /// <summary>
        /// Načte data pro definovaný dotas.
        /// Provede load od měkké kampaně (Y_SubsL%) děti
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="dbTransaction"></param>
        /// <param name="startRecord"></param>
        /// <param name="maxRecords"></param>
        /// <returns></returns>
        public C_DataSetSubscriberList GetDataSubscriberList_Subscriber(string sql, DbTransaction dbTransaction,int startRecord = 0, int maxRecords = Int32.MaxValue)
        {
            C_DataSetSubscriberList ds = new C_DataSetSubscriberList();
            try
            {
                // Follows the same transaction rule as GetDataCampaign_Subscriber, except that the
                // transaction is started inside the try. If opening the connection fails, the
                // catch finds no transaction to roll back and rethrows.
                if (dbTransaction == null || dbTransaction.Connection == null)
                {
                    DbConnection dbConnection = _dbConnection;
                    if (dbConnection.State == ConnectionState.Closed)
                        dbConnection.Open();
                    dbTransaction = dbConnection.BeginTransaction();
                }

            DbDataAdapter dataAdapter = C_DataModul.CreateDataAdapter(sql, _dbConnection, false, null);
            C_DataModul.SetTransactionToDataAdapter(dataAdapter, dbTransaction);

            // Here the caller's query must return subscriber-list rows. They land in
            // Table_SubscriberList, and the chain starts at the list level with paging on the bind
            // level, so no campaign tables are filled.
            dataAdapter.TableMappings.Add("Table", "Table_SubscriberList");
            dataAdapter.Fill(ds);
            if (ds != null && ds.Tables.Contains("Table_SubscriberList"))
            {   //Subscriber Lists
                C_DataModul.FillDetailTable(dataAdapter, ds, "Table_SubscriberList", "SubsL_GUID",
                  "Table_SubscriberBind", "SubsB_SubscriberList_GUID",startRecord, maxRecords);

                // Subscribers Binds
                if (ds.Tables.Contains("Table_SubscriberBind"))
                {   //Subscribers
                    C_DataModul.FillDetailTable(dataAdapter, ds, "Table_SubscriberBind", "SubsB_Subscriber_GUID",
                      "Table_Subscriber", "Subs_GUID");
                }
            }
            // Commits even a transaction that came from the caller, exactly as the campaign
            // variant does.
            if (dbTransaction != null)
                dbTransaction.Commit();
            }
            catch
            {
                if (dbTransaction != null && dbTransaction.Connection != null)
                    dbTransaction.Rollback();
                throw;
            }
            return ds;
        }

        /// <summary>
        /// Načte data pro subscribers list
        /// </summary>
        /// <param name="dbConnection"></param>
        /// <param name="subscriberListGuid"></param>
        /// <param name="subsViewType"></param>
        /// <param name="startRecord"></param>
        /// <param name="maxRecords"></param>
        /// <param name="fields"></param>
        /// <param name="where"></param>
        /// <param name="OrderBy"></param>
        /// <returns></returns>
        public DataTable GetSubscribers(DbConnection dbConnection, Guid subscriberListGuid, SubscribersViewType subsViewType,
            int startRecord = 0, int maxRecords = Int32.MaxValue, string fields = "*", string where = null, string OrderBy = null)
        {
            // Built without the unique GUID and e-mail constraints, so a result that repeats a
            // subscriber can still be filled. For example, an address with both a global
            // unsubscribe row and one for this list yields two S0B rows.
            DataTable tabSubscribers = CreateSubscriberDataTable(false);
            string sql = "";

            string sqlwhere = "";
            // The OrderBy text goes verbatim into ROW_NUMBER's ORDER BY. Only the exact strings
            // "Subs_Email" and "Subs_Email DESC" enable the e-mail-first paging below.
            string sqlOrderBy = "Subs_Email";
            if (!String.IsNullOrEmpty(OrderBy))
                sqlOrderBy = OrderBy;
            // Guid.Empty means no list. Rows come straight from Table_Subscriber, and the caller's
            // where is applied before the rows are numbered.
            if (subscriberListGuid == Guid.Empty)

                //All subscribers
            {
                if (!string.IsNullOrEmpty(where))
                    sqlwhere = " WHERE " + where + " ";
                // Rows are numbered from 1 and kept when RowNum is between startRecord and
                // maxRecords, so maxRecords acts as the last row number, not a page size.
                // startRecord 0 with maxRecords 50 returns rows 1 to 50; the next page needs 51
                // and 100.
                sql = "SELECT * FROM ( " +
                    @"	SELECT ROW_NUMBER() OVER ( ORDER BY " + sqlOrderBy + ") AS RowNum, TS.* FROM " +
                               " Table_Subscriber TS " +
                               "    " + sqlwhere + " " +
                         ") S1 WHERE S1.RowNum BETWEEN " + startRecord.ToString() + " AND " + maxRecords.ToString() + " ORDER BY RowNum ";
            }
            else
                // Subscribers for subscription list
            {
                // Without where clause and ordered by email the page is taken from the subscriber list first
                bool pageByEmail = string.IsNullOrEmpty(where) && ((sqlOrderBy == "Subs_Email") || (sqlOrderBy == "Subs_Email DESC"));

                // This prefix opens derived tables that the branches below close. In the
                // e-mail-first shape, S1's lowered addresses are numbered as "S1.Subs_Email
                // [DESC]". In the other shape, Table_Subscriber is joined before ROW_NUMBER runs,
                // so the where and the ORDER BY may use any subscriber column.
                if (pageByEmail)
                    sql = "SELECT S3.Subscribed, TS.* FROM ( " +
                        "	SELECT * FROM ( " +
                        "	    SELECT ROW_NUMBER() OVER (ORDER BY  S1." + sqlOrderBy + ") RowNum,  S1.Subs_Email, Subscribed  FROM  " +
                        "		(  ";
                else
                    sql = "SELECT * FROM ( " +
                        @"	SELECT ROW_NUMBER() OVER (ORDER BY  " + sqlOrderBy + ") RowNum, * FROM ( " +
                          @"	    SELECT Subscribed,  TS.*  FROM  " +
                            @"		(  ";
    
                // S0A holds the distinct lowered e-mails bound to this list, flagged 1, minus
                // every address that has an unsubscribe row for all lists (list GUID null or
                // empty) or for this list. EXCEPT compares whole rows, which works because both
                // sides carry the same constant 1.
                if (subsViewType == SubscribersViewType.AllAddresses || subsViewType == SubscribersViewType.SubscribedAddresses)
                    sql = sql +
                      "			SELECT * FROM ( " +
                      "				SELECT Lower(Subs_Email) Subs_Email, 1 Subscribed  " +
                      "				FROM Table_SubscriberBind SB, Table_Subscriber S " +
                      "	  			WHERE  SB.SubsB_Subscriber_GUID = S.Subs_GUID AND SubsB_SubscriberList_GUID = '" + subscriberListGuid.ToString("N") + "' " +
                      "				GROUP BY s.Subs_Email  " +
                      "				EXCEPT  " +
                      "				(  " +
                      "					SELECT Lower(TU.Unsub_Email) Subs_Email, 1 Subscribed  " +
                      "					FROM Table_Unsubscribe TU " +
                      "	  			    " +
                      "					WHERE (TU.Unsub_SubsLGuid IS NULL OR TU.Unsub_SubsLGuid = '') OR TU.Unsub_SubsLGuid = '" + subscriberListGuid.ToString("N") + "' " +
                      "				)  " +
                " 		  			) S0A ";
                // UNION drops identical (e-mail, flag) pairs. An address cannot reach both halves
                // with different flags, because S0A has already removed every address that S0B
                // lists.
                if (subsViewType == SubscribersViewType.AllAddresses)
                    sql = sql + "			UNION ";

                // S0B holds the lowered e-mails from the same unsubscribe rows, flagged 0. They
                // are not limited to addresses ever bound to this list, only to those that match a
                // Table_Subscriber row in the join that follows.
                if (subsViewType == SubscribersViewType.AllAddresses || subsViewType == SubscribersViewType.UnsubscribedAddresses)
                    sql = sql +
                      "			SELECT * FROM " +
                      "			( " +
                      "				SELECT Lower(TU.Unsub_Email) Subs_Email, 0 Subscribed  " +
                      "				FROM Table_Unsubscribe TU " +
                      "	  			" +
                      "				WHERE (TU.Unsub_SubsLGuid IS NULL OR TU.Unsub_SubsLGuid = '') OR TU.Unsub_SubsLGuid = '" + subscriberListGuid.ToString("N") + "' " +
                      "			) S0B ";

                // Closes the e-mail-first shape. The page is cut on S2's RowNum, only then joined
                // to Table_Subscriber by lowered e-mail, and the result is ordered by RowNum.
                if (pageByEmail)
                    sql = sql +
                      "		) S1     	" +
                      ") S2  " +
                      "	WHERE RowNum BETWEEN " + startRecord.ToString() + " AND " + maxRecords.ToString() + " ) S3, Table_Subscriber TS  " +
                      "WHERE Lower(S3.Subs_Email) = Lower(TS.Subs_Email)  " +
                      "ORDER BY RowNum  ";
                else
                {
                    // The where lands in the same query block as ROW_NUMBER. SQL evaluates WHERE
                    // before window functions, so the joined rows are filtered first and then
                    // numbered, which keeps pages contiguous.
                    if (!string.IsNullOrEmpty(where))
                        sqlwhere = " WHERE " + where + " ";

                    sql = sql +
                        "		) S1, Table_Subscriber TS      " +
                        "		WHERE Lower(S1.Subs_Email) = Lower(TS.Subs_Email) " +
                        "	) S2 " +
                        "	" + sqlwhere + " " +
                        " ) S3 WHERE RowNum BETWEEN " + startRecord.ToString() + " AND " + maxRecords.ToString() + " ";
                }
            }

            // Fills through Program.DataModul. In the list branch the prepared Subscribed column
            // receives the 1 or 0 flag from S1.
            Program.DataModul.Fill(tabSubscribers, sql);
            return tabSubscribers;
        }


        /// <summary>
        /// Pro campaign renderer, vrací subscribers pro preview (stránkování a třídění od klinta)
        /// </summary>
        /// <param name="dbConnection"></param>
        /// <param name="campaignGuid"></param>
        /// <param name="startRecord"></param>
        /// <param name="maxRecords"></param>
        /// <param name="subcribeListsGuids"></param>
        /// <param name="fields"></param>
        /// <param name="forSending"></param>
        /// <param name="sqlwhere"></param>
        /// <param name="sqlOrderBy"></param>
        /// <returns></returns>
        public DataTable GetCampaignSubscribersPreview(DbConnection dbConnection, Guid campaignGuid,
            int startRecord = 0, int maxRecords = Int32.MaxValue, string subcribeListsGuids = "", string fields = "*", bool forSending = true,
            string sqlwhere = null, string sqlOrderBy = null)
        {
            // Uses the schema with unique, non-null Subs_GUID and Subs_Email columns. A result
            // that repeats a GUID or an e-mail therefore conflicts with the table's constraints
            // instead of appearing twice.
            DataTable subscribersTab = CreateSubscriberDataTable(true);
            string sql = "";

            // The SQL text is produced by the server-specific ServerDifference helper, which
            // receives the campaign, field list, filter, sort, paging, sending flag and list
            // string unchanged.
            sql = Program.DataModul.ServerDifference.CampaignAddressPreviewSQL(campaignGuid, fields, sqlwhere, sqlOrderBy, startRecord, maxRecords, forSending, subcribeListsGuids);

            Program.DataModul.Fill(subscribersTab, sql);

            return subscribersTab;
        }

        /// <summary>
        ///  Pro export contactů, vrací subscribers pro preview (stránkování a třídění do backendu)
        /// </summary>
        /// <param name="dbConnection"></param>
        /// <param name="campaignGuid"></param>
        /// <param name="startRecord"></param>
        /// <param name="maxRecords"></param>
        /// <param name="subcribeListsGuids"></param>
        /// <param name="fields"></param>
        /// <param name="forSending"></param>
        /// <param name="sqlwhere"></param>
        /// <param name="sqlOrderBy"></param>
        /// <returns></returns>
        public DataTable GetCampaignSubscribersPreviewExport(DbConnection dbConnection, Guid campaignGuid,
            int startRecord = 0, int maxRecords = Int32.MaxValue, string subcribeListsGuids = "", string fields = "*", bool forSending = true,
            string sqlwhere = null, string sqlOrderBy = null)
        {
            // Unlike the preview variant, this starts from a DataTable with no predefined columns
            // and no constraints, so repeated rows from the query do not conflict with anything.
            DataTable subscribersTab = new DataTable();
            string sql = "";

            sql = Program.DataModul.ServerDifference.CampaignAddressPreviewSQL(campaignGuid, fields,
                sqlwhere, sqlOrderBy, startRecord, maxRecords, forSending, subcribeListsGuids);

            Program.DataModul.Fill(subscribersTab, sql);

            return subscribersTab;
        }


        public void FillSubscriberList(DbConnection dbConnection, Guid campaignGuid, DataSet c_DataSetSubscriber, BindingSource bindingSourceSubscriberListSelect,
            int startRecord = 0, int maxRecords = Int32.MaxValue, string fields = "Distinct Table_SubscriberList.*", string where = null, string orderby = null)
        {
            // Makes sure at least one list exists before reading. The check runs its own count
            // query on Program.DataModul.DbConnection.
            SubscribeListCheckDefault();

            //SubscriberList
            int groupId = -1;
            try
            {
                if (dbConnection.State == ConnectionState.Closed)
                    dbConnection.Open();
                DataTable tableSubscriberList = c_DataSetSubscriber.Tables["Table_SubscriberList"];

                // Fill my subs lists
                string mySubscribers = "Select Camp_GroupId from Table_Campaign Where Camp_Guid ='" + campaignGuid.ToString("N") + "' ";
                // ExecuteScalar yields null when the campaign does not exist and DBNull when its
                // group id is empty. In both cases groupId stays -1, and the LIKE below then
                // searches for ",-1,".
                DbCommand cmd = C_DataModul.CreateDbCommand(mySubscribers, dbConnection);
                object rs = cmd.ExecuteScalar();
                if (rs != null && rs != DBNull.Value)
                    groupId = (int)rs;

                // SubsL_CampaignGroup_ID is read as a comma-framed list of group ids. Lists
                // without a group are always included, and group 7 matches a stored value such as
                // ",3,7," but not ",17,".
                string sqlSubscribers = "SELECT " + fields + " FROM Table_SubscriberList WHERE ((SubsL_CampaignGroup_ID IS NULL) ";
                sqlSubscribers += " OR (SubsL_CampaignGroup_ID = '') OR (SubsL_CampaignGroup_ID LIKE '%," + groupId + ",%'))";

                if (!string.IsNullOrEmpty(where))
                    sqlSubscribers += " AND (" + where + ") ";

                if (string.IsNullOrEmpty(orderby))
                    sqlSubscribers += " ORDER BY SubsL_Name ";
                else
                    sqlSubscribers += " ORDER BY " + orderby;
                // The dataset must already hold a table named Table_SubscriberList, because the
                // Tables indexer returns null for an unknown name. Paging is handed to FillFromTo,
                // and the ORDER BY is SubsL_Name unless the caller supplies one.
                Program.DataModul.FillFromTo(tableSubscriberList, sqlSubscribers, null, startRecord, maxRecords);

                // Vyznac vybrane subscribe lists
                if ((tableSubscriberList != null) && (bindingSourceSubscriberListSelect != null))
                {
                    // Flags as selected each loaded list whose GUID appears in the binding source.
                    // GUIDs of lists that were not loaded (another group, or outside the page)
                    // find no row and are ignored, and only the first matching row is flagged.
                    foreach (DataRowView rowView in bindingSourceSubscriberListSelect.List)
                    {

                        if (rowView["SubsL_GUID"] != DBNull.Value)
                        {
                            string cond = "SubsL_GUID='" + rowView["SubsL_GUID"] + "' ";
                            DataRow[] rows = tableSubscriberList.Select(cond);
                            if (rows.Length > 0)
                                rows[0]["SubsL_Select"] = true;
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Flags in tableSubscriberList the lists bound to the campaign through
        /// Table_SubscriberListBind, matching on SubsL_ID rather than GUID. The table needs
        /// SubsL_ID and SubsL_Select columns, and bound lists that are absent from it are skipped.
        /// </summary>
        private static void FillSubscriberListSelect(Guid campaignGuid, DataTable tableSubscriberList)
        {
            string sqlSubscriberList = "Select Table_SubscriberList.SubsL_ID From Table_SubscriberList, Table_SubscriberListBind ";
            sqlSubscriberList += " Where SubsL_Guid = SubsLB_SubscriberList_Guid AND SubsLB_Campaign_Guid ='" + campaignGuid.ToString("N") + "' ";

            // Load Subscribe list list
            DataTable listSubscriberList = new DataTable();

            Program.DataModul.Fill(listSubscriberList, sqlSubscriberList);

            if (listSubscriberList != null)
            {
                foreach (DataRow rowSubscriberListBind in listSubscriberList.Rows)
                {
                    // Fill SubscriberList
                    DataRow[] rows = tableSubscriberList.Select("SubsL_ID='" + rowSubscriberListBind["SubsL_ID"] + "' ");
                    if (rows.Length > 0)
                        rows[0]["SubsL_Select"] = true;
                }
            }
        }

        /// <summary>
        /// Returns the stored Subs_Guid value exactly as read, or null when no row matches.
        /// Matching is plain equality, so its case handling follows the database collation, and a
        /// null e-mail is sent as DBNull, which an = comparison never matches.
        /// </summary>
        public Object SubscriberExists(string email, DbConnection dbConnection, DbTransaction dbTransaction = null)
        {
            object subscriberGuid = null;
            string sql = "Select Subs_Guid From Table_Subscriber Where Subs_Email = @Subs_Email";
            DbCommand cmd = C_DataModul.CreateDbCommand(sql, dbConnection, dbTransaction);
            DbParameter paramEmail = C_DataModul.CreateDbParameter(dbConnection, "Subs_Email", email);
            cmd.Parameters.Add(paramEmail);
            // Workaround for null value

            foreach (DbParameter para in cmd.Parameters)
            {
                // A parameter whose Value is null counts as not supplied in ADO.NET, so each null
                // is replaced by DBNull.Value before the command runs. The same loop recurs before
                // most commands in this class.
                if (para.Value == null)
                {
                    para.Value = DBNull.Value;
                }
            }

            subscriberGuid = cmd.ExecuteScalar();

            return subscriberGuid;
        }

        /// <summary>
        /// Inserts a new subscriber with the given GUID and e-mail, the current time and a return
        /// count of 0, then binds it to the list. The result counts only the subscriber insert: the
        /// bind step swallows its own errors and does nothing for Guid.Empty, so a 1 here does not
        /// show that the membership was written.
        /// </summary>
        public int AddSubscriberEmail(Guid subscriberListGuid, Guid subscriberGuid, string email, DbConnection dbConnection, DbTransaction dbTransaction = null)
        {
            int recCount = 0;

            string sql = "Insert Into Table_Subscriber (Subs_Guid, Subs_Email, Subs_DateAdded, Subs_ReturnCount) VALUES (@Subs_Guid, @Subs_Email, @Subs_DateAdded, 0) ";
            DbCommand cmd = C_DataModul.CreateDbCommand(sql, dbConnection, dbTransaction);
            DbParameter paramGuid = C_DataModul.CreateDbParameter(dbConnection, "Subs_Guid", subscriberGuid.ToString("N"));
            DbParameter paramEmail = C_DataModul.CreateDbParameter(dbConnection, "Subs_Email", email);
            DbParameter paramDateAdded = C_DataModul.CreateDbParameter(dbConnection, "Subs_DateAdded", DateTime.Now);
            cmd.Parameters.Add(paramGuid);
            cmd.Parameters.Add(paramEmail);
            cmd.Parameters.Add(paramDateAdded);
            // Workaround for null value

            foreach (DbParameter para in cmd.Parameters)
            {
                if (para.Value == null)
                {
                    para.Value = DBNull.Value;
                }
            }

            // A failing insert throws here, before any bind is attempted.
            recCount = cmd.ExecuteNonQuery();

            AddSubsriberToSubscriberList(dbConnection, subscriberListGuid, subscriberGuid, dbTransaction);
            return recCount;
        }

        /// <summary>
        /// Přihlášení emailu do databázy příjemců, včetně úpravy (+ obslužení save as HTML funkce)
        /// </summary>
        /// <param name="dbConnection">Datbáze</param>
        /// <param name="subscriberListGuid">Guid databáze příjemců, kde má být emailová adresa přihlášena</param>
        /// <param name="email">Emailová adresa přihlášeného uživatele</param>
        /// <param name="subject">title for create subscriber</param>
        /// <param name="bodyText">for search fields</param>
        /// <param name="bodyHtml">for search fields</param>
        /// <returns>Počet změněných záznamů</returns>
        public int SubscribeEmail(DbConnection dbConnection, Guid subscriberListGuid, string email, string subject, string bodyText, string bodyHtml)
        {
            int recCount = 0;

            bool transactionOK = false;

            // This adapter supplies the InsertCommand or UpdateCommand for the final write. It is
            // created before the transaction, and the write helpers attach allTransaction to
            // whichever command they use.
            DbDataAdapter dataAdapter = C_DataModul.CreateDataAdapter("Select * From Table_Subscriber ", dbConnection);
            // BeginTransaction needs an open connection, and unlike most methods here,
            // SubscribeEmail does not open a closed one.
            DbTransaction allTransaction = dbConnection.BeginTransaction();

            try
            {
                string sql;
                sql = null;
                // With a list, only that list's unsubscribe row for the address is deleted. With
                // Guid.Empty, every unsubscribe row for the address is deleted, the global one and
                // all list-specific ones.
                if (subscriberListGuid != Guid.Empty)
                {
                    sql = "Delete from Table_Unsubscribe Where Unsub_Email = @Email AND Unsub_SubsLGuid = @SubsLGuid";
                }
                else
                {
                    sql = "Delete from Table_Unsubscribe Where Unsub_Email = @Email";
                }
                DbCommand cmdDeleteUnsubscribeTable = C_DataModul.CreateDbCommand(sql, dbConnection, allTransaction);
                DbParameter paramEmail = C_DataModul.CreateDbParameter(dbConnection, "Email", email);
                DbParameter paramSubsLGuidEmail = null;
                if (subscriberListGuid != Guid.Empty)
                {

                    paramSubsLGuidEmail = C_DataModul.CreateDbParameter(dbConnection, "SubsLGuid", subscriberListGuid.ToString("N"));
                }
                else
                {
                    // For Guid.Empty the DELETE text has no @SubsLGuid marker, but the parameter
                    // is still added, with DBNull.
                    paramSubsLGuidEmail = C_DataModul.CreateDbParameter(dbConnection, "SubsLGuid", DBNull.Value);
                }

                cmdDeleteUnsubscribeTable.Parameters.Add(paramEmail);
                cmdDeleteUnsubscribeTable.Parameters.Add(paramSubsLGuidEmail);

                // Work OUD because DbNull cause false in SqlCe
                foreach (DbParameter para in cmdDeleteUnsubscribeTable.Parameters)
                {
                    if (para.Value == null)
                        para.Value = DBNull.Value;
                }
                // Runs inside allTransaction, so if any later step fails, the deleted unsubscribe
                // rows return on rollback.
                cmdDeleteUnsubscribeTable.ExecuteNonQuery();

                // Check if in Subscribers list 
                Guid subscriberGuid = Guid.NewGuid();
                // An existing address keeps its stored GUID, and a new address gets the fresh GUID
                // created above. If converting the stored value throws, the fresh GUID stays in
                // use while the row is still updated by e-mail. For a new address, the bind
                // written next is inserted before the subscriber row exists.
                object subscriberGuidObj = SubscriberExists(email, dbConnection, allTransaction);
                if (subscriberGuidObj != null)
                {
                    try
                    {
                        subscriberGuid = Global_FunLib.GuidFromObject(subscriberGuidObj);
                    }
                    catch { }
                }

                // Check if in Subscribers list and add if not
                AddSubsriberToSubscriberList(dbConnection, subscriberListGuid, subscriberGuid, allTransaction);

                // The full schema serves only as a template here. The new row is never added to
                // the table; it just supplies values for the insert or update parameters.
                DataTable tabSubscrbers = CreateSubscriberDataTable(true);

                DataRow rowNewSubscriber = tabSubscrbers.NewRow();

                // Fill data for template via SubscribeEmail
                if (!String.IsNullOrEmpty(subject))
                {
                    // Returning here leaves transactionOK false, so the finally block rolls back
                    // the unsubscribe deletion and the bind made above, and the method returns 0.
                    if (subscriberListGuid == Guid.Empty)
                        return recCount;
                    string txtSearch = subject;
                    if (!String.IsNullOrEmpty(bodyText))
                        txtSearch = txtSearch + " " + bodyText;
                    if (!String.IsNullOrEmpty(bodyHtml))
                        txtSearch = txtSearch + " " + bodyHtml;
                    // For each column, GetValueFromString receives the combined text and two
                    // masks: an opening mask built from the column name minus its first five
                    // characters, followed by =", and the closing mask "]. For Subs_Title the
                    // masks are [Title=" and "]. A null result becomes DBNull, and a lookup that
                    // throws leaves the column untouched.
                    string mask1 = "\"]";
                    foreach (DataColumn col in tabSubscrbers.Columns)
                    {
                        string mask0 = String.Format("[{0}=\"", col.ColumnName.Substring(5));
                        try
                        {
                            Object value = Global_FunLib.GetValueFromString(txtSearch, mask0, mask1);
                            if (value == null)
                                value = DBNull.Value;

                            rowNewSubscriber[col.ColumnName] = value;
                        }
                        catch { }
                    }
                }

                // These values are written after the parsed ones, so a tag in the text cannot
                // change the GUID, e-mail, return count or Subs_Id, which is set to -1.
                rowNewSubscriber["Subs_Id"] = -1;
                rowNewSubscriber["Subs_Guid"] = subscriberGuid.ToString("N");
                rowNewSubscriber["Subs_Email"] = email;
                rowNewSubscriber["Subs_ReturnCount"] = 0;

                int errCnt = 0;
                // An existing address is updated by e-mail, which leaves its GUID, e-mail and date
                // added unchanged. Every other column is overwritten from the template row, so
                // fields with no tag in the text become null. A new address is inserted, and its
                // Subs_DateAdded is set to the current time.
                if (subscriberGuidObj != null)
                    errCnt = UpdateSubscriberRow(dataAdapter, rowNewSubscriber, allTransaction, UpdateRowModeEnum.ByEmail);
                else
                    errCnt = AddSubscriberRow(dataAdapter, rowNewSubscriber, allTransaction);

                // recCount ends as the number of subscriber rows the insert or update reported.
                recCount += errCnt;
                allTransaction.Commit();
                transactionOK = true;
            }
            catch
            {
                // Rollback errors are ignored so that the original exception is the one rethrown.
                // The finally block then finds the transaction already finished and does nothing
                // more.
                try
                {
                    if (allTransaction != null && allTransaction.Connection != null)
                        allTransaction.Rollback();
                }
                catch { }
                throw;
            }
            finally
            {
                if (!transactionOK)
                {
                    if (allTransaction != null && allTransaction.Connection != null)
                        allTransaction.Rollback();
                }
            }
            return recCount;
        }

        /// <summary>
        /// Writes through the constructor's connection, so dbTransaction has to belong to that
        /// connection, since a command's transaction must match its connection.
        /// </summary>
        public int AddSubsriberToSubscriberList(Guid subscriberListGuid, Guid subscriberGuid, DbTransaction dbTransaction = null)
        {

            return AddSubsriberToSubscriberList(_dbConnection, subscriberListGuid, subscriberGuid, dbTransaction);
        }

        /// <summary>
        /// Adds one Table_SubscriberBind row with the current time as SubsB_DateSubscribe.
        /// Guid.Empty as the list returns 0 without touching the database, and any exception is
        /// swallowed and also returns 0, so a caller cannot tell a skipped bind from a failed one.
        /// </summary>
        public int AddSubsriberToSubscriberList(DbConnection dbConnection, Guid subscriberListGuid, Guid subscriberGuid, DbTransaction dbTransaction = null)
        {
            int recCount = 0;
            try
            {

                if (subscriberListGuid != Guid.Empty)
                {
                    string sql = "Insert INTO Table_SubscriberBind (SubsB_SubscriberList_GUID, SubsB_Subscriber_GUID, SubsB_DateSubscribe) " +
                                 "VALUES ('" + subscriberListGuid.ToString("N") + @"', '" + subscriberGuid.ToString("N") + @"', @SubsB_DateSubscribe)";
                    DbCommand cmd = C_DataModul.CreateDbCommand(sql, dbConnection, dbTransaction);
                    DbParameter paramDateSubscribe = C_DataModul.CreateDbParameter(dbConnection, "SubsB_DateSubscribe", DateTime.Now);
                    cmd.Parameters.Add(paramDateSubscribe);
                    // Workaround for null value

                    foreach (DbParameter para in cmd.Parameters)
                    {
                        if (para.Value == null)
                        {
                            para.Value = DBNull.Value;
                        }
                    }

                    recCount = cmd.ExecuteNonQuery();
                }
            }
            catch { }
            return recCount;
        }
        /// <summary>
        /// Aktualizuje všechny subscrivery v Grid contolu (Subscribers).
        /// Pokud se nejedná o daný SubscriberList pak se pokusý ho vloži do vstupního SubscriberList (tabSubscriberList)
        /// </summary>
        /// <param name="dbConnection"></param>
        /// <param name="tabSubscriberList">Tabulka se SubscriberListis</param>
        /// <param name="rowSubscriber">Řádek s daty subscribri</param>
        /// <returns></returns>
        public int UpdateSubscriber(DbConnection dbConnection, DataTable tabSubscriberList, DataRowView rowSubscriber,
            ref List<Exception> exeptions, SubscribersDuplicateModeEnum subscribersDuplicateModeEnum = SubscribersDuplicateModeEnum.Update)
        {

            DataTable tabSubscribers = null;
            if (rowSubscriber != null)
            {
                // Copies the row's values into a one-row clone of its table. The copy is in Added
                // state whatever state the original had, so the main overload first looks the
                // subscriber up by GUID or e-mail and turns the write into an update when it is
                // found. Edits the main overload makes, such as a replaced Subs_Guid, go to the
                // copy, not to the caller's row.
                tabSubscribers = rowSubscriber.Row.Table.Clone();
                tabSubscribers.Rows.Add(rowSubscriber.Row.ItemArray);
            }
            return UpdateSubscriber(dbConnection, tabSubscriberList, tabSubscribers, ref exeptions, subscribersDuplicateModeEnum);
        }


        /// <summary>
        /// Aktualizuje všechny subscrivery v Grid contolu (Subscribers).
        /// Pokud se nejedná o daný SubscriberList pak se pokusý ho vloži do vstupního SubscriberList (tabSubscriberList)
        /// </summary>
        /// <param name="dbConnection"></param>
        /// <param name="tabSubscriberList">Tabulka se SubscriberListis</param>
        /// <param name="rowSubscriber">Řádek s daty subscribri</param>
        /// <returns></returns>
        public int UpdateSubscriber(DbConnection dbConnection, DataTable tabSubscriberList, DataRow rowSubscriber,
            ref List<Exception> exeptions, SubscribersDuplicateModeEnum subscribersDuplicateModeEnum = SubscribersDuplicateModeEnum.Update)
        {
            DataTable tabSubscribers = null;
            if (rowSubscriber != null)
            {
                // Makes the same one-row copy as the DataRowView overload, with the same
                // consequence: the copy is Added, and edits made later do not reach the caller's
                // DataRow.
                tabSubscribers = rowSubscriber.Table.Clone();
                tabSubscribers.Rows.Add(rowSubscriber.ItemArray);
            }
            return UpdateSubscriber(dbConnection, tabSubscriberList, tabSubscribers, ref exeptions, subscribersDuplicateModeEnum);
        }


        /// <summary>
        /// Aktualizuje všechny subscrivery v Grid contolu (Subscribers).
        /// : Pokud se nejedná o daný SubscriberList pak se pokusý ho vloži do vstupního SubscriberList (tabSubscriberList)
        /// </summary>
        /// <param name="dbConnection"></param>
        /// <param name="tabSubscriberList">Tabulka se SubscriberListis</param>
        /// <param name="tabSubscribers">Tabulka s Datagridem</param>
        /// <returns>Počet changed records</returns>
        public int UpdateSubscriber(DbConnection dbConnection, DataTable tabSubscriberList, DataTable tabSubscribers,
            ref List<Exception> exeptions, SubscribersDuplicateModeEnum subscribersDuplicateModeEnum = SubscribersDuplicateModeEnum.Update)
        {
            int recCount = 0;

            bool commitSubscriberBindingChanges = false;

            // The connection is opened here if needed. Each subscriber row then gets its own
            // transaction, so rows that succeed stay committed when a later row fails.
            if (dbConnection.State == ConnectionState.Closed)
                dbConnection.Open();

            // Create insert command
            string sql = "Select * From Table_Subscriber ";

            // One adapter serves all rows. Its SelectCommand text is replaced by the lookup below
            // and its UpdateCommand by UpdateSubscriberRow, and both changes carry over to the
            // next row.
            DbDataAdapter dataAdapterSubscriber = C_DataModul.CreateDataAdapter(sql, dbConnection);

            foreach (DataRow rowSubscriber in tabSubscribers.Rows)
            {
                // create transaction
                DbTransaction transactionSubscriber = dbConnection.BeginTransaction();

                //Get email
                string email = String.Empty;
                // Declared before the try so the catch can add them to the exception's Data. If
                // reading the row fails, they are still empty there.
                Guid subsGuid =  Guid.Empty;
                try
                {
                    // A deleted row keeps its values only as the original version
                    DataRowVersion version = rowSubscriber.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Default;
                    // Update SubscriberList Guid Value
                    subsGuid = Global_FunLib.GuidFromObject(rowSubscriber["Subs_GUID", version]);

                    
                    // Email address before otherwise could be row retrieved from database
                    email = Convert.ToString(rowSubscriber["Subs_Email", version]);
                    //Clear all current SubscriberBind records for subscriber

                    string sqlDelete = @"DELETE
 FROM Table_SubscriberBind
WHERE (SubsB_Subscriber_GUID = '" + subsGuid.ToString("N") + @"') ";

                    // The DELETE built above removes every membership of the subscriber, and this
                    // INSERT adds back one row per selected list. After commit, the subscriber's
                    // lists are exactly the selected rows of tabSubscriberList; memberships in
                    // lists absent from that table are removed as well.
                    string sqlInsert = @"INSERT INTO Table_SubscriberBind
(SubsB_SubscriberList_GUID
,SubsB_Subscriber_GUID
,SubsB_DateSubscribe)
VALUES ";
                    // VALUES tuples accumulate here in the form ('list', 'subscriber', 'yyyy-MM-dd
                    // HH:mm:ss'), each followed by a comma and space, which are trimmed after the
                    // loop.
                    string sqlInsertVals = "";
                    string sqlWhereDelSubscribers = null;
                    // Runs once per list row. Everything inside, including the subscriber insert,
                    // update or delete further down, repeats for each list row.
                    foreach (DataRow rowSubscriberList in tabSubscriberList.Rows)
                    {
                        // Update SubscriberList Guid Value
                        Guid subsListGuid = Global_FunLib.GuidFromObject(rowSubscriberList["SubsL_GUID"]);

                        SubscriberListModeEnum updateSubsListMode = SubscriberListModeEnum.Insert;

                        // A list counts as selected only when SubsL_Select holds true; DBNull and
                        // false both lead to Delete.
                        if (rowSubscriberList["SubsL_Select"] != DBNull.Value)
                        {
                            if ((bool)rowSubscriberList["SubsL_Select"] == true)
                            {
                                updateSubsListMode = SubscriberListModeEnum.Insert;
                                // SubsB_DateSubscribe of a selected list row is cast directly to
                                // DateTime. A DBNull there throws, and this subscriber's whole
                                // transaction rolls back.
                                sqlInsertVals += string.Format("('{0}', '{1}', '{2}'), ",
                                    subsListGuid.ToString("N"), subsGuid.ToString("N"), ((DateTime)rowSubscriberList["SubsB_DateSubscribe"]).ToString("yyyy-MM-dd HH:mm:ss"));

                                if (sqlWhereDelSubscribers != null)
                                    sqlWhereDelSubscribers += " OR ";

                                sqlWhereDelSubscribers += string.Format(" (Unsub_Email = '{0}' AND Unsub_SubsLGuid = '{1}') ",
                                    email.Replace("'", "''"), subsListGuid.ToString("N"));
                            }
                            else
                                updateSubsListMode = SubscriberListModeEnum.Delete;
                        }
                        else
                            updateSubsListMode = SubscriberListModeEnum.Delete;

                        // Update Subscribers
                        DataRowState rowState = rowSubscriber.RowState;
                        // rowState is read from the row again on every list pass. For an Added
                        // row, the first pass inserts it, and the lookup on each later pass finds
                        // the inserted GUID, so those passes update instead.
                        if (rowState == DataRowState.Added)
                        {

                            //Check if the email exists in subscriber list table

                            DbCommand cmd = dataAdapterSubscriber.SelectCommand;

                            // The lookup matches either the row's GUID, written into the text, or
                            // its e-mail, passed as @Email. The parameter is created on the first
                            // call and reused afterwards, because it stays in the shared
                            // SelectCommand.
                            string selmd = "Select Subs_GUID From Table_Subscriber Where Subs_GUID='" + subsGuid.ToString("N") + "' ";
                            selmd += " OR Subs_Email = @Email";
                            // The row's own GUID first: an e-mail changed to another subscriber's is then refused by IX_SubsEmail
                            selmd += " ORDER BY CASE WHEN Subs_GUID='" + subsGuid.ToString("N") + "' THEN 0 ELSE 1 END";

                            cmd.CommandText = selmd;

                            if (!cmd.Parameters.Contains("@Email"))
                            {
                                DbParameter paramEmail = cmd.CreateParameter();
                                paramEmail.ParameterName = "@Email";
                                cmd.Parameters.Add(paramEmail);
                            }

                            cmd.Parameters["@Email"].Value = email;
                            cmd.Transaction = transactionSubscriber;
                            // Workaround for null value

                            foreach (DbParameter para in cmd.Parameters)
                            {
                                if (para.Value == null)
                                {
                                    para.Value = DBNull.Value;
                                }
                            }

                            // Paranoid - SubsGUID My be voird or null if from import
                            object gui = cmd.ExecuteScalar();
                            // A hit means the subscriber already exists. The copy takes the GUID
                            // that was found and is written as an update by GUID. No hit leaves
                            // the state Added, and the row is inserted with its own GUID.
                            if (gui != null)
                            {
                                subsGuid = Global_FunLib.GuidFromObject(gui);

                                // Update Subs_Guid
                                rowSubscriber.BeginEdit();
                                rowSubscriber["Subs_Guid"] = subsGuid.ToString("N");
                                rowSubscriber.EndEdit();
                                // Noe Just update row
                                rowState = DataRowState.Modified;
                            }
                        }
                        switch (rowState)
                        {
                            case DataRowState.Added:
                                // AddSubscriberRow sets Subs_DateAdded to the current time
                                // whatever the row holds.
                                AddSubscriberRow(dataAdapterSubscriber, rowSubscriber, transactionSubscriber);
                                break;
                            case DataRowState.Modified:
                                try
                                {
                                    recCount += UpdateSubscriberRow(dataAdapterSubscriber, rowSubscriber, transactionSubscriber, UpdateRowModeEnum.ByGuid);
                                }
                                catch
                                {
                                    throw;
                                }
                                break;
                            // For a deleted row, this removes the bind to the current list and
                            // runs the orphan cleanup inside this row's transaction, once per list
                            // row. The bind rewrite after the loop runs afterwards in the same
                            // transaction.
                            case DataRowState.Deleted:
                                recCount += DeleteSubscribers(dbConnection, subsListGuid, subsGuid, transactionSubscriber, true);
                                break;
                        }

                        // commit  SubscriberBind updating
                        switch (updateSubsListMode)
                        {
                            // The flag is declared outside the row loop and never reset. Once any
                            // row meets an unselected list, every later row in the same call also
                            // runs the cleanup.
                            case SubscriberListModeEnum.Delete:
                                {
                                    commitSubscriberBindingChanges = true;
                                }
                                break;
                        }
                    }

                    // With no selected list, the insert text is emptied and only the DELETE runs,
                    // leaving the subscriber in no list.
                    if (sqlInsertVals != "")
                        sqlInsert += sqlInsertVals.TrimEnd(new char[] { ',', ' ' }); else
                        sqlInsert = "";

                    try
                    {
                        // The DELETE and INSERT are sent as one command separated by blank lines,
                        // so the provider has to accept several statements in a single command
                        // text.
                        DbCommand cmdBind = C_DataModul.CreateDbCommand(sqlDelete + ";\r\n\r\n" + sqlInsert, dbConnection, transactionSubscriber);
                        recCount += cmdBind.ExecuteNonQuery();
                    }
                    catch
                    {
                        throw;
                    }

                    // CleanUpSubscribers deletes every subscriber in the database that has no
                    // bind, not only this one. A subscriber just left without lists is deleted
                    // here, inside this transaction.
                    if (commitSubscriberBindingChanges)
                    {
                        CleanUpSubscribers(dbConnection, transactionSubscriber);
                    }
                    transactionSubscriber.Commit();
                }
                catch (Exception ex)
                {

                    // Rolls back only this row's work. The row's e-mail and GUID are attached to
                    // the exception, which goes into exeptions, and the loop continues, so the
                    // caller has to inspect that list to learn about failures.
                    if (transactionSubscriber != null && transactionSubscriber.Connection != null)
                        transactionSubscriber.Rollback();
                    ex.Data.Add("Email", email);
                    ex.Data.Add("Guid", subsGuid);
                    exeptions.Add(ex);
                    // Current row is tweeked only through one SubscriberList not to True to TmpSubscriberList then cann't delete it
                }

            } // foreach (DataRowView row in rowSubscriber)

            return recCount;
        }

        /// <summary>
        /// Runs the adapter's InsertCommand in the given transaction, filling each parameter from
        /// the row column named by its SourceColumn. The row must contain every such column, since
        /// the indexer throws otherwise. Subs_DateAdded always becomes the current time, matched
        /// case-insensitively through ToLower. Returns the affected-row count, and any exception is
        /// rethrown.
        /// </summary>
        private static int AddSubscriberRow(DbDataAdapter dbDataAdapter, DataRow row, DbTransaction dbTransaction)
        {
            int recCount = 0;
            try
            {
                DbCommand cmdInsert = dbDataAdapter.InsertCommand;
                cmdInsert.Transaction = dbTransaction;



                foreach (DbParameter param in cmdInsert.Parameters)
                {
                    param.Value  = row[param.SourceColumn];
                    if (param.SourceColumn.ToLower() == "Subs_DateAdded".ToLower())
                        param.Value = DateTime.Now;
                    
                }

                foreach (DbParameter para in cmdInsert.Parameters)
                {
                    if (para.Value == null)
                    {
                        para.Value = DBNull.Value;
                    }
                }

                recCount = cmdInsert.ExecuteNonQuery();

            }
            catch
            {
                throw;
            }

            return recCount;
        }

        /// <summary>
        /// Import subscribers from string exaple
        /// EXPORT_FORMAT_LIST_NAME,EXPORT_FORMAT_LIST_GUID,Email,Firstname,Middle name,Last name,Title,Date of birth,Company,Position,Phone,Fax,Mobile phone,Street ,City,Postal Code,State,Country,Country code,User text 1,User text 2,User text 3,Row state,Barcode,Date added,Date unsubscribe,BarcodeDateRowState date,Gender,GUID of imported file,Unsuccessfull Send Count,Unsuccessfull Send - end date,EXPORT_FORMAT_GROUP_PostMarkets,EXPORT_FORMAT_GROUP_Unsuccessfull Send COUNT,EXPORT_FORMAT_GROUP_Unsuccessfull Send - end date
        /// Datum pridani,Prijmeni,Jmeno
        /// </summary>
        /// <param name="dbConnection"></param>
        /// <param name="tabSubscriberList"></param>
        /// <param name="tabSubscribers"></param>
        /// <param name="insertMode"></param>
        /// <param name="exeptions"></param>
        /// <param name="subscribersDuplicateModeEnum"></param>
        /// <returns></returns>
        public int ImportSubscribers(DbConnection dbConnection, DataTable tabSubscriberList, DataTable tabSubscribers, bool insertMode,
            ref List<Exception> exeptions, SubscribersDuplicateModeEnum subscribersDuplicateModeEnum = SubscribersDuplicateModeEnum.Update)
        {
            int recCount = 0;

            string TmpTableName = null;

            if (dbConnection.State == ConnectionState.Closed)
                dbConnection.Open();

            string sql;

            // Create insert command
            sql = "Select * From Table_Subscriber ";

            DbDataAdapter dataAdapterSubscriber = C_DataModul.CreateDataAdapter(sql, dbConnection);


            DbCommand cmd =  null;

            // The name combines today's date as yyyyMMdd with a 32-digit GUID, so each call gets a
            // staging table of its own.
            TmpTableName = "Table_Tmp_" + DateTime.Now.ToString("yyyyMMdd") + "_" + Guid.NewGuid().ToString("N");

            DbTransaction transactionSubscriber = null;
            try
            {

                // SELECT INTO with a condition that is never true creates a table with
                // Table_Subscriber's columns and no rows. It runs outside any transaction, because
                // transactionSubscriber is still null at this point.
                sql = "SELECT * INTO [" + TmpTableName + "] FROM Table_Subscriber Where 0 = 1";
                cmd =  C_DataModul.CreateDbCommand(sql, dbConnection, transactionSubscriber);
                cmd.ExecuteNonQuery();



                // Renaming the DataTable makes Program.DataModul.Update work against the staging
                // table. The caller's table keeps the new name afterwards.
                tabSubscribers.TableName = TmpTableName;
                Program.DataModul.Update(tabSubscribers);



                // Each selected list is processed in its own transaction over the same staged
                // rows. A failure for one list is recorded, and the next list still runs.
                foreach (DataRow rowSubscriberList in tabSubscriberList.Rows)
                {

                    if ((rowSubscriberList["SubsL_Select"] != DBNull.Value) && ((bool)rowSubscriberList["SubsL_Select"] == true))
                    {
                        Guid subsListGuid  = Global_FunLib.GuidFromObject(rowSubscriberList["SubsL_GUID"]);

                        try
                        {

                            transactionSubscriber = dbConnection.BeginTransaction(); 


                            // In insert mode, the staged rows update matching subscribers, insert
                            // new ones and bind them all to the list. Otherwise, the staged
                            // addresses are only removed from this list.
                            if (insertMode)
                            {
                                // Update values in subscriber list
                                string s = dataAdapterSubscriber.UpdateCommand.CommandText;
                                // The UPDATE is derived from the adapter's UpdateCommand. The text
                                // is cut before its WHERE, the Subs_Guid and Subs_Email
                                // assignments are removed, and each remaining parameter is
                                // replaced by the staging column T.<column>, producing SET col =
                                // T.col.
                                s = s.Substring(0, s.IndexOf("where", StringComparison.CurrentCultureIgnoreCase));
                                s = C_DataModul.RemoveUpdateParameter(s, "Subs_Guid");
                                s = C_DataModul.RemoveUpdateParameter(s, "Subs_Email");
                                foreach (DbParameter param in dataAdapterSubscriber.UpdateCommand.Parameters)
                                {
                                    s = C_DataModul.SetUpdateParameterValue(s, param.SourceColumn, "T." + param.SourceColumn);
                                }

                                sql = s;

                                // UPDATE with a FROM join matches existing subscribers by lowered
                                // e-mail. They keep their GUID and e-mail, while each column left
                                // in the SET list takes the staged value, nulls included.
                                sql += " FROM " + TmpTableName + " As T, Table_Subscriber AS S ";
                                sql += " Where LOWER(S.Subs_Email) = LOWER(T.Subs_Email) ";

                                cmd = C_DataModul.CreateDbCommand(sql, dbConnection, transactionSubscriber);
                                cmd.CommandText = sql;
                                // Workaround for null value
                                foreach (DbParameter para in cmd.Parameters)
                                {
                                    if (para.Value == null)
                                    {
                                        para.Value = DBNull.Value;
                                    }
                                }
                                cmd.ExecuteNonQuery();

                                //Insert values of inder command

                                string selectStr = string.Empty;
                                // The column list follows the InsertCommand's parameters. Because
                                // the INSERT names no target columns, this relies on those columns
                                // matching Table_Subscriber's own column order.
                                foreach (DbParameter param in dataAdapterSubscriber.InsertCommand.Parameters)
                                {
                                    selectStr += "T." + param.SourceColumn + ", ";
                                }
                                selectStr = selectStr.TrimEnd(new char[] { ' ', ',' });

                                sql = "INSERT INTO Table_Subscriber Select " + selectStr + " From " + TmpTableName + " AS T ";

                                // Some subscriber not exists
                                sql += " Where T.Subs_Email NOT IN ( ";
                                // Only staged addresses with no case-insensitive match in
                                // Table_Subscriber are inserted, so an address that already exists
                                // is updated above instead of duplicated.
                                sql += " Select S.Subs_Email FROM " + TmpTableName + " AS T, Table_Subscriber as S  Where LOWER(S.Subs_Email) = LOWER(T.Subs_Email) ";
                                sql += ")";

                                cmd.CommandText = sql;
                                // The update and insert repeat for each selected list. From the
                                // second list on, the insert finds nothing left to add.
                                cmd.ExecuteNonQuery();

                                // Add all imported subscribers to list. Paranoid if imported lists is bigger then 65000 then need for loop!
                                InsertAllSubscribersToList(cmd, subsListGuid, TmpTableName);
                            }
                            else
                            {
                                // delete values of inder command
                                sql = "DELETE FROM Table_SubscriberBind " +
                                       " WHERE SubsB_SubscriberList_GUID = '" + subsListGuid.ToString("N") + "'" +
                                       " AND SubsB_Subscriber_GUID IN ( SELECT TS.Subs_GUID FROM Table_Subscriber TS, " + TmpTableName + " TMP WHERE LOWER(TMP.Subs_Email) = LOWER(TS.Subs_Email) ) ";

                                // Only this list's bind rows for the staged addresses are deleted.
                                // The subscribers themselves and their other memberships remain.
                                cmd = C_DataModul.CreateDbCommand(sql, dbConnection, transactionSubscriber);
                                cmd.CommandText = sql;
                                cmd.ExecuteNonQuery();
                            }

                            transactionSubscriber.Commit();

                        }
                        catch(Exception ex)
                        {

                            if (transactionSubscriber != null && transactionSubscriber.Connection != null)
                                transactionSubscriber.Rollback();

                            exeptions.Add(ex);
                            // Current row is tweeked only through one SubscriberList not to True to TmpSubscriberList then cann't delete it
                        }

                    }

                } // foreach (DataRowView row in rowSubscriber)

            }
            catch (Exception ex)
            {
                // Reached when staging fails before or around the list loop. The error is recorded
                // instead of thrown.
                if (transactionSubscriber != null && transactionSubscriber.Connection != null)
                    transactionSubscriber.Rollback();
                exeptions.Add(ex);
            }
            finally
            {
                // Drop temp table
                try
                {
                    // The staging table is dropped in every case, using whichever command object
                    // was created last. Any failure of the drop is ignored.
                    sql = "DROP TABLE " + TmpTableName;
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();

               }
                catch { }
            }

            return recCount;
        }

        /// <summary>
        /// Binds to the list every subscriber whose e-mail equals an e-mail in fromTableName,
        /// skipping subscribers already bound to that list, and returns the number of bind rows
        /// inserted. The SELECT supplies list GUID, subscriber GUID and time in that order, which
        /// has to match Table_SubscriberBind's column order because the INSERT names no columns.
        /// Only the command text is replaced; the command keeps its connection and transaction.
        /// </summary>
        private static int InsertAllSubscribersToList(DbCommand dbCommand, Guid subscriberListGuid, string fromTableName)
        {
            int recCount = 0;
            string sql;
            // Add records to list binding list
            sql = "INSERT INTO Table_SubscriberBind ";
            sql += " Select '" + subscriberListGuid.ToString("N") + "' as SubsB_SubscriberList_GUID, ";
            sql += " Table_Subscriber.Subs_GUID as SubsB_Subscriber_GUID, ";
            sql += " '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' as SubsB_DateSubscribe ";
            sql += " From " + fromTableName + ",  Table_Subscriber ";
            sql += " Where " + fromTableName + ".Subs_Email = Table_Subscriber.Subs_Email ";

            // All inserted Subscribers already exists
            sql += " AND Table_Subscriber.Subs_GUID NOT IN ( ";
            sql += " Select SubsB_Subscriber_Guid From Table_SubscriberBind  ";
            sql += " Where SubsB_SubscriberList_GUID = '" + subscriberListGuid.ToString("N") + "' ";
            sql += ")";

            dbCommand.CommandText = sql;
            recCount = dbCommand.ExecuteNonQuery();

            return recCount;
        }

        /// <summary>
        /// Delete all preview tables older from xx houres. Do that before import some lists (only temporary preview tables _TempSubsn)
        /// </summary>
        /// <param name="dbConnection"></param>
        /// <param name="hoursOld"></param>
        public void DeleteOldTempTables(DbConnection dbConnection,  int hoursOld)
        {
            try
            {
                if (dbConnection.State == ConnectionState.Closed)
                    dbConnection.Open();

                DateTime dt =  DateTime.Now.AddHours(-hoursOld);
                // Only the calendar day of the cutoff is used. With hoursOld 24 the pattern
                // carries yesterday's date, so that day's tables are dropped and tables from
                // earlier days are not matched.
                string sdt = dt.ToString("yyyyMMdd");

                // sys.tables exists only on SQL Server. In LIKE the underscore is itself a
                // one-character wildcard, so each _ in the prefix matches any character.
                string sql = "SELECT Name FROM sys.tables WHERE (name LIKE 'Table_Temp_Subs_" + sdt + "%')";
                DataTable tab = new DataTable();
                Program.DataModul.Fill(tab, sql);
                
                if (tab != null)
                {
                    foreach (DataRow rw in tab.Rows)
                    {
                        // Tables are dropped one at a time on dbConnection without a transaction.
                        // The first failure ends the loop and is rethrown, and tables after it
                        // remain.
                        sql = "DROP TABLE " + rw["Name"].ToString();
                        DbCommand cmd = C_DataModul.CreateDbCommand(sql, dbConnection);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch
            {

                throw;
            }
        }

        /// <summary>
        /// Deletes bind rows whose subscriber, or whose list, no longer exists. On success it
        /// returns the number removed; errors are swallowed and give 0.
        /// </summary>
        public int DeleteLostSubscriberBind(DbConnection dbConnection)
        {
            int recCount = 0;
            try
            {
                if (dbConnection.State == ConnectionState.Closed)
                    dbConnection.Open();

  
                string sql = "DELETE From Table_SubscriberBind Where ";
                sql += " SubsB_Subscriber_GUID NOT IN ( ";
                sql += " Select Subs_Guid From Table_Subscriber";
                sql += " )";
                sql += " OR ";
                sql += " SubsB_SubscriberList_GUID NOT IN ( ";
                sql += " Select SubsL_Guid From Table_SubscriberList";
                sql += " )";

                DbCommand cmd = C_DataModul.CreateDbCommand(sql, dbConnection);
                recCount = cmd.ExecuteNonQuery();

 
            }
            catch
            {

            }
            return recCount;
        }

        public int DeleteLostSubscriber(DbConnection dbConnection)
        {
            int recCount = 0;
            try
            {
                if (dbConnection.State == ConnectionState.Closed)
                    dbConnection.Open();


                // The LEFT JOIN leaves SubsB_SubscriberList_GUID null exactly for subscribers
                // without any bind row, and those subscribers are deleted across the whole table.
                // Errors give 0.
                string sql = "DELETE FROM Table_Subscriber WHERE Subs_GUID IN ( " +
                    "SELECT TS.Subs_GUID FROM Table_Subscriber TS LEFT JOIN Table_SubscriberBind TSB " +
                    " ON TS.Subs_GUID = TSB.SubsB_Subscriber_GUID " +
                    "WHERE TSB.SubsB_SubscriberList_GUID IS NULL ) ";
                // Cleat Subscriber without SuscriberList

                DbCommand cmd = C_DataModul.CreateDbCommand(sql, dbConnection);
                recCount = cmd.ExecuteNonQuery();


            }
            catch
            {

            }
            return recCount;
        }

        /// <summary>
        /// Aktualizuje zpatky všechny subscrivery v Grid contolu (Subscriber).
        /// </summary>
        /// <param name="dbConnection"></param>
        /// <param name="subscriberListGuid"></param>
        /// <param name="tabSubscribers"></param>
        /// <returns></returns>
        public int UpdateSubsribers(DbConnection dbConnection, Guid subscriberListGuid, DataTable tabSubscribers,
            SubscribersDuplicateModeEnum subscribersDuplicateModeEnum = SubscribersDuplicateModeEnum.Update)
        {
            int recCount = 0;


            // Create insert command
            string sql = "Select * From Table_Subscriber ";

            if (dbConnection.State == ConnectionState.Closed)
                dbConnection.Open();
            // As in UpdateSubscriber, one adapter serves every row, and its UpdateCommand is
            // rewritten in place by UpdateSubscriberRow.
            DbDataAdapter dataAdapter = C_DataModul.CreateDataAdapter(sql, dbConnection);

            // Update subscribers
            foreach (DataRow rowSubscriber in tabSubscribers.Rows)
            {
                // Each state gets its own transaction, and Unchanged rows are skipped. An
                // exception not handled below stops the loop, while rows handled earlier stay
                // committed.
                switch (rowSubscriber.RowState)
                {
                    case DataRowState.Added:

                        DbTransaction transaction = dbConnection.BeginTransaction(); ;
                        try
                        {
                            DbCommand cmdInsert = dataAdapter.InsertCommand;
                            cmdInsert.Transaction = transaction;
                            // Unlike AddSubscriberRow, every parameter here takes the row's own
                            // value, Subs_DateAdded included.
                            foreach (DbParameter param in cmdInsert.Parameters)
                            {
                                param.Value  = rowSubscriber[param.SourceColumn];
                            }

                            // Workaround for null value

                            foreach (DbParameter para in cmdInsert.Parameters)
                            {
                                if (para.Value == null)
                                {
                                    para.Value = DBNull.Value;
                                }
                            }

                            cmdInsert.ExecuteNonQuery();

                            // Writes the bind through the constructor's connection with this
                            // transaction. For Guid.Empty no bind is written.
                            AddSubsriberToSubscriberList(subscriberListGuid, Global_FunLib.GuidFromObject(rowSubscriber["Subs_GUID"]), transaction);


                            transaction.Commit();
                        }
                        catch (Exception ex)
                        {
                            // The failed insert is rolled back first. The retry below therefore
                            // needs a fresh transaction, because this one is finished.
                            if (transaction != null && transaction.Connection != null)
                                transaction.Rollback();
                            // There is a same email address and we are modifing duplicit columns
                            if (((subscribersDuplicateModeEnum == SubscribersDuplicateModeEnum.Update)
                                && (ex.Message.IndexOf("IX_SubsEmail", 0, StringComparison.CurrentCultureIgnoreCase) >= 0)))
                            {
                                // update it
                                transaction = dbConnection.BeginTransaction();
                                try
                                {
                                    // The update's WHERE matches the e-mail exactly.
                                    // SubscriberExists then reads back the stored GUID in the same
                                    // transaction, since the GUID held in the row was never
                                    // written.
                                    recCount += UpdateSubscriberRow(dataAdapter, rowSubscriber, transaction, UpdateRowModeEnum.ByEmail);
                                    // The existing subscriber keeps its own GUID and joins the list
                                    AddSubsriberToSubscriberList(subscriberListGuid, Global_FunLib.GuidFromObject(SubscriberExists(Global_FunLib.GetFieldValueString(rowSubscriber, "Subs_Email"), dbConnection, transaction)), transaction);
                                    transaction.Commit();
                                }
                                catch
                                {
                                    if (transaction != null && transaction.Connection != null)
                                        transaction.Rollback();
                                    throw;
                                }
                            }
                            else
                                throw;
                        }
                        break;
                    case DataRowState.Modified:

                        DbTransaction transaction1 = dbConnection.BeginTransaction(); ;
                        try
                        {
                            // Modified rows are matched by GUID. If the row's Subs_Guid differs
                            // from the stored one, nothing is updated and the transaction still
                            // commits.
                            recCount += UpdateSubscriberRow(dataAdapter, rowSubscriber, transaction1, UpdateRowModeEnum.ByGuid);
                            transaction1.Commit();
                        }
                        catch
                        {
                            if (transaction1 != null && transaction1.Connection != null)
                                transaction1.Rollback();
                            throw;
                        }
                        break;
                    case DataRowState.Deleted:
                        // A deleted row exposes its GUID only through the Original version.
                        // DeleteSubscribers removes the bind to this list, or every bind when the
                        // list is Guid.Empty, then deletes subscribers left without lists, all in
                        // a transaction of its own.
                        recCount += DeleteSubscribers(dbConnection, subscriberListGuid, Global_FunLib.GuidFromObject(rowSubscriber["Subs_Guid", DataRowVersion.Original]));
                        break;
                }
            }
            return recCount;
        }

        /// <summary>
        /// Aktualizuje řádek subscribri podle guidu nebo emailu
        /// </summary>
        /// <param name="dbDataAdapter">Data adapter</param>
        /// <param name="row">Řádek s daty subscribri</param>
        /// <param name="dbTransaction">Transakce</param>
        /// <param name="updateRowMode">Podle čeho se řádek vyhledá</param>
        /// <returns>Počet změnených záznamů</returns>
        private static int UpdateSubscriberRow(DbDataAdapter dbDataAdapter, DataRow row, DbTransaction dbTransaction, UpdateRowModeEnum updateRowMode = UpdateRowModeEnum.ByEmail)
        {
            int recCount = 0;


            // Works on the adapter's shared UpdateCommand and changes both its text and its
            // parameter collection in place. A later call on the same adapter starts from the
            // already edited command.
            DbCommand cmdUpdate = dbDataAdapter.UpdateCommand;
            cmdUpdate.Transaction = dbTransaction;

            string sql = cmdUpdate.CommandText;

            int posSubsGuid = -1;
            // The GUID comes from the row's current value and is used only in the ByGuid WHERE
            // clause.
            Guid subsGuid =  Global_FunLib.GuidFromObject(Global_FunLib.GetFieldValueString(row, "Subs_Guid"));
            // Cuts the GUID and date-added assignments out of the SET list, so an update never
            // changes either column. posSubsGuid reports whether the GUID text was found at all.
            sql = RemoveParameterFromSql("[Subs_GUID]", sql,ref posSubsGuid);
            int posDateAdded = 0;
            sql = RemoveParameterFromSql("[Subs_DateAdded]", sql,ref posDateAdded);

            // In ByEmail mode the e-mail is the search key, so its own assignment is cut as well,
            // from the name up to the next comma.
            if (updateRowMode == UpdateRowModeEnum.ByEmail)
            {
                // Remove subs email from command
                int startPos = sql.IndexOf("[Subs_Email]", StringComparison.CurrentCultureIgnoreCase);
                if (startPos >= 0)
                {
                    int endPos = sql.IndexOf(",", startPos, StringComparison.CurrentCultureIgnoreCase);
                    int posLength = endPos - startPos + 1;
                    if (posLength > 0)
                    {
                        sql = sql.Remove(startPos, posLength);
                    }
                }
            }

            // Only when the GUID text was found is everything after WHERE replaced by the chosen
            // key. Otherwise the command keeps the WHERE clause it already had.
            if (posSubsGuid >= 0)
            {
                // Creaet where clause
                int whereStartPos = sql.IndexOf("where", 0, StringComparison.CurrentCultureIgnoreCase);
                // whereStartPos + 5 keeps the five letters of WHERE itself, and the key condition
                // is appended after them.
                sql = sql.Substring(0, whereStartPos + 5);

                if (updateRowMode == UpdateRowModeEnum.ByGuid)
                {
                    sql += " [Subs_Guid] = '" + subsGuid.ToString("N") + "' ";
                }
                else
                {
                    // Add Where conditin refering to email Adress
                    sql += " [Subs_Email] = @Email ";
                }

                cmdUpdate.CommandText = sql;

                if (updateRowMode == UpdateRowModeEnum.ByEmail)
                {
                    // Add Email parameters
                    if (!cmdUpdate.Parameters.Contains("@Email"))
                    {
                        // The parameter is created once with SourceColumn subs_email, so the loop
                        // below also refreshes its value from the row.
                        DbParameter paramEmail = cmdUpdate.CreateParameter();
                        paramEmail.ParameterName = "@Email";
                        paramEmail.SourceColumn = "subs_email";
                        cmdUpdate.Parameters.Add(paramEmail);
                    }
                    // Workaround for null value

                    foreach (DbParameter para in cmdUpdate.Parameters)
                    {
                        if (para.Value == null)
                        {
                            para.Value = DBNull.Value;
                        }
                    }

                    cmdUpdate.Parameters["@Email"].Value = row["Subs_Email"];
                }
            }


            // Walks the parameters backwards so that removing one does not shift the ones still to
            // be visited. The GUID and date-added parameters are removed because their markers
            // were cut from the text. Every other parameter takes the row's value for its source
            // column, so the row must contain all of those columns.
            for (int index = cmdUpdate.Parameters.Count - 1; index >= 0; index--)
            {
                DbParameter param = cmdUpdate.Parameters[index];
                // area where is table table parameter with same value // Or test integrity constraint
                // Paranoya "subs_guid" is "Subs_GUID"
                if (param.SourceColumn.ToLower() == "subs_guid")
                {
                    cmdUpdate.Parameters.Remove(param);
                }
                else
                    if (param.SourceColumn.ToLower() == "subs_dateadded")
                    {
                        cmdUpdate.Parameters.Remove(param);
                    }
                    else
                        param.Value = row[param.SourceColumn];
            }

            foreach (DbParameter para in cmdUpdate.Parameters)
            {
                if (para.Value == null)
                {
                    para.Value = DBNull.Value;
                }
            }

            //  Try update value
            recCount = cmdUpdate.ExecuteNonQuery();

            // Returns the provider's affected-row count: 0 when no subscriber has the key, and
            // more than 1 when several rows match it.
            return recCount;
        }

        private static string RemoveParameterFromSql(string paramName, string sqlUpdate, ref int posSubsGuid)
        {
            posSubsGuid = sqlUpdate.IndexOf(paramName, StringComparison.CurrentCultureIgnoreCase);
            if (posSubsGuid >= 0)
            {
                int endPos = sqlUpdate.IndexOf(",", posSubsGuid, StringComparison.CurrentCultureIgnoreCase);
                int posLength = endPos - posSubsGuid + 1;
                if (posLength > 0)
                {
                    sqlUpdate = sqlUpdate.Remove(posSubsGuid, posLength);
                }
            }
            return sqlUpdate;
        }

        /// <summary>
        /// Odstraní uživatele z databáze příjemců, na základě emailoého účtu
        /// </summary>
        /// <param name="email">Emailový účet</param>
        /// <param name="dbConnection"></param>
        /// <returns>Počet ovlivněných řádků</returns>
        public int DeleteSubscribers(string email, DbConnection dbConnection)
        {
            // Single quotes in the address are doubled and null becomes an empty string, so the
            // literal in the condition is always closed.
            string where = "Table_Subscriber.Subs_Email = '" + (email ?? string.Empty).Replace("'", "''") + "' ";
            return DeleteSubscribers(dbConnection, where);
        }

        public int DeleteSubscribers(DbConnection dbConnection, Guid subscriberListGuid, string email)
        {
            string where = "Table_SubscriberBind.SubsB_SubscriberList_GUID = '" + subscriberListGuid.ToString("N") + "' ";
            where += " AND Table_Subscriber.Subs_Email = '" + (email ?? string.Empty).Replace("'", "''") + "' ";
            return DeleteSubscribers(dbConnection, where);
        }

        /// <summary>
        /// With Guid.Empty as the list, the condition holds only the subscriber GUID, so every bind
        /// of that subscriber is removed.
        /// </summary>
        public int DeleteSubscribers(DbConnection dbConnection, Guid subscriberListGuid, Guid subscriberGuid)
        {
            string where = "Table_SubscriberBind.SubsB_Subscriber_GUID = '" + subscriberGuid.ToString("N") + "' ";
            if (subscriberListGuid != Guid.Empty)
            {
                where += " AND Table_SubscriberBind.SubsB_SubscriberList_GUID = '" + subscriberListGuid.ToString("N") + "' ";
            }
            return DeleteSubscribers(dbConnection, where);
        }
        /// <summary>
        /// Builds the same condition as the overload above but uses the caller's transaction, and
        /// cleanUp decides whether subscribers left without any bind are deleted afterwards.
        /// </summary>
        public int DeleteSubscribers(DbConnection dbConnection, Guid subscriberListGuid, Guid subscriberGuid, DbTransaction dbTransaction, bool cleanUp = true)
        {
            string where = "Table_SubscriberBind.SubsB_Subscriber_GUID = '" + subscriberGuid.ToString("N") + "' ";
            if (subscriberListGuid != Guid.Empty)
            {
                where += " AND Table_SubscriberBind.SubsB_SubscriberList_GUID = '" + subscriberListGuid.ToString("N") + "' ";
            }
            return DeleteSubscribers(dbConnection, where, dbTransaction, cleanUp);
        }

        /// <summary>
        /// Removes every bind of the list. The default cleanup then deletes each subscriber left
        /// without any list, which includes those that were only in this one.
        /// </summary>
        public int DeleteSubscribers(DbConnection dbConnection, Guid subscriberListGuid)
        {
            string where = "Table_SubscriberBind.SubsB_SubscriberList_GUID = '" + subscriberListGuid.ToString("N") + "' ";
            return DeleteSubscribers(dbConnection, where);
        }


        /// <summary>
        /// Odstraní uživatele/e z databáze příjemců, na základě where vstupního seznamu.
        /// Pokud neexistuje v žádném jiném adresáři pak je smazán i z databáze adresátů
        /// </summary>
        /// <param name="where">Where caluse</param>
        /// <param name="dbConnection"></param>
        /// <returns>Počet ovlivněných řádků</returns>
        public int DeleteSubscribers(DbConnection dbConnection, string where)
        {
            // Runs the transactional overload, with cleanup, in a transaction of its own, so the
            // bind deletion and the orphan deletion commit or roll back together.
            int recCount = 0;

            if (dbConnection.State == ConnectionState.Closed)
                dbConnection.Open();
            DbTransaction transaction = dbConnection.BeginTransaction();
            try
            {
                recCount = DeleteSubscribers(dbConnection, where, transaction);
                transaction.Commit();
            }
            catch
            {
                if (transaction != null && transaction.Connection != null)
                    transaction.Rollback();
                throw;
            }
            return recCount;
        }
        /// <summary>
        /// The condition is placed verbatim inside parentheses after WHERE. The return value counts
        /// only deleted bind rows; subscribers removed by the cleanup are not included.
        /// </summary>
        public int DeleteSubscribers(DbConnection dbConnection, string where, DbTransaction dbTransaction, bool cleanUp = true)
        {
            int recCount = 0;

            string sql = "Delete From Table_SubscriberBind Where ";
            sql = sql + " (" + where + ") ";

            DbCommand dbCommand1 = C_DataModul.CreateDbCommand(sql, dbConnection, dbTransaction);
            recCount = dbCommand1.ExecuteNonQuery();
            // Delete all emails orphans
            if (cleanUp)
            {
                CleanUpSubscribers(dbConnection, dbTransaction);
            }
            return recCount;
        }

        /// <summary>
        /// Deletes every subscriber in the database whose GUID appears in no bind row, whatever the
        /// caller just changed.
        /// </summary>
        private static void CleanUpSubscribers(DbConnection dbConnection, DbTransaction dbTransaction)
        {
            string sql2 = "Delete From Table_Subscriber Where Subs_GUID NOT IN ( ";
            sql2 += " Select Subs_GUID From Table_SubscriberBind, Table_Subscriber Where ";
            sql2 += " SubsB_Subscriber_GUID = Subs_GUID) ";

            DbCommand dbCommand2 = C_DataModul.CreateDbCommand(sql2, dbConnection, dbTransaction);
            dbCommand2.ExecuteNonQuery();
        }

        private static void AddParameters(DbCommand dbCommand, DataRow row)
        {
            int index = 1;
            foreach (DataColumn column in row.Table.Columns)
            {
                if (!column.ReadOnly && !column.AutoIncrement)
                {
                    DbParameter param = dbCommand.CreateParameter();
                    
                    param.ParameterName = "@" + column.ColumnName;
                    param.Value = row[column.ColumnName];
                    dbCommand.Parameters.Add(param);
                    index++;
                }
            }
        }

        /// <summary>
        /// Načte datovou tabulku se subscriber listy. Funkce je určena pouze při projektu. Dataset pro projekt;
        /// </summary>
        /// <param name="selectedCampaignGroupId"></param>
        /// <param name="c_DataSetSubscriberList"></param>
        public void FillSubscriberList(string selectedCampaignGroupId, C_DataSetSubscriberList c_DataSetSubscriberList)
        {
            SubscribeListCheckDefault();
            string sql = "Select Table_SubscriberList.* From Table_SubscriberList ";

            string whereCond = string.Empty;
            // selectedCampaignGroupId chooses the lists. Null or empty gives only lists without a
            // group, "*" gives all lists, and any other value is matched as a token in the
            // comma-framed group column: "5" matches ",2,5," through LIKE '%,5,%'.
            switch (selectedCampaignGroupId)
            { 
                case null:
                case "": 
                    whereCond = " (Table_SubscriberList.SubsL_CampaignGroup_ID is Null OR Table_SubscriberList.SubsL_CampaignGroup_ID = '') ";
                    break;
                case "*":
                    whereCond = null;
                    break;
                default:
                    whereCond = " (Table_SubscriberList.SubsL_CampaignGroup_ID Like '%," + selectedCampaignGroupId.Replace("'", "''") + ",%') ";
                    break;
            }
            if (whereCond != null)
                sql = sql + " Where " + whereCond;

            sql += " ORDER BY SUBSL_NAME ";

            // The mapping text "Table=Table_SubscriberList" goes to Program.DataModul.Fill so that
            // the rows reach the dataset's list table.
            Program.DataModul.Fill(c_DataSetSubscriberList, sql, "Table=Table_SubscriberList");
        }


        /// <summary>
        /// Načte datovou tabulku se subscriber listy. Funkce je určena pro preview data. Celý daný daneho subscriber listu s příznakem (SubsL_Select).
        /// </summary>
        /// <param name="selectedCampaignGroupId"></param>
        /// <param name="subscriberGuid"></param>
        /// <param name="currentSubscriberList"></param>
        /// <param name="c_DataSetSubscriberList"></param>
        /// <param name="tableSubscriberList"></param>
        /// <returns></returns>
        public bool FillSubscriberList(string selectedCampaignGroupId, Guid subscriberGuid, Guid currentSubscriberList, C_DataSetSubscriberList c_DataSetSubscriberList, out DataTable tableSubscriberList)
        {
            SubscribeListCheckDefault();

            bool isBelongToCurrentList = false;
            // Stays null if the dataset has no list table after the fill.
            tableSubscriberList = null;
            string sql = "Select Table_SubscriberList.* From Table_SubscriberList ";

            string whereCond = string.Empty;
            // Uses the same group filter as the other overload but no ORDER BY; sorting is done on
            // the DefaultView at the end.
            switch (selectedCampaignGroupId)
            {
                case null:
                case "":
                    whereCond = " (Table_SubscriberList.SubsL_CampaignGroup_ID is Null OR Table_SubscriberList.SubsL_CampaignGroup_ID = '') ";
                    break;
                case "*":
                    whereCond = null;
                    break;
                default:
                    whereCond = " (Table_SubscriberList.SubsL_CampaignGroup_ID Like '%," + selectedCampaignGroupId.Replace("'", "''") + ",%') ";
                    break;
            }
            if (whereCond != null)
                sql = sql + " Where " + whereCond;

            Program.DataModul.Fill(c_DataSetSubscriberList, sql, "Table=Table_SubscriberList");

            if (c_DataSetSubscriberList.Tables.Contains("Table_SubscriberList"))
            {

                // Load Subscribe list list
                sql = "Select Table_SubscriberList.*, SubsB_DateSubscribe From Table_SubscriberBind, Table_SubscriberList ";
                // Reads every list the subscriber is bound to, with its bind date, regardless of
                // the group filter. A bound list outside the filter still counts for
                // isBelongToCurrentList but finds no row to flag.
                sql += " Where SubsB_SubscriberList_GUID=SubsL_GUID ";
                sql = sql + " AND SubsB_Subscriber_GUID='" + subscriberGuid.ToString("N") + "' ";

                DataTable tableSubscriberListSelect = new DataTable();
                // SubsL_Select is added before the fill so that each loaded row can carry the
                // flag. The query's own columns come with the fill.
                tableSubscriberListSelect.Columns.Add("SubsL_Select", typeof(bool));

                Program.DataModul.Fill(tableSubscriberListSelect, sql);

                tableSubscriberList = c_DataSetSubscriberList.Tables["Table_SubscriberList"];
                // Columns.Add throws when a column of the same name exists, so the dataset passed
                // in must not already have been prepared by an earlier call.
                tableSubscriberList.Columns.Add("SubsB_DateSubscribe", typeof(DateTime));
                tableSubscriberList.Columns.Add("SubsL_Unsubscribe", typeof(bool));

                foreach (DataRow rowSubscriberListBind in tableSubscriberListSelect.Rows)
                {
                    rowSubscriberListBind["SubsL_Select"] = true;
                    // True as soon as any bound list has the GUID currentSubscriberList, compared
                    // after conversion through GuidFromObject.
                    if (Global_FunLib.GuidFromObject(rowSubscriberListBind["SubsL_GUID"]) == currentSubscriberList)
                    {
                        isBelongToCurrentList = true;
                    }

                    DataRow[] rows = tableSubscriberList.Select("SubsL_Guid='" + rowSubscriberListBind["SubsL_Guid"] + "'");

                    if (rows.Length > 0)
                    {
                        rows[0]["SubsL_Select"] = true;
                        rows[0]["SubsB_DateSubscribe"] = rowSubscriberListBind["SubsB_DateSubscribe"];
                    }
                }

                // Check UnsubscribeList and set SubsL_Unsubscribe

                sql = " SELECT Unsub_SubsLGuid FROM Table_Subscriber S JOIN Table_Unsubscribe U ON LOWER(S.Subs_Email) = LOWER(U.Unsub_Email) " +
                        " WHERE S.Subs_GUID = '" + subscriberGuid.ToString("N") + "' " +
                        " ORDER BY Unsub_SubsLGuid";
                // Unsubscribe rows are joined to the subscriber by lowered e-mail. Ordering by
                // Unsub_SubsLGuid puts NULL first on SQL Server, so a global unsubscribe row is
                // met first, flags every loaded list and ends the loop.
                DataTable tableSubscriberListUnsubscribe = new DataTable();
                Program.DataModul.Fill(tableSubscriberListUnsubscribe, sql);

                foreach (DataRow rowSubscriberListBind in tableSubscriberListUnsubscribe.Rows)
                {
                    if (rowSubscriberListBind["Unsub_SubsLGuid"] == DBNull.Value)
                    {
                        // Unsubscribed from all Lists
                        foreach (DataRow rowSubscriberList in tableSubscriberList.Rows)
                        {
                            rowSubscriberList["SubsL_Unsubscribe"] = true;
                        }
                        break;
                    }
                    else
                    {
                        // A row with a list GUID flags only the matching loaded list. A GUID that
                        // matches no loaded list changes nothing.
                        DataRow[] rows = tableSubscriberList.Select("SubsL_Guid='" + rowSubscriberListBind["Unsub_SubsLGuid"] + "'");
                        if (rows.Length > 0)
                        {
                            rows[0]["SubsL_Unsubscribe"] = true;
                        }
                    }
                }
            }
            // Řadit nejdřív ty zařazené pak ty odhlášené pak to od A do Z
            tableSubscriberList.DefaultView.Sort = "SubsL_Select DESC,SubsL_Unsubscribe,SubsL_Name";

            return isBelongToCurrentList;
        }


        /// <summary>
        /// Pokud nejsou žádný subscribe listy tak zde vytváří default subscriber list
        /// </summary>
        /// <returns></returns>
        public bool SubscribeListCheckDefault(int? listCount = null)
        {
            // Counts lists on Program.DataModul.DbConnection unless the caller supplies listCount.
            // A supplied 0 leads to the insert without any query.
            bool isAdded = false;
            if (listCount == null)
                listCount = (int)this.GetCampaignSubscribersListCount(Program.DataModul.DbConnection);
            // Create defult SubscribeList
            if ((listCount == 0))
            {
                
                string s =
                    @"INSERT INTO Table_SubscriberList (SubsL_GUID, SubsL_Name) VALUES ";
                // The name comes from the resource AddressListDefaultName, with single quotes
                // doubled and null turned into empty. The list gets a fresh GUID and no campaign
                // group, so every group filter that includes ungrouped lists shows it.
                s += "('" + Guid.NewGuid().ToString("N") + @"','" + (I_Functions.getResourceString("AddressListDefaultName") ?? string.Empty).Replace("'", "''") + @"')";

                C_DataModul.ExecuteNonQuery(Program.DataModul.DbConnection, s);
                
           
                 isAdded = true;
            }
            return isAdded;
        }

        /// <summary>
        /// Vytvoří tabulku pro nové kontakty
        /// </summary>
        /// <param name="checkUnique">Pokud je true pak nastavuje primární klíč</param>
        /// <returns></returns>
        public static DataTable CreateSubscriberDataTable(bool checkUnique = true)
        {
            DataTable tab = new DataTable("Table_Subscriber");
            // Subscribed receives the 1 or 0 flag from GetSubscribers' list queries.
            tab.Columns.Add("Subscribed", typeof(int));
            tab.Columns.Add("Subs_ID", typeof(int));
            tab.Columns.Add("Subs_GUID");
            // MaxLength is enforced when a value is assigned, so a longer string throws right
            // away; for example, a 255-character e-mail fails on assignment.
            tab.Columns.Add("Subs_Email", typeof(string)); tab.Columns["Subs_Email"].MaxLength = 254;
            tab.Columns.Add("Subs_FirstName", typeof(string)); tab.Columns["Subs_FirstName"].MaxLength = 100;
            tab.Columns.Add("Subs_MiddleName", typeof(string)); tab.Columns["Subs_MiddleName"].MaxLength = 100;
            tab.Columns.Add("Subs_LastName", typeof(string)); tab.Columns["Subs_LastName"].MaxLength = 100;
            tab.Columns.Add("Subs_Title", typeof(string)); tab.Columns["Subs_Title"].MaxLength = 30;
            tab.Columns.Add("Subs_Salutation", typeof(string)); tab.Columns["Subs_Salutation"].MaxLength = 100;
            tab.Columns.Add("Subs_Occupation", typeof(string)); tab.Columns["Subs_Occupation"].MaxLength = 40;
            tab.Columns.Add("Subs_Company", typeof(string)); tab.Columns["Subs_Company"].MaxLength = 100;
            tab.Columns.Add("Subs_PhoneNumber", typeof(string)); tab.Columns["Subs_PhoneNumber"].MaxLength = 30;
            tab.Columns.Add("Subs_FaxNumber", typeof(string)); tab.Columns["Subs_FaxNumber"].MaxLength = 30;
            tab.Columns.Add("Subs_MobileNumber", typeof(string)); tab.Columns["Subs_MobileNumber"].MaxLength = 30;
            tab.Columns.Add("Subs_Street", typeof(string)); tab.Columns["Subs_Street"].MaxLength = 120;
            tab.Columns.Add("Subs_City", typeof(string)); tab.Columns["Subs_City"].MaxLength = 80;
            tab.Columns.Add("Subs_PostalCode", typeof(string)); tab.Columns["Subs_PostalCode"].MaxLength = 10;
            tab.Columns.Add("Subs_State", typeof(string)); tab.Columns["Subs_State"].MaxLength = 80;
            tab.Columns.Add("Subs_Country", typeof(string)); tab.Columns["Subs_Country"].MaxLength = 80;
            tab.Columns.Add("Subs_CountryCode", typeof(string)); tab.Columns["Subs_CountryCode"].MaxLength = 3;
            tab.Columns.Add("Subs_Text1", typeof(string)); tab.Columns["Subs_Text1"].MaxLength = 100;
            tab.Columns.Add("Subs_Text2", typeof(string)); tab.Columns["Subs_Text2"].MaxLength = 100;
            tab.Columns.Add("Subs_Text3", typeof(string)); tab.Columns["Subs_Text3"].MaxLength = 100;
            // Columns added without a type, such as Subs_Status, Subs_GUID and Subs_Import_GUID,
            // default to string.
            tab.Columns.Add("Subs_Status");
            tab.Columns.Add("Subs_BarCode", typeof(string)); tab.Columns["Subs_BarCode"].MaxLength = 128;
            tab.Columns.Add("Subs_DateAdded", typeof(DateTime));
            tab.Columns.Add("Subs_DateUnsubscribe", typeof(DateTime));
            tab.Columns.Add("Subs_DateStatusChange", typeof(DateTime));
            tab.Columns.Add("Subs_DateOfBirth", typeof(DateTime));
            tab.Columns.Add("Subs_Gender", typeof(string)); tab.Columns["Subs_Gender"].MaxLength = 1;
            tab.Columns.Add("Subs_Import_GUID");
            tab.Columns.Add("Subs_ReturnCount", typeof(int));
            tab.Columns.Add("Subs_ReturnBackDateReceived", typeof(DateTime));

            if (checkUnique)
            {
                // The lookups use Subs_Guid while the column was added as Subs_GUID; the column
                // collection falls back to a case-insensitive match, so both names reach the same
                // column. Uniqueness follows the table's CaseSensitive setting, false by default,
                // so two e-mails that differ only in letter case collide.
                tab.Columns["Subs_Guid"].AllowDBNull = false; tab.Columns["Subs_Guid"].Unique = true;
                tab.Columns["Subs_Email"].AllowDBNull = false; ; tab.Columns["Subs_Email"].Unique = true;
            }
            return tab;
        }

        /// <summary>
        /// Counts the rows GetSubscribers would return without paging. For Guid.Empty that is the
        /// whole subscriber table under the optional where. Otherwise it is the chosen membership
        /// or unsubscribe set, joined to Table_Subscriber by lowered e-mail.
        /// </summary>
        public long GetSubscribersCount(DbConnection dbConnection, Guid subscriberListGuid, SubscribersViewType subsViewType, string where = null)
        {
            string sql = "";
            string sqlwhere = "";

            if (subscriberListGuid == Guid.Empty)
            {
                if (!string.IsNullOrEmpty(where))
                    sqlwhere = " WHERE " + where + " ";

                sql = "SELECT COUNT(*) FROM " +
                               " Table_Subscriber TS " + sqlwhere;
            }
            else
            {
                if (!string.IsNullOrEmpty(where))
                    sqlwhere = " WHERE " + where + " ";

                // The nesting mirrors the join-first shape of GetSubscribers. The where sits
                // outside S3 and can use any Table_Subscriber column.
                sql = "SELECT Count(*) CNT FROM (" +
                  " SELECT * FROM (" +
                      " SELECT TS.* FROM ( " +
                      "	    SELECT S1.Subs_Email, Subscribed  FROM  " +
                      "		(  ";

                if (subsViewType == SubscribersViewType.AllAddresses || subsViewType == SubscribersViewType.SubscribedAddresses)
                    sql = sql +
                      "			SELECT * FROM ( " +
                      "				SELECT Lower(Subs_Email) Subs_Email, 1 Subscribed  " +
                      "				FROM Table_SubscriberBind SB, Table_Subscriber S " +
                      "	  			WHERE  SB.SubsB_Subscriber_GUID = S.Subs_GUID AND SubsB_SubscriberList_GUID = '" + subscriberListGuid.ToString("N") + "'  " +
                      "				GROUP BY s.Subs_Email  " +
                      "				EXCEPT  " +
                      "				(  " +
                      "					SELECT Lower(TU.Unsub_Email) Subs_Email, 1 Subscribed  FROM Table_Unsubscribe TU " +
                      "	  			    " +
                      "					WHERE (TU.Unsub_SubsLGuid IS NULL OR TU.Unsub_SubsLGuid = '') OR TU.Unsub_SubsLGuid = '" + subscriberListGuid.ToString("N") + "' " +
                      "				)  " +
                " 		  			) S0A ";
                if (subsViewType == SubscribersViewType.AllAddresses)
                    sql = sql + "			UNION ";

                if (subsViewType == SubscribersViewType.AllAddresses || subsViewType == SubscribersViewType.UnsubscribedAddresses)
                    sql = sql +
                      "			SELECT * FROM " +
                      "			( " +
                      "				SELECT Lower(TU.Unsub_Email) Subs_Email, 0 Subscribed  " +
                      "				FROM Table_Unsubscribe TU " +
                      "	  			" +
                      "				WHERE (TU.Unsub_SubsLGuid IS NULL OR TU.Unsub_SubsLGuid = '') OR TU.Unsub_SubsLGuid = '" + subscriberListGuid.ToString("N") + "' " +
                      "			) S0B ";


                sql = sql +
                    "		) S1     " +
                    ") S2, Table_Subscriber TS  " +
                    "WHERE (Lower(S2.Subs_Email) = Lower(TS.Subs_Email))  " +
                    ") S3 " +
                    sqlwhere + " " +
                    ") S4";
            }
            return C_DataModul.GetRecCount(dbConnection, sql);
        }



        /// <summary>
        /// Vrací počet adres kampaně (pro odeslání nebo již odeslaných)
        /// </summary>
        /// <param name="dbConnection"></param>
        /// <param name="campaignGuid"></param>
        /// <param name="subcribeListsGuids">Seznam list oddělených čárkou</param>
        /// <param name="forSending"></param>
        /// <param name="sqlWhere"></param>
        /// <returns></returns>
        public long GetCampaignSubscribersCount(DbConnection dbConnection, Guid campaignGuid, string subcribeListsGuids = "", bool forSending = true, string sqlWhere = null)
        {
            // A non-empty sqlWhere is appended with AND inside the membership query, so it filters
            // bind and subscriber rows before the e-mails are grouped.
            if (string.IsNullOrEmpty(sqlWhere))
                sqlWhere = "";
            else
                sqlWhere = " AND (" + sqlWhere + ") ";


            string sql = "";

            // When sending, this counts distinct lowered addresses in the lists minus the excluded
            // ones. Otherwise it counts the distinct e-mails of subscribers that have a message
            // with SentM_SentType 'F' for this campaign, joined on subscriber GUID.
            if (forSending)
            {
                string subcribeLists;
                // Without explicit lists, a CTE gathers the lists bound to the campaign, and its
                // SELECT becomes the IN subquery. Explicit lists go verbatim inside IN (...), so
                // the text must already be valid SQL values for that list.
                if (string.IsNullOrEmpty(subcribeListsGuids))
                {
                    sql = "WITH Subs_CTE (SubsLB_SubscriberList_GUID) AS (  " +
                              "	SELECT SubsLB_SubscriberList_GUID FROM Table_SubscriberListBind " +
                              "	WHERE SubsLB_Campaign_GUID = '" + campaignGuid.ToString("N") + "' " +
                                 ") ";
                    subcribeLists = "SELECT SubsLB_SubscriberList_GUID FROM Subs_CTE";
                }
                else
                    subcribeLists = subcribeListsGuids;

                sql = sql +
                      "SELECT COUNT(*) CNT FROM " +
                      "		( " +
                      "			SELECT Lower(Subs_Email) Subs_Email " +
                      "			FROM Table_SubscriberBind SB, Table_Subscriber S " +
                      "			WHERE  SB.SubsB_Subscriber_GUID = S.Subs_GUID AND SubsB_SubscriberList_GUID IN (" + subcribeLists + ") " + sqlWhere +
                  "			GROUP BY s.Subs_Email " +
                    "			EXCEPT " +
                    "			( " +
                    "				SELECT Lower(Subs_Email) Subs_Email " +
                     "				FROM Table_Subscriber TS, Table_BlockList BL " +
                     "				WHERE (Block_Domain = 1 AND TS.Subs_email LIKE '%@' + block_address) " +
                     "				UNION " +
                     "			 " +
                     "				SELECT Lower(Block_Address) Subs_Email " +
                     "				FROM Table_BlockList BL " +
                     "			 " +
                     "				WHERE (Block_Domain is null Or Block_Domain = 0) " +
                     "				UNION " +
                     "				SELECT Lower(SentM_Email) Subs_Email " +
                     "				FROM Table_SentMessage " +
                     "			 " +
                     "				WHERE (SentM_CampaignGUID = '" + campaignGuid.ToString("N") + "') AND (SentM_SentType = 'F') " +
                     "				UNION " +
                     "			 " +
                     "				SELECT Lower(TU.Unsub_Email) Subs_Email " +
                     "				FROM Table_Unsubscribe TU " +
                     "			 " +
                     "				WHERE (TU.Unsub_SubsLGuid IS NULL OR TU.Unsub_SubsLGuid = '' OR TU.Unsub_SubsLGuid IN (" + subcribeLists + ")) " +
                     "			) " +
                      "		) S1 ";
            }
            else
                sql = "SELECT COUNT(*) CNT FROM " + //PREVIEW
                   "(     SELECT  DISTINCT S.Subs_Email" +
                   "     FROM (Table_Subscriber S JOIN Table_SentMessage SM ON S.Subs_GUID = SM.SentM_SubscriberGUID) " +
                   "     WHERE (SM.SentM_CampaignGUID = '" + campaignGuid.ToString("N") + "') " +
                       " AND (SentM_SentType = 'F') " +
                    ")S1  ";


            return C_DataModul.GetRecCount(dbConnection, sql);
        }

        /// <summary>
        /// Vrací počet všech subscriber listů
        /// </summary>
        /// <param name="dbConnection"></param>
        /// <returns></returns>
        public long GetCampaignSubscribersListCount(DbConnection dbConnection)
        {
            // Counts every list regardless of campaign group; SubscribeListCheckDefault depends on
            // this count.
            string sql = "SELECT COUNT(*) FROM Table_SubscriberList ";
            return C_DataModul.GetRecCount(dbConnection, sql);
        }

        public static void SubscribeListForImportFill(DataTable subsListDatatTable)
        {
            // Reads name, GUID and ID of every list ordered by name, then adds SubsL_Select, which
            // starts as DBNull in each row. ImportSubscribers treats DBNull as not selected, so
            // nothing is imported into a list until its flag is set to true. Adding the column
            // throws if the table already has one of that name.
            Program.DataModul.Fill(subsListDatatTable, "SELECT SubsL_Name,SubsL_GUID,SubsL_ID FROM Table_SubscriberList ORDER BY SubsL_Name");
            subsListDatatTable.Columns.Add("SubsL_Select", typeof(bool));
        }
        /// <summary>
        /// Returns true when no unsubscribe row applies to the address, and false when one exists,
        /// either global (list GUID null or empty) or for this list. The e-mail comparison is plain
        /// equality, so case handling follows the collation.
        /// </summary>
        public static bool IsUnsubscribed(string email, Guid subscriberListGuid,  DbConnection dbConnection, DbTransaction dbTransaction = null)
        {
            bool isSubscibed = true; // If not probelm return that is subscribased
            try
            {
                string sql = "Select Count(Unsub_Guid) From Table_Unsubscribe Where ";
                sql += " (Unsub_Email = '" + (email ?? string.Empty).Replace("'", "''") + "' AND (Unsub_SubsLGuid is null OR Unsub_SubsLGuid = '' OR Unsub_SubsLGuid = '" + subscriberListGuid.ToString("N") + "' )) ";
                
                DbCommand cmd = C_DataModul.CreateDbCommand(sql, dbConnection, dbTransaction);
                object obj = cmd.ExecuteScalar();
                if (obj != null)
                {
                    long res = 0;
                    // The count is parsed from its string form, so any integer type the provider
                    // returns is handled.
                    if ((Int64.TryParse(obj.ToString(),out res)) && (res> 0))
                        isSubscibed = false;
                }
            }
            catch
            {
                
            }
            return isSubscibed;
        }

        /// <summary>
        /// Imports plain e-mail lines into the lists whose SubsL_Select is true in dtSubscribeList,
        /// through the main form's subscriber module and the application connection. Lines that
        /// fail isEmailAddress are skipped, all rows of one call share importGuid as
        /// Subs_Import_GUID, and the method returns true whenever it returns normally.
        /// </summary>
        public static bool ImportSubscribersFrom( DataTable dtSubscribeList,  string[] emailLines)
        {
            
            Guid importGuid = Guid.NewGuid();
            
            DataRow rowNewRecord;
            DataTable tabImportFile = null;
           
            // blockRows counts the valid lines since the last flush, including lines rejected as
            // duplicates.
            int blockRows = 0;
            int recordCount = 0;
            List<Exception> exceptions = new List<Exception>();

            
            // Foreach in emailLines
            tabImportFile = CreateSubscriberDataTable();
            
            
                foreach (string line in emailLines)
                {
                    // Process emails by blocks (save memory problem)
                    if (I_Functions.isEmailAddress(line))
                    {
                        // Count of all import aemails
                        blockRows++;
                        recordCount++;

                        rowNewRecord = tabImportFile.NewRow();

                        // Set import file GUID and "Import" in source flag.
                        rowNewRecord["Subs_GUID"] = System.Guid.NewGuid().ToString("N");
                        rowNewRecord["Subs_Import_GUID"] = importGuid.ToString("N");
                        rowNewRecord["Subs_DateAdded"] = DateTime.Now;
                        rowNewRecord["Subs_Email"] = line;
                        rowNewRecord["Subs_ReturnCount"] = 0;
                        rowNewRecord["Subs_ReturnBackDateReceived"] = DBNull.Value;

                        try
                        {
                            // The table has unique, non-null e-mail and GUID columns, so a line
                            // repeating an address already in the current block, ignoring case,
                            // throws on Add and is dropped silently. Repeats across blocks go to
                            // ImportSubscribers, which updates addresses that already exist.
                            tabImportFile.Rows.Add(rowNewRecord);
                        }
                        catch
                        {
                        }

                        // Save emails add get to enother 10 000 emails
                        const int MAX_BLOCK_SIZE = 10000;

                        // A block is flushed every 10,000 counted lines. Rejected duplicates count
                        // too, so a flushed block can hold fewer rows: 10,000 lines with 200
                        // repeats flush 9,800 rows.
                        if (blockRows == MAX_BLOCK_SIZE)
                        {
                            blockRows = 0;

                            // Import current block of subscribers
                            Program.FormMain.DataModulSubscriber.ImportSubscribers(Program.DataModul.DbConnection, dtSubscribeList, tabImportFile, true, ref exceptions);
                            // Clear keeps the schema and constraints, so the next block starts
                            // empty under the same uniqueness checks.
                            tabImportFile.Clear();
                        }

                        // DoEvents after each valid line keeps the window responsive during a long
                        // import, which also lets UI events run in the middle of this loop.
                        System.Windows.Forms.Application.DoEvents();
                    }
                } // foreach emailLines)
                
                // The last, partial block is imported the same way.
                if (tabImportFile.Rows.Count > 0)
                {
                    Program.FormMain.DataModulSubscriber.ImportSubscribers(Program.DataModul.DbConnection, dtSubscribeList, tabImportFile, true, ref exceptions);
                    tabImportFile.Clear();
                }
                // Clear lost subscriber list binds
                Program.FormMain.DataModulSubscriber.DeleteLostSubscriberBind(Program.DataModul.DbConnection);
                // Delete all previevw tables older that 1day (for campaing table)
                Program.FormMain.DataModulSubscriber.DeleteOldTempTables(Program.DataModul.DbConnection,24);

            
            // Before returning, bind rows that point to missing subscribers or lists are removed,
            // and staging tables matching the one-day pattern are dropped.
            return true;
        }



        /// <summary>
        /// Sets the return count of the list subscribers whose count is above the start count
        /// </summary>
        /// <param name="subscribeListGUID"></param>
        /// <param name="StartCount"></param>
        /// <param name="newValue"></param>
        /// <returns></returns>
        public static bool ReturnedAddressUpdateValue(Guid subscribeListGUID, int StartCount, int newValue)
        {

            bool ok = true;
            try
            {
                // Opens the shared application connection if it is closed and leaves it open
                // afterwards.
                if (Program.DataModul.DbConnection.State == ConnectionState.Closed)
                    Program.DataModul.DbConnection.Open();

                // Sets Subs_ReturnCount to newValue for each subscriber in the list whose count is
                // above StartCount. With StartCount 3 and newValue 0, counts of 4 or more become 0
                // and a count of 3 stays. The change is made on the subscriber record, so it also
                // shows in every other list that subscriber belongs to. Any error returns false.
                string sql = "UPDATE Table_Subscriber SET Subs_ReturnCount = " + newValue.ToString() +
                             " WHERE (Subs_ReturnCount > " + StartCount.ToString() + ") AND Subs_GUID IN " +
                             " ( " +
                             " SELECT TS.Subs_GUID FROM Table_Subscriber TS, Table_SubscriberBind TSB " +
                             " WHERE (TSB.SubsB_Subscriber_GUID = TS.Subs_GUID) AND " +
                             "  (Subs_ReturnCount > " + StartCount.ToString() + ") AND (TSB.SubsB_SubscriberList_GUID = '" + subscribeListGUID.ToString("N") + "') " +
                             " ) ";
                DbCommand cmd = C_DataModul.CreateDbCommand(sql, Program.DataModul.DbConnection);
                cmd.ExecuteNonQuery();
     
            }
            catch
            {
                ok = false;
            }
            return ok;
        }

        /// <summary>
        /// Return addresses delete - of subscribeList guid and subsc
        /// </summary>
        /// <param name="subscribeListGUID"></param>
        /// <param name="StartCount"></param>
        /// <returns></returns>
        public static bool ReturnedAddressDelete(Guid subscribeListGUID, int StartCount)
        {
            bool ok = true;
            try
            {
                if (Program.DataModul.DbConnection.State == ConnectionState.Closed)
                    Program.DataModul.DbConnection.Open();

                // Delete Subscriber list bind
                string sql = "DELETE FROM Table_SubscriberBind WHERE (SubsB_SubscriberList_GUID = '" + subscribeListGUID.ToString("N") + "') " +
                             " AND SubsB_Subscriber_GUID IN " +
                             " ( " +
                             " SELECT TS.Subs_GUID FROM Table_Subscriber TS, Table_SubscriberBind TSB " +
                             " WHERE (TSB.SubsB_Subscriber_GUID = TS.Subs_GUID) AND " +
                             "  (Subs_ReturnCount > " + StartCount.ToString() + ") AND (TSB.SubsB_SubscriberList_GUID = '" + subscribeListGUID.ToString("N") + "') " +
                             " ) ";

                // Deletes only this list's bind rows for subscribers whose Subs_ReturnCount
                // exceeds StartCount. The subscriber records stay, and one left with no list is
                // removed later by DeleteLostSubscriber or CleanUpSubscribers. Any error returns
                // false.
                DbCommand cmd = C_DataModul.CreateDbCommand(sql, Program.DataModul.DbConnection);
                cmd.ExecuteNonQuery();

            }
            catch
            {
                ok = false;
            }
            return ok;
        }
 
  

        /// <summary>
        /// Sets one field of all subscribers of the list (optionally filtered) to a new value
        /// </summary>
        /// <param name="subscribeListGUID"></param>
        /// <param name="filter"></param>
        /// <param name="fieldName"></param>
        /// <param name="newValue"></param>
        /// <returns></returns>
        public static bool SubscriberMassFieldChange(Guid subscribeListGUID, string filter,  string fieldName, string newValue)
        {
            // newValue must not be null: it is escaped before the try, so null throws instead of
            // returning false. The value is always written as a quoted string literal, and the
            // database converts it to the column's type.
            newValue = newValue.Replace("'", "''");
            bool ok = true;
            try
            {
                if (Program.DataModul.DbConnection.State == ConnectionState.Closed)
                    Program.DataModul.DbConnection.Open();

                string where = "";
                // fieldName and filter are placed into the statement verbatim. With Guid.Empty and
                // no filter, the UPDATE has no WHERE and changes every subscriber.
                string sql = "UPDATE Table_Subscriber SET " + fieldName + " = '" + newValue + "' ";
                // With a list, only the subscribers bound to it change. The filter is added with
                // AND, or becomes the whole WHERE when no list is given.
                if (subscribeListGUID != Guid.Empty)
                    where = " WHERE Subs_GUID IN (SELECT SubsB_Subscriber_GUID FROM Table_SubscriberBind WHERE SubsB_SubscriberList_GUID = '" + subscribeListGUID.ToString("N") + "') ";
                
                if (!string.IsNullOrEmpty(filter))
                {
                    if (string.IsNullOrEmpty(where))
                        where = " WHERE " + filter ;
                    else
                        where +=  " AND " + filter ;
                }
                sql += where;
                DbCommand cmd = C_DataModul.CreateDbCommand(sql, Program.DataModul.DbConnection);
                cmd.ExecuteNonQuery();

            }
            catch
            {
                ok = false;
            }
            return ok;
        }


        /// <summary>
        /// Funcion returns empty row with empty values (to have rows chema)
        /// </summary>
        /// <returns></returns>
        public static DbDataReader SubscriberGetPreviewData()
        {
            // MAX over every column with no GROUP BY always yields exactly one row, all NULL when
            // Table_Subscriber is empty, so the reader carries the column names even when there is
            // no data.
            string sql =
                @"SELECT Max(Subs_GUID) Subs_GUID, Max(Subs_Email) Subs_Email, Max(Subs_FirstName) Subs_FirstName, " +
                "Max(Subs_MiddleName) Subs_MiddleName, Max(Subs_LastName) Subs_LastName, Max(Subs_Title) Subs_Title, Max(Subs_DateOfBirth) Subs_DateOfBirth, " +
                "Max(Subs_Occupation) Subs_Occupation, Max(Subs_Company) Subs_Company, " +
                "Max(Subs_PhoneNumber) Subs_PhoneNumber, Max(Subs_FaxNumber) Subs_FaxNumber, Max(Subs_MobileNumber) Subs_MobileNumber, " +
                "Max(Subs_Street)Subs_Street , Max(Subs_City) Subs_City, Max(Subs_PostalCode) Subs_PostalCode, Max(Subs_State) Subs_State, " +
                "Max(Subs_Country) Subs_Country, Max(Subs_CountryCode) Subs_CountryCode, Max(Subs_Text1) Subs_Text1, Max(Subs_Text2) Subs_Text2, " +
                "Max(Subs_Text3) Subs_Text3, Max(Subs_Status) Subs_Status, Max(Subs_BarCode) Subs_BarCode, Max(Subs_DateAdded) Subs_DateAdded, " +
                "Max(Subs_Gender) Subs_Gender, Max(Subs_Import_GUID) Subs_Import_GUID, " +
                "Max(Subs_ReturnCount) Subs_ReturnCount, Max(Subs_ReturnBackDateReceived) Subs_ReturnBackDateReceived, Max(Subs_Salutation)Subs_Salutation FROM Table_Subscriber ";

            DbCommand cmd = C_DataModul.CreateDbCommand(sql, Program.DataModul.DbConnection);
            // The reader comes back already positioned on that single row, so the caller reads
            // values directly and a further Read returns false. Closing the reader is left to the
            // caller.
            DbDataReader dr = cmd.ExecuteReader();
            if (dr.HasRows)
                dr.Read();
            return dr;
        }

    }
}
