/*
 * Static data-access methods for the user database: each public method builds one parameterised
 * SQL statement, or a short fixed sequence of them, and hands it to SQLFunctions with a connection
 * type. Most statements go to OfflineGlobalDB; the proposal tables use Local, and one product
 * lookup uses All. Values always reach SQL through Param, which writes a C# null as NULL. Scalar
 * results come back through ScalarToInt, which turns a missing row or NULL into a fallback, so
 * counts, maxima and ids read as 0 when nothing matches. New numbers (items, profiles, fluids,
 * serials, log ids) are taken as the current maximum plus one just before the insert. Lock flags
 * and active-profile flags are shared state in the tables that several methods set and clear in a
 * fixed order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Shared;

namespace DL.Common
{
    /// <summary>
    /// Projects, line items, locks, users, user preferences, proposals and the other rows of the
    /// user database. Every statement takes its values as SqlParameters.
    /// </summary>
    public static partial class CommonDL
    {
        #region Helpers

        /// <summary>
        /// One named parameter; null becomes DBNull so that the column is written as NULL.
        /// </summary>
        private static SqlParameter Param(string name, object value)
        {
            // The value parameter is typed object, so this call always binds to the
            // SqlParameter(string, object) constructor, even when an int 0 is passed. The ??
            // operator swaps a null reference for DBNull.Value; any other value, including an
            // empty string, goes through unchanged.
            return new SqlParameter(name, value ?? DBNull.Value);
        }

        /// <summary>
        /// Reads a scalar as an int; NULL or no row gives the fallback.
        /// </summary>
        private static int ScalarToInt(object result, int fallback = 0)
        {
            // Three cases give the fallback. ExecuteScalar with no result row yields null, an
            // aggregate such as MAX over no rows yields DBNull, and a blank or whitespace-only
            // string also counts as empty. For example, MAX(SeqNo) on a project without line items
            // gives 0 here.
            if (result == null || result == DBNull.Value || Convert.ToString(result).Trim() == string.Empty)
            {
                return fallback;
            }
            // Convert.ToInt32 handles boxed numbers, numeric strings such as " 12 " and booleans,
            // so true becomes 1. Text that is not a number throws a FormatException, and this
            // helper does not catch it.
            return Convert.ToInt32(result);
        }

        /// <summary>
        /// Highest number that a text column holds for the rows of the query, 0 when none is numeric.
        /// Item numbers such as "007" are stored as text, so they are compared as numbers here.
        /// </summary>
        private static int MaxNumberOfColumn(DataTable dt, string column)
        {
            // Starting at 0 means an empty table, a table with only non-numeric values, or one
            // with only negative values all give 0. The callers then add 1, so the first number
            // handed out is 1.
            int max = 0;
            foreach (DataRow dr in dt.Rows)
            {
                int value;
                // Comparing numbers in C# is what makes "9" and "10" order correctly: the maximum
                // here is 10, and GetMaxitem then returns 11. Values that do not parse after
                // trimming, such as "A12" or NULL (which reads as ""), are skipped rather than
                // failing.
                if (int.TryParse(Convert.ToString(dr[column]).Trim(), out value) && value > max)
                {
                    max = value;
                }
            }
            return max;
        }

        #endregion

        #region Project

        /// <summary>
        /// The outer query returns every row whose OfferNo equals the maximum, so duplicated offer
        /// numbers give several rows. Blank and NULL offer numbers are left out of the MAX, so they
        /// never win.
        /// </summary>
        public static DataTable GetMaxOfferNo()
        {
            // The newest offer number: no row at all when no project has one yet.
            return SQLFunctions.GetDataTable("SELECT OfferNo FROM Project WHERE OfferNo = (SELECT MAX(OfferNo) FROM Project WHERE OfferNo IS NOT NULL AND OfferNo <> '')", CommonShared.ConnectionType.OfflineGlobalDB);
        }

        /// <summary>
        /// As with GetMaxOfferNo, the maximum is taken by the column's own ordering, not by the
        /// number after the slash. GetMaxProjectEnqNumber parses the counter when the numeric
        /// maximum for one year is needed.
        /// </summary>
        public static DataTable GetMaxProjectInquirNo()
        {
            // The newest inquiry number (YY/NNNN): no row at all when no project has one yet.
            return SQLFunctions.GetDataTable("SELECT InquiryNo FROM Project WHERE InquiryNo = (SELECT MAX(InquiryNo) FROM Project WHERE InquiryNo IS NOT NULL AND InquiryNo <> '')", CommonShared.ConnectionType.OfflineGlobalDB);
        }

        /// <summary>
        /// Highest counter NNNN of the inquiry numbers YY/NNNN of the year of the date, 0 when none.
        /// </summary>
        public static int GetMaxProjectEnqNumber(DateTime date)
        {
            // The year's text minus its first two characters: for 2024 this is "24", so the prefix
            // is "24/".
            string yearPrefix = date.Year.ToString().Substring(2) + "/";
            // "/" is not a LIKE wildcard, so "24/%" matches only inquiry numbers that start with
            // exactly "24/".
            DataTable dt = SQLFunctions.GetDataTable("SELECT InquiryNo FROM Project WHERE InquiryNo LIKE @YearPrefix", CommonShared.ConnectionType.OfflineGlobalDB,
                                                     Param("@YearPrefix", yearPrefix + "%"));
            int max = 0;
            foreach (DataRow dr in dt.Rows)
            {
                int value;
                string inquiryNo = Convert.ToString(dr["InquiryNo"]);
                // The counter is the text after the prefix: "24/0137" gives "0137", which parses
                // to 137. Rows whose remainder is not a number are ignored. If every row is
                // ignored, or no row matches the year, the result stays 0.
                if (int.TryParse(inquiryNo.Substring(yearPrefix.Length).Trim(), out value) && value > max)
                {
                    max = value;
                }
            }
            return max;
        }

        /// <summary>
        /// Same as GetMaxProjectEnqNumber for a date given as MM-dd-yyyy text.
        /// </summary>
        public static int GetMaxProjectEnqNumber1(string date)
        {
            // ParseExact with the invariant culture accepts only the MM-dd-yyyy layout, for
            // example "03-15-2024", which selects the prefix "24/". Any other layout throws a
            // FormatException before the database is queried.
            return GetMaxProjectEnqNumber(DateTime.ParseExact(date, "MM-dd-yyyy", System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Every revision of a project shares its ProjectGUID, so the project's own revisions are
        /// never counted against it. A new project passes a GUID that is not stored yet, so every
        /// project with the same name counts. The result is a row count, not a count of distinct
        /// projects.
        /// </summary>
        public static int ProjectExistOrNot(string ProjectName, string ProjectguId)
        {
            // Another project (any other GUID) with the same name.
            return ScalarToInt(SQLFunctions.ExecuteScalar("SELECT COUNT(1) FROM Project WHERE ProjectName = @ProjectName AND ProjectGUID <> @ProjectGUID", CommonShared.ConnectionType.OfflineGlobalDB,
                                                          Param("@ProjectName", ProjectName), Param("@ProjectGUID", ProjectguId)));
        }

        public static int GetProjectCount(string projectName, int userId)
        {
            // Each project revision is its own Project row, so one project with three revisions
            // under the name counts 3.
            return ScalarToInt(SQLFunctions.ExecuteScalar("SELECT COUNT(1) FROM Project WHERE ProjectName = @ProjectName AND UserID = @UserID", CommonShared.ConnectionType.OfflineGlobalDB,
                                                          Param("@ProjectName", projectName), Param("@UserID", userId)));
        }

        public static int GetMaxRevFromProject(int userId, string projectguiId)
        {
            // MAX over no rows is NULL, which ScalarToInt turns into 0. An unknown project
            // therefore reads as revision 0.
            return ScalarToInt(SQLFunctions.ExecuteScalar("SELECT MAX(ProjectRevNo) FROM Project WHERE ProjectGUID = @ProjectGUID AND UserID = @UserID", CommonShared.ConnectionType.OfflineGlobalDB,
                                                          Param("@ProjectGUID", projectguiId), Param("@UserID", userId)));
        }

        /// <summary>
        /// Unlike GetSelectedProject, this returns every column and sorts newest first.
        /// </summary>
        public static DataTable GetProjectRevisionData(string projectguId, int userId)
        {
            // One row per revision of the project, latest first: the revision dialog works on its top row.
            return SQLFunctions.GetDataTable("SELECT * FROM Project WHERE ProjectGUID = @ProjectGUID AND UserID = @UserID ORDER BY ProjectRevNo DESC", CommonShared.ConnectionType.OfflineGlobalDB,
                                             Param("@ProjectGUID", projectguId), Param("@UserID", userId));
        }

        public static DataTable GetSelectedProject(string projectguid, int userId)
        {
            // Sorted oldest revision first, and limited to the key columns that identify each
            // revision row.
            return SQLFunctions.GetDataTable("SELECT ProjectID, UserID, ProjectGUID, ProjectRevNo FROM Project WHERE ProjectGUID = @ProjectGUID AND UserID = @UserID ORDER BY ProjectRevNo", CommonShared.ConnectionType.OfflineGlobalDB,
                                             Param("@ProjectGUID", projectguid), Param("@UserID", userId));
        }

        public static DataTable GetDataofProject()
        {
            // The whole table, unfiltered by user. Rows are grouped per project and ordered by
            // revision within it.
            return SQLFunctions.GetDataTable("SELECT * FROM Project ORDER BY ProjectID, ProjectRevNo", CommonShared.ConnectionType.OfflineGlobalDB);
        }

        /// <summary>
        /// The match is on the stored name, not on RepresentativeID. An empty table means no
        /// project refers to that name.
        /// </summary>
        public static DataTable GetRepFromProjects(string RepresentativeName)
        {
            // The projects that name the representative; a representative in use is only deactivated.
            return SQLFunctions.GetDataTable("SELECT ProjectID, ProjectGUID, ProjectName FROM Project WHERE RepresentativeName = @RepresentativeName", CommonShared.ConnectionType.OfflineGlobalDB,
                                             Param("@RepresentativeName", RepresentativeName));
        }

        #endregion

        #region Line items

        /// <summary>
        /// Next item (the highest Item of the project plus one).
        /// </summary>
        public static int GetMaxitem(string projectguid, int userId)
        {
            DataTable dt = SQLFunctions.GetDataTable("SELECT Item FROM LineItem WHERE ProjectGUID = @ProjectGUID AND UserID = @UserID", CommonShared.ConnectionType.OfflineGlobalDB,
                                                     Param("@ProjectGUID", projectguid), Param("@UserID", userId));
            // Item is compared as a number through MaxNumberOfColumn. With items "007" and "12"
            // the next item is 13, and a project without line items starts at 1.
            return MaxNumberOfColumn(dt, "Item") + 1;
        }

        /// <summary>
        /// Next item number (the highest ItemNumber of the project plus one).
        /// </summary>
        public static int GetMaxitemNumber(string projectguid, int userId)
        {
            DataTable dt = SQLFunctions.GetDataTable("SELECT ItemNumber FROM LineItem WHERE ProjectGUID = @ProjectGUID AND UserID = @UserID", CommonShared.ConnectionType.OfflineGlobalDB,
                                                     Param("@ProjectGUID", projectguid), Param("@UserID", userId));
            // Same rule as GetMaxitem, applied to ItemNumber. With values "9" and "10" the maximum
            // is 10, so this returns 11 even though "9" sorts after "10" as text.
            return MaxNumberOfColumn(dt, "ItemNumber") + 1;
        }

        /// <summary>
        /// Next sequence number (the highest SeqNo of the project plus one).
        /// </summary>
        public static int GetMaxSq(string projectguid, int userId)
        {
            // Here the maximum is taken in SQL and read as an int. No line items gives NULL, so
            // the result is 0 + 1 = 1.
            return ScalarToInt(SQLFunctions.ExecuteScalar("SELECT MAX(SeqNo) FROM LineItem WHERE ProjectGUID = @ProjectGUID AND UserID = @UserID", CommonShared.ConnectionType.OfflineGlobalDB,
                                                          Param("@ProjectGUID", projectguid), Param("@UserID", userId))) + 1;
        }

        /// <summary>
        /// All revisions of one line item share its LineItemGUID, so excluding it lets a line item
        /// keep its own tag across saves. A new line item passes an unused GUID, so every existing
        /// use of the tag in the project counts.
        /// </summary>
        public static int TagNameExistOrNot(string TagName, string Projectguid, int UserId, string Lineitemguid)
        {
            // Another line item of the project with the same tag.
            return ScalarToInt(SQLFunctions.ExecuteScalar("SELECT COUNT(1) FROM LineItem WHERE Tag = @Tag AND ProjectGUID = @ProjectGUID AND UserID = @UserID AND LineItemGUID <> @LineItemGUID", CommonShared.ConnectionType.OfflineGlobalDB,
                                                          Param("@Tag", TagName), Param("@ProjectGUID", Projectguid), Param("@UserID", UserId), Param("@LineItemGUID", Lineitemguid)));
        }

        /// <summary>
        /// Item numbers are matched exactly as stored, so "7" and "007" count as different values
        /// here, even though GetMaxitemNumber treats them as equal.
        /// </summary>
        public static int ItemNumberExistOrNot(string ItemNumber, string Projectguid, int UserId, string Lineitemguid)
        {
            // Another line item of the project with the same item number.
            return ScalarToInt(SQLFunctions.ExecuteScalar("SELECT COUNT(1) FROM LineItem WHERE ItemNumber = @ItemNumber AND ProjectGUID = @ProjectGUID AND UserID = @UserID AND LineItemGUID <> @LineItemGUID", CommonShared.ConnectionType.OfflineGlobalDB,
                                                          Param("@ItemNumber", ItemNumber), Param("@ProjectGUID", Projectguid), Param("@UserID", UserId), Param("@LineItemGUID", Lineitemguid)));
        }

        public static int LineItemExistOrNot(string Projectguid, int UserId, string Lineitemguid, int ProjectRevNo, int RevNo)
        {
            // Matches one exact revision (project revision plus line item revision), so the result
            // is normally 0 or 1.
            return ScalarToInt(SQLFunctions.ExecuteScalar("SELECT COUNT(1) FROM LineItem WHERE ProjectGUID = @ProjectGUID AND UserID = @UserID AND LineItemGUID = @LineItemGUID AND ProjectRevNo = @ProjectRevNo AND RevNo = @RevNo", CommonShared.ConnectionType.OfflineGlobalDB,
                                                          Param("@ProjectGUID", Projectguid), Param("@UserID", UserId), Param("@LineItemGUID", Lineitemguid), Param("@ProjectRevNo", ProjectRevNo), Param("@RevNo", RevNo)));
        }

        public static int GetCountLineitem(string Projectguid, int Userid, int prevNo)
        {
            // Counts line item rows in one project revision. A line item with several RevNo rows
            // in that project revision counts once per row.
            return ScalarToInt(SQLFunctions.ExecuteScalar("SELECT COUNT(1) FROM LineItem WHERE ProjectGUID = @ProjectGUID AND UserID = @UserID AND ProjectRevNo = @ProjectRevNo", CommonShared.ConnectionType.OfflineGlobalDB,
                                                          Param("@ProjectGUID", Projectguid), Param("@UserID", Userid), Param("@ProjectRevNo", prevNo)));
        }

        /// <summary>
        /// Line items of the project with the tag, read inside the save transaction.
        /// </summary>
        public static int GetTagCount(int userId, string projectGuId, string tag, ref SqlTransaction pSqlTransaction)
        {
            // The query runs through the caller's transaction, so rows that the same save has
            // already written but not yet committed are counted. Unlike TagNameExistOrNot, no line
            // item is excluded, and every revision row carrying the tag adds 1.
            return ScalarToInt(SQLFunctions.ExecuteScalar("SELECT COUNT(1) FROM LineItem WHERE UserID = @UserID AND ProjectGUID = @ProjectGUID AND Tag = @Tag", ref pSqlTransaction,
                                                          Param("@UserID", userId), Param("@ProjectGUID", projectGuId), Param("@Tag", tag)));
        }

        public static int GetMaxRevFromLineitem(string projectguId, int userId, string lineitemguId)
        {
            // Highest RevNo across every project revision of the line item, or 0 when the line
            // item has no rows.
            return ScalarToInt(SQLFunctions.ExecuteScalar("SELECT MAX(RevNo) FROM LineItem WHERE ProjectGUID = @ProjectGUID AND UserID = @UserID AND LineItemGUID = @LineItemGUID", CommonShared.ConnectionType.OfflineGlobalDB,
                                                          Param("@ProjectGUID", projectguId), Param("@UserID", userId), Param("@LineItemGUID", lineitemguId)));
        }

        /// <summary>
        /// Ordered by project revision first, so RevNo 0 of project revision 2 comes after RevNo 5
        /// of project revision 1.
        /// </summary>
        public static DataTable GetSelectedLineitem(string projectguId, int userId, string lineitemguId)
        {
            // Every revision of the line item.
            return SQLFunctions.GetDataTable("SELECT ProjectID, UserID, LineItemID, RevNo, ProjectRevNo, ProjectGUID, LineItemGUID FROM LineItem WHERE ProjectGUID = @ProjectGUID AND UserID = @UserID AND LineItemGUID = @LineItemGUID ORDER BY ProjectRevNo, RevNo", CommonShared.ConnectionType.OfflineGlobalDB,
                                             Param("@ProjectGUID", projectguId), Param("@UserID", userId), Param("@LineItemGUID", lineitemguId));
        }

        /// <summary>
        /// Same columns, filter and order as GetSelectedLineitem.
        /// </summary>
        public static DataTable GetSelectedLineitemForCopy(string projectguId, int userId, string lineitemguId)
        {
            // Every revision of the line item, so that a copy keeps its history.
            return SQLFunctions.GetDataTable("SELECT ProjectID, UserID, LineItemID, RevNo, ProjectRevNo, ProjectGUID, LineItemGUID FROM LineItem WHERE ProjectGUID = @ProjectGUID AND UserID = @UserID AND LineItemGUID = @LineItemGUID ORDER BY ProjectRevNo, RevNo", CommonShared.ConnectionType.OfflineGlobalDB,
                                             Param("@ProjectGUID", projectguId), Param("@UserID", userId), Param("@LineItemGUID", lineitemguId));
        }

        public static DataTable GetlineitemSelectedProject(string Project_GUID, int userId)
        {
            // Every line item row of the project, all revisions.
            return SQLFunctions.GetDataTable("SELECT ProjectID, UserID, LineItemID, RevNo, ProjectRevNo, ProjectGUID, LineItemGUID FROM LineItem WHERE ProjectGUID = @ProjectGUID AND UserID = @UserID ORDER BY LineItemID, ProjectRevNo, RevNo", CommonShared.ConnectionType.OfflineGlobalDB,
                                             Param("@ProjectGUID", Project_GUID), Param("@UserID", userId));
        }

        /// <summary>
        /// The subquery finds the project's highest ProjectRevNo among its line items. A project
        /// with no line items gives NULL there, which matches no row, so the result is empty.
        /// </summary>
        public static DataTable GetlineitemSelectedProjectForCopy(string Project_GUID, int userId)
        {
            // Only the line items of the newest project revision.
            return SQLFunctions.GetDataTable("SELECT ProjectID, UserID, LineItemID, RevNo, ProjectRevNo, ProjectGUID, LineItemGUID FROM LineItem WHERE ProjectGUID = @ProjectGUID AND UserID = @UserID AND ProjectRevNo = (SELECT MAX(ProjectRevNo) FROM LineItem WHERE ProjectGUID = @ProjectGUID AND UserID = @UserID) ORDER BY LineItemID, RevNo", CommonShared.ConnectionType.OfflineGlobalDB,
                                             Param("@ProjectGUID", Project_GUID), Param("@UserID", userId));
        }

        /// <summary>
        /// Rows come oldest first, so the last row holds the newest display number. For example,
        /// project revision 2 with line item revision 3 shows as "2.3".
        /// </summary>
        public static DataTable GetlineitembyProjectRevNo(string projectguId, int userId, string lineitemguId)
        {
            // The revisions of the line item, each with its number "ProjectRevNo.RevNo", which the
            // revision list selects by and splits again to open the revision.
            return SQLFunctions.GetDataTable("SELECT ProjectGUID, UserID, LineItemGUID, LineItemID, ProjectRevNo, RevNo, CAST(ProjectRevNo AS nvarchar(10)) + '.' + CAST(RevNo AS nvarchar(10)) AS DisplayRevNo FROM LineItem WHERE ProjectGUID = @ProjectGUID AND UserID = @UserID AND LineItemGUID = @LineItemGUID ORDER BY ProjectRevNo, RevNo", CommonShared.ConnectionType.OfflineGlobalDB,
                                             Param("@ProjectGUID", projectguId), Param("@UserID", userId), Param("@LineItemGUID", lineitemguId));
        }

        public static DataTable Getlineitem(string projectguiId, int userId, int projectRev)
        {
            // One project revision only, grouped by line item and then its revisions in order.
            return SQLFunctions.GetDataTable("SELECT ProjectID, UserID, LineItemID, RevNo, ProjectRevNo, ProjectGUID, LineItemGUID FROM LineItem WHERE ProjectGUID = @ProjectGUID AND UserID = @UserID AND ProjectRevNo = @ProjectRevNo ORDER BY LineItemID, RevNo", CommonShared.ConnectionType.OfflineGlobalDB,
                                             Param("@ProjectGUID", projectguiId), Param("@UserID", userId), Param("@ProjectRevNo", projectRev));
        }

        public static DataTable GetDistinctLineItemGUID(string projectguId)
        {
            // Filtered by project GUID alone, so line items of every user on that project are
            // included, each GUID once.
            return SQLFunctions.GetDataTable("SELECT DISTINCT LineItemGUID FROM LineItem WHERE ProjectGUID = @ProjectGUID", CommonShared.ConnectionType.OfflineGlobalDB,
                                             Param("@ProjectGUID", projectguId));
        }

        public static DataTable GetDataofLineItem()
        {
            // The whole table, unfiltered by user, ordered by project, line item and revision.
            return SQLFunctions.GetDataTable("SELECT * FROM LineItem ORDER BY ProjectID, LineItemID, RevNo", CommonShared.ConnectionType.OfflineGlobalDB);
        }

        /// <summary>
        /// Order-locks one line item revision (Record > Order sends its status, lStatus, only while
        /// it is not locked) and sets the quote status of its project revision.
        /// </summary>
        public static void SetLineitemStatus(string projectguID, int userID, string lineitemguID, int revNO, int prevNo, int lStatus, int qStatus)
        {
            // The status written is always the Locked value of the enum, whatever the caller
            // passes in lStatus. Only the one revision that matches all five keys changes.
            SQLFunctions.ExecuteNonQuery("UPDATE LineItem SET LineItemStatus = @LineItemStatus WHERE ProjectGUID = @ProjectGUID AND UserID = @UserID AND LineItemGUID = @LineItemGUID AND RevNo = @RevNo AND ProjectRevNo = @ProjectRevNo", CommonShared.ConnectionType.OfflineGlobalDB,
                                         Param("@LineItemStatus", (int)CommonShared.LineitemStatus.Locked), Param("@ProjectGUID", projectguID), Param("@UserID", userID), Param("@LineItemGUID", lineitemguID), Param("@RevNo", revNO), Param("@ProjectRevNo", prevNo));
            // The quote status is set on the matching project revision even when the first update
            // matched no line item row. The two statements run one after the other on their own
            // connections.
            SQLFunctions.ExecuteNonQuery("UPDATE Project SET QuoteStatus = @QuoteStatus WHERE ProjectGUID = @ProjectGUID AND UserID = @UserID AND ProjectRevNo = @ProjectRevNo", CommonShared.ConnectionType.OfflineGlobalDB,
                                         Param("@QuoteStatus", qStatus), Param("@ProjectGUID", projectguID), Param("@UserID", userID), Param("@ProjectRevNo", prevNo));
        }

        public static void UpdateModifiedAppVersion(string ProjectGUID, string LineItemGUID, int UserID, int ProjectRevNo, int RevNo, string AppVersion)
        {
            // Stamps the version text on a single line item revision. A null version writes NULL.
            SQLFunctions.ExecuteNonQuery("UPDATE LineItem SET ModifiedAppVersion = @ModifiedAppVersion WHERE ProjectGUID = @ProjectGUID AND LineItemGUID = @LineItemGUID AND UserID = @UserID AND ProjectRevNo = @ProjectRevNo AND RevNo = @RevNo", CommonShared.ConnectionType.OfflineGlobalDB,
                                         Param("@ModifiedAppVersion", AppVersion), Param("@ProjectGUID", ProjectGUID), Param("@LineItemGUID", LineItemGUID), Param("@UserID", UserID), Param("@ProjectRevNo", ProjectRevNo), Param("@RevNo", RevNo));
        }

        public static DataTable GetSpecData(string ProjectGUID, string LineItemGUID, int RevNo, int ProjectRevNo)
        {
            // Keyed by GUIDs and revision numbers, without a user filter.
            return SQLFunctions.GetDataTable("SELECT * FROM SPEC WHERE ProjectGUID = @ProjectGUID AND LineItemGUID = @LineItemGUID AND RevNo = @RevNo AND ProjectRevNo = @ProjectRevNo", CommonShared.ConnectionType.OfflineGlobalDB,
                                             Param("@ProjectGUID", ProjectGUID), Param("@LineItemGUID", LineItemGUID), Param("@RevNo", RevNo), Param("@ProjectRevNo", ProjectRevNo));
        }

        public static DataTable GetSpecInfo(int LineItemId, int ProjectId, int Userid, int RevNo, int ProjectRevNo)
        {
            // The same spec rows as GetSpecData, but keyed by the numeric ids and limited to one
            // user.
            return SQLFunctions.GetDataTable("SELECT * FROM SPEC WHERE LineItemID = @LineItemID AND ProjectID = @ProjectID AND UserID = @UserID AND RevNo = @RevNo AND ProjectRevNo = @ProjectRevNo", CommonShared.ConnectionType.OfflineGlobalDB,
                                             Param("@LineItemID", LineItemId), Param("@ProjectID", ProjectId), Param("@UserID", Userid), Param("@RevNo", RevNo), Param("@ProjectRevNo", ProjectRevNo));
        }

        /// <summary>
        /// The attribute values of the line item's components (one row per spec).
        /// </summary>
        public static DataTable GetComponentData(string Lineitemguid, string Projectguid, int Userid, int Revno)
        {
            // There is no ProjectRevNo filter, so spec rows from every project revision that has
            // this RevNo are returned. Within a product, rows follow their screen sequence.
            return SQLFunctions.GetDataTable("SELECT ProductId AS ProductID, ATT_ID, VALUE_ID FROM SPEC WHERE LineItemGUID = @LineItemGUID AND ProjectGUID = @ProjectGUID AND UserID = @UserID AND RevNo = @RevNo ORDER BY ProductId, SpecScrSeq", CommonShared.ConnectionType.OfflineGlobalDB,
                                             Param("@LineItemGUID", Lineitemguid), Param("@ProjectGUID", Projectguid), Param("@UserID", Userid), Param("@RevNo", Revno));
        }

        /// <summary>
        /// The components (products) of the line item.
        /// </summary>
        public static DataTable GetComponentHeaderData(string Lineitemguid, string Projectguid, int Userid, int Revno)
        {
            // Also filtered without ProjectRevNo. Components come in their SEQ order.
            return SQLFunctions.GetDataTable("SELECT * FROM Components WHERE LineItemGUID = @LineItemGUID AND ProjectGUID = @ProjectGUID AND UserID = @UserID AND RevNo = @RevNo ORDER BY SEQ", CommonShared.ConnectionType.OfflineGlobalDB,
                                             Param("@LineItemGUID", Lineitemguid), Param("@ProjectGUID", Projectguid), Param("@UserID", Userid), Param("@RevNo", Revno));
        }

        /// <summary>
        /// Customer and engineering notes of the line item's specs, for the given components;
        /// an attribute id of -1 takes every attribute.
        /// </summary>
        public static DataTable getdtCustomerAndEngineeringNotesDesc(int ProjectID, int attrId, int LineItemID, int ProjectRevNo, int RevNo, int userId, DataTable dtprodId)
        {
            // When @AttributeID is -1 the first test in the OR is true for every row, so one
            // statement covers both one attribute and all attributes. A row is kept when either
            // note is non-empty; NULL and '' both count as empty.
            DataTable dt = SQLFunctions.GetDataTable("SELECT ProductId, ATT_ID, CUSTNOTE, ENGNOTE FROM SPEC WHERE ProjectID = @ProjectID AND LineItemID = @LineItemID AND ProjectRevNo = @ProjectRevNo AND RevNo = @RevNo AND UserID = @UserID" +
                                                     " AND (@AttributeID = -1 OR ATT_ID = @AttributeID) AND ((CUSTNOTE IS NOT NULL AND CUSTNOTE <> '') OR (ENGNOTE IS NOT NULL AND ENGNOTE <> '')) ORDER BY SpecScrSeq", CommonShared.ConnectionType.OfflineGlobalDB,
                                                     Param("@ProjectID", ProjectID), Param("@LineItemID", LineItemID), Param("@ProjectRevNo", ProjectRevNo), Param("@RevNo", RevNo), Param("@UserID", userId), Param("@AttributeID", attrId));
            // A null or empty product table skips the filter, and then notes of all products come
            // back.
            if (dtprodId != null && dtprodId.Rows.Count > 0)
            {
                // Keeps the notes of the listed components only.
                HashSet<int> productIds = new HashSet<int>();
                foreach (DataRow drProduct in dtprodId.Rows)
                {
                    // The first column of each row is taken as a product id. A DBNull there makes
                    // Convert.ToInt32 throw.
                    productIds.Add(Convert.ToInt32(drProduct[0]));
                }
                // The loop walks backwards so that removing row i never shifts a row that has not
                // been visited yet.
                for (int i = dt.Rows.Count - 1; i >= 0; i--)
                {
                    // A note row without a ProductId cannot match any listed product, so it is
                    // dropped too. RemoveAt takes the row out of the table entirely rather than
                    // marking it deleted.
                    if (dt.Rows[i]["ProductId"] == DBNull.Value || !productIds.Contains(Convert.ToInt32(dt.Rows[i]["ProductId"])))
                    {
                        dt.Rows.RemoveAt(i);
                    }
                }
            }
            // The table comes back in SpecScrSeq order, holding only the rows that passed both the
            // SQL filter and the product filter.
            return dt;
        }

        /// <summary>
        /// Actuator sizing of the line item; the second column is the maximum supply pressure,
        /// which callers test for NULL.
        /// </summary>
        public static DataTable ActuatorSizingValue(int projectId, int lineitemID)
        {
            // There is no user filter. Rows are sorted newest first, so the top row is the latest
            // project revision and line item revision.
            return SQLFunctions.GetDataTable("SELECT LineItemID, SupplyPressureMax, SupplyPressureMin, AvailableSuppUnit, RevNo, ProjectRevNo FROM ActuatorSizing WHERE ProjectID = @ProjectID AND LineItemID = @LineItemID ORDER BY ProjectRevNo DESC, RevNo DESC", CommonShared.ConnectionType.OfflineGlobalDB,
                                             Param("@ProjectID", projectId), Param("@LineItemID", lineitemID));
        }

        #endregion

        #region Locks

        /// <summary>
        /// Locks (IsActive true) or frees a project revision for a user; a lock records when it was taken.
        /// </summary>
        public static void UpdateProjectLock(string ProjectGUID, int LoginId, bool IsActive, int PRevNo)
        {
            if (IsActive)
            {
                // Locking records the holder and stamps LastProjectOpenDate with the database
                // server's clock (GETDATE), not the client's. Only the one project revision is
                // affected, whichever user owns it.
                SQLFunctions.ExecuteNonQuery("UPDATE Project SET ProjectLocked = @ProjectLocked, ProjectLockedBy = @ProjectLockedBy, LastProjectOpenDate = GETDATE() WHERE ProjectGUID = @ProjectGUID AND ProjectRevNo = @ProjectRevNo", CommonShared.ConnectionType.OfflineGlobalDB,
                                             Param("@ProjectLocked", true), Param("@ProjectLockedBy", LoginId), Param("@ProjectGUID", ProjectGUID), Param("@ProjectRevNo", PRevNo));
            }
            else
            {
                // Freeing a revision clears ProjectLocked but still writes LoginId into
                // ProjectLockedBy and leaves LastProjectOpenDate as it was.
                SQLFunctions.ExecuteNonQuery("UPDATE Project SET ProjectLocked = @ProjectLocked, ProjectLockedBy = @ProjectLockedBy WHERE ProjectGUID = @ProjectGUID AND ProjectRevNo = @ProjectRevNo", CommonShared.ConnectionType.OfflineGlobalDB,
                                             Param("@ProjectLocked", false), Param("@ProjectLockedBy", LoginId), Param("@ProjectGUID", ProjectGUID), Param("@ProjectRevNo", PRevNo));
            }
        }

        /// <summary>
        /// Lock state of a project revision; a project never locked reads as locked by user 0.
        /// </summary>
        public static DataTable GetProjLockedStatus(string ProjectGUID, int PRevNo)
        {
            // ISNULL makes a NULL holder read as 0, so callers can compare ProjectLockedBy with a
            // user id without testing for DBNull.
            return SQLFunctions.GetDataTable("SELECT ProjectGUID, ProjectRevNo, ProjectLocked, ISNULL(ProjectLockedBy, 0) AS ProjectLockedBy, LastProjectOpenDate FROM Project WHERE ProjectGUID = @ProjectGUID AND ProjectRevNo = @ProjectRevNo", CommonShared.ConnectionType.OfflineGlobalDB,
                                             Param("@ProjectGUID", ProjectGUID), Param("@ProjectRevNo", PRevNo));
        }

        /// <summary>
        /// Frees every project the user holds.
        /// </summary>
        public static void ReleaseProjectLock(int LoginId)
        {
            // Typically run when a user leaves. Every project revision the user holds, across all
            // projects, is freed in one statement and its holder reset to 0.
            SQLFunctions.ExecuteNonQuery("UPDATE Project SET ProjectLocked = @ProjectLocked, ProjectLockedBy = 0 WHERE ProjectLockedBy = @LoginId", CommonShared.ConnectionType.OfflineGlobalDB,
                                         Param("@ProjectLocked", false), Param("@LoginId", LoginId));
        }

        /// <summary>
        /// Frees every line item the user holds.
        /// </summary>
        public static void ReleaseLocks(int LoginId)
        {
            // The line item counterpart of ReleaseProjectLock: it clears LILocked and sets
            // LILockedBy to 0 on every revision the user holds.
            SQLFunctions.ExecuteNonQuery("UPDATE LineItem SET LILocked = @LILocked, LILockedBy = 0 WHERE LILockedBy = @LoginId", CommonShared.ConnectionType.OfflineGlobalDB,
                                         Param("@LILocked", false), Param("@LoginId", LoginId));
        }

        public static DataTable GetLineItemLockedStatus(string LineItemGUID, int PRevNo, int RevNo)
        {
            // There is no ISNULL here, so LILockedBy can come back as DBNull for a line item that
            // was never locked.
            return SQLFunctions.GetDataTable("SELECT LineItemGUID, ProjectRevNo, RevNo, Tag, LILocked, LILockedBy, LastLIOpenDate FROM LineItem WHERE LineItemGUID = @LineItemGUID AND ProjectRevNo = @ProjectRevNo AND RevNo = @RevNo", CommonShared.ConnectionType.OfflineGlobalDB,
                                             Param("@LineItemGUID", LineItemGUID), Param("@ProjectRevNo", PRevNo), Param("@RevNo", RevNo));
        }

        /// <summary>
        /// True when a revision of the line item is locked by a user other than the one logged in.
        /// </summary>
        public static bool IsLineItemLocked(string LineItemGUID)
        {
            // The comparison uses the shared CommonShared.LoginUserId, so the answer depends on
            // who is logged in. A lock held by the current user never counts, and any single
            // locked revision is enough to make the result true.
            return ScalarToInt(SQLFunctions.ExecuteScalar("SELECT COUNT(1) FROM LineItem WHERE LineItemGUID = @LineItemGUID AND LILocked = 1 AND LILockedBy <> @LoginUserId", CommonShared.ConnectionType.OfflineGlobalDB,
                                                          Param("@LineItemGUID", LineItemGUID), Param("@LoginUserId", CommonShared.LoginUserId))) > 0;
        }

        #endregion

        #region Users

        /// <summary>
        /// The first matching UserID is read through ScalarToInt, so no match gives 0. A name and
        /// password pair is assumed to match at most one user.
        /// </summary>
        public static int LoadLoginDetails(string UserName, string Password)
        {
            // The user id for the name and password, 0 when they do not match a user.
            return ScalarToInt(SQLFunctions.ExecuteScalar("SELECT UserID FROM UserInfo WHERE UserName = @UserName AND Password = @Password", CommonShared.ConnectionType.OfflineGlobalDB,
                                                          Param("@UserName", UserName), Param("@Password", Password)));
        }

        /// <summary>
        /// One text value is compared with both columns, so a name that equals another user's
        /// e-mail address returns two rows, ordered by UserID.
        /// </summary>
        public static DataTable GetUserId(string UserName)
        {
            // Users are found by their login name or their e-mail address.
            return SQLFunctions.GetDataTable("SELECT UserID AS UserId, UserName, Email, ShortName FROM UserInfo WHERE UserName = @UserName OR Email = @UserName ORDER BY UserID", CommonShared.ConnectionType.OfflineGlobalDB,
                                             Param("@UserName", UserName));
        }

        public static string GetUserName(int UserId)
        {
            // Convert.ToString turns both a missing row (null) and a NULL name into an empty
            // string, so an unknown id gives "".
            return Convert.ToString(SQLFunctions.ExecuteScalar("SELECT UserName FROM UserInfo WHERE UserID = @UserID", CommonShared.ConnectionType.OfflineGlobalDB, Param("@UserID", UserId)));
        }

        public static string GetUserFullName(int UserId)
        {
            // Same rule as GetUserName: an unknown user or a NULL Name gives "".
            return Convert.ToString(SQLFunctions.ExecuteScalar("SELECT Name FROM UserInfo WHERE UserID = @UserID", CommonShared.ConnectionType.OfflineGlobalDB, Param("@UserID", UserId)));
        }

        public static bool GetIsAdmin(int UserId)
        {
            // A bit column arrives as a boolean, which Convert.ToInt32 makes 1 or 0. A missing
            // user or NULL gives 0, so the result is false.
            return ScalarToInt(SQLFunctions.ExecuteScalar("SELECT IsAdmin FROM UserInfo WHERE UserID = @UserID", CommonShared.ConnectionType.OfflineGlobalDB, Param("@UserID", UserId))) != 0;
        }

        public static bool IsUserActive(int UserID)
        {
            // The value is read raw, because ScalarToInt would not say whether a row existed.
            object result = SQLFunctions.ExecuteScalar("SELECT IsActive FROM UserInfo WHERE UserID = @UserID", CommonShared.ConnectionType.OfflineGlobalDB, Param("@UserID", UserID));
            // A missing user or a NULL flag reads as inactive; only a stored true gives true.
            return result != null && result != DBNull.Value && Convert.ToBoolean(result);
        }

        public static DataTable GetAllUsers()
        {
            // Every user is returned, active or not, sorted by display name.
            return SQLFunctions.GetDataTable("SELECT UserID, Name, ShortName, UserName, Email, IsActive FROM UserInfo ORDER BY Name", CommonShared.ConnectionType.OfflineGlobalDB);
        }

        public static DataTable getUserInfo(int userid)
        {
            // All columns of one user; the table is empty when the id is unknown.
            return SQLFunctions.GetDataTable("SELECT * FROM UserInfo WHERE UserID = @UserID", CommonShared.ConnectionType.OfflineGlobalDB, Param("@UserID", userid));
        }

        public static DataTable getUser_SignatureDetails(int UserId)
        {
            // The name and checker/approver columns used for signatures.
            return SQLFunctions.GetDataTable("SELECT UserID, Name, ShortName, CheckedBy, ApprovedBy FROM UserInfo WHERE UserID = @UserID", CommonShared.ConnectionType.OfflineGlobalDB, Param("@UserID", UserId));
        }

        /// <summary>
        /// Signature columns of the user that a line item revision names as its last modifier.
        /// </summary>
        public static DataTable getUserRevisionSignatureDetails(string LastModifiedBy)
        {
            // The match is on the display Name, not the id, so two users with the same name both
            // come back and an unknown name gives no rows.
            return SQLFunctions.GetDataTable("SELECT UserID, Name, ShortName, CheckedBy, ApprovedBy FROM UserInfo WHERE Name = @Name", CommonShared.ConnectionType.OfflineGlobalDB, Param("@Name", LastModifiedBy));
        }

        #endregion

        #region User preferences

        /// <summary>
        /// Inserts a new preference profile for the user, with the next ProfileID, and the
        /// personalisation rows of dt for it.
        /// </summary>
        public static void AddNewUserPreferences(string ProfileName, string CompanyName, string UserLocation, string UserEmail, string UserPhone, string UserType, int FailPosition, double AvailableAirSupply, int AvailableAirSupplyUnit, string FirstHeading, string SecondHeading, string ThirdHeading, string FourthHeading,
                string FifthHeading, int Fluid, double MinDesignPressure, int MinDesignPressureUnit, double MaxDesignPressure, int MaxDesignPressureUnit, double MinDesignTemperature, int MinDesignTemperatureUnit, double MaxDesignTemperature, int MaxDesignTemperatureUnit,
                decimal MaximumAllowableNoise, decimal AdditionalAttenuation, decimal LiquidVelocityLimit, decimal GasVelocityLimit, decimal CvOversizeFactor, decimal PreliminaryFL, int GasFlowRateUnit, int LiquidFlowRateUnit, int PressureUnit, int TemperatureUnit,
                int VelocityUnit, int ViscosityUnit, int Language, int Currency, bool ConfirmOnDeletion, int UserID, int PercentOpen, int ProjectType, DataTable dt)
        {
            // Profile ids are numbered across all users, not per user: with profiles 1 to 6 in the
            // table the new one is 7, and an empty table starts at 1.
            int ProfileID = ScalarToInt(SQLFunctions.ExecuteScalar("SELECT MAX(ProfileID) FROM UserPreference", CommonShared.ConnectionType.OfflineGlobalDB)) + 1;
            // The new profile is written with ActiveProfile 0. InsertActiveProfile is what later
            // makes it the active one.
            string sqlquery = "INSERT INTO UserPreference (ProfileID, UserID, ProfileName, CompanyName, UserLocation, UserEmail, UserPhone, UserType, FailPosition, AvailableAirSupply, AvailableAirSupplyUnit," +
                              " FirstHeading, SecondHeading, ThirdHeading, FourthHeading, FifthHeading, Fluid, MinDesignPressure, MinDesignPressureUnit, MaxDesignPressure, MaxDesignPressureUnit," +
                              " MinDesignTemperature, MinDesignTemperatureUnit, MaxDesignTemperature, MaxDesignTemperatureUnit, MaximumAllowableNoise, AdditionalAttenuation, LiquidVelocityLimit, GasVelocityLimit," +
                              " CvOversizeFactor, PreliminaryFL, GasFlowRateUnit, LiquidFlowRateUnit, PressureUnit, TemperatureUnit, VelocityUnit, ViscosityUnit, Language, Currency, ConfirmOnDeletion, PercentOpen, ProjectType, ActiveProfile)" +
                              " VALUES (@ProfileID, @UserID, @ProfileName, @CompanyName, @UserLocation, @UserEmail, @UserPhone, @UserType, @FailPosition, @AvailableAirSupply, @AvailableAirSupplyUnit," +
                              " @FirstHeading, @SecondHeading, @ThirdHeading, @FourthHeading, @FifthHeading, @Fluid, @MinDesignPressure, @MinDesignPressureUnit, @MaxDesignPressure, @MaxDesignPressureUnit," +
                              " @MinDesignTemperature, @MinDesignTemperatureUnit, @MaxDesignTemperature, @MaxDesignTemperatureUnit, @MaximumAllowableNoise, @AdditionalAttenuation, @LiquidVelocityLimit, @GasVelocityLimit," +
                              " @CvOversizeFactor, @PreliminaryFL, @GasFlowRateUnit, @LiquidFlowRateUnit, @PressureUnit, @TemperatureUnit, @VelocityUnit, @ViscosityUnit, @Language, @Currency, @ConfirmOnDeletion, @PercentOpen, @ProjectType, 0)";
            // Parameter names match the VALUES list by name, so the order of the Param calls does
            // not matter to SQL.
            SQLFunctions.ExecuteNonQuery(sqlquery, CommonShared.ConnectionType.OfflineGlobalDB,
                Param("@ProfileID", ProfileID), Param("@UserID", UserID), Param("@ProfileName", ProfileName), Param("@CompanyName", CompanyName), Param("@UserLocation", UserLocation),
                Param("@UserEmail", UserEmail), Param("@UserPhone", UserPhone), Param("@UserType", UserType), Param("@FailPosition", FailPosition), Param("@AvailableAirSupply", AvailableAirSupply),
                Param("@AvailableAirSupplyUnit", AvailableAirSupplyUnit), Param("@FirstHeading", FirstHeading), Param("@SecondHeading", SecondHeading), Param("@ThirdHeading", ThirdHeading),
                Param("@FourthHeading", FourthHeading), Param("@FifthHeading", FifthHeading), Param("@Fluid", Fluid), Param("@MinDesignPressure", MinDesignPressure),
                Param("@MinDesignPressureUnit", MinDesignPressureUnit), Param("@MaxDesignPressure", MaxDesignPressure), Param("@MaxDesignPressureUnit", MaxDesignPressureUnit),
                Param("@MinDesignTemperature", MinDesignTemperature), Param("@MinDesignTemperatureUnit", MinDesignTemperatureUnit), Param("@MaxDesignTemperature", MaxDesignTemperature),
                Param("@MaxDesignTemperatureUnit", MaxDesignTemperatureUnit), Param("@MaximumAllowableNoise", MaximumAllowableNoise), Param("@AdditionalAttenuation", AdditionalAttenuation),
                Param("@LiquidVelocityLimit", LiquidVelocityLimit), Param("@GasVelocityLimit", GasVelocityLimit), Param("@CvOversizeFactor", CvOversizeFactor), Param("@PreliminaryFL", PreliminaryFL),
                Param("@GasFlowRateUnit", GasFlowRateUnit), Param("@LiquidFlowRateUnit", LiquidFlowRateUnit), Param("@PressureUnit", PressureUnit), Param("@TemperatureUnit", TemperatureUnit),
                Param("@VelocityUnit", VelocityUnit), Param("@ViscosityUnit", ViscosityUnit), Param("@Language", Language), Param("@Currency", Currency),
                Param("@ConfirmOnDeletion", ConfirmOnDeletion), Param("@PercentOpen", PercentOpen), Param("@ProjectType", ProjectType));
            // The profile row must exist first, because the personalisation rows carry its
            // ProfileID. A dt without the key columns leaves the new profile with no
            // personalisation.
            SavePersonalizationRows(UserID, ProfileID, dt);
        }

        /// <summary>
        /// Rewrites a preference profile. The phone comes before the e-mail, in the order the BL hands them on.
        /// </summary>
        public static void UpdateSelectedUserPreferences(int profileID, string CompanyName, string UserLocation, string UserPhone, string UserEmail, string UserType, int FailPosition, double AvailableAirSupply, int AvailableAirSupplyUnit, string FirstHeading,
            string SecondHeading, string ThirdHeading, string FourthHeading, string FifthHeading, int Fluid, double MinDesignPressure, int MinDesignPressureUnit, double MaxDesignPressure, int MaxDesignPressureUnit, double MinDesignTemperature, int MinDesignTemperatureUnit,
            double MaxDesignTemperature, int MaxDesignTemperatureUnit, decimal MaximumAllowableNoise, decimal AdditionalAttenuation, decimal LiquidVelocityLimit, decimal GasVelocityLimit, decimal CvOversizeFactor, decimal PreliminaryFL, int GasFlowRateUnit, int LiquidFlowRateUnit,
            int PressureUnit, int TemperatureUnit, int VelocityUnit, int ViscosityUnit, int Language, int Currency, bool ConfirmOnDeletion, int PercentOpen, int ProjectType, DataTable dt, int userid)
        {
            string sqlquery = "UPDATE UserPreference SET CompanyName = @CompanyName, UserLocation = @UserLocation, UserPhone = @UserPhone, UserEmail = @UserEmail, UserType = @UserType, FailPosition = @FailPosition," +
                              " AvailableAirSupply = @AvailableAirSupply, AvailableAirSupplyUnit = @AvailableAirSupplyUnit, FirstHeading = @FirstHeading, SecondHeading = @SecondHeading, ThirdHeading = @ThirdHeading," +
                              " FourthHeading = @FourthHeading, FifthHeading = @FifthHeading, Fluid = @Fluid, MinDesignPressure = @MinDesignPressure, MinDesignPressureUnit = @MinDesignPressureUnit," +
                              " MaxDesignPressure = @MaxDesignPressure, MaxDesignPressureUnit = @MaxDesignPressureUnit, MinDesignTemperature = @MinDesignTemperature, MinDesignTemperatureUnit = @MinDesignTemperatureUnit," +
                              " MaxDesignTemperature = @MaxDesignTemperature, MaxDesignTemperatureUnit = @MaxDesignTemperatureUnit, MaximumAllowableNoise = @MaximumAllowableNoise, AdditionalAttenuation = @AdditionalAttenuation," +
                              " LiquidVelocityLimit = @LiquidVelocityLimit, GasVelocityLimit = @GasVelocityLimit, CvOversizeFactor = @CvOversizeFactor, PreliminaryFL = @PreliminaryFL, GasFlowRateUnit = @GasFlowRateUnit," +
                              " LiquidFlowRateUnit = @LiquidFlowRateUnit, PressureUnit = @PressureUnit, TemperatureUnit = @TemperatureUnit, VelocityUnit = @VelocityUnit, ViscosityUnit = @ViscosityUnit, Language = @Language," +
                              " Currency = @Currency, ConfirmOnDeletion = @ConfirmOnDeletion, PercentOpen = @PercentOpen, ProjectType = @ProjectType WHERE ProfileID = @ProfileID AND UserID = @UserID";
            // The WHERE clause needs both the profile id and the user id, so a profile of another
            // user is left unchanged.
            SQLFunctions.ExecuteNonQuery(sqlquery, CommonShared.ConnectionType.OfflineGlobalDB,
                Param("@CompanyName", CompanyName), Param("@UserLocation", UserLocation), Param("@UserPhone", UserPhone), Param("@UserEmail", UserEmail), Param("@UserType", UserType),
                Param("@FailPosition", FailPosition), Param("@AvailableAirSupply", AvailableAirSupply), Param("@AvailableAirSupplyUnit", AvailableAirSupplyUnit), Param("@FirstHeading", FirstHeading),
                Param("@SecondHeading", SecondHeading), Param("@ThirdHeading", ThirdHeading), Param("@FourthHeading", FourthHeading), Param("@FifthHeading", FifthHeading), Param("@Fluid", Fluid),
                Param("@MinDesignPressure", MinDesignPressure), Param("@MinDesignPressureUnit", MinDesignPressureUnit), Param("@MaxDesignPressure", MaxDesignPressure),
                Param("@MaxDesignPressureUnit", MaxDesignPressureUnit), Param("@MinDesignTemperature", MinDesignTemperature), Param("@MinDesignTemperatureUnit", MinDesignTemperatureUnit),
                Param("@MaxDesignTemperature", MaxDesignTemperature), Param("@MaxDesignTemperatureUnit", MaxDesignTemperatureUnit), Param("@MaximumAllowableNoise", MaximumAllowableNoise),
                Param("@AdditionalAttenuation", AdditionalAttenuation), Param("@LiquidVelocityLimit", LiquidVelocityLimit), Param("@GasVelocityLimit", GasVelocityLimit),
                Param("@CvOversizeFactor", CvOversizeFactor), Param("@PreliminaryFL", PreliminaryFL), Param("@GasFlowRateUnit", GasFlowRateUnit), Param("@LiquidFlowRateUnit", LiquidFlowRateUnit),
                Param("@PressureUnit", PressureUnit), Param("@TemperatureUnit", TemperatureUnit), Param("@VelocityUnit", VelocityUnit), Param("@ViscosityUnit", ViscosityUnit),
                Param("@Language", Language), Param("@Currency", Currency), Param("@ConfirmOnDeletion", ConfirmOnDeletion), Param("@PercentOpen", PercentOpen), Param("@ProjectType", ProjectType),
                Param("@ProfileID", profileID), Param("@UserID", userid));
            // A null dt keeps the stored personalisation exactly as it is.
            if (dt != null)
            {
                // All rows of the profile are deleted before the new set is written, so rows
                // missing from dt disappear. If dt lacks the AttributeId or ProductTypeId column,
                // the profile ends with no rows at all.
                TruncateTable(profileID);
                // Rows are re-inserted under the user id passed to this method.
                SavePersonalizationRows(userid, profileID, dt);
            }
        }

        /// <summary>
        /// Writes the personalisation rows of a profile from a table with the column names of
        /// UserPreference_Pesonalization_Custom; a table without them adds nothing.
        /// </summary>
        private static void SavePersonalizationRows(int UserID, int ProfileID, DataTable dt)
        {
            // The two key columns are required; without them nothing is written.
            if (dt == null || !dt.Columns.Contains("AttributeId") || !dt.Columns.Contains("ProductTypeId"))
            {
                return;
            }
            foreach (DataRow dr in dt.Rows)
            {
                // Reading the fields of a Deleted DataRow throws, and such rows are not meant to
                // be saved, so they are skipped.
                if (dr.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                // ProductTypeId and AttributeId must hold values, since Convert.ToInt32 throws on
                // DBNull. The optional columns fall back to 0: a missing column, a NULL sequence
                // or a NULL flag all write 0, and a true flag writes 1.
                InsertUserPref(UserID, ProfileID, Convert.ToInt32(dr["ProductTypeId"]), Convert.ToInt32(dr["AttributeId"]),
                               dt.Columns.Contains("ScrSeqForGrid") ? ScalarToInt(dr["ScrSeqForGrid"]) : 0,
                               dt.Columns.Contains("ScrSeqForSummary") ? ScalarToInt(dr["ScrSeqForSummary"]) : 0,
                               dt.Columns.Contains("IsSummary") && dr["IsSummary"] != DBNull.Value && Convert.ToBoolean(dr["IsSummary"]) ? 1 : 0,
                               dt.Columns.Contains("IsForGrid") && dr["IsForGrid"] != DBNull.Value && Convert.ToBoolean(dr["IsForGrid"]) ? 1 : 0);
            }
        }

        public static DataTable LoadSelectedUserPreference(int ProfileID)
        {
            // Looked up by ProfileID alone, which is unique across users.
            return SQLFunctions.GetDataTable("SELECT * FROM UserPreference WHERE ProfileID = @ProfileID", CommonShared.ConnectionType.OfflineGlobalDB, Param("@ProfileID", ProfileID));
        }

        /// <summary>
        /// Removes a profile with its personalisation rows.
        /// </summary>
        public static void DeleteSelectedUserPreference(int ProfileID)
        {
            // The child personalisation rows are removed before the profile row that they refer
            // to.
            SQLFunctions.ExecuteNonQuery("DELETE FROM UserPreference_Pesonalization_Custom WHERE ProfileId = @ProfileID", CommonShared.ConnectionType.OfflineGlobalDB, Param("@ProfileID", ProfileID));
            SQLFunctions.ExecuteNonQuery("DELETE FROM UserPreference WHERE ProfileID = @ProfileID", CommonShared.ConnectionType.OfflineGlobalDB, Param("@ProfileID", ProfileID));
        }

        public static DataTable BindProfileName(int user_id)
        {
            // Profiles of one user, sorted by name, with the active flag that InsertActiveProfile
            // maintains.
            return SQLFunctions.GetDataTable("SELECT ProfileID, ProfileName, ActiveProfile FROM UserPreference WHERE UserID = @UserID ORDER BY ProfileName", CommonShared.ConnectionType.OfflineGlobalDB, Param("@UserID", user_id));
        }

        /// <summary>
        /// Applies the personalisation of one profile: its rows are flagged applied, the user's other profiles' rows not.
        /// </summary>
        public static void ApplyUserPesonalization_Custom(int ProfileID, int UserID)
        {
            // The user's other profiles are switched off first.
            SQLFunctions.ExecuteNonQuery("UPDATE UserPreference_Pesonalization_Custom SET IsApply = @IsApplyOff WHERE UserId = @UserID AND ProfileId <> @ProfileID", CommonShared.ConnectionType.OfflineGlobalDB,
                                         Param("@IsApplyOff", false), Param("@UserID", UserID), Param("@ProfileID", ProfileID));
            // Then the chosen profile's rows are switched on. After both steps only this profile's
            // rows have IsApply set for the user.
            SQLFunctions.ExecuteNonQuery("UPDATE UserPreference_Pesonalization_Custom SET IsApply = @IsApplyOn WHERE UserId = @UserID AND ProfileId = @ProfileID", CommonShared.ConnectionType.OfflineGlobalDB,
                                         Param("@IsApplyOn", true), Param("@UserID", UserID), Param("@ProfileID", ProfileID));
        }

        /// <summary>
        /// Makes the profile the user's only active one.
        /// </summary>
        public static void InsertActiveProfile(int ProfileID, string ProfileName, int UserID)
        {
            // Clearing every profile of the user first keeps at most one active. If the ProfileID
            // is not one of the user's, the user is left with none active.
            SQLFunctions.ExecuteNonQuery("UPDATE UserPreference SET ActiveProfile = 0 WHERE UserID = @UserID", CommonShared.ConnectionType.OfflineGlobalDB, Param("@UserID", UserID));
            // Only a profile that belongs to this user can be marked.
            SQLFunctions.ExecuteNonQuery("UPDATE UserPreference SET ActiveProfile = 1 WHERE UserID = @UserID AND ProfileID = @ProfileID", CommonShared.ConnectionType.OfflineGlobalDB,
                                         Param("@UserID", UserID), Param("@ProfileID", ProfileID));
        }

        /// <summary>
        /// The active profile of the user; the first profile when none is marked, 0 when there is none.
        /// </summary>
        public static int LoadActivePreferenceOfUser(int LoginUserId)
        {
            // MIN picks one profile if several are marked. With none marked the result is NULL,
            // which ScalarToInt reads as 0.
            int profileId = ScalarToInt(SQLFunctions.ExecuteScalar("SELECT MIN(ProfileID) FROM UserPreference WHERE UserID = @UserID AND ActiveProfile = 1", CommonShared.ConnectionType.OfflineGlobalDB, Param("@UserID", LoginUserId)));
            // A profile id of 0 is taken to mean no active profile.
            if (profileId == 0)
            {
                // The fallback is the lowest ProfileID: with profiles 4 and 7 and neither marked,
                // this returns 4. A user with no profiles gets 0.
                profileId = ScalarToInt(SQLFunctions.ExecuteScalar("SELECT MIN(ProfileID) FROM UserPreference WHERE UserID = @UserID", CommonShared.ConnectionType.OfflineGlobalDB, Param("@UserID", LoginUserId)));
            }
            return profileId;
        }

        public static DataTable GetPreference(int profileId, int userId)
        {
            // Both keys must match, so a profile id of another user gives an empty table.
            return SQLFunctions.GetDataTable("SELECT * FROM UserPreference WHERE ProfileID = @ProfileID AND UserID = @UserID", CommonShared.ConnectionType.OfflineGlobalDB,
                                             Param("@ProfileID", profileId), Param("@UserID", userId));
        }

        /// <summary>
        /// The personalisation rows applied for a profile.
        /// </summary>
        public static DataTable DefaultActivePreferences(int profileId)
        {
            // Only rows with IsApply set are returned, so a profile whose rows were switched off
            // by ApplyUserPesonalization_Custom reads as empty here.
            return SQLFunctions.GetDataTable("SELECT * FROM UserPreference_Pesonalization_Custom WHERE ProfileId = @ProfileID AND IsApply = 1 ORDER BY ScrSeqForSummary", CommonShared.ConnectionType.OfflineGlobalDB,
                                             Param("@ProfileID", profileId));
        }

        public static void UpdateUserPreference(string company, string phone, string emailId, string UserLocation, int LoginUserId, int ActiveUserProfileId)
        {
            // Only the contact columns of the one profile change; everything else in the profile
            // is kept.
            SQLFunctions.ExecuteNonQuery("UPDATE UserPreference SET CompanyName = @CompanyName, UserPhone = @UserPhone, UserEmail = @UserEmail, UserLocation = @UserLocation WHERE UserID = @UserID AND ProfileID = @ProfileID", CommonShared.ConnectionType.OfflineGlobalDB,
                                         Param("@CompanyName", company), Param("@UserPhone", phone), Param("@UserEmail", emailId), Param("@UserLocation", UserLocation),
                                         Param("@UserID", LoginUserId), Param("@ProfileID", ActiveUserProfileId));
        }

        public static int ProfileExistOrNot(string ProfileName, int UserId)
        {
            // Profile names are checked per user, so two users may share a name.
            return ScalarToInt(SQLFunctions.ExecuteScalar("SELECT COUNT(1) FROM UserPreference WHERE ProfileName = @ProfileName AND UserID = @UserID", CommonShared.ConnectionType.OfflineGlobalDB,
                                                          Param("@ProfileName", ProfileName), Param("@UserID", UserId)));
        }

        public static DataTable GetDataofUserPreferences()
        {
            // The whole table, unfiltered by user.
            return SQLFunctions.GetDataTable("SELECT * FROM UserPreference ORDER BY ProfileID", CommonShared.ConnectionType.OfflineGlobalDB);
        }

        /// <summary>
        /// The personalisation rows of a user's profile, in summary order.
        /// </summary>
        public static DataTable dtGetData(int UserId, int ProfileID)
        {
            // The same rows as dtGetDataForSummaryGrid, in summary order.
            return SQLFunctions.GetDataTable("SELECT * FROM UserPreference_Pesonalization_Custom WHERE UserId = @UserID AND ProfileId = @ProfileID ORDER BY ScrSeqForSummary", CommonShared.ConnectionType.OfflineGlobalDB,
                                             Param("@UserID", UserId), Param("@ProfileID", ProfileID));
        }

        /// <summary>
        /// The personalisation rows of a user's profile, in grid order.
        /// </summary>
        public static DataTable dtGetDataForSummaryGrid(int UserId, int ProfileID)
        {
            // The same rows as dtGetData, in grid order.
            return SQLFunctions.GetDataTable("SELECT * FROM UserPreference_Pesonalization_Custom WHERE UserId = @UserID AND ProfileId = @ProfileID ORDER BY ScrSeqForGrid", CommonShared.ConnectionType.OfflineGlobalDB,
                                             Param("@UserID", UserId), Param("@ProfileID", ProfileID));
        }

        public static bool IsDataAlreadyPresentIn_UserPreference_Pesonalization_Custom(int UserId, int ProfileID, int AttributeId, int ProductTypeId)
        {
            // True as soon as one row holds this attribute and product type for the profile.
            return ScalarToInt(SQLFunctions.ExecuteScalar("SELECT COUNT(1) FROM UserPreference_Pesonalization_Custom WHERE UserId = @UserID AND ProfileId = @ProfileID AND AttributeId = @AttributeId AND ProductTypeId = @ProductTypeId", CommonShared.ConnectionType.OfflineGlobalDB,
                                                          Param("@UserID", UserId), Param("@ProfileID", ProfileID), Param("@AttributeId", AttributeId), Param("@ProductTypeId", ProductTypeId))) > 0;
        }

        /// <summary>
        /// Empties the personalisation of a profile before it is written again.
        /// </summary>
        public static void TruncateTable(int ProfileId)
        {
            // The delete is keyed by ProfileId alone; profile ids are global, so this reaches the
            // rows of that one profile only.
            SQLFunctions.ExecuteNonQuery("DELETE FROM UserPreference_Pesonalization_Custom WHERE ProfileId = @ProfileID", CommonShared.ConnectionType.OfflineGlobalDB, Param("@ProfileID", ProfileId));
        }

        public static void InsertUserPref(int UserId, int ProfileId, int ProductTypeId, int AttributeId, int ScrSeqForGrid, int ScrSeqForSummary, int IsSummary, int IsForGrid)
        {
            // Every inserted row is marked applied (IsApply true), and the int flags become
            // booleans, so any nonzero value writes true.
            SQLFunctions.ExecuteNonQuery("INSERT INTO UserPreference_Pesonalization_Custom (UserId, ProfileId, ProductTypeId, AttributeId, ScrSeqForGrid, ScrSeqForSummary, IsSummary, IsForGrid, IsApply)" +
                                         " VALUES (@UserId, @ProfileId, @ProductTypeId, @AttributeId, @ScrSeqForGrid, @ScrSeqForSummary, @IsSummary, @IsForGrid, @IsApply)", CommonShared.ConnectionType.OfflineGlobalDB,
                                         Param("@UserId", UserId), Param("@ProfileId", ProfileId), Param("@ProductTypeId", ProductTypeId), Param("@AttributeId", AttributeId),
                                         Param("@ScrSeqForGrid", ScrSeqForGrid), Param("@ScrSeqForSummary", ScrSeqForSummary), Param("@IsSummary", IsSummary != 0), Param("@IsForGrid", IsForGrid != 0), Param("@IsApply", true));
        }

        #endregion

        #region Customers, representatives and fluids of the user

        public static DataTable CustomerDetails()
        {
            // Inactive customers are included and carry the Active column. Sorted by customer
            // name.
            return SQLFunctions.GetDataTable("SELECT CustomerID, Customer, ShortName, CustomerEmail, Active FROM CustomerInfo ORDER BY Customer", CommonShared.ConnectionType.OfflineGlobalDB);
        }

        public static void UpdateCustomerCommercialInfo(int CustomerId, string DeliveryTime, string DeliveryTerm, string PaymentConditions, string BidValidity, string Warranty)
        {
            // The DeliveryTerm argument goes to the DeliveryTerms column. The update is keyed by
            // CustomerID.
            SQLFunctions.ExecuteNonQuery("UPDATE CustomerInfo SET DeliveryTime = @DeliveryTime, DeliveryTerms = @DeliveryTerms, PaymentConditions = @PaymentConditions, BidValidity = @BidValidity, Warranty = @Warranty WHERE CustomerID = @CustomerID", CommonShared.ConnectionType.OfflineGlobalDB,
                                         Param("@DeliveryTime", DeliveryTime), Param("@DeliveryTerms", DeliveryTerm), Param("@PaymentConditions", PaymentConditions), Param("@BidValidity", BidValidity),
                                         Param("@Warranty", Warranty), Param("@CustomerID", CustomerId));
        }

        public static DataTable RepresentativeDetails()
        {
            // All representatives, active or not.
            return SQLFunctions.GetDataTable("SELECT RepresentativeID, RepresentativeName, RepresentativePhone, RepresentativeEmail, RepresentativeAddress, IsActive FROM RepresentativeInfo ORDER BY RepresentativeName", CommonShared.ConnectionType.OfflineGlobalDB);
        }

        public static DataTable RepresentativeActiveDetails()
        {
            // Only the active ones, for choosing a representative.
            return SQLFunctions.GetDataTable("SELECT RepresentativeID, RepresentativeName, RepresentativePhone, RepresentativeEmail, RepresentativeAddress, IsActive FROM RepresentativeInfo WHERE IsActive = 1 ORDER BY RepresentativeName", CommonShared.ConnectionType.OfflineGlobalDB);
        }

        /// <summary>
        /// Sets the active flag of a representative and returns its row.
        /// </summary>
        public static DataTable Updaterepinfo(int Deactive, int RepresentativeID)
        {
            // A nonzero argument writes IsActive true and 0 writes false, whatever the parameter's
            // name suggests.
            SQLFunctions.ExecuteNonQuery("UPDATE RepresentativeInfo SET IsActive = @IsActive WHERE RepresentativeID = @RepresentativeID", CommonShared.ConnectionType.OfflineGlobalDB,
                                         Param("@IsActive", Deactive != 0), Param("@RepresentativeID", RepresentativeID));
            // The row is read back after the update, so the caller sees the stored flag; an
            // unknown id gives an empty table.
            return SQLFunctions.GetDataTable("SELECT * FROM RepresentativeInfo WHERE RepresentativeID = @RepresentativeID", CommonShared.ConnectionType.OfflineGlobalDB, Param("@RepresentativeID", RepresentativeID));
        }

        public static DataTable CustomFluids()
        {
            // Every custom fluid, sorted by name.
            return SQLFunctions.GetDataTable("SELECT * FROM CustomFluid_Ref ORDER BY FluidName", CommonShared.ConnectionType.OfflineGlobalDB);
        }

        public static DataTable CustomFluidsWithState(int FluidState)
        {
            // The fluid with id 9999 is listed for every state, next to the fluids of the
            // requested state.
            return SQLFunctions.GetDataTable("SELECT * FROM CustomFluid_Ref WHERE FluidState = @FluidState OR FluidID = 9999 ORDER BY FluidName", CommonShared.ConnectionType.OfflineGlobalDB, Param("@FluidState", FluidState));
        }

        /// <summary>
        /// Updates the custom fluid ExistingFluidID, or adds a new one when it is 0 or unknown;
        /// new fluids are numbered above 9999, the id of the "other fluid" entry. Returns the fluid id.
        /// </summary>
        public static int SaveCustomFluidData(int ExistingFluidID, string FluidName, int FluidType,
                                int FluidState, double FluidPC, double FluidTC, double MW,
                                int FluidEqType, double FluidRefTemp, double FluidDensity, double FluidViscosity,
                                double FluidEqA, double FluidEqB, double FluidEqC,
                                double FluidEqD, double FluidEqE, double K, int SimilarToFluidID)
        {
            // An existing fluid keeps its id; the insert branch replaces it with a new one.
            int FluidID = ExistingFluidID;
            // The count query only runs for a positive id, so 0 or a negative id goes straight to
            // insert. A positive id that is not stored also inserts, under a new id rather than
            // the one passed in.
            bool exists = ExistingFluidID > 0 && ScalarToInt(SQLFunctions.ExecuteScalar("SELECT COUNT(1) FROM CustomFluid_Ref WHERE FluidID = @FluidID", CommonShared.ConnectionType.OfflineGlobalDB, Param("@FluidID", ExistingFluidID))) > 0;
            string sqlquery;
            if (exists)
            {
                sqlquery = "UPDATE CustomFluid_Ref SET FluidName = @FluidName, FluidType = @FluidType, FluidState = @FluidState, FluidPC = @FluidPC, FluidTC = @FluidTC, MW = @MW, FluidEqType = @FluidEqType," +
                           " FluidRefTemp = @FluidRefTemp, Density = @Density, Viscosity = @Viscosity, FluidEqA = @FluidEqA, FluidEqB = @FluidEqB, FluidEqC = @FluidEqC, FluidEqD = @FluidEqD, FluidEqE = @FluidEqE," +
                           " K = @K, SimilarToFluidID = @SimilarToFluidID WHERE FluidID = @FluidID";
            }
            else
            {
                // No stored fluids makes MAX NULL, which falls back to CommonShared.OtherFluid.
                FluidID = ScalarToInt(SQLFunctions.ExecuteScalar("SELECT MAX(FluidID) FROM CustomFluid_Ref", CommonShared.ConnectionType.OfflineGlobalDB), CommonShared.OtherFluid);
                // Math.Max keeps new ids above OtherFluid even when every stored id is lower. With
                // a highest id of 10003 the new fluid gets 10004; with only small ids stored it
                // gets OtherFluid + 1.
                FluidID = Math.Max(FluidID, CommonShared.OtherFluid) + 1;
                // A new fluid's rank is set to its own id, since @FluidID fills both columns.
                sqlquery = "INSERT INTO CustomFluid_Ref (FluidID, FluidRank, FluidName, FluidType, FluidState, FluidPC, FluidTC, MW, FluidEqType, FluidRefTemp, Density, Viscosity, FluidEqA, FluidEqB, FluidEqC, FluidEqD, FluidEqE, K, SimilarToFluidID)" +
                           " VALUES (@FluidID, @FluidID, @FluidName, @FluidType, @FluidState, @FluidPC, @FluidTC, @MW, @FluidEqType, @FluidRefTemp, @Density, @Viscosity, @FluidEqA, @FluidEqB, @FluidEqC, @FluidEqD, @FluidEqE, @K, @SimilarToFluidID)";
            }
            // Both statements use the same parameter set; the insert uses every parameter and the
            // update uses all but none is left unused, with FluidID keying the update.
            SQLFunctions.ExecuteNonQuery(sqlquery, CommonShared.ConnectionType.OfflineGlobalDB,
                Param("@FluidID", FluidID), Param("@FluidName", FluidName), Param("@FluidType", FluidType), Param("@FluidState", FluidState), Param("@FluidPC", FluidPC), Param("@FluidTC", FluidTC),
                Param("@MW", MW), Param("@FluidEqType", FluidEqType), Param("@FluidRefTemp", FluidRefTemp), Param("@Density", FluidDensity), Param("@Viscosity", FluidViscosity),
                Param("@FluidEqA", FluidEqA), Param("@FluidEqB", FluidEqB), Param("@FluidEqC", FluidEqC), Param("@FluidEqD", FluidEqD), Param("@FluidEqE", FluidEqE), Param("@K", K),
                Param("@SimilarToFluidID", SimilarToFluidID));
            // Callers must use this id rather than the one they passed in, because an insert can
            // assign a different one.
            return FluidID;
        }

        /// <summary>
        /// Deletes a custom fluid and returns the rows deleted; -9999 when a line item uses it.
        /// </summary>
        public static int DeleteCustomFluidData(int ExistingFluidID)
        {
            // A fluid counts as used when any line item names it as first fluid, second fluid or
            // similar-to fluid, in any revision and for any user.
            int used = ScalarToInt(SQLFunctions.ExecuteScalar("SELECT COUNT(1) FROM LineItem WHERE FluidDataFirstFluid = @FluidID OR FluidDataSecondFluid = @FluidID OR SimilarToFluidID = @FluidID", CommonShared.ConnectionType.OfflineGlobalDB,
                                                              Param("@FluidID", ExistingFluidID)));
            if (used > 0)
            {
                // -9999 can never be a row count, so callers can tell a refusal apart from
                // "nothing deleted" (0).
                return -9999;
            }
            // The result is the number of rows the delete removed, so an unknown id gives 0.
            return SQLFunctions.ExecuteNonQuery("DELETE FROM CustomFluid_Ref WHERE FluidID = @FluidID", CommonShared.ConnectionType.OfflineGlobalDB, Param("@FluidID", ExistingFluidID));
        }

        #endregion

        #region Proposal entities

        public static DataTable GetProposalEntity()
        {
            // The proposal tables are read through the Local connection, not OfflineGlobalDB.
            return SQLFunctions.GetDataTable("SELECT ProposalEntityId, ProposalEntity FROM Proposal_Entity_Master ORDER BY ProposalEntityId", CommonShared.ConnectionType.Local);
        }

        /// <summary>
        /// The option that the user set as default for the proposal entity.
        /// </summary>
        public static DataTable GetProposallogdefaultoption(int ProposalEntityId, int userId)
        {
            // One row per entity and user at most, since UpdateProposallogDefault only inserts
            // when the update matched nothing.
            return SQLFunctions.GetDataTable("SELECT ProposalEntityId, UserID, ENTITYOPTIONID FROM Proposal_Log_Default WHERE ProposalEntityId = @ProposalEntityId AND UserID = @UserID", CommonShared.ConnectionType.Local,
                                             Param("@ProposalEntityId", ProposalEntityId), Param("@UserID", userId));
        }

        public static void UpdateProposallogDefault(int ProposalEntityId, int Userid, int ProposalEntitySerialNo)
        {
            // Update first, and insert only when nothing matched: a user's first choice for an
            // entity creates the row, and later choices overwrite it.
            int rows = SQLFunctions.ExecuteNonQuery("UPDATE Proposal_Log_Default SET ENTITYOPTIONID = @EntityOptionId WHERE ProposalEntityId = @ProposalEntityId AND UserID = @UserID", CommonShared.ConnectionType.Local,
                                                    Param("@EntityOptionId", ProposalEntitySerialNo), Param("@ProposalEntityId", ProposalEntityId), Param("@UserID", Userid));
            // Zero affected rows means the user had no default for this entity yet.
            if (rows == 0)
            {
                SQLFunctions.ExecuteNonQuery("INSERT INTO Proposal_Log_Default (ProposalEntityId, UserID, ENTITYOPTIONID) VALUES (@ProposalEntityId, @UserID, @EntityOptionId)", CommonShared.ConnectionType.Local,
                                             Param("@ProposalEntityId", ProposalEntityId), Param("@UserID", Userid), Param("@EntityOptionId", ProposalEntitySerialNo));
            }
        }

        /// <summary>
        /// Sets the default option of the proposal entity itself (0 for none).
        /// </summary>
        public static void UpdateProposalEntityMaster(int ProposalEntityId, int ProposalEntitySerialNo)
        {
            // This sets the entity-wide option on the master row, apart from the per-user defaults
            // in Proposal_Log_Default.
            SQLFunctions.ExecuteNonQuery("UPDATE Proposal_Entity_Master SET ENTITYOPTIONID = @EntityOptionId WHERE ProposalEntityId = @ProposalEntityId", CommonShared.ConnectionType.Local,
                                         Param("@EntityOptionId", ProposalEntitySerialNo), Param("@ProposalEntityId", ProposalEntityId));
        }

        public static DataTable GetEntityOptionDesciption(int ProposalEntitySerialNo)
        {
            // One option row by its serial number, or an empty table when unknown.
            return SQLFunctions.GetDataTable("SELECT ProposalEntitySerialNo, Entity_Option, Entity_Description FROM Proposal_Entity_Details WHERE ProposalEntitySerialNo = @ProposalEntitySerialNo", CommonShared.ConnectionType.Local,
                                             Param("@ProposalEntitySerialNo", ProposalEntitySerialNo));
        }

        /// <summary>
        /// Options of the entity with this name that the user (or the system, user 0) already has.
        /// </summary>
        public static DataTable GetExistEntityOption(int ProposalEntityId, string EntityOption, int Userid)
        {
            // Options are checked for duplicates against the user's own and the system's (UserID
            // 0), so a user cannot reuse a system option's name.
            return SQLFunctions.GetDataTable("SELECT ProposalEntitySerialNo, Entity_Option FROM Proposal_Entity_Details WHERE ProposalEntityId = @ProposalEntityId AND Entity_Option = @EntityOption AND (UserID = @UserID OR UserID = 0)", CommonShared.ConnectionType.Local,
                                             Param("@ProposalEntityId", ProposalEntityId), Param("@EntityOption", EntityOption), Param("@UserID", Userid));
        }

        /// <summary>
        /// As GetExistEntityOption, leaving out the option being edited.
        /// </summary>
        public static DataTable GetExistEntityOptionUpdateMode(int ProposalEntityId, string EntityOption, int Userid, int ProposalEntitySerialNo)
        {
            // Leaving out the row being edited lets an option keep its own name when saved
            // unchanged.
            return SQLFunctions.GetDataTable("SELECT ProposalEntitySerialNo, Entity_Option FROM Proposal_Entity_Details WHERE ProposalEntityId = @ProposalEntityId AND Entity_Option = @EntityOption AND (UserID = @UserID OR UserID = 0) AND ProposalEntitySerialNo <> @ProposalEntitySerialNo", CommonShared.ConnectionType.Local,
                                             Param("@ProposalEntityId", ProposalEntityId), Param("@EntityOption", EntityOption), Param("@UserID", Userid), Param("@ProposalEntitySerialNo", ProposalEntitySerialNo));
        }

        /// <summary>
        /// Adds an option of the user to a proposal entity and returns its serial number.
        /// </summary>
        public static int SaveProposalDetails(int ProposalEntityId, string EntityOption, int Userid, string EntityDescription, int systemflag)
        {
            // Serial numbers are global across entities and users: with 41 as the highest, the new
            // option is 42, and an empty table starts at 1.
            int serialNo = ScalarToInt(SQLFunctions.ExecuteScalar("SELECT MAX(ProposalEntitySerialNo) FROM Proposal_Entity_Details", CommonShared.ConnectionType.Local)) + 1;
            // LANG_ID stores CommonShared.CurrentLanguage converted to an int, so the option is
            // tied to the language active when it was saved.
            SQLFunctions.ExecuteNonQuery("INSERT INTO Proposal_Entity_Details (ProposalEntitySerialNo, ProposalEntityId, Entity_Option, Entity_Description, SystemgenFlag, LANG_ID, UserID)" +
                                         " VALUES (@ProposalEntitySerialNo, @ProposalEntityId, @EntityOption, @EntityDescription, @SystemgenFlag, @LangId, @UserID)", CommonShared.ConnectionType.Local,
                                         Param("@ProposalEntitySerialNo", serialNo), Param("@ProposalEntityId", ProposalEntityId), Param("@EntityOption", EntityOption),
                                         Param("@EntityDescription", EntityDescription), Param("@SystemgenFlag", systemflag), Param("@LangId", Convert.ToInt32(CommonShared.CurrentLanguage)), Param("@UserID", Userid));
            // The caller gets the new serial number back, for example to make the option the
            // default.
            return serialNo;
        }

        public static void UpdateProposalDetails(string EntityDescription, string EntityOption, int ProposalEntitySerialNo, int Userid)
        {
            // Rows of UserID 0 also match, so a user can edit system options as well as their own.
            SQLFunctions.ExecuteNonQuery("UPDATE Proposal_Entity_Details SET Entity_Description = @EntityDescription, Entity_Option = @EntityOption WHERE ProposalEntitySerialNo = @ProposalEntitySerialNo AND (UserID = @UserID OR UserID = 0)", CommonShared.ConnectionType.Local,
                                         Param("@EntityDescription", EntityDescription), Param("@EntityOption", EntityOption), Param("@ProposalEntitySerialNo", ProposalEntitySerialNo), Param("@UserID", Userid));
        }

        public static void DeleteProposalDetails(int ProposalEntitySerialNo, int Userid)
        {
            // Unlike the update, only the user's own rows match, so an option with UserID 0 is
            // removed only when Userid is 0.
            SQLFunctions.ExecuteNonQuery("DELETE FROM Proposal_Entity_Details WHERE ProposalEntitySerialNo = @ProposalEntitySerialNo AND UserID = @UserID", CommonShared.ConnectionType.Local,
                                         Param("@ProposalEntitySerialNo", ProposalEntitySerialNo), Param("@UserID", Userid));
        }

        #endregion

        #region Layout, document path and log

        /// <summary>
        /// Keeps the grid layouts of the user's project manager, with the project and line item
        /// that were current; one row per user.
        /// </summary>
        public static void SaveLayout(string Projlayout, string LI_Layout, string Projguid,
                              int LineItemId, int ProjRevNo, int LiRevNo, int UserID)
        {
            // Update first, and insert only when the user has no layout row yet, which keeps at
            // most one row per user.
            int rows = SQLFunctions.ExecuteNonQuery("UPDATE UserLayout SET Project_Layout = @ProjectLayout, LineItem_Layout = @LineItemLayout, ProjectGUID = @ProjectGUID, LineItemID = @LineItemID, ProjectRevNo = @ProjectRevNo, RevNo = @RevNo WHERE UserID = @UserID", CommonShared.ConnectionType.OfflineGlobalDB,
                                                    Param("@ProjectLayout", Projlayout), Param("@LineItemLayout", LI_Layout), Param("@ProjectGUID", Projguid), Param("@LineItemID", LineItemId),
                                                    Param("@ProjectRevNo", ProjRevNo), Param("@RevNo", LiRevNo), Param("@UserID", UserID));
            // Zero affected rows means this is the user's first saved layout.
            if (rows == 0)
            {
                SQLFunctions.ExecuteNonQuery("INSERT INTO UserLayout (UserID, Project_Layout, LineItem_Layout, ProjectGUID, LineItemID, ProjectRevNo, RevNo) VALUES (@UserID, @ProjectLayout, @LineItemLayout, @ProjectGUID, @LineItemID, @ProjectRevNo, @RevNo)", CommonShared.ConnectionType.OfflineGlobalDB,
                                             Param("@UserID", UserID), Param("@ProjectLayout", Projlayout), Param("@LineItemLayout", LI_Layout), Param("@ProjectGUID", Projguid),
                                             Param("@LineItemID", LineItemId), Param("@ProjectRevNo", ProjRevNo), Param("@RevNo", LiRevNo));
            }
        }

        public static DataTable getLayout(int userid)
        {
            // Normally one row, or an empty table before the first save.
            return SQLFunctions.GetDataTable("SELECT * FROM UserLayout WHERE UserID = @UserID", CommonShared.ConnectionType.OfflineGlobalDB, Param("@UserID", userid));
        }

        public static DataTable GetDocumentPath()
        {
            // The single row written by SaveDocPath, or an empty table when none was saved.
            return SQLFunctions.GetDataTable("SELECT DocPath, UserName, Password FROM DocumentPath", CommonShared.ConnectionType.OfflineGlobalDB);
        }

        /// <summary>
        /// The shared document folder and its credentials; one row only.
        /// </summary>
        public static void SaveDocPath(string docpath, string username, string password)
        {
            // Removing every row first is what keeps the table to one row.
            SQLFunctions.ExecuteNonQuery("DELETE FROM DocumentPath", CommonShared.ConnectionType.OfflineGlobalDB);
            // The insert always runs after the delete, so a null argument stores NULL in place of
            // the old value.
            SQLFunctions.ExecuteNonQuery("INSERT INTO DocumentPath (DocPath, UserName, Password) VALUES (@DocPath, @UserName, @Password)", CommonShared.ConnectionType.OfflineGlobalDB,
                                         Param("@DocPath", docpath), Param("@UserName", username), Param("@Password", password));
        }

        public static void SaveLogWriting(string Text)
        {
            // Log ids are the current maximum plus one, starting at 1 on an empty table;
            // GetLogWriting sorts on them.
            int LogID = ScalarToInt(SQLFunctions.ExecuteScalar("SELECT MAX(LogID) FROM LogWriting", CommonShared.ConnectionType.OfflineGlobalDB)) + 1;
            SQLFunctions.ExecuteNonQuery("INSERT INTO LogWriting (LogID, LogWritingText) VALUES (@LogID, @LogWritingText)", CommonShared.ConnectionType.OfflineGlobalDB,
                                         Param("@LogID", LogID), Param("@LogWritingText", Text));
        }

        /// <summary>
        /// The log entries, newest first.
        /// </summary>
        public static DataTable GetLogWriting()
        {
            // Newest first because log ids only grow.
            return SQLFunctions.GetDataTable("SELECT LogID, LogWritingText FROM LogWriting ORDER BY LogID DESC", CommonShared.ConnectionType.OfflineGlobalDB);
        }

        #endregion

        #region Forms that the first commit calls with fewer arguments

        /// <summary>
        /// The result is an id, not a count: the CustomerID of the first other customer with this
        /// name, or 0 when there is none. A new customer can pass 0 so that every customer is
        /// compared.
        /// </summary>
        public static int CustomerExistOrNot(string custName, int custid)
        {
            // Another customer (any other id) with the same name.
            return ScalarToInt(SQLFunctions.ExecuteScalar("SELECT CustomerID FROM CustomerInfo WHERE Customer = @Customer AND CustomerID <> @CustomerID", CommonShared.ConnectionType.OfflineGlobalDB,
                                                          Param("@Customer", custName), Param("@CustomerID", custid)));
        }

        public static int CustomerContactExistOrNot(string custcontactName, int CustContactId)
        {
            // Same rule for contacts: the id of the first other contact with this name, or 0 when
            // the name is free.
            return ScalarToInt(SQLFunctions.ExecuteScalar("SELECT CustContactId FROM CustomerContactDetails WHERE ContactPersonName = @Name AND CustContactId <> @CustContactId", CommonShared.ConnectionType.OfflineGlobalDB,
                                                          Param("@Name", custcontactName), Param("@CustContactId", CustContactId)));
        }

        /// <summary>
        /// This reads through the Local connection and sorts by RevNo only, so revisions with the
        /// same RevNo in different project revisions are not ordered among themselves.
        /// </summary>
        public static DataTable GetRevisionData(string Lineitemguid, string Projectguid, int Userid)
        {
            // Every revision of the line item, oldest first, with the columns of the two-revision form.
            return SQLFunctions.GetDataTable("SELECT RevNo,LineItemDisplayRevNo,Tag,Item,Application,Quantity,ListPrice,CNMultiplier,CNPrice,MarkUp,NetPrice,LeadTime,LineItemID,ProjectID,UserID,OtherApplication,CreationDate,RevisionComments,IsPriceCF,CurrencyID,DiscountTypeID,ProjectRevNo FROM LineItem WHERE ProjectGUID = @ProjectGUID AND LineItemGUID = @LineItemGUID AND UserID = @UserID ORDER BY RevNo", CommonShared.ConnectionType.Local,
                                             Param("@ProjectGUID", Projectguid), Param("@LineItemGUID", Lineitemguid), Param("@UserID", Userid));
        }

        /// <summary>
        /// The query goes through ConnectionType.All. An unknown product or a NULL parent gives 0.
        /// </summary>
        public static int GetComponentType(int ProductId)
        {
            // The component type of a product is its parent product.
            return ScalarToInt(SQLFunctions.ExecuteScalar("SELECT ParentProductID FROM Product WHERE ProductID = @ProductID", CommonShared.ConnectionType.All,
                                                          Param("@ProductID", ProductId)));
        }

        #endregion

    }
}
