/*
 * Keeps program-wide settings, sizing inputs and results in one place, and provides table lookups
 * and native property functions for the sizing code. A single clsGlobalVariables object holds the
 * instance fields, and because the constructor is private, it can only be built through
 * GetclsGlobalVariablesInstance. Sizing, SafetyValve and PressureLoss keep their values in static
 * fields, while ValveFinder, UserPreferances, PED and PressureLoss hand out one shared object that
 * is made on first request. The static Calculate..._CvTable methods read row 0 of a DataTable with
 * columns PO10 to PO100 and pass the two columns around a percent open to
 * UOMConversion.UnitConversion.Interpolate. CalculateEstimateStroke walks the same columns from a
 * Cv back to a percent open.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.IO;

namespace ISAValveSizing_v01
{
    /// <summary>
    /// The only constructor is private, so code outside the class reaches these instance fields
    /// through the static objclsGlobalVariables after GetclsGlobalVariablesInstance has run. Fields
    /// the constructor does not set keep their type defaults: null for strings and CultureInfo, 0
    /// for numbers, false for flags.
    /// </summary>
    public class clsGlobalVariables
    {
        #region Variables Declarestion
        /// <summary>
        /// Starts at 1. It is a separate field from G_LanguageID, which the constructor also sets
        /// to 1, and from UserPreferances.iLanguageID, so changing one leaves the others as they
        /// were.
        /// </summary>
        public int iLanguageId = 1;
        /// <summary>
        /// Starts as an empty string rather than null, so string methods can be called on it before
        /// a real path is assigned.
        /// </summary>
        public string sDBPath = "";
        /// <summary>
        /// Every DllImport below names this constant, so all ten native functions come from the
        /// same library. The path has a leading ".\\" directory part, so the loader resolves it
        /// against the process's current directory when the first of these functions is called.
        /// </summary>
        private const string Path = ".\\IF97BO.dll";
        public string G_sProjectName = string.Empty;
        public string G_sProjectFileName = string.Empty;
        /// <summary>
        /// Starts true, while the similarly named bIsLineItemSaved further down starts false. They
        /// are two independent flags, and setting one does not update the other.
        /// </summary>
        public bool G_bIsLineItemSaved = true;
        /// <summary>
        /// The initializer runs when the single instance is built, so this holds the local time of
        /// the first GetclsGlobalVariablesInstance call until something overwrites it.
        /// </summary>
        public DateTime G_dRevisionDate = DateTime.Now;
        /// <summary>
        /// Starts true, while bIsDataSaved further down starts false. The two flags are stored
        /// separately and are not kept in step by anything in this class.
        /// </summary>
        public bool G_bIsdataSaved = true;
        /// <summary>
        /// Empty string by default, unlike sProjectFilePath, which stays null until assigned.
        /// </summary>
        public string G_sNewProjectFilePath = "";
        public string G_strEnglish = string.Empty;
        public string G_strMetric = string.Empty;
        /// <summary>
        /// Both culture symbol fields start as empty strings. PrefLangCurrentCulture,
        /// PrefmyLangCultureInfo and myCultureInfo stay null until assigned.
        /// </summary>
        public string sCultureSymbol = string.Empty;
        public string sMachineCultureSymbol = string.Empty;
        public string WarningsId = string.Empty;
        public string sOperatingSystem = string.Empty;

        public string sSelectedLineItem = string.Empty;
        public string sSelectedLineItemText = string.Empty;
        /// <summary>
        /// A fixed array of three doubles, all 0 after construction. Writing index 3 or above
        /// throws IndexOutOfRangeException, and replacing the array with a shorter one would break
        /// callers that index up to 2.
        /// </summary>
        public double[] dConvertedFlowRate = new double[3];

        /// <summary>
        /// Null until GetclsGlobalVariablesInstance runs. Any dereference before that call throws
        /// NullReferenceException, so that method has to run before anything reads instance fields
        /// through this reference.
        /// </summary>
        public static clsGlobalVariables objclsGlobalVariables;
        /// <summary>
        /// These path and connection-string fields stay null after construction, except
        /// sInputConnString, which the constructor sets to an empty string. Calling string members
        /// on the others before they are assigned throws NullReferenceException.
        /// </summary>
        public string sProjectFilePath;
        public string sInputConnString;
        public string sLibraryConnString;
        public string sAppCntrlConStr;
        public string sVeriantGeneratorConnStr;
        public string sSqlDBConnStr;
        public string sExclLibraryConnStr;
        public string sProjectConnString;
        public string sPrefConnString;
        public string ExceptionMessage;
        /// <summary>
        /// The constructor sets this to " Error...", including the leading space.
        /// </summary>
        public string G_sErrorTitle;
        /// <summary>
        /// A short, set to 1 by the constructor. It is independent of the int field iLanguageId.
        /// </summary>
        public short G_LanguageID;
        public int G_iLineID;
        public bool G_bIsDataChanged;
        public bool G_bIsProjectOpen;
        public int G_iRevisionID;
        public bool G_bIsSaveAsRev;
        public string G_sRevisionComment;
        public bool bQuickSizing;
        public int iRowCount;
        /// <summary>
        /// The Kvs and pressure figures start at 0 and are plain doubles, with no unit attached in
        /// this class.
        /// </summary>
        public double G_dValveKvs;
        public double G_dCustP2Norm;
        public double G_dCustP2Min;
        public double G_dCustP2Max;
        public double G_dValveInletPres;
        public double G_dValveOutletPres;
        public string G_sVersion;
        public string G_sAppVersion;
        public string G_sProductDBVersion;
        public string G_sValveFinderDBversion;
        /// <summary>
        /// Both CultureInfo references start null. Code that formats or parses with them before
        /// assignment gets NullReferenceException, or falls back to the current culture if the API
        /// it calls accepts a null provider.
        /// </summary>
        public System.Globalization.CultureInfo PrefLangCurrentCulture;
        public System.Globalization.CultureInfo PrefmyLangCultureInfo;
        public string sPrefLangCultureSymbol;
        public string sPrefCultureLanguage;
        /// <summary>
        /// The constructor fills the five heading strings in the order Max, Norm, Min, Cond4,
        /// Cond5. This is the reverse of the Min/Norm/Max order used by the field names in Sizing.
        /// </summary>
        public string G_sSCFirstHeading;
        public string G_sSCSecondHeading;
        public string G_sSCThirdHeading;
        public string G_sSCFourthHeading;
        public string G_sSCFifthHeading;
        /// <summary>
        /// The constructor does not set these three design defaults, so they read 0 until assigned
        /// elsewhere.
        /// </summary>
        public double G_dDefaultMaxDesignTemperature;
        public double G_dDefaultDesignPressure;
        public double G_dDefaultMinDesignTemperature;
        /// <summary>
        /// Starts null, and its companion ID is set to 0 by the constructor.
        /// </summary>
        public string G_sVCVTVolCalculation;
        public int G_iVCVTVolCalculationID;
        /// <summary>
        /// The constructor sets this string default together with its ID of 0, and does the same
        /// for the air and electrical connection pairs below. Each string and its ID are stored
        /// separately, so they are not kept in step.
        /// </summary>
        public string G_sDetectingPoint;
        public int G_iDetectingPointID;
        public string G_sDefaultAirConnection;
        public int G_iDefaultAirConnectionID;
        public string G_sDefaultElectConnection;
        public int G_iDefaultElectConnectionID;
        /// <summary>
        /// These five numeric defaults come from the constructor: 33, .9, 1, 70 and 85, in
        /// declaration order. They are stored as given, with no unit conversion in this class.
        /// </summary>
        public double G_dDefaultMaxLiquidVelocity;
        public double G_dDefaultPreliminaryFL;
        public double G_dDefaultCVOversizeFactor;
        public double G_dDefaultMinSoundLevel;
        public double G_dDefaultMaxSoundLevel;
        /// <summary>
        /// The constructor sets this to "IEC".
        /// </summary>
        public string G_sDefaultSoundLevTolerance;
        /// <summary>
        /// The constructor sets this to 1.
        /// </summary>
        public int G_iDefaultPrintInfoMessages;
        /// <summary>
        /// Separate from UserPreferances.IsAppToBeRestarted and IsChangeApplicableOnRestart.
        /// Setting one does not set the others.
        /// </summary>
        public bool G_bIsAppToBeRestared;
        public bool bIsvalvefinderEnabled;
        public System.Globalization.CultureInfo myCultureInfo;
        /// <summary>
        /// Both doubles start at 0. Code that divides by either before it is assigned gets infinity
        /// or NaN rather than an exception.
        /// </summary>
        public double dDensityForFlowUom;
        public double dZfactor;
        /// <summary>
        /// The loading, saving and revision flags below all start false. Their names overlap with
        /// the G_-prefixed flags above, but each is its own field.
        /// </summary>
        public bool bIsLoadProject;
        public bool bIsDeleteLineItem;
        public bool bIsLineItemSaved;
        public bool bIscmbLineItemSavedChange;
        public bool bSavedAsRevision;
        public bool bSaveAsCompareRevision;
        public bool bIsDataSaved;
        public bool bIsSizingDataLoaded;
        /// <summary>
        /// A float rather than a double, so assigning a double to it needs an explicit cast and
        /// loses precision.
        /// </summary>
        public float fNoise;
        public bool IsPressLossPerformed;

        #endregion Variables Declarestion

        #region Property Definitions
        /// <summary>
        /// Static, so it exists and reads 0 before any clsGlobalVariables object is created. It is
        /// separate from the Min/Norm/Max kinematic viscosity statics in Sizing.
        /// </summary>
        public static double G_dKinameticViscosity = 0;
        #region class ValveFinder

        /// <summary>
        /// Holds the current valve selection as auto-properties. Instance() returns one shared
        /// object, but the class declares no constructor, so new ValveFinder() still works and
        /// yields an object that Instance() never returns.
        /// </summary>
        public sealed class ValveFinder
        {
            private static ValveFinder _Instance;

            /// <summary>
            /// Creates the object on the first call, when _Instance is null, and returns that same
            /// object on every later call. Property values therefore persist across callers for the
            /// life of the process.
            /// </summary>
            public static ValveFinder Instance()
            {
                if (_Instance == null)
                {
                    _Instance = new ValveFinder();
                }
                return _Instance;
            }
            /// <summary>
            /// String properties start null and numeric ones start 0. Code that compares or trims
            /// them before they are set must allow for null.
            /// </summary>
            public string sMaterial { get; set; }
            public string sConnection { get; set; }
            public string sType { get; set; }
            public string sArticle { get; set; }
            public double dVfKvs { get; set; }
            public double dMaxValvePressuer { get; set; }
            /// <summary>
            /// iRegulatorType and iValveSize are ints that start at 0. Nothing here restricts them
            /// to a range.
            /// </summary>
            public int iRegulatorType { get; set; }
            public double dInletPressuer { get; set; }
            public string sArticleDescription { get; set; }
            public double dPressRetingInOutMax { get; set; }
            public string sElastomers { get; set; }

            public double dMaxTemp { get; set; }
            public double dReductionRatio { get; set; }
            public double dOutletPressuer { get; set; }
            public int iValveSize { get; set; }
            public string sArtDescKvs { get; set; }
            public double dPrevKvs { get; set; }

            public string sCategories { get; set; }
            public string sSelectedArticle { get; set; }
        }

        #endregion

        #region class UserPreferances

        /// <summary>
        /// Holds user preference values. Instance() returns one lazily created object, but the
        /// class has the implicit public constructor and is not sealed, so other instances and
        /// subclasses can also be made.
        /// </summary>
        public class UserPreferances
        {
            private static UserPreferances vInstance;

            /// <summary>
            /// Starts at 0, unlike the outer class's iLanguageId and G_LanguageID, which start at
            /// 1.
            /// </summary>
            public int iLanguageID { get; set; }
            public string sRegulatorID { get; set; }
            public string sUserName { get; set; }
            public string sCompanyName { get; set; }
            public string sUserLocation { get; set; }
            public string sUserContact { get; set; }
            public string sUserEmail { get; set; }
            public string sGasFlowRateUOM { get; set; }
            public string sLiquidFlowRateUOM { get; set; }
            public string sPressureUOM { get; set; }
            public string sTempreatureUOM { get; set; }
            public string sPipeSizeUOM { get; set; }
            public string sVelocityUOM { get; set; }
            /// <summary>
            /// A double starting at 0.
            /// </summary>
            public double dAllowSPLdba { get; set; }
            /// <summary>
            /// A string, stored separately from the int field iApplModeID below, so the two can
            /// hold different modes.
            /// </summary>
            public string sApplicationModeID { get; set; }
            public string sSteamUOM { get; set; }
            
            /// <summary>
            /// These are public fields rather than properties. They start false or 0 until
            /// assigned.
            /// </summary>
            public bool bShowPrintDialougBox;
            public bool IsChangeApplicableOnRestart;
            public bool IsAppToBeRestarted;
            public int iApplModeID;
            public int iRegTypeID;

            /// <summary>
            /// Returns the shared object, creating it only when vInstance is null. The values set
            /// through it stay until the process ends or are overwritten.
            /// </summary>
            public static UserPreferances Instance()
            {
                if (vInstance == null)
                {
                    vInstance = new UserPreferances();
                }
                return vInstance;
            }
         }
        #endregion

        #region Sizing Class
        /// <summary>
        /// Every member except iLaminorCount is static, so all sizing code shares one copy of these
        /// values without any instance. Each new Sizing object gets only its own iLaminorCount,
        /// which starts at 0.
        /// </summary>
        public class Sizing
        {
            #region Sizing Variables
            public int iLaminorCount;
            /// <summary>
            /// Unlike the fields around it, this is an int and starts at 0.
            /// </summary>
            public static int G_sInputFluidType = 0;
            public static string G_sOutputFluidType = string.Empty;
            public static string G_sFluidName = string.Empty;
            public static string G_sOtherFluidName = string.Empty;
            public static string G_sFluidId = string.Empty;
            public static string G_sPrevFluidId = string.Empty;
            public static string G_sInletPressureUOM = string.Empty;
            public static string G_sOutletPressureUOM = string.Empty;
            public static string G_sTemperatureUOM = string.Empty;
            public static string G_sFlowrateUOM = string.Empty;
            public static string G_sPipeSizeUOM = string.Empty;
            public static string G_sVelocityUOM = string.Empty;
            public static string G_sRelDensityUOM = string.Empty;
            public static string G_sAbsoluteViscosityUOM = string.Empty;

            /// <summary>
            /// The operating values are kept as strings grouped Min, Norm and Max, and all start as
            /// string.Empty. double.Parse on an empty string throws FormatException, so readers
            /// must check for empty before converting.
            /// </summary>
            public static string G_sInletPressureMin = string.Empty;
            public static string G_sInletPressureNorm = string.Empty;
            public static string G_sInletPressureMax = string.Empty;
            public static string G_sOutletPressureMin = string.Empty;
            public static string G_sOutletPressureNorm = string.Empty;
            public static string G_sOutletPressureMax = string.Empty;
            public static string G_sTemperatureMin = string.Empty;
            public static string G_sTemperatureNorm = string.Empty;
            public static string G_sTemperatureMax = string.Empty;
            public static string G_sFlowrateMin = string.Empty;
            public static string G_sFlowrateNorm = string.Empty;
            public static string G_sFlowrateMax = string.Empty;
            public static string G_sVapourPressureMin = string.Empty;
            public static string G_sVapourPressureNorm = string.Empty;
            public static string G_sVapourPressureMax = string.Empty;
            public static string G_sCriticalPressureMin = string.Empty;
            public static string G_sCriticalPressureNorm = string.Empty;
            public static string G_sCriticalPressureMax = string.Empty;
            public static string G_sSpecificHeatRatioMin = string.Empty;
            public static string G_sSpecificHeatRatioNorm = string.Empty;
            public static string G_sSpecificHeatRatioMax = string.Empty;
            public static string G_sMolecularWtMin = string.Empty;
            public static string G_sMolecularWtNorm = string.Empty;
            public static string G_sMolecularWtMax = string.Empty;
            public static string G_sCompressZMin = string.Empty;
            public static string G_sCompressZNorm = string.Empty;
            public static string G_sCompressZMax = string.Empty;
            public static string G_sViscosityMin = string.Empty;
            public static string G_sViscosityNorm = string.Empty;
            public static string G_sViscosityMax = string.Empty;
            public static string G_sRelativeDensityMax = string.Empty;
            public static string G_sRelativeDensityMin = string.Empty;
            public static string G_sRelativeDensityNorm = string.Empty;
            public static string G_sVelocityLimitMax = string.Empty;
            public static string G_sVelocityLimitMin = string.Empty;
            public static string G_sPipeSizeMax = string.Empty;
            public static string G_sPipeSizeMin = string.Empty;
            /// <summary>
            /// The Cv, Kv, Kvs and Cvs results are also kept as strings. Code that fills them
            /// decides the number format, and parsing them back depends on the culture that was
            /// used.
            /// </summary>
            public static string G_sCvMin = string.Empty;
            public static string G_sCvNorm = string.Empty;
            public static string G_sCvMax = string.Empty;
            public static string G_sKvMin = string.Empty;
            public static string G_sKvNorm = string.Empty;
            public static string G_sKvMax = string.Empty;
            public static string G_sKvsMin = string.Empty;
            public static string G_sKvsNorm = string.Empty;
            public static string G_sKvsMax = string.Empty;
            public static string G_sCvsMin = string.Empty;
            public static string G_sCvsNorm = string.Empty;
            public static string G_sCvsMax = string.Empty;
            public static string G_sNoiseMin = string.Empty;
            public static string G_sNoiseNorm = string.Empty;
            public static string G_sNoiseMax = string.Empty;
            /// <summary>
            /// A second Min/Norm/Max noise triple, stored apart from the one above. Writing one
            /// triple does not change the other.
            /// </summary>
            public static string G_sNoiseMinValue = string.Empty;
            public static string G_sNoiseNormValue = string.Empty;
            public static string G_sNoiseMaxValue = string.Empty;            
            public static string G_sInletVelocityMin = string.Empty;
            public static string G_sInletVelocityNorm = string.Empty;
            public static string G_sInletVelocityMax = string.Empty;
            public static string G_sOutletVelocityMin = string.Empty;
            public static string G_sOutletVelocityNorm = string.Empty;
            public static string G_sOutletVelocityMax = string.Empty;
            public static string G_sInletFlangeDiameterMin = string.Empty;
            public static string G_sInletFlangeDiameterNorm = string.Empty;
            public static string G_sInletFlangeDiameterMax = string.Empty;
            public static string G_sOutletFlangeDiameterMin = string.Empty;
            public static string G_sOutletFlangeDiameterNorm = string.Empty;
            public static string G_sOutletFlangeDiameterMax = string.Empty;
            public static string G_sFlashingMin = string.Empty;
            public static string G_sFlashingNorm = string.Empty;
            public static string G_sFlashingMax = string.Empty;
            /// <summary>
            /// The kinematic viscosity triple is stored as doubles starting at 0, not as strings
            /// like the surrounding values.
            /// </summary>
            public static double G_dKinameticViscosityMin = 0;
            public static double G_dKinameticViscosityNorm = 0;
            public static double G_dKinameticViscosityMax = 0;
            /// <summary>
            /// Holds a string choice that starts empty. An empty value matches neither a
            /// velocity-limit nor a pipe-size selection.
            /// </summary>
            public static string G_sIsSelected_VelocityLimitOrPipeSize = string.Empty;
            public static string G_sTagDescription = string.Empty; 
            /// <summary>
            /// Both this flag and G_bIsExcelCreate and G_bIsUserChange below start false and, being
            /// static, stay set for every later sizing until reset.
            /// </summary>
            public static bool G_bIsRecalculate = false;
            public static string G_sCavitationMin = string.Empty;
            public static string G_sCavitationNorm = string.Empty;
            public static string G_sCavitationMax = string.Empty;

            /// <summary>
            /// The warning strings start empty. An empty value means nothing has been written to
            /// them yet.
            /// </summary>
            public static string G_sWarningMin = string.Empty;
            public static string G_sWarningNorm = string.Empty;
            public static string G_sWarningMax = string.Empty;
            public static string G_sWarningMessage = string.Empty;

            /// <summary>
            /// G_sReductionRatio is a single value kept alongside its own Min/Norm/Max triple.
            /// Nothing here ties the four together.
            /// </summary>
            public static string G_sPipeExtension = string.Empty;
            public static string G_sReductionRatio = string.Empty;
            public static string G_sReductionRatioMin = string.Empty;
            public static string G_sReductionRatioNorm = string.Empty;
            public static string G_sReductionRatioMax = string.Empty;
            public static string G_sFlangeInletVelocityMin = string.Empty;
            public static string G_sFlangeInletVelocityNorm = string.Empty;
            public static string G_sFlangeInletVelocityMax = string.Empty;
            public static string G_sFlangeOutletVelocityMin = string.Empty;
            public static string G_sFlangeOutletVelocityNorm = string.Empty;
            public static string G_sFlangeOutletVelocityMax = string.Empty;

            public static bool G_bIsExcelCreate = false;
            /// <summary>
            /// Laminar results are strings, held separately from the iLaminorCount instance field
            /// at the top of this class.
            /// </summary>
            public static string G_sLaminarMin = string.Empty;
            public static string G_sLaminarNorm = string.Empty;
            public static string G_sLaminarMax = string.Empty;

            public static bool G_bIsUserChange = false;

           
            #endregion

        }
        #endregion

        #region Safety Valve Class
        /// <summary>
        /// Has static fields only and no instance state, so the values are shared by all users of
        /// the type and kept until overwritten.
        /// </summary>
        public class SafetyValve
        {
            public static string sPsvMin = string.Empty;
            public static string sPsvNorm = string.Empty;
            public static string sPsvMax = string.Empty;
            public static string sQsvMin = string.Empty;
            public static string sQsvNorm = string.Empty;
            public static string sQsvMax = string.Empty;
            /// <summary>
            /// A static double starting at 0.
            /// </summary>
            public static double dMax = 0;
            /// <summary>
            /// The three PED/SRV flags all start false. Being static, once set they stay set until
            /// code clears them.
            /// </summary>
            public static bool IsPEDSaved = false;
            public static bool IsPEDCalculated = false;
            public static bool IsSRVCalculated = false;
        }
        #endregion
        #region PED Class
        /// <summary>
        /// PED data for the current selection. InstancePED() returns one shared object, but the
        /// implicit public constructor still allows separate instances with their own fields.
        /// </summary>
        public class PED
        {
            private static PED vInstancePED;
            /// <summary>
            /// The string fields start as empty strings rather than null, so string methods can be
            /// called on them without a null check.
            /// </summary>
            public string sArticalNumber = string.Empty;
            public string sDiagram = string.Empty;
            public string sDeviceSafetyFun = string.Empty;
            public string sGasorLiquid = string.Empty;
            public string sPressurePN = string.Empty;
            public string sPressurePNUOM = string.Empty;
            public string sTemperature = string.Empty;
            public string sTemperatureUOM = string.Empty;
            public string sNominalDiameter = string.Empty;
            public string sNominalDiameterUOM = string.Empty;
            public string sPressureChamberVolume = string.Empty;
            public string sPEDCategory = string.Empty;
            public string sPEDCategoryMsg = string.Empty;
            public string sCode = string.Empty;
            public string sPEDText = string.Empty;
            /// <summary>
            /// bIsPEDExist starts false and iGroup starts at 0.
            /// </summary>
            public bool bIsPEDExist;
            public int iGroup;

            /// <summary>
            /// Creates the object only when vInstancePED is null and returns the same object
            /// afterwards, so fields written through it are seen by every later caller.
            /// </summary>
            public static PED InstancePED()
            {
                if (vInstancePED == null)
                {
                    vInstancePED = new PED();
                }
                return vInstancePED;
            }
        }
        #endregion
        #region PressureLoss Class
        /// <summary>
        /// Returns a shared instance through InstancePressureLoss(), but all of its data fields are
        /// static. The values are therefore shared through the type whether or not that instance is
        /// fetched.
        /// </summary>
        public class PressureLoss
        {
            private static PressureLoss vInstancePressureLoss;

            /// <summary>
            /// Builds the object on the first call and returns the same one on every later call.
            /// </summary>
            public static PressureLoss InstancePressureLoss()
            {
                if (vInstancePressureLoss == null)
                {
                    vInstancePressureLoss = new PressureLoss();
                }
                return vInstancePressureLoss;
            }

            /// <summary>
            /// The pressure-loss inputs and results are strings grouped Min, Norm and Max, and
            /// start empty.
            /// </summary>
            public static string sFlowrateMin = string.Empty;
            public static string sFlowrateNorm = string.Empty;
            public static string sFlowrateMax = string.Empty;
            public static string sPipeSize = string.Empty;
            public static string sPressureLossMin = string.Empty;
            public static string sPressureLoseNorm = string.Empty;
            public static string sPressureLoseMax = string.Empty;
            public static string sMaxPermissibleMin = string.Empty;
            public static string sMaxPermissibleNorm = string.Empty;
            public static string sMaxPermissibleMax = string.Empty;
            public static string skinematicViscosityMin = string.Empty;
            public static string skinematicViscosityNorm = string.Empty;
            public static string skinematicViscosityMax = string.Empty;
            public static string sDensityMin = string.Empty;
            public static string sDensityNorm = string.Empty;
            public static string sDensityMax = string.Empty;
            public static string sInletPressureMin = string.Empty;
            public static string sInletPressureNorm = string.Empty;
            public static string sInletPressureMax = string.Empty;
            public static string sWarningMin = string.Empty;
            public static string sWarningNorm = string.Empty;
            public static string sWarningMax = string.Empty;
            /// <summary>
            /// Unlike its neighbours, this starts with a message. That text is what readers see
            /// until a calculation replaces it.
            /// </summary>
            public static string sWarningMessage = "Pressure Loss Calculation not performed.";
             
        }
        #endregion

        #region CV/FL/XT/sigma Table
        /// <summary>
        /// These tables and the DataSet below start null. The static lookups in this class take
        /// their tables as parameters and do not read these fields.
        /// </summary>
        public DataTable dtEtaS_fi;
        public DataTable dtGx_fi;
        public DataTable dtGy_fi;
        public DataTable dtLpe1m_fi;
        public DataTable dtLpi_fi;
        public DataTable dtLpiR_fi;
        public DataTable dtLpiS_fi;
        public DataTable dtTL_fi;
        public DataTable dtfTurb_fi;
        public DataTable dtfCav_fi;
        public DataTable dtDeltaTL_fi;

        public DataSet dsCharts;
        /// <summary>
        /// A plain flag starting false.
        /// </summary>
        public bool isUpdateClosedMan;
        #endregion
       
        #endregion

        #region Function Signature
        /// <summary>
        /// The parameters are passed by ref, so the marshaller passes the address of each double.
        /// Callers must therefore pass variables, not constants or expressions. CharSet.Ansi only
        /// affects string marshalling, and no signature here has strings.
        /// </summary>
        [DllImport(Path, CharSet = CharSet.Ansi)]
        public static extern double VBPT(ref double p, ref double t);

        /// <summary>
        /// Takes pressure p and temperature t by ref, like VBPT, CPBPT, CVBPT and VNUBPT.
        /// </summary>
        [DllImport(Path, CharSet = CharSet.Ansi)]
        public static extern double HBPT(ref double p, ref double t);

        /// <summary>
        /// The only single-argument functions here are this one and H2BP, and each takes p alone.
        /// </summary>
        [DllImport(Path, CharSet = CharSet.Ansi)]
        public static extern double TBP(ref double p);

        /// <summary>
        /// Takes p and h rather than p and t.
        /// </summary>
        [DllImport(Path, CharSet = CharSet.Ansi)]
        public static extern double TBPH(ref double p, ref double h);

        [DllImport(Path, CharSet = CharSet.Ansi)]
        public static extern double H2BP(ref double p);

        [DllImport(Path, CharSet = CharSet.Ansi)]
        public static extern double CPBPT(ref double p, ref double t);

        [DllImport(Path, CharSet = CharSet.Ansi)]
        public static extern double CVBPT(ref double p, ref double t);

        [DllImport(Path, CharSet = CharSet.Ansi)]
        public static extern double VNUBPT(ref double p, ref double t);

        /// <summary>
        /// This one and VBPH take v and h as their two inputs.
        /// </summary>
        [DllImport(Path, CharSet = CharSet.Ansi)]
        public static extern double PBVH(ref double v, ref double h);

        [DllImport(Path, CharSet = CharSet.Ansi)]
        public static extern double VBPH(ref double v, ref double h);

        #endregion
        #region Enum Definitions
        /// <summary>
        /// Values start at 1, so default(TwoPhaseCalculationMethod), which is 0, matches no named
        /// member. A field of this type left unset falls outside every case.
        /// </summary>
        public enum TwoPhaseCalculationMethod
        {
            Custom = 1,
            Emerson = 2,
            Custom_ExcelMethod = 3,
            FlowControlManual = 4,
        }

        #region Fluid name enum
        /// <summary>
        /// Each member has an explicit number, so members can be reordered without changing stored
        /// values, but changing a number changes what stored values mean.
        /// </summary>
        public enum e_FluidNames
        {
            // Fluid : GAS and VAPOURS

            Acetylene = 1,
            Air = 2,
            Ammonia = 3,
            Argon = 4,
            Benzene = 5,
            Isobutane = 6,
            n_Butane = 7,
            Isobutylene = 8,
            Carbon_dioxide = 9,
            Carbon_monoxide = 10,
            Chlorine = 11,
            Ethane = 12,
            Ethylene = 13,
            Fluorine = 14,
            Freon_11 = 15,
            Freon_12 = 16,
            Freon_13 = 17,
            Freon_22 = 18,
            Helium = 19,
            n_Heptane = 20,
            Hydrogen = 21,
            Hydrogen_chloride = 22,
            Hydrogen_fluoride = 23,
            Methane = 24,
            Methyl_chloride = 25,
            Natural_gas = 26,
            Neon = 27,
            Nitric_oxide = 28,
            Nitrogen = 29,
            Octane = 30,
            Oxygen = 31,
            Pentane = 32,
            Propane = 33,
            Propylene = 34,
            Saturated_steam = 35,
            Sulphur_dioxide = 36,
            Superheated_steam = 37,

            // Fluid : Other type:Liquid

            Water = 38,
            Water_Steam = 39,
            Steam = 40,
            /// <summary>
            /// No member has the value 41. Casting 41 to e_FluidNames gives a value with no name,
            /// and Enum.IsDefined returns false for it.
            /// </summary>
            Hydrocarbon_Oil = 42,
            Diesel_Oil = 43,
            Ethanol = 44,
            Ethylene_glycol_fl = 45,
            Ethylene_oxide = 46,
            Fuel_oil_EL = 47,
            Fuel_oil_L = 48,
            Fuel_oil_M = 49,
            Fuel_oil_S = 50,
            Gas = 51,
            Gasoline_95 = 52,
            Gasoline_98 = 53,
            Liquid = 54,
            Methanol = 55,
            Propanol = 56,
            Other = 57,
            mineral_oil = 58,
        }
        #endregion Fluid name enum

        #region  FluidType Enum
        /// <summary>
        /// The first four values are consecutive, from 8001 to 8004, but Water jumps to 8129. Code
        /// that loops over a numeric range of these IDs would miss it.
        /// </summary>
        public enum e_FluidType
        {
            Liquid = 8001,
            Gas = 8002,
            TwoPhase = 8003,
            Steam = 8004,
            /// <summary>
            /// Casting this value, or Steam, to FluidState yields a number that FluidState has no
            /// member for.
            /// </summary>
            Water = 8129

        }
        #endregion FluidType Enum

        #region Calculation Type Enum

        /// <summary>
        /// Numbering starts at 1, so an unset field of this type is 0, which has no name here.
        /// </summary>
        public enum CalculationType
        {
            Cv = 1,
            Flow = 2,
            P1 = 3,
            P2 = 4,
            ByForm1 = 5,
            Plot = 6
        }

        #endregion

        #region Fluid State Enum
        /// <summary>
        /// Fluid state of the sizing input, held in sizingDataFromUserInput.FluidState. The ids are
        /// those of e_FluidType, so 8003 read by the velocity classes is TwoPhase.
        /// </summary>
        public enum FluidState
        {
            /// <summary>
            /// Because the numbers match e_FluidType, a cast between the two enums keeps the
            /// meaning for these three members.
            /// </summary>
            Liquid = 8001,
            Gas = 8002,
            TwoPhase = 8003
        }
        #endregion

        #region Flow Type Enum
        /// <summary>
        /// Flow regime written to sizingParameters.FlowType; the liquid sizing writes the same 1 and
        /// 2 as literals.
        /// </summary>
        public enum FlowType
        {
            /// <summary>
            /// An unset FlowType field is 0, which is neither Laminar nor Turbulent.
            /// </summary>
            Laminar = 1,
            Turbulent = 2
        }
        #endregion

        #region Flow State Condition Enum
        /// <summary>
        /// Flow state written to sizingParameters.FlowStateCondition by the 2012 solver. The values
        /// match the literals of the liquid sizing: 1 for a valve that passes its flow below the
        /// choked limit, 5 for an outlet pressure at or below vapour pressure.
        /// </summary>
        public enum FlowStateCondition
        {
            /// <summary>
            /// Only 1 and 5 are named. Any value from 2 to 4 cast to this type has no name.
            /// </summary>
            PartialOpen = 1,
            FullCavitation = 5
        }
        #endregion
        #endregion Enum Definitions

        #region Method Definition
        /// <summary>
        /// Field initializers run before this body, so iLanguageId, the empty strings and the
        /// three-slot array already exist here. The body then fills in defaults that the
        /// declarations leave unset. Any field it does not touch keeps its type default.
        /// </summary>
        private clsGlobalVariables()
        { 
            G_sDetectingPoint = "Outlet of Air Set";
            G_sDefaultAirConnection = "NPT";
            G_sDefaultElectConnection = ".5 Inch NPTF";
            G_sErrorTitle = " Error...";
            G_LanguageID = 1;
            G_sSCFirstHeading = "Max";
            G_sSCSecondHeading = "Norm";
            G_sSCThirdHeading = "Min";
            G_sSCFourthHeading = "Cond4";
            G_sSCFifthHeading = "Cond5";
            // Numeric defaults are assigned as bare numbers, with no unit conversion applied in
            // this class.
            G_dDefaultMaxLiquidVelocity = 33;
            G_dDefaultPreliminaryFL = .9;
            G_dDefaultCVOversizeFactor = 1;            
            G_dDefaultMinSoundLevel = 70;
            G_dDefaultMaxSoundLevel = 85;
            G_sDefaultSoundLevTolerance = "IEC";
            G_iDefaultPrintInfoMessages = 1;            
            G_iVCVTVolCalculationID = 0;
            G_iDefaultAirConnectionID = 0;
            G_iDefaultElectConnectionID = 0;
            // sInputConnString is set to an empty string on the same line, which makes it the only
            // connection string that is not null after construction.
            G_iDetectingPointID = 0; sInputConnString = "";
        }
        /// <summary>
        /// Builds the single instance only when objclsGlobalVariables is null. It returns nothing,
        /// so callers read objclsGlobalVariables afterwards. Calling it again keeps the existing
        /// object and all its state, and nothing here resets the fields.
        /// </summary>
        public static void GetclsGlobalVariablesInstance()
        {
            object thisLock = new Object();
            lock (thisLock)
            {
               if (objclsGlobalVariables == null)
                {
                    objclsGlobalVariables = new clsGlobalVariables();
                }
            }
        }
        #region Method1
        public void SetMyCulture()
        {
        }

        /// <summary>
        /// Looks up a coefficient for a percent open from row 0 of DT_FD. The table needs columns
        /// PO10 to PO90, plus PO100 for the top bracket. The method picks the 10-percent bracket
        /// containing percetOpen and passes both bracket ends and their column values to
        /// UOMConversion.UnitConversion.Interpolate.
        /// </summary>
        public static double CalculateFD_CvTable(double percetOpen, DataTable DT_FD)
        {
            // 1.0 is returned unchanged when the table is null or has no rows, when PO70 or PO80
            // is empty, when percetOpen is below 0 or above 100, or when it is 90 to 100 and the
            // table has fewer than ten columns.
            double dfd = 1.0;

            if (DT_FD != null && DT_FD.Rows.Count > 0)
            {
                if (string.IsNullOrEmpty(DT_FD.Rows[0]["PO80"].ToString()) || string.IsNullOrEmpty(DT_FD.Rows[0]["PO70"].ToString()))
                    return dfd;

                // fd
                if (DT_FD.Columns.Count > 9 && percetOpen >= 90 && percetOpen <= 100)
                {
                    // This top bracket is closed at both 90 and 100 and reads PO100, so it is
                    // guarded by the column count. With ten or more columns, percetOpen 100
                    // becomes Interpolate(100, 90, 100, PO90, PO100).
                    dfd = UOMConversion.UnitConversion.Interpolate(percetOpen, 90, 100, Convert.ToDouble(DT_FD.Rows[0]["PO90"]), Convert.ToDouble(DT_FD.Rows[0]["PO100"]));
                }
                // The lower brackets are half-open, from low up to but not including low+10.
                // Together with the closed top bracket, no two overlap, so at most one branch
                // assigns dfd. For example, 85 becomes Interpolate(85, 80, 90, PO80, PO90), and 80
                // lands here rather than in the 70 to 80 bracket.
                if (percetOpen >= 80 && percetOpen < 90)
                {
                    dfd = UOMConversion.UnitConversion.Interpolate(percetOpen, 80, 90, Convert.ToDouble(DT_FD.Rows[0]["PO80"]), Convert.ToDouble(DT_FD.Rows[0]["PO90"]));
                }

                if (percetOpen >= 70 && percetOpen < 80)
                {
                    dfd = UOMConversion.UnitConversion.Interpolate(percetOpen, 70, 80, Convert.ToDouble(DT_FD.Rows[0]["PO70"]), Convert.ToDouble(DT_FD.Rows[0]["PO80"]));
                }

                if (percetOpen >= 60 && percetOpen < 70)
                {
                    dfd = UOMConversion.UnitConversion.Interpolate(percetOpen, 60, 70, Convert.ToDouble(DT_FD.Rows[0]["PO60"]), Convert.ToDouble(DT_FD.Rows[0]["PO70"]));
                }

                if (percetOpen >= 50 && percetOpen < 60)
                {
                    dfd = UOMConversion.UnitConversion.Interpolate(percetOpen, 50, 60, Convert.ToDouble(DT_FD.Rows[0]["PO50"]), Convert.ToDouble(DT_FD.Rows[0]["PO60"]));
                }

                if (percetOpen >= 40 && percetOpen < 50)
                {
                    dfd = UOMConversion.UnitConversion.Interpolate(percetOpen, 40, 50, Convert.ToDouble(DT_FD.Rows[0]["PO40"]), Convert.ToDouble(DT_FD.Rows[0]["PO50"]));
                }

                if (percetOpen >= 30 && percetOpen < 40)
                {
                    dfd = UOMConversion.UnitConversion.Interpolate(percetOpen, 30, 40, Convert.ToDouble(DT_FD.Rows[0]["PO30"]), Convert.ToDouble(DT_FD.Rows[0]["PO40"]));
                }

                if (percetOpen >= 20 && percetOpen < 30)
                {
                    dfd = UOMConversion.UnitConversion.Interpolate(percetOpen, 20, 30, Convert.ToDouble(DT_FD.Rows[0]["PO20"]), Convert.ToDouble(DT_FD.Rows[0]["PO30"]));
                }

                if (percetOpen >= 10 && percetOpen < 20)
                {
                    dfd = UOMConversion.UnitConversion.Interpolate(percetOpen, 10, 20, Convert.ToDouble(DT_FD.Rows[0]["PO10"]), Convert.ToDouble(DT_FD.Rows[0]["PO20"]));
                }

                if (percetOpen >= 0 && percetOpen < 10)
                {
                    // Below 10 percent there is no PO0 column, so this call passes PO10 as both
                    // end values, with x running from 0 to 10.
                    dfd = UOMConversion.UnitConversion.Interpolate(percetOpen, 0, 10, Convert.ToDouble(DT_FD.Rows[0]["PO10"]), Convert.ToDouble(DT_FD.Rows[0]["PO10"]));
                }
            }
            return dfd;
        }

        /// <summary>
        /// Uses the same bracket layout as CalculateFD_CvTable, reading row 0 of DT_FL, but falls
        /// back to 0.90.
        /// </summary>
        public static double CalculateFL_CvTable(double percetOpen, DataTable DT_FL)
        {
            // 0.90 is returned for a null or empty table, an empty PO70 or PO80, a percent outside
            // 0 to 100, or a percent from 90 to 100 with fewer than ten columns.
            double dfl = 0.90;

            if (DT_FL != null && DT_FL.Rows.Count > 0)
            {
                // A DBNull in either column converts to an empty string and returns the default.
                if (string.IsNullOrEmpty(DT_FL.Rows[0]["PO80"].ToString()) || string.IsNullOrEmpty(DT_FL.Rows[0]["PO70"].ToString()))
                    return dfl;

                // fl
                if (DT_FL.Columns.Count > 9 && percetOpen >= 90 && percetOpen <= 100)
                {
                    // Runs only when there are at least ten columns. For example, 95 becomes
                    // Interpolate(95, 90, 100, PO90, PO100).
                    dfl = UOMConversion.UnitConversion.Interpolate(percetOpen, 90, 100, Convert.ToDouble(DT_FL.Rows[0]["PO90"]), Convert.ToDouble(DT_FL.Rows[0]["PO100"]));
                }
                if (percetOpen >= 80 && percetOpen < 90)
                {
                    dfl = UOMConversion.UnitConversion.Interpolate(percetOpen, 80, 90, Convert.ToDouble(DT_FL.Rows[0]["PO80"]), Convert.ToDouble(DT_FL.Rows[0]["PO90"]));
                }

                // For example, 72.5 falls in this bracket and becomes Interpolate(72.5, 70, 80,
                // PO70, PO80).
                if (percetOpen >= 70 && percetOpen < 80)
                {
                    dfl = UOMConversion.UnitConversion.Interpolate(percetOpen, 70, 80, Convert.ToDouble(DT_FL.Rows[0]["PO70"]), Convert.ToDouble(DT_FL.Rows[0]["PO80"]));
                }

                if (percetOpen >= 60 && percetOpen < 70)
                {
                    dfl = UOMConversion.UnitConversion.Interpolate(percetOpen, 60, 70, Convert.ToDouble(DT_FL.Rows[0]["PO60"]), Convert.ToDouble(DT_FL.Rows[0]["PO70"]));
                }

                if (percetOpen >= 50 && percetOpen < 60)
                {
                    dfl = UOMConversion.UnitConversion.Interpolate(percetOpen, 50, 60, Convert.ToDouble(DT_FL.Rows[0]["PO50"]), Convert.ToDouble(DT_FL.Rows[0]["PO60"]));
                }

                if (percetOpen >= 40 && percetOpen < 50)
                {
                    dfl = UOMConversion.UnitConversion.Interpolate(percetOpen, 40, 50, Convert.ToDouble(DT_FL.Rows[0]["PO40"]), Convert.ToDouble(DT_FL.Rows[0]["PO50"]));
                }

                if (percetOpen >= 30 && percetOpen < 40)
                {
                    dfl = UOMConversion.UnitConversion.Interpolate(percetOpen, 30, 40, Convert.ToDouble(DT_FL.Rows[0]["PO30"]), Convert.ToDouble(DT_FL.Rows[0]["PO40"]));
                }

                if (percetOpen >= 20 && percetOpen < 30)
                {
                    dfl = UOMConversion.UnitConversion.Interpolate(percetOpen, 20, 30, Convert.ToDouble(DT_FL.Rows[0]["PO20"]), Convert.ToDouble(DT_FL.Rows[0]["PO30"]));
                }

                if (percetOpen >= 10 && percetOpen < 20)
                {
                    dfl = UOMConversion.UnitConversion.Interpolate(percetOpen, 10, 20, Convert.ToDouble(DT_FL.Rows[0]["PO10"]), Convert.ToDouble(DT_FL.Rows[0]["PO20"]));
                }

                if (percetOpen >= 0 && percetOpen < 10)
                {
                    // PO10 is given as both end values because no column exists for 0 percent.
                    dfl = UOMConversion.UnitConversion.Interpolate(percetOpen, 0, 10, Convert.ToDouble(DT_FL.Rows[0]["PO10"]), Convert.ToDouble(DT_FL.Rows[0]["PO10"]));
                }
            }
            return dfl;
        }

        /// <summary>
        /// Reads row 0 of DT_Cv with the same ten brackets as the other _CvTable lookups, and
        /// returns 0.90 when no bracket applies.
        /// </summary>
        public static double CalculateCv_CvTable(double percetOpen, DataTable DT_Cv)
        {
            // 0.90 is also what callers get for an empty PO70 or PO80, or for a percent outside 0
            // to 100, so it cannot be told apart from a table value of 0.90.
            double dCv = 0.90;

            if (DT_Cv != null && DT_Cv.Rows.Count > 0)
            {
                // Checks only PO70 and PO80 for emptiness. Other columns are converted without a
                // check when their bracket is chosen.
                if (string.IsNullOrEmpty(DT_Cv.Rows[0]["PO80"].ToString()) || string.IsNullOrEmpty(DT_Cv.Rows[0]["PO70"].ToString()))
                    return dCv;

                // Cv
                if (DT_Cv.Columns.Count > 9 && percetOpen >= 90 && percetOpen <= 100)
                {
                    // Needs at least ten columns. Otherwise a percent from 90 to 100 falls through
                    // to the 0.90 default.
                    dCv = UOMConversion.UnitConversion.Interpolate(percetOpen, 90, 100, Convert.ToDouble(DT_Cv.Rows[0]["PO90"]), Convert.ToDouble(DT_Cv.Rows[0]["PO100"]));
                }
                if (percetOpen >= 80 && percetOpen < 90)
                {
                    dCv = UOMConversion.UnitConversion.Interpolate(percetOpen, 80, 90, Convert.ToDouble(DT_Cv.Rows[0]["PO80"]), Convert.ToDouble(DT_Cv.Rows[0]["PO90"]));
                }

                if (percetOpen >= 70 && percetOpen < 80)
                {
                    dCv = UOMConversion.UnitConversion.Interpolate(percetOpen, 70, 80, Convert.ToDouble(DT_Cv.Rows[0]["PO70"]), Convert.ToDouble(DT_Cv.Rows[0]["PO80"]));
                }

                if (percetOpen >= 60 && percetOpen < 70)
                {
                    dCv = UOMConversion.UnitConversion.Interpolate(percetOpen, 60, 70, Convert.ToDouble(DT_Cv.Rows[0]["PO60"]), Convert.ToDouble(DT_Cv.Rows[0]["PO70"]));
                }

                if (percetOpen >= 50 && percetOpen < 60)
                {
                    // For example, 55 becomes Interpolate(55, 50, 60, PO50, PO60).
                    dCv = UOMConversion.UnitConversion.Interpolate(percetOpen, 50, 60, Convert.ToDouble(DT_Cv.Rows[0]["PO50"]), Convert.ToDouble(DT_Cv.Rows[0]["PO60"]));
                }

                if (percetOpen >= 40 && percetOpen < 50)
                {
                    dCv = UOMConversion.UnitConversion.Interpolate(percetOpen, 40, 50, Convert.ToDouble(DT_Cv.Rows[0]["PO40"]), Convert.ToDouble(DT_Cv.Rows[0]["PO50"]));
                }

                if (percetOpen >= 30 && percetOpen < 40)
                {
                    dCv = UOMConversion.UnitConversion.Interpolate(percetOpen, 30, 40, Convert.ToDouble(DT_Cv.Rows[0]["PO30"]), Convert.ToDouble(DT_Cv.Rows[0]["PO40"]));
                }

                if (percetOpen >= 20 && percetOpen < 30)
                {
                    dCv = UOMConversion.UnitConversion.Interpolate(percetOpen, 20, 30, Convert.ToDouble(DT_Cv.Rows[0]["PO20"]), Convert.ToDouble(DT_Cv.Rows[0]["PO30"]));
                }

                if (percetOpen >= 10 && percetOpen < 20)
                {
                    dCv = UOMConversion.UnitConversion.Interpolate(percetOpen, 10, 20, Convert.ToDouble(DT_Cv.Rows[0]["PO10"]), Convert.ToDouble(DT_Cv.Rows[0]["PO20"]));
                }

                if (percetOpen >= 0 && percetOpen < 10)
                {
                    // PO10 serves as both end values below 10 percent.
                    dCv = UOMConversion.UnitConversion.Interpolate(percetOpen, 0, 10, Convert.ToDouble(DT_Cv.Rows[0]["PO10"]), Convert.ToDouble(DT_Cv.Rows[0]["PO10"]));
                }
            }
            return dCv;
        }

        /// <summary>
        /// Same lookup as the other _CvTable methods over DT_SigmaMR, with a default of 0.9.
        /// </summary>
        public static double CalculateSigmaMR_CvTable(double percetOpen, DataTable DT_SigmaMR)
        {
            // Returned unchanged when the table is null or empty, when PO70 or PO80 is empty, or
            // when percetOpen lies outside every bracket.
            double dSigmaMR = 0.9;

            if (DT_SigmaMR != null && DT_SigmaMR.Rows.Count > 0)
            {
                if (string.IsNullOrEmpty(DT_SigmaMR.Rows[0]["PO80"].ToString()) || string.IsNullOrEmpty(DT_SigmaMR.Rows[0]["PO70"].ToString()))
                    return dSigmaMR;

                // Sigma MR
                if (DT_SigmaMR.Columns.Count > 9 && percetOpen >= 90 && percetOpen <= 100)
                {
                    // Guarded by the column count because it reads PO100.
                    dSigmaMR = UOMConversion.UnitConversion.Interpolate(percetOpen, 90, 100, Convert.ToDouble(DT_SigmaMR.Rows[0]["PO90"]), Convert.ToDouble(DT_SigmaMR.Rows[0]["PO100"]));
                }
                if (percetOpen >= 80 && percetOpen < 90)
                {
                    dSigmaMR = UOMConversion.UnitConversion.Interpolate(percetOpen, 80, 90, Convert.ToDouble(DT_SigmaMR.Rows[0]["PO80"]), Convert.ToDouble(DT_SigmaMR.Rows[0]["PO90"]));
                }

                if (percetOpen >= 70 && percetOpen < 80)
                {
                    dSigmaMR = UOMConversion.UnitConversion.Interpolate(percetOpen, 70, 80, Convert.ToDouble(DT_SigmaMR.Rows[0]["PO70"]), Convert.ToDouble(DT_SigmaMR.Rows[0]["PO80"]));
                }

                if (percetOpen >= 60 && percetOpen < 70)
                {
                    dSigmaMR = UOMConversion.UnitConversion.Interpolate(percetOpen, 60, 70, Convert.ToDouble(DT_SigmaMR.Rows[0]["PO60"]), Convert.ToDouble(DT_SigmaMR.Rows[0]["PO70"]));
                }

                if (percetOpen >= 50 && percetOpen < 60)
                {
                    dSigmaMR = UOMConversion.UnitConversion.Interpolate(percetOpen, 50, 60, Convert.ToDouble(DT_SigmaMR.Rows[0]["PO50"]), Convert.ToDouble(DT_SigmaMR.Rows[0]["PO60"]));
                }

                if (percetOpen >= 40 && percetOpen < 50)
                {
                    // For example, 45 becomes Interpolate(45, 40, 50, PO40, PO50).
                    dSigmaMR = UOMConversion.UnitConversion.Interpolate(percetOpen, 40, 50, Convert.ToDouble(DT_SigmaMR.Rows[0]["PO40"]), Convert.ToDouble(DT_SigmaMR.Rows[0]["PO50"]));
                }

                if (percetOpen >= 30 && percetOpen < 40)
                {
                    dSigmaMR = UOMConversion.UnitConversion.Interpolate(percetOpen, 30, 40, Convert.ToDouble(DT_SigmaMR.Rows[0]["PO30"]), Convert.ToDouble(DT_SigmaMR.Rows[0]["PO40"]));
                }

                if (percetOpen >= 20 && percetOpen < 30)
                {
                    dSigmaMR = UOMConversion.UnitConversion.Interpolate(percetOpen, 20, 30, Convert.ToDouble(DT_SigmaMR.Rows[0]["PO20"]), Convert.ToDouble(DT_SigmaMR.Rows[0]["PO30"]));
                }

                if (percetOpen >= 10 && percetOpen < 20)
                {
                    dSigmaMR = UOMConversion.UnitConversion.Interpolate(percetOpen, 10, 20, Convert.ToDouble(DT_SigmaMR.Rows[0]["PO10"]), Convert.ToDouble(DT_SigmaMR.Rows[0]["PO20"]));
                }

                if (percetOpen >= 0 && percetOpen < 10)
                {
                    // Uses PO10 for both ends below 10 percent.
                    dSigmaMR = UOMConversion.UnitConversion.Interpolate(percetOpen, 0, 10, Convert.ToDouble(DT_SigmaMR.Rows[0]["PO10"]), Convert.ToDouble(DT_SigmaMR.Rows[0]["PO10"]));
                }
            }
            return dSigmaMR;
        }

        /// <summary>
        /// Same bracket lookup over DT_XT, with 0.75 as its default instead of 0.9.
        /// </summary>
        public static double CalculateXT_CvTable(double percetOpen, DataTable DT_XT)
        {
            // Returned when no bracket applies or the table is null, empty, or has an empty PO70
            // or PO80.
            double dXT = 0.75;

            if (DT_XT != null && DT_XT.Rows.Count > 0)
            {
                if (string.IsNullOrEmpty(DT_XT.Rows[0]["PO80"].ToString()) || string.IsNullOrEmpty(DT_XT.Rows[0]["PO70"].ToString()))
                    return dXT;

                // XT
                if (DT_XT.Columns.Count > 9 && percetOpen >= 90 && percetOpen <= 100)
                {
                    // With fewer than ten columns, 90 to 100 percent keeps 0.75.
                    dXT = UOMConversion.UnitConversion.Interpolate(percetOpen, 90, 100, Convert.ToDouble(DT_XT.Rows[0]["PO90"]), Convert.ToDouble(DT_XT.Rows[0]["PO100"]));
                }
                if (percetOpen >= 80 && percetOpen < 90)
                {
                    dXT = UOMConversion.UnitConversion.Interpolate(percetOpen, 80, 90, Convert.ToDouble(DT_XT.Rows[0]["PO80"]), Convert.ToDouble(DT_XT.Rows[0]["PO90"]));
                }

                if (percetOpen >= 70 && percetOpen < 80)
                {
                    dXT = UOMConversion.UnitConversion.Interpolate(percetOpen, 70, 80, Convert.ToDouble(DT_XT.Rows[0]["PO70"]), Convert.ToDouble(DT_XT.Rows[0]["PO80"]));
                }

                if (percetOpen >= 60 && percetOpen < 70)
                {
                    dXT = UOMConversion.UnitConversion.Interpolate(percetOpen, 60, 70, Convert.ToDouble(DT_XT.Rows[0]["PO60"]), Convert.ToDouble(DT_XT.Rows[0]["PO70"]));
                }

                if (percetOpen >= 50 && percetOpen < 60)
                {
                    dXT = UOMConversion.UnitConversion.Interpolate(percetOpen, 50, 60, Convert.ToDouble(DT_XT.Rows[0]["PO50"]), Convert.ToDouble(DT_XT.Rows[0]["PO60"]));
                }

                if (percetOpen >= 40 && percetOpen < 50)
                {
                    dXT = UOMConversion.UnitConversion.Interpolate(percetOpen, 40, 50, Convert.ToDouble(DT_XT.Rows[0]["PO40"]), Convert.ToDouble(DT_XT.Rows[0]["PO50"]));
                }

                if (percetOpen >= 30 && percetOpen < 40)
                {
                    dXT = UOMConversion.UnitConversion.Interpolate(percetOpen, 30, 40, Convert.ToDouble(DT_XT.Rows[0]["PO30"]), Convert.ToDouble(DT_XT.Rows[0]["PO40"]));
                }

                if (percetOpen >= 20 && percetOpen < 30)
                {
                    // For example, 25 becomes Interpolate(25, 20, 30, PO20, PO30).
                    dXT = UOMConversion.UnitConversion.Interpolate(percetOpen, 20, 30, Convert.ToDouble(DT_XT.Rows[0]["PO20"]), Convert.ToDouble(DT_XT.Rows[0]["PO30"]));
                }

                if (percetOpen >= 10 && percetOpen < 20)
                {
                    dXT = UOMConversion.UnitConversion.Interpolate(percetOpen, 10, 20, Convert.ToDouble(DT_XT.Rows[0]["PO10"]), Convert.ToDouble(DT_XT.Rows[0]["PO20"]));
                }

                if (percetOpen >= 0 && percetOpen < 10)
                {
                    // PO10 is both end values here.
                    dXT = UOMConversion.UnitConversion.Interpolate(percetOpen, 0, 10, Convert.ToDouble(DT_XT.Rows[0]["PO10"]), Convert.ToDouble(DT_XT.Rows[0]["PO10"]));
                }
            }
            return dXT;
        }

        /// <summary>
        /// Runs the percent-open table backwards. cV is compared against the row 0 values PO10 to
        /// PO100, and the two column values that bracket it are passed to
        /// UOMConversion.UnitConversion.Interpolate with the matching percents as the output range.
        /// The brackets fit together only when the row values rise with percent open. Otherwise
        /// several ifs can match, and the last one to match wins.
        /// </summary>
        public static double CalculateEstimateStroke(double cV,DataTable DT,int percentOpenLimit)
        {
            // Stays 0 when no band matches, and the clamp at the end then turns that into 100.
            double dStroke = 0;
            if (DT != null && DT.Rows.Count > 0)
            {
                // This early return gives 0 and skips the final clamp, so it is the only way the
                // method returns 0. A null or empty table instead reaches the clamp and returns
                // 100.
                if (string.IsNullOrEmpty(DT.Rows[0]["PO80"].ToString()) || string.IsNullOrEmpty(DT.Rows[0]["PO70"].ToString()))
                    return dStroke;

                // The top band is tried here only when percentOpenLimit is exactly 100. For
                // example, with PO90 = 40, PO100 = 50 and cV = 45, the call is Interpolate(45, 40,
                // 50, 90, 100).
                if (DT.Columns.Count > 9 && cV >= Convert.ToDouble(DT.Rows[0]["PO90"]) && cV <= Convert.ToDouble(DT.Rows[0]["PO100"]) && percentOpenLimit == 100)
                {
                    dStroke = UOMConversion.UnitConversion.Interpolate(cV, Convert.ToDouble(DT.Rows[0]["PO90"]), Convert.ToDouble(DT.Rows[0]["PO100"]), 90, 100);
                }
                // For example, with PO80 = 30, PO90 = 40 and cV = 35, the call is Interpolate(35,
                // 30, 40, 80, 90).
                if (cV >= Convert.ToDouble(DT.Rows[0]["PO80"]) && cV < Convert.ToDouble(DT.Rows[0]["PO90"]))
                {
                    if (percentOpenLimit <= 100 || percentOpenLimit >= 90)
                    {
                        dStroke = UOMConversion.UnitConversion.Interpolate(cV, Convert.ToDouble(DT.Rows[0]["PO80"]), Convert.ToDouble(DT.Rows[0]["PO90"]), 80, 90);
                    }
                }

                if (cV >= Convert.ToDouble(DT.Rows[0]["PO70"]) && cV < Convert.ToDouble(DT.Rows[0]["PO80"]))
                {
                    if (percentOpenLimit <= 100 || percentOpenLimit >= 80)
                    {
                        dStroke = UOMConversion.UnitConversion.Interpolate(cV, Convert.ToDouble(DT.Rows[0]["PO70"]), Convert.ToDouble(DT.Rows[0]["PO80"]), 70, 80);
                    }
                }

                // The bands from here down apply regardless of percentOpenLimit. For example, with
                // PO60 = 12, PO70 = 20 and cV = 16, the call is Interpolate(16, 12, 20, 60, 70).
                if (cV >= Convert.ToDouble(DT.Rows[0]["PO60"]) && cV < Convert.ToDouble(DT.Rows[0]["PO70"]))
                {
                    dStroke = UOMConversion.UnitConversion.Interpolate(cV, Convert.ToDouble(DT.Rows[0]["PO60"]), Convert.ToDouble(DT.Rows[0]["PO70"]), 60, 70);
                }

                if (cV >= Convert.ToDouble(DT.Rows[0]["PO50"]) && cV < Convert.ToDouble(DT.Rows[0]["PO60"]))
                {
                    dStroke = UOMConversion.UnitConversion.Interpolate(cV, Convert.ToDouble(DT.Rows[0]["PO50"]), Convert.ToDouble(DT.Rows[0]["PO60"]), 50, 60);
                }

                if (cV >= Convert.ToDouble(DT.Rows[0]["PO40"]) && cV < Convert.ToDouble(DT.Rows[0]["PO50"]))
                {
                    dStroke = UOMConversion.UnitConversion.Interpolate(cV, Convert.ToDouble(DT.Rows[0]["PO40"]), Convert.ToDouble(DT.Rows[0]["PO50"]), 40, 50);
                }

                if (cV >= Convert.ToDouble(DT.Rows[0]["PO30"]) && cV < Convert.ToDouble(DT.Rows[0]["PO40"]))
                {
                    dStroke = UOMConversion.UnitConversion.Interpolate(cV, Convert.ToDouble(DT.Rows[0]["PO30"]), Convert.ToDouble(DT.Rows[0]["PO40"]), 30, 40);
                }

                if (cV >= Convert.ToDouble(DT.Rows[0]["PO20"]) && cV < Convert.ToDouble(DT.Rows[0]["PO30"]))
                {
                    dStroke = UOMConversion.UnitConversion.Interpolate(cV, Convert.ToDouble(DT.Rows[0]["PO20"]), Convert.ToDouble(DT.Rows[0]["PO30"]), 20, 30);
                }

                if (cV >= Convert.ToDouble(DT.Rows[0]["PO10"]) && cV < Convert.ToDouble(DT.Rows[0]["PO20"]))
                {
                    dStroke = UOMConversion.UnitConversion.Interpolate(cV, Convert.ToDouble(DT.Rows[0]["PO10"]), Convert.ToDouble(DT.Rows[0]["PO20"]), 10, 20);
                }
                // The bottom band runs from 0 up to PO10 and maps onto 0 to 10 percent. A negative
                // cV matches no band.
                if (cV >= 0 && cV < Convert.ToDouble(DT.Rows[0]["PO10"]))
                {
                    dStroke = UOMConversion.UnitConversion.Interpolate(cV, 0, Convert.ToDouble(DT.Rows[0]["PO10"]), 0, 10);
                }
                // Repeats the top-band lookup when nothing was assigned, which covers a cV from
                // PO90 to PO100 that was skipped above because percentOpenLimit was not 100.
                if (dStroke == 0 && DT.Columns.Count > 9 && cV >= Convert.ToDouble(DT.Rows[0]["PO90"]) && cV <= Convert.ToDouble(DT.Rows[0]["PO100"]))
                {
                    dStroke = UOMConversion.UnitConversion.Interpolate(cV, Convert.ToDouble(DT.Rows[0]["PO90"]), Convert.ToDouble(DT.Rows[0]["PO100"]), 90, 100);
                }
                // A negative interpolated stroke is replaced by 100 before the final range check.
                if (dStroke < 0)
                    dStroke = 100;
            }
            // Any stroke of 0 or less, or above 100, becomes 100. That covers a cV above PO100, a
            // cV below 0, and any cV that falls in no band.
            if (dStroke <= 0 || dStroke > 100)
                dStroke = 100;

            return dStroke;
        }
        #endregion Method
        #endregion Method Definition
    }
}
