/*
 * Computes a control valve's flow coefficient Cv for two-phase (liquid plus gas) service.
 * CalculateSizingParameters converts flows, pressures and temperature into working units and fills
 * defaults for the phase densities, FL, Xt and Fk. It then dispatches on twoPhaseCalculationMethod
 * to one of four Cv routines, and each routine writes its results into the sizingParameters passed
 * by ref. The routines overwrite the *_InStandardUnit pressure and temperature fields with psia
 * and UOM_DEGR values. The caller restores them to bara and UOM_DEGK afterwards, so the order of
 * these conversions matters. Piping factors Fp and FLp come from Sizing_CommonFunctions.
 */
using System;
using System.Linq;
using System.Data;


using System.Globalization;


using UOMConversion;


namespace ISAValveSizing_v01
{
    public class Sizing_TwoPhaseCalculations
    {
        clsGetObjectsClass objObjectClass;
        /// <summary>
        /// Supplies Ff, DeltaPMax and the Fp/FLp piping factors. Every Cv routine here except
        /// CvMethod_Emerson calls it.
        /// </summary>
        Sizing_CommonFunctions objSizingCommon = new Sizing_CommonFunctions();
      
       public Sizing_TwoPhaseCalculations()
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
       /// Entry point for two-phase sizing. Both arguments are passed by ref, so every field set
       /// here or in the routine it dispatches to is visible to the caller, including defaults
       /// written back into the user-input argument.
       /// </summary>
       public void CalculateSizingParameters(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            //Temperature initialization
            _sizingParameters.Temperature_InStandardUnit = UOMConversion.UnitConversion.ConvertTemperature(_sizingParameters.T1, _sizingDataFromUserInput.temperatureUnit, UOMConversion.UnitConversion.UOM_DEGK);
            // P1 is needed in bara here for the gas density fallback and for ConvertGasFlowRate
            // below. It is converted again to psia before the Cv routines run.
            _sizingParameters.P1_InStandardUnit = UnitConversion.ConvertPressureBar(_sizingParameters.P1, _sizingDataFromUserInput.pressureUnit, UnitConversion.UOM_BARA);
            // A zero phase density falls back to the single Gf, so entering only Gf gives both
            // phases the same value. The phase densities are multiplied by 1000 wherever they are
            // passed on, matching the UOM_KGM3 conversion in CvMethod_Emerson.
            _sizingParameters.GfLiq_TwoPhase = (_sizingParameters.GfLiq_TwoPhase == 0) ? _sizingParameters.Gf : _sizingParameters.GfLiq_TwoPhase;
            _sizingParameters.GfGas_TwoPhase = (_sizingParameters.GfGas_TwoPhase == 0) ? _sizingParameters.Gf : _sizingParameters.GfGas_TwoPhase;

            // Both branches make the identical call, so W_InStandardUnit is W in UOM_LBPHR using
            // the liquid density whatever the method number.
            if (_sizingDataFromUserInput.twoPhaseCalculationMethod ==2)
            {
                _sizingParameters.W_InStandardUnit = UOMConversion.UnitConversion.ConvertFlowRate(_sizingParameters.W, _sizingParameters.WUnit, UOMConversion.UnitConversion.UOM_LBPHR, _sizingParameters.GfLiq_TwoPhase * 1000);
            }
            else
            {
                _sizingParameters.W_InStandardUnit = UOMConversion.UnitConversion.ConvertFlowRate(_sizingParameters.W, _sizingParameters.WUnit, UOMConversion.UnitConversion.UOM_LBPHR, _sizingParameters.GfLiq_TwoPhase * 1000);
            }

            double _gfGas = _sizingParameters.GfGas_TwoPhase;
            // Reached only when the gas density is still zero or negative after the Gf fallback.
            // It is then estimated from Gg, P1 in bara times 100, temperature in UOM_DEGK and Z.
            if (_gfGas <= 0)
            {
                _gfGas = 3.484484002886697 * ((_sizingParameters.Gg * (_sizingParameters.P1_InStandardUnit * 100)) / (_sizingParameters.Temperature_InStandardUnit * _sizingParameters.Z));

            }

            // Q becomes a mass flow in UOM_LBPHR, so it can be added to W_InStandardUnit in the Cv
            // formulas.
            _sizingParameters.Q_InStandardUnit = UOMConversion.UnitConversion.ConvertGasFlowRate(_sizingParameters.Q, _sizingParameters.QUnit,
                UOMConversion.UnitConversion.UOM_LBPHR, _gfGas,
                _sizingParameters.Temperature_InStandardUnit, _sizingParameters.P1_InStandardUnit, _sizingParameters.Z);

            // A missing vapour pressure unit defaults to the main pressure unit. The default is
            // written back into the user-input argument.
            if (_sizingDataFromUserInput.vaporPressureUnit <= 0)
            {
                _sizingDataFromUserInput.vaporPressureUnit = _sizingDataFromUserInput.pressureUnit;
            }
            // From here on P1 and Pv are in psia. This P1 value stays in P1_InStandardUnit for the
            // Cv routines that do not reconvert it.
            _sizingParameters.Pv_InStandardUnit = UnitConversion.ConvertPressureBar(_sizingParameters.Pv, _sizingDataFromUserInput.vaporPressureUnit, UnitConversion.UOM_PSIA);
            _sizingParameters.P1_InStandardUnit = UnitConversion.ConvertPressureBar(_sizingParameters.P1, _sizingDataFromUserInput.pressureUnit, UnitConversion.UOM_PSIA);
            // A zero FL takes the preliminary value. An FL_Overridden above zero is applied
            // afterwards, so it beats both the stored FL and the preliminary one.
            if (_sizingParameters.FL == 0)
            {
                _sizingParameters.FL = _sizingDataFromUserInput.PreliminaryFL;
            }
            if (_sizingParameters.FL_Overridden > 0)
            {
                _sizingParameters.FL = _sizingParameters.FL_Overridden;
            }

            _sizingParameters.Ff = objSizingCommon.Calculate_Ff(_sizingParameters.Pv_InStandardUnit, _sizingParameters.Pc_InStandardUnit);
            // This DeltaPMax is kept only by CvMethod_Emerson. The other routines overwrite it
            // with the ratio Fk*Xt.
            _sizingParameters.DeltaPMax = objSizingCommon.Calculate_DeltaPMax(_sizingParameters.Ff, _sizingParameters.P1_InStandardUnit,
                _sizingParameters.Pv_InStandardUnit, _sizingParameters.FL);
            if (_sizingParameters.Xt == 0)
                _sizingParameters.Xt = 0.75;

            // Fk scales the choked pressure-drop ratio. For k = 1.3, Fk ≈ 0.929; with the default
            // Xt of 0.75, the cap Fk*Xt is about 0.696.
            _sizingParameters.Fk = _sizingParameters.k / 1.4;
            
           
            // Method 1 and any unlisted value run CvMethod_Cutsom, 2 runs CvMethod_Emerson, 3 runs
            // CvMethod_CutsomExcel and 4 runs CvMethod_FlowControlManual.
            if (_sizingDataFromUserInput.twoPhaseCalculationMethod == 2)
            {
                CvMethod_Emerson(ref _sizingDataFromUserInput, ref _sizingParameters);
            }
            else if (_sizingDataFromUserInput.twoPhaseCalculationMethod == 3)
            {
                CvMethod_CutsomExcel(ref _sizingDataFromUserInput, ref _sizingParameters);
            }
            else if (_sizingDataFromUserInput.twoPhaseCalculationMethod == 1)
            {
                CvMethod_Cutsom(ref _sizingDataFromUserInput, ref _sizingParameters);
            }
            else if (_sizingDataFromUserInput.twoPhaseCalculationMethod == 4)
            {
                CvMethod_FlowControlManual(ref _sizingDataFromUserInput, ref _sizingParameters);
            }
            else 
            {
                CvMethod_Cutsom(ref _sizingDataFromUserInput, ref _sizingParameters);
            }
            // The routines leave P1, P2 and temperature in psia and UOM_DEGR. These lines restore
            // bara and UOM_DEGK, so after the call the caller sees those units.
            _sizingParameters.P1_InStandardUnit = UnitConversion.ConvertPressureBar(_sizingParameters.P1, _sizingDataFromUserInput.pressureUnit, UOMConversion.UnitConversion.UOM_BARA);

            _sizingParameters.Temperature_InStandardUnit = UOMConversion.UnitConversion.ConvertTemperature(_sizingParameters.T1, _sizingDataFromUserInput.temperatureUnit, UOMConversion.UnitConversion.UOM_DEGK);
            if (_sizingDataFromUserInput.vaporPressureUnit <= 0)
            {
                _sizingDataFromUserInput.vaporPressureUnit = _sizingDataFromUserInput.pressureUnit;
            }
            _sizingParameters.Pv_InStandardUnit = UnitConversion.ConvertPressureBar(_sizingParameters.Pv, _sizingDataFromUserInput.vaporPressureUnit, UnitConversion.UOM_BARA);
            _sizingParameters.P2_InStandardUnit = UnitConversion.ConvertPressureBar(_sizingParameters.P2, _sizingDataFromUserInput.pressureUnit, UnitConversion.UOM_BARA);

            // When P2 is at or below Pv (both in bara), FlowStateCondition is set to 5. Otherwise
            // this method leaves FlowStateCondition unchanged.
            if (_sizingParameters.P2_InStandardUnit <= _sizingParameters.Pv_InStandardUnit)
            {
                _sizingParameters.FlowStateCondition = 5;//Outlet pressure P2 less than or equal to Pv
            }

        }

