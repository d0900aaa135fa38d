/*
 * Computes a control valve's flow coefficient and the factors around it, for liquid and gas
 * service. CalculateSizingParameters picks the FL value from the FL table, an override or a
 * preliminary value, and completes the missing pressure. It then hands the work to a liquid, gas
 * or two-phase calculator, chosen by fluid state. Calculate_Cv brackets the coefficient between
 * zero and an upper bound. It bisects on a residual, the required flow minus the flow the
 * coefficient would pass, and refreshes the table-driven FL, Xt and Fd at every midpoint. All
 * state is shared through the ref structs, and many helpers write back into them, so the order of
 * calls matters.
 */
#region USING DIRECTIVES

using System;
using System.Resources;
#endregion

namespace ISAValveSizing_v01
{
    public class Sizing_CommonFunctions
    {
        /// <summary>
        /// Factory used only by CalculateSizingParameters to obtain the liquid, gas and two-phase
        /// calculators; one is created with each instance of this class.
        /// </summary>
        clsGetObjectsClass objObjectClass = new clsGetObjectsClass();

        /// <summary>
        /// Constant factor in the liquid residual, flow minus C × N1 × Fp × sqrt(ΔP / Gf). Every N
        /// field is a public mutable instance field, so changing one on an instance changes every
        /// later result computed by that instance.
        /// </summary>
        public double N1 = 0.865;
        /// <summary>
        /// Used in the Reynolds number, in the Fd estimate for large openings in Calculate_Fr, and
        /// in the negative-KSummation branch of Calculate_C4C5.
        /// </summary>
        public double N2 = 2.14 * Math.Pow(10, -3);
        /// <summary>
        /// Leading factor of the Reynolds number in Calculate_ReynoldsNumber.
        /// </summary>
        public double N4 = 7.6 * Math.Pow(10, -2);
        public double N33 = 5.58 * Math.Pow(10, 1);
        /// <summary>
        /// Scales two thresholds: the 0.016 that splits the branches of Calculate_Fr, and the 0.075
        /// × d² upper bound in Calculate_C4C5. With the value 1 these thresholds stay at 0.016 and
        /// 0.075 × d².
        /// </summary>
        public double N18 = 1;
        /// <summary>
        /// Used only in the small-opening branch of Calculate_Fr, as Fd = 1 + N32 × (C/d²)^(2/3).
        /// </summary>
        public double N32 = 1.27 * Math.Pow(10, 2);
        public double Tc = 647.3;//K
        public double Pc = 221.2;//bar
        public double Hc = 70.1204;//kJ/kg
        public double Vc = 0.00317;//m3/kg
        /// <summary>
        /// Constant factor in the turbulent gas residual in Calculate_FunctionValue_Gas, and in the
        /// Cc estimate derived from it.
        /// </summary>
        public double N6 = 27.3;
        /// <summary>
        /// Divisor applied to KSummation and Ki in every piping-geometry factor: Fp, FLp and XTp.
        /// </summary>
        public double N5 = 0.00214;
        public double N14 = 0.0046;
        public double N16 = 4.89 * Math.Pow(10, 4);
        public double N22 = 1.59 * Math.Pow(10, 3);
        /// <summary>
        /// Constant factor in the laminar gas residual, used in place of N6 when the Reynolds
        /// number lies between 0 and 10000.
        /// </summary>
        public double N27 = 6.7 * Math.Pow(10, 1);
        public double N8 = 9.48 * Math.Pow(10, 1);
        public double N9 = 2.12 * Math.Pow(10, 3);
        public double airMw = 28.97;
        /// <summary>
        /// Prepares the shared parameters and then dispatches by fluid state. The order matters: FL
        /// must be settled and P2 or DeltaP completed before the fluid-specific calculator reads
        /// them.
        /// </summary>
        public void CalculateSizingParameters(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingParameters _sizingParameters,
            ref Sizing_DataStructures.sizingParametersLiquidNoise _sizingParametersLiquidNoise, ref Sizing_DataStructures.sizingParametersGasNoise _sizingParametersGasNoise)
        {
            // Instances are fetched on every call, including for the fluid states that end up not
            // using them.
            Sizing_LiquidSizingCalculations SizingLiquidSizingCalculations = objObjectClass.clsLiquidSizingCalculations_Instance();
            Sizing_GasSizingCalculations SizingGasSizingCalculations = objObjectClass.clsGasSizingCalculations_Instance();
            Sizing_TwoPhaseCalculations SizingTwoPhaseCalculations = objObjectClass.clsTwoPhaseSizingCalculation_Instance();

            // A present, non-empty FL table supplies FL from the first row's PO100 column.
            // Otherwise the preliminary estimate entered with the user input is used.
            if (_sizingDataFromUserInput.dtFlData != null && _sizingDataFromUserInput.dtFlData.Rows.Count > 0)
            {
                _sizingParameters.FL = Convert.ToDouble(_sizingDataFromUserInput.dtFlData.Rows[0]["PO100"]);
            }
            else
            {
                _sizingParameters.FL = _sizingDataFromUserInput.PreliminaryFL;
            }

            // A positive override always wins over both the table and the preliminary value; zero
            // or negative means no override.
            if (_sizingParameters.FL_Overridden > 0)
            {
                _sizingParameters.FL = _sizingParameters.FL_Overridden;
            }
            // Catches a table row holding 0 with no override set, falling back to the preliminary
            // value. If that is also 0, FL stays 0.
            if (_sizingParameters.FL == 0)
            {
                _sizingParameters.FL = _sizingDataFromUserInput.PreliminaryFL;
            }
            // Other properties of the valve, such as solid vs. transparent, are assumed in Table 9, based on the following data:
            // Inherent characteristic = equal_percentage
            // Type of activation = Pneumatic
            // Range ability = 50:1.

            if ((_sizingDataFromUserInput.calculationType == (int)clsGlobalVariables.CalculationType.ByForm1) ||
                _sizingDataFromUserInput.calculationType == (int)clsGlobalVariables.CalculationType.Plot)
            {
                // The pressure-drop flag is tested first, so when both flags are set only DeltaP
                // is recomputed. The completion happens only for the ByForm1 and Plot calculation
                // types; other types must supply both values.
                if (_sizingDataFromUserInput.isCalculatePressureDrop)
                {
                    _sizingParameters.DeltaP = Calculate_DeltaP(_sizingParameters.P1, _sizingParameters.P2);
                }
                else if (_sizingDataFromUserInput.isCalculateOutletPressure)
                {
                    _sizingParameters.P2 = Calculate_P2(_sizingParameters.P1, _sizingParameters.DeltaP);
                }
            }

            // Any FluidState other than Liquid, Gas or TwoPhase matches no branch, and the method
            // returns after the FL and pressure steps.
            if (_sizingDataFromUserInput.FluidState == (int)clsGlobalVariables.FluidState.Liquid)
            {
                SizingLiquidSizingCalculations.CalculateSizingParameters(ref _sizingDataFromUserInput, ref _sizingParameters, ref _sizingParametersLiquidNoise);
            }
            else if (_sizingDataFromUserInput.FluidState == (int)clsGlobalVariables.FluidState.Gas)
            {
                SizingGasSizingCalculations.CalculateSizingParameters(ref _sizingDataFromUserInput, ref _sizingParameters, ref _sizingParametersGasNoise);
            }
            else if (_sizingDataFromUserInput.FluidState == (int)clsGlobalVariables.FluidState.TwoPhase)
            {
                // The two-phase calculator receives no noise structure, so neither noise struct is
                // touched for that state.
                SizingTwoPhaseCalculations.CalculateSizingParameters(ref _sizingDataFromUserInput, ref _sizingParameters);
            }
        }

