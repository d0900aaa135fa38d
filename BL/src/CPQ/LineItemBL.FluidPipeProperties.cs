/*
 * Exposes a line item's fluid, pipe, orifice-plate, design-condition, fluid-property, note, lock,
 * force, pricing and version data as typed properties over the BaseDL store, which is indexed by
 * column name. Getters read their column on each access and convert it with System.Convert.
 * Setters write the assigned value back unconverted, so the next get converts whatever was last
 * stored. Many getters map DBNull to a fixed fallback such as 0, an empty string, false, the
 * current time or a fixed number before converting. Getters without that guard require the column
 * to hold a value. The force properties split one unit-bearing value across two columns that are
 * read and written together.
 */
using System;
using CALLERO = Shared.CommonShared;
using Shared;
using UOMConversion;

namespace BL.CPQ
{
    #region -- LineItemBL Class ---

    public partial class LineItemBL : BL.Common.BaseBL,  ILineItemBL 
    {
        /// <summary>
        /// Read with no DBNull guard. Convert.ToInt32 on DBNull.Value throws InvalidCastException,
        /// so this column must be filled before the getter runs.
        /// </summary>
        public int FluidDataFirstFluid
        {
            get
            {
                // A C# null, as opposed to DBNull, converts to 0, because Convert.ToInt32(object)
                // maps null to zero.
                return Convert.ToInt32(BaseDL["FluidDataFirstFluid"]);
            }
            set
            {
                // The int is boxed into the store as it is. There is no range check, so 0 or a
                // negative id is stored and read back unchanged.
                BaseDL["FluidDataFirstFluid"] = value;
            }
        }

        /// <summary>
        /// Same read rule as FluidDataFirstFluid, applied to its own column. The two fluid ids are
        /// independent, and setting one leaves the other as it was.
        /// </summary>
        public int FluidDataSecondFluid
        {
            get
            {
                return Convert.ToInt32(BaseDL["FluidDataSecondFluid"]);
            }
            set
            {
                BaseDL["FluidDataSecondFluid"] = value;
            }
        }
        
        /// <summary>
        /// The conditional has type object. On DBNull the boxed int 0 is converted and gives 0m;
        /// otherwise the stored value is converted, so a stored double 2.5 reads as 2.5m. The
        /// column is read twice per get.
        /// </summary>
        public decimal LiquidVelocityTolerance
        {
            get
            {
                // == on object compares references, which works for DBNull because DBNull.Value is
                // its only instance. A stored boxed zero is not treated as missing and converts
                // normally.
                return Convert.ToDecimal(BaseDL["LiquidVelocityTolerance"] == DBNull.Value ? 0 : BaseDL["LiquidVelocityTolerance"]);
            }
            set
            {
                // Storing 0 gives a real zero that reads back exactly like DBNull. The getter
                // cannot tell an unset tolerance from a zero one.
                BaseDL["LiquidVelocityTolerance"] = value;
            }
        }
        /// <summary>
        /// Same DBNull-to-zero conditional as LiquidVelocityTolerance, on its own column.
        /// </summary>
        public decimal GasVelocityTolerance
        {
            get
            {
                return Convert.ToDecimal(BaseDL["GasVelocityTolerance"] == DBNull.Value ? 0 : BaseDL["GasVelocityTolerance"]);
            }
            set
            {
                BaseDL["GasVelocityTolerance"] = value;
            }
        }
        /// <summary>
        /// Decimal limit kept apart from FlashingVelocityTolerance below. Both read DBNull as 0, so
        /// an unset limit and an unset tolerance both read as zero.
        /// </summary>
        public decimal FlashingVelocityLimit
        {
            get
            {
                return Convert.ToDecimal(BaseDL["FlashingVelocityLimit"] == DBNull.Value ? 0 : BaseDL["FlashingVelocityLimit"]);
            }
            set
            {
                BaseDL["FlashingVelocityLimit"] = value;
            }
        }
        /// <summary>
        /// The subcritical and critical kinetic energy limits and tolerances each use a separate
        /// column with the same DBNull-to-zero read. None of these getters compares a limit with
        /// its tolerance.
        /// </summary>
        public decimal KineticEnergyforsubcriticalflowsLimit
        {
            get
            {
                return Convert.ToDecimal(BaseDL["KineticEnergyforsubcriticalflowsLimit"] == DBNull.Value ? 0 : BaseDL["KineticEnergyforsubcriticalflowsLimit"]);
            }
            set
            {
                BaseDL["KineticEnergyforsubcriticalflowsLimit"] = value;
            }
        }
        public decimal KineticEnergyforcriticalflowsLimit
        {
            get
            {
                return Convert.ToDecimal(BaseDL["KineticEnergyforcriticalflowsLimit"] == DBNull.Value ? 0 : BaseDL["KineticEnergyforcriticalflowsLimit"]);
            }
            set
            {
                BaseDL["KineticEnergyforcriticalflowsLimit"] = value;
            }
        }
        /// <summary>
        /// Unit id stored in column KineticEnergyUOM, with DBNull read as 0. KineticEnergyUnit
        /// below has its own column, and writing one does not change the other.
        /// </summary>
        public int KineticEnergyUOM
        {
            get
            {
                // If the column holds a fractional number, Convert.ToInt32 rounds to the nearest
                // integer with ties to even, so 2.5 gives 2 and 3.5 gives 4.
                return Convert.ToInt32(BaseDL["KineticEnergyUOM"] == DBNull.Value ? 0 : BaseDL["KineticEnergyUOM"]);
            }
            set
            {
                BaseDL["KineticEnergyUOM"] = value;
            }
        }
        /// <summary>
        /// Tolerance for the subcritical case, read with the same DBNull-to-zero conditional as the
        /// limits above.
        /// </summary>
        public decimal KineticEnergyforsubcriticalflowsTolerance
        {
            get
            {
                return Convert.ToDecimal(BaseDL["KineticEnergyforsubcriticalflowsTolerance"] == DBNull.Value ? 0 : BaseDL["KineticEnergyforsubcriticalflowsTolerance"]);
            }
            set
            {
                BaseDL["KineticEnergyforsubcriticalflowsTolerance"] = value;
            }
        }
        /// <summary>
        /// Tolerance for the critical case, using the same read rule on its own column.
        /// </summary>
        public decimal KineticEnergyforcriticalflowsTolerance
        {
            get
            {
                return Convert.ToDecimal(BaseDL["KineticEnergyforcriticalflowsTolerance"] == DBNull.Value ? 0 : BaseDL["KineticEnergyforcriticalflowsTolerance"]);
            }
            set
            {
                BaseDL["KineticEnergyforcriticalflowsTolerance"] = value;
            }
        }
        /// <summary>
        /// Flashing velocity tolerance. DBNull reads as 0m.
        /// </summary>
        public decimal FlashingVelocityTolerance
        {
            get
            {
                return Convert.ToDecimal(BaseDL["FlashingVelocityTolerance"] == DBNull.Value ? 0 : BaseDL["FlashingVelocityTolerance"]);
            }
            set
            {
                BaseDL["FlashingVelocityTolerance"] = value;
            }
        }
        /// <summary>
        /// Separate column from KineticEnergyUOM. DBNull reads as 0, and an assigned int is stored
        /// without being checked against that other column.
        /// </summary>
        public int KineticEnergyUnit
        {
            get
            {
                return Convert.ToInt32(BaseDL["KineticEnergyUnit"] == DBNull.Value ? 0 : BaseDL["KineticEnergyUnit"]);
            }
            set
            {
                BaseDL["KineticEnergyUnit"] = value;
            }
        }

