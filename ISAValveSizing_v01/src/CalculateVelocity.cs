/*
 * Computes flow velocities at the pipe inlet, valve, pipe outlet and outlet end connection,
 * writing them in place into the sizingParameters structure passed by ref. The base class holds a
 * fluid-property library instance and the gas constant R. It also holds an empty
 * Calculate_Velocities, a flashing-fraction routine, and small vena contracta and kinetic-energy
 * formulas that turn NaN or infinite results into 0. Each subclass overrides Calculate_Velocities
 * for one fluid type. The gas, air and steam overrides first fill rho1 when it is still 0, and the
 * flashing override stores FlashingPercent before using it.
 */
using System;
using static ISAValveSizing_v01.Sizing_DataStructures;
using UOMConversion;

namespace ISAValveSizing_v01
{
    public class CalculateVelocity
    {
        //Nist Fluid Library
        public NISTFluidLibrary objNISTFluid = new NISTFluidLibrary();

        /// <summary>
        /// Universal gas constant in J/(kmol·K); divided by a molar mass in kg/kmol it gives the
        /// specific gas constant used by Rhovc_SubCritical and Vsonic.
        /// </summary>
        public double R = 8314;

        public virtual void Calculate_Velocities(ref sizingDataFromUserInput _sizingDataFromUserInput, ref sizingParameters _sizingParameters)
        { }

        /// <summary>
        /// Returns the flashed fraction in percent as (liquid enthalpy at the inlet temperature −
        /// liquid enthalpy at P2) / latent heat at P2. The temperature is converted to °F and P2 to
        /// psia before the three library lookups, and if any lookup does not parse as a number the
        /// method returns 0 at once.
        /// </summary>
        public double CalculateFlashingPercent(string fluidName, double temp, long tempUOM, double pressP2, long pressUOM)
        {
            double flashingPercent = 0.0;

            temp = UnitConversion.ConvertTemperature(temp, tempUOM, UnitConversion.UOM_DEGF);
            pressP2 = UnitConversion.ConvertPressureBar(pressP2, pressUOM, UnitConversion.UOM_PSIA);

            double result = 0.0;

            //Calculate the Enthalpy of liquid at bubble point 
            string strEnthalpyLiquidAtBubblePoint = objNISTFluid.Calculate_Parameters("Enthalpy", fluidName, "Tliq", "E", temp, 0.0).ToString();
            if (double.TryParse(strEnthalpyLiquidAtBubblePoint, out result))
            {}
            else
            {
                strEnthalpyLiquidAtBubblePoint = "0.0";
                return 0.0;
            }

            //Calculate the Enthalpy of liquid at Dew Point 
            result = 0.0;
            string strEnthalpyLiquidAtDewPoint = objNISTFluid.Calculate_Parameters("Enthalpy", fluidName, "Pliq", "E", pressP2, 0.0).ToString();
            if (double.TryParse(strEnthalpyLiquidAtDewPoint, out result))
            {}
            else
            {
                strEnthalpyLiquidAtDewPoint = "0.0";
                return 0.0;
            }

            //Calculate to Latent Heat  
            result = 0.0;
            string strenthalpyLatentHeat = objNISTFluid.Calculate_Parameters("LatentHeat", fluidName, "P", "E", pressP2, 0.0).ToString();
            if (double.TryParse(strenthalpyLatentHeat, out result))
            {}
            else
            {
                strenthalpyLatentHeat = "1.0";
                return 0.0;
            }

            // Enthalpies 500 and 400 with latent heat 800 give 100 / 800 × 100 = 12.5 %. The
            // result is not clamped, so a lower inlet enthalpy gives a negative percentage.
            flashingPercent = ((Convert.ToDouble(strEnthalpyLiquidAtBubblePoint) - Convert.ToDouble(strEnthalpyLiquidAtDewPoint)) / Convert.ToDouble(strenthalpyLatentHeat)) * 100;

            return flashingPercent;
        }

        public double Avc(double Cv, double k_factor)
        {
            double Avc = Cv * k_factor;

            if (double.IsInfinity(Avc) || double.IsNaN(Avc))
            {
                Avc = 0;
            }

            return Avc;
        }

