/*
 * Static data-access helpers that build SQL text by concatenation, run it through SQLFunctions on
 * either the MainDB or the VAPropertyDB connection, and return a DataTable, a converted scalar, or
 * nothing. They cover end users, representatives, the Industry and Process lookup tables with
 * their IDs and sequences, the Project rows that refer to those IDs, string resources, and
 * release-info tables. Text values are quoted by doubling single quotes, mostly through EscapeSql
 * at the end. Numbers and booleans are inserted as their .NET string forms. Two batch routines
 * scan Project and LineItem rows and move date columns back 543 years per UPDATE until each
 * column's year is below the current year plus 543.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using Shared;

namespace DL.Common
{
    public static partial class CommonDL
    {
        /// <summary>
        /// Create and Return Data table HAving List Of Active End Users
        /// </summary>
        public static DataTable ActiveEndUserDetails()
        {
            // The literal 1 is appended to the query text, so only end users whose Active column
            // equals 1 come back, sorted by name and with their Country.
            int type = 1;
            return SQLFunctions.GetDataTable("Select EndUserId,EndUserName,Country from EndUserInfo where Active = " + type + " order by EndUserName", CommonShared.ConnectionType.MainDB);
        }
        /// <summary>
        /// Returns every end user, active or not, as EndUserId and EndUserName only, ordered by
        /// name. Unlike ActiveEndUserDetails, it selects no Country column and applies no Active
        /// filter.
        /// </summary>
        public static DataTable EndUserDetails()
        {
            return SQLFunctions.GetDataTable("Select EndUserId,EndUserName from EndUserInfo order by EndUserName", CommonShared.ConnectionType.MainDB);
        }

        /// <summary>		
        /// Add String In the Common Table.		
        /// </summary>
        public static void AddString(int StringID, int LanguageID, string String_)
        {

            // The text is trimmed, cut to its first 250 characters, and only then has its quotes
            // doubled. The SQL literal can therefore exceed 250 characters while the stored value
            // does not: a 260-character string with one quote in its first 250 characters becomes
            // a 251-character literal. A null String_ throws at Trim before any query runs.
            string Query = @"INSERT INTO [String] ([StringID] ,[LanguageID] ,[String]) VALUES ("
                                                  + StringID + "," + LanguageID + ",'" + (String_.Trim().Length > 250 ? String_.Trim().Substring(0, 250) : String_.Trim()).Replace("'", "''") + "')";
            // Runs on VAPropertyDB, the same connection and String table that GetMaxStringID
            // reads, so that maximum reflects rows written here.
            SQLFunctions.ExecuteNonQuery(Query, CommonShared.ConnectionType.VAPropertyDB);
        }

        /// <summary>		
        /// Function to Save Industry Details		
        /// </summary>
        public static void SaveIndustryDtls(int IndustryId, bool Active, int Seq, string IndustryName)
        {
            // Active goes through bool.ToString, so it arrives as the quoted text 'True' or
            // 'False'. IndustryId and Seq go in unquoted. This statement sets IndustryID
            // explicitly, and GetMaxIndustryID reports the highest value already present.
            string Query1 = @" INSERT INTO [dbo].[Industry]  ([IndustryID]  ,[Active] ,[Sequence],[IndustryName])  VALUES ("
                                      + IndustryId + ",'" + Active + "'," + Seq + ",'" + EscapeSql(IndustryName) + "')"; ;
            SQLFunctions.ExecuteNonQuery(Query1, CommonShared.ConnectionType.MainDB);
        }
        /// <summary>		
        /// Function to Save Process Details		
        /// </summary>
        public static void SaveProcessDtls(int IndustryId, int ProcessId, bool Active, int Seq, string ProcessName)
        {
            // Same pattern as the industry insert: the caller supplies both ProcessID and
            // IndustryID, Active becomes 'True' or 'False', and ProcessName is escaped.
            // GetMaxProcessID and GetMaxPSequenceID return the current maxima of the ID and of the
            // sequence within one industry.
            string Query2 = @"INSERT INTO [dbo].[Process] ([ProcessID] ,[IndustryID] ,[Active]  ,[Sequence],[ProcessName])  VALUES ("
                                      + ProcessId + "," + IndustryId + ",'" + Active + "'," + Seq + ",'" + EscapeSql(ProcessName) + "' )";
            SQLFunctions.ExecuteNonQuery(Query2, CommonShared.ConnectionType.MainDB);
        }

        /// <summary>		
        /// Function to Update Industry Details		
        /// </summary>
        public static void UpdateIndustryDtls(int OldIndustryId, int NewIndustryId, bool Active, int Seq, string IndustryName)
        {
            // The row is found by OldIndustryId, and its key is rewritten to NewIndustryId in the
            // same statement. When both IDs are equal, only Active, Sequence and the name change.
            // Project rows holding the old ID are not touched here;
            // UpdateIndustryIdInExistingProjects takes the same old and new pair for that table.
            string Query1 = @" UPDATE [dbo].[Industry] SET [IndustryID]= " + NewIndustryId + ",Active ='" + Active + "',Sequence=" + Seq + ",IndustryName ='" + EscapeSql(IndustryName) + "'" + " where [IndustryID]=" + OldIndustryId; ;
            SQLFunctions.ExecuteNonQuery(Query1, CommonShared.ConnectionType.MainDB);
        }
        /// <summary>		
        /// Function to Update Process Details		
        /// </summary>
        public static void updateProcessDtls(int IndustryId, int OldProcessId, int NewProcessId, bool Active, int Seq, string ProcessName)
        {
            // The WHERE clause matches both IndustryID and the old ProcessID, so a process changes
            // only under the given industry, and its IndustryID column stays as it is.
            // UpdateProcessIdInExistingProjects applies the matching old-to-new ProcessID change
            // to Project rows.
            string Query2 = @" UPDATE [dbo].[Process] SET [ProcessID]= " + NewProcessId + ",Active ='" + Active + "',Sequence=" + Seq +
                               ",ProcessName ='" + EscapeSql(ProcessName) + "'" + " where [IndustryID]=" + IndustryId + " and ProcessID=" + OldProcessId; ;
            SQLFunctions.ExecuteNonQuery(Query2, CommonShared.ConnectionType.MainDB);
        }
        /// <summary>		
        /// To Get Industry ID For Given Industry Name		
        /// </summary>
        public static int GetIndustryIDForIndustryName(string IndustryName)
        {
            // Matches the trimmed name with its quotes doubled. A null IndustryName throws at
            // Trim.
            String strQuery = "SELECT  [IndustryID] FROM [Industry] where [IndustryName] ='" + IndustryName.Trim().Replace("'", "''") + "'";

            object _indId = SQLFunctions.ExecuteScalar(strQuery,CommonShared.ConnectionType.MainDB);
            // A null result, or one whose text is empty (DBNull prints as an empty string), gives
            // -1, so -1 means no industry by that name. Any other value must convert to an
            // integer, or Convert.ToInt32 throws.
            if (_indId != null && _indId.ToString() != string.Empty)
            {
                return Convert.ToInt32(_indId);
            }
            return -1;
        }

        /// <summary>		
        /// To Get Process ID For Given Process Name		
        /// </summary>
        public static int GetProcessIDForProcessName(string ProcessName)
        {
            // Looks up by process name alone, with no industry filter. The name is trimmed and
            // quote-escaped inline rather than through EscapeSql, and a null name throws at Trim.
            String strQuery = "SELECT  [ProcessID] FROM [Process] where [ProcessName] ='" + ProcessName.Trim().Replace("'", "''") + "'";
            object _procId = SQLFunctions.ExecuteScalar(strQuery, CommonShared.ConnectionType.MainDB);
            // As with the industry lookup, a null or empty result returns -1 to signal no match.
            if (_procId != null && _procId.ToString() != string.Empty)
            {
                return Convert.ToInt32(_procId);
            }
            return -1;
        }

        /// <summary>
        /// Returns the name for an industry ID. Convert.ToString turns a null or DBNull result into
        /// an empty string, so an unknown ID yields "" rather than an exception.
        /// </summary>
        public static string GetIndustryNameforID(int IndustryID)
        {
            string strQuery = "SELECT  IndustryName FROM [Industry] where [IndustryID] =" + IndustryID;
            object _IndustryName = SQLFunctions.ExecuteScalar(strQuery, CommonShared.ConnectionType.MainDB);
            return Convert.ToString(_IndustryName);
        }

        /// <summary>
        /// Returns the IndustryID that a process belongs to. Convert.ToInt32 maps a null scalar to
        /// 0 but throws InvalidCastException on DBNull.
        /// </summary>
        public static int ProcessIndustryID(int ProcessID)
        {
            string strQuery = "SELECT  IndustryID FROM [Process] where [ProcessID] =" + ProcessID;
            object _ProcessName = SQLFunctions.ExecuteScalar(strQuery, CommonShared.ConnectionType.MainDB);
            return Convert.ToInt32(_ProcessName);
        }
        /// <summary>
        /// Process counterpart of GetIndustryNameforID: an unknown ID gives an empty string through
        /// Convert.ToString.
        /// </summary>
        public static string GetProcessNameforID(int ProcessID)
        {
            string strQuery = "SELECT  ProcessName FROM [Process] where [ProcessID] =" + ProcessID;
            object _ProcessName = SQLFunctions.ExecuteScalar(strQuery, CommonShared.ConnectionType.MainDB);
            return Convert.ToString(_ProcessName);
        }
        /// <summary>		
        /// To Get Max Industry ID		
        /// </summary>
        public static int GetMaxIndustryID()
        {
            // MAX over an empty table yields NULL, which arrives null or prints empty, so this
            // returns 0. Otherwise it returns the highest existing IndustryID; IDs 3, 7 and 5 give
            // 7.
            String strQuery = "SELECT  max([IndustryID]) FROM [Industry] ";
            object _indId = SQLFunctions.ExecuteScalar(strQuery, CommonShared.ConnectionType.MainDB);
            if (_indId != null && _indId.ToString() != string.Empty)
            {
                return Convert.ToInt32(_indId);
            }
            return 0;
        }
        /// <summary>		
        /// To Get MAx Process ID		
        /// </summary>
        public static int GetMaxProcessID()
        {
            // Same rule for Process across all industries together: IDs 2, 9 and 4 give 9, and no
            // rows give 0.
            String strQuery = "SELECT  max([ProcessID]) FROM [Process] ";
            object _procId = SQLFunctions.ExecuteScalar(strQuery, CommonShared.ConnectionType.MainDB);
            if (_procId != null && _procId.ToString() != string.Empty)
            {
                return Convert.ToInt32(_procId);
            }
            return 0;
        }
        /// <summary>
        /// Industry Check exist or not for the given IndustryName
        /// </summary>
        public static int IndustryCheck(string industryName)
        {
            // Reads the Active column of the industry with this exact name. Convert.ToInt32 turns
            // a boolean true into 1 and false into 0, and a missing name also returns 0. A result
            // of 0 therefore does not distinguish an inactive industry from an absent one.
            String strQuery = "SELECT  Active FROM [Industry] Where IndustryName='" + EscapeSql(industryName) + "'";
            object _procId = SQLFunctions.ExecuteScalar(strQuery, CommonShared.ConnectionType.MainDB);
            if (_procId != null && _procId.ToString() != string.Empty)
            {
                return Convert.ToInt32(_procId);
            }
            return 0;
        }
        /// <summary>		
        /// To Get Max String ID		
        /// </summary>
        public static int GetMaxStringID()
        {

            // Reads the String table on VAPropertyDB, the table AddString writes to; an empty
            // table gives 0.
            String strQuery = "SELECT  max([StringID]) FROM [String] ";
            object _indId = SQLFunctions.ExecuteScalar(strQuery, CommonShared.ConnectionType.VAPropertyDB);
            if (_indId != null && _indId.ToString() != string.Empty)
            {
                return Convert.ToInt32(_indId);
            }
            return 0;
        }

        /// <summary>		
        /// To Get MAx Sequence ID		
        /// </summary>
        public static int GetMaxISequenceID()
        {
            // Highest Sequence across all industries, or 0 when none exist. BindIndustryDetails
            // sorts on this column.
            string strQuery = "SELECT  max([Sequence]) FROM Industry ";
            object obj = SQLFunctions.ExecuteScalar(strQuery, CommonShared.ConnectionType.MainDB);
            if (obj != null && obj.ToString() != string.Empty)
            {
                return Convert.ToInt32(obj);
            }
            return 0;
        }

        /// <summary>		
        /// To Get MAx Sequence ID		
        /// </summary>
        public static int GetMaxPSequenceID(int selectedIndustryId)
        {
            // The maximum is taken only within the given industry. Sequences 1, 2 and 5 under
            // industry 3 give 5, whatever other industries hold, and an industry with no processes
            // gives 0.
            string strQuery = "SELECT  max([Sequence]) FROM Process where IndustryID= " + selectedIndustryId;
            object obj = SQLFunctions.ExecuteScalar(strQuery, CommonShared.ConnectionType.MainDB);
            if (obj != null && obj.ToString() != string.Empty)
            {
                return Convert.ToInt32(obj);
            }
            return 0;
        }

        /// <summary>		
        /// To Get Industry List	
        /// </summary>
        public static DataTable BindIndustryDetails()
        {
            // Sorted by Sequence first, with IndustryName breaking ties, so two industries that
            // share sequence 2 appear alphabetically.
            string Query = "Select IndustryID,Sequence,IndustryName from [Industry] order by Sequence ASC,IndustryName ASC";
            return SQLFunctions.GetDataTable(Query, CommonShared.ConnectionType.MainDB);
        }

        /// <summary>		
        /// To Get Process List	
        /// </summary>
        public static DataTable BindProcessDetails(int IndustryId)
        {
            // Lists only the processes of one industry, ordered by Sequence and then by name.
            // Active is not selected here.
            string Query = "Select ProcessID,Sequence,ProcessName from [Process] where IndustryID =" + IndustryId + "order by Sequence ASC,ProcessName ASC";
            return SQLFunctions.GetDataTable(Query, CommonShared.ConnectionType.MainDB);
        }

        /// <summary>		
        /// To Get Industry Details	
        /// </summary>
        public static DataTable GetIndustryDtls(int IndustryId)
        {
            // Unlike the list query, this selects Active as well, for the single industry with
            // this ID.
            string Query = "Select [IndustryID],Active,Sequence,IndustryName from [Industry] where [IndustryID]=" + IndustryId;
            return SQLFunctions.GetDataTable(Query, CommonShared.ConnectionType.MainDB);
        }

        /// <summary>		
        /// To Get Process Details	
        /// </summary>
        public static DataTable GetProcessDtls(int IndustryId, int ProcessId)
        {
            // Requires both the industry ID and the process ID to match, the same pair the process
            // update and delete methods use.
            string Query = "Select [ProcessID],Active,Sequence,ProcessName from [Process] where [IndustryID]=" + IndustryId + " and ProcessID= " + ProcessId;
            return SQLFunctions.GetDataTable(Query, CommonShared.ConnectionType.MainDB);
        }

        /// <summary>		
        /// To Update Industry Details	
        /// </summary>
        public static void UpdateIndustryActive(int Active, int IndustryId, int Seq, string IndustryName)
        {
            // Unlike UpdateIndustryDtls, this keeps the key unchanged. Active is an int here and
            // is written as the quoted text of that number, such as '1' or '0'.
            string Query = "UPDATE [Industry] SET "
                            + "ACTIVE= '" + Active + "', Sequence=" + Seq + ", IndustryName= '" + EscapeSql(IndustryName) + "' "
                            + "WHERE INDUSTRYID=" + IndustryId;
            SQLFunctions.ExecuteNonQuery(Query, CommonShared.ConnectionType.MainDB);
        }
        /// <summary>
        /// Renames the customer on every Project row whose Customer text equals the old name
        /// exactly. Matching is by the stored name, so all such rows change in one statement.
        /// </summary>
        public static void UpdateCustomerNameInExistingProject(string NewCustomerName,string OldCustomerName)
        {
            SQLFunctions.ExecuteNonQuery("UPDATE Project SET [Customer]='" + EscapeSql(NewCustomerName) + "' WHERE [Customer]='" + EscapeSql(OldCustomerName) + "'", CommonShared.ConnectionType.MainDB);
        }

        /// <summary>		
        /// To Update Process Details	
        /// </summary>
        public static void UpdateProcessActive(int Active, int IndustryId, int ProcessId, int Seq, string ProcessName)
        {
            // Changes Active, Sequence and name of one process, found by its industry and process
            // ID together; neither ID is altered.
            string Query = "UPDATE [Process] SET "
                            + "ACTIVE= '" + Active + "',Sequence=" + Seq + ",ProcessName= '" + EscapeSql(ProcessName) + "' "
                            + "WHERE INDUSTRYID=" + IndustryId + " and ProcessID= " + ProcessId;
            SQLFunctions.ExecuteNonQuery(Query, CommonShared.ConnectionType.MainDB);
        }
        /// <summary>
        /// Returns true when at least one Project row references the industry. A null table counts
        /// as unused. All columns are fetched, but only the row count is examined.
        /// </summary>
        public static bool CheckIndustryUsed(int IndustryId)
        {
            DataTable dt = SQLFunctions.GetDataTable("select * from [dbo].[Project] where [Industry]= " + IndustryId, CommonShared.ConnectionType.MainDB);
            if (dt != null && dt.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Same check narrowed to one process under one industry: a project must match both IDs for
        /// the pair to count as used.
        /// </summary>
        public static bool CheckProcessUsed(int IndustryId, int ProcessId)
        {
            DataTable dt = SQLFunctions.GetDataTable("select * from [dbo].[Project] where [Industry]= " + IndustryId + " and Process= " + ProcessId, CommonShared.ConnectionType.MainDB);
            if (dt != null && dt.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>		
        /// Update Project IndustryId In Existing Projects		
        /// </summary>
        public static void UpdateIndustryIdInExistingProjects(int OldIndID, int NewIndID)
        {
            // Moves every project that points at OldIndID to NewIndID in one statement; with equal
            // IDs no value changes.
            SQLFunctions.ExecuteNonQuery("UPDATE [dbo].[Project] SET [Industry]=" + NewIndID + " where [Industry]= " + OldIndID, CommonShared.ConnectionType.MainDB);
        }

        /// <summary>		
        /// Update Project Process Id Field In Existing Projects		
        /// </summary>
        public static void UpdateProcessIdInExistingProjects(int IndustryId, int OldProcessId, int NewProcessId)
        {
            // Changes only projects under the given industry, so a project with the same ProcessID
            // under another industry keeps it.
            SQLFunctions.ExecuteNonQuery("UPDATE [dbo].[Project] SET [Process]=" + NewProcessId + " where [Process]= " + OldProcessId + " and Industry=" + IndustryId, CommonShared.ConnectionType.MainDB);
        }

        /// <summary>
        ///	Delete the Industry
        /// </summary>
        public static void DeleteIndustryDtls(int IndustryId)
        {
            // The statement targets only the Industry table. Project references can be checked
            // first with CheckIndustryUsed, and processes are removed separately by
            // DeleteProcessDtls.
            string Query = "DELETE FROM INDUSTRY WHERE INDUSTRYID=" + IndustryId;
            SQLFunctions.ExecuteNonQuery(Query, CommonShared.ConnectionType.MainDB);
        }
        /// <summary>
        ///	Delete the Process
        /// </summary>
        public static void DeleteProcessDtls(int IndustryId, int ProcessId)
        {
            // Deletes the process only when it belongs to the given industry.
            string Query = "DELETE FROM Process WHERE INDUSTRYID=" + IndustryId + " and PROCESSID=" + ProcessId;
            SQLFunctions.ExecuteNonQuery(Query, CommonShared.ConnectionType.MainDB);
        }
        /// <summary>
        /// Checking whether the end user exists or not
        /// </summary>
        /// <param name="enduserName">Enduser Name</param>
        public static int EndUserExistOrNot(string enduserName, int enduserid)
        {
            // An empty name returns 0 without a query. A null name passes this test and then
            // throws at Replace.
            if (enduserName != string.Empty)
            {
                // Looks for another end user with the same name by excluding enduserid, so when a
                // record is edited its own row is ignored. An ID that no row has makes every row
                // with that name count. A null scalar converts to 0, so a nonzero result is the ID
                // of the conflicting end user.
                return Convert.ToInt32(SQLFunctions.ExecuteScalar("Select EndUserId from EndUserInfo where EndUserName = '" + enduserName.Replace("'", "''") + "' and EndUserId <>" + enduserid + " ", CommonShared.ConnectionType.MainDB));
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Checking whether the representative exists or not
        /// </summary>
        /// <param name="repName">Representative Name</param>
        public static int RepresentativeExistOrNot(string repName, int repid)
        {
            // An empty name returns 0 with no query. A null name is not caught here: EscapeSql
            // returns null, and string concatenation renders it as nothing, so the query compares
            // against ''.
            if (repName != string.Empty)
            {
                // Uses the same exclusion rule as the end-user check: the row with repid is
                // skipped, and a nonzero result is the ID of a different representative with this
                // name.
                return Convert.ToInt32(SQLFunctions.ExecuteScalar("Select RepresentativeID from RepresentativeInfo where RepresentativeName = '" + EscapeSql(repName) + "' and RepresentativeID <>" + repid + " ", CommonShared.ConnectionType.MainDB));
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Returns each distinct ProductId in SPEC for one project, line item and revision,
        /// skipping rows whose VALUE_ID is 0. Both GUIDs are escaped and compared as quoted text.
        /// </summary>
        public static DataTable GetComponentParentData(string Lineitemguid, string Projectguid, int Userid, int Revno)
        {
            return SQLFunctions.GetDataTable("select distinct(ProductId) from SPEC where ProjectGUID ='" + EscapeSql(Projectguid) + "' and LineItemGUID ='" + EscapeSql(Lineitemguid) + "' and RevNo = " + Revno + " and VALUE_ID !=" + 0 + "", CommonShared.ConnectionType.MainDB);
        }
        /// <summary>
        /// Selects each Project row in which at least one of nine date columns has a year at or
        /// above the current year plus 543, measured on the database clock. Each date column of
        /// each row is then handled on its own, and every UPDATE identifies the row by ProjectId,
        /// ProjectGUID and ProjectRevNo together.
        /// </summary>
        public static void updateProjectDatetoEnglish()
        {
            DataTable dtprj = SQLFunctions.GetDataTable("select  ProjectId,ProjectGUID,ProjectRevNo,SubmissionDate,AwardDate,CreateDate,ProjectDate,OfferRevDate,ModifiedDate,ChangeStatusDate,LastProjectOpenDate,Inquirydate from [dbo].[Project] where YEAR(CreateDate)>= YEAR(dateadd(year, 543, GETDATE())) or YEAR(AwardDate)>= YEAR(dateadd(year, 543, GETDATE())) or YEAR(ProjectDate)>= YEAR(dateadd(year, 543, GETDATE())) or  YEAR(OfferRevDate)>= YEAR(dateadd(year, 543, GETDATE()))  or  YEAR(SubmissionDate)>= YEAR(dateadd(year, 543, GETDATE())) or YEAR(ModifiedDate)>= YEAR(dateadd(year, 543, GETDATE())) or YEAR(LastProjectOpenDate)>= YEAR(dateadd(year, 543, GETDATE())) or YEAR(ChangeStatusDate)>= YEAR(dateadd(year, 543, GETDATE())) or YEAR(inquirydate)>= YEAR(dateadd(year, 543, GETDATE()))  ", CommonShared.ConnectionType.MainDB);

            // A null or empty result ends the method without issuing any UPDATE.
            if (dtprj != null && dtprj.Rows.Count > 0)
            {
                // A row is selected when any one column qualifies, so each column is re-tested
                // below. Columns already under the threshold in a selected row are left alone, and
                // NULL columns are skipped by the DBNull checks.
                for (int i = 0; i < dtprj.Rows.Count; i++)
                {
                    //project date
                    if (dtprj.Rows[i]["ProjectDate"] != DBNull.Value)
                    {
                        // The value read here stays fixed; only the local year changes inside the
                        // loop.
                        DateTime date = System.Convert.ToDateTime(dtprj.Rows[i]["ProjectDate"]);
                        int year = date.Year;
                        // A value equal to DateTime.MinValue never enters the loop. Each pass
                        // issues one UPDATE and lowers the local year by 543. With current year N,
                        // a stored year of N+543 gets one update and ends at N, and a year of
                        // N+1100 gets two updates and ends at N+14.
                        while (date != DateTime.MinValue && year >= System.DateTime.Now.Year + 543)
                        {
                            year = year - 543;
                            // The statement shifts the stored column with dateadd rather than
                            // writing the local year, so each pass moves the database value by
                            // exactly 543 years. The key values come from the DataTable, with
                            // ProjectGUID placed inside quotes.
                            string QueryPrj = " UPDATE [dbo].[Project] SET ProjectDate= dateadd(year, -543,ProjectDate) where [Projectid]=" + dtprj.Rows[i]["Projectid"] + " and [ProjectGUID]='" + dtprj.Rows[i]["ProjectGUID"] + "' and [ProjectRevNo]=" + dtprj.Rows[i]["ProjectRevNo"] + "";
                            SQLFunctions.ExecuteNonQuery(QueryPrj, CommonShared.ConnectionType.MainDB);
                        }
                    }
                    //Create date
                    if (dtprj.Rows[i]["CreateDate"] != DBNull.Value)
                    {
                        // CreateDate follows the same loop, using its own locals date1 and year1.
                        DateTime date1 = System.Convert.ToDateTime(dtprj.Rows[i]["CreateDate"]);
                        int year1 = date1.Year;
                        while (date1 != DateTime.MinValue && year1 >= System.DateTime.Now.Year + 543)
                        {
                            year1 = year1 - 543;
                            string QueryPrj = " UPDATE [dbo].[Project] SET CreateDate= dateadd(year, -543,CreateDate) where [Projectid]=" + dtprj.Rows[i]["Projectid"] + " and [ProjectGUID]='" + dtprj.Rows[i]["ProjectGUID"] + "' and [ProjectRevNo]=" + dtprj.Rows[i]["ProjectRevNo"] + "";
                            SQLFunctions.ExecuteNonQuery(QueryPrj, CommonShared.ConnectionType.MainDB);
                        }
                    }
                    //submission date
                    if (dtprj.Rows[i]["SubmissionDate"] != DBNull.Value)
                    {
                        // SubmissionDate uses the same threshold, loop count and three-column row
                        // key as ProjectDate.
                        DateTime date = System.Convert.ToDateTime(dtprj.Rows[i]["SubmissionDate"]);
                        int year = date.Year;
                        while (date != DateTime.MinValue && year >= System.DateTime.Now.Year + 543)
                        {
                            year = year - 543;
                            string QueryPrj = " UPDATE [dbo].[Project] SET SubmissionDate= dateadd(year, -543,SubmissionDate) where [Projectid]=" + dtprj.Rows[i]["Projectid"] + " and [ProjectGUID]='" + dtprj.Rows[i]["ProjectGUID"] + "' and [ProjectRevNo]=" + dtprj.Rows[i]["ProjectRevNo"] + "";
                            SQLFunctions.ExecuteNonQuery(QueryPrj, CommonShared.ConnectionType.MainDB);
                        }
                    }
                    //Award Date
                    if (dtprj.Rows[i]["AwardDate"] != DBNull.Value)
                    {
                        // AwardDate is converted the same way. Its UPDATE touches only this
                        // column, so other dates in the row are unaffected.
                        DateTime date = System.Convert.ToDateTime(dtprj.Rows[i]["AwardDate"]);
                        int year = date.Year;
                        while (date != DateTime.MinValue && year >= System.DateTime.Now.Year + 543)
                        {
                            year = year - 543;
                            string QueryPrj = " UPDATE [dbo].[Project] SET AwardDate= dateadd(year, -543,AwardDate) where [Projectid]=" + dtprj.Rows[i]["Projectid"] + " and [ProjectGUID]='" + dtprj.Rows[i]["ProjectGUID"] + "' and [ProjectRevNo]=" + dtprj.Rows[i]["ProjectRevNo"] + "";
                            SQLFunctions.ExecuteNonQuery(QueryPrj, CommonShared.ConnectionType.MainDB);
                        }
                    }
                    //Offersent Date
                    if (dtprj.Rows[i]["OfferRevDate"] != DBNull.Value)
                    {
                        // OfferRevDate gets the same per-column test and repeated 543-year shift.
                        DateTime date = System.Convert.ToDateTime(dtprj.Rows[i]["OfferRevDate"]);
                        int year = date.Year;
                        while (date != DateTime.MinValue && year >= System.DateTime.Now.Year + 543)
                        {
                            year = year - 543;
                            string QueryPrj = " UPDATE [dbo].[Project] SET OfferRevDate= dateadd(year, -543,OfferRevDate) where [Projectid]=" + dtprj.Rows[i]["Projectid"] + " and [ProjectGUID]='" + dtprj.Rows[i]["ProjectGUID"] + "' and [ProjectRevNo]=" + dtprj.Rows[i]["ProjectRevNo"] + "";
                            SQLFunctions.ExecuteNonQuery(QueryPrj, CommonShared.ConnectionType.MainDB);
                        }
                    }
                    //change status Date
                    if (dtprj.Rows[i]["ChangeStatusDate"] != DBNull.Value)
                    {
                        // ChangeStatusDate: same rule. The loop runs once per 543-year step needed
                        // to bring the year below the threshold.
                        DateTime date = System.Convert.ToDateTime(dtprj.Rows[i]["ChangeStatusDate"]);
                        int year = date.Year;
                        while (date != DateTime.MinValue && year >= System.DateTime.Now.Year + 543)
                        {
                            year = year - 543;
                            string QueryPrj = " UPDATE [dbo].[Project] SET ChangeStatusDate= dateadd(year, -543,ChangeStatusDate) where [Projectid]=" + dtprj.Rows[i]["Projectid"] + " and [ProjectGUID]='" + dtprj.Rows[i]["ProjectGUID"] + "' and [ProjectRevNo]=" + dtprj.Rows[i]["ProjectRevNo"] + "";
                            SQLFunctions.ExecuteNonQuery(QueryPrj, CommonShared.ConnectionType.MainDB);
                        }
                    }
                    //Lastopen Date
                    if (dtprj.Rows[i]["LastProjectOpenDate"] != DBNull.Value)
                    {
                        // LastProjectOpenDate is handled like the others and is part of the
                        // selection filter above.
                        DateTime date = System.Convert.ToDateTime(dtprj.Rows[i]["LastProjectOpenDate"]);
                        int year = date.Year;
                        while (date != DateTime.MinValue && year >= System.DateTime.Now.Year + 543)
                        {
                            year = year - 543;
                            string QueryPrj = " UPDATE [dbo].[Project] SET LastProjectOpenDate= dateadd(year, -543,LastProjectOpenDate) where [Projectid]=" + dtprj.Rows[i]["Projectid"] + " and [ProjectGUID]='" + dtprj.Rows[i]["ProjectGUID"] + "' and [ProjectRevNo]=" + dtprj.Rows[i]["ProjectRevNo"] + "";
                            SQLFunctions.ExecuteNonQuery(QueryPrj, CommonShared.ConnectionType.MainDB);
                        }
                    }
                    //Inquiry Date
                    if (dtprj.Rows[i]["Inquirydate"] != DBNull.Value)
                    {
                        // Inquirydate is the last of the date columns named in the selection
                        // filter to be processed here.
                        DateTime date = System.Convert.ToDateTime(dtprj.Rows[i]["Inquirydate"]);
                        int year = date.Year;
                        while (date != DateTime.MinValue && year >= System.DateTime.Now.Year + 543)
                        {
                            year = year - 543;
                            string QueryPrj = " UPDATE [dbo].[Project] SET Inquirydate= dateadd(year, -543,Inquirydate) where [Projectid]=" + dtprj.Rows[i]["Projectid"] + " and [ProjectGUID]='" + dtprj.Rows[i]["ProjectGUID"] + "' and [ProjectRevNo]=" + dtprj.Rows[i]["ProjectRevNo"] + "";
                            SQLFunctions.ExecuteNonQuery(QueryPrj, CommonShared.ConnectionType.MainDB);
                        }
                    }
                    //modified date
                    if (dtprj.Rows[i]["ModifiedDate"] != DBNull.Value)
                    {
                        // ModifiedDate is processed last for each row; the order of columns does
                        // not matter, because each UPDATE changes one column only.
                        DateTime date = System.Convert.ToDateTime(dtprj.Rows[i]["ModifiedDate"]);
                        int year = date.Year;
                        while (date != DateTime.MinValue && year >= System.DateTime.Now.Year + 543)
                        {
                            year = year - 543;
                            string QueryPrj = " UPDATE [dbo].[Project] SET ModifiedDate= dateadd(year, -543,ModifiedDate) where [Projectid]=" + dtprj.Rows[i]["Projectid"] + " and [ProjectGUID]='" + dtprj.Rows[i]["ProjectGUID"] + "' and [ProjectRevNo]=" + dtprj.Rows[i]["ProjectRevNo"] + "";
                            SQLFunctions.ExecuteNonQuery(QueryPrj, CommonShared.ConnectionType.MainDB);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// LineItem counterpart of updateProjectDatetoEnglish. It checks seven date columns, and
        /// each UPDATE identifies the line item by ProjectId, ProjectGUID, ProjectRevNo,
        /// LineItemID, LineItemGUID and RevNo together, so only that revision of that line item
        /// moves.
        /// </summary>
        public static void updateLineitemDatetoEnglish()
        {
            DataTable dt = SQLFunctions.GetDataTable("select LineItemID,LineItemGUID,RevNo,ProjectRevNo,ProjectID,ProjectGUID, RevisionDate,RequiredDate,CreationDate,ProjectDate,ModifiedDate,LastLIOpenDate,syndate from LineItem  where YEAR(RevisionDate)>= YEAR(dateadd(year, 543, GETDATE())) or  YEAR(RequiredDate)>= YEAR(dateadd(year, 543, GETDATE())) or YEAR(CreationDate)>= YEAR(dateadd(year, 543, GETDATE())) or  YEAR(ProjectDate)>= YEAR(dateadd(year, 543, GETDATE()))  or  YEAR(ModifiedDate)>= YEAR(dateadd(year, 543, GETDATE())) or YEAR(LastLIOpenDate)>= YEAR(dateadd(year, 543, GETDATE())) or YEAR(syndate)>= YEAR(dateadd(year, 543, GETDATE())) ", CommonShared.ConnectionType.MainDB);
            // A null or empty table means no line item has a qualifying date, and nothing is
            // updated.
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    //ProjectDate
                    if (dt.Rows[i]["ProjectDate"] != DBNull.Value)
                    {
                        DateTime date = System.Convert.ToDateTime(dt.Rows[i]["ProjectDate"]);
                        int year = date.Year;
                        // Same loop rule as for projects: one UPDATE per 543-year step while the
                        // local year stays at or above the current year plus 543, so N+543 becomes
                        // N after one pass.
                        while (date != DateTime.MinValue && year >= System.DateTime.Now.Year + 543)
                        {
                            year = year - 543;
                            // Both GUIDs are placed in quotes and the four numeric key parts are
                            // appended unquoted, all read from the selected row.
                            string query1 = " UPDATE [dbo].[LineItem] SET ProjectDate= dateadd(year, -543,ProjectDate) where [Projectid]=" + dt.Rows[i]["Projectid"] + " and [ProjectGUID]='" + dt.Rows[i]["ProjectGUID"] + "' and [ProjectRevNo]=" + dt.Rows[i]["ProjectRevNo"] + " and [LineItemID]=" + dt.Rows[i]["LineItemID"] + " and [LineItemGUID]='" + dt.Rows[i]["LineItemGUID"] + "' and [RevNo]=" + dt.Rows[i]["RevNo"] + "";
                            SQLFunctions.ExecuteNonQuery(query1, CommonShared.ConnectionType.MainDB);
                        }
                    }
                    //RevisionDate
                    if (dt.Rows[i]["RevisionDate"] != DBNull.Value)
                    {
                        DateTime date = System.Convert.ToDateTime(dt.Rows[i]["RevisionDate"]);
                        int year = date.Year;
                        // RevisionDate uses the same test; each column is shifted independently of
                        // the others in the row.
                        while (date != DateTime.MinValue && year >= System.DateTime.Now.Year + 543)
                        {
                            year = year - 543;
                            string query1 = " UPDATE [dbo].[LineItem] SET RevisionDate= dateadd(year, -543,RevisionDate) where [Projectid]=" + dt.Rows[i]["Projectid"] + " and [ProjectGUID]='" + dt.Rows[i]["ProjectGUID"] + "' and [ProjectRevNo]=" + dt.Rows[i]["ProjectRevNo"] + " and [LineItemID]=" + dt.Rows[i]["LineItemID"] + " and [LineItemGUID]='" + dt.Rows[i]["LineItemGUID"] + "' and [RevNo]=" + dt.Rows[i]["RevNo"] + "";
                            SQLFunctions.ExecuteNonQuery(query1, CommonShared.ConnectionType.MainDB);
                        }
                    }
                    //RequiredDate
                    if (dt.Rows[i]["RequiredDate"] != DBNull.Value)
                    {
                        DateTime date = System.Convert.ToDateTime(dt.Rows[i]["RequiredDate"]);
                        int year = date.Year;
                        // RequiredDate follows the same per-column rule.
                        while (date != DateTime.MinValue && year >= System.DateTime.Now.Year + 543)
                        {
                            year = year - 543;
                            string query1 = " UPDATE [dbo].[LineItem] SET RequiredDate= dateadd(year, -543,RequiredDate) where [Projectid]=" + dt.Rows[i]["Projectid"] + " and [ProjectGUID]='" + dt.Rows[i]["ProjectGUID"] + "' and [ProjectRevNo]=" + dt.Rows[i]["ProjectRevNo"] + " and [LineItemID]=" + dt.Rows[i]["LineItemID"] + " and [LineItemGUID]='" + dt.Rows[i]["LineItemGUID"] + "' and [RevNo]=" + dt.Rows[i]["RevNo"] + "";
                            SQLFunctions.ExecuteNonQuery(query1, CommonShared.ConnectionType.MainDB);
                        }
                    }
                    //CreationDate
                    if (dt.Rows[i]["CreationDate"] != DBNull.Value)
                    {
                        DateTime date = System.Convert.ToDateTime(dt.Rows[i]["CreationDate"]);
                        int year = date.Year;
                        // CreationDate is handled the same way with the six-part key.
                        while (date != DateTime.MinValue && year >= System.DateTime.Now.Year + 543)
                        {
                            year = year - 543;
                            string query1 = " UPDATE [dbo].[LineItem] SET CreationDate= dateadd(year, -543,CreationDate) where [Projectid]=" + dt.Rows[i]["Projectid"] + " and [ProjectGUID]='" + dt.Rows[i]["ProjectGUID"] + "' and [ProjectRevNo]=" + dt.Rows[i]["ProjectRevNo"] + " and [LineItemID]=" + dt.Rows[i]["LineItemID"] + " and [LineItemGUID]='" + dt.Rows[i]["LineItemGUID"] + "' and [RevNo]=" + dt.Rows[i]["RevNo"] + "";
                            SQLFunctions.ExecuteNonQuery(query1, CommonShared.ConnectionType.MainDB);
                        }
                    }
                    //ModifiedDate
                    if (dt.Rows[i]["ModifiedDate"] != DBNull.Value)
                    {
                        DateTime date = System.Convert.ToDateTime(dt.Rows[i]["ModifiedDate"]);
                        int year = date.Year;
                        // ModifiedDate: same loop and key.
                        while (date != DateTime.MinValue && year >= System.DateTime.Now.Year + 543)
                        {
                            year = year - 543;
                            string query1 = " UPDATE [dbo].[LineItem] SET ModifiedDate= dateadd(year, -543,ModifiedDate) where [Projectid]=" + dt.Rows[i]["Projectid"] + " and [ProjectGUID]='" + dt.Rows[i]["ProjectGUID"] + "' and [ProjectRevNo]=" + dt.Rows[i]["ProjectRevNo"] + " and [LineItemID]=" + dt.Rows[i]["LineItemID"] + " and [LineItemGUID]='" + dt.Rows[i]["LineItemGUID"] + "' and [RevNo]=" + dt.Rows[i]["RevNo"] + "";
                            SQLFunctions.ExecuteNonQuery(query1, CommonShared.ConnectionType.MainDB);
                        }
                    }
                    //LastLIOpenDate
                    if (dt.Rows[i]["LastLIOpenDate"] != DBNull.Value)
                    {
                        DateTime date = System.Convert.ToDateTime(dt.Rows[i]["LastLIOpenDate"]);
                        int year = date.Year;
                        // LastLIOpenDate: same loop and key.
                        while (date != DateTime.MinValue && year >= System.DateTime.Now.Year + 543)
                        {
                            year = year - 543;
                            string query1 = " UPDATE [dbo].[LineItem] SET LastLIOpenDate= dateadd(year, -543,LastLIOpenDate) where [Projectid]=" + dt.Rows[i]["Projectid"] + " and [ProjectGUID]='" + dt.Rows[i]["ProjectGUID"] + "' and [ProjectRevNo]=" + dt.Rows[i]["ProjectRevNo"] + " and [LineItemID]=" + dt.Rows[i]["LineItemID"] + " and [LineItemGUID]='" + dt.Rows[i]["LineItemGUID"] + "' and [RevNo]=" + dt.Rows[i]["RevNo"] + "";
                            SQLFunctions.ExecuteNonQuery(query1, CommonShared.ConnectionType.MainDB);
                        }
                    }
                    //syndate

                    if (dt.Rows[i]["syndate"] != DBNull.Value)
                    {
                        // syndate appears both in the selection filter and here, so a row selected
                        // only because of it is shifted only in this column.
                        DateTime date = System.Convert.ToDateTime(dt.Rows[i]["syndate"]);
                        int year = date.Year;
                        while (date != DateTime.MinValue && year >= System.DateTime.Now.Year + 543)
                        {
                            year = year - 543;
                            string query1 = " UPDATE [dbo].[LineItem] SET syndate= dateadd(year, -543,syndate) where [Projectid]=" + dt.Rows[i]["Projectid"] + " and [ProjectGUID]='" + dt.Rows[i]["ProjectGUID"] + "' and [ProjectRevNo]=" + dt.Rows[i]["ProjectRevNo"] + " and [LineItemID]=" + dt.Rows[i]["LineItemID"] + " and [LineItemGUID]='" + dt.Rows[i]["LineItemGUID"] + "' and [RevNo]=" + dt.Rows[i]["RevNo"] + "";
                            SQLFunctions.ExecuteNonQuery(query1, CommonShared.ConnectionType.MainDB);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Check For Customer is Active..? 
        /// </summary>
        /// <param name="CustomerId"></param>
        public static bool checkCustomerIsActive(int CustomerId)
        {
            // Convert.ToBoolean maps a null scalar to false, so an unknown CustomerId reads as
            // inactive; a DBNull Active value throws instead.
            return Convert.ToBoolean(SQLFunctions.ExecuteScalar(@"Select Active from customerInfo where CustomerID = " + CustomerId,Shared.CommonShared.ConnectionType.MainDB));
        }

        /// <summary>
        /// Reads all release-info rows from VAPropertyDB. The ForTran methods work on the table of
        /// the same name in MainDB.
        /// </summary>
        public static DataTable GetDBReleaseInfo()
        {
            return SQLFunctions.GetDataTable(@"select * from DBReleaseInfo", CommonShared.ConnectionType.VAPropertyDB);
        }

        public static int CheckExistDBReleaseInfoForTran()
        {
             // If no object named DBReleaseInfo exists in MainDB, the batch creates the table and
             // seeds one row with the server's current time and version '0'; if it exists, nothing
             // changes. The batch selects nothing, and Convert.ToInt32 turns a null scalar into 0.
             return Convert.ToInt32( SQLFunctions.ExecuteScalar(@"IF NOT EXISTS (SELECT * FROM sysobjects WHERE name='DBReleaseInfo')BEGIN CREATE TABLE DBReleaseInfo ([ReleaseDate] [datetime] NOT NULL,  [DBVersion] [nvarchar](50) NULL,) Insert into DBReleaseInfo (ReleaseDate,DBVersion) values (GETDATE(),'0') End", CommonShared.ConnectionType.MainDB));
        }


        /// <summary>
        /// Reads the MainDB copy of DBReleaseInfo. CheckExistDBReleaseInfoForTran creates that
        /// table when it is absent, so calling it first means this select finds the table.
        /// </summary>
        public static DataTable GetDBReleaseInfoForTran()
        {
            return SQLFunctions.GetDataTable(@"select * from DBReleaseInfo", CommonShared.ConnectionType.MainDB);
        }

        /// <summary>
        /// Doubles single quotes so a value can be placed inside a SQL string literal.
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubling quotes turns a'b into a''b, which SQL reads back as a'b. A null input stays
            // null, and when concatenated into a query it adds nothing, leaving an empty literal
            // ''.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