        public int FluidServices
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }
        /// <summary>
        /// Double read that uses an is-DBNull type test instead of comparing with DBNull.Value.
        /// Both forms catch the same case, and DBNull here returns 0.
        /// </summary>
        public double OtherPipeSizeIn
        {
            get
            {
                if (this.BaseDL["OtherPipeSizeIn"] is System.DBNull)
                {
                    return 0;
                }
                return Convert.ToDouble(BaseDL["OtherPipeSizeIn"]);
            }
            set
            {
                // The setter stores the double as is. Inlet and outlet sizes live in separate
                // columns.
                BaseDL["OtherPipeSizeIn"] = value;
            }
        }
        /// <summary>
        /// Outlet counterpart of OtherPipeSizeIn, with the same DBNull-to-zero rule.
        /// </summary>
        public double OtherPipeSizeOut
        {
            get
            {
                if (this.BaseDL["OtherPipeSizeOut"] is System.DBNull)
                {
                    return 0;
                }
                return Convert.ToDouble(BaseDL["OtherPipeSizeOut"]);
            }
            set
            {
                BaseDL["OtherPipeSizeOut"] = value;
            }
        }
        /// <summary>
        /// String column where DBNull reads as an empty string. Any other stored object is turned
        /// into text.
        /// </summary>
        public string OtherPipeDataSchIn
        {
            get
            {
                if (this.BaseDL["OtherPipeDataSchIn"] is System.DBNull)
                {
                    return "";
                }
                // Non-string values become text through Convert.ToString, so a stored int 40 reads
                // as "40".
                return Convert.ToString(BaseDL["OtherPipeDataSchIn"]);
            }
            set
            {
                BaseDL["OtherPipeDataSchIn"] = value;
            }
        }
        /// <summary>
        /// Outlet counterpart of OtherPipeDataSchIn, with the same empty-string fallback.
        /// </summary>
        public string OtherPipeDataSchOut
        {
            get
            {
                if (this.BaseDL["OtherPipeDataSchOut"] is System.DBNull)
                {
                    return "";
                }
                return Convert.ToString(BaseDL["OtherPipeDataSchOut"]);
            }
            set
            {
                BaseDL["OtherPipeDataSchOut"] = value;
            }
        }
        
