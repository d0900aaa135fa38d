/*
 * Computes gas velocities, kinetic energy, Mach numbers and a required valve diameter, and writes
 * them into the shared sizingParameters. The vena contracta pressure comes from Pvc_Gas, or, for
 * sub-critical flow, from a formula in k, Fk and Xt. The vena contracta temperature comes either
 * from NIST enthalpy lookups or from linear interpolation between T1 and T2. From these, the sonic
 * speed and the vena contracta density are derived, which together with the mass flow give the
 * vena contracta velocity and kinetic energy. The inlet velocity comes from the inlet flow
 * conversion with rho1, and the outlet and valve velocities come from rho2, which is computed here
 * when missing.
 */
using System;
using System.Windows.Forms;

using ISAValveSizing_v01;
using UOMConversion;



namespace BL.CPQ
{
    public class CalculateVelocity_GasCustom : CalculateVelocity
    {
        public override void Calculate_Velocities(ref ISAValveSizing_v01.Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref ISAValveSizing_v01.Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            double W = 0.0, Avc = 0.0;
            double v4 = 0.0, v5 = 0.0;

            W = _sizingParameters.W_InKgh;
            Avc = base.Avc(_sizingParameters.Cv, _sizingDataFromUserInput.k_Factor);
            double inletArea = UnitConversion.ConvertArea(_sizingParameters.pipeInletArea, 192, 43);
            double outletArea = UnitConversion.ConvertArea(_sizingParameters.pipeOutletArea, 192, 43);
            double valveOutletArea = UnitConversion.ConvertArea(_sizingParameters.valveOutletArea, 192, 43);
            double actualCvArea = UnitConversion.ConvertArea(Avc, 2, 43);
            double Pvc = 0.0, Tvc = 0.0;
            double T1 = UnitConversion.ConvertTemperature(_sizingParameters.T1, _sizingDataFromUserInput.temperatureUnit, 15);
            double t1_K = UnitConversion.ConvertTemperature(_sizingParameters.T1, _sizingDataFromUserInput.temperatureUnit, 16);
            double T2 = UnitConversion.ConvertTemperature(_sizingParameters.T2, _sizingDataFromUserInput.temperatureUnit, 15);
            double p1_K = UnitConversion.ConvertPressure(_sizingParameters.P1, _sizingDataFromUserInput.pressureUnit, 12);

            // Choked flow keeps this Pvc; the sub-critical branch overwrites it.
            Pvc = Pvc_Gas(_sizingParameters.FL, _sizingParameters.P1_InStandardUnit, _sizingParameters.P2_InStandardUnit);
            // Tvc stays 0 for an OTHER or blank fluidType and becomes 1 for an empty fluidName.
            // The sub-critical branch always recomputes Tvc, so these defaults only reach Vsonic
            // and Rhovc_Critical on choked flow.
            if (_sizingDataFromUserInput.fluidType.ToUpper() != "OTHER" && _sizingDataFromUserInput.fluidType.Trim() != "")
            {
                if (_sizingDataFromUserInput.fluidName == "")
                {
                    Tvc = 1;
                }
                else
                {
                    Tvc = base.Tvc(_sizingDataFromUserInput.fluidName, _sizingParameters.P1_InStandardUnit, _sizingParameters.P2_InStandardUnit, Pvc, T1, T2);
                }
            }
            //Calculating the Tvc;
            if (!(_sizingParameters.IsChoked))
            {
                //sub-critcal
                double k_1 = _sizingParameters.k + 1;
                // For k = 1.4: k_1 = 2.4, k1 = 0.4, k2 ≈ 0.583, k3 ≈ 0.833, k4 = 5, k5 ≈ 0.402,
                // and k6 ≈ 2.0665 × sqrt(0.234) ≈ 1.0006.
                double k1 = _sizingParameters.k - 1;
                double k2 = _sizingParameters.k / k_1;
                double k3 = 2 / k_1;
                double k4 = 2 / k1;
                double k5 = Math.Pow(k3, k4);
                double k6 = 2.0665 * Math.Pow((k2 * k5), 0.5);
                // Evaluated as (1.38/k6) × sqrt(Fk·Xt); with Fk = 1 and Xt = 0.7, Logx ≈ 1.38 ×
                // 0.837 ≈ 1.154, so Logx² ≈ 1.332.
                double Logx = 1.38 / k6 * Math.Pow((_sizingParameters.Fk * _sizingParameters.Xt), 0.5);
                // Pvc = P1 + (P2 − P1)/Logx²; with P1 = 10, P2 = 8 and Logx² = 1.332 this gives
                // about 8.50.
                Pvc = (((_sizingParameters.P2_InStandardUnit - _sizingParameters.P1_InStandardUnit)) / (Math.Pow(Logx, 2))) + _sizingParameters.P1_InStandardUnit;


                // Linear interpolation in pressure: with T1 = 300, T2 = 290, P1 = 10, P2 = 8 and
                // Pvc = 8.5, the slope is 5, so Tvc = 300 − 5 × 1.5 = 292.5.
                if (_sizingDataFromUserInput.fluidName.ToUpper() == "OTHER" || _sizingDataFromUserInput.fluidName == "" || _sizingDataFromUserInput.fluidType.ToUpper() == "OTHER")
                {
                    double slope_t = ((T1 - T2) / (_sizingParameters.P1_InStandardUnit - _sizingParameters.P2_InStandardUnit));
                    Tvc = (T1 - (slope_t * (_sizingParameters.P1_InStandardUnit - Pvc)));
                }
                else
                {
                    // NIST route: the enthalpy at inlet P1/T1 is taken, then the temperature at
                    // Pvc for that same enthalpy; a non-numeric enthalpy becomes 0.
                    double pvc_Kpa = UnitConversion.ConvertPressure(Pvc, 8, 12);
                    string TvcPressureQuadraticValue1 = objNISTFluid.Calculate_Parameters("Enthalpy", _sizingDataFromUserInput.fluidName, "PT", "Molar SI", p1_K, t1_K).ToString();
                    double TvcPressureQuadraticValue;
                    if (!double.TryParse(TvcPressureQuadraticValue1, out TvcPressureQuadraticValue))
                    {
                        TvcPressureQuadraticValue1 = "0";
                    }
                    double TvcPressureQuadraticValue2 = Convert.ToDouble(TvcPressureQuadraticValue1);
                    string Pliq = objNISTFluid.Calculate_Parameters("Pressure Temperature", _sizingDataFromUserInput.fluidName, "PH", "Molar SI", pvc_Kpa, TvcPressureQuadraticValue2).ToString();


                    // If the temperature lookup fails, the interpolated Tvc is formatted into Pliq
                    // so the parse below succeeds. The failed TryParse leaves the out value at 0,
                    // so the unit conversion is skipped and the interpolated value stays in the
                    // same scale as T1.
                    if (!double.TryParse(Pliq, out TvcPressureQuadraticValue))
                    {
                        double slope_t1 = ((T1 - T2) / (_sizingParameters.P1_InStandardUnit - _sizingParameters.P2_InStandardUnit));
                        Tvc = (T1 - (slope_t1 * (_sizingParameters.P1_InStandardUnit - Pvc)));
                        Pliq = String.Format("{0}", Tvc);
                    }
                    Tvc = Convert.ToDouble(Pliq);

                    if (TvcPressureQuadraticValue > 0) { Tvc = UnitConversion.ConvertTemperature(Tvc, 16, 15); }

                }



            }

            // A sonic speed of 0 is replaced with 1, so the Mach and diameter divisions stay
            // finite.
            double v3Ratio = Vsonic(_sizingParameters.k, _sizingParameters.Mw, Tvc);
            v3Ratio = (v3Ratio == 0) ? 1 : v3Ratio;

            // Uses the standard-unit mass flow, or Q when W is zero. FluidState 8003 overrides
            // this by converting the raw Q from QUnit.
            W = (_sizingParameters.W_InStandardUnit == 0) ? _sizingParameters.Q_InStandardUnit : _sizingParameters.W_InStandardUnit;
            if (_sizingDataFromUserInput.FluidState == 8003)
            {
                W = UnitConversion.ConvertGasFlowRate(_sizingParameters.Q, _sizingParameters.QUnit, UnitConversion.UOM_KGPHR, _sizingParameters.rho1, _sizingParameters.Temperature_InStandardUnit, _sizingParameters.P1_InStandardUnit, _sizingParameters.Z);

            }
            double actualVelocity = 0.0;
            // From the same W, v4 is the volumetric flow under inlet conditions, and qInKGPS is
            // the mass flow.
            v4 = UnitConversion.convertGasFlowRateFromKgh(W, UnitConversion.UOM_M3PS_LIQUID, _sizingParameters.rho1, _sizingParameters.Temperature_InStandardUnit, _sizingParameters.P1_InStandardUnit, _sizingParameters.Z);
            double qInKGPS = UnitConversion.convertGasFlowRateFromKgh(W, UnitConversion.UOM_KGPS, _sizingParameters.rho1, _sizingParameters.Temperature_InStandardUnit, _sizingParameters.P1_InStandardUnit, _sizingParameters.Z);
            double rhoMin = 0;
            //if orifice dia flow area is to be considered instead of Cv size
            if (_sizingParameters.IsChoked)
            {
                // Choked: the vena contracta density comes from the mass flow, the sonic speed and
                // Avc in m². Mass flow over density gives a volumetric flow.
                double actualCV_Dia1 = UnitConversion.ConvertArea(Avc, UnitConversion.UOM_MM2, UnitConversion.UOM_M2);
                rhoMin = Rhovc_Critical(qInKGPS, v3Ratio, actualCV_Dia1);
                actualVelocity = qInKGPS / rhoMin;
            }
            else
            {
                // Sub-critical: the density comes from Mw, Pvc, Z and Tvc, and its absolute value
                // keeps the division positive.
                rhoMin = Rhovc_SubCritical(_sizingParameters.Mw, Pvc, _sizingParameters.Z, Tvc);
                rhoMin = Math.Abs(rhoMin);
                actualVelocity = qInKGPS / rhoMin;

            }

            // rho2 is recomputed, and written back to sizingParameters, when it is the marker,
            // zero, or the fluid is generic. The temperature follows T·(p2/p1)^((k−1)/k): 300 K
            // with p2/p1 = 0.5 and k = 1.4 gives about 246 K.
            if (_sizingParameters.rho2 == -777777.7777777 || _sizingParameters.rho2 == 0.0 || _sizingDataFromUserInput.fluidName.ToUpper() == "OTHER" || _sizingDataFromUserInput.fluidName == "" || _sizingDataFromUserInput.fluidType.ToUpper() == "OTHER")
            {
                double p1_MPA = UnitConversion.ConvertPressure(_sizingParameters.P1, _sizingDataFromUserInput.pressureUnit, 170);
                double p2_MPA = UnitConversion.ConvertPressure(_sizingParameters.P2, _sizingDataFromUserInput.pressureUnit, 170);


                double TT2 = _sizingParameters.Temperature_InStandardUnit * Math.Pow((p2_MPA / p1_MPA), ((_sizingParameters.k - 1.0000) / _sizingParameters.k));
                _sizingParameters.rho2 = (3.484484002886697 * ((_sizingParameters.Gg * p2_MPA) / (TT2 * _sizingParameters.Z)) / 1000);

            }
            // Outlet and valve velocities use rho2; the inlet velocity uses v4.
            double rhoactualVelocity = qInKGPS / _sizingParameters.rho2;
            _sizingParameters.InletVelocity = v4 / inletArea;
            _sizingParameters.OutletVelocity = rhoactualVelocity / outletArea;
            _sizingParameters.ValveVelocity = rhoactualVelocity / valveOutletArea;

            // v5 is the vena contracta velocity through Avc, and KineticEnergy pairs it with that
            // vena contracta density.
            v5 = actualVelocity / actualCvArea;
            // v5 for Kinetic
            _sizingParameters.KE = KineticEnergy(v5, rhoMin);
            // The Mach numbers are taken before the 20000 caps, so they use uncapped velocities.
            _sizingParameters.MachPipeOutlet = _sizingParameters.OutletVelocity / v3Ratio;
            _sizingParameters.MachValveOutlet = _sizingParameters.ValveVelocity / v3Ratio;
            _sizingParameters.InletVelocity = (_sizingParameters.InletVelocity > 20000) ? -777777.7777777 : _sizingParameters.InletVelocity;
            _sizingParameters.OutletVelocity = (_sizingParameters.OutletVelocity > 20000) ? -777777.7777777 : _sizingParameters.OutletVelocity;
            _sizingParameters.ValveVelocity = (_sizingParameters.ValveVelocity > 20000) ? -777777.7777777 : _sizingParameters.ValveVelocity;
            // The allowed velocity is velocityTolerence times the sonic speed, and the diameter is
            // sqrt(4A/π) of the resulting area; no upper cap is applied here.
            double a6 = v4 / (_sizingDataFromUserInput.velocityTolerence * v3Ratio);
            double a7 = UnitConversion.ConvertArea(a6, 43, 192);
            _sizingParameters.ValveDiaRequired_IN = Math.Sqrt((a7 * 4) / (Math.PI));
        }
    }
}
