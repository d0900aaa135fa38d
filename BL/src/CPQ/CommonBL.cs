/*
 * Gives the user interface one static entry point to the data layer and keeps session-wide state
 * that several calls share. Most methods hand their arguments to CommonDL or RefDataDL and return
 * the result, while a few reshape data on the way: they add comma-joined attribute ids to rule and
 * part set headers, filter the cached units, privileges and app data, or rebuild the shared fluid
 * list. Cached lookups such as IsPrevilageAllowed, GetParamValue and the two-argument
 * GetValveOutletArea read tables in CommonShared, so what they return depends on those tables
 * having been loaded first. The rest formats numbers for display, checks key presses in numeric
 * boxes, works out reporting date ranges, converts Thai Buddhist-era dates, and builds the next
 * offer and enquiry numbers from stored maximums.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using DL.CPQ;
using Shared;
using DL.Common;
using System.Threading;
using System.Globalization;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
namespace BL.CPQ
{
    /// <summary>
    /// Static facade over the data layer, and the holder of session-wide state: active profiles,
    /// the enquiry date and adapter addresses. Most members forward one call to CommonDL or
    /// RefDataDL; the ones that add logic are commented below.
    /// </summary>
    public static class CommonBL
    {
        /// <summary>
        /// Set elsewhere. This class only declares it.
        /// </summary>
        public static UserPreferencesBL ActiveUserProfile;
        /// <summary>
        /// CommonBL.ActiveProfile
        /// </summary>
        public static UserPreferencesBL ActiveProfile;
        /// <summary>
        /// Set once, when the type is first touched. It is not refreshed unless a caller assigns
        /// it, and GenerateEnqCode reads it.
        /// </summary>
        public static DateTime DateTimePickerInquiryDate = DateTime.Now;
        #region Common
        /// <summary>
        /// The try/catch blocks with a bare "throw;" in this class rethrow with the original stack
        /// trace and add no handling of their own.
        /// </summary>
        public static void OpenConnection()
        {
            try
            {
                // This goes to SQLFunctions rather than CommonDL, as ClearCache further down also
                // does, so opening the connection does not pass through the same data-layer class
                // as the loaders below it.
                SQLFunctions.OpenConnection();
            }
            catch (Exception)
            {

                throw;
            }
        }
        /// <summary>
        /// The void loaders in this region take no arguments and hand nothing back, so whatever
        /// they load has to be kept in shared state for later calls. Anything that reads that state
        /// must run after the matching loader.
        /// </summary>
        public static void LoadAllStrings()
        {
            try
            {
                CommonDL.LoadAllStrings();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// The unit table that getUnit filters is CommonShared.dtunits, and getUnit reads it
        /// directly without calling any loader itself.
        /// </summary>
        public static void LoadAllunits()
        {
            try
            {
                CommonDL.LoadAllunits();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// This takes no link id; the GetITPLinkId method further down takes one and returns a
        /// table instead of returning nothing.
        /// </summary>
        public static void GetITPLinkDetails()
        {
            try
            {
                CommonDL.GetITPLinkDetails();
            }
            catch (Exception)
            {
                throw;
            }

        }
        /// <summary>
        /// The language is looked up by the neutral part of the culture name only, so "de-DE" and
        /// "de-AT" both pass "de".
        /// </summary>
        public static CommonShared.Language CurrentCultureLanguage()
        {
            try
            {
                // The culture is read from the current thread, so a thread that has set its own
                // CurrentCulture gets its own language, and a UI thread and a worker thread can
                // get different answers.
                CultureInfo CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                // Split('-')[0] returns the whole name when there is no region part. The invariant
                // culture's empty name passes an empty string on.
                return CommonDL.CurrentCultureLanguageId(Convert.ToString(CurrentCulture.Name).Split('-')[0]);

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// This returns the release table as the data layer built it; no columns are added or
        /// checked here.
        /// </summary>
        public static DataTable GetDBReleaseInfo()
        {
            try
            {
                return CommonDL.GetDBReleaseInfo();

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// The answer is read on every call; nothing here caches it, so a customer deactivated
        /// since the last call is reported as inactive right away.
        /// </summary>
        public static bool checkCustomerIsActive(int CustomerId)
        {
            try
            {
                return CommonDL.checkCustomerIsActive(CustomerId);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// This is the table counterpart of CheckExistDBReleaseInfoForTran below, which returns an
        /// int instead.
        /// </summary>
        public static DataTable GetDBReleaseInfoForTran()
        {
            try
            {
                return CommonDL.GetDBReleaseInfoForTran();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// The int comes back unchanged; this layer gives no meaning to particular values.
        /// </summary>
        public static int CheckExistDBReleaseInfoForTran()
        {
            try
            {
                return CommonDL.CheckExistDBReleaseInfoForTran();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Both version numbers are passed through unchanged; this method does not compare them, so
        /// any decision about which columns to add is made in the data layer.
        /// </summary>
        public static void checkExistColumnsAndUpdate(int DbVersion, int AppVersion)
        {
            try
            {
                CommonDL.checkExistColumnsAndUpdate(DbVersion, AppVersion);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// No argument and no result; the conversion runs entirely in the data layer.
        /// </summary>
        public static void convertValveSizeToMM()
        {
            try
            {
                CommonDL.convertValveSizeToMM();

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// The revision date is passed as given. Unlike GenerateEnqCode, no Buddhist-era conversion
        /// through ConverttoEnglishdateformat is applied here, so callers under th-TH must convert
        /// first if they need a Gregorian date.
        /// </summary>
        public static void UpdateProjectOfferRev(int ProjectId, int OfferRevNo, DateTime OfferRevDate)
        {
            try
            {
                CommonDL.UpdateProjectOfferRev(ProjectId, OfferRevNo, OfferRevDate);
            }
            catch (Exception)
            {
                throw;
            }

        }
        /// <summary>
        /// The offer number is passed as text with no format check here, so any string reaches the
        /// data layer.
        /// </summary>
        public static void UpdateProjectOfferNo(int ProjectId, string OfferNostr)
        {
            try
            {
                CommonDL.UpdateProjectOfferNo(ProjectId, OfferNostr);
            }
            catch (Exception)
            {
                throw;
            }

        }
        /// <summary>
        /// The year is text and is passed on unchanged, with no length or format check in this
        /// layer.
        /// </summary>
        public static DataTable GetOfferNoByYear(string year)
        {
            try
            {
                return CommonDL.GetOfferNoByYear(year);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// This parameterless overload only triggers the data layer. The two-argument overload
        /// further down reads CommonShared.dtValveOutletArea_Ref and falls back to a database query
        /// when that table has no rows.
        /// </summary>
        public static void GetValveOutletArea()
        {
            try
            {
                CommonDL.GetValveOutletArea();
            }

            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Like the other void Get loaders here, the result is not returned, so it can only be
        /// reached through shared state afterwards.
        /// </summary>
        public static void GetFiFactor()
        {
            try
            {
                CommonDL.GetFiFactor();
            }
            catch (Exception)
            {
                throw;
            }
        }
        public static void GetSigmaMR()
        {
            try
            {
                CommonDL.GetSigmaMR();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// No argument is given, so the whole pipe data set is requested in one call.
        /// </summary>
        public static void GetPipeData()
        {
            try
            {
                CommonDL.GetPipeData();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Unlike most loaders here, this one has no try/catch, so exceptions reach the caller
        /// unchanged.
        /// </summary>
        public static void LoadAllAppData()
        {
            CommonDL.LoadAllAppData();
        }
        /// <summary>
        /// From here on many forwarders have no try/catch. Because the others only rethrow with
        /// "throw;", both styles give the caller the same exception and the same stack trace.
        /// </summary>
        public static DataTable GetUserType()
        {
            return CommonDL.GetUserType();
        }
        public static DataTable GetCustContactDetails()
        {
            return CommonDL.GetCustContactDetails();
        }
        /// <summary>
        /// GetParamValue reads the cached CommonShared.dtAppData and not the database, so a value
        /// written here is visible there only once that cache holds it.
        /// </summary>
        public static void insertAppData(string ParamName, string ParamValue)
        {
            CommonDL.insertAppData(ParamName, ParamValue);
        }
        /// <summary>
        /// This three-argument check includes the email; a two-argument overload without the email
        /// is in the Commercial region and calls a different data-layer overload.
        /// </summary>
        public static int CustomerExistOrNot(string custName, int custid, string custEmail)
        {
            return CommonDL.CustomerExistOrNot(custName, custid, custEmail);
        }
        /// <summary>
        /// As with the customer check above, a two-argument variant without the email exists
        /// further down; the int result is returned as the data layer gives it.
        /// </summary>
        public static int CustomerContactExistOrNot(string custcontactName, int CustContactId, string ContactEmail)
        {
            return CommonDL.CustomerContactExistOrNot(custcontactName, CustContactId, ContactEmail);
        }
        /// <summary>
        /// This checks by email for a given customer id; the name is not passed at all.
        /// </summary>
        public static int CustomerExistOrNot_ByMail(string custEmail, int custid)
        {
            return CommonDL.CustomerExistOrNot_ByMail(custEmail, custid);
        }
        /// <summary>
        /// Contacts are checked by email within one customer, since the CustomerID is passed with
        /// the address.
        /// </summary>
        public static int CustomerContactExistOrNot_ByMail(string ContactEmail, int CustomerID)
        {
            return CommonDL.CustomerContactExistOrNot_ByMail(ContactEmail, CustomerID);
        }
        /// <summary>
        /// The phone number is passed as text exactly as typed; no normalisation of spaces or signs
        /// happens here.
        /// </summary>
        public static int CustomerContactExistOrNotPhonNo(string PhonNo, int CustomerID)
        {
            return CommonDL.CustomerContactExistOrNotPhonNo(PhonNo, CustomerID);
        }
        /// <summary>
        /// This checks by name alone, with no id, so it cannot exclude the record being edited.
        /// </summary>
        public static int CustomerExistOrNot_Name(string custName)
        {
            return CommonDL.CustomerExistOrNot_Name(custName);
        }
        /// <summary>
        /// This checks by id alone; the name and email play no part.
        /// </summary>
        public static int CustomerExistOrNot_Id(int custId)
        {
            return CommonDL.CustomerExistOrNot_Id(custId);
        }
        /// <summary>
        /// First and last name are passed separately, together with the customer id that scopes the
        /// check.
        /// </summary>
        public static int CustomerContactExistOrNot_Name(string custcontactFirstName, string custcontactLastName, int CustomerID)
        {
            return CommonDL.CustomerContactExistOrNot_Name(custcontactFirstName, custcontactLastName, CustomerID);
        }
        /// <summary>
        /// Linear scan of the cached app data. The first row whose ParamName matches exactly
        /// (case-sensitive) wins.
        /// </summary>
        public static string GetParamValue(string ParamName)
        {
            string ParamValue = string.Empty;
            // A missing table, an empty table or an unknown name all yield string.Empty, never
            // null.
            if (CommonShared.dtAppData != null && CommonShared.dtAppData.Rows.Count > 0)
            {
                foreach (DataRow row in CommonShared.dtAppData.Rows)
                {
                    // A null ParamName never equals the row text, because ToString always yields a
                    // string, so a null name falls through to string.Empty.
                    if (ParamName == row["ParamName"].ToString())
                    {
                        // A DBNull ParamValue comes back as an empty string, so a stored null
                        // cannot be told apart from an unknown name.
                        ParamValue = row["ParamValue"].ToString();
                        return ParamValue;
                    }
                }
            }
            return ParamValue;
        }
        /// <summary>
        /// This writes one privilege through the data layer. IsPrevilageAllowed keeps answering
        /// from CommonShared.dtUserPrevilages, so GetUserPrevilages has to run again before the
        /// change shows there.
        /// </summary>
        public static void UpdateUserPrevilages(int Privileges_Id, string Privilege, bool IsAllowed)
        {
            CommonDL.UpdateUserPrevilages(Privileges_Id, Privilege, IsAllowed);
        }
        /// <summary>
        /// As with UpdateUserPrevilages, the cached privilege table is not touched here, so
        /// IsPrevilageAllowed still answers from whatever GetUserPrevilages loaded last.
        /// </summary>
        public static void setAllUserPrevilagesToFalse()
        {
            CommonDL.setAllUserPrevilagesToFalse();
        }
        /// <summary>
        /// Nothing is returned; IsPrevilageAllowed reads CommonShared.dtUserPrevilages, which its
        /// own comment names as filled by this call.
        /// </summary>
        public static void GetUserPrevilages()
        {
            CommonDL.GetUserPrevilages();
        }
        /// <summary>
        /// Reads the cached privilege table filled by GetUserPrevilages. With no cache, no rows or
        /// no matching row, the answer is false.
        /// </summary>
        public static bool IsPrevilageAllowed(int Privileges_Id)
        {
            bool isAllowed = false;
            if (CommonShared.dtUserPrevilages != null && CommonShared.dtUserPrevilages.Rows.Count > 0)
            {
                // The id is concatenated into a DataTable filter expression. Only the first
                // matching row is consulted.
                DataRow[] rows = CommonShared.dtUserPrevilages.Select("Privileges_Id =" + Privileges_Id);
                if (rows.Length > 0)
                {
                    // Convert.ToBoolean throws on DBNull, so IsAllowed must be populated for every
                    // cached row.
                    if (Convert.ToBoolean(rows[0]["IsAllowed"]))
                    {
                        isAllowed = true;
                    }
                    else
                    {
                        isAllowed = false;
                    }
                }
            }
            return isAllowed;
        }

        /// <summary>
        /// Rebuilds the shared fluid list from the single-phase fluid table.
        /// </summary>
        public static void LoadAllFluids()
        {
            try
            {
                // The list is cleared before the read. If a conversion fails partway, it keeps
                // only the fluids added so far.
                CommonShared.FluidDataList.Clear();
                // The fluid table must not be null, since its Rows are read with no check. The
                // reference data comes through RefDataDL, not CommonDL.
                DataTable dt = RefDataDL.GetFluidSinglePhase();
                // Each row becomes one FluidData appended in the table's row order, so the list
                // order follows whatever order the query returned.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    FluidData IndFluidData = new FluidData();
                    IndFluidData.FluidID = Convert.ToInt32(dt.Rows[i]["FluidID"]);
                    // FluidName uses Convert.ToString, which turns DBNull into an empty string, so
                    // the name is the one column here that tolerates a null.
                    IndFluidData.FluidName = Convert.ToString(dt.Rows[i]["FluidName"]);
                    // Every column is converted without a null check. A DBNull in any of them
                    // throws InvalidCastException and stops the load.
                    IndFluidData.FluidStateID = Convert.ToInt32(dt.Rows[i]["FluidState"]);
                    // The critical pressure and temperature are stored as doubles, with no unit
                    // conversion in this method.
                    IndFluidData.FluidPC = Convert.ToDouble(dt.Rows[i]["FluidPC"]);
                    IndFluidData.FluidTC = Convert.ToDouble(dt.Rows[i]["FluidTC"]);
                    IndFluidData.FluidType = Convert.ToInt32(dt.Rows[i]["FluidType"]);
                    // The column names differ from the field names from here on: MW feeds FluidMW,
                    // K feeds FluidK, and Density, Z and Viscosity feed their Fluid-prefixed
                    // fields.
                    IndFluidData.FluidMW = Convert.ToDouble(dt.Rows[i]["MW"]);
                    IndFluidData.FluidK = Convert.ToDouble(dt.Rows[i]["K"]);
                    IndFluidData.FluidDensity = Convert.ToDouble(dt.Rows[i]["Density"]);
                    IndFluidData.FluidZ = Convert.ToDouble(dt.Rows[i]["Z"]);
                    IndFluidData.FluidViscosity = Convert.ToDouble(dt.Rows[i]["Viscosity"]);
                    IndFluidData.FluidEqType = Convert.ToInt32(dt.Rows[i]["FluidEqType"]);
                    // The five equation coefficients FluidEqA to FluidEqE fill FluidAntoineA to
                    // FluidAntoineE in the same order, so a column rename in the table has to be
                    // matched here.
                    IndFluidData.FluidAntoineA = Convert.ToDouble(dt.Rows[i]["FluidEqA"]);
                    IndFluidData.FluidAntoineB = Convert.ToDouble(dt.Rows[i]["FluidEqB"]);
                    IndFluidData.FluidAntoineC = Convert.ToDouble(dt.Rows[i]["FluidEqC"]);
                    IndFluidData.FluidAntoineD = Convert.ToDouble(dt.Rows[i]["FluidEqD"]);
                    IndFluidData.FluidAntoineE = Convert.ToDouble(dt.Rows[i]["FluidEqE"]);
                    // FluidRank lands in the field named Rank and, like the other ints, throws on
                    // DBNull.
                    IndFluidData.Rank = Convert.ToInt32(dt.Rows[i]["FluidRank"]);
                    // FluidRefTemp is stored as an int, so any fractional part in the column is
                    // rounded by Convert.ToInt32 (banker's rounding).
                    IndFluidData.FluidRefTemp = Convert.ToInt32(dt.Rows[i]["FluidRefTemp"]);
                    // A fluid is added only after every field has converted, so a row that fails
                    // partway never enters the list, though earlier rows stay.
                    CommonShared.FluidDataList.Add(IndFluidData);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// The attributes loaded here are kept outside this class; nothing is returned to the
        /// caller.
        /// </summary>
        public static void LoadAttributes()
        {
            try
            {
                CommonDL.LoadAttributes();

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// No product id is given, so the whole product table is requested at once.
        /// </summary>
        public static void LoadProductTable()
        {
            try
            {
                CommonDL.LoadProductTable();
            }
            catch (Exception)
            {
                throw;
            }
        }
        public static void GetProductMaster()
        {
            try
            {
                CommonDL.GetProductMaster();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// This loads all Cv data in one call; getCvData in the SAVING region instead returns the
        /// rows for a single reference number.
        /// </summary>
        public static void GetFullCvData()
        {
            try
            {
                CommonDL.GetFullCvData();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// This undated variant takes no project date; GetFullCostingDataProjectdt below passes
        /// one.
        /// </summary>
        public static void GetFullCostingData()
        {
            try
            {
                CommonDL.GetFullCostingData();
            }
            catch (Exception)
            {
                throw;
            }
        }
        public static void GetActuatorAppRefData()
        {
            try
            {
                CommonDL.GetActuatorAppRefData();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// This dated variant of GetFullCostingData passes the project date through unchanged.
        /// </summary>
        public static void GetFullCostingDataProjectdt(DateTime ProjectDate)
        {
            try
            {
                CommonDL.GetFullCostingDataProjectdt(ProjectDate);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// The rule details for a single set are read by LoadPTRuleDetails further down; this call
        /// takes no set id.
        /// </summary>
        public static void LoadAllPTRules()
        {
            try
            {
                CommonDL.LoadAllPTRules();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// This has the same shape as LoadAllPTRules, for interpolation rules;
        /// LoadInterpolationRuleDetails further down reads one set.
        /// </summary>
        public static void LoadAllInterpolationRules()
        {
            try
            {
                CommonDL.LoadAllInterpolationRules();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// This loads by an explicit user id, while loadActiveProfile below builds
        /// CommonBL.ActiveProfile for CommonShared.LoginUserId.
        /// </summary>
        public static void LoadActiveUserPreferences(int ActiveUserId)
        {
            try
            {
                CommonDL.LoadActiveUserPreferences(ActiveUserId);
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion
        #region Pricing
        /// <summary>
        /// Two-step lookup: the template id comes from the standard/industry/process triple, and
        /// then the template rows for that product.
        /// </summary>
        public static DataTable GetTemplate(int ProductID, int Standard, int Industry, int Process)
        {
            try
            {
                // Whatever GetTemplateID returns, including for a triple that matches no template,
                // is passed straight to GetTemplate; no check runs between the two calls.
                int TemplateID = RefDataDL.GetTemplateID(Standard, Industry, Process);
                return RefDataDL.GetTemplate(ProductID, TemplateID);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Returns the rule set headers, each with an added "Attributes" column that holds the
        /// comma-joined AttributeIDs of that rule set. Example: ids 12, 40 and 41 give "12,40,41".
        /// </summary>
        public static DataTable GetRuleSetHeader(int ProductID, DateTime ProjectDate)
        {
            try
            {
                // The header table must not be null, since its Columns are read directly on the
                // next lines.
                DataTable dt = RefDataDL.GetRuleSetHeader(ProductID, ProjectDate);
                DataColumn col;
                // The column is added only when the data layer has not already supplied it, so
                // repeated calls on the same table do not throw a duplicate-column error.
                if (!dt.Columns.Contains("Attributes"))
                {
                    col = new DataColumn("Attributes", typeof(string));
                    dt.Columns.Add(col);
                }
                // Rows are updated in place, so the returned table is the same instance the data
                // layer produced, now with Attributes filled.
                foreach (DataRow r in dt.Rows)
                {
                    // One extra database call per header row.
                    DataTable dt1 = RefDataDL.GetRuleSetAttributes(Convert.ToInt32(r["RuleSetID"]));
                    // Rows with no attributes keep DBNull in "Attributes", not an empty string.
                    if (dt1 != null && dt1.Rows.Count > 0)
                    {
                        // Field<int> throws if AttributeID is null or is not stored as Int32.
                        var attbuteValues = dt1.AsEnumerable().Select(s => s.Field<int>("AttributeID")).ToArray();
                        r["Attributes"] = string.Join(",", attbuteValues);
                    }
                }
                // Commits the added values so the rows do not show as Modified to any later change
                // tracking or update.
                dt.AcceptChanges();
                return dt;

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Same enrichment as GetRuleSetHeader, applied to the global rule sets for the project
        /// date.
        /// </summary>
        public static DataTable GetGlobalRuleSetHeader(DateTime ProjectDate)
        {
            try
            {
                // The global headers take only the project date, with no product id, yet get the
                // same Attributes column as GetRuleSetHeader.
                DataTable dt = RefDataDL.GetGlobalRuleSetHeader(ProjectDate);
                DataColumn col;
                if (!dt.Columns.Contains("Attributes"))
                {
                    col = new DataColumn("Attributes", typeof(string));
                    dt.Columns.Add(col);
                }
                foreach (DataRow r in dt.Rows)
                {
                    // This makes one GetRuleSetAttributes call per header row, as in
                    // GetRuleSetHeader, and RuleSetID must convert to int on every row.
                    DataTable dt1 = RefDataDL.GetRuleSetAttributes(Convert.ToInt32(r["RuleSetID"]));
                    if (dt1 != null && dt1.Rows.Count > 0)
                    {
                        var attbuteValues = dt1.AsEnumerable().Select(s => s.Field<int>("AttributeID")).ToArray();
                        r["Attributes"] = string.Join(",", attbuteValues);
                    }
                }
                // AcceptChanges commits the whole table, so any row states the data layer left
                // pending are committed too, not only the Attributes values.
                dt.AcceptChanges();
                return dt;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// The location id is passed along with product, rule set and date; this layer applies no
        /// filter of its own.
        /// </summary>
        public static DataTable GetRuleDetails(int ProductID, int RuleSetID, DateTime ProjectDate, int LocationID)
        {
            try
            {
                return RefDataDL.GetRuleDetails(ProductID, RuleSetID, ProjectDate, LocationID);
            }
            catch (Exception)
            {

                throw;
            }
        }
        /// <summary>
        /// This overload takes a project date; the two-argument GetPartDetails in the COSTING
        /// region goes to a different RefDataDL overload.
        /// </summary>
        public static DataTable GetPartDetails(int ProductID, int PartSetID, DateTime ProjectDate)
        {
            try
            {
                return RefDataDL.GetPartDetails(ProductID, PartSetID, ProjectDate);
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Global part set headers with comma-joined attribute ids. Rows whose ParentChildInfo
        /// equals 70283 are left without attributes.
        /// </summary>
        public static DataTable GetGlobalPartSetHeader(DateTime ProjectDate)
        {
            try
            {
                // Same column handling as the rule set methods: the Attributes column is added
                // only when missing, then filled row by row.
                DataTable dt = RefDataDL.GetGlobalPartSetHeader(ProjectDate);
                DataColumn col;
                if (!dt.Columns.Contains("Attributes"))
                {
                    col = new DataColumn("Attributes", typeof(string));
                    dt.Columns.Add(col);
                }
                foreach (DataRow r in dt.Rows)
                {
                    // Convert.ToInt32 throws on DBNull, so ParentChildInfo must be set on every
                    // row.
                    if (Convert.ToInt32(r["ParentChildInfo"]) != 70283)
                    {
                        // Part set attributes are looked up by PartID, not by a set id as with
                        // rule sets, so PartID must convert to int on every row that gets here.
                        DataTable dt1 = RefDataDL.GetPartSetAttributes(Convert.ToInt32(r["PartID"]));
                        if (dt1 != null && dt1.Rows.Count > 0)
                        {
                            var attbuteValues = dt1.AsEnumerable().Select(s => s.Field<int>("AttributeID")).ToArray();
                            r["Attributes"] = string.Join(",", attbuteValues);
                        }
                    }
                }
                dt.AcceptChanges();
                return dt;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Product part set headers. Here only rows with ParentChildInfo 70284 get their attributes
        /// filled, which is the reverse of the filter in the global variant.
        /// </summary>
        public static DataTable GetPartSetHeader(int ProductID, DateTime ProjectDate)
        {
            try
            {
                // The product-specific headers are read for one product and date; the global
                // variant above takes only the date.
                DataTable dt = RefDataDL.GetPartSetHeader(ProductID, ProjectDate);
                DataColumn col;
                if (!dt.Columns.Contains("Attributes"))
                {
                    col = new DataColumn("Attributes", typeof(string));
                    dt.Columns.Add(col);
                }
                foreach (DataRow r in dt.Rows)
                {
                    // Every other ParentChildInfo value leaves "Attributes" as DBNull.
                    if (Convert.ToInt32(r["ParentChildInfo"]) == 70284)
                    {
                        // This is the same per-row lookup by PartID as the global variant, one
                        // database call for each qualifying row.
                        DataTable dt1 = RefDataDL.GetPartSetAttributes(Convert.ToInt32(r["PartID"]));
                        if (dt1 != null && dt1.Rows.Count > 0)
                        {
                            var attbuteValues = dt1.AsEnumerable().Select(s => s.Field<int>("AttributeID")).ToArray();
                            r["Attributes"] = string.Join(",", attbuteValues);
                        }
                    }
                }
                dt.AcceptChanges();
                return dt;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// The raw attribute table for one part set comes back with no joining into a comma list,
        /// unlike the header methods above.
        /// </summary>
        public static DataTable GetPartAttributes(int productId, int PartSetID)
        {
            return RefDataDL.GetPartAttributes(productId, PartSetID);
        }
        /// <summary>
        /// The three GetPartAttributesforWeight overloads narrow the request from product alone, to
        /// product and part set, to product, part set and config id; each one calls the RefDataDL
        /// overload with the same parameters.
        /// </summary>
        public static DataTable GetPartAttributesforWeight(int productId, int PartSetID, int configid)
        {
            return RefDataDL.GetPartAttributesforWeight(productId, PartSetID, configid);
        }
        public static DataTable GetPartAttributesforWeight(int productId)
        {
            return RefDataDL.GetPartAttributesforWeight(productId);
        }
        public static DataTable GetPartAttributesforWeight(int productId, int PartSetID)
        {
            return RefDataDL.GetPartAttributesforWeight(productId, PartSetID);

        }
        /// <summary>
        /// The two GetPartWeigth overloads differ only in whether a part set id is given; both
        /// carry the project date.
        /// </summary>
        public static DataTable GetPartWeigth(int productId, int PartSetID, DateTime ProjectDate)
        {
            return RefDataDL.GetPartWeigth(productId, PartSetID, ProjectDate);
        }
        public static DataTable GetPartWeigth(int productId, DateTime ProjectDate)
        {
            return RefDataDL.GetPartWeigth(productId, ProjectDate);
        }
        /// <summary>
        /// This variant adds a config id to the dated part-weight lookup, between the product and
        /// the project date.
        /// </summary>
        public static DataTable GetPartWeigthAsPerAtt(int productId, int PartSetID, int configId, DateTime ProjectDate)
        {
            return RefDataDL.GetPartWeigthAsPerAtt(productId, PartSetID, configId, ProjectDate);
        }
        /// <summary>
        /// The three GetPartMachineHours overloads follow the same narrowing pattern as
        /// GetPartAttributesforWeight, and none of them takes a date.
        /// </summary>
        public static DataTable GetPartMachineHours(int productId, int PartSetID, int configId)
        {
            return RefDataDL.GetPartMachineHours(productId, PartSetID, configId);
        }
        public static DataTable GetPartMachineHours(int productId)
        {
            return RefDataDL.GetPartMachineHours(productId);
        }
        public static DataTable GetPartMachineHours(int productId, int PartSetID)
        {
            return RefDataDL.GetPartMachineHours(productId, PartSetID);
        }
        /// <summary>
        /// This returns machine hours for every part and takes a project date, unlike the
        /// per-product overloads above.
        /// </summary>
        public static DataTable GetAllMachineHrs(DateTime ProjectDate)
        {
            return RefDataDL.GetAllMachineHrs(ProjectDate);
        }
        public static DataTable GetMaterialMaster()
        {
            return RefDataDL.GetMaterialMaster();
        }
        /// <summary>
        /// The machinery master is dated, while GetMaterialMaster above takes no date.
        /// </summary>
        public static DataTable GetMachineryMaster(DateTime ProjectDate)
        {
            return RefDataDL.GetMachineryMaster(ProjectDate);
        }

        /// <summary>
        /// All part weights are read for the project date in one call, with no product filter.
        /// </summary>
        public static DataTable GetAllPartsWeight(DateTime ProjectDate)
        {
            return RefDataDL.GetAllPartsWeight(ProjectDate);
        }

        public static DataTable GetAllPartsAttribute()
        {
            return RefDataDL.GetAllPartsAttribute();
        }
        public static DataTable GetAllPartsMachineDetails()
        {
            return RefDataDL.GetAllPartsMachineDetails();
        }
        /// <summary>
        /// The price set headers come back with no Attributes column, unlike the rule and part set
        /// headers.
        /// </summary>
        public static DataTable GetPriceSetHeader(int ProductID, DateTime ProjectDate)
        {
            try
            {
                return RefDataDL.GetPriceSetHeader(ProductID, ProjectDate); ;
            }
            catch (Exception)
            {

                throw;
            }
        }
        /// <summary>
        /// Price details are read by product, price set and project date, and returned as given.
        /// </summary>
        public static DataTable GetPriceDetails(int ProductID, int PriceSetID, DateTime ProjectDate)
        {
            try
            {
                return RefDataDL.GetPriceDetails(ProductID, PriceSetID, ProjectDate); ;
            }
            catch (Exception)
            {

                throw;
            }
        }
        public static void LoadPricingAttributes()
        {
            try
            {
                // CommonShared.dtPricingAttributes is replaced with the new table rather than
                // refilled, so code still holding the old reference keeps the old rows.
                CommonShared.dtPricingAttributes = RefDataDL.GetPricingAttributes(); ;
            }
            catch (Exception)
            {

                throw;
            }
        }
        public static DataTable GetCurrecyDetails()
        {
            try
            {
                // The currency table is returned unchanged; GetCNMultiplier and
                // GetCurrencyExchangeRate below look up single currencies.
                return RefDataDL.GetCurrecyDetails();

            }
            catch (Exception)
            {

                throw;
            }
        }
        public static decimal GetCNMultiplier(int CurrencyID)
        {
            try
            {
                // This returns a decimal, while GetCurrencyExchangeRate further down returns
                // object for a similar per-currency lookup.
                return RefDataDL.GetCNMultiplier(CurrencyID);

            }
            catch (Exception)
            {

                throw;
            }
        }

        #endregion

        #region Sizing
        public static void LoadSizingAttributes(int prodId)
        {
            try
            {
                // The shared sizing table holds the attributes of one product at a time; a later
                // call for another product overwrites it for every reader of
                // CommonShared.dtSizingAttributes.
                CommonShared.dtSizingAttributes = RefDataDL.GetAffectsValveSizing_Attribute(prodId); ;
            }
            catch (Exception)
            {

                throw;
            }
        }

        public static void UpdateEndUserNameInExistingProject(string NewEndUserName, string OldEndUserName)
        {
            try
            {
                // Both names pass through in the order new, old; this layer does not check that
                // they differ.
                CommonDL.UpdateEndUserNameInExistingProject(NewEndUserName, OldEndUserName);
            }
            catch (Exception)
            {

                throw;
            }
        }
        #endregion

        #region Actuator Sizing
        public static void LoadActuatorAttributes(int prodId)
        {
            try
            {
                // The same one-product-at-a-time rule holds for CommonShared.dtActuatorAttributes:
                // each call replaces the table that all readers share.
                CommonShared.dtActuatorAttributes = RefDataDL.GetAffectsActuatorSizing_Attribute(prodId); ;
            }
            catch (Exception)
            {

                throw;
            }
        }

        #endregion
        #region Drawing
        public static void LoadDrawingAttributes()
        {
            try
            {
                // No product id is taken, so CommonShared.dtDrawingAttributes holds one table for
                // all products.
                CommonShared.dtDrawingAttributes = RefDataDL.GetDrawingAttributes(); ;
            }
            catch (Exception)
            {

                throw;
            }
        }
        #endregion
        #region SpecOut

        #endregion
        /// <summary>
        /// This takes numeric ids, while GetRevisionData further down takes GUID strings.
        /// </summary>
        public static DataTable GetRevisoinData(int Lineitemid, int Projectid, int Userid, int Revno)
        {
            return CommonDL.GetRevisoinData(Lineitemid, Projectid, Userid, Revno);
        }
        public static DataTable BindFluidDDL()
        {
            try
            {
                // The fluid list for a drop-down comes straight from the data layer; it is
                // separate from CommonShared.FluidDataList, which LoadAllFluids fills.
                return CommonDL.BindFluidDDL();
            }
            catch (Exception)
            {
                throw;
            }
        }
        public static DataTable BindFluidDDL_ForPreferences()
        {
            try
            {
                // This is a separate variant for the preferences screen, with its own data-layer
                // call.
                return CommonDL.BindFluidDDL_ForPreferences();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Returns a filtered copy of the cached units for one category. The copy has the same
        /// schema as CommonShared.dtunits.
        /// </summary>
        public static DataTable getUnit(CommonShared.UnitType unittype, int systemType)
        {
            // Clone copies only the schema, so rows added to dtResult do not touch the shared
            // cache.
            DataTable dtResult = CommonShared.dtunits.Clone();

            if (CommonShared.dtunits != null)
            {
                // The enum's name is placed in the filter as the Category text. UnitIds 197 and
                // 72850 are always excluded, and rows come in DisplayOrder.
                var rows = CommonShared.dtunits.Select(" Category= '" + unittype + "' AND UnitId<>197 AND UnitId<>72850 ", " DisplayOrder ASC");
                for (int i = 0; i < rows.Length; i++)
                {
                    // The row added at index i matches rows[i], so the index stays aligned for the
                    // next line.
                    dtResult.Rows.Add(rows[i].ItemArray);

                    if (dtResult.Rows[i]["UnitId"] != null)
                    {
                        // TempUnitDesc is replaced with the localised string whose string id
                        // equals the UnitId, with whitespace trimmed.
                        dtResult.Rows[i]["TempUnitDesc"] = CommonShared.GetString(Convert.ToInt32(dtResult.Rows[i]["UnitId"])).Trim();
                    }

                }
            }
            // The clone keeps dtunits' column set, including TempUnitDesc, so callers can bind it
            // the same way as the full table.
            return dtResult;
        }
        #region Common
        public static DataTable BindQuoteStatus()
        {
            try
            {
                // The Bind methods in this region return RefDataDL lookup tables unchanged; any
                // ordering or filtering is done there.
                return RefDataDL.BindQuoteStatus();
            }
            catch (Exception)
            {
                throw;
            }
        }
        public static DataTable BindRegion()
        {
            try
            {
                return RefDataDL.BindRegion();
            }
            catch (Exception)
            {
                throw;
            }
        }
        public static DataTable BindIndustry()
        {
            try
            {
                return RefDataDL.BindIndustry();
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static void UpdateCustomerNameInExistingProject(string NewCustomerName, string OldCustomerName)
        {
            try
            {
                // This is the customer counterpart of UpdateEndUserNameInExistingProject, with the
                // same new, old argument order.
                CommonDL.UpdateCustomerNameInExistingProject(NewCustomerName, OldCustomerName);
            }
            catch (Exception)
            {

                throw;
            }
        }
        public static DataTable BindProcess(int ID)
        {
            try
            {
                // The id is passed as given; this layer does not check it against BindIndustry.
                return RefDataDL.BindProcess(ID);

            }
            catch (Exception)
            {
                throw;
            }
        }
        public static DataTable BindHazardousLocation()
        {
            try
            {
                return RefDataDL.BindHazardousLocation();
            }
            catch (Exception)
            {
                throw;
            }
        }
        public static DataTable BindZone()
        {
            try
            {
                return RefDataDL.BindZone();

            }
            catch (Exception)
            {
                throw;
            }
        }
        public static DataTable BindDivision()
        {
            try
            {
                return RefDataDL.BindDivision();
            }
            catch (Exception)
            {
                throw;
            }
        }
        public static DataTable BindApprovalType()
        {
            try
            {
                return RefDataDL.BindApprovalType();

            }
            catch (Exception)
            {
                throw;
            }
        }
        public static DataTable BindClassZone()
        {
            try
            {
                return RefDataDL.BindClassZone();
            }
            catch (Exception)
            {
                throw;
            }
        }
        public static DataTable BindGasGroup()
        {
            try
            {
                return RefDataDL.BindGasGroup();

            }
            catch (Exception)
            {
                throw;
            }
        }
        public static DataTable BindLineTemp()
        {
            try
            {
                return RefDataDL.BindLineTemp();

            }
            catch (Exception)
            {
                throw;
            }
        }
        public static DataTable BindClass()
        {
            try
            {
                return RefDataDL.BindClass();
            }
            catch (Exception)
            {
                throw;
            }
        }
        public static DataTable BindIngress()
        {
            try
            {
                return RefDataDL.BindIngress();

            }
            catch (Exception)
            {
                throw;
            }
        }
        public static DataTable BindGroup()
        {
            try
            {
                return RefDataDL.BindGroup();

            }
            catch (Exception)
            {

                throw;
            }
        }
        public static DataTable BindApplication(int processid)
        {
            try
            {
                // Applications are requested for a single process id, so the list depends on which
                // process the caller picked.
                return RefDataDL.BindApplication(processid);

            }
            catch (Exception)
            {
                throw;
            }
        }
        public static DataTable BindManufacturingSite()
        {
            try
            {
                return RefDataDL.BindManufacturingSite();
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Common
        public static int GetMaxitem(string projectguid, int userId)
        {
            try
            {
                // This forwards both the project GUID and the user id; GetMaxitemNumber further
                // down has the same parameters but calls a different data-layer method.
                return CommonDL.GetMaxitem(projectguid, userId);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static int GetMaxSeqNo(string projectguid, int userId)
        {
            try
            {
                // The public name differs from the data-layer method it calls, CommonDL.GetMaxSq.
                return CommonDL.GetMaxSq(projectguid, userId);
            }
            catch (Exception)
            {
                throw;
            }

        }
        public static DataTable GetMaxOfferNo()
        {
            try
            {
                // GenerateOfferNo reads OfferNo from the first row of this table, so that column
                // name and row order matter to it.
                return CommonDL.GetMaxOfferNo();

            }
            catch (Exception)
            {
                throw;
            }
        }
        public static DataTable GetMaxProjectInquirNo()
        {
            try
            {
                // This returns a table, unlike the two GetMaxProjectEnqNumber methods below, which
                // return an int.
                return CommonDL.GetMaxProjectInquirNo();
            }
            catch (Exception)
            {
                throw;
            }
        }
        public static int GetMaxProjectEnqNumber(System.DateTime date)
        {
            try
            {
                // This overload takes a DateTime; GenerateEnqCode does not use it and calls the
                // string overload below.
                return CommonDL.GetMaxProjectEnqNumber(date);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static int GetMaxProjectEnqNumber1(string date)
        {
            try
            {
                // GenerateEnqCode calls this overload with the date as "MM-dd-yyyy" text, and
                // treats a result of zero or less as the start of a new sequence.
                return CommonDL.GetMaxProjectEnqNumber1(date);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public static void AddNewUserPreferences(string ProfileName, string CompanyName, string UserLocation, string UserEmail, string UserPhone,string UserType, int FailPosition, double AvailableAirSupply, int AvailableAirSupplyUnit, string FirstHeading, string SecondHeading, string ThirdHeading, string FourthHeading,
                string FifthHeading, int Fluid, double MinDesignPressure, int MinDesignPressureUnit, double MaxDesignPressure, int MaxDesignPressureUnit, double MinDesignTemperature, int MinDesignTemperatureUnit, double MaxDesignTemperature, int MaxDesignTemperatureUnit,
                decimal MaximumAllowableNoise, decimal AdditionalAttenuation, decimal LiquidVelocityLimit, decimal GasVelocityLimit, decimal CvOversizeFactor, decimal PreliminaryFL, int GasFlowRateUnit, int LiquidFlowRateUnit, int PressureUnit, int TemperatureUnit,
                int VelocityUnit, int ViscosityUnit, int Language, int Currency, bool ConfirmOnDeletion, int UserID, int PercentOpen, int ProjectType, DataTable dt)
        {
            try
            {
                // Every argument, including the trailing DataTable, is forwarded in declaration
                // order with no validation in this layer.
                CommonDL.AddNewUserPreferences(ProfileName, CompanyName, UserLocation, UserEmail, UserPhone, UserType, FailPosition, AvailableAirSupply, AvailableAirSupplyUnit, FirstHeading, SecondHeading, ThirdHeading, FourthHeading,
                FifthHeading, Fluid, MinDesignPressure, MinDesignPressureUnit, MaxDesignPressure, MaxDesignPressureUnit, MinDesignTemperature, MinDesignTemperatureUnit, MaxDesignTemperature, MaxDesignTemperatureUnit, MaximumAllowableNoise, AdditionalAttenuation, LiquidVelocityLimit,
                GasVelocityLimit, CvOversizeFactor, PreliminaryFL, GasFlowRateUnit, LiquidFlowRateUnit, PressureUnit, TemperatureUnit, VelocityUnit, ViscosityUnit, Language, Currency, ConfirmOnDeletion, UserID, PercentOpen, ProjectType, dt);

            }
            catch (Exception)
            {
                throw;
            }

        }
        public static DataTable LoadSelectedUserPreference(int ProfileID)
        {
            try
            {
                // The profile is loaded by profile id only; no user id is passed.
                return CommonDL.LoadSelectedUserPreference(ProfileID);

            }
            catch (Exception)
            {
                throw;
            }
        }
        public static void DeleteSelectedUserPreference(int ProfileID)
        {
            try
            {
                // Deletion is by profile id alone, so this layer does not check which user owns
                // the profile.
                CommonDL.DeleteSelectedUserPreference(ProfileID);

            }
            catch (Exception)
            {
                throw;
            }

        }
        public static void UpdateSelectedUserPreferences(int profileID, string CompanyName, string UserLocation, string UserEmail, string UserPhone, string UserType, int FailPosition, double AvailableAirSupply, int AvailableAirSupplyUnit, string FirstHeading, string SecondHeading, string ThirdHeading, string FourthHeading,
                string FifthHeading, int Fluid, double MinDesignPressure, int MinDesignPressureUnit, double MaxDesignPressure, int MaxDesignPressureUnit, double MinDesignTemperature, int MinDesignTemperatureUnit, double MaxDesignTemperature, int MaxDesignTemperatureUnit
            , decimal MaximumAllowableNoise, decimal AdditionalAttenuation, decimal LiquidVelocityLimit, decimal GasVelocityLimit, decimal CvOversizeFactor, decimal PreliminaryFL, int GasFlowRateUnit, int LiquidFlowRateUnit, int PressureUnit, int TemperatureUnit,
                int VelocityUnit, int ViscosityUnit, int Language, int Currency, bool ConfirmOnDeletion, int PercentOpen, int ProjectType, DataTable dt, int userid)
        {
            try
            {
                // Like AddNewUserPreferences, nothing is validated here; the profile id comes
                // first and the user id last.
                CommonDL.UpdateSelectedUserPreferences(profileID, CompanyName, UserLocation, UserPhone, UserEmail, UserType, FailPosition, AvailableAirSupply, AvailableAirSupplyUnit, FirstHeading,
            SecondHeading, ThirdHeading, FourthHeading, FifthHeading, Fluid, MinDesignPressure, MinDesignPressureUnit, MaxDesignPressure, MaxDesignPressureUnit, MinDesignTemperature, MinDesignTemperatureUnit,
            MaxDesignTemperature, MaxDesignTemperatureUnit, MaximumAllowableNoise, AdditionalAttenuation, LiquidVelocityLimit, GasVelocityLimit, CvOversizeFactor, PreliminaryFL, GasFlowRateUnit, LiquidFlowRateUnit,
            PressureUnit, TemperatureUnit, VelocityUnit, ViscosityUnit, Language, Currency, ConfirmOnDeletion, PercentOpen, ProjectType, dt, userid);

            }
            catch (Exception)
            {
                throw;
            }

        }
        /// <summary>
        /// Returns the data layer's result for the given credentials unchanged.
        /// </summary>
        public static int LoadLoginDetails(string UserName, string Password)
        {
            return CommonDL.LoadLoginDetails(UserName, Password);

        }

        /// <summary>
        /// Key-press check for numeric text boxes. It returns false when the text the key would
        /// produce matches the allowed pattern, and true otherwise, so true means the key should be
        /// rejected.
        /// </summary>
        public static bool validateDecimal(String Newtext, String OldText, int index, int iPrefix, int iSuffix, int iAscii, Boolean isNegative)
        {
            // blnReturn is never changed, so the isNegative == blnReturn test below is simply
            // isNegative == true.
            bool blnReturn = true;
            bool flag = false;

            try
            {
                // In a culture whose decimal separator is a comma, a '.' key (ASCII 46) is
                // replaced by typing ',' through SendKeys. This keystroke itself is reported as
                // rejected.
                if (System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == "," && iAscii == 46)
                {
                    SendKeys.Send(",");
                    return true;
                }

                int val = 0;
                string reg = "";
                if (System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",")
                {
                    // val holds the ASCII code of the culture's decimal separator: 44 for ',' and
                    // 46 for '.'.
                    val = 44;
                    // Example with iPrefix 3 and iSuffix 2: up to three integer digits, then an
                    // optional separator with up to two decimals, as in "-123,45". The second
                    // alternative also allows "100" with up to two trailing zeros.
                    reg = @"^-?[0-9]{0," + iPrefix.ToString() + @"}(\,[0-9]{0," + iSuffix.ToString() + "})?$|^-?(100)(\\,[0]{1,2})?$";
                }
                else
                {
                    // With iPrefix 0 the digits part admits no integer digits, so only a fraction
                    // such as ".5" can match when iSuffix allows it.
                    val = 46;
                    reg = @"^-?[0-9]{0," + iPrefix.ToString() + @"}(\.[0-9]{0," + iSuffix.ToString() + "})?$|^-?(100)(\\.[0]{1,2})?$";
                }

                // Non-negative fields replace the pattern with one that has no leading minus on
                // the digits branch.
                if (isNegative == false)
                {
                    if (System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",")
                    {
                        val = 44;
                        reg = @"^[0-9]{0," + iPrefix.ToString() + @"}(\,[0-9]{0," + iSuffix.ToString() + "})?$|^-?(\\,[0]{1,2})?$";
                    }
                    else
                    {
                        val = 46;
                        reg = @"^[0-9]{0," + iPrefix.ToString() + @"}(\.[0-9]{0," + iSuffix.ToString() + "})?$|^-?(\\.[0]{1,2})?$";
                    }

                    // Backspace (ASCII 8) in an empty box is rejected outright. Every other case
                    // is tested below.
                    if (OldText != String.Empty || iAscii != 8)
                    {
                        // For backspace, the test uses OldText with the character before the caret
                        // removed, because Newtext does not reflect the deletion.
                        if (iAscii == 8 && index > 0)
                        {
                            // Remove throws ArgumentOutOfRangeException when index is past the end
                            // of OldText, so the caret position passed in must lie within the old
                            // text.
                            OldText = OldText.Remove(index - 1, 1);
                            if (Regex.IsMatch(OldText, reg))
                            {
                                return false;
                            }
                            else { return true; }
                        }
                        else
                        {
                            // The Replace turns "." into "." in every culture, so this checks
                            // whether OldText already holds a '.', or whether the key is not the
                            // decimal separator.
                            if (OldText.IndexOf(".".ToString().Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".")) != -1 || iAscii != val)
                            {
                                // Newtext is tested as given, so the caller has to build it with
                                // the key already applied at the caret.
                                if (Regex.IsMatch(Newtext, reg))
                                {
                                    return false;
                                }
                                else { return true; }
                            }
                            else
                            {
                                // A separator typed into an empty box is accepted even when the
                                // pattern does not match.
                                if (Regex.IsMatch(Newtext, reg) || OldText == String.Empty)
                                {
                                    return false;
                                }
                                else { return true; }
                            }
                        }
                    }
                    else { return true; }
                }
                else if (isNegative == blnReturn)
                {
                    // Same key handling as the non-negative branch, but against the pattern that
                    // allows a leading minus.
                    if (OldText != String.Empty || iAscii != 8)
                    {

                        if (iAscii == 8 && index > 0)
                        {
                            // This is the same backspace handling as the non-negative branch, now
                            // against the pattern that allows a leading minus.
                            OldText = OldText.Remove(index - 1, 1);
                            if (Regex.IsMatch(OldText, reg))
                            {
                                return false;
                            }
                            else { return true; }
                        }
                        else
                        {
                            if (OldText.IndexOf(".".ToString().Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".")) != -1 || iAscii != val)
                            {
                                if (Regex.IsMatch(Newtext, reg))
                                {
                                    return false;
                                }
                                else { return true; }
                            }
                            else
                            {
                                // As in the non-negative branch, a separator typed into an empty
                                // box is accepted even when the pattern does not match.
                                if (Regex.IsMatch(Newtext, reg) || OldText == String.Empty)
                                {
                                    return false;
                                }
                                else { return true; }
                            }
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return flag;
                }

            }
            catch (Exception)
            {

                throw;
            }

        }

        public static DataTable BindProfileName(int user_id)
        {
            try
            {
                // Profiles are listed for the given user id, not for CommonShared.LoginUserId.
                return CommonDL.BindProfileName(user_id);

            }
            catch (Exception)
            {
                throw;
            }
        }

        public static void ApplyUserPesonalization_Custom(int ProfileID, int UserID)
        {
            try
            {
                // Both the profile and the user are passed explicitly, unlike dtGetData below,
                // which takes the user from CommonShared.
                CommonDL.ApplyUserPesonalization_Custom(ProfileID, UserID);

            }
            catch (Exception)
            {
                throw;
            }

        }
        public static void InsertActiveProfile(int ProfileID, string ProfileName, int UserID)
        {
            try
            {

                // The profile name travels with its id, so the stored name is whatever the caller
                // passes, with no lookup of it here.
                CommonDL.InsertActiveProfile(ProfileID, ProfileName, UserID);

            }
            catch (Exception)
            {
                throw;
            }
        }

        public static DataTable dtGetData(int ProfileID)
        {
            try
            {
                // Always scoped to the logged-in user in CommonShared, not to a caller-supplied
                // user.
                DataTable dt = CommonDL.dtGetData(CommonShared.LoginUserId, ProfileID);
                return dt;

            }
            catch (Exception)
            {
                throw;
            }
        }

        public static bool IsDataAlreadyPresentIn_UserPreference_Pesonalization_Custom(int ProfileID, int AttributeId, int ProductTypeId)
        {
            try
            {
                // As in dtGetData, the user id comes from CommonShared.LoginUserId rather than
                // from a parameter.
                return CommonDL.IsDataAlreadyPresentIn_UserPreference_Pesonalization_Custom(CommonShared.LoginUserId, ProfileID, AttributeId, ProductTypeId);

            }
            catch (Exception)
            {
                throw;
            }

        }
        public static DataTable dtGetDataForSummaryGrid(int ProfileID)
        {
            try
            {
                // The summary grid data is scoped to the logged-in user in the same way.
                DataTable dt = CommonDL.dtGetDataForSummaryGrid(CommonShared.LoginUserId, ProfileID);
                return dt;

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Replaces the stored preference rows of the profile with the contents of dtUserPref.
        /// </summary>
        public static void SaveUserPreference(DataTable dtUserPref, int ProfileId)
        {
            try
            {
                // The old rows are removed before the inserts, so a failure partway leaves the
                // profile with only the rows inserted so far.
                if (dtUserPref.Rows.Count > 0)
                {
                    // The profile is cleared once before the loop. The data layer's TruncateTable
                    // takes only the profile id.
                    CommonDL.TruncateTable(ProfileId);
                    for (int i = 0; i < dtUserPref.Rows.Count; i++)
                    {
                        // Columns 2 to 7 are read by position, so the caller's table must keep
                        // that column order. Each of them must convert to int.
                        CommonDL.InsertUserPref(CommonShared.LoginUserId, ProfileId, Convert.ToInt32(dtUserPref.Rows[i][2]),
                           Convert.ToInt32(dtUserPref.Rows[i][3]), Convert.ToInt32(dtUserPref.Rows[i][4]), Convert.ToInt32(dtUserPref.Rows[i][5]), Convert.ToInt32(dtUserPref.Rows[i][6]), Convert.ToInt32(dtUserPref.Rows[i][7]));
                    }
                }
                else
                {
                    // An empty table still clears the profile.
                    CommonDL.TruncateTable(ProfileId);
                }

            }
            catch (Exception)
            {
                throw;
            }
        }

        public static int LoadActivePreferenceOfUser(int LoginUserId)
        {
            try
            {
                // This takes the user id explicitly and returns an int for it.
                return CommonDL.LoadActivePreferenceOfUser(LoginUserId);

            }
            catch (Exception)
            {

                throw;
            }
        }
        /// <summary>
        /// The active profile is rebuilt in edit mode for the logged-in user. It replaces any
        /// earlier instance.
        /// </summary>
        public static void loadActiveProfile()
        {
            try
            {
                //Get Active Profile of Login User
                BL.CPQ.CommonBL.ActiveProfile = new UserPreferencesBL(CommonShared.FormMode.Edit, CommonShared.LoginUserId, 0);

            }
            catch (Exception)
            {

                throw;
            }
        }

        public static DataTable BindPersonalization()
        {
            try
            {
                // No argument is taken; the personalisation table is not scoped to a user here.
                return CommonDL.BindPersonalization(); ;

            }
            catch (Exception)
            {
                throw;
            }
        }
        public static DataTable GetPreference(int profileId, int userId)
        {
            try
            {
                // This takes both ids explicitly, where dtGetData uses the logged-in user.
                return CommonDL.GetPreference(profileId, userId);

            }
            catch (Exception)
            {
                throw;
            }
        }
        public static DataTable DefaultActivePreferences(int profileId)
        {
            try
            {
                return CommonDL.DefaultActivePreferences(profileId);

            }
            catch (Exception)
            {
                throw;
            }
        }


        public static DataTable GetAttributesPM(int ProductID)
        {
            // The data-layer name is shorter: GetAttriPM.
            return CommonDL.GetAttriPM(ProductID);
        }

        public static DataTable GetAttributesSM(int ProductID)
        {
            // This pairs with GetAttributesPM above and calls CommonDL.GetAttriSM.
            return CommonDL.GetAttriSM(ProductID);
        }
        /// <summary>
        /// Project_RevisionNo defaults to -1 when not given. The value is passed through unchanged.
        /// </summary>
        public static DataTable GetITPInProject(string Project_GUID, int Project_ID, int UserID, int Project_RevisionNo = -1)
        {

            // This empty table is dropped at once, since the next line replaces dt with the data
            // layer's table.
            DataTable dt = new DataTable();
            dt = CommonDL.GetITPInProject(Project_GUID, Project_ID, UserID, Project_RevisionNo);

            return dt;
        }

        public static DataTable GetSelectedITP(string Project_GUID, int Project_ID, int UserID, int Itpid, int Project_RevisionNo = -1)
        {
            // This has the same -1 default for the revision number as GetITPInProject, passed on
            // unchanged.
            return CommonDL.GetSelectedITP(Project_GUID, Project_ID, UserID, Itpid, Project_RevisionNo);
        }
        public static DataTable GetExitITP(int Project_ID, int ItpID)
        {
            // Only project id and ITP id are passed, with no GUID or user.
            return CommonDL.GetExitITP(Project_ID, ItpID);
        }
        public static DataTable GetITPProductList()
        {
            return RefDataDL.GetITPProductList();
        }
        /// <summary>
        /// The count comes back as given; the name, project and user together scope it.
        /// </summary>
        public static int GetItpHeaderCount(string itpName, int Projectid, int userid)
        {
            return (CommonDL.GetItpHeaderCount(itpName, Projectid, userid));
        }
        /// <summary>
        /// The user id is returned inside a table, not as an int.
        /// </summary>
        public static DataTable GetUserId(string UserName)
        {
            return CommonDL.GetUserId(UserName);
        }
        public static DataTable GetITPAllRevisionsInProject(string Project_GUID, int Project_ID, int Project_RevisionNo, string ITP_GUID, int ITP_ID, int UserID, int ITP_For)
        {
            try
            {
                // This is one of the few ITP calls wrapped in try/catch; it rethrows like the rest
                // of the class.
                return CommonDL.GetITPAllRevisionsInProject(Project_GUID, Project_ID, Project_RevisionNo, ITP_GUID, ITP_ID, UserID, ITP_For);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public static DataTable GetITPAssignedLineItems(LineItem_Parameter LineItem_Parameter)
        {
            // The whole LineItem_Parameter object is handed on; this layer reads none of its
            // members.
            return CommonDL.GetITPAssignedLineItems(LineItem_Parameter);
        }
        public static DataTable GetITPIDAssigned(LineItem_Parameter LineItem_Parameter)
        {
            return CommonDL.GetITPIDAssigned(LineItem_Parameter);
        }

        public static void SaveLogWriting(string Text)
        {
            // The text is stored through the data layer as given; GetLogWriting below reads it
            // back.
            CommonDL.SaveLogWriting(Text);
        }

        public static DataTable GetLogWriting()
        {
            return CommonDL.GetLogWriting();
        }

        public static DataTable GetDefualtAttributes_ValueID(int ValveModelID, int projectID, int userID)
        {
            // This calls CommonDL.GetDefaultAttributeList, whose name differs from the public one.
            return CommonDL.GetDefaultAttributeList(ValveModelID, projectID, userID);
        }

        #region FTS
        #endregion
        public static int EndUserExistOrNot_Id(int EndUserId)
        {
            // This checks by id alone; the name and email overloads are in the Project Details
            // region and further down.
            return CommonDL.EndUserExistOrNot_Id(EndUserId);
        }

        public static bool checkEndUserIsActive(int EnduserId)
        {
            // The answer comes straight from the data layer on every call.
            return CommonDL.checkEndUserIsActive(EnduserId);
        }
        #region UnitCoversion
        /// <summary>
        /// Outlet area for a valve size and rating class, from the cached reference table when it
        /// is loaded.
        /// </summary>
        public static double GetValveOutletArea(int valveSizeId, int ratingClassId)
        {
            // When the cache has rows but none match the pair, the result is 1.
            double dOutAreafromhasttable = 1;
            // CommonShared.dtValveOutletArea_Ref must be set before this call, since only its row
            // count is tested and not the reference itself.
            if (CommonShared.dtValveOutletArea_Ref.Rows.Count > 0)
            {
                // The same filter runs twice, once to test and once to read, and the first
                // matching row supplies the area.
                if (CommonShared.dtValveOutletArea_Ref.Select("ValveSizeId = " + valveSizeId + " AND RatingClassId = " + ratingClassId).Count() > 0)
                {
                    dOutAreafromhasttable = Convert.ToDouble(CommonShared.dtValveOutletArea_Ref.Select("ValveSizeId = " + valveSizeId + " AND RatingClassId = " + ratingClassId)[0]["ValveOutletArea"]);

                }
            }
            else
            {
                // The database is queried only when the cache is empty.
                return RefDataDL.GetValveOutletArea(valveSizeId, ratingClassId);
            }
            return dOutAreafromhasttable;
        }
        #endregion
        #region Drawings
        public static DataTable GetDim_FigAttdata(int RefNum, int LineNum)
        {
            // The reference and line numbers are passed as ints; the table comes back unchanged.
            return CommonDL.GetDim_FigAttdata(RefNum, LineNum);
        }

        public static DataTable GetDistRefNUM(int ProductID)
        {
            // Distinct reference numbers are read for one product; GetDistLineNUM below takes one
            // of those reference numbers.
            return CommonDL.GetDistRefNUM(ProductID);
        }
        public static DataTable GetDrawingLayer(int ProductID)
        {
           // Layers are read per product, and their groups come from GetDrawingLayerGroup below.
           return CommonDL.GetDrawingLayer(ProductID);
        }
        public static DataTable GetDrawingLayerGroup(int ProductID)
        {
           return CommonDL.GetDrawingLayerGroup(ProductID);
        }
        public static DataTable GetDistLineNUM(int RefNum)
        {
            return CommonDL.GetDistLineNUM(RefNum);
        }
        public static DataTable GetDim_FigAttValue(int Prod)
        {
            return CommonDL.GetDim_FigAttValue(Prod);
        }

        public static DataTable GetDrawingDTL_AttValue()
        {
            // This takes no product id, unlike the other drawing lookups.
            return CommonDL.GetDrawingDTL_AttValue();
        }

        #endregion
        #region Common Formats

        /// <summary>
        /// Display formatting by magnitude, in the current culture. Zero gives "0.000"; values
        /// below 1e-3 in absolute value get six decimals; everything else gets three. RemoveZeros
        /// then drops an all-zero fraction.
        /// </summary>
        public static string SetCommonFormat(double dValue)
        {


            double dValue1 = dValue;
            // string.Format uses the value's text as the format and the pattern as an unused
            // argument, so FormatedValue1 is simply dValue.ToString().
            string FormatedValue1 = string.Format(dValue1.ToString(), "#####0.0000000000");

            if (FormatedValue1.Contains("E") == false)
            {
                if (FormatedValue1.Contains("-") == true)
                {
                    dValue1 = Convert.ToDouble(FormatedValue1.Replace("-", ""));
                }
            }

            string Result = "";
            // Example: 12.5 gives "12.500"; 0.0005 gives "0.000500"; 0 gives "0.000", which is
            // then trimmed to "0".
            if (dValue == 0)
            {
                // Formatting uses CurrentCulture, so under a comma-decimal culture the result
                // holds ',' and RemoveZeros does not trim it.
                Result = dValue.ToString("f3", CultureInfo.CurrentCulture);

            }
            else if (Math.Abs(dValue) < 1e-3)
            {
                // The magnitude test uses Math.Abs, so -0.0005 also gets six decimals, as
                // "-0.000500".
                Result = dValue.ToString("f6", CultureInfo.CurrentCulture);
            }
            else if (Math.Abs(dValue) < 1e-6)
            {
                Result = dValue.ToString("f8", CultureInfo.CurrentCulture);
            }
            else if (Math.Abs(dValue) < 1e-9)
            {
                Result = dValue.ToString("f10", CultureInfo.CurrentCulture);
            }
            else
            {
                // Example: 1234.5678 gives "1234.568"; its fraction is not zero, so RemoveZeros
                // leaves it unchanged.
                Result = dValue.ToString("f3", CultureInfo.CurrentCulture);
            }
            // This exact value is always shown as an empty string.
            if (dValue == -777777.7777777)
            {
                Result = "";
            }
            // RemoveZeros also receives the empty string from the line above and returns it
            // unchanged, since it has no '.'.
            Result = RemoveZeros(Result);
            return Result;
        }
        /// <summary>
        /// Drops the fraction when it is all zeros: "3.000" becomes "3", while "2.500" stays
        /// unchanged.
        /// </summary>
        private static string RemoveZeros(string input)
        {
            string sRet = input;
            // Splits only on '.', so text that uses a comma separator is returned unchanged.
            string[] sArray = input.Split('.');
            // Trimming happens only with exactly one '.'; text with none, or with several, is
            // returned as it is.
            if (sArray.Length == 2)
            {
                // The fraction digits are parsed as an Int16. A fraction above 32767 throws
                // OverflowException.
                int temp = Convert.ToInt16(sArray[1]);
                // Example: "-5.000" splits into "-5" and "000", and "000" parses to 0, so the
                // result is "-5".
                if (temp == 0)
                {
                    sRet = sArray[0];
                }
            }

            return sRet;
        }

        /// <summary>
        /// Temperature display. Zero gives "0.000"; values below 0.1, including every negative
        /// value, get two decimals; all others get one. Example: 25.0 gives "25.0", which is
        /// trimmed to "25".
        /// </summary>
        public static string SetTemperatureFormat(double dValue)
        {


            double dValue1 = dValue;
            string FormatedValue1 = string.Format(dValue1.ToString(), "#####0.0000000000");

            if (FormatedValue1.Contains("E") == false)
            {
                if (FormatedValue1.Contains("-") == true)
                {
                    dValue1 = Convert.ToDouble(FormatedValue1.Replace("-", ""));
                }
            }

            string Result = "";
            // The zero test uses the original value, so zero keeps its three decimals until
            // RemoveZeros trims them.
            if (dValue == 0)
            {
                Result = dValue.ToString("f3", CultureInfo.CurrentCulture);

            }
            else if (dValue < 0.1)
            {
                // Example: -40 gives "-40.00", which RemoveZeros trims to "-40".
                Result = dValue.ToString("f2", CultureInfo.CurrentCulture);
            }
            else if (dValue < 0.01)
            {
                Result = dValue.ToString("f3", CultureInfo.CurrentCulture);
            }
            else if (dValue < 0.001)
            {
                Result = dValue.ToString("f6", CultureInfo.CurrentCulture);
            }
            else if (dValue < 0.000001)
            {
                Result = dValue.ToString("f8", CultureInfo.CurrentCulture);
            }
            else if (dValue < 0.000000001)
            {
                Result = dValue.ToString("f10", CultureInfo.CurrentCulture);
            }
            else
            {
                // Example: 100 gives "100.0", trimmed to "100", while 36.65 keeps one decimal.
                Result = dValue.ToString("f1", CultureInfo.CurrentCulture);
            }
            if (dValue == -777777.7777777)
            {
                Result = "";
            }
            // Under a comma-decimal culture nothing is trimmed, as with SetCommonFormat.
            Result = RemoveZeros(Result);
            return Result;
        }
        /// <summary>
        /// Always three decimals in the current culture, with no trimming. Example: 2 gives
        /// "2.000".
        /// </summary>
        public static string UnitValueFormat(double dValue)
        {
            double dValue1 = dValue;
            string FormatedValue1 = string.Format(dValue1.ToString(), "#####0.0000000000");
            if (FormatedValue1.Contains("E") == false)
            {
                if (FormatedValue1.Contains("-") == true)
                {
                    dValue1 = Convert.ToDouble(FormatedValue1.Replace("-", ""));
                }
            }
            string Result = "";
            // The original signed value is formatted, so -2 gives "-2.000".
            Result = dValue.ToString("f3", CultureInfo.CurrentCulture);
            return Result;
        }
        /// <summary>
        /// Six decimals, except that an exact zero returns "0" and the value above returns an empty
        /// string.
        /// </summary>
        public static string setPressureValueFormat(double dValue)
        {
            double dValue1 = dValue;
            string FormatedValue1 = string.Format(dValue1.ToString(), "#####0.0000000000");
            // FormatedValue1 is dValue.ToString(), so this branch is skipped only for an exact
            // zero.
            if (FormatedValue1 != "0")
            {
                if (FormatedValue1.Contains("E") == false)
                {
                    if (FormatedValue1.Contains("-") == true)
                    {
                        dValue1 = Convert.ToDouble(FormatedValue1.Replace("-", ""));
                    }
                }
                string Result = "";
                // Example: 1.5 gives "1.500000"; no trimming follows, unlike SetCommonFormat.
                Result = dValue.ToString("f6", CultureInfo.CurrentCulture);

                if (dValue == -777777.7777777)
                {
                    Result = "";
                }

                return Result;
            }
            else {
                return FormatedValue1;
            }

        }

        /// <summary>
        /// Zero gives "0.000" and every other value gets one decimal. No zero trimming is applied.
        /// </summary>
        public static string SetCommonForKENoise(double dValue)
        {


            double dValue1 = dValue;
            string FormatedValue1 = string.Format(dValue1.ToString(), "#####0.0000000000");

            if (FormatedValue1.Contains("E") == false)
            {
                if (FormatedValue1.Contains("-") == true)
                {
                    dValue1 = Convert.ToDouble(FormatedValue1.Replace("-", ""));
                }
            }

            string Result = "";
            if (dValue == 0)
            {
                Result = dValue.ToString("f3", CultureInfo.CurrentCulture);

            }
            else
            {
                // Example: 85.26 gives "85.3"; a zero still comes out as "0.000", and nothing is
                // trimmed.
                Result = dValue.ToString("f1", CultureInfo.CurrentCulture);
            }

            return Result;
        }

        /// <summary>
        /// Absolute values below 0.01 get three decimals and all others two, followed by zero
        /// trimming. Example: 1.50 stays "1.50" and 2.00 becomes "2".
        /// </summary>
        public static string SetCvStrokeFormat(double dValue)
        {
            double dValue1 = dValue;
            string FormatedValue1 = string.Format(dValue1.ToString(), "#####0.0000000000");

            // The sign is stripped from the text so the magnitude decides the precision, while the
            // original signed value is what gets formatted.
            if (FormatedValue1.Contains("-") == true)
            {
                dValue1 = Convert.ToDouble(FormatedValue1.Replace("-", ""));
            }
            string Result = null;
            if (dValue1 < 0.01)
            {
                // Example: -0.005 has magnitude 0.005, so it gets three decimals, "-0.005", and
                // RemoveZeros keeps it because the fraction is 5.
                Result = dValue.ToString("f3", CultureInfo.CurrentCulture);
            }
            else if (dValue1 < 0.001)
            {
                Result = dValue.ToString("f4", CultureInfo.CurrentCulture);
            }
            else
            {
                // Example: 12.345 falls in the two-decimal range and comes out with two decimals,
                // trimmed only if both are zero.
                Result = dValue.ToString("f2", CultureInfo.CurrentCulture);
            }
            Result = RemoveZeros(Result);
            return Result;
        }


        /// <summary>
        /// Cv display by magnitude: below 1 gets four decimals, 1 to 100 gets two, above 100 gets
        /// one. Example: 0.5 gives "0.5000", 50 gives "50", 250.5 gives "250.5".
        /// </summary>
        public static string SetCvFormat(double dValue)
        {
            double dValue1 = dValue;
            string FormatedValue1 = string.Format(dValue1.ToString(), "#####0.0000000000");

            if (FormatedValue1.Contains("-") == true)
            {
                dValue1 = Convert.ToDouble(FormatedValue1.Replace("-", ""));
            }
            string Result = null;
            if (dValue1 < 1)
            {
                Result = dValue.ToString("f4", CultureInfo.CurrentCulture);
            }
            else if (dValue1 >= 1 & dValue1 <= 100)
            {
                // Both boundaries are inclusive, so exactly 1 and exactly 100 get two decimals.
                Result = dValue.ToString("f2", CultureInfo.CurrentCulture);
            }
            else if (dValue1 > 100)
            {
                Result = dValue.ToString("f1", CultureInfo.CurrentCulture);
            }
            else
            {
                // Every finite magnitude falls into one of the three ranges above, so only NaN
                // reaches this branch, giving "NaN".
                Result = dValue.ToString("f0", CultureInfo.CurrentCulture);
            }

            Result = RemoveZeros(Result);
            return Result;
        }
        /// <summary>
        /// Whole numbers only. Example: 12.6 gives "13".
        /// </summary>
        public static string SetStrokeFormat(double dValue)
        {
            double dValue1 = dValue;
            string FormatedValue1 = string.Format(dValue1.ToString(), "#####0.0000000000");

            if (FormatedValue1.Contains("-") == true)
            {
                dValue1 = Convert.ToDouble(FormatedValue1.Replace("-", ""));
            }
            string Result = null;

            // f0 rounds rather than truncates, and the result has no '.', so RemoveZeros returns
            // it unchanged.
            Result = dValue.ToString("f0", CultureInfo.CurrentCulture);


            Result = RemoveZeros(Result);
            return Result;
        }
        /// <summary>
        /// Design data gets four decimals for any magnitude from 1e-3 up, and more for tinier
        /// values, followed by zero trimming.
        /// </summary>
        public static string SetCommonFormatDesignData(double dValue)
        {
            double dValue1 = dValue;
            string FormatedValue1 = string.Format(dValue1.ToString(), "#####0.0000000000");

            if (FormatedValue1.Contains("E") == false)
            {
                if (FormatedValue1.Contains("-") == true)
                {
                    dValue1 = Convert.ToDouble(FormatedValue1.Replace("-", ""));
                }
            }
            // The magnitude is rounded to four places before it is compared, so 0.00004 counts as
            // zero and formats as "0.0000", which is then trimmed to "0".
            dValue1 = Math.Round(dValue1, 4);
            string Result = "";
            if (dValue1 == 0)
            {
                Result = dValue.ToString("f4", CultureInfo.CurrentCulture);

            }
            else if (dValue1 < 1e-9)
            {
                Result = dValue.ToString("f10", CultureInfo.CurrentCulture);
            }
            else if (dValue1 < 1e-6)
            {
                Result = dValue.ToString("f8", CultureInfo.CurrentCulture);
            }
            else if (dValue1 < 1e-3)
            {
                Result = dValue.ToString("f6", CultureInfo.CurrentCulture);
            }
            else if (dValue1 < 1)
            {
                // Example: 0.5 gives "0.5000", and RemoveZeros keeps it because the fraction 5000
                // is not zero.
                Result = dValue.ToString("f4", CultureInfo.CurrentCulture);
            }
            else if (dValue1 >= 1 & dValue1 < 10)
            {
                Result = dValue.ToString("f4", CultureInfo.CurrentCulture);
            }
            else
            {
                // Example: 250 gives "250.0000", trimmed to "250", while 250.25 stays "250.2500".
                Result = dValue.ToString("f4", CultureInfo.CurrentCulture);
            }
            Result = RemoveZeros(Result);
            return Result;
        }
        /// <summary>
        /// Three decimals, except that an exact zero returns "0". Example: -40 gives "-40.000".
        /// </summary>
        public static string UnitValueFormat_temperature(double dValue)
        {
            double dValue1 = dValue;
            string FormatedValue1 = string.Format(dValue1.ToString(), "#####0.0000000000");
            // This compares text, so only a value whose default ToString is exactly "0" takes the
            // else branch.
            if (FormatedValue1 != "0")
            {
                if (FormatedValue1.Contains("E") == false)
                {
                    if (FormatedValue1.Contains("-") == true)
                    {
                        dValue1 = Convert.ToDouble(FormatedValue1.Replace("-", ""));
                    }
                }
                string Result = "";
                Result = dValue.ToString("f3", CultureInfo.CurrentCulture);
                return Result;
            }
            else
            {
                return FormatedValue1;
            }



        }
        #endregion

        #region SAVING
        public static int getReferenceNum(int masterID)
        {
            // This calls CommonDL.getReferenceNumber, whose name differs from the public one.
            return CommonDL.getReferenceNumber(masterID);
        }

        public static int getMasterID(int ProductID, int[] attributeID, int[] valueID)
        {
            // attributeID and valueID are parallel arrays, matched by index; this layer does not
            // check that their lengths agree.
            return CommonDL.getMasterID(ProductID, attributeID, valueID);
        }

        public static DataTable getMasterID_Data(int ProductID, int[] attributeID, int[] valueID)
        {
            // This takes the same parallel arrays as getMasterID, but returns the matching data as
            // a table instead of one id.
            return CommonDL.getMasterID_Data(ProductID, attributeID, valueID);
        }
        public static DataTable getCvData(int refnumber)
        {
            // The reference number is an int here, while getCvDataForCvSelGrid below takes it as a
            // string.
            return CommonDL.getCvData(refnumber);
        }
        public static DataTable getCvDataForCvSelGrid(string refnumber)
        {
            // The reference is passed as text, so whatever form the grid holds reaches the data
            // layer unchanged.
            return CommonDL.getCvDataForCvSelGrid(refnumber);
        }
        public static DataTable getAttrValueData(int refnumber)
        {
            return CommonDL.getAttrValueData(refnumber);
        }

        public static DataTable getCvTreeData(int ProductID)
        {
            // The tree data is read per product and returned as a flat table.
            return CommonDL.getCvTreeData(ProductID);
        }
        public static DataTable getTrimCv_AdditionalUIInfo(int ProductID)
        {
            return CommonDL.getTrimCv_AdditionalUIInfo(ProductID);
        }

        public static DataTable getMasterData(int ProductID, int[] attributeID, int[] valueID)
        {
            // These are the same parallel attribute and value arrays as getMasterID, returning
            // master data.
            return CommonDL.getMasterData(ProductID, attributeID, valueID);
        }


        public static DataTable GetSizingData(int ProductID, int CoeffID)
        {
            try
            {
                // The coefficient id selects which sizing data of the product is returned.
                return CommonDL.GetSizingData(ProductID, CoeffID);
            }
            catch (Exception)
            {
                throw;
            }
        }


        #endregion
        public static DataTable getValueID_Sequence(int ModelID, int AttributeID, DateTime dtProjectDate, int LocationID)
        {
            // This calls RefDataDL.GetAttributeOptions, whose name differs from the public one,
            // and passes the model, attribute, date and location on in that order.
            return RefDataDL.GetAttributeOptions(ModelID, AttributeID, dtProjectDate, LocationID);
        }


        #region UI Methods
        public static int ProjectExistOrNot(string ProjectName, string ProjectguId)
        {
            try
            {
                // Both the name and the project GUID are passed, so the data layer can tell a
                // rename of the same project from a clash.
                return CommonDL.ProjectExistOrNot(ProjectName, ProjectguId);

            }
            catch (Exception)
            {

                throw;
            }
        }
        public static int ProfileExistOrNot(string ProfileName, int UserId)
        {
            try
            {
                // Profile names are checked within one user, since the user id travels with the
                // name.
                return CommonDL.ProfileExistOrNot(ProfileName, UserId);

            }
            catch (Exception)
            {

                throw;
            }

        }

        public static int TagNameExistOrNot(string TagName, string Projectguid, int UserId, string Lineitemguid)
        {
            try
            {
                // The line item GUID is passed with the tag, project and user; how it is used in
                // the check is decided by the data layer.
                return CommonDL.TagNameExistOrNot(TagName, Projectguid, UserId, Lineitemguid);

            }
            catch (Exception)
            {

                throw;
            }
        }
        public static int LineItemExistOrNot(string Projectguid, int UserId, string Lineitemguid, int ProjectRevNo, int RevNo)
        {
            try
            {
                // Both the project revision and the line item revision are part of the check.
                return CommonDL.LineItemExistOrNot(Projectguid, UserId, Lineitemguid, ProjectRevNo, RevNo);

            }
            catch (Exception)
            {

                throw;
            }


        }
        public static int ItemNumberExistOrNot(string ItemNumber, string Projectguid, int UserId, string Lineitemguid)
        {
            try
            {
                // This has the same shape as TagNameExistOrNot, checking the item number instead
                // of the tag.
                return CommonDL.ItemNumberExistOrNot(ItemNumber, Projectguid, UserId, Lineitemguid);

            }
            catch (Exception)
            {

                throw;
            }
        }

        public static DataTable GetComponentData(string Lineitemguid, string Projectguid, int Userid, int Revno)
        {
            try
            {
                // Component rows are read by GUIDs and revision; GetComponentParentData further
                // down takes the same arguments.
                return CommonDL.GetComponentData(Lineitemguid, Projectguid, Userid, Revno);

            }
            catch (Exception)
            {

                throw;
            }
        }
        public static int GetComponentType(int ProductId)
        {
            try
            {
                // An int type code is returned for one product; the parameterless overload further
                // down returns a table.
                return CommonDL.GetComponentType(ProductId);

            }
            catch (Exception)
            {

                throw;
            }
        }
        public static int GetCountLineitem(string Projectguid, int Userid, int prevNo)
        {
            try
            {
                // prevNo is passed as the project revision to count line items in.
                return CommonDL.GetCountLineitem(Projectguid, Userid, prevNo);

            }
            catch (Exception)
            {

                throw;
            }
        }

        public static DataTable getUserInfo(int userid)
        {
            try
            {
                // The user is read by id and the row comes back in a table.
                return CommonDL.getUserInfo(userid);

            }
            catch (Exception)
            {

                throw;
            }
        }

        public static DataTable GetComponentHeaderData(string Lineitemguid, string Projectguid, int Userid, int Revno)
        {
            try
            {
                // The header data shares its arguments with GetComponentData.
                return CommonDL.GetComponentHeaderData(Lineitemguid, Projectguid, Userid, Revno);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public static DataTable GetRevisionData(string Lineitemguid, string Projectguid, int Userid)
        {
            try
            {
                // This overload takes no revision numbers; another GetRevisionData overload
                // further down takes two.
                return CommonDL.GetRevisionData(Lineitemguid, Projectguid, Userid);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static int GetProjectCount(string projectName, int userId)
        {
            // The name is counted for one user only.
            return CommonDL.GetProjectCount(projectName, userId);
        }
        public static int GetTagCount(int userId, string projectGuId, string tag, ref SqlTransaction pSqlTransaction)
        {
            // The transaction is taken by ref and handed on by ref, so the data layer can replace
            // the caller's reference.
            return CommonDL.GetTagCount(userId, projectGuId, tag, ref pSqlTransaction);
        }
        public static void SetLineitemStatus(string projectguID, int userID, string lineitemguID, int revNO, int prevNo, int lStatus, int qStatus)
        {
            // Both a line item status and a quote status are written in one call.
            CommonDL.SetLineitemStatus(projectguID, userID, lineitemguID, revNO, prevNo, lStatus, qStatus);
        }

        #endregion
        #region COSTING
        public static DataTable GetPartSetHeader(int ProductID)
        {
            try
            {
                // Unlike the dated overload in the Pricing region, this returns the raw table with
                // no Attributes column added.
                return RefDataDL.GetPartSetHeader(ProductID);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static DataTable GetPartDetails(int ProductID, int PartSetID)
        {
            try
            {
                // This undated overload forwards to the two-argument RefDataDL.GetPartDetails.
                return RefDataDL.GetPartDetails(ProductID, PartSetID);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public static DataTable GetLeadTimeDetails(int ProductID, int LeadTimeID)
        {
            try
            {
                // Lead time details are read per product and lead time id.
                return RefDataDL.GetLeadTimeDetails(ProductID, LeadTimeID);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static DataTable GetLeadTimeSetHeader(int ProductID)
        {
            try
            {
                // The lead time headers are read per product, with no date.
                return RefDataDL.GetLeadTimeSetHeader(ProductID);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
        #region Pending
        public static DataTable GetProjectRevisionData(string projectguId, int userId)
        {
            // The revisions are read per project GUID and user.
            return CommonDL.GetProjectRevisionData(projectguId, userId);
        }
        public static DataTable GetSelectedLineitem(string projectguId, int userId, string lineitemguId)
        {
            // One line item is read by its GUID within a project and user.
            return CommonDL.GetSelectedLineitem(projectguId, userId, lineitemguId);
        }
        public static DataTable GetlineitemSelectedProject(string Project_GUID, int userId)
        {


            // The GUID parameter name differs in style from its neighbours but is passed on as is.
            return CommonDL.GetlineitemSelectedProject(Project_GUID, userId);
        }
        public static DataTable GetSelectedProject(string projectguid, int userId)
        {
            return CommonDL.GetSelectedProject(projectguid, userId);
        }

            public static DataTable GetlineitembyProjectRevNo(string projectguId, int userId, string lineitemguId)
            {
                // This is scoped like GetSelectedLineitem, by project, user and line item GUID.
                return CommonDL.GetlineitembyProjectRevNo(projectguId, userId, lineitemguId);
            }
        /// <summary>
        /// Getlineitem
        /// </summary>
        /// <param name="projectguiId">projectguiId</param>
        /// <param name="userId">userId</param>
        /// <param name="projectRev">projectRev</param>
        /// <returns>Getlineitem</returns>
        public static DataTable Getlineitem(string projectguiId, int userId, int projectRev)
        {
            // The project revision selects which revision's line items are returned.
            return CommonDL.Getlineitem(projectguiId, userId, projectRev);
        }

        public static int GetMaxRevFromLineitem(string projectguId, int userId, string lineitemguId)
        {
            // The highest revision of one line item is returned as an int.
            return CommonDL.GetMaxRevFromLineitem(projectguId, userId, lineitemguId);
        }

        public static int GetMaxRevFromProject(int userId, string projectguiId)
        {
            // The user id comes first here, the reverse of the order used by
            // GetMaxRevFromLineitem.
            return CommonDL.GetMaxRevFromProject(userId, projectguiId);
        }
        #endregion
        #region MyRegion
        public static int GetDBVersion()
        {
            // This returns 0 without any database call.
            int dbversion = 0;
            return dbversion;
        }

        public static string GetRuleEngineVersion()
        {

            // This returns a fixed version string without any lookup.
            string version = "0.0.0";
            return version;
        }

        #endregion
        /// <summary>
        /// Extension checks that allow any mix of digits, '.' and ','. An empty string returns
        /// true, and repeated separators pass.
        /// </summary>
        public static bool IsNumeric(this String s)
        {
            // A null string throws NullReferenceException when foreach reads it. Example: "1.2.3"
            // and "1,5" pass, "-1" fails.
            foreach (char c in s)
            {
                if (!char.IsDigit(c) && c != '.' && c != ',')
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Also allows '-' in any position and any number of times.
        /// </summary>
        public static bool IsNumericMinus(this String s)
        {
            // Example: "-1,5" and "--5" both pass, while "1e5" fails because 'e' is not allowed.
            foreach (char c in s)
            {
                if (!char.IsDigit(c) && c != '.' && c != ',' && c != '-')
                {
                    return false;
                }
            }
            return true;
        }

        public static bool IsNumericCultural(this String s)
        {
            // This accepts exactly the same characters as IsNumeric, whatever the current culture.
            foreach (char c in s)
            {
                if (!char.IsDigit(c) && c != '.' && c != ',')
                {
                    return false;
                }
            }
            return true;

        }
        #region SPEC OUT

        public static DataTable GetAllSpecOutRuleConditions(string ProductIdList)
        {
            // ProductIdList is a string passed on unchanged; its format is whatever RefDataDL
            // expects.
            return RefDataDL.GetAllSpecOutRuleConditions(ProductIdList);
        }

        public static DataTable GetAllSpecOutRules(string ProductIdList)
        {
            return RefDataDL.GetAllSpecOutRules(ProductIdList);
        }

        public static DataTable GetSpecOutRuleConditions(int RuleId, bool enableCaching)
        {
            // The caching flag is passed to RefDataDL; nothing is cached in this class.
            return RefDataDL.GetSpecOutRuleConditions(RuleId, enableCaching);
        }
        public static DataTable GetProductsFromSpecOutRuleConditions(int RuleId, bool enableCaching)
        {
            // This takes the same rule id and caching flag as GetSpecOutRuleConditions.
            return RefDataDL.GetProductsFromSpecOutRuleConditions(RuleId, enableCaching);
        }


        public static DataTable GetSpecOutRuleActions(int RuleId)
        {
            // Actions are read per rule, with no caching flag.
            return RefDataDL.GetSpecOutRuleActions(RuleId);
        }
        #endregion


        #region FTS Logs

        #endregion
        public static DataTable CountryDetails()
        {
            return CommonDL.CountryDetails();
        }
        public static DataTable GetAllModelCodeHeaders(DateTime ProjectDate, int ProductID)
        {
            // The date comes before the product here, the reverse of most dated lookups in this
            // class.
            return RefDataDL.GetAllModelCodeHeaders(ProjectDate, ProductID);
        }
        public static DataTable GetAllModelCodeDetails(int ModelCodeSetId)
        {
            return RefDataDL.GetAllModelCodeDetails(ModelCodeSetId);
        }
        public static DataTable GetAllModelCodes(int ModelCodeSetId, int ProductId, int AttributeId)
        {
            // Model codes are narrowed by set, product and attribute.
            return RefDataDL.GetAllModelCodes(ModelCodeSetId, ProductId, AttributeId);
        }

        public static DataTable GetValidityData(int AttID, int ProID)
        {
            // The attribute id comes before the product id.
            return CommonDL.GetValidityData(AttID, ProID);
        }



        public static DataTable GetUnitSystem()
        {
            return CommonDL.GetUnitSystem();
        }
        public static DataTable GetVelocityUnits(string Category)
        {
            // Category is passed as text and matched by the data layer.
            return CommonDL.GetVelocityUnits(Category);
        }
        /// <summary>
        /// GetMaxVelocityUnits
        /// </summary>
        /// <param name="Category">Category</param>
        /// <returns>GetMaxVelocityUnits</returns>
        public static DataTable GetMaxVelocityUnits(string Category)
        {
            // This takes the same category argument as GetVelocityUnits.
            return CommonDL.GetMaxVelocityUnits(Category);
        }

        public static string GetKEUnits(string Category)
        {
            // This returns a single string rather than a table.
            return CommonDL.GetKEUnits(Category);
        }



        public static DataTable GetLineItemsData(string ProjectGUID, int UserID, int ProjectRevNo)
        {
            // Line items are read for one project revision.
            return CommonDL.GetLineItemsData(ProjectGUID, UserID, ProjectRevNo);
        }
        public static DataTable CustomerDetails()
        {
            return CommonDL.CustomerDetails();
        }
        public static DataTable FluidState()
        {
            return CommonDL.FluidState();
        }
        public static DataTable NoOfPlates(int LanguageID)
        {
            // The language id selects which localised plate counts are returned.
            return CommonDL.NoOfPlates(LanguageID);
        }
        public static DataTable PvEquationType()
        {
            return CommonDL.PvEquationType();
        }
        public static DataTable CustomFluids()
        {
            return CommonDL.CustomFluids();
        }
        public static DataTable CustomFluidsWithState(int FluidState)
        {
            // The fluid state is passed as an int filter.
            return CommonDL.CustomFluidsWithState(FluidState);
        }
        public static DataTable GetLineItemCount(string ProjectguId, int pRevNo)
        {
            // This takes no user id, unlike most project lookups.
            return CommonDL.GetLineItemCount(ProjectguId, pRevNo);
        }
        #region Commercial

        public static DataTable GetCommercialData(string TableName)
        {
            // The table name is passed as text to the data layer with no check here.
            return CommonDL.GetCommercialData(TableName);
        }
        public static DataTable GetCommercialDataByCustomer(int CustomerId)
        {
            return CommonDL.GetCommercialDataByCustomer(CustomerId);
        }
        public static int CustomerExistOrNot(string custName, int custid)
        {
            // This two-argument overload goes to the matching two-argument data-layer call,
            // without the email.
            return CommonDL.CustomerExistOrNot(custName, custid);

        }
        public static int CustomerContactExistOrNot(string custcontactName, int CustContactId)
        {
            // This is the contact counterpart, also without the email.
            return CommonDL.CustomerContactExistOrNot(custcontactName, CustContactId);

        }
        public static void UpdateCustomerCommercialInfo(int CustomerId, string DeliveryTime, string DeliveryTerm, string PaymentConditions, string BidValidity, string Warranty)
        {
            // Every commercial term is passed as text.
            CommonDL.UpdateCustomerCommercialInfo(CustomerId, DeliveryTime, DeliveryTerm, PaymentConditions, BidValidity, Warranty);
        }

        public static DataTable getPackingPrice()
        {
            try
            {
                // No arguments are taken; the packing prices come back unchanged.
                return CommonDL.getPackingPrice();
            }
            catch (Exception)
            {
                throw;
            }
        }



        public static bool CheckCommercialDtlsExist(string Details, string tableName)
        {
            try
            {
                // The table name is passed as text, as in GetCommercialData.
                return CommonDL.CheckCommercialDtlsExist(Details, tableName);
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        #region Commercial Insert
        public static int GetMaxCommercialOfferId(string Tablename)
        {
            // The maximum id is read from the named table.
            return CommonDL.GetMaxCommercialOfferId(Tablename);
        }
        public static DataTable RepresentativeDetails()
        {
            return CommonDL.RepresentativeDetails();
        }
        /// <summary>
        /// This is the active-only counterpart of RepresentativeDetails above.
        /// </summary>
        public static DataTable RepresentativeActiveDetails()
        {
            return CommonDL.RepresentativeActiveDetails();
        }
        /// <summary>
        /// BindIndustryDetails
        /// </summary>
        /// <returns>BindIndustryDetails</returns>
        public static DataTable BindIndustryDetails()
        {
            // This returns the industry table for editing, as opposed to BindIndustry.
            return CommonDL.BindIndustryDetails();
        }
        /// <summary>
        /// BindProcessDetails
        /// </summary>
        /// <param name="IndId">IndId</param>
        /// <returns>BindProcessDetails</returns>
        public static DataTable BindProcessDetails(int IndId)
        {
            // Processes are read for one industry id.
            return CommonDL.BindProcessDetails(IndId);
        }
        /// <param name="IndustryId">IndustryId</param>
        /// <returns>GetIndustryDtls</returns>
        public static DataTable GetIndustryDtls(int IndustryId)
        {
            // One industry's details are read by id.
            return CommonDL.GetIndustryDtls(IndustryId);
        }
        /// <param name="IndustryId">IndustryId</param>
        /// <param name="ProcessId">ProcessId</param>
        /// <returns>GetProcessDtls</returns>
        public static DataTable GetProcessDtls(int IndustryId, int ProcessId)
        {
            // A process is identified by both its industry id and its process id.
            return CommonDL.GetProcessDtls(IndustryId, ProcessId);
        }


        /// <summary>
        /// AddString
        /// </summary>
        /// <param name="StrId">StrId</param>
        /// <param name="LangId">LangId</param>
        /// <param name="Str">Str</param>
        public static void AddString(int StrId, int LangId, string Str)
        {
            // A string is stored under an explicit id and language, so the caller must choose the
            // id, for example from GetMaxStringId.
            CommonDL.AddString(StrId, LangId, Str);
        }

        public static int GetMaxStringId()
        {
            // This calls CommonDL.GetMaxStringID, which differs in case.
            return CommonDL.GetMaxStringID();
        }
        public static int GetMaxISequenceID()
        {
            return CommonDL.GetMaxISequenceID();
        }
        public static int GetMaxPSequenceID(int selectedIndustryId)
        {
            // The process sequence maximum is scoped to the selected industry.
            return CommonDL.GetMaxPSequenceID(selectedIndustryId);
        }
        public static int GetMaxIndustryID()
        {
            return CommonDL.GetMaxIndustryID();
        }
        public static int GetMaxProcessID()
        {
            return CommonDL.GetMaxProcessID();
        }
        public static int ProcessIndustryID(int ID)
        {
            // The industry of a process is returned by process id.
            return CommonDL.ProcessIndustryID(ID);
        }
        public static string GetIndustryNameforID(int Industryid)
        {
            return CommonDL.GetIndustryNameforID(Industryid);
        }
        public static string GetProcessNameforID(int Processid)
        {
            return CommonDL.GetProcessNameforID(Processid);
        }
        public static int GetIndustryIDForIndustryName(string IndustryName)
        {
            // The name is passed as text; no trimming or case change happens here.
            return CommonDL.GetIndustryIDForIndustryName(IndustryName);
        }
        public static int GetProcessIDForProcessName(string ProcessName)
        {
            return CommonDL.GetProcessIDForProcessName(ProcessName);
        }
        public static int IndustryCheck(String industryName)
        {
            // The int result is returned as the data layer gives it.
            return CommonDL.IndustryCheck(industryName);
        }

        public static void SaveIndustryDtls(int IndustryId, Boolean Active, int Seq, string IndustryName)
        {
            // Active is a Boolean here, while UpdateIndustryActive below takes it as an int.
            CommonDL.SaveIndustryDtls(IndustryId, Active, Seq, IndustryName);
        }
        public static void SaveProcessDtls(int IndustryId, int ProcessId, Boolean Active, int Seq, string ProcessName)
        {
            // A process is saved under an explicit industry id, process id and sequence.
            CommonDL.SaveProcessDtls(IndustryId, ProcessId, Active, Seq, ProcessName);
        }
        public static void updateIndustryDtls(int OldIndustryId, int NewIndustryId, Boolean Active, int Seq, string IndustryName)
        {
            // This calls CommonDL.UpdateIndustryDtls, which differs in case, and passes both the
            // old and the new id so the industry can be re-keyed.
            CommonDL.UpdateIndustryDtls(OldIndustryId, NewIndustryId, Active, Seq, IndustryName);
        }
        public static void updateProcessDtls(int IndustryId, int OldProcessId, int NewProcessId, Boolean Active, int Seq, string ProcessName)
        {
            // This re-keys a process within one industry, passing the old and new process ids.
            CommonDL.updateProcessDtls(IndustryId, OldProcessId, NewProcessId, Active, Seq, ProcessName);
        }

        public static void UpdateIndustryActive(int Active, int IndustryId, int Seq, string IndustryName)
        {
            // Active is an int here, unlike the Boolean in SaveIndustryDtls.
            CommonDL.UpdateIndustryActive(Active, IndustryId, Seq, IndustryName);
        }
        public static void UpdateProcessActive(int Active, int IndustryId, int ProcessId, int Seq, string ProcessName)
        {
            // This is the process counterpart, scoped by both industry and process.
            CommonDL.UpdateProcessActive(Active, IndustryId, ProcessId, Seq, ProcessName);
        }

        public static void DeleteIndustryDtls(int IndustryId)
        {
            // Deletion is by industry id; CheckIndustryUsed below is a separate call that this
            // method does not make.
            CommonDL.DeleteIndustryDtls(IndustryId);
        }
        public static void DeleteProcessDtls(int IndustryId, int ProcessId)
        {
            // A process is deleted by its industry and process pair, with no usage check here.
            CommonDL.DeleteProcessDtls(IndustryId, ProcessId);
        }

        public static bool CheckIndustryUsed(int IndustryId)
        {
            // This returns whether the industry is in use, as the data layer reports it.
            return CommonDL.CheckIndustryUsed(IndustryId);
        }
        public static bool CheckProcessUsed(int IndustryId, int ProcessId)
        {
            return CommonDL.CheckProcessUsed(IndustryId, ProcessId);
        }
        public static void UpdateIndustryIdInExistingProjects(int OldIndustryId, int NewIndustryId)
        {
            // Existing projects are moved from the old industry id to the new one through the data
            // layer.
            CommonDL.UpdateIndustryIdInExistingProjects(OldIndustryId, NewIndustryId);
        }
        public static void UpdateProcessIdInExistingProjects(int IndustryId, int OldProcessId, int NewProcessId)
        {
            // This is the process counterpart, within one industry.
            CommonDL.UpdateProcessIdInExistingProjects(IndustryId, OldProcessId, NewProcessId);
        }
        #endregion

        #region Project Details
        public static DataTable EndUserDetails()
        {
            // All end users are returned; ActiveEndUserDetails below returns the active ones.
            return CommonDL.EndUserDetails();
        }
        public static DataTable ActiveEndUserDetails()
        {
            return CommonDL.ActiveEndUserDetails();
        }
        public static int RepresentativeExistOrNot(string repName, int repid)
        {
            // This checks by name and id, without the email, unlike the three-argument overload
            // further down.
            return CommonDL.RepresentativeExistOrNot(repName, repid);
        }
        public static int EndUserExistOrNot(string enduserName, int enduserid)
        {
            // This is the end-user counterpart, by name and id only.
            return CommonDL.EndUserExistOrNot(enduserName, enduserid);
        }
        #endregion
        #region Custom Fluid
        
        /// <summary>
        /// FluidRefTemp is a double here, while LoadAllFluids reads it back into FluidData as an
        /// int.
        /// </summary>
        public static int SaveCustomFluidData(int ExistingFluidID, string FluidName, int FluidType,
                                int FluidState, double FluidPC, double FluidTC, double MW,
                                int FluidEqType, double FluidRefTemp, double FluidDensity, double FluidViscosity,
                                double FluidEqA, double FluidEqB, double FluidEqC,
                                double FluidEqD, double FluidEqE, double K, int SimilarToFluidID)
        {
            try
            {
                // The id the data layer returns is passed back to the caller.
                int Id = CommonDL.SaveCustomFluidData(ExistingFluidID, FluidName, FluidType, FluidState, FluidPC, FluidTC, MW, FluidEqType,
                                    FluidRefTemp, FluidDensity, FluidViscosity,
                                    FluidEqA, FluidEqB, FluidEqC, FluidEqD, FluidEqE, K, SimilarToFluidID);
                return Id;
            }
            catch (Exception ex)
            {

                // "throw ex" starts a new stack trace at this line.
                throw ex;
            }
        }

        public static int DeleteCustomFluidData(int ExistingFluidID)
        {
            try
            {
                // The data layer's int result is returned unchanged.
                int Id = CommonDL.DeleteCustomFluidData(ExistingFluidID);
                return Id;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        #endregion
        public static DataTable GetComponentParentData(string Lineitemguid, string Projectguid, int Userid, int Revno)
        {
            try
            {
                // This takes the same arguments as GetComponentData and calls the parent variant.
                return CommonDL.GetComponentParentData(Lineitemguid, Projectguid, Userid, Revno);

            }
            catch (Exception)
            {

                throw;
            }
        }
        /// <summary>
        /// Keeps only the operators with IDs 8, 9 and 10.
        /// </summary>
        internal static DataTable GetAllOperatorsForPricing()
        {
            // The full operator table is read first and filtered in memory.
            DataTable dt = RefDataDL.GetAllOperatorsTable();
            // CopyToDataTable throws InvalidOperationException when no row matches, so at least
            // one of those IDs must exist.
            dt = dt.Select("ID>7 and ID <11").CopyToDataTable();
            return dt;
        }

        public static DataTable GetAllOperatorsTable()
        {
            // This returns the unfiltered operator table.
            DataTable dt = RefDataDL.GetAllOperatorsTable();
            return dt;
        }

        /// <summary>
        /// GetInvalidProductValidationfromTable
        /// </summary>
        /// <param name="SelectedProd">SelectedProd</param>
        /// <returns>GetInvalidProductValidationfromTable</returns>
        public static List<int> GetInvalidProductValidationfromTable(int SelectedProd)
        {
            try
            {
                // ProductID must be stored as a non-null Int32, or Field<int> throws. When nothing
                // matches, the result is an empty list with no exception, unlike CopyToDataTable
                // above.
                DataTable dt = RefDataDL.GetInvalidProductValidationfromTable(SelectedProd);
                // Returns the other product ids from the table, with the selected product itself
                // excluded.
                return dt.Select("ProductID not in ( " + SelectedProd + ")").AsEnumerable().Select(r => r.Field<int>("ProductID")).ToList();
            }
            catch (Exception)
            {

                throw;
            }
        }
        public static object GetCurrencyExchangeRate(int CurrencyID)
        {
            try
            {
                // This returns object, so callers have to convert the value themselves.
                return RefDataDL.GetCurrencyExchangeRate(CurrencyID);

            }
            catch (Exception)
            {

                throw;
            }
        }

        public static void LoadCertificateAttributes(int ProductID)
        {
            try
            {
                // CommonShared.dtCertificateAttributes is replaced with the table for this
                // product, like the other attribute loaders.
                CommonShared.dtCertificateAttributes = RefDataDL.GetCertificateAttributes(ProductID); ;
            }
            catch (Exception)
            {

                throw;
            }
        }
        public static string UpdateUserInfo(string Name, string ShortName, string Email, string UserName, string Password, int Department, string CheckedBy, string ApprovedBy, int value, int UserID)
        {
            try
            {
                // This overload returns a string from the data layer; the two-argument
                // UpdateUserInfo below returns nothing.
                return CommonDL.UpdateUserInfo(Name, ShortName, Email, UserName, Password, Department, CheckedBy, ApprovedBy, value, UserID);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public static void UpdateUserId(string UserName, int UserId)
        {
            try
            {
                // The user is identified by name and given the id passed in.
                CommonDL.UpdateUserId(UserName, UserId);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public static void UpdateUserInfo(string UserName, string Password)
        {
            try
            {
                // Only the user name and password are passed.
                CommonDL.UpdateUserInfo(UserName, Password);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public static void UpdateAllTables(string UserName, int UserId)
        {
            try
            {
                // The name and id go to the data layer together.
                CommonDL.UpdateAllTables(UserName, UserId);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public static DataTable GetUserPwd(string UserName)
        {
            try
            {
                // The table is read by user name.
                return CommonDL.GetUserPwd(UserName);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public static void ClearAppData()
        {
            // This clears app data through CommonDL.ClearAllAppData, whose name differs from the
            // public one.
            CommonDL.ClearAllAppData();
        }
        /// <summary>
        /// It starts empty and keeps its last value: GetMacAddress overwrites it only when a
        /// matching adapter is up, so a value can outlast that adapter going down.
        /// </summary>
        public static string MAC_WIRELESS = "";
        /// <summary>
        /// The same rule applies to the wired address.
        /// </summary>
        public static string MAC_WIRED = "";

        /// <summary>
        /// Records the addresses of the wired and wireless adapters that are up, matched by adapter
        /// name only.
        /// </summary>
        public static void GetMacAddress()
        {
            try
            {
                // Every interface on the machine is listed, including virtual and loopback ones;
                // the names below pick out the two kept.
                System.Net.NetworkInformation.NetworkInterface[] nics = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
                string MAC_ADDRESS = String.Empty;

                foreach (System.Net.NetworkInformation.NetworkInterface adapter in nics)
                {
                    System.Net.NetworkInformation.IPInterfaceProperties adapterProperties = adapter.GetIPProperties();

                    // Adapters with other names are ignored. When several match, the last one
                    // enumerated wins.
                    if (adapter.Name.ToString() == "Local Area Connection" || adapter.Name.ToString().Contains("Local Area Connection"))
                    {
                        // Contains also matches numbered names such as "Local Area Connection 2",
                        // and only an adapter that is Up updates the field.
                        if (adapter.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up)
                        {
                            // PhysicalAddress.ToString gives the hex digits with no separators.
                            MAC_WIRED = adapter.GetPhysicalAddress().ToString();
                        }
                    }
                    // Wireless adapters match either the exact older name or any name containing
                    // "Wi-Fi"; both tests are case-sensitive.
                    if (adapter.Name.ToString() == "Wireless Network Connection" || adapter.Name.ToString().Contains("Wi-Fi"))
                    {
                        if (adapter.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up)
                        {
                            MAC_WIRELESS = adapter.GetPhysicalAddress().ToString();
                        }
                    }
                }


            }
            catch (Exception)
            {
                throw;

            }
        }
        /// <summary>
        /// The adapter addresses are refreshed just before they are stored with the user's active
        /// state.
        /// </summary>
        public static void SetActiveUser(int UserID, bool IsActive)
        {
            try
            {
                GetMacAddress();
                // The values sent are whatever the fields hold after the refresh, including ones
                // kept from earlier calls.
                CommonDL.SetActiveUser(UserID, IsActive, MAC_WIRED, MAC_WIRELESS);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public static DataTable LoadUserProfile(int ProfileId)
        {
            try
            {

                // The profile row is read by profile id only.
                return CommonDL.LoadUserProfile(ProfileId);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static string GetUserName(int UserId)
        {
            try
            {
                // The name is returned as a string for the id.
                return CommonDL.GetUserName(UserId);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public static bool GetIsAdmin(int UserId)
        {
            try
            {
                // The flag comes straight from the data layer.
                return CommonDL.GetIsAdmin(UserId);
            }
            catch (Exception)
            {
                throw;
            }
            
        }
        /// <summary>
        /// Under th-TH the default calendar is the Thai Buddhist one, where years run 543 ahead of
        /// Gregorian. Dates are re-read through invariant text to get a Gregorian DateTime. All
        /// other cultures return the date unchanged.
        /// </summary>
        public static DateTime ConverttoEnglishdateformat(DateTime Date)
        {
            CultureInfo currentCultureInfo = System.Globalization.CultureInfo.CurrentCulture;
            // The full culture name is compared, so only exactly "th-TH" takes the conversion
            // path.
            if (currentCultureInfo.Name == "th-TH")
            {

                int year;
                // DateTime.MinValue has its year taken directly. Any other date is formatted as
                // "dd/MM/yyyy" in the current culture and the third part is read, which under
                // th-TH is the Buddhist-era year, 543 above the Gregorian one.
                if (Date == DateTime.MinValue)
                { year = DateTime.MinValue.Year; }
                else { string[] ar = Date.ToString("dd/MM/yyyy").Split('/'); year = Convert.ToInt32(ar[2]); }
                // A year at or beyond the current Gregorian year plus 543 is treated as
                // Buddhist-era and reformatted.
                if ((year) >= DateTime.Now.Year + 543)
                {
                    DateTime dt;
                    dt = Convert.ToDateTime(Date);
                    // The invariant text is parsed back with the current culture. "hh" is the
                    // 12-hour clock with no AM/PM designator.
                    dt = Convert.ToDateTime(dt.ToString("dd/MM/yyyy hh:mm:ss", CultureInfo.InvariantCulture));
                    return dt;
                }
                else
                {
                    // Years above year 1 take the same reformatting as the branch above, so both
                    // branches give the same result for them; only a year of 1, which covers
                    // DateTime.MinValue, comes back unchanged.
                    if ((year) > DateTime.MinValue.Year)
                    {
                        DateTime dt;
                        dt = Convert.ToDateTime(Convert.ToDateTime(Date).ToString("dd/MM/yyyy hh:mm:ss", CultureInfo.InvariantCulture));
                        return dt;
                    }
                    else
                    { return Convert.ToDateTime(Date); }
                }
            }
            else
                return Convert.ToDateTime(Date);
        }
        /// <summary>
        /// Sets CommonShared.ProjectStartDate and ProjectEndDate, date part only, for the chosen
        /// reporting frequency.
        /// </summary>
        public static void GetRange(CommonShared.FrequencyType frequency, DateTime dateToCheck)
        {
           
                DateTime sDate = dateToCheck;//Initialise Date
                // The zero span makes the default end below exactly today at midnight.
                TimeSpan tSpan = new TimeSpan(0, 0, 0, 0);
                // Default end is today at midnight. It is kept for any frequency the switch does
                // not handle.
                DateTime eDate = DateTime.Today.Add(tSpan);

                switch (frequency)
                {
                    // Daily collapses the range to the single given day.
                    case CommonShared.FrequencyType.Daily:
                        {
                            sDate = dateToCheck;
                            eDate = sDate;
                        }
                        break;
                    case CommonShared.FrequencyType.Weekly://Calculate Week
                        {

                            DayOfWeek day = dateToCheck.DayOfWeek;
                            // Weeks start on Monday. For a Sunday, i is -1, so the range starts
                            // the following Monday.
                            int i = (int)day - 1;
                            // Example: for a Wednesday, i is 2, so the range runs from the Monday
                            // two days earlier to the Sunday after.
                            DateTime sow = dateToCheck.AddDays(-i);
                            DateTime eow = sow.AddDays(6); 
                            sDate = sow;
                            eDate = eow;

                        }
                        break;
                    case CommonShared.FrequencyType.LastWeek://Calculate Last Week
                        {
                            // Last week runs from the Monday seven days before this week's Monday
                            // to the Sunday just before it.
                            DayOfWeek day = DayOfWeek.Monday;

                            // LastWeek ignores dateToCheck and works back from today to the most
                            // recent Monday, which is today itself on a Monday.
                            DateTime mon = DateTime.Today;
                            while (mon.DayOfWeek != day)
                                mon = mon.AddDays(-1);
                            DateTime fric = mon.AddDays(-7);
                            DateTime thurs = mon.AddDays(-1);
                            sDate = fric;
                            eDate = thurs; 
                        }
                        break;
                    case CommonShared.FrequencyType.Monthly:
                        {
                            // The span is the month length minus one. Example: 29 days for a
                            // 30-day month.
                            tSpan = new TimeSpan(DateTime.DaysInMonth(dateToCheck.Year, dateToCheck.Month) - 1, 0, 0, 0);
                            // Subtracting Day and adding one moves to the 1st of the month.
                            sDate = dateToCheck.AddDays(-(1 * dateToCheck.Day) + 1);
                            eDate = sDate.Add(tSpan);

                            // Example: for the 10th of a 30-day month, diff is 20, so the range
                            // starts 20 days before the 1st and ends on the 10th.
                            int diff = eDate.Day - dateToCheck.Day;
                            sDate = sDate.AddDays(-diff);
                            eDate = dateToCheck;

                        }
                        break;
                    case CommonShared.FrequencyType.Yearly:
                        {
                            // dateToCheck is used as given, so Yearly can start on any day.
                            sDate = dateToCheck;
                            // Yearly runs from the given date up to now.
                            eDate = DateTime.Now;
                        }
                        break;
                    case CommonShared.FrequencyType.Quarterly:
                        {
                            // Example: month 5 is quarter 2, which spans month 4 day 1 to month 6
                            // day 30.
                            int quarterNumber = (dateToCheck.Date.Month - 1) / 3 + 1;
                            // This is the day count of the quarter's last month, so its final day:
                            // 31 for quarter 4 and 30 for quarter 2.
                            int daysInQuarter = System.DateTime.DaysInMonth(dateToCheck.Year, quarterNumber * 3);
                            sDate = new DateTime(dateToCheck.Year, (quarterNumber * 3) - 2, 1);
                            eDate = new DateTime(dateToCheck.Year, quarterNumber * 3, daysInQuarter);
                        }
                        break;
                    case CommonShared.FrequencyType.All:
                        {

                            // "All" covers the whole calendar year of the given date.
                            sDate = new DateTime(dateToCheck.Year, 1, 1);
                            eDate = new DateTime(dateToCheck.Year, 12, 31);
                        }
                        break;
                }
                // Time parts are dropped, so Yearly's end becomes today at midnight rather than
                // the current time.
                CommonShared.ProjectStartDate = sDate.Date;
                CommonShared.ProjectEndDate = eDate.Date;
          
        }

        public static DataTable GetCustomerContacts(int custId)
        {
            try
            {
                // Contacts are read for one customer id.
                return CommonDL.GetCustomerContacts(custId);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds the next offer number in the form "yyT/NNNN", where yy is the two-digit year and
        /// T is "D" for drawing projects or "F" otherwise.
        /// </summary>
        public static string GenerateOfferNo(string OfferType)
        {
            // Nothing is written here, so the next number depends only on what GetMaxOfferNo
            // returns at this moment.
            DataTable dt = GetMaxOfferNo();
            // "F" is kept for every OfferType text other than the drawing value.
            string type = "F";
            // OfferType must be the drawing enum's integer value as text, for example "2", not its
            // name.
            if (OfferType == Convert.ToInt32(CommonShared.ProjType.Drawing).ToString())
            {
                type = "D";
            }
            if (dt.Rows.Count > 0)
            {
                // A DBNull OfferNo becomes an empty string and takes the "0001" path below.
                string OfferNo = dt.Rows[0]["OfferNo"].ToString();
                if (OfferNo != "")
                {
                    int Id = 0;
                    // The stored number is split on '/' and '-'. The part after the first
                    // separator is the sequence. Without a separator the sequence is 0, which
                    // gives "0001".
                    string[] ar = OfferNo.Split('/', '-');
                    if (ar.Count() > 1)
                    {
                        // Convert.ToInt32 throws if the part after the separator is not numeric.
                        Id = Convert.ToInt32(ar[1]);
                    }
                    // The stored number must be at least two characters long, or Substring throws.
                    string year = ar[0].Substring(0, 2);
                    // The sequence continues only within the same year. A new year restarts at
                    // "0001".
                    if (year == DateTime.Now.Year.ToString().Substring(2, 2))
                    {
                        // Example: "yyF/0012" becomes "yyF/0013". The letter comes from the
                        // current OfferType, not from the stored number.
                        return (year + type + "/" + GenerateAutoIncCode(Id) + Convert.ToString(Id + 1));
                    }
                    else
                    {
                        return DateTime.Now.Year.ToString().Substring(2, 2) + type + "/" + "0001";
                    }
                }
                else
                    return DateTime.Now.Year.ToString().Substring(2, 2) + type + "/" + "0001";
            }
            else
            {
                return (DateTime.Now.Year.ToString().Substring(2, 2) + type + "/" + "0001");
            }
        }
        /// <summary>
        /// Builds the next enquiry number "yy/NNNN" from the count returned for the enquiry date.
        /// </summary>
        public static string GenerateEnqCode()
        {
            DateTime inquiryDate = ConverttoEnglishdateformat(DateTimePickerInquiryDate); 
            // The date is passed as "MM-dd-yyyy" text after any Buddhist-era conversion.
            int count = GetMaxProjectEnqNumber1(inquiryDate.ToString("MM-dd-yyyy"));
            // A count of zero or less skips straight to "yy/0001".
            if (count > 0)
            {
                if (count != 0)
                {
                    int Id =Convert.ToInt32( count);
                    // The year comes from the unconverted picker date. A different year than
                    // today's restarts at "0001".
                    int year = Convert.ToInt32(DateTimePickerInquiryDate.Year.ToString().Substring(2));
                    if (year == Convert.ToInt32(DateTime.Now.Year.ToString().Substring(2, 2)))
                    {
                        // Example: a count of 41 gives "yy/0042".
                        return year + "/" + GenerateAutoIncCode(Id) + Convert.ToString(Id + 1);

                    }
                    else
                    {
                        return DateTime.Now.Year.ToString().Substring(2, 2) + "/" + "0001";

                    }
                }
                else
                    return DateTime.Now.Year.ToString().Substring(2, 2) + "/" + "0001";
            }
            else
            {
                return (DateTime.Now.Year.ToString().Substring(2, 2) + "/" + "0001");
            }
        }
        /// <summary>
        /// Zero padding chosen from Id, so that Id + 1 fills four digits. Example: 8 gives "000",
        /// producing "0009"; 9 gives "00", producing "0010"; 999 gives "", producing "1000". From
        /// 9999 on, the number has five digits.
        /// </summary>
        private static string GenerateAutoIncCode(int Id)
        {
            string idstring = "000";
            // A negative Id keeps the default "000": -1 gives "000" plus "0", so "0000".
            if (Id >= 9 && Id < 99)
            { idstring = "00"; }
            else if (Id >= 99 && Id < 999)
            { idstring = "0"; }
            else if (Id >= 999)
            { idstring = ""; }
            return idstring;
        }

        public static int RepresentativeExistOrNot_Name(string repName)
        {
            // This checks by name alone, with no id.
            return CommonDL.RepresentativeExistOrNot_Name(repName);
        }
        public static int EndUserExistOrNot_Name(string enduserName)
        {
            // This is the end-user counterpart, by name alone.
            return CommonDL.EndUserExistOrNot_Name(enduserName);
        }

        public static DataTable GetCustomerDetailsForCopy(int CustomerId)
        {
            // The customer's details are read by id for copying.
            return CommonDL.GetCustomerDetailsForCopy(CustomerId);
        }

        public static int RepresentativeExistOrNot(string repName, int repid, string repEmail)
        {
            // This three-argument overload includes the email.
            return CommonDL.RepresentativeExistOrNot(repName, repid, repEmail);
        }
        public static int EndUserExistOrNot(string enduserName, int enduserid, string enduserEmail)
        {
            // This is the end-user counterpart, with the email.
            return CommonDL.EndUserExistOrNot(enduserName, enduserid, enduserEmail);
        }

        public static int RepresentativeExistOrNot_ByMail(string repEmail, int repid)
        {
            // Representatives are checked by email for a given id.
            return CommonDL.RepresentativeExistOrNot_ByMail(repEmail, repid);
        }

        public static int EnduserExistOrNot_ByMail(string enduserEmail, int enduserid)
        {
            // End users are checked by email for a given id.
            return CommonDL.EnduserExistOrNot_ByMail(enduserEmail, enduserid);
        }

        public static DataTable GetLineItemServiceConditions(string Lineitemguid, string Projectguid, int Userid, int Revno, int Condition)
        {
            try
            {
                // The condition argument selects which service conditions are returned.
                return CommonDL.GetLineItemServiceConditions(Lineitemguid, Projectguid, Userid, Revno, Condition);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// As a static property, one value is shared by the whole process.
        /// </summary>
        public static int ServiceConditionCount { get; set; }

        public static DataTable GetLineItemSpecData(int Lineitemid, int Projectid, int Userid, int Revno)
        {
            try
            {
                // The ids are numeric, unlike the GUID-based GetLineItemServiceConditions above.
                return CommonDL.GetLineItemSpecData(Lineitemid, Projectid, Userid, Revno);

            }
            catch (Exception)
            {
                throw;
            }
        }

        public static DataTable GetPipeLineData(int Lineitemid, int Projectid, int Userid, int Revno)
        {
            try
            {
                // This takes the same id set as GetLineItemSpecData.
                return CommonDL.GetPipeLineData(Lineitemid, Projectid, Userid, Revno);

            }
            catch (Exception)
            {
                throw;
            }
        }

        public static DataTable GetGroupUINameFromGroupName()
        {
            try
            {
                // The group name mapping is read with no arguments.
                return CommonDL.GetGroupUINameFromGroupName();

            }
            catch (Exception)
            {
                throw;
            }
        }

        public static DataTable GetComponentType()
        {
            try
            {
                // This parameterless overload returns a table, while the int overload above
                // returns a single type.
                return CommonDL.GetComponentType();

            }
            catch (Exception)
            {
                throw;
            }
        }

        public static DataTable GetDesignConditions(int Lineitemid, int Projectid, int Userid, int Revno)
        {
            try
            {
                // Design conditions are read by line item, project, user and revision.
                return CommonDL.GetDesignConditions(Lineitemid, Projectid, Userid, Revno);

            }
            catch (Exception)
            {
                throw;
            }
        }

        public static DataTable GetFluidData(int Lineitemid, int Projectid, int Userid, int Revno)
        {
            try
            {
                // Fluid data is read with the same four ids.
                return CommonDL.GetFluidData(Lineitemid, Projectid, Userid, Revno);

            }
            catch (Exception)
            {
                throw;
            }
        }

        public static DataTable LoadProductSequence()
        {
            try
            {
                // The product sequence is read with no arguments.
                return CommonDL.LoadProductSequence();

            }
            catch (Exception)
            {
                throw;
            }
        }

        public static DataTable GetISUIAttributes(int ProductId)
        {
            try
            {
                // The attributes are read per product.
                return CommonDL.GetISUIAttributes(ProductId);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static DataTable GetRevFromLineitem(int projectId, int userId, int lineitemId, int projectRev)
        {
            try
            {
                // This overload reads revisions for one project revision.
                return CommonDL.GetRevFromLineitem(projectId, userId, lineitemId, projectRev);

            }
            catch (Exception)
            {
                throw;
            }
        }

        public static DataTable GetRevFromLineitem(int projectId, int userId, int lineitemId, int projectRev, int CompareRev)
        {
            try
            {
                // CompareRev is passed as the extra revision to compare against.
                return CommonDL.GetRevFromLineitem(projectId, userId, lineitemId, projectRev, CompareRev);

            }
            catch (Exception)
            {
                throw;
            }
        }

        public static DataTable GetRevisionData(string Lineitemguid, string Projectguid, int Userid, int LatestRevNo, int PreviousRevNo)
        {
            try
            {
                // Both the latest and the previous revision numbers are passed, unlike the
                // three-argument overload above.
                return CommonDL.GetRevisionData(Lineitemguid, Projectguid, Userid, LatestRevNo, PreviousRevNo);

            }
            catch (Exception)
            {
                throw;
            }
        }

        public static DataTable GetContactDetails(int CustomerId)
        {
            try
            {
                // Contacts are read per customer id.
                return CommonDL.GetContactDetails(CustomerId);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public static DataTable GetContactDetailsFromProject(int custcontactId)
        {
            try
            {
                // The contact is looked up in projects by contact id.
                return CommonDL.GetContactDetailsFromProject(custcontactId);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public static DataTable UpdateCustomerContactDetails(int Disactiv, int CustContactId)
        {
            try
            {
                // The flag is an int and is passed first, before the contact id.
                return CommonDL.UpdateCustomerContactDetails(Disactiv, CustContactId);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static DataTable DeleteFromCustomerContactDetails(int CustContactId)
        {
            try
            {
                // The contact is deleted by id, and the data layer's table is returned.
                return CommonDL.DeleteFromCustomerContactDetails(CustContactId);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public static DataTable GetCustomerDetailsFromCustomerContactDetails(int CustomerId)
        {
            try
            {
                // The customer is read from the contact details by id.
                return CommonDL.GetCustomerDetailsFromCustomerContactDetails(CustomerId);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public static DataTable IsCustomerAvailableInProject(int CustomerId)
        {
            try
            {
                // The usage check returns a table rather than a bool.
                return CommonDL.IsCustomerAvailableInProject(CustomerId);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public static DataTable IsEndUserAvailableInProject(string EndUserName)
        {
            try
            {
                // The end user is matched by name, not by id.
                return CommonDL.IsEndUserAvailableInProject(EndUserName);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public static DataTable GetCustomertDetailsFromProject(List<string> CustContact, List<string> CustContactEmail)
        {
            // Both lists are passed as given; this layer does not check that they match in length.
            return CommonDL.GetCustomertDetailsFromProject(CustContact, CustContactEmail);
        }

        public static DataTable UpdateCunstomerInfo(int Disactiv, int CustomerID)
        {
            // The deactivation flag comes first, before the customer id.
            return CommonDL.UpdateCunstomerInfo(Disactiv, CustomerID);
        }
        public static DataTable UpdateEndUserInfo(int Disactive, int EndUserID)
        {
            // This is the end-user counterpart, with the same argument order.
            return CommonDL.UpdateEndUserInfo(Disactive, EndUserID);
        }
        public static DataTable DeleteFromCustomerInfo(int CustomerID)
        {
            try
            {
                // The customer is deleted by id, and the data layer's table is returned.
                return CommonDL.DeleteFromCustomerInfo(CustomerID);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static DataTable DeleteCustomerFromCustomerContactDetails(int CustomerID)
        {
            try
            {
                // Contacts of the customer are deleted by customer id.
                return CommonDL.DeleteCustomerFromCustomerContactDetails(CustomerID);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public static DataTable GetCustomerDetails()
        {
            // All customers are returned with no filter.
            return CommonDL.GetCustomerDetails();
        }
        public static DataTable GetCustomerDetailstoExport()
        {
            // This is an export variant of the customer table.
            return CommonDL.GetCustomerDetailstoExport();
        }
        public static DataTable GetCustomerContactDetailstoExport()
        {
            // This is an export variant of the contact table.
            return CommonDL.GetCustomerContactDetailstoExport();
        }
        public static DataTable GetSelectedCustomer(string ProjectGUID, string ProjectName)
        {
            // The project is identified by both its GUID and its name.
            return CommonDL.GetSelectedCustomer(ProjectGUID, ProjectName);
        }
        public static DataTable GetProjectProdType()
        {
            // The product type of projects is read with no arguments.
            return CommonDL.GetProjectProdType();
        }
        #region "Proposal"
        public static int SaveProposalRevision(string ProposalRevNo, int ProjectID, int ProjectRevNo, string ProjectGUID, int UserID)
        {
            // The proposal revision is text, stored with its project, revision, GUID and user.
            return CommonDL.SaveProposalRevision( ProposalRevNo,  ProjectID,  ProjectRevNo,  ProjectGUID,  UserID);
        }
        public static int UpdateProposalRevision(string ProposalRevNo, int ProjectID, int ProjectRevNo, string ProjectGUID, int UserID)
        {
            // This takes the same arguments as SaveProposalRevision.
            return CommonDL.UpdateProposalRevision(ProposalRevNo, ProjectID, ProjectRevNo, ProjectGUID, UserID);
        }
        public static int DeleteProposalRevision(string ProjectGUID, int UserID)
        {
            // Deletion is by project GUID and user.
            return CommonDL.DeleteProposalRevision(ProjectGUID, UserID);
        }
        public static DataTable GetProposalRevision(string projectGUID, int UserID)
        {
            try
            {
                return CommonDL.GetProposalRevision(projectGUID, UserID);
            }
            catch (Exception ex)
            {
                // Like the custom fluid methods, the Proposal region rethrows with "throw ex", so
                // stack traces start in this class.
                throw ex;
            }
        }

        public static DataTable GetProposalEntityOption(int ProposalEntityId,int userid)
        {
            try
            {
                // Options are read per entity and user.
                return CommonDL.GetProposalEntityOption(ProposalEntityId,userid);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public static DataTable GetProposalEntityDetails()
        {
            try
            {
                return CommonDL.GetProposalEntityDetails();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public static DataTable GetProposalEntityDetailsEnglishOption()
        {
            try
            {
                // This is an English-option variant of GetProposalEntityDetails.
                return CommonDL.GetProposalEntityDetailsEnglishOption();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public static DataTable GetProjectData(string projectGUID, int custID, int UserID)
        {
            try
            {
                // The project is read by GUID, customer and user.
                return CommonDL.GetProjectData(projectGUID, custID, UserID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public static DataTable GetProposalHeaderFooter(int UserId)
        {
            try
            {
                // Header and footer are read per user.
                return CommonDL.GetProposalHeaderFooter(UserId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public static DataTable GetProposalHeaderFooterDefaultOption( int UserId)
        {
            try
            {
                // This is the default-option variant, also per user.
                return CommonDL.GetProposalHeaderFooterDefaultOption(UserId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public static DataTable GetProposalEntitySequence(int UserId)
        {
            try
            {
                return CommonDL.GetProposalEntitySequence(UserId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public static DataTable GetProposalEntitySequenceData()
        {
            try
            {
                return CommonDL.GetProposalEntitySequenceData();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public static DataTable GetProposalEntityNodeSequence(int UserId, int EntitySeqId)
        {
            try
            {
                // The node sequence is read per user and entity sequence id.
                return CommonDL.GetProposalEntityNodeSequence(UserId, EntitySeqId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public static DataTable GetProposalEntityNodeSequenceData()
        {
            try
            {
                return CommonDL.GetProposalEntityNodeSequenceData();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public static DataTable GetproposalInsidesale(int projectID, int custID)
        {
            try
            {
                // This reads by project id and customer id.
                return CommonDL.GetproposalInsidesale(projectID, custID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public static DataTable GetOrderHandlingComments(string projectGUID, int custID)
        {
            try
            {
                // Comments are read by project GUID and customer.
                return CommonDL.GetOrderHandlingComments(projectGUID, custID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static DataTable GetproposalTagWiseComment(int projectID, int custID)
        {
            try
            {
                // Tag-wise comments are read by project id and customer.
                return CommonDL.GetproposalTagWiseComment(projectID, custID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static DataTable GetProposalEntityNodeSequenceDataDefault(int entitySeqID)
        {
            try
            {
                // The default node sequence is read per entity sequence id.
                return CommonDL.GetProposalEntityNodeSequenceDataDefault(entitySeqID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public static void DeleteTagWiseComment(int projectID, int custID)
        {
            try
            {
                // This removes the tag-wise comments of one project and customer.
                CommonDL.DeleteTagWiseComment(projectID,custID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static void SaveProposalTagWiseComment(int projectID,int custID, string tagno,string comment)
        {
            try
            {
                // One comment is saved per tag, as given.
                CommonDL.SaveProposalTagWiseComment(projectID,custID,tagno,comment);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static DataTable GetAttachDocumentDetails(int projectID, int custID)
        {
            try
            {
                return CommonDL.GetAttachDocumentDetails(projectID,custID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static void UpdateProposalOrderHandlingComments(string projectGUID, int custID, string orderComments)
        {
            try
            {
                // The comments are written as a single string.
                CommonDL.UpdateProposalOrderHandlingComments(projectGUID, custID, orderComments);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public static void UpdateString(int StringID, string String_)
        {
            try
            {
                // The string is updated by its id.
                CommonDL.UpdateString(StringID,String_);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public static int GetStringIDForString(string Str)
        {
                        // The id is looked up by the exact string.
                        return CommonDL.GetStringIDForString(Str);
        }

        public static DataTable GetProposalEntityOptionLang(int ProposalEntityId, int loginid, int LangId)
        {
            try
            {
                // This is a language-specific variant of the entity options.
                return CommonDL.GetProposalEntityOptionLang(ProposalEntityId,loginid,LangId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public static DataTable GetProposallogdefaultoption(int ProposalEntityId, int userId)
        {
            try
            {
                // Default options are read per entity and user.
                return CommonDL.GetProposallogdefaultoption(ProposalEntityId, userId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public static int CountTag()
        {
            // The tag count is read with no arguments.
            return CommonDL.CountTag();
        }
        public static DataTable GetProposalEntity()
        {
            try
            {
                return CommonDL.GetProposalEntity();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static DataTable GetEntityOptionDesciption(int ProposalEntitySerialNo)
        {
            try
            {
                // The descriptions are read by serial number.
                return CommonDL.GetEntityOptionDesciption(ProposalEntitySerialNo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public static void UpdateProposallogDefault(int ProposalEntityId, int Userid, int ProposalEntitySerialNo)
        {
            // The user's default is set to one serial number.
            CommonDL.UpdateProposallogDefault(ProposalEntityId, Userid, ProposalEntitySerialNo);
        }
        public static DataTable GetExistEntityOption(int ProposalEntityId, string EntityOption, int Userid)
        {
            // An existing option is checked by entity, option text and user.
            return CommonDL.GetExistEntityOption(ProposalEntityId, EntityOption, Userid);
        }

        public static int SaveProposalDetails(int ProposalEntityId, string EntityOption, int Userid, string EntityDescription, int systemflag)
        {
            // The int result comes from the data layer.
            return CommonDL.SaveProposalDetails( ProposalEntityId,  EntityOption,  Userid,  EntityDescription, systemflag);
        }

        public static DataTable GetExistEntityOptionUpdateMode(int ProposalEntityId, string EntityOption, int Userid, int ProposalEntitySerialNo)
        {
            // The serial number is passed so the entry being edited can be told apart.
            return CommonDL.GetExistEntityOptionUpdateMode(ProposalEntityId, EntityOption, Userid, ProposalEntitySerialNo);
        }
        public static void UpdateProposalDetails(string EntityDescription, string EntityOption, int ProposalEntitySerialNo, int Userid)
        {
            // The description and option are updated for one serial number and user.
            CommonDL.UpdateProposalDetails(EntityDescription, EntityOption, ProposalEntitySerialNo, Userid);
        }
        public static void DeleteProposalDetails(int ProposalEntitySerialNo,int Userid)
        {
            // An entry is deleted by serial number and user.
            CommonDL.DeleteProposalDetails(ProposalEntitySerialNo,Userid);
        }

        public static void UpdateProposalEntityMaster(int ProposalEntityId, int ProposalEntitySerialNo)
        {
            // The master is updated with one serial number.
            CommonDL.UpdateProposalEntityMaster(ProposalEntityId,ProposalEntitySerialNo);
        }
        #endregion

        public static DataTable GetAllUsers()
        {
            // All users are returned with no filter.
            return CommonDL.GetAllUsers();
        }

        public static bool IsUserActive(int UserID)
        {
            // The flag is read on every call.
            return DL.Common.CommonDL.IsUserActive(UserID);
        }

        public static void ReleaseLocks(int LoginId)
        {
            // The locks of one login are released.
            CommonDL.ReleaseLocks(LoginId);
        }


        /// <summary>
        /// Returns the data layer's answer for the given rule set unchanged.
        /// </summary>
        public static bool HasPTRulefor(int selectedRuleSetID)
        {
            try
            {
                return DL.Common.CommonDL.HasPTRulefor(selectedRuleSetID);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public static DataTable LoadPriceChargeDtl(int ChargeID)
        {
            try
            {
                // Charge details are read by id.
                return DL.Common.CommonDL.LoadPriceChargeDtl(ChargeID);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public static int GetPTSetID(int selectedRuleID, int selectedRuleSetID)
        {
            try
            {
                // The set id is read for a rule and rule set pair.
                return DL.Common.CommonDL.GetPTSetID(selectedRuleID, selectedRuleSetID);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public static int GetInterpolationSetID(int selectedRuleID, int selectedRuleSetID)
        {
            try
            {
                // This is the interpolation counterpart of GetPTSetID.
                return DL.Common.CommonDL.GetInterpolationSetID(selectedRuleID, selectedRuleSetID);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public static DataTable LoadPTRuleDetails(int selectedPtSetID)
        {
            try
            {
                // Rule details are read for one set id.
                return DL.Common.CommonDL.LoadPTRuleDetails(selectedPtSetID);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public static DataTable LoadInterpolationRuleDetails(int selectedPtSetID)
        {
            try
            {
                // The parameter is named like the PT set id but is passed as the interpolation set
                // id.
                return DL.Common.CommonDL.LoadInterpolationRuleDetails(selectedPtSetID);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public static DataTable GetSpecInfo(int LineItemId, int ProjectId, int Userid, int RevNo, int ProjectRevNo)
        {
            try
            {
                // Both the line item revision and the project revision are passed.
                return DL.Common.CommonDL.GetSpecInfo(LineItemId, ProjectId, Userid, RevNo, ProjectRevNo);
            }
            catch (Exception)
            {
                throw;
            }
        }

        #region comma seperated file reading and writing

        public static void SaveLayout(string Projlayout, string LI_Layout, string Projguid,
                              int LineItemId, int ProjRevNo, int LiRevNo, int UserID)
    {
        try
        {

            // Both layouts are strings passed on unchanged.
            CommonDL.SaveLayout(Projlayout, LI_Layout, Projguid,
                              LineItemId, ProjRevNo, LiRevNo, UserID);
        }
        catch (Exception)
        {
            throw;
        }
    }

        #endregion
        public static DataTable getLayout(int userid)
        {
            // The layout is read per user.
            return CommonDL.getLayout(userid);
        }




        public static void getUser_SignatureDetails(int UserId)
        {
            // The result goes to CommonShared.dtUserSignatureDetails instead of back to the
            // caller, replacing any earlier table.
            CommonShared.dtUserSignatureDetails = CommonDL.getUser_SignatureDetails(UserId);
        }

        public static void DeleteUser(int UserID)
        {
            // This calls CommonDL.Delete_User, whose name differs from the public one.
            CommonDL.Delete_User(UserID);
        }

        public static DataTable EmailExist(string Email)
        {
            // This calls CommonDL.Emailexist and returns a table, not a bool.
            return CommonDL.Emailexist(Email);
        }

        public static DataTable PhoneExist(string Contact)
        {
            // This calls CommonDL.PhoneNoExist.
            return CommonDL.PhoneNoExist(Contact);
        }

        public static string GetUserFullName(int UserId)
        {
            // The full name is returned as a string for the id.
            return CommonDL.GetUserFullName(UserId);
        }
        public static bool IsLineItemLocked(string LineItemGUID)
        {
            // The flag is read by line item GUID.
            return DL.Common.CommonDL.IsLineItemLocked(LineItemGUID);
        }

        public static void UpdateProjectLock(string ProjectGUID, int LoginId, bool IsActive, int PRevNo)
        {
            // The lock is set or cleared by the IsActive flag for one project revision.
            DL.Common.CommonDL.UpdateProjectLock(ProjectGUID, LoginId, IsActive, PRevNo);
        }

        public static void UpdateUserPreference(string company, string phone, string emailId, string UserLocation, int LoginUserId, int ActiveUserProfileId)
        {
            // The contact fields of the active profile are written for one user.
            CommonDL.UpdateUserPreference(company, phone, emailId, UserLocation, LoginUserId, ActiveUserProfileId);
        }

        
        public static DataTable GetProjLockedStatus(string ProjectGUID, int PRevNo)
        {
            // The lock status is read per project GUID and revision.
            return DL.Common.CommonDL.GetProjLockedStatus(ProjectGUID, PRevNo);
        }

        public static void ReleaseProjectLock(int LoginId)
        {
            // This releases project locks only, while ReleaseLocks above goes to a different
            // data-layer call.
            CommonDL.ReleaseProjectLock(LoginId);
        }


        public static DataTable GetLineItemLockedStatus(string LineItemGUID, int PRevNo, int RevNo)
        {
            // The status is read per line item and both revision numbers.
            return DL.Common.CommonDL.GetLineItemLockedStatus(LineItemGUID, PRevNo, RevNo);
        }
       
       
        public static DataTable GetDocumentPath()
        {
            // The document path is read with no arguments.
            return DL.Common.CommonDL.GetDocumentPath();
        }

        public static void SaveDocPath(string docpath, string username, string password)
        {
            // The path and the user name and password are passed as given.
            DL.Common.CommonDL.SaveDocPath(docpath, username, password);
        }

        public static void ClearCache()
        {
            // This goes to SQLFunctions rather than CommonDL, like OpenConnection.
            DL.Common.SQLFunctions.ClearCache();
        }
        public static int GetMaxitemNumber(string projectguid, int userId)
        {
            try
            {
                // This takes the same arguments as GetMaxitem but calls a different data-layer
                // method.
                return CommonDL.GetMaxitemNumber(projectguid, userId);
            }
            catch (Exception)
            {
                throw;
            }
        }


        public static DataTable GetSpecAlterdtStringPrintStrings()
        {
            try
            {
                // The strings are read with no arguments.
                return CommonDL.GetSpecAlterdtStringPrintStrings();

            }
            catch (Exception)
            {
                throw;
            }
        }
        public static DataTable LoadRuleDetails(int RuleSetId)
        {
            // Rule details are read per rule set through RefDataDL.
            return RefDataDL.LoadRuleDetails(RuleSetId);

        }


        public static DataTable GetDataofProject()
        {
            try
            {
                // The whole project data is read with no filter.
                return CommonDL.GetDataofProject();
            }
            catch (Exception)
            {

                throw;
            }
        }
        public static DataTable GetDataofLineItem()
        {
            try
            {
                // The line item counterpart, also unfiltered.
                return CommonDL.GetDataofLineItem();
            }
            catch (Exception)
            {

                throw;
            }
        }
        public static DataTable GetDataofUserPreferences()
        {
            try
            {
                // The user preferences counterpart, also unfiltered.
                return CommonDL.GetDataofUserPreferences();

            }
            catch (Exception)
            {

                throw;
            }
        }

        #region TIP

        public static DataTable GetITPLinkId(int LinkId)
        {
            // The link is read by id.
            return CommonDL.GetITPLinkId(LinkId);
        }


        public static DataTable TIPHDR(string ITP_GUID, int ITP_ID, int ITP_RevisionNo)
        {
            try
            {
                // This calls CommonDL.ITPHDR, whose name differs from the public one.
                return CommonDL.ITPHDR(ITP_GUID, ITP_ID, ITP_RevisionNo);
            }
            catch (Exception)
            {

                throw;
            }
        }


        #endregion



        public static DataTable AllITPDetails(string ITP_GUID, int ITP_ID, int ITP_RevisionNo) {
            try
            {
                // This calls CommonDL.ITPDetails, with the same three ITP keys.
                return CommonDL.ITPDetails(ITP_GUID, ITP_ID, ITP_RevisionNo);
            }
            catch (Exception)
            {
                throw;
            }
        }



        public static DataTable ITP_Surveillance_Agency_Ref(string ITP_GUID, int ITP_ID, int ITP_RevisionNo)
        {
            try
            {
                // The agency references are read for one ITP revision.
                return CommonDL.ITP_Surveillance_Agency_Ref(ITP_GUID, ITP_ID, ITP_RevisionNo);
            }

            catch (Exception)
            {

                throw;
            }
        }


        public static DataTable AllAssignTagName(string ProjectGUID, string LineItemGUID, int ProjectRevNo, int LineitemRev)
        {
            // The Convert calls on arguments that already have these types return them as they
            // are, so GetTagName receives the same values.
            return CommonDL.GetTagName(System.Convert.ToString(ProjectGUID), System.Convert.ToString(LineItemGUID), System.Convert.ToInt32(ProjectRevNo), System.Convert.ToInt32(LineitemRev));
            
        }


        public static DataTable GetlineitemSelectedProjectForCopy(string Project_GUID, int userId)
      {
          // This is a copy variant of GetlineitemSelectedProject.
          return CommonDL.GetlineitemSelectedProjectForCopy(Project_GUID, userId);

      }
        
        public static DataTable GetSelectedLineitemForCopy(string projectguId, int userId, string lineitemguId)
        {
            // This is a copy variant of GetSelectedLineitem.
            return CommonDL.GetSelectedLineitemForCopy(projectguId, userId, lineitemguId);
        }

        public static DataTable GetDistinctLineItemGUID(string projectguId)
        {
            // Distinct line item GUIDs are read per project.
            return CommonDL.GetDistinctLineItemGUID(projectguId);
        }

        public static string GetbaseCurrencySymbol()
        {
            // The symbol is returned as a string.
            return CommonDL.GetbaseCurrencySymbol();
        }
        public static string GetbaseCurrencyCode()
        {
            // The code is returned as a string.
            return CommonDL.GetbaseCurrencyCode();
        }


        public static DataTable getLanguage()
        {
            // The languages are read with no arguments.
            return CommonDL.getLanguage();
        }

        public static DataTable GetRepFromProjects(string RepresentativeName)
        {
            // Projects are matched by representative name.
            return CommonDL.GetRepFromProjects(RepresentativeName);
        }

        public static DataTable Updaterepinfo(int Deactive, int RepresentativeID)
        {
            // The flag comes first, then the representative id.
            return CommonDL.Updaterepinfo(Deactive, RepresentativeID);
        }

        public static DataTable ApplicationFactor(int ApplicationFactor)
        {
            // The factor id is passed as given.
            return CommonDL.ApplicationFactor(ApplicationFactor);
        }
        public static DataTable FrequencyFactor(int FrequencyFactor)
        {
            // The frequency factor id is passed as given.
            return CommonDL.FrequencyFactor(FrequencyFactor);
        }

        #region Fluid and unit codes

        /// <summary>
        /// Source of a fluid's properties, as held in FluidDetails.FluidType: the standard library
        /// fluids (liquid, gas or mixed) and the liquids of ISA attachment C.
        /// </summary>
        public enum FluidType
        {
            STANDARD_LIQUID_GAS_MIXED = 1,
            // The type the Custom Fluid dialog saves a fluid with, whose state the user gives.
            ISA_ATTACHMENT_C_LIQUID = 50277
        }

        /// <summary>
        /// Unit ids of the temperatures that the fluid library works in.
        /// </summary>
        public static class TemperatureUnit
        {
            /// <summary>
            /// These are getters, so each read fetches the current constant from
            /// UOMConversion.UnitConversion.
            /// </summary>
            public static long C { get { return UOMConversion.UnitConversion.UOM_DEGC; } }
            public static long K { get { return UOMConversion.UnitConversion.UOM_DEGK; } }
        }

        /// <summary>
        /// Unit ids of the pressures that the fluid library works in.
        /// </summary>
        public static class PressureUnit
        {
            /// <summary>
            /// The same getter pattern applies to the pressure unit.
            /// </summary>
            public static long PSIA { get { return UOMConversion.UnitConversion.UOM_PSIA; } }
        }

        /// <summary>
        /// Unit ids of the densities that the fluid library gives.
        /// </summary>
        public static class DensityUnit
        {
            /// <summary>
            /// Both density properties return the same unit id, UOM_KGM3.
            /// </summary>
            public static long kgPerM3A { get { return UOMConversion.UnitConversion.UOM_KGM3; } }
            public static long kg_m3 { get { return UOMConversion.UnitConversion.UOM_KGM3; } }
        }

        /// <summary>
        /// Calculation types that are not a valve sizing.
        /// </summary>
        public enum CalType
        {
            PackageArea = 4119
        }

        #endregion

       
    }
   
        #endregion
}