        /// <summary>
        /// Single-pass two-phase Cv. The total mass flow W+Q is divided by FS and multiplied by the
        /// square root of the mass-fraction-weighted specific volume over the pressure drop. The
        /// gas term is divided by Y², where Y = 1 − x/(3·Fk·Xt). Cv is computed once with the
        /// existing Fp, used to obtain Fp and FLp, and then computed again with the new Fp.
        /// </summary>
        private void CvMethod_Cutsom(ref  Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            double FS = 63.3;
            //Find dominant fluid
            double Q1 = _sizingParameters.W_InStandardUnit / (62.4 * _sizingParameters.Gf);
            
            
            // Temperature and P2 overwrite the shared fields in UOM_DEGR and psia until
            // CalculateSizingParameters restores them.
            _sizingParameters.Temperature_InStandardUnit = UOMConversion.UnitConversion.ConvertTemperature(_sizingParameters.T1, _sizingDataFromUserInput.temperatureUnit, UOMConversion.UnitConversion.UOM_DEGR);
            _sizingParameters.P2_InStandardUnit = UnitConversion.ConvertPressureBar(_sizingParameters.P2, _sizingDataFromUserInput.pressureUnit, UOMConversion.UnitConversion.UOM_PSIA);
            
            double Q2 = (_sizingParameters.Q_InStandardUnit * (_sizingParameters.Temperature_InStandardUnit)) / (2.7 * _sizingParameters.Gg * _sizingParameters.P2_InStandardUnit);
             // Equal liquid and gas volume terms count as liquid-dominant.
             if (Q1 >= Q2)
                {
                    _sizingParameters.DominantFluid = 8001;//Liquid
                }
                else
                {
                    _sizingParameters.DominantFluid = 8002;//Gas
                }

            // Delta_P is the drop ratio x = (P1 − P2)/P1; for example, P1 = 100 and P2 = 60 psia
            // give 0.4. Xq and Xw are the gas and liquid mass fractions. If W + Q is zero, both
            // are NaN.
            double Delta_P = (_sizingParameters.P1_InStandardUnit - _sizingParameters.P2_InStandardUnit) / _sizingParameters.P1_InStandardUnit;              
            double Xq = _sizingParameters.Q_InStandardUnit / (_sizingParameters.Q_InStandardUnit + _sizingParameters.W_InStandardUnit);            
            double Xw = _sizingParameters.W_InStandardUnit / (_sizingParameters.Q_InStandardUnit + _sizingParameters.W_InStandardUnit);
            // G is the gas specific volume term and GV the liquid one. GV here uses Gf, not
            // GfLiq_TwoPhase.
            double G = (_sizingParameters.Temperature_InStandardUnit) / (2.7 * (_sizingParameters.P1_InStandardUnit) * _sizingParameters.Gg);
            double GV = 1 / (62.4 * _sizingParameters.Gf);
            double deltaP = (_sizingParameters.P1_InStandardUnit - _sizingParameters.P2_InStandardUnit);


            double deltaP_ForCalculation;
           // Choked case: x is capped at Fk*Xt and the absolute drop becomes Fk*Xt*P1. With Fk =
           // 1, Xt = 0.75, P1 = 100 and P2 = 20, x = 0.8 is capped to 0.75 and deltaP becomes 75
           // psi.
           if (Delta_P > (_sizingParameters.Fk * _sizingParameters.Xt))
            {
                deltaP_ForCalculation = _sizingParameters.Fk * _sizingParameters.Xt;
                _sizingParameters.DeltaPMax = _sizingParameters.Fk * _sizingParameters.Xt;
                deltaP = deltaP_ForCalculation * _sizingParameters.P1_InStandardUnit;
            }
             else
            {
            deltaP_ForCalculation=Delta_P;
            }
            // DeltaPMax is stored as a ratio, not a pressure, in both branches.
            _sizingParameters.DeltaPMax = _sizingParameters.Fk * _sizingParameters.Xt;
            // deno1 is Y. At the choke limit it is 1 − 0.75/2.25 ≈ 0.667, so the gas term is
            // multiplied by 2.25.
            double deno1 = 1-(deltaP_ForCalculation / (3 * _sizingParameters.Fk * _sizingParameters.Xt));
            double Term = ((Xq * G) / System.Math.Pow(deno1, 2)) + Xw * GV;
            // Fp is reset to 1 only when no Cv exists yet. Otherwise the Fp left by an earlier
            // pass is used for the first estimate.
            if (_sizingParameters.Cv == 0)
                _sizingParameters.Fp = 1.0;
            

            // The absolute psi drop is used under the root, capped at Fk*Xt*P1 like the ratio used
            // for Y. P1 equal to P2 gives Infinity.
            _sizingParameters.Cv = (1 / _sizingParameters.Fp) * (((_sizingParameters.W_InStandardUnit + _sizingParameters.Q_InStandardUnit)) / FS) * System.Math.Sqrt(Term / (deltaP));

            //Calculate Fp and FLp coefficients
         
            objSizingCommon.Calculate_FpCoefficients(_sizingParameters.InletPipeDia_InStandardUnit, _sizingParameters.OutletPipeDia_InStandardUnit, _sizingParameters.ValveInletDia_InStandardUnit,
             _sizingParameters.ValveOutletDia_InStandardUnit, ref _sizingParameters.KSummation, ref _sizingParameters.Ki);
            // Fp and FLp come from the pipe and valve diameters and the first Cv estimate. Cv is
            // then recomputed once with the new Fp, with no further convergence loop.
            objSizingCommon.Calculate_FpFlp(_sizingParameters.ValveInletDia_InStandardUnit, _sizingParameters.KSummation, _sizingParameters.Ki, _sizingParameters.Cv, _sizingParameters.FL, ref _sizingParameters.Fp, ref _sizingParameters.FLp);

            _sizingParameters.Cv = (1 / _sizingParameters.Fp) * (((_sizingParameters.W_InStandardUnit + _sizingParameters.Q_InStandardUnit)) / FS) * System.Math.Sqrt(Term / (deltaP));

        }


