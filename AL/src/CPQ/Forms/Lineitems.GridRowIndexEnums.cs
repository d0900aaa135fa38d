/*
 * Names the row and column positions of the line item form's grids, so callers can index cells by
 * name instead of by raw numbers. The main sizing grid has twenty-eight rows, and several smaller
 * enums pick out subsets of those rows using the same numbers, so a value cast to int points at
 * the same row whichever enum it came from. The noise, orifice, cavitation and component grids
 * each have their own zero-based numbering. A static helper reads the service-condition flag of a
 * business object.
 */
#region Imports...

using System;

using AL.Common;

using BL.CPQ;

#endregion

namespace AL.CPQ.Forms
{
    public partial class Lineitems : MDIChild
    {
        #region Variables...

        #region Enums...

        /// <summary>
        /// Rows of the main sizing grid, numbered 0 to 27 with no gaps, so the count of members
        /// equals the row count and the last row index is ValveModel (27).
        /// </summary>
        enum gridRowIndex
        {
            FlowRateLiq = 0,
            FlowRateGas = 1,
            P1 = 2,
            P2 = 3,
            PD = 4,
            P1Diffuser = 5,
            Temperature = 6,
            PV = 7,
            Density = 8,
            MW = 9,
            Viscosity = 10,
            Z = 11,
            K = 12,
            PC = 13,
            ChokeDrop = 14,
            T2 = 15,
            OutletDensity = 16,
            Warning = 17,
            Cv = 18,
            PercentOpen = 19,
            KE = 20,
            VelocityValveOutlet = 21,
            VelocityPipeOutlet = 22,
            MachValveOutlet = 23,
            MachPipeOutlet = 24,
            Noise = 25,
            ValveSize = 26,
            ValveModel = 27,
        }

        /// <summary>
        /// Repeats all of gridRowIndex with identical values, then continues from 28 to 40 with
        /// calculated and manual entries. Any row whose value is below 28 means the same row in
        /// both enums, so inserting a row into gridRowIndex has to shift this enum to match.
        /// </summary>
        enum gridRowIndexCopyPaste
        {
            FlowRateLiq = 0,
            FlowRateGas = 1,
            P1 = 2,
            P2 = 3,
            PD = 4,
            P1Diffuser = 5,
            Temperature = 6,
            PV = 7,
            Density = 8,
            MW = 9,
            Viscosity = 10,
            Z = 11,
            K = 12,
            PC = 13,
            ChokeDrop = 14,
            T2 = 15,
            OutletDensity = 16,
            Warning = 17,
            Cv = 18,
            PercentOpen = 19,
            KE = 20,
            VelocityValveOutlet = 21,
            VelocityPipeOutlet = 22,
            MachValveOutlet = 23,
            MachPipeOutlet = 24,
            Noise = 25,
            ValveSize = 26,
            ValveModel = 27,
            PV_Calculated = 28,
            Density_Calculated = 29,
            MW_Calculated = 30,
            Viscosity_Calculated = 31,
            Z_Calculated = 32,
            K_Calculated = 33,
            PC_Calculated = 34,
            T2_Calculated = 35,
            OutletDensity_Calculated = 36,
            InletDensity_CalcManual = 37,
            OutletDensity_CalcManual = 38,
            Mw_CalcManual = 39,
            Z_CalcManual = 40,
        }

        /// <summary>
        /// Picks out a subset of gridRowIndex rows and keeps their numbers, so PD is 4 in both
        /// enums. T2 (15), OutletDensity (16) and ValveModel (27) are not in this set.
        /// </summary>
        enum DisableOutputRows
        {
            PD = 4,
            P1Diffuser = 5,
            ChokeDrop = 14,
            Warning = 17,
            Cv = 18,
            PercentOpen = 19,
            KE = 20,
            VelocityValveOutlet = 21,
            VelocityPipeOutlet = 22,
            MachValveOutlet = 23,
            MachPipeOutlet = 24,
            Noise = 25,
            ValveSize = 26,
        }

