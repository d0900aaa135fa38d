/*
 * Builds two display tables of multi-plate orifice results from the per-plate arrays already held
 * on LineItemBL.ServiceConditions, and writes a few per-condition summary values back onto those
 * conditions. SetOrificeResultData first lays out a summary table with one column per
 * service-condition slot, and a detail table with Name and Units columns. It fills the summary by
 * reducing each per-plate array to its largest value, then adds one detail column per plate and
 * existing condition. Pressures and temperatures are read in stored unit ids and converted for
 * display. Both tables are stored on ServiceConditions as copies at the end, so the per-plate
 * arrays must be filled before this runs.
 */
using AL.Common;
using BL.CPQ;
using Shared;
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using UOMConversion;

namespace AL.CPQ.Forms
{
    public partial class Lineitems : MDIChild
    {
        /// <summary>
        /// Rows of the summary table follow OrificeGridRowIndex and rows of the detail table follow
        /// OrificeDetailsRowIndex; both enums are cast to int and used directly as row positions.
        /// </summary>
        private void SetOrificeResultData()
        {
            // Detail table: column 0 holds the row label, column 1 the unit text, and every column
            // from 2 on holds one plate of one existing service condition.
            DataTable dtOrifice = new DataTable();
            // Summary table: column 0 holds the row label and column k + 1 holds service-condition
            // slot k, for every slot whether it exists or not.
            DataTable dtOrificeDtlsHeader = new DataTable();
            // These locals are declared once, outside the condition loop. Each liquid or gas
            // condition sets them from its own results before storing them.
            double Orifice_StaticP2Plate_Kpaa = 0.0;
            // Only the liquid and gas branches assign these; a condition of any other fluid state
            // stores nothing back.
            double Orifice_DeltaPForSizing_Kpaa = 0.0;
            double Orifice_DeltaPPermanentkPa_Plate = 0.0;
            double Orifice_P2_DownstreamOrificePlate_kPaA = 0.0;
            double Orifice_Cv = 0.0;

            // The two noise values are set and written back only by the gas branch; liquid
            // conditions take their summary noise from the condition's own Noise value instead.
            double Orifice_PlateNoise_dBA = 0.0;
            double Orifice_SystemNoise_dBA = 0.0;

            //ADD HEADER
            dtOrifice.Columns.Add("Name", typeof(string));
            // Because Units sits at index 1, per-plate data starts at column 2, which is why col
            // starts at 1 and is incremented before each use below.
            dtOrifice.Columns.Add("Units", typeof(string));
            dtOrificeDtlsHeader.Columns.Add("Name", typeof(string));

            //CREATE MORE HEADER ROW
            for (int i = 0; i < Enum.GetNames(typeof(OrificeGridRowIndex)).Length; i++)
            {
                // One empty row per enum name; rows are then reached by casting enum members to
                // int, so every member's value must lie between 0 and the member count minus one
                // or the row indexer throws.
                dtOrificeDtlsHeader.Rows.Add(dtOrificeDtlsHeader.NewRow());
            }

            //ADD HEADER ROW DATA
            dtOrificeDtlsHeader.Rows[(int)OrificeGridRowIndex.KE][0] = "Max Orifice KE - kPa";
            // The unit text comes from id 50, the same id the gas branch uses when it stores the
            // system noise back on the condition.
            dtOrificeDtlsHeader.Rows[(int)OrificeGridRowIndex.NOISE][0] = "System Noise - " + CommonShared.GetString(50);
            dtOrificeDtlsHeader.Rows[(int)OrificeGridRowIndex.MachNumber][0] = "Mach No. ";
            dtOrificeDtlsHeader.Rows[(int)OrificeGridRowIndex.Velocity][0] = "Velocity m/s";
            dtOrificeDtlsHeader.Rows[(int)OrificeGridRowIndex.FlowConditions][0] = "Flow Warnings";

            //ADD MORE DETAILS ROW
            for (int i = 0; i < Enum.GetNames(typeof(OrificeDetailsRowIndex)).Length; i++)
            {
                // Same layout rule as the summary table: one empty row per OrificeDetailsRowIndex
                // name, addressed by the enum's int value.
                dtOrifice.Rows.Add(dtOrifice.NewRow());
            }

            //ADD DATA ROW
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_DIA][0] = "Orifice Dia of each hole, m";
            // If the unit lookup returns empty text, the literal "m" is shown instead, matching
            // the metre conversion applied to the hole diameter below.
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_DIA][1] = (CommonShared.GetString(370) == "") ? "m" : CommonShared.GetString(370);
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_FL][0] = "Orifice FL";
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_FL][1] = "---";
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_FD][0] = "Orifice Fd";
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_FD][1] = "---";
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_XT][0] = "Orifice Xt";
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_XT][1] = "---";
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_SIGMAMR][0] = "Orifice Sigma MR";
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_SIGMAMR][1] = "---";
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_WARNING_STATUS][0] = "Orifice Flow Condition";
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_KV_RECALCULATED][0] = "Orifice KV (Recalculated)";
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_KV_RECALCULATED][1] = "---";
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.LIQ_ORIFICE_CV][0] = "Orifice CV (Recalculated)";
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.LIQ_ORIFICE_CV][1] = "---";
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.LPI][0] = "Orifice LPI";
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.LPI][1] = "dB";
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.LIQ_SPL][0] = "Orifice Liq SPL";
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.LIQ_SPL][1] = "dB";
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.P1][0] = "Orifice Inlet Pressure";
            // The table has a single Units column for all plates and conditions, so unit texts
            // here are taken from the first service condition's unit ids.
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.P1][1] = CommonShared.GetString((int)LineItemBL.ServiceConditions[0].P1.uomId);
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.P2][0] = "Orifice Outlet Pressure";
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.P2][1] = CommonShared.GetString((int)LineItemBL.ServiceConditions[0].P2.uomId);
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.DELTA_P][0] = "Orifice DeltaP";
            // DeltaP is labelled with the absolute-pressure unit derived from P1's unit id; the
            // incipient-cavitation row shares that label, and its values are converted to the
            // matching absolute id further down.
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.DELTA_P][1] = UOMConversion.UnitConversion.GetAbsolutePressure(LineItemBL.ServiceConditions[0].P1.uomId);
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.PV][0] = "Orifice Vapour Pressure";
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.PV][1] = CommonShared.GetString((int)LineItemBL.ServiceConditions[0].PV.uomId);
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.DENSITY][0] = "Orifice Inlet Density";
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.DENSITY][1] = CommonShared.GetString(191);
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.VISCOSITY][0] = "Orifice Viscosity";
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.VISCOSITY][1] = CommonShared.GetString(33);
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.DENSITY_DOWNSTREAM][0] = "Orifice Outlet Density";
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.DENSITY_DOWNSTREAM][1] = CommonShared.GetString(191);
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.T1][0] = "Orifice Outlet Temperature";
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.T1][1] = CommonShared.GetString(15);
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.CHOKE_DROP][0] = "Orifice DeltaP Critical";
            // Choke drop uses its own unit id; the per-plate values are converted to
            // GetAbsolutePressureID of that same id so value and label agree.
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.CHOKE_DROP][1] = UOMConversion.UnitConversion.GetAbsolutePressure(LineItemBL.ServiceConditions[0].ChokeDrop.uomId);
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.INCIPIENT_CAV_DROP][0] = "Orifice DeltaP Incipient";
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.INCIPIENT_CAV_DROP][1] = UOMConversion.UnitConversion.GetAbsolutePressure(LineItemBL.ServiceConditions[0].P1.uomId);
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.KE][0] = "Orifice KE";
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.KE][1] = CommonShared.GetString(10);
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_VELOCITY_OUTLET][0] = "Orifice Velocity Outlet";
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_VELOCITY_OUTLET][1] = CommonShared.GetString(153);
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_MACH][0] = "Orifice Mach No.";
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_MACH][1] = "---";
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.T2][0] = "Orifice Inlet Temperature";
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.T2][1] = CommonShared.GetString(15);
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_COMPRESSIBILITY_FACTOR][0] = "Orifice Compressibility Factor";
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_COMPRESSIBILITY_FACTOR][1] = "---";
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_K][0] = "Orifice Cp/Cv";
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_K][1] = "---";
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_NO_OF_HOLES][0] = "No. of Holes";
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_NO_OF_HOLES][1] = "---";
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_REGIME][0] = "Orifice Regime";
            dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_REGIME][1] =  "---";

            // p is the slot read for single per-condition results, one below the plate count and
            // clamped at 0 where used: 3 plates give p = 2, while 0 plates give p = -1 and slot 0
            // is read.
            int p = LineItemBL.Orifice_NumberOfPlates - 1;
            // Every slot up to MaxServiceConditions is visited, so ServiceConditions must hold at
            // least that many entries even when some are unused.
            for (int k = 0; k < CommonShared.MaxServiceConditions; k++)
            {
                // The column is added before the existence check so column k + 1 always lines up
                // with slot k; condition names must be distinct because DataTable rejects a second
                // column with the same name.
                dtOrificeDtlsHeader.Columns.Add(LineItemBL.ServiceConditions[k].CondName, typeof(string));
                double P1_ID = UOMConversion.UnitConversion.ConvertPressure(LineItemBL.ServiceConditions[k].P1.value, LineItemBL.ServiceConditions[k].P1.uomId, 10);
                double P2_ID = UOMConversion.UnitConversion.ConvertPressure(LineItemBL.ServiceConditions[k].P2.value, LineItemBL.ServiceConditions[k].P2.uomId, 10);
                // Reads the inlet-pressure slot numbered by the plate count, the last plate in the
                // 1-based numbering the detail loop uses; a negative count falls back to slot 0.
                Orifice_StaticP2Plate_Kpaa = LineItemBL.ServiceConditions[k].P1_Kpa_Orifice[LineItemBL.Orifice_NumberOfPlates < 0 ? 0 : LineItemBL.Orifice_NumberOfPlates];
                double[] _maxKE = new double[LineItemBL.ServiceConditions[k].KE_Kpa_Orifice.Length];
                // Copying from index 1 into a same-length array drops slot 0 and pads a trailing
                // 0.0, so the maximum covers plates 1 onward and is never below zero: KE [5, 2, 7,
                // 3] becomes [2, 7, 3, 0], giving 7. An empty source array makes the copy length
                // -1 and throws.
                Array.Copy(LineItemBL.ServiceConditions[k].KE_Kpa_Orifice, 1, _maxKE, 0, _maxKE.Length - 1);
                double _Max_KE = _maxKE.Max();
                // Slots that do not exist keep empty summary cells, apart from their column
                // header, and receive no write-back.
                if (LineItemBL.ServiceConditions[k].ServiceConditionExist)
                {
                    // Maximum kinetic energy is shown for every existing condition whatever its
                    // fluid state, rounded to three decimals.
                    dtOrificeDtlsHeader.Rows[(int)OrificeGridRowIndex.KE][k + 1] = Math.Round(_Max_KE, 3);

                    if (LineItemBL.ServiceConditions[k].FluidStateID_Cond == (int)Cpq.Fluids.Liquid)
                    {
                        // Same shift-and-pad copy as for KE: the largest outlet velocity over
                        // plates 1 onward, or 0 if all are negative.
                        double[] _velocityPipeOutlet_Mps = new double[LineItemBL.ServiceConditions[k].VelocityPipeOutlet_Mps_Orifice.Length];
                        Array.Copy(LineItemBL.ServiceConditions[k].VelocityPipeOutlet_Mps_Orifice, 1, _velocityPipeOutlet_Mps, 0, _velocityPipeOutlet_Mps.Length - 1);
                        double _VelocityPipeOutlet_Mps = _velocityPipeOutlet_Mps.Max();
                        double IncipientCavP1_Kpa = LineItemBL.ServiceConditions[k].IncipientCavDeltaP_Kpa_Orifice[p < 0 ? 0 : p];
                        int[] _cavWarningId = new int[LineItemBL.ServiceConditions[k].CavWarningID_Orifice.Length];
                        Array.Copy(LineItemBL.ServiceConditions[k].CavWarningID_Orifice, 1, _cavWarningId, 0, _cavWarningId.Length - 1);
                        // The padded int array adds a 0 entry, so the highest warning id across
                        // plates decides the summary; which warning wins therefore follows the
                        // numeric order of Cpq.Warnings.
                        int _maxCavWarningId = _cavWarningId.Max();
                        // Any highest id other than Flashing, the two incipient-cavitation ids or
                        // Cavitating leaves the text at "Subcritical".
                        string cavitationWarning = "Subcritical";
                        if (_maxCavWarningId == (int)Cpq.Warnings.Flashing)
                        {
                            cavitationWarning = "Flashing";
                        }
                        else if (_maxCavWarningId == (int)Cpq.Warnings.IncipientCavitationK2 || _maxCavWarningId == (int)Cpq.Warnings.IncipientCavitationK3)
                        {
                            cavitationWarning = "Incipient Cavitation";
                        }
                        else if (_maxCavWarningId == (int)Cpq.Warnings.Cavitating)
                        {
                            cavitationWarning = "Full Cavitation";
                        }

                        // Liquid noise comes from the condition's own Noise value rather than from
                        // the per-plate arrays, rounded to two decimals.
                        dtOrificeDtlsHeader.Rows[(int)OrificeGridRowIndex.NOISE][k + 1] = Math.Round(LineItemBL.ServiceConditions[k].Noise.value, 2);
                        // Mach number does not apply to liquids, so the cell shows a placeholder.
                        dtOrificeDtlsHeader.Rows[(int)OrificeGridRowIndex.MachNumber][k + 1] = "---";
                        dtOrificeDtlsHeader.Rows[(int)OrificeGridRowIndex.FlowConditions][k + 1] = cavitationWarning;
                        dtOrificeDtlsHeader.Rows[(int)OrificeGridRowIndex.Velocity][k + 1] = Math.Round(_VelocityPipeOutlet_Mps, 3);

                        // These single results are read at slot p, not maximised over plates like
                        // the summary cells.
                        Orifice_DeltaPForSizing_Kpaa = LineItemBL.ServiceConditions[k].DeltaPforValvesizing_kPa_Orifice[p < 0 ? 0 : p];
                        Orifice_DeltaPPermanentkPa_Plate = LineItemBL.ServiceConditions[k].DeltaPPermanent_kPa_PlateWith9holes_Orifice[p < 0 ? 0 : p];
                        Orifice_P2_DownstreamOrificePlate_kPaA = LineItemBL.ServiceConditions[k].P2_downstream_orifice_plate_kPaA_Orifice[p < 0 ? 0 : p];
                        Orifice_Cv = LineItemBL.ServiceConditions[k].CV_Orifice[p < 0 ? 0 : p];

                        // Values are tagged with unit id 10, the id the detail loop converts from
                        // when it displays these per-plate pressure arrays.
                        LineItemBL.ServiceConditions[k].Orifice_StaticP2Plate_Kpaa = new CommonShared.tUnitValue(Orifice_StaticP2Plate_Kpaa, 10);
                        LineItemBL.ServiceConditions[k].Orifice_DeltaPForSizing_Kpaa = new CommonShared.tUnitValue(Orifice_DeltaPForSizing_Kpaa, 10);
                        LineItemBL.ServiceConditions[k].Orifice_DeltaPPermanentkPa_Plate = new CommonShared.tUnitValue(Orifice_DeltaPPermanentkPa_Plate, 10);
                        LineItemBL.ServiceConditions[k].Orifice_P2_DownstreamOrificePlate_kPaA = new CommonShared.tUnitValue(Orifice_P2_DownstreamOrificePlate_kPaA, 10);
                        // Cv is stored as a bare number with no unit tag.
                        LineItemBL.ServiceConditions[k].Orifice_Cv = Orifice_Cv;
                    }
                    else if (LineItemBL.ServiceConditions[k].FluidStateID_Cond == (int)Cpq.Fluids.Gas)
                    {
                        double[] _maxMach = new double[LineItemBL.ServiceConditions[k].M2_Orifice.Length];
                        Array.Copy(LineItemBL.ServiceConditions[k].M2_Orifice, 1, _maxMach, 0, _maxMach.Length - 1);
                        // Largest Mach number over plates 1 onward; the padded trailing 0.0 keeps
                        // the result at or above zero.
                        double _MachNumber = _maxMach.Max();

                        Orifice_DeltaPForSizing_Kpaa = LineItemBL.ServiceConditions[k].DeltaPforValvesizing_kPa_Orifice[p < 0 ? 0 : p];
                        Orifice_DeltaPPermanentkPa_Plate = LineItemBL.ServiceConditions[k].DeltaPPermanent_kPa_PlateWith9holes_Orifice[p < 0 ? 0 : p];
                        Orifice_P2_DownstreamOrificePlate_kPaA = LineItemBL.ServiceConditions[k].P2_downstream_orifice_plate_kPaA_Orifice[p < 0 ? 0 : p];
                        Orifice_Cv = LineItemBL.ServiceConditions[k].CV_Orifice[p < 0 ? 0 : p];
                        double Orifice_PlateLPI_dBA = LineItemBL.ServiceConditions[k].LPI_Orifice[p < 0 ? 0 : p];
                        // Plate noise is the LPI value at slot p.
                        Orifice_PlateNoise_dBA = Orifice_PlateLPI_dBA;
                        // System noise is a single overall value on the condition, not a per-plate
                        // array.
                        Orifice_SystemNoise_dBA = LineItemBL.ServiceConditions[k].Lpe1m_Overall_Orifice;

                        double[] _maxVelocity = new double[LineItemBL.ServiceConditions[k].VelocityPipeOutlet_Mps_Orifice.Length];
                        Array.Copy(LineItemBL.ServiceConditions[k].VelocityPipeOutlet_Mps_Orifice, 1, _maxVelocity, 0, _maxVelocity.Length - 1);
                        double _VelocityPipeOutlet_Mps = _maxVelocity.Max();

                        dtOrificeDtlsHeader.Rows[(int)OrificeGridRowIndex.MachNumber][k + 1] = Math.Round(_MachNumber, 3);
                        dtOrificeDtlsHeader.Rows[(int)OrificeGridRowIndex.Velocity][k + 1] = Math.Round(_VelocityPipeOutlet_Mps, 3);
                        // For gas, the summary noise row shows the overall system noise rounded to
                        // two decimals.
                        dtOrificeDtlsHeader.Rows[(int)OrificeGridRowIndex.NOISE][k + 1] = Math.Round(Orifice_SystemNoise_dBA, 2);

                        bool[] _isCritical = new bool[LineItemBL.ServiceConditions[k].IsCritical_Orifice.Length];
                        Array.Copy(LineItemBL.ServiceConditions[k].IsCritical_Orifice, 1, _isCritical, 0, _isCritical.Length - 1);
                        // Max over bools is true when any plate from slot 1 on is critical; the
                        // padded false entry cannot change that.
                        bool _maxIsCritical = _isCritical.Max();
                        string _Warning = "Subcritical";
                        if (_maxIsCritical)
                            _Warning = "Critical";

                        dtOrificeDtlsHeader.Rows[(int)OrificeGridRowIndex.FlowConditions][k + 1] = _Warning;



                        LineItemBL.ServiceConditions[k].Orifice_StaticP2Plate_Kpaa = new CommonShared.tUnitValue(Orifice_StaticP2Plate_Kpaa, 10);
                        LineItemBL.ServiceConditions[k].Orifice_DeltaPForSizing_Kpaa = new CommonShared.tUnitValue(Orifice_DeltaPForSizing_Kpaa, 10);
                        LineItemBL.ServiceConditions[k].Orifice_DeltaPPermanentkPa_Plate = new CommonShared.tUnitValue(Orifice_DeltaPPermanentkPa_Plate, 10);
                        LineItemBL.ServiceConditions[k].Orifice_P2_DownstreamOrificePlate_kPaA = new CommonShared.tUnitValue(Orifice_P2_DownstreamOrificePlate_kPaA, 10);
                        LineItemBL.ServiceConditions[k].Orifice_Cv = Orifice_Cv;


                        // Plate noise is stored with unit id 10 and system noise with id 50, the
                        // id that also labels the summary noise row.
                        LineItemBL.ServiceConditions[k].Orifice_PlateNoise_dBA = new CommonShared.tUnitValue(Orifice_PlateNoise_dBA, 10);
                        LineItemBL.ServiceConditions[k].Orifice_SystemNoise_dBA = new CommonShared.tUnitValue(Orifice_SystemNoise_dBA, 50);
                    }

                }
            }


            // col starts at the Units column index and is incremented before each write, so the
            // first data column is 2.
            int col = 1;
            // Columns run plate by plate and, within a plate, condition by condition: with 2
            // plates and conditions A and B, columns 2 to 5 are Plate-1-A, Plate-1-B, Plate-2-A
            // and Plate-2-B. Plates are numbered from 1, matching the slot-0-skipping copies
            // above.
            for (int i = 1; i <= LineItemBL.Orifice_NumberOfPlates; i++)
            {
                for (int j = 0; j < CommonShared.MaxServiceConditions; j++)
                {
                    if (LineItemBL.ServiceConditions[j].ServiceConditionExist)
                    {
                        // col advances only when a column is actually added, so skipped slots
                        // leave no gap and col always equals the index of the newest column.
                        col = col + 1;
                        dtOrifice.Columns.Add("Plate-" + i + "-" + LineItemBL.ServiceConditions[j].CondName, typeof(string));
                        if (dtOrifice.Columns.Count >= i)
                        {
                            // Per-plate pressures are held in unit id 10 and converted to this
                            // condition's own P1 and P2 units for display.
                            double P1 = UOMConversion.UnitConversion.ConvertPressure(LineItemBL.ServiceConditions[j].P1_Kpa_Orifice[i], 10, LineItemBL.ServiceConditions[j].P1.uomId);
                            double P2 = UOMConversion.UnitConversion.ConvertPressure(LineItemBL.ServiceConditions[j].P2_Kpa_Orifice[i], 10, LineItemBL.ServiceConditions[j].P2.uomId);
                            // DeltaP is the difference of the two displayed values: an inlet of
                            // 500 and an outlet of 350 give 150.
                            double DP = P1 - P2;
                            double CD = UOMConversion.UnitConversion.ConvertPressure(LineItemBL.ServiceConditions[j].ChokeDrop_Kpa_Orifice[i], 10, UOMConversion.UnitConversion.GetAbsolutePressureID(LineItemBL.ServiceConditions[j].ChokeDrop.uomId));
                            // Hole size is read from a collection-level array, so every condition
                            // shows the same diameter for a given plate; 25 mm becomes 0.025 m.
                            double Orifice_No_Of_Hole_Dia_m = LineItemBL.ServiceConditions.PlateSizeMM_Orifice[i] * 0.001;

                            dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_DIA][col] = CommonBL.SetCommonFormat(Orifice_No_Of_Hole_Dia_m);
                            dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_FL][col] = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[j].FL_Orifice[i]);
                            dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_FD][col] = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[j].Fd_Orifice[i]);
                            dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_KV_RECALCULATED][col] = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[j].Kv_ISA_Orifice[i]);
                            dtOrifice.Rows[(int)OrificeDetailsRowIndex.LIQ_ORIFICE_CV][col] = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[j].Cv_ISA_Orifice[i]);
                            dtOrifice.Rows[(int)OrificeDetailsRowIndex.P1][col] = CommonBL.SetCommonFormat(P1);
                            dtOrifice.Rows[(int)OrificeDetailsRowIndex.P2][col] = CommonBL.SetCommonFormat(P2);
                            dtOrifice.Rows[(int)OrificeDetailsRowIndex.DELTA_P][col] = CommonBL.SetCommonFormat(DP);
                            dtOrifice.Rows[(int)OrificeDetailsRowIndex.DENSITY][col] = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[j].InletDensity_Kgpm3_Orifice[i]);
                            dtOrifice.Rows[(int)OrificeDetailsRowIndex.DENSITY_DOWNSTREAM][col] = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[j].OutletDensity_Kgpm3_Orifice[i]);
                            // Temperatures are held in unit id 16 and shown in id 15, the id whose
                            // text labels both temperature rows.
                            double TEMP = UOMConversion.UnitConversion.ConvertTemperature(LineItemBL.ServiceConditions[j].T2_K_Orifice[i], 16, 15);
                            dtOrifice.Rows[(int)OrificeDetailsRowIndex.T1][col] = CommonBL.SetCommonFormat(TEMP);
                            dtOrifice.Rows[(int)OrificeDetailsRowIndex.CHOKE_DROP][col] = CommonBL.SetCommonFormat(CD);

                            dtOrifice.Rows[(int)OrificeDetailsRowIndex.KE][col] = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[j].KE_Kpa_Orifice[i]);
                            dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_VELOCITY_OUTLET][col] = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[j].VelocityPipeOutlet_Mps_Orifice[i]);

                            double TEMP1 = UOMConversion.UnitConversion.ConvertTemperature(LineItemBL.ServiceConditions[j].T1_K_Orifice[i], 16, 15);
                            dtOrifice.Rows[(int)OrificeDetailsRowIndex.T2][col] = CommonBL.SetCommonFormat(TEMP1);
                            // Hole count is one value for the line item, repeated in every plate
                            // column.
                            dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_NO_OF_HOLES][col] = LineItemBL.Orifice_NumberOfHoles.ToString();

                            // Liquid and gas fill complementary rows, each writing "---" into the
                            // rows that belong to the other fluid; a condition of any other fluid
                            // state leaves those cells empty.
                            if (LineItemBL.ServiceConditions[j].FluidStateID_Cond == (int)Cpq.Fluids.Liquid)
                            {
                                double PV = UOMConversion.UnitConversion.ConvertPressure(LineItemBL.ServiceConditions[j].Pv_Kpa_Orifice[i], 10, LineItemBL.ServiceConditions[j].PV.uomId);
                                // Converted to the absolute form of P1's unit so it matches the
                                // unit text on the incipient-cavitation row.
                                double IncipientCav_P1 = UOMConversion.UnitConversion.ConvertPressure(LineItemBL.ServiceConditions[j].IncipientCavDeltaP_Kpa_Orifice[i], 10, UOMConversion.UnitConversion.GetAbsolutePressureID(LineItemBL.ServiceConditions[j].P1.uomId));

                                dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_XT][col] = "---";
                                dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_SIGMAMR][col] = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[j].SigmaMR_Orifice[i]);
                                // The per-plate cavitation warning text is shown as stored, unlike
                                // the summary row, which derives its text from warning ids.
                                dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_WARNING_STATUS][col] = LineItemBL.ServiceConditions[j].CavWarning_Orifice[i];
                                dtOrifice.Rows[(int)OrificeDetailsRowIndex.PV][col] = CommonBL.SetCommonFormat(PV);
                                dtOrifice.Rows[(int)OrificeDetailsRowIndex.VISCOSITY][col] = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[j].Viscosity_Orifice[i]);
                                dtOrifice.Rows[(int)OrificeDetailsRowIndex.INCIPIENT_CAV_DROP][col] = CommonBL.SetCommonFormat(IncipientCav_P1);

                                dtOrifice.Rows[(int)OrificeDetailsRowIndex.LPI][col] = "---";
                                dtOrifice.Rows[(int)OrificeDetailsRowIndex.LIQ_SPL][col] = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[j].PlateSPL_Orifice[i]);

                                dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_MACH][col] = "---";
                                dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_COMPRESSIBILITY_FACTOR][col] = "---";
                                dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_K][col] = "---";
                                dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_REGIME][col] = "---";
                            }
                            // Gas rows show Xt, Mach, LPI, compressibility and Cp/Cv, and blank
                            // out the liquid-only rows.
                            if (LineItemBL.ServiceConditions[j].FluidStateID_Cond == (int)Cpq.Fluids.Gas)
                            {
                                dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_XT][col] = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[j].Xt_Orifice[i]);
                                dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_SIGMAMR][col] = "---";
                                string _warning = "Subcritical";
                                // Per-plate flag; the summary row above shows "Critical" if any
                                // plate has it set.
                                if (LineItemBL.ServiceConditions[j].IsCritical_Orifice[i])
                                    _warning = "Critical";

                                dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_WARNING_STATUS][col] = _warning;
                                dtOrifice.Rows[(int)OrificeDetailsRowIndex.INCIPIENT_CAV_DROP][col] = "---";
                                dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_MACH][col] = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[j].M2_Orifice[i]);
                                dtOrifice.Rows[(int)OrificeDetailsRowIndex.LPI][col] = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[j].LPI_Orifice[i]);
                                dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_COMPRESSIBILITY_FACTOR][col] = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[j].Z_Orifice[i]);
                                dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_K][col] = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[j].k_Orifice[i]);
                                // The stored regime value is shown after a "Regime-" prefix.
                                dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_REGIME][col] = "Regime-" + LineItemBL.ServiceConditions[j].Regime_Orifice[i];
                                dtOrifice.Rows[(int)OrificeDetailsRowIndex.ORIFICE_NO_OF_HOLES][col] = LineItemBL.Orifice_NumberOfHoles.ToString();

                                dtOrifice.Rows[(int)OrificeDetailsRowIndex.PV][col] = "---";
                                dtOrifice.Rows[(int)OrificeDetailsRowIndex.VISCOSITY][col] = "---";
                                dtOrifice.Rows[(int)OrificeDetailsRowIndex.LIQ_SPL][col] = "---";
                            }
                        }
                    }
                }
            }

            // Both tables are stored as copies on ServiceConditions, which is where the results
            // are read from once this method returns.
            LineItemBL.ServiceConditions.dtOrificeHeaderDataDetails = dtOrificeDtlsHeader.Copy();
            LineItemBL.ServiceConditions.dtOrificeDataDetails = dtOrifice.Copy();
        }

    }
}