        /// <summary>
        /// The != test wraps the conversion and returns 0 on DBNull. This has the same effect as
        /// the conditional form used by the tolerance properties.
        /// </summary>
        public int PipeDataType
        {
            get
            {
                if ((BaseDL["PipeDataType"] != DBNull.Value))
                {
                    return Convert.ToInt32(BaseDL["PipeDataType"]);
                }
                return 0;
            }
            set
            {
                BaseDL["PipeDataType"] = value;
            }
        }
        /// <summary>
        /// The PipeData size, schedule, OD and wall thickness getters from here through
        /// PipeDataWallThickOut have no DBNull guard. Each of those columns must hold a value
        /// before it is read.
        /// </summary>
        public int PipeDataSizeIn
        {
            get
            {
                return Convert.ToInt32(BaseDL["PipeDataSizeIn"]);
            }
            set
            {
                BaseDL["PipeDataSizeIn"] = value;
            }
        }
        public int PipeDataSizeOut
        {
            get
            {
                return Convert.ToInt32(BaseDL["PipeDataSizeOut"]);
            }
            set
            {
                BaseDL["PipeDataSizeOut"] = value;
            }
        }
        /// <summary>
        /// Schedule stored as an int id here. The string-valued OtherPipeDataSchIn above uses a
        /// different column.
        /// </summary>
        public int PipeDataSchIn
        {
            get
            {
                return Convert.ToInt32(BaseDL["PipeDataSchIn"]);
            }
            set
            {
                BaseDL["PipeDataSchIn"] = value;
            }
        }
        public int PipeDataSchOut
        {
            get
            {
                return Convert.ToInt32(BaseDL["PipeDataSchOut"]);
            }
            set
            {
                BaseDL["PipeDataSchOut"] = value;
            }
        }
        /// <summary>
        /// Inlet and outlet OD are separate columns, and setting PipeDataODIn leaves PipeDataODOut
        /// untouched.
        /// </summary>
        public double PipeDataODIn
        {
            get
            {
                return Convert.ToDouble(BaseDL["PipeDataODIn"]);
            }
            set
            {
                BaseDL["PipeDataODIn"] = value;
            }
        }
        public double PipeDataODOut
        {
            get
            {
                return Convert.ToDouble(BaseDL["PipeDataODOut"]);
            }
            set
            {
                BaseDL["PipeDataODOut"] = value;
            }
        }
        /// <summary>
        /// Wall thickness as a double. Setting it does not recompute or check OD or any other
        /// column.
        /// </summary>
        public double PipeDataWallThickIn
        {
            get
            {
                return Convert.ToDouble(BaseDL["PipeDataWallThickIn"]);
            }
            set
            {
                BaseDL["PipeDataWallThickIn"] = value;
            }
        }
        public double PipeDataWallThickOut
        {
            get
            {
                return Convert.ToDouble(BaseDL["PipeDataWallThickOut"]);
            }
            set
            {
                BaseDL["PipeDataWallThickOut"] = value;
            }
        }
        /// <summary>
        /// The orifice schedule and size ids for both sides are ints with DBNull read as 0. They
        /// are stored apart from the PipeData columns above, so the two sets can differ.
        /// </summary>
        public int Orifice_PipeDataSchOut
        {
            get
            {
                if (BaseDL["Orifice_PipeDataSchOut"] == DBNull.Value)
                { return 0; }
                return Convert.ToInt32(BaseDL["Orifice_PipeDataSchOut"]);
            }
            set
            {
                BaseDL["Orifice_PipeDataSchOut"] = value;
            }
        }
        public int Orifice_PipeDataSchIn
        {
            get
            {
                if (BaseDL["Orifice_PipeDataSchIn"] == DBNull.Value)
                { return 0; }
                return Convert.ToInt32(BaseDL["Orifice_PipeDataSchIn"]);
            }
            set
            {
                BaseDL["Orifice_PipeDataSchIn"] = value;
            }
        }
        public int Orifice_PipeDataSizeOut
        {
            get
            {
                if (BaseDL["Orifice_PipeDataSizeOut"] == DBNull.Value)
                { return 0; }
                return Convert.ToInt32(BaseDL["Orifice_PipeDataSizeOut"]);
            }
            set
            {
                BaseDL["Orifice_PipeDataSizeOut"] = value;
            }
        }
        public int Orifice_PipeDataSizeIn
        {
            get
            {
                if (BaseDL["Orifice_PipeDataSizeIn"] == DBNull.Value)
                { return 0; }
                return Convert.ToInt32(BaseDL["Orifice_PipeDataSizeIn"]);
            }
            set
            {
                BaseDL["Orifice_PipeDataSizeIn"] = value;
            }
        }

        public int Orifice_NumberOfPlates;