        /// <summary>
        /// Rows of the gas noise grid, 0 to 42 with no gaps. The numbers are independent of
        /// gridRowIndex, so for example T2 is 5 here and 15 there.
        /// </summary>
        enum GasNoisegridRowIndex
        {
            K = 0,
            Fp = 1,
            Flp = 2,
            FL = 3,
            RequiredCv = 4,
            T2 = 5,
            InletDensity = 6,
            OutletDensity = 7,
            Fd = 8,
            Di = 9,
            An = 10,
            Stp = 11,
            Alpha = 12,
            X = 13,
            Xvcc = 14,
            Xc = 15,
            XB = 16,
            XCE = 17,
            Pvc = 18,
            Dj = 19,
            Regime = 20,
            Wa = 21,
            Wm = 22,
            Lwi = 23,
            Tvc = 24,
            Cvc = 25,
            Mvc = 26,
            PeakFrequency = 27,
            CLAUSE7 = 28,
            C2 = 29,
            Mo = 30,
            Lg = 31,
            Lpi = 32,
            Ps = 33,
            Fs = 34,
            DeltaTL = 35,
            Fr = 36,
            Fo = 37,
            Fg = 38,
            rhos = 39,
            LpAe1m = 40,
            Reduction = 41,
            PredicatedNoise = 42
        }

        /// <summary>
        /// Rows of the liquid noise grid, 0 to 24 with no gaps. The numbering is separate from
        /// GasNoisegridRowIndex, so Fp is 0 here and 1 in the gas enum.
        /// </summary>
        enum LiquidNoisegridRowIndex
        {
            Fp = 0,
            Cp = 1,
            cL = 2,
            Do = 3,
            Di = 4,
            tp = 5,
            ringFrequency = 6,
            dpa = 7,
            Xf = 8,
            XFZ = 9,
            Dj = 10,
            Uvc = 11,
            Wm = 12,
            nCav = 13,
            nTurb = 14,
            Wa = 15,
            TLfr = 16,
            LpiInitial = 17,
            fpTurb = 18,
            fpCav = 19,
            TLTurb = 20,
            TLCav = 21,
            LpAe = 22,
            AdditionalAttenuation = 23,
            Noise = 24
        }

        /// <summary>
        /// Values are neither contiguous nor row positions, so they cannot be reached from
        /// gridRowIndex by an offset and are matched to it member by member. Some names differ from
        /// gridRowIndex (FlowRate, TemperatureT1, DensityOutlet), and VelocityPipeInlet has no
        /// counterpart there.
        /// </summary>
        enum SizingNameColumn
        {
            FlowRate = 4000,
            FlowRateGas = 4001,
            P1 = 4002,
            P2 = 4003,
            PD = 4004,
            TemperatureT1 = 4005,
            PV = 63041,
            Density = 4008,
            MW = 4011,
            Viscosity = 4010,
            Z = 4012,
            K = 4013,
            PC = 4007,
            ChokeDrop = 4017,
            T2 = 4041,
            DensityOutlet = 4080,
            Warning = 4021,
            Cv = 4014,
            PercentOpen = 63052,
            KE = 4042,
            VelocityPipeInlet = 4020,
            VelocityValveOutlet = 4019,
            VelocityPipeOutlet = 4043,
            MachValveOutlet = 4044,
            MachPipeOutlet = 4045,
            Noise = 4018,
            ValveSize = 506,
            ValveModel = 4046
        }

        /// <summary>
        /// Row positions in the orifice detail grid. Pressures are held in kPa, temperatures in K,
        /// densities in kg/m3, velocity in m/s and the plate diameter in m, so a value in another
        /// unit has to be converted first.
        /// </summary>
        enum OrificeDetailsRowIndex
        {
            P1 = 0,
            P2 = 1,
            DELTA_P = 2,
            T1 = 3,
            DENSITY = 4,
            ORIFICE_COMPRESSIBILITY_FACTOR = 5,
            ORIFICE_K = 6,
            T2 = 7,
            DENSITY_DOWNSTREAM = 8,
            CHOKE_DROP = 9,
            INCIPIENT_CAV_DROP = 10,
            PV = 11,
            VISCOSITY = 12,
            LIQ_ORIFICE_CV = 13,
            ORIFICE_KV_RECALCULATED = 14,
            ORIFICE_FL = 15,
            ORIFICE_FD = 16,
            ORIFICE_XT = 17,
            ORIFICE_SIGMAMR = 18,
            ORIFICE_WARNING_STATUS = 19,
            KE = 20,
            ORIFICE_VELOCITY_OUTLET = 21,
            ORIFICE_MACH = 22,
            ORIFICE_NO_OF_HOLES = 23,
            ORIFICE_DIA = 24,
            ORIFICE_REGIME = 25,
            LPI = 26,
            LIQ_SPL = 27
        }

