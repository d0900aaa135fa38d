/*
 * Static data-access helpers that build T-SQL text and run it through SQLFunctions on one of two
 * connections: OfflineGlobalDB holds users, projects, customers, line items, ITPs, privileges and
 * app settings, and OfflineDefaultDB holds strings, units, products, rules and flow-coefficient
 * and costing tables. Read helpers either return a DataTable or store it in a static CommonShared
 * field that the rest of the program reads as a shared cache, so those loaders must run before any
 * code reads their fields. Write helpers often check with COUNT or SELECT first and then UPDATE or
 * INSERT. String arguments are embedded as quoted literals, most of them passed through
 * EscapeLiteral first.
 */
using System;
using System.Linq;
using Shared;
using static Shared.CommonShared;
using System.Data;

namespace DL.Common
{
    public static partial class CommonDL
    {
        /// <summary>
        /// Removes the user's rows from UserInfo, UserPreference_Pesonalization_Custom and
        /// UserPreference, in that order. Each DELETE is a separate ExecuteNonQuery call, and
        /// nothing here wraps them in one transaction.
        /// </summary>
        public static void Delete_User(int UserId)
        {
            string sqlquery = " DELETE FROM UserInfo where UserID=" + UserId;
            SQLFunctions.ExecuteNonQuery(sqlquery, ConnectionType.OfflineGlobalDB);
            sqlquery = " DELETE FROM UserPreference_Pesonalization_Custom where UserID=" + UserId;
            SQLFunctions.ExecuteNonQuery(sqlquery, ConnectionType.OfflineGlobalDB);
            sqlquery = " DELETE FROM UserPreference where UserID=" + UserId ;
            SQLFunctions.ExecuteNonQuery(sqlquery, ConnectionType.OfflineGlobalDB);
        }
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted T-SQL literal; for
        /// example it's becomes it''s. A null input returns null, and C# concatenation treats that
        /// null as empty, so the query ends up with ''.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns UserID and UserPhone for every UserPreference row whose phone equals Contact
        /// exactly. An empty table means no row has that number.
        /// </summary>
        public static DataTable PhoneNoExist(string Contact)
        {
            DataTable dtPhoneExist = SQLFunctions.GetDataTable("SELECT UserID,UserPhone FROM UserPreference WHERE UserPhone='" + EscapeLiteral(Contact) + "'", ConnectionType.OfflineGlobalDB);
            return dtPhoneExist;
        }
        /// <summary>
        /// The date is written as text in yyyy-MM-dd HH:mm:ss form, so any fractional seconds are
        /// dropped before the value reaches the Project row.
        /// </summary>
        public static void UpdateProjectOfferRev(int ProjectId, int OfferRevNo, DateTime OfferRevDate)
        {
            SQLFunctions.ExecuteNonQuery("Update [dbo].[Project] set OfferRevNo=" + OfferRevNo + ", OfferRevDate='" + OfferRevDate.ToString("yyyy-MM-dd HH:mm:ss") + "' where ProjectID=" + ProjectId, ConnectionType.OfflineGlobalDB);
        }

        public static void UpdateProjectOfferNo(int ProjectId, string OfferNo)
        {
            SQLFunctions.ExecuteNonQuery("Update [dbo].[Project] set OfferNo='" + EscapeLiteral(OfferNo) + "' where ProjectID=" + ProjectId, ConnectionType.OfflineGlobalDB);
        }

        /// <summary>
        /// Escapes with Replace directly instead of EscapeLiteral, so a null Email throws
        /// NullReferenceException here rather than searching for ''.
        /// </summary>
        public static DataTable Emailexist(string Email)
        {
            DataTable dtEmailExist = SQLFunctions.GetDataTable("SELECT UserID,Email FROM UserInfo WHERE Email='" + Email.Replace("'", "''") + "'", ConnectionType.OfflineGlobalDB);
            return dtEmailExist;
        }
        /// <summary>
        /// LIKE year% keeps offer numbers that start with the given text, and T-SQL SUBSTRING is
        /// 1-based, so each row carries characters 5 to 8; for example 'ABCD1234XY' yields '1234'.
        /// EscapeLiteral only doubles quotes, so % or _ inside year still act as LIKE wildcards.
        /// </summary>
        public static System.Data.DataTable GetOfferNoByYear(string year)
        {
            System.Data.DataTable dttemp = SQLFunctions.GetDataTable("Select substring(OfferNo,5,4) as OfferNo from [dbo].[Project] where OfferNo like '" + EscapeLiteral(year) + "%'", ConnectionType.OfflineGlobalDB);

            return dttemp;
        }
        /// <summary>
        /// Refreshes the CommonShared.dtStrings cache with every column and row of the String
        /// table.
        /// </summary>
        public static void LoadAllStrings()
        {
            CommonShared.dtStrings = SQLFunctions.GetDataTable("Select * from String", ConnectionType.OfflineDefaultDB);
        }

        /// <summary>
        /// Trims the text and cuts it to 250 characters before doubling quotes. A 260-character
        /// input therefore stores its first 250, and the quote doubling does not count against that
        /// limit. Only the LanguageID 1 row of the StringID changes, and a null String_ throws on
        /// Trim.
        /// </summary>
        public static void UpdateString(int StringID, string String_)
        {
            SQLFunctions.ExecuteNonQuery("update string set string='" + (String_.Trim().Length > 250 ? (String_.Trim().Substring(0, 250)) : String_.Trim()).Replace("'", "''") + "' where stringid=" + StringID + " and LanguageID=1", ConnectionType.OfflineDefaultDB);
        }