        /// <summary>
        /// Variant of CvMethod_Cutsom. Gas specific volume is T·10.73/(P1·Mw), and the gas and
        /// liquid terms each get their own capped drop. The gas drop is capped at TaoF = Fk·Xt·P1
        /// and the liquid drop at FLPv, built from FL and Pv. The first Cv estimate only feeds
        /// Calculate_FpFlp; the final Cv is computed at the end with the new Fp.
        /// </summary>
        private void CvMethod_CutsomExcel(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            double FS = 63.3;
            //Find dominant fluid
            double Q1 = _sizingParameters.W_InStandardUnit / (62.4 * _sizingParameters.Gf);
            
            _sizingParameters.Temperature_InStandardUnit = UnitConversion.ConvertTemperature(_sizingParameters.T1, _sizingDataFromUserInput.temperatureUnit, UnitConversion.UOM_DEGR);
            // P1 and P2 are re-read into the shared fields in psia with ConvertPressure.
            _sizingParameters.P1_InStandardUnit =UnitConversion.ConvertPressure(_sizingParameters.P1, _sizingDataFromUserInput.pressureUnit, UnitConversion.UOM_PSIA);
            _sizingParameters.P2_InStandardUnit = UnitConversion.ConvertPressure(_sizingParameters.P2, _sizingDataFromUserInput.pressureUnit, UnitConversion.UOM_PSIA);

            double Q2 = (_sizingParameters.Q_InStandardUnit * (_sizingParameters.Temperature_InStandardUnit)) / (2.7 * _sizingParameters.Gg * _sizingParameters.P2_InStandardUnit);
             if (Q1 >= Q2)
                {
                    _sizingParameters.DominantFluid = 8001;//Liquid
                }
                else
                {
                    _sizingParameters.DominantFluid = 8002;//Gas
                }

            double Delta_P = (_sizingParameters.P1_InStandardUnit - _sizingParameters.P2_InStandardUnit) / _sizingParameters.P1_InStandardUnit;

                double Xq = _sizingParameters.Q_InStandardUnit / (_sizingParameters.Q_InStandardUnit + _sizingParameters.W_InStandardUnit);            
                double Xw = _sizingParameters.W_InStandardUnit / (_sizingParameters.Q_InStandardUnit + _sizingParameters.W_InStandardUnit);

                double G = (_sizingParameters.Temperature_InStandardUnit*10.73) / (_sizingParameters.P1_InStandardUnit *_sizingParameters.Mw); 
                double GV = 1 / (62.4 * _sizingParameters.Gf);
                double deltaP = (_sizingParameters.P1_InStandardUnit - _sizingParameters.P2_InStandardUnit);
                // deltaP is the unscaled psi drop P1 − P2. Unlike CvMethod_Cutsom, the choked
                // branch below caps only the ratio, so the first estimate divides by the full
                // drop.
                double P10 = UOMConversion.UnitConversion.ConvertPressure(_sizingParameters.P1, _sizingDataFromUserInput.pressureUnit, UnitConversion.UOM_PSIA);
                double P20 = UOMConversion.UnitConversion.ConvertPressure(_sizingParameters.P2, _sizingDataFromUserInput.pressureUnit, UnitConversion.UOM_PSIA);

                deltaP = P10 - P20;


            double deltaP_ForCalculation;
           if (Delta_P > (_sizingParameters.Fk * _sizingParameters.Xt))
            {
                deltaP_ForCalculation = _sizingParameters.Fk * _sizingParameters.Xt;

                _sizingParameters.DeltaPMax = _sizingParameters.Fk * _sizingParameters.Xt;

            }
               
             else
            {
            deltaP_ForCalculation=Delta_P;
            }

 
            
 
             _sizingParameters.DeltaPMax = _sizingParameters.Fk * _sizingParameters.Xt;
            double deno1 = 1-(deltaP_ForCalculation / (3 * _sizingParameters.Fk * _sizingParameters.Xt));
   
            double Term = ((Xq * G) / System.Math.Pow(deno1, 2)) + Xw * GV;
            


            if (_sizingParameters.Cv == 0)
                _sizingParameters.Fp = 1;

            // Preliminary Cv used only as input to Calculate_FpFlp. It is overwritten at the end
            // of the method.
            _sizingParameters.Cv = (1 / _sizingParameters.Fp) * (((_sizingParameters.W_InStandardUnit + _sizingParameters.Q_InStandardUnit)) / FS) * System.Math.Sqrt(Term / (deltaP));
          
              
            //Calculate Fp and FLp coefficients
         
            objSizingCommon.Calculate_FpCoefficients(_sizingParameters.InletPipeDia_InStandardUnit, _sizingParameters.OutletPipeDia_InStandardUnit, _sizingParameters.ValveInletDia_InStandardUnit,
             _sizingParameters.ValveOutletDia_InStandardUnit, ref _sizingParameters.KSummation, ref _sizingParameters.Ki);
            objSizingCommon.Calculate_FpFlp(_sizingParameters.ValveInletDia_InStandardUnit, _sizingParameters.KSummation, _sizingParameters.Ki, _sizingParameters.Cv, _sizingParameters.FL, ref _sizingParameters.Fp, ref _sizingParameters.FLp);


            // The gas drop dP is min(deltaP, TaoF). With P1 = 100 and Fk·Xt = 0.75, TaoF = 75, so
            // a drop of 80 psi is used as 75.
            double TaoF = _sizingParameters.Fk * _sizingParameters.Xt * P10;
            double dP = 0;
            if (deltaP < TaoF)
            {
                dP = deltaP;
            }
            else
            {
                dP = TaoF;
            }
            double deltaP_modified = 0;
            double Pv1 = UOMConversion.UnitConversion.ConvertPressure(_sizingParameters.Pv, _sizingDataFromUserInput.vaporPressureUnit, UnitConversion.UOM_PSIA);
            // Liquid drop limit, with rounding to two decimals. For FL = 0.9: FL² = 0.81, tf4 =
            // round(0.7332) = 0.73. With P1 = 100 and Pv = 20, dpmax = 85.4 and FLPv =
            // round(69.174) = 69.17.
            double FL_sqr = System.Math.Pow(_sizingParameters.FL, 2);// FL * FL;
            double tf4 = System.Math.Round(0.96 - 0.28 * FL_sqr, 2);
            double dpmax = P10 - tf4 * System.Math.Round(Pv1, 2);
            double FLPv = System.Math.Round(FL_sqr * dpmax, 2);
            // A rounded limit of zero is replaced by 1, so the liquid term below is not divided by
            // zero.
            if (FLPv == 0)
            {
                FLPv = 1;
            }
            double TAOe = FLPv;
            if (deltaP < TaoF)
            {
                dP = deltaP;
            }
            else
            {
                dP = TaoF;
            }
            // The liquid drop is min(deltaP, TAOe). In the example above, a drop of 80 psi is
            // limited to 69.17.
            if (deltaP < TAOe)
            {
                deltaP_modified = deltaP;
            }
            else
            {
                deltaP_modified = TAOe;
            }

            // The final formula uses the liquid-phase density GfLiq_TwoPhase, while the
            // preliminary estimate used Gf.
            GV = 1 / (62.4 * _sizingParameters.GfLiq_TwoPhase);
            // Term1 = sqrt(Xq·G/(Y²·dP) + Xw·GV/liquid drop). A zero or negative drop yields
            // Infinity or NaN.
            double Term1 = System.Math.Sqrt((Xq * G) / (System.Math.Pow(deno1, 2) * dP) + (Xw * GV) / (deltaP_modified));



            // Final Cv with the Fp from Calculate_FpFlp. No second Fp pass follows.
            _sizingParameters.Cv = (1 / _sizingParameters.Fp) * (((_sizingParameters.W_InStandardUnit + _sizingParameters.Q_InStandardUnit)) / FS) * (Term1);
          


        }
        
