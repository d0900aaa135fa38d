/*
 * Wraps one user-preferences record for the business layer. A UserPreferencesDL held in BaseDL
 * supplies the row, and nearly every public property reads or writes the BaseDL column with the
 * same name, converting the value with Convert when it is read. The constructor also attaches a
 * UserPreferencesPersonalization relation, loads it at once and wraps each of its rows in the
 * UserPreferencesPersonalizations collection. UserName is the exception among the properties:
 * every read runs a fresh query against the user data through GetUserPreference. Save, Delete,
 * Copy and CopyProfile each open a transaction on UserSqlConnection, act on the parent row first
 * and then on every relation, and commit or roll back the whole set together.
 */
using System;
using DL.Common;
using BL.Common;
using Shared;
using DL.CPQ;

namespace BL.CPQ
{
    /// <summary>
    /// Class to represent logic about user preferences
    /// </summary>
    public class UserPreferencesBL : BaseBL
    {
        /// <summary>
        /// Shared user-table data object. It is created once in the constructor and reused by every
        /// GetUserPreference call, which attaches it to a new host and replaces its filter each
        /// time.
        /// </summary>
        private UserDL UserDL;
        /// <summary>
        /// Holds the constructor's formMode argument, the same value the preferences and
        /// personalization data objects were built with.
        /// </summary>
        public CommonShared.FormMode FormMode;
        /// <summary>
        /// Business wrappers for the personalization rows. The constructor fills this collection
        /// once, and no method in this class refills it after Save, Delete or a copy.
        /// </summary>
        public UserPreferencesPersonalizations UserPreferencesPersonalizations;
        /// <summary>
        /// Constructor
        /// </summary>
        public UserPreferencesBL(CommonShared.FormMode formMode, int loginUserid, int profileid)
        {
            // The user-table data object is always built in Preview mode, whatever formMode is
            // passed in, and this class only reads from it, in GetUserPreference.
            UserDL = new UserDL(CommonShared.FormMode.Preview);
            // The preferences data object is scoped by the active profile id from CommonShared
            // plus the login user and profile id passed in. The personalization data object below
            // gets the same four arguments, so both are built against the same scope.
            BaseDL = new UserPreferencesDL(CommonShared.ActiveUserProfileId, loginUserid, formMode, profileid);
            FormMode = formMode;
            // Registers the personalization data under the key "UserPreferencesPersonalization".
            // Lookups in this constructor use that exact string, while Save, Delete and the copy
            // methods reach the relation by iterating BaseDL.relations instead.
            BaseDL.relations.Add(new DL.Common.Relation("UserPreferencesPersonalization", new UserPreferences_PersonalizationDL(CommonShared.ActiveUserProfileId, loginUserid, formMode, profileid)));
            // The relation gets this object's connection here, before the load two lines down.
            // Save, Delete and the copy methods assign it again, together with the transaction.
            BaseDL.relations["UserPreferencesPersonalization"].UserSqlConnection = UserSqlConnection;
            UserPreferencesPersonalizations = new UserPreferencesPersonalizations();
            // Loads the personalization rows straight away, with the same false argument
            // GetUserPreference uses, so RowCount in the loop reflects what that load returned.
            BaseDL.relations["UserPreferencesPersonalization"].GetData(false);
            // Creates one wrapper per loaded row, in row order; when the load returns zero rows
            // the collection stays empty. Each wrapper receives its source row and this object as
            // its owner.
            for (int i = 0; i < BaseDL.relations["UserPreferencesPersonalization"].RowCount; i++)
            {
                UserPreferencesPersonalizations.Add(new UserPreferencesPersonalization(BaseDL.relations["UserPreferencesPersonalization"].GetRow(i), this));
            }
        }



        /// <summary>
        /// function gets the user name
        /// </summary>
        /// <returns>string</returns>
        public string GetUserPreference()
        {
            // A throwaway preferences data object, in Preview mode with profile id 0, serves only
            // as a host for the user relation. None of its own columns are read.
            UserPreferencesDL setBytesDL = new UserPreferencesDL(CommonShared.ActiveUserProfileId, CommonShared.LoginUserId, CommonShared.FormMode.Preview, 0);
            // Attaches the shared UserDL field to this new host. Because the field is the same
            // instance on every call, its filter and loaded data are replaced each time this
            // method runs.
            setBytesDL.relations.Add(new DL.Common.Relation("UserPreferenceUser", UserDL));
            // Filters on CommonShared.LoginUserId, not on this record's UserID property. With a
            // login id of 42 the clause is " UserID= 42".
            setBytesDL.relations["UserPreferenceUser"].WhereClause = " UserID= " + CommonShared.LoginUserId;
            setBytesDL.relations["UserPreferenceUser"].GetData(false);
            // Returns the string form of the UserName column from the loaded user data. Because
            // the UserName property calls this method, every read of that property repeats the
            // query.
            return setBytesDL.relations["UserPreferenceUser"]["UserName"].ToString();
        }