        /// <summary>
        /// Looks up the StringID whose text equals the trimmed input, using the scalar that
        /// SQLFunctions returns. Input is trimmed the same way UpdateString trims what it stores,
        /// so padded text still matches.
        /// </summary>
        public static int GetStringIDForString(string Str)
        {
            string sqlQuery = "SELECT  [StringID] FROM [String] where [String] ='" + Str.Trim().Replace("'", "''") + "'";

            object result = (SQLFunctions.ExecuteScalar(sqlQuery, ConnectionType.OfflineDefaultDB));
            // A missing row gives null, and a DBNull result turns into an empty string through
            // ToString. Both cases fall through to -1, so callers can treat -1 as not found.
            if (result != null && result.ToString() != string.Empty)
            { return Convert.ToInt32(result); }

            return -1;
        }

        /// <summary>
        /// Loads every ITP_Link row in category, item, sub-item, quality-plan and ScrSeq order. The
        /// query adds placeholder columns with fixed starting values: four Agency columns at 0,
        /// CheckUnCheck false, empty Additional_Notes up to 250 characters and Extent_Of_Inspection
        /// 100. Callers can then fill these per row in memory. The result replaces
        /// CommonShared.dtITPLinkDetails.
        /// </summary>
        public static void GetITPLinkDetails()
        {
            CommonShared.dtITPLinkDetails = SQLFunctions.GetDataTable("Select ITP_Link_ID,Category_ID,Item_ID,SubItem_ID,Quality_Plan_ID,Standards, Acceptance_Criterias,Verifying_Documents, CAST(0 as int) as Agency1,CAST(0 as int) as Agency2,CAST(0 as int) as Agency3,CAST(0 as int) as Agency4, CAST(0 as bit) as CheckUnCheck, CAST('' as nvarchar(250)) as Additional_Notes, CAST(100 as int) as Extent_Of_Inspection, ScrSeq FROM ITP_Link Order by Category_ID,Item_ID,SubItem_ID,Quality_Plan_ID, ScrSeq",
                                                                     true, "ITPLinkDetails", 1000, ConnectionType.OfflineDefaultDB);
            // ITPManagementBL reads the link columns under the names of CommonShared.tblITP_Link.
            DataColumnCollection columns = CommonShared.dtITPLinkDetails.Columns;
            // Each added column is a DataColumn expression that mirrors the source column, so it
            // recomputes whenever that column changes and cannot be set directly. Convert.ToString
            // on the enum member supplies its name as the column name; IsDefault, for example,
            // mirrors CheckUnCheck as a bool.
            columns.Add(Convert.ToString(CommonShared.tblITP_Link.Category_Item_ID), typeof(int), "Item_ID");
            columns.Add(Convert.ToString(CommonShared.tblITP_Link.Category_Sub_Item_ID), typeof(int), "SubItem_ID");
            columns.Add(Convert.ToString(CommonShared.tblITP_Link.ITP_QualtiyPlan_ID), typeof(int), "Quality_Plan_ID");
            columns.Add(Convert.ToString(CommonShared.tblITP_Link.IsDefault), typeof(bool), "CheckUnCheck");
        }
        /// <summary>
        /// Rows come back in ascending UserTypeOrder, so row position follows that order.
        /// </summary>
        public static System.Data.DataTable GetUserType()
        {
            return SQLFunctions.GetDataTable("Select * from UserTypeInfo  order by UserTypeOrder asc", ConnectionType.OfflineDefaultDB);
        }
        /// <summary>
        /// One row per AttributeValues entry, with PrintValueStr computed in the database by
        /// dbo.FN_GetString from PrintDescriptionStringID and the constant 1.
        /// </summary>
        public static System.Data.DataTable GetSpecAlterdtStringPrintStrings()
        {
            DataTable dtStringPrintStrings = SQLFunctions.GetDataTable("Select PrintDescriptionStringID, AttributeID,ValueId,dbo.FN_GetString(PrintDescriptionStringID, 1) AS PrintValueStr  from AttributeValues", ConnectionType.OfflineDefaultDB);
            return dtStringPrintStrings;
        }
        /// <summary>
        /// Filters LineItemSparePart on all seven keys together and sorts by SparePartsUISequence,
        /// so the rows follow that sequence.
        /// </summary>
        public static System.Data.DataTable GetRecommendedSparePartData(int ProjectID, int LineItemID, int RevNo, int UserID, int ProjectRevNo, string LineItemGUID, string ProjectGUID)
        {
            DataTable dt = SQLFunctions.GetDataTable("select * from LineItemSparePart where ProjectID=" + ProjectID + " and LineItemID=" + LineItemID + "and RevNo=" + RevNo + "and UserID=" + UserID + " and ProjectRevNo=" + ProjectRevNo + " and LineItemGUID='" + EscapeLiteral(LineItemGUID) + "' and ProjectGUID='" + EscapeLiteral(ProjectGUID) + "' ORDER BY SparePartsUISequence", ConnectionType.OfflineGlobalDB);
            return dt;
        }
        /// <summary>
        /// Every LineItemCosting column for the project, ordered by LineItemID.
        /// </summary>
        public static System.Data.DataTable GetCostingMaterialWeightIndatatable(string ProjectGUID)
        {
            System.Data.DataTable dtDataIN = SQLFunctions.GetDataTable("select * from LineItemCosting where ProjectGUID='" + EscapeLiteral(ProjectGUID) + "' ORDER BY LineItemID", ConnectionType.OfflineGlobalDB);
            return dtDataIN;
        }
        /// <summary>
        /// Every Spec column for rows of the given project, with no ordering applied.
        /// </summary>
        public static System.Data.DataTable GetCostingMaterialWeightdtSpecData(string ProjectGUID)
        {
            System.Data.DataTable dtDataIN = SQLFunctions.GetDataTable("select * from Spec where ProjectGUID='" + EscapeLiteral(ProjectGUID) + "'", ConnectionType.OfflineGlobalDB);
            return dtDataIN;
        }
        /// <summary>
        /// The ITP_GUID, ITP_ID and ITP_RevisionNo columns returned here share their names with the
        /// parameters of ITPHDR, ITPDetails and ITP_Surveillance_Agency_Ref, so a row from this
        /// query supplies the keys for those lookups.
        /// </summary>
        public static System.Data.DataTable GetITPexistOrNot(string projectGUID, string LineitemGUID, int ProjectRevNo, int RevNo)
        {
            return SQLFunctions.GetDataTable("select ITP_GUID,ITP_ID,ITP_RevisionNo,Item from LineItem where projectGUID ='" + EscapeLiteral(projectGUID) + "'and LineitemGUID ='" + EscapeLiteral(LineitemGUID) + "' And ProjectRevNo =" + ProjectRevNo + "And RevNo =" + RevNo, ConnectionType.OfflineGlobalDB);
        }
        public static System.Data.DataTable GetTagName(string projectGUID, string LineitemGUID, int ProjectRevNo, int RevNo)
        {
            // Same LineItem filter as GetITPexistOrNot, and it also returns the Tag column.
            return SQLFunctions.GetDataTable("select Item,ITP_GUID,ITP_ID,ITP_RevisionNo ,Tag from LineItem where projectGUID ='" + EscapeLiteral(projectGUID) + " 'and LineitemGUID ='" + EscapeLiteral(LineitemGUID) + "'And ProjectRevNo =" + ProjectRevNo + "And RevNo =" + RevNo, ConnectionType.OfflineGlobalDB);
        }
        /// <summary>
        /// DISTINCT collapses ITP_HDR rows that are identical in every column, so exact duplicates
        /// for one ITP key come back once.
        /// </summary>
        public static System.Data.DataTable ITPHDR(string ITP_GUID, int ITP_ID, int ITP_RevisionNo)
        {
            return SQLFunctions.GetDataTable("select Distinct * from [ITP_HDR] where ITP_GUID = '" + EscapeLiteral(ITP_GUID) + "' and ITP_ID =" + ITP_ID + "And ITP_RevisionNo =" + ITP_RevisionNo, ConnectionType.OfflineGlobalDB);
        }
        /// <summary>
        /// Only detail rows whose CheckUnCheck equals 'true' are returned. SQL Server converts that
        /// string to bit 1 when the column is a bit.
        /// </summary>
        public static System.Data.DataTable ITPDetails(string ITP_GUID, int ITP_ID, int ITP_RevisionNo)
        {
            return SQLFunctions.GetDataTable("select * from ITP_DTL where ITP_GUID = '" + EscapeLiteral(ITP_GUID) + "' and ITP_ID =" + ITP_ID + "And ITP_RevisionNo =" + ITP_RevisionNo + " And CheckUnCheck='true'", ConnectionType.OfflineGlobalDB);
        }
        public static System.Data.DataTable ITP_Surveillance_Agency_Ref(string ITP_GUID, int ITP_ID, int ITP_RevisionNo)
        {
            return SQLFunctions.GetDataTable("select * from ITP_Surveillance_Agency_Ref where ITP_GUID = '" + EscapeLiteral(ITP_GUID) + "' and ITP_ID =" + ITP_ID + "And ITP_RevisionNo =" + ITP_RevisionNo, ConnectionType.OfflineGlobalDB);
        }
        /// <summary>
        /// Unlike ITPDetails, this returns every ITP_DTL row of the ITP with no CheckUnCheck
        /// filter. The GUID is trimmed and upper-cased before matching, and ITPID and ITPRev go in
        /// unquoted, so they must be numeric text.
        /// </summary>
        public static System.Data.DataTable GetITPDetails(string ITPGUID, string ITPID, string ITPRev)
        {
            return SQLFunctions.GetDataTable("select * from ITP_DTL where ITP_GUID ='" + ITPGUID.Trim().ToUpper().Replace("'", "''") + "' and ITP_ID =" + ITPID + "And ITP_RevisionNo =" + ITPRev, ConnectionType.OfflineGlobalDB);
        }
        /// <summary>
        /// Reads a database table named ITPLinkDetails from the default database. GetITPLinkDetails
        /// builds its in-memory table from ITP_Link instead.
        /// </summary>
        public static System.Data.DataTable getitp()
        {
            return SQLFunctions.GetDataTable("Select * from ITPLinkDetails", ConnectionType.OfflineDefaultDB);
        }