        /// <summary>
        /// Cv is the sum of the liquid and gas Cv values already held in CV_InputLiquidForTwoPhase
        /// and CV_InputGasForTwoPhase, multiplied by (1 + Fm). Fm is interpolated from dtTwoPhaseFm
        /// at the gas volume ratio vr. Temperature_InStandardUnit is still in UOM_DEGK here,
        /// because this routine runs before any reconversion.
        /// </summary>
        private void CvMethod_Emerson(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            double p1 =UnitConversion.ConvertPressureBar(_sizingParameters.P1, _sizingDataFromUserInput.pressureUnit, UOMConversion.UnitConversion.UOM_BARA);

            // Despite their names, _gfGas holds the gas flow in UOM_SCFH_GAS and _gfLiq the liquid
            // flow in UOM_GPM_LIQUID.
            double _gfGas = UnitConversion.ConvertGasFlowRate(_sizingParameters.Q, _sizingParameters.QUnit,
               UOMConversion.UnitConversion.UOM_SCFH_GAS, (_sizingParameters.GfGas_TwoPhase * 1000),
               _sizingParameters.Temperature_InStandardUnit, p1, _sizingParameters.Z);

            double _gfLiq = UnitConversion.ConvertFlowRate(_sizingParameters.W, _sizingParameters.WUnit, 
                UOMConversion.UnitConversion.UOM_GPM_LIQUID, (_sizingParameters.GfLiq_TwoPhase * 1000));

            
            // Both phases are compared as mass flows in UOM_KGPHR. A tie counts as
            // liquid-dominant.
            double q1_gas =  UnitConversion.ConvertGasFlowRate(_sizingParameters.Q , _sizingParameters.QUnit ,UOMConversion.UnitConversion.UOM_KGPHR,_sizingParameters.GfGas_TwoPhase *1000.0,
                _sizingParameters.Temperature_InStandardUnit, p1, _sizingParameters.Z);
            double q1_liq = UnitConversion.ConvertFlowRate(_sizingParameters.W, _sizingParameters.WUnit, UOMConversion.UnitConversion.UOM_KGPHR, _sizingParameters.GfLiq_TwoPhase*1000);
            if (q1_liq >= q1_gas)
            {
                _sizingParameters.DominantFluid = 8001;//Liquid
            }
            else
            {
                _sizingParameters.DominantFluid = 8002;//Gas
            }

            // tk holds the temperature converted from UOM_DEGK to UOM_DEGR.
            double tk = UnitConversion.ConvertTemperature(_sizingParameters.Temperature_InStandardUnit, UOMConversion.UnitConversion.UOM_DEGK, UOMConversion.UnitConversion.UOM_DEGR);
            // vr is the gas share of the combined flow. For 1000 gas, 10 liquid, P1_Inpsia 100 and
            // tk 500: 284·10·100/500 = 568, so vr = 1000/1568 ≈ 0.638. P1_Inpsia is a field this
            // class does not assign.
            double vr =_gfGas / (284 * _gfLiq * _sizingParameters.P1_Inpsia / tk + _gfGas);
            
           
            // A water/steam pair in either order, case-insensitive, replaces vr with a
            // quality-based void fraction. The quality is x = flashing percent/100 at T1 and P2,
            // with specific volumes taken from the phase densities in lb/ft³. For example, x =
            // 0.1, Vg = 10 and Vf = 0.01667 give vr = 10/10.15 ≈ 0.985; x = 0 gives vr = 0.
            if (_sizingDataFromUserInput.TwoPhaseFirstFluid.ToLower() == "water" && _sizingDataFromUserInput.TwoPhaseSecondFluid.ToLower() == "steam" ||
                _sizingDataFromUserInput.TwoPhaseFirstFluid.ToLower() == "steam" && _sizingDataFromUserInput.TwoPhaseSecondFluid.ToLower() == "water")
            {
                //Steam -> Gas;    Water -> Liquid
                CalculateVelocity _calculateFlashingPercent = new CalculateVelocity();
                _sizingParameters.FlashingPercent = _calculateFlashingPercent.CalculateFlashingPercent(_sizingDataFromUserInput.TwoPhaseSecondFluid,_sizingParameters.T1,_sizingDataFromUserInput.temperatureUnit,_sizingParameters.P2,_sizingDataFromUserInput.pressureUnit);
                double x = _sizingParameters.FlashingPercent / 100.0;
                    double rho_gas= UnitConversion.convertDensity(_sizingParameters.GfGas_TwoPhase*1000, UOMConversion.UnitConversion.UOM_KGM3,  UOMConversion.UnitConversion.UOM_LBFT3);
                    double rho_liq= UnitConversion.convertDensity(_sizingParameters.GfLiq_TwoPhase*1000, UOMConversion.UnitConversion.UOM_KGM3,  UOMConversion.UnitConversion.UOM_LBFT3);

                double Vg = 1 / rho_gas;
                double Vf = 1 / rho_liq;        
                vr = Vg / (Vg + Vf * ((1.0 - x) / x));
            }





            // A NaN or infinite vr, as when both flows are zero, uses the default Fm of 0.475.
            if ((double.IsNaN(vr) || double.IsInfinity(vr)))
            {
                _sizingParameters.Fm_forVr = 0.475;
           
            }
            else
            {              

                // The current culture's decimal separator is swapped for '.', because DataTable
                // filter expressions parse numbers in invariant format.
                if (_sizingDataFromUserInput.dtTwoPhaseFm != null &&
                    _sizingDataFromUserInput.dtTwoPhaseFm.Select("TwoPhase_Vr <= " + vr.ToString().Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".")) != null &&
                _sizingDataFromUserInput.dtTwoPhaseFm.Select("TwoPhase_Vr >= " + vr.ToString().Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".")) != null)
                {

                    // x_1 is the last row at or below vr and x_2 the first row at or above it.
                    // This brackets vr only if the rows come back in ascending TwoPhase_Vr order.
                    DataRow x_1 = _sizingDataFromUserInput.dtTwoPhaseFm.Select("TwoPhase_Vr <= " + vr.ToString().Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".")).LastOrDefault();
                    DataRow x_2 = _sizingDataFromUserInput.dtTwoPhaseFm.Select("TwoPhase_Vr >= " + vr.ToString().Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".")).FirstOrDefault();

