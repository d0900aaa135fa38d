/*
 * Exposes a project's preference settings as typed properties over a ProjectPreferencesDL, which
 * is created in the constructor with the given form mode. Each property reads and writes a named
 * column through BaseDL's indexer and converts on read with System.Convert. Load asks the data
 * layer to fetch its data. Save selects the last row, writes the typed property values back into
 * their columns, and then asks the data layer to persist them.
 */
using System;
using DL.CPQ;
using BL.Common;
using static Shared.CommonShared;

namespace BL.CPQ
{
    public class ProjectPreferencesBL : BaseBL
    {
        /// <summary>
        /// Every property, Load and Save go through BaseDL, which is set only here; formMode is
        /// passed to the data layer unchanged.
        /// </summary>
        public ProjectPreferencesBL(FormMode formMode)
        {
            BaseDL = new ProjectPreferencesDL(formMode);
        }
         
        /// <summary>
        /// Getters convert whatever the column holds: the numeric conversions accept numbers or
        /// numeric strings, while Convert.ToString maps DBNull to an empty string.
        /// </summary>
        public int ProjectID { get { return Convert.ToInt32(BaseDL["ProjectID"]); } set { BaseDL["ProjectID"] = value; } }
        public string ProjectName { get { return Convert.ToString(BaseDL["ProjectName"]); } set { BaseDL["ProjectName"] = value; } }
        public string FailPosition { get { return Convert.ToString(BaseDL["FailPosition"]); } set { BaseDL["FailPosition"] = value; } }
        public string AvailableAirSupply { get { return Convert.ToString(BaseDL["AvailableAirSupply"]); } set { BaseDL["AvailableAirSupply"] = value; } }
        public string AvailableAirSupplyUnit { get { return Convert.ToString(BaseDL["AvailableAirSupplyUnit"]); } set { BaseDL["AvailableAirSupplyUnit"] = value; } }
        public string FirstHeading { get { return Convert.ToString(BaseDL["FirstHeading"]); } set { BaseDL["FirstHeading"] = value; } }
        public string SecondHeading { get { return Convert.ToString(BaseDL["SecondHeading"]); } set { BaseDL["SecondHeading"] = value; } }
        public string ThirdHeading { get { return Convert.ToString(BaseDL["ThirdHeading"]); } set { BaseDL["ThirdHeading"] = value; } }
        public string FourthHeading { get { return Convert.ToString(BaseDL["FourthHeading"]); } set { BaseDL["FourthHeading"] = value; } }
        public string FifthHeading { get { return Convert.ToString(BaseDL["FifthHeading"]); } set { BaseDL["FifthHeading"] = value; } }
        public string Fluid { get { return Convert.ToString(BaseDL["Fluid"]); } set { BaseDL["Fluid"] = value; } }

        /// <summary>
        /// Pressure and temperature limits are doubles, each paired with a string unit column; no
        /// unit conversion happens here, so each number is meaningful only together with its unit.
        /// </summary>
        public double MinDesignPressure { get { return Convert.ToDouble(BaseDL["MinDesignPressure"]); } set { BaseDL["MinDesignPressure"] = value; } }
        public string MinDesignPressureUnit { get { return Convert.ToString(BaseDL["MinDesignPressureUnit"]); } set { BaseDL["MinDesignPressureUnit"] = value; } }
        public double MaxDesignPressure { get { return Convert.ToDouble(BaseDL["MaxDesignPressure"]); } set { BaseDL["MaxDesignPressure"] = value; } }
        public string MaxDesignPressureUnit { get { return Convert.ToString(BaseDL["MaxDesignPressureUnit"]); } set { BaseDL["MaxDesignPressureUnit"] = value; } }
        public double MinDesignTemperature { get { return Convert.ToDouble(BaseDL["MinDesignTemperature"]); } set { BaseDL["MinDesignTemperature"] = value; } }
        public string MinDesignTemperatureUnit { get { return Convert.ToString(BaseDL["MinDesignTemperatureUnit"]); } set { BaseDL["MinDesignTemperatureUnit"] = value; } }
        public double MaxDesignTemperature { get { return Convert.ToDouble(BaseDL["MaxDesignTemperature"]); } set { BaseDL["MaxDesignTemperature"] = value; } }
        public string MaxDesignTemperatureUnit { get { return Convert.ToString(BaseDL["MaxDesignTemperatureUnit"]); } set { BaseDL["MaxDesignTemperatureUnit"] = value; } }
        
        /// <summary>
        /// Noise, velocity and sizing limits use decimal rather than double, both when read and
        /// when written back.
        /// </summary>
        public decimal MaximumAllowableNoise { get { return Convert.ToDecimal(BaseDL["MaximumAllowableNoise"]); } set { BaseDL["MaximumAllowableNoise"] = value; } }
        public decimal AdditionalAttenuation { get { return Convert.ToDecimal(BaseDL["AdditionalAttenuation"]); } set { BaseDL["AdditionalAttenuation"] = value; } }
        public decimal LiquidVelocityLimit { get { return Convert.ToDecimal(BaseDL["LiquidVelocityLimit"]); } set { BaseDL["LiquidVelocityLimit"] = value; } }
        public decimal GasVelocityLimit { get { return Convert.ToDecimal(BaseDL["GasVelocityLimit"]); } set { BaseDL["GasVelocityLimit"] = value; } }
        public decimal CvOversizeFactor { get { return Convert.ToDecimal(BaseDL["CvOversizeFactor"]); } set { BaseDL["CvOversizeFactor"] = value; } }
        public decimal PreliminaryFL { get { return Convert.ToDecimal(BaseDL["PreliminaryFL"]); } set { BaseDL["PreliminaryFL"] = value; } }
        