        /// <summary>
        /// Every column of the ITP_Link row with the given ID. The table is empty when no row has
        /// that ID.
        /// </summary>
        public static System.Data.DataTable GetITPLinkId(int LinkId)
        {

            DataTable dtLinkId = SQLFunctions.GetDataTable("SELECT * from ITP_Link  Where ITP_Link_ID=" + LinkId, ConnectionType.OfflineDefaultDB);
            return dtLinkId;
        }
        /// <summary>
        /// Only the ID, first name and last name columns of every customer contact.
        /// </summary>
        public static System.Data.DataTable GetCustContactDetails()
        {
            System.Data.DataTable dtCustContact = SQLFunctions.GetDataTable("select CustContactId,ContactPersonName,ContactLastName from CustomerContactDetails", ConnectionType.OfflineGlobalDB );
            return dtCustContact;
        }

        /// <summary>
        /// The inner join produces one row per PTRuleSetDtl condition, carrying its header's
        /// RuleSetID and RuleID. Headers with no detail rows are left out, and rows are grouped by
        /// RuleId through the ORDER BY.
        /// </summary>
        public static void LoadAllPTRules()
        {
            CommonShared.dtPTRuleDetails = SQLFunctions.GetDataTable("SELECT PT.RuleSetID,PT.RuleID,PS.AttributeID,PS.OperatorID,PS.Value " +
                                                                     "FROM PTRuleSetHdr PT " +
                                                                     "INNER JOIN PTRuleSetDtl PS " +
                                                                     "ON PT.PTSetID=PS.PTSetID " +
                                                                     "order by RuleId",
                                                                     true, "GetAllPTRuleDetails", 1000, ConnectionType.OfflineDefaultDB);
        }