        /// <summary>
        /// Representative Name
        /// </summary>
        public string RepresentativeName
        {
            // Convert.ToString turns a DBNull column into an empty string, so string properties
            // like this one return "" for an unset column instead of throwing. The setter writes
            // the value into the BaseDL column of the same name.
            get { return Convert.ToString(BaseDL["RepresentativeName"]); }
            set { BaseDL["RepresentativeName"] = value; }
        }
        /// <summary>
        /// Representative Phone
        /// </summary>
        public string RepresentativePhone
        {
            // Same pattern as RepresentativeName: the getter returns the column's string form, and
            // the setter assigns the raw value to the same column.
            get { return Convert.ToString(BaseDL["RepresentativePhone"]); }
            set { BaseDL["RepresentativePhone"] = value; }
        }
        /// <summary>
        /// Representative Email
        /// </summary>
        public string RepresentativeEmail
        {
            get { return Convert.ToString(BaseDL["RepresentativeEmail"]); }
            set { BaseDL["RepresentativeEmail"] = value; }
        }
        /// <summary>
        /// Address
        /// </summary>
        public string RepresentativeAddress
        {
            get { return Convert.ToString(BaseDL["RepresentativeAddress"]); }
            set { BaseDL["RepresentativeAddress"] = value; }
        }
        /// <summary>
        /// Despite its name, this is read back through Convert.ToInt32. A DBNull column therefore
        /// makes the getter throw, unlike the string properties above, which return "".
        /// </summary>
        public int ManufacturingCompanyName
        {
            get { return Convert.ToInt32(BaseDL["ManufacturingCompanyName"]); }
            set { BaseDL["ManufacturingCompanyName"] = value; }
        }
        public int ProjType
        {
            // Compares the column's string form with "". That catches both DBNull, whose ToString
            // is empty, and an empty string, and returns 0 for either. Any other value must
            // convert to an int, or Convert.ToInt32 throws.
            get { if (BaseDL["ProjType"].ToString() != "") return Convert.ToInt32(BaseDL["ProjType"]); else return 0; }
            set { BaseDL["ProjType"] = value; }
        }
        public int Manufacutringsite
        {
            // The property and the column share the spelling Manufacutringsite. Changing the
            // string here without changing the column leaves the lookup pointing at a name the row
            // does not have.
            get { return Convert.ToInt32(BaseDL["Manufacutringsite"]); }
            set { BaseDL["Manufacutringsite"] = value; }
        }
        public int ProfileID
        {
            // Reads and writes the parent row's own ProfileID column. Copy writes LastKeyGenerated
            // into the ProfileID column of the relation rows, not through this property.
            get { return Convert.ToInt32(BaseDL["ProfileID"]); }
            set { BaseDL["ProfileID"] = value; }
        }
        public int UnitSystem
        {
            // Integer getters like this one have no DBNull guard, so an unset column makes
            // Convert.ToInt32 throw InvalidCastException instead of returning 0.
            get { return Convert.ToInt32(BaseDL["UnitSystem"]); }
            set { BaseDL["UnitSystem"] = value; }
        }
        public string ProfileName
        {
            get { return Convert.ToString(BaseDL["ProfileName"]); }
            set { BaseDL["ProfileName"] = value; }
        }
        public string ReportDownloadPath
        {
            get { return Convert.ToString(BaseDL["ReportDownloadPath"]); }
            // Returns the stored text unchanged; this class does not check the path or touch the
            // file system.
            set { BaseDL["ReportDownloadPath"] = value; }
        }
        public string UserName
        {
            // Read-only and not backed by BaseDL. See GetUserPreference for the query that each
            // read triggers.
            get { return GetUserPreference(); }
        }
        /// <summary>
        /// User Locattion
        /// </summary>
        public string UserLocation
        {
            get { return Convert.ToString(BaseDL["UserLocation"]); }
            set { BaseDL["UserLocation"] = value; }
        }
        /// <summary>
        /// Company Name
        /// </summary>
        public string CompanyName
        {
            get { return Convert.ToString(BaseDL["CompanyName"]); }
            set { BaseDL["CompanyName"] = value; }
        }
        /// <summary>
        /// Phone
        /// </summary>
        public string UserPhone
        {
            // Returns whatever text the UserPhone column holds, or "" when it is DBNull; this
            // class applies no format check.
            get { return Convert.ToString(BaseDL["UserPhone"]); }
            set { BaseDL["UserPhone"] = value; }
        }
        /// <summary>
        /// User Email
        /// </summary>
        public string UserEmail
        {
            get { return Convert.ToString(BaseDL["UserEmail"]); }
            set { BaseDL["UserEmail"] = value; }
        }
        /// <summary>
        /// User Type
        /// </summary>
        public string UserType
        {
            get { return Convert.ToString(BaseDL["UserType"]); }
            set { BaseDL["UserType"] = value; }
        }
        /// <summary>
        /// Fail Position
        /// </summary>
        public int FailPosition
        {
            get { return Convert.ToInt32(BaseDL["FailPosition"]); }
            set { BaseDL["FailPosition"] = value; }
        }
        /// <summary>
        /// Available Air Supply 
        /// </summary>
        public double AvailableAirSupply
        {
            get { return Convert.ToDouble(BaseDL["AvailableAirSupply"]); }
            set { BaseDL["AvailableAirSupply"] = value; }
        }
        /// <summary>
        /// Available Air Supply unit
        /// </summary>
        public int AvailableAirSupplyUnit
        {
            // Stored as an int in its own column; the getter does not tie it to the
            // AvailableAirSupply value or convert between them.
            get { return Convert.ToInt32(BaseDL["AvailableAirSupplyUnit"]); }
            set { BaseDL["AvailableAirSupplyUnit"] = value; }
        }
        /// <summary>
        /// First selection labour/summary table headings
        /// </summary>
        public string FirstHeading
        {
            // FirstHeading through TenthHeading are ten separate string columns. Each is read and
            // written on its own, and an unset one reads as "".
            get { return Convert.ToString(BaseDL["FirstHeading"]); }
            set { BaseDL["FirstHeading"] = value; }
        }
        /// <summary>
        /// Second selection labour/summary table headings
        /// </summary>
        public string SecondHeading
        {
            get { return Convert.ToString(BaseDL["SecondHeading"]); }
            set { BaseDL["SecondHeading"] = value; }
        }
        /// <summary>
        /// Third selection labour/summary table headings
        /// </summary>
        public string ThirdHeading
        {
            get { return Convert.ToString(BaseDL["ThirdHeading"]); }
            set { BaseDL["ThirdHeading"] = value; }
        }
        /// <summary>
        /// Fourth selection labour/summary table headings
        /// </summary>
        public string FourthHeading
        {
            get { return Convert.ToString(BaseDL["FourthHeading"]); }
            set { BaseDL["FourthHeading"] = value; }
        }
        /// <summary>
        /// Fifth selection labour/summary table headings
        /// </summary>
        public string FifthHeading
        {
            get { return Convert.ToString(BaseDL["FifthHeading"]); }
            set { BaseDL["FifthHeading"] = value; }
        }
        /// <summary>
        /// Sixth selection labour/summary table headings
        /// </summary>
        public string SixthHeading
        {
            get { return Convert.ToString(BaseDL["SixthHeading"]); }
            set { BaseDL["SixthHeading"] = value; }
        }
        /// <summary>
        /// Seventh selection labour/summary table headings
        /// </summary>
        public string SeventhHeading
        {
            get { return Convert.ToString(BaseDL["SeventhHeading"]); }
            set { BaseDL["SeventhHeading"] = value; }
        }
        /// <summary>
        /// Eight selection labour/summary table headings
        /// </summary>
        public string EighthHeading
        {
            get { return Convert.ToString(BaseDL["EighthHeading"]); }
            set { BaseDL["EighthHeading"] = value; }
        }
        /// <summary>
        /// Ninth selection labour/summary table headings
        /// </summary>
        public string NinthHeading
        {
            get { return Convert.ToString(BaseDL["NinthHeading"]); }
            set { BaseDL["NinthHeading"] = value; }
        }
        /// <summary>
        /// Tenth selection labour/summary table headings
        /// </summary>
        public string TenthHeading
        {
            get { return Convert.ToString(BaseDL["TenthHeading"]); }
            set { BaseDL["TenthHeading"] = value; }
        }
        /// <summary>
        /// Type of flow
        /// </summary>
        public int Fluid
        {
            // Stored and returned as an int; the getter applies no range check.
            get { return Convert.ToInt32(BaseDL["Fluid"]); }
            set { BaseDL["Fluid"] = value; }
        }
        /// <summary>
        /// Min. upstream pressure 
        /// </summary>
        public double MinDesignPressure
        {
            get { return Convert.ToDouble(BaseDL["MinDesignPressure"]); }
            set { BaseDL["MinDesignPressure"] = value; }
        }
        public int MinDesignPressureUnit
        {
            // Each of the min/max design pressure and temperature values has its own unit column.
            // The getters return the stored numbers as they are and convert nothing between units.
            get { return Convert.ToInt32(BaseDL["MinDesignPressureUnit"]); }
            set { BaseDL["MinDesignPressureUnit"] = value; }
        }
        /// <summary>
        /// Max. upstream pressure 
        /// </summary>
        public double MaxDesignPressure
        {
            get { return Convert.ToDouble(BaseDL["MaxDesignPressure"]); }
            set { BaseDL["MaxDesignPressure"] = value; }
        }
        public int MaxDesignPressureUnit
        {
            get { return Convert.ToInt32(BaseDL["MaxDesignPressureUnit"]); }
            set { BaseDL["MaxDesignPressureUnit"] = value; }
        }
        /// <summary>
        /// Min. operating temp. 
        /// </summary>
        public double MinDesignTemperature
        {
            get { return Convert.ToDouble(BaseDL["MinDesignTemperature"]); }
            set { BaseDL["MinDesignTemperature"] = value; }
        }
        public int MinDesignTemperatureUnit
        {
            get { return Convert.ToInt32(BaseDL["MinDesignTemperatureUnit"]); }
            set { BaseDL["MinDesignTemperatureUnit"] = value; }
        }
        /// <summary>
        /// Max. operating temp.
        /// </summary>
        public double MaxDesignTemperature
        {
            get { return Convert.ToDouble(BaseDL["MaxDesignTemperature"]); }
            set { BaseDL["MaxDesignTemperature"] = value; }
        }
        public int MaxDesignTemperatureUnit
        {
            get { return Convert.ToInt32(BaseDL["MaxDesignTemperatureUnit"]); }
            set { BaseDL["MaxDesignTemperatureUnit"] = value; }
        }
        /// <summary>
        /// Minimum Ambient Temp
        /// </summary>
        public double MinimumAmbientTemp
        {
            // When the column is DBNull, the ternary substitutes a boxed int 0 before conversion,
            // so an unset minimum ambient temperature reads as 0.0. DBNull.Value is a single
            // shared instance, which is why the == reference comparison detects it.
            get { return Convert.ToDouble(BaseDL["MinimumAmbientTemp"] == System.DBNull.Value ? 0 : BaseDL["MinimumAmbientTemp"]); }
            set { BaseDL["MinimumAmbientTemp"] = value; }
        }
        /// <summary>
        /// Maximum Ambient Temp
        /// </summary>
        public double MaximumAmbientTemp
        {
            // Uses the same DBNull-to-0 substitution as MinimumAmbientTemp.
            get { return Convert.ToDouble(BaseDL["MaximumAmbientTemp"] == System.DBNull.Value ? 0 : BaseDL["MaximumAmbientTemp"]); }
            set { BaseDL["MaximumAmbientTemp"] = value; }
        }
        /// <summary>
        /// Min Ambient Temp Unit
        /// </summary>
        public int MinAmbientTempUnit
        {
            // An unset unit falls back to the integer value of TemperatureUnits.Degree_Fahrenheit
            // rather than 0, so a DBNull column still yields that enum member.
            get { return Convert.ToInt32(BaseDL["MinAmbientTempUnit"] == System.DBNull.Value ? (Int32)CommonShared.TemperatureUnits.Degree_Fahrenheit : BaseDL["MinAmbientTempUnit"]); }
            set { BaseDL["MinAmbientTempUnit"] = value; }
        }
        /// <summary>
        /// Max Ambient Temp Unit
        /// </summary>
        public int MaxAmbientTempUnit
        {
            // Mirrors MinAmbientTempUnit and defaults to Degree_Fahrenheit when the column is
            // DBNull.
            get { return Convert.ToInt32(BaseDL["MaxAmbientTempUnit"] == System.DBNull.Value ? (Int32)CommonShared.TemperatureUnits.Degree_Fahrenheit : BaseDL["MaxAmbientTempUnit"]); }
            set { BaseDL["MaxAmbientTempUnit"] = value; }
        }
        /// <summary>
        /// Maximum allowable noise
        /// </summary>
        public decimal MaximumAllowableNoise
        {
            // Decimal getters use Convert.ToDecimal. Only those that test for DBNull explicitly,
            // such as CavitatingVelocityLimit and CavitatingVelocityTolerance, avoid throwing on
            // an unset column.
            get { return Convert.ToDecimal(BaseDL["MaximumAllowableNoise"]); }
            set { BaseDL["MaximumAllowableNoise"] = value; }
        }
        /// <summary>
        /// additionalAttenuation
        /// </summary>
        public decimal AdditionalAttenuation
        {
            get { return Convert.ToDecimal(BaseDL["AdditionalAttenuation"]); }
            set { BaseDL["AdditionalAttenuation"] = value; }
        }
        /// <summary>
        /// LiquidVelocityLimit
        /// </summary>
        public decimal LiquidVelocityLimit
        {
            get { return Convert.ToDecimal(BaseDL["LiquidVelocityLimit"]); }
            set { BaseDL["LiquidVelocityLimit"] = value; }
        }
        /// <summary>
        /// CavitatingVelocityLimit
        /// </summary>
        public decimal CavitatingVelocityLimit
        {
            // Unlike LiquidVelocityLimit and GasVelocityLimit, this limit tolerates DBNull and
            // reads as 0.
            get { return Convert.ToDecimal(BaseDL["CavitatingVelocityLimit"] == System.DBNull.Value ? 0 : BaseDL["CavitatingVelocityLimit"]); }
            set { BaseDL["CavitatingVelocityLimit"] = value; }
        }
        /// <summary>
        /// GasVelocityLimit
        /// </summary>
        public decimal GasVelocityLimit
        {
            get { return Convert.ToDecimal(BaseDL["GasVelocityLimit"]); }
            set { BaseDL["GasVelocityLimit"] = value; }
        }
        /// <summary>
        /// CvOversizeFactor
        /// </summary>
        public decimal CvOversizeFactor
        {
            get { return Convert.ToDecimal(BaseDL["CvOversizeFactor"]); }
            set { BaseDL["CvOversizeFactor"] = value; }
        }
        /// <summary>
        /// PreliminaryFL
        /// </summary>
        public decimal PreliminaryFL
        {
            // Stored and returned as a decimal with no DBNull guard and no range check.
            get { return Convert.ToDecimal(BaseDL["PreliminaryFL"]); }
            set { BaseDL["PreliminaryFL"] = value; }
        }
        /// <summary>
        /// Flow Rate Unit for gas flow
        /// </summary>
        public int GasFlowRateUnit
        {
            // Gas and liquid flow-rate units are separate int columns, so changing one leaves the
            // other untouched.
            get { return Convert.ToInt32(BaseDL["GasFlowRateUnit"]); }
            set { BaseDL["GasFlowRateUnit"] = value; }
        }
        /// <summary>
        /// Flow Rate Unit for liquid flow
        /// </summary>
        public int LiquidFlowRateUnit
        {
            get { return Convert.ToInt32(BaseDL["LiquidFlowRateUnit"]); }
            set { BaseDL["LiquidFlowRateUnit"] = value; }
        }
        /// <summary>
        ///Pressure Unit
        /// </summary>
        public int PressureUnit
        {
            get { return Convert.ToInt32(BaseDL["PressureUnit"]); }
            set { BaseDL["PressureUnit"] = value; }
        }
        /// <summary>
        /// Kinetic Energy Unit
        /// </summary>
        public int KineticEnergyUnit
        {
            get { return Convert.ToInt32(BaseDL["KineticEnergyUnit"]); }
            set { BaseDL["KineticEnergyUnit"] = value; }
        }
        /// <summary>
        /// Density Unit
        /// </summary>
        public int DensityUnit
        {
            // Uses if/else instead of the ternary used elsewhere, with the same effect: DBNull
            // gives 0, and any other value goes through Convert.ToInt32.
            get { if (BaseDL["DensityUnit"] == System.DBNull.Value) return 0; else return Convert.ToInt32(BaseDL["DensityUnit"]); }
            set { BaseDL["DensityUnit"] = value; }
        }
        /// <summary>
        /// Temperature Unit
        /// </summary>
        public int TemperatureUnit
        {
            get { return Convert.ToInt32(BaseDL["TemperatureUnit"]); }
            set { BaseDL["TemperatureUnit"] = value; }
        }
        /// <summary>
        /// Velocity Unit
        /// </summary>
        public int VelocityUnit
        {
            get { return Convert.ToInt32(BaseDL["VelocityUnit"]); }
            set { BaseDL["VelocityUnit"] = value; }
        }
        /// <summary>
        /// Viscosity Unit
        /// </summary>
        public int ViscosityUnit
        {
            get { return Convert.ToInt32(BaseDL["ViscosityUnit"]); }
            set { BaseDL["ViscosityUnit"] = value; }
        }
        /// <summary>
        /// Language system
        /// </summary>
        public int Language
        {
            // Language and Currency are plain int columns. The getters return the stored numbers
            // without checking them against any list.
            get { return Convert.ToInt32(BaseDL["Language"]); }
            set { BaseDL["Language"] = value; }
        }
        /// <summary>
        /// Currency system
        /// </summary>
        public int Currency
        {
            get { return Convert.ToInt32(BaseDL["Currency"]); }
            set { BaseDL["Currency"] = value; }
        }
        /// <summary>
        /// DefaultProjectFilter
        /// </summary>
        public int DefaultProjectFilter
        {
            get { return Convert.ToInt32(BaseDL["DefaultProjectFilter"]); }
            set { BaseDL["DefaultProjectFilter"] = value; }
        }
        /// <summary>
        /// ConfirmOnDeletion
        /// </summary>
        public bool ConfirmOnDeletion
        {
            // Convert.ToBoolean accepts a stored bool, a numeric value (nonzero is true) or the
            // strings "True" and "False". DBNull throws, because this getter has no guard.
            get { return Convert.ToBoolean(BaseDL["ConfirmOnDeletion"]); }
            set { BaseDL["ConfirmOnDeletion"] = value; }
        }
        /// <summary>
        /// Show valid sizing value
        /// </summary>
        public bool ShowValidSpecvalues
        {
            get { return Convert.ToBoolean(BaseDL["ShowValidSpecvalues"]); }
            set { BaseDL["ShowValidSpecvalues"] = value; }
        }
        /// <summary>
        /// Initial Opening
        /// </summary>
        public int PercentOpen
        {
            // PercentOpen and PercentOpenEqualPercent are separate int columns, and the getters do
            // not limit them to 0–100.
            get { return Convert.ToInt32(BaseDL["PercentOpen"]); }
            set { BaseDL["PercentOpen"] = value; }
        }
        /// <summary>
        /// project type
        /// </summary>
        public int ProjectType
        {
            get { return Convert.ToInt32(BaseDL["ProjectType"]); }
            set { BaseDL["ProjectType"] = value; }
        }
        /// <summary>
        /// UserID
        /// </summary>
        public int UserID
        {
            // The copy methods build their WhereClause from this column, so it must hold the
            // owning user's id before Copy or CopyProfile is called.
            get { return Convert.ToInt32(BaseDL["UserID"]); }
            set { BaseDL["UserID"] = value; }
        }
        /// <summary>
        /// threshold temperature
        /// </summary>
        public decimal ThresholdTemperature
        {
            get { return Convert.ToDecimal(BaseDL["ThresholdTemperature"]); }
            set { BaseDL["ThresholdTemperature"] = value; }
        }
        /// <summary>
        /// threshold pressure
        /// </summary>
        public decimal ThresholdPressure
        {
            get { return Convert.ToDecimal(BaseDL["ThresholdPressure"]); }
            set { BaseDL["ThresholdPressure"] = value; }
        }
        /// <summary>
        /// Actuator Safety Factor
        /// </summary>
        public decimal ActuatorSafetyFactor
        {
            // ActuatorSafetyFactor and SpringSafetyFactor are independent decimal columns, with no
            // DBNull guard.
            get { return Convert.ToDecimal(BaseDL["ActuatorSafetyFactor"]); }
            set { BaseDL["ActuatorSafetyFactor"] = value; }
        }
        /// <summary>
        /// Spring Safety Factor
        /// </summary>
        public decimal SpringSafetyFactor
        {
            get { return Convert.ToDecimal(BaseDL["SpringSafetyFactor"]); }
            set { BaseDL["SpringSafetyFactor"] = value; }
        }
        /// <summary>
        /// Reduced Trim Size
        /// </summary>
        public bool ReducedTrimSize
        {
            get { return Convert.ToBoolean(BaseDL["ReducedTrimSize"]); }
            set { BaseDL["ReducedTrimSize"] = value; }
        }
        /// <summary>
        /// Enter Factor
        /// </summary>
        public bool EnterCnValue
        {
            // DBNull maps to false here, so an unset column reads as not enabled instead of
            // throwing as the other bool getters do.
            get { return Convert.ToBoolean(BaseDL["EnterCnValue"] == System.DBNull.Value ? false : BaseDL["EnterCnValue"]); }
            set { BaseDL["EnterCnValue"] = value; }
        }
        /// <summary>
        ///  Driving Conditions First
        /// </summary>
        public bool IsDrivingConditionsFirst
        {
            // IsDrivingConditionsFirst through IsDrivingConditionsTenth are ten separate bool
            // columns, none of which has a DBNull guard.
            get { return Convert.ToBoolean(BaseDL["IsDrivingConditionsFirst"]); }
            set { BaseDL["IsDrivingConditionsFirst"] = value; }
        }
        /// <summary>
        ///  Driving Conditions Second
        /// </summary>
        public bool IsDrivingConditionsSecond
        {
            get { return Convert.ToBoolean(BaseDL["IsDrivingConditionsSecond"]); }
            set { BaseDL["IsDrivingConditionsSecond"] = value; }
        }
        /// <summary>
        ///  Driving Conditions Third
        /// </summary>
        public bool IsDrivingConditionsThird
        {
            get { return Convert.ToBoolean(BaseDL["IsDrivingConditionsThird"]); }
            set { BaseDL["IsDrivingConditionsThird"] = value; }
        }
        /// <summary>
        ///  Driving Conditions Fourth
        /// </summary>
        public bool IsDrivingConditionsFourth
        {
            get { return Convert.ToBoolean(BaseDL["IsDrivingConditionsFourth"]); }
            set { BaseDL["IsDrivingConditionsFourth"] = value; }
        }
        /// <summary>
        ///  Driving Conditions Fifth
        /// </summary>
        public bool IsDrivingConditionsFifth
        {
            get { return Convert.ToBoolean(BaseDL["IsDrivingConditionsFifth"]); }
            set { BaseDL["IsDrivingConditionsFifth"] = value; }
        }
        /// <summary>
        ///  Driving Conditions Sixth
        /// </summary>
        public bool IsDrivingConditionsSixth
        {
            get { return Convert.ToBoolean(BaseDL["IsDrivingConditionsSixth"]); }
            set { BaseDL["IsDrivingConditionsSixth"] = value; }
        }
        /// <summary>
        ///  Driving Conditions Seventh
        /// </summary>
        public bool IsDrivingConditionsSeventh
        {
            get { return Convert.ToBoolean(BaseDL["IsDrivingConditionsSeventh"]); }
            set { BaseDL["IsDrivingConditionsSeventh"] = value; }
        }
        /// <summary>
        ///  Driving Conditions Eighth
        /// </summary>
        public bool IsDrivingConditionsEighth
        {
            get { return Convert.ToBoolean(BaseDL["IsDrivingConditionsEighth"]); }
            set { BaseDL["IsDrivingConditionsEighth"] = value; }
        }
        /// <summary>
        ///  Driving Conditions Nineth
        /// </summary>
        public bool IsDrivingConditionsNinth
        {
            get { return Convert.ToBoolean(BaseDL["IsDrivingConditionsNinth"]); }
            set { BaseDL["IsDrivingConditionsNinth"] = value; }
        }
        /// <summary>
        ///  Driving Conditions Tenth
        /// </summary>
        public bool IsDrivingConditionsTenth
        {
            get { return Convert.ToBoolean(BaseDL["IsDrivingConditionsTenth"]); }
            set { BaseDL["IsDrivingConditionsTenth"] = value; }
        }
        /// <summary>
        /// Opening % at 20*+ Deg
        /// </summary>
        public int PercentOpenEqualPercent
        {
            get { return Convert.ToInt32(BaseDL["PercentOpenEqualPercent"]); }
            set { BaseDL["PercentOpenEqualPercent"] = value; }
        }
        /// <summary>
        /// IBR
        /// </summary>
        public bool Certification_IBR
        {
            // The four Certification_ flags are independent bool columns, so setting one does not
            // change the others.
            get { return Convert.ToBoolean(BaseDL["Certification_IBR"]); }
            set { BaseDL["Certification_IBR"] = value; }
        }
        /// <summary>
        /// CE
        /// </summary>
        public bool Certification_CE
        {
            get { return Convert.ToBoolean(BaseDL["Certification_CE"]); }
            set { BaseDL["Certification_CE"] = value; }
        }
        /// <summary>
        /// ATEX
        /// </summary>
        public bool Certification_ATEX
        {
            get { return Convert.ToBoolean(BaseDL["Certification_ATEX"]); }
            set { BaseDL["Certification_ATEX"] = value; }
        }
        /// <summary>
        /// NACE
        /// </summary>
        public bool Certification_NACE
        {
            get { return Convert.ToBoolean(BaseDL["Certification_NACE"]); }
            set { BaseDL["Certification_NACE"] = value; }
        }
        /// <summary>
        /// ActuatorMaterial
        /// </summary>
        public int ActuatorMaterial
        {
            // The material, valve, actuator, body, trim, flow direction and retainer properties
            // from here on are int columns with no DBNull guard.
            get { return Convert.ToInt32(BaseDL["ActuatorMaterial"]); }
            set { BaseDL["ActuatorMaterial"] = value; }
        }
        /// <summary>
        /// SupplyPressureUnit
        /// </summary>
        public int SupplyPressureUnit
        {
            get { return Convert.ToInt32(BaseDL["SupplyPressureUnit"]); }
            set { BaseDL["SupplyPressureUnit"] = value; }
        }
        /// <summary>
        /// BodyMaterial
        /// </summary>
        public int BodyMaterial
        {
            get { return Convert.ToInt32(BaseDL["BodyMaterial"]); }
            set { BaseDL["BodyMaterial"] = value; }
        }
        /// <summary>
        /// PackingMaterial
        /// </summary>
        public int PackingMaterial
        {
            get { return Convert.ToInt32(BaseDL["PackingMaterial"]); }
            set { BaseDL["PackingMaterial"] = value; }
        }
        /// <summary>
        /// GasketMaterial
        /// </summary>
        public int GasketMaterial
        {
            get { return Convert.ToInt32(BaseDL["GasketMaterial"]); }
            set { BaseDL["GasketMaterial"] = value; }
        }
        /// <summary>
        /// Valves
        /// </summary>
        public int Valves
        {
            get { return Convert.ToInt32(BaseDL["Valves"]); }
            set { BaseDL["Valves"] = value; }
        }
        /// <summary>
        /// Actuator
        /// </summary>
        public int Actuator
        {
            get { return Convert.ToInt32(BaseDL["Actuator"]); }
            set { BaseDL["Actuator"] = value; }
        }
        /// <summary>
        /// BodyStyle
        /// </summary>
        public int BodyStyle
        {
            get { return Convert.ToInt32(BaseDL["BodyStyle"]); }
            set { BaseDL["BodyStyle"] = value; }
        }
        /// <summary>
        /// TrimType
        /// </summary>
        public int TrimType
        {
            get { return Convert.ToInt32(BaseDL["TrimType"]); }
            set { BaseDL["TrimType"] = value; }
        }
        /// <summary>
        /// FlowDirection
        /// </summary>
        public int FlowDirection
        {
            get { return Convert.ToInt32(BaseDL["FlowDirection"]); }
            set { BaseDL["FlowDirection"] = value; }
        }
        /// <summary>
        /// RetainerType
        /// </summary>
        public int RetainerType
        {
            get { return Convert.ToInt32(BaseDL["RetainerType"]); }
            set { BaseDL["RetainerType"] = value; }
        }
        /// <summary>
        /// Trimcharacteristic
        /// </summary>
        public int Trimcharacteristic
        {
            get { return Convert.ToInt32(BaseDL["Trimcharacteristic"]); }
            set { BaseDL["Trimcharacteristic"] = value; }
        }
       
