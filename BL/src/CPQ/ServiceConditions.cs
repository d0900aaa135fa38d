using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using ISAValveSizing_v01;
using Shared;
using UOMConversion;
using static ISAValveSizing_v01.Sizing_DataStructures;

namespace BL.CPQ
{
    /// <summary>
    /// The service conditions of one line item, in condition order, together with what they share:
    /// the fluid, the valve and trim ids picked by the sizing, the pipe data, the units and the
    /// limits. CalculateSizing runs the sizing of every existing condition and writes the results
    /// back into the condition rows, which the forms show and the line item saves.
    /// </summary>
    public class ServiceConditions : List<ServiceCondition>, IServiceConditions
    {
        #region Variables

        /// <summary>
        /// Number of orifice plates; the plate arrays hold one more slot, for the valve itself.
        /// </summary>
        public static int ORIFICE_COUNT = ServiceCondition.ORIFICE_COUNT;

        /// <summary>
        /// Coefficient ids of the flow coefficient curves (FlowCoefficients_CV.CoeffID).
        /// </summary>
        private const int COEFF_CV = 8006;
        private const int COEFF_FD = 8007;
        private const int COEFF_FL = 8008;
        private const int COEFF_XT = 8009;

        /// <summary>
        /// Calculation types that solve the flow (9028), the inlet pressure (4117) or the outlet
        /// pressure (4118) for a given Cv; every other type sizes the Cv.
        /// </summary>
        private const int CALCULATION_FLOW = 9028;
        private const int CALCULATION_P1 = 4117;
        private const int CALCULATION_P2 = 4118;

        /// <summary>
        /// Molecular weight of air, the reference of a gas's specific gravity.
        /// </summary>
        private const double AIR_MW = 28.97;

        /// <summary>
        /// Vena contracta area (mm2) per unit of Cv, the area through which 1 US gpm of water
        /// turns 1 psi into velocity head; the velocity classes take the trim's kinetic energy there.
        /// </summary>
        private const int VENA_CONTRACTA_MM2_PER_CV = 17;

        /// <summary>
        /// Reference size (in), P1 - Pv (psi) and pressure scale exponent of the valve lines'
        /// SigmaMR, from which the cavitation sigmas are scaled to the valve and the service.
        /// </summary>
        private const double SIGMA_REFERENCE_SIZE = 3;
        private const double SIGMA_REFERENCE_P1_PV = 100;
        private const double SIGMA_PRESSURE_EXPONENT = 0.28;

        public tFluidDetails FluidDetails = new tFluidDetails();

        /// <summary>
        /// The sizing inputs shared by all conditions. CalculateSizing copies them for each
        /// condition and adds the condition's own values.
        /// </summary>
        public sizingDataFromUserInput _sizingDataFromUserInput;

        /// <summary>
        /// The sizing results of the last condition sized.
        /// </summary>
        public sizingParameters _sizingParameters;

        public DataSet dsCharts = new DataSet();

        #region Noise frequency tables
        public DataTable dtLpi_fi = new DataTable();
        public DataTable dtTL_fi = new DataTable();
        public DataTable dtLpe1m_fi = new DataTable();
        public DataTable dtfTurb_fi = new DataTable();
        public DataTable dtfCav_fi = new DataTable();
        public DataTable dtDeltaTL_fi = new DataTable();
        public DataTable dtLpiS_fi = new DataTable();
        public DataTable dtLpiR_fi = new DataTable();
        public DataTable dtGy_fi = new DataTable();
        public DataTable dtGx_fi = new DataTable();
        public DataTable dtEtaS_fi = new DataTable();
        #endregion

        #region Orifice and clearance data
        public DataTable dtOrificeDataDetails = new DataTable();
        public DataTable dtOrificeHeaderDataDetails = new DataTable();
        public DataTable dtClearanceCvData_CT;
        public DataTable dtClearanceCvData_MinCv;