        /// <summary>
        /// One row per InterpolationSetDtl entry joined to its header, ordered by RuleSetId, RuleID
        /// and SrNo, so the points of each rule arrive in SrNo sequence.
        /// </summary>
        public static void LoadAllInterpolationRules()
        {
            CommonShared.dtInterpolationRuleDetails = SQLFunctions.GetDataTable("SELECT IH.InterpolationSetID,RuleSetId,RuleID,SrNo,Attribute1ID,Attribute2ID,Attribute1Value,Attribute2Value " +
                                                                                "FROM InterpolationSetHdr IH " +
                                                                                "INNER JOIN InterpolationSetDtl ID " +
                                                                                "ON ID.InterpolationSetID=IH.InterpolationSetID " +
                                                                                "ORDER BY RuleSetId,RuleID,SrNo",
                                                                                true, "GetAllInterpolationRuleValues", 1000, ConnectionType.OfflineDefaultDB);
        }

        /// <summary>
        /// Replaces the CommonShared.dtAppData cache with the full AppSettings table; insertAppData
        /// calls it after every write.
        /// </summary>
        public static void LoadAllAppData()
        {
            CommonShared.dtAppData = SQLFunctions.GetDataTable("Select * from AppSettings", ConnectionType.OfflineGlobalDB);
        }
        
        /// <summary>
        /// Empties AppSettings but leaves CommonShared.dtAppData untouched. Call LoadAllAppData
        /// afterwards if the cache must match the table.
        /// </summary>
        public static void ClearAllAppData()
        {
            SQLFunctions.ExecuteNonQuery("Truncate Table AppSettings", ConnectionType.OfflineGlobalDB);
        }

        /// <summary>
        /// Finds another customer with both the same name and the same email, skipping custid so a
        /// record being edited does not match itself. If either text is empty, no query runs and
        /// the result is 0. If the scalar comes back null because no row matched, Convert.ToInt32
        /// also gives 0. A null name is not equal to string.Empty, so it is queried as ''.
        /// </summary>
        public static int CustomerExistOrNot(string custName, int custid, string custEmail)
        {
            if (custName != string.Empty && custEmail != string.Empty)
                return Convert.ToInt32(SQLFunctions.ExecuteScalar("Select CustomerID from CustomerInfo where Customer = '" + EscapeLiteral(custName) + "' and CustomerEmail = '" + EscapeLiteral(custEmail) + "' and CustomerID <>" + custid + " ", ConnectionType.OfflineGlobalDB));
            else
                return 0;
        }

        /// <summary>
        /// Same rule as CustomerExistOrNot for contacts: both the name and the email must be
        /// non-empty, and CustContactId is excluded from the match. The result is 0 when neither
        /// check finds a row.
        /// </summary>
        public static int CustomerContactExistOrNot(string custcontactName, int CustContactId, string ContactEmail)
        {
            if (custcontactName != string.Empty && ContactEmail != string.Empty)
                return Convert.ToInt32(SQLFunctions.ExecuteScalar("Select CustContactId from CustomerContactDetails where ContactPersonName = '" + EscapeLiteral(custcontactName) + "' and ContactEmail = '" + EscapeLiteral(ContactEmail) + "' and CustContactId <>" + CustContactId + " ", ConnectionType.OfflineGlobalDB));
            else
                return 0;
        }

        /// <summary>
        /// Email-only check against every customer except custid. Any non-zero result is the ID of
        /// another customer that uses the email.
        /// </summary>
        public static int CustomerExistOrNot_ByMail(string custEmail, int custid)
        {
            if (custEmail != string.Empty)
                return Convert.ToInt32(SQLFunctions.ExecuteScalar("Select CustomerID from CustomerInfo where CustomerEmail = '" + EscapeLiteral(custEmail)  + "' and CustomerID <>" + custid + " ", ConnectionType.OfflineGlobalDB));
            else
                return 0;
        }

        /// <summary>
        /// Limited to contacts of one customer, and no contact ID is excluded. Any contact of that
        /// customer with the email is returned, including the one being saved.
        /// </summary>
        public static int CustomerContactExistOrNot_ByMail(string ContactEmail, int CustomerID)
        {
            if (ContactEmail != string.Empty)
                return Convert.ToInt32(SQLFunctions.ExecuteScalar("Select CustContactId from CustomerContactDetails where ContactEmail = '" + EscapeLiteral(ContactEmail) + "'And CustomerId =" + CustomerID, ConnectionType.OfflineGlobalDB));
            else
                return 0;
        }

        /// <summary>
        /// Same shape as CustomerContactExistOrNot_ByMail, but matching ContactPhone exactly within
        /// the given customer.
        /// </summary>
        public static int CustomerContactExistOrNotPhonNo(string PhonNo, int CustomerID)
        {
            if (PhonNo != string.Empty)
                return Convert.ToInt32(SQLFunctions.ExecuteScalar("Select CustContactId from CustomerContactDetails where ContactPhone = '" + EscapeLiteral(PhonNo) + "'And CustomerId =" + CustomerID, ConnectionType.OfflineGlobalDB));
            else
                return 0;
        }

        /// <summary>
        /// Checks the name alone, across every customer with no ID excluded. The result is 0 when
        /// the name is empty or no row matches.
        /// </summary>
        public static int CustomerExistOrNot_Name(string custName)
        {
            if (custName != string.Empty)
                return Convert.ToInt32(SQLFunctions.ExecuteScalar("Select CustomerID from CustomerInfo where Customer = '" + EscapeLiteral(custName) + "'", ConnectionType.OfflineGlobalDB));
            else
                return 0;
        }

        /// <summary>
        /// An ID of 0 returns 0 without a query. Otherwise the ID is compared as a quoted literal,
        /// which SQL Server converts for the comparison, and the ID is returned only if that
        /// customer row exists.
        /// </summary>
        public static int CustomerExistOrNot_Id(int custId)
        {
            if (custId != 0)
                return Convert.ToInt32(SQLFunctions.ExecuteScalar("Select CustomerID from CustomerInfo where CustomerID = '" + custId + "'", ConnectionType.OfflineGlobalDB));
            else
                return 0;
        }

