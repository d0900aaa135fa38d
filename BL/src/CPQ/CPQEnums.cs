namespace BL.CPQ
{
    #region Fluid states

    /// <summary>
    /// Fluid state ids as stored in FluidStateID and FluidStateID_Cond: 8001 liquid, 8002 gas and
    /// 8003 two phase.
    /// </summary>
    public enum CPQFluidState
    {
        Liquid = 8001,
        Gas = 8002,
        TwoPhase = 8003
    }

    /// <summary>
    /// The fluid state ids under the names the fluid phase spec uses: a vapour is a gas and a
    /// mixed fluid is two phase.
    /// </summary>
    public enum FluidStateType
    {
        Liquid = 8001,
        Vapour = 8002,
        Mixed = 8003
    }

    /// <summary>
    /// Fluid ids that the fluid screens treat apart.
    /// </summary>
    public enum IBAFluids
    {
        /// <summary>
        /// The fluid that the user defines with his own properties.
        /// </summary>
        OtherLiquid = 9999
    }

    #endregion

    #region Trim

    /// <summary>
    /// Port configuration value ids; each picks one of the fixed percent-open curves of
    /// LineItemBL.4.
    /// </summary>
    public enum TrimOptions
    {
        Linear = 1,
        EasyDrive = 2,
        DumBbell = 3,
        Linear_S = 4,
        EasyDrive_S = 5,
        EasyDrive_V = 6
    }

    /// <summary>
    /// Trim style value ids that change the stroke table.
    /// </summary>
    public enum TrimStyle
    {
        FullQuick = 1,
        QuickOpen = 2,
        _3 = 3,
        _6 = 6,
        Standard = 7,
        HumidStockChromeLinedMicroForm = 8
    }

    #endregion

    #region Sizing markers

    /// <summary>
    /// Value id stored in the rated Cv spec when the user typed the value himself.
    /// </summary>
    public enum UserInput
    {
        _userInput = 9999
    }

    /// <summary>
    /// Coefficient id of the percent-open limit curve, and the unit id of a stroke given in percent
    /// open.
    /// </summary>
    public enum AttributeParameters
    {
        LimitPercentOpen = 8011,
        Percent_Open = 4016
    }

    /// <summary>
    /// Component ids that are handled by fixed code.
    /// </summary>
    public enum HardCodeValues
    {
        KGX = 50010
    }

    /// <summary>
    /// Flow coefficient value id that tells that sizing could not run for lack of inputs.
    /// </summary>
    public enum SizingNotPossible
    {
        InputsRequired = 9998
    }

    /// <summary>
    /// Pipe schedule ids (PipeSize_Ref.PipeSchedID).
    /// </summary>
    public enum PipeSchedule
    {
        Sch10 = 10026
    }

    #endregion

    #region Resource ids

    /// <summary>
    /// String ids of fluid texts.
    /// </summary>
    public static class ResourceFluid
    {
        /// <summary>
        /// Fluid phases under their state ids; None is a fluid with no second phase.
        /// </summary>
        public enum FluidPhase
        {
            None = 0,
            Liquid = 8001,
            Gas = 8002,
            SaturatedVapour = 8004
        }
    }

    /// <summary>
    /// String ids of the texts shown on the line item screens.
    /// </summary>
    public static class ResourceCommonShared
    {
        public static class UIDataCode
        {
            /// <summary>
            /// Fluid captions.
            /// </summary>
            public enum Fluid
            {
                MolecularWeightTitle = 4036
            }

            /// <summary>
            /// Warnings that the sizing writes into a service condition.
            /// </summary>
            public enum CommonWarning
            {
                MaximumVelocityExceeded = 4040
            }
        }
    }

    /// <summary>
    /// String ids of messages.
    /// </summary>
    public enum ResourceStrings
    {
        TB_ERRMSG_PERCENTOPEN = 4016
    }

    #endregion

    #region Units

    /// <summary>
    /// Default units of the service condition values, used when a row holds no unit yet. Each
    /// member gives the unit id of its kind.
    /// </summary>
    public class UNITS
    {
        public enum EUnit
        {
            Dimensionless = 0,
            Pressure = 1,
            Liq_Pressure = 2,
            Liq_PressureDrop = 3,
            Shared_Temperature = 4,
            Liq_Density = 5,
            Liq_Viscosity = 6,
            Liq_VolumeFlow = 7,
            Gas_VolumeFlow = 8,
            Velocity = 9,
            Orifice_Velocity = 10,
            Noise = 11,
            ActSiz_Per_Open = 12,
            ActSiz_Torque = 13,
            ActSpr_Force_SpringSize = 14,
            Act_DynamicForce_wrt_WP = 15
        }
    }

    /// <summary>
    /// Conversion factors of a stroke: Percentage is the travel in degrees of a fully open valve,
    /// used when a stroke is converted between percent and degrees.
    /// </summary>
    public enum Units
    {
        Percentage = 90
    }

    #endregion

    /// <summary>
    /// A fixed set of thirteen values under the names of a fluid's catalogue fields, in the order
    /// of FluidData's properties.
    /// </summary>
    public class cn<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13>
    {
        public T1 FluidStateID;
        public T2 FluidPC;
        public T3 FluidTC;
        public T4 FluidType;
        public T5 FluidDensity;
        public T6 FluidMW;
        public T7 FluidViscosity;
        public T8 FluidEqType;
        public T9 FluidAntoineA;
        public T10 FluidAntoineB;
        public T11 FluidAntoineC;
        public T12 FluidAntoineD;
        public T13 FluidAntoineE;

        public cn(T1 fluidStateID, T2 fluidPC, T3 fluidTC, T4 fluidType, T5 fluidDensity, T6 fluidMW, T7 fluidViscosity, T8 fluidEqType,
            T9 antoineA, T10 antoineB, T11 antoineC, T12 antoineD, T13 antoineE)
        {
            FluidStateID = fluidStateID;
            FluidPC = fluidPC;
            FluidTC = fluidTC;
            FluidType = fluidType;
            FluidDensity = fluidDensity;
            FluidMW = fluidMW;
            FluidViscosity = fluidViscosity;
            FluidEqType = fluidEqType;
            FluidAntoineA = antoineA;
            FluidAntoineB = antoineB;
            FluidAntoineC = antoineC;
            FluidAntoineD = antoineD;
            FluidAntoineE = antoineE;
        }
    }
}
