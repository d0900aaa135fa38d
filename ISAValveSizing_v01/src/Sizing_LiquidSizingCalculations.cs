/*
 * Sizes a control valve for liquid service. CalculateSizingParameters first converts the user's
 * inputs into bar absolute, kelvin, millimetres, kg/h and m3/h and resolves the common factors. It
 * then either computes Cv directly or solves for the one unknown among flow rate, inlet pressure
 * and outlet pressure. Each solver makes a first estimate, then repeatedly nudges the unknown and
 * calls Calculate_UnCorrectedCv until the computed Cv meets the Cv already held in the parameters.
 * Calculate_UnCorrectedCv runs a Reynolds-number routine that either steps a trial Cv upward at
 * low Reynolds numbers or refines it with piping factors in Calculate_TurbulantCvISA. Every method
 * reads and writes one sizingParameters structure passed by ref, so the conversions must run
 * before any formula, and the order of field updates matters.
 */
using System;

namespace ISAValveSizing_v01
{
    public class Sizing_LiquidSizingCalculations
    {
        /// <summary>
        /// Factory that supplies the NIST fluid library instance used by Calculate_FluidProperties;
        /// it is created once in the constructor, so every property lookup on this object goes
        /// through it.
        /// </summary>
        private clsGetObjectsClass objObjectClass;
        private double PreCv;
        /// <summary>
        /// Shared helper for the common sizing formulas (pressure drop, Ff, maximum pressure drop,
        /// Fp and FLp, the 2012 Cv method, MinimumNonZero) and the constants N1, N2, N4, N18 and
        /// N32 used below; one instance serves every call on this object.
        /// </summary>
        Sizing_CommonFunctions objSizingCommon = new Sizing_CommonFunctions();
        /// <summary>
        /// Creates the object factory; a failure during construction is rethrown to the caller, so
        /// no calculator object is returned without objObjectClass set.
        /// </summary>
        public Sizing_LiquidSizingCalculations()
        {
            try
            {
                objObjectClass = new clsGetObjectsClass();
            }
            catch (Exception ex)
            {
              
                throw ex;
            }
        }
        /// <summary>
        /// Entry point for one sizing run. calculationType selects the unknown: 1 computes Cv from
        /// the given pressures and flow, 2 solves the flow for a given Cv, 3 solves P1 and 4 solves
        /// P2. Types 2, 3 and 4 each end with a Calculate_Cv pass at the solved value, so Cv, Kv
        /// and the opening describe the final operating point. The input and parameter structures
        /// are updated in place.
        /// </summary>
        public void CalculateSizingParameters(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingParameters _sizingParameters, ref Sizing_DataStructures.sizingParametersLiquidNoise _sizingParametersLiquidNoise)
        {
            try
            {
                // Called before any conversion, so whatever culture setting it applies is already
                // in force for the number-to-string round trips in Calculate_FluidProperties.
                clsGlobalVariables.objclsGlobalVariables.SetMyCulture();
              


                #region  CONVERSION INTO SPECIFIC UNITS

                // Must run first: every later step reads the _InStandardUnit fields it fills, and
                // it also clears the flow and pressure fields that the chosen calculationType is
                // about to solve for.
                ConvertInputsToSpecificUnits(ref _sizingDataFromUserInput, ref _sizingParameters);
                #endregion

                #region Calculate Common Parameters for Sizing

                if (_sizingDataFromUserInput.calculationType == 1 || _sizingDataFromUserInput.calculationType == 2)
                {
                    // DeltaP is only formed here when both pressures are inputs (types 1 and 2).
                    // For types 3 and 4 one pressure is still unknown;
                    // Calculate_LaminarCvWithReynoldsNumber recomputes DeltaP from P1 and P2 on
                    // every call in any case.
                    _sizingParameters.DeltaP_InStandardUnit = objSizingCommon.Calculate_DeltaP(_sizingParameters.P1_InStandardUnit, _sizingParameters.P2_InStandardUnit);
                }
                // Fills KSummation and Ki from the pipe and valve diameters in mm; Calculate_FpFlp
                // later combines them with a trial Cv to produce Fp and FLp.
                objSizingCommon.Calculate_FpCoefficients(_sizingParameters.InletPipeDia_InStandardUnit, _sizingParameters.OutletPipeDia_InStandardUnit, _sizingParameters.ValveInletDia_InStandardUnit, _sizingParameters.ValveOutletDia_InStandardUnit, ref _sizingParameters.KSummation, ref _sizingParameters.Ki);
                // FL is resolved in priority order. The preliminary FL replaces a zero FL or any
                // initial, blank or "." valve line. A positive override then beats both, and 0.9
                // is the last resort if the result is still zero or negative. Example: FL 0 with
                // PreliminaryFL 0 and no override gives 0.9; an override of 0.85 gives 0.85.
                if (_sizingParameters.FL == 0 || _sizingDataFromUserInput.valveLine == "Initial Calculation" || _sizingDataFromUserInput.valveLine == "" || _sizingDataFromUserInput.valveLine == ".")
                {
                    _sizingParameters.FL = _sizingDataFromUserInput.PreliminaryFL;
                }
                if (_sizingParameters.FL_Overridden > 0)
                {
                    _sizingParameters.FL = _sizingParameters.FL_Overridden;
                }
                if (_sizingParameters.FL <= 0)
                {
                    _sizingParameters.FL = 0.9;
                }
                // Ff comes only from vapour and critical pressure in bar; it feeds the choked-flow
                // limit and every P1 - Ff*Pv term below.
                _sizingParameters.Ff = objSizingCommon.Calculate_Ff(_sizingParameters.Pv_InStandardUnit, _sizingParameters.Pc_InStandardUnit);
                if (_sizingDataFromUserInput.calculationType == 1 || _sizingDataFromUserInput.calculationType == 2)
                {
                    // For type 2, Calculate_PreliminaryFlowRate uses this DeltaPMax to pick its
                    // formula. Calculate_UnCorrectedCv and the Reynolds routine recompute it later
                    // with whatever FL is current.
                    _sizingParameters.DeltaPMax = objSizingCommon.Calculate_DeltaPMax(_sizingParameters.Ff, _sizingParameters.P1_InStandardUnit, _sizingParameters.Pv_InStandardUnit, _sizingParameters.FL);
                }
                if (_sizingDataFromUserInput.calculationType == 1 || _sizingDataFromUserInput.calculationType == 2)
                {
                    _sizingParameters.Kc = objSizingCommon.Calculate_Kc(_sizingParameters.DeltaP_InStandardUnit, _sizingParameters.P1_InStandardUnit, _sizingParameters.Pv_InStandardUnit);
                }
                #region CALCULATE THE Cv or Q or P1 or P2

                if (_sizingDataFromUserInput.calculationType == 1)//Cv calc
                {
                    Calculate_Cv(ref _sizingDataFromUserInput,ref _sizingParameters);
                }
                else if (_sizingDataFromUserInput.calculationType == 2)//Flow
                {
                    // The flow fields start from zero, and Calculate_PreliminaryFlowRate then
                    // writes the first estimate from the given Cv.
                    _sizingParameters.Q = 0;
                    _sizingParameters.Q_InStandardUnit = 0;
                    _sizingParameters.W = 0;
                    _sizingParameters.W_InStandardUnit = 0;
                    _sizingParameters.FlowRate_InStandardUnit = 0;
                     // The flow is solved first, then Calculate_Cv runs at that flow so the
                     // Cv-related results match the solved operating point.
                     Calculate_FlowRate(ref _sizingDataFromUserInput, ref _sizingParameters);
                    Calculate_Cv(ref _sizingDataFromUserInput, ref _sizingParameters);
                }
                else if (_sizingDataFromUserInput.calculationType == 3)//P1
                {
                    // P1 is cleared before Calculate_P1. Its preliminary estimate builds P1 from
                    // P2, vapour pressure and the given Cv rather than from any earlier P1.
                    _sizingParameters.P1 = 0;
                    _sizingParameters.P1_InStandardUnit = 0;
                    _sizingParameters.P1_InPa = 0;
                    _sizingParameters.P1_InPa = 0;
                    Calculate_P1(ref _sizingDataFromUserInput, ref _sizingParameters);
                    Calculate_Cv(ref _sizingDataFromUserInput, ref _sizingParameters);
                }
                else if (_sizingDataFromUserInput.calculationType == 4)//P2
                {
                    // Calculate_P2 sets its own starting point at 5 percent of P1 before
                    // iterating, so the cleared P2 is not used as a seed.
                    _sizingParameters.P2 = 0;
                    _sizingParameters.P2_InStandardUnit = 0;
                    _sizingParameters.P2_InPa = 0;
                    _sizingParameters.P2_InPa = 0;
                    Calculate_P2(ref _sizingDataFromUserInput, ref _sizingParameters);
                    Calculate_Cv(ref _sizingDataFromUserInput, ref _sizingParameters);
                }
                #endregion


                double psiAbsp1 = UOMConversion.UnitConversion.convertPressureFromBarA(_sizingParameters.P1_InStandardUnit, UOMConversion.UnitConversion.UOM_MPAA);
                // Both pressures are converted from bar to MPa absolute (UOM_MPAA) for the
                // property calls below.
                double psiAbsp2 = UOMConversion.UnitConversion.convertPressureFromBarA(_sizingParameters.P2_InStandardUnit, UOMConversion.UnitConversion.UOM_MPAA);
                // The outlet temperature is found by passing P2 in MPa absolute with the inlet
                // temperature in kelvin through HBPT, then passing that result with the same
                // pressure through TBPH. Both calls take their arguments by ref.
                double temp2 = clsGlobalVariables.HBPT(ref psiAbsp2, ref _sizingParameters.Temperature_InStandardUnit);
                _sizingParameters.T2_StandardUnit = clsGlobalVariables.TBPH(ref psiAbsp2, ref temp2);
             
            

                #endregion

            }
            catch (Exception e)
            {
                
                throw e;
            }
        }
        /// <summary>
        /// Fills the standard-unit fields: lengths in mm and inches, pressures in bar absolute, Pa
        /// and psia, temperature in kelvin, flows in kg/h and m3/h. It then zeroes whichever inputs
        /// the calculation type must solve for and sets FlowRate_InStandardUnit, the single
        /// volumetric flow read by the Reynolds routine and the flow solver.
        /// </summary>
        public void ConvertInputsToSpecificUnits(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            try
            {
                // Forces the size unit to inches on the shared input structure, so every valve and
                // pipe size below, and any later reader of valveSizeUnit, treats the size values
                // as inches.
                _sizingDataFromUserInput.valveSizeUnit = "in";
                _sizingParameters.OutletEndConnSize_MM = UOMConversion.UnitConversion.convertLengthToMM(_sizingParameters.outletEndConnectionSize, _sizingDataFromUserInput.valveSizeUnit);
                _sizingParameters.ValveInletDia_InStandardUnit = UOMConversion.UnitConversion.convertLengthToMM(_sizingDataFromUserInput.valveSize, _sizingDataFromUserInput.valveSizeUnit);
                // When valveSize is 0, the inch diameters fall back to the inlet and outlet pipe
                // sizes. The mm valve diameters are taken from valveSize alone, with no such
                // fallback.
                _sizingParameters.ValveInletDia_InInch = UOMConversion.UnitConversion.ConvertLengthToInches((_sizingDataFromUserInput.valveSize == 0) ? _sizingDataFromUserInput.inletPipeSize : _sizingDataFromUserInput.valveSize, _sizingDataFromUserInput.valveSizeUnit);
                _sizingParameters.ValveOutletDia_InInch = UOMConversion.UnitConversion.ConvertLengthToInches((_sizingDataFromUserInput.valveSize == 0) ? _sizingDataFromUserInput.outletPipeSize : _sizingDataFromUserInput.valveSize, _sizingDataFromUserInput.valveSizeUnit);
                _sizingParameters.InletPipeID_IN = UOMConversion.UnitConversion.ConvertLengthToInches(_sizingParameters.InletPipeID_IN, _sizingDataFromUserInput.valveSizeUnit);
                _sizingParameters.OutletEndConnSize_IN = UOMConversion.UnitConversion.ConvertLengthToInches(_sizingParameters.OutletEndConnSize_IN, _sizingDataFromUserInput.valveSizeUnit);
                _sizingParameters.OutletPipeID_IN = UOMConversion.UnitConversion.ConvertLengthToInches(_sizingParameters.OutletPipeID_IN, _sizingDataFromUserInput.valveSizeUnit);
                _sizingParameters.InletPipeDia_InInch = UOMConversion.UnitConversion.ConvertLengthToInches(_sizingDataFromUserInput.inletPipeSize, _sizingDataFromUserInput.valveSizeUnit);
                _sizingParameters.OutletPipeDia_InInch = UOMConversion.UnitConversion.ConvertLengthToInches(_sizingDataFromUserInput.outletPipeSize, _sizingDataFromUserInput.valveSizeUnit);

                _sizingParameters.ValveOutletDia_InStandardUnit = UOMConversion.UnitConversion.convertLengthToMM(_sizingDataFromUserInput.valveSize, _sizingDataFromUserInput.valveSizeUnit);
                
                _sizingParameters.InletPipeDia_InStandardUnit = UOMConversion.UnitConversion.convertLengthToMM(_sizingDataFromUserInput.inletPipeSize, _sizingDataFromUserInput.valveSizeUnit);
                _sizingParameters.OutletPipeDia_InStandardUnit = UOMConversion.UnitConversion.convertLengthToMM(_sizingDataFromUserInput.outletPipeSize, _sizingDataFromUserInput.valveSizeUnit);

                _sizingParameters.InletPipeOD_InStandardUnit = UOMConversion.UnitConversion.convertLengthToMM(_sizingDataFromUserInput.inletPipeOD, _sizingDataFromUserInput.valveSizeUnit);
                _sizingParameters.OutletPipeOD_InStandardUnit = UOMConversion.UnitConversion.convertLengthToMM(_sizingDataFromUserInput.outletPipeOD, _sizingDataFromUserInput.valveSizeUnit);
                _sizingParameters.InletPipeWallThickness_InStandardUnit = UOMConversion.UnitConversion.convertLengthToMM(_sizingDataFromUserInput.inletPipeWallThickness, _sizingDataFromUserInput.valveSizeUnit);
                _sizingParameters.OutletPipeWallThickness_InStandardUnit = UOMConversion.UnitConversion.convertLengthToMM(_sizingDataFromUserInput.outletPipeWallThickness, _sizingDataFromUserInput.valveSizeUnit);

                // Each pressure uses its own unit selector: P1 and P2 use pressureUnit, while Pv
                // and Pc use the separate vapour and critical pressure units.
                _sizingParameters.P1_InStandardUnit = UOMConversion.UnitConversion.convertPressureToBarA(_sizingParameters.P1, _sizingDataFromUserInput.pressureUnit);
                _sizingParameters.P2_InStandardUnit = UOMConversion.UnitConversion.convertPressureToBarA(_sizingParameters.P2, _sizingDataFromUserInput.pressureUnit);

                _sizingParameters.Pv_InStandardUnit = UOMConversion.UnitConversion.convertPressureToBarA(_sizingParameters.Pv, _sizingDataFromUserInput.vaporPressureUnit);
                _sizingParameters.Pc_InStandardUnit = UOMConversion.UnitConversion.convertPressureToBarA(_sizingParameters.Pc, _sizingDataFromUserInput.criticalPressureUnit);

                // T1 in kelvin is the temperature that the outlet-temperature step in
                // CalculateSizingParameters starts from.
                _sizingParameters.Temperature_InStandardUnit = UOMConversion.UnitConversion.convertTemperatureToDegK(_sizingParameters.T1, _sizingDataFromUserInput.temperatureUnit);

                
                // The mass conversion needs a density, passed as Gf * 1000; for example, Gf 0.8
                // passes 800. W_InKgh keeps this kg/h figure because W_InStandardUnit can later be
                // overwritten with a volumetric value.
                _sizingParameters.W_InStandardUnit = UOMConversion.UnitConversion.convertFlowRateToKgh(_sizingParameters.W, _sizingParameters.WUnit,_sizingParameters.Gf * 1000);
                _sizingParameters.W_InKgh = _sizingParameters.W_InStandardUnit;
                _sizingParameters.Q_InStandardUnit = UOMConversion.UnitConversion.convertFlowRatetoM3H(_sizingParameters.Q, _sizingParameters.QUnit);
                _sizingParameters.MaxVelocity_InStandardUnit = UOMConversion.UnitConversion.convertVelocityToMetric(_sizingDataFromUserInput.defaultMaxLiquidVelocity, _sizingDataFromUserInput.velocityUnit);



                _sizingParameters.P1_InPa = UOMConversion.UnitConversion.convertPressureFromBarA(_sizingParameters.P1_InStandardUnit, UOMConversion.UnitConversion.UOM_PAA);
                _sizingParameters.P2_InPa = UOMConversion.UnitConversion.convertPressureFromBarA(_sizingParameters.P2_InStandardUnit, UOMConversion.UnitConversion.UOM_PAA);
                _sizingParameters.Pv_InPa = UOMConversion.UnitConversion.convertPressureFromBarA(_sizingParameters.Pv_InStandardUnit, UOMConversion.UnitConversion.UOM_PAA);
                _sizingParameters.Pc_InPa = UOMConversion.UnitConversion.convertPressureFromBarA(_sizingParameters.Pc_InStandardUnit, UOMConversion.UnitConversion.UOM_PAA);


                _sizingParameters.Velocity_InUserSpecifiedUnit = UOMConversion.UnitConversion.convertVelocityFromMetric(_sizingParameters.MaxVelocity_InStandardUnit, _sizingDataFromUserInput.velocityUnit);
                // The psia values are converted straight from the user-unit P1 and P2, not from
                // the bar fields.
                _sizingParameters.P1_Inpsia = UOMConversion.UnitConversion.ConvertPressure(_sizingParameters.P1, _sizingDataFromUserInput.pressureUnit, UOMConversion.UnitConversion.UOM_PSIA);
                _sizingParameters.P2_Inpsia = UOMConversion.UnitConversion.ConvertPressure(_sizingParameters.P2, _sizingDataFromUserInput.pressureUnit, UOMConversion.UnitConversion.UOM_PSIA);
                #region REMOVE WRONG DATAS

                // Zeroes the flow that does not match flowType and, for types 3 and 4, the
                // pressure being solved. For type 2 both flows are cleared, but the unit of the
                // chosen kind survives (WUnit for MASS, QUnit for VOLUME). Calculate_FlowRate
                // treats WUnit <= 0 as volume mode, so clearing WUnit here selects the volumetric
                // path. A flowType other than MASS or VOLUME matches none of these branches and
                // leaves every value in place.
                if ((_sizingDataFromUserInput.flowType.ToUpper() == "MASS") && _sizingDataFromUserInput.calculationType == 1)
                {
                    _sizingParameters.Q = 0;
                    _sizingParameters.Q_InStandardUnit = 0;
                    _sizingParameters.QUnit = 0;
                }
                else if ((_sizingDataFromUserInput.flowType.ToUpper() == "VOLUME") && _sizingDataFromUserInput.calculationType == 1)
                {
                    _sizingParameters.W = 0;
                    _sizingParameters.W_InStandardUnit = 0;
                    _sizingParameters.WUnit = 0;
                }
                else if ((_sizingDataFromUserInput.flowType.ToUpper() == "MASS") && _sizingDataFromUserInput.calculationType == 3)
                {
                    _sizingParameters.Q = 0;
                    _sizingParameters.Q_InStandardUnit = 0;
                    _sizingParameters.QUnit = 0;

                    _sizingParameters.P1 = 0;
                    _sizingParameters.P1_InStandardUnit = 0;
                }
                else if ((_sizingDataFromUserInput.flowType.ToUpper() == "VOLUME") && _sizingDataFromUserInput.calculationType == 3)
                {
                    _sizingParameters.W = 0;
                    _sizingParameters.W_InStandardUnit = 0;
                    _sizingParameters.WUnit = 0;

                    _sizingParameters.P1 = 0;
                    _sizingParameters.P1_InStandardUnit = 0;
                }
                else if ((_sizingDataFromUserInput.flowType.ToUpper() == "MASS") && _sizingDataFromUserInput.calculationType == 4)
                {
                    _sizingParameters.Q = 0;
                    _sizingParameters.Q_InStandardUnit = 0;
                    _sizingParameters.QUnit = 0;

                    _sizingParameters.P2 = 0;
                    _sizingParameters.P2_InStandardUnit = 0;
                }
                else if ((_sizingDataFromUserInput.flowType.ToUpper() == "VOLUME") && _sizingDataFromUserInput.calculationType == 4)
                {
                    _sizingParameters.W = 0;
                    _sizingParameters.W_InStandardUnit = 0;
                    _sizingParameters.WUnit = 0;

                    _sizingParameters.P2 = 0;
                    _sizingParameters.P2_InStandardUnit = 0;
                }
                else if ((_sizingDataFromUserInput.flowType.ToUpper() == "MASS") && _sizingDataFromUserInput.calculationType == 2)
                {
                    _sizingParameters.W = 0;
                    _sizingParameters.W_InStandardUnit = 0;

                    _sizingParameters.Q = 0;
                    _sizingParameters.Q_InStandardUnit = 0;
                    _sizingParameters.QUnit = 0;
                }
                else if ((_sizingDataFromUserInput.flowType.ToUpper() == "VOLUME") && _sizingDataFromUserInput.calculationType == 2)
                {
                    _sizingParameters.Q = 0;
                    _sizingParameters.Q_InStandardUnit = 0;

                    _sizingParameters.W = 0;
                    _sizingParameters.W_InStandardUnit = 0;
                    _sizingParameters.WUnit = 0;
                }
                // With no user volume flow, the mass flow is converted to m3/h using density 1000
                // * Gf. W_InKgh keeps kg/h, and W_InStandardUnit is reassigned to the m3/h value,
                // so from here on W_InStandardUnit is volumetric. With a volume flow,
                // FlowRate_InStandardUnit is simply Q in m3/h.
                if (_sizingParameters.Q == 0)
                {
                    _sizingParameters.FlowRate_InStandardUnit = UOMConversion.UnitConversion.convertFlowRateFromKgh(_sizingParameters.W_InStandardUnit, UOMConversion.UnitConversion.UOM_M3PHR_LIQUID, (1000 * _sizingParameters.Gf));
                    _sizingParameters.W_InKgh = _sizingParameters.W_InStandardUnit;
                    _sizingParameters.W_InStandardUnit = _sizingParameters.FlowRate_InStandardUnit;
                }
                else
                {
                    _sizingParameters.FlowRate_InStandardUnit = _sizingParameters.Q_InStandardUnit;

                }
                #endregion
            }
            catch (Exception e)
            {

                throw e;
            }
        }