        /// <summary>
        /// Rows of the small orifice summary grid, 0 to 4, numbered separately from
        /// OrificeDetailsRowIndex, so KE is 0 here and 20 there.
        /// </summary>
        enum OrificeGridRowIndex
        {
            KE = 0,
            NOISE = 1,
            MachNumber = 2,
            Velocity = 3,
            FlowConditions = 4
        }

        /// <summary>
        /// Each value equals the number of holes it names, so casting to int gives the count
        /// directly; for example, Hole_25 gives 25.
        /// </summary>
        enum OrificeNoOfHoles
        {
            Single = 1,
            Hole_9 = 9,
            Hole_25 = 25
        }
        
        /// <summary>
        /// Uses gridRowIndex numbers. Members are listed out of numeric order, but Enum.GetValues
        /// returns them sorted by value: 0, 7, 10, 13.
        /// </summary>
        enum DisableRowIndexOnGas
        {
            FlowRateLiq = 0,
            PV = 7,
            PC = 13,
            Viscosity = 10            
        }

        /// <summary>
        /// Uses gridRowIndex numbers (1, 9, 11, 12). It shares no row with DisableRowIndexOnGas.
        /// </summary>
        enum DisableRowIndexOnLiquid
        {
            FlowRateGas = 1,
            MW = 9,
            Z = 11,
            K = 12                        
        }

        /// <summary>
        /// Holds the rows of DisableRowIndexOnGas and DisableRowIndexOnLiquid together, plus
        /// Density (8), all with their gridRowIndex numbers.
        /// </summary>
        enum gridRowIndexTwoPhase
        {
            FlowRateLiq = 0,
            FlowRateGas = 1,
            PV = 7,
            Density = 8,
            MW = 9,
            PC = 13,
            Viscosity = 10,
            Z = 11,
            K = 12
        }

        /// <summary>
        /// Rows of the cavitation grid, 0 to 6 with no gaps, with Status as the last row.
        /// </summary>
        enum CavitationGridRowIndex
        {
            ProcessSigma = 0,
            SigmaMR = 1,
            PSE = 2,
            SSE = 3,
            SigmaV = 4,
            SigmaP = 5,
            Status = 6
        }

        /// <summary>
        /// The first three columns of a grid: the label, the unit of measure, then the conditions
        /// column at index 2.
        /// </summary>
        enum gridColumnIndex
        {
            RowLabel = 0,
            UOM = 1,
            Conditons = 2
        }

        /// <summary>
        /// Each value is one less than the number its name spells, because column indices start at
        /// zero; for example, Four is 3.
        /// </summary>
        enum gridEditColumnNameIndex
        {
            One = 0,
            Two = 1,
            Three = 2,
            Four = 3,
            Five = 4,
            Six = 5,
            Seven = 6,
            Eight = 7,
            Nine = 8,
            Ten = 9
        }

        /// <summary>
        /// Rows of the component selection grid: valve type and series first, then actuator type
        /// and series, and the positioner last at 4.
        /// </summary>
        enum ComponentGridRow
        {
            ValveType = 0,
            ValveSeries = 1,
            ActuatorType = 2,
            ActuatorSeries = 3,
            Positioner = 4
        }
        #endregion

        #region Methods

        /// <summary>
        /// Returns the ServiceConditionExist flag as it stands. Passing a null s throws a
        /// NullReferenceException, because the property is read without a null check.
        /// </summary>
        private static bool HasServiceCondition(BL.CPQ.ServiceCondition s)
        {
            return s.ServiceConditionExist;
        }
        #endregion

        #endregion
    }
}
