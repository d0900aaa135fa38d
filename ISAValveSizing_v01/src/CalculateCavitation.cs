/*
 * Classifies a sized valve's cavitation state and stores the sigma values and scale factors it
 * derives in the shared sizingParameters structure. First Sizing_CommonFunctions fills KSummation
 * and Ki. The method then derives Fp, the process sigma, the size and pressure scale effects,
 * SigmaV, SigmaP and the incipient-cavitation pressure drop. Cv, the pressures, the diameters,
 * SigmaMR and FlowStateCondition must already be set, and the scale references come from the user
 * input.
 */
using System;
using UOMConversion;
using static ISAValveSizing_v01.Sizing_DataStructures;


namespace ISAValveSizing_v01
{
    public class CalculateCavitation
    {
        public virtual void Calculate_Cavitation(ref sizingDataFromUserInput _sizingDataFromUserInput, ref sizingParameters _sizingParameters)
        {
            try
            {
                double _constantPsi = 890;

                _sizingParameters.Status = 0;

                // Calculate Fp start
                Sizing_CommonFunctions objSizingCommonFunctions = new Sizing_CommonFunctions();
                // Must run before the Fp formula, which reads the KSummation this call writes.
                objSizingCommonFunctions.Calculate_FpCoefficients(_sizingParameters.InletPipeDia_InStandardUnit, _sizingParameters.OutletPipeDia_InStandardUnit, _sizingParameters.ValveInletDia_InStandardUnit, _sizingParameters.ValveOutletDia_InStandardUnit, ref _sizingParameters.KSummation, ref _sizingParameters.Ki);

                if (!double.IsNaN(_sizingParameters.Cv) && !double.IsInfinity(_sizingParameters.Cv))
                {
                    // With KSummation 0, Fp is exactly 1, and it falls as KSummation or Cv / d²
                    // grows. A non-finite Cv falls back to Fp = 1.
                    _sizingParameters.Fp = 1.0 / Math.Sqrt(1.0 + (_sizingParameters.KSummation / 0.00214) * Math.Pow(((_sizingParameters.Cv) / Math.Pow(_sizingParameters.ValveInletDia_InStandardUnit, 2)), 2));
                }
                else
                {
                    _sizingParameters.Fp = 1;
                }
                //Calculate Fp end

                long pUOM = (long)_sizingDataFromUserInput.vaporPressureUnit;
                double vaporPressure = UnitConversion.ConvertPressure(_sizingParameters.Pv, pUOM, UnitConversion.UOM_PSIA);

                double dref = _sizingDataFromUserInput.dref_sigma;
                double p1pvref = _sizingDataFromUserInput.p1pvref_sigma;
                double aSigma = _sizingDataFromUserInput.a_sigma;

                // P1 100, Pv 10 and P2 40 psia give 90 / 60 = 1.5. Equal P1 and P2 make it
                // infinite, which fails the ProcessSigma < SigmaP test below and ends at Status 0.
                _sizingParameters.ProcessSigma = (_sizingParameters.P1_Inpsia - vaporPressure) / (_sizingParameters.P1_Inpsia - _sizingParameters.P2_Inpsia);

                //Size scale effect
                if (!double.IsNaN(_sizingParameters.Cv) && !double.IsInfinity(_sizingParameters.Cv))
                {
                    // Cv 100 at 4 in gives 0.068 × 6.25^0.25 ≈ 0.1075, so with dref 2 SSE ≈ 1.077.
                    // A non-finite Cv leaves the stored SSE as it was.
                    double sizeScaleExponent = 0.068 * Math.Pow(_sizingParameters.Cv / (_sizingParameters.ValveInletDia_InInch * _sizingParameters.ValveInletDia_InInch), 0.25);
                    _sizingParameters.SSE = Math.Pow(_sizingParameters.ValveInletDia_InInch / dref, sizeScaleExponent);
                }

                //Pressure scale effect
                _sizingParameters.PSE = Math.Pow((_sizingParameters.P1_Inpsia - vaporPressure) / p1pvref, aSigma);
                _sizingParameters.SigmaV = (_sizingParameters.SigmaMR * _sizingParameters.SSE - 1.0) * _sizingParameters.PSE + 1.0;

                // Both coefficients are 0 when the valve and pipe inlet diameters match; a 4 in
                // valve in a 6 in pipe gives KB1 ≈ 0.802 and K1 ≈ 0.154.
                double KB1 = 1.0 - Math.Pow(_sizingParameters.ValveInletDia_InInch, 4) / Math.Pow(_sizingParameters.InletPipeDia_InInch, 4);
                double K1 = 0.5 * Math.Pow(1.0 - Math.Pow(_sizingParameters.ValveInletDia_InInch, 2) / Math.Pow(_sizingParameters.InletPipeDia_InInch, 2), 2);

                if (!double.IsNaN(_sizingParameters.Cv) && !double.IsInfinity(_sizingParameters.Cv))
                {
                    _sizingParameters.SigmaP = Math.Pow(_sizingParameters.Fp, 2) * (_sizingParameters.SigmaV + (K1 + KB1) * Math.Pow(_sizingParameters.Cv, 2) / (_constantPsi * Math.Pow(_sizingParameters.ValveInletDia_InInch, 4)));
                    // A zero inlet diameter, for example, makes the loss term infinite, so SigmaP
                    // is stored as 0.
                    if (double.IsNaN(_sizingParameters.SigmaP) || double.IsInfinity(_sizingParameters.SigmaP))
                    {
                        _sizingParameters.SigmaP = 0;
                    }
                }

                // The incipient-cavitation drop is (P1 − Pv) / SigmaMR in bara; a SigmaMR of 0
                // makes it infinite.
                double invSigmaMR = 1.0 / _sizingParameters.SigmaMR;
                double vaporPressureBara = UnitConversion.ConvertPressure(_sizingParameters.Pv, pUOM, UnitConversion.UOM_BARA);
                double P1_bara = UnitConversion.ConvertPressure(_sizingParameters.P1, _sizingDataFromUserInput.pressureUnit, UnitConversion.UOM_BARA);
                _sizingParameters.DeltaPIncipientCav = invSigmaMR * (P1_bara - vaporPressureBara);

                if (_sizingParameters.FlowStateCondition == (long)FlowState.CHOKED)
                {
                    _sizingParameters.Status = (int)ValveStatus.Profile_Unacceptable;
                }
                else if (_sizingParameters.ProcessSigma < _sizingParameters.SigmaP)
                {
                    // Inside the cavitating range, a sigma above 1.7 still reports not cavitating,
                    // and a sigma from 1.5 to 1.7 is incipient only when it also lies between
                    // SigmaV and SigmaMR.
                    if (_sizingParameters.ProcessSigma > 1.7)
                    {
                        _sizingParameters.Status = (int)ValveStatus.NOTCAVITATING;
                    }
                    else if ((_sizingParameters.ProcessSigma > 1.5) && (_sizingParameters.SigmaMR >= _sizingParameters.ProcessSigma) && (_sizingParameters.ProcessSigma >= _sizingParameters.SigmaV))
                    {
                        _sizingParameters.Status = (int)ValveStatus.INCIPIENT;
                    }
                    else
                    {
                        _sizingParameters.Status = (int)ValveStatus.CAVITATING;
                    }
                }
                else
                {
                    _sizingParameters.Status = 0;
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }
    }
}