        /// <summary>
        /// Plain difference with no sign check; P1 = 10 and P2 = 12 give -2. Both arguments must be
        /// in the same unit.
        /// </summary>
        public double Calculate_DeltaP(double P1, double P2)
        {
            return (P1 - P2);
        }

        /// <summary>
        /// Inverse of Calculate_DeltaP; a DeltaP larger than P1 yields a negative P2 without
        /// complaint.
        /// </summary>
        public double Calculate_P2(double P1, double DeltaP)
        {
            return (P1 - DeltaP);
        }

        /// <summary>
        /// Returns 0.96 - 0.28 × sqrt(Pv/Pc). The parameter Pc hides the Pc field, so the caller's
        /// value is used, not 221.2. Pv = 0 gives 0.96.
        /// </summary>
        public double Calculate_Ff(double Pv, double Pc)
        {
            double Ff = 0;
            try
            {
                // Example: Pv/Pc = 0.25 gives sqrt = 0.5, so Ff = 0.96 - 0.14 = 0.82.
                Ff = 0.96 - 0.28 * Math.Sqrt(Pv / Pc);
                // A negative ratio makes Math.Sqrt return NaN, and a zero Pc with nonzero Pv gives
                // infinity. Either case falls back to 1.
                if (double.IsNaN(Ff) || double.IsInfinity(Ff))
                {
                    Ff = 1;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Ff;
        }

        /// <summary>
        /// Example: P1 = 10, Ff = 0.9, Pv = 1 and FL = 0.9 give (10 - 0.9) × 0.81 = 7.371.
        /// </summary>
        public double Calculate_DeltaPMax(double Ff, double P1, double Pv, double FL)
        {
            return ((P1 - Ff * Pv) * Math.Pow(FL, 2)); //Ideally FL factor should be Flp
        }
        /// <summary>
        /// Returns DeltaP/(P1 - Pv) with no guard. P1 equal to Pv yields infinity, or NaN when
        /// DeltaP is also 0.
        /// </summary>
        public double Calculate_Kc(double DeltaP, double P1, double Pv)
        {
            return (DeltaP / (P1 - Pv));
        }

        /// <summary>
        /// Computes the loss coefficients from the pipe and valve diameters. KSummation feeds Fp,
        /// and Ki feeds FLp and XTp. Both outputs are reset to 0 before any work, so stale values
        /// from the caller never leak through. Example with valve 2 and pipes 4 on both sides:
        /// (d/D)² = 0.25, so K1 = 0.28125, Ki1 = 0.9375, K2 = 0.5625 and Ki22 = 0.9375.
        /// </summary>
        public void Calculate_FpCoefficients(double InletPipeDia_InStandardUnit, double OutletletPipeDia_InStandardUnit, double ValveInletDia_InStandardUnit, double ValveOutletDia_InStandardUnit, ref double KSummation, ref double Ki)
        {
            double K1 = 0;
            double Ki1 = 0;
            double K2 = 0;
            double Ki22 = 0;
            KSummation = 0;
            Ki = 0;
            try
            {
                // InletPipeDia is same as valve inlet dia. So no ascent loss
                if (InletPipeDia_InStandardUnit != ValveInletDia_InStandardUnit && InletPipeDia_InStandardUnit > 0 && ValveInletDia_InStandardUnit > 0)
                {
                    // Entry loss: 0.5 × (1 - (d/D)²)² plus the (1 - (d/D)^4) term. Equal or
                    // non-positive diameters leave both terms at 0.
                    K1 = 0.5 * Math.Pow((1 - Math.Pow(ValveInletDia_InStandardUnit, 2) / Math.Pow(InletPipeDia_InStandardUnit, 2)), 2);
                    Ki1 = 1 - Math.Pow((ValveInletDia_InStandardUnit / InletPipeDia_InStandardUnit), 4);
                }
                else
                {
                    K1 = 0;
                    Ki1 = 0;
                }
                // OutletPipeDia is same as OutletValveDia. No Descent loss
                if (OutletletPipeDia_InStandardUnit != ValveOutletDia_InStandardUnit && OutletletPipeDia_InStandardUnit > 0 && ValveInletDia_InStandardUnit > 0)
                {
                    // Exit loss has no 0.5 factor. Its (1 - (d/D)^4) term is later subtracted
                    // rather than added.
                    K2 = Math.Pow((1 - Math.Pow(ValveOutletDia_InStandardUnit, 2) / Math.Pow(OutletletPipeDia_InStandardUnit, 2)), 2);
                    Ki22 = 1 - Math.Pow((ValveOutletDia_InStandardUnit / OutletletPipeDia_InStandardUnit), 4);
                }
                else
                {
                    K2 = 0;
                    Ki22 = 0;
                }
                // With the example diameters, 0.28125 + 0.5625 + 0.9375 - 0.9375 = 0.84375.
                KSummation = K1 + K2 + Ki1 - Ki22;
                // Inlet-side terms only; in the example 0.28125 + 0.9375 = 1.21875.
                Ki = K1 + Ki1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Fp uses KSummation and FLp uses Ki, as in Calculate_FpFlpXtp.
        /// </summary>
        public void Calculate_FpFlp(double valveInletDia, double KSummation, double Ki, double Cv, double FL, ref double Fp, ref double FLp)
        {
            try
            {
                // Fp = 1/sqrt(1 + KSummation/N5 × (Cv/d²)²). Unlike Calculate_FpFlpXtp, neither
                // result here falls back on NaN, infinity or a non-positive value. With Cv = 0 the
                // results are Fp = 1 and FLp = FL.
                Fp = 1 / Math.Sqrt(1 + KSummation / N5 * (Math.Pow(Cv / Math.Pow(valveInletDia, 2), 2)));
                FLp = FL / Math.Sqrt(1 + (Math.Pow(FL, 2) / N5) * Ki * (Math.Pow(Cv / Math.Pow(valveInletDia, 2), 2)));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public double MinimumNonZero(params object[] Values)
        {
            double retValue = 0;
            try
            {
                retValue = 99999999;
                for (int i = 0; i < Values.Length; i++)
                {
                    double TempIntVal;
                    TempIntVal = Convert.ToDouble(Values[i]);
                    // NaN fails the less-than test, so NaN arguments are ignored as well.
                    if (TempIntVal != 0 && TempIntVal < retValue)
                    {
                        retValue = TempIntVal;
                    }
                }

                // No qualifying value: all zero, all NaN, or all at least 99999999. The method
                // then reports 0 rather than the starting value.
                if (retValue == 99999999)
                {
                    retValue = 0;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return retValue;
        }
        /// <summary>
        /// Same Fp and FLp formulas as Calculate_FpFlp, plus XTp, each with its own fallback. With
        /// Cv = 0, the lower end of the bracket in Calculate_Cv, the results reduce to Fp = 1, FLp
        /// = FL and XTp = FLXt.
        /// </summary>
        public void Calculate_FpFlpXtp(double valveInletDia, double KSummation, double Ki, double Cv, double FL, double FLXt, ref double Fp, ref double FLp, ref double XTp)
        {
            try
            {
                Fp = 1 / Math.Sqrt(1 + KSummation / N5 * (Math.Pow(Cv / Math.Pow(valveInletDia, 2), 2)));
                // A NaN, infinite or non-positive Fp becomes 1, which also happens when
                // valveInletDia is 0 and Cv is 0.
                if (double.IsNaN(Fp) || double.IsInfinity(Fp) || Fp <= 0)
                {
                    Fp = 1;
                }
                FLp = FL / Math.Sqrt(1 + ((Math.Pow(FL, 2)) / N5) * Ki * (Math.Pow(Cv / Math.Pow(valveInletDia, 2), 2)));
                // Same fallback for FLp. A non-positive FL gives a non-positive FLp and is
                // replaced by 1.
                if (double.IsNaN(FLp) || double.IsInfinity(FLp) || FLp <= 0)
                {
                    FLp = 1;
                }
                // XTp = FLXt/Fp² / (1 + FLXt × Ki/N5 × (Cv/d²)²). This uses Fp after its fallback,
                // so the line must stay below the Fp check.
                XTp = FLXt / Math.Pow(Fp, 2) / (1 + FLXt * Ki / N5 * (Math.Pow(Cv / Math.Pow(valveInletDia, 2), 2)));
                // An unusable XTp falls back to the unadjusted FLXt, not to 1.
                if (double.IsNaN(XTp) || double.IsInfinity(XTp) || XTp <= 0)
                {
                    XTp = FLXt;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Calculate Choked Pressure Drop
        /// </summary>
        public double Calculate_DeltaPChoked(double Fp, double Flp, double P1, double Ff, double Pv)
        {
            try
            {
                double DeltaPChoked = 0;
                DeltaPChoked = Math.Pow((Flp / Fp), 2) * (P1 - Ff * Pv);

                return DeltaPChoked;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Calculate Sizing Pressure Drop 
        /// </summary>
        public double Calculate_DeltaPSizing(double DeltaP, double DeltaPChoked)
        {
            try
            {
                double DeltaPSizing = 0;

                if (DeltaP < DeltaPChoked)
                {
                    DeltaPSizing = DeltaP;
                }
                else
                {
                    DeltaPSizing = DeltaPChoked;
                }

                return DeltaPSizing;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Calculate Sizing X
        /// </summary>
        public double Calculate_XSizing(double X, double XChoked)
        {
            try
            {
                double XSizing = 0;

                if (X < XChoked)
                {
                    XSizing = X;
                }
                else
                {
                    XSizing = XChoked;
                }
                return XSizing;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Calculate Choked X
        /// </summary>
        public double Calculate_XChoked(double Fk, double Xt, double Xtp, double ValveInletDia, double InletPipeDia)
        {
            double XChoked = 0;
            if (double.IsNaN(Xtp) || double.IsInfinity(Xtp) || InletPipeDia == ValveInletDia && InletPipeDia > 0 && ValveInletDia > 0)
            {
                Xtp = Xt;
            }
            XChoked = (Fk) * (Xtp);

            return XChoked;
        }

        /// <summary>
        /// Writes ReynoldsNumber from the current Fd, FL, flow rate and inlet diameter, so callers
        /// set Fd and FL first. Viscosity is scaled by 0.001/(1000 × Gf) before use. The Reynolds
        /// number is N4 × Fd × Q/(scaled viscosity × sqrt(FL × C)), multiplied by the fourth root
        /// of (FL² × C²/(N2 × d^4) + 1).
        /// </summary>
        public void Calculate_ReynoldsNumber(ref Sizing_DataStructures.sizingParameters _sizingParameters, double C)
        {
            double tmpVis = 0.001 * _sizingParameters.Viscosity / (1000 * _sizingParameters.Gf);

            _sizingParameters.ReynoldsNumber = N4 * _sizingParameters.Fd * _sizingParameters.FlowRate_InStandardUnit / (tmpVis * Math.Sqrt(_sizingParameters.FL * C))
                * (Math.Pow(Math.Pow(_sizingParameters.FL, 2) * Math.Pow(C, 2) / (N2 * Math.Pow(_sizingParameters.ValveInletDia_InStandardUnit, 4)) + 1, (1.0 / 4)));
        }
        /// <summary>
        /// Returns the Reynolds-number correction factor from the ReynoldsNumber already stored. It
        /// chooses a local Fd formula by the opening ratio C/d². That local Fd is never written
        /// back into _sizingParameters.Fd. If ReynoldsNumber is NaN, both comparisons fail and the
        /// result stays 0.
        /// </summary>
        public double Calculate_Fr(ref Sizing_DataStructures.sizingParameters _sizingParameters, double C)
        {
            double Fr = 0;//Reynolds number factor

            double ValveInletDia = _sizingParameters.ValveInletDia_InStandardUnit;
            double Cvd2 = 0;
            double Fd = 0;
            double C5 = 0;

            double Fl = 0;

            double Fr1 = 0;

            // With N18 = 1 the split is C/d² above 0.016. The larger openings use Fd = N2/(C/d²)².
            if (C / Math.Pow(ValveInletDia, 2) > 0.016 * N18)
            {
                if (_sizingParameters.ReynoldsNumber >= 10)
                {
                    Cvd2 = C / (Math.Pow(ValveInletDia, 2));
                    if (Cvd2 > 0.047)
                    {
                        // Caps C/d² at 0.047 only in the turbulent-leaning branch, which bounds
                        // how small Fd can get. The Reynolds number under 10 branch below uses the
                        // uncapped ratio.
                        Cvd2 = 0.047;
                    }
                    Fd = N2 / (Math.Pow(Cvd2, 2));
                    // The log term is 0 at Re = 10000, so Fl = 1 there. Example at Re = 1000 with
                    // FL = 0.81 and Fd = 1: Fl = 1 - 0.33 × 0.9 = 0.703.
                    Fl = 1 + (0.33 * Math.Pow(_sizingParameters.FL, 0.5)) / (Math.Pow(Fd, 0.25)) * Math.Log10(_sizingParameters.ReynoldsNumber / 10000);

                    Fr1 = 0.026 / (_sizingParameters.FL) * Math.Sqrt(Fd * _sizingParameters.ReynoldsNumber);
                    if (Fr1 > 1)
                    {
                        Fr1 = 1;
                    }
                    // Continuing the example: Fr1 = 0.026/0.81 × sqrt(1000) ≈ 1.015, which is
                    // capped to 1, so the minimum non-zero value gives Fr = 0.703. A zero Fl is
                    // skipped rather than returned.
                    Fr = MinimumNonZero(Fr1, Fl);
                }
                else if (_sizingParameters.ReynoldsNumber < 10)
                {
                    Cvd2 = C / (Math.Pow(ValveInletDia, 2));
                    Fd = N2 / (Math.Pow(Cvd2, 2));

                    // Below Re = 10 only the square-root form applies, still capped at 1.
                    Fr = 0.026 / (_sizingParameters.FL) * Math.Sqrt(Fd * _sizingParameters.ReynoldsNumber);
                    if (Fr > 1)
                    {
                        Fr = 1;
                    }
                }
            }
            else
            {
                if (_sizingParameters.ReynoldsNumber >= 10)
                {
                    C5 = C / (Math.Pow(ValveInletDia, 2));
                    // The exponent 0.6666666 stands in for 2/3. This formula is used when C/d² is
                    // at most 0.016.
                    Fd = 1.0 + N32 * (Math.Pow(C5, 0.6666666));
                    Fl = 1 + (0.33 * Math.Pow(_sizingParameters.FL, 0.5)) / (Math.Pow(Fd, 0.25)) * Math.Log10(_sizingParameters.ReynoldsNumber / 10000);

                    Fr1 = 0.026 / (_sizingParameters.FL) * Math.Sqrt(Fd * _sizingParameters.ReynoldsNumber);

                    if (Fr1 > 1)
                    {
                        Fr1 = 1;
                    }

                    // Same selection as the large-opening branch: the lesser of the capped Fr1 and
                    // Fl, skipping zeros.
                    Fr = MinimumNonZero(Fr1, Fl);

                }
                else if (_sizingParameters.ReynoldsNumber < 10)
                {
                    C5 = C / (Math.Pow(ValveInletDia, 2));
                    Fd = 1.0 + N32 * (Math.Pow(C5, 0.6666666));

                    Fr = 0.026 / (_sizingParameters.FL) * Math.Sqrt(Fd * _sizingParameters.ReynoldsNumber);

                    if (Fr > 1)
                    {
                        Fr = 1;
                    }
                }
            }

            return Fr;
        }
        /// <summary>
        /// Liquid residual for the bisection: required flow minus the flow that coefficient C
        /// passes. It is positive when C is too small, and at C = 0 it equals the flow rate in both
        /// forms. As a side effect it refreshes PercentOpen, Fd and ReynoldsNumber, and may set
        /// FlowType to Laminar. Callers therefore see those fields as of the last evaluated point.
        /// </summary>
        public double Calculate_FunctionValue_Liquid(ref Sizing_DataStructures.sizingParameters _sizingParameters,
            ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, double C, double Fp, double DeltaPSizing, double DeltaPActual)
        {
            try
            {
                double functionValue = 0;

                functionValue = _sizingParameters.FlowRate_InStandardUnit - C * N1 * Fp * Math.Sqrt(DeltaPSizing / _sizingParameters.Gf);

                // Cc is the coefficient that makes the turbulent residual zero. Example: Q = 100,
                // Fp = 1, Gf = 1 and ΔP = 4 give 100/0.865 × 0.5 ≈ 57.8. It drives the stroke and
                // Reynolds estimates instead of the trial C.
                double Cc = _sizingParameters.FlowRate_InStandardUnit / (N1 * (Fp)) * Math.Sqrt(_sizingParameters.Gf / DeltaPSizing);
                _sizingParameters.PercentOpen = clsGlobalVariables.CalculateEstimateStroke(Cc, _sizingDataFromUserInput.dtCvData, _sizingDataFromUserInput.percentOpenLimit);
                // No usable stroke from the Cv table is treated as fully open, so the Fd lookup
                // below always gets a positive position.
                if (_sizingParameters.PercentOpen <= 0)
                    _sizingParameters.PercentOpen = 100;

                _sizingParameters.Fd = clsGlobalVariables.CalculateFD_CvTable(_sizingParameters.PercentOpen, _sizingDataFromUserInput.dtFdData);
                Calculate_ReynoldsNumber(ref _sizingParameters, Cc);

                // For a Reynolds number between 0 and 10000 the turbulent residual is replaced.
                // The new one uses Fr instead of Fp and the actual drop instead of the
                // choked-limited sizing drop. FlowType is not reset when this branch is skipped.
                if (_sizingParameters.ReynoldsNumber > 0 && _sizingParameters.ReynoldsNumber < 10000)
                {
                    _sizingParameters.FlowType = (int)clsGlobalVariables.FlowType.Laminar;
                    double Fr = Calculate_Fr(ref _sizingParameters, Cc);
                    functionValue = _sizingParameters.FlowRate_InStandardUnit - C * N1 * Fr * Math.Sqrt(DeltaPActual / _sizingParameters.Gf);
                }

                return functionValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Gas residual, built on the same pattern as the liquid one. Unlike the liquid version,
        /// this one first sets FlowType to Turbulent, so a previous Laminar label is cleared. It
        /// reads X_2012, which Calculate_Cv fills before any call.
        /// </summary>
        public double Calculate_FunctionValue_Gas(ref Sizing_DataStructures.sizingParameters _sizingParameters,
            ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, double C, double Fp, double XSizing, double XChoked)
        {
            try
            {
                double functionValue = 0;

                // Expansion factor. Example: XSizing = 0.2 and XChoked = 0.6 give Y = 1 - 0.2/1.8
                // ≈ 0.889. At the choked limit XSizing = XChoked, so Y = 2/3.
                _sizingParameters.Y = 1 - XSizing / (3 * XChoked);
                functionValue = _sizingParameters.FlowRate_InStandardUnit - C * ((N6) * (Fp) * (_sizingParameters.Y)
                    * Math.Sqrt((XSizing) * (_sizingParameters.P1_InStandardUnit) * (_sizingParameters.rho1)));
                _sizingParameters.FlowType = (int)clsGlobalVariables.FlowType.Turbulent;

                // Coefficient at which the turbulent residual is zero, using the Y just computed.
                // It only feeds the stroke, Fd and Reynolds estimates.
                double Cc = _sizingParameters.FlowRate_InStandardUnit / ((N6) * (Fp) * (_sizingParameters.Y) * Math.Sqrt((XSizing) * (_sizingParameters.P1_InStandardUnit) * (_sizingParameters.rho1)));

                _sizingParameters.PercentOpen = clsGlobalVariables.CalculateEstimateStroke(Cc, _sizingDataFromUserInput.dtCvData, _sizingDataFromUserInput.percentOpenLimit);
                if (_sizingParameters.PercentOpen <= 0)
                    _sizingParameters.PercentOpen = 100;
                _sizingParameters.Fd = clsGlobalVariables.CalculateFD_CvTable(_sizingParameters.PercentOpen, _sizingDataFromUserInput.dtFdData);

                Calculate_ReynoldsNumber(ref _sizingParameters, Cc);
                if (_sizingParameters.ReynoldsNumber > 0 && _sizingParameters.ReynoldsNumber < 10000)
                {
                    _sizingParameters.FlowType = (int)clsGlobalVariables.FlowType.Laminar;
                    double Fr = Calculate_Fr(ref _sizingParameters, Cc);
                    // Between Re = 1000 and 10000, Y blends linearly from sqrt(1 - X/2) to the
                    // turbulent Y. Example with X_2012 = 0.5: at Re = 1000 Y ≈ 0.866, and at Re =
                    // 5500 it is the average of 0.866 and the turbulent Y.
                    if (_sizingParameters.ReynoldsNumber >= 1000)
                    {
                        _sizingParameters.Y = (_sizingParameters.ReynoldsNumber - 1000) / 9000 * (1 - XSizing / (3 * XChoked) - Math.Sqrt(1 - _sizingParameters.X_2012 / 2)) + Math.Sqrt(1 - _sizingParameters.X_2012 / 2);
                    }
                    else
                    {
                        _sizingParameters.Y = Math.Sqrt(1 - _sizingParameters.X_2012 / 2);
                    }

                    // The laminar gas residual uses N27, Fr and the drop times (P1 + P2) × Mw/T
                    // instead of the density-based turbulent form.
                    functionValue = _sizingParameters.FlowRate_InStandardUnit - C * N27 * Fr * _sizingParameters.Y * Math.Sqrt(_sizingParameters.DeltaP_InStandardUnit *
                        (_sizingParameters.P1_InStandardUnit + _sizingParameters.P2_InStandardUnit) * _sizingParameters.Mw / (_sizingParameters.Temperature_InStandardUnit));
                }

                return functionValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Upper end of the coefficient bracket. It is 0.075 × d² × N18 unless a negative
        /// KSummation gives a larger 0.99 × d² × sqrt(-N2 × KSummation). Example: d = 4 gives a
        /// floor of 1.2, and KSummation = -0.5 gives about 0.518, so 1.2 is returned.
        /// </summary>
        public double Calculate_C4C5(double ValveInletDia, double KSummation)
        {
            try
            {
                double C = 0;
                double Temp = 0.075 * Math.Pow(ValveInletDia, 2) * N18;
                if (KSummation < 0)
                {
                    C = 0.99 * Math.Pow(ValveInletDia, 2) * Math.Sqrt(-(N2 * KSummation));
                }
                else
                {
                    C = Temp;
                }

                // Ensures a negative KSummation never lowers the bound below the 0.075 × d² floor,
                // so the result is effectively the larger of the two values.
                if (KSummation < 0 && C < Temp)
                {
                    C = Temp;
                }

                return C;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public double Calculate_C4(double ValveInletDia)
        {
            try
            {
                double C = 0;

                return C;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Solves for the coefficient by bisection and then classifies the flow. It relies on
        /// KSummation, Ki, Ff, Fk, the pressures and the diameters already being in
        /// _sizingParameters. The lower end is C = 0 with factors from the PO10 table columns. The
        /// upper end comes from Calculate_C4C5, with PO100 factors. Each midpoint re-reads FL, Xt
        /// and Fd at the stroke estimated for that midpoint. The final Cv is the midpoint of the
        /// last bracket.
        /// </summary>
        public void Calculate_Cv(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            try
            {
                // Starting values used wherever a table is missing or holds zero.
                _sizingParameters.FLXt_Lower = 0.9;
                _sizingParameters.FLXt_Mid = 0.9;
                _sizingParameters.FLXt_Upper = 0.9;

                _sizingParameters.FL_Lower = 0.9;
                _sizingParameters.FL_Mid = 0.9;
                _sizingParameters.FL_Upper = 0.9;

                // Pressure-drop ratio used for every gas sizing ratio. Example: P1 = 10 and P2 = 6
                // give 0.4. A zero P1 makes it infinite or NaN.
                _sizingParameters.X_2012 = (_sizingParameters.P1_InStandardUnit - _sizingParameters.P2_InStandardUnit) / (_sizingParameters.P1_InStandardUnit);

                // A zero coefficient makes Calculate_FpFlpXtp return Fp = 1, FLp = FL and XTp =
                // FLXt, and makes the residual equal the flow rate.
                _sizingParameters.C_Lower = 0;
                if (_sizingDataFromUserInput.FluidState == (int)clsGlobalVariables.FluidState.Liquid)
                {

                    if (_sizingDataFromUserInput.dtFlData != null && _sizingDataFromUserInput.dtFlData.Rows.Count > 0)
                    {
                        // For liquids the FLXt slot carries FL itself, so the same PO10 value
                        // fills FL_Lower, FL and FLXt_Lower.
                        _sizingParameters.FL_Lower = _sizingParameters.FL = _sizingParameters.FLXt_Lower = Convert.ToDouble(_sizingDataFromUserInput.dtFlData.Rows[0]["PO10"]);
                    }
                    if (_sizingParameters.FLXt_Lower == 0)
                    {
                        _sizingParameters.FLXt_Lower = 0.9;
                    }
                }
                else if (_sizingDataFromUserInput.FluidState == (int)clsGlobalVariables.FluidState.Gas)
                {
                    if (_sizingDataFromUserInput.dtXtData != null && _sizingDataFromUserInput.dtXtData.Rows.Count > 0)
                    {
                        // For gases the Xt table feeds FLXt_Lower, and a non-positive entry falls
                        // back to 0.75 instead of the liquid 0.9.
                        _sizingParameters.FLXt_Lower = (Convert.ToDouble(_sizingDataFromUserInput.dtXtData.Rows[0]["PO10"]));
                        if (_sizingParameters.FLXt_Lower <= 0)
                        {
                            _sizingParameters.FLXt_Lower = 0.75;
                        }
                    }

                    if (_sizingDataFromUserInput.dtFlData != null && _sizingDataFromUserInput.dtFlData.Rows.Count > 0)
                    {

                        _sizingParameters.FL_Lower = _sizingParameters.FL = (Convert.ToDouble(_sizingDataFromUserInput.dtFlData.Rows[0]["PO10"]));
                        if (_sizingParameters.FL <= 0)
                        {
                            _sizingParameters.FL_Lower = _sizingParameters.FL = 0.9;
                        }
                    }
                    if (_sizingParameters.FLXt_Lower == 0)
                    {
                        _sizingParameters.FLXt_Lower = 0.75;
                    }
                }

                // Covers a zero FL when no table row supplied one.
                if (_sizingParameters.FL == 0)
                {
                    _sizingParameters.FL = _sizingDataFromUserInput.PreliminaryFL;
                }
                if (_sizingDataFromUserInput.dtFdData != null && _sizingDataFromUserInput.dtFdData.Rows.Count > 0)
                {
                    // Fd from the same PO10 column. A zero entry falls back to 1, and a missing
                    // table keeps whatever Fd was stored.
                    _sizingParameters.Fd = Convert.ToDouble(_sizingDataFromUserInput.dtFdData.Rows[0]["PO10"]);
                }
                if (_sizingParameters.Fd == 0)
                {
                    _sizingParameters.Fd = 1;
                }

                Calculate_FpFlpXtp(_sizingParameters.ValveInletDia_InStandardUnit, _sizingParameters.KSummation, _sizingParameters.Ki, _sizingParameters.C_Lower,
                    _sizingParameters.FL_Lower, _sizingParameters.FLXt_Lower, ref _sizingParameters.Fp_Lower, ref _sizingParameters.Flp_Lower, ref _sizingParameters.Xtp_Lower);
                // Mirrors the lower-end factors into the unsuffixed fields, which the Reynolds and
                // Fr helpers read through _sizingParameters during the residual evaluation.
                _sizingParameters.Fp = _sizingParameters.Fp_Lower;
                _sizingParameters.FLp = _sizingParameters.Flp_Lower;
                _sizingParameters.Xtp = _sizingParameters.Xtp_Lower;
                _sizingParameters.FL = _sizingParameters.FL_Lower;
                if (_sizingDataFromUserInput.FluidState == (int)clsGlobalVariables.FluidState.Liquid)
                {
                    // Liquids limit the drop by the choked value at this end of the bracket. Gases
                    // do the same for the pressure ratio.
                    _sizingParameters.DeltaPChoked_Lower = Calculate_DeltaPChoked(_sizingParameters.Fp_Lower, _sizingParameters.Flp_Lower, _sizingParameters.P1_InStandardUnit, _sizingParameters.Ff, _sizingParameters.Pv_InStandardUnit);
                    _sizingParameters.DeltaPSizing_Lower = Calculate_DeltaPSizing(_sizingParameters.DeltaP_InStandardUnit, _sizingParameters.DeltaPChoked_Lower);
                }
                else if (_sizingDataFromUserInput.FluidState == (int)clsGlobalVariables.FluidState.Gas)
                {
                    _sizingParameters.XChoked_Lower = Calculate_XChoked(_sizingParameters.Fk, _sizingParameters.FLXt_Lower, _sizingParameters.Xtp_Lower, _sizingParameters.ValveInletDia_InStandardUnit, _sizingParameters.InletPipeDia_InStandardUnit);
                    _sizingParameters.XSizing_Lower = Calculate_XSizing(_sizingParameters.X_2012, _sizingParameters.XChoked_Lower);
                }

                if (_sizingDataFromUserInput.FluidState == (int)clsGlobalVariables.FluidState.Liquid)
                {
                    // At C = 0 both residual forms reduce to the flow rate. Evaluating also
                    // overwrites PercentOpen, Fd and ReynoldsNumber.
                    _sizingParameters.F_Lower = Calculate_FunctionValue_Liquid(ref _sizingParameters, ref _sizingDataFromUserInput,
                        _sizingParameters.C_Lower, _sizingParameters.Fp_Lower, _sizingParameters.DeltaPSizing_Lower, _sizingParameters.DeltaP_InStandardUnit);
                }
                else if (_sizingDataFromUserInput.FluidState == (int)clsGlobalVariables.FluidState.Gas)
                {
                    _sizingParameters.F_Lower = Calculate_FunctionValue_Gas(ref _sizingParameters, ref _sizingDataFromUserInput,
                        _sizingParameters.C_Lower, _sizingParameters.Fp_Lower, _sizingParameters.XSizing_Lower, _sizingParameters.XChoked_Lower);
                }

                // Upper trial coefficient; its factors are read from the PO100 columns below.
                _sizingParameters.C_Upper = Calculate_C4C5(_sizingParameters.ValveInletDia_InStandardUnit, _sizingParameters.KSummation);

                if (_sizingDataFromUserInput.FluidState == (int)clsGlobalVariables.FluidState.Liquid)
                {
                    if (_sizingDataFromUserInput.dtFlData != null && _sizingDataFromUserInput.dtFlData.Rows.Count > 0)
                    {
                        // Same single-value pattern as the lower end, taken from the PO100 column.
                        _sizingParameters.FL = _sizingParameters.FL_Upper = _sizingParameters.FLXt_Upper = Convert.ToDouble(_sizingDataFromUserInput.dtFlData.Rows[0]["PO100"]);
                    }
                    if (_sizingParameters.FLXt_Upper == 0)
                    {
                        _sizingParameters.FLXt_Upper = 0.9;
                    }
                }
                else if (_sizingDataFromUserInput.FluidState == (int)clsGlobalVariables.FluidState.Gas)
                {
                    if (_sizingDataFromUserInput.dtXtData != null && _sizingDataFromUserInput.dtXtData.Rows.Count > 0)
                    {
                        // Gas Xt at the PO100 column, falling back to 0.75 when non-positive.
                        _sizingParameters.FLXt_Upper = (Convert.ToDouble(_sizingDataFromUserInput.dtXtData.Rows[0]["PO100"]));
                        if (_sizingParameters.FLXt_Upper <= 0)
                        {
                            _sizingParameters.FLXt_Upper = 0.75;
                        }
                    }

                    if (_sizingDataFromUserInput.dtFlData != null && _sizingDataFromUserInput.dtFlData.Rows.Count > 0)
                    {
                        _sizingParameters.FL = _sizingParameters.FL_Upper = (Convert.ToDouble(_sizingDataFromUserInput.dtFlData.Rows[0]["PO100"]));
                        if (_sizingParameters.FL <= 0)
                        {
                            _sizingParameters.FL = 0.9;
                        }
                    }

                    if (_sizingParameters.FLXt_Upper == 0)
                    {
                        _sizingParameters.FLXt_Upper = 0.75;
                    }
                }
                if (_sizingDataFromUserInput.dtFdData != null && _sizingDataFromUserInput.dtFdData.Rows.Count > 0)
                {
                    // Fd for the upper end, with the same zero-to-1 fallback applied just below.
                    _sizingParameters.Fd = Convert.ToDouble(_sizingDataFromUserInput.dtFdData.Rows[0]["PO100"]);
                }
                if (_sizingParameters.FL == 0)
                {
                    _sizingParameters.FL = _sizingDataFromUserInput.PreliminaryFL;
                }
                if (_sizingParameters.Fd == 0)
                {
                    _sizingParameters.Fd = 1;
                }
                // Factors at C_Upper, copied into the unsuffixed fields before the residual reads
                // them.
                Calculate_FpFlpXtp(_sizingParameters.ValveInletDia_InStandardUnit, _sizingParameters.KSummation, _sizingParameters.Ki, _sizingParameters.C_Upper, _sizingParameters.FL_Upper,
                    _sizingParameters.FLXt_Upper, ref _sizingParameters.Fp_Upper, ref _sizingParameters.Flp_Upper, ref _sizingParameters.Xtp_Upper);
                _sizingParameters.Fp = _sizingParameters.Fp_Upper;
                _sizingParameters.FLp = _sizingParameters.Flp_Upper;
                _sizingParameters.Xtp = _sizingParameters.Xtp_Upper;
                _sizingParameters.FL = _sizingParameters.FL_Upper;
                if (_sizingDataFromUserInput.FluidState == (int)clsGlobalVariables.FluidState.Liquid)
                {
                    _sizingParameters.DeltaPChoked_Upper = Calculate_DeltaPChoked(_sizingParameters.Fp_Upper, _sizingParameters.Flp_Upper, _sizingParameters.P1_InStandardUnit, _sizingParameters.Ff, _sizingParameters.Pv_InStandardUnit);
                    _sizingParameters.DeltaPSizing_Upper = Calculate_DeltaPSizing(_sizingParameters.DeltaP_InStandardUnit, _sizingParameters.DeltaPChoked_Upper);
                }
                else if (_sizingDataFromUserInput.FluidState == (int)clsGlobalVariables.FluidState.Gas)
                {
                    _sizingParameters.XChoked_Upper = Calculate_XChoked(_sizingParameters.Fk, _sizingParameters.FLXt_Upper, _sizingParameters.Xtp_Upper, _sizingParameters.ValveInletDia_InStandardUnit, _sizingParameters.InletPipeDia_InStandardUnit);
                    _sizingParameters.XSizing_Upper = Calculate_XSizing(_sizingParameters.X_2012, _sizingParameters.XChoked_Upper);
                }

                if (_sizingDataFromUserInput.FluidState == (int)clsGlobalVariables.FluidState.Liquid)
                {

                    // Upper residual. Bisection can start only if it is negative, that is, if
                    // C_Upper passes more than the required flow.
                    _sizingParameters.F_Upper = Calculate_FunctionValue_Liquid(ref _sizingParameters, ref _sizingDataFromUserInput,
                        _sizingParameters.C_Upper, _sizingParameters.Fp_Upper, _sizingParameters.DeltaPSizing_Upper, _sizingParameters.DeltaP_InStandardUnit);
                }
                else if (_sizingDataFromUserInput.FluidState == (int)clsGlobalVariables.FluidState.Gas)
                {
                    _sizingParameters.F_Upper = Calculate_FunctionValue_Gas(ref _sizingParameters, ref _sizingDataFromUserInput,
                        _sizingParameters.C_Upper, _sizingParameters.Fp_Upper, _sizingParameters.XSizing_Upper, _sizingParameters.XChoked_Upper);
                }

                int TempVariable;
                // A root is bracketed only when the two residuals have opposite signs. Otherwise
                // the message branch below is taken.
                if (_sizingParameters.F_Lower * _sizingParameters.F_Upper < 0)
                {
                    TempVariable = 0;
                    // Each pass halves the bracket. Example: a width of 1.2 needs 14 halvings to
                    // reach 0.0001, since 2^14 = 16384 > 12000. The 1000-pass limit would only be
                    // reached from an extremely wide starting bracket.
                    while ((_sizingParameters.C_Upper - _sizingParameters.C_Lower) > 0.0001)
                    {
                        TempVariable++;
                        if (TempVariable > 1000)
                        {
                            break;
                        }
                        _sizingParameters.C_Mid = (_sizingParameters.C_Lower + _sizingParameters.C_Upper) / 2;


                        // The stroke is estimated from the midpoint coefficient, and the table
                        // factors below are interpolated at that stroke.
                        _sizingParameters.PercentOpen = clsGlobalVariables.CalculateEstimateStroke(_sizingParameters.C_Mid, _sizingDataFromUserInput.dtCvData, _sizingDataFromUserInput.percentOpenLimit);


                        if (_sizingDataFromUserInput.FluidState == (int)clsGlobalVariables.FluidState.Liquid)
                        {
                            if (_sizingParameters.PercentOpen <= 0)
                                _sizingParameters.PercentOpen = 100;

                            // For liquids the interpolated FL fills FL, FL_Mid and FLXt_Mid.
                            _sizingParameters.FL = _sizingParameters.FL_Mid = _sizingParameters.FLXt_Mid = clsGlobalVariables.CalculateFL_CvTable(_sizingParameters.PercentOpen, _sizingDataFromUserInput.dtFlData);

                            if (_sizingParameters.FL <= 0)
                            {
                                _sizingParameters.FL = 0.9;
                            }
                            // A positive override replaces the interpolated value in all three FL
                            // slots.
                            if (_sizingParameters.FL_Overridden > 0)
                            {
                                _sizingParameters.FL = _sizingParameters.FL_Mid = _sizingParameters.FLXt_Mid = _sizingParameters.FL_Overridden;
                            }
                            if (_sizingParameters.FLXt_Mid == 0)
                            {
                                _sizingParameters.FLXt_Mid = 0.9;
                            }
                        }
                        else if (_sizingDataFromUserInput.FluidState == (int)clsGlobalVariables.FluidState.Gas)
                        {
                            if (_sizingParameters.PercentOpen <= 0)
                                _sizingParameters.PercentOpen = 100;

                            // For gases Xt and FLXt_Mid come from the Xt table, with 0.75 for a
                            // non-positive result.
                            _sizingParameters.Xt = _sizingParameters.FLXt_Mid = clsGlobalVariables.CalculateXT_CvTable(_sizingParameters.PercentOpen, _sizingDataFromUserInput.dtXtData);
                            if (_sizingParameters.Xt <= 0)
                            {
                                _sizingParameters.Xt = _sizingParameters.FLXt_Mid = 0.75;
                            }
                            _sizingParameters.FL = _sizingParameters.FL_Mid = clsGlobalVariables.CalculateFL_CvTable(_sizingParameters.PercentOpen, _sizingDataFromUserInput.dtFlData);

                            // The override applies to FL and FL_Mid only. FLXt_Mid keeps the Xt
                            // value for gases.
                            if (_sizingParameters.FL_Overridden > 0)
                            {
                                _sizingParameters.FL = _sizingParameters.FL_Mid = _sizingParameters.FL_Overridden;
                            }
                            if (_sizingParameters.FL <= 0)
                            {
                                _sizingParameters.FL = 0.9;
                            }
                            if (_sizingParameters.FLXt_Mid == 0)
                            {
                                _sizingParameters.FLXt_Mid = 0.75;
                            }
                        }

                        if (_sizingParameters.PercentOpen <= 0)
                            _sizingParameters.PercentOpen = 100;
                        // Fd is interpolated at the same stroke, then forced to 1 if it comes back
                        // zero.
                        _sizingParameters.Fd = clsGlobalVariables.CalculateFD_CvTable(_sizingParameters.PercentOpen, _sizingDataFromUserInput.dtFdData);

                        if (_sizingParameters.FL == 0)
                        {
                            _sizingParameters.FL = _sizingDataFromUserInput.PreliminaryFL;
                        }
                        if (_sizingParameters.Fd == 0)
                        {
                            _sizingParameters.Fd = 1;
                        }

                        // Factors at C_Mid, then mirrored into the unsuffixed fields read by the
                        // residual helpers.
                        Calculate_FpFlpXtp(_sizingParameters.ValveInletDia_InStandardUnit, _sizingParameters.KSummation, _sizingParameters.Ki,
                             _sizingParameters.C_Mid, _sizingParameters.FL_Mid, _sizingParameters.FLXt_Mid, ref _sizingParameters.Fp_Mid,
                             ref _sizingParameters.Flp_Mid, ref _sizingParameters.Xtp_Mid);
                        _sizingParameters.Fp = _sizingParameters.Fp_Mid;
                        _sizingParameters.FLp = _sizingParameters.Flp_Mid;
                        _sizingParameters.Xtp = _sizingParameters.Xtp_Mid;
                        _sizingParameters.FL = _sizingParameters.FL_Mid;

                        if (_sizingDataFromUserInput.FluidState == (int)clsGlobalVariables.FluidState.Liquid)
                        {
                            _sizingParameters.DeltaPChoked_Mid = Calculate_DeltaPChoked(_sizingParameters.Fp_Mid, _sizingParameters.Flp_Mid, _sizingParameters.P1_InStandardUnit, _sizingParameters.Ff, _sizingParameters.Pv_InStandardUnit);
                            // DeltaPMax keeps the choked drop of the last midpoint. The liquid
                            // classification after the loop compares against it.
                            _sizingParameters.DeltaPMax = _sizingParameters.DeltaPChoked_Mid;
                            _sizingParameters.DeltaPSizing_Mid = Calculate_DeltaPSizing(_sizingParameters.DeltaP_InStandardUnit, _sizingParameters.DeltaPChoked_Mid);
                        }
                        else if (_sizingDataFromUserInput.FluidState == (int)clsGlobalVariables.FluidState.Gas)
                        {
                            _sizingParameters.XChoked_Mid = Calculate_XChoked(_sizingParameters.Fk, _sizingParameters.FLXt_Mid, _sizingParameters.Xtp_Mid, _sizingParameters.ValveInletDia_InStandardUnit, _sizingParameters.InletPipeDia_InStandardUnit);
                            // For gases DeltaPMax is Fk × Xtp × P1. It uses the stored Xtp
                            // directly, without the substitution Calculate_XChoked applies.
                            _sizingParameters.DeltaPMax = _sizingParameters.Fk * _sizingParameters.Xtp * _sizingParameters.P1_InStandardUnit;
                            _sizingParameters.XSizing_Mid = Calculate_XSizing(_sizingParameters.X_2012, _sizingParameters.XChoked_Mid);
                        }

                        if (_sizingDataFromUserInput.FluidState == (int)clsGlobalVariables.FluidState.Liquid)
                        {
                            _sizingParameters.F_Mid = Calculate_FunctionValue_Liquid(ref _sizingParameters, ref _sizingDataFromUserInput,
                                _sizingParameters.C_Mid, _sizingParameters.Fp_Mid, _sizingParameters.DeltaPSizing_Mid, _sizingParameters.DeltaP_InStandardUnit);
                        }
                        else if (_sizingDataFromUserInput.FluidState == (int)clsGlobalVariables.FluidState.Gas)
                        {
                            _sizingParameters.F_Mid = Calculate_FunctionValue_Gas(ref _sizingParameters, ref _sizingDataFromUserInput,
                            _sizingParameters.C_Mid, _sizingParameters.Fp_Mid, _sizingParameters.XSizing_Mid, _sizingParameters.XChoked_Mid);
                        }
                        // If the midpoint and upper residuals differ in sign, the root lies in
                        // [Mid, Upper] and the lower end moves. Otherwise, including F_Mid = 0,
                        // the upper end moves. Each end carries its factors along, so it stays
                        // consistent with its coefficient.
                        if (_sizingParameters.F_Mid * _sizingParameters.F_Upper < 0)
                        {
                            _sizingParameters.C_Lower = _sizingParameters.C_Mid;

                            _sizingParameters.FLXt_Lower = _sizingParameters.FLXt_Mid;
                            _sizingParameters.FL_Lower = _sizingParameters.FL_Mid;
                            _sizingParameters.Fp_Lower = _sizingParameters.Fp_Mid;
                            _sizingParameters.Flp_Lower = _sizingParameters.Flp_Mid;
                            _sizingParameters.Xtp_Lower = _sizingParameters.Xtp_Mid;

                            _sizingParameters.DeltaPChoked_Lower = _sizingParameters.DeltaPChoked_Mid;
                            _sizingParameters.DeltaPSizing_Lower = _sizingParameters.DeltaPSizing_Mid;
                            _sizingParameters.XChoked_Lower = _sizingParameters.XChoked_Mid;
                            _sizingParameters.XSizing_Lower = _sizingParameters.XChoked_Mid;
                            _sizingParameters.F_Lower = _sizingParameters.F_Mid;

                        }
                        else
                        {
                            _sizingParameters.C_Upper = _sizingParameters.C_Mid;

                            _sizingParameters.FLXt_Upper = _sizingParameters.FLXt_Mid;
                            _sizingParameters.FL_Upper = _sizingParameters.FL_Mid;
                            _sizingParameters.Fp_Upper = _sizingParameters.Fp_Mid;
                            _sizingParameters.Flp_Upper = _sizingParameters.Flp_Mid;
                            _sizingParameters.Xtp_Upper = _sizingParameters.Xtp_Mid;

                            _sizingParameters.DeltaPChoked_Upper = _sizingParameters.DeltaPChoked_Mid;
                            _sizingParameters.DeltaPSizing_Upper = _sizingParameters.DeltaPSizing_Mid;
                            _sizingParameters.XChoked_Upper = _sizingParameters.XChoked_Mid;
                            _sizingParameters.XSizing_Upper = _sizingParameters.XChoked_Mid;

                            _sizingParameters.F_Upper = _sizingParameters.F_Mid;
                        }
                    }
                    // Midpoint of the final bracket, which lies within 0.00005 of either end once
                    // the loop exits on width.
                    _sizingParameters.Cv = (_sizingParameters.C_Upper + _sizingParameters.C_Lower) / 2;
                }
                else
                {
                    // No sign change between the ends; with C_Lower = 0 the reported Cv is simply
                    // C_Upper/2.
                    _sizingParameters.Msg_InsufficientPipeFitting_ISA2012 = "Insufficient pipe fitting capacity. User must select larger valve/pipe size. Cv is not reliable.";
                    _sizingParameters.Cv = (_sizingParameters.C_Upper + _sizingParameters.C_Lower) / 2;
                }

                // Default label, kept whenever none of the conditions below applies.
                _sizingParameters.FlowStateCondition = (int)clsGlobalVariables.FlowStateCondition.PartialOpen;
                if (_sizingDataFromUserInput.FluidState == (int)clsGlobalVariables.FluidState.Liquid)
                {
                    _sizingParameters.FlowStateCondition = (int)clsGlobalVariables.FlowStateCondition.PartialOpen;
                    // An outlet pressure at or below the vapour pressure is labelled turbulent
                    // with full cavitation, whatever the drop.
                    if (_sizingParameters.P2_InStandardUnit <= _sizingParameters.Pv_InStandardUnit)
                    {
                        //Turbulent + full cavitation
                        _sizingParameters.FlowType = (int)clsGlobalVariables.FlowType.Turbulent;
                        _sizingParameters.FlowStateCondition = (int)clsGlobalVariables.FlowStateCondition.FullCavitation;
                    }
                    else if (_sizingParameters.DeltaP_InStandardUnit > _sizingParameters.DeltaPMax && _sizingParameters.P2_InStandardUnit > _sizingParameters.Pv_InStandardUnit)
                    {
                        //Turbulent + critically choking
                        _sizingParameters.FlowType = (int)clsGlobalVariables.FlowType.Turbulent;
                        _sizingParameters.FlowStateCondition = (int)clsGlobalVariables.FlowStateCondition.PartialOpen;
                    }
                    else if (_sizingParameters.DeltaP_InStandardUnit <= _sizingParameters.DeltaPMax && _sizingParameters.P2_InStandardUnit > _sizingParameters.Pv_InStandardUnit)
                    {
                        //Turbulent + partially open
                        _sizingParameters.FlowType = (int)clsGlobalVariables.FlowType.Turbulent;
                        _sizingParameters.FlowStateCondition = (int)clsGlobalVariables.FlowStateCondition.PartialOpen;
                    }

                    // A drop equal to DeltaPMax counts as choked. DeltaPMax is only updated in
                    // this method inside the bisection loop.
                    if (_sizingParameters.DeltaP_InStandardUnit < _sizingParameters.DeltaPMax)
                    {
                        _sizingParameters.IsChoked = false;
                    }
                    else
                    {
                        _sizingParameters.IsChoked = true;
                    }
                }
                else if (_sizingDataFromUserInput.FluidState == (int)clsGlobalVariables.FluidState.Gas)
                {
                    // Matching inlet and outlet diameters keep the PartialOpen label already set
                    // above.
                    if (_sizingParameters.ValveInletDia_InStandardUnit == _sizingParameters.InletPipeDia_InStandardUnit && _sizingParameters.ValveOutletDia_InStandardUnit == _sizingParameters.OutletPipeDia_InStandardUnit)
                    {
                        //partially open
                        _sizingParameters.FlowStateCondition = (int)clsGlobalVariables.FlowStateCondition.PartialOpen;
                    }

                    // Choking for gases compares the pressure ratio with the last midpoint's
                    // XChoked; equality counts as choked.
                    if (_sizingParameters.X_2012 < _sizingParameters.XChoked_Mid)
                    {
                        _sizingParameters.IsChoked = false;
                    }
                    else
                    {
                        _sizingParameters.IsChoked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