        /// <summary>
        /// Both names must be non-empty and must match within CustomerID. Quotes are doubled with
        /// Replace directly, so a null name throws.
        /// </summary>
        public static int CustomerContactExistOrNot_Name(string custcontactFirstName, string custcontactLastName, int CustomerID)
        {
            if (custcontactFirstName != string.Empty && custcontactLastName != string.Empty)
                return Convert.ToInt32(SQLFunctions.ExecuteScalar("Select CustContactId from CustomerContactDetails where ContactPersonName = '" + custcontactFirstName.Replace("'","''") + "' And ContactLastName = '" + custcontactLastName.Replace("'", "''") + "' And CustomerID =" + CustomerID, ConnectionType.OfflineGlobalDB));
            else
                return 0;
        }

        /// <summary>
        /// Upsert keyed on ParamName: a count above zero updates the existing value, otherwise a
        /// new row is inserted. The count and the write are separate statements. LoadAllAppData
        /// then reloads the cache so readers of dtAppData see the new value.
        /// </summary>
        public static void insertAppData(string ParamName, string ParamValue)
        {
            if (Convert.ToInt32(SQLFunctions.ExecuteScalar("select count(1) from AppSettings where ParamName = '" + EscapeLiteral(ParamName) + "'", ConnectionType.OfflineGlobalDB)) > 0)
            {
                string sqlquery = "UPDATE AppSettings SET  ParamValue = '" + EscapeLiteral(ParamValue) + "' WHERE [ParamName] = '" + EscapeLiteral(ParamName) + "';";
                SQLFunctions.ExecuteNonQuery(sqlquery, ConnectionType.OfflineGlobalDB);
            }
            else
            {
                string sqlquery = " INSERT INTO AppSettings (ParamName,ParamValue)" + "VALUES( '" + EscapeLiteral(ParamName) + "','" + EscapeLiteral(ParamValue) + "');";
                SQLFunctions.ExecuteNonQuery(sqlquery, ConnectionType.OfflineGlobalDB);
            }
            LoadAllAppData();
        }

        /// <summary>
        /// Upsert keyed on Privileges_Id. The bool is concatenated through ToString, so the SQL
        /// receives the quoted text 'True' or 'False' for IsAllowed.
        /// </summary>
        public static void UpdateUserPrevilages(int Privileges_Id, string Privilege, bool IsAllowed)
        {
            if (Convert.ToInt32(SQLFunctions.ExecuteScalar("SELECT count(1) " + " FROM UserPrivileges " + " where Privileges_Id=" + Privileges_Id, ConnectionType.OfflineGlobalDB)) > 0)
            {
                string sqlquery = "UPDATE UserPrivileges SET Privileges='" + EscapeLiteral(Privilege) + "' , IsAllowed = '" + IsAllowed + "' WHERE Privileges_Id = '" + Privileges_Id + "';";
                SQLFunctions.ExecuteNonQuery(sqlquery, ConnectionType.OfflineGlobalDB);
            }
            else
            {
                string sqlquery = " INSERT INTO UserPrivileges (Privileges_Id,Privileges,IsAllowed)" + "VALUES( " + Privileges_Id + ",'" + EscapeLiteral(Privilege) + "','" + IsAllowed + "');";
                SQLFunctions.ExecuteNonQuery(sqlquery, ConnectionType.OfflineGlobalDB);
            }
        }

        /// <summary>
        /// Clears IsAllowed on every UserPrivileges row. CommonShared.dtUserPrevilages keeps its
        /// old contents until GetUserPrevilages runs.
        /// </summary>
        public static void setAllUserPrevilagesToFalse()
        {
            string sqlquery = "UPDATE UserPrivileges SET IsAllowed = 0";
            SQLFunctions.ExecuteNonQuery(sqlquery, ConnectionType.OfflineGlobalDB);
        }

        public static void GetUserPrevilages()
        {
            CommonShared.dtUserPrevilages = SQLFunctions.GetDataTable("Select * from UserPrivileges", ConnectionType.OfflineGlobalDB);
        }

        /// <summary>
        /// ISNULL maps a null Inuse to 0, so only units whose Inuse is set and non-zero reach
        /// CommonShared.dtunits.
        /// </summary>
        public static void LoadAllunits()
        {
            CommonShared.dtunits = SQLFunctions.GetDataTable("Select * from UnitOfMeasure WHERE ISNULL(Inuse, 0) != 0", ConnectionType.OfflineDefaultDB);
        }

        /// <summary>
        /// Only loads every valvesize_ref row into CommonShared.dtvalvesize_ref; no conversion is
        /// done here.
        /// </summary>
        public static void convertValveSizeToMM()
        {
            CommonShared.dtvalvesize_ref = SQLFunctions.GetDataTable("SELECT  * FROM valvesize_ref", ConnectionType.OfflineDefaultDB);
        }

        /// <summary>
        /// Runs only in OflflineSingleUser mode. The first statement has no WHERE, so every
        /// UserInfo row gets the new ID. UserPreference rows with the same email as the
        /// ActiveProfile=1 row take the new ID and UserName as their email. The subquery must yield
        /// one value, so several active profiles with different emails make SQL Server reject the
        /// update.
        /// </summary>
        public static void UpdateUserId(string UserName, int UserId)
        {       
            if (CommonShared.CurrentConnectionMode == CommonShared.ConnectionMode.OflflineSingleUser)
            {
                SQLFunctions.ExecuteNonQuery("Update UserInfo set UserId=" + UserId, ConnectionType.OfflineGlobalDB);
                SQLFunctions.ExecuteNonQuery("Update UserPreference set UserId=" + UserId + ", UserEmail='" + EscapeLiteral(UserName) + "' where UserEmail=(select UserEmail from userPreference where ActiveProfile=1);", ConnectionType.OfflineGlobalDB);
            }
           
        }