        public double Pvc_Liquid(double Pv_bara, double Pc_bara)
        {
            // Vapour pressure is scaled by 0.96 − 0.28·√(Pv / Pc): Pv 1 and Pc 221 bara give
            // √0.00452 ≈ 0.067, a factor ≈ 0.941 and Pvc ≈ 0.941 bara. Pc 0 yields infinity, which
            // is returned as 0.
            double Pvc_bara = Pv_bara * (0.96 - 0.28 * Math.Sqrt(Pv_bara / Pc_bara));

            if (double.IsInfinity(Pvc_bara) || double.IsNaN(Pvc_bara))
            {
                Pvc_bara = 0;
            }

            return Pvc_bara;
        }

        public double Pvc_Gas(double Fl, double P1_Bara, double P2_Bara)
        {
            // Equals P1 − (P1 − P2) / Fl²: P1 10, P2 6 and Fl 0.9 give 10 − 4 / 0.81 ≈ 5.06 bara.
            // P2 above P1 takes the root of a negative number and returns 0, while equal pressures
            // give Fl / 0 = infinity and so Pvc = P1.
            double Pvc_bara = P1_Bara - (1 / Math.Pow(Fl / (Math.Sqrt(P1_Bara - P2_Bara)), 2));

            if (double.IsInfinity(Pvc_bara) || double.IsNaN(Pvc_bara))
            {
                Pvc_bara = 0;
            }

            return Pvc_bara;
        }

        public double Tvc(string fluidName, double P1_bara, double P2_bara, double Pvc_bara, double T1_C, double T2_C)
        {
            double Tvc_C = 0;

            double Jt = 0;

            string strJt = objNISTFluid.Calculate_Parameters("JouleThomson", fluidName, "PT", "MEunits", P1_bara, T1_C).ToString();
            // The temperature-per-pressure slope comes from the inlet and outlet states and is
            // extended linearly to Pvc. T1 50 and T2 45 °C over 10 to 5 bara give 1 °C/bar, so Pvc
            // 3 gives Tvc = 50 − 7 = 43 °C. Equal P1 and P2 make the slope non-finite and the
            // result 0.
            Jt = (T1_C - T2_C) / (P1_bara - P2_bara);
            Tvc_C = T1_C - (Jt * (P1_bara - Pvc_bara));

            if (double.IsInfinity(Tvc_C) || double.IsNaN(Tvc_C))
            {
                Tvc_C = 0;
            }

            return Tvc_C;
        }

        public double Rhovc_SubCritical(double Mw, double Pvc, double Z, double Tvc)
        {
            double Rho_vc = 0;

            // Ideal-gas density, with Pvc in bar turned into Pa by 10⁵ and Tvc in °C turned into
            // K: Mw 28.97, Pvc 1, Z 1 and Tvc 15 give 2 897 000 / (8314 × 288.15) ≈ 1.21 kg/m³.
            Rho_vc = (Mw * Pvc * Math.Pow(10, 5)) / (Z * R * (273.15 + Tvc));

            if (double.IsInfinity(Rho_vc) || double.IsNaN(Rho_vc))
            {
                Rho_vc = 0;
            }

            return Rho_vc;
        }

        public double Rhovc_Critical(double W_kgs, double dVSonic, double Avc)
        {
            double Rho_vc = 0;

            // Continuity solved for density, mass flow over sonic velocity times vena contracta
            // area; a zero velocity or area gives infinity, which is returned as 0.
            Rho_vc = W_kgs / (dVSonic * Avc);

            if (double.IsInfinity(Rho_vc) || double.IsNaN(Rho_vc))
            {
                Rho_vc = 0;
            }

            return Rho_vc;
        }

        public double Vsonic(double k, double Mw, double Tvc)
        {
            double Vsonic = 0;

            // Ideal-gas sound speed √(k·R/Mw·T) with Tvc in °C: k 1.4, Mw 28.97 and Tvc 15 give
            // √(1.4 × 286.99 × 288.15) ≈ 340 m/s. A temperature below −273.15 °C gives NaN, which
            // is returned as 0.
            Vsonic = Math.Sqrt(k * (R / Mw) * (Tvc + 273.15));

            if (double.IsInfinity(Vsonic) || double.IsNaN(Vsonic))
            {
                Vsonic = 0;
            }

            return Vsonic;
        }

