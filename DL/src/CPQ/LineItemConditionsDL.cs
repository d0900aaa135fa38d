/*
 * Describes one table of per-condition values for a line item, then prepares either blank rows for
 * a new item or a filter that selects one stored item revision. The constructor always calls
 * EstablishView first. That method sets PrimaryTable, keeps the form mode, and registers every
 * column as a Field in the inherited fields collection; only then does the constructor choose a
 * branch. AddNew mode sets a filter that matches nothing and calls the inherited AddNew once per
 * allowed condition. Edit and RevEdit build a WhereClause from two GUIDs and two revision numbers,
 * then order rows by ConditionNumber. PrimaryTable, fields, WhereClause, OrderByClause and AddNew
 * are inherited members that this class only fills in or calls.
 */
using System;
using System.Data.OleDb;
using System.Data.SqlClient;
using Shared;
using DL.Common;

namespace DL.CPQ
{
    /// <summary>
    /// Data access for the service-condition rows of one quoted line item. Each instance holds
    /// either MaxServiceConditions blank rows for a new item or the stored rows of one item
    /// revision, ordered by ConditionNumber.
    /// </summary>
    public class LineItemConditionsDL : BaseDL
    {
        #region "Constructor"
        
        /// <summary>
        /// Declares the LineItemConditions table and every column this view reads or writes. The
        /// third Field argument is true only for ProjectID, LineItemID, ConditionNumber,
        /// LineItemGUID and ProjectGUID, which together pick out one condition row. Column names
        /// must match the table exactly, since they are used as they stand.
        /// </summary>
        public override void EstablishView(CommonShared.FormMode formMode)
        {
            // No Field below carries a table name of its own, so this assignment is the only place
            // the table is named. Renaming the table means changing only this string, as long as
            // the column names stay the same.
            PrimaryTable = "LineItemConditions";
            // Stored before the fields are added so that BaseDL code working with this view sees
            // the mode it was opened in.
            this.formMode = formMode;
            // ProjectID and LineItemID are integer keys passed true as the third argument. The
            // constructor never filters on them; the Edit filter uses the two GUID columns
            // instead. These columns still come back with every row, and a new row must have them
            // set before it can be tied to its project and item.
            fields.Add(new Field("ProjectID", CommonShared.FieldType.Integer, true, false));
            // The fourth argument is false for every Field added in this method. No column here
            // differs from the others on that flag, and only the third argument varies.
            fields.Add(new Field("LineItemID", CommonShared.FieldType.Integer, true, false));
            // RevNo is also passed true as the third argument, so six fields carry that flag:
            // ProjectID, LineItemID, RevNo, ConditionNumber, LineItemGUID and ProjectGUID. RevNo
            // is one of the two integer columns the Edit and RevEdit filter compares, and it takes
            // the constructor's RevNo argument.
            fields.Add(new Field("RevNo", CommonShared.FieldType.Integer, true, false));
            // ConditionNumber is flagged together with the line item identifiers, so two rows of
            // one line item must not share a condition number.
            fields.Add(new Field("ConditionNumber", CommonShared.FieldType.Integer, true, false));
            // From UserID on, every Field passes false as the third argument, except the two GUID
            // columns near the end. Adding a new flagged column would change the set of columns
            // that picks out one condition row.
            fields.Add(new Field("UserID", CommonShared.FieldType.Integer, false, false));
            // ProjectRevNo is matched against the constructor's PRevNo, while RevNo is matched
            // against RevNo. A caller that swaps the two integers gets a filter on a different
            // revision pair and may load no rows at all.
            fields.Add(new Field("ProjectRevNo", CommonShared.FieldType.Integer, false, false));
            // ConditionName is the first String column. String and Integer are the only FieldType
            // values used anywhere in this method, so any text-like value, including units and
            // warnings, is declared as String.
            fields.Add(new Field("ConditionName", CommonShared.FieldType.String, false, false));
            // Measured values are declared as FieldType.Integer and their units are kept in the
            // matching String column that follows each one. Changing one of the pair without the
            // other leaves a value with no unit, or a unit with no value.
            fields.Add(new Field("FlowRateLiquid", CommonShared.FieldType.Integer, false, false));
            // Each Unit column follows its value directly: FlowRateLiquid then FlowRateLiquidUnit,
            // FlowRateGas then FlowRateGasUnit, and so on down to NoiseUnit. This layout lets a
            // reader check a pair by looking at two adjacent lines.
            fields.Add(new Field("FlowRateLiquidUnit", CommonShared.FieldType.String, false, false));
            fields.Add(new Field("FlowRateGas", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("FlowRateGasUnit", CommonShared.FieldType.String, false, false));
            // The pressures from UpStreamPressure to PressureDifferential are stored as
            // independent columns. Nothing in this class computes PressureDifferential from the
            // upstream and downstream values, so whatever the caller writes is kept as given.
            fields.Add(new Field("UpStreamPressure", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("UpStreamPressureUnit", CommonShared.FieldType.String, false, false));
            fields.Add(new Field("P1_Diffuser", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("P1_DiffuserUnit", CommonShared.FieldType.String, false, false));
            fields.Add(new Field("DownStreamPressure", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("DownStreamPressureUnit", CommonShared.FieldType.String, false, false));
            fields.Add(new Field("PressureDifferential", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("PressureDifferentialUnit", CommonShared.FieldType.String, false, false));
            // Temperature is stored with its own TemperatureUnit. T2 further down has a separate
            // T2Unit, so the two temperatures can be held in different units on the same row.
            fields.Add(new Field("Temperature", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("TemperatureUnit", CommonShared.FieldType.String, false, false));
            fields.Add(new Field("VapourPressure", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("VapourPressureUnit", CommonShared.FieldType.String, false, false));
            fields.Add(new Field("CriticalPressure", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("CriticalPressureUnit", CommonShared.FieldType.String, false, false));
            // SpecificGravity has no Unit column after it, unlike the pressures above. It is
            // stored as a bare number, and MolecularWeight, CompressibilityFactor and
            // SpecificHeatRatio below are declared the same way.
            fields.Add(new Field("SpecificGravity", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Viscosity", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("ViscosityUnit", CommonShared.FieldType.String, false, false));
            fields.Add(new Field("MolecularWeight", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("CompressibilityFactor", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("SpecificHeatRatio", CommonShared.FieldType.Integer, false, false));
            // CV and RatedCv are two separate Integer columns with no unit. This class neither
            // derives one from the other nor compares them; each is written and read as its own
            // value.
            fields.Add(new Field("CV", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("RatedCv", CommonShared.FieldType.Integer, false, false));
            // PercentOpen and ChokeDrop each carry a Unit column, even though the other unitless
            // numbers beside them do not. Their units are stored per row like every other pair.
            fields.Add(new Field("PercentOpen", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("PercentOpenUnit", CommonShared.FieldType.String, false, false));
            fields.Add(new Field("ChokeDrop", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("ChokeDropUnit", CommonShared.FieldType.String, false, false));
            // CavIndex has no unit column, while Noise on the next line is paired with NoiseUnit.
            fields.Add(new Field("CavIndex", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Noise", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("NoiseUnit", CommonShared.FieldType.String, false, false));
            // Warning and SizingWarningIDs are kept as text; this view does not parse them.
            fields.Add(new Field("Warning", CommonShared.FieldType.String, false, false));
            fields.Add(new Field("SizingWarningIDs", CommonShared.FieldType.String, false, false));
            // InletDensity is held in several separate columns: the value, its unit,
            // InletDensity_Calculated, and InletDensity_CalcManual at the end of the list. Each is
            // stored independently, and this class keeps no link between them.
            fields.Add(new Field("InletDensity", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("InletDensityUnit", CommonShared.FieldType.String, false, false));
            fields.Add(new Field("InletDensity_Calculated", CommonShared.FieldType.Integer, false, false));
            // The three velocities each get a value and a Unit column here. Their _Calculated
            // counterparts follow a few lines below without units.
            fields.Add(new Field("VelocityPipeInlet", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("VelocityPipeInletUnit", CommonShared.FieldType.String, false, false));
            fields.Add(new Field("VelocityValveOutlet", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("VelocityValveOutletUnit", CommonShared.FieldType.String, false, false));
            fields.Add(new Field("VelocityPipeOutlet", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("VelocityPipeOutletUnit", CommonShared.FieldType.String, false, false));
            // InletDensityGasNoise, OutletDensityGasNoise and T2GasNoise are separate from
            // InletDensity, OutletDensity and T2. A row can therefore hold different numbers in
            // each of them.
            fields.Add(new Field("InletDensityGasNoise", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("OutletDensityGasNoise", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("T2GasNoise", CommonShared.FieldType.Integer, false, false));
            // These three _Calculated columns match the three velocity pairs above by name only;
            // nothing here copies a value from one into the other.
            fields.Add(new Field("VelocityPipeInlet_Calculated", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("VelocityValveOutlet_Calculated", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("VelocityPipeOutlet_Calculated", CommonShared.FieldType.Integer, false, false));
            // OutletDensity repeats the InletDensity layout: value, unit and _Calculated here,
            // with OutletDensity_CalcManual at the end of the method.
            fields.Add(new Field("OutletDensity", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("OutletDensityUnit", CommonShared.FieldType.String, false, false));
            fields.Add(new Field("OutletDensity_Calculated", CommonShared.FieldType.Integer, false, false));
            // T2 and KE follow the same value, unit and _Calculated triple as the densities. KE
            // has no CalcManual column among the fields declared here.
            fields.Add(new Field("T2", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("T2Unit", CommonShared.FieldType.String, false, false));
            fields.Add(new Field("T2_Calculated", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("KE", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("KEUnit", CommonShared.FieldType.String, false, false));
            fields.Add(new Field("KE_Calculated", CommonShared.FieldType.Integer, false, false));
            // MachValveOutlet and MachPipeOutlet are declared without unit columns, unlike the
            // velocity columns declared above them.
            fields.Add(new Field("MachValveOutlet", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("MachPipeOutlet", CommonShared.FieldType.Integer, false, false));
            // These _Calculated columns belong to inputs declared much earlier, from
            // VapourPressure to SpecificHeatRatio. They are grouped here rather than placed next
            // to their inputs, so a search for a column should cover the whole method.
            fields.Add(new Field("VapourPressure_Calculated", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("CriticalPressure_Calculated", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Viscosity_Calculated", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("MolecularWeight_Calculated", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("CompressibilityFactor_Calculated", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("SpecificHeatRatio_Calculated", CommonShared.FieldType.Integer, false, false));
            // FluidStateID_Cond, and ValveModelID_Cond near the end, are Integer columns stored on
            // each condition row. Two conditions of the same line item can therefore hold
            // different values in them.
            fields.Add(new Field("FluidStateID_Cond", CommonShared.FieldType.Integer, false, false));
            // From Fp to FlashVelocity, every column is Integer except Regime and CLAUSE7, which
            // are String. A value that needs text in this run must go into one of those two
            // columns or into a new column.
            fields.Add(new Field("Fp", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Flp", CommonShared.FieldType.Integer, false, false));
            // FL is stored here as a value. FL_Overridden, declared near the end, is a separate
            // Integer column on the same row.
            fields.Add(new Field("FL", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("XT", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("XTP", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("ExpFactor_Y", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Fd", CommonShared.FieldType.Integer, false, false));
            // Di, Dj, Wm and Wa here are separate columns from Liq_Di, Liq_Dj, Liq_Wm and Liq_Wa
            // further down. Each row stores both sets side by side.
            fields.Add(new Field("Di", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("An", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Stp", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Alpha", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("X", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Xvcc", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Xc", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("XB", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("XCE", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Pvc", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Dj", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Regime", CommonShared.FieldType.String, false, false));
            fields.Add(new Field("Wa", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Wm", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Lwi", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Tvc", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Cvc", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Mvc", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("PeakFrequency", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("CLAUSE7", CommonShared.FieldType.String, false, false));
            fields.Add(new Field("C2", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Mo", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Lg", CommonShared.FieldType.Integer, false, false));
            // Lpi here is separate from LpiInitial and from the nine-column LpiFi, LpiRFi and
            // LpiSFi groups below. Each of these names is its own column.
            fields.Add(new Field("Lpi", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Ps", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Fs", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("DeltaTL", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Fr", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Fo", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Fg", CommonShared.FieldType.Integer, false, false));
            // rhos, cL, tp, dpa, nCav and the other lower-case names are registered with exactly
            // that casing.
            fields.Add(new Field("rhos", CommonShared.FieldType.Integer, false, false));
            // LpAe1m here and LpAe further down are two separate columns, each declared as
            // Integer.
            fields.Add(new Field("LpAe1m", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Cp", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("cL", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Do", CommonShared.FieldType.Integer, false, false));
            // Liq_Di is the first of four Liq_ columns spread through this run; the others are
            // Liq_Dj, Liq_Wm and Liq_Wa.
            fields.Add(new Field("Liq_Di", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("tp", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("ringFrequency", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("dpa", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Xf", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("deltaPc", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("XFZ", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Liq_Dj", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Uvc", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Liq_Wm", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("nCav", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("nTurb", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Liq_Wa", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("TLfr", CommonShared.FieldType.Integer, false, false));
            // LpiInitial is stored next to the turbulence and cavitation columns that follow it,
            // but it is a separate column from Lpi above.
            fields.Add(new Field("LpiInitial", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("NSTR", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("fpTurb", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("fpCav", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("TLTurb", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("TLCav", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("LpAe", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("FlashVelocity", CommonShared.FieldType.Integer, false, false));
            // ServiceCondNameForNoise is a second text name on the row, separate from
            // ConditionName. Writing one does not change the other.
            fields.Add(new Field("ServiceCondNameForNoise", CommonShared.FieldType.String, false, false));
            // Each of these groups has nine numbered columns, 1 through 9. A tenth value needs a
            // new column in the table and a new entry here.
            fields.Add(new Field("LpiFi1", CommonShared.FieldType.Integer, false, false));
            // LpiFi1 opens the first of eight nine-column groups: LpiFi, EtasFi, GxFi, GyFi, TLFi,
            // Lpe1mFi, LpiRFi and LpiSFi. Together they make 72 Integer columns, and only the
            // shared suffix digit ties index k in one group to index k in another.
            fields.Add(new Field("LpiFi2", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("LpiFi3", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("LpiFi4", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("LpiFi5", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("LpiFi6", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("LpiFi7", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("LpiFi8", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("LpiFi9", CommonShared.FieldType.Integer, false, false));
            // The EtasFi group follows LpiFi with the same 1 to 9 numbering. Keep the groups in
            // this order so a missing or doubled digit stands out.
            fields.Add(new Field("EtasFi1", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("EtasFi2", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("EtasFi3", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("EtasFi4", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("EtasFi5", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("EtasFi6", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("EtasFi7", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("EtasFi8", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("EtasFi9", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("GxFi1", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("GxFi2", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("GxFi3", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("GxFi4", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("GxFi5", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("GxFi6", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("GxFi7", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("GxFi8", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("GxFi9", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("GyFi1", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("GyFi2", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("GyFi3", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("GyFi4", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("GyFi5", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("GyFi6", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("GyFi7", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("GyFi8", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("GyFi9", CommonShared.FieldType.Integer, false, false));
            // TLFi is the fifth group. Any loop that builds these names by suffix should run from
            // 1 to 9 inclusive to match what is declared.
            fields.Add(new Field("TLFi1", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("TLFi2", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("TLFi3", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("TLFi4", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("TLFi5", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("TLFi6", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("TLFi7", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("TLFi8", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("TLFi9", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Lpe1mFi1", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Lpe1mFi2", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Lpe1mFi3", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Lpe1mFi4", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Lpe1mFi5", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Lpe1mFi6", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Lpe1mFi7", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Lpe1mFi8", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Lpe1mFi9", CommonShared.FieldType.Integer, false, false));
            // LpiRFi and LpiSFi, below, are separate groups from LpiFi, so each row holds three
            // sets of nine Lpi-prefixed numbers.
            fields.Add(new Field("LpiRFi1", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("LpiRFi2", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("LpiRFi3", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("LpiRFi4", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("LpiRFi5", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("LpiRFi6", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("LpiRFi7", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("LpiRFi8", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("LpiRFi9", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("LpiSFi1", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("LpiSFi2", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("LpiSFi3", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("LpiSFi4", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("LpiSFi5", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("LpiSFi6", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("LpiSFi7", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("LpiSFi8", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("LpiSFi9", CommonShared.FieldType.Integer, false, false));
            // The two GUID columns are flagged like ProjectID and LineItemID, and the Edit filter
            // in the constructor selects rows by these GUIDs rather than by the integer IDs.
            fields.Add(new Field("LineItemGUID", CommonShared.FieldType.String, true, false));
            // The Edit filter compares ProjectGUID and LineItemGUID as quoted string literals. A
            // stored GUID with different casing or extra spaces must match the caller's value
            // exactly, or the row is not selected.
            fields.Add(new Field("ProjectGUID", CommonShared.FieldType.String, true, false));
            // The six Sigma and SE columns are plain Integer values with no unit columns.
            fields.Add(new Field("ProcessSigma", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("SigmaMR", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("PSE", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("SSE", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("SigmaV", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("SigmaP", CommonShared.FieldType.Integer, false, false));
            // Status is an Integer on each condition row, so each condition of one line item keeps
            // its own status.
            fields.Add(new Field("Status", CommonShared.FieldType.Integer, false, false));
            // FL_Overridden is declared as Integer, since this method uses no boolean FieldType. A
            // flag-like value is therefore stored as a number.
            fields.Add(new Field("FL_Overridden", CommonShared.FieldType.Integer, false, false));
            // The two _TwoPhase density columns are separate from InletDensity and its calculated
            // and manual variants.
            fields.Add(new Field("InletDensityLiq_TwoPhase", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("InletDensityGas_TwoPhase", CommonShared.FieldType.Integer, false, false));
            // Some Orifice_ columns carry their unit in the column name rather than in a paired
            // Unit column, so no Unit field is declared for any of them.
            // Orifice_PressureReducingFactor is the one String among them.
            fields.Add(new Field("Orifice_StaticP2Plate_Kpaa", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Orifice_DeltaPForSizing_Kpaa", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Orifice_DeltaPPermanentkPa_Plate", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Orifice_P2_DownstreamOrificePlate_kPaA", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Orifice_Cv", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Orifice_Velocity_Outlet_mpsec", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Orifice_Mo_Outlet", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Orifice_PlateNoise_dBA", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Orifice_SystemNoise_dBA", CommonShared.FieldType.Integer, false, false));
            // Orifice_PressureReducingFactor is the only String column in the Orifice_ group, so
            // it is written and read as text, not as a number.
            fields.Add(new Field("Orifice_PressureReducingFactor", CommonShared.FieldType.String, false, false));
            fields.Add(new Field("ValveModelID_Cond", CommonShared.FieldType.Integer, false, false));
            // MW_CalcManual and Z_CalcManual stand beside MolecularWeight_Calculated and
            // CompressibilityFactor_Calculated as extra per-row columns. Nothing in this class
            // chooses between the calculated and manual values.
            fields.Add(new Field("MW_CalcManual", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Z_CalcManual", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("InletDensity_CalcManual", CommonShared.FieldType.Integer, false, false));
            // This is the last Field. The constructor does nothing between EstablishView and its
            // mode test, so a column added anywhere in this method is registered before AddNew
            // rows are created or the Edit filter is set.
            fields.Add(new Field("OutletDensity_CalcManual", CommonShared.FieldType.Integer, false, false));
        }



        /// <summary>
        /// Defaults let AddNew callers pass only the mode. Edit and RevEdit share one filter, so a
        /// caller that leaves the GUIDs or revision numbers at their defaults gets a filter on
        /// empty GUIDs and revision 0. Any other mode sets neither a WhereClause nor blank rows.
        /// </summary>
        public LineItemConditionsDL(CommonShared.FormMode formMode, string ProjectGUID="",int UserID=0, string LineItemGUID="", int RevNo=0, int PRevNo = 0)
        {
            
            // The field list must be built before any row is added or loaded, because AddNew and
            // the query both work from the fields registered here.
            EstablishView(formMode);
            // The branch is chosen from the constructor's argument, which EstablishView has just
            // stored in this.formMode, so the two always agree here. For example, Edit with
            // ProjectGUID ab'c, LineItemGUID x, RevNo 2 and PRevNo 1 gives the filter "ProjectGUID
            // = 'ab''c' AND  LineItemGUID = 'x' AND  RevNo = 2 AND ProjectRevNo = 1", with rows
            // returned in ConditionNumber order. AddNew with MaxServiceConditions of 3 gives three
            // blank rows, and no stored row can match "1<>1".
            if(formMode == CommonShared.FormMode.AddNew)
            {
                // A predicate that is never true, so the base view loads no existing rows and the
                // blank rows added below are the only content.
                WhereClause = "1<>1";
                // One blank row per allowed service condition, so a new line item always starts
                // with exactly MaxServiceConditions rows; if that constant is zero, the view opens
                // empty.
                for(int i= 0; i < CommonShared.MaxServiceConditions; i++)
                {
                    // AddNew comes from BaseDL; the WhereClause is set first so that whatever the
                    // base class reads for this view matches no stored rows.
                    this.AddNew();
                }
            }
            else if (formMode == CommonShared.FormMode.Edit || formMode == CommonShared.FormMode.RevEdit)
            {
                // Single quotes in the two GUIDs are doubled so a quote inside a value stays part
                // of the string literal instead of ending it; a null GUID becomes an empty string
                // and so matches only rows whose GUID column is empty. RevNo and PRevNo are ints,
                // so they are concatenated without quoting.
                this.WhereClause = "ProjectGUID = '" + (ProjectGUID ?? "").Replace("'", "''") + "' AND " + " LineItemGUID = '" + (LineItemGUID ?? "").Replace("'", "''") +  "' AND " + " RevNo = " + RevNo + " AND ProjectRevNo = " + PRevNo;
                // Rows come back in condition order so the first row is condition 1, the second
                // condition 2, and so on, matching the order in which AddNew rows are created for
                // a new item.
                this.OrderByClause = " ConditionNumber ASC";
            }
        }
        #endregion
    }
}