        /// <summary>
        /// Hole count with DBNull read as 0. Any int, including a negative one, is stored
        /// unchanged.
        /// </summary>
        public int Orifice_NumberOfHoles
        {
            get
            {
                if (BaseDL["Orifice_NumberOfHoles"] == DBNull.Value)
                { return 0; }
                return Convert.ToInt32(BaseDL["Orifice_NumberOfHoles"]);
            }
            set
            {
                BaseDL["Orifice_NumberOfHoles"] = value;
            }
        }
        /// <summary>
        /// This property reads and writes column Orifice_NumberOfPlates, whose name has no ID
        /// suffix. The public field Orifice_NumberOfPlates declared above is separate storage on
        /// this object and does not reflect this column.
        /// </summary>
        public int Orifice_NumberOfPlatesID
        {
            get
            {
                if (BaseDL["Orifice_NumberOfPlates"] == DBNull.Value)
                { return 0; }
                return Convert.ToInt32(BaseDL["Orifice_NumberOfPlates"]);
            }
            set
            {
                BaseDL["Orifice_NumberOfPlates"] = value;
            }
        }
        /// <summary>
        /// Int flag rather than bool. DBNull reads as 0, and an assigned int is stored without
        /// being limited to 0 or 1.
        /// </summary>
        public int IsOrificePlateAccepted
        {
            get
            {
                if (BaseDL["IsOrificePlateAccepted"] == DBNull.Value)
                { return 0; }
                return Convert.ToInt32(BaseDL["IsOrificePlateAccepted"]);
            }
            set
            {
                BaseDL["IsOrificePlateAccepted"] = value;
            }
        }
        /// <summary>
        /// Plate size ids use one column per plate for four plates, and each reads DBNull as 0.
        /// </summary>
        public int Orifice_Plate1SizeID
        {
            get
            {
                if (BaseDL["Orifice_Plate1SizeID"] == DBNull.Value)
                { return 0; }
                return Convert.ToInt32(BaseDL["Orifice_Plate1SizeID"]);
            }
            set
            {
                BaseDL["Orifice_Plate1SizeID"] = value;
            }
        }
        public int Orifice_Plate2SizeID
        {
            get
            {
                if (BaseDL["Orifice_Plate2SizeID"] == DBNull.Value)
                { return 0; }
                return Convert.ToInt32(BaseDL["Orifice_Plate2SizeID"]);
            }
            set
            {
                BaseDL["Orifice_Plate2SizeID"] = value;
            }
        }
        public int Orifice_Plate3SizeID
        {
            get
            {
                if (BaseDL["Orifice_Plate3SizeID"] == DBNull.Value)
                { return 0; }
                return Convert.ToInt32(BaseDL["Orifice_Plate3SizeID"]);
            }
            set
            {
                BaseDL["Orifice_Plate3SizeID"] = value;
            }
        }
        public int Orifice_Plate4SizeID
        {
            get
            {
                if (BaseDL["Orifice_Plate4SizeID"] == DBNull.Value)
                { return 0; }
                return Convert.ToInt32(BaseDL["Orifice_Plate4SizeID"]);
            }
            set
            {
                BaseDL["Orifice_Plate4SizeID"] = value;
            }
        }
        /// <summary>
        /// Cv for plate 1 as a double with DBNull read as 0. A plate with no stored Cv reads the
        /// same as one whose Cv is 0.
        /// </summary>
        public double Orifice_Plate1CvValue
        {
            get
            {
                if (BaseDL["Orifice_Plate1CvValue"] == DBNull.Value)
                { return 0; }
                return Convert.ToDouble(BaseDL["Orifice_Plate1CvValue"]);
            } 
            set
            {
                BaseDL["Orifice_Plate1CvValue"] = value;
            }
        }
        /// <summary>
        /// Plates 2 to 4 repeat this pattern on their own Cv columns.
        /// </summary>
        public double Orifice_Plate2CvValue
        {
            get
            {
                if (BaseDL["Orifice_Plate2CvValue"] == DBNull.Value)
                { return 0; }
                return Convert.ToDouble(BaseDL["Orifice_Plate2CvValue"]);
            }
            set
            {
                BaseDL["Orifice_Plate2CvValue"] = value;
            }
        }
        public double Orifice_Plate3CvValue
        {
            get
            {
                if (BaseDL["Orifice_Plate3CvValue"] == DBNull.Value)
                { return 0; }
                return Convert.ToDouble(BaseDL["Orifice_Plate3CvValue"]);
            }
            set
            {
                BaseDL["Orifice_Plate3CvValue"] = value;
            }
        }
        public double Orifice_Plate4CvValue
        {
            get
            {
                if (BaseDL["Orifice_Plate4CvValue"] == DBNull.Value)
                { return 0; }
                return Convert.ToDouble(BaseDL["Orifice_Plate4CvValue"]);
            }
            set
            {
                BaseDL["Orifice_Plate4CvValue"] = value;
            }
        }

        /// <summary>
        /// The design data unit ids and min/max values below are unguarded conversions. DBNull in
        /// any of these six columns throws on read.
        /// </summary>
        public int DesignDataPressureUnit
        {
            get
            {
                return Convert.ToInt32(BaseDL["DesignDataPressureUnit"]);
            }
            set
            {
                BaseDL["DesignDataPressureUnit"] = value;
            }
        }
        public int DesignDataTemperatureUnit
        {
            get
            {
                return Convert.ToInt32(BaseDL["DesignDataTemperatureUnit"]);
            }
            set
            {
                BaseDL["DesignDataTemperatureUnit"] = value;
            }
        }
        /// <summary>
        /// Minimum and maximum are independent columns. Nothing here checks that
        /// DesignDataPressureMin does not exceed DesignDataPressureMax.
        /// </summary>
        public double DesignDataPressureMin
        {
            get
            {
                return Convert.ToDouble(BaseDL["DesignDataPressureMin"]);
            }
            set
            {
                BaseDL["DesignDataPressureMin"] = value;
            }
        }
        /// <summary>
        /// Temperature minimum, using the same unguarded double read as the pressure values.
        /// </summary>
        public double DesignDataTemperatureMin
        {
            get
            {
                return Convert.ToDouble(BaseDL["DesignDataTemperatureMin"]);
            }
            set
            {
                BaseDL["DesignDataTemperatureMin"] = value;
            }
        }
        public double DesignDataPressureMax
        {
            get
            {
                return Convert.ToDouble(BaseDL["DesignDataPressureMax"]);
            }
            set
            {
                BaseDL["DesignDataPressureMax"] = value;
            }
        }
        public double DesignDataTemperatureMax
        {
            get
            {
                return Convert.ToDouble(BaseDL["DesignDataTemperatureMax"]);
            }
            set
            {
                BaseDL["DesignDataTemperatureMax"] = value;
            }
        }
        public double AvailableAirSupply
        {
            get
            {
                if (this.BaseDL["AvailableAirSupply"] is System.DBNull)
                {
                    return Convert.ToDouble(0);
                }

                return Convert.ToDouble(BaseDL["AvailableAirSupply"]);
            }
            set
            {
                BaseDL["AvailableAirSupply"] = value;
            }
        }