        /// <summary>
        /// Unit preferences are stored as plain strings, and nothing here checks them against a set
        /// of allowed units.
        /// </summary>
        public string GasFlowRateUnit { get { return Convert.ToString(BaseDL["GasFlowRateUnit"]); } set { BaseDL["GasFlowRateUnit"] = value; } }
        public string LiquidFlowRateUnit { get { return Convert.ToString(BaseDL["LiquidFlowRateUnit"]); } set { BaseDL["LiquidFlowRateUnit"] = value; } }
        public string PressureUnit { get { return Convert.ToString(BaseDL["PressureUnit"]); } set { BaseDL["PressureUnit"] = value; } }
        public string TemperatureUnit { get { return Convert.ToString(BaseDL["TemperatureUnit"]); } set { BaseDL["TemperatureUnit"] = value; } }
        public string VelocityUnit { get { return Convert.ToString(BaseDL["VelocityUnit"]); } set { BaseDL["VelocityUnit"] = value; } }
        public string ViscosityUnit { get { return Convert.ToString(BaseDL["ViscosityUnit"]); } set { BaseDL["ViscosityUnit"] = value; } }

        /// <summary>
        /// Language is an integer column and Currency a string; ConfirmOnDeletion below goes
        /// through Convert.ToBoolean, which accepts the strings "True" and "False" and treats any
        /// nonzero number as true.
        /// </summary>
        public int Language { get { return Convert.ToInt32(BaseDL["Language"]); } set { BaseDL["Language"] = value; } }
        public string Currency { get { return Convert.ToString(BaseDL["Currency"]); } set { BaseDL["Currency"] = value; } }

        public bool ConfirmOnDeletion { get { return Convert.ToBoolean(BaseDL["ConfirmOnDeletion"]); } set { BaseDL["ConfirmOnDeletion"] = value; } }

        public override void Load()
        {
            // Fetching is left entirely to the data layer; nothing is copied into fields, because
            // every property reads BaseDL on demand.
            BaseDL.GetData(false);
        }

        public override void Save()
        {
            // Selects the last row before copying and saving; with three rows CurrentRow becomes
            // 2, and with no rows it is set to -1.
            BaseDL.CurrentRow = (BaseDL.RowCount - 1);            
            SetValuesToDL();
            // SaveData runs only after every column has been written, so the persisted row carries
            // the values from SetValuesToDL.
            BaseDL.SaveData();
        }

        /// <summary>
        /// Copies each property back into its own column, which reads the column through its getter
        /// and writes the converted value straight back. This normalizes stored values to the
        /// property types, so a numeric string in MinDesignPressure becomes a double. ProjectID and
        /// ViscosityUnit are not written here.
        /// </summary>
        private void SetValuesToDL()
        {
            BaseDL["ProjectName"] = ProjectName;
            BaseDL["FailPosition"] = FailPosition;
            BaseDL["AvailableAirSupply"] = AvailableAirSupply;
            BaseDL["AvailableAirSupplyUnit"] = AvailableAirSupplyUnit;
            BaseDL["FirstHeading"] = FirstHeading;
            BaseDL["SecondHeading"] = SecondHeading;
            BaseDL["ThirdHeading"] = ThirdHeading;
            BaseDL["FourthHeading"] = FourthHeading;
            BaseDL["FifthHeading"] = FifthHeading;
            BaseDL["Fluid"] = Fluid;
            // If one of these numeric columns holds DBNull, the Convert call in its getter throws
            // before SaveData is reached.
            BaseDL["MinDesignPressure"] = MinDesignPressure;
            BaseDL["MinDesignPressureUnit"] = MinDesignPressureUnit;
            BaseDL["MaxDesignPressure"] = MaxDesignPressure;
            BaseDL["MaxDesignPressureUnit"] = MaxDesignPressureUnit;
            BaseDL["MinDesignTemperature"] = MinDesignTemperature;
            BaseDL["MinDesignTemperatureUnit"] = MinDesignTemperatureUnit;
            BaseDL["MaxDesignTemperature"] = MaxDesignTemperature;
            BaseDL["MaxDesignTemperatureUnit"] = MaxDesignTemperatureUnit;
            BaseDL["MaximumAllowableNoise"] = MaximumAllowableNoise;
            BaseDL["AdditionalAttenuation"] = AdditionalAttenuation;
            BaseDL["LiquidVelocityLimit"] = LiquidVelocityLimit;
            BaseDL["GasVelocityLimit"] = GasVelocityLimit;
            BaseDL["CvOversizeFactor"] = CvOversizeFactor;
            BaseDL["PreliminaryFL"] = PreliminaryFL;
            BaseDL["GasFlowRateUnit"] = GasFlowRateUnit;
            BaseDL["LiquidFlowRateUnit"] = LiquidFlowRateUnit;
            BaseDL["PressureUnit"] = PressureUnit;
            BaseDL["TemperatureUnit"] = TemperatureUnit;
            BaseDL["VelocityUnit"] = VelocityUnit;
            // Language is written back as an int and ConfirmOnDeletion as a bool, matching their
            // getter types.
            BaseDL["Language"] = Language;
            BaseDL["Currency"] = Currency;
            BaseDL["ConfirmOnDeletion"] = ConfirmOnDeletion;

        }
    }
}
