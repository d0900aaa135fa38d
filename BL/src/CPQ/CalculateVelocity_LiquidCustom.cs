/*
 * Computes liquid velocities, kinetic energy and a required valve diameter, and writes them into
 * the shared sizingParameters. One volumetric flow is derived from the raw W or Q and a liquid
 * density, then divided by the pipe inlet, pipe outlet, valve outlet and vena contracta areas.
 */
using System;
using ISAValveSizing_v01;
using UOMConversion;

namespace BL.CPQ
{
    public class CalculateVelocity_LiquidCustom : CalculateVelocity
    {
        public override void Calculate_Velocities(ref ISAValveSizing_v01.Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref ISAValveSizing_v01.Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            double Q = 0.0, W = 0.0, r = 0.0, Avc = 0.0;
            Q = _sizingParameters.Q_InStandardUnit;
            W = _sizingParameters.W_InKgh;
            r = _sizingParameters.Gf;
            Avc = base.Avc(_sizingParameters.Cv, _sizingDataFromUserInput.k_Factor);
            double inletArea = UnitConversion.ConvertArea(_sizingParameters.pipeInletArea, 192, 43);
            double outletArea = UnitConversion.ConvertArea(_sizingParameters.pipeOutletArea, 192, 43);
            double valveOutletArea = UnitConversion.ConvertArea(_sizingParameters.valveOutletArea, 192, 43);
            double actualCvArea = UnitConversion.ConvertArea(Avc, 2, 43);
            double v4 = 0.0;
            double v5 = 0.0;
            // Mass flow takes precedence over Q, and FluidState 8003 takes this path even when
            // W_InKgh is 0, using GfLiq_TwoPhase instead of Gf as density. If neither flow is
            // positive, v4 stays 0 and every velocity becomes 0.
            if (W > 0.0 || _sizingDataFromUserInput.FluidState == 8003)
            {
                if (_sizingDataFromUserInput.FluidState == 8003)
                {
                    v4 = UnitConversion.ConvertFlowRate(_sizingParameters.W, _sizingParameters.WUnit, UnitConversion.UOM_M3PS_LIQUID, _sizingParameters.GfLiq_TwoPhase * 1000);

                }
                else
                {
                    v4 = UnitConversion.ConvertFlowRate(_sizingParameters.W, _sizingParameters.WUnit, UnitConversion.UOM_M3PS_LIQUID, _sizingParameters.Gf * 1000);
                }
            }
            else if (Q > 0.0)
            {
                if (W > 0.0)
                {
                    v4 = UnitConversion.ConvertFlowRate(_sizingParameters.W, _sizingParameters.WUnit, UnitConversion.UOM_M3PS_LIQUID, r * 1000);
                }
                else if (Q > 0.0)
                {
                    v4 = UnitConversion.ConvertFlowRate(_sizingParameters.Q, _sizingParameters.QUnit, UnitConversion.UOM_M3PS_LIQUID, r * 1000);
                }
            }
            // The same volumetric flow is divided by each area, so only the area differs between
            // the three velocities.
            _sizingParameters.InletVelocity = v4 / inletArea;
            _sizingParameters.OutletVelocity = v4 / outletArea;
            _sizingParameters.ValveVelocity = v4 / valveOutletArea;
            v5 = v4 / actualCvArea;
            // KineticEnergy uses Gf*1000 on every path, including FluidState 8003.
            double _density = _sizingParameters.Gf * 1000;
            _sizingParameters.KE = KineticEnergy(v5, _density);
            // No Mach numbers are computed for liquids; velocities above 20000 are replaced with
            // -777777.7777777.
            _sizingParameters.MachPipeOutlet = 0;
            _sizingParameters.MachValveOutlet = 0;
            _sizingParameters.InletVelocity = (_sizingParameters.InletVelocity > 20000) ? -777777.7777777 : _sizingParameters.InletVelocity;
            _sizingParameters.OutletVelocity = (_sizingParameters.OutletVelocity > 20000) ? -777777.7777777 : _sizingParameters.OutletVelocity;
            _sizingParameters.ValveVelocity = (_sizingParameters.ValveVelocity > 20000) ? -777777.7777777 : _sizingParameters.ValveVelocity;

            // The required area is the flow divided by velocityTolerence, and the diameter is
            // sqrt(4A/π): an area of 3.1416 gives sqrt(4) = 2.
            double dArea = (v4 / _sizingDataFromUserInput.velocityTolerence);
            double dAreaInMM2 = UnitConversion.ConvertArea(dArea, 43, 192);
            _sizingParameters.ValveDiaRequired_IN = Math.Sqrt((dAreaInMM2 * 4) / (Math.PI));
        }

    }
}