        /// <summary>
        /// Same zero fallback as AvailableAirSupply, on its own column.
        /// </summary>
        public double AvailableAirSupplyMax
        {
            get
            {
                if (this.BaseDL["AvailableAirSupplyMax"] is DBNull)
                {
                    return Convert.ToDouble(0);
                }
                return Convert.ToDouble(BaseDL["AvailableAirSupplyMax"]);
            }
            set
            {
                BaseDL["AvailableAirSupplyMax"] = value;
            }
        }

        /// <summary>
        /// Unguarded int. Unlike the two supply values above, it has no DBNull fallback.
        /// </summary>
        public int AvailableAirSupplyUnit
        {
            get
            {
                return Convert.ToInt32(BaseDL["AvailableAirSupplyUnit"]);
            }
            set
            {
                BaseDL["AvailableAirSupplyUnit"] = value;
            }
        }

        /// <summary>
        /// Double with DBNull read as 0.0.
        /// </summary>
        public double DesignDataShutOff
        {
            get
            {
                if (this.BaseDL["DesignDataShutOff"] is DBNull)
                {
                    return Convert.ToDouble(0);
                }
                return Convert.ToDouble(BaseDL["DesignDataShutOff"]);
            }
            set
            {
                BaseDL["DesignDataShutOff"] = value;
            }
        }
        /// <summary>
        /// Int with no DBNull guard and no range check. A stored 150 or -5 reads back unchanged.
        /// </summary>
        public int PercentOpen
        {
            get
            {
                return Convert.ToInt32(BaseDL["PercentOpen"]);
            }
            set
            {
                BaseDL["PercentOpen"] = value;
            }
        }
        /// <summary>
        /// DBNull reads as the fixed number 70600 rather than 0. A missing value and an explicitly
        /// stored 70600 therefore read alike.
        /// </summary>
        public int ValveSizingGask
        {
            get
            {
                if (this.BaseDL["ValveSizingGask"] is DBNull)
                {
                    return 70600;
                }
                return Convert.ToInt32(BaseDL["ValveSizingGask"]);
            }
            set
            {
                BaseDL["ValveSizingGask"] = value;
            }
        }
        /// <summary>
        /// Same 70600 fallback as ValveSizingGask, read from its own column.
        /// </summary>
        public int SimilarToFluidID
        {
            get
            {
                if (this.BaseDL["SimilarToFluidID"] is DBNull)
                {
                    return 70600;
                }
                return Convert.ToInt32(BaseDL["SimilarToFluidID"]);
            }
            set
            {
                BaseDL["SimilarToFluidID"] = value;
            }
        }
        /// <summary>
        /// The fluid-property doubles from OtherPV through OtherViscosity all read DBNull as 0.
        /// </summary>
        public double OtherPV
        {
            get
            {
                if (this.BaseDL["OtherPV"] is DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(BaseDL["OtherPV"]);
            }
            set
            {
                BaseDL["OtherPV"] = value;
            }
        }

        public double OtherZ
        {
            get
            {
                if (this.BaseDL["OtherZ"] is DBNull)
                {
                    return Convert.ToDouble(0);
                }
                return Convert.ToDouble(BaseDL["OtherZ"]);
            }
            set
            {
                BaseDL["OtherZ"] = value;
            }
        }

        public double OtherMw
        {
            get
            {
                if (this.BaseDL["OtherMw"] is DBNull)
                {
                    return Convert.ToDouble(0);
                }
                return Convert.ToDouble(BaseDL["OtherMw"]);
            }
            set
            {
                BaseDL["OtherMw"] = value;
            }
        }
        public double OtherK
        {
            get
            {
                if (this.BaseDL["OtherK"] is DBNull)
                {
                    return Convert.ToDouble(0);
                }
                return Convert.ToDouble(BaseDL["OtherK"]);
            }
            set
            {
                BaseDL["OtherK"] = value;
            }
        }
        public double OtherPC
        {
            get
            {
                if (this.BaseDL["OtherPC"] is DBNull)
                {
                    return Convert.ToDouble(0);
                }
                return Convert.ToDouble(BaseDL["OtherPC"]);
            }
            set
            {
                BaseDL["OtherPC"] = value;
            }
        }
        public double OtherDensity
        {
            get
            {
                if (this.BaseDL["OtherDensity"] is DBNull)
                {
                    return Convert.ToDouble(0);
                }
                return Convert.ToDouble(BaseDL["OtherDensity"]);
            }
            set
            {
                BaseDL["OtherDensity"] = value;
            }
        }
        public double OtherViscosity
        {
            get
            {
                if (this.BaseDL["OtherViscosity"] is DBNull)
                {
                    return Convert.ToDouble(0);
                }
                return Convert.ToDouble(BaseDL["OtherViscosity"]);
            }
            set
            {
                BaseDL["OtherViscosity"] = value;
            }
        }

        /// <summary>
        /// The unit-id fallbacks are not 0. DBNull gives 33 here, 5 for OtherPVUnit and
        /// OtherPCUnit, and 190 for OtherDensityUnit. A property value that reads as 0 can still
        /// come with a non-zero unit.
        /// </summary>
        public int OtherViscosityUnit
        {
            get
            {
                if (this.BaseDL["OtherViscosityUnit"] is DBNull)
                {
                    return Convert.ToInt32(33);
                }

                return Convert.ToInt32(BaseDL["OtherViscosityUnit"]);
            }
            set
            {
                BaseDL["OtherViscosityUnit"] = value;
            }
        }

        /// <summary>
        /// Fallback 5 on DBNull. An assigned unit id is stored without checking OtherPV.
        /// </summary>
        public int OtherPVUnit
        {
            get
            {
                if (this.BaseDL["OtherPVUnit"] is DBNull)
                {
                    return Convert.ToInt32(5);
                }
                return Convert.ToInt32(BaseDL["OtherPVUnit"]);
            }
            set
            {
                BaseDL["OtherPVUnit"] = value;
            }
        }

        public int OtherPCUnit
        {
            get
            {
                if (this.BaseDL["OtherPCUnit"] is DBNull)
                {
                    return Convert.ToInt32(5);
                }
                return Convert.ToInt32(BaseDL["OtherPCUnit"]);
            }
            set
            {
                BaseDL["OtherPCUnit"] = value;
            }
        }

        /// <summary>
        /// Fallback 190 on DBNull, read from its own column.
        /// </summary>
        public int OtherDensityUnit
        {
            get
            {
                if (this.BaseDL["OtherDensityUnit"] is DBNull)
                {
                    return Convert.ToInt32(190);
                }
                return Convert.ToInt32(BaseDL["OtherDensityUnit"]);
            }
            set
            {
                BaseDL["OtherDensityUnit"] = value;
            }
        }

        /// <summary>
        /// Text column with no DBNull check. Convert.ToString turns both DBNull and a C# null into
        /// an empty string, so this getter does not throw on missing text.
        /// </summary>
        public string OtherIndustry
        {
            get
            {
                return Convert.ToString(BaseDL["OtherIndustry"]);
            }
            set
            {
                BaseDL["OtherIndustry"] = value;
            }
        }

        public string OtherProcess
        {
            get
            {
                return Convert.ToString(BaseDL["OtherProcess"]);
            }
            set
            {
                BaseDL["OtherProcess"] = value;
            }
        }

        public string OtherApplication
        {
            get
            {
                return Convert.ToString(BaseDL["OtherApplication"]);
            }
            set
            {
                BaseDL["OtherApplication"] = value;
            }
        }

        /// <summary>
        /// The note strings from here through CustomerNotes follow the same Convert.ToString read,
        /// with an empty string for missing values.
        /// </summary>
        public string EngineeringNotes
        {
            get
            {
                return Convert.ToString(BaseDL["EngineeringNotes"]);
            }
            set
            {
                BaseDL["EngineeringNotes"] = value;
            }
        }

        public string DataSheetNotes
        {
            get
            {
                return Convert.ToString(BaseDL["DataSheetNotes"]);
            }
            set
            {
                BaseDL["DataSheetNotes"] = value;
            }
        }

        public string CalculationNotes
        {
            get
            {
                return Convert.ToString(BaseDL["CalculationNotes"]);
            }
            set
            {
                BaseDL["CalculationNotes"] = value;
            }
        }

        public string CustomerNotes
        {
            get
            {
                return Convert.ToString(BaseDL["CustomerNotes"]);
            }
            set
            {
                BaseDL["CustomerNotes"] = value;
            }
        }

        /// <summary>
        /// DBNull yields DateTime.Now, evaluated on each get. Two reads of an unset date return
        /// different times, and neither is written back to the store.
        /// </summary>
        public DateTime LastLIOpenDate
        {
            get
            {
                if (this.BaseDL["LastLIOpenDate"] is System.DBNull)
                {
                    return System.DateTime.Now;
                }
                // Convert.ToDateTime returns a stored DateTime as is and parses a stored string
                // with the current culture. A string that cannot be parsed throws FormatException.
                return Convert.ToDateTime(BaseDL["LastLIOpenDate"]);
            }
            set
            {
                BaseDL["LastLIOpenDate"] = value;
            }
        }
        /// <summary>
        /// The property name differs from its column. Services maps to LIServices, ServicesOther to
        /// LIServicesOther, Islocked to LILocked and lockedby to LILockedBy.
        /// </summary>
        public int Services
        {
            get
            {
                if (this.BaseDL["LIServices"] is System.DBNull)
                {
                    return 0;
                }
                return Convert.ToInt32(BaseDL["LIServices"]);
            }
            set
            {
                BaseDL["LIServices"] = value;
            }
        }
        /// <summary>
        /// DBNull reads as an empty string, and other values are converted to text.
        /// </summary>
        public string ServicesOther
        {
            get
            {
                if (this.BaseDL["LIServicesOther"] is System.DBNull)
                {
                    return "";
                }
                return Convert.ToString(BaseDL["LIServicesOther"]);
            }
            set
            {
                BaseDL["LIServicesOther"] = value;
            }
        }
        /// <summary>
        /// DBNull reads as false. Convert.ToBoolean treats a stored non-zero number as true and
        /// zero as false, and it parses "True" or "False" case-insensitively.
        /// </summary>
        public bool Islocked
        {
            get
            {
                if(this.BaseDL["LILocked"] is System.DBNull)
                {
                    return false;
                }
                return Convert.ToBoolean(BaseDL["LILocked"]);
            }
            set
            {
                // The bool is stored as given. The locked flag and lockedby are separate columns,
                // and setting one does not set the other.
                BaseDL["LILocked"] = value;
            }
        }
        /// <summary>
        /// Int with DBNull read as 0, so 0 comes back both when the column is unset and when 0 was
        /// stored.
        /// </summary>
        public int lockedby
        {
            get
            {
                if (this.BaseDL["LILockedBy"] is System.DBNull)
                {
                    return 0;
                }
                return Convert.ToInt32(BaseDL["LILockedBy"]);
            }
            set
            {
                BaseDL["LILockedBy"] = value;
            }
        }
        /// <summary>
        /// Value and unit live in two columns, ActuatorForce_Case1 and ActuatorForce_Case1Unit.
        /// Only the value column is checked: DBNull there returns value 0 with unit 154 without
        /// reading the unit column.
        /// </summary>
        public CALLERO.tUnitValue ActuatorForce_Case1
        {
            get
            {
                if (this.BaseDL["ActuatorForce_Case1"] is System.DBNull)
                {
                    return new CALLERO.tUnitValue(0, 154);
                }
                // When the value is present, the unit column is converted without a guard. A
                // DBNull unit next to a stored value throws InvalidCastException.
                return new CALLERO.tUnitValue(Convert.ToDouble(BaseDL["ActuatorForce_Case1"]), Convert.ToInt32(BaseDL["ActuatorForce_Case1Unit"]));
            }
            set
            {
                // The setter writes both columns so they stay paired. Assigning a tUnitValue whose
                // value is 12.5 and uomId is 7 stores 12.5 and 7, and the next get returns that
                // same pair.
                BaseDL["ActuatorForce_Case1"] = value.value;
                BaseDL["ActuatorForce_Case1Unit"] = value.uomId;
            }
        }
        /// <summary>
        /// Actuator cases 2 to 4 repeat the Case1 pattern with their own column pairs and the same
        /// (0, 154) fallback.
        /// </summary>
        public CALLERO.tUnitValue ActuatorForce_Case2
        {
            get
            {
                if (this.BaseDL["ActuatorForce_Case2"] is System.DBNull)
                {
                    return new CALLERO.tUnitValue(0, 154);
                }
                return new CALLERO.tUnitValue(Convert.ToDouble(BaseDL["ActuatorForce_Case2"]), Convert.ToInt32(BaseDL["ActuatorForce_Case2Unit"]));
            }
            set
            {
                BaseDL["ActuatorForce_Case2"] = value.value;
                BaseDL["ActuatorForce_Case2Unit"] = value.uomId;
            }
        }
        public CALLERO.tUnitValue ActuatorForce_Case3
        {
            get
            {
                if (this.BaseDL["ActuatorForce_Case3"] is System.DBNull)
                {
                    return new CALLERO.tUnitValue(0, 154);
                }
                return new CALLERO.tUnitValue(Convert.ToDouble(BaseDL["ActuatorForce_Case3"]), Convert.ToInt32(BaseDL["ActuatorForce_Case3Unit"]));
            }
            set
            {
                BaseDL["ActuatorForce_Case3"] = value.value;
                BaseDL["ActuatorForce_Case3Unit"] = value.uomId;
            }
        }
        public CALLERO.tUnitValue ActuatorForce_Case4
        {
            get
            {
                if (this.BaseDL["ActuatorForce_Case4"] is System.DBNull)
                {
                    return new CALLERO.tUnitValue(0, 154);
                }
                return new CALLERO.tUnitValue(Convert.ToDouble(BaseDL["ActuatorForce_Case4"]), Convert.ToInt32(BaseDL["ActuatorForce_Case4Unit"]));
            }
            set
            {
                BaseDL["ActuatorForce_Case4"] = value.value;
                BaseDL["ActuatorForce_Case4Unit"] = value.uomId;
            }
        }
        /// <summary>
        /// Spring force cases 1 to 3 use the same two-column pattern and fallback as the actuator
        /// forces.
        /// </summary>
        public CALLERO.tUnitValue SpringForce_Case1
        {
            get
            {
                if (this.BaseDL["SpringForce_Case1"] is System.DBNull)
                {
                    return new CALLERO.tUnitValue(0, 154);
                }
                return new CALLERO.tUnitValue(Convert.ToDouble(BaseDL["SpringForce_Case1"]), Convert.ToInt32(BaseDL["SpringForce_Case1Unit"]));
            }
            set
            {
                BaseDL["SpringForce_Case1"] = value.value;
                BaseDL["SpringForce_Case1Unit"] = value.uomId;
            }
        }
        public CALLERO.tUnitValue SpringForce_Case2
        {
            get
            {
                if (this.BaseDL["SpringForce_Case2"] is System.DBNull)
                {
                    return new CALLERO.tUnitValue(0, 154);
                }
                return new CALLERO.tUnitValue(Convert.ToDouble(BaseDL["SpringForce_Case2"]), Convert.ToInt32(BaseDL["SpringForce_Case2Unit"]));
            }
            set
            {
                BaseDL["SpringForce_Case2"] = value.value;
                BaseDL["SpringForce_Case2Unit"] = value.uomId;
            }
        }
        public CALLERO.tUnitValue SpringForce_Case3
        {
            get
            {
                if (this.BaseDL["SpringForce_Case3"] is System.DBNull)
                {
                    return new CALLERO.tUnitValue(0, 154);
                }
                return new CALLERO.tUnitValue(Convert.ToDouble(BaseDL["SpringForce_Case3"]), Convert.ToInt32(BaseDL["SpringForce_Case3Unit"]));
            }
            set
            {
                BaseDL["SpringForce_Case3"] = value.value;
                BaseDL["SpringForce_Case3Unit"] = value.uomId;
            }
        }
        /// <summary>
        /// Int with DBNull read as 0, so an unset discount type and an id of 0 read alike.
        /// </summary>
        public int DiscountTypeID
        {
            get
            {
                return Convert.ToInt32(BaseDL["DiscountTypeID"] == DBNull.Value ? 0 : BaseDL["DiscountTypeID"]);
            }
            set
            {
                BaseDL["DiscountTypeID"] = value;
            }
        }

        /// <summary>
        /// Same zero fallback for the currency id.
        /// </summary>
        public int CurrencyID
        {
            get
            {
                return Convert.ToInt32(BaseDL["CurrencyID"] == DBNull.Value ? 0 : BaseDL["CurrencyID"]);
            }
            set
            {
                BaseDL["CurrencyID"] = value;
            }
        }
        /// <summary>
        /// Decimal price where DBNull reads as 0m. A line with no stored price reads as price zero.
        /// </summary>
        public decimal SalePrice
        {
            get
            {
                return Convert.ToDecimal(BaseDL["SalePrice"] == DBNull.Value ? 0 : BaseDL["SalePrice"]);
            }
            set
            {
                BaseDL["SalePrice"] = value;
            }
        }

        /// <summary>
        /// The version strings from here through ModifiedRuleEngineVersion are read through
        /// Convert.ToString, with an empty string for missing values.
        /// </summary>
        public string CreatedAppVersion
        {
            get
            {
                return Convert.ToString(BaseDL["CreatedAppVersion"]);
            }
            set
            {
                BaseDL["CreatedAppVersion"] = value;
            }
        }

        public string CreateRuleEngineVersion
        {
            get
            {
                return Convert.ToString(BaseDL["CreateRuleEngineVersion"]);
            }
            set
            {
                BaseDL["CreateRuleEngineVersion"] = value;
            }
        }

        public string ModifiedAppVersion
        {
            get
            {
                return Convert.ToString(BaseDL["ModifiedAppVersion"]);
            }
            set
            {
                BaseDL["ModifiedAppVersion"] = value;
            }
        }

        public string ModifiedRuleEngineVersion
        {
            get
            {
                return Convert.ToString(BaseDL["ModifiedRuleEngineVersion"]);
            }
            set
            {
                BaseDL["ModifiedRuleEngineVersion"] = value;
            }
        }

        /// <summary>
        /// Unguarded int conversion, so CreatedDBVersion and ModifiedDBVersion need a stored value.
        /// A stored string like "12" parses, while a non-numeric one throws FormatException.
        /// </summary>
        public int CreatedDBVersion
        {
            get
            {                
                return Convert.ToInt32(BaseDL["CreatedDBVersion"]);
            }
            set
            {
                BaseDL["CreatedDBVersion"] = value;
            }
        }

        public int ModifiedDBVersion
        {
            get
            {
                return Convert.ToInt32(BaseDL["ModifiedDBVersion"]);
                
            }
            set
            {
                BaseDL["ModifiedDBVersion"] = value;
            }
        }

        /// <summary>
        /// Unguarded bool, so DBNull throws on read. DrawingRNF and DimDataRNF below fall back to
        /// false instead.
        /// </summary>
        public bool IsPriceCF
        {
            get
            {
                return Convert.ToBoolean(BaseDL["IsPriceCF"]);                
            }
            set
            {
                BaseDL["IsPriceCF"] = value;  
            }
        }
        /// <summary>
        /// Int flag whose DBNull fallback is 1 rather than 0, so an unset row reads as 1.
        /// </summary>
        public int IsP2Enable
        {
            get
            {
                if(BaseDL["IsP2Enable"] is System.DBNull)
                {
                    return 1;
                }

                return Convert.ToInt32(BaseDL["IsP2Enable"]);
            }
            set
            {
                BaseDL["IsP2Enable"] = value;
            }
        }

        /// <summary>
        /// DBNull reads as false. Otherwise the same Convert.ToBoolean rules as Islocked apply.
        /// </summary>
        public bool DrawingRNF
        {
            get
            {
                if(this.BaseDL["DrawingRNF"] is System.DBNull)
                {
                    return false;
                }
                return Convert.ToBoolean(BaseDL["DrawingRNF"]);
            }
            set
            {
                BaseDL["DrawingRNF"] = value;
            }
        }

        /// <summary>
        /// Same false fallback as DrawingRNF, on its own column.
        /// </summary>
        public bool DimDataRNF
        {
            get
            {
                if (BaseDL["DimDataRNF"] is DBNull)
                {
                    return false;
                }

                return Convert.ToBoolean(BaseDL["DimDataRNF"]);
            }
            set
            {
                BaseDL["DimDataRNF"] = value;
            }
        }

        /// <summary>
        /// Fluid name strings read with Convert.ToString, with an empty string for DBNull or null.
        /// </summary>
        public string OtherFirstFluidName
        {
            get
            {
                return Convert.ToString(BaseDL["OtherFirstFluidName"]);
            }
            set
            {
                BaseDL["OtherFirstFluidName"] = value;
            }
        }

        public string OtherSecondFluidName
        {
            get
            {
                return Convert.ToString(BaseDL["OtherSecondFluidName"]);
            }
            set
            {
                BaseDL["OtherSecondFluidName"] = value;
            }
        }

        /// <summary>
        /// Uses the conditional form, so DBNull reads as 0.
        /// </summary>
        public int OtherFluidStateID
        {
            get
            {
                return Convert.ToInt32(BaseDL["OtherFluidStateID"] == DBNull.Value ? 0 : BaseDL["OtherFluidStateID"]);
            }
            set
            {
                BaseDL["OtherFluidStateID"] = value;
            }
        }


    }
    #endregion
}