        /// <summary>
        /// LiquidVelocityUOM
        /// </summary>
        public int LiquidVelocityUOM
        {
            // Has no DBNull fallback, unlike CavitatingVelocityUOM and FlashingVelocityUOM below.
            get { return Convert.ToInt32(BaseDL["LiquidVelocityUOM"]); }
            set { BaseDL["LiquidVelocityUOM"] = value; }
        }
        /// <summary>
        /// CavitatingVelocityUOM
        /// </summary>
        public int CavitatingVelocityUOM
        {
            // An unset cavitating velocity unit falls back to VelocityUnits.Feet_per_Second, while
            // FlashingVelocityUOM falls back to 0.
            get { return Convert.ToInt32(BaseDL["CavitatingVelocityUOM"] == System.DBNull.Value ? (Int32)CommonShared.VelocityUnits.Feet_per_Second : BaseDL["CavitatingVelocityUOM"]); }
            set { BaseDL["CavitatingVelocityUOM"] = value; }
        }
        /// <summary>
        /// FlashingVelocityUOM
        /// </summary>
        public int FlashingVelocityUOM
        {
            get { return Convert.ToInt32(BaseDL["FlashingVelocityUOM"] == System.DBNull.Value ? 0 : BaseDL["FlashingVelocityUOM"]); }
            set { BaseDL["FlashingVelocityUOM"] = value; }
        }
        /// <summary>
        /// LiquidVelocityTolerance
        /// </summary>
        public decimal LiquidVelocityTolerance
        {
            get { return Convert.ToDecimal(BaseDL["LiquidVelocityTolerance"]); }
            set { BaseDL["LiquidVelocityTolerance"] = value; }
        }
        /// <summary>
        /// CavitatingVelocityTolerance
        /// </summary>
        public decimal CavitatingVelocityTolerance
        {
            // This tolerance reads as 0 when DBNull. The liquid, gas and flashing tolerances
            // convert without a guard.
            get { return Convert.ToDecimal(BaseDL["CavitatingVelocityTolerance"] == System.DBNull.Value ? 0 : BaseDL["CavitatingVelocityTolerance"]); }
            set { BaseDL["CavitatingVelocityTolerance"] = value; }
        }
        /// <summary>
        /// GasVelocityTolerance
        /// </summary>
        public decimal GasVelocityTolerance
        {
            get { return Convert.ToDecimal(BaseDL["GasVelocityTolerance"]); }
            set { BaseDL["GasVelocityTolerance"] = value; }
        }
        /// <summary>
        /// FlashingVelocityLimit
        /// </summary>
        public decimal FlashingVelocityLimit
        {
            get { return Convert.ToDecimal(BaseDL["FlashingVelocityLimit"]); }
            set { BaseDL["FlashingVelocityLimit"] = value; }
        }
        /// <summary>
        /// KineticEnergyforsubcriticalflowsLimit
        /// </summary>
        public decimal KineticEnergyforsubcriticalflowsLimit
        {
            get { return Convert.ToInt32(BaseDL["KineticEnergyforsubcriticalflowsLimit"]); }
            set { BaseDL["KineticEnergyforsubcriticalflowsLimit"] = value; }
        }
        /// <summary>
        /// KineticEnergyforcriticalflowsLimit
        /// </summary>
        public decimal KineticEnergyforcriticalflowsLimit
        {
            get { return Convert.ToInt32(BaseDL["KineticEnergyforcriticalflowsLimit"]); }
            set { BaseDL["KineticEnergyforcriticalflowsLimit"] = value; }
        }
        /// <summary>
        /// KineticEnergyUOM
        /// </summary>
        public decimal KineticEnergyUOM
        {
            // The getter converts the column to decimal and the setter stores whatever decimal it
            // is given.
            get { return Convert.ToDecimal(BaseDL["KineticEnergyUOM"]); }
            set { BaseDL["KineticEnergyUOM"] = value; }
        }
        /// <summary>
        /// KineticEnergyforsubcriticalflowsTolerance
        /// </summary>
        public decimal KineticEnergyforsubcriticalflowsTolerance
        {
            get { return Convert.ToDecimal(BaseDL["KineticEnergyforsubcriticalflowsTolerance"]); }
            set { BaseDL["KineticEnergyforsubcriticalflowsTolerance"] = value; }
        }
        /// <summary>
        /// KineticEnergyforcriticalflowsTolerance
        /// </summary>
        public decimal KineticEnergyforcriticalflowsTolerance
        {
            get { return Convert.ToDecimal(BaseDL["KineticEnergyforcriticalflowsTolerance"]); }
            set { BaseDL["KineticEnergyforcriticalflowsTolerance"] = value; }
        }
        /// <summary>
        /// FlashingVelocityTolerance
        /// </summary>
        public decimal FlashingVelocityTolerance
        {
            get { return Convert.ToDecimal(BaseDL["FlashingVelocityTolerance"]); }
            set { BaseDL["FlashingVelocityTolerance"] = value; }
        }
        /// <summary>
        /// Last Name
        /// </summary>
        public string LastName
        {
            // LastName, Password, Signature, CheckedBy and ApprovedBy live on the same preferences
            // row, so Save writes them along with every other column.
            get { return Convert.ToString(BaseDL["LastName"]); }
            set { BaseDL["LastName"] = value; }
        }
        /// <summary>
        /// Password
        /// </summary>
        public string Password
        {
            get { return Convert.ToString(BaseDL["Password"]); }
            set { BaseDL["Password"] = value; }
        }
        /// <summary>
        /// Signature
        /// </summary>
        public string Signature
        {
            get { return Convert.ToString(BaseDL["Signature"]); }
            set { BaseDL["Signature"] = value; }
        }
        /// <summary>
        /// Checked By
        /// </summary>
        public string CheckedBy
        {
            get { return Convert.ToString(BaseDL["CheckedBy"]); }
            set { BaseDL["CheckedBy"] = value; }
        }
        /// <summary>
        /// Approved By
        /// </summary>
        public string ApprovedBy
        {
            get { return Convert.ToString(BaseDL["ApprovedBy"]); }
            set { BaseDL["ApprovedBy"] = value; }
        }