        public double KineticEnergy(double ValveVelocity, double densityKgM3)
        {
            // ½·ρ·v² divided by 1000: density 1000 kg/m³ at 3 m/s gives 4500 / 1000 = 4.5, which
            // is kPa when the inputs are in kg/m³ and m/s.
            double dKE = (0.5 * densityKgM3 * Math.Pow(ValveVelocity, 2)) / 1000;

            if (double.IsInfinity(dKE) || double.IsNaN(dKE))
            {
                dKE = 0;
            }

            return dKE;
        }
    }

    /// <summary>
    /// Calculate velocity of LIQUID
    /// </summary>
    public class CalculateVelocity_Liquid : CalculateVelocity
    {
        public override void Calculate_Velocities(ref sizingDataFromUserInput _sizingDataFromUserInput, ref sizingParameters _sizingParameters)
        {
            double Q_InM3ph = _sizingParameters.Q_InStandardUnit;
            double W_InKgph = _sizingParameters.W_InKgh;
            double gf = _sizingParameters.Gf;
            double d1 = _sizingParameters.InletPipeDia_MM;
            double d2 = _sizingParameters.OutletPipeDia_MM;
            double dV = _sizingParameters.ValveSize_InMM;
            double dE = _sizingParameters.OutletEndConnSize_MM;
            long OutputVelocityUOM = (long)_sizingDataFromUserInput.velocityUnit;
            double Q = 0;
            try
            {
                // Mass flow takes priority over volumetric flow. With FluidState 8003,
                // W_InStandardUnit is converted from lb/h; otherwise W_InKgh is converted from
                // kg/h, both to m³/h at density gf × 1000. With neither a mass flow nor a positive
                // Q_InM3ph, Q stays 0 and the velocities come out 0 for non-zero diameters.
                if (W_InKgph > 0 || _sizingDataFromUserInput.FluidState == 8003)
                {
                    if (_sizingDataFromUserInput.FluidState == 8003)
                    {
                        Q = UnitConversion.ConvertFlowRate(_sizingParameters.W_InStandardUnit, UnitConversion.UOM_LBPHR, UnitConversion.UOM_M3PHR_LIQUID, gf * 1000);
                    }
                    else
                    {
                        Q = UnitConversion.convertFlowRateFromKgh(W_InKgph, UnitConversion.UOM_M3PHR_LIQUID, gf * 1000);
                    }
                }
                else if (Q_InM3ph > 0)
                {
                    Q = Q_InM3ph;
                }


                // 354 ≈ 10⁶ × 4 / (3600 π) turns m³/h through a bore in mm into m/s: 100 m³/h in a
                // 100 mm bore gives 354 × 100 / 10 000 = 3.54 m/s.
                _sizingParameters.InletVelocity = 354 * Q / Math.Pow(d1, 2);
                _sizingParameters.OutletVelocity = 354 * Q / Math.Pow(d2, 2);
                _sizingParameters.ValveVelocity = 354 * Q / Math.Pow(dV, 2);
                _sizingParameters.OutletEndConnVelocity = 354 * Q / Math.Pow(dE, 2);

                // The formulas above produce m/s, so each value is converted from UOM_MS to the
                // requested velocity unit.
                _sizingParameters.InletVelocity = UnitConversion.ConvertVelocity(_sizingParameters.InletVelocity, UnitConversion.UOM_MS, OutputVelocityUOM);
                _sizingParameters.OutletVelocity = UnitConversion.ConvertVelocity(_sizingParameters.OutletVelocity, UnitConversion.UOM_MS, OutputVelocityUOM);
                _sizingParameters.ValveVelocity = UnitConversion.ConvertVelocity(_sizingParameters.ValveVelocity, UnitConversion.UOM_MS, OutputVelocityUOM);
                _sizingParameters.OutletEndConnVelocity = UnitConversion.ConvertVelocity(_sizingParameters.OutletEndConnVelocity, UnitConversion.UOM_MS, OutputVelocityUOM);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }

    /// <summary>
    /// Calculate velocity of GAS
    /// </summary>
    public class CalculateVelocity_Gas : CalculateVelocity
    {
        public override void Calculate_Velocities(ref sizingDataFromUserInput _sizingDataFromUserInput, ref sizingParameters _sizingParameters)
        {
            try
            {
                double rho1 = 0;

                // Density is derived from Mw, P1, temperature and Z only when rho1 is still 0, so
                // a density supplied earlier is kept and reused by the flow conversion below.
                if (_sizingParameters.rho1 == 0)
                {
                    rho1 = 3.484484002886697 * ((_sizingParameters.Mw / 28.97) * (_sizingParameters.P1_InStandardUnit * 100) / (_sizingParameters.Temperature_InStandardUnit * _sizingParameters.Z));
                    _sizingParameters.rho1 = rho1;
                }

                double Q = 0;
                double P2 = 0;
                double T1 = 0;
                double s = 0;
                double sa = 0;
                double sb = 0;
                double sc = 0;

                // Mass flow is used when it is non-zero, otherwise the Q value stands in; with
                // FluidState 8003, Q_InStandardUnit is used regardless and is read as lb/h.
                double WActual = (_sizingParameters.W_InStandardUnit == 0) ? _sizingParameters.Q_InStandardUnit : _sizingParameters.W_InStandardUnit;

                if (_sizingDataFromUserInput.FluidState == 8003)
                {
                    WActual = _sizingParameters.Q_InStandardUnit;
                    //Cnvert flow rate from LB/H to SCFH[ in this case W is same as Q because density is not taken as input]
                    Q = UnitConversion.ConvertGasFlowRate(WActual, UnitConversion.UOM_LBPHR, UnitConversion.UOM_SCFH_GAS, _sizingParameters.rho1, _sizingParameters.Temperature_InStandardUnit, _sizingParameters.P1_InStandardUnit, _sizingParameters.Z);
                }
                else
                {
                    // Otherwise WActual is read as kg/h; both branches end in SCFH using rho1, T1,
                    // P1 and Z.
                    Q = UnitConversion.convertGasFlowRateFromKgh(WActual, UnitConversion.UOM_SCFH_GAS, _sizingParameters.rho1, _sizingParameters.Temperature_InStandardUnit, _sizingParameters.P1_InStandardUnit, _sizingParameters.Z);
                }

                P2 = UnitConversion.ConvertPressureBar(_sizingParameters.P2_InStandardUnit, UnitConversion.UOM_BARA, UnitConversion.UOM_PSIA);

                T1 = UnitConversion.ConvertTemperature(_sizingParameters.Temperature_InStandardUnit, UnitConversion.UOM_DEGK, UnitConversion.UOM_DEGR);

                // Scales standard flow (14.7 psia, 520 °R) to actual flow at outlet pressure P2
                // and inlet temperature T1 by the ideal-gas law, so doubling P2 halves s.
                s = ((14.7) * T1 * Q) / (520 * P2);
                sa = 5574 * _sizingParameters.valveOutletArea * Math.Sqrt((_sizingParameters.k * T1) / (_sizingParameters.Mw));
                sb = 5574 * _sizingParameters.pipeInletArea * Math.Sqrt((_sizingParameters.k * T1) / _sizingParameters.Mw);
                sc = 5574 * _sizingParameters.pipeOutletArea * Math.Sqrt((_sizingParameters.k * T1) / _sizingParameters.Mw);
                double sd = 5574 * _sizingParameters.outletEndConnectionArea * Math.Sqrt((_sizingParameters.k * T1) / _sizingParameters.Mw);

                // Each divisor is an area times 5574·√(k·T1/Mw), a term that grows with the gas's
                // sound speed, and all four locations share the same s. Unlike the liquid
                // override, these results are not converted to the user's velocity unit.
                _sizingParameters.ValveVelocity = s / sa;
                _sizingParameters.InletVelocity = s / sb;
                _sizingParameters.OutletVelocity = s / sc;
                _sizingParameters.OutletEndConnVelocity = s / sd;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }

    /// <summary>
    /// Calculate velocity of AIR
    /// </summary>
    public class CalculateVelocity_Air : CalculateVelocity
    {
        public override void Calculate_Velocities(ref sizingDataFromUserInput _sizingDataFromUserInput, ref sizingParameters _sizingParameters)
        {
            try
            {
                double rho1 = 0;

                if (_sizingParameters.rho1 == 0)
                {
                    rho1 = 3.484484002886697 * ((_sizingParameters.Mw / 28.97) * (_sizingParameters.P1_InStandardUnit * 100) / (_sizingParameters.Temperature_InStandardUnit * _sizingParameters.Z));
                    _sizingParameters.rho1 = rho1;
                }

                double Q = 0;
                double P2 = 0;
                double T1 = 0;
                double s = 0;
                double sa = 0;
                double sb = 0;
                double sc = 0;

                double WActual = (_sizingParameters.W_InStandardUnit == 0) ? _sizingParameters.Q_InStandardUnit : _sizingParameters.W_InStandardUnit;

                if (_sizingDataFromUserInput.FluidState == 8003)
                {
                    WActual = _sizingParameters.Q_InStandardUnit;
                    //Cnvert flow rate from LB/H to SCFH[ in this case W is same as Q because density is not taken as input]
                    Q = UnitConversion.ConvertGasFlowRate(WActual, UnitConversion.UOM_LBPHR, UnitConversion.UOM_SCFH_GAS, _sizingParameters.rho1, _sizingParameters.Temperature_InStandardUnit, _sizingParameters.P1_InStandardUnit, _sizingParameters.Z);
                }
                else
                {
                    Q = UnitConversion.convertGasFlowRateFromKgh(WActual, UnitConversion.UOM_SCFH_GAS, _sizingParameters.rho1, _sizingParameters.Temperature_InStandardUnit, _sizingParameters.P1_InStandardUnit, _sizingParameters.Z);
                }

                P2 = UnitConversion.ConvertPressureBar(_sizingParameters.P2_InStandardUnit, UnitConversion.UOM_BARA, UnitConversion.UOM_PSIA);

                T1 = UnitConversion.ConvertTemperature(_sizingParameters.Temperature_InStandardUnit, UnitConversion.UOM_DEGK, UnitConversion.UOM_DEGR);

                s = ((14.7) * T1 * Q) / (520 * P2);
                // Same steps as the gas override, but the divisor uses a fixed 1225·√T1 in place
                // of 5574·√(k·T1/Mw). The fluid's own k and Mw therefore do not change these
                // velocities, although Mw still enters rho1 and the SCFH conversion.
                sa = 1225 * _sizingParameters.valveOutletArea * Math.Sqrt(T1);
                sb = 1225 * _sizingParameters.pipeInletArea * Math.Sqrt(T1);
                sc = 1225 * _sizingParameters.pipeOutletArea * Math.Sqrt(T1);
                double sd = 1225 * _sizingParameters.outletEndConnectionArea * Math.Sqrt(T1);

                _sizingParameters.ValveVelocity = s / sa;
                _sizingParameters.InletVelocity = s / sb;
                _sizingParameters.OutletVelocity = s / sc;
                _sizingParameters.OutletEndConnVelocity = s / sd;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }

    /// <summary>
    /// Calculate velocity of STEAM
    /// </summary>
    public class CalculateVelocity_Steam : CalculateVelocity
    {
        public override void Calculate_Velocities(ref sizingDataFromUserInput _sizingDataFromUserInput, ref sizingParameters _sizingParameters)
        {
            try
            {
                double T1K = 0;
                double VPIVC = 0;
                double VPIRC = 0;
                double VPIRP = 0;
                double VPICP = 0;
                double W = 0;
                double rho1 = 0;
                double p1MPa = 0;
                double p2MPa = 0;

                if (_sizingParameters.rho1 == 0)
                {
                    rho1 = 3.484484002886697 * ((_sizingParameters.Mw / 28.97) * (_sizingParameters.P1_InStandardUnit * 100) / (_sizingParameters.Temperature_InStandardUnit * _sizingParameters.Z));
                    _sizingParameters.rho1 = rho1;
                }

                double WActual = (_sizingParameters.W_InStandardUnit == 0) ? _sizingParameters.Q_InStandardUnit : _sizingParameters.W_InStandardUnit;

                // With FluidState 8003 the Q value is taken as W directly; otherwise WActual (mass
                // flow, or Q when the mass flow is 0) is converted from kg/h to lb/h.
                if (_sizingDataFromUserInput.FluidState == 8003)
                {
                    WActual = W = _sizingParameters.Q_InStandardUnit;
                }
                else
                {
                    W = UnitConversion.convertGasFlowRateFromKgh(WActual, UnitConversion.UOM_LBPHR, _sizingParameters.rho1, _sizingParameters.Temperature_InStandardUnit, _sizingParameters.P1_InStandardUnit, _sizingParameters.Z);
                }

                p1MPa = UnitConversion.ConvertPressure(_sizingParameters.P1, _sizingDataFromUserInput.pressureUnit, UnitConversion.UOM_MPAA);
                p2MPa = UnitConversion.ConvertPressure(_sizingParameters.P2, _sizingDataFromUserInput.pressureUnit, UnitConversion.UOM_MPAA);

                // The HBPT result at inlet pressure and temperature is passed to both TBPH and
                // VBPH at outlet pressure, so T2 and V2 share that inlet value. T2_StandardUnit is
                // in K, as its conversion back to the user's unit shows.
                double HBPT_p1MPa = clsGlobalVariables.HBPT(ref p1MPa, ref _sizingParameters.Temperature_InStandardUnit);

                _sizingParameters.T2_StandardUnit = clsGlobalVariables.TBPH(ref p2MPa, ref HBPT_p1MPa);
                _sizingParameters.T2 = UnitConversion.convertTemperatureFromDegK(_sizingParameters.T2_StandardUnit, _sizingDataFromUserInput.temperatureUnit);
                _sizingParameters.V2 = clsGlobalVariables.VBPH(ref p2MPa, ref HBPT_p1MPa);
                // VBPT is evaluated at outlet pressure but inlet temperature, not at T2. MO, which
                // is W times this value scaled by 16.01846353, is the numerator for all four
                // velocities.
                VPIRP = clsGlobalVariables.VBPT(ref p2MPa, ref _sizingParameters.Temperature_InStandardUnit);


                double MO = (W * VPIRP);
                MO *= 16.01846353;

                // T1K receives the inlet temperature in °R, the target of this conversion.
                T1K = UnitConversion.ConvertTemperature(_sizingParameters.Temperature_InStandardUnit, UnitConversion.UOM_DEGK, UnitConversion.UOM_DEGR);

                VPIVC = 1514 * _sizingParameters.valveOutletArea * Math.Sqrt(T1K);
                VPIRC = 1514 * _sizingParameters.pipeInletArea * Math.Sqrt(T1K);
                VPICP = 1514 * _sizingParameters.pipeOutletArea * Math.Sqrt(T1K);
                double VPISWITCH = 1514 * _sizingParameters.outletEndConnectionArea * Math.Sqrt(T1K);

                // As in the gas and air overrides, the results are left without a conversion to
                // the user's velocity unit.
                _sizingParameters.ValveVelocity = MO / VPIVC;
                _sizingParameters.InletVelocity = MO / VPIRC;
                _sizingParameters.OutletVelocity = MO / VPICP;
                _sizingParameters.OutletEndConnVelocity = MO / VPISWITCH;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }

    /// <summary>
    /// Calculate velocity of FLASHING liquid
    /// </summary>
    public class CalculateVelocity_Flashing : CalculateVelocity
    {
        public override void Calculate_Velocities(ref sizingDataFromUserInput _sizingDataFromUserInput, ref sizingParameters _sizingParameters)
        {
            // This must come first, because the velocity formulas below read FlashingPercent from
            // the structure; it is computed from T1 and P2 in the user's own units.
            _sizingParameters.FlashingPercent = CalculateFlashingPercent(_sizingDataFromUserInput.fluidName, _sizingParameters.T1, _sizingDataFromUserInput.temperatureUnit, _sizingParameters.P2, _sizingDataFromUserInput.pressureUnit);

            long OutputVelocityUOM = (long)_sizingDataFromUserInput.velocityUnit;

            double Av = _sizingDataFromUserInput.Av;

            // A non-positive user area is replaced by π/4 · valveSize², so the zero check on Av
            // below matters only when valveSize is 0.
            if (_sizingDataFromUserInput.Av <= 0)
            {
                // Calculate Areas for valve, pipeline
                Av = Math.Pow((double)_sizingDataFromUserInput.valveSize, 2) * Math.PI / 4.0;
            }

            // The bore is the outlet pipe OD less two wall thicknesses, and its area uses π/4;
            // InletVelocity is computed against this outlet-pipe area.
            double pipeIDinMM = _sizingDataFromUserInput.outletPipeOD - (_sizingDataFromUserInput.outletPipeWallThickness * 2.0);

            double pipeAreaSq = 0.7853981633974483 * (pipeIDinMM) * (pipeIDinMM);

            double Gf = _sizingParameters.Gf;

            double Q = _sizingParameters.W == 0 ? _sizingParameters.Q : _sizingParameters.W;
            long QUnit = _sizingParameters.WUnit == 0 ? _sizingParameters.QUnit : _sizingParameters.WUnit;

            // Flow goes to kg/h at density Gf * 1000 and then to water-equivalent US gpm at
            // density 1000, because the 20 * Q / A formula expects gpm of water mass.
            Q = UnitConversion.convertFlowRateFromKgh(UnitConversion.convertFlowRateToKgh(Q, QUnit, Gf * 1000.0), UnitConversion.UOM_GPM_LIQUID, 1000.0);

            double P2 = UnitConversion.ConvertPressureBar(_sizingParameters.P2, _sizingDataFromUserInput.pressureUnit, UnitConversion.UOM_PSIA);

            //Calculate T for Pressure P2 
            double result = 0.0;
            // A temperature at P2 is looked up first and feeds both specific-volume lookups; if it
            // does not parse, 0.0 is used and the method carries on.
            string strT2 = objNISTFluid.Calculate_Parameters("Pressure Temperature", _sizingDataFromUserInput.fluidName, "Pliq", "E", P2, 0.0).ToString();
            if (double.TryParse(strT2, out result))
            {}
            else
            {
                strT2 = "0.0";                
            }

            //Calculate Specific Volume @ liwuid
            result = 0.0;
            string strSpecificVolume_L = objNISTFluid.Calculate_Parameters("Volume", _sizingDataFromUserInput.fluidName, "Tliq", "E", Convert.ToDouble(strT2), P2).ToString();
            if (double.TryParse(strSpecificVolume_L, out result))
            { }
            else
            {
                strSpecificVolume_L = "0.0";
                _sizingParameters.InletVelocity = 0;
                _sizingParameters.ValveVelocity = 0;
            }

            //Calculate Specific Volume @ vapor
            result = 0.0;
            string strSpecificVolume_V = objNISTFluid.Calculate_Parameters("Volume", _sizingDataFromUserInput.fluidName, "Tvap", "E", Convert.ToDouble(strT2), P2).ToString();
            if (double.TryParse(strSpecificVolume_V, out result))
            { }
            else
            {
                strSpecificVolume_V = "0.0";
                _sizingParameters.InletVelocity = 0;
                _sizingParameters.ValveVelocity = 0;
            }

            if (Av != 0)
            {
                // Velocity is 20·Q/A times a mass-weighted specific volume (1 − x)·vL + x·vV, with
                // x = FlashingPercent / 100. For example, x 0.1, vL 0.017 and vV 4 give 0.4153,
                // and Q 100 with A 10 gives 200 × 0.4153 ≈ 83 ft/s. A failed volume lookup counts
                // as 0 in this mix.
                _sizingParameters.ValveVelocity = ((20.0 * Q) / Av) * (((1 - (_sizingParameters.FlashingPercent / 100.0)) * Convert.ToDouble(strSpecificVolume_L)) + ((_sizingParameters.FlashingPercent / 100.0) * Convert.ToDouble(strSpecificVolume_V)));
            }
            else
            {
                _sizingParameters.ValveVelocity = 0;
            }
            if (pipeAreaSq != 0)
            {
                _sizingParameters.InletVelocity = ((20.0 * Q) / pipeAreaSq) * (((1 - (_sizingParameters.FlashingPercent / 100.0)) * Convert.ToDouble(strSpecificVolume_L)) + ((_sizingParameters.FlashingPercent / 100.0) * Convert.ToDouble(strSpecificVolume_V)));
            }
            else
            {
                _sizingParameters.InletVelocity = 0;
            }

            if (double.IsInfinity(_sizingParameters.InletVelocity) || double.IsNaN(_sizingParameters.InletVelocity))
            {
                _sizingParameters.InletVelocity = 0;
            }
            if (double.IsInfinity(_sizingParameters.ValveVelocity) || double.IsNaN(_sizingParameters.ValveVelocity))
            {
                _sizingParameters.ValveVelocity = 0;
            }

            // Both results are taken as ft/s and converted. OutletVelocity copies InletVelocity
            // and OutletEndConnVelocity copies ValveVelocity, so only two distinct values are
            // produced.
            _sizingParameters.InletVelocity = UnitConversion.ConvertVelocity(_sizingParameters.InletVelocity, UnitConversion.UOM_FTS, OutputVelocityUOM);
            _sizingParameters.OutletVelocity = _sizingParameters.InletVelocity;
            _sizingParameters.ValveVelocity = UnitConversion.ConvertVelocity(_sizingParameters.ValveVelocity, UnitConversion.UOM_FTS, OutputVelocityUOM);
            _sizingParameters.OutletEndConnVelocity = _sizingParameters.ValveVelocity;
        }
    }

}
