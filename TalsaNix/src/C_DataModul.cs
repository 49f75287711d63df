/*
 * Wraps one shared DbConnection built from a SQL Server connection string and adds data-access and
 * server-administration helpers. Setting ConnectionString derives the data source, its file name
 * and the database kind, and creates a SqlConnection if none exists; Open, Fill, FillFromTo,
 * Update and the instance ExecuteNonQuery and ExecuteScalar then work through that field. The
 * nested C_ServerDifference builds dialect-dependent SQL text, including campaign recipient
 * queries and the ROW_NUMBER paging wrapper that FillFromTo applies before filling. Static helpers
 * take their own connection argument for commands, adapters, backup, restore, copy, create, drop
 * and shrink, and several return null or false unless it is a SqlConnection.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace TalsaNix
{
    public class C_DataModul
    {
        /// <summary>
        /// Leaves the connection string unset, so DatabaseType stays MsSqlServer and no connection
        /// object exists until ConnectionString or DbConnection is assigned, or Open creates one.
        /// </summary>
        public C_DataModul()
        { }

        /// <summary>
        /// Assigns through the property rather than the field, so the setter parses the string,
        /// picks the database kind and creates the SqlConnection.
        /// </summary>
        public C_DataModul(string connectionString)
        {
            ConnectionString = connectionString;
        }

        /// <summary>
        /// The ConnectionString setter chooses between MsSqlCompact and MsSqlServer from the data
        /// source's file extension; C_ServerDifference switches on these values to pick SQL syntax.
        /// </summary>
        public enum DatabaseTypeEnum
        {
            MsSqlCompact,
            MsSqlServer,
            Firebird
        };
        /// <summary>
        /// Recomputed every time ConnectionString is set; exposed read-only through DatabaseType.
        /// </summary>
        private DatabaseTypeEnum _databaseType = DatabaseTypeEnum.MsSqlServer;

        /// <summary>
        /// Produces SQL fragments and whole statements whose syntax depends on _serverType; each
        /// switch has a Firebird case and a default branch that emits T-SQL.
        /// </summary>
        public class C_ServerDifference
        {
            /// <summary>
            /// Kept in step with the outer class's connection only by the outer DbConnection
            /// setter; the ConnectionString setter, Open and Close change the outer field without
            /// touching this one.
            /// </summary>
            public DbConnection DbConnection { get; set; }

            private DatabaseTypeEnum _serverType = DatabaseTypeEnum.MsSqlServer;

            /// <summary>
            /// String concatenation operator for building SQL expressions: "||" for Firebird, "+"
            /// in the default T-SQL branch, so callers can write column + operator + literal
            /// without knowing the server.
            /// </summary>
            public string PlusOperator
            {
                get
                {
                    switch (_serverType)
                    {
                        case DatabaseTypeEnum.Firebird:
                            {
                                return "||";
                            }

                        default:
                            {
                                return "+";
                            }
                    }
                }
            }

            /// <summary>
            /// Expression for the server's current timestamp; GetServerTime puts it after "Select "
            /// to read the server clock.
            /// </summary>
            public string DateTime
            {
                get
                {
                    switch (_serverType)
                    {
                        case DatabaseTypeEnum.Firebird:
                            {
                                return "current_timestamp";
                            }

                        default:
                            {
                                return "GetDate()";
                            }
                    }
                }
            }

            /// <summary>
            /// vraci SQL text dle typu databaze pro atak kampane
            /// </summary>
            /// <param name="sqlwhere">viz where v sql</param>
            /// <param name="subsListsGuids">retezec identifikujici vsechny podskupiny - xml cisteho SQL textu</param>
            /// <returns></returns>
            public string RunCampaignSql(Guid campaignGuid, string subsListsGuids, bool checkIsSent, C_SentMessage.SentTypeEnum sentType, int startRecord, int blockSize, string SQLWhere, bool onlyCount = false)
            {
                // Builds the recipient query for a campaign: lower-cased e-mails of subscribers
                // bound to the given lists, minus domain blocks, address blocks, unsubscribes and,
                // when checkIsSent is set, addresses already sent for this campaign and send type.
                // subsListsGuids is pasted twice into IN (...), so it must already be valid SQL,
                // either a quoted GUID list or a subquery.
                string resultSql = "";

                switch (_serverType)
                {
                    // No query is built for Firebird; callers receive null instead of SQL text and
                    // must test for it.
                    case DatabaseTypeEnum.Firebird:
                        {
                            /// nepodporuje databaze FB
                            return null;
                        }
                    default:
                        {
                            
                            // The caller's filter is wrapped in parentheses and followed by AND so
                            // it joins the fixed join conditions; for example "Subs_Name LIKE
                            // 'A%'" becomes " (Subs_Name LIKE 'A%') AND ". An empty or null filter
                            // contributes nothing.
                            if (!String.IsNullOrEmpty(SQLWhere))
                            {
                                SQLWhere = " (" + SQLWhere + ") AND ";
                            }
                            else
                            {
                                SQLWhere = "";
                            }

                            // Takes the first letter of the enum member's name, upper-cased,
                            // because SentM_SentType stores a single character; a member named
                            // "Test" would give "T". Renaming enum members changes which sent rows
                            // match.
                            string sentTypeChar = sentType.ToString().Substring(0, 1).ToUpper();
                            #region nove
                            // Count mode returns one row with a CNT column; EXCEPT already removes
                            // duplicates, so an address bound to several lists counts once.
                            if (onlyCount == true)
                            {
                                    // The EXCEPT set has four parts: subscriber e-mails ending in
                                    // "@" plus a domain block address where Block_Domain is 1,
                                    // plain block addresses where Block_Domain is null or 0, sent
                                    // rows without an error message, and unsubscribes that have no
                                    // list or belong to one of the chosen lists. The sent-message
                                    // part carries its own trailing UNION, so dropping it still
                                    // leaves the unsubscribe SELECT correctly joined.
                                    resultSql = "SELECT COUNT(*) CNT FROM " +
                                    "\t\t( " + 
                                    "\t\t\tSELECT Lower(Subs_Email) Subs_Email " + 
                                    "\t\t\tFROM Table_SubscriberBind SB, Table_Subscriber S " +
                                    "\t\t\tWHERE " + SQLWhere + " SB.SubsB_Subscriber_GUID = S.Subs_GUID AND SubsB_SubscriberList_GUID IN (" + subsListsGuids + ") " +
                                    "\t\t\tGROUP BY s.Subs_Email " +
                                    "\t\t\tEXCEPT " + 
                                    "\t\t\t( " + 
                                           "\t\t\t\tSELECT Lower(Subs_Email) Subs_Email " +
                                           "\t\t\t\tFROM Table_Subscriber TS, Table_BlockList BL " + 
                                           "\t\t\t\tWHERE (Block_Domain = 1 AND TS.Subs_email LIKE '%@' + block_address) " + 
                                           "\t\t\t\tUNION " +
                                           "\t\t\t\tSELECT Lower(Block_Address) Subs_Email " +
                                           "\t\t\t\tFROM Table_BlockList BL " +
                                           "\t\t\t\tWHERE (Block_Domain is null Or Block_Domain = 0) " +
                                           "\t\t\t\tUNION " + 
                                    (checkIsSent ?
                                           "\t\t\t\tSELECT Lower(SentM_Email) Subs_Email " +
                                            "\t\t\t\tFROM Table_SentMessage " +
                                            "\t\t\t\tWHERE (SentM_CampaignGUID = '" + campaignGuid.ToString("N") + "') AND (SentM_SentType = '" + sentTypeChar + "') AND (SentM_ErrorMessage is null OR SentM_ErrorMessage = '') " +
                                            "\t\t\t\t\tUNION " +
                                            "" : "") +
                                           "\t\t\t\tSELECT Lower(TU.Unsub_Email) Subs_Email " +
                                            "\t\t\t\tFROM Table_Unsubscribe TU " +
                                            "\t\t\t\tWHERE (TU.Unsub_SubsLGuid IS NULL OR TU.Unsub_SubsLGuid = '' OR TU.Unsub_SubsLGuid IN (" + subsListsGuids + "))" + 
                                        "\t\t\t) " + 
                                    "\t\t) S1 ";

                            }
                            else
                            {

                                // Block mode takes up to blockSize eligible e-mails (S1), joins
                                // them back to subscriber and binding rows and keeps the MAX
                                // subscriber GUID and MAX list GUID per e-mail (S2/S3), so an
                                // address bound to two lists yields one row carrying the larger
                                // list GUID. The final join adds every subscriber and list column,
                                // ordered by e-mail.
                                resultSql = "SELECT TS2.*, SL.* " +
                                    "FROM ( " +

                                "\tSELECT  S2.Subs_Email, MAX(SB.SubsB_Subscriber_GUID) SubsB_Subscriber_GUID, MAX(SubsB_SubscriberList_GUID) SubsB_SubscriberList_GUID " +
                                    "FROM ( " +
                                "\t    SELECT TOP " + blockSize.ToString() + " S1.Subs_Email " +
                                    "FROM " +
                                    "\t\t( " + 
                                    "\t\t\tSELECT Lower(Subs_Email) Subs_Email " + 
                                    "\t\t\tFROM Table_SubscriberBind SB, Table_Subscriber S " +
                                    "\t\t\tWHERE " + SQLWhere + " SB.SubsB_Subscriber_GUID = S.Subs_GUID AND SubsB_SubscriberList_GUID IN (" + subsListsGuids + ") " + 
                                    "\t\t\tGROUP BY s.Subs_Email " +
                                    "\t\t\tEXCEPT " + 
                                    "\t\t\t( " + 
                                           "\t\t\t\tSELECT Lower(Subs_Email) Subs_Email " +
                                           "\t\t\t\tFROM Table_Subscriber TS, Table_BlockList BL " + 
                                           "\t\t\t\tWHERE (Block_Domain = 1 AND TS.Subs_email LIKE '%@' + block_address) " + 
                                           "\t\t\t\tUNION " +
                                           "\t\t\t\tSELECT Lower(Block_Address) Subs_Email " +
                                           "\t\t\t\tFROM Table_BlockList BL " +
                                           "\t\t\t\tWHERE (Block_Domain is null Or Block_Domain = 0) " +
                                           "\t\t\t\tUNION " + 
                                    (checkIsSent ?
                                           "\t\t\t\tSELECT Lower(SentM_Email) Subs_Email " +
                                            "\t\t\t\tFROM Table_SentMessage " +
                                            "\t\t\t\tWHERE (SentM_CampaignGUID = '" + campaignGuid.ToString("N") + "') AND (SentM_SentType = '" + sentTypeChar + "')  AND (SentM_ErrorMessage is null OR SentM_ErrorMessage = '') " +
                                            "\t\t\t\t\tUNION " +
                                            "" : "") +
                                           "\t\t\t\tSELECT Lower(TU.Unsub_Email) Subs_Email " +
                                            "\t\t\t\tFROM Table_Unsubscribe TU " +
                                            "\t\t\t\tWHERE (TU.Unsub_SubsLGuid IS NULL OR TU.Unsub_SubsLGuid = '' OR TU.Unsub_SubsLGuid IN (" + subsListsGuids + "))" + 
                                        "\t\t\t) " + 
                                    " " + 
                                    "\t\t) S1 " +   
                                    "\t) S2 , Table_Subscriber TS, Table_SubscriberBind SB " +
                                    "\tWHERE (S2.Subs_Email = Lower(TS.Subs_Email)) AND SB.SubsB_Subscriber_GUID = TS.Subs_GUID " +
                                    "\tGROUP BY S2.Subs_Email " +
                                    ") S3, Table_Subscriber TS2, Table_SubscriberList SL WHERE S3.SubsB_Subscriber_GUID = TS2.Subs_GUID AND S3.SubsB_SubscriberList_GUID = SL.SubsL_GUID ORDER BY S3.Subs_Email ";
                            
                            }

                            #endregion
                       
                            // Leaves the switch so the default branch's text is returned;
                            // resultSql stays "" only if no branch assigns it.
                            break;
                        }
                }

                return resultSql;
            }

            /// <summary>
            /// vraci SQL text dle typu databaze pro atak kampane
            /// </summary>
            /// <param name="campaignGuid"></param>
            /// <param name="fields">sql text za extraktem SELECT</param>
            /// <param name="sqlwhere">sql text za extraktem WHERE - sada filtru uzivatele</param>
            /// <param name="sqlOrderBy">sql text za extraktem Order BY - filtr uzivatele</param>
            /// <param name="startRecord"></param>
            /// <param name="maxRecords"></param>
            /// <param name="forSending">true pokud se jedna o priprave k odesilani - odmita se adresy mimo noveho filtru </param>
            /// <param name="subcribeListsGuids">retezec "" nebo xml clisty SQL s identifikaci zadaych odberovych listu</param>
            /// <returns></returns>
            public string CampaignAddressPreviewSQL(Guid campaignGuid, string fields, string sqlwhere, string sqlOrderBy, int startRecord = 0, int maxRecords = int.MaxValue, bool forSending = true, string subcribeListsGuids = "")
            {
                // Builds a paged preview of campaign addresses. With forSending it lists eligible
                // recipients from the campaign's lists; otherwise it lists subscribers already
                // sent with type 'F'. Paging uses RowNum BETWEEN startRecord AND maxRecords, so
                // maxRecords is the last row number, not a count: 1 and 50 give rows 1 to 50.
                // ROW_NUMBER starts at 1, so startRecord 0 behaves like 1.
                string resultSql = "";

                // Sorting is always by Subs_Email; only the direction is taken from the caller's
                // text. Any "DESC" anywhere in it, for example "Subs_Name desc", gives "Subs_Email
                // DESC ", and every other value gives ascending order.
                if (String.IsNullOrEmpty(sqlOrderBy))
                {
                    sqlOrderBy = "Subs_Email";
                }
                else
                {
                    if (sqlOrderBy.ToUpper().Contains("DESC"))
                    {
                        sqlOrderBy = "Subs_Email DESC ";
                    }
                    else
                    {
                        sqlOrderBy = "Subs_Email";
                    }
                }

                // The filter follows fixed WHERE conditions, so it is prefixed with AND and
                // parenthesized to keep OR inside it from escaping.
                if (String.IsNullOrEmpty(sqlwhere))
                {
                    sqlwhere = "";
                }
                else
                {
                    sqlwhere = " AND (" + sqlwhere + ") ";
                }

                if (forSending)
                {
                    string previewListsSql;
                    // Without explicit lists, the lists bound to the campaign are read through a
                    // CTE. A WITH clause must open the statement, so it is put into resultSql
                    // first and the SELECT is appended after it; previewListsSql then just names
                    // the CTE, which is used twice in the query.
                    if (String.IsNullOrEmpty(subcribeListsGuids))
                    {
                        resultSql = "WITH Subs_CTE (SubsLB_SubscriberList_GUID) AS (  " + 
                                            "\tSELECT SubsLB_SubscriberList_GUID FROM Table_SubscriberListBind " +
                                            "\tWHERE SubsLB_Campaign_GUID = '" + campaignGuid.ToString("N") + "' " + 
                                            ") ";
                        previewListsSql = "SELECT SubsLB_SubscriberList_GUID FROM Subs_CTE";
                    }
                    else
                    {
                        // Caller-supplied SQL is used as is inside both IN clauses, so it must be
                        // a quoted list or a subquery.
                        previewListsSql = subcribeListsGuids;
                    }



                    #region doc
                    // S1 is the eligible-address set, built as in RunCampaignSql but with the sent
                    // exclusion fixed to type 'F' and no error-message test; S2 numbers it by
                    // e-mail; S3 keeps the requested RowNum range. The outer join matches
                    // Table_Subscriber on lower-cased e-mail, so each subscriber row with that
                    // address becomes an output row, ordered by RowNum.
                    resultSql = resultSql +

                        "SELECT * FROM ( " +

                            "SELECT * FROM ( " +
                                "\t    SELECT ROW_NUMBER() OVER (ORDER BY  S1." + sqlOrderBy + ") RowNum,  S1.Subs_Email FROM " +
                                    "\t\t( " +
                                    "\t\t\tSELECT Lower(Subs_Email) Subs_Email " +
                                    "\t\t\tFROM Table_SubscriberBind SB, Table_Subscriber S " +
                                    "\t \t\t\tWHERE  SB.SubsB_Subscriber_GUID = S.Subs_GUID AND SubsB_SubscriberList_GUID IN (" + previewListsSql + ")  " + sqlwhere + " " + 
                                    "\t\t\tGROUP BY s.Subs_Email " +
                                    "\t\t\tEXCEPT " +
                                    "\t\t\t( " +
                                           "\t\t\t\tSELECT Lower(Subs_Email) Subs_Email " +
                                           "\t\t\t\tFROM Table_Subscriber TS, Table_BlockList BL " +
                                           "\t\t \t\t\tWHERE (Block_Domain = 1 AND TS.Subs_email LIKE '%@' + block_address) " +
                                           "\t\t\t\tUNION " +
                                           "\t\t \t\t\tSELECT Lower(Block_Address) Subs_Email " +
                                           "\t\t\t\tFROM Table_BlockList BL " +
                                           "\t\t \t\t\tWHERE (Block_Domain is null Or Block_Domain = 0) " +
                                           "\t\t\t\tUNION " +
                                           "\t\t\t\tSELECT Lower(SentM_Email) Subs_Email " +
                                            "\t\t\t\tFROM Table_SentMessage " +
                                            "\t\t \t\t\tWHERE (SentM_CampaignGUID = '" + campaignGuid.ToString("N") + "') AND (SentM_SentType = 'F') " +
                                            "\t\t \t\t\tUNION " +
                                           "\t\t \t\t\tSELECT Lower(TU.Unsub_Email) Subs_Email " +
                                            "\t\t\t\tFROM Table_Unsubscribe TU " +
                                            "\t\t \t\t\tWHERE (TU.Unsub_SubsLGuid IS NULL OR TU.Unsub_SubsLGuid = '' OR TU.Unsub_SubsLGuid IN (" + previewListsSql + ")) " +
                                        "\t\t \t\t\t) " +
                                "\t\t \t\t) S1    " +
                                    "\t) S2 " +
                                    "\tWHERE (RowNum BETWEEN " + startRecord.ToString() + " AND " + maxRecords.ToString() + ") ) " + 
                                        "S3, Table_Subscriber TS WHERE Lower(S3.Subs_Email) = Lower(TS.Subs_Email) ORDER BY RowNum " ;
                    #endregion
                }
                else
                {
                    
                    // Lists rows already sent for the campaign with type 'F', projecting the
                    // caller's fields with DISTINCT. The ROW_NUMBER clause orders by
                    // S1.Subs_Email, so fields must include a Subs_Email column or the statement
                    // fails on the server.
                    resultSql = "SELECT * FROM (" + 
                    "    SELECT ROW_NUMBER() OVER (ORDER BY S1." + sqlOrderBy + ") AS RowNum, S1.* FROM ( " +
                    "\t    SELECT  DISTINCT " + fields +
                    "\t    FROM (Table_Subscriber S JOIN Table_SentMessage SM ON S.Subs_GUID = SM.SentM_SubscriberGUID)  " +
                    "\t    WHERE (SM.SentM_CampaignGUID = '" + campaignGuid.ToString("N") + "') AND (SentM_SentType = 'F') " + 
                    "\t    )S1      " +
                    "\t)S2 WHERE (S2.RowNum BETWEEN " + startRecord.ToString() + " AND " + maxRecords.ToString() + ") " +
                    " ORDER BY S2.RowNum " ;
                }


                return resultSql;
            }

            /// <summary>
            /// funkce podle zadannych parametru zjisti,
            /// </summary>
            /// <param name="startRecord"></param>
            /// <param name="maxRecords"></param>
            /// <returns></returns>
            public string SqlFromTo(string originalSql, int startRecord, int maxRecords)
            {
                // Wraps a query in ROW_NUMBER paging. Firebird gets the text back unchanged; in
                // the default branch the text is also unchanged when startRecord is 0 and
                // maxRecords is int.MaxValue, the values FillFromTo passes by default.
                string withMasterSql = originalSql;
                switch (_serverType)
                {
                    //vrati puvodni SQL text, firebird nepodporuje stankovani volane timto zpusobem
                    case DatabaseTypeEnum.Firebird:
                        {
                            return withMasterSql;
                        }

                    //SQL 2005 podporuje strankovani pres funkci Row_Number()
                    //nepouzitelne v subselectu - pouzite jen na konci vyberu
                    default:
                        {
                            // Bounds are 1-based and inclusive row numbers: startRecord 11 with
                            // maxRecords 20 returns rows 11 to 20, ten rows. The non-short-circuit
                            // | gives the same result as || here since both sides are plain
                            // comparisons.
                            if ((startRecord > 0) | (maxRecords != int.MaxValue))
                            {
                                //vytvorime sablonu k vraceni ji jako vysledek funkce
                                string sqlRowNumber =
                                    @"SELECT * FROM (
	                           SELECT ROW_NUMBER() OVER (ORDER BY {1}) AS RowNum,*  
	                           FROM ({0}) AS S1) AS S2 
                               WHERE RowNum BETWEEN {2} AND {3} ORDER BY RowNum ";

                                //dotaz do retezce puvodni dotaz rozdelime  iaktualni parametry extrahujeme a prazdna mista v sql zformtujeme
                                string selectOrProjecionPart = withMasterSql;
                                string paramPart = "";

                                int lastOrderIndex = 0;
                                string orderByToken = "ORDER BY";
                                // The last ORDER BY, matched case-insensitively, is moved into
                                // OVER (ORDER BY ...) because T-SQL rejects ORDER BY inside a
                                // derived table without TOP. For "SELECT * FROM T ORDER BY Name"
                                // the query inside S1 becomes "SELECT * FROM T " and the row
                                // numbers follow Name.
                                lastOrderIndex = selectOrProjecionPart.LastIndexOf(orderByToken, StringComparison.CurrentCultureIgnoreCase);
                                //pokud neexistuje order by pak pouzijeme pouze SELECT cast a order by nastavime na konstatni nulu 
                                //row_Number je v SELECTU
                                if (lastOrderIndex < 0)
                                {
                                    // Without an ORDER BY, a constant (SELECT 0) satisfies the
                                    // OVER clause's required ordering, so row numbers follow
                                    // whatever order the server returns.
                                    paramPart = " (SELECT 0) ";
                                    lastOrderIndex = selectOrProjecionPart.LastIndexOf(orderByToken, StringComparison.CurrentCultureIgnoreCase);
                                }
                                else
                                {
                                    // Everything after the last "ORDER BY" becomes the ordering
                                    // list, including several columns and directions such as "Name
                                    // DESC, Id".
                                    paramPart = " " + originalSql.Substring(lastOrderIndex + orderByToken.Length) + " ";
                                    selectOrProjecionPart = originalSql.Substring(0, lastOrderIndex);
                                }

                                // Only the template is tidied, before formatting, so the caller's
                                // SQL keeps its own spacing; each run of double spaces is halved
                                // once, not collapsed fully.
                                sqlRowNumber = sqlRowNumber.Replace("\t", " ").Replace("  ", " ");

                                // {0} is the query without its ORDER BY, {1} the ordering list,
                                // {2} and {3} the bounds. Format reads placeholders only in the
                                // template, so braces inside the caller's SQL pass through
                                // untouched.
                                sqlRowNumber = String.Format(sqlRowNumber, selectOrProjecionPart, paramPart, startRecord, maxRecords);

                                withMasterSql = sqlRowNumber;
                            }

                            break;
                        }
                }

                return withMasterSql;
            }
        }



        /// <summary>
        /// One instance per C_DataModul; its own DbConnection is set only through the outer
        /// DbConnection setter.
        /// </summary>
        private C_ServerDifference _serverDifference = new C_ServerDifference();

        private string _connectionString;

        /// <summary>
        /// Filled from the DataSource key by the ConnectionString setter: a server name or a
        /// database file path.
        /// </summary>
        private string _databasePath;
        /// <summary>
        /// Last path segment of the data source; for ".\SQLEXPRESS" it is "SQLEXPRESS", for a file
        /// path it is the file name with its extension.
        /// </summary>
        private string _databaseName;

        /// <summary>
        /// The connection every instance method uses; may be replaced by the ConnectionString
        /// setter (only when null), Open, Close or the DbConnection setter.
        /// </summary>
        private System.Data.Common.DbConnection _dbConnection;

        public string ConnectionString
        {
            get { return _connectionString; }
            set
            {
                // SqlConnectionStringBuilder parses the value, so a malformed string throws here
                // after _connectionString has already been stored.
                _connectionString = value;
                SqlConnectionStringBuilder connectionBuilder = new SqlConnectionStringBuilder(value);
                _databasePath = connectionBuilder.DataSource;
                _databaseName = Path.GetFileName(_databasePath);

                _databaseType = C_DataModul.DatabaseTypeEnum.MsSqlServer;

                // A ".sdf" data source selects MsSqlCompact; anything else, including a plain
                // server name with no extension, stays MsSqlServer.
                if (_databaseName != null)
                {
                    string extension = Path.GetExtension(_databaseName).ToLower();
                    if (extension == ".sdf")
                    {
                        _databaseType = C_DataModul.DatabaseTypeEnum.MsSqlCompact;
                    }
                    else
                    {
                        _databaseType = C_DataModul.DatabaseTypeEnum.MsSqlServer;
                    }
                }
                // A connection object is created only if none exists; assigning a new string later
                // leaves an existing connection with its old string until Close nulls it and Open
                // builds a new one.
                if ((_dbConnection == null) && (_databaseType == DatabaseTypeEnum.MsSqlServer))
                {
                    _dbConnection = new SqlConnection(ConnectionString);

                }
            }
        }

        public DatabaseTypeEnum DatabaseType
        {
            get
            {
                return _databaseType;
            }
        }

        public string DatabaseName
        {
            get { return _databaseName; }
        }

        public string DatabasePath
        {
            get { return _databasePath; }
        }

        /// <summary>
        /// Assigning here also hands the connection to ServerDifference; it is the only member that
        /// keeps the two in step.
        /// </summary>
        public DbConnection DbConnection
        {
            get { return _dbConnection; }

            set
            {
                _dbConnection = value;
                _serverDifference.DbConnection = _dbConnection;
            }
        }

        public C_ServerDifference ServerDifference
        {
            get { return _serverDifference; }
        }

        /// <summary>
        /// Creates a SqlConnection when the field is null, testing C_Data.DatabaseType rather than
        /// this instance's _databaseType, then opens only a Closed connection, so calling Open on
        /// an already open connection does nothing.
        /// </summary>
        public void Open()
        {
            if ((_dbConnection == null) && (C_Data.DatabaseType == DatabaseTypeEnum.MsSqlServer))
            {
                _dbConnection = new SqlConnection(ConnectionString);
            }

            if (_dbConnection.State == ConnectionState.Closed)
            {
                _dbConnection.Open();
            }
        }

        /// <summary>
        /// Nulls the field after closing, so the next Open builds a fresh SqlConnection from
        /// ConnectionString; callers still holding the old object keep a closed connection.
        /// </summary>
        public void Close()
        {
            if (_dbConnection!=null)
            {
                if (_dbConnection.State == ConnectionState.Open)
                {
                    _dbConnection.Close();
                }
                _dbConnection = null;
            }
        }

        /// <summary>
        /// Returns a new, unopened SqlConnection with the same connection string, or null for any
        /// other provider; the caller owns and must dispose it.
        /// </summary>
        public static DbConnection CloneDbConnection(DbConnection dbConnection)
        {
            DbConnection result = null;
            SqlConnection sqlConnection = dbConnection as SqlConnection;
            if (sqlConnection != null)
            {
                result = new SqlConnection(dbConnection.ConnectionString);
            }
            return result;
        }

        /// <summary>
        /// Because Close nulls the field, ReOpen always ends with a new connection object rather
        /// than reopening the old one.
        /// </summary>
        public void ReOpen()
        {
            Close();
            Open();
        }

        /// <summary>
        /// The connection must already be open for the provider to start a transaction; null is
        /// returned only when there is no connection object at all.
        /// </summary>
        public DbTransaction BeginTransaction()
        {
            if (_dbConnection != null)
            {
                return _dbConnection.BeginTransaction();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Fills a DataSet, possibly from a batch such as "select * from TableA; select * from
        /// TableB", whose result sets arrive as Table, Table1 and so on; tableMapping renames them,
        /// for example "Table=A;Table1=B". A null dsResult gets a new DataSet, which is returned.
        /// </summary>
        public DataSet Fill(DataSet dsResult, string sql, string tableMapping, DbTransaction dbTransaction = null)
        {
            if (dsResult == null)
            {
                dsResult = new DataSet();
            }
            DbDataAdapter dbDataAdapter = null;
            try
            {
                //  select * from TableA; select * from TableB
                dbDataAdapter = PrepareFill(sql, tableMapping, dbTransaction);
                dbDataAdapter.Fill(dsResult);
            }
            catch
            {
                // The finally block's inner try/catch swallows a failing Dispose, including a null
                // adapter when PrepareFill itself threw, so the original exception is the one that
                // reaches the caller.
                throw;
            }
            finally
            {
                try
                {
                    dbDataAdapter.Dispose();
                    dbDataAdapter = null;
                }
                catch { };
            }
            return dsResult;
        }

        /// <summary>
        /// Clears rows, keeping any existing columns, then fills. Paging here is client-side and
        /// maxRecords is a count: startRecord 20 with maxRecords 10 skips the first 20 rows read
        /// and keeps the next 10. Default arguments use the plain Fill overload.
        /// </summary>
        public DataTable Fill(DataTable tabResult, string sql, DbTransaction dbTransaction = null, int startRecord = 0, int maxRecords = int.MaxValue)
        {
            if (tabResult == null)
            {
                tabResult = new DataTable();
            }
            else
            {
                tabResult.Clear();
            }
            DbDataAdapter dbDataAdapter = PrepareFill(sql, null, dbTransaction);
            try
            {
                //pro nektere databaze neni korektni strankovani nema vliv skoro nikdy 
                //vetsinou se deleje co by melo VSE se nacitastrankuje az uplne na konci,
                //takto strankujeme jen kdyz se chceme fakt strankovat
                if ((startRecord > 0) | (maxRecords != int.MaxValue))
                {
                    dbDataAdapter.Fill(startRecord, maxRecords, tabResult);
                }
                else
                {
                    dbDataAdapter.Fill(tabResult);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                try
                {
                    dbDataAdapter.Dispose();
                    dbDataAdapter = null;
                }
                catch { };
            }
            return tabResult;
        }


        /// <summary>
        /// funkce naplni pozadovanu tabulku a db modifikuje dotaz tak aby vracel pouze cast vyberu
        ///Funkce umoznuje stankovani vysledneho vyberu, kde se startovaci pozice a pocet zaznamu se zadavaji
        ///jako parametry. Pokud jsou tyto hodnoty zadany ve funkci Fill pak je tahle funkce volana s prednastavenymi
        ///hodnotami, kterych je vylucene neco nema.
        /// </summary>
        /// <param name="tabResult"></param>
        /// <param name="sql"></param>
        /// <param name="dbTransaction"></param>
        /// <param name="startRecord"></param>
        /// <param name="maxRecords"></param>
        /// <returns></returns>
        public DataTable FillFromTo(DataTable tabResult, string sql, DbTransaction dbTransaction = null, int startRecord = 0, int maxRecords = int.MaxValue)
        {
            // Fills with server-side paging: SqlFromTo rewrites the SQL so only the wanted rows
            // are sent. Unlike Fill, maxRecords is the last 1-based row number, so startRecord 11
            // with maxRecords 20 gives ten rows, and the table gains an extra RowNum column.
            if (tabResult == null)
            {
                tabResult = new DataTable();
            }
            else
            {
                tabResult.Clear();
            }

            sql = _serverDifference.SqlFromTo(sql, startRecord, maxRecords);

            DbDataAdapter dbDataAdapter = PrepareFill(sql, null, dbTransaction);
            try
            {
                dbDataAdapter.Fill(tabResult);
            }

            finally
            {
                try
                {
                    dbDataAdapter.Dispose();
                    dbDataAdapter = null;
                }
                catch { };
            }

            return tabResult;
        }

        /// <summary>
        /// Builds an adapter on the shared connection and applies optional table mappings.
        /// "Table=Campaign, Table1=Subscriber" splits on ',' or ';' into two "source=target" pairs,
        /// trimmed; entries without exactly two parts around '=', such as "Table" alone, are
        /// skipped.
        /// </summary>
        private DbDataAdapter PrepareFill(string sql, string tableMapping, DbTransaction dbTransaction)
        {
            DbDataAdapter dbDataAdapter = CreateDataAdapter(sql, _dbConnection);
            // table mappings as "source=target" pairs separated by ',' or ';'
            if (tableMapping != null)
            {
                string[] spl = tableMapping.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
                string[] spl2;
                foreach (string item in spl)
                {
                    spl2 = item.Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                    if (spl2.Length == 2)
                    {
                        dbDataAdapter.TableMappings.Add(spl2[0].Trim(), spl2[1].Trim());
                    }
                }
            }
            // Assigned after adapter creation so the select and the generated insert, update and
            // delete commands all enlist; SqlClient refuses to run a command on a connection with
            // a pending local transaction unless the command carries that transaction.
            SetTransactionToDataAdapter(dbDataAdapter, dbTransaction);
            return dbDataAdapter;
        }

        public int Update(DataTable tabUpdate)
        {
            return Update(tabUpdate, (DbTransaction)null);
        }

        /// <summary>
        /// The DataTable's TableName decides which database table is updated, so a table filled
        /// under the default name "Table" must be renamed or passed with an explicit name.
        /// </summary>
        public int Update(DataTable tabUpdate, DbTransaction dbTransaction)
        {
            string tableName = "Table";
            if (tabUpdate != null)
            {
                tableName = tabUpdate.TableName;
            }
            return Update(tabUpdate, tableName, dbTransaction);
        }

        /// <summary>
        /// "Select * from" the target table lets the command builder derive INSERT, UPDATE and
        /// DELETE from the table's schema; the table needs a primary key for update and delete
        /// commands. Parameters are named after columns, and the return value is the number of rows
        /// the adapter affected.
        /// </summary>
        public int Update(DataTable tabUpdate, string tableName, DbTransaction dbTransaction)
        {
            int result = 0;
            string sql = "Select * from " + tableName;
            // The transaction is passed at creation as well, so the schema query the command
            // builder runs to generate commands also runs inside it.
            DbDataAdapter dbDataAdapter = CreateDataAdapter(sql, _dbConnection, true, dbTransaction);
            try
            {
                SetTransactionToDataAdapter(dbDataAdapter, dbTransaction);
                result = dbDataAdapter.Update(tabUpdate);
            }
            finally
            {
                try
                {
                    dbDataAdapter.Dispose();
                    dbDataAdapter = null;
                }
                catch { };
            }
            return result;
        }

        public int Update(DataSet dsUpdate)
        {
            return Update(dsUpdate, (DbTransaction)null);
        }

        /// <summary>
        /// Opens the connection if closed and, when no usable transaction is given (null, or one
        /// whose Connection is already null after commit or rollback), starts and owns one. Tables
        /// are saved in collection order, so parent tables must come before children with foreign
        /// keys; the affected-row counts are summed.
        /// </summary>
        public int Update(DataSet dsUpdate, DbTransaction dbTransaction)
        {
            int result = 0;
            bool ownTransaction = false;
            try
            {
                if (_dbConnection.State == ConnectionState.Closed)
                {
                    _dbConnection.Open();
                }
                if (dbTransaction == null || dbTransaction.Connection == null)
                {
                    dbTransaction = _dbConnection.BeginTransaction();
                    ownTransaction = true;
                }
                foreach (DataTable table in dsUpdate.Tables)
                {
                    result += Update(table, dbTransaction);
                }
                if (ownTransaction)
                {
                    dbTransaction.Commit();
                }
            }
            catch 
            {
                // Only a transaction started here is rolled back, and only while it is still live;
                // a caller's transaction is left for the caller to end, and the exception is
                // rethrown either way.
                if (ownTransaction && dbTransaction.Connection != null)
                {
                    dbTransaction.Rollback();
                }
                throw;
            }
            return result;
        }

        /// <summary>
        /// Opens the passed connection if it is closed, then delegates to the overload below, which
        /// runs the script on a connection of its own.
        /// </summary>
        public static int ExecuteNonQueryMsSqlScript(DbConnection dbConnection, string sqlScript)
        {
            int result = 0;
            if (dbConnection.State == ConnectionState.Closed)
            {
                dbConnection.Open();
            }
            result = ExecuteNonQueryMsSqlScript(dbConnection, sqlScript, null);
            return result;
        }

        public static int ExecuteNonQueryMsSqlScript(DbConnection dbConnection, string sqlScript, DbTransaction dbTransaction)
        {
            int result = 0;
            // Create and prepare an SqlCommand, and then execute it.

            DbConnectionStringBuilder dbStringBuilder = new DbConnectionStringBuilder();
            // The copy of the connection string has the file name swapped, and setting a builder
            // key to null removes it, so attachdbfilename and database are dropped and the new
            // connection targets the server's default database.
            dbStringBuilder.ConnectionString = dbConnection.ConnectionString.Replace("DbEma.MDF", "DbEmaNew.MDF");
            dbStringBuilder["attachdbfilename"] = null;
            dbStringBuilder["database"] = null;
            DbConnection dbConNew = new SqlConnection(dbStringBuilder.ConnectionString);
            if (dbConNew.State == ConnectionState.Closed)
            {
                dbConNew.Open();
            }

            // Splits the script into batches on CR LF followed by upper-case GO, since GO is a
            // client-side separator the server does not accept. Each batch runs with a 640-second
            // timeout, and the returned count is from the last batch only.
            string[] sqlBatches = sqlScript.Split(new string[] { "\r\nGO" }, StringSplitOptions.RemoveEmptyEntries);
            DbCommand sqlCommand = CreateDbCommand("", dbConNew);
            sqlCommand.CommandTimeout = 640;
            foreach (string sqlBatch in sqlBatches)
            {
                sqlCommand.CommandText = sqlBatch;
                result = sqlCommand.ExecuteNonQuery();
            }

            dbConNew.Close();

            return result;
        }

        /// <summary>
        /// Does not open the connection; it must already be open, unlike the static ExecuteScalar
        /// which opens a closed one.
        /// </summary>
        public static int ExecuteNonQuery(DbConnection dbConnection, string sql, DbTransaction dbTransaction = null)
        {
            int result = 0;
            // Create and prepare an SqlCommand, and then execute it.
            DbCommand sqlCommand = CreateDbCommand(sql, dbConnection, dbTransaction);
            result = sqlCommand.ExecuteNonQuery();
            return result;
        }

        /// <summary>
        /// Runs on the shared connection through the DbConnection property, without a transaction.
        /// </summary>
        public int ExecuteNonQuery(string sql)
        {
            return ExecuteNonQuery(DbConnection, sql);
        }

        /// <summary>
        /// The static overload opens the shared connection if needed and leaves it open afterwards.
        /// </summary>
        public object ExecuteScalar(string sql)
        {
            return ExecuteScalar(DbConnection, sql);
        }

        /// <summary>
        /// Prepares the Transaction property of the SqlCommand references by the SelectCommand, DeleteCommand, 
        /// UpdateCommand and InsertCommand properties of the SqlDataAdapter for execution as a pending transaction.
        /// </summary>
        /// <param name="sqlDataAdapter"></param>
        /// <param name="sqlTransaction">The SqlTransaction object that represents the transaction to which the command is to be assigned.</param>
        public static void SetTransactionToDataAdapter(DbDataAdapter dbDataAdapter, DbTransaction dbTransaction)
        {
            // A null transaction leaves every command as it is, so earlier assignments are kept;
            // each command is checked separately because an adapter may lack some of them.
            if (dbTransaction != null)
            {
                if (dbDataAdapter.SelectCommand != null)
                {
                    dbDataAdapter.SelectCommand.Transaction = dbTransaction;
                }
                if (dbDataAdapter.InsertCommand != null)
                {
                    dbDataAdapter.InsertCommand.Transaction = dbTransaction;
                }
                if (dbDataAdapter.UpdateCommand != null)
                {
                    dbDataAdapter.UpdateCommand.Transaction = dbTransaction;
                }
                if (dbDataAdapter.DeleteCommand != null)
                {
                    dbDataAdapter.DeleteCommand.Transaction = dbTransaction;
                }
            }
        }

        /// <summary>
        /// Only SqlConnection gets an adapter; other providers return null. OverwriteChanges makes
        /// generated UPDATE and DELETE match on primary key columns only, so rows changed by others
        /// since reading are overwritten rather than rejected.
        /// </summary>
        public static DbDataAdapter CreateDataAdapter(string sql, DbConnection dbConnection, bool useColumnsForParameterNames = false, DbTransaction dbTransaction = null)
        {
            DbDataAdapter dbDataAdapter = null;
            DbCommandBuilder dbCommandBuilder = null;

            SqlConnection sqlConnection = dbConnection as SqlConnection;
            if (sqlConnection != null)
            {
                dbDataAdapter = new SqlDataAdapter(sql, sqlConnection);
                dbCommandBuilder = new SqlCommandBuilder((SqlDataAdapter)dbDataAdapter);
            }

            if (dbDataAdapter != null)
            {
                // If the builder cannot generate commands, for example for a select without a key
                // or over several tables, the exception is swallowed and the adapter remains
                // usable for filling.
                try
                {
                    if (dbTransaction != null)
                    {
                        dbDataAdapter.SelectCommand.Transaction = dbTransaction;
                    }
                    dbCommandBuilder.ConflictOption = ConflictOption.OverwriteChanges;
                    dbDataAdapter.InsertCommand = dbCommandBuilder.GetInsertCommand(useColumnsForParameterNames);
                    dbDataAdapter.DeleteCommand = dbCommandBuilder.GetDeleteCommand(useColumnsForParameterNames);
                    dbDataAdapter.UpdateCommand = dbCommandBuilder.GetUpdateCommand(useColumnsForParameterNames);
                }
                catch
                { }
            }
            return dbDataAdapter;
        }

        public static DbCommand CreateDbCommand(string sql, DbConnection connection)
        {
            return CreateDbCommand(sql, connection, null);
        }

        /// <summary>
        /// A transaction that is not a SqlTransaction becomes null through the as cast, so the
        /// command runs outside it; non-SQL connections get null instead of a command.
        /// </summary>
        public static DbCommand CreateDbCommand(string sql, DbConnection connection, DbTransaction dbTransaction)
        {
            SqlConnection sqlConnection = connection as SqlConnection;
            if (sqlConnection != null)
            {
                if (dbTransaction != null)
                {
                    return new SqlCommand(sql, sqlConnection, dbTransaction as SqlTransaction);
                }
                else
                {
                    return new SqlCommand(sql, sqlConnection);
                }
            }
            return null;
        }

        /// <summary>
        /// Returns a SqlParameter whose type is inferred from the value, or null for any other
        /// provider.
        /// </summary>
        public static DbParameter CreateDbParameter(DbConnection connection, string name, object value)
        {
            SqlConnection sqlConnection = connection as SqlConnection;
            if (sqlConnection != null)
            {
                return new SqlParameter(name, value);
            }
            else return null;
        }

        /// <summary>
        /// Funkce naplni pozadovane podrizene dataset s master/detail vazbou
        /// </summary>
        /// <param name="sqlAdapter">Pouzivany data adapter</param>
        /// <param name="dataSet">Dataset, ktery se ma naplnit</param>
        /// <param name="masterTableName">Jiz naplnena master tabulka</param>
        /// <param name="masterFieldName">Pole, ktere je master klicem</param>
        /// <param name="childTableName">Tabulka, ktera bude naplnena</param>
        /// <param name="childFieldName">Pole v tabulce, ktery je detail klicem master tabulky</param>
        public static void FillDetailTable(DbDataAdapter dbDataAdapter, DataSet dataSet, string masterTableName, string masterFieldName, string childTableName, string childFieldName, int startRecord = 0, int maxRecords = int.MaxValue)
        {
            // Loads child rows for keys already present in the master table. Keys are quoted and
            // escaped into an IN list: keys a1 and b2 give "WHERE ChildId IN ( 'a1' ,  'b2' ) ". A
            // null key converts to an empty string. The adapter's SelectCommand text is
            // overwritten, and rows load into a table named childTableName.
            if (dataSet != null)
                if (dataSet.Tables.Contains(masterTableName))
                {
                    string inSection = string.Empty;
                    bool firstItem = true;
                    foreach (DataRow row in dataSet.Tables[masterTableName].Rows)
                    {
                        if (firstItem == false)
                            inSection += ", ";
                        inSection += " '" + EscapeSqlText(Convert.ToString(row[masterFieldName])) + "' ";
                        firstItem = false;
                    }
                    string originalSql;
                    if (string.IsNullOrEmpty(inSection) == false)
                    {
                        inSection = "(" + inSection + ")";

                        originalSql = "Select * From " + childTableName + " WHERE " + childFieldName + " IN " + inSection + " ";
                    }
                    else
                    {
                        // With no master rows, a freshly generated GUID matches no key, so the
                        // fill still runs and the child table can be created with its schema but
                        // receives no rows.
                        originalSql = "Select * From " + childTableName + " WHERE " + childFieldName + " IN ('" + Guid.NewGuid().ToString("N") + "')";
                    }
                    dbDataAdapter.SelectCommand.CommandText = originalSql;
                    dbDataAdapter.Fill(dataSet, startRecord, maxRecords, childTableName);
                }
        }

        /// <summary>
        /// Funkce se snazi najit v retezci parametr a jeho hodnotu a pokud pozadovany
        /// parametr existuje, tak funkce vraci index pocatku parametru v retezci a do
        /// vystupnich parametru jsou nastaveny pozice jednotlivych podstatnych casti
        /// parametru.
        /// Funkce je vhodna pro provadeni update casti retezce, kde se neprovadeji kompletni
        /// pozadavky ale jen casti, ktere funkce vraci
        /// </summary>
        /// <param name="sqlUpdate">Retezec, ve kterem se ma provadet vyhledani parametru</param>
        /// <param name="paramName">Nazev parametru, ktery se ma vyhledavat</param>
        /// <param name="paramEqual">Vraci pozici rovnase za parametrem</param>
        /// <param name="paramEnd">Vraci pozici konce hodnoty parametru v retezci</param>
        /// <returns>vraci pocatek pozici parametru nebo -1 pokud nebyl nalezen</returns>
        public static int FindUpdateParameter(string sqlUpdate, string paramName, out int paramEqual, out int paramEnd)
        {
            // Finds "[name]" case-insensitively, then the first '=' after it and the next ','
            // after that. For "[A] = 1, [B] = 2" and name A: begin 0, equal 4, end 7. For B: begin
            // 9, equal 13, and no comma follows, so end is the length, 16. Not found gives -1,
            // equal -1 and end at the length.
            int paramBegin = sqlUpdate.IndexOf("[" + paramName + "]", StringComparison.CurrentCultureIgnoreCase);
            paramEnd = sqlUpdate.Length;
            paramEqual = -1;
            if (paramBegin >= 0)
            {
                paramEqual = paramBegin + paramName.Length;
                paramEqual = sqlUpdate.IndexOf('=', paramEqual);
                paramEnd = sqlUpdate.IndexOf(',', paramEqual);
                if (paramEnd < 0)
                    paramEnd = sqlUpdate.Length;
            }
            return paramBegin;
        }

        /// <summary>
        /// Funkce se snazi najit v retezci parametr a pokud pozadovany
        /// parametr existuje, tak jej z retezce odstrani.
        /// Funkce je vhodna pro provadeni update casti retezce, kde se neprovadeji kompletni
        /// pozadavky ale jen casti, ktere funkce vraci
        /// </summary>
        /// <param name="sqlUpdate">Retezec, ve kterem se ma provadet vyhledani parametru</param>
        /// <param name="paramName">Nazev parametru, ktery se ma vyhledavat</param>
        /// <returns>vraci puvodni sql retezec i v pripade neuspeche hledani</returns>
        public static string RemoveUpdateParameter(string sqlUpdate, string paramName)
        {
            int paramEnd = -1;
            int hodnota = -1;
            // Cuts from the '[' through the comma that ends the value. For "[A] = 1, [B] = 2" and
            // name A this keeps Substring(8), giving " [B] = 2". An unknown name returns the text
            // unchanged.
            int begin = FindUpdateParameter(sqlUpdate, paramName, out hodnota, out paramEnd);
            if (begin >= 0 && paramEnd >= 0)
            {
                sqlUpdate = sqlUpdate.Substring(0, begin) + sqlUpdate.Substring(Math.Min(paramEnd + 1, sqlUpdate.Length));
            }
            return sqlUpdate;
        }

        /// <summary>
        /// Funkce se snazi najit v retezci parametr a pokud pozadovany
        /// parametr existuje v tomto dotazu, tak mu nastavi hodnotu dle pozadavku
        /// Funkce je vhodna pro provadeni update casti retezce, kde se neprovadeji kompletni
        /// pozadavky ale jen casti, ktere funkce vraci
        /// </summary>
        /// <param name="paramName">Retezec, ve kterem se ma provadet vyhledani parametru</param>
        /// <param name="paramValue">Nazev parametru, ktery se ma vyhledavat</param>
        /// <returns>vraci puvodni sql retezec i v pripade neuspeche hledani</returns>
        public static string SetUpdateParameterValue(string sqlUpdate, string paramName, string paramValue)
        {
            int paramEnd = -1;
            int valuePos = -1;
            // Replaces the text between '=' and the ending comma with paramValue verbatim, so the
            // caller supplies quoting, for example via SqlStringValue. For "[A] = 1, [B] = 2",
            // name A and value "5": Remove(5, 2) drops " 1", Insert puts "5" after '=', giving
            // "[A] =5, [B] = 2".
            FindUpdateParameter(sqlUpdate, paramName, out valuePos, out paramEnd);
            if (valuePos >= 0 && paramEnd >= 0)
            {
                sqlUpdate = sqlUpdate.Remove(valuePos + 1, paramEnd - valuePos - 1);
                sqlUpdate = sqlUpdate.Insert(valuePos + 1, paramValue);
            }
            return sqlUpdate;
        }



        /// <summary>
        /// Counts rows of the named table; tableName is pasted into the statement as is.
        /// </summary>
        public static long GetRecCount(string tableName, DbConnection dbConnetion)
        {

            string sqlScalar = "Select Count(1) From " + tableName;
            return GetRecCount(dbConnetion, sqlScalar);
        }

        /// <summary>
        /// SQL Server returns COUNT as int, and a boxed int cannot be unboxed directly as long, so
        /// the long cast throws and the int cast then succeeds. A null result or any other type
        /// gives 0.
        /// </summary>
        public static long GetRecCount(DbConnection dbConnetion, string sqlScalar)
        {
            long result = 0;
            object returned = ExecuteScalar(dbConnetion, sqlScalar);
            if (returned != null)
            {
                try
                {
                    result = (long)returned;
                }
                catch
                {
                    try
                    {
                        result = (int)returned;
                    }
                    catch
                    { }
                }
            }
            return result;
        }

        /// <summary>
        /// Opens a closed connection and leaves it open; the first column of the first row is
        /// returned, and provider errors propagate to the caller.
        /// </summary>
        public static object ExecuteScalar(DbConnection dbConnetion, string sqlScalar)
        {
            object result = null;
            try
            {
                if (dbConnetion.State == ConnectionState.Closed)
                {
                    dbConnetion.Open();
                }
                DbCommand dbCmdMax = CreateDbCommand(sqlScalar, dbConnetion);
                result = dbCmdMax.ExecuteScalar();
            }
            catch
            {
                throw;
            }
            return result;
        }



        /// <summary>
        /// funkce provede zalohu dat v souboru podle zadanych pravidel.
        /// zaloha probiha stylem:
        /// zaloha + fotmat je smazana
        /// znovu vytvorena
        /// pripadne z ostatnich
        /// pokud oneBackupFilePerDay podle zadaneho a stavacho dne
        /// pokud backupLimit je zadano pripadne se zde vypocitava limit zaloh ktere se meji uchovavat
        /// </summary>
        /// <param name="dbConnection"></param>
        /// <param name="pathDestination"></param>
        /// <param name="oneBackupFilePerDay"></param>
        /// <param name="backupLimit"></param>
        /// <returns></returns>
        public static int BackupDatabaseAuto(DbConnection dbConnection, string pathDestination, string fileNameFormat = "Database_{0}_Backup.BAK", bool oneBackupFilePerDay = true, int backupLimit = int.MaxValue)
        {
            // Writes a timestamped backup, then optionally prunes. fileNameFormat's {0} receives
            // the current time as eight date digits, an underscore and six time digits, so names
            // sort chronologically. The folder is created and pruned on the local file system
            // while the server writes the file, so both must see the same path.
            int result = 0;

            try
            {
                string actualDate = String.Format(fileNameFormat, DateTime.Now.ToString("yyyyMMdd_HHmmss"));

                #region vyvoreni adresare pokud neexistuje

                // A failure to create the folder is ignored here; the backup statement then
                // reports it if the folder is really missing.
                try
                {
                    if (!Directory.Exists(pathDestination))
                    {
                        Directory.CreateDirectory(pathDestination);
                    }
                }
                catch
                { }
                #endregion


                //Nejdrive provedeme zalohu databaze v pozadovanem formatu do cilove slozky.
                BackupDatabase(dbConnection, pathDestination + @"\" + actualDate);


                //Pokud je pozadovano pouze jeden soubor na den nastaveneho formatu tak existujici smazeme.
                if (oneBackupFilePerDay)
                {
                    //Ziskame mozny format souboru se zalohami pro tento den
                    string todayBackupFileNamesFormat = String.Format(fileNameFormat, DateTime.Now.ToString("yyyyMMdd_??????"));

                    //Vyhledame soubory se zalohami pro tento den
                    string[] foundFiles = Directory.GetFiles(pathDestination, todayBackupFileNamesFormat);

                    //Smazeme jen soubory, ktere nevytvoril tato cast programu
                    foreach (string fileName in foundFiles)
                    {
                        string filePath = Path.GetFileName(fileName);
                        if (filePath != actualDate)
                        {
                            try
                            {
                                File.Delete(fileName);
                            }
                            catch
                            { }
                        }
                    }
                }

                //Pokud je pozadovana automaticke mazani souboru se zalohami.
                if ((backupLimit < int.MaxValue))
                {
                    // '?' is not a format character, so this yields the file pattern with eight
                    // plus six wildcards, matching every backup made with this format regardless
                    // of date.
                    string allFilesNamesFormat = String.Format(fileNameFormat, DateTime.Now.ToString(@"????????_??????"));

                    //Pokusime se vsechny soubory se zalohami v teto cilove slozce 
                    string[] foundFiles = Directory.GetFiles(pathDestination, allFilesNamesFormat);

                    //Pokud bych nasel vice souboru nez je limit pokusim se je smazat od nejstarsich dat.
                    SortedList<string, string> foundedBackups = new SortedList<string, string>();
                    foreach (string fileName in foundFiles)
                    {
                        foundedBackups.Add(Path.GetFileName(fileName), fileName);
                    }

                    // The list is sorted by file name, which is chronological, so index 0 is the
                    // oldest; with backupLimit 3 and five files the two oldest are removed. A file
                    // that cannot be deleted still leaves the list, so the loop always ends.
                    while (foundedBackups.Count > backupLimit)
                    {
                        #region vymazani starych souboru

                        try
                        {
                            File.Delete(foundedBackups[foundedBackups.Keys[0]]);
                        }
                        catch
                        { }

                        #endregion

                        foundedBackups.RemoveAt(0);
                    }
                }
            }
            catch
            {

                throw;
            }
            return result;
        }


        /// <summary>
        /// Runs BACKUP DATABASE for the connection's current database to a path on the server. The
        /// connection is closed, every pool cleared and the connection reopened before the
        /// statement, and it is left open afterwards. A non-SqlConnection gives a null reference
        /// here.
        /// </summary>
        public static int BackupDatabase(DbConnection dbConnection, string pathDestination)
        {
            int result = 0;
            try
            {
                SqlConnection sqlConnection = dbConnection as SqlConnection;
                string sql = "BACKUP DATABASE [" + dbConnection.Database + "] TO DISK = '" + EscapeSqlText(pathDestination) + "'";
                sqlConnection.Close();//Neni jeste mozne provest zalohu s otevrene databaze. 

                DbCommand dbCommand = new SqlCommand(sql, sqlConnection);

                SqlConnection.ClearAllPools(); //Bez toho databaze nebezi na tomtez serveru - zamknuti databaze, multy access
                if (sqlConnection.State == ConnectionState.Closed)
                    sqlConnection.Open();

                result = dbCommand.ExecuteNonQuery();
            }
            catch
            {
                throw;
            }

            return result;
        }


        public static int RestoreDatabase(DbConnection dbConnection, string pathBackup, string pathDestination, string databaseNameToCreate = null)
        {
            int result = 0;
            // Default physical paths come from pathDestination: the data file itself and a log
            // named after it with "_Log.ldf" in the same folder. Both defaults are replaced later
            // if the server reports the current files.
            string fileName = Path.GetFileNameWithoutExtension(pathDestination);
            string path = Path.GetDirectoryName(pathDestination);
            string pathLog = path + @"\" + fileName + "_Log.ldf";
            string formatSql = null;
            try
            {
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(dbConnection.ConnectionString);
                string initialCatalog = builder.InitialCatalog;
                // Default logical name: the initial catalog without any extension, replaced below
                // by the name read from the backup when that query succeeds.
                string logicalName = Path.GetFileNameWithoutExtension(initialCatalog);
                #region Vytazeni systemoveho nazvu pro log soubor. (puvodne sdf) name logickeho
                DbCommand dbCommand = null;
                SqlCommand sqlCommand = null;
                SqlConnection sqlConnection = null;
                DbDataReader dbDataReader = null;
                try
                {
                    formatSql =
@" RESTORE FILELISTONLY 
FROM Disk='{0}'; ";
                    formatSql = String.Format(formatSql, EscapeSqlText(pathBackup));


                    sqlConnection = dbConnection as SqlConnection;
                    sqlConnection.Close(); //Neni jeste mozne provest zalohu s otevrene databaze. 
                    dbCommand = new SqlCommand(formatSql, sqlConnection);

                    SqlConnection.ClearAllPools(); //Bez toho databaze nebezi na tomtez serveru 
                    if (sqlConnection.State == ConnectionState.Closed)
                        sqlConnection.Open();

                    try
                    {
                        // RESTORE FILELISTONLY returns one row per file in the backup;
                        // ExecuteScalar takes the first column of the first row, the logical name
                        // of the first file. A failure keeps the default.
                        logicalName = dbCommand.ExecuteScalar() as string;
                    }
                    catch
                    { }
                    // Reads the physical file names of the currently connected database; the first
                    // row is taken as the data file and the second as the log, so the restore
                    // overwrites those same files. Any failure keeps the defaults derived from
                    // pathDestination.
                    formatSql = String.Format(@"Use [{0}]; SELECT Name, Filename FROM sysfiles", initialCatalog);

                    try
                    {
                        dbCommand.CommandText = formatSql;
                        dbDataReader = dbCommand.ExecuteReader();
                        dbDataReader.Read();
                        pathDestination = dbDataReader["Filename"].ToString();

                        dbDataReader.Read();
                        pathLog = dbDataReader["Filename"].ToString();
                    }
                    catch
                    { }
                    finally
                    {
                        dbDataReader.Close();
                    }



                    try
                    {
                        dbCommand.Connection.Close();
                        // Clearing the catalog and the attach file yields a server-level
                        // connection, needed because the database being restored cannot be in use
                        // by this session.
                        builder.InitialCatalog = "";
                        builder.AttachDBFilename = "";
                        sqlConnection = new SqlConnection(builder.ConnectionString);
                        sqlConnection.Open();

                    }
                    catch
                    { }
                }
                catch
                { }

                #endregion
                // Lets the UI process pending messages before the long-running restore statement
                // blocks the thread.
                Application.DoEvents();
                try
                {
                    if (pathDestination != null)
                    {
                        #region Restore datbase statement

                        // Forces single-user mode, rolling back other sessions so the restore can
                        // take exclusive access, restores with REPLACE, moves the data file to {0}
                        // and the log to {3}, then returns to multi-user. The log's logical name
                        // is assumed to be the data file's logical name plus "_Log".
                        formatSql = @"use master;
ALTER DATABASE [{4}] SET SINGLE_USER WITH ROLLBACK IMMEDIATE;";
                        formatSql = formatSql + @" RESTORE DATABASE [{4}] FROM Disk='{1}' ";
                        formatSql = formatSql + @" WITH REPLACE, ";
                        formatSql = formatSql + @" MOVE '{2}' TO '{0}', ";
                        formatSql = formatSql + @" MOVE '{2}_Log' TO '{3}' ;";
                        formatSql = formatSql + @" ALTER DATABASE [{4}] SET MULTI_USER;";

                        #endregion
                    }
                    else
                    {
                        #region Restore datbase statement

                        formatSql = @"use master;
ALTER DATABASE [{4}] SET SINGLE_USER WITH ROLLBACK IMMEDIATE;";
                        formatSql = formatSql + @" RESTORE DATABASE [{4}] FROM Disk='{1}'; ";
                        formatSql = formatSql + @" WITH REPLACE, ";
                        formatSql = formatSql + @" MOVE '{2}' TO '{0}', ";
                        formatSql = formatSql + @" MOVE '{2}_Log' TO '{3}' ;";
                        formatSql = formatSql + @" ALTER DATABASE [{4}] SET MULTI_USER;";

                        #endregion
                    }
                    // {0} data path, {1} backup file, {2} logical name, {3} log path, {4} the
                    // database to restore into; the first four are escaped because they sit inside
                    // quoted literals.
                    formatSql = String.Format(formatSql, EscapeSqlText(pathDestination), EscapeSqlText(pathBackup), EscapeSqlText(logicalName), EscapeSqlText(pathLog), databaseNameToCreate);

                    sqlCommand = new SqlCommand(formatSql, sqlConnection);
                    result = sqlCommand.ExecuteNonQuery();

                }
                catch
                {

                    // A failed restore is retried once after processing UI messages; if the retry
                    // also fails, the original exception is rethrown.
                    bool error = true;
                    try
                    {
                        Application.DoEvents();
                        result = sqlCommand.ExecuteNonQuery();
                        error = false;
                    }
                    catch
                    { }
                    if (error)
                        throw;
                }
                finally
                {
                    try
                    {
                        sqlConnection.Close();

                        // Points the caller's connection at the restored database and reopens it;
                        // it was closed above, which the ConnectionString setter requires. A probe
                        // on the application's settings connection follows, with any error
                        // ignored, as are errors in this whole cleanup.
                        builder.InitialCatalog = databaseNameToCreate;
                        dbConnection.ConnectionString = builder.ConnectionString;
                        dbConnection.Open();
                        try
                        {
                            DbCommand dbCmd = CreateDbCommand("Select * from Master where 1=0", Program.Options.Settings.DbConnection);
                            dbCmd.ExecuteScalar();
                        }
                        catch
                        { }
                    }
                    catch
                    { }
                }


            }
            catch
            {

                throw;
            }
            return result;
        }

        /// <summary>
        /// Drops a database through a server-level connection derived from the given one. Returns
        /// true only when the whole batch completes; every exception is swallowed and reported as
        /// false, and the server connection is closed in every case.
        /// </summary>
        public static bool DropDatabase(DbConnection dbConnection, string database)
        {
            bool result = false;
            try
            {
                SqlConnection sqlConnection = dbConnection as SqlConnection;
                if (sqlConnection != null)
                {
                    SqlConnection connectionToServer = ExtractConnectionToServer(sqlConnection);
                    try
                    {
                        connectionToServer.Open();
                        DbCommand dbCommand = CreateDbCommand("", connectionToServer);
                        const string formatSql = @"
use master;
ALTER DATABASE [{0}] SET SINGLE_USER WITH ROLLBACK IMMEDIATE;
DROP DATABASE [{0}] ;
ALTER DATABASE [{0}] SET MULTI_USER";
                        dbCommand.CommandText = String.Format(formatSql, database);
                        dbCommand.ExecuteNonQuery();
                        result = true;
                    }
                    finally
                    {
                        try
                        {
                            connectionToServer.Close();
                        }
                        catch
                        { }
                    }
                }
            }
            catch
            { }
            return result;
        }


        public static int CopyDatabase(DbConnection dbConnection, string pathDestination)
        {

            int result = 0;

            string fileName = Path.GetFileNameWithoutExtension(pathDestination);
            // The temporary backup goes to a random file name under the temp folder, in subfolders
            // named after the application's company and product names.
            string pathBackup = Path.GetTempPath() + Application.CompanyName + @"\" + Application.ProductName + @"\" + Path.GetFileNameWithoutExtension(Path.GetRandomFileName()) + ".BAK";
            string directoryBackup = Path.GetDirectoryName(pathBackup);
            try
            {
                if (!Directory.Exists(directoryBackup))
                {
                    Directory.CreateDirectory(directoryBackup);
                }
            }
            catch
            { }
            // Attempts to clear files from the temporary location before use, ignoring every
            // error.
            try
            {
                string[] files = Directory.GetFiles(pathBackup);
                foreach (string file in files)
                {
                    try
                    {
                        File.Delete(file);
                    }
                    catch
                    { }
                }
            }
            catch
            { }



            string path = Path.GetDirectoryName(pathDestination);
            string pathLog = path + @"\" + fileName + "_Log.ldf";

            // An existing destination folder has any old data and log files at the target paths
            // deleted, ignoring failures such as files held by the server.
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            else
            {
                #region Delete all files

                try
                {
                    File.Delete(pathDestination);
                }
                catch
                { }
                try
                {
                    File.Delete(pathLog);
                }
                catch
                { }

                #endregion
            }
            string sql = null;
            try
            {
                #region statement


                if (dbConnection.State == ConnectionState.Closed)
                {
                    dbConnection.Open();
                }

                #region Vytazeni systemoveho logickho nazvu pro log soubor. sdf
                string logicalName = Path.GetFileNameWithoutExtension(dbConnection.Database);
                // Strips an extension twice, so a database named "C:\Data\Mail.mdf" yields "Mail",
                // used as the logical file name in the MOVE clauses below.
                string logicalName1 = Path.GetFileNameWithoutExtension(logicalName);
                sql =
@" DROP DATABASE [" + fileName + ".MDF] ";

                DbCommand dbCommand = CreateDbCommand(sql, dbConnection);
                // Both drop attempts ignore errors, since the target database may not exist yet.
                try
                {
                    result = dbCommand.ExecuteNonQuery();
                }
                catch
                { }
                try
                {
                    dbCommand.CommandText = sql =
@" DROP DATABASE [" + pathDestination + "] ";
                    result = dbCommand.ExecuteNonQuery();
                }
                catch
                { }
                // One batch backs up the current database to the temporary file, lists its files,
                // then restores it under a database named by the full destination path, moving the
                // data and "_Log" files to the destination. The server writes the temporary file,
                // so it must reach the same temp path.
                sql =
@"BACKUP DATABASE [" + dbConnection.Database + "] TO Disk='" + EscapeSqlText(pathBackup) + "';";
                sql = sql + @" RESTORE FILELISTONLY 
FROM Disk='" + EscapeSqlText(pathBackup) + "'; ";
                sql = sql + @" RESTORE DATABASE [" + pathDestination + "] FROM ";
                sql = sql + @"Disk='" + EscapeSqlText(pathBackup) + @"' 
";
                sql = sql + @" WITH ";
                sql = sql + @" MOVE '" + EscapeSqlText(logicalName1) + "' TO '" + EscapeSqlText(pathDestination) + @"', ";
                sql = sql + @" MOVE '" + EscapeSqlText(logicalName1) + @"_Log' TO '" + EscapeSqlText(pathLog) + @"' ";

                #endregion
                dbCommand.CommandText = sql;
                #endregion

                result = dbCommand.ExecuteNonQuery();
            }
            catch
            {

                throw;
            }
            finally
            {
                // The temporary backup is deleted whether or not the copy succeeded, ignoring
                // errors.
                try
                {
                    File.Delete(pathBackup);
                }
                catch
                { }
            }

            return result;
        }


        /// <summary>
        /// Creates the database and recovers from some failures by matching English server
        /// messages. "already exists" asks the user, then drops and recreates; "Cannot create file
        /// ... because it already exists" attaches the leftover files; "permission denied" offers a
        /// help page. If nothing recovers, the original exception is rethrown; on success the
        /// connection is reopened.
        /// </summary>
        public static bool CreateDatabase(DbConnection dbConnection, string databaseDirectory, string databaseName)
        {
            bool result = false;
            try
            {
                result = CreateDatabase(dbConnection, databaseDirectory);
            }
            catch (Exception ex)
            {
                result = false;
                string exs = ex.Message;
                if (exs.StartsWith("database '" + databaseName.ToLower() + "' already exists.", StringComparison.CurrentCultureIgnoreCase))
                {
                    if (MessageBox.Show(global::TalsaNix.Properties.Resources.DatabaseAllreadyExists, Properties.Resources.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Yes)
                    {
                        DropDatabase(dbConnection, databaseName);
                        result = CreateDatabase(dbConnection, databaseDirectory);
                    }
                }
                else if (exs.StartsWith("Cannot create file ", StringComparison.CurrentCultureIgnoreCase))
                {
                    #region Special dropDatabase handling - we dettach or move database files


                    if (exs.IndexOf("because it already exists", StringComparison.CurrentCultureIgnoreCase) > 0)
                    {
                        DbConnection dbMasterCon = null;
                        try
                        {
                            dbMasterCon = ExtractConnectionToServer(dbConnection as SqlConnection);
                            if (dbMasterCon.State == ConnectionState.Closed)
                            {
                                dbMasterCon.Open();
                            }
                            // Reads the physical path of master's first file and cuts it before
                            // "master.mdf", giving the server's data folder, for example
                            // "C:\SQL\DATA\" from "C:\SQL\DATA\master.mdf". The leftover files are
                            // expected there as name.mdf and name_log.ldf.
                            string sql = @"SELECT SUBSTRING(physical_name, 1, CHARINDEX(N'master.mdf', LOWER(physical_name)) - 1)
                  FROM master.sys.master_files
                  WHERE database_id = 1 AND file_id = 1";
                            DbCommand dbCmd = CreateDbCommand(String.Format(sql, databaseName), dbMasterCon);
                            object returned = dbCmd.ExecuteScalar();
                            if (returned != null)
                            {
                                string dataPath = returned.ToString();
                                sql = @"
USE [master];

CREATE DATABASE {1} ON 
( FILENAME = N'{0}{1}.mdf' ),
( FILENAME = N'{0}{1}_log.ldf' )
 FOR ATTACH ;
";
                                dbCmd.CommandText = String.Format(sql, dataPath, databaseName);
                                try
                                {
                                    dbCmd.ExecuteNonQuery();
                                    result = true;
                                }
                                catch (Exception)
                                {
                                    // The attach failed; the message combines the resource text
                                    // with the original creation error, and answering Yes deletes
                                    // both leftover files locally, then retries creation.
                                    Exception error = new Exception(string.Format(global::TalsaNix.Properties.Resources.ConnectionErrorAttachFiles, dataPath, databaseName) + ex.Message);
                                    DialogResult dres = I_MessageBox.Show(error.ToString(), global::TalsaNix.Properties.Resources.ErrorDialogTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                                    if (dres == DialogResult.Yes)
                                    {
                                        string filepath = null;
                                        try
                                        {
                                            filepath = String.Format("{0}{1}.mdf", dataPath, databaseName);
                                            if (File.Exists(filepath))
                                                File.Delete(filepath);
                                        }
                                        catch (Exception ex2)
                                        {
                                            C_Exception.ShowException(ex2);
                                        }
                                        try
                                        {
                                            filepath = String.Format("{0}{1}_log.ldf", dataPath, databaseName);
                                            if (File.Exists(filepath))
                                                File.Delete(filepath);
                                        }
                                        catch (Exception ex2)
                                        {
                                            C_Exception.ShowException(ex2);
                                        }
                                        result = CreateDatabase(dbConnection, databaseDirectory);
                                    }
                                }
                            }
                        }
                        catch
                        {
                            throw;
                        }
                        finally
                        {
                            try
                            {
                                if (dbMasterCon != null)
                                {
                                    if (dbMasterCon.State == ConnectionState.Open)
                                    {
                                        dbMasterCon.Close();
                                    }
                                }
                            }
                            catch
                            { }
                        }
                    }
                    #endregion
                }
                else
                {
                    result = false;
                    if (exs.IndexOf("permission denied ", StringComparison.CurrentCultureIgnoreCase) >= 0)
                    {
                        if (MessageBox.Show(global::TalsaNix.Properties.Resources.BadConnectionToMSSQL, Properties.Resources.Question, MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                        {
                            try
                            {
                                System.Diagnostics.Process.Start(global::TalsaNix.Properties.Resources.URL_HelpMSSql);
                            }
                            catch (Exception ex1)
                            {
                                C_Exception.ShowException(ex1);
                            }
                        }
                    }
                }
                // The bare throw rethrows the original creation exception; it is skipped only when
                // a recovery path set result to true.
                if (!result)
                    throw;
            }

            // A successful creation is followed by closing and reopening the caller's connection;
            // if reopening fails, the method returns false instead of throwing.
            if (result)
            {
                #region Reopen connection

                try
                {
                    result = false;
                    if (dbConnection.State == ConnectionState.Open)
                    {
                        dbConnection.Close();
                    }
                    dbConnection.Open();
                    result = true;

                }
                catch
                { }
                #endregion
            }

            return result;
        }


        /// <summary>
        /// Runs the creation script on a server-level connection. The script is split on GO in all
        /// four letter cases at line starts and each batch is executed in order; the first failing
        /// batch stops the run and is rethrown. Returns false without running anything for a
        /// non-SQL connection.
        /// </summary>
        public static bool CreateDatabase(DbConnection dbConnection, string databaseDirectory)
        {
            bool result = false;

            SqlConnection sqlConnection = dbConnection as SqlConnection;
            if (sqlConnection != null)
            {
                SqlConnection connectionToServer = ExtractConnectionToServer(sqlConnection);
                try
                {
                    connectionToServer.Open();
                    string[] sqlBatches = C_Database.CreateDatabaseSql(databaseDirectory).Split(new string[] { "\r\nGO", "\r\nGo", "\r\ngO", "\r\ngo" }, StringSplitOptions.RemoveEmptyEntries);
                    DbCommand dbCommand = CreateDbCommand("", connectionToServer);
                    result = true;
                    try
                    {
                        foreach (string sql in sqlBatches)
                        {
                            dbCommand.CommandText = sql;
                            dbCommand.ExecuteNonQuery();
                        }

                    }
                    catch (Exception)
                    {
                        result = false;
                        throw;
                    }
                }
                finally
                {
                    try
                    {
                        connectionToServer.Close();
                    }
                    catch
                    { }
                }
            }
            return result;
        }

        /// <summary>
        /// Copies the connection string without Initial Catalog and AttachDbFilename and with User
        /// Instance off, so the new connection talks to the server itself rather than a specific
        /// database. The returned connection is unopened; the caller opens and closes it.
        /// </summary>
        public static SqlConnection ExtractConnectionToServer(SqlConnection sqlConnection)
        {
            SqlConnectionStringBuilder sb = new SqlConnectionStringBuilder(sqlConnection.ConnectionString);
            sb.Remove("Initial Catalog");
            sb.Remove("AttachDbFilename");
            sb.UserInstance = false;
            SqlConnection connectionToServer = new SqlConnection(sb.ConnectionString);
            return connectionToServer;
        }

        /// <summary>
        /// Switches the database named by Initial Catalog to simple recovery, shrinks it to leave 5
        /// percent free space, then returns to full recovery. The connection must already be open,
        /// since it is not opened here.
        /// </summary>
        public static void ShrinkMsSqlDatabase(DbConnection dbConnection)
        {
            SqlConnection sqlConnection = dbConnection as SqlConnection;
            if (sqlConnection != null)
            {
                string sql = @"ALTER DATABASE [{0}] SET RECOVERY SIMPLE;
DBCC SHRINKDATABASE ([{0}] , 5);
ALTER DATABASE [{0}] SET RECOVERY FULL;";
                SqlConnectionStringBuilder sb = new SqlConnectionStringBuilder(sqlConnection.ConnectionString);
                sql = String.Format(sql, sb.InitialCatalog);
                SqlCommand dbCommand = new SqlCommand(sql, sqlConnection);
                dbCommand.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Reads the server clock using the dialect's timestamp expression. A query failure or a
        /// non-DateTime result leaves DateTime.MinValue, which the clamp below raises to the floor
        /// value, so callers never receive anything earlier.
        /// </summary>
        public DateTime GetServerTime()
        {
            DateTime result = DateTime.MinValue;
            try
            {
                string sql = "Select " + _serverDifference.DateTime;
                object exec = ExecuteScalar(sql);
                if (exec != null)
                {
                    try
                    {
                        result = (DateTime)exec;
                    }
                    catch
                    { }
                }
            }
            catch
            { }
            if (result < new DateTime(1900, 1, 1))
            {
                result = new DateTime(1900, 1, 1);
            }
            return result;
        }


        /// <summary>
        /// Two independent steps: imports the factory XML tables from the Factory folder under the
        /// program's startup path, then copies every file from Factory\Images into the Images
        /// folder under C_Data.DataPath, overwriting files of the same name. Each failure is shown
        /// to the user and the remaining work continues.
        /// </summary>
        public static void ImportFactorySettings(DbConnection dbConnection)
        {
            //importovat template XML tabulky z firemniho set
            try
            {
                C_XmlDbTemplate xmlTemplate = new C_XmlDbTemplate(dbConnection);

                xmlTemplate.ImportFactoryXmlTables(Application.StartupPath + "\\Factory", false);
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }
            //importovat template k tabulkam
            try
            {
                string startPathImgs = Application.StartupPath + "\\Factory\\Images";
                string destinationPathImgs = C_Data.DataPath + "\\Images";
                if (Directory.Exists(startPathImgs))
                {
                    Directory.CreateDirectory(destinationPathImgs);
                    string[] files = Directory.GetFiles(startPathImgs);
                    string fileNameBase;
                    foreach (string file in files)
                    {
                        try
                        {
                            fileNameBase = Path.GetFileName(file);
                            File.Copy(file, destinationPathImgs + "\\" + fileNameBase, true);
                        }
                        catch (Exception ex)
                        {
                            C_Exception.ShowException(ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex);
            }

        }

        /// <summary>
        /// Prepares a sql string for use (server)
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string SqlStringValue(string value)
        {
            // Turns a value into a T-SQL literal by doubling embedded quotes and adding outer
            // quotes: it's becomes 'it''s'. A null value becomes the unquoted keyword null.
            string result = null;
            if (value != null)
            {
                result = "'" + value.Replace("'", "''") + "'";
            }
            else
            {
                result = "null";
            }
            return result;
        }

        /// <summary>
        /// Doubles the quotes of a text placed inside a sql string literal
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            // Doubles quotes but adds no outer quotes, for text that the calling code places
            // inside an existing '...' literal, such as file paths in BACKUP and RESTORE
            // statements. Null passes through as null.
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
