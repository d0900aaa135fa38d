using Shared;

namespace AL.CPQ.Forms
{
    public partial class Lineitems
    {
        #region Small enums and constants of the line item pages

        /// <summary>
        /// Rows of the service conditions grid that the liquid pages address by name. The values
        /// are the gridRowIndex positions of the same rows.
        /// </summary>
        enum gridRowIndexOnLiquid
        {
            P1 = gridRowIndex.P1,
            P2 = gridRowIndex.P2,
            PD = gridRowIndex.PD
        }

        /// <summary>
        /// Rows of the service conditions grid that the gas pages address by name. FlowRate is the
        /// liquid flow-rate row, the one that a gas condition blanks.
        /// </summary>
        enum gridRowIndexOnGas
        {
            FlowRate = gridRowIndex.FlowRateLiq
        }

        /// <summary>
        /// Columns of the service conditions grid before the condition columns.
        /// </summary>
        enum gridColumns
        {
            Name = 0,
            Units = 1
        }

        /// <summary>
        /// Calculation types of the line item, as the ids of the calculation type list.
        /// </summary>
        enum enumCalculationType
        {
            Rated_Flow = 8006,
            Calculate_Flow = 9028,
            Calculate_P1 = 4117,
            Calculate_P2 = 4118
        }

        /// <summary>
        /// Calculation types under the names used where the grid's rows change meaning.
        /// </summary>
        enum CalculationTypes
        {
            Cv = enumCalculationType.Rated_Flow,
            Flow = enumCalculationType.Calculate_Flow,
            P1 = enumCalculationType.Calculate_P1,
            P2 = enumCalculationType.Calculate_P2
        }

        /// <summary>
        /// Names of the service-condition rows and of the calculation procedures used when copying
        /// and pasting a condition column.
        /// </summary>
        static class Constant
        {
            public enum ServiceConditionRows
            {
                kPD = gridRowIndex.PD,
                kPV = gridRowIndex.PV,
                kMW = gridRowIndex.MW,
                kViscosity = gridRowIndex.Viscosity,
                kZ = gridRowIndex.Z,
                kK = gridRowIndex.K,
                kPC = gridRowIndex.PC,
                kChokeDrop = gridRowIndex.ChokeDrop,
                kT2Temperature = gridRowIndex.T2,
                kInletDensity = gridRowIndex.Density,
                kOutletDensity = gridRowIndex.OutletDensity
            }

            /// <summary>
            /// The procedures in which one input row holds Cv: Cv in the flow rows when the flow is
            /// calculated, in the P1 row when P1 is calculated and in the P2 row when P2 is.
            /// </summary>
            public enum CalculationProcedure
            {
                kConstantPressureCv = enumCalculationType.Calculate_Flow,
                kConstFlowVaporPressureCv = enumCalculationType.Calculate_P1,
                kPressureLossCalcCv = enumCalculationType.Calculate_P2
            }
        }

        /// <summary>
        /// Calculation types and valve types that need the pressure drop row.
        /// </summary>
        static class CommonEnum
        {
            public enum ControlValveType
            {
                Globe = 1,
                ORifice = 2
            }

            public enum CalculationType
            {
                MinimumCv = 3
            }
        }

        /// <summary>
        /// String ids of the items of the service conditions grid's context menu.
        /// </summary>
        static class Messages
        {
            public enum msgid
            {
                COPY_MENU_TEXT = 15010,
                PASTE_MENU_TEXT = 15011,
                PASTE_TO_ALL_MENU_TEXT = 15012,
                CLEAR_MENU_TEXT = 15013,
                CLEAR_ALL_MENU_TEXT = 15014,
                EDIT_NAME_MENU_TEXT = 15021
            }
        }

        /// <summary>
        /// String ids of service-condition captions.
        /// </summary>
        enum enumServiceCondition
        {
            FlowRateAct = 4000,
            FlowRateRated = 4001,
            CriticalTemp = 4015
        }

        /// <summary>
        /// Which pressure the user enters besides P1: P2 itself, or the pressure drop.
        /// </summary>
        enum EnumP1P2
        {
            PD = 0,
            P2 = 1
        }

        /// <summary>
        /// Fluid state ids (FluidState table): 8001 liquid, 8002 gas or vapour, 8003 two-phase.
        /// </summary>
        enum fluidState
        {
            Liquid = 8001,
            Gas = 8002,
            GAS = Gas,
            TwoPhase = 8003
        }

        /// <summary>
        /// Fluid states of the line item's fluid, with the flashing state that a liquid reaches
        /// when its outlet pressure falls below its vapour pressure.
        /// </summary>
        static class Fluids
        {
            public enum FluidState
            {
                Liquid = 8001,
                Gas = 8002,
                TwoPhase = 8003,
                Flashing = 8005
            }
        }

