/*
 * Holds the program's process-wide state as static members: connection strings and SqlConnection
 * objects built from the configuration file when the class is first used, session flags and
 * numbers, and cached DataTables that other code fills and the look-ups here read. String look-ups
 * go through a dictionary built lazily from dtStrings and rebuilt whenever that table is replaced;
 * GetUnits, GetUnitsID and Translate all rely on it. The pipe, product and unit helpers read
 * dtPipeSize_Ref, dtProductHierarchy and dtunits, and they return empty results while those tables
 * are null, so the tables must be loaded before these look-ups give answers. AssignUOMIDsTODll
 * pushes fixed unit ids into the conversion library, while the settings, encoding and number
 * helpers stand on their own.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;
using UOMConversion;

namespace Shared
{
    /// <summary>
    /// Application-wide state shared by every part: session values, the cached reference tables,
    /// the database connections and the common look-ups (strings, units, settings).
    /// </summary>
    /// <remarks>
    /// Unit ids named in this class and in its enums are UnitOfMeasure ids, as AssignUOMIDsTODll
    /// lists them (for example 4 psig, 5 psia, 8 bar(a), 15 degC, 16 K, 191 kg/m3, 194 mm, 15017 inch).
    /// </remarks>
    public static partial class CommonShared
    {
        #region Connections

        /// <summary>
        /// Connection strings, read from the application's configuration file
        /// (connectionStrings: ConnectionString, UserConnectionString, ServerConnectionString,
        /// DBAConnectionString).
        /// </summary>
        public static string ConnectionString = ReadConnectionString("ConnectionString");
        /// <summary>
        /// Static initializers in one file run in textual order, so all four strings are read
        /// before the SqlConnection fields below are built. Moving these lines under the
        /// connections would hand the constructors the default null. A name missing from the
        /// configuration gives an empty string rather than null.
        /// </summary>
        public static string UserConnectionString = ReadConnectionString("UserConnectionString");
        public static string ServerConnectionString = ReadConnectionString("ServerConnectionString");
        public static string DBAConnectionString = ReadConnectionString("DBAConnectionString");

        /// <summary>
        /// Reference database (reached with ConnectionType.Master).
        /// </summary>
        public static SqlConnection AppConnection = new SqlConnection(ConnectionString);
        /// <summary>
        /// User (transaction) database.
        /// </summary>
        public static SqlConnection UserConnection = new SqlConnection(UserConnectionString);
        /// <summary>
        /// The server itself (master database), used for backup and restore.
        /// </summary>
        public static SqlConnection ServerConnection = new SqlConnection(ServerConnectionString);
        /// <summary>
        /// Like the three connections above, this is only constructed here, not opened; each is a
        /// single shared object, so every caller uses the same instance.
        /// </summary>
        public static SqlConnection DBAConnection = new SqlConnection(DBAConnectionString);

        #endregion

        #region Flags

        /// <summary>
        /// True only in a test build; the normal program never sets it.
        /// </summary>
        public static bool IsTestVersion = false;

        /// <summary>
        /// Flow coefficient table layout in use; set when the flow coefficient tables are loaded.
        /// </summary>
        public static int FlowCoeffTableMethod;

        #endregion

        #region Session
        public static string AppTitle = "Valve Sizing";
        public static bool IsCustomTrim;
        public static bool IsNetworkEnabled;
        public static bool IsProjectSave;
        public static string AppVersion;
        public static string CustomRatedCv;
        public static string CustomFl;
        public static string CustomSigmaMR;
        public static string CustomXt;
        public static string CustomFd;
        public static bool IsDebugMode;
        public static bool IsRemoveComponent;
        public static bool IsSpecialTrim;
        public static bool IsPersonalizationCustom;
        public static string SoftwareName = "Valve Sizing";
        public static string AppTheme = string.Empty;
        public static bool IsFlashing;
        public static bool IsComponentChangeInLineItem;
        public static string sScope = "UserDataScope";
        public static string CustomerCompany = string.Empty;
        public static DateTime ReleaseDate = new DateTime(2024, 1, 1);
        public static bool IsComponentShowMessageOneTime;
        public static bool bClickClearAll;
        public static bool DisplayAllQuotes;
        public static string CurrencySymbol = "$";
        public static bool IsPrintRevamped;
        public static string UserName = string.Empty;
        public static float FontSizeForGreaterDPI = 8.25f;
        public static DateTime ProjectStartDate;
        public static DateTime ProjectEndDate;
        public static bool IsValveModelChanged;
        public static bool IsActuatorChanged;
        public static string DefaultPrinter = string.Empty;
        public static bool IsNetworkVersion;
        /// <summary>
        /// The log path sits under the user's local application data folder; nothing in this file
        /// creates that folder or writes the file.
        /// </summary>
        public static string CPQLogFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ValveSizing", "Log.txt");
        /// <summary>
        /// The starting mode before any network setting is applied; the member name is kept exactly
        /// as the enum spells it.
        /// </summary>
        public static ConnectionMode CurrentConnectionMode = ConnectionMode.OflflineSingleUser;
        public static string CurrencyCode = "USD";
        public static bool IsAdmin;
        public static string ShortName = string.Empty;
        public static string DBVersion;
        public static bool IstxtAvailableAirSupplyMin;
        public static bool isServiceCalculationRequired;
        public static bool IsCavitation;
        public static bool IsHighNoise;
        #endregion

        #region Values
        /// <summary>
        /// Language ids are the LanguageID values of dtStrings. Language 1 is the one Translate
        /// matches against, so it is also the value at which Translate returns text unchanged.
        /// </summary>
        public static int ReportLanguage = 1;
        public static int CurrentLanguage = 1;
        public static int LoginUserId;
        public static int MaxServiceConditions = 5;
        public static int ServiceConditionMinCount = 2;
        public static long designTempUnit;
        public static long designPressUnit;
        public static double DesignMaxPress;
        public static double DesignMinTemp;
        public static double DesignMaxTemp;
        public static double MaxPressure;
        public static double DesignMinPress;
        public static long FluidState_Rule;
        public static double ShutOffPressure;
        public static int ActiveUserProfileId;
        public static int SystemUnit;
        public static double MaxTemperature;
        public static double MinTemperature;
        public static double MinPressure;
        /// <summary>
        /// DefaultValue is 0, while InvalidValue, NullDoubleValue and NoEffectiveCapacity below all
        /// hold the same sentinel number, so a value equal to one of them equals all three.
        /// </summary>
        public static double DefaultValue = 0;
        public static double InvalidValue = -777777.7777777;
        public static double MaxPD;
        public static double MaxAmbient;
        public static double MinAmbient;
        /// <summary>
        /// OtherFluid and OtherValue share one number; UniqueOption and Fluid_SIMILAR_TO_ID sit
        /// just below it. Code that compares against one of these cannot tell the shared pair
        /// apart.
        /// </summary>
        public static int OtherFluid = 9999;
        /// <summary>
        /// FluidState_Liq, FluidState_Gas and FluidState_Two_P are three distinct ids.
        /// FluidState_AL has no initializer, so it stays 0 until something assigns it.
        /// </summary>
        public static int FluidState_Liq = 8001;
        public static double NullDoubleValue = -777777.7777777;
        /// <summary>
        /// Matches UOM_BARA (8) in AssignUOMIDsTODll. Likewise PRESSURE_TYPE_GAUGE equals UOM_BARG
        /// (9), TEMPERATURE_TYPE_CELSIUS equals UOM_DEGC (15), UomRankineId equals UOM_DEGR (17)
        /// and UomPoundInch2Id equals UOM_PSIA (5).
        /// </summary>
        public static long UomPressureBarAId = 8;
        public static int FluidState_Gas = 8002;
        public static long PRESSURE_TYPE_GAUGE = 9;
        public static long TEMPERATURE_TYPE_CELSIUS = 15;
        public static long ShutOffPressureUnit;
        public static int FluidSpecific = 1;
        public static double NoEffectiveCapacity = -777777.7777777;
        // The type the Custom Fluid dialog saves a fluid with (shown in yellow, its state kept).
        public static int FluidStandardSpecific = 50277;
        /// <summary>
        /// Same id as UOM_KGM3, and UomViscosityCentiPoiseId below matches UOM_CP (33).
        /// </summary>
        public static long UomDensityKgM3Id = 191;
        public static int OtherValue = 9999;
        public static long UomDensityLbFt3Id = 190;
        public static long UomViscosityCentiPoiseId = 33;
        public static int UniqueOption = 9998;
        public static int FluidState_Two_P = 8003;
        public static double SupplyPressure;
        public static int SupplyPressUnit;
        public static int Fluid_SIMILAR_TO_ID = 9997;
        public static long UomRankineId = 17;
        public static long UomPoundInch2Id = 5;
        public static int BCC_WELD_ENDS;
        public static double MaxPressureP2;
        public static int FluidState_AL;
        #endregion

        #region Tables
        /// <summary>
        /// Every table in this region is null until other code assigns it. The helpers in this file
        /// test for null and return empty results instead of throwing.
        /// </summary>
        public static DataTable dtProductHierarchy;
        /// <summary>
        /// GetPipeSize, GetPipeSchedule and GetPipeValue read this table's PipeSizeID,
        /// PipeSizeMM_ID, PipeSchedID, Rank, SchRank, outside-diameter and wall-thickness columns.
        /// </summary>
        public static DataTable dtPipeSize_Ref;
        public static DataTable dtProductMaster;
        public static DataTable dtAllMaterialMaster;
        /// <summary>
        /// GetUnitsID walks this table's UnitId column and compares each id's label, so only units
        /// listed here can be found by label.
        /// </summary>
        public static DataTable dtunits;
        public static DataTable dtFlowCoefficients_PlateCV;
        public static DataTable dtAppData;
        public static DataTable dtPipeSize_ForValveSizeCompare;
        public static DataTable dtInterpolationRuleDetails;
        public static DataTable dtPTRuleDetails;
        public static DataTable dtUserPrevilages;
        public static DataTable dtValveOutletArea_Ref;
        public static DataTable dtITPLinkDetails;
        public static DataTable dtFlowCoefficients_CV;
        public static DataTable dtAllMachineryMaster;
        public static DataTable dtApplication_Master;
        public static DataTable dtActFrequencyFactor;
        public static DataTable dtActApplicationFactor;
        public static DataTable dtFlowCoefficients_ValveDiameters;
        public static DataTable dtFlowCoefficient_SizingMaster;
        public static DataTable dtAllPartsAttribute;
        public static DataTable dtvalvesize_ref;
        public static DataTable dtFlowCoefficient_Master;
        public static DataTable dtAttrIDForCVDataPM;
        public static DataTable dtAttrIDForCVDataSM;
        public static DataTable dtAllAttribute;
        public static DataTable dtAllPartsMachineDetails;
        /// <summary>
        /// Columns StringID, LanguageID and String are read. Assigning a new table makes the next
        /// look-up rebuild the index, but editing rows of the same table in place does not, because
        /// the cache is keyed on the table reference.
        /// </summary>
        public static DataTable dtStrings;
        public static DataTable dtPricingAttributes;
        public static DataTable dtSizingAttributes;
        public static DataTable dtActuatorAttributes;
        public static DataTable dtDrawingAttributes;
        public static DataTable dtCertificateAttributes;
        public static DataTable dtUserSignatureDetails;
        public static DataTable dtAllPartsWeight;
        public static DataTable dtValveRec_IncipientCavFactor;
        public static DataTable dtValveRec_SigmaMR;
        public static DataTable dtPreference;
        public static DataTable dtAttributes;
        public static DataTable dtFlowCoefficient_ProductMaster;
        public static DataTable dtFlowCoefficient_AdditionalUIInfo;
        public static DataTable dtFlowCoefficients_HoleDiaMM;
        public static DataTable dtCVStrokePercent;
        public static DataTable dtFlowCoefficients_FdFlXtSigmaMR;
        public static DataTable dtFlowCoefficients_TwoPhaseFm;
        public static DataTable dtFlowCoefficients_HoleLowerDisplacementsEI_mm;
        public static DataTable dtFlowCoefficients_HoleTolerancesGrades;
        public static DataTable dtFlowCoefficients_RodLowerDisplacementsES_mm;
        public static DataTable dtFlowCoefficients_RodTolerancesGrades;
        public static DataTable dtNetworkConnectionDetails;
        #endregion

        #region Lists
        public static List<int> SizingAttributeList = new List<int>();
        public static List<FluidData> FluidDataList = new List<FluidData>();
        public static List<int> ActAttributeList = new List<int>();
        /// <summary>
        /// One builder shared by all callers, so text appended anywhere accumulates here until
        /// someone clears it.
        /// </summary>
        public static StringBuilder _stringBuildLog = new StringBuilder();
        public static List<int> DrawingAttributeList = new List<int>();
        #endregion
        #region Lists

        /// <summary>
        /// User database tables that carry a UserID column.
        /// </summary>
        public static string[] TableNames = new string[]
        {
            "Project", "ProjectAdderDetails", "LineItem", "LineItemConditions", "SPEC", "Components", "ActuatorSizing",
            "LineItemPricing", "LineItemAdderPricing", "LineItemCosting", "LineItemSparePart", "PartNumbers", "SavedLeadTime",
            "TagDescription", "PROPOSAL_REV", "Proposal_Entity_Details", "Proposal_Header_Footer", "ProposalEntitySequence",
            "ProposalEntityNodeSequence"
        };

        /// <summary>
        /// One entry per discount type, for the discount type drop-downs.
        /// </summary>
        public static List<DiscountTypeItem> DiscountTypesList = Enum.GetValues(typeof(DiscountTypes)).Cast<DiscountTypes>().Distinct()
            .Select(d => new DiscountTypeItem(d)).ToList();

        /// <summary>
        /// One entry per discount basis, for the discount applicable-on drop-downs.
        /// </summary>
        public static List<DiscountApplicableItem> DiscountApplicableList = Enum.GetValues(typeof(DiscountApplicableOn)).Cast<DiscountApplicableOn>().Distinct()
            .Select(d => new DiscountApplicableItem(d)).ToList();

        #endregion

        #region Strings

        /// <summary>
        /// Remembers which DataTable instance _stringIndex was built from, so GetStringIndex can
        /// tell when dtStrings has been swapped.
        /// </summary>
        private static DataTable _stringSource;
        /// <summary>
        /// Maps StringKey(language, string id) to text; null until the first look-up after
        /// dtStrings is set.
        /// </summary>
        private static Dictionary<long, string> _stringIndex;

        /// <summary>
        /// Text of the given string id in the current language.
        /// </summary>
        public static string GetString(int stringId)
        {
            // Uses CurrentLanguage at the time of the call, so changing the language takes effect
            // on the next look-up with no reload.
            return GetString(CurrentLanguage, stringId);
        }

        /// <summary>
        /// Text of the given string id in the current language.
        /// </summary>
        public static string GetString(LanguageValue stringId)
        {
            // The enum member's numeric value is used as the string id.
            return GetString(CurrentLanguage, (int)stringId);
        }

        /// <summary>
        /// Text of the given string id in the given language, from the strings that
        /// LoadAllStrings cached in dtStrings; an empty string when there is none.
        /// </summary>
        public static string GetString(int languageId, int stringId)
        {
            // A null index means dtStrings is not loaded yet; that case and a missing key both end
            // in the empty string below.
            Dictionary<long, string> index = GetStringIndex();
            string text;
            if (index != null && index.TryGetValue(StringKey(languageId, stringId), out text))
            {
                return text;
            }
            return string.Empty;
        }

        /// <summary>
        /// The text in the current language of the string whose English text is given; the
        /// given text itself when it is not among the loaded strings.
        /// </summary>
        public static string Translate(string text)
        {
            // Returns the input as-is for null or empty text, before strings are loaded, and when
            // the current language is already 1, the language whose rows are matched below.
            if (string.IsNullOrEmpty(text) || dtStrings == null || CurrentLanguage == 1)
            {
                return text;
            }
            // This is a linear scan over every row on each call, unlike GetString's dictionary
            // look-up; the first matching language-1 row wins.
            foreach (DataRow dr in dtStrings.Rows)
            {
                // Both sides are trimmed and compared ordinally, so case must match exactly:
                // "Flow" will not match "flow".
                if (Convert.ToInt32(dr["LanguageID"]) == 1 && string.Equals(Convert.ToString(dr["String"]).Trim(), text.Trim(), StringComparison.Ordinal))
                {
                    // The language-1 row's StringID finds the same string in the current language.
                    // An empty result, whether absent or blank, falls back to the untrimmed input.
                    string translated = GetString(CurrentLanguage, Convert.ToInt32(dr["StringID"]));
                    return translated == string.Empty ? text : translated;
                }
            }
            return text;
        }

        private static long StringKey(int languageId, int stringId)
        {
            // Language goes in the high 32 bits and string id in the low 32. For example, language
            // 2 and string 4027 give 2·2^32 + 4027 = 8589938619. The uint cast stops a negative id
            // from sign-extending over the language bits, so -1 becomes 0xFFFFFFFF in the low half
            // only.
            return ((long)languageId << 32) | (uint)stringId;
        }

        /// <summary>
        /// Index of dtStrings by language and string id, rebuilt whenever dtStrings is replaced.
        /// </summary>
        private static Dictionary<long, string> GetStringIndex()
        {
            // Reads the field once so the null test and the rebuild work on the same table, even
            // if dtStrings is reassigned meanwhile.
            DataTable strings = dtStrings;
            if (strings == null)
            {
                return null;
            }
            // Rebuilds when the table reference differs from the one last indexed or no index
            // exists yet; otherwise the cached dictionary is reused as is.
            if (!ReferenceEquals(strings, _stringSource) || _stringIndex == null)
            {
                Dictionary<long, string> index = new Dictionary<long, string>();
                foreach (DataRow dr in strings.Rows)
                {
                    // Rows lacking either id cannot form a key and are skipped rather than
                    // converted.
                    if (dr["StringID"] == DBNull.Value || dr["LanguageID"] == DBNull.Value)
                    {
                        continue;
                    }
                    // The indexer assignment lets a later duplicate language and id pair overwrite
                    // an earlier one instead of throwing. A DBNull String becomes an empty text
                    // through Convert.ToString.
                    index[StringKey(Convert.ToInt32(dr["LanguageID"]), Convert.ToInt32(dr["StringID"]))] = Convert.ToString(dr["String"]);
                }
                // The index is stored before its source, and both are set only after the
                // dictionary is complete.
                _stringIndex = index;
                _stringSource = strings;
            }
            return _stringIndex;
        }

        #endregion

        #region Units

        /// <summary>
        /// Label of a unit of measure (the unit's string in the current language).
        /// </summary>
        public static string GetUnits(long uomId)
        {
            // A unit's id doubles as its string id, so a unit label is just GetString with that
            // id, trimmed. The long is cast to int for the look-up.
            return GetString(CurrentLanguage, (int)uomId).Trim();
        }

        /// <summary>
        /// Id of the unit of measure whose label is given (as GetUnits shows it); 0 when no
        /// loaded unit has that label.
        /// </summary>
        public static int GetUnitsID(string unitLabel)
        {
            // Null or empty labels and an unloaded dtunits both give 0, the same as an unknown
            // label.
            if (string.IsNullOrEmpty(unitLabel) || dtunits == null)
            {
                return 0;
            }
            // Only the input is trimmed here; GetUnits already trims each candidate label.
            string label = unitLabel.Trim();
            foreach (DataRow dr in dtunits.Rows)
            {
                int unitId = Convert.ToInt32(dr["UnitId"]);
                // Labels are compared ordinally in the current language. For example, if string 5
                // in the current language trims to the given label, unit 5 is returned; the first
                // unit in row order whose label matches wins.
                if (string.Equals(GetUnits(unitId), label, StringComparison.Ordinal))
                {
                    return unitId;
                }
            }
            return 0;
        }

        /// <summary>
        /// Hands the unit of measure ids (UnitOfMeasure.UnitId) to the conversion library. It runs
        /// before the database is opened, so the ids are fixed here.
        /// </summary>
        public static void AssignUOMIDsTODll()
        {
            // Each line sets one static id on UnitConversion. The values must equal the UnitId
            // values used elsewhere in the program, or conversions between stored units will not
            // recognise them. This method has to run before any conversion call relies on these
            // fields.
            UnitConversion.UOM_IN2 = 192;
            UnitConversion.UOM_MM2 = 2;
            UnitConversion.UOM_CM2 = 185;
            UnitConversion.UOM_PSIG = 4;
            UnitConversion.UOM_PSIA = 5;
            UnitConversion.UOM_KGCM2A = 109;
            UnitConversion.UOM_KGCM2G = 110;
            UnitConversion.UOM_BARA = 8;
            UnitConversion.UOM_BARG = 9;
            UnitConversion.UOM_KPAA = 10;
            UnitConversion.UOM_KPAG = 106;
            UnitConversion.UOM_MPAA = 12;
            UnitConversion.UOM_MPAG = 107;
            UnitConversion.UOM_MMH2OA = 201;
            UnitConversion.UOM_MMH2OG = 202;
            UnitConversion.UOM_INHGA = 203;
            UnitConversion.UOM_INHGG = 204;
            UnitConversion.UOM_MMHGA = 205;
            UnitConversion.UOM_MMHGG = 206;
            UnitConversion.UOM_CMHGA = 207;
            UnitConversion.UOM_CMHGG = 208;
            UnitConversion.UOM_MH2OA = 209;
            UnitConversion.UOM_MH2OG = 210;
            UnitConversion.UOM_CMH2OA = 211;
            UnitConversion.UOM_CMH2OG = 212;
            UnitConversion.UOM_INH2OA = 213;
            UnitConversion.UOM_INH2OG = 214;
            UnitConversion.UOM_PAA = 170;
            UnitConversion.UOM_PAG = 116;
            UnitConversion.UOM_ATM = 113;
            UnitConversion.UOM_FTH2OG = 215;
            UnitConversion.UOM_ATMG = 114;
            UnitConversion.UOM_MBARA = 111;
            UnitConversion.UOM_MBARG = 112;
            UnitConversion.UOM_FTH2OA = 216;
            UnitConversion.UOM_TORR = 217;
            UnitConversion.UOM_DEGF = 14;
            UnitConversion.UOM_DEGC = 15;
            UnitConversion.UOM_DEGK = 16;
            UnitConversion.UOM_DEGR = 17;
            UnitConversion.UOM_LPM = 318;
            UnitConversion.UOM_CFM = 319;
            UnitConversion.UOM_NM3HR = 320;
            UnitConversion.UOM_CP = 33;
            UnitConversion.UOM_SSU = 165;
            UnitConversion.UOM_CST = 164;
            UnitConversion.UOM_M2S = 166;
            UnitConversion.UOM_MPAS = 193;
            UnitConversion.UOM_KGSPMSQ = 167;
            UnitConversion.UOM_PASEC = 162;
            UnitConversion.UOM_POISE = 168;
            UnitConversion.UOM_STOKES = 169;
            UnitConversion.UOM_FT = 188;
            UnitConversion.UOM_M = 189;
            UnitConversion.UOM_mm = 196;
            UnitConversion.UOM_in = 195;
            UnitConversion.UOM_LBFT3 = 324;
            UnitConversion.UOM_KGM3 = 191;
            UnitConversion.UOM_KGPDM3 = 143;
            UnitConversion.UOM_LBPIN3 = 144;
            UnitConversion.UOM_BTULB = 231;
            UnitConversion.UOM_CALGM = 232;
            UnitConversion.UOM_FT2 = 184;
            UnitConversion.UOM_M2 = 43;
            UnitConversion.UOM_FT3LB = 233;
            UnitConversion.UOM_M3KG = 234;
            UnitConversion.UOM_LBPSFT2 = 235;
            UnitConversion.UOM_KGPSM2 = 236;
            UnitConversion.UOM_LB = 156;
            UnitConversion.UOM_N = 155;
            UnitConversion.UOM_LBF = 154;
            UnitConversion.UOM_LBM = 157;
            UnitConversion.UOM_KG = 158;
            UnitConversion.UOM_DBA = 50;
            UnitConversion.UOM_FTS = 152;
            UnitConversion.UOM_MS = 153;
            UnitConversion.UOM_MACH = 197;
            UnitConversion.UOM_FTM = 174;
            UnitConversion.UOM_PERCENT = 4016;
            UnitConversion.UOM_DEGREE = 4040;
            UnitConversion.UOM_KGPHR = 331;
            UnitConversion.UOM_LBPHR = 332;
            UnitConversion.UOM_KGPS = 333;
            UnitConversion.UOM_LBPMIN = 334;
            UnitConversion.UOM_1000LBPHR = 335;
            UnitConversion.UOM_1000KGPHR = 336;
            UnitConversion.UOM_KGPD = 337;
            UnitConversion.UOM_TPDAY = 338;
            UnitConversion.UOM_TPHR = 339;
            UnitConversion.UOM_LBPSEC = 340;
            UnitConversion.UOM_GPH_LIQUID = 302;
            UnitConversion.UOM_GPM_LIQUID = 18;
            UnitConversion.UOM_CM3PHR_LIQUID = 310;
            UnitConversion.UOM_BBLPD_UK_LIQUID = 315;
            UnitConversion.UOM_BBLPD_LIQUID = 314;
            UnitConversion.UOM_LPM_LIQUID = 304;
            UnitConversion.UOM_LPS_LIQUID = 305;
            UnitConversion.UOM_LPD_LIQUID = 307;
            UnitConversion.UOM_FT3PHR_LIQUID = 312;
            UnitConversion.UOM_M3PHR_LIQUID = 183;
            UnitConversion.UOM_M3PD_LIQUID = 308;
            UnitConversion.UOM_LPH_LIQUID = 306;
            UnitConversion.UOM_M3PS_LIQUID = 309;
            UnitConversion.UOM_CM3PS_LIQUID = 311;
            UnitConversion.UOM_FT3PSEC_LIQUID = 313;
            UnitConversion.UOM_USBBLPHR_LIQUID = 316;
            UnitConversion.UOM_1000M3PHR_LIQUID = 317;
            UnitConversion.UOM_SCFM_GAS = 352;
            UnitConversion.UOM_MMSCFD_GAS = 357;
            UnitConversion.UOM_SCFD_GAS = 353;
            UnitConversion.UOM_SCFH_GAS = 21;
            UnitConversion.UOM_SCFS_GAS = 354;
            UnitConversion.UOM_NM3PHR_GAS = 23;
            UnitConversion.UOM_AM3PHR_GAS = 356;
            UnitConversion.UOM_LBPDAY_GAS = 341;
            UnitConversion.UOM_MMSCFH_GAS = 358;
            UnitConversion.UOM_MMSCFM_GAS = 359;
            UnitConversion.UOM_MMSCFS_GAS = 360;
            UnitConversion.UOM_MSCFD_GAS = 361;
            UnitConversion.UOM_MSCFH_GAS = 362;
            UnitConversion.UOM_MSCFM_GAS = 363;
            UnitConversion.UOM_MSCFS_GAS = 364;
            UnitConversion.UOM_NLPDAY_GAS = 365;
            UnitConversion.UOM_NLPHR_GAS = 366;
            UnitConversion.UOM_NLPSEC_GAS = 367;
            UnitConversion.UOM_NM3PDAY_GAS = 368;
            UnitConversion.UOM_NM3PSEC_GAS = 369;
            UnitConversion.UOM_SM3PS_GAS = 371;
            UnitConversion.UOM_SM3PHR_GAS = 372;
            UnitConversion.UOM_SM3PDAY_GAS = 373;
            UnitConversion.UOM_STDM3PHR_GAS = 374;
            UnitConversion.UOM_1000NM3PHR_GAS = 375;
            UnitConversion.UOM_1000STDM3PHR_GAS = 376;
            UnitConversion.UOM_1000SCFH_GAS = 377;
            UnitConversion.UOM_STDM3PM_GAS = 378;
            UnitConversion.UOM_FT3PDAY_GAS = 379;
            UnitConversion.UOM_KG_KG_MOL = 198;
            UnitConversion.UOM_CV = 241;
            UnitConversion.UOM_KV = 242;
        }

        #endregion

        #region Pipe data

        /// <summary>
        /// The pipe sizes of PipeSize_Ref, one row per size, in rank order. The size lists copy
        /// these rows by position, so the columns keep this order.
        /// </summary>
        public static DataTable GetPipeSize()
        {
            // With no pipe table loaded, the result is an empty table with no columns, not null.
            if (dtPipeSize_Ref == null)
            {
                return new DataTable();
            }
            // Keeps only the listed columns that the table really has, in this fixed order, so
            // callers that copy by position see the same layout whenever the columns exist.
            string[] columns = new string[] { "PipeSizeMM", "Rank", "PipeSizeID", "PipeSize", "PipeSizeIn", "PipeSizePrintDesc", "PipeSizeMM_ID" }
                .Where(c => dtPipeSize_Ref.Columns.Contains(c)).ToArray();
            DataView view = new DataView(dtPipeSize_Ref);
            // Rank ordering is applied only when the column exists; otherwise rows keep table
            // order.
            if (dtPipeSize_Ref.Columns.Contains("Rank"))
            {
                view.Sort = "Rank ASC";
            }
            // The distinct flag collapses the several schedule rows of one size into a single row,
            // since none of the kept columns is schedule-specific.
            return view.ToTable(true, columns);
        }

        /// <summary>
        /// The schedules available for one pipe size (an NB size id, or a DN size id when
        /// pipeUnit is PipeSizeUnit.DN), in schedule rank order.
        /// </summary>
        public static DataTable GetPipeSchedule(int pipeSizeID, int pipeUnit)
        {
            if (dtPipeSize_Ref == null)
            {
                return new DataTable();
            }
            DataView view = new DataView(dtPipeSize_Ref);
            // PipeSizeFilter picks the DN id column or the NB id column. For example, size 50 with
            // DN units gives "PipeSizeMM_ID = 50".
            view.RowFilter = PipeSizeFilter(pipeSizeID, pipeUnit);
            if (dtPipeSize_Ref.Columns.Contains("SchRank"))
            {
                view.Sort = "SchRank ASC";
            }
            // Distinct pairs of schedule id and name; a size with no rows gives an empty table
            // that still has these two columns.
            return view.ToTable(true, "PipeSchedID", "PipeSchedule");
        }

        /// <summary>
        /// Outside diameter of a pipe size and schedule, in inches or millimetres by pipeUnit.
        /// </summary>
        public static string GetPipeODData(int pipeSizeID, int pipeScheduleID, int pipeUnit)
        {
            // Inch and millimetre column names are passed so GetPipeValue can choose by unit.
            return GetPipeValue(pipeSizeID, pipeScheduleID, pipeUnit, "PipeoD_In", "PipeoD_MM");
        }

        /// <summary>
        /// Wall thickness of a pipe size and schedule, in inches or millimetres by pipeUnit.
        /// </summary>
        public static string GetPipeWallThicknessData(int pipeSizeID, int pipeScheduleID, int pipeUnit)
        {
            return GetPipeValue(pipeSizeID, pipeScheduleID, pipeUnit, "WallThickness_In", "WallThickness_MM");
        }

        private static string PipeSizeFilter(int pipeSizeID, int pipeUnit)
        {
            // Only the DN unit switches to the millimetre id column; every other pipeUnit value is
            // treated as NB.
            return (pipeUnit == (int)PipeSizeUnit.DN ? "PipeSizeMM_ID = " : "PipeSizeID = ") + pipeSizeID;
        }

        private static string GetPipeValue(int pipeSizeID, int pipeScheduleID, int pipeUnit, string inchColumn, string mmColumn)
        {
            if (dtPipeSize_Ref == null)
            {
                return string.Empty;
            }
            // For example, DN size 50 with schedule 3 selects with "PipeSizeMM_ID = 50 AND
            // PipeSchedID = 3".
            DataRow[] rows = dtPipeSize_Ref.Select(PipeSizeFilter(pipeSizeID, pipeUnit) + " AND PipeSchedID = " + pipeScheduleID);
            if (rows.Length == 0)
            {
                return string.Empty;
            }
            // Takes the first matching row. DN reads the millimetre column and any other unit
            // reads the inch column, and the value is returned as text, not parsed.
            return Convert.ToString(rows[0][pipeUnit == (int)PipeSizeUnit.DN ? mmColumn : inchColumn]);
        }

        #endregion

        #region Products and fluids

        /// <summary>
        /// The product's description preceded by those of its parents, joined by " > ".
        /// </summary>
        public static string GetProductHierarchyString(int productId)
        {
            if (dtProductHierarchy == null)
            {
                return string.Empty;
            }
            List<string> names = new List<string>();
            HashSet<int> seen = new HashSet<int>();
            int id = productId;
            // The walk ends at id 0, at a null parent, at a product missing from the table, or
            // when an id repeats. The seen set keeps a parent loop from running forever.
            while (id != 0 && seen.Add(id))
            {
                DataRow[] rows = dtProductHierarchy.Select("ProductID = " + id);
                if (rows.Length == 0)
                {
                    break;
                }
                // Inserting at the front puts the root first. For example, product 30 with parent
                // 20, whose parent 10 has none, yields "desc10 > desc20 > desc30".
                names.Insert(0, Convert.ToString(rows[0]["Description"]).Trim());
                id = rows[0]["ParentProductID"] == DBNull.Value ? 0 : Convert.ToInt32(rows[0]["ParentProductID"]);
            }
            return string.Join(" > ", names);
        }

        /// <summary>
        /// Attribute id of the fluid state attribute.
        /// </summary>
        public static int GetFluidStateID()
        {
            // Returns the numeric value of the FluidPhase member; no table is read.
            return (int)Attributes.FluidPhase;
        }

        #endregion

        #region Settings

        private const string SettingsKey = @"Software\ValveSizing\Settings";

        /// <summary>
        /// A per-user setting; an empty string when it was never set.
        /// </summary>
        public static string GetSetting(string name)
        {
            // OpenSubKey returns null when the key was never created, and a using block over null
            // is allowed, so a fresh user profile reads as empty strings.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(SettingsKey))
            {
                object value = key == null ? null : key.GetValue(name);
                return value == null ? string.Empty : Convert.ToString(value);
            }
        }

        /// <summary>
        /// Stores a per-user setting.
        /// </summary>
        public static void SetSetting(string name, string value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(SettingsKey))
            {
                // CreateSubKey opens the key or creates it. A null value is stored as an empty
                // string, which GetSetting then returns just as it does for a missing value.
                key.SetValue(name, value ?? string.Empty);
            }
        }

        /// <summary>
        /// Removes a per-user setting, if it exists.
        /// </summary>
        public static void DeleteSetting(string name)
        {
            // The key is opened writable because DeleteValue needs write access; a missing key
            // means there is nothing to remove.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(SettingsKey, true))
            {
                if (key != null)
                {
                    // The false argument makes a missing value a no-op instead of an exception.
                    key.DeleteValue(name, false);
                }
            }
        }

        #endregion

        #region Encoding

        private const string EncodingPassPhrase = "ValveSizing.Settings";

        /// <summary>
        /// Encodes a value that the program stores (TripleDES; the key is the MD5 hash of the
        /// pass phrase when useHashing is set, else its first 24 bytes). Base64 text.
        /// </summary>
        public static string Encrypt_MD5(string text, bool useHashing)
        {
            // Null text is encoded as empty. PKCS7 padding still emits one 8-byte block, giving 12
            // Base64 characters, and a 10-byte text pads to 16 bytes, giving 24 characters.
            byte[] data = Encoding.UTF8.GetBytes(text ?? string.Empty);
            using (TripleDESCryptoServiceProvider tdes = CreateTripleDes(useHashing))
            using (ICryptoTransform transform = tdes.CreateEncryptor())
            {
                byte[] result = transform.TransformFinalBlock(data, 0, data.Length);
                return Convert.ToBase64String(result);
            }
        }

        /// <summary>
        /// Decodes a value written by Encrypt_MD5 with the same useHashing.
        /// </summary>
        public static string Decrypt_MD5(string cipherText, bool useHashing)
        {
            if (string.IsNullOrEmpty(cipherText))
            {
                return string.Empty;
            }
            // Text that is not valid Base64 makes FromBase64String throw a FormatException before
            // any decryption is tried.
            byte[] data = Convert.FromBase64String(cipherText ?? string.Empty);
            using (TripleDESCryptoServiceProvider tdes = CreateTripleDes(useHashing))
            using (ICryptoTransform transform = tdes.CreateDecryptor())
            {
                // The key must come from the same useHashing choice as the encoding; a different
                // key does not reproduce the original bytes.
                byte[] result = transform.TransformFinalBlock(data, 0, data.Length);
                return Encoding.UTF8.GetString(result);
            }
        }

        private static TripleDESCryptoServiceProvider CreateTripleDes(bool useHashing)
        {
            byte[] key;
            if (useHashing)
            {
                using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
                {
                    // MD5 yields 16 bytes, which TripleDES accepts as a two-part key. The hashed
                    // and unhashed keys therefore differ, which is why useHashing must match on
                    // both sides.
                    key = md5.ComputeHash(Encoding.UTF8.GetBytes(EncodingPassPhrase));
                }
            }
            else
            {
                // The phrase is padded with '#' or cut to exactly 24 characters, which give a
                // 24-byte key when each character is single-byte in UTF-8.
                key = Encoding.UTF8.GetBytes(EncodingPassPhrase.PadRight(24, '#').Substring(0, 24));
            }
            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            tdes.Key = key;
            // ECB uses no IV, so Decrypt_MD5 needs nothing but the rebuilt key to reverse the
            // output of Encrypt_MD5.
            tdes.Mode = CipherMode.ECB;
            tdes.Padding = PaddingMode.PKCS7;
            return tdes;
        }

        /// <summary>
        /// DES encoding of a text, as Base64.
        /// </summary>
        public static string encryptString_DES(string text)
        {
            // Eight ASCII characters give the 8-byte key DES requires.
            byte[] key = Encoding.ASCII.GetBytes("VSizing8");
            byte[] data = Encoding.UTF8.GetBytes(text ?? string.Empty);
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            using (ICryptoTransform transform = des.CreateEncryptor(key, key))
            {
                return Convert.ToBase64String(transform.TransformFinalBlock(data, 0, data.Length));
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Parses a number written with either decimal separator; 0 when it is not a number.
        /// </summary>
        public static double StringToDouble(string text)
        {
            double value;
            if (string.IsNullOrWhiteSpace(text))
            {
                return 0;
            }
            // Commas become dots and the parse is culture-invariant, so "1,5" and "1.5" both give
            // 1.5. Text that holds both separators, such as "1,234.5", becomes "1.234.5", which
            // does not parse and returns 0.
            string normal = text.Trim().Replace(",", ".");
            // NumberStyles.Float accepts surrounding spaces, a sign and an exponent, but no
            // thousands separators; any failure returns 0, which is indistinguishable from a real
            // zero.
            return double.TryParse(normal, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        /// <summary>
        /// A number as text with '.' as decimal separator, for use in DataTable filters.
        /// </summary>
        public static string StringToDouble(double value)
        {
            // Invariant formatting keeps '.' as the separator on any locale, so 1.5 always becomes
            // "1.5" inside a filter expression.
            return value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Escapes the characters that have a meaning in a DataTable LIKE pattern.
        /// </summary>
        public static string EscapeLikeValue(string value)
        {
            // Null input is treated as empty and gives an empty result.
            StringBuilder sb = new StringBuilder(value == null ? 0 : value.Length);
            foreach (char c in value ?? string.Empty)
            {
                switch (c)
                {
                    case ']':
                    case '[':
                    case '%':
                    case '*':
                        // Bracketing makes the character literal in a DataTable LIKE pattern; for
                        // example, "50%" becomes "50[%]".
                        sb.Append('[').Append(c).Append(']');
                        break;
                    case '\'':
                        // Doubling the quote lets the result sit inside a quoted filter literal,
                        // so "O'Neil" becomes "O''Neil".
                        sb.Append("''");
                        break;
                    default:
                        sb.Append(c);
                        break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// The int limit is widened to double before the strict comparison, so a value equal to the
        /// limit gives false.
        /// </summary>
        public static bool gt(double value, int limit)
        {
            return value > limit;
        }

        /// <summary>
        /// Strict less-than after the same widening; equal values give false.
        /// </summary>
        public static bool lt(double value, int limit)
        {
            return value < limit;
        }

        /// <summary>
        /// The user's Downloads folder (the profile folder when there is none).
        /// </summary>
        public static string GetKnownFolderPath()
        {
            string profile = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            string downloads = Path.Combine(profile, "Downloads");
            // Falls back to the profile folder only when no Downloads folder exists under it; the
            // folder is never created.
            return Directory.Exists(downloads) ? downloads : profile;
        }

        private static string ReadConnectionString(string name)
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[name];
            // A missing entry yields an empty string rather than null, so the SqlConnection fields
            // above are always built from a string.
            return settings == null ? string.Empty : settings.ConnectionString;
        }

        #endregion

        #region Nested types

        /// <summary>
        /// A value with its unit of measure id.
        /// </summary>
        public struct tUnitValue
        {
            public double value;
            /// <summary>
            /// The id refers to the unit ids listed in AssignUOMIDsTODll; value and unit are kept
            /// together, but nothing here converts between units.
            /// </summary>
            public long uomId;

            public tUnitValue(double value, long uomId)
            {
                this.value = value;
                this.uomId = uomId;
            }

            public override string ToString()
            {
                // Convert.ToString formats with the current culture, so the decimal separator
                // follows the machine's locale.
                return Convert.ToString(value);
            }

            /// <summary>
            /// The value formatted with a numeric format string, for example "f4".
            /// </summary>
            public string ToString(string format)
            {
                return value.ToString(format);
            }

            public override bool Equals(object obj)
            {
                // Delegates to the == operator, so Equals and == always agree.
                return obj is tUnitValue && this == (tUnitValue)obj;
            }

            public override int GetHashCode()
            {
                // Combines the same two fields that == compares, so equal values always produce
                // equal hash codes.
                return value.GetHashCode() ^ uomId.GetHashCode();
            }

            public static bool operator ==(tUnitValue left, tUnitValue right)
            {
                // The comparison is exact with no tolerance, and 1.0 in one unit never equals 1.0
                // in another unit. A NaN value never compares equal, not even to itself.
                return left.value == right.value && left.uomId == right.uomId;
            }

            public static bool operator !=(tUnitValue left, tUnitValue right)
            {
                return !(left == right);
            }
        }

        /// <summary>
        /// String ids of the specification labels.
        /// </summary>
        public static class SpecLabelCodes
        {
            /// <summary>
            /// A string id to pass to GetString.
            /// </summary>
            public const int Att_SizingConditions = 4027;
        }

        /// <summary>
        /// Labels of the report headers.
        /// </summary>
        public static readonly ReportHeaderLabelSet ReportHeaderLabels = new ReportHeaderLabelSet();

        /// <summary>
        /// The Representative labels return the same texts as NAME, EMAIL, PHONE and ADDRESS.
        /// </summary>
        public sealed class ReportHeaderLabelSet
        {
            public string NAME { get { return "Name"; } }
            public string EMAIL { get { return "Email"; } }
            public string PHONE { get { return "Phone"; } }
            public string ADDRESS { get { return "Address"; } }
            public string RepresentativeName { get { return "Name"; } }
            public string RepresentativeEmail { get { return "Email"; } }
            public string RepresentativePhone { get { return "Phone"; } }
            public string RepresentativeAddress { get { return "Address"; } }
            public string CREATEDBY { get { return "Created By"; } }
            public string PreparedBy { get { return "Prepared By"; } }

            /// <summary>
            /// A label by its property name; "FirstThree" is the short form of the Prepared By
            /// label (its first three letters) used in the revision block.
            /// </summary>
            public string this[string key, int languageId]
            {
                get
                {
                    string label;
                    switch (key)
                    {
                        case "FirstThree":
                            // "Prepared By" cut to three characters gives "Pre".
                            label = PreparedBy.Substring(0, 3);
                            break;
                        default:
                            // GetProperty matches the public property name case-sensitively. An
                            // unknown key returns the key itself rather than null or an empty
                            // string.
                            PropertyInfo property = GetType().GetProperty(key);
                            label = property == null ? key : Convert.ToString(property.GetValue(this, null));
                            break;
                    }
                    return label;
                }
            }
        }

        /// <summary>
        /// Where the shared documents are kept and the account that reaches them.
        /// </summary>
        public static class DocumentAttributes
        {
            /// <summary>
            /// These three values stay empty until other code sets them.
            /// </summary>
            public static string DocumentPath = string.Empty;
            public static string DocumentAccess_UserName = string.Empty;
            public static string DocumentAccess_Password = string.Empty;
        }

        /// <summary>
        /// A discount type with its text, for drop-downs.
        /// </summary>
        public class DiscountTypeItem
        {
            /// <summary>
            /// The text is the enum member name from ToString, not a string from dtStrings.
            /// </summary>
            public DiscountTypeItem(DiscountTypes discountType)
            {
                DiscountType = discountType;
                DiscountTypeString = discountType.ToString();
            }

            public DiscountTypes DiscountType { get; set; }
            public string DiscountTypeString { get; set; }
        }

        /// <summary>
        /// A discount basis with its text, for drop-downs.
        /// </summary>
        public class DiscountApplicableItem
        {
            /// <summary>
            /// As with DiscountTypeItem, the text is the member name, not a translation.
            /// </summary>
            public DiscountApplicableItem(DiscountApplicableOn discountApplicableOn)
            {
                DiscountApplicableOn = discountApplicableOn;
                DiscountApplicableOnString = discountApplicableOn.ToString();
            }

            public DiscountApplicableOn DiscountApplicableOn { get; set; }
            public string DiscountApplicableOnString { get; set; }
        }

        #endregion
    }

    #region Unit enums

    /// <summary>
    /// Flow coefficient table layouts, the values of CommonShared.FlowCoeffTableMethod.
    /// </summary>
    public static class FlowCoeffTableMethod
    {
        /// <summary>
        /// The only layout value defined here; FlowCoeffTableMethod in CommonShared holds 0 until
        /// the tables set it.
        /// </summary>
        public const int Method1 = 1;
    }

    /// <summary>
    /// Unit ids; Default (0) means the line item's own unit.
    /// </summary>
    public enum PressureUnitEnum
    {
        Default = 0,
        /// <summary>
        /// 5 is the same id that AssignUOMIDsTODll gives to UOM_PSIA.
        /// </summary>
        psi = 5
    }

    public enum TemperatureUnitEnum
    {
        Default = 0,
        /// <summary>
        /// 16 equals UOM_DEGK in AssignUOMIDsTODll.
        /// </summary>
        K = 16
    }

    public enum DensityUnitEnum
    {
        Default = 0
    }

    public enum FlowRateUnitEnum
    {
        Default = 0
    }

    public enum VelocityUnitEnum
    {
        Default = 0
    }

    public enum ViscosityUnitEnum
    {
        Default = 0
    }

    public enum PercentOpenUnitEnum
    {
        /// <summary>
        /// 4040 equals UOM_DEGREE in AssignUOMIDsTODll; this enum has no Default member, so 0 names
        /// no member.
        /// </summary>
        Degree = 4040
    }

    public enum MachUnitEnum
    {
        Default = 0
    }

    #endregion
}