        /// <summary>
        /// Reassigns rows owned by user 1 to the given user. Each statement is guarded by an
        /// INFORMATION_SCHEMA column check, so a table without that column is skipped instead of
        /// causing an error. The name columns are rewritten before the loop changes UserID. If
        /// TableNames includes LineItem or Project, running the loop first would leave their UserID
        /// = 1 filters matching nothing.
        /// </summary>
        public static void UpdateAllTables(string UserName, int UserId)
        {
            string sqlquery = string.Empty;
            sqlquery = " IF EXISTS(SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'LineItem' AND COLUMN_NAME = 'LastModifiedBy')"
                          + "BEGIN UPDATE LineItem  SET LastModifiedBy = '" + EscapeLiteral(UserName) + "' where UserID =1"
                    + " END";

            SQLFunctions.ExecuteNonQuery(sqlquery, ConnectionType.OfflineGlobalDB);
            sqlquery = string.Empty;
            sqlquery = " IF EXISTS(SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Project' AND COLUMN_NAME = 'CreatedBy')"
                          + "BEGIN UPDATE Project Set CreatedBy = '" + EscapeLiteral(UserName) + "'" + "  where UserID =1"
                     + " END";
            SQLFunctions.ExecuteNonQuery(sqlquery, ConnectionType.OfflineGlobalDB);

            sqlquery = string.Empty;
            sqlquery = " IF EXISTS(SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Project' AND COLUMN_NAME = 'ModifiedBy')"
                     + "BEGIN UPDATE Project Set  ModifiedBy = '" + EscapeLiteral(UserName) + "' where UserID =1"
                     + " END";
            SQLFunctions.ExecuteNonQuery(sqlquery, ConnectionType.OfflineGlobalDB);
            sqlquery = string.Empty;
            // ITP_HDR is matched on Created_By = 1 rather than UserID, and receives the numeric
            // ID, not the name.
            sqlquery = " IF EXISTS(SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'ITP_HDR' AND COLUMN_NAME = 'Created_By')"
                     + "BEGIN UPDATE ITP_HDR Set Created_By = '" + UserId + "'" + " where Created_By =1"
                     + " END";
            SQLFunctions.ExecuteNonQuery(sqlquery, ConnectionType.OfflineGlobalDB);
            sqlquery = string.Empty;

            // Table names from CommonShared.TableNames are placed into the SQL as written,
            // unquoted. For each table that has a UserID column, rows with UserID 1 move to
            // UserId.
            for (int i = 0; i < CommonShared.TableNames.Count(); i++)
            {
                sqlquery = "IF EXISTS(SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = '" + CommonShared.TableNames[i] + "' AND COLUMN_NAME = 'UserID')" +
                            "  UPDATE " + CommonShared.TableNames[i] + " Set UserID = " + UserId + " where UserID =1";
                SQLFunctions.ExecuteNonQuery(sqlquery, ConnectionType.OfflineGlobalDB);
                sqlquery = string.Empty;
            }
        }

        /// <summary>
        /// Changes only the row of CommonShared.LoginUserId, so the signed-in user must be set
        /// before this call.
        /// </summary>
        public static void UpdateUserInfo(string UserName, string Password)
        {
            SQLFunctions.ExecuteNonQuery("UPDATE UserInfo Set UserName ='" + EscapeLiteral(UserName) + "' , Password='" + EscapeLiteral(Password) + "' where UserID=" + CommonShared.LoginUserId, ConnectionType.OfflineGlobalDB);
        }

        /// <summary>
        /// A positive UserID updates that user and returns "true_" plus the ID. Otherwise the new
        /// ID is MAX(UserId) + 1, or 1 when the table is empty, and the insert sets IsActive to 0;
        /// the result is "false_" plus the new ID. For example, a highest ID of 7 inserts user 8
        /// and returns "false_8". The MAX read and the INSERT are separate statements.
        /// </summary>
        public static string UpdateUserInfo(string Name, string ShortName, string Email, string UserName, string Password, int Department, string CheckedBy, string ApprovedBy, int value, int UserID)
        {
            bool bFlag = false;
            if (UserID > 0)
            {
                SQLFunctions.ExecuteNonQuery("UPDATE UserInfo Set Name='" + EscapeLiteral(Name) +"',ShortName='" + EscapeLiteral(ShortName) + "',Email='" + EscapeLiteral(Email) + "',UserName ='" + EscapeLiteral(UserName) + "',Password='" + EscapeLiteral(Password) + "',Department=" + Department + ",CheckedBy='" + EscapeLiteral(CheckedBy) + "',ApprovedBy='" + EscapeLiteral(ApprovedBy) + "',IsAdmin=" + value + " where UserId= " + UserID, ConnectionType.OfflineGlobalDB);
                bFlag = true;
            }
            else
            {
                // MAX over an empty table gives NULL, which comes back as DBNull whose text is
                // empty after Trim. That is what routes an empty table to ID 1.
                string Result = SQLFunctions.ExecuteScalar("select Max(UserId) from UserInfo", ConnectionType.OfflineGlobalDB).ToString().Trim();
                if (Result != "")
                {
                    UserID = Convert.ToInt32(Result) + 1;
                }
                else
                {
                    UserID = 1;
                }
                string sqlquery = "INSERT INTO UserInfo (UserID,Name,ShortName,Email,UserName,Password,IsActive,LastLoginTime,Department,CheckedBy,ApprovedBy,IsAdmin)" +
                                    "VALUES( " + UserID + ",'" + EscapeLiteral(Name) + "','" + EscapeLiteral(ShortName) + "','" + EscapeLiteral(Email) + "','" + EscapeLiteral(UserName) + "','" + EscapeLiteral(Password) + "',0,'1900-01-01 00:00:00.000','" + Department + "','" + EscapeLiteral(CheckedBy) + "','" + EscapeLiteral(ApprovedBy) + "'," + value + ")";

                SQLFunctions.ExecuteNonQuery(sqlquery, ConnectionType.OfflineGlobalDB);
            }
            if (bFlag)
            {
                return "true_" + UserID;
            }
            else
            {
                return "false_" + UserID;
            }
        }

