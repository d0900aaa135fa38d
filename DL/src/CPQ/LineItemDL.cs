/*
 * Describes the LineItem table's columns to the data layer and loads line item rows for one
 * project revision. The constructor first calls EstablishView to set the table name and fill the
 * column list. Then, by form mode, it either starts a new record or builds a SQL filter from the
 * project and line item keys and calls GetData. GUID text goes through EscapeSql before it is
 * placed inside quotes, while integer keys are joined in as digits. In UpdateAll mode the filter
 * keeps only the newest revision of each line item, and rows are ordered by SeqNo.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using DL.Common;
using static Shared.CommonShared;

namespace DL.CPQ
{
    /// <summary>
    /// Column definitions sit in EstablishView and row selection sits in the constructor; the other
    /// members used here, such as fields, WhereClause, OrderByClause, AddNew and GetData, come from
    /// BaseDL.
    /// </summary>
    public class LineItemDL : BaseDL
    {
        #region EstablishView
        /// <summary>
        /// Sets the table name, records the mode and appends one Field per column. It adds to
        /// fields without clearing the list first, so the constructor runs it once, before anything
        /// else. Each entry gives the column name, its FieldType and two flags. Both flags are
        /// false for nearly every column; the exceptions are noted where they appear.
        /// </summary>
        public override void EstablishView(FormMode formMode)
        {
            // LineItem is the only table named in this method, and every Field below is listed as
            // a column of it.
            PrimaryTable = "LineItem";
            // Kept on the instance so that later code can see which mode this object was built
            // for; the constructor passes the same value it uses to choose a branch.
            this.formMode = formMode;
            // ProjectID and LineItemID are the only numeric entries with the first flag set, and
            // LineItemID alone also has the second flag set. The Read filter selects by ProjectID
            // together with either LineItemID or LineItemGUID.
            fields.Add(new Field("ProjectID", FieldType.Number, true, false));
            fields.Add(new Field("LineItemID", FieldType.Number, true, true));
            // RevNo is a separate column from ProjectRevNo two entries below. The constructor
            // filters on both, and UpdateAll takes the highest RevNo within one ProjectRevNo.
            fields.Add(new Field("RevNo", FieldType.Number, false, false));
            fields.Add(new Field("UserID", FieldType.Number, false, false));
            fields.Add(new Field("ProjectRevNo", FieldType.Number, false, false));
            fields.Add(new Field("Tag", FieldType.Text, false, false));
            fields.Add(new Field("LineitemDescription", FieldType.Text, false, false));
            fields.Add(new Field("Application", FieldType.Text, false, false));
            // Quantity through NetPrice are stored as numbers. This class holds no formula linking
            // them, so each one is its own column.
            fields.Add(new Field("Quantity", FieldType.Number, false, false));
            fields.Add(new Field("ListPrice", FieldType.Number, false, false));
            fields.Add(new Field("CNMultiplier", FieldType.Number, false, false));
            fields.Add(new Field("CNPrice", FieldType.Number, false, false));
            fields.Add(new Field("MarkUp", FieldType.Number, false, false));
            fields.Add(new Field("NetPrice", FieldType.Number, false, false));
            // LeadTime is declared as Text, unlike the numeric price columns around it, so it
            // holds a string rather than a number.
            fields.Add(new Field("LeadTime", FieldType.Text, false, false));
            fields.Add(new Field("Item", FieldType.Number, false, false));
            fields.Add(new Field("ProductDescription", FieldType.Text, false, false));
            fields.Add(new Field("Notes", FieldType.Text, false, false));
            fields.Add(new Field("PidNo", FieldType.Text, false, false));
            // PidNo and Line_No are Text columns, so a value such as 007 keeps its leading zeros.
            fields.Add(new Field("Line_No", FieldType.Text, false, false));
            // The Date columns in this list are RevisionDate, RequiredDate, CreationDate,
            // ProjectDate, SynDate, ModifiedDate and LastLIOpenDate.
            fields.Add(new Field("RevisionDate", FieldType.Date, false, false));
            fields.Add(new Field("RequiredDate", FieldType.Date, false, false));
            fields.Add(new Field("CreationDate", FieldType.Date, false, false));
            fields.Add(new Field("RevisionComments", FieldType.Text, false, false));
            fields.Add(new Field("ProjectDate", FieldType.Date, false, false));
            // The hazardous-area columns from here to Ingress are numeric, apart from PEDRequired,
            // which is Boolean.
            fields.Add(new Field("HazardousLocation", FieldType.Number, false, false));
            fields.Add(new Field("Zone", FieldType.Number, false, false));
            fields.Add(new Field("Division", FieldType.Number, false, false));
            fields.Add(new Field("ApprovalType", FieldType.Number, false, false));
            fields.Add(new Field("ClassZone", FieldType.Number, false, false));
            fields.Add(new Field("GasGroup", FieldType.Number, false, false));
            fields.Add(new Field("Temperature", FieldType.Number, false, false));
            fields.Add(new Field("Class", FieldType.Number, false, false));
            fields.Add(new Field("PEDRequired", FieldType.Boolean, false, false));
            fields.Add(new Field("Ingress", FieldType.Number, false, false));
            fields.Add(new Field("LineItemGroup", FieldType.Number, false, false));
            fields.Add(new Field("PreparedBy", FieldType.Text, false, false));
            // CompanyName is declared as Number, so it takes a numeric value rather than a name
            // string; PreparedBy and UserLocation beside it are Text.
            fields.Add(new Field("CompanyName", FieldType.Number, false, false));
            fields.Add(new Field("UserLocation", FieldType.Text, false, false));
            fields.Add(new Field("Industry", FieldType.Number, false, false));
            fields.Add(new Field("Process", FieldType.Number, false, false));
            fields.Add(new Field("GasFlowRateUnit", FieldType.Number, false, false));
            fields.Add(new Field("LiquidFlowRateUnit", FieldType.Number, false, false));
            fields.Add(new Field("PressureUnit", FieldType.Number, false, false));
            fields.Add(new Field("TemperatureUnit", FieldType.Number, false, false));
            fields.Add(new Field("ViscosityUnit", FieldType.Number, false, false));
            fields.Add(new Field("VelocityUnit", FieldType.Number, false, false));
            fields.Add(new Field("PercentOpenUnit", FieldType.Number, false, false));
            fields.Add(new Field("MaxAllowableNoise", FieldType.Number, false, false));
            fields.Add(new Field("AdditionalAttenuation", FieldType.Number, false, false));
            fields.Add(new Field("LiquidVelocityLimit", FieldType.Number, false, false));
            fields.Add(new Field("GasVelocityLimit", FieldType.Number, false, false));
            fields.Add(new Field("CVOversizeFactor", FieldType.Number, false, false));
            fields.Add(new Field("PreliminaryFL", FieldType.Number, false, false));
            fields.Add(new Field("PercentOpen", FieldType.Number, false, false));
            fields.Add(new Field("ValveSizingGask", FieldType.Number, false, false));
            fields.Add(new Field("FluidDataTwoPhase", FieldType.Boolean, false, false));
            fields.Add(new Field("FluidDataFirstFluid", FieldType.Number, false, false));
            fields.Add(new Field("FluidDataSecondFluid", FieldType.Number, false, false));
            fields.Add(new Field("PipeDataSizeIn", FieldType.Number, false, false));
            fields.Add(new Field("OtherPipeSizeIn", FieldType.Number, false, false));
            fields.Add(new Field("PipeDataSizeOut", FieldType.Number, false, false));
            fields.Add(new Field("OtherPipeSizeOut", FieldType.Number, false, false));
            fields.Add(new Field("PipeDataSchIn", FieldType.Number, false, false));
            fields.Add(new Field("PipeDataSchOut", FieldType.Number, false, false));
            fields.Add(new Field("PipeDataODIn", FieldType.Number, false, false));
            fields.Add(new Field("DensityUnit", FieldType.Number, false, false));
            fields.Add(new Field("KineticEnergyUnit", FieldType.Number, false, false));
            fields.Add(new Field("SimilarToFluidID", FieldType.Number, false, false));
            fields.Add(new Field("PipeDataODOut", FieldType.Number, false, false));
            fields.Add(new Field("PipeDataWallThickIn", FieldType.Number, false, false));
            fields.Add(new Field("PipeDataWallThickOut", FieldType.Number, false, false));
            fields.Add(new Field("DesignDataPressureUnit", FieldType.Number, false, false));
            fields.Add(new Field("DesignDataTemperatureUnit", FieldType.Number, false, false));
            fields.Add(new Field("DesignDataPressureMin", FieldType.Number, false, false));
            fields.Add(new Field("DesignDataTemperatureMin", FieldType.Number, false, false));
            fields.Add(new Field("DesignDataPressureMax", FieldType.Number, false, false));
            fields.Add(new Field("DesignDataTemperatureMax", FieldType.Number, false, false));
            fields.Add(new Field("DesignDataShutOff", FieldType.Number, false, false));
            fields.Add(new Field("AvailableAirSupply", FieldType.Number, false, false));
            fields.Add(new Field("AvailableAirSupplyUnit", FieldType.Number, false, false));
            // VelocityUnitNote is Boolean even though it sits among numeric unit columns.
            fields.Add(new Field("VelocityUnitNote", FieldType.Boolean, false, false));
            fields.Add(new Field("OtherIndustry", FieldType.Text, false, false));
            fields.Add(new Field("OtherProcess", FieldType.Text, false, false));
            fields.Add(new Field("OtherApplication", FieldType.Text, false, false));
            // These fluid property columns are numbers. PV, PC, density and viscosity each have a
            // numeric unit column a few entries below, while Z, Mw and K have none.
            fields.Add(new Field("OtherPV", FieldType.Number, false, false));
            fields.Add(new Field("OtherZ", FieldType.Number, false, false));
            fields.Add(new Field("OtherMw", FieldType.Number, false, false));
            fields.Add(new Field("OtherK", FieldType.Number, false, false));
            fields.Add(new Field("OtherPC", FieldType.Number, false, false));
            fields.Add(new Field("OtherDensity", FieldType.Number, false, false));
            fields.Add(new Field("OtherViscosity", FieldType.Number, false, false));
            fields.Add(new Field("OtherPVUnit", FieldType.Number, false, false));
            fields.Add(new Field("OtherPCUnit", FieldType.Number, false, false));
            fields.Add(new Field("OtherDensityUnit", FieldType.Number, false, false));
            fields.Add(new Field("OtherViscosityUnit", FieldType.Number, false, false));
            // Force columns come in value-and-unit pairs: four cases for actuator force and three
            // for spring force.
            fields.Add(new Field("ActuatorForce_Case1", FieldType.Number, false, false));
            fields.Add(new Field("ActuatorForce_Case1Unit", FieldType.Number, false, false));
            fields.Add(new Field("ActuatorForce_Case2", FieldType.Number, false, false));
            fields.Add(new Field("ActuatorForce_Case2Unit", FieldType.Number, false, false));
            fields.Add(new Field("ActuatorForce_Case3", FieldType.Number, false, false));
            fields.Add(new Field("ActuatorForce_Case3Unit", FieldType.Number, false, false));
            fields.Add(new Field("ActuatorForce_Case4", FieldType.Number, false, false));
            fields.Add(new Field("ActuatorForce_Case4Unit", FieldType.Number, false, false));
            fields.Add(new Field("SpringForce_Case1", FieldType.Number, false, false));
            fields.Add(new Field("SpringForce_Case1Unit", FieldType.Number, false, false));
            fields.Add(new Field("SpringForce_Case2", FieldType.Number, false, false));
            fields.Add(new Field("SpringForce_Case2Unit", FieldType.Number, false, false));
            fields.Add(new Field("SpringForce_Case3", FieldType.Number, false, false));
            fields.Add(new Field("SpringForce_Case3Unit", FieldType.Number, false, false));
            // The Act_ columns are numbers, except Act_IsP2Check and Act_VolumeTankOnOff, which
            // are Boolean.
            fields.Add(new Field("Act_Al", FieldType.Number, false, false));
            fields.Add(new Field("Act_Au", FieldType.Number, false, false));
            fields.Add(new Field("Act_Astem", FieldType.Number, false, false));
            fields.Add(new Field("Act_Ar", FieldType.Number, false, false));
            fields.Add(new Field("Act_As", FieldType.Number, false, false));
            fields.Add(new Field("Act_Rsl", FieldType.Number, false, false));
            fields.Add(new Field("Act_SlArea", FieldType.Number, false, false));
            fields.Add(new Field("Act_Obo", FieldType.Number, false, false));
            fields.Add(new Field("Act_Obc", FieldType.Number, false, false));
            fields.Add(new Field("Act_SR", FieldType.Number, false, false));
            fields.Add(new Field("Act_Rs", FieldType.Number, false, false));
            fields.Add(new Field("Act_SE", FieldType.Number, false, false));
            fields.Add(new Field("Act_SF30", FieldType.Number, false, false));
            fields.Add(new Field("Act_DeltaPa", FieldType.Number, false, false));
            fields.Add(new Field("Act_MaxDp", FieldType.Number, false, false));
            fields.Add(new Field("Act_StemDia", FieldType.Number, false, false));
            fields.Add(new Field("Act_Fp", FieldType.Number, false, false));
            fields.Add(new Field("Act_Fs", FieldType.Number, false, false));
            fields.Add(new Field("Act_AirSuppPress", FieldType.Number, false, false));
            fields.Add(new Field("Act_AirSuppPressUnit", FieldType.Number, false, false));
            fields.Add(new Field("Act_MaxShutOff", FieldType.Number, false, false));
            fields.Add(new Field("Act_MaxP1", FieldType.Number, false, false));
            fields.Add(new Field("Act_Stroke", FieldType.Number, false, false));
            fields.Add(new Field("Act_FailAction", FieldType.Number, false, false));
            fields.Add(new Field("Act_ActModel", FieldType.Number, false, false));
            fields.Add(new Field("Act_ActType", FieldType.Number, false, false));
            fields.Add(new Field("Act_ActSizingMode", FieldType.Number, false, false));
            fields.Add(new Field("Act_ActForcesUOM", FieldType.Number, false, false));
            fields.Add(new Field("Act_IsP2Check", FieldType.Boolean, false, false));
            // Act_IsActSize_Fail and Act_IsSpring_Fail are Number, not Boolean, despite the Is
            // prefix, so they take numeric values.
            fields.Add(new Field("Act_IsActSize_Fail", FieldType.Number, false, false));
            fields.Add(new Field("Act_IsSpring_Fail", FieldType.Number, false, false));
            fields.Add(new Field("Act_Service", FieldType.Number, false, false));
            fields.Add(new Field("Act_ServiceMode", FieldType.Number, false, false));
            // ActSftyfctor and SprngSftyfctor here, and ActuatorSafetyFactor and
            // SpringSafetyFactor further down, are four separate columns; setting one pair leaves
            // the other unchanged.
            fields.Add(new Field("ActSftyfctor", FieldType.Number, false, false));
            fields.Add(new Field("SprngSftyfctor", FieldType.Number, false, false));
            fields.Add(new Field("ActForceUOM", FieldType.Number, false, false));
            fields.Add(new Field("Act_ActSize", FieldType.Number, false, false));
            fields.Add(new Field("Act_SpringType", FieldType.Number, false, false));
            // DiscountTypeID, CurrencyID and LocationID are numeric columns kept beside SalePrice.
            fields.Add(new Field("DiscountTypeID", FieldType.Number, false, false));
            fields.Add(new Field("CurrencyID", FieldType.Number, false, false));
            fields.Add(new Field("SalePrice", FieldType.Number, false, false));
            fields.Add(new Field("LocationID", FieldType.Number, false, false));
            // Of the version stamps, the DBVersion columns are numbers, while the AppVersion and
            // RuleEngineVersion columns are Text.
            fields.Add(new Field("CreatedAppVersion", FieldType.Text, false, false));
            fields.Add(new Field("CreatedDBVersion", FieldType.Number, false, false));
            fields.Add(new Field("CreateRuleEngineVersion", FieldType.Text, false, false));
            fields.Add(new Field("ModifiedAppVersion", FieldType.Text, false, false));
            fields.Add(new Field("ModifiedDBVersion", FieldType.Number, false, false));
            fields.Add(new Field("ModifiedRuleEngineVersion", FieldType.Text, false, false));
            fields.Add(new Field("IsPriceCF", FieldType.Boolean, false, false));
            // IsP2Enable is a Number, while IsPriceCF just above it is Boolean.
            fields.Add(new Field("IsP2Enable", FieldType.Number, false, false));
            // LineItemGUID and ProjectGUID are the only Text entries with the first flag set. The
            // constructor escapes and quotes both when it filters on them.
            fields.Add(new Field("LineItemGUID", FieldType.Text, true, false));
            fields.Add(new Field("ProjectGUID", FieldType.Text, true, false));
            fields.Add(new Field("LineItemStatus", FieldType.Number, false, false));
            fields.Add(new Field("IsSynToServer", FieldType.Boolean, false, false));
            fields.Add(new Field("SynDate", FieldType.Date, false, false));
            fields.Add(new Field("DrawingRNF", FieldType.Boolean, false, false));
            fields.Add(new Field("DimDataRNF", FieldType.Boolean, false, false));
            fields.Add(new Field("ReducedTrimSize", FieldType.Boolean, false, false));
            // ThresholdTemperature and ThresholdPressure are numeric and have no unit column of
            // their own in this list.
            fields.Add(new Field("ThresholdTemperature", FieldType.Number, false, false));
            fields.Add(new Field("ThresholdPressure", FieldType.Number, false, false));
            fields.Add(new Field("ActuatorSafetyFactor", FieldType.Number, false, false));
            fields.Add(new Field("SpringSafetyFactor", FieldType.Number, false, false));
            // LineItemDisplayRevNo is Text and is kept apart from the numeric RevNo. The
            // constructor's filters use RevNo and never this column.
            fields.Add(new Field("LineItemDisplayRevNo", FieldType.Text, false, false));
            fields.Add(new Field("PercentOpenEqualPercent", FieldType.Number, false, false));
            fields.Add(new Field("Certification_IBR", FieldType.Boolean, false, false));
            fields.Add(new Field("Certification_CE", FieldType.Boolean, false, false));
            fields.Add(new Field("Certification_ATEX", FieldType.Boolean, false, false));
            fields.Add(new Field("Certification_NACE", FieldType.Boolean, false, false));
            fields.Add(new Field("RepresentativeName", FieldType.Text, false, false));
            fields.Add(new Field("OtherFirstFluidName", FieldType.Text, false, false));
            fields.Add(new Field("OtherSecondFluidName", FieldType.Text, false, false));
            fields.Add(new Field("OtherFluidStateID", FieldType.Number, false, false));
            // Ten heading columns, First through Tenth, are followed by ten matching
            // IsDrivingConditions flags, which are Boolean.
            fields.Add(new Field("FirstHeading", FieldType.Text, false, false));
            fields.Add(new Field("SecondHeading", FieldType.Text, false, false));
            fields.Add(new Field("ThirdHeading", FieldType.Text, false, false));
            fields.Add(new Field("FourthHeading", FieldType.Text, false, false));
            fields.Add(new Field("FifthHeading", FieldType.Text, false, false));
            fields.Add(new Field("SixthHeading", FieldType.Text, false, false));
            fields.Add(new Field("SeventhHeading", FieldType.Text, false, false));
            fields.Add(new Field("EighthHeading", FieldType.Text, false, false));
            fields.Add(new Field("NinthHeading", FieldType.Text, false, false));
            fields.Add(new Field("TenthHeading", FieldType.Text, false, false));
            fields.Add(new Field("IsDrivingConditionsFirst", FieldType.Boolean, false, false));
            fields.Add(new Field("IsDrivingConditionsSecond", FieldType.Boolean, false, false));
            fields.Add(new Field("IsDrivingConditionsThird", FieldType.Boolean, false, false));
            fields.Add(new Field("IsDrivingConditionsFourth", FieldType.Boolean, false, false));
            fields.Add(new Field("IsDrivingConditionsFifth", FieldType.Boolean, false, false));
            fields.Add(new Field("IsDrivingConditionsSixth", FieldType.Boolean, false, false));
            fields.Add(new Field("IsDrivingConditionsSeventh", FieldType.Boolean, false, false));
            fields.Add(new Field("IsDrivingConditionsEighth", FieldType.Boolean, false, false));
            fields.Add(new Field("IsDrivingConditionsNinth", FieldType.Boolean, false, false));
            fields.Add(new Field("IsDrivingConditionsTenth", FieldType.Boolean, false, false));
            fields.Add(new Field("EngineeringNotes", FieldType.Text, false, false));
            fields.Add(new Field("CustomerNotes", FieldType.Text, false, false));
            fields.Add(new Field("UnitSystem", FieldType.Number, false, false));
            fields.Add(new Field("AvailableAirSupplyMax", FieldType.Number, false, false));
            // Act_Abellows, Act_Pr and Act_Rb are listed here rather than with the earlier group
            // of Act_ columns.
            fields.Add(new Field("Act_Abellows", FieldType.Number, false, false));
            fields.Add(new Field("Act_Pr", FieldType.Number, false, false));
            fields.Add(new Field("Act_Rb", FieldType.Number, false, false));
            fields.Add(new Field("PipeDataType", FieldType.Number, false, false));
            fields.Add(new Field("OtherPipeDataSchIn", FieldType.Text, false, false));
            fields.Add(new Field("OtherPipeDataSchOut", FieldType.Text, false, false));
            // Each ambient temperature limit has its own unit column, MinAmbientTempUnit and
            // MaxAmbientTempUnit, added right after the limits.
            fields.Add(new Field("MinimumAmbientTemp", FieldType.Number, false, false));
            fields.Add(new Field("MaximumAmbientTemp", FieldType.Number, false, false));
            fields.Add(new Field("MinAmbientTempUnit", FieldType.Number, false, false));
            fields.Add(new Field("MaxAmbientTempUnit", FieldType.Number, false, false));
            fields.Add(new Field("Act_VM", FieldType.Number, false, false));
            fields.Add(new Field("Act_VolumeTankOnOff", FieldType.Boolean, false, false));
            fields.Add(new Field("Act_VolumeTankForce", FieldType.Number, false, false));
            fields.Add(new Field("Act_AirTo", FieldType.Number, false, false));
            // DiscountAppOn through TotalNetPrice are numbers. This class stores them but does not
            // derive any of them from the others.
            fields.Add(new Field("DiscountAppOn", FieldType.Number, false, false));
            fields.Add(new Field("OtherAdderTotal", FieldType.Number, false, false));
            fields.Add(new Field("TotalUnitPrice", FieldType.Number, false, false));
            fields.Add(new Field("DiscountAmount", FieldType.Number, false, false));
            fields.Add(new Field("DiscountedUnitPrice", FieldType.Number, false, false));
            fields.Add(new Field("TotalNetPrice", FieldType.Number, false, false));
            fields.Add(new Field("EngineeringNote2", FieldType.Text, false, false));
            fields.Add(new Field("EngineeringNote3", FieldType.Text, false, false));
            fields.Add(new Field("EngineeringNote4", FieldType.Text, false, false));
            fields.Add(new Field("CustomerNote2", FieldType.Text, false, false));
            fields.Add(new Field("CustomerNote3", FieldType.Text, false, false));
            fields.Add(new Field("CustomerNote4", FieldType.Text, false, false));
            fields.Add(new Field("Throtting_Stiffness", FieldType.Boolean, false, false));
            fields.Add(new Field("LineNum_FlowCoefficient", FieldType.Number, false, false));
            fields.Add(new Field("ReferenceNum_FlowCoefficient", FieldType.Number, false, false));
            // The velocity and kinetic energy limits and tolerances are numbers. Liquid and
            // flashing velocity have their UOM columns here, while CavitatingVelocityUOM is the
            // last entry in the list.
            fields.Add(new Field("LiquidVelocityUOM", FieldType.Number, false, false));
            fields.Add(new Field("FlashingVelocityUOM", FieldType.Number, false, false));
            fields.Add(new Field("LiquidVelocityTolerance", FieldType.Number, false, false));
            fields.Add(new Field("GasVelocityTolerance", FieldType.Number, false, false));
            fields.Add(new Field("FlashingVelocityLimit", FieldType.Number, false, false));
            fields.Add(new Field("KineticEnergyforsubcriticalflowsLimit", FieldType.Number, false, false));
            fields.Add(new Field("KineticEnergyforcriticalflowsLimit", FieldType.Number, false, false));
            fields.Add(new Field("KineticEnergyforsubcriticalflowsTolerance", FieldType.Number, false, false));
            fields.Add(new Field("KineticEnergyforcriticalflowsTolerance", FieldType.Number, false, false));
            fields.Add(new Field("FlashingVelocityTolerance", FieldType.Number, false, false));
            // ITP_GUID is Text, and ITP_ID and ITP_RevisionNo are numbers; unlike the line item
            // GUID, ITP_GUID has neither flag set.
            fields.Add(new Field("ITP_GUID", FieldType.Text, false, false));
            fields.Add(new Field("ITP_ID", FieldType.Number, false, false));
            fields.Add(new Field("ITP_RevisionNo", FieldType.Number, false, false));
            fields.Add(new Field("ItemNumber", FieldType.Text, false, false));
            // SeqNo is the column that the UpdateAll branch sorts by.
            fields.Add(new Field("SeqNo", FieldType.Number, false, false));
            fields.Add(new Field("DataSheetNotes", FieldType.Text, false, false));
            fields.Add(new Field("LastModifiedBy", FieldType.Text, false, false));
            fields.Add(new Field("ModifiedDate", FieldType.Date, false, false));
            // LILocked, LILockedBy and LastLIOpenDate are Boolean, Number and Date in that order.
            fields.Add(new Field("LILocked", FieldType.Boolean, false, false));
            fields.Add(new Field("LILockedBy", FieldType.Number, false, false));
            fields.Add(new Field("LastLIOpenDate", FieldType.Date, false, false));
            fields.Add(new Field("IsOrificePlateAccepted", FieldType.Number, false, false));
            // The orifice columns hold plate and hole counts, inlet and outlet pipe sizes and
            // schedules, then a size ID and a Cv value for each of plates 1 to 4, all numeric.
            fields.Add(new Field("Orifice_NumberOfPlates", FieldType.Number, false, false));
            fields.Add(new Field("Orifice_NumberOfHoles", FieldType.Number, false, false));
            fields.Add(new Field("Orifice_PipeDataSizeIn", FieldType.Number, false, false));
            fields.Add(new Field("Orifice_PipeDataSizeOut", FieldType.Number, false, false));
            fields.Add(new Field("Orifice_PipeDataSchIn", FieldType.Number, false, false));
            fields.Add(new Field("Orifice_PipeDataSchOut", FieldType.Number, false, false));
            fields.Add(new Field("Orifice_Plate1SizeID", FieldType.Number, false, false));
            fields.Add(new Field("Orifice_Plate2SizeID", FieldType.Number, false, false));
            fields.Add(new Field("Orifice_Plate3SizeID", FieldType.Number, false, false));
            fields.Add(new Field("Orifice_Plate4SizeID", FieldType.Number, false, false));
            fields.Add(new Field("Orifice_Plate1CvValue", FieldType.Number, false, false));
            fields.Add(new Field("Orifice_Plate2CvValue", FieldType.Number, false, false));
            fields.Add(new Field("Orifice_Plate3CvValue", FieldType.Number, false, false));
            fields.Add(new Field("Orifice_Plate4CvValue", FieldType.Number, false, false));
            fields.Add(new Field("IsSpecialTrim", FieldType.Number, false, false));
            fields.Add(new Field("IsCustomTrim", FieldType.Number, false, false));
            // CustomRatedCv through CustomFd are Text, not Number, so each value is kept as a
            // string. IsSpecialTrim and IsCustomTrim just before them are numbers.
            fields.Add(new Field("CustomRatedCv", FieldType.Text, false, false));
            fields.Add(new Field("CustomFl", FieldType.Text, false, false));
            fields.Add(new Field("CustomSigmaMR", FieldType.Text, false, false));
            fields.Add(new Field("CustomXt", FieldType.Text, false, false));
            fields.Add(new Field("CustomFd", FieldType.Text, false, false));
            fields.Add(new Field("LIServices", FieldType.Number, false, false));
            fields.Add(new Field("LIServicesOther", FieldType.Text, false, false));
            // Costing_Discount and CostPrice are numeric, and CalculationNotes is Text.
            fields.Add(new Field("Costing_Discount", FieldType.Number, false, false));
            fields.Add(new Field("CostPrice", FieldType.Number, false, false));
            fields.Add(new Field("CalculationNotes", FieldType.Text, false, false));
            // These are the last entries. A new column is added with another fields.Add line
            // giving its name, its FieldType and the two flags, which are false for ordinary
            // columns.
            fields.Add(new Field("CavitatingVelocityTolerance", FieldType.Number, false, false));
            fields.Add(new Field("CavitatingVelocityLimit", FieldType.Number, false, false));
            fields.Add(new Field("CavitatingVelocityUOM", FieldType.Number, false, false));
        }
        #endregion

        #region  Constructor
        /// <summary>
        /// Sets up the record for one form mode. ProjectID, LineItemID and RevNo are used only by
        /// the Read, Modify and Copy filter, while PRevNo and PGuid are used by every filter, and
        /// LGuid chooses between the GUID and ID filters. Any mode other than AddNew, Read, Modify,
        /// Copy or UpdateAll leaves only the column list set up.
        /// </summary>
        public LineItemDL(FormMode formMode,int ProjectID, int UserID, int LineItemID, int RevNo, int PRevNo,string PGuid, string LGuid)
        {
            // Runs first so that the columns and table name are in place before AddNew or GetData
            // is called.
            EstablishView(formMode);
            if (formMode == FormMode.AddNew)
            {
                // AddNew runs before WhereClause is set, and GetData is not called in this mode,
                // so no existing row is loaded here. The filter is left naming only the project
                // revision and GUID.
                AddNew();
                // For example, PRevNo 2 and PGuid abc give: ProjectRevNo = 2 AND
                // ProjectGUID='abc'.
                WhereClause = "ProjectRevNo = " + PRevNo + " AND ProjectGUID=" + "'" + EscapeSql(PGuid) + "'";
            }
            else if ((formMode == FormMode.Read || formMode == FormMode.Modify || formMode == FormMode.Copy))
            {
                // Only an exact empty string selects the LineItemID filter. A null LGuid is not
                // equal to "" and takes the GUID branch, where EscapeSql returns null and the
                // concatenation puts nothing between the quotes.
                if (LGuid != "")
                {
                    // Selects a line item by five conditions, identifying it by GUID. For example,
                    // ProjectID 12, PRevNo 1, LGuid x'y, RevNo 3 and PGuid p give: ProjectID = 12
                    // AND ProjectRevNo = 1 AND LineItemGUID = 'x''y' AND RevNo = 3 AND ProjectGUID
                    // = 'p'. The doubled quote keeps x'y as one literal.
                    WhereClause = "ProjectID = " + ProjectID + " AND ProjectRevNo = " + PRevNo + " AND " + " LineItemGUID = " + "'" + EscapeSql(LGuid) + "'" + " AND RevNo = " + RevNo + " AND ProjectGUID = " + "'" + EscapeSql(PGuid) + "'";
                }
                else
                {
                    // Same filter with the numeric LineItemID in place of the GUID. The int values
                    // need no escaping, because they print as digits with at most a leading minus
                    // sign.
                    WhereClause = "ProjectID = " + ProjectID + " AND ProjectRevNo = " + PRevNo + " AND " + " LineItemID = " + LineItemID + " AND RevNo = " + RevNo + " AND ProjectGUID = " + "'" + EscapeSql(PGuid) + "'";
                }
                // Read, Modify and Copy all load with the same filter and the same false argument,
                // so this branch does not tell them apart.
                GetData(false);
            }
            else if (formMode == FormMode.UpdateAll)
            {
                // Starts from the project revision filter; the clause added below narrows it to
                // the latest RevNo of each line item.
                WhereClause = "ProjectGUID = " + "'" + EscapeSql(PGuid) + "'" + " AND ProjectRevNo = " + PRevNo;
                // Only the newest revision of each line item is kept. The subquery groups all
                // LineItem rows by ProjectID, UserID and LineItemID and builds a text key from the
                // highest RevNo in each group. For example, ProjectID 12, LineItemID 5, RevNo 3
                // and UserID 7 give "12-5-3-7". An outer row passes only when its own four values
                // give the same key. The hyphens keep the parts apart: without them, 1 and 23 and
                // 12 and 3 would both read "123". The subquery is limited to the same ProjectRevNo,
                // so the maximum RevNo is taken within the requested project revision. The table
                // name is written here by hand. If PrimaryTable is renamed, this text must change
                // with it.
                WhereClause += " and cast(LineItem.ProjectID as varchar)+'-' + cast(LineItem.LineItemID as varchar)+'-' +   cast(LineItem.RevNo as varchar)+'-' +  cast(LineItem.UserID as varchar) in " +
                               " (select cast(LineItem.ProjectID as varchar) +'-' +  cast(LineItem.LineItemID as varchar) +'-' +  cast(max(LineItem.RevNo) as varchar)+'-' +  cast(LineItem.UserID as varchar)  from LineItem where LineItem.ProjectRevNo = " + PRevNo + " group by projectid,userid,LineItemID)";
                // Rows are sorted by SeqNo in ascending order. The other branches set no order.
                OrderByClause = "SeqNo ASC";
                // Called only after both the filter and the order have been set.
                GetData(false);
                
            }
        }
        #endregion

        /// <summary>
        /// Doubles every single quote so that a value placed between quotes stays one SQL string
        /// literal; for example, it's becomes it''s. Other characters pass through unchanged, and
        /// callers add the surrounding quotes themselves.
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Null comes back as null, not as an empty string. When it is concatenated into a
            // filter it adds no text.
            if (value == null)
            {
                return null;
            }
            // Replace changes every occurrence, so a value with two quotes, a'b'c, becomes
            // a''b''c.
            return value.Replace("'", "''");
        }
    }
}