        /// <summary>
        /// Delete function deletes the User Preference
        /// </summary>
        public override void Delete()
        {
            // Begins the transaction that each relation data object is enlisted in below. The
            // parent row is deleted and saved before any relation row is touched.
            SqlTransaction = UserSqlConnection.BeginTransaction();
            try
            {
            // Marks the preferences row as deleted; the SaveData call that follows writes that
            // deletion.
            BaseDL.DeleteRow();
            BaseDL.SaveData();

            // Clears every registered relation, not only the personalization one, so any relation
            // added to BaseDL.relations is deleted along with the parent.
            foreach (DL.Common.Relation relation in BaseDL.relations)
            {
                // Marks each row currently loaded into the relation for deletion before its
                // SaveData call writes the deletions.
                for (int i = 0; i < relation.BaseDL.RowCount; i++)
                {
                    var Row = relation.BaseDL.GetRow(i);
                    Row.Delete();
                }
                // The connection and transaction are assigned just before SaveData, so this
                // relation's deletes fall under the same Commit or Rollback as the parent's.
                relation.BaseDL.SqlConnection = UserSqlConnection;
                relation.BaseDL.SqlTransaction = SqlTransaction;
                relation.BaseDL.SaveData();

            }
            // Reached only if the parent and every relation saved without throwing.
            SqlTransaction.Commit();
            }
            catch
            {
                // Undoes every write made under this transaction. The bare throw then rethrows the
                // original exception with its stack trace intact.
                SqlTransaction.Rollback();
                throw;
            }
        }
        /// <summary>
        /// Copy function copies the User Preference
        /// </summary>
        public override void Copy()
        {
            // Everything from here to the commit runs in one transaction on UserSqlConnection.
            // Commit is reached only if the parent copy and every relation copy return without
            // throwing. On an exception the transaction is rolled back and the exception rethrown.
            SqlTransaction = UserSqlConnection.BeginTransaction();
            try
            {
            // Selects the source record by this object's UserID; for a UserID of 42 the clause is
            // "UserID =42". CopyData(false) copies it, and the loop below reads the resulting key
            // from LastKeyGenerated.
            BaseDL.WhereClause = "UserID =" + UserID;
            BaseDL.CopyData(false);

            foreach (DL.Common.Relation relation in BaseDL.relations)
            {
                for (int i = 0; i < relation.BaseDL.RowCount; i++)
                {
                    // Rows in the Deleted state are skipped and keep their old ProfileID. Every
                    // other row is pointed at LastKeyGenerated: a key of 105 sets each such row's
                    // ProfileID to 105 before the relation is copied.
                    if (relation.BaseDL.getRowState(i) != System.Data.DataRowState.Deleted)
                    {
                        relation.BaseDL[i, "ProfileID"] = BaseDL.LastKeyGenerated;
                    }
                }
                // Enlists the relation in the copy transaction before CopyData writes its rows
                // under the new ProfileID.
                relation.BaseDL.SqlConnection = UserSqlConnection;
                relation.BaseDL.SqlTransaction = SqlTransaction;
                relation.BaseDL.CopyData(false);
            }
            SqlTransaction.Commit();
            }
            catch
            {
                SqlTransaction.Rollback();
                throw;
            }

        }
        /// <summary>
        /// Same transaction pattern as Copy, but IsUpdate is passed to every CopyData call. The
        /// relation rows are not pointed at LastKeyGenerated, so they are copied with the ProfileID
        /// they already carry.
        /// </summary>
        public void CopyProfile(bool IsUpdate)
        {
            SqlTransaction = UserSqlConnection.BeginTransaction();
            try
            {
            // Builds the same filter as Copy, from the current UserID property.
            BaseDL.WhereClause = "UserID =" + UserID;
            BaseDL.CopyData(IsUpdate);

            foreach (DL.Common.Relation relation in BaseDL.relations)
            {
                // Each relation joins this transaction before its CopyData call, so a failure in
                // any relation rolls back the parent copy too.
                relation.BaseDL.SqlConnection = UserSqlConnection;
                relation.BaseDL.SqlTransaction = SqlTransaction;
                relation.BaseDL.CopyData(IsUpdate);
            }
            SqlTransaction.Commit();
            }
            catch
            {
                SqlTransaction.Rollback();
                throw;
            }

        }
        /// <summary>
        /// Save function saves to database
        /// </summary>
        public override void Save()
        {
            // One transaction covers the parent save and every relation save.
            SqlTransaction = UserSqlConnection.BeginTransaction();
            try
            {
            // The parent row is written first, and the relations follow in the order they appear
            // in BaseDL.relations.
            BaseDL.SaveData();

            foreach (DL.Common.Relation relation in BaseDL.relations)
            {
                // These two assignments tie each relation's SaveData to this transaction's Commit
                // or Rollback.
                relation.BaseDL.SqlConnection = UserSqlConnection;
                relation.BaseDL.SqlTransaction = SqlTransaction;
                relation.BaseDL.SaveData();
            }
            SqlTransaction.Commit();
            }
            catch
            {
                // Rolls back the parent and relation saves together, then rethrows the original
                // exception.
                SqlTransaction.Rollback();
                throw;
            }
        }
    }
}