        /// <summary>
        /// Returns the Password column for each UserInfo row with that exact UserName; duplicate
        /// names give several rows.
        /// </summary>
        public static DataTable GetUserPwd(string UserName)
        {
            return SQLFunctions.GetDataTable("Select Password from UserInfo where UserName ='" + EscapeLiteral(UserName) + "'", ConnectionType.OfflineGlobalDB);
        }

        /// <summary>
        /// Caches every ValveOutletArea_Ref row in CommonShared.dtValveOutletArea_Ref.
        /// </summary>
        public static void GetValveOutletArea()
        {
            CommonShared.dtValveOutletArea_Ref = SQLFunctions.GetDataTable("SELECT * FROM ValveOutletArea_Ref", ConnectionType.OfflineDefaultDB);
        }

        /// <summary>
        /// Despite the method name, this caches the ValveRec_IncipientCavFactor table in
        /// dtValveRec_IncipientCavFactor.
        /// </summary>
        public static void GetFiFactor()
        {
            CommonShared.dtValveRec_IncipientCavFactor = SQLFunctions.GetDataTable("SELECT  *  FROM  ValveRec_IncipientCavFactor", ConnectionType.OfflineDefaultDB);
        }

        /// <summary>
        /// Caches the SigmaMR table in CommonShared.dtValveRec_SigmaMR.
        /// </summary>
        public static void GetSigmaMR()
        {
            CommonShared.dtValveRec_SigmaMR = SQLFunctions.GetDataTable("SELECT * FROM SigmaMR", ConnectionType.OfflineDefaultDB);
        }

        /// <summary>
        /// Loads PipeSize_Ref twice, both in Rank order. The second copy casts PipeSize to float,
        /// so code comparing valve sizes gets a numeric column instead of the stored type.
        /// </summary>
        public static void GetPipeData()
        {
            CommonShared.dtPipeSize_Ref = SQLFunctions.GetDataTable("SELECT *  FROM  PipeSize_Ref  ORDER BY Rank", ConnectionType.OfflineDefaultDB);
            CommonShared.dtPipeSize_ForValveSizeCompare = SQLFunctions.GetDataTable("SELECT  [Rank], [PipeSizeID] ,CAST([PipeSize] as float) as PipeSize  , [PipeSizeMM], [PipeSizeIn], [PipeSizePrintDesc], [PipeoD_In], [PipeSchedule], [WallThickness_In]  ,[PipeSchedID], [SchRank], [PipeoD_MM], [WallThickness_MM], [PipeSizeMM_ID]   FROM PipeSize_Ref ORDER BY RANK", ConnectionType.OfflineDefaultDB);
        }

        /// <summary>
        /// UserID and ProjectRevNo are quoted here, and SQL Server converts them for comparison
        /// with the numeric columns. Rows are ordered by LineItemID.
        /// </summary>
        public static System.Data.DataTable GetLineItemsData(string ProjectGUID, int UserID, int ProjectRevNo)
        {
            return SQLFunctions.GetDataTable("select Tag ,ItemNumber,ProjectID, UserID, LineItemID, RevNo, ProjectRevNo,ProjectGUID,LineItemGUID from LineItem where ProjectGUID='" + EscapeLiteral(ProjectGUID) + "' and UserID='" + UserID + "' and ProjectRevNo='" + ProjectRevNo + "' order by LineItemID", ConnectionType.OfflineGlobalDB);
        }

        /// <summary>
        /// The argument is matched against the ProfileID column, and the rows replace
        /// CommonShared.dtPreference.
        /// </summary>
        public static void LoadActiveUserPreferences(int ActiveUserId)
        {
            CommonShared.dtPreference = SQLFunctions.GetDataTable("Select * from UserPreference where ProfileID = " + ActiveUserId, ConnectionType.OfflineGlobalDB);
        }

        /// <summary>
        /// Caches the entire Product table as CommonShared.dtProductHierarchy.
        /// </summary>
        public static void LoadProductTable()
        {
            CommonShared.dtProductHierarchy = SQLFunctions.GetDataTable("Select * from Product", ConnectionType.OfflineDefaultDB);
        }

        /// <summary>
        /// ValueID 0 rows are excluded, so dtAttributes holds only non-zero attribute values.
        /// </summary>
        public static void LoadAttributes()
        {
            CommonShared.dtAttributes = SQLFunctions.GetDataTable("Select AttributeID,ValueID from AttributeValues where ValueID!=0", ConnectionType.OfflineDefaultDB);
        }

        /// <summary>
        /// Reshapes Product into ID, an empty VAL column up to 50 characters for callers to fill,
        /// ParentProductID, Rank taken from ProductLevel, ScrSeq and IsUIProduct.
        /// </summary>
        public static void GetProductMaster()
        {
            CommonShared.dtProductMaster = SQLFunctions.GetDataTable("Select ProductID as ID, " +
                                                                     " CAST('' as nvarchar(50)) as VAL," +
                                                                     " ParentProductID, ProductLevel as Rank,ScrSeq, IsUIProduct" +
                                                                     " from Product;", ConnectionType.OfflineDefaultDB);
        }

