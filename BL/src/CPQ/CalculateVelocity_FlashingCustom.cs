/*
 * Computes flashing-liquid velocities, kinetic energy and a required valve diameter, and writes
 * them into the shared sizingParameters. A vena contracta pressure from Pvc_Liquid drives NIST
 * fluid lookups for a flashing fraction and for liquid and vapour densities, which are blended
 * into one homogeneous mixture density. That mixture sets the vena contracta velocity and the
 * kinetic energy. The flow is then reworked at downstream pressure, where the new mixture density,
 * or an existing rho2, sets the outlet and valve velocities. The FlashingPercent left in
 * sizingParameters is the downstream value, because it overwrites the vena contracta one.
 */
using System;
using ISAValveSizing_v01;
using UOMConversion;

namespace BL.CPQ
{
    public class CalculateVelocity_FlashingCustom : CalculateVelocity
    {
        public override void Calculate_Velocities(ref ISAValveSizing_v01.Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref ISAValveSizing_v01.Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            // v4 first holds a mass flow and is then divided by a mixture density into a
            // volumetric flow; v8 holds the mixture density of each stage.
            double Q = 0.0, W = 0.0, r = 0.0, Avc = 0.0;
            double v4 = 0.0, v5 = 0.0;
            double v8 = 1.0, Pvs = 0.0;
            Q = _sizingParameters.Q_InStandardUnit;
            W = _sizingParameters.W_InKgh;
            r = _sizingParameters.Gf;
            // Avc is derived from Cv and k_Factor; once converted into actualCvArea it is the area
            // that turns the vena contracta flow into velocity v5.
            Avc = base.Avc(_sizingParameters.Cv, _sizingDataFromUserInput.k_Factor);


            double inletArea = UnitConversion.ConvertArea(_sizingParameters.pipeInletArea, 192, 43);
            double outletArea = UnitConversion.ConvertArea(_sizingParameters.pipeOutletArea, 192, 43);
            double valveOutletArea = UnitConversion.ConvertArea(_sizingParameters.valveOutletArea, 192, 43);
            double actualCvArea = UnitConversion.ConvertArea(Avc, 2, 43);

            double t1 = UnitConversion.ConvertTemperature(_sizingParameters.T1, _sizingDataFromUserInput.temperatureUnit, 15);
            double tpAfterP1NistInK = UnitConversion.ConvertTemperature(_sizingParameters.T2, _sizingDataFromUserInput.temperatureUnit, 15);

            double Pvc = Pvc_Liquid(_sizingParameters.Pv_InStandardUnit, _sizingParameters.Pc_InStandardUnit);
            double Tvc = base.Tvc(_sizingDataFromUserInput.fluidName,
                           _sizingParameters.P1_InStandardUnit, _sizingParameters.P2_InStandardUnit, Pvc, t1, tpAfterP1NistInK);

            // Despite its name, this holds Pvc, a pressure, in converted units; the vena contracta
            // NIST lookups and the first flashing percent use it.
            double TvcAfterNistInBar = UnitConversion.ConvertPressure(Pvc, 8, 12);

            double downStreamPressureInMPA = UnitConversion.ConvertPressureBar(_sizingParameters.P2, _sizingDataFromUserInput.pressureUnit, UnitConversion.UOM_MPAA);
            _sizingParameters.FlashingPercent = CalculateFlashingPercent(_sizingDataFromUserInput.fluidName, _sizingParameters.T1, _sizingDataFromUserInput.temperatureUnit, TvcAfterNistInBar, UnitConversion.UOM_MPAA);

            // Turns the percentage into a 0..1 fraction, e.g. 12.5 becomes 0.125.
            double xFraction = (_sizingParameters.FlashingPercent / 100);
            double tempPvsPressureQuadraticValue = 0;

            // Pvs stays 0 when the NIST result is not numeric, and the density lookups below then
            // receive 0 as their first input.
            string PvsValue = ((object)objNISTFluid.Calculate_Parameters("Pressure Temperature", _sizingDataFromUserInput.fluidName, "Pliq", "SI", downStreamPressureInMPA, 0)).ToString();
            if (double.TryParse(PvsValue, out tempPvsPressureQuadraticValue))
            {
                Pvs = Convert.ToDouble(PvsValue);
            }
            // LiquidPressure stays 0 on a non-numeric result; its only use is as the second input
            // of the vapour density lookup.
            string Pliq = ((object)objNISTFluid.Calculate_Parameters("Pressure Temperature", _sizingDataFromUserInput.fluidName, "Pliq", "SI", TvcAfterNistInBar, 0)).ToString();
            double LiquidPressure = 0;
            if (double.TryParse(Pliq, out tempPvsPressureQuadraticValue))
            {
                LiquidPressure = Convert.ToDouble(Pliq);
            }
            tempPvsPressureQuadraticValue = 0.0;
            string LVRHO = ((object)objNISTFluid.Calculate_Parameters("Density", _sizingDataFromUserInput.fluidName, "TLiq", "SI", Pvs, TvcAfterNistInBar)).ToString();

            if (!double.TryParse(LVRHO, out tempPvsPressureQuadraticValue))
            {
                LVRHO = "0";
            }

            tempPvsPressureQuadraticValue = 0.0;
            string LVVDVA = ((object)objNISTFluid.Calculate_Parameters("VaporDensity", _sizingDataFromUserInput.fluidName, "Pvap", "SI", TvcAfterNistInBar, LiquidPressure)).ToString();

            if (!double.TryParse(LVVDVA, out tempPvsPressureQuadraticValue))
            {
                LVVDVA = "0";
            }


            // Homogeneous mixture density from specific volumes: with x = 0.1, liquid 900 and
            // vapour 10, (0.9/900 + 0.1/10) = 0.011, so v8 is about 90.9.
            v8 = 1 / ((1 - xFraction) / Convert.ToDouble(LVRHO) + (xFraction / Convert.ToDouble(LVVDVA)));
            //Calculate pipeline velocities
            if (W > 0.0)
            {
                // W takes precedence over Q. Both give a mass flow that uses Gf*1000 as density;
                // if neither is positive, v4 stays 0.
                v4 = UnitConversion.convertFlowRateFromKgh(W, UnitConversion.UOM_KGPS, r * 1000);
            }
            else if (Q > 0.0)
            {
                v4 = UnitConversion.ConvertFlowRate(Q, UnitConversion.UOM_M3PHR_LIQUID, UnitConversion.UOM_KGPS, r * 1000);
            }
            // Mass flow divided by the mixture density gives the volumetric flow at vena
            // contracta; through actualCvArea it becomes v5, and KineticEnergy uses that velocity
            // with the same mixture density.
            v4 /= v8;
            v5 = v4 / actualCvArea;
            _sizingParameters.KE = KineticEnergy(v5, v8);

            // Repeated at downstream pressure; the stored FlashingPercent is replaced, and this
            // downstream value is the one tested before the velocities are reported.
            _sizingParameters.FlashingPercent = CalculateFlashingPercent(_sizingDataFromUserInput.fluidName, _sizingParameters.T1, _sizingDataFromUserInput.temperatureUnit, downStreamPressureInMPA, UnitConversion.UOM_MPAA);

            xFraction = (_sizingParameters.FlashingPercent / 100);

            tempPvsPressureQuadraticValue = 0.0;

            // Liquid and vapour densities at downstream pressure, still keyed by Pvs; they give
            // the outlet mixture density with the same formula.
            LVRHO = ((object)objNISTFluid.Calculate_Parameters("Density", _sizingDataFromUserInput.fluidName, "TLiq", "SI", Pvs, downStreamPressureInMPA)).ToString();
            if (!double.TryParse(LVRHO, out tempPvsPressureQuadraticValue))
            {
                LVRHO = "0";
            }
            tempPvsPressureQuadraticValue = 0.0;

            string rhovc = ((object)objNISTFluid.Calculate_Parameters("Density", _sizingDataFromUserInput.fluidName, "Tvap", "SI", Pvs, downStreamPressureInMPA)).ToString();
            if (!double.TryParse(rhovc, out tempPvsPressureQuadraticValue))
            {
                rhovc = "0";
            }
            v8 = 1 / ((1 - xFraction) / Convert.ToDouble(LVRHO) + (xFraction / Convert.ToDouble(rhovc)));

            double actualDensity = 0.0;
            // actualDensity is set only for FluidState 8003 and is taken before the rho2 handling,
            // so it keeps this NIST mixture density even if rho2 is recomputed; for other states
            // it stays 0 and is not used.
            if (_sizingDataFromUserInput.FluidState == 8003)
            {
                actualDensity = v8;
            }
            // A positive rho2 overrides the computed mixture density; a non-positive one is filled
            // in and written back, so later steps see it.
            if (_sizingParameters.rho2 <= 0)
            {
                // For the -777777.7777777 marker, the user rho is shifted by the change between
                // the NIST inlet density and the downstream liquid density, e.g. rho 950, rho1V
                // 940, rho2V 930 gives rhoCD 940. If the inlet lookup fails, rho1V equals rho2V
                // and rhoCD equals rho.
                if (_sizingParameters.rho2 == -777777.7777777)
                {
                    double dsh = UnitConversion.ConvertTemperature(_sizingParameters.T1, _sizingDataFromUserInput.temperatureUnit, 16);
                    double dsp = UnitConversion.ConvertPressure(_sizingParameters.P1, _sizingDataFromUserInput.pressureUnit, 12);
                    string rhoah = Convert.ToString(objNISTFluid.Calculate_Parameters("Density", _sizingDataFromUserInput.fluidName, "TP", "SI", dsh, dsp));
                    if (!double.TryParse(rhoah, out tempPvsPressureQuadraticValue))
                    {
                        rhoah = LVRHO.ToString();
                    }
                    double rho1V = Convert.ToDouble(rhoah);
                    double rho2V = Convert.ToDouble(LVRHO);
                    double rhoCD = _sizingParameters.rho - rho1V + rho2V;
                    _sizingParameters.rho2 = v8 = 1 / ((1 - xFraction) / Convert.ToDouble(rhoCD) + (xFraction / Convert.ToDouble(rhovc)));
                }
                else
                {
                    _sizingParameters.rho2 = v8;
                }
            }
            else
            { v8 = _sizingParameters.rho2; }

            // The second mass flow starts from the raw W or Q in their own units, chosen by
            // whether the standard-unit W or Q was positive.
            if (W > 0.0)
            {
                v4 = UnitConversion.ConvertFlowRate(_sizingParameters.W, _sizingParameters.WUnit, UnitConversion.UOM_KGPS, r * 1000);
            }
            else if (Q > 0.0)
            {
                v4 = UnitConversion.ConvertFlowRate(_sizingParameters.Q, _sizingParameters.QUnit, UnitConversion.UOM_KGPS, r * 1000);
            }


            // The inlet velocity uses the liquid density Gf*1000; the outlet and valve velocities
            // use the downstream mixture density, or actualDensity for FluidState 8003.
            double actualVelocity = v4 / (r * 1000);
            double rhoActualVelocity = v4 / v8;

            if (_sizingDataFromUserInput.FluidState == 8003)
            {
                rhoActualVelocity = v4 / actualDensity;

            }


            _sizingParameters.InletVelocity = actualVelocity / inletArea;
            _sizingParameters.OutletVelocity = rhoActualVelocity / outletArea;
            _sizingParameters.ValveVelocity = rhoActualVelocity / valveOutletArea;
            // With no flashing at downstream pressure, all three velocities become
            // -777777.7777777. Values above 20000 are replaced the same way, and because the
            // marker is negative the caps leave it unchanged.
            if (_sizingParameters.FlashingPercent <= 0)
            {
                _sizingParameters.InletVelocity = -777777.7777777;
                _sizingParameters.OutletVelocity = -777777.7777777;
                _sizingParameters.ValveVelocity = -777777.7777777;
            }
            _sizingParameters.InletVelocity = (_sizingParameters.InletVelocity > 20000) ? -777777.7777777 : _sizingParameters.InletVelocity;
            _sizingParameters.OutletVelocity = (_sizingParameters.OutletVelocity > 20000) ? -777777.7777777 : _sizingParameters.OutletVelocity;
            _sizingParameters.ValveVelocity = (_sizingParameters.ValveVelocity > 20000) ? -777777.7777777 : _sizingParameters.ValveVelocity;

            // No Mach number is computed for flashing flow, so both are zeroed.
            _sizingParameters.MachPipeOutlet = 0;
            _sizingParameters.MachValveOutlet = 0;

            // The required area is the outlet volumetric flow divided by the allowed velocity, and
            // the diameter is sqrt(4A/π): an area of 3.1416 gives sqrt(4) = 2. Any diameter above
            // 100 is replaced with 2.
            double a6 = rhoActualVelocity / _sizingDataFromUserInput.velocityTolerence;
            double a7 = UnitConversion.ConvertArea(a6, 43, 192);
            _sizingParameters.ValveDiaRequired_IN = Math.Sqrt((a7 * 4) / (Math.PI));
            if (_sizingParameters.ValveDiaRequired_IN > 100)
            {
                _sizingParameters.ValveDiaRequired_IN = 2;
            }
        }
    }
}