        /// <summary>
        /// With SizingMethodVersion 2012 the whole job goes to the shared helper, and none of the
        /// Kv or opening steps below run. Otherwise the uncorrected Cv is found first. For a named
        /// valve line it is then refined by re-deriving FL from the valve opening and Fp/FLp from
        /// the previous Cv.
        /// </summary>
        public void Calculate_Cv(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            try
            {
                if (_sizingDataFromUserInput.SizingMethodVersion == 2012)
                {
                    objSizingCommon.Calculate_Cv(ref _sizingDataFromUserInput, ref _sizingParameters);
                }
                else
                {
                    _sizingParameters.UnCorrectedCv = 0;
                    _sizingParameters.UnCorrectedCv = Calculate_UnCorrectedCv(ref _sizingDataFromUserInput, ref _sizingParameters);
                    _sizingParameters.Cv = _sizingParameters.UnCorrectedCv;

                    // For a blank or "." valve line no table refinement is attempted, and the
                    // uncorrected value stands.
                    if ((_sizingDataFromUserInput.valveLine == ".") || (_sizingDataFromUserInput.valveLine == ""))
                    {
                        _sizingParameters.Cv = _sizingParameters.UnCorrectedCv;
                    }
                    else
                    {

                        // temp1 is the Cv from the previous pass and temp2 the current one. temp2
                        // starts at 0, so the first pass skips the table lookup and runs at 100
                        // percent open.
                        double temp1 = _sizingParameters.UnCorrectedCv;
                        double temp2 = 0;

                        // At most 11 passes (i from 0 to 10). Convergence means two successive Cv
                        // values are exactly equal; if they keep differing, the eleventh result is
                        // kept. Each pass finds the opening from the Cv table and the FL for that
                        // opening, computes Fp and FLp from the previous Cv, and then computes a
                        // fresh uncorrected Cv.
                        for (int i = 0; i <= 10; i++)
                        {
                            // The tables are consulted only once temp2 holds a positive Cv, and
                            // never in a preliminary calculation.
                            if (temp2 > 0 && _sizingDataFromUserInput.IsPreliminaryCalculation == false)
                            {
                                _sizingParameters.PercentOpen = clsGlobalVariables.CalculateEstimateStroke(temp2, _sizingDataFromUserInput.dtCvData, _sizingDataFromUserInput.percentOpenLimit);
                                // A nonpositive opening from the lookup is treated as fully open.
                                if (_sizingParameters.PercentOpen <= 0)
                                {
                                    _sizingParameters.PercentOpen = 100;
                                }
                                _sizingParameters.FL = clsGlobalVariables.CalculateFL_CvTable(_sizingParameters.PercentOpen, _sizingDataFromUserInput.dtFlData);
                                if (_sizingParameters.FL_Overridden > 0)
                                {
                                    _sizingParameters.FL = _sizingParameters.FL_Overridden;
                                }
                            }
                            else
                                _sizingParameters.PercentOpen = 100;
                            // If no usable FL is present the preliminary FL is used. The override
                            // is applied last, so a positive override always wins.
                            if (_sizingParameters.FL == 0)
                            {
                                _sizingParameters.FL = _sizingDataFromUserInput.PreliminaryFL;
                            }
                            if (_sizingParameters.FL_Overridden > 0)
                            {
                                _sizingParameters.FL = _sizingParameters.FL_Overridden;
                            }

                            // Fp and FLp depend on a Cv, so they are evaluated with temp1, the
                            // previous pass's result.
                            objSizingCommon.Calculate_FpFlp(_sizingParameters.ValveInletDia_InStandardUnit, _sizingParameters.KSummation, _sizingParameters.Ki, temp1, _sizingParameters.FL, ref _sizingParameters.Fp, ref _sizingParameters.FLp);
                            temp2 = Calculate_UnCorrectedCv(ref _sizingDataFromUserInput, ref _sizingParameters);

                            _sizingParameters.Cv = temp2;
                            if ((_sizingParameters.FlowStateCondition == 3) || (_sizingParameters.FlowStateCondition == 4))
                            {
                                temp1 = temp2;
                                break;
                            }
                            if ((temp1 == temp2))
                            {
                                break;
                            }
                            else
                                temp1 = temp2;
                        }
                        _sizingParameters.Cv = temp2;
                    }
                    // Kv is derived from the final Cv. The stroke estimate is then taken from the
                    // Cv table unless Cv is not positive or this is a preliminary calculation; in
                    // those cases 100 percent is reported, as it is for a nonpositive lookup.
                    _sizingParameters.Kv = UOMConversion.UnitConversion.ConvertFlowCoefficient(_sizingParameters.Cv, UOMConversion.UnitConversion.UOM_CV, UOMConversion.UnitConversion.UOM_KV);
                
                    if (_sizingParameters.Cv > 0 && _sizingDataFromUserInput.IsPreliminaryCalculation == false)
                    {

                        _sizingParameters.PercentOpen = clsGlobalVariables.CalculateEstimateStroke(_sizingParameters.Cv, _sizingDataFromUserInput.dtCvData, _sizingDataFromUserInput.percentOpenLimit);
                    }
                    else
                        _sizingParameters.PercentOpen = 100;
                    if (_sizingParameters.PercentOpen <= 0)
                    {
                        _sizingParameters.PercentOpen = 100;
                    }

                    _sizingParameters.Kv = UOMConversion.UnitConversion.ConvertFlowCoefficient(_sizingParameters.Cv, UOMConversion.UnitConversion.UOM_CV, UOMConversion.UnitConversion.UOM_KV);
                
                }

            }
            catch(Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Runs the Reynolds-number routine for a Cv and refreshes DeltaPMax with the FL that
        /// routine may have changed. It stores the result in UnCorrectedCv and sets the flow state.
        /// FlowStateCondition always ends as 5 (with FlowType 2) when P2 is at or below vapour
        /// pressure, and as 1 otherwise, whatever the inner routine set.
        /// </summary>
        public double Calculate_UnCorrectedCv(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            double Cv = 0;
            try
            {

                // FlowType starts at 1. The Reynolds routine may switch it to 2, and the flashing
                // test below forces 2.
                _sizingParameters.FlowType = 1;

                    Cv = Calculate_LaminarCvWithReynoldsNumber(ref _sizingDataFromUserInput, ref _sizingParameters);

                    // DeltaPMax is refreshed after the Cv routine because that routine can replace
                    // FL with a value read from the valve tables.
                    _sizingParameters.DeltaPMax = objSizingCommon.Calculate_DeltaPMax(_sizingParameters.Ff, _sizingParameters.P1_InStandardUnit, _sizingParameters.Pv_InStandardUnit, _sizingParameters.FL);
                    _sizingParameters.UnCorrectedCv = Cv;
                   

                    _sizingParameters.FlowStateCondition = 1;

                // The flashing test comes first, so P2 <= Pv wins even when DeltaP also exceeds
                // DeltaPMax; both remaining branches set the same state 1.
                if (_sizingParameters.P2_InStandardUnit <= _sizingParameters.Pv_InStandardUnit)
                {
                    _sizingParameters.FlowType = 2;
                    _sizingParameters.FlowStateCondition = 5;
 
                }

                else if (_sizingParameters.DeltaP_InStandardUnit > _sizingParameters.DeltaPMax && _sizingParameters.P2_InStandardUnit > _sizingParameters.Pv_InStandardUnit)
                {
                    _sizingParameters.FlowStateCondition = 1;
                }
                else if (_sizingParameters.DeltaP_InStandardUnit <= _sizingParameters.DeltaPMax && _sizingParameters.P2_InStandardUnit > _sizingParameters.Pv_InStandardUnit)
                {

                    _sizingParameters.FlowStateCondition = 1;
                }
                if (Cv == 0)
                {
                    Cv = _sizingParameters.UnCorrectedCv;
                }
            }
            catch (Exception e)
            {

                throw e;
            }
            return Cv;
        }
        /// <summary>
        /// Computes a basic Cv from the current FL and pressures. Below a Reynolds number of 10000
        /// it then searches upward for a trial Cv that covers the Reynolds-corrected requirement.
        /// At or above 10000 it refines the basic Cv through Calculate_TurbulantCvISA when the pipe
        /// and valve inlet diameters differ.
        /// </summary>
        public double Calculate_LaminarCvWithReynoldsNumber(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            double Cv = 0;
            double crntCv = 0;
            double kin = 0;
            try
            {
                // Kinematic viscosity is 0.001 * Viscosity divided by 1000 * Gf. Example:
                // Viscosity 1 with Gf 1.0 gives 0.001 / 1000 = 1e-6. The value is also published
                // in the global G_dKinameticViscosity.
                clsGlobalVariables.G_dKinameticViscosity = kin = (0.001 * _sizingParameters.Viscosity) / (1000 * _sizingParameters.Gf);

                _sizingParameters.Kv = UOMConversion.UnitConversion.ConvertFlowCoefficient(_sizingParameters.Cv, UOMConversion.UnitConversion.UOM_CV, UOMConversion.UnitConversion.UOM_KV);
                // The Cv left in _sizingParameters by an earlier call sets the opening and the FL
                // read for it. When that Cv is not yet positive, or in a preliminary calculation,
                // the valve is taken as fully open.
                if (_sizingParameters.Cv > 0 && _sizingDataFromUserInput.IsPreliminaryCalculation == false)
                {
                    _sizingParameters.PercentOpen = clsGlobalVariables.CalculateEstimateStroke(_sizingParameters.Cv, _sizingDataFromUserInput.dtCvData, _sizingDataFromUserInput.percentOpenLimit);
                    if (_sizingParameters.PercentOpen <= 0)
                    {
                        _sizingParameters.PercentOpen = 100;
                    }
                    _sizingParameters.FL = clsGlobalVariables.CalculateFL_CvTable(_sizingParameters.PercentOpen, _sizingDataFromUserInput.dtFlData);
                    if (_sizingParameters.FL_Overridden > 0)
                    {
                        _sizingParameters.FL = _sizingParameters.FL_Overridden;
                    }

                }
                else
                {
                    _sizingParameters.PercentOpen = 100;
                }
                if (_sizingParameters.FL == 0)
                {
                    _sizingParameters.FL = _sizingDataFromUserInput.PreliminaryFL;
                }
                if (_sizingParameters.FL_Overridden > 0)
                {
                    _sizingParameters.FL = _sizingParameters.FL_Overridden;
                }

                // crntCv is always 0 at this point, so it takes the FL value. From here on crntCv
                // holds FL, not a Cv, and it is the FL used in DeltaPMax and in the Reynolds
                // formulas.
                if (crntCv == 0)
                {
                    crntCv = _sizingParameters.FL;
                }
                else
                    _sizingParameters.FL = crntCv;  


                _sizingParameters.DeltaPMax = objSizingCommon.Calculate_DeltaPMax(_sizingParameters.Ff, _sizingParameters.P1_InStandardUnit, _sizingParameters.Pv_InStandardUnit, crntCv);
                // DeltaP is recomputed from the current P1 and P2 on every call, so the P1 and P2
                // solvers see each pressure change they make.
                _sizingParameters.DeltaP_InStandardUnit = objSizingCommon.Calculate_DeltaP(_sizingParameters.P1_InStandardUnit, _sizingParameters.P2_InStandardUnit);

                // Below DeltaPMax the flow is treated as not choked, with Cv = FlowRate / N1 *
                // sqrt(Gf / DeltaP). Otherwise the choked form uses P1 - Ff*Pv in place of DeltaP
                // and also divides by FL. Example, not choked: FlowRate 10, Gf 1.0 and DeltaP 4
                // give 10 / N1 * 0.5. A DeltaP equal to DeltaPMax counts as choked.
                if (_sizingParameters.DeltaP_InStandardUnit < _sizingParameters.DeltaPMax)
                {
                    _sizingParameters.IsChoked = false;
                    PreCv = Cv = _sizingParameters.FlowRate_InStandardUnit / objSizingCommon.N1 * Math.Sqrt(_sizingParameters.Gf / _sizingParameters.DeltaP_InStandardUnit);
                }
                else
                {
                    _sizingParameters.IsChoked = true;
                    Cv = _sizingParameters.FlowRate_InStandardUnit / (objSizingCommon.N1 * _sizingParameters.FL) * Math.Sqrt(_sizingParameters.Gf / (_sizingParameters.P1_InStandardUnit - _sizingParameters.Ff * _sizingParameters.Pv_InStandardUnit));
                }
                // Diverting-flow and leakage calculations stop here and return this basic Cv with
                // no Reynolds step.
                if (_sizingParameters.isCalculateFlowforDiverting == false)
                {
                    if (_sizingParameters.IsForLeakage == false)
                    {
                        bool iterationcontinue = true;

                        // Without a named valve line (".", blank or "Initial Calculation"), Fd is
                        // fixed at 1 and crntCv is reset to FL. With a valve line, the opening, FL
                        // and Fd are read from the tables for the Cv just computed. In that case
                        // crntCv keeps the FL captured earlier unless it is still 0.
                        if (_sizingDataFromUserInput.valveLine == ".")
                        {
                            _sizingParameters.Fd = 1;
                            crntCv = _sizingParameters.FL;
                        }
                        else if (_sizingDataFromUserInput.valveLine == "" || _sizingDataFromUserInput.valveLine == "Initial Calculation")
                        {
                            _sizingParameters.Fd = 1;
                            crntCv = _sizingParameters.FL;
                        }
                        else
                        {
                            double Kv = UOMConversion.UnitConversion.ConvertFlowCoefficient(Cv, UOMConversion.UnitConversion.UOM_CV, UOMConversion.UnitConversion.UOM_KV);

                            // The guard tests the stored Cv, but the lookup uses the local Cv.
                            // When the guard fails, Fd keeps whatever value it already held.
                            if (_sizingParameters.Cv > 0 && _sizingDataFromUserInput.IsPreliminaryCalculation==false)
                            {
                                _sizingParameters.PercentOpen = clsGlobalVariables.CalculateEstimateStroke(Cv, _sizingDataFromUserInput.dtCvData,_sizingDataFromUserInput.percentOpenLimit);

                                if (_sizingParameters.PercentOpen <= 0)
                                {
                                    _sizingParameters.PercentOpen = 100;
                                }
                                _sizingParameters.FL = clsGlobalVariables.CalculateFL_CvTable(_sizingParameters.PercentOpen, _sizingDataFromUserInput.dtFlData);

                                if (_sizingParameters.FL_Overridden > 0)
                                {
                                    _sizingParameters.FL = _sizingParameters.FL_Overridden;
                                }
                                _sizingParameters.Fd = clsGlobalVariables.CalculateFD_CvTable(_sizingParameters.PercentOpen, _sizingDataFromUserInput.dtFdData);

                            }
                            else
                                _sizingParameters.PercentOpen = 100;

                            if (_sizingParameters.FL == 0)
                            {
                                _sizingParameters.FL = _sizingDataFromUserInput.PreliminaryFL;
                            }
                        }
                        if (crntCv == 0)
                        {
                            crntCv = _sizingParameters.FL;
                        }
                        // The Reynolds number is N4*Fd*FlowRate / (kin*sqrt(FL*Cv)) * (FL^2*Cv^2 /
                        // (N2*d^4) + 1)^0.25, with FL from crntCv and d the valve inlet diameter
                        // in mm. A zero kin or Cv makes it infinite or NaN, and neither value
                        // passes the > 0 and < 10000 test, so such input takes the branch at the
                        // bottom.
                        _sizingParameters.ReynoldsNumber = ((objSizingCommon.N4 * _sizingParameters.Fd * _sizingParameters.FlowRate_InStandardUnit) / (kin * Math.Sqrt(crntCv * Cv)) * Math.Pow((Math.Pow(crntCv, 2) * Math.Pow(Cv, 2) / (objSizingCommon.N2 * Math.Pow(_sizingParameters.ValveInletDia_InStandardUnit, 4)) + 1), 0.25));


                        double FrictionCoefficient = 0;
                        // Reynolds numbers below 10000 set FlowType 1. The trial Cv starts 30
                        // percent above the basic Cv and is raised another 30 percent per pass
                        // until it is at least the Cv required after correction. Example: basic 10
                        // gives trial 13. A requirement of 15 moves the trial to 16.9, and a
                        // requirement of 15.5 against 16.9 then returns 16.9.
                        if (_sizingParameters.ReynoldsNumber > 0 && _sizingParameters.ReynoldsNumber < 10000)
                        {

                            _sizingParameters.FlowType = 1;
                            Cv *= 1.3;

                            double PrecRe = 0;
                            double newCv = 0;
                            double temp3 = 0;

                            // The loop has no pass counter. It ends only when the trial Cv covers
                            // the required Cv, or when two successive Reynolds numbers come out
                            // exactly equal; in that case the last required Cv (temp3) is returned
                            // instead.
                            while (iterationcontinue == true)
                            {

                                // Each pass re-reads opening, FL and Fd for the trial Cv (only
                                // when a Cv is already stored and this is not a preliminary
                                // calculation), so Fd follows the trial valve opening.
                                if (_sizingParameters.Cv > 0 && _sizingDataFromUserInput.IsPreliminaryCalculation == false)
                                {
                                    _sizingParameters.PercentOpen = clsGlobalVariables.CalculateEstimateStroke(Cv, _sizingDataFromUserInput.dtCvData, _sizingDataFromUserInput.percentOpenLimit);

                                    if (_sizingParameters.PercentOpen <= 0)
                                    {
                                        _sizingParameters.PercentOpen = 100;
                                    }
                                    _sizingParameters.FL = clsGlobalVariables.CalculateFL_CvTable(_sizingParameters.PercentOpen, _sizingDataFromUserInput.dtFlData);

                                    if (_sizingParameters.FL_Overridden > 0)
                                    {
                                        _sizingParameters.FL = _sizingParameters.FL_Overridden;
                                    }
                                    _sizingParameters.Fd = clsGlobalVariables.CalculateFD_CvTable(_sizingParameters.PercentOpen, _sizingDataFromUserInput.dtFdData);
                                }
                                else
                                    _sizingParameters.PercentOpen = 100;
                                _sizingParameters.ReynoldsNumber = ((objSizingCommon.N4 * _sizingParameters.Fd * _sizingParameters.FlowRate_InStandardUnit) / (kin * Math.Sqrt(crntCv * Cv)) * Math.Pow((Math.Pow(crntCv, 2) * Math.Pow(Cv, 2) / (objSizingCommon.N2 * Math.Pow(_sizingParameters.ValveInletDia_InStandardUnit, 4)) + 1), 0.25));

                                // PrecRe starts at 0, so the first pass cannot return here for any
                                // positive Reynolds number.
                                if (PrecRe == _sizingParameters.ReynoldsNumber)
                                {
                                    return temp3;
                                }

                                // FrictionCoefficient is chosen by comparing Cv/d^2 with 0.016 *
                                // N18 and by whether the Reynolds number reaches 10. It divides
                                // the required Cv at the end of each pass, so a value below 1
                                // raises the requirement.
                                double d = _sizingParameters.ValveInletDia_InStandardUnit;
                                double FR = 0;
                                double tempvalue = 0;
                                double FR1 = 0;
                                double FR2 = 0;
                                double temp4 = 0;
                                // Above the threshold with Re >= 10, Cv/d^2 is capped at 0.047
                                // before forming tempvalue = N2/FR^2. The factor is MinimumNonZero
                                // of FR1 = 0.026/FL*sqrt(tempvalue*Re), capped at 1, and temp4 = 1
                                // + 0.33*sqrt(FL)/tempvalue^0.25*log10(Re/10000). Since Re < 10000
                                // here, the log term is negative and temp4 drops below 1; for
                                // example, Re 1000 gives log10(0.1) = -1.
                                if ((Cv / Math.Pow(d, 2) > 0.016 * objSizingCommon.N18))
                                {
                                    if (_sizingParameters.ReynoldsNumber >= 10)
                                    {
                                        FR = Cv / Math.Pow(d, 2);

                                        if (FR > 0.047)
                                        {
                                            FR = 0.047;
                                        }
                                        tempvalue = (objSizingCommon.N2 / Math.Pow(FR, 2));
                                        temp4 = 1 + 0.33 * (Math.Pow(crntCv, 0.5)) / (Math.Pow(tempvalue, 0.25)) * (Math.Log10(_sizingParameters.ReynoldsNumber / 10000));
                                        FR1 = 0.026 / crntCv * Math.Sqrt(tempvalue * _sizingParameters.ReynoldsNumber);

                                        if (FR1 > 1)
                                        {
                                            FR1 = 1;
                                        }
                                        FrictionCoefficient = objSizingCommon.MinimumNonZero(FR1, temp4);
                                    }
                                    else if (_sizingParameters.ReynoldsNumber < 10)
                                    {
                                        FR = Cv / Math.Pow(d, 2);
                                        tempvalue = (objSizingCommon.N2 / Math.Pow(FR, 2));
                                        FrictionCoefficient = 0.026 / crntCv * Math.Sqrt(tempvalue * _sizingParameters.ReynoldsNumber);
                                        if (FrictionCoefficient > 1)
                                        {
                                            FrictionCoefficient = 1;
                                        }
                                    }
                                }
                                
                                    else
                                    {
                                        if (_sizingParameters.ReynoldsNumber >= 10)
                                        {
                                            FR = Cv / Math.Pow(d, 2);
                                            FR2 = 1 + objSizingCommon.N32 * Math.Pow(FR, 0.6666666);
                                            temp4 = 1 + 0.33 * (Math.Pow(crntCv, 0.5)) / (Math.Pow(FR2, 0.25)) * (Math.Log10(_sizingParameters.ReynoldsNumber / 10000));
                                            FR1 = 0.026 / crntCv * Math.Sqrt(FR2 * _sizingParameters.ReynoldsNumber);
                                            if (FR1 > 1)
                                            {
                                                FR1 = 1;
                                            }
                                            FrictionCoefficient = objSizingCommon.MinimumNonZero(FR1, temp4);

                                        }
                                        else if (_sizingParameters.ReynoldsNumber < 10)
                                        {

                                            FR = Cv / Math.Pow(d, 2);
                                            FR2 = 1 + objSizingCommon.N32 * Math.Pow(FR, 0.6666666);
                                            FrictionCoefficient = 0.026 / crntCv * Math.Sqrt(FR2 * _sizingParameters.ReynoldsNumber);
                                            if (FrictionCoefficient > 1)
                                            {
                                                FrictionCoefficient = 1;
                                            }
                                        }
                                        if (_sizingParameters.ReynoldsNumber >= 10)
                                        {
                                            FR = Cv / Math.Pow(d, 2);
                                            FR2 = 1 + objSizingCommon.N32 * Math.Pow(FR, 0.6666666);
                                            temp4 = 1 + 0.33 * (Math.Pow(crntCv, 0.5)) / (Math.Pow(FR2, 0.25)) * (Math.Log10(_sizingParameters.ReynoldsNumber / 10000));
                                            FR1 = 0.026 / crntCv * Math.Sqrt(FR2 * _sizingParameters.ReynoldsNumber);
                                            if (FR1 > 1)
                                            {
                                                FR1 = 1;
                                            }
                                            FrictionCoefficient = objSizingCommon.MinimumNonZero(FR1, temp4);
                                        }
                                        else if (_sizingParameters.ReynoldsNumber < 10)
                                        {

                                            FR = Cv / Math.Pow(d, 2);
                                            FR2 = 1 + objSizingCommon.N32 * Math.Pow(FR, 0.6666666);
                                            FrictionCoefficient = 0.026 / crntCv * Math.Sqrt(FR2 * _sizingParameters.ReynoldsNumber);
                                            if (FrictionCoefficient > 1)
                                            {
                                                FrictionCoefficient = 1;
                                            }
                                        }
                                    }

                                _sizingParameters.DeltaPMax = objSizingCommon.Calculate_DeltaPMax(_sizingParameters.Ff, _sizingParameters.P1_InStandardUnit, _sizingParameters.Pv_InStandardUnit, _sizingParameters.FL);

                                // Required Cv for this pass: FlowRate / (N1 * FrictionCoefficient)
                                // * sqrt(Gf / DeltaP). It uses DeltaP, not the choked P1 - Ff*Pv
                                // term, and temp3 keeps it for the stall return.
                                newCv = temp3 = _sizingParameters.FlowRate_InStandardUnit / (objSizingCommon.N1 * FrictionCoefficient) * Math.Sqrt(_sizingParameters.Gf / (_sizingParameters.DeltaP_InStandardUnit));

                                if (newCv <= Cv)
                                {
                                    iterationcontinue = false;
                                    return Cv;
                                }
                                else
                                {
                                    // The trial Cv is raised by 30 percent, and this Reynolds
                                    // number is remembered for the stall check at the top of the
                                    // next pass.
                                    Cv = Cv + Cv * (double)0.3;
                                    PrecRe = _sizingParameters.ReynoldsNumber;
                                }

                            }

                        }
                        else
                        {
                            // A Reynolds number at or above 10000, or one that is zero, negative
                            // or NaN, lands here with FlowType 2. Piping corrections are iterated
                            // only when the valve inlet and inlet pipe diameters differ; otherwise
                            // the basic Cv is returned. The FlowStateCondition 0 set here is
                            // overwritten by Calculate_UnCorrectedCv when called from there.
                            _sizingParameters.FlowType = 2;
                            if (_sizingParameters.ValveInletDia_InStandardUnit != _sizingParameters.InletPipeDia_InStandardUnit)
                            {

                                Cv = Calculate_TurbulantCvISA(ref _sizingDataFromUserInput, ref _sizingParameters, Cv);

                            }
                            _sizingParameters.FlowStateCondition = 0;
                            return Cv;
                        }
                    }
                    else
                    {
                        return Cv;
                    }
                }
                else
                {
                    return Cv;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
       return Cv;
        }
        /// <summary>
        /// Iterates Cv with piping corrections, starting from tempCv2. Each pass computes Fp and
        /// FLp for the current Cv and the choked limit (FLp/Fp)^2 * (P1 - Ff*Pv). It then takes a
        /// new Cv from CvEquation4 when DeltaP reaches that limit, or from CvEquation2 below it.
        /// The first pass forces Fp and FLp to 1, so a second pass always runs with the computed
        /// factors.
        /// </summary>
        public double Calculate_TurbulantCvISA(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingParameters _sizingParameters,double tempCv2)
        {
            double tempCv = 0;
            bool iterationcontinue = true;
            double deltaPMax = 0;
            double currentCv = 0;
            int count = 0;
            double tempCvMax = 0;
            try
            {

                while (iterationcontinue == true)
                {
                    currentCv = tempCv2;

                    // Fp and FLp for the current seed; the block below overrides them on the first
                    // pass.
                    objSizingCommon.Calculate_FpFlp(_sizingParameters.ValveInletDia_InStandardUnit, _sizingParameters.KSummation, _sizingParameters.Ki, currentCv, _sizingParameters.FL, ref _sizingParameters.Fp, ref _sizingParameters.FLp);

                    if (tempCv == 0)
                    {
                        _sizingParameters.Fp = 1;
                        _sizingParameters.FLp = 1;
                    }

                    // tempCvMax records the Cv entering the second pass, which is the seed after
                    // the first, uncorrected update; it is the fallback result.
                    if (count == 1)
                    {
                        tempCvMax = currentCv;
                    }
                    // Stops after 501 passes, or when the previous pass produced an infinite or
                    // NaN Cv, and returns the second-pass Cv instead.
                    if (count > 500 || double.IsInfinity(tempCv) || double.IsNaN(tempCv))
                    {
                        iterationcontinue = true;
                        return tempCvMax;
                    }
                    // Choked-flow limit with piping factors. Example: FLp 0.9, Fp 1, P1 10 bar and
                    // Ff*Pv 1 bar give 0.81 * 9 = 7.29 bar, so a DeltaP of 7.29 or more selects
                    // CvEquation4.
                    deltaPMax = Math.Pow((_sizingParameters.FLp / _sizingParameters.Fp), 2) * (_sizingParameters.P1_InStandardUnit - _sizingParameters.Ff * _sizingParameters.Pv_InStandardUnit);
                    if (_sizingParameters.P2_InStandardUnit <= _sizingParameters.Pv_InStandardUnit)
                    {
                        _sizingParameters.FlowStateCondition = 5;
                    }

                    if (_sizingParameters.DeltaP_InStandardUnit >= deltaPMax)
                    {
                        // A FlowStateCondition of 3 is left as it is; any other value becomes 1 in
                        // both branches.
                        if (_sizingParameters.FlowStateCondition != 3)
                        {
                            _sizingParameters.FlowStateCondition = 1;

                        }
                        tempCv = CvEquation4(ref _sizingParameters);
                    }
                    else
                    {
                        if (_sizingParameters.FlowStateCondition != 3)
                        {
                            _sizingParameters.FlowStateCondition = 1;

                        }
                        tempCv = CvEquation2(ref _sizingParameters);
                    }

                    // Only increases are iterated. A ratio below 0.99 means the new Cv is more
                    // than about 1 percent larger, and it becomes the next seed; otherwise the new
                    // Cv is returned, except on the first pass. Example: seed 50 and new 55 give
                    // 0.909, so iteration continues; seed 55 and new 55.3 give 0.9946, so 55.3 is
                    // returned. A new Cv of 0 makes the ratio infinite, and 0 is returned after
                    // the first pass.
                    if ((tempCv2 / tempCv < .99))
                    {
                        tempCv2 = tempCv; 
                    }
                    else
                    {
                        if (count > 0)
                        {
                            iterationcontinue = true;
                            return tempCv;
                        }
                    }
                    count = count + 1;
                }
            }
            catch (Exception e)
            {

                throw e;
            }
            return tempCv;
        }
        /// <summary>
        /// Choked-flow Cv with FLp: either Q / (0.865 * FLp) * sqrt(Gf / (P1 - Ff*Pv)) or W_InKgh /
        /// (27.3 * FLp) / sqrt((P1 - Ff*Pv) * Gf * 1000). Whether or not the guard holds, the same
        /// two formulas run. When both flows are positive, the mass form, computed second, is
        /// returned; when neither is, the result is 0. The test reads W_InStandardUnit while the
        /// formula reads W_InKgh, so both must be kept in step. Example: Q 10, FLp 0.9, Gf 1.0 and
        /// a drop of 9 give 10 / 0.7785 / 3 = 4.28.
        /// </summary>
        private double CvEquation4(ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            double crntCv = 0;
            try
            {
                if (_sizingParameters.Pc_InStandardUnit >= 0 && _sizingParameters.W_InStandardUnit >= 0 && _sizingParameters.Q_InStandardUnit >= 0 && _sizingParameters.W_InStandardUnit > 0 && _sizingParameters.Q_InStandardUnit > 0 && 0 < _sizingParameters.ValveInletDia_InStandardUnit && 0 != _sizingParameters.InletPipeDia_InStandardUnit)
                {
                    if (_sizingParameters.Q_InStandardUnit > 0)
                    {
                        crntCv = _sizingParameters.Q_InStandardUnit / (0.865 * _sizingParameters.FLp) * Math.Sqrt((_sizingParameters.Gf / (_sizingParameters.P1_InStandardUnit - _sizingParameters.Ff * _sizingParameters.Pv_InStandardUnit)));
                    }
                    if ((_sizingParameters.W_InStandardUnit > 0))
                    {
                        crntCv = _sizingParameters.W_InKgh / (27.3 * _sizingParameters.FLp) / (Math.Sqrt((_sizingParameters.P1_InStandardUnit - _sizingParameters.Ff * _sizingParameters.Pv_InStandardUnit) * _sizingParameters.Gf * 1000));
                    }
                }
                else
                {if (_sizingParameters.Q_InStandardUnit > 0)
                    {
                        crntCv = _sizingParameters.Q_InStandardUnit / (0.865 * _sizingParameters.FLp) * Math.Sqrt((_sizingParameters.Gf /(_sizingParameters.P1_InStandardUnit - _sizingParameters.Ff * _sizingParameters.Pv_InStandardUnit)));
                }
                if ((_sizingParameters.W_InStandardUnit > 0))
                {
                    crntCv = _sizingParameters.W_InKgh / (27.3 * _sizingParameters.FLp) / (Math.Sqrt((_sizingParameters.P1_InStandardUnit - _sizingParameters.Ff * _sizingParameters.Pv_InStandardUnit) * _sizingParameters.Gf*1000));
                }
                }
            }
            catch (Exception e)
            {

                throw e;
            }
            return crntCv;
        }
        /// <summary>
        /// Non-choked Cv with Fp and P1 - P2 as the drop: either Q / (0.865 * Fp) * sqrt(Gf / (P1 -
        /// P2)) or W_InKgh / (27.3 * Fp * sqrt((P1 - P2) * Gf * 1000)), with the same order and
        /// zero result as CvEquation4. Example: W_InKgh 10000, Fp 1, a drop of 4 bar and Gf 1.0
        /// give 10000 / (27.3 * 63.25) = 5.79. A P2 equal to P1 divides by zero and yields an
        /// infinite Cv.
        /// </summary>
        private double CvEquation2(ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            double crntCv = 0;
            try
            {
                if (_sizingParameters.Pc_InStandardUnit >= 0 && _sizingParameters.W_InStandardUnit >= 0 && _sizingParameters.Q_InStandardUnit >= 0 && _sizingParameters.W_InStandardUnit > 0 && _sizingParameters.Q_InStandardUnit > 0 && 0 < _sizingParameters.ValveInletDia_InStandardUnit && 0 !=_sizingParameters.InletPipeDia_InStandardUnit)
                {
                    if (_sizingParameters.Q_InStandardUnit > 0)
                    {

                        crntCv = _sizingParameters.Q_InStandardUnit / (0.865 * _sizingParameters.Fp) * Math.Sqrt((_sizingParameters.Gf /(_sizingParameters.P1_InStandardUnit - _sizingParameters.P2_InStandardUnit)));
                    }
                    if ((_sizingParameters.W_InStandardUnit > 0))
                    {
                        crntCv = _sizingParameters.W_InKgh / (27.3 * _sizingParameters.Fp * Math.Sqrt((_sizingParameters.P1_InStandardUnit - _sizingParameters.P2_InStandardUnit) * _sizingParameters.Gf * 1000));

                    }

                }
                else
                {
                    if (_sizingParameters.Q_InStandardUnit > 0)
                    {
                        crntCv = _sizingParameters.Q_InStandardUnit / (0.865 * _sizingParameters.Fp) * Math.Sqrt((_sizingParameters.Gf /(_sizingParameters.P1_InStandardUnit - _sizingParameters.P2_InStandardUnit)));
                    }
                    if ((_sizingParameters.W_InStandardUnit > 0))
                    {
                        crntCv = _sizingParameters.W_InKgh / (27.3 * _sizingParameters.Fp * Math.Sqrt((_sizingParameters.P1_InStandardUnit - _sizingParameters.P2_InStandardUnit) * _sizingParameters.Gf*1000));

                    }
                }
            }
            catch (Exception e)
            {

                throw e;
            }
            return crntCv;
        }
        /// <summary>
        /// Solves the flow for the Cv already stored in _sizingParameters.Cv. It starts from a
        /// preliminary flow given by the flow-state formulas, then takes 1 percent steps until the
        /// uncorrected Cv at that flow is within 0.01 of the target. WUnit &lt;= 0 selects volume
        /// mode, where Q_InStandardUnit is stepped; otherwise the m3/h value in W_InStandardUnit is
        /// stepped and W_InKgh follows it. The results are converted back to the user's Q and W
        /// units at the end.
        /// </summary>
        public void Calculate_FlowRate(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {



            double incrementFactor = 0;
            double PreFlowRate = 0;
            // The preliminary step writes both Q_InStandardUnit and W_InStandardUnit from the
            // given Cv; the branch below keeps the one that matches the flow mode.
            Calculate_PreliminaryFlowRate(ref _sizingDataFromUserInput, ref _sizingParameters);
            _sizingParameters.UnCorrectedCv = 0;
            if ((_sizingParameters.WUnit <= 0) )
            {
                incrementFactor = 0;

                _sizingParameters.W_InStandardUnit = 0;
                PreFlowRate = _sizingParameters.Q_InStandardUnit;
                _sizingParameters.FlowRate_InStandardUnit = PreFlowRate;

            }
            else
            {
                // Mass mode: the preliminary mass flow, taken as kg/h, is converted to m3/h with
                // density Gf * 1000. W_InKgh keeps the kg/h figure and W_InStandardUnit switches
                // to m3/h, as in ConvertInputsToSpecificUnits.
                PreFlowRate = 0;
                _sizingParameters.Q_InStandardUnit = 0;
                incrementFactor = _sizingParameters.W_InStandardUnit;
                _sizingParameters.FlowRate_InStandardUnit = UOMConversion.UnitConversion.convertFlowRateFromKgh(incrementFactor, UOMConversion.UnitConversion.UOM_M3PHR_LIQUID,(_sizingParameters.Gf * 1000));
                _sizingParameters.W_InKgh = incrementFactor;
                _sizingParameters.W_InStandardUnit = _sizingParameters.FlowRate_InStandardUnit;
            }
            // Called twice before the loop. The second call starts from the FL, Fd and opening
            // that the first call left in _sizingParameters, so its result can differ.
            _sizingParameters.UnCorrectedCv = Calculate_UnCorrectedCv(ref _sizingDataFromUserInput, ref _sizingParameters);
            _sizingParameters.UnCorrectedCv = Calculate_UnCorrectedCv(ref _sizingDataFromUserInput, ref _sizingParameters);
            int count = 0;
            // Each pass multiplies the flow by 0.99 when the computed Cv is above the target and
            // by 1.01 when it is below; the sign comes from |d| / d. Example: target 20, computed
            // 22 and Q 50 give 49.5. With a fixed 1 percent step the result may swing around the
            // target, and the count stops the loop after 5001 passes. A starting flow of 0 stays 0
            // under scaling.
            while (!(Math.Abs(_sizingParameters.UnCorrectedCv - _sizingParameters.Cv) < 0.01))
            {

                if (count > 5000)
                {
                    break;
                }
                
                if (_sizingParameters.WUnit <= 0)
                {
                    _sizingParameters.W_InStandardUnit = 0;
                    _sizingParameters.Q_InStandardUnit = _sizingParameters.Q_InStandardUnit * (1 - 0.01 * (Math.Abs(_sizingParameters.UnCorrectedCv - _sizingParameters.Cv)) / (_sizingParameters.UnCorrectedCv - _sizingParameters.Cv));
                    _sizingParameters.FlowRate_InStandardUnit = _sizingParameters.Q_InStandardUnit;
                }
                else
                {
                    _sizingParameters.Q_InStandardUnit = 0;
                    _sizingParameters.W_InStandardUnit = _sizingParameters.W_InStandardUnit * (1 - 0.01 * (Math.Abs(_sizingParameters.UnCorrectedCv - _sizingParameters.Cv)) / (_sizingParameters.UnCorrectedCv - _sizingParameters.Cv));
                    _sizingParameters.W_InKgh = UOMConversion.UnitConversion.convertFlowRateToKgh(_sizingParameters.W_InStandardUnit, UOMConversion.UnitConversion.UOM_M3PHR_LIQUID,(_sizingParameters.Gf * 1000));
                    _sizingParameters.FlowRate_InStandardUnit = _sizingParameters.W_InStandardUnit;
                }
                _sizingParameters.UnCorrectedCv = Calculate_UnCorrectedCv(ref _sizingDataFromUserInput, ref _sizingParameters);
                count = count + 1;

            }
            // Back-conversion from m3/h. In volume mode W_InStandardUnit is 0, so W and W_InKgh
            // are converted from a zero flow; in mass mode Q_InStandardUnit is 0.
            _sizingParameters.Q = UOMConversion.UnitConversion.ConvertFlowRate(_sizingParameters.Q_InStandardUnit, UOMConversion.UnitConversion.UOM_M3PHR_LIQUID, _sizingParameters.QUnit, (_sizingParameters.Gf * 1000));
            _sizingParameters.W = UOMConversion.UnitConversion.ConvertFlowRate(_sizingParameters.W_InStandardUnit, UOMConversion.UnitConversion.UOM_M3PHR_LIQUID, _sizingParameters.WUnit, (_sizingParameters.Gf * 1000));
        
            _sizingParameters.W_InKgh = UOMConversion.UnitConversion.ConvertFlowRate(_sizingParameters.W_InStandardUnit, UOMConversion.UnitConversion.UOM_M3PHR_LIQUID, UOMConversion.UnitConversion.UOM_KGPHR, (_sizingParameters.Gf * 1000));
        }
        /// <summary>
        /// Solves P1 for the target Cv stored in _sizingParameters.Cv. A closed-form estimate from
        /// P2 comes first, and fluid properties are refreshed at that pressure. P1 is then scaled
        /// in 0.1 percent steps while the uncorrected Cv is compared with the target. Two further
        /// loops step P1 by 0.1 bar with full Calculate_Cv passes when the stored Cv and the
        /// captured target differ.
        /// </summary>
        public void Calculate_P1(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            long count = 0;
            Calculate_PreliminaryP1(ref _sizingDataFromUserInput, ref _sizingParameters);
            //Fluid Properties Calculation
          
                Calculate_FluidProperties(ref _sizingDataFromUserInput, ref _sizingParameters);

            // tempcheck holds the target Cv. Calculate_UnCorrectedCv does not write Cv, so the
            // target is unchanged through the first loop.
            double tempcheck = _sizingParameters.Cv;
            _sizingParameters.UnCorrectedCv =  Calculate_UnCorrectedCv(ref _sizingDataFromUserInput, ref _sizingParameters);
            double tempvalue = _sizingParameters.P1_InStandardUnit;

            // The scaling loop runs only when the first uncorrected Cv exceeds 10; otherwise the
            // preliminary estimate is kept for this stage.
            if (_sizingParameters.UnCorrectedCv > 10)
            {
                // Continues until the computed Cv is within 0.01 of the target and not below it.
                // Dividing by 1 - 0.001*sign raises P1 about 0.1 percent when the computed Cv is
                // too high and lowers it when the Cv is too low. Example: P1 10 bar, computed 25
                // against 20 gives 10 / 0.999 = 10.01. The loop is capped at 2001 passes.
                while (!(Math.Abs(_sizingParameters.UnCorrectedCv - _sizingParameters.Cv) < 0.01) || _sizingParameters.UnCorrectedCv - _sizingParameters.Cv < 0)
                {
                    if (count > 2000)
                    {
                        break;
                    }
                    _sizingParameters.P1_InStandardUnit = _sizingParameters.P1_InStandardUnit / (1 - 0.001 * (Math.Abs(_sizingParameters.UnCorrectedCv - _sizingParameters.Cv)) / (_sizingParameters.UnCorrectedCv - _sizingParameters.Cv));
                    // P1 in user units is refreshed on each pass because Calculate_FluidProperties
                    // reads P1, not P1_InStandardUnit.
                    _sizingParameters.P1 = UOMConversion.UnitConversion.ConvertPressure(_sizingParameters.P1_InStandardUnit, UOMConversion.UnitConversion.UOM_BARA, _sizingDataFromUserInput.pressureUnit);
                    _sizingParameters.P1_InPa= UOMConversion.UnitConversion.ConvertPressure(_sizingParameters.P1_InStandardUnit, UOMConversion.UnitConversion.UOM_BARA, UOMConversion.UnitConversion.UOM_PAA);
                    Calculate_FluidProperties(ref _sizingDataFromUserInput, ref _sizingParameters);
                    _sizingParameters.UnCorrectedCv = Calculate_UnCorrectedCv(ref _sizingDataFromUserInput, ref _sizingParameters);
                    // A NaN or infinite Cv restores P1 to its value before this loop; the
                    // user-unit and Pa fields are rewritten from it at the end.
                    if (double.IsNaN(_sizingParameters.UnCorrectedCv) || double.IsInfinity(_sizingParameters.UnCorrectedCv))
                    {
                        _sizingParameters.P1_InStandardUnit = tempvalue;
                        break;
                    }
                    count = count + 1;
                }
            }
            count = 0;
            double tempPv= 0;
            tempvalue = _sizingParameters.P1_InStandardUnit;
          
            // The stored Cv is compared with the target to choose a direction for a coarser search
            // in 0.1 bar steps; each pass runs the full Calculate_Cv, which does write Cv. Each
            // loop stops on crossing the target, on a Cv equal to the previous pass, on NaN or
            // infinity (restoring P1), or after 5001 passes.
            if (_sizingParameters.Cv > tempcheck)
            {
                while (!(Math.Abs(tempcheck - _sizingParameters.Cv) < 0.01) || tempcheck - _sizingParameters.Cv < 0)
                {
                    if (count > 5000 || tempcheck > _sizingParameters.Cv)
                    {
                        break;
                    }
                    _sizingParameters.P1_InStandardUnit = _sizingParameters.P1_InStandardUnit + 0.1;
                    _sizingParameters.P1 = UOMConversion.UnitConversion.ConvertPressure(_sizingParameters.P1_InStandardUnit, UOMConversion.UnitConversion.UOM_BARA, _sizingDataFromUserInput.pressureUnit);
                    _sizingParameters.P1_InPa = UOMConversion.UnitConversion.ConvertPressure(_sizingParameters.P1_InStandardUnit, UOMConversion.UnitConversion.UOM_BARA, UOMConversion.UnitConversion.UOM_PAA);
                    Calculate_FluidProperties(ref _sizingDataFromUserInput, ref _sizingParameters);
                    Calculate_Cv(ref _sizingDataFromUserInput, ref _sizingParameters);
                    if (_sizingParameters.Cv == tempPv)
                    {
                       
                        break;
                    }
                    else
                        tempPv = _sizingParameters.Cv;
                    if (double.IsNaN(_sizingParameters.Cv) ||double.IsInfinity(_sizingParameters.Cv))
                    {
                        _sizingParameters.P1_InStandardUnit = tempvalue;
                        break;
                    }
                    count = count + 1;
                }
            }
            else
            {
                while (!(Math.Abs(tempcheck - _sizingParameters.Cv) < 0.01) || tempcheck - _sizingParameters.Cv < 0)
                {
                    if (count > 5000 || tempcheck < _sizingParameters.Cv)
                    {
                        break;
                    }
                    _sizingParameters.P1_InStandardUnit = _sizingParameters.P1_InStandardUnit - 0.1;
                    _sizingParameters.P1 = UOMConversion.UnitConversion.ConvertPressure(_sizingParameters.P1_InStandardUnit, UOMConversion.UnitConversion.UOM_BARA, _sizingDataFromUserInput.pressureUnit);
                    _sizingParameters.P1_InPa = UOMConversion.UnitConversion.ConvertPressure(_sizingParameters.P1_InStandardUnit, UOMConversion.UnitConversion.UOM_BARA, UOMConversion.UnitConversion.UOM_PAA);
                    Calculate_FluidProperties(ref _sizingDataFromUserInput, ref _sizingParameters);
                    Calculate_Cv(ref _sizingDataFromUserInput, ref _sizingParameters);
                    if (_sizingParameters.Cv == tempPv)
                    {

                        break;
                    }
                    else
                        tempPv = _sizingParameters.Cv;
                    if (double.IsNaN(_sizingParameters.Cv) ||double.IsInfinity(_sizingParameters.Cv))
                    {
                        _sizingParameters.P1_InStandardUnit = tempvalue;
                        break;
                    }
                    count = count + 1;
                }
            }
           // The final P1 in user units and Pa comes from the bar value, which also covers the
           // restore paths above.
           _sizingParameters.P1 = UOMConversion.UnitConversion.ConvertPressure(_sizingParameters.P1_InStandardUnit, UOMConversion.UnitConversion.UOM_BARA, _sizingDataFromUserInput.pressureUnit);
            _sizingParameters.P1_InPa = UOMConversion.UnitConversion.ConvertPressure(_sizingParameters.P1_InStandardUnit, UOMConversion.UnitConversion.UOM_BARA, UOMConversion.UnitConversion.UOM_PAA);

        }
        /// <summary>
        /// Refreshes density (rho1 and Gf), vapour pressure and viscosity from the NIST fluid
        /// library at T1 and the user-unit P1. A fluid named "other", in any letter case, is
        /// skipped entirely. A property keeps its previous value when the library result does not
        /// parse as a number; density also keeps it on NaN or infinity.
        /// </summary>
        private void Calculate_FluidProperties(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            if (_sizingDataFromUserInput.fluidName.ToLower() == "other")
            {
                return;
            }
            NISTFluidLibrary objFluid = objObjectClass.clsNISTFluidLibrary_Instance();
            double dblresult = 0;

            // T1 goes to kelvin and P1 to MPa absolute from the user-unit fields, the units these
            // library calls are given.
            double dblT1 = UOMConversion.UnitConversion.ConvertTemperature(_sizingParameters.T1, _sizingDataFromUserInput.temperatureUnit, UOMConversion.UnitConversion.UOM_DEGK);
            double dblP1 = UOMConversion.UnitConversion.ConvertPressure(_sizingParameters.P1, _sizingDataFromUserInput.pressureUnit, UOMConversion.UnitConversion.UOM_MPAA);
            string strResult = Convert.ToString(objFluid.Calculate_Parameters("Density", _sizingDataFromUserInput.fluidName, "TP", "SI", dblT1, dblP1));
            // The results come back as objects that are turned into strings and parsed, so the
            // culture in force when this runs affects the result.
            if (double.TryParse(strResult, out dblresult))
            {
                if (double.IsInfinity(dblresult) || double.IsNaN(dblresult))
                {
                    strResult = _sizingParameters.rho1.ToString();
                }
            }
            else
            {
                strResult = _sizingParameters.rho1.ToString();
            }
            _sizingParameters.rho1 = Convert.ToDouble(strResult);

            // Gf is density divided by 1000; for example, rho1 850 gives Gf 0.85.
            _sizingParameters.Gf = _sizingParameters.rho1 / 1000;

            dblresult = 0;
            // Vapour pressure is requested with temperature only (pressure argument 0). The result
            // is treated as MPa absolute and written both in the user's vapour-pressure unit and
            // in bar.
            string strResult2 = (objFluid.Calculate_Parameters("Vapour Pressure", _sizingDataFromUserInput.fluidName, "TVap", "Molar SI", dblT1, 0)).ToString();
            if (double.TryParse(strResult2, out dblresult))
            {
                double temp1=Convert.ToDouble(strResult2);
                _sizingParameters.Pv = UOMConversion.UnitConversion.ConvertPressureBar(temp1, UOMConversion.UnitConversion.UOM_MPAA, _sizingDataFromUserInput.vaporPressureUnit);
                _sizingParameters.Pv_InStandardUnit  = UOMConversion.UnitConversion.ConvertPressureBar(temp1, UOMConversion.UnitConversion.UOM_MPAA, UOMConversion.UnitConversion.UOM_BARA);
               
            }
            else
            {
                strResult2 = "0";

            }
            dblresult = 0;
            string strResults3 = Convert.ToString(objFluid.Calculate_Parameters("Viscosity", _sizingDataFromUserInput.fluidName, "TP", "Molar SI", dblT1, dblP1));
            if (double.TryParse(strResults3, out dblresult))
            {
                // A NaN or infinite viscosity ends the method with Viscosity unchanged. Otherwise
                // the value is converted from upa-s to Centipoise through
                // NISTFluidLibrary.UnitConvert.
                if (double.IsInfinity(dblresult) || double.IsNaN(dblresult))
                {
                    strResults3 = "0";
                    return;
                }
                strResults3 = Convert.ToString(NISTFluidLibrary.UnitConvert(Convert.ToDouble(strResults3), "U", "upa-s", "Centipoise"));
                _sizingParameters.Viscosity = Convert.ToDouble(strResults3);
            }
            else
            {
                strResults3 = "0";
            }

        }
        /// <summary>
        /// Solves P2 for the target Cv, starting at 5 percent of P1 (10 bar gives 0.5 bar). Each
        /// pass multiplies P2 by 1 - 0.001*sign: down about 0.1 percent when the computed Cv is
        /// above target, up when it is below. The tolerance is relative, 1 percent of the target
        /// Cv. The loop stops when the rounded Cv repeats, when P2 reaches P1, or after 50001
        /// passes; a P2 at or above P1 is then set to P1 - 0.1 bar.
        /// </summary>
        public void Calculate_P2(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            long count = 0;

            _sizingParameters.P2_InStandardUnit = _sizingParameters.P1_InStandardUnit * .05;
            
            _sizingParameters.UnCorrectedCv = Calculate_UnCorrectedCv( ref _sizingDataFromUserInput, ref _sizingParameters);
            double tempcheck = 0;
            while (!(Math.Abs(_sizingParameters.UnCorrectedCv - _sizingParameters.Cv) < 0.01 * _sizingParameters.Cv) || _sizingParameters.UnCorrectedCv - _sizingParameters.Cv < 0)
            {
                if (count > 50000 || (_sizingParameters.P2_InStandardUnit >= _sizingParameters.P1_InStandardUnit))
                {
                    break;
                }
                _sizingParameters.P2_InStandardUnit = _sizingParameters.P2_InStandardUnit * (1 - 0.001 * (Math.Abs(_sizingParameters.UnCorrectedCv - _sizingParameters.Cv)) / (_sizingParameters.UnCorrectedCv - _sizingParameters.Cv));
                _sizingParameters.UnCorrectedCv = Calculate_UnCorrectedCv(ref _sizingDataFromUserInput,ref _sizingParameters);
               
                // tempcheck starts at 0, so the first comparison stops the loop only if the
                // computed Cv rounds to 0.0000.
                if (Math.Round(tempcheck, 4) == Math.Round(_sizingParameters.UnCorrectedCv, 4))
                {
                    break;
                }
                else
                    tempcheck = _sizingParameters.UnCorrectedCv;

                count = count + 1;
            }
            if (_sizingParameters.P2_InStandardUnit >= _sizingParameters.P1_InStandardUnit)
            {
                _sizingParameters.P2_InStandardUnit = _sizingParameters.P1_InStandardUnit - 0.1;
            }
            _sizingParameters.P2 = UOMConversion.UnitConversion.ConvertPressure(_sizingParameters.P2_InStandardUnit, UOMConversion.UnitConversion.UOM_BARA, _sizingDataFromUserInput.pressureUnit);
            _sizingParameters.P2_InPa = UOMConversion.UnitConversion.ConvertPressure(_sizingParameters.P2_InStandardUnit, UOMConversion.UnitConversion.UOM_BARA, UOMConversion.UnitConversion.UOM_PAA);

        }
        /// <summary>
        /// First flow estimate for the flow solver, from the given Cv and the DeltaP and DeltaPMax
        /// set up in CalculateSizingParameters. The branches are tested in the same order as in
        /// Calculate_UnCorrectedCv: flashing (P2 at or below Pv, state 5), then choked, then not
        /// choked (both state 1). Each formula writes Q_InStandardUnit and W_InStandardUnit
        /// together, and Calculate_FlowRate keeps only one of them.
        /// </summary>
        public void Calculate_PreliminaryFlowRate(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            //Calculate Fp,FLp

            objSizingCommon.Calculate_FpFlp(_sizingParameters.ValveInletDia_InStandardUnit, _sizingParameters.KSummation, _sizingParameters.Ki, _sizingParameters.Cv, _sizingParameters.FL, ref _sizingParameters.Fp, ref _sizingParameters.FLp);

            if (_sizingParameters.P2_InStandardUnit <= _sizingParameters.Pv_InStandardUnit)
            {
                _sizingParameters.FlowStateCondition = 5;
                CalculateFlowRate_Flashing(ref _sizingParameters);
            }
             
            else if (_sizingParameters.DeltaP_InStandardUnit > _sizingParameters.DeltaPMax && _sizingParameters.P2_InStandardUnit > _sizingParameters.Pv_InStandardUnit)
            {
                _sizingParameters.FlowStateCondition = 1;
                CalculateFlowRate_Critical(ref _sizingParameters);
            }
            else if (_sizingParameters.DeltaP_InStandardUnit <= _sizingParameters.DeltaPMax && _sizingParameters.P2_InStandardUnit > _sizingParameters.Pv_InStandardUnit)
            {

                _sizingParameters.FlowStateCondition = 1;
                CalculateFlowRate_SubCritical(ref _sizingParameters);
            }
        }
        /// <summary>
        /// Closed-form starting P1 in bar for the P1 solver, built from P2, Pv, Pc, Gf, Viscosity,
        /// the target Cv and the volumetric flow q. It returns the largest nonzero of up to three
        /// candidates. At or below vapour pressure only the Pv-based candidate can be nonzero.
        /// </summary>
        public void Calculate_PreliminaryP1(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {


            double p2 = _sizingParameters.P2_InStandardUnit;
            double pv = _sizingParameters.Pv_InStandardUnit;
            double pc = _sizingParameters.Pc_InStandardUnit;
            double d1 = _sizingParameters.ValveInletDia_InInch;
            double d2 = _sizingParameters.ValveOutletDia_InInch;
            double d3 = _sizingParameters.InletPipeDia_InInch;
            double d4 = _sizingParameters.OutletPipeDia_InInch;
            double gf = _sizingParameters.Gf;
            double q = 0; double qBa = 0;
            double z = 0;
            double x = 0;
            double vsa = 0; double duringIterReturn = 0;

            double P1PreCav = 0; double P1PostCav = 0;
            // d1 is raised to at least the inlet pipe size, and two steps later d3 is raised to at
            // least d1, so the two always end equal.
            if (d1 < d3)
            {
                d1 = d3;
            }
            if (d2 < d4)
            {
                d2 = d4;
            }
            // The estimate takes Fp as 1 and FLp as FL; Calculate_TurbulantCvISA recomputes both
            // during the solver's Cv calls.
            _sizingParameters.Fp = 1;
            _sizingParameters.FLp = _sizingParameters.FL;
            // With no volume flow given, q is W_InKgh divided by the density gf * 1000. Any later
            // change to this line must keep q in the same unit as Q_InStandardUnit.
            if (_sizingParameters.Q_InStandardUnit == 0)
            {
                q = _sizingParameters.W_InKgh / (gf * 1000);
            }
            else
            {
                q = _sizingParameters.Q_InStandardUnit;
            }
            if (d3 < d1)
            {
                d3 = d1;
            }



            // With d1 equal to d3, both diameter ratios are 1, so z works out to 1 and x to FL.
            // For example, FL 0.9 gives x = (1/0.81)^-0.5 = 0.9.
            z = Math.Pow((1 - (1.5 * Math.Pow(1 - Math.Pow(Math.Pow(d1, 2) / Math.Pow(d3, 2), 2), 2)) * Math.Pow((_sizingParameters.Cv) / (0.046 * Math.Pow(d1, 2)), 2)), .5);
            double val = 1 / (Math.Pow(_sizingParameters.FL, 2)) + (1 - (Math.Pow(d1, 4) / (Math.Pow(d3, 4)))) * (Math.Pow((_sizingParameters.Cv) / (0.046 * Math.Pow(d1, 2)), 2));
            x = Math.Pow((val), -.5);

            // qBa is Pv plus gf * (1.16 q / (Cv x))^2. Below twice Pv the value is rebuilt with Pv
            // scaled by 0.96 - 0.28 * sqrt(Pv/Pc). Example: Pv 1, Pc 200 and a flow term of 0.5
            // give qBa 1.5, which is under 2, so the factor 0.940 yields 1.44.
            qBa =  pv + gf * (Math.Pow((1.16 * q / ((_sizingParameters.Cv) * (x))), 2));
            if (qBa < 2 * pv)
            {
                vsa = (.96 - .28 * Math.Pow((pv / pc), .5)) * pv + gf * (Math.Pow(1.16 * q / ((_sizingParameters.Cv) * (x)), 2));
                duringIterReturn = vsa;
            }
            else
            {
                qBa= pv + gf * (Math.Pow(1.16 * q / ((_sizingParameters.Cv) * (x)), 2));
                duringIterReturn = qBa;
            }

            // Above vapour pressure all three candidates compete; P1PostCav adds Viscosity * q *
            // (0.032 / Cv)^1.5 to P2. Example: P2 5, gf 1.0, q 20 and Cv 10 give P1PreCav = 5 +
            // 2.32^2 = 10.38. At or below Pv, P1PreCav stays 0 and MaximumNonZero ignores it.
            if (p2 > pv)
            {
                P1PreCav = p2 + gf * (Math.Pow((1.16 * q / ((_sizingParameters.Cv) * (z))), 2));

                P1PostCav = p2 + _sizingParameters.Viscosity * q * Math.Pow(0.032 / _sizingParameters.Cv, 1.5);

                _sizingParameters.P1_InStandardUnit = MaximumNonZero(P1PreCav, duringIterReturn, P1PostCav);
            }
            else
            {
                _sizingParameters.P1_InStandardUnit = MaximumNonZero(P1PreCav, duringIterReturn);
            }

            _sizingParameters.P1 = UOMConversion.UnitConversion.ConvertPressure(_sizingParameters.P1_InStandardUnit, UOMConversion.UnitConversion.UOM_BARA, _sizingDataFromUserInput.pressureUnit);
            _sizingParameters.P1_InPa = UOMConversion.UnitConversion.ConvertPressure(_sizingParameters.P1_InStandardUnit, UOMConversion.UnitConversion.UOM_BARA, UOMConversion.UnitConversion.UOM_PAA);
        }
        /// <summary>
        /// Flow for flashing service from Cv, using the same expressions as
        /// CalculateFlowRate_Critical. FL is used when the inlet pipe and valve inlet diameters are
        /// equal, FLp when they differ. Example: Cv 10, FL 0.9, P1 - Ff*Pv of 9 and Gf 1.0 give Q =
        /// 0.865*0.9*10*3 = 23.36 and W = 27.3*0.9*10*sqrt(9000) = 23309.
        /// </summary>
        private void CalculateFlowRate_Flashing(ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            if (_sizingParameters.InletPipeDia_InStandardUnit - _sizingParameters.ValveInletDia_InStandardUnit == 0)
            {
                _sizingParameters.Q_InStandardUnit = 0.865 * _sizingParameters.FL * _sizingParameters.Cv * Math.Sqrt((_sizingParameters.P1_InStandardUnit - _sizingParameters.Ff * _sizingParameters.Pv_InStandardUnit) / _sizingParameters.Gf);

                _sizingParameters.W_InStandardUnit = 27.3 * _sizingParameters.FL * _sizingParameters.Cv * Math.Sqrt((_sizingParameters.P1_InStandardUnit - _sizingParameters.Ff * _sizingParameters.Pv_InStandardUnit) * _sizingParameters.Gf * 1000);
            }
            else
            {
                _sizingParameters.Q_InStandardUnit = 0.865 * _sizingParameters.FLp * _sizingParameters.Cv * Math.Sqrt((_sizingParameters.P1_InStandardUnit - _sizingParameters.Ff * _sizingParameters.Pv_InStandardUnit) / _sizingParameters.Gf);

                _sizingParameters.W_InStandardUnit = 27.3 * _sizingParameters.FLp * _sizingParameters.Cv * Math.Sqrt((_sizingParameters.P1_InStandardUnit - _sizingParameters.Ff * _sizingParameters.Pv_InStandardUnit) * _sizingParameters.Gf * 1000);
            }
        }
        /// <summary>
        /// Choked flow in the same form as the flashing case, with P1 - Ff*Pv as the drop; a
        /// negative drop makes the square root NaN.
        /// </summary>
        private void CalculateFlowRate_Critical(ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            if (_sizingParameters.InletPipeDia_InStandardUnit - _sizingParameters.ValveInletDia_InStandardUnit == 0)
            {

                _sizingParameters.Q_InStandardUnit = 0.865 * _sizingParameters.FL * _sizingParameters.Cv * Math.Sqrt((_sizingParameters.P1_InStandardUnit - _sizingParameters.Ff * _sizingParameters.Pv_InStandardUnit) / _sizingParameters.Gf);

                _sizingParameters.W_InStandardUnit = 27.3 * _sizingParameters.FL * _sizingParameters.Cv * Math.Sqrt((_sizingParameters.P1_InStandardUnit - _sizingParameters.Ff * _sizingParameters.Pv_InStandardUnit) * _sizingParameters.Gf * 1000);
            }
            else
            {
                _sizingParameters.Q_InStandardUnit = 0.865 * _sizingParameters.FLp * _sizingParameters.Cv * Math.Sqrt((_sizingParameters.P1_InStandardUnit - _sizingParameters.Ff * _sizingParameters.Pv_InStandardUnit) / _sizingParameters.Gf);

                _sizingParameters.W_InStandardUnit = 27.3 * _sizingParameters.FLp * _sizingParameters.Cv * Math.Sqrt((_sizingParameters.P1_InStandardUnit - _sizingParameters.Ff * _sizingParameters.Pv_InStandardUnit) * _sizingParameters.Gf * 1000);
            }
        }
        /// <summary>
        /// Non-choked flow with DeltaP as the drop: Q = 0.865 * Cv * sqrt(DeltaP/Gf), multiplied by
        /// Fp only when the pipe and valve inlet diameters differ. Example: Cv 10, DeltaP 4 and Gf
        /// 1.0 give Q 17.3 and W = 27.3*10*sqrt(4000) = 17266.
        /// </summary>
        private void CalculateFlowRate_SubCritical(ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            if (_sizingParameters.InletPipeDia_InStandardUnit - _sizingParameters.ValveInletDia_InStandardUnit == 0)
            {
                _sizingParameters.Q_InStandardUnit = 0.865 * _sizingParameters.Cv * Math.Sqrt(_sizingParameters.DeltaP_InStandardUnit / _sizingParameters.Gf);

                _sizingParameters.W_InStandardUnit = 27.3 * _sizingParameters.Cv * Math.Sqrt(_sizingParameters.DeltaP_InStandardUnit * _sizingParameters.Gf * 1000);
            }
            else
            {
                _sizingParameters.Q_InStandardUnit = 0.865 * _sizingParameters.Fp * _sizingParameters.Cv * Math.Sqrt(_sizingParameters.DeltaP_InStandardUnit / _sizingParameters.Gf);

                _sizingParameters.W_InStandardUnit = 27.3 * _sizingParameters.Fp * _sizingParameters.Cv * Math.Sqrt(_sizingParameters.DeltaP_InStandardUnit * _sizingParameters.Gf * 1000);
            }
           
        }
        /// <summary>
        /// Returns the largest nonzero argument, or 0 when there is none. Zeros are skipped, so a
        /// negative value can still win: (0, 3.2, 7.5) gives 7.5, (-2, 0) gives -2, and (0, 0) or
        /// an empty call gives 0. NaN never passes the comparison, and a value at or below
        /// -99999999 is never picked.
        /// </summary>
        public double MaximumNonZero(params double[] Values)
        {
            double maxValue = 0;
            // initialize to a sentinel value below any expected input
            maxValue = -99999999.0;

            // compare each element, keep track of maximum value

            foreach (double d  in Values)
            {
                 
                double v = (double)d;
                if (v != 0 && v > maxValue)
                {
                    maxValue = v;
                }
            }
            if(maxValue== -99999999.0)
            {
                maxValue = 0;
            }
            return maxValue;
        }
    }
}