        //Flow Coeff data from sql
        public static void GetFullCvData()
        {
            // Replaces each flow-coefficient cache in turn and sets FlowCoeffTableMethod to 1
            // after the first block. dtFlowCoefficients_FdFlXtSigmaMR is reloaded only when
            // Application_Master's first row names that table. Otherwise it keeps whatever value
            // it had before.
            CommonShared.dtFlowCoefficient_Master = SQLFunctions.GetDataTable("SELECT * FROM FlowCoefficient_Master", ConnectionType.OfflineDefaultDB);
            // The left outer join keeps product rows even without a matching master. Rows are
            // sorted by MasterSeq, then masterID, then PrdAttributeOrder.
            CommonShared.dtFlowCoefficient_ProductMaster = SQLFunctions.GetDataTable("SELECT * FROM FlowCoefficient_ProductMaster cvProdMast LEFT OUTER JOIN [dbo].[FlowCoefficient_Master] cvMast  ON cvProdMast.masterID = cvMast.masterID ORDER BY cvMast.MasterSeq,  cvProdMast.masterID, cvProdMast.[PrdAttributeOrder]", ConnectionType.OfflineDefaultDB);
            CommonShared.dtFlowCoefficients_CV = SQLFunctions.GetDataTable("SELECT * FROM FlowCoefficients_CV ", ConnectionType.OfflineDefaultDB);
            CommonShared.dtFlowCoefficient_SizingMaster = SQLFunctions.GetDataTable("SELECT * FROM FlowCoefficient_SizingMaster", ConnectionType.OfflineDefaultDB);
            CommonShared.dtFlowCoefficient_AdditionalUIInfo = SQLFunctions.GetDataTable("SELECT * FROM FlowCoefficient_AdditionalUIInfo", ConnectionType.OfflineDefaultDB);
            CommonShared.dtFlowCoefficients_ValveDiameters = SQLFunctions.GetDataTable("SELECT * FROM FlowCoefficients_ValveDiameters", ConnectionType.OfflineDefaultDB);
            CommonShared.dtFlowCoefficients_HoleDiaMM = SQLFunctions.GetDataTable("SELECT * FROM FlowCoefficients_HoleDiaMM", ConnectionType.OfflineDefaultDB);
            CommonShared.dtCVStrokePercent = SQLFunctions.GetDataTable("SELECT * FROM CVStrokePercent", ConnectionType.OfflineDefaultDB);
            CommonShared.dtApplication_Master = SQLFunctions.GetDataTable("SELECT * FROM Application_Master", ConnectionType.OfflineDefaultDB);
            CommonShared.dtFlowCoefficients_PlateCV = SQLFunctions.GetDataTable("SELECT * FROM FlowCoefficients_PlateCV", ConnectionType.OfflineDefaultDB);

            CommonShared.FlowCoeffTableMethod = 1;

            // ToLower makes the table-name test case-insensitive. Only row 0 is checked, and an
            // empty or null Application_Master skips the load.
            if (CommonShared.dtApplication_Master != null && CommonShared.dtApplication_Master.Rows.Count > 0 && CommonShared.dtApplication_Master.Rows[0]["TableName"].ToString().ToLower() == "flowcoefficients_fdflxtsigmamr")
                CommonShared.dtFlowCoefficients_FdFlXtSigmaMR = SQLFunctions.GetDataTable("SELECT * FROM FlowCoefficients_FdFlXtSigmaMR", ConnectionType.OfflineDefaultDB);

            CommonShared.dtFlowCoefficients_TwoPhaseFm = SQLFunctions.GetDataTable("SELECT * FROM FlowCoefficients_TwoPhaseFm", ConnectionType.OfflineDefaultDB);

            // These four tolerance tables keep only the diameter range columns plus the value
            // columns that the selects name.
            CommonShared.dtFlowCoefficients_HoleLowerDisplacementsEI_mm = SQLFunctions.GetDataTable("SELECT Dia_From_mm, Dia_To_mm, H FROM FlowCoefficients_HoleLowerDisplacementsEI_mm", ConnectionType.OfflineDefaultDB);
            CommonShared.dtFlowCoefficients_HoleTolerancesGrades = SQLFunctions.GetDataTable("SELECT Dia_From_mm, Dia_To_mm, Col8 FROM FlowCoefficients_HoleTolerancesGrades", ConnectionType.OfflineDefaultDB);
            CommonShared.dtFlowCoefficients_RodLowerDisplacementsES_mm = SQLFunctions.GetDataTable("SELECT Dia_From_mm, Dia_To_mm, C FROM FlowCoefficients_RodLowerDisplacementsES_mm", ConnectionType.OfflineDefaultDB);
            CommonShared.dtFlowCoefficients_RodTolerancesGrades = SQLFunctions.GetDataTable("SELECT Dia_From_mm, Dia_To_mm, Col7, Col8, Col9 FROM FlowCoefficients_RodTolerancesGrades", ConnectionType.OfflineDefaultDB);
        }
        /// <summary>
        /// Costing caches load through the same GetDataTable overload used for the ITP and rule
        /// loaders. Materials without a matching slab keep their row through the left join, with
        /// LowerBound and UpperBound set to 0 by isNULL.
        /// </summary>
        public static void GetFullCostingData()
        {
            CommonShared.dtAllPartsAttribute = SQLFunctions.GetDataTable("select * from PartAttributeConfiguration order by ConfigID",
                                                                          true, "GetAllPartsAttribute", 1000, ConnectionType.OfflineDefaultDB);

            CommonShared.dtAllPartsMachineDetails = SQLFunctions.GetDataTable("select * from PartMachineHours order by ConfigID",
                                                                          true, "GetAllPartsMachineDetails", 1000, ConnectionType.OfflineDefaultDB);

            CommonShared.dtAllMaterialMaster = SQLFunctions.GetDataTable("select  mm.MaterialMasterId,mm.MaterialId,mm.SlabId,mm.IsWeightSlabApplicable,mm.IsCostPerUnit,mm.MaterialCost,mm.Machining_correction_factor,mm.Density,isNULL(ms.LowerBound, 0) as LowerBound, isNULL(ms.UpperBound, 0) as UpperBound " +
                                                                          "from MaterialMaster MM " +
                                                                          "left outer join MaterialSlabMaster MS on mm.SlabId = ms.SlabId",
                                                                          true, "GetPartMachineHoues", 1000, ConnectionType.OfflineDefaultDB);

            CommonShared.dtAllAttribute = SQLFunctions.GetDataTable("select * from Attributes order by AttributeID",
                                                                          true, "GetAllAttribute", 1000, ConnectionType.OfflineDefaultDB);
        }
    }
}