        public double[] CVSelected_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] KVSelected_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] FLSelected_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] PlateSizeID_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] PlateSizeMM_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] PlateSizeIN_Orifice = new double[ORIFICE_COUNT + 1];

        public int Orifice_HoleCount;
        public int Orifice_Plate1SizeID;
        public int Orifice_Plate2SizeID;
        public int Orifice_Plate3SizeID;
        public int Orifice_Plate4SizeID;
        public int Orifice_PipeDataSchIn;
        public int Orifice_PipeDataSchOut;
        public string OrificeCalcP1GreaterWarning = string.Empty;

        public double clearance_NecRangeability;
        public double clearance_RatedRangeability;
        #endregion

        #region Calculation settings
        public int calculationType;
        public bool IsOrificeCalculation;
        public bool IsPreliminaryCalculation;
        public bool IsReCalculate;
        public bool IsDiverting3Way;
        public bool IsConverging3Way;
        public bool IsTwoPhase;
        public int DominantFluid;
        public int SimilarToFluidID;
        #endregion

        #region Valve and trim
        public int ProductID;
        public int valveModelID;
        public int valveTypeID;
        public double valveSize;
        public int vsID_MultiStageNoise;
        public double ratedCV;
        public int ratedCVID;
        public double maxCV;
        public double minCV;
        public int limitPercentOpen = 100;
        public int stageID;
        public int Stages;
        public int trimNumber;
        public int trimSizeID;
        public int trim_FlowCharacteristicsID;
        public int trim_SeatRetainerID;
        public int seatDiaID;
        public int cageDiaID;
        public int bodyStyleID;
        public int flowDirectionID;
        public int ratingClassID;
        public int ratingGroupID;
        public int LineNum_FlowCoefficient;
        public int ReferenceNum_FlowCoefficient;
        public double defaultPreliminaryFL;
        #endregion

        #region Pipe data, in inches
        public double inletPipeSize;
        public double inletPipeSizeId;
        public double inletPipeOD;
        public double inletPipeWallThickness;
        public double outletPipeSize;
        public double outletPipeSizeId;
        public double outletPipeOD;
        public double outletPipeWallThickness;
        public double pipeInletArea;
        public double pipeOutletArea;
        public double valveOutletArea;
        public double valveOutletArea_MM;
        #endregion

        #region Units
        public long pressureUnit;
        public long temperatureUnit;
        public long densityUnit;
        public long viscosityUnit;
        public long vaporPressureUnit;
        public long criticalPressureUnit;
        public long WUnit;
        public long QUnit;
        #endregion

        #region Limits
        public int additionalAttn;
        public double maxAllowableNoise;
        public double defaultMaxSoundLevel;
        public double minTempDegF;
        public double maxTempDegF;
        public double[] temperatureDegF = new double[CommonShared.MaxServiceConditions];
        public double LiquidVelocityLimit;
        public double GasVelocityLimit;
        public double FlashingVelocityLimit;
        public double LiquidVelocityTolerence;
        public double GasVelocityTolerence;
        public double FlashingVelocityTolerence;
        #endregion

        #endregion

        #region Sizing

        /// <summary>
        /// Sizes every condition that exists (see ServiceCondition.ServiceConditionExist) with the
        /// shared inputs and the condition's own values, and writes Cv, percent open, the flow
        /// factors, velocities, noise and cavitation results into the condition. A condition whose
        /// sizing throws is marked ServiceCond_Fail and keeps the message in Warning.
        /// </summary>
        public void CalculateSizing()
        {
            // The sizing classes keep their culture and noise tables on the shared instance.
            clsGlobalVariables.GetclsGlobalVariablesInstance();
            PrepareNoiseTables();
            OrificeCalcP1GreaterWarning = string.Empty;
            for (int i = 0; i < this.Count; i++)
            {
                ServiceCondition serviceCondition = this[i];
                if (!serviceCondition.ServiceConditionExist)
                {
                    continue;
                }
                try
                {
                    serviceCondition.ServiceCond_Fail = false;
                    if (IsOrificeCalculation && GetOrificePlateCount() > 0)
                    {
                        CalculateOrificeSizing(serviceCondition, i);
                    }
                    else
                    {
                        CalculateConditionSizing(serviceCondition, i);
                    }
                }
                catch (Exception ex)
                {
                    serviceCondition.ServiceCond_Fail = true;
                    serviceCondition.Warning = ex.Message;
                }
            }
        }

        /// <summary>
        /// Sizes one condition through Sizing_CommonFunctions, then works out its velocities,
        /// cavitation and noise.
        /// </summary>
        private void CalculateConditionSizing(ServiceCondition sc, int index)
        {
            CalculateConditionSizing(sc, index, null);
        }

        /// <summary>
        /// Sizes one condition, or one element of its orifice train (see OrificeStage): the valve
        /// between P1 and the pressure ahead of the first plate, or a plate with its own Cv, FL
        /// and Fd in the outlet pipe. Only the valve and the plain condition write their results
        /// into the condition; a plate's results stay in the stage.
        /// </summary>
        private void CalculateConditionSizing(ServiceCondition sc, int index, OrificeStage stage)
        {
            sizingDataFromUserInput input = _sizingDataFromUserInput;
            sizingParameters parameters = new sizingParameters();
            sizingParametersLiquidNoise liquidNoise = new sizingParametersLiquidNoise();
            sizingParametersGasNoise gasNoise = new sizingParametersGasNoise();

            int fluidState = GetFluidState(sc);
            bool isGas = fluidState == (int)CPQFluidState.Gas;
            CommonShared.tUnitValue flow = isGas ? sc.FlowRateGas : sc.FlowRate;

            #region Inputs shared by the conditions
            input.FluidState = fluidState;
            input.CurServiceCondition = index;
            switch (stage != null ? 0 : calculationType)
            {
                case CALCULATION_FLOW: input.calculationType = (int)clsGlobalVariables.CalculationType.Flow; break;
                case CALCULATION_P1: input.calculationType = (int)clsGlobalVariables.CalculationType.P1; break;
                case CALCULATION_P2: input.calculationType = (int)clsGlobalVariables.CalculationType.P2; break;
                default: input.calculationType = (int)clsGlobalVariables.CalculationType.Cv; break;
            }
            input.fluidName = GetFluidName();
            input.fluidType = input.fluidName == string.Empty ? "OTHER" : "STANDARD";
            input.flowType = IsMassFlowUnit(flow.uomId) ? "MASS" : "VOLUME";
            input.pressureUnit = sc.P1.uomId;
            input.temperatureUnit = sc.Temperature.uomId;
            input.vaporPressureUnit = sc.PV.uomId;
            input.criticalPressureUnit = sc.PC.uomId;
            input.densityUnit = sc.InletDensity.uomId;
            // Before a valve size is chosen (the preliminary calculation) the valve is taken as
            // line size, as the sizing takes its inch diameters.
            input.valveSize = valveSize > 0 ? valveSize : inletPipeSize;
            input.ratedCV = ratedCV;
            input.Cn = ratedCV;
            input.inletPipeSize = inletPipeSize;
            input.outletPipeSize = outletPipeSize;
            input.inletPipeOD = inletPipeOD;
            input.outletPipeOD = outletPipeOD;
            input.inletPipeWallThickness = inletPipeWallThickness;
            input.outletPipeWallThickness = outletPipeWallThickness;
            input.percentOpenLimit = limitPercentOpen > 0 ? limitPercentOpen : 100;
            input.PreliminaryFL = defaultPreliminaryFL > 0 ? defaultPreliminaryFL : 0.9;
            input.defaultMaxSoundLevel = defaultMaxSoundLevel;
            input.IsPreliminaryCalculation = IsPreliminaryCalculation;
            input.Stages = Stages;
            input.k_Factor = VENA_CONTRACTA_MM2_PER_CV;
            input.dref_sigma = SIGMA_REFERENCE_SIZE;
            input.p1pvref_sigma = SIGMA_REFERENCE_P1_PV;
            input.a_sigma = SIGMA_PRESSURE_EXPONENT;
            input.valveLine = ReferenceNum_FlowCoefficient > 0 ? ReferenceNum_FlowCoefficient.ToString() : string.Empty;
            if (fluidState == (int)CPQFluidState.Gas)
            {
                input.velocityTolerence = GasVelocityTolerence;
                input.velocityLimit = GasVelocityLimit;
            }
            else
            {
                input.velocityTolerence = LiquidVelocityTolerence;
                input.velocityLimit = LiquidVelocityLimit;
            }
            // The flow coefficient curves of the chosen valve line; a preliminary calculation runs
            // on the preliminary FL alone.
            input.dtCvData = input.dtFlData = input.dtXtData = input.dtFdData = input.dtSigmaMRData = null;
            if (!IsPreliminaryCalculation && ReferenceNum_FlowCoefficient > 0 && (stage == null || stage.Plate == 0))
            {
                input.dtCvData = CurveOrNull(GetCvData(ProductID, LineNum_FlowCoefficient, ReferenceNum_FlowCoefficient, COEFF_CV, 0));
                input.dtFlData = CurveOrNull(GetCvData(ProductID, LineNum_FlowCoefficient, ReferenceNum_FlowCoefficient, COEFF_FL, 0));
                input.dtXtData = CurveOrNull(GetCvData(ProductID, LineNum_FlowCoefficient, ReferenceNum_FlowCoefficient, COEFF_XT, 0));
                input.dtFdData = CurveOrNull(GetCvData(ProductID, LineNum_FlowCoefficient, ReferenceNum_FlowCoefficient, COEFF_FD, 0));
                input.dtSigmaMRData = GetFactorCurve("SigmaMR");
                if (input.dtFdData == null)
                {
                    input.dtFdData = GetFactorCurve("Fd");
                }
                if (input.dtFlData == null)
                {
                    input.dtFlData = GetFactorCurve("FL");
                }
                if (input.dtXtData == null)
                {
                    input.dtXtData = GetFactorCurve("XT");
                }
            }
            #endregion

            #region The condition's own values
            parameters.P1 = sc.P1.value;
            // The sizing takes every pressure in the inlet pressure's unit.
            parameters.P2 = UnitConversion.ConvertPressure(sc.P2.value, sc.P2.uomId, sc.P1.uomId);
            parameters.DeltaP = sc.PD.value;
            if (stage != null)
            {
                parameters.P1 = stage.P1;
                parameters.P2 = stage.P2;
                parameters.DeltaP = stage.P1 - stage.P2;
            }
            parameters.T1 = sc.Temperature.value;
            // The outlet temperature that the form works out before sizing; the inlet one until then.
            parameters.T2 = sc.T2.value != 0 ? UnitConversion.ConvertTemperature(sc.T2.value, sc.T2.uomId, sc.Temperature.uomId) : sc.Temperature.value;
            if (sc.OutletDensity.value > 0)
            {
                parameters.rho2 = UnitConversion.convertDensity(sc.OutletDensity.value, sc.OutletDensity.uomId, UnitConversion.UOM_KGM3);
            }
            parameters.Pv = sc.PV.value;
            parameters.Pc = sc.PC.value;
            double densityKgM3 = sc.InletDensity.value > 0 ? UnitConversion.convertDensity(sc.InletDensity.value, sc.InletDensity.uomId, UnitConversion.UOM_KGM3) : 0;
            parameters.rho1 = densityKgM3;
            parameters.InletDensity = densityKgM3;
            parameters.Gf = sc.SpecificGravity > 0 ? sc.SpecificGravity : densityKgM3 / 1000.0;
            parameters.Mw = sc.MW;
            // Gas specific gravity, relative to air.
            parameters.Gg = sc.MW > 0 ? sc.MW / AIR_MW : sc.SpecificGravity;
            parameters.k = sc.K;
            parameters.Z = sc.Z > 0 ? sc.Z : 1;
            parameters.Viscosity = sc.Viscosity.value > 0 ? UnitConversion.convertViscosityToCentipoise(sc.Viscosity.value, sc.Viscosity.uomId, parameters.Gf) : 0;
            if (input.flowType == "MASS")
            {
                parameters.W = flow.value;
                parameters.WUnit = flow.uomId;
            }
            else
            {
                parameters.Q = flow.value;
                parameters.QUnit = flow.uomId;
            }
            parameters.Cv = sc.Cv;
            parameters.FL_Overridden = sc.isFlOverriden ? sc.FL_Overridden : 0;
            parameters.pipeInletArea = pipeInletArea;
            parameters.pipeOutletArea = pipeOutletArea;
            parameters.valveOutletArea = valveOutletArea > 0 ? valveOutletArea : pipeOutletArea;
            parameters.valveOutletArea_MM = valveOutletArea_MM;
            parameters.DominantFluid = DominantFluid;
            // Two-phase sizing takes the liquid's flow as W and the gas's as Q, the liquid's
            // relative density and the gas's density in kg/m3.
            if (fluidState == (int)CPQFluidState.TwoPhase)
            {
                parameters.W = sc.FlowRate.value;
                parameters.WUnit = sc.FlowRate.uomId;
                parameters.Q = sc.FlowRateGas.value;
                parameters.QUnit = sc.FlowRateGas.uomId;
                parameters.Gf = parameters.GfLiq_TwoPhase = UnitConversion.convertDensity(sc.InletDensityLiq_TwoPhase.value, sc.InletDensityLiq_TwoPhase.uomId, UnitConversion.UOM_KGM3) / 1000.0;
                parameters.GfGas_TwoPhase = UnitConversion.convertDensity(sc.InletDensityGas_TwoPhase.value, sc.InletDensityGas_TwoPhase.uomId, UnitConversion.UOM_KGM3);
                // It starts from the condition's last Cv with that Cv's piping factor.
                parameters.Fp = sc.Fp;
                // Its piping correction takes the valve and pipe diameters in mm, from the inch
                // sizes as the liquid sizing converts them.
                input.valveSizeUnit = "in";
                parameters.ValveInletDia_InStandardUnit = parameters.ValveOutletDia_InStandardUnit = UnitConversion.convertLengthToMM(input.valveSize, input.valveSizeUnit);
                parameters.InletPipeDia_InStandardUnit = UnitConversion.convertLengthToMM(input.inletPipeSize, input.valveSizeUnit);
                parameters.OutletPipeDia_InStandardUnit = UnitConversion.convertLengthToMM(input.outletPipeSize, input.valveSizeUnit);
            }
            #endregion

            if (stage != null && stage.Plate > 0)
            {
                SetPlateInputs(sc, stage, ref input, ref parameters);
            }
            new Sizing_CommonFunctions().CalculateSizingParameters(ref input, ref parameters, ref liquidNoise, ref gasNoise);
            if (stage != null && stage.SolveOnly)
            {
                stage.Parameters = parameters;
                return;
            }
            string noiseColumnName = stage != null && stage.Plate > 0 ? NoiseColumnName(index) + "Plate" + stage.Plate : NoiseColumnName(index);

            #region Velocities, cavitation and noise
            if (isGas)
            {
                new CalculateVelocity_GasCustom().Calculate_Velocities(ref input, ref parameters);
                if (parameters.T2_StandardUnit <= 0)
                {
                    parameters.T2_StandardUnit = UnitConversion.convertTemperatureToDegK(parameters.T2, input.temperatureUnit);
                }
                // The gas sizing converts the pipe sizes only; the noise takes the outlet pipe's
                // outside diameter and wall in mm, as the liquid sizing converts them.
                if (parameters.OutletPipeOD_InStandardUnit <= 0)
                {
                    parameters.InletPipeOD_InStandardUnit = UnitConversion.convertLengthToMM(input.inletPipeOD, input.valveSizeUnit);
                    parameters.OutletPipeOD_InStandardUnit = UnitConversion.convertLengthToMM(input.outletPipeOD, input.valveSizeUnit);
                    parameters.InletPipeWallThickness_InStandardUnit = UnitConversion.convertLengthToMM(input.inletPipeWallThickness, input.valveSizeUnit);
                    parameters.OutletPipeWallThickness_InStandardUnit = UnitConversion.convertLengthToMM(input.outletPipeWallThickness, input.valveSizeUnit);
                }
                CalculateNoise_Gas gasNoiseCalculation = new CalculateNoise_Gas();
                gasNoiseCalculation.ServiceConditionName = noiseColumnName;
                gasNoiseCalculation.Calculate_Noise(ref input, ref parameters, ref gasNoise);
            }
            else
            {
                if (fluidState == (int)CPQFluidState.Liquid && parameters.P2_InStandardUnit <= parameters.Pv_InStandardUnit && parameters.Pv_InStandardUnit > 0)
                {
                    parameters.Status = (int)Sizing_DataStructures.FlowStateCondition.Flashing;
                    input.velocityTolerence = FlashingVelocityTolerence;
                    input.velocityLimit = FlashingVelocityLimit;
                    new CalculateVelocity_FlashingCustom().Calculate_Velocities(ref input, ref parameters);
                }
                else
                {
                    new CalculateVelocity_LiquidCustom().Calculate_Velocities(ref input, ref parameters);
                    // The sigmas that the cavitation page shows, at the valve line's SigmaMR for
                    // the opening; the line item's own check then marks a cavitating condition.
                    parameters.SigmaMR = clsGlobalVariables.CalculateSigmaMR_CvTable(parameters.PercentOpen, input.dtSigmaMRData);
                    new CalculateCavitation().Calculate_Cavitation(ref input, ref parameters);
                    new CalculateCavitation_Custom().Calculate_Cavitation(ref input, ref parameters);
                }
                CalculateNoise_Liquid liquidNoiseCalculation = new CalculateNoise_Liquid();
                liquidNoiseCalculation.ServiceConditionName = noiseColumnName;
                liquidNoiseCalculation.Calculate_Noise(ref input, ref parameters, ref liquidNoise);
            }
            #endregion

            if (stage != null)
            {
                stage.Parameters = parameters;
                stage.LiquidNoise = liquidNoise;
                stage.GasNoise = gasNoise;
                if (stage.Plate > 0)
                {
                    return;
                }
            }
            SetNoiseBands(sc, NoiseColumnName(index));
            _sizingParameters = parameters;
            SetResults(sc, ref input, ref parameters, ref liquidNoise, ref gasNoise, isGas);
        }

        /// <summary>
        /// Writes the sizing results of one condition into its row.
        /// </summary>
        private void SetResults(ServiceCondition sc, ref sizingDataFromUserInput input, ref sizingParameters parameters,
            ref sizingParametersLiquidNoise liquidNoise, ref sizingParametersGasNoise gasNoise, bool isGas)
        {
            // An orifice calculation sizes the valve's Cv between P1 and the first plate; the
            // condition's pressures and flow stay as entered.
            int solvedFor = IsOrificeCalculation && GetOrificePlateCount() > 0 ? 0 : calculationType;
            if (solvedFor == CALCULATION_P1)
            {
                sc.P1 = new CommonShared.tUnitValue(parameters.P1, input.pressureUnit);
            }
            else if (solvedFor == CALCULATION_P2)
            {
                sc.P2 = new CommonShared.tUnitValue(parameters.P2, input.pressureUnit);
            }
            else if (solvedFor == CALCULATION_FLOW)
            {
                if (input.flowType == "MASS")
                {
                    SetFlow(sc, isGas, new CommonShared.tUnitValue(parameters.W, parameters.WUnit));
                }
                else
                {
                    SetFlow(sc, isGas, new CommonShared.tUnitValue(parameters.Q, parameters.QUnit));
                }
            }
            sc.Cv = parameters.Cv;
            sc.ValveSize = valveSize;
            sc.ValveDiaRequired_IN = parameters.ValveDiaRequired_IN;
            sc.PercentOpen = new CommonShared.tUnitValue(parameters.PercentOpen, UnitConversion.UOM_PERCENT);
            sc.FL = parameters.FL;
            sc.Fp = parameters.Fp;
            sc.Flp = parameters.FLp;
            sc.XT = parameters.Xt;
            sc.XTP = parameters.Xtp;
            sc.ExpFactor_Y = parameters.Y;
            sc.Fd = parameters.Fd;
            // The form shows the choked drop and the velocities in the units of the first
            // condition's rows; the sizing gives them in bar and m/s, which they keep until the
            // rows have a pressure and a velocity unit.
            long chokeDropUnit = UnitConversion.GetAbsolutePressureID(this[0].ChokeDrop.uomId) > 0 ? this[0].ChokeDrop.uomId : input.pressureUnit;
            sc.ChokeDrop = new CommonShared.tUnitValue(UnitConversion.ConvertPressure(parameters.DeltaPMax, UnitConversion.UOM_BARA,
                UnitConversion.GetAbsolutePressureID(chokeDropUnit)), chokeDropUnit);
            sc.FlowState = parameters.FlowStateCondition;
            sc.Status = parameters.Status;
            sc.CavIndex = parameters.P1_InStandardUnit != parameters.P2_InStandardUnit
                ? (parameters.P1_InStandardUnit - parameters.Pv_InStandardUnit) / (parameters.P1_InStandardUnit - parameters.P2_InStandardUnit) : 0;
            sc.ProcessSigma = parameters.ProcessSigma;
            sc.SigmaMR = parameters.SigmaMR;
            sc.PSE = parameters.PSE;
            sc.SSE = parameters.SSE;
            sc.SigmaV = parameters.SigmaV;
            sc.SigmaP = parameters.SigmaP;
            long velocityUnit = UnitConversion.ConvertVelocity(1, UnitConversion.UOM_MS, this[0].VelocityValveOutlet.uomId) > 0 ? this[0].VelocityValveOutlet.uomId : UnitConversion.UOM_MS;
            sc.VelocityPipeInlet_Calculated = sc.VelocityPipeInlet = new CommonShared.tUnitValue(UnitConversion.ConvertVelocity(parameters.InletVelocity, UnitConversion.UOM_MS, velocityUnit), velocityUnit);
            sc.VelocityPipeOutlet_Calculated = sc.VelocityPipeOutlet = new CommonShared.tUnitValue(UnitConversion.ConvertVelocity(parameters.OutletVelocity, UnitConversion.UOM_MS, velocityUnit), velocityUnit);
            sc.VelocityValveOutlet_Calculated = sc.VelocityValveOutlet = new CommonShared.tUnitValue(UnitConversion.ConvertVelocity(parameters.ValveVelocity, UnitConversion.UOM_MS, velocityUnit), velocityUnit);
            sc.KE_Calculated = sc.KE = new CommonShared.tUnitValue(parameters.KE, sc.KE.uomId);
            sc.MachValveOutlet = new CommonShared.tUnitValue(parameters.MachValveOutlet, UnitConversion.UOM_MACH);
            sc.MachPipeOutlet = new CommonShared.tUnitValue(parameters.MachPipeOutlet, UnitConversion.UOM_MACH);
            sc.Noise = new CommonShared.tUnitValue(parameters.Noise, UnitConversion.UOM_DBA);
            if (!string.IsNullOrEmpty(parameters.Msg_InsufficientPipeFitting_ISA2012))
            {
                sc.Warning = parameters.Msg_InsufficientPipeFitting_ISA2012;
            }

            if (isGas)
            {
                sc.T2GasNoise = gasNoise.T2;
                sc.InletDensityGasNoise = gasNoise.InletDensity;
                sc.OutletDensityGasNoise = gasNoise.OutletDensity;
                sc.Di = gasNoise.Di;
                sc.An = gasNoise.An;
                sc.Stp = gasNoise.Stp;
                sc.Alpha = gasNoise.Alpha;
                sc.X = gasNoise.X;
                sc.Xvcc = gasNoise.Xvcc;
                sc.Xc = gasNoise.Xc;
                sc.XB = gasNoise.XB;
                sc.XCE = gasNoise.XCE;
                sc.Pvc = gasNoise.Pvc;
                sc.Dj = gasNoise.Dj;
                sc.Regime = gasNoise.Regime;
                sc.Wa = gasNoise.Wa;
                sc.Wm = gasNoise.Wm;
                sc.Lwi = gasNoise.Lwi;
                sc.Tvc = gasNoise.Tvc;
                sc.Cvc = gasNoise.Cvc;
                sc.Mvc = gasNoise.Mvc;
                sc.PeakFrequency = gasNoise.PeakFrequency;
                sc.CLAUSE7 = gasNoise.CLAUSE7;
                sc.C2 = gasNoise.C2;
                sc.Mo = gasNoise.Mo;
                sc.Lg = gasNoise.Lg;
                sc.Lpi = gasNoise.Lpi;
                sc.Ps = gasNoise.Ps;
                sc.Fs = gasNoise.Fs;
                sc.DeltaTL = gasNoise.DeltaTL;
                sc.Fr = gasNoise.Fr;
                sc.Fo = gasNoise.Fo;
                sc.Fg = gasNoise.Fg;
                sc.rhos = gasNoise.rhos;
                sc.LpAe1m = gasNoise.LpAe1m;
            }
            else
            {
                sc.Cp = liquidNoise.Cp;
                sc.cL = liquidNoise.cL;
                sc.Do = liquidNoise.Do;
                sc.Liq_Di = liquidNoise.Di;
                sc.tp = liquidNoise.tp;
                sc.ringFrequency = liquidNoise.ringFrequency;
                sc.dpa = liquidNoise.dpa;
                sc.Xf = liquidNoise.Xf;
                sc.deltaPc = liquidNoise.deltaPc;
                sc.XFZ = liquidNoise.XFZ;
                sc.Liq_Dj = liquidNoise.Dj;
                sc.Uvc = liquidNoise.Uvc;
                sc.Liq_Wm = liquidNoise.Wm;
                sc.nCav = liquidNoise.nCav;
                sc.nTurb = liquidNoise.nTurb;
                sc.Liq_Wa = liquidNoise.Wa;
                sc.TLfr = liquidNoise.TLfr;
                sc.LpiInitial = liquidNoise.LpiInitial;
                sc.NSTR = liquidNoise.NSTR;
                sc.fpTurb = liquidNoise.fpTurb;
                sc.fpCav = liquidNoise.fpCav;
                sc.TLTurb = liquidNoise.TLTurb;
                sc.TLCav = liquidNoise.TLCav;
                sc.LpAe = liquidNoise.LpAe;
            }
        }

        #region Orifice plates

        /// <summary>
        /// Kv per unit of Cv, the factor the orifice page converts the plate Cv with.
        /// </summary>
        private const double KV_PER_CV = 0.865;

        /// <summary>
        /// Cavitation warning ids of the orifice plates, in the order the orifice page ranks them
        /// (the line item form's Warnings).
        /// </summary>
        private const int CAV_WARNING_NONE = 0;
        private const int CAV_WARNING_INCIPIENT = 2;
        private const int CAV_WARNING_CAVITATING = 3;
        private const int CAV_WARNING_FLASHING = 4;

        /// <summary>
        /// One element of a condition's orifice train: the valve (Plate 0) or a restriction plate
        /// (1 to 4, in flow order) with its selected Cv, FL and Fd, the pressures across it in the
        /// unit of the condition's P1, and the sizing results at those pressures.
        /// </summary>
        private class OrificeStage
        {
            public int Plate;
            public double Cv;
            public double FL;
            public double Fd;
            public double P1;
            public double P2;
            /// <summary>
            /// True while the inlet pressure is being searched: the sizing stops after the Cv.
            /// </summary>
            public bool SolveOnly;
            public sizingParameters Parameters;
            public sizingParametersLiquidNoise LiquidNoise;
            public sizingParametersGasNoise GasNoise;
        }

        /// <summary>
        /// Number of plates with a selected Cv, counted from plate 1 on; the condition's plate
        /// arrays hold at most ORIFICE_COUNT - 1 plates.
        /// </summary>
        private int GetOrificePlateCount()
        {
            int count = 0;
            while (CVSelected_Orifice != null && count + 1 < CVSelected_Orifice.Length && count + 1 < ServiceCondition.ORIFICE_COUNT
                && CVSelected_Orifice[count + 1] > 0)
            {
                count++;
            }
            return count;
        }

        /// <summary>
        /// Sizes a condition with restriction plates downstream of the valve. The plates pass the
        /// condition's flow in series: from P2 back to the first plate, each plate's inlet pressure
        /// is the one at which the sizing equations give the plate's selected Cv. The valve is then
        /// sized between P1 and the pressure ahead of the first plate, and its results go into the
        /// condition as in a plain sizing. When the plates alone need more than P1, the valve is
        /// not sized and OrificeCalcP1GreaterWarning tells which condition.
        /// </summary>
        private void CalculateOrificeSizing(ServiceCondition sc, int index)
        {
            int plateCount = GetOrificePlateCount();
            double p1 = sc.P1.value;
            double outletPressure = UnitConversion.ConvertPressure(sc.P2.value, sc.P2.uomId, sc.P1.uomId);
            double plateFd = Orifice_HoleCount > 0 ? 1 / Math.Sqrt(Orifice_HoleCount) : 1;
            OrificeStage[] stages = new OrificeStage[plateCount + 1];
            for (int n = plateCount; n >= 1; n--)
            {
                OrificeStage plate = new OrificeStage();
                plate.Plate = n;
                plate.Cv = CVSelected_Orifice[n];
                plate.FL = FLSelected_Orifice.Length > n && FLSelected_Orifice[n] > 0 ? FLSelected_Orifice[n] : (defaultPreliminaryFL > 0 ? defaultPreliminaryFL : 0.9);
                // Hydraulic over equivalent diameter of equal round holes: Fd = 1 / sqrt(N0).
                plate.Fd = plateFd;
                plate.P2 = outletPressure;
                plate.P1 = SolvePlateInletPressure(sc, index, plate, p1);
                plate.SolveOnly = false;
                CalculateConditionSizing(sc, index, plate);
                stages[n] = plate;
                outletPressure = plate.P1;
            }

            if (outletPressure >= p1)
            {
                OrificeCalcP1GreaterWarning += string.Format(CultureInfo.InvariantCulture,
                    "{0}: P1 ({1:0.###} kPa a) must be greater than the pressure the orifice plates need ahead of plate 1 ({2:0.###} kPa a). Select plates with a larger Cv.{3}",
                    sc.CondName, ToKpaA(p1, sc.P1.uomId), ToKpaA(outletPressure, sc.P1.uomId), Environment.NewLine);
            }
            else
            {
                OrificeStage valve = new OrificeStage();
                valve.P1 = p1;
                valve.P2 = outletPressure;
                CalculateConditionSizing(sc, index, valve);
                stages[0] = valve;
            }
            SetOrificeResults(sc, stages, GetFluidState(sc) == (int)CPQFluidState.Gas, ToKpaA(p1, sc.P1.uomId));
        }

        /// <summary>
        /// The plate's inlet pressure, in the unit of P1, from its outlet pressure: the Cv that the
        /// sizing gives falls as the inlet pressure rises, so the pressure is bracketed from the
        /// outlet pressure up (doubling the drop while the plate still needs more Cv than it has)
        /// and then halved down to the plate's Cv.
        /// </summary>
        private double SolvePlateInletPressure(ServiceCondition sc, int index, OrificeStage plate, double p1)
        {
            double low = plate.P2;
            double high = p1 > plate.P2 ? p1 : plate.P2 + Math.Max(Math.Abs(plate.P2), 1);
            for (int i = 0; i < 30 && PlateNeedsHigherInletPressure(sc, index, plate, high); i++)
            {
                low = high;
                high = plate.P2 + 2 * (high - plate.P2);
            }
            for (int i = 0; i < 100 && high - low > 1e-9 * Math.Max(Math.Abs(high), 1); i++)
            {
                double mid = (low + high) / 2;
                if (PlateNeedsHigherInletPressure(sc, index, plate, mid))
                {
                    low = mid;
                }
                else
                {
                    high = mid;
                }
            }
            return (low + high) / 2;
        }

        /// <summary>
        /// True when the Cv needed at this inlet pressure is above the plate's Cv (or not a number).
        /// </summary>
        private bool PlateNeedsHigherInletPressure(ServiceCondition sc, int index, OrificeStage plate, double inletPressure)
        {
            plate.P1 = inletPressure;
            plate.SolveOnly = true;
            CalculateConditionSizing(sc, index, plate);
            return !(plate.Parameters.Cv <= plate.Cv);
        }

        /// <summary>
        /// A plate sits in the outlet pipe: its size and bore are the outlet pipe's, and its FL and
        /// Fd are flat curves of the plate's values in place of the valve line's. A gas density
        /// given for P1 is carried to the plate's inlet pressure (ideal gas, same temperature).
        /// </summary>
        private void SetPlateInputs(ServiceCondition sc, OrificeStage plate, ref sizingDataFromUserInput input, ref sizingParameters parameters)
        {
            input.valveSize = outletPipeSize;
            input.inletPipeSize = outletPipeSize;
            input.inletPipeOD = outletPipeOD;
            input.inletPipeWallThickness = outletPipeWallThickness;
            input.ratedCV = input.Cn = plate.Cv;
            input.Stages = 0;
            input.ISMultistageTrimFixedArea = input.ISMultistageTrimIncreasingArea = false;
            input.valveLine = string.Empty;
            input.PreliminaryFL = plate.FL;
            input.dtCvData = input.dtXtData = input.dtSigmaMRData = null;
            input.dtFlData = FlatCurve(plate.FL);
            input.dtFdData = FlatCurve(plate.Fd);
            parameters.FL_Overridden = plate.FL;
            parameters.Fd = plate.Fd;
            parameters.Cv = 0;
            parameters.pipeInletArea = pipeOutletArea;
            parameters.valveOutletArea = pipeOutletArea;
            if (input.FluidState == (int)CPQFluidState.Gas && parameters.rho1 > 0)
            {
                parameters.rho1 = parameters.InletDensity = parameters.rho1 * ToKpaA(plate.P1, sc.P1.uomId) / ToKpaA(sc.P1.value, sc.P1.uomId);
            }
        }

        /// <summary>
        /// Writes the valve (slot 0) and plate (slots 1 to N) results into the condition's orifice
        /// arrays, pressures in kPa a and temperatures in K, as the orifice page shows them. The
        /// arrays that hold one value per plate without the valve's slot take plate n at n - 1.
        /// Lpe1m_Overall_Orifice sums the valve's and the plates' noise levels.
        /// </summary>
        private static void SetOrificeResults(ServiceCondition sc, OrificeStage[] stages, bool isGas, double p1KpaA)
        {
            ClearOrificeResults(sc);
            double valveDeltaPKpa = stages.Length > 1 && stages[1] != null ? p1KpaA - ToKpaA(stages[1].P1, sc.P1.uomId) : 0;
            double noiseEnergy = 0;
            for (int n = 0; n < stages.Length; n++)
            {
                OrificeStage stage = stages[n];
                if (stage == null)
                {
                    continue;
                }
                sizingParameters r = stage.Parameters;
                double inletKpa = ToKpaA(stage.P1, sc.P1.uomId);
                double outletKpa = ToKpaA(stage.P2, sc.P1.uomId);
                sc.P1_Kpa_Orifice[n] = inletKpa;
                sc.P2_Kpa_Orifice[n] = outletKpa;
                sc.DeltaP_Kpa_Orifice[n] = inletKpa - outletKpa;
                sc.Cv_ISA_Orifice[n] = r.Cv;
                sc.Kv_ISA_Orifice[n] = r.Cv * KV_PER_CV;
                sc.PercentOpen_Orifice[n] = r.PercentOpen;
                // The choked drop is a difference in bar: 1 bar is 100 kPa.
                sc.ChokeDrop_Kpa_Orifice[n] = r.DeltaPMax * 100;
                sc.InletDensity_Kgpm3_Orifice[n] = r.rho1;
                sc.OutletDensity_Kgpm3_Orifice[n] = isGas && r.rho2 > 0 ? r.rho2 : r.rho1;
                sc.T2_K_Orifice[n] = r.T2_StandardUnit > 0 ? r.T2_StandardUnit : r.Temperature_InStandardUnit;
                sc.Noise_EachPlate_Orifice[n] = r.Noise;
                sc.VelocityValveOutlet_Mps_Orifice[n] = r.ValveVelocity;
                sc.VelocityPipeInlet_Mps_Orifice[n] = r.InletVelocity;
                sc.VelocityPipeOutlet_Mps_Orifice[n] = r.OutletVelocity;
                sc.MachValveOutlet_Orifice[n] = r.MachValveOutlet;
                sc.MachPipeOutlet_Orifice[n] = r.MachPipeOutlet;
                sc.KE_Kpa_Orifice[n] = r.KE;
                if (r.Noise > 0)
                {
                    noiseEnergy += Math.Pow(10, r.Noise / 10);
                }
                if (n == 0)
                {
                    continue;
                }

                sc.FL_Orifice[n] = r.FL;
                sc.Fd_Orifice[n] = r.Fd;
                sc.T1_K_Orifice[n] = r.Temperature_InStandardUnit;
                sc.CV_Orifice[n - 1] = r.Cv;
                sc.KV_Orifice[n - 1] = r.Cv * KV_PER_CV;
                sc.P2_downstream_orifice_plate_kPaA_Orifice[n - 1] = outletKpa;
                sc.DeltaPPermanent_kPa_PlateWith9holes_Orifice[n - 1] = inletKpa - outletKpa;
                sc.DeltaPforValvesizing_kPa_Orifice[n - 1] = valveDeltaPKpa;
                if (isGas)
                {
                    sc.Xt_Orifice[n] = r.Xt;
                    sc.IsCritical_Orifice[n] = r.IsChoked;
                    sc.M2_Orifice[n] = r.M2;
                    sc.Mo_Orifice[n] = stage.GasNoise.Mo;
                    sc.LPI_Orifice[n] = stage.GasNoise.Lpi;
                    sc.Z_Orifice[n] = r.Z;
                    sc.k_Orifice[n] = r.k;
                    sc.Regime_Orifice[n] = stage.GasNoise.Regime;
                }
                else
                {
                    double pvKpa = UnitConversion.ConvertPressure(r.Pv_InStandardUnit, UnitConversion.UOM_BARA, UnitConversion.UOM_KPAA);
                    sc.Pv_Kpa_Orifice[n] = pvKpa;
                    sc.Viscosity_Orifice[n] = r.Viscosity;
                    sc.SigmaMR_Orifice[n] = r.SigmaMR;
                    sc.PlateSPL_Orifice[n] = r.Noise;
                    // Incipient cavitation at dP = xFz (P1 - Pv) (IEC 60534-8-4).
                    double incipientKpa = stage.LiquidNoise.XFZ > 0 ? stage.LiquidNoise.XFZ * (inletKpa - pvKpa) : 0;
                    sc.IncipientCavDeltaP_Kpa_Orifice[n] = incipientKpa;
                    int warningId = CAV_WARNING_NONE;
                    if (outletKpa <= pvKpa)
                    {
                        warningId = CAV_WARNING_FLASHING;
                    }
                    else if (r.IsChoked)
                    {
                        warningId = CAV_WARNING_CAVITATING;
                    }
                    else if (incipientKpa > 0 && inletKpa - outletKpa >= incipientKpa)
                    {
                        warningId = CAV_WARNING_INCIPIENT;
                    }
                    sc.CavWarningID_Orifice[n] = warningId;
                    sc.CavWarning_Orifice[n] = warningId == CAV_WARNING_FLASHING ? "Flashing" : warningId == CAV_WARNING_CAVITATING ? "Full Cavitation"
                        : warningId == CAV_WARNING_INCIPIENT ? "Incipient Cavitation" : "Subcritical";
                }
            }
            sc.Lpe1m_Overall_Orifice = noiseEnergy > 0 ? 10 * Math.Log10(noiseEnergy) : 0;
        }

        /// <summary>
        /// Empties the orifice arrays that SetOrificeResults fills, so that plates of an earlier,
        /// longer train leave nothing behind.
        /// </summary>
        private static void ClearOrificeResults(ServiceCondition sc)
        {
            Array[] arrays = { sc.P1_Kpa_Orifice, sc.P2_Kpa_Orifice, sc.DeltaP_Kpa_Orifice, sc.Cv_ISA_Orifice, sc.Kv_ISA_Orifice, sc.PercentOpen_Orifice,
                sc.ChokeDrop_Kpa_Orifice, sc.InletDensity_Kgpm3_Orifice, sc.OutletDensity_Kgpm3_Orifice, sc.T2_K_Orifice, sc.Noise_EachPlate_Orifice,
                sc.VelocityValveOutlet_Mps_Orifice, sc.VelocityPipeInlet_Mps_Orifice, sc.VelocityPipeOutlet_Mps_Orifice, sc.MachValveOutlet_Orifice,
                sc.MachPipeOutlet_Orifice, sc.KE_Kpa_Orifice, sc.FL_Orifice, sc.Fd_Orifice, sc.T1_K_Orifice, sc.CV_Orifice, sc.KV_Orifice,
                sc.P2_downstream_orifice_plate_kPaA_Orifice, sc.DeltaPPermanent_kPa_PlateWith9holes_Orifice, sc.DeltaPforValvesizing_kPa_Orifice,
                sc.Xt_Orifice, sc.IsCritical_Orifice, sc.M2_Orifice, sc.Mo_Orifice, sc.LPI_Orifice, sc.Z_Orifice, sc.k_Orifice, sc.Regime_Orifice,
                sc.Pv_Kpa_Orifice, sc.Viscosity_Orifice, sc.SigmaMR_Orifice, sc.PlateSPL_Orifice, sc.IncipientCavDeltaP_Kpa_Orifice,
                sc.CavWarningID_Orifice, sc.CavWarning_Orifice };
            foreach (Array array in arrays)
            {
                Array.Clear(array, 0, array.Length);
            }
        }

        private static double ToKpaA(double pressure, long pressureUnit)
        {
            return UnitConversion.ConvertPressure(pressure, pressureUnit, UnitConversion.UOM_KPAA);
        }

        /// <summary>
        /// A curve (PO10 to PO100) that has one value at every opening.
        /// </summary>
        private static DataTable FlatCurve(double factor)
        {
            DataTable dtCurve = new DataTable();
            for (int po = 10; po <= 100; po += 10)
            {
                dtCurve.Columns.Add("PO" + po, typeof(double));
            }
            DataRow drCurve = dtCurve.NewRow();
            for (int po = 10; po <= 100; po += 10)
            {
                drCurve["PO" + po] = factor;
            }
            dtCurve.Rows.Add(drCurve);
            return dtCurve;
        }

        #endregion

        #region Noise frequency bands

        /// <summary>
        /// The noise calculations write nine frequency bands of each condition into the tables of
        /// the shared sizing instance, one column per condition. Each sizing run starts them empty.
        /// </summary>
        private static void PrepareNoiseTables()
        {
            clsGlobalVariables shared = clsGlobalVariables.objclsGlobalVariables;
            shared.dtLpi_fi = new DataTable();
            shared.dtTL_fi = new DataTable();
            shared.dtLpe1m_fi = new DataTable();
            shared.dtfTurb_fi = new DataTable();
            shared.dtfCav_fi = new DataTable();
            shared.dtDeltaTL_fi = new DataTable();
            shared.dtLpiS_fi = new DataTable();
            shared.dtLpiR_fi = new DataTable();
            shared.dtGy_fi = new DataTable();
            shared.dtGx_fi = new DataTable();
            shared.dtEtaS_fi = new DataTable();
        }

        private static string NoiseColumnName(int index)
        {
            return "Condition" + index;
        }

        /// <summary>
        /// Copies the condition's nine bands from the shared tables into its Fi1 to Fi9 values,
        /// which the noise tab and the saves read.
        /// </summary>
        private static void SetNoiseBands(ServiceCondition sc, string columnName)
        {
            clsGlobalVariables shared = clsGlobalVariables.objclsGlobalVariables;
            SetNoiseBand(sc, shared.dtLpi_fi, columnName, "LpiFi");
            SetNoiseBand(sc, shared.dtEtaS_fi, columnName, "EtaSFi");
            SetNoiseBand(sc, shared.dtGx_fi, columnName, "GxFi");
            SetNoiseBand(sc, shared.dtGy_fi, columnName, "GyFi");
            SetNoiseBand(sc, shared.dtTL_fi, columnName, "TLFi");
            SetNoiseBand(sc, shared.dtLpe1m_fi, columnName, "Lpe1mFi");
            SetNoiseBand(sc, shared.dtLpiR_fi, columnName, "LpiRFi");
            SetNoiseBand(sc, shared.dtLpiS_fi, columnName, "LpiSFi");
        }

        private static void SetNoiseBand(ServiceCondition sc, DataTable dtBand, string columnName, string bandName)
        {
            if (dtBand == null || !dtBand.Columns.Contains(columnName))
            {
                return;
            }
            for (int band = 0; band < 9 && band < dtBand.Rows.Count; band++)
            {
                double value;
                if (double.TryParse(Convert.ToString(dtBand.Rows[band][columnName], CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                {
                    typeof(ServiceCondition).GetProperty(bandName + (band + 1)).SetValue(sc, value, null);
                }
            }
        }

        #endregion

        /// <summary>
        /// Stores a solved flow in the flow of the condition's phase.
        /// </summary>
        private static void SetFlow(ServiceCondition sc, bool isGas, CommonShared.tUnitValue flow)
        {
            if (isGas)
            {
                sc.FlowRateGas = flow;
            }
            else
            {
                sc.FlowRate = flow;
            }
        }

        /// <summary>
        /// The condition's own fluid state, else the state of the line item's fluid; steam counts as
        /// a gas.
        /// </summary>
        private int GetFluidState(ServiceCondition sc)
        {
            int fluidState = sc.FluidStateID_Cond > 0 ? sc.FluidStateID_Cond : FluidDetails.FluidStateID;
            if (fluidState == (int)clsGlobalVariables.e_FluidType.Steam)
            {
                fluidState = (int)CPQFluidState.Gas;
            }
            if (fluidState == (int)clsGlobalVariables.e_FluidType.Water || fluidState == 0)
            {
                fluidState = (int)CPQFluidState.Liquid;
            }
            return fluidState;
        }

        /// <summary>
        /// The fluid's catalogue name, else the name the user gave.
        /// </summary>
        private string GetFluidName()
        {
            string fluidName = FluidDetails.FluidName;
            if (string.IsNullOrEmpty(fluidName))
            {
                fluidName = FluidDetails.OtherFluidNameFirst ?? string.Empty;
            }
            return fluidName.Trim();
        }

        /// <summary>
        /// True when the flow unit is a mass flow unit.
        /// </summary>
        private static bool IsMassFlowUnit(long uomId)
        {
            long[] massUnits = { UnitConversion.UOM_KGPHR, UnitConversion.UOM_LBPHR, UnitConversion.UOM_KGPS, UnitConversion.UOM_LBPMIN,
                UnitConversion.UOM_1000LBPHR, UnitConversion.UOM_1000KGPHR, UnitConversion.UOM_KGPD, UnitConversion.UOM_TPDAY,
                UnitConversion.UOM_TPHR, UnitConversion.UOM_LBPSEC };
            return uomId != 0 && massUnits.Contains(uomId);
        }

        private static DataTable CurveOrNull(DataTable dtCurve)
        {
            return dtCurve != null && dtCurve.Rows.Count > 0 ? dtCurve : null;
        }

        #endregion

        #region Flow coefficient curves

        /// <summary>
        /// One flow coefficient curve, as a table of the columns PO10 to PO100 (the coefficient at
        /// each tenth of the travel). Rows of FlowCoefficients_CV are taken by coefficient id, and by
        /// reference and line number where these are above 0; stageID, where above 0, picks the rows
        /// of that value id when the table holds one. The table has no row when no curve matches.
        /// </summary>
        public DataTable GetCvData(int valveModelId, int lineNumber, int referenceNumber, int coeffID, int stageID)
        {
            DataTable dtCurve = new DataTable();
            for (int po = 10; po <= 100; po += 10)
            {
                dtCurve.Columns.Add("PO" + po, typeof(double));
            }
            DataTable dtCoefficients = CommonShared.dtFlowCoefficients_CV;
            if (dtCoefficients == null || !dtCoefficients.Columns.Contains("CoeffID"))
            {
                return dtCurve;
            }

            string filter = "CoeffID = " + coeffID;
            if (referenceNumber > 0 && dtCoefficients.Columns.Contains(CommonConstants.CVTreeColumnReferenceNum))
            {
                filter += " AND " + CommonConstants.CVTreeColumnReferenceNum + " = " + referenceNumber;
            }
            if (lineNumber > 0 && dtCoefficients.Columns.Contains(CommonConstants.CVTreeColumnLineNum))
            {
                filter += " AND " + CommonConstants.CVTreeColumnLineNum + " = " + lineNumber;
            }
            DataRow[] rows = dtCoefficients.Select(filter);
            if (stageID > 0 && dtCoefficients.Columns.Contains(CommonConstants.CVTreeColumnValueID))
            {
                DataRow[] stageRows = rows.Where(r => r[CommonConstants.CVTreeColumnValueID] != DBNull.Value && Convert.ToInt32(r[CommonConstants.CVTreeColumnValueID]) == stageID).ToArray();
                if (stageRows.Length > 0)
                {
                    rows = stageRows;
                }
            }
            if (rows.Length > 0)
            {
                DataRow drCurve = dtCurve.NewRow();
                for (int po = 10; po <= 100; po += 10)
                {
                    object value = rows[0]["PO" + po];
                    drCurve["PO" + po] = value == DBNull.Value ? 0 : Convert.ToDouble(value);
                }
                dtCurve.Rows.Add(drCurve);
            }
            return dtCurve;
        }

        /// <summary>
        /// A flat curve (PO10 to PO100 all alike) of one factor of the valve line, from the Fd, FL,
        /// XT and SigmaMR columns of FlowCoefficients_FdFlXtSigmaMR; null when the line has none.
        /// </summary>
        private DataTable GetFactorCurve(string factorColumn)
        {
            DataTable dtFactors = CommonShared.dtFlowCoefficients_FdFlXtSigmaMR;
            if (dtFactors == null || !dtFactors.Columns.Contains(factorColumn) || !dtFactors.Columns.Contains(CommonConstants.CVTreeColumnReferenceNum))
            {
                return null;
            }
            string filter = CommonConstants.CVTreeColumnReferenceNum + " = " + ReferenceNum_FlowCoefficient;
            if (LineNum_FlowCoefficient > 0 && dtFactors.Columns.Contains(CommonConstants.CVTreeColumnLineNum))
            {
                filter += " AND " + CommonConstants.CVTreeColumnLineNum + " = " + LineNum_FlowCoefficient;
            }
            DataRow[] rows = dtFactors.Select(filter);
            if (rows.Length == 0 || rows[0][factorColumn] == DBNull.Value)
            {
                return null;
            }
            double factor = Convert.ToDouble(rows[0][factorColumn]);
            DataTable dtCurve = new DataTable();
            DataRow drCurve = dtCurve.NewRow();
            for (int po = 10; po <= 100; po += 10)
            {
                dtCurve.Columns.Add("PO" + po, typeof(double));
            }
            drCurve = dtCurve.NewRow();
            for (int po = 10; po <= 100; po += 10)
            {
                drCurve["PO" + po] = factor;
            }
            dtCurve.Rows.Add(drCurve);
            return dtCurve;
        }

        /// <summary>
        /// Builds the clearance Cv tables of the rated trim: dtClearanceCvData_CT holds the rated
        /// curve with the required Cv of each condition, and dtClearanceCvData_MinCv the conditions
        /// whose Cv is at or above minCV. The rated and the necessary rangeability follow from the
        /// curve and the conditions.
        /// </summary>
        public void ClearanceCvCalculation()
        {
            DataTable dtCurve = GetCvData(ProductID, LineNum_FlowCoefficient, ReferenceNum_FlowCoefficient, COEFF_CV, 0);
            dtClearanceCvData_CT = dtCurve.Copy();
            dtClearanceCvData_MinCv = new DataTable();
            dtClearanceCvData_MinCv.Columns.Add("Condition", typeof(string));
            dtClearanceCvData_MinCv.Columns.Add("Cv", typeof(double));
            double minConditionCv = 0, maxConditionCv = 0;
            for (int i = 0; i < this.Count; i++)
            {
                if (!this[i].ServiceConditionExist)
                {
                    continue;
                }
                double cv = this[i].Cv;
                if (cv >= minCV)
                {
                    dtClearanceCvData_MinCv.Rows.Add(this[i].CondName, cv);
                }
                if (cv > 0 && (minConditionCv == 0 || cv < minConditionCv))
                {
                    minConditionCv = cv;
                }
                maxConditionCv = Math.Max(maxConditionCv, cv);
            }
            clearance_NecRangeability = minConditionCv > 0 ? maxConditionCv / minConditionCv : 0;
            if (dtCurve.Rows.Count > 0 && Convert.ToDouble(dtCurve.Rows[0]["PO10"]) > 0)
            {
                clearance_RatedRangeability = Convert.ToDouble(dtCurve.Rows[0]["PO100"]) / Convert.ToDouble(dtCurve.Rows[0]["PO10"]);
            }
            else
            {
                clearance_RatedRangeability = 0;
            }
        }

        #endregion

        #region Fluid properties

        /// <summary>
        /// Compressibility factor Z of the fluid at the temperature and pressure.
        /// </summary>
        public double CalculateNIST_CompressibilityFactor(string strFluidName, double Temp, long TempUOM, double UpPress, long strUpPressUOM)
        {
            double density = CalculateNIST_Density(strFluidName, Temp, TempUOM, UpPress, strUpPressUOM);
            double molarMass = GetNISTValue("Density", strFluidName, "TP", "SI", 300, 0.101325) / GetNISTValue("Density", strFluidName, "TP", "Molar SI", 300, 0.101325);
            double tK = UnitConversion.convertTemperatureToDegK(Temp, TempUOM);
            double pPa = UnitConversion.convertPressureToPaA(UpPress, strUpPressUOM);
            if (density <= 0 || double.IsNaN(molarMass) || tK <= 0)
            {
                return 1;
            }
            // Z = p M / (rho R T), with M in kg/mol.
            return pPa * (molarMass / 1000.0) / (density * 8.314462618 * tK);
        }

        /// <summary>
        /// Density of the fluid in kg/m3.
        /// </summary>
        public double CalculateNIST_Density(string strFluidName, double Temp, long TempUOM, double UpPress, long strUpPressUOM)
        {
            double tK = UnitConversion.convertTemperatureToDegK(Temp, TempUOM);
            double pMPa = UnitConversion.convertPressureToBarA(UpPress, strUpPressUOM) / 10.0;
            return ZeroIfNaN(GetNISTValue("Density", strFluidName, "TP", "SI", tK, pMPa));
        }

        /// <summary>
        /// Saturation temperature at the pressure, in K as the line item compares and converts it;
        /// the fluid library gives it in degF for a pressure in psia.
        /// </summary>
        public double CalculateSaturatedTemp(string strFluidName, double press, long pressUOM)
        {
            double pPsia = UnitConversion.ConvertPressure(press, pressUOM, UnitConversion.UOM_PSIA);
            return ZeroIfNaN(UnitConversion.ConvertTemperature(GetNISTValue("Pressure Temperature", strFluidName, "Pliq", "E", pPsia, 0), UnitConversion.UOM_DEGF, UnitConversion.UOM_DEGK));
        }

        /// <summary>
        /// Saturation pressure at the temperature, in psia.
        /// </summary>
        public double CalculateSaturatedPress(string strFluidName, double t1, long t1UOM)
        {
            double tF = UnitConversion.ConvertTemperature(t1, t1UOM, UnitConversion.UOM_DEGF);
            return ZeroIfNaN(GetNISTValue("Vapour Pressure", strFluidName, "Tliq", "E", tF, 0));
        }

        /// <summary>
        /// Ratio of specific heats cp/cv from the enthalpy slope at constant pressure and the ideal
        /// gas relation cv = cp - R/M. cpbycvMethod 1 takes the ideal ratio; any other value the
        /// real-gas ratio from Z.
        /// </summary>
        public double CalculateNIST_SpecificHeatRatio(string strFluidName, double Temp, long TempUOM, double UpPress, long strUpPressUOM, int cpbycvMethod)
        {
            double tK = UnitConversion.convertTemperatureToDegK(Temp, TempUOM);
            double pMPa = UnitConversion.convertPressureToBarA(UpPress, strUpPressUOM) / 10.0;
            double h1 = GetNISTValue("Enthalpy", strFluidName, "TP", "Molar SI", tK - 0.5, pMPa);
            double h2 = GetNISTValue("Enthalpy", strFluidName, "TP", "Molar SI", tK + 0.5, pMPa);
            if (double.IsNaN(h1) || double.IsNaN(h2))
            {
                return 0;
            }
            double cpMolar = (h2 - h1) * 1000.0; // J/(mol K)
            double r = 8.314462618;
            if (cpMolar <= r)
            {
                return 0;
            }
            if (cpbycvMethod == 1)
            {
                return cpMolar / (cpMolar - r);
            }
            double z = CalculateNIST_CompressibilityFactor(strFluidName, Temp, TempUOM, UpPress, strUpPressUOM);
            return cpMolar / (cpMolar - r * z);
        }

        /// <summary>
        /// Vapour pressure at the temperature, in MPa (absolute), as the line item converts it.
        /// </summary>
        public double CalculateNIST_VaporPressure(string strFluidName, double temp, long tempUOM)
        {
            double tK = UnitConversion.convertTemperatureToDegK(temp, tempUOM);
            return ZeroIfNaN(GetNISTValue("Vapour Pressure", strFluidName, "Tliq", "SI", tK, 0));
        }

        /// <summary>
        /// Dynamic viscosity in Pa-s.
        /// </summary>
        public double CalculateNIST_Viscosity(string strFluidName, double Temp, long TempUOM, double UpPress, long strUpPressUOM)
        {
            double tK = UnitConversion.convertTemperatureToDegK(Temp, TempUOM);
            double pMPa = UnitConversion.convertPressureToBarA(UpPress, strUpPressUOM) / 10.0;
            return ZeroIfNaN(GetNISTValue("Viscosity", strFluidName, "TP", "SI", tK, pMPa)) * 1e-6;
        }

        /// <summary>
        /// Vapour pressure of the fluid at the temperature, in psia, from its own equation (8101,
        /// Antoine: log10(Pv mmHg) = A - B / (C + T degC)); 0 when the fluid has no equation.
        /// </summary>
        public double CalculateSTANDARD_VaporPressure(double temp, long tempUOM)
        {
            if (FluidDetails.FluidEqType != 8101)
            {
                return 0;
            }
            double tC = UnitConversion.ConvertTemperature(temp, tempUOM, UnitConversion.UOM_DEGC);
            return UnitConversion.ConvertPressure(Math.Pow(10, FluidDetails.Antoine_A - FluidDetails.Antoine_B / (FluidDetails.Antoine_C + tC)), UnitConversion.UOM_MMHGA, UnitConversion.UOM_PSIA);
        }

        /// <summary>
        /// Specific volume of steam in ft3/lbm, from pressure in psia and temperature in degF.
        /// </summary>
        public double CalculateSTEAM_SpecificVolume(ref double pressurePsia, ref double temperatureDegF)
        {
            return ZeroIfNaN(GetNISTValue("Volume", "STEAM", "TP", "E", temperatureDegF, pressurePsia));
        }

        /// <summary>
        /// Outlet temperature after a throttling from P1 to P2 at constant enthalpy, in K, as the
        /// line-item form reads it. Liquids keep the inlet temperature.
        /// </summary>
        public double CalculateOutletTemp(string fluidName, double P1, double P2, long pressureUOM, double T1, long temperatureUOM, int fluidStateID)
        {
            double t1K = UnitConversion.convertTemperatureToDegK(T1, temperatureUOM);
            if (fluidStateID == (int)CPQFluidState.Liquid)
            {
                return t1K;
            }
            double p1MPa = UnitConversion.convertPressureToBarA(P1, pressureUOM) / 10.0;
            double p2MPa = UnitConversion.convertPressureToBarA(P2, pressureUOM) / 10.0;
            double h1 = GetNISTValue("Enthalpy", fluidName, "TP", "SI", t1K, p1MPa);
            if (double.IsNaN(h1))
            {
                return t1K;
            }
            double t2K = GetNISTValue("Temperature", fluidName, "PH", "SI", p2MPa, h1);
            if (double.IsNaN(t2K) || t2K <= 0)
            {
                return t1K;
            }
            return t2K;
        }

        /// <summary>
        /// Compressibility factor from the reduced temperature and pressure.
        /// </summary>
        public double Calc_Z(double temperature, double criticalTemp, double pressure, double criticalPressure)
        {
            return new Sizing_CalculateThermoDynamicProperties().Calculate_Z(temperature, criticalTemp, pressure, criticalPressure);
        }

        /// <summary>
        /// One value from the fluid library, or NaN when it gives no number.
        /// </summary>
        private static double GetNISTValue(string property, string fluidName, string inputCode, string units, double value1, double value2)
        {
            object result = new NISTFluidLibrary().Calculate_Parameters(property, fluidName, inputCode, units, value1, value2);
            double number;
            if (result is double)
            {
                return (double)result;
            }
            if (result != null && double.TryParse(Convert.ToString(result, System.Globalization.CultureInfo.InvariantCulture), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out number))
            {
                return number;
            }
            return double.NaN;
        }

        private static double ZeroIfNaN(double value)
        {
            return double.IsNaN(value) || double.IsInfinity(value) ? 0 : value;
        }

        #endregion
    }
}