        enum FluidStateID
        {
            Liquid = 8001,
            Gas = 8002,
            TwoPhase = 8003,
            DenseFluid = 8004
        }

        enum EnumFluidState
        {
            Liquid = 8001,
            Vapor = 8002
        }

        enum FluidStateEnum
        {
            LIQUID = 8001,
            GAS_VAPOR = 8002,
            TWO_PHASE = 8003
        }

        static class Constants
        {
            public const int Fluid_Liquid = 8001;
            public const int Fluid_Gas = 8002;
        }

        static class Cpq
        {
            public enum Fluids
            {
                Liquid = 8001,
                Gas = 8002
            }

            /// <summary>
            /// Cavitation warnings of an orifice plate, in rising order of severity, so the
            /// highest id of the plates is the one shown.
            /// </summary>
            public enum Warnings
            {
                None = 0,
                IncipientCavitationK3 = 1,
                IncipientCavitationK2 = 2,
                Cavitating = 3,
                Flashing = 4
            }
        }

        /// <summary>
        /// The fluid id of the user-defined ("other") fluid.
        /// </summary>
        enum EnumFluid
        {
            FluidDefinedByUser = 9999
        }

        /// <summary>
        /// Fluid types (Fluid_Ref.FluidType) beyond those of CommonShared.FluidType.
        /// </summary>
        enum FluidTypeEnum
        {
            Slurry = 8
        }

        /// <summary>
        /// The value id of an "Other" attribute value, whose text the user types in.
        /// </summary>
        enum ValueDesc
        {
            Others = 9999
        }

        /// <summary>
        /// Condition status values (ServiceCondition.Status): 5 is a failed condition, 9 a
        /// flashing one.
        /// </summary>
        enum NoiseStatusEnum
        {
            FAIL = 5
        }

        enum Cavitationstatus
        {
            FlashingAboveIncipient = 9
        }

        /// <summary>
        /// Flow states of a mixed fluid, used to pick the velocity units.
        /// </summary>
        enum FlowState
        {
            Subsonic_Incompressible = 1,
            Subsonic_Compressible = 2,
            Compressible_Choked = 3
        }

        /// <summary>
        /// Component types looked up on the line item.
        /// </summary>
        enum Componenttype
        {
            Seat = 4
        }

        /// <summary>
        /// Attributes that the product advisor reads from the specification.
        /// </summary>
        static class ProductAdvisor
        {
            public const CommonShared.Attributes PlugType = CommonShared.Attributes.UpperPlug;
        }

        /// <summary>
        /// Unit ids (UnitOfMeasure) under the names used by the pages.
        /// </summary>
        static class MeasurementType
        {
            public const int English = (int)CommonShared.PipeSizeUnit.Inches;
            public const int Metric = (int)CommonShared.PipeSizeUnit.Millimeter;
        }

        enum TemperatureUOM
        {
            _Fahrenheit = 121,
            _Celsius = 122,
            _Kelvin = 123,
            _Rankine = 124
        }

        static class enumUOM
        {
            public enum Temperature
            {
                F = 121,
                C = 122,
                K = 123,
                R = 124
            }
        }

        static class Enumerators
        {
            public enum MeasurementUnitType
            {
                PressureBara = 103,
                TemperatureF = 121,
                TemperatureR = 124,
                Density_LbsPerCuft = 141
            }
        }

        /// <summary>
        /// Unit ids and pipe table ids used by the pipe data page. 9999 marks the "other" entry
        /// of the size and schedule lists, whose value the user types in.
        /// </summary>
        static class UomData
        {
            public enum Temperature
            {
                degreesFahrenheit = 121
            }

            public enum PipeUoMs
            {
                mm_sch = (int)CommonShared.PipeSizeUnit.Millimeter,
                in_sch = (int)CommonShared.PipeSizeUnit.Inches
            }

            public enum PipingSize
            {
                p5x160 = 10101,
                p6 = 10102,
                p6x160 = 10103,
                r450mmx420mm4p6 = 11101,
                r750x48p3 = 11102,
                r750x50x6p2 = 11103,
                SpecialUserSpec = 9999
            }

            public enum PipingSchedule
            {
                Special = 10098,
                TinyDiameter = 10099,
                SpecialUserSpec = 9999
            }
        }

        /// <summary>
        /// Attribute value ids that the spec-out rules compare against.
        /// </summary>
        static class Attribute
        {
            public enum DBValue
            {
                VFP = 9101,
                ASMEPN16 = 9102
            }
        }

        #endregion
    }
}
