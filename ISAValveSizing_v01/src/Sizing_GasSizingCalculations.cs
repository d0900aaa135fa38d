using System;

namespace ISAValveSizing_v01
{
    /// <summary>
    /// Gas and vapour sizing on the compressible-flow equations of ISA-75.01 / IEC 60534-2-1:
    /// x = ΔP/P1, Fk = k/1.4, choked at x = Fk·xTP, expansion factor Y = 1 − x/(3·Fk·xTP) and
    /// W = N6·Fp·C·Y·√(x·P1·ρ1) with W in kg/h, P1 in bar and ρ1 in kg/m³. Fp and xTP follow
    /// the trial C through the fitting coefficients, and below a valve Reynolds number of 10000
    /// the Reynolds factor FR takes the place of Fp, as in the liquid sizing.
    /// </summary>
    public class Sizing_GasSizingCalculations
    {
        private clsGetObjectsClass objObjectClass;
        Sizing_CommonFunctions objSizingCommon = new Sizing_CommonFunctions();

        /// <summary>
        /// The object helper is created once per instance, as in the liquid and two-phase classes.
        /// </summary>
        public Sizing_GasSizingCalculations()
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
        /// Converts the inputs, works out the pressure drop ratio and the fitting coefficients, and
        /// then solves for Cv (type 1), flow (type 2), P1 (type 3) or P2 (type 4).
        /// </summary>
        public void CalculateSizingParameters(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingParameters _sizingParameters, ref Sizing_DataStructures.sizingParametersGasNoise _sizingParametersGasNoise)
        {
            try
            {
                #region  CONVERSION INTO SPECIFIC UNITS

                ConvertInputsToSpecificUnits(ref _sizingDataFromUserInput, ref _sizingParameters);
                #endregion

                #region Calculate Common Parameters for Sizing

                objSizingCommon.Calculate_FpCoefficients(_sizingParameters.InletPipeDia_InStandardUnit, _sizingParameters.OutletPipeDia_InStandardUnit, _sizingParameters.ValveInletDia_InStandardUnit, _sizingParameters.ValveOutletDia_InStandardUnit, ref _sizingParameters.KSummation, ref _sizingParameters.Ki);

                // FL in the same order of priority as the liquid sizing: preliminary, override, 0.9.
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
                // xT from the full-open column of the table when one is given, else 0.75.
                if (_sizingParameters.Xt <= 0)
                {
                    _sizingParameters.Xt = clsGlobalVariables.CalculateXT_CvTable(100, _sizingDataFromUserInput.dtXtData);
                }
                if (_sizingParameters.Fd <= 0)
                {
                    _sizingParameters.Fd = 1;
                }
                // Ratio of specific heats factor relative to air, which has k = 1.4.
                _sizingParameters.Fk = _sizingParameters.k / 1.4;
                #endregion

                #region CALCULATE THE Cv or Q or P1 or P2

                if (_sizingDataFromUserInput.calculationType == 1)//Cv calc
                {
                    Calculate_Cv(ref _sizingDataFromUserInput, ref _sizingParameters);
                }
                else if (_sizingDataFromUserInput.calculationType == 2)//Flow
                {
                    Calculate_FlowRate(ref _sizingDataFromUserInput, ref _sizingParameters);
                }
                else if (_sizingDataFromUserInput.calculationType == 3 || _sizingDataFromUserInput.calculationType == 4)//P1 or P2
                {
                    Calculate_Pressure(ref _sizingDataFromUserInput, ref _sizingParameters, _sizingDataFromUserInput.calculationType == 3);
                }
                #endregion
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Diameters to mm and inches, pressures to bar a, temperature to K, and the flow to kg/h
        /// (FlowRate_InStandardUnit). The inlet density is worked out from P1, T1, Mw and Z when
        /// none is given.
        /// </summary>
        public void ConvertInputsToSpecificUnits(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            try
            {
                // The size unit is forced to inches, as in the liquid sizing.
                _sizingDataFromUserInput.valveSizeUnit = "in";
                _sizingParameters.ValveInletDia_InStandardUnit = UOMConversion.UnitConversion.convertLengthToMM(_sizingDataFromUserInput.valveSize, _sizingDataFromUserInput.valveSizeUnit);
                _sizingParameters.ValveOutletDia_InStandardUnit = _sizingParameters.ValveInletDia_InStandardUnit;
                _sizingParameters.ValveInletDia_InInch = UOMConversion.UnitConversion.ConvertLengthToInches((_sizingDataFromUserInput.valveSize == 0) ? _sizingDataFromUserInput.inletPipeSize : _sizingDataFromUserInput.valveSize, _sizingDataFromUserInput.valveSizeUnit);
                _sizingParameters.ValveOutletDia_InInch = UOMConversion.UnitConversion.ConvertLengthToInches((_sizingDataFromUserInput.valveSize == 0) ? _sizingDataFromUserInput.outletPipeSize : _sizingDataFromUserInput.valveSize, _sizingDataFromUserInput.valveSizeUnit);
                _sizingParameters.InletPipeDia_InInch = UOMConversion.UnitConversion.ConvertLengthToInches(_sizingDataFromUserInput.inletPipeSize, _sizingDataFromUserInput.valveSizeUnit);
                _sizingParameters.OutletPipeDia_InInch = UOMConversion.UnitConversion.ConvertLengthToInches(_sizingDataFromUserInput.outletPipeSize, _sizingDataFromUserInput.valveSizeUnit);
                _sizingParameters.InletPipeDia_InStandardUnit = UOMConversion.UnitConversion.convertLengthToMM(_sizingDataFromUserInput.inletPipeSize, _sizingDataFromUserInput.valveSizeUnit);
                _sizingParameters.OutletPipeDia_InStandardUnit = UOMConversion.UnitConversion.convertLengthToMM(_sizingDataFromUserInput.outletPipeSize, _sizingDataFromUserInput.valveSizeUnit);

                _sizingParameters.P1_InStandardUnit = UOMConversion.UnitConversion.convertPressureToBarA(_sizingParameters.P1, _sizingDataFromUserInput.pressureUnit);
                _sizingParameters.P2_InStandardUnit = UOMConversion.UnitConversion.convertPressureToBarA(_sizingParameters.P2, _sizingDataFromUserInput.pressureUnit);
                _sizingParameters.P1_Inpsia = UOMConversion.UnitConversion.ConvertPressure(_sizingParameters.P1, _sizingDataFromUserInput.pressureUnit, UOMConversion.UnitConversion.UOM_PSIA);
                _sizingParameters.P2_Inpsia = UOMConversion.UnitConversion.ConvertPressure(_sizingParameters.P2, _sizingDataFromUserInput.pressureUnit, UOMConversion.UnitConversion.UOM_PSIA);
                _sizingParameters.P1_InPa = UOMConversion.UnitConversion.convertPressureFromBarA(_sizingParameters.P1_InStandardUnit, UOMConversion.UnitConversion.UOM_PAA);
                _sizingParameters.P2_InPa = UOMConversion.UnitConversion.convertPressureFromBarA(_sizingParameters.P2_InStandardUnit, UOMConversion.UnitConversion.UOM_PAA);
                _sizingParameters.DeltaP_InStandardUnit = objSizingCommon.Calculate_DeltaP(_sizingParameters.P1_InStandardUnit, _sizingParameters.P2_InStandardUnit);

                _sizingParameters.Temperature_InStandardUnit = UOMConversion.UnitConversion.convertTemperatureToDegK(_sizingParameters.T1, _sizingDataFromUserInput.temperatureUnit);

                if (_sizingParameters.Z <= 0)
                {
                    _sizingParameters.Z = 1;
                }
                SetInletDensity(ref _sizingParameters);

                // Mass flow is taken when it is given, otherwise the volume flow is converted to
                // kg/h at the inlet density.
                if (_sizingParameters.W > 0)
                {
                    _sizingParameters.W_InStandardUnit = UOMConversion.UnitConversion.convertFlowRateToKgh(_sizingParameters.W, _sizingParameters.WUnit, _sizingParameters.rho1);
                }
                else
                {
                    _sizingParameters.W_InStandardUnit = UOMConversion.UnitConversion.convertGasFlowRateToKgh(_sizingParameters.Q, _sizingParameters.QUnit, _sizingParameters.rho1,
                        _sizingParameters.Temperature_InStandardUnit, _sizingParameters.P1_InStandardUnit, _sizingParameters.Z);
                }
                _sizingParameters.W_InKgh = _sizingParameters.W_InStandardUnit;
                _sizingParameters.FlowRate_InStandardUnit = _sizingParameters.W_InStandardUnit;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// ρ1 = P1·Mw/(Z·R·T1) in kg/m³ with P1 in kPa, written in the form the velocity classes use.
        /// A given density is kept. Gf holds ρ1/1000 so the shared Reynolds number reads the gas
        /// density.
        /// </summary>
        private void SetInletDensity(ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            if (_sizingParameters.rho1 <= 0)
            {
                _sizingParameters.rho1 = 3.484484002886697 * ((_sizingParameters.Mw / objSizingCommon.airMw) * (_sizingParameters.P1_InStandardUnit * 100) / (_sizingParameters.Temperature_InStandardUnit * _sizingParameters.Z));
            }
            _sizingParameters.InletDensity = _sizingParameters.rho1;
            _sizingParameters.rho2 = _sizingParameters.rho1 * _sizingParameters.P2_InStandardUnit / _sizingParameters.P1_InStandardUnit;
            _sizingParameters.Gf = _sizingParameters.rho1 / 1000;
        }

        /// <summary>
        /// For method version 2012 the shared bisection does all the work. Otherwise the turbulent
        /// C is refined with Fp and xTP, then with the table FL, xT and Fd at the estimated travel,
        /// and last with the Reynolds factor.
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
                    bool hasTables = !(_sizingDataFromUserInput.valveLine == "." || _sizingDataFromUserInput.valveLine == "" || _sizingDataFromUserInput.valveLine == "Initial Calculation"
                        || _sizingDataFromUserInput.IsPreliminaryCalculation);
                    _sizingParameters.PercentOpen = 100;
                    double previousCv = 0;
                    // At most 11 passes: each reads the travel tables for the last Cv and resizes.
                    for (int i = 0; i <= 10; i++)
                    {
                        _sizingParameters.Cv = Calculate_UnCorrectedCv(ref _sizingParameters);
                        if (!hasTables || Math.Abs(_sizingParameters.Cv - previousCv) <= 1e-6 * _sizingParameters.Cv)
                        {
                            break;
                        }
                        previousCv = _sizingParameters.Cv;
                        ReadValveFactors(ref _sizingDataFromUserInput, ref _sizingParameters);
                    }
                    _sizingParameters.UnCorrectedCv = _sizingParameters.Cv;
                    _sizingParameters.Cv = Calculate_ReynoldsCorrectedCv(ref _sizingParameters, _sizingParameters.Cv);
                }
                _sizingParameters.Kv = UOMConversion.UnitConversion.ConvertFlowCoefficient(_sizingParameters.Cv, UOMConversion.UnitConversion.UOM_CV, UOMConversion.UnitConversion.UOM_KV);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Percent open from the Cv table at the current Cv, then FL, xT and Fd at that opening.
        /// A user FL override wins over the table.
        /// </summary>
        private void ReadValveFactors(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingParameters _sizingParameters)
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
            if (_sizingParameters.FL <= 0)
            {
                _sizingParameters.FL = _sizingDataFromUserInput.PreliminaryFL > 0 ? _sizingDataFromUserInput.PreliminaryFL : 0.9;
            }
            _sizingParameters.Xt = clsGlobalVariables.CalculateXT_CvTable(_sizingParameters.PercentOpen, _sizingDataFromUserInput.dtXtData);
            _sizingParameters.Fd = clsGlobalVariables.CalculateFD_CvTable(_sizingParameters.PercentOpen, _sizingDataFromUserInput.dtFdData);
        }

        /// <summary>
        /// Turbulent C = W/(N6·Fp·Y·√(x·P1·ρ1)). Fp and xTP depend on C through the fittings, so C
        /// is recomputed until it moves less than 0.01 %. Choked flow (x at or above Fk·xTP) sizes
        /// with x = Fk·xTP and Y = 2/3 and is marked Critical.
        /// </summary>
        public double Calculate_UnCorrectedCv(ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            double Cv = 0;
            _sizingParameters.Fp = 1;
            _sizingParameters.FLp = _sizingParameters.FL;
            _sizingParameters.Xtp = _sizingParameters.Xt;
            for (int i = 0; i < 50; i++)
            {
                double xSizing = SetExpansion(ref _sizingParameters);
                double newCv = _sizingParameters.FlowRate_InStandardUnit / (objSizingCommon.N6 * _sizingParameters.Fp * _sizingParameters.Y * Math.Sqrt(xSizing * _sizingParameters.P1_InStandardUnit * _sizingParameters.rho1));
                bool converged = Math.Abs(newCv - Cv) <= 1e-4 * newCv;
                Cv = newCv;
                if (converged || double.IsNaN(Cv) || double.IsInfinity(Cv))
                {
                    break;
                }
                objSizingCommon.Calculate_FpFlpXtp(_sizingParameters.ValveInletDia_InStandardUnit, _sizingParameters.KSummation, _sizingParameters.Ki, Cv, _sizingParameters.FL, _sizingParameters.Xt,
                    ref _sizingParameters.Fp, ref _sizingParameters.FLp, ref _sizingParameters.Xtp);
                // With the valve the size of the pipe there are no fittings, and xTP is xT.
                if (_sizingParameters.ValveInletDia_InStandardUnit == _sizingParameters.InletPipeDia_InStandardUnit)
                {
                    _sizingParameters.Xtp = _sizingParameters.Xt;
                }
            }
            return Cv;
        }

        /// <summary>
        /// Sets X, IsChoked, DeltaPMax (bar), Y and FlowStateCondition from the pressures and
        /// returns the x used for sizing, the lesser of x and Fk·xTP.
        /// </summary>
        private double SetExpansion(ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            _sizingParameters.X = _sizingParameters.DeltaP_InStandardUnit / _sizingParameters.P1_InStandardUnit;
            double xChoked = _sizingParameters.Fk * _sizingParameters.Xtp;
            _sizingParameters.DeltaPMax = xChoked * _sizingParameters.P1_InStandardUnit;
            _sizingParameters.IsChoked = _sizingParameters.X >= xChoked;
            double xSizing = objSizingCommon.Calculate_XSizing(_sizingParameters.X, xChoked);
            _sizingParameters.Y = 1 - xSizing / (3 * xChoked);
            _sizingParameters.FlowType = (int)clsGlobalVariables.FlowType.Turbulent;
            _sizingParameters.FlowStateCondition = _sizingParameters.IsChoked ? (int)Sizing_DataStructures.FlowStateCondition.Critical : (int)Sizing_DataStructures.FlowStateCondition.SubCritical;
            return xSizing;
        }

        /// <summary>
        /// Valve Reynolds number Rev = N4·Fd·Q/(ν·√(C·FL))·(FL²·C²/(N2·d⁴) + 1)^¼ with Q the actual
        /// inlet volume flow (m³/h) and ν = μ/ρ1. Below 10000 the flow is not turbulent: C is
        /// raised until N27·FR·Y·C·√(ΔP·(P1 + P2)·M/T1) passes the flow, with Y = √(1 − x/2) below
        /// Rev 1000 blending to the turbulent Y at 10000. No viscosity means turbulent flow.
        /// </summary>
        private double Calculate_ReynoldsCorrectedCv(ref Sizing_DataStructures.sizingParameters _sizingParameters, double turbulentCv)
        {
            if (_sizingParameters.Viscosity <= 0 || turbulentCv <= 0 || double.IsNaN(turbulentCv))
            {
                return turbulentCv;
            }
            double kin = 0.001 * _sizingParameters.Viscosity / _sizingParameters.rho1;
            double q = _sizingParameters.FlowRate_InStandardUnit / _sizingParameters.rho1;
            double Cv = turbulentCv;
            double yTurbulent = _sizingParameters.Y;
            for (int i = 0; i < 100; i++)
            {
                _sizingParameters.ReynoldsNumber = objSizingCommon.N4 * _sizingParameters.Fd * q / (kin * Math.Sqrt(_sizingParameters.FL * Cv))
                    * Math.Pow(Math.Pow(_sizingParameters.FL, 2) * Math.Pow(Cv, 2) / (objSizingCommon.N2 * Math.Pow(_sizingParameters.ValveInletDia_InStandardUnit, 4)) + 1, 0.25);
                if (_sizingParameters.ReynoldsNumber >= 10000)
                {
                    return Cv;
                }
                _sizingParameters.FlowType = (int)clsGlobalVariables.FlowType.Laminar;
                double Fr = objSizingCommon.Calculate_Fr(ref _sizingParameters, Cv);
                double yLaminar = Math.Sqrt(1 - _sizingParameters.X / 2);
                _sizingParameters.Y = _sizingParameters.ReynoldsNumber >= 1000
                    ? (_sizingParameters.ReynoldsNumber - 1000) / 9000 * (yTurbulent - yLaminar) + yLaminar
                    : yLaminar;
                double newCv = _sizingParameters.FlowRate_InStandardUnit / (objSizingCommon.N27 * Fr * _sizingParameters.Y
                    * Math.Sqrt(_sizingParameters.DeltaP_InStandardUnit * (_sizingParameters.P1_InStandardUnit + _sizingParameters.P2_InStandardUnit) * _sizingParameters.Mw / _sizingParameters.Temperature_InStandardUnit));
                newCv = Math.Max(newCv, turbulentCv);
                if (Math.Abs(newCv - Cv) <= 1e-4 * newCv || double.IsNaN(newCv))
                {
                    return double.IsNaN(newCv) ? Cv : newCv;
                }
                Cv = newCv;
            }
            return Cv;
        }

        /// <summary>
        /// Flow passed by the given Cv, W = N6·Fp·C·Y·√(x·P1·ρ1) in kg/h, returned in the user's
        /// mass or volume unit.
        /// </summary>
        public void Calculate_FlowRate(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            _sizingParameters.FlowRate_InStandardUnit = FlowForCv(ref _sizingParameters, _sizingParameters.Cv);
            _sizingParameters.W_InStandardUnit = _sizingParameters.W_InKgh = _sizingParameters.FlowRate_InStandardUnit;
            if (_sizingParameters.WUnit > 0)
            {
                _sizingParameters.W = UOMConversion.UnitConversion.convertFlowRateFromKgh(_sizingParameters.FlowRate_InStandardUnit, _sizingParameters.WUnit, _sizingParameters.rho1);
            }
            else
            {
                _sizingParameters.Q = UOMConversion.UnitConversion.convertGasFlowRateFromKgh(_sizingParameters.FlowRate_InStandardUnit, _sizingParameters.QUnit, _sizingParameters.rho1,
                    _sizingParameters.Temperature_InStandardUnit, _sizingParameters.P1_InStandardUnit, _sizingParameters.Z);
            }
        }

        private double FlowForCv(ref Sizing_DataStructures.sizingParameters _sizingParameters, double Cv)
        {
            objSizingCommon.Calculate_FpFlpXtp(_sizingParameters.ValveInletDia_InStandardUnit, _sizingParameters.KSummation, _sizingParameters.Ki, Cv, _sizingParameters.FL, _sizingParameters.Xt,
                ref _sizingParameters.Fp, ref _sizingParameters.FLp, ref _sizingParameters.Xtp);
            if (_sizingParameters.ValveInletDia_InStandardUnit == _sizingParameters.InletPipeDia_InStandardUnit)
            {
                _sizingParameters.Xtp = _sizingParameters.Xt;
            }
            double xSizing = SetExpansion(ref _sizingParameters);
            return objSizingCommon.N6 * _sizingParameters.Fp * Cv * _sizingParameters.Y * Math.Sqrt(xSizing * _sizingParameters.P1_InStandardUnit * _sizingParameters.rho1);
        }

        /// <summary>
        /// Inlet (type 3) or outlet (type 4) pressure at which the given Cv passes the given flow,
        /// by bisection on the pressure in bar a. The inlet density follows P1 as for an ideal gas.
        /// </summary>
        public void Calculate_Pressure(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingParameters _sizingParameters, bool solveP1)
        {
            double targetW = _sizingParameters.FlowRate_InStandardUnit;
            double targetCv = _sizingParameters.Cv;
            double lower = solveP1 ? _sizingParameters.P2_InStandardUnit : 0;
            double upper = solveP1 ? Math.Max(_sizingParameters.P2_InStandardUnit, 1) * 1000 : _sizingParameters.P1_InStandardUnit;
            for (int i = 0; i < 200; i++)
            {
                double mid = 0.5 * (lower + upper);
                if (solveP1)
                {
                    // The inlet density follows the trial P1 as for an ideal gas.
                    _sizingParameters.P1_InStandardUnit = mid;
                    _sizingParameters.rho1 = 3.484484002886697 * ((_sizingParameters.Mw / objSizingCommon.airMw) * (mid * 100) / (_sizingParameters.Temperature_InStandardUnit * _sizingParameters.Z));
                }
                else
                {
                    _sizingParameters.P2_InStandardUnit = mid;
                }
                _sizingParameters.DeltaP_InStandardUnit = _sizingParameters.P1_InStandardUnit - _sizingParameters.P2_InStandardUnit;
                double w = FlowForCv(ref _sizingParameters, targetCv);
                // More flow than asked means too much drop: raise P2 or lower P1.
                if ((w > targetW) == solveP1)
                {
                    upper = mid;
                }
                else
                {
                    lower = mid;
                }
            }
            _sizingParameters.Gf = _sizingParameters.rho1 / 1000;
            _sizingParameters.InletDensity = _sizingParameters.rho1;
            if (solveP1)
            {
                _sizingParameters.P1 = UOMConversion.UnitConversion.ConvertPressure(_sizingParameters.P1_InStandardUnit, UOMConversion.UnitConversion.UOM_BARA, _sizingDataFromUserInput.pressureUnit);
                _sizingParameters.P1_InPa = UOMConversion.UnitConversion.ConvertPressure(_sizingParameters.P1_InStandardUnit, UOMConversion.UnitConversion.UOM_BARA, UOMConversion.UnitConversion.UOM_PAA);
            }
            else
            {
                _sizingParameters.P2 = UOMConversion.UnitConversion.ConvertPressure(_sizingParameters.P2_InStandardUnit, UOMConversion.UnitConversion.UOM_BARA, _sizingDataFromUserInput.pressureUnit);
                _sizingParameters.P2_InPa = UOMConversion.UnitConversion.ConvertPressure(_sizingParameters.P2_InStandardUnit, UOMConversion.UnitConversion.UOM_BARA, UOMConversion.UnitConversion.UOM_PAA);
            }
        }
    }
}