                    // A vr below every table entry uses the first row for the lower point. A vr
                    // above every entry uses the last row for the upper point.
                    if (x_1 == null)
                    {
                        x_1 = _sizingDataFromUserInput.dtTwoPhaseFm.Rows[0];
                    }
                    if (x_2 == null)
                    {
                        x_2 = _sizingDataFromUserInput.dtTwoPhaseFm.Rows[_sizingDataFromUserInput.dtTwoPhaseFm.Rows.Count - 1];
                    }


                    double x1 = Convert.ToDouble(x_1["TwoPhase_Vr"]);
                    double x2 = Convert.ToDouble(x_2["TwoPhase_Vr"]);

                    double y1 = Convert.ToDouble(x_1["TwoPhase_Fm"]);
                    double y2 = Convert.ToDouble(x_2["TwoPhase_Fm"]);


                    // Fm is interpolated at vr between (x1, y1) and (x2, y2).
                    _sizingParameters.Fm_forVr = UnitConversion.Interpolate(vr, x1, x2, y1, y2);
                }
                else
                {
                    _sizingParameters.Fm_forVr = 0.475;
                }
            }
            // Example: liquid Cv 20, gas Cv 30 and Fm 0.2 give Cv = 50 · 1.2 = 60.
            _sizingParameters.Cv = ((_sizingParameters.CV_InputLiquidForTwoPhase + _sizingParameters.CV_InputGasForTwoPhase) * (1 + _sizingParameters.Fm_forVr));
        }
        /// <summary>
        /// Iterative form of the separate-drop formula, run for at most ten passes. Each pass
        /// computes Cv, then updates Fp and FLp, estimates the percent opening from dtCvData, and
        /// re-reads FL and Xt at that opening for the next pass. The liquid limit uses Xtp =
        /// √(Pv/Pc) in place of FL². Iteration stops once Cv no longer increases.
        /// </summary>
        private void CvMethod_FlowControlManual(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {

          
            double FS = 63.3;
            //Find dominant fluid
            double Q1 = _sizingParameters.W_InStandardUnit / (62.4 * _sizingParameters.Gf);


            _sizingParameters.Temperature_InStandardUnit = UnitConversion.ConvertTemperature(_sizingParameters.T1, _sizingDataFromUserInput.temperatureUnit, UnitConversion.UOM_DEGR);
            // P1_InStandardUnit is still the psia value from CalculateSizingParameters. Only
            // temperature and P2 are reconverted here.
            _sizingParameters.P2_InStandardUnit = UnitConversion.ConvertPressureBar(_sizingParameters.P2, _sizingDataFromUserInput.pressureUnit, UOMConversion.UnitConversion.UOM_PSIA);

            double Q2 = (_sizingParameters.Q_InStandardUnit * (_sizingParameters.Temperature_InStandardUnit)) / (2.7 * _sizingParameters.Gg * _sizingParameters.P2_InStandardUnit);
            if (Q1 >= Q2)
            {
                _sizingParameters.DominantFluid = 8001;//Liquid
            }
            else
            {
                _sizingParameters.DominantFluid = 8002;//Gas
            }

            double Delta_P = (_sizingParameters.P1_InStandardUnit - _sizingParameters.P2_InStandardUnit) / _sizingParameters.P1_InStandardUnit;               
            double Xq = _sizingParameters.Q_InStandardUnit / (_sizingParameters.Q_InStandardUnit + _sizingParameters.W_InStandardUnit);            
           double Xw = _sizingParameters.W_InStandardUnit / (_sizingParameters.Q_InStandardUnit + _sizingParameters.W_InStandardUnit);
            double G = (_sizingParameters.Temperature_InStandardUnit) / (2.7 * (_sizingParameters.P1_InStandardUnit) * _sizingParameters.Gg);
            double GV = 1 / (62.4 * _sizingParameters.Gf);
            double deltaP = (_sizingParameters.P1_InStandardUnit - _sizingParameters.P2_InStandardUnit);
            double P10 = UOMConversion.UnitConversion.ConvertPressure(_sizingParameters.P1, _sizingDataFromUserInput.pressureUnit, UnitConversion.UOM_PSIA);
            double P20 = UOMConversion.UnitConversion.ConvertPressure(_sizingParameters.P2, _sizingDataFromUserInput.pressureUnit, UnitConversion.UOM_PSIA);

            deltaP = P10 - P20;
            double cvOld = 0;
            // Delta_P is fixed before the loop. The choke test still changes between passes
            // because Xt is re-read from the table each time.
            for (int i = 0; i < 10; i++)
            {

                double deltaP_ForCalculation;
                if (Delta_P > (_sizingParameters.Fk * _sizingParameters.Xt))
                {
                    deltaP_ForCalculation = _sizingParameters.Fk * _sizingParameters.Xt;
                    _sizingParameters.DeltaPMax = _sizingParameters.Fk * _sizingParameters.Xt;

                }

                else
                {
                    deltaP_ForCalculation = Delta_P;
                }
                _sizingParameters.DeltaPMax = _sizingParameters.Fk * _sizingParameters.Xt;
                double deno1 = 1 - (deltaP_ForCalculation / (3 * _sizingParameters.Fk * _sizingParameters.Xt));
                // Only the first pass can reset Fp to 1, because later passes always carry a
                // computed Cv.
                if (_sizingParameters.Cv == 0)
                    _sizingParameters.Fp = 1.0;

                double TaoF = _sizingParameters.Fk * _sizingParameters.Xt * P10;
                double dP = 0;
                if (deltaP < TaoF)
                {
                    dP = deltaP;
                }
                else
                {
                    dP = TaoF;
                }

                double deltaP_modified = 0;
                double Pv1 = UOMConversion.UnitConversion.ConvertPressure(_sizingParameters.Pv, _sizingDataFromUserInput.vaporPressureUnit, UnitConversion.UOM_PSIA);
                // Pc uses its own unit field. A Pc of zero makes Xtp infinite.
                double Pc1 = UOMConversion.UnitConversion.ConvertPressure(_sizingParameters.Pc, _sizingDataFromUserInput.criticalPressureUnit, UnitConversion.UOM_PSIA);
                double Xtp = System.Math.Sqrt(Pv1 / Pc1);

                // Example: Pv = 20 and Pc = 3200 give Xtp ≈ 0.0791, tf4 = round(0.9379) = 0.94,
                // dpmax = 100 − 18.8 = 81.2 and FLPv = round(6.42), so the liquid drop is capped
                // at 6.42 psi.
                double tf4 = System.Math.Round(0.96 - 0.28 * Xtp, 2);
                double dpmax = P10 - tf4 * System.Math.Round(Pv1, 2);
                double FLPv = System.Math.Round(Xtp * dpmax, 2);
                if (FLPv == 0)
                {
                    FLPv = 1;
                }
                double TAOe = FLPv;
                if (deltaP < TaoF)
                {
                    dP = deltaP;
                }
                else
                {
                    dP = TaoF;
                }
                if (deltaP < TAOe)
                {
                    deltaP_modified = deltaP;
                }
                else
                {
                    deltaP_modified = TAOe;
                }

                GV = 1 / (62.4 * _sizingParameters.GfLiq_TwoPhase);
                double Term1 = System.Math.Sqrt((Xq * G) / (System.Math.Pow(deno1, 2) * dP) + (Xw * GV) / (deltaP_modified));
                _sizingParameters.Cv = (1 / _sizingParameters.Fp) * (((_sizingParameters.W_InStandardUnit + _sizingParameters.Q_InStandardUnit)) / FS) * Term1;



                // The loop stops on the first pass whose Cv is no larger than the previous one,
                // for example 50, 52, 52. Breaking here skips the Fp, FL and Xt updates, so those
                // keep the values from the pass before. A NaN Cv never satisfies the test and runs
                // all ten passes.
                if (i > 0 && _sizingParameters.Cv / cvOld <= 1)
                {
                    break;
                }
                else
                {
                    cvOld = _sizingParameters.Cv;
                }
                

                //Calculate Fp and FLp coefficients

                objSizingCommon.Calculate_FpCoefficients(_sizingParameters.InletPipeDia_InStandardUnit, _sizingParameters.OutletPipeDia_InStandardUnit, _sizingParameters.ValveInletDia_InStandardUnit,
                 _sizingParameters.ValveOutletDia_InStandardUnit, ref _sizingParameters.KSummation, ref _sizingParameters.Ki);
                objSizingCommon.Calculate_FpFlp(_sizingParameters.ValveInletDia_InStandardUnit, _sizingParameters.KSummation, _sizingParameters.Ki, _sizingParameters.Cv, _sizingParameters.FL, ref _sizingParameters.Fp, ref _sizingParameters.FLp);


                //CV calc, valve % opening
                _sizingParameters.PercentOpen = clsGlobalVariables.CalculateEstimateStroke(_sizingParameters.Cv, _sizingDataFromUserInput.dtCvData, _sizingDataFromUserInput.percentOpenLimit);
                // A non-positive opening from the lookup is treated as fully open, so FL and Xt
                // are then read at 100 percent.
                if (_sizingParameters.PercentOpen <= 0)
                {
                    _sizingParameters.PercentOpen = 100;
                }


                //FL updated CV calc
                _sizingParameters.FL = clsGlobalVariables.CalculateFL_CvTable(_sizingParameters.PercentOpen, _sizingDataFromUserInput.dtFlData);
                // The override is applied again after every table lookup, so a user FL is never
                // replaced by the table value.
                if (_sizingParameters.FL_Overridden > 0)
                {
                    _sizingParameters.FL = _sizingParameters.FL_Overridden;
                }
                //XT  calc
                _sizingParameters.Xt = clsGlobalVariables.CalculateXT_CvTable(_sizingParameters.PercentOpen, _sizingDataFromUserInput.dtXtData);
               
            }

        }


       
    }
}
