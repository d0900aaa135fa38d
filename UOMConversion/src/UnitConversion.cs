using System;

namespace UOMConversion
{
    /// <summary>
    /// Every member is static, so the unit-id fields and IgnoreZ_forConversion are process-wide: a
    /// value set by one caller is seen by all others, and concurrent callers share them.
    /// </summary>
    public static class UnitConversion
    {
        /// <summary>
        /// Unit ids that callers pass without a UOM_ field: bar a (8), degrees Celsius (15) and
        /// lb/ft3 (190), the same ids that the business layer writes as literals
        /// (ConvertPressure(x, 8, 12), ConvertTemperature(t, unit, 15), a fluid's own density in 190).
        /// The unit lists show lb/ft3 as UOM_LBFT3; both ids convert as lb/ft3.
        /// </summary>
        public enum UnitCategoryType
        {
            Bara = 8,
            DegC = 15,
            LbFt3 = 190
        }

        /// <summary>
        /// When true, convertGasFlowRateToKgh and convertGasFlowRateFromKgh replace the caller's
        /// compressibility factor with 1 on every call until it is cleared. When false they use the
        /// passed Z and fall back to 1 only when Z is 0.
        /// </summary>
        public static Boolean IgnoreZ_forConversion;

        /// <summary>
        /// Unit ids compared against the UOM argument of the conversion helpers. As static fields
        /// they start at 0, and nothing in this class assigns them, so the if/else chains pick the
        /// right branch only after each field holds a distinct value. While they are still equal,
        /// the first branch that mentions any of them wins. The area ids here, with UOM_FT2 and
        /// UOM_M2, are read by ConvertAreaToInches and ConvertAreaFromInches.
        /// </summary>
        public static long UOM_IN2;
        public static long UOM_MM2;
        public static long UOM_CM2;
        /// <summary>
        /// Pressure ids come in gauge/absolute pairs (G and A suffixes). The bar a and Pa a helpers
        /// add or remove one standard atmosphere for G ids and only scale A ids. The plain bar
        /// helpers and GetAbsolutePressure give both members of a pair the same treatment.
        /// </summary>
        public static long UOM_PSIG;
        public static long UOM_PSIA;
        public static long UOM_KGCM2A;
        public static long UOM_KGCM2G;
        public static long UOM_BARA;
        public static long UOM_BARG;
        public static long UOM_KPAA;
        public static long UOM_KPAG;
        public static long UOM_MPAA;
        public static long UOM_MPAG;
        public static long UOM_MMH2OA;
        public static long UOM_MMH2OG;
        public static long UOM_INHGA;
        public static long UOM_INHGG;
        public static long UOM_MMHGA;
        public static long UOM_MMHGG;
        public static long UOM_CMHGA;
        public static long UOM_CMHGG;
        public static long UOM_MH2OA;
        public static long UOM_MH2OG;
        public static long UOM_CMH2OA;
        public static long UOM_CMH2OG;
        public static long UOM_INH2OA;
        public static long UOM_INH2OG;
        public static long UOM_PAA;
        public static long UOM_PAG;
        /// <summary>
        /// UOM_ATM is used as absolute atmospheres and UOM_ATMG as gauge atmospheres; the bar a
        /// helpers relate them by a one-atmosphere shift.
        /// </summary>
        public static long UOM_ATM;
        public static long UOM_FTH2OG;
        public static long UOM_ATMG;
        public static long UOM_MBARA;
        public static long UOM_MBARG;
        public static long UOM_FTH2OA;
        public static long UOM_TORR;
        /// <summary>
        /// Temperature ids. Kelvin is the base, and convertTemperatureToDegK and
        /// convertTemperatureFromDegK treat any id other than UOM_DEGC, UOM_DEGF and UOM_DEGR as
        /// kelvin, including UOM_DEGK itself.
        /// </summary>
        public static long UOM_DEGF;
        public static long UOM_DEGC;
        public static long UOM_DEGK;
        public static long UOM_DEGR;
        public static long UOM_LPM;
        public static long UOM_CFM;
        public static long UOM_NM3HR;
        /// <summary>
        /// Viscosity ids converted through centipoise. UOM_CST, UOM_STOKES, UOM_SSU and UOM_M2S
        /// cross to and from centipoise through the caller's Gf; the remaining ids use fixed
        /// factors.
        /// </summary>
        public static long UOM_CP;
        public static long UOM_SSU;
        public static long UOM_CST;
        public static long UOM_M2S;
        public static long UOM_MPAS;
        public static long UOM_KGSPMSQ;
        public static long UOM_PASEC;
        public static long UOM_POISE;
        public static long UOM_STOKES;
        public static long UOM_FT;
        public static long UOM_M;
        public static long UOM_mm;
        public static long UOM_in;
        /// <summary>
        /// Density ids used by convertDensity with kg/m3 as base; the lb/ft3 branch also accepts
        /// the literal id 190 from UnitCategoryType.
        /// </summary>
        public static long UOM_LBFT3;
        public static long UOM_KGM3;
        public static long UOM_KGPDM3;
        public static long UOM_LBPIN3;
        public static long UOM_BTULB;
        public static long UOM_CALGM;
        public static long UOM_FT2;
        public static long UOM_M2;
        /// <summary>
        /// Ids for specific volume (UOM_FT3LB, UOM_M3KG) and, two lines on, mass flux (UOM_LBPSFT2,
        /// UOM_KGPSM2), read by ConvertSpecificVolume and ConvertMassFlux.
        /// </summary>
        public static long UOM_FT3LB;
        public static long UOM_M3KG;
        public static long UOM_LBPSFT2;
        public static long UOM_KGPSM2;
        public static long UOM_LB;
        public static long UOM_N;
        public static long UOM_LBF;
        public static long UOM_LBM;
        public static long UOM_KG;
        public static long UOM_DBA;
        /// <summary>
        /// Velocity ids; m/s is the base for convertVelocityToMetric and convertVelocityFromMetric.
        /// </summary>
        public static long UOM_FTS;
        public static long UOM_MS;
        public static long UOM_MACH;
        public static long UOM_FTM;
        /// <summary>
        /// Valve travel ids. Percent is the base, and degrees are converted with the caller's
        /// conversionFactor, which is the angle at 100 percent.
        /// </summary>
        public static long UOM_PERCENT;
        public static long UOM_DEGREE;
        /// <summary>
        /// Mass-flow ids. Every flow helper converts them to and from kg/h with fixed factors and
        /// never reads the density for them.
        /// </summary>
        public static long UOM_KGPHR;
        public static long UOM_LBPHR;
        public static long UOM_KGPS;
        public static long UOM_LBPMIN;
        public static long UOM_1000LBPHR;
        public static long UOM_1000KGPHR;
        public static long UOM_KGPD;
        public static long UOM_TPDAY;
        public static long UOM_TPHR;
        public static long UOM_LBPSEC;
        /// <summary>
        /// Liquid volumetric-flow ids; converting them to or from mass multiplies or divides by the
        /// caller's density in kg/m3.
        /// </summary>
        public static long UOM_GPH_LIQUID;
        public static long UOM_GPM_LIQUID;
        public static long UOM_CM3PHR_LIQUID;
        public static long UOM_BBLPD_UK_LIQUID;
        public static long UOM_BBLPD_LIQUID;
        public static long UOM_LPM_LIQUID;
        public static long UOM_LPS_LIQUID;
        public static long UOM_LPD_LIQUID;
        public static long UOM_FT3PHR_LIQUID;
        public static long UOM_M3PHR_LIQUID;
        public static long UOM_M3PD_LIQUID;
        public static long UOM_LPH_LIQUID;
        public static long UOM_M3PS_LIQUID;
        public static long UOM_CM3PS_LIQUID;
        public static long UOM_FT3PSEC_LIQUID;
        public static long UOM_USBBLPHR_LIQUID;
        public static long UOM_1000M3PHR_LIQUID;
        /// <summary>
        /// Gas volumetric-flow ids. ConvertFlowRate treats them as plain volumes at the given
        /// density. ConvertGasFlowRate corrects the normal and standard ids from inlet pressure,
        /// temperature and Z to the reference state each branch uses.
        /// </summary>
        public static long UOM_SCFM_GAS;
        public static long UOM_MMSCFD_GAS;
        public static long UOM_SCFD_GAS;
        public static long UOM_SCFH_GAS;
        public static long UOM_SCFS_GAS;
        public static long UOM_NM3PHR_GAS;
        public static long UOM_AM3PHR_GAS;
        public static long UOM_LBPDAY_GAS;
        public static long UOM_MMSCFH_GAS;
        public static long UOM_MMSCFM_GAS;
        public static long UOM_MMSCFS_GAS;
        public static long UOM_MSCFD_GAS;
        public static long UOM_MSCFH_GAS;
        public static long UOM_MSCFM_GAS;
        public static long UOM_MSCFS_GAS;
        public static long UOM_NLPDAY_GAS;
        public static long UOM_NLPHR_GAS;
        public static long UOM_NLPSEC_GAS;
        public static long UOM_NM3PDAY_GAS;
        public static long UOM_NM3PSEC_GAS;
        public static long UOM_SM3PS_GAS;
        public static long UOM_SM3PHR_GAS;
        public static long UOM_SM3PDAY_GAS;
        public static long UOM_STDM3PHR_GAS;
        public static long UOM_1000NM3PHR_GAS;
        public static long UOM_1000STDM3PHR_GAS;
        public static long UOM_1000SCFH_GAS;
        public static long UOM_STDM3PM_GAS;
        public static long UOM_FT3PDAY_GAS;

        public static long UOM_KG_KG_MOL;

        /// <summary>
        /// Flow-coefficient ids for ConvertFlowCoefficient, where Cv is the base.
        /// </summary>
        public static long UOM_CV;
        public static long UOM_KV;

        /// <summary>
        /// Converts a valve flow coefficient by passing through Cv. For 10 Cv to Kv,
        /// convertToCv(10, UOM_CV) returns 10 and convertFromCv(10, UOM_KV) returns 8.65. An id
        /// other than UOM_CV or UOM_KV on either side makes that helper return 0, so the final
        /// result is 0.
        /// </summary>
        public static double ConvertFlowCoefficient(double Cv, long flowCoeffInUM, long flowCoeffOutUM)
        {
            double result = 0;

            // Because equal ids return before any helper runs, even an id the helpers don't know
            // comes back unchanged instead of as 0.
            if (flowCoeffInUM == flowCoeffOutUM)
            {
                //no need to carry out operation
                return Cv;
            }
            // The catch only rethrows, so anything raised in the helpers reaches the caller as is;
            // the helpers themselves only multiply doubles.
            try
            {
                //first convert flow coefficient to base metric
                result = convertToCv(Cv, flowCoeffInUM);
                //now convert flow coefficient to output UOM
                result = convertFromCv(result, flowCoeffOutUM);
            }
            catch (Exception ex)
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// Multiplies by 0.865 for UOM_KV and returns the value unchanged for UOM_CV, the same
        /// arithmetic as convertFromCv; any other id gives 0.
        /// </summary>
        public static double convertToKv(double Cv, long UOM)
        {
            double output = 0;
            if (UOM == UOM_KV)
            {
                output = Cv * 0.865;
            }
            else if (UOM == UOM_CV)
            {
                output = Cv;
            }
            return output;
        }

        /// <summary>
        /// Second step of ConvertFlowCoefficient. Its 0.865 and convertToCv's 1.156 are near
        /// reciprocals: 0.865 × 1.156 = 0.99994, so a Kv → Cv → Kv round trip returns 0.99994 of
        /// the start value.
        /// </summary>
        public static double convertFromCv(double Cv, long UOM)
        {
            double output = 0;
            if (UOM == UOM_KV)
            {
                output = Cv * 0.865;
            }
            else if (UOM == UOM_CV)
            {
                output = Cv;
            }
            return output;
        }

        /// <summary>
        /// First step of ConvertFlowCoefficient: Kv is multiplied by 1.156, Cv passes through, and
        /// any other id gives 0.
        /// </summary>
        public static double convertToCv(double Kv, long UOM)
        {
            double output = 0;
            if (UOM == UOM_KV)
            {
                output = Kv * 1.156;
            }
            else if (UOM == UOM_CV)
            {
                output = Kv;
            }
            return output;
        }

        /// <summary>
        /// Converts a flow between ids through mass flow in kg/h. Volumetric ids multiply or divide
        /// by inletDensityKgM3, and the same density is used on both sides. It must be non-zero
        /// whenever the output id is volumetric, because double division by 0 gives infinity or NaN
        /// instead of throwing. Example: 100 m3/h liquid at 1000 kg/m3 to lb/h gives 100 000 kg/h,
        /// then 220 462 lb/h. Gas ids get no pressure or temperature correction here;
        /// ConvertGasFlowRate applies it.
        /// </summary>
        public static double ConvertFlowRate(double flow, long flowInUM, long flowOutUM, double inletDensityKgM3)
        {
            double result = 0;

            if (flowInUM == flowOutUM)
            {
                //no need to carry out operation
                return flow;
            }
            // The helpers never throw on their own arithmetic, and the catch passes on anything
            // that does arise.
            try
            {
                //first convert flow to base metric kg/h
                result = convertFlowRateToKgh(flow, flowInUM, inletDensityKgM3);
                //now convert flow to output UOM
                result = convertFlowRateFromKgh(result, flowOutUM, inletDensityKgM3);
            }
            catch (Exception ex)
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// Returns mass flow in kg/h. Volumetric ids are scaled to m3/h and multiplied by
        /// inletDensityKgM3; mass ids ignore the density. The factors are 35.3147 ft3 per m3,
        /// 264.172 US gallons per m3 and 2.20462 lb per kg. The ÷24, ×60 and ×3600 steps bring
        /// daily, per-minute and per-second rates to hourly. An id with no branch returns 0.
        /// </summary>
        public static double convertFlowRateToKgh(double flowIn, long UOM, double inletDensityKgM3)
        {
            double output = 0;
            // volumetric conversions
            if (UOM == UOM_M3PS_LIQUID || UOM == UOM_SM3PS_GAS)
            {
                // m3/s to m3/h is ×3600 before the density is applied; 0.01 m3/s at 1000 kg/m3
                // gives 36 000 kg/h.
                output = inletDensityKgM3 * flowIn * 3600;
            }
            if (UOM == UOM_1000STDM3PHR_GAS || UOM == UOM_1000M3PHR_LIQUID)
            {
                // Thousands of m3/h: ×1000, then density; 2 units at 800 kg/m3 give 1 600 000
                // kg/h.
                output = inletDensityKgM3 * flowIn * 1000;
            }
            else if (UOM == UOM_M3PHR_LIQUID || UOM == UOM_STDM3PHR_GAS)
            {
                // m3/h needs only the density: 50 m3/h at 1.2 kg/m3 gives 60 kg/h.
                output = inletDensityKgM3 * flowIn;
            }
            else if (UOM == UOM_STDM3PM_GAS)
            {
                // Per minute to per hour is ×60.
                output = inletDensityKgM3 * flowIn * 60;
            }
            else if (UOM == UOM_CM3PHR_LIQUID)
            {
                // One m3 is 10^6 cm3, so cm3/h divides by 10^6 after the density step.
                output = inletDensityKgM3 * flowIn / 1000000;
            }
            else if (UOM == UOM_CM3PS_LIQUID)
            {
                // cm3/s: ÷10^6 to m3 and ×3600 to per hour; 1 cm3/s of water at 1000 kg/m3 gives
                // 3.6 kg/h.
                output = inletDensityKgM3 * flowIn / 1000000 * 3600;
            }
            else if (UOM == UOM_NLPSEC_GAS)
            {
                // Normal litres per second are taken at inletDensityKgM3 with no normal-condition
                // correction: ×3600 to per hour and ÷1000 litres per m3.
                output = inletDensityKgM3 * flowIn * 3600 / 1000;
            }
            else if (UOM == UOM_LPM_LIQUID)
            {
                // Litres per minute: ×60 to per hour, ÷1000 to m3; 100 L/min of water gives 6000
                // kg/h.
                output = inletDensityKgM3 * flowIn * 60 / 1000;
            }
            else if (UOM == UOM_LPS_LIQUID)
            {
                output = inletDensityKgM3 * flowIn * 3600 / 1000;
            }
            else if (UOM == UOM_LPD_LIQUID)
            {
                // Litres per day: ÷24 to per hour, then ÷1000 to m3.
                output = inletDensityKgM3 * flowIn / 24 / 1000;
            }
            else if (UOM == UOM_LPH_LIQUID || UOM == UOM_NLPHR_GAS)
            {
                // Litres per hour and normal litres per hour share one branch: ÷1000 litres per
                // m3, then density.
                output = inletDensityKgM3 * flowIn / 1000;
            }
            else if (UOM == UOM_NLPDAY_GAS)
            {
                output = inletDensityKgM3 * flowIn / 24 / 1000;
            }
            else if (UOM == UOM_SCFS_GAS || UOM == UOM_FT3PSEC_LIQUID)
            {
                // Cubic feet per second, standard or actual: ×3600 to per hour, ÷35.3147 ft3 per
                // m3.
                output = inletDensityKgM3 * flowIn * 3600 / 35.3147;
            }
            else if (UOM == UOM_MSCFS_GAS)
            {
                // The M prefix adds ×10^3 ahead of the same per-second cubic-foot arithmetic.
                output = inletDensityKgM3 * Math.Pow(10, 3) * flowIn * 3600 / 35.3147;
            }
            else if (UOM == UOM_MMSCFS_GAS)
            {
                // The MM prefix adds ×10^6.
                output = inletDensityKgM3 * Math.Pow(10, 6) * flowIn * 3600 / 35.3147;
            }
            else if (UOM == UOM_SCFM_GAS)
            {
                // Standard cubic feet per minute: ×60 to per hour, then the ft3-to-m3 step.
                output = inletDensityKgM3 * flowIn * 60 / 35.3147;
            }
            else if (UOM == UOM_MSCFM_GAS)
            {
                output = inletDensityKgM3 * Math.Pow(10, 3) * flowIn * 60 / 35.3147;
            }
            else if (UOM == UOM_MMSCFM_GAS)
            {
                output = inletDensityKgM3 * Math.Pow(10, 6) * flowIn * 60 / 35.3147;
            }
            else if (UOM == UOM_SCFH_GAS || UOM == UOM_FT3PHR_LIQUID)
            {
                // Cubic feet per hour need only the 35.3147 divisor: 1000 SCFH at 1.2 kg/m3 gives
                // 1200 / 35.3147 ≈ 33.98 kg/h.
                output = inletDensityKgM3 * flowIn / 35.3147;
            }
            else if (UOM == UOM_MSCFH_GAS)
            {
                output = inletDensityKgM3 * Math.Pow(10, 3) * flowIn / 35.3147;
            }
            else if (UOM == UOM_MMSCFH_GAS)
            {
                output = inletDensityKgM3 * Math.Pow(10, 6) * flowIn / 35.3147;
            }
            else if (UOM == UOM_SCFD_GAS)
            {
                // Per-day cubic feet: ÷24 and ÷35.3147.
                output = inletDensityKgM3 * flowIn / 24 / 35.3147;
            }
            else if (UOM == UOM_MSCFD_GAS)
            {
                // Thousands of standard cubic feet per day: ×10^3, ÷24, ÷35.3147.
                output = inletDensityKgM3 * Math.Pow(10, 3) * flowIn / 24 / 35.3147;
            }
            else if (UOM == UOM_MMSCFD_GAS)
            {
                // 847.5528 is 35.3147 × 24, so this is the same ÷24 and ÷35.3147 as the other
                // daily branches. 1 MMSCFD at 0.8 kg/m3 gives 800 000 / 847.5528 ≈ 943.9 kg/h.
                output = inletDensityKgM3 * flowIn * Math.Pow(10, 6) / (847.5528);
            }
            else if (UOM == UOM_GPM_LIQUID)
            {
                // US gallons per minute: ×60 to per hour, ÷264.172 gallons per m3.
                output = inletDensityKgM3 * flowIn * 60 / (264.172);
            }
            else if (UOM == UOM_GPH_LIQUID)
            {
                // US gallons per hour: ÷264.172 only.
                output = inletDensityKgM3 * flowIn / 264.172;
            }
            // gravimetric conversions
            else if (UOM == UOM_KGPS)
            {
                // The mass ids from here on never read inletDensityKgM3, so a zero density is
                // harmless for them.
                output = flowIn * 3600;
            }
            else if (UOM == UOM_KGPHR)
            {
                output = flowIn;
            }
            else if (UOM == UOM_1000KGPHR)
            {
                // Thousands of kg/h scale by 1000.
                output = flowIn * 1000;
            }
            else if (UOM == UOM_KGPD)
            {
                // kg per day ÷24 gives kg/h: 2400 kg/d is 100 kg/h.
                output = flowIn / 24;
            }
            else if (UOM == UOM_LBPMIN)
            {
                // lb/min: ×60 to per hour, ÷2.20462 lb per kg; 10 lb/min gives 600 / 2.20462 ≈
                // 272.16 kg/h.
                output = flowIn * 60 / (2.20462);
            }
            else if (UOM == UOM_LBPHR)
            {
                // lb/h ÷2.20462: 220.462 lb/h is 100 kg/h.
                output = flowIn / (2.20462);
            }
            else if (UOM == UOM_1000LBPHR)
            {
                output = flowIn * 1000 / 2.20462;
            }
            else if (UOM == UOM_LBPSEC)
            {
                // lb/s: ÷2.20462 to kg, ×3600 to per hour.
                output = flowIn / (2.20462) * 3600;
            }
            else if (UOM == UOM_LBPDAY_GAS)
            {
                // Despite its _GAS suffix, this id converts as plain mass: ÷2.20462, then ÷24.
                output = flowIn / (2.20462) / 24;
            }
            else if (UOM == UOM_TPHR)
            {
                // Tonnes per hour ×1000 kg per tonne.
                output = flowIn * (1000);
            }
            else if (UOM == UOM_TPDAY)
            {
                // Tonnes per day: ×1000, ÷24; 24 t/d gives 1000 kg/h.
                output = flowIn * 1000 / 24;
            }
            else if (UOM == UOM_BBLPD_LIQUID)
            {
                // Barrels per day are volumetric: ×42 gallons per barrel, ÷264.172 gallons per m3,
                // ÷24 hours, then density. 1000 bbl/d at 850 kg/m3 gives about 5631 kg/h.
                output = inletDensityKgM3 * flowIn * 42 / (264.172 * 24);

            }
            else if (UOM == UOM_USBBLPHR_LIQUID)
            {
                // Barrels per hour: the same without ÷24.
                output = inletDensityKgM3 * flowIn * 42 / (264.172);
            }
            else if (UOM == UOM_BBLPD_UK_LIQUID)
            {
                // Same form as the barrels-per-day branch, with 43.2342 in place of 42.
                output = inletDensityKgM3 * flowIn * 43.2342 / (264.172 * 24);
            }

            // A caller can't tell the 0 from an unmatched id apart from a real zero flow.
            return output;
        }


        /// <summary>
        /// Inverse of convertFlowRateToKgh. It takes kg/h and, for volumetric ids, divides by
        /// inletDensityKgM3 before scaling to the target volume and time unit. A zero density makes
        /// those ids infinite or NaN. Mass ids ignore the density, and an id with no branch returns
        /// 0.
        /// </summary>
        public static double convertFlowRateFromKgh(double flowKgh, long UOM, double inletDensityKgM3)
        {
            double output = 0;
            // volumetric conversions
            if (UOM == UOM_M3PS_LIQUID || UOM == UOM_SM3PS_GAS)
            {
                // kg/h ÷ (density × 3600) gives m3/s: 36 000 kg/h at 1000 kg/m3 gives 0.01.
                output = (flowKgh / (inletDensityKgM3 * 3600));
            }
            if (UOM == UOM_1000STDM3PHR_GAS || UOM == UOM_1000M3PHR_LIQUID)
            {
                // m3/h ÷1000 gives thousands of m3/h.
                output = (flowKgh / inletDensityKgM3) / 1000;
            }
            else if (UOM == UOM_M3PHR_LIQUID || UOM == UOM_STDM3PHR_GAS)
            {
                // Volume per hour is mass ÷ density: 60 kg/h at 1.2 kg/m3 gives 50 m3/h.
                output = (flowKgh / inletDensityKgM3);
            }
            else if (UOM == UOM_STDM3PM_GAS)
            {
                // ÷60 turns per hour into per minute.
                output = (flowKgh / (inletDensityKgM3 * 60));
            }
            else if (UOM == UOM_CM3PHR_LIQUID)
            {
                // ×10^6 cm3 per m3: 3.6 kg/h of water gives 3600 cm3/h.
                output = flowKgh * 1000000 / inletDensityKgM3;
            }
            else if (UOM == UOM_CM3PS_LIQUID)
            {
                // cm3 per second additionally divides by 3600.
                output = flowKgh * 1000000 / inletDensityKgM3 / 3600;
            }
            else if (UOM == UOM_NLPSEC_GAS)
            {
                // ×1000 litres per m3 and ÷3600 to per second; normal litres get no correction
                // here.
                output = 1000 * flowKgh / (inletDensityKgM3 * 3600);
            }
            else if (UOM == UOM_LPM_LIQUID)
            {
                // Litres per minute: ×1000 ÷ (density × 60); 6000 kg/h of water gives 100 L/min.
                output = 1000 * flowKgh / (inletDensityKgM3 * 60);
            }
            else if (UOM == UOM_LPS_LIQUID)
            {
                output = 1000 * flowKgh / (inletDensityKgM3 * 3600);
            }
            else if (UOM == UOM_LPD_LIQUID)
            {
                // Litres per day are litres per hour ×24: 100 kg/h of water gives 2400 L/d.
                output = 1000 * flowKgh / (inletDensityKgM3) * 24;
            }
            else if (UOM == UOM_LPH_LIQUID || UOM == UOM_NLPHR_GAS)
            {
                // Litres per hour, normal or not: ×1000 ÷ density.
                output = 1000 * flowKgh / (inletDensityKgM3);
            }
            else if (UOM == UOM_NLPDAY_GAS)
            {
                // Dividing by density/24 is the same as multiplying by 24.
                output = 1000 * flowKgh / (inletDensityKgM3 / 24);
            }
            else if (UOM == UOM_SCFS_GAS || UOM == UOM_FT3PSEC_LIQUID)
            {
                // ×35.3147 ft3 per m3, then ÷3600 for per second.
                output = 35.3147 * flowKgh / (inletDensityKgM3 * 3600);
            }
            else if (UOM == UOM_MSCFS_GAS)
            {
                // The M prefix moves ×10^3 into the divisor.
                output = 35.3147 * flowKgh / (inletDensityKgM3 * Math.Pow(10, 3) * 3600);
            }
            else if (UOM == UOM_MMSCFS_GAS)
            {
                output = 35.3147 * flowKgh / (inletDensityKgM3 * Math.Pow(10, 6) * 3600);
            }
            else if (UOM == UOM_SCFM_GAS)
            {
                // Per minute: ÷(density × 60) after the ft3 factor.
                output = 35.3147 * flowKgh / (inletDensityKgM3 * 60);
            }
            else if (UOM == UOM_MSCFM_GAS)
            {
                output = 35.3147 * flowKgh / (inletDensityKgM3 * Math.Pow(10, 3) * 60);
            }
            else if (UOM == UOM_MMSCFM_GAS)
            {
                output = 35.3147 * flowKgh / (inletDensityKgM3 * Math.Pow(10, 6) * 60);
            }
            else if (UOM == UOM_SCFH_GAS || UOM == UOM_FT3PHR_LIQUID)
            {
                // Cubic feet per hour: 33.98 kg/h at 1.2 kg/m3 gives about 1000.
                output = 35.3147 * flowKgh / (inletDensityKgM3);
            }
            else if (UOM == UOM_MSCFH_GAS)
            {
                output = 35.3147 * flowKgh / (inletDensityKgM3 * Math.Pow(10, 3));
            }
            else if (UOM == UOM_MMSCFH_GAS)
            {
                output = 35.3147 * flowKgh / (inletDensityKgM3 * Math.Pow(10, 6));
            }
            else if (UOM == UOM_SCFD_GAS)
            {
                // ÷(density/24) is ×24, giving cubic feet per day.
                output = 35.3147 * flowKgh / (inletDensityKgM3 / 24);
            }
            else if (UOM == UOM_MSCFD_GAS)
            {
                // The M and MM prefixes divide by 10^3 and 10^6 after the daily ×24.
                output = 35.3147 * flowKgh / (inletDensityKgM3 * Math.Pow(10, 3) / 24);
            }
            else if (UOM == UOM_MMSCFD_GAS)
            {
                // 1000 kg/h at 0.8 kg/m3 gives 35.3147 × 1000 × 24 / (0.8 × 10^6) ≈ 1.059 MMSCFD.
                output = 35.3147 * flowKgh / (inletDensityKgM3 * Math.Pow(10, 6) / 24);
            }
            else if (UOM == UOM_GPM_LIQUID)
            {
                // ×264.172 US gallons per m3 and ÷60 for per minute.
                output = 264.172 * flowKgh / (inletDensityKgM3 * 60);
            }
            else if (UOM == UOM_GPH_LIQUID)
            {
                // US gallons per hour: ×264.172 ÷ density.
                output = 264.172 * flowKgh / (inletDensityKgM3);
            }
            // gravimetric conversions
            else if (UOM == UOM_KGPS)
            {
                // Mass ids from here on ignore the density.
                output = flowKgh / (3600);
            }
            else if (UOM == UOM_KGPHR)
            {
                output = flowKgh;
            }
            else if (UOM == UOM_1000KGPHR)
            {
                // kg/h ÷1000 gives the thousands-of-kg/h id.
                output = flowKgh / 1000;
            }
            else if (UOM == UOM_KGPD)
            {
                // kg/h ×24 gives kg per day.
                output = flowKgh * 24;
            }
            else if (UOM == UOM_LBPMIN)
            {
                // ×2.20462 lb per kg, ÷60 to per minute.
                output = flowKgh * 2.20462 / (60);
            }
            else if (UOM == UOM_LBPHR)
            {
                // 100 kg/h gives 220.462 lb/h.
                output = flowKgh * (2.20462);
            }
            else if (UOM == UOM_1000LBPHR)
            {
                output = flowKgh * 2.20462 / 1000;
            }
            else if (UOM == UOM_LBPSEC)
            {
                // lb/s: ×2.20462 ÷3600.
                output = flowKgh * (2.20462) / 3600;
            }
            else if (UOM == UOM_LBPDAY_GAS)
            {
                // lb per day: ×2.20462 ×24.
                output = flowKgh * (2.20462) * 24;
            }
            else if (UOM == UOM_TPHR)
            {
                // kg/h ÷1000 gives tonnes per hour.
                output = flowKgh / (1000);
            }
            else if (UOM == UOM_TPDAY)
            {
                // 500 kg/h gives 24 × 500 / 1000 = 12 t/d.
                output = 24 * flowKgh / (1000);
            }
            else if (UOM == UOM_BBLPD_LIQUID)
            {
                // Barrels per day: m3/h × 264.172 gallons × 24 hours ÷ 42 gallons per barrel.
                output = (264.172 * 24) * flowKgh / (inletDensityKgM3 * 42);
            }
            else if (UOM == UOM_USBBLPHR_LIQUID)
            {
                // Barrels per hour omit the ×24.
                output = 264.172 * flowKgh / (inletDensityKgM3 * 42);
            }
            else if (UOM == UOM_BBLPD_UK_LIQUID)
            {
                // The 43.2342 variant of the barrels-per-day branch.
                output = (264.172 * 24) * flowKgh / (inletDensityKgM3 * 43.2342);
            }
            return output;
        }

        /// <summary>
        /// Mass flow in kg/h, with inletDensityKgM3 taken as the density at dbl_P1 (bar a) and
        /// dbl_T1 (K). ConvertGasFlowRate passes these as P1_Bar_a and T1_K. Normal and standard
        /// volumes scale the inlet density by the ideal-gas ratio (T1 × Pref × Z) / (P1 × Tref).
        /// The normal ids use 273.15 K and 1.01325 bar, the SM3/STDM3 ids 288.75 K and 1.01325 bar,
        /// and the cubic-foot standard ids 288.71 K and 1.0156 bar, then ÷35.3147. Actual-volume
        /// ids use the inlet density; several also multiply or divide by dbl_Z. Unmatched ids
        /// return 0.
        /// </summary>
        public static double convertGasFlowRateToKgh(double flowIn, long UOM, double inletDensityKgM3, double dbl_T1, double dbl_P1, double dbl_Z)
        {
            //When data is not available, Z is taken as 1 by setting IgnoreZ_forConversion true

            double output = 0;
            // Zero inputs are replaced before any branch runs: P1 becomes 2 × 1.01325 bar a, Z
            // becomes 1 and T1 becomes 293.15 K. Because 0 is the signal, a true zero can't be
            // passed, and the result stays finite.
            if (dbl_P1 == 0)
                dbl_P1 = 2 * 1.01325;
            // Z becomes 1 either when the caller passed 0 or while the shared
            // IgnoreZ_forConversion flag is set.
            if (dbl_Z == 0 || IgnoreZ_forConversion)
                dbl_Z = 1;
            if (dbl_T1 == 0)
                dbl_T1 = 293.15;


            // volumetric conversions
            if (UOM == UOM_M3PHR_LIQUID)
            {
                // m3/h: density × Z × flow, with no pressure or temperature correction.
                output = inletDensityKgM3 * dbl_Z * flowIn;
            }
            else if (UOM == UOM_M3PS_LIQUID)
            {
                // Per second ×3600 on the same form.
                output = inletDensityKgM3 * dbl_Z * flowIn * 3600;
            }
            if (UOM == UOM_M3PD_LIQUID)
            {
                // Per day ÷24 on the same form.
                output = inletDensityKgM3 * dbl_Z * flowIn / 24;
            }
            else if (UOM == UOM_STDM3PM_GAS)
            {
                // Per minute ×60 on the same form.
                output = inletDensityKgM3 * dbl_Z * flowIn * 60;
            }
            else if (UOM == UOM_CM3PHR_LIQUID)
            {
                output = inletDensityKgM3 * dbl_Z * flowIn / 1000000;
            }
            else if (UOM == UOM_CM3PS_LIQUID)
            {
                output = inletDensityKgM3 * dbl_Z * flowIn / 1000000 * 3600;
            }
            else if (UOM == UOM_NM3PHR_GAS)
            {
                // Normal m3/h: the inlet density is corrected to 0 °C and 1.01325 bar. Example:
                // 1000 Nm3/h with 10 kg/m3 at 10 bar a, 300 K and Z 1 gives 1000 × 300 × 1.01325 ×
                // 10 / (10 × 273.15) ≈ 1112.9 kg/h.
                output = flowIn * (dbl_T1 * 1.01325 * inletDensityKgM3 * dbl_Z) / (dbl_P1 * 273.15);
            }
            else if (UOM == UOM_1000NM3PHR_GAS)
            {
                // Thousands of Nm3/h: the same correction, then ×1000.
                output = flowIn * (dbl_T1 * 1.01325 * inletDensityKgM3 * dbl_Z) / (dbl_P1 * 273.15) * 1000;
            }
            else if (UOM == UOM_NM3PSEC_GAS)
            {
                // Nm3 per second adds ×3600 inside the correction.
                output = flowIn * (dbl_T1 * 1.01325 * inletDensityKgM3 * 3600 * dbl_Z) / (dbl_P1 * 273.15);
            }
            else if (UOM == UOM_NM3PDAY_GAS)
            {
                // Nm3 per day adds ÷24.
                output = flowIn * (dbl_T1 * 1.01325 * inletDensityKgM3 / 24 * dbl_Z) / (dbl_P1 * 273.15);
            }
            else if (UOM == UOM_SM3PHR_GAS || UOM == UOM_STDM3PHR_GAS)
            {
                // Standard m3 use 288.75 K in place of 273.15 K; the same example gives 1000 ×
                // 303.975 × 10 / (10 × 288.75) ≈ 1052.7 kg/h.
                output = flowIn * (dbl_T1 * 1.01325 * inletDensityKgM3 * dbl_Z) / (dbl_P1 * 288.75);
            }
            else if (UOM == UOM_1000STDM3PHR_GAS || UOM == UOM_1000M3PHR_LIQUID)
            {
                // Thousands of standard m3/h: the 288.75 K form ×1000.
                output = flowIn * (dbl_T1 * 1.01325 * inletDensityKgM3 * dbl_Z) / (dbl_P1 * 288.75) * 1000;
            }
            else if (UOM == UOM_SM3PS_GAS)
            {
                // Standard m3 per second: ×3600 inside the correction.
                output = flowIn * (dbl_T1 * 1.01325 * inletDensityKgM3 * 3600 * dbl_Z) / (dbl_P1 * 288.75);
            }
            else if (UOM == UOM_SM3PDAY_GAS)
            {
                // Standard m3 per day: ÷24 inside the correction.
                output = flowIn * (dbl_T1 * 1.01325 * inletDensityKgM3 / 24 * dbl_Z) / (dbl_P1 * 288.75);
            }
            else if (UOM == UOM_AM3PHR_GAS)
            {
                // Actual m3/h are already at inlet conditions, so only the density applies, with
                // no P, T or Z term.
                output = flowIn * inletDensityKgM3;
            }
            else if (UOM == UOM_SCFS_GAS)
            {
                // Standard cubic feet take 1.0156 bar and 288.71 K as the reference and ÷35.3147
                // for ft3 to m3; ×3600 makes per second hourly.
                output = flowIn * (dbl_T1 * 1.0156 * inletDensityKgM3 * 3600 * dbl_Z) / (dbl_P1 * 288.71 * 35.3147);
            }
            else if (UOM == UOM_MSCFS_GAS)
            {
                output = flowIn * (dbl_T1 * 1.0156 * inletDensityKgM3 * 3600 * dbl_Z * Math.Pow(10, 3)) / (dbl_P1 * 288.71 * 35.3147);
            }
            else if (UOM == UOM_MMSCFS_GAS)
            {
                output = flowIn * (dbl_T1 * 1.0156 * inletDensityKgM3 * 3600 * dbl_Z * Math.Pow(10, 6)) / (dbl_P1 * 288.71 * 35.3147);
            }
            else if (UOM == UOM_SCFM_GAS)
            {
                // Standard cubic feet per minute: the same form with ×60.
                output = flowIn * (dbl_T1 * 1.0156 * inletDensityKgM3 * 60 * dbl_Z) / (dbl_P1 * 288.71 * 35.3147);
            }
            else if (UOM == UOM_MSCFM_GAS)
            {
                output = flowIn * (dbl_T1 * 1.0156 * inletDensityKgM3 * 60 * dbl_Z * Math.Pow(10, 3)) / (dbl_P1 * 288.71 * 35.3147);
            }
            else if (UOM == UOM_MMSCFM_GAS)
            {
                output = flowIn * (dbl_T1 * 1.0156 * inletDensityKgM3 * 60 * dbl_Z * Math.Pow(10, 6)) / (dbl_P1 * 288.71 * 35.3147);
            }
            else if (UOM == UOM_FT3PSEC_LIQUID)
            {
                // Actual cubic feet divide by 35.3147 × Z instead of correcting for P and T; ×3600
                // for per second.
                output = inletDensityKgM3 * flowIn / (35.3147 * dbl_Z) * 3600;
            }
            else if (UOM == UOM_FT3PHR_LIQUID)
            {
                // Actual cubic feet per hour: density × flow ÷ (35.3147 × Z).
                output = inletDensityKgM3 * flowIn / (35.3147 * dbl_Z);
            }
            else if (UOM == UOM_FT3PDAY_GAS)
            {
                // Actual cubic feet per day: the same, then ÷24.
                output = inletDensityKgM3 * flowIn / (35.3147 * dbl_Z) / 24;
            }
            else if (UOM == UOM_SCFH_GAS)
            {
                // At the reference state the correction ratio is 1. So 1000 SCFH with 1.2 kg/m3 at
                // 1.0156 bar a, 288.71 K and Z 1 reduces to 1200 / 35.3147 ≈ 33.98 kg/h, the same
                // as convertFlowRateToKgh.
                output = flowIn * (dbl_T1 * 1.0156 * inletDensityKgM3 * dbl_Z) / (dbl_P1 * 288.71 * 35.3147);
            }
            else if (UOM == UOM_MSCFH_GAS)
            {
                output = flowIn * (dbl_T1 * 1.0156 * inletDensityKgM3 * dbl_Z * Math.Pow(10, 3)) / (dbl_P1 * 288.71 * 35.3147);
            }
            else if (UOM == UOM_MMSCFH_GAS)
            {
                output = flowIn * (dbl_T1 * 1.0156 * inletDensityKgM3 * dbl_Z * Math.Pow(10, 6)) / (dbl_P1 * 288.71 * 35.3147);
            }
            else if (UOM == UOM_1000SCFH_GAS)
            {
                // Thousands of SCFH: the SCFH form ×1000.
                output = flowIn * (dbl_T1 * 1.0156 * inletDensityKgM3 * dbl_Z) / (dbl_P1 * 288.71 * 35.3147) * 1000;
            }
            else if (UOM == UOM_SCFD_GAS)
            {
                // Standard cubic feet per day: ÷24 inside the correction.
                output = flowIn * (dbl_T1 * 1.0156 * inletDensityKgM3 / 24 * dbl_Z) / (dbl_P1 * 288.71 * 35.3147);
            }
            else if (UOM == UOM_MSCFD_GAS)
            {
                output = flowIn * (dbl_T1 * 1.0156 * inletDensityKgM3 / 24 * dbl_Z * Math.Pow(10, 3)) / (dbl_P1 * 288.71 * 35.3147);
            }
            else if (UOM == UOM_MMSCFD_GAS)
            {
                // MMSCFD: ×10^6 in the numerator and ×24 in the denominator.
                output = flowIn * (dbl_T1 * 1.0156 * inletDensityKgM3 * dbl_Z * 1000000) / (dbl_P1 * 288.71 * 35.3147 * 24);
            }
            else if (UOM == UOM_KGPS)
            {
                // Mass ids ignore density, T, P and Z, so these branches give the same numbers as
                // convertFlowRateToKgh.
                output = flowIn * (3600);
            }
            else if (UOM == UOM_KGPD)
            {
                output = flowIn / 24;
            }
            else if (UOM == UOM_KGPHR)
            {
                output = flowIn;
            }
            else if (UOM == UOM_1000KGPHR)
            {
                output = flowIn * 1000;
            }
            else if (UOM == UOM_LBPMIN)
            {
                output = flowIn * 60 / (2.20462);
            }
            else if (UOM == UOM_LBPHR)
            {
                output = flowIn / (2.20462);
            }
            else if (UOM == UOM_1000LBPHR)
            {
                output = flowIn * 1000 / 2.20462;
            }
            else if (UOM == UOM_LBPSEC)
            {
                output = flowIn / (2.20462) * 3600;
            }
            else if (UOM == UOM_LBPDAY_GAS)
            {
                output = flowIn / (2.20462) / 24;
            }
            else if (UOM == UOM_TPHR)
            {
                output = flowIn * (1000);
            }
            else if (UOM == UOM_TPDAY)
            {
                output = flowIn * 1000 / 24;
            }
            else if (UOM == UOM_NLPSEC_GAS)
            {
                // Normal litres: the normal-m3 correction with an extra ÷1000 litres per m3, and
                // ×3600 for per second.
                output = (dbl_T1 * 1.01325 * inletDensityKgM3) * flowIn * 3600 / (1000 * dbl_P1 * 273.15);
            }
            else if (UOM == UOM_NLPHR_GAS)
            {
                // Normal litres per hour: the normal-m3 form ÷1000.
                output = dbl_T1 * 1.01325 * inletDensityKgM3 * flowIn / (1000 * dbl_P1 * 273.15);
            }
            else if (UOM == UOM_NLPDAY_GAS)
            {
                // Normal litres per day: ÷24 as well.
                output = dbl_T1 * 1.01325 * inletDensityKgM3 * flowIn / 24 / (1000 * dbl_P1 * 273.15);
            }
            else if (UOM == UOM_LPS_LIQUID)
            {
                // Litre ids without the normal prefix are plain volumes at inlet density with no
                // Z: ×3600 ÷1000 for per second.
                output = inletDensityKgM3 * flowIn * 3600 / 1000;
            }
            else if (UOM == UOM_LPH_LIQUID)
            {
                output = inletDensityKgM3 * flowIn / 1000;
            }
            else if (UOM == UOM_LPD_LIQUID)
            {
                output = inletDensityKgM3 * flowIn / 24 / 1000;
            }


            // An id with no branch leaves output at 0.
            return output;
        }

        /// <summary>
        /// Gas counterpart of ConvertFlowRate. It passes through kg/h and hands both helpers the
        /// same density, T1_K, P1_Bar_a and dbl_Z, so the correction applied on the way in is
        /// undone on the way out. Example: 1000 Nm3/h to standard m3/h at 10 kg/m3, 10 bar a and
        /// 300 K gives about 1112.9 kg/h, then 1112.9 × 10 × 288.75 / (300 × 1.01325 × 10) ≈ 1057.1
        /// Sm3/h.
        /// </summary>
        public static double ConvertGasFlowRate(double flow, long flowInUM, long flowOutUM, double inletDensityKgM3, double T1_K, double P1_Bar_a, double dbl_Z)
        {
            double result = 0;

            if (flowInUM == flowOutUM)
            {
                //no need to carry out operation
                return flow;
            }
            // Each helper repeats the zero-default and IgnoreZ_forConversion rules, so both steps
            // see the same T1, P1 and Z.
            try
            {
                //first convert flow to base metric kg/h
                result = convertGasFlowRateToKgh(flow, flowInUM, inletDensityKgM3, T1_K, P1_Bar_a, dbl_Z);
                //now convert flow to output UOM
                result = convertGasFlowRateFromKgh(result, flowOutUM, inletDensityKgM3, T1_K, P1_Bar_a, dbl_Z);
            }
            catch (Exception ex)
            {
                throw;
            }

            return result;
        }


        /// <summary>
        /// Inverse of convertGasFlowRateToKgh. Normal and standard ids divide kg/h by the
        /// reference-state density, which is the inlet density × (T1 × Pref × Z) / (P1 × Tref).
        /// Actual ids divide by the inlet density, and mass ids use fixed factors. An id with no
        /// branch returns 0.
        /// </summary>
        public static double convertGasFlowRateFromKgh(double flowKgh, long UOM, double inletDensityKgM3, double dbl_T1, double dbl_P1, double dbl_Z)
        {
            double output = 0;
            //When data is not available, Z is taken as 1 by setting IgnoreZ_forConversion true

            if (dbl_P1 == 0)
                dbl_P1 = 2 * 1.01325;
            // Same Z rule as convertGasFlowRateToKgh: 0 or the shared flag gives 1.
            if (dbl_Z == 0 || IgnoreZ_forConversion)
                dbl_Z = 1;
            if (dbl_T1 == 0)
                dbl_T1 = 293.15;
            // volumetric conversions
            if (UOM == UOM_M3PHR_LIQUID)
            {
                // m3/h: kg/h ÷ (density × Z).
                output = flowKgh / (inletDensityKgM3 * dbl_Z);
            }
            if (UOM == UOM_M3PD_LIQUID)
            {
                // Per day: the m3/h value ×24.
                output = flowKgh / (inletDensityKgM3 * dbl_Z) * 24;
            }
            else if (UOM == UOM_M3PS_LIQUID)
            {
                // Per second: the m3/h value ÷3600.
                output = flowKgh / (inletDensityKgM3 * dbl_Z) / 3600;
            }
            else if (UOM == UOM_STDM3PM_GAS)
            {
                // Per minute: the m3/h value ÷60.
                output = flowKgh / (inletDensityKgM3 * dbl_Z) / 60;
            }
            else if (UOM == UOM_CM3PHR_LIQUID)
            {
                // ×10^6 cm3 per m3.
                output = flowKgh * 1000000 / (inletDensityKgM3 * dbl_Z);
            }
            else if (UOM == UOM_CM3PS_LIQUID)
            {
                output = flowKgh * 1000000 / (inletDensityKgM3 * dbl_Z) / 3600;
            }
            else if (UOM == UOM_SCFS_GAS)
            {
                // SCFS: kg/h × P1 × 288.71 × 35.3147 ÷ (T1 × 1.0156 × density × 3600 × Z), the
                // reciprocal of the forward SCFS branch.
                output = flowKgh * dbl_P1 * 288.71 * 35.3147 / (dbl_T1 * 1.0156 * inletDensityKgM3 * 3600 * dbl_Z);
            }
            else if (UOM == UOM_MSCFS_GAS)
            {
                // The M and MM prefixes add ×10^3 or ×10^6 to the divisor.
                output = flowKgh * dbl_P1 * 288.71 * 35.3147 / (dbl_T1 * 1.0156 * inletDensityKgM3 * Math.Pow(10, 3) * 3600 * dbl_Z);
            }
            else if (UOM == UOM_MMSCFS_GAS)
            {
                output = flowKgh * dbl_P1 * 288.71 * 35.3147 / (dbl_T1 * 1.0156 * inletDensityKgM3 * Math.Pow(10, 6) * 3600 * dbl_Z);
            }
            else if (UOM == UOM_SCFM_GAS)
            {
                // Per minute: 60 in the divisor.
                output = flowKgh * dbl_P1 * 288.71 * 35.3147 / (dbl_T1 * 1.0156 * inletDensityKgM3 * 60 * dbl_Z);
            }
            else if (UOM == UOM_MSCFM_GAS)
            {
                output = flowKgh * dbl_P1 * 288.71 * 35.3147 / (dbl_T1 * 1.0156 * inletDensityKgM3 * Math.Pow(10, 3) * 60 * dbl_Z);
            }
            else if (UOM == UOM_MMSCFM_GAS)
            {
                output = flowKgh * dbl_P1 * 288.71 * 35.3147 / (dbl_T1 * 1.0156 * inletDensityKgM3 * Math.Pow(10, 6) * 60 * dbl_Z);
            }
            else if (UOM == UOM_FT3PSEC_LIQUID)
            {
                // Actual cubic feet multiply by Z here, undoing the ÷Z in convertGasFlowRateToKgh.
                output = flowKgh * 35.3147 / (inletDensityKgM3) * dbl_Z / 3600;
            }
            else if (UOM == UOM_FT3PHR_LIQUID)
            {
                output = flowKgh * 35.3147 / (inletDensityKgM3) * dbl_Z;
            }
            else if (UOM == UOM_FT3PDAY_GAS)
            {
                // Actual cubic feet per day: ×24.
                output = 24 * (flowKgh * 35.3147) / (inletDensityKgM3) * dbl_Z;
            }
            else if (UOM == UOM_SCFH_GAS)
            {
                // 33.98 kg/h at 1.2 kg/m3, 1.0156 bar a, 288.71 K and Z 1 gives about 1000 SCFH.
                output = flowKgh * dbl_P1 * 288.71 * 35.3147 / (dbl_T1 * 1.0156 * inletDensityKgM3 * dbl_Z);
            }
            else if (UOM == UOM_MSCFH_GAS)
            {
                output = flowKgh * dbl_P1 * 288.71 * 35.3147 / (dbl_T1 * 1.0156 * inletDensityKgM3 * Math.Pow(10, 3) * dbl_Z);
            }
            else if (UOM == UOM_MMSCFH_GAS)
            {
                output = flowKgh * dbl_P1 * 288.71 * 35.3147 / (dbl_T1 * 1.0156 * inletDensityKgM3 * Math.Pow(10, 6) * dbl_Z);
            }
            else if (UOM == UOM_1000SCFH_GAS)
            {
                // Thousands of SCFH: ÷1000.
                output = flowKgh * dbl_P1 * 288.71 * 35.3147 / (dbl_T1 * 1.0156 * inletDensityKgM3 * dbl_Z) / 1000;
            }
            else if (UOM == UOM_SCFD_GAS)
            {
                // Daily standard cubic feet: ×24 in the numerator.
                output = flowKgh * dbl_P1 * 288.71 * 35.3147 * 24 / (dbl_T1 * 1.0156 * inletDensityKgM3 * dbl_Z);
            }
            else if (UOM == UOM_MSCFD_GAS)
            {
                output = flowKgh * dbl_P1 * 288.71 * 35.3147 * 24 / (dbl_T1 * 1.0156 * inletDensityKgM3 * Math.Pow(10, 3) * dbl_Z);
            }
            else if (UOM == UOM_MMSCFD_GAS)
            {
                // MMSCFD: ×24 above, ×10^6 below.
                output = flowKgh * dbl_P1 * 288.71 * 35.3147 * 24 / (dbl_T1 * 1.0156 * inletDensityKgM3 * 1000000 * dbl_Z);
            }
            else if (UOM == UOM_NM3PHR_GAS)
            {
                // Normal m3/h: 1112.9 kg/h with the earlier 10 kg/m3, 10 bar a and 300 K gives
                // 1112.9 × 10 × 273.15 / (300 × 1.01325 × 10) ≈ 1000 Nm3/h.
                output = flowKgh * dbl_P1 * 273.15 / (dbl_T1 * 1.01325 * inletDensityKgM3 * dbl_Z);
            }
            else if (UOM == UOM_1000NM3PHR_GAS)
            {
                // Thousands of Nm3/h: ÷1000.
                output = flowKgh * dbl_P1 * 273.15 / (dbl_T1 * 1.01325 * inletDensityKgM3 * dbl_Z) / 1000;
            }
            else if (UOM == UOM_NM3PSEC_GAS)
            {
                // Nm3 per second: 3600 in the divisor.
                output = flowKgh * dbl_P1 * 273.15 / (dbl_T1 * 1.01325 * inletDensityKgM3 * dbl_Z * 3600);
            }
            else if (UOM == UOM_NM3PDAY_GAS)
            {
                // ÷(…/24) is ×24, giving Nm3 per day.
                output = flowKgh * dbl_P1 * 273.15 / (dbl_T1 * 1.01325 * inletDensityKgM3 * dbl_Z / 24);
            }
            else if (UOM == UOM_SM3PHR_GAS || UOM == UOM_STDM3PHR_GAS)
            {
                // Standard m3/h use 288.75 K.
                output = flowKgh * dbl_P1 * 288.75 / (dbl_T1 * 1.01325 * inletDensityKgM3 * dbl_Z);
            }
            else if (UOM == UOM_1000STDM3PHR_GAS || UOM == UOM_1000M3PHR_LIQUID)
            {
                // Thousands of standard m3/h: ÷1000.
                output = flowKgh * dbl_P1 * 288.75 / (dbl_T1 * 1.01325 * inletDensityKgM3 * dbl_Z) / 1000;
            }
            else if (UOM == UOM_SM3PS_GAS)
            {
                output = flowKgh * dbl_P1 * 288.75 / (dbl_T1 * 1.01325 * inletDensityKgM3 * dbl_Z * 3600);
            }
            else if (UOM == UOM_SM3PDAY_GAS)
            {
                // Standard m3 per day: ×24 through the ÷24 in the divisor.
                output = flowKgh * dbl_P1 * 288.75 / (dbl_T1 * 1.01325 * inletDensityKgM3 * dbl_Z / 24);
            }
            else if (UOM == UOM_AM3PHR_GAS)
            {
                // Actual m3/h: kg/h ÷ inlet density.
                output = flowKgh / inletDensityKgM3;
            }
            else if (UOM == UOM_KGPS)
            {
                // Mass ids ignore density, T, P and Z.
                output = flowKgh / (3600);
            }
            else if (UOM == UOM_KGPHR)
            {
                output = flowKgh;
            }
            else if (UOM == UOM_1000KGPHR)
            {
                output = flowKgh / 1000;
            }
            else if (UOM == UOM_KGPD)
            {
                output = flowKgh * 24;
            }
            else if (UOM == UOM_LBPMIN)
            {
                output = flowKgh * 2.20462 / (60);
            }
            else if (UOM == UOM_LBPHR)
            {
                output = flowKgh * (2.20462);
            }
            else if (UOM == UOM_1000LBPHR)
            {
                output = flowKgh * 2.20462 / 1000;
            }
            else if (UOM == UOM_LBPSEC)
            {
                output = flowKgh * (2.20462) / 3600;
            }
            else if (UOM == UOM_LBPDAY_GAS)
            {
                output = flowKgh * (2.20462) * 24;
            }
            else if (UOM == UOM_TPHR)
            {
                output = flowKgh / (1000);
            }
            else if (UOM == UOM_TPDAY)
            {
                output = 24 * flowKgh / (1000);
            }
            else if (UOM == UOM_NLPSEC_GAS)
            {
                // Normal litres: the normal-m3 result ×1000, with 3600 in the divisor for per
                // second.
                output = 1000 * flowKgh * dbl_P1 * 273.15 / (dbl_T1 * 1.01325 * inletDensityKgM3 * 3600);
            }
            else if (UOM == UOM_NLPHR_GAS)
            {
                // Normal litres per hour: ×1000 on the normal-m3 form.
                output = 1000 * flowKgh * dbl_P1 * 273.15 / (dbl_T1 * 1.01325 * inletDensityKgM3);
            }
            else if (UOM == UOM_NLPDAY_GAS)
            {
                // Normal litres per day: ×24 through ÷(…/24).
                output = 1000 * flowKgh * dbl_P1 * 273.15 / (dbl_T1 * 1.01325 * inletDensityKgM3 / 24);
            }
            else if (UOM == UOM_LPS_LIQUID)
            {
                // Plain litres at inlet: ×1000 ÷ density, with no Z.
                output = 1000 * flowKgh / (inletDensityKgM3 * 3600);
            }
            else if (UOM == UOM_LPH_LIQUID)
            {
                output = 1000 * flowKgh / (inletDensityKgM3);
            }
            else if (UOM == UOM_LPD_LIQUID)
            {
                // Litres per day: ×24 through ÷(density/24).
                output = 1000 * flowKgh / (inletDensityKgM3 / 24);
            }
            return output;
        }

        /// <summary>
        /// Converts a volumetric-flow id to m3/h without any density. Only the volume and time
        /// factors of convertFlowRateToKgh apply, and normal and standard ids get no P, T or Z
        /// correction. Mass ids aren't handled and, like any unmatched id, return 0. Example: 100
        /// US gpm gives 100 × 60 / 264.172 ≈ 22.71 m3/h.
        /// </summary>
        public static double convertFlowRatetoM3H(double flowIn, long UOM)
        {
            double output = 0;
            // volumetric conversions
            if (UOM == UOM_M3PS_LIQUID || UOM == UOM_SM3PS_GAS)
            {
                // m3/s ×3600: 0.01 m3/s gives 36 m3/h.
                output = (flowIn * 3600);
            }
            if (UOM == UOM_1000STDM3PHR_GAS || UOM == UOM_1000M3PHR_LIQUID)
            {
                // Thousands of m3/h ×1000.
                output = (flowIn * 1000);
            }
            else if (UOM == UOM_M3PHR_LIQUID || UOM == UOM_STDM3PHR_GAS)
            {
                output = (flowIn);
            }
            else if (UOM == UOM_STDM3PM_GAS)
            {
                // Per minute ×60.
                output = (flowIn * 60);
            }
            else if (UOM == UOM_CM3PHR_LIQUID)
            {
                // cm3/h ÷10^6 to m3/h.
                output = flowIn / 1000000;
            }
            else if (UOM == UOM_NLPSEC_GAS)
            {
                // Litres per second: ×3600 ÷1000; 1 L/s gives 3.6 m3/h.
                output = flowIn * 3600 / 1000;
            }
            else if (UOM == UOM_LPM_LIQUID)
            {
                output = flowIn * 60 / 1000;
            }
            else if (UOM == UOM_LPS_LIQUID)
            {
                output = flowIn * 3600 / 1000;
            }
            else if (UOM == UOM_LPD_LIQUID)
            {
                // Litres per day: ÷24 ÷1000.
                output = flowIn / 24 / 1000;
            }
            else if (UOM == UOM_LPH_LIQUID || UOM == UOM_NLPHR_GAS)
            {
                output = flowIn / 1000;
            }
            else if (UOM == UOM_NLPDAY_GAS)
            {
                output = flowIn / 24 / 1000;
            }
            else if (UOM == UOM_SCFS_GAS || UOM == UOM_FT3PSEC_LIQUID)
            {
                // Dividing by 35.3147/3600 equals ×3600/35.3147, so 1 ft3/s gives about 101.94
                // m3/h.
                output = flowIn / (35.3147 / 3600);
            }
            else if (UOM == UOM_MSCFS_GAS)
            {
                // The M prefix ×10^3 on the same per-second form.
                output = flowIn * Math.Pow(10, 3) / (35.3147 / 3600);
            }
            else if (UOM == UOM_MMSCFS_GAS)
            {
                output = flowIn * Math.Pow(10, 6) / (35.3147 / 3600);
            }
            else if (UOM == UOM_SCFH_GAS || UOM == UOM_FT3PHR_LIQUID)
            {
                // Cubic feet per hour ÷35.3147.
                output = flowIn / (35.3147);
            }
            else if (UOM == UOM_FT3PDAY_GAS)
            {
                // Cubic feet per day: ÷35.3147, then ÷24.
                output = flowIn / 35.3147 / 24;
            }
            else if (UOM == UOM_MSCFH_GAS)
            {
                output = flowIn * Math.Pow(10, 3) / (35.3147);
            }
            else if (UOM == UOM_MMSCFH_GAS)
            {
                output = flowIn * Math.Pow(10, 6) / (35.3147);
            }
            else if (UOM == UOM_1000SCFH_GAS)
            {
                // Thousands of SCFH: ÷35.3147 ×1000.
                output = flowIn / 35.3147 * 1000;
            }
            else if (UOM == UOM_SCFD_GAS)
            {
                // 847.5528 is 35.3147 × 24, so SCFD is ÷35.3147 then ÷24.
                output = flowIn / (847.5528);
            }
            else if (UOM == UOM_MSCFD_GAS)
            {
                output = flowIn * Math.Pow(10, 3) / (847.5528);
            }
            else if (UOM == UOM_MMSCFD_GAS)
            {
                // 1 MMSCFD gives 10^6 / 847.5528 ≈ 1179.9 m3/h.
                output = flowIn * Math.Pow(10, 6) / (847.5528);
            }
            else if (UOM == UOM_GPM_LIQUID)
            {
                output = flowIn * 60 / (264.172);
            }
            else if (UOM == UOM_GPH_LIQUID)
            {
                output = flowIn / (264.172);
            }
            else if (UOM == UOM_BBLPD_LIQUID)
            {
                // 1000 US bbl/d gives 42 000 / (264.172 × 24) ≈ 6.62 m3/h.
                output = (flowIn * 42) / (264.172 * 24);

            }
            else if (UOM == UOM_USBBLPHR_LIQUID)
            {
                output = flowIn * 42 / (264.172);
            }
            else if (UOM == UOM_BBLPD_UK_LIQUID)
            {
                // The 43.2342 variant of the barrels-per-day branch.
                output = flowIn * 43.2342 / (264.172 * 24);
            }
            else if (UOM == UOM_CM3PS_LIQUID)
            {
                // 1 cm3/s is 10^-6 m3 × 3600 s = 0.0036 m3/h.
                output = flowIn * 0.0036;
            }

            return output;
        }

        /// <summary>
        /// Converts pressure through bar a. convertPressureToBarA adds 1.01325 bar to gauge ids and
        /// convertPressureFromBarA removes it, so gauge-to-absolute changes shift by one standard
        /// atmosphere. Example: 10 psig to kPa g gives 10 / 14.50377 + 1.01325 ≈ 1.7027 bar a, then
        /// (1.7027 − 1.01325) × 100 ≈ 68.95 kPa g. Unlisted ids pass through unchanged in both
        /// helpers, so they behave as bar a.
        /// </summary>
        public static double ConvertPressure(double dbl_InputNumber, long InputUM, long OutputUM)
        {
            double result = 0;
            double intermediateNumber = 0;
            if (InputUM == OutputUM)
            {
                //no need to carry out operation
                return dbl_InputNumber;
            }
            // The catch only passes the exception on; the helpers do only arithmetic on doubles.
            try
            {
                intermediateNumber = convertPressureToBarA(dbl_InputNumber, InputUM);
                result = convertPressureFromBarA(intermediateNumber, OutputUM);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Scales a pressure between units with no atmospheric offset, because convertPressureToBar
        /// and convertPressureFromBar give a gauge id and its absolute partner the same factor. 2
        /// bar g to psi g and 2 bar g to psi a both give 2 × 14.50377 ≈ 29.01. The result is a
        /// changed scale whose zero stays put, not a gauge-to-absolute change.
        /// </summary>
        public static double ConvertPressureAbsolute(double dbl_InputNumber, long InputUM, long OutputUM)
        {
            double result = 0;
            double intermediateNumber = 0;
            if (InputUM == OutputUM)
            {
                //no need to carry out operation
                return dbl_InputNumber;
            }
            try
            {
                intermediateNumber = convertPressureToBar(dbl_InputNumber, InputUM);
                result = convertPressureFromBar(intermediateNumber, OutputUM);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }


        /// <summary>
        /// Converts an absolute pressure in pascals to the target id. Gauge ids subtract 101 325 Pa
        /// first; absolute ids only scale. Example: 200 000 Pa a gives (200 000 − 101 325) ×
        /// 0.00001 ≈ 0.987 bar g, or 200 000 × 0.000145038 ≈ 29.01 psi a. Ids without a branch
        /// return 0.
        /// </summary>
        public static double convertPressureFromPaA(double pressurePaA, long UOM)
        {
            double output = 0;
            // gauge pressure measurements
            if (UOM == UOM_ATM)
            {
                // Absolute atmospheres: 101 325 Pa per atm.
                output = pressurePaA / 101325;
            }
            else if (UOM == UOM_ATMG)
            {
                // Gauge atmospheres are absolute atmospheres minus one: 202 650 Pa a gives 1 atm
                // g.
                output = pressurePaA / 101325 - 1;
            }
            else if (UOM == UOM_PSIG)
            {
                // Gauge psi: (Pa a − 101 325) × 0.000145038 psi per Pa; 101 325 Pa a gives 0 psig.
                output = (pressurePaA - 101325) * 0.000145038;
            }
            else if (UOM == UOM_KGCM2G)
            {
                output = (pressurePaA - 101325) * 0.0000101972;
            }
            else if (UOM == UOM_KPAG)
            {
                output = (pressurePaA - 101325) * 0.001;
            }
            else if (UOM == UOM_MPAG)
            {
                output = (pressurePaA - 101325) * 0.000001;
            }
            else if (UOM == UOM_BARG)
            {
                // Gauge bar: ×0.00001 bar per Pa after removing one atmosphere.
                output = (pressurePaA - 101325) * 0.00001;
            }
            else if (UOM == UOM_MBARG)
            {
                // ×1000 × 0.00001 is ×0.01 mbar per Pa.
                output = (pressurePaA - 101325) * 1000 * 0.00001;
            }
            else if (UOM == UOM_MMH2OG)
            {
                output = (pressurePaA - 101325) * 0.101972;
            }
            else if (UOM == UOM_MH2OG)
            {
                output = (pressurePaA - 101325) * 0.000101972;
            }
            else if (UOM == UOM_CMH2OG)
            {
                output = (pressurePaA - 101325) * 0.0101972;
            }
            else if (UOM == UOM_INH2OG)
            {
                output = (pressurePaA - 101325) * 0.00401463;
            }
            else if (UOM == UOM_FTH2OG)
            {
                output = (pressurePaA - 101325) * 0.0003345538057743;
            }
            else if (UOM == UOM_MMHGG)
            {
                output = (pressurePaA - 101325) * 0.00750062;
            }
            else if (UOM == UOM_CMHGG)
            {
                output = (pressurePaA - 101325) * 0.000750062;
            }
            else if (UOM == UOM_INHGG)
            {
                output = (pressurePaA - 101325) * 0.0002953;
            }

            // absolute pressure measurements

            else if (UOM == UOM_PSIA)
            {
                // Absolute ids from here on scale only, with no offset.
                output = pressurePaA * 0.000145038;
            }
            else if (UOM == UOM_KGCM2A)
            {
                output = pressurePaA * 0.0000101972;
            }
            else if (UOM == UOM_KPAA)
            {
                output = (pressurePaA * 0.001);
            }
            else if (UOM == UOM_MPAA)
            {
                output = (pressurePaA * 0.000001);
            }
            else if (UOM == UOM_BARA)
            {
                // 100 000 Pa a gives 1 bar a.
                output = (pressurePaA * 0.00001);
            }
            else if (UOM == UOM_MBARA)
            {
                output = (pressurePaA) * 1000 * 0.00001;
            }
            else if (UOM == UOM_MMH2OA)
            {
                output = (pressurePaA) * 0.101972;
            }
            else if (UOM == UOM_MH2OA)
            {
                output = (pressurePaA) * 0.000101972;
            }
            else if (UOM == UOM_CMH2OA)
            {
                output = (pressurePaA) * 0.0101972;
            }
            else if (UOM == UOM_INH2OA)
            {
                output = (pressurePaA) * 0.00401463;
            }
            else if (UOM == UOM_FTH2OA)
            {
                output = (pressurePaA) * 0.0003345525;
            }
            else if (UOM == UOM_MMHGA)
            {
                output = (pressurePaA) * 0.00750062;
            }
            else if (UOM == UOM_CMHGA)
            {
                output = (pressurePaA) * 0.000750062;
            }
            else if (UOM == UOM_INHGA)
            {
                output = (pressurePaA) * 0.0002953;
            }
            else if (UOM == UOM_TORR)
            {
                // 101 325 Pa × 0.007500617 ≈ 760 torr.
                output = (pressurePaA) * 0.007500617;
            }
            // Unmatched ids return 0 here, whereas the bar a helpers pass unknown ids through.
            return output;
        }


        /// <summary>
        /// Inverse of convertPressureFromPaA: it divides by the same per-pascal factor and, for
        /// gauge ids, adds 101 325 Pa to give absolute pascals. Example: 1 bar g gives 1 / 0.00001
        /// + 101 325 = 201 325 Pa a. Ids without a branch return 0.
        /// </summary>
        public static double convertPressureToPaA(double pressureInput, long UOM)
        {
            double output = 0;
            // gauge pressure measurements
            if (UOM == UOM_ATM)
            {
                // Absolute atmospheres ×101 325 Pa.
                output = pressureInput * 101325;
            }
            if (UOM == UOM_ATMG)
            {
                // (atm g + 1) × 101 325: 1 atm g gives 202 650 Pa a.
                output = (pressureInput + 1) * 101325;
            }
            else if (UOM == UOM_PSIG)
            {
                // Gauge psi: psi ÷ 0.000145038 psi per Pa, then one atmosphere added; 0 psig gives
                // 101 325 Pa a.
                output = pressureInput / 0.000145038 + 101325;
            }
            else if (UOM == UOM_KGCM2G)
            {
                output = pressureInput / 0.0000101972 + 101325;
            }
            else if (UOM == UOM_KPAG)
            {
                output = pressureInput / 0.001 + 101325;
            }
            else if (UOM == UOM_MPAG)
            {
                output = pressureInput / 0.000001 + 101325;
            }
            else if (UOM == UOM_BARG)
            {
                output = pressureInput / 0.00001 + 101325;
            }
            else if (UOM == UOM_MBARG)
            {
                output = pressureInput / (1000 * 0.00001) + 101325;
            }
            else if (UOM == UOM_MMH2OG)
            {
                output = pressureInput / 0.101972 + 101325;
            }
            else if (UOM == UOM_MH2OG)
            {
                output = pressureInput / 0.000101972 + 101325;
            }
            else if (UOM == UOM_CMH2OG)
            {
                output = pressureInput / 0.0101972 + 101325;
            }
            else if (UOM == UOM_INH2OG)
            {
                output = pressureInput / 0.00401463 + 101325;
            }
            else if (UOM == UOM_FTH2OG)
            {
                output = pressureInput / 0.0003345525 + 101325;
            }
            else if (UOM == UOM_MMHGG)
            {
                output = pressureInput / 0.00750062 + 101325;
            }
            else if (UOM == UOM_CMHGG)
            {
                output = pressureInput / 0.000750062 + 101325;
            }
            else if (UOM == UOM_INHGG)
            {
                output = pressureInput / 0.0002953 + 101325;
            }

            // absolute pressure measurements
            else if (UOM == UOM_PSIA)
            {
                // Absolute ids from here on divide by the factor with no offset.
                output = pressureInput / 0.000145038;
            }
            else if (UOM == UOM_KGCM2A)
            {
                output = pressureInput / 0.0000101972;
            }
            else if (UOM == UOM_KPAA)
            {
                output = (pressureInput / 0.001);
            }
            else if (UOM == UOM_MPAA)
            {
                output = (pressureInput / 0.000001);
            }
            else if (UOM == UOM_BARA)
            {
                output = (pressureInput / 0.00001);
            }
            else if (UOM == UOM_MBARA)
            {
                output = pressureInput / (1000 * 0.00001);
            }
            else if (UOM == UOM_MMH2OA)
            {
                output = (pressureInput) / 0.101972;
            }
            else if (UOM == UOM_MH2OA)
            {
                output = (pressureInput) / 0.000101972;
            }
            else if (UOM == UOM_CMH2OA)
            {
                output = (pressureInput) / 0.0101972;
            }
            else if (UOM == UOM_INH2OA)
            {
                output = (pressureInput) / 0.00401463;
            }
            else if (UOM == UOM_FTH2OA)
            {
                output = (pressureInput) / 0.0003345525;
            }
            else if (UOM == UOM_MMHGA)
            {
                output = (pressureInput) / 0.00750062;
            }
            else if (UOM == UOM_CMHGA)
            {
                output = (pressureInput) / 0.000750062;
            }
            else if (UOM == UOM_INHGA)
            {
                output = (pressureInput) / 0.0002953;
            }
            else if (UOM == UOM_TORR)
            {
                // 760 torr gives about 101 325 Pa a.
                output = (pressureInput) / 0.007500617;
            }
            return output;
        }

        /// <summary>
        /// Converts to bar with a different rule from convertPressureToBarA. Gauge and absolute ids
        /// use the same factor and no 1.01325 bar offset is added; only UOM_ATMG still adds one
        /// atmosphere. So 10 psig and 10 psia both give 10 / 14.50377 ≈ 0.6895. Ids not listed pass
        /// through unchanged.
        /// </summary>
        public static double convertPressureToBarA_Actuator(double pressureInput, long UOM)
        {
            double output = 0;
            // gauge pressure measurements
            if (UOM == UOM_ATM)
            {
                // Absolute atmospheres ×1.01325 bar per atm.
                output = pressureInput * 1.01325;
            }
            else if (UOM == UOM_ATMG)
            {
                // Gauge atmospheres are the one case here that adds an atmosphere: 1 atm g gives
                // 2.0265.
                output = (pressureInput + 1) * 1.01325;
            }
            else if (UOM == UOM_PSIG)
            {
                output = pressureInput / 14.50377;
            }
            else if (UOM == UOM_KGCM2G)
            {
                output = pressureInput / 1.01972;
            }
            else if (UOM == UOM_KPAG)
            {
                output = pressureInput / 100;
            }
            else if (UOM == UOM_MPAG)
            {
                output = pressureInput / 0.1;
            }
            else if (UOM == UOM_BARG)
            {
                // bar g passes through with no offset.
                output = pressureInput;
            }
            else if (UOM == UOM_MBARG)
            {
                output = pressureInput / 1000;
            }
            else if (UOM == UOM_MMH2OG)
            {
                output = pressureInput / 10197.2;
            }
            else if (UOM == UOM_MH2OG)
            {
                output = pressureInput / 10.1972;
            }
            else if (UOM == UOM_CMH2OG)
            {
                output = pressureInput / 1019.72;
            }
            else if (UOM == UOM_INH2OG)
            {
                output = pressureInput / 401.463;
            }
            else if (UOM == UOM_FTH2OG)
            {
                output = pressureInput / 33.45525;
            }
            else if (UOM == UOM_MMHGG)
            {
                output = pressureInput / 750.062;
            }
            else if (UOM == UOM_CMHGG)
            {
                output = pressureInput / 75.0062;
            }
            else if (UOM == UOM_INHGG)
            {
                output = pressureInput / 29.53;
            }
            // absolute pressure measurements
            else if (UOM == UOM_PSIA)
            {
                // Absolute ids use the same divisors as their gauge partners above.
                output = pressureInput / 14.50377;
            }
            else if (UOM == UOM_KGCM2A)
            {
                output = pressureInput / 1.01972;
            }
            else if (UOM == UOM_KPAA)
            {
                output = (pressureInput / 100);
            }
            else if (UOM == UOM_MPAA)
            {
                output = (pressureInput / 0.1);
            }
            else if (UOM == UOM_MMH2OA)
            {
                output = (pressureInput) / 10197.2;
            }
            else if (UOM == UOM_MH2OA)
            {
                output = (pressureInput) / 10.1972;
            }
            else if (UOM == UOM_CMH2OA)
            {
                output = (pressureInput) / 1019.72;
            }
            else if (UOM == UOM_INH2OA)
            {
                output = (pressureInput) / 401.463;
            }
            else if (UOM == UOM_FTH2OA)
            {
                output = (pressureInput) / 33.45525;
            }
            else if (UOM == UOM_MMHGA)
            {
                output = (pressureInput) / 750.062;
            }
            else if (UOM == UOM_CMHGA)
            {
                output = (pressureInput) / 75.0062;
            }
            else if (UOM == UOM_INHGA)
            {
                output = (pressureInput) / 29.53;
            }
            else if (UOM == UOM_TORR)
            {
                // ×0.001333224 bar per torr.
                output = pressureInput * 0.001333224;
            }
            else
            {
                // Unlisted ids are returned as already in bar.
                output = pressureInput;
            }
            return output;
        }

        /// <summary>
        /// Counterpart of convertPressureToBarA_Actuator. It multiplies by the per-bar factor for
        /// gauge and absolute ids alike and subtracts no atmosphere, except for UOM_ATMG. Unlisted
        /// ids pass through unchanged.
        /// </summary>
        public static double convertPressureFromBarA_Actuator(double pressureBarA, long UOM)
        {
            double output = 0;
            if (UOM == UOM_ATM)
            {
                // bar ÷1.01325 gives atmospheres.
                output = pressureBarA / 1.01325;
            }
            else if (UOM == UOM_ATMG)
            {
                // 1.01325 bar gives 0 atm g; 2.0265 gives 1.
                output = pressureBarA / 1.01325 - 1;
            }
            else if (UOM == UOM_PSIG)
            {
                // No atmospheric offset: 1 bar gives 14.50377 psig.
                output = pressureBarA * 14.50377;
            }
            else if (UOM == UOM_KGCM2G)
            {
                output = pressureBarA * 1.01972;
            }
            else if (UOM == UOM_KPAG)
            {
                output = pressureBarA * 100;
            }
            else if (UOM == UOM_MPAG)
            {
                output = pressureBarA * 0.1;
            }
            else if (UOM == UOM_BARG)
            {
                output = pressureBarA;
            }
            else if (UOM == UOM_MBARG)
            {
                output = pressureBarA * 1000;
            }
            else if (UOM == UOM_MMH2OG)
            {
                output = pressureBarA * 10197.2;
            }
            else if (UOM == UOM_MH2OG)
            {
                output = pressureBarA * 10.1972;
            }
            else if (UOM == UOM_CMH2OG)
            {
                output = pressureBarA * 1019.72;
            }
            else if (UOM == UOM_INH2OG)
            {
                output = pressureBarA * 401.463;
            }
            else if (UOM == UOM_FTH2OG)
            {
                output = pressureBarA * 33.45525;
            }
            else if (UOM == UOM_MMHGG)
            {
                output = pressureBarA * 750.062;
            }
            else if (UOM == UOM_CMHGG)
            {
                output = pressureBarA * 75.0062;
            }
            else if (UOM == UOM_INHGG)
            {
                output = pressureBarA * 29.53;
            }
            // absolute pressure measurements
            else if (UOM == UOM_PSIA)
            {
                // Absolute ids use the same multipliers as their gauge partners.
                output = pressureBarA * 14.50377;
            }
            else if (UOM == UOM_KGCM2A)
            {
                output = pressureBarA * 1.01972;
            }
            else if (UOM == UOM_KPAA)
            {
                output = (pressureBarA * 100);
            }
            else if (UOM == UOM_MPAA)
            {
                output = (pressureBarA * 0.1);
            }
            else if (UOM == UOM_MMH2OA)
            {
                output = (pressureBarA) * 10197.2;
            }
            else if (UOM == UOM_MH2OA)
            {
                output = (pressureBarA) * 10.1972;
            }
            else if (UOM == UOM_CMH2OA)
            {
                output = (pressureBarA) * 1019.72;
            }
            else if (UOM == UOM_INH2OA)
            {
                output = (pressureBarA) * 401.463;
            }
            else if (UOM == UOM_FTH2OA)
            {
                output = (pressureBarA) * 33.45525;
            }
            else if (UOM == UOM_MMHGA)
            {
                output = (pressureBarA) * 750.062;
            }
            else if (UOM == UOM_CMHGA)
            {
                output = (pressureBarA) * 75.0062;
            }
            else if (UOM == UOM_INHGA)
            {
                output = (pressureBarA) * 29.53;
            }
            else if (UOM == UOM_MBARA)
            {
                output = (pressureBarA) * 1000;
            }
            else if (UOM == UOM_TORR)
            {
                // ÷0.001333224 bar per torr.
                output = pressureBarA / 0.001333224;
            }
            else
            {
                output = pressureBarA;
            }
            return output;
        }

        /// <summary>
        /// Second step of ConvertPressure and ConvertPressureBar. Gauge ids subtract 1.01325 bar
        /// before scaling, absolute ids only scale, and unlisted ids, bar a among them, come back
        /// unchanged. Example: 3 bar a gives (3 − 1.01325) × 14.50377 ≈ 28.82 psi g, or 3 ×
        /// 14.50377 ≈ 43.51 psi a.
        /// </summary>
        public static double convertPressureFromBarA(double pressureBarA, long UOM)
        {
            double output = 0;
            if (UOM == UOM_PAG)
            {
                // Pa g: remove one atmosphere in bar, then ÷0.00001 (×100 000).
                output = (pressureBarA - 1.01325) / 0.00001;
            }
            else if (UOM == UOM_PAA)
            {
                // 1 bar a gives 100 000 Pa a.
                output = pressureBarA * 100000;
            }
            else if (UOM == UOM_ATM)
            {
                output = pressureBarA / 1.01325;
            }
            else if (UOM == UOM_ATMG)
            {
                // 2.0265 bar a gives 1 atm g.
                output = pressureBarA / 1.01325 - 1;
            }
            else if (UOM == UOM_PSIG)
            {
                output = (pressureBarA - 1.01325) * 14.50377;
            }
            else if (UOM == UOM_KGCM2G)
            {
                output = (pressureBarA - 1.01325) * 1.01972;
            }
            else if (UOM == UOM_KPAG)
            {
                output = (pressureBarA - 1.01325) * 100;
            }
            else if (UOM == UOM_MPAG)
            {
                output = (pressureBarA - 1.01325) * 0.1;
            }
            else if (UOM == UOM_BARG)
            {
                // bar g is bar a minus 1.01325: 1.01325 bar a gives 0 bar g.
                output = (pressureBarA - 1.01325);
            }
            else if (UOM == UOM_MBARG)
            {
                output = (pressureBarA - 1.01325) * 1000;
            }
            else if (UOM == UOM_MMH2OG)
            {
                output = (pressureBarA - 1.01325) * 10197.2;
            }
            else if (UOM == UOM_MH2OG)
            {
                output = (pressureBarA - 1.01325) * 10.1972;
            }
            else if (UOM == UOM_CMH2OG)
            {
                output = (pressureBarA - 1.01325) * 1019.72;
            }
            else if (UOM == UOM_INH2OG)
            {
                output = (pressureBarA - 1.01325) * 401.463;
            }
            else if (UOM == UOM_FTH2OG)
            {
                output = (pressureBarA - 1.01325) * 33.45525;
            }
            else if (UOM == UOM_MMHGG)
            {
                output = (pressureBarA - 1.01325) * 750.062;
            }
            else if (UOM == UOM_CMHGG)
            {
                output = (pressureBarA - 1.01325) * 75.0062;
            }
            else if (UOM == UOM_INHGG)
            {
                output = (pressureBarA - 1.01325) * 29.53;
            }
            // absolute pressure measurements
            else if (UOM == UOM_PSIA)
            {
                // Absolute ids from here on scale without an offset.
                output = (pressureBarA) * 14.50377;
            }
            else if (UOM == UOM_KGCM2A)
            {
                output = (pressureBarA) * 1.01972;
            }
            else if (UOM == UOM_KPAA)
            {
                output = (pressureBarA * 100);
            }
            else if (UOM == UOM_MPAA)
            {
                output = (pressureBarA * 0.1);
            }
            else if (UOM == UOM_MMH2OA)
            {
                output = (pressureBarA) * 10197.2;
            }
            else if (UOM == UOM_MH2OA)
            {
                output = (pressureBarA) * 10.1972;
            }
            else if (UOM == UOM_CMH2OA)
            {
                output = (pressureBarA) * 1019.72;
            }
            else if (UOM == UOM_INH2OA)
            {
                output = (pressureBarA) * 401.463;
            }
            else if (UOM == UOM_FTH2OA)
            {
                output = (pressureBarA) * 33.45525;
            }
            else if (UOM == UOM_MMHGA)
            {
                output = (pressureBarA) * 750.062;
            }
            else if (UOM == UOM_CMHGA)
            {
                output = (pressureBarA) * 75.0062;
            }
            else if (UOM == UOM_INHGA)
            {
                output = (pressureBarA) * 29.53;
            }
            else if (UOM == UOM_MBARA)
            {
                output = (pressureBarA) * 1000;
            }
            else if (UOM == UOM_TORR)
            {
                // ÷0.001333224 bar per torr: 1.01325 bar a gives about 760 torr.
                output = pressureBarA / 0.001333224;
            }
            else
            {
                // Unlisted ids, UOM_BARA included, are taken as already in bar a.
                output = pressureBarA;
            }
            return output;
        }


        /// <summary>
        /// First step of ConvertPressure and ConvertPressureBar: brings any listed id to bar a.
        /// Gauge ids are scaled to bar and then 1.01325 bar is added; absolute ids only scale.
        /// Unlisted ids pass through unchanged, which is how UOM_BARA needs no branch. Example: 100
        /// kPa g gives 1 + 1.01325 = 2.01325 bar a, while 100 kPa a gives 1 bar a.
        /// </summary>
        public static double convertPressureToBarA(double pressureInput, long UOM)
        {
            double output = 0;
            // gauge pressure measurements
            if (UOM == UOM_PAG)
            {
                // Pa g: ÷100 000 Pa per bar, then +1.01325.
                output = pressureInput / 100000 + 1.01325;
            }
            else if (UOM == UOM_PAA)
            {
                output = pressureInput / 100000;
            }
            else if (UOM == UOM_ATM)
            {
                output = pressureInput * 1.01325;
            }
            else if (UOM == UOM_ATMG)
            {
                // (atm g + 1) atm × 1.01325 bar per atm: 0 atm g gives 1.01325 bar a.
                output = (pressureInput + 1) * 1.01325;
            }
            else if (UOM == UOM_PSIG)
            {
                // 14.50377 psig gives 1 + 1.01325 = 2.01325 bar a.
                output = pressureInput / 14.50377 + 1.01325;
            }
            else if (UOM == UOM_KGCM2G)
            {
                output = pressureInput / 1.01972 + 1.01325;
            }
            else if (UOM == UOM_KPAG)
            {
                output = pressureInput / 100 + 1.01325;
            }
            else if (UOM == UOM_MPAG)
            {
                output = pressureInput / 0.1 + 1.01325;
            }
            else if (UOM == UOM_BARG)
            {
                // bar g to bar a only adds the atmosphere.
                output = pressureInput + 1.01325;
            }
            else if (UOM == UOM_MBARG)
            {
                output = pressureInput / 1000 + 1.01325;
            }
            else if (UOM == UOM_MMH2OG)
            {
                output = pressureInput / 10197.2 + 1.01325;
            }
            else if (UOM == UOM_MH2OG)
            {
                output = pressureInput / 10.1972 + 1.01325;
            }
            else if (UOM == UOM_CMH2OG)
            {
                output = pressureInput / 1019.72 + 1.01325;
            }
            else if (UOM == UOM_INH2OG)
            {
                output = pressureInput / 401.463 + 1.01325;
            }
            else if (UOM == UOM_FTH2OG)
            {
                output = pressureInput / 33.45525 + 1.01325;
            }
            else if (UOM == UOM_MMHGG)
            {
                output = pressureInput / 750.062 + 1.01325;
            }
            else if (UOM == UOM_CMHGG)
            {
                output = pressureInput / 75.0062 + 1.01325;
            }
            else if (UOM == UOM_INHGG)
            {
                output = pressureInput / 29.53 + 1.01325;
            }
            // absolute pressure measurements
            else if (UOM == UOM_PSIA)
            {
                // Absolute ids from here on divide only.
                output = pressureInput / 14.50377;
            }
            else if (UOM == UOM_KGCM2A)
            {
                output = pressureInput / 1.01972;
            }
            else if (UOM == UOM_KPAA)
            {
                output = (pressureInput / 100);
            }
            else if (UOM == UOM_MPAA)
            {
                output = (pressureInput / 0.1);
            }
            else if (UOM == UOM_MMH2OA)
            {
                output = (pressureInput) / 10197.2;
            }
            else if (UOM == UOM_MH2OA)
            {
                output = (pressureInput) / 10.1972;
            }
            else if (UOM == UOM_CMH2OA)
            {
                output = (pressureInput) / 1019.72;
            }
            else if (UOM == UOM_INH2OA)
            {
                output = (pressureInput) / 401.463;
            }
            else if (UOM == UOM_FTH2OA)
            {
                output = (pressureInput) / 33.45525;
            }
            else if (UOM == UOM_MMHGA)
            {
                output = (pressureInput) / 750.062;
            }
            else if (UOM == UOM_CMHGA)
            {
                output = (pressureInput) / 75.0062;
            }
            else if (UOM == UOM_INHGA)
            {
                output = (pressureInput) / 29.53;
            }
            else if (UOM == UOM_MBARA)
            {
                // 1000 mbar a gives 1 bar a.
                output = (pressureInput / 1000);
            }
            else if (UOM == UOM_TORR)
            {
                // 760 torr × 0.001333224 ≈ 1.01325 bar a.
                output = pressureInput * 0.001333224;
            }
            else
            {
                // Unlisted ids, UOM_BARA among them, are returned as bar a.
                output = pressureInput;
            }
            return output;
        }

        /// <summary>
        /// Same path and result as ConvertPressure: to bar a, then to the output id, with the gauge
        /// offset applied on each side.
        /// </summary>
        public static double ConvertPressureBar(double dbl_InputNumber, long InputUM, long OutputUM)
        {
            double result = 0;
            double intermediateNumber = 0;
            if (InputUM == OutputUM)
            {
                //no need to carry out operation
                return dbl_InputNumber;
            }
            try
            {
                intermediateNumber = convertPressureToBarA(dbl_InputNumber, InputUM);
                result = convertPressureFromBarA(intermediateNumber, OutputUM);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }


        /// <summary>
        /// Second step of ConvertPressureAbsolute. It multiplies a bar value by the target unit's
        /// factor, with one branch per gauge/absolute pair, so no atmosphere is added or removed.
        /// Bar ids and unlisted ids pass through unchanged.
        /// </summary>
        public static double convertPressureFromBar(double pressureBarA, long UOM)
        {
            double output = 0;
            // gauge pressure measurements
            if (UOM == UOM_PAA || UOM == UOM_PAG)
            {
                // 1 bar gives 100 000 for both Pa ids.
                output = pressureBarA * 100000;
            }
            else if (UOM == UOM_ATM || UOM == UOM_ATMG)
            {
                // Both atmosphere ids divide by 1.01325 with no −1 for the gauge one.
                output = pressureBarA / 1.01325;
            }
            else if (UOM == UOM_PSIA || UOM == UOM_PSIG)
            {
                output = pressureBarA * 14.50377;
            }
            else if (UOM == UOM_KGCM2G || UOM == UOM_KGCM2A)
            {
                output = pressureBarA * 1.01972;
            }
            else if (UOM == UOM_KPAA || UOM == UOM_KPAG)
            {
                output = pressureBarA * 100;
            }
            else if (UOM == UOM_MPAA || UOM == UOM_MPAG)
            {
                output = pressureBarA * 0.1;
            }
            else if (UOM == UOM_MMH2OA || UOM == UOM_MMH2OG)
            {
                output = pressureBarA * 10197.2;
            }
            else if (UOM == UOM_MH2OA || UOM == UOM_MH2OG)
            {
                output = pressureBarA * 10.1972;
            }
            else if (UOM == UOM_CMH2OA || UOM == UOM_CMH2OG)
            {
                output = pressureBarA * 1019.72;
            }
            else if (UOM == UOM_INH2OA || UOM == UOM_INH2OG)
            {
                output = pressureBarA * 401.463;
            }
            else if (UOM == UOM_FTH2OA || UOM == UOM_FTH2OG)
            {
                output = pressureBarA * 33.45525;
            }
            else if (UOM == UOM_MMHGA || UOM == UOM_MMHGG)
            {
                output = pressureBarA * 750.062;
            }
            else if (UOM == UOM_CMHGA || UOM == UOM_CMHGG)
            {
                output = pressureBarA * 75.0062;
            }
            else if (UOM == UOM_INHGA || UOM == UOM_INHGG)
            {
                output = pressureBarA * 29.53;
            }
            else if (UOM == UOM_MBARA || UOM == UOM_MBARG)
            {
                output = (pressureBarA) * 1000;
            }
            else if (UOM == UOM_TORR)
            {
                // ÷0.001333224 bar per torr.
                output = pressureBarA / 0.001333224;
            }
            else
            {
                output = pressureBarA;
            }

            return output;
        }



        /// <summary>
        /// First step of ConvertPressureAbsolute. It divides by the unit's per-bar factor for both
        /// members of each gauge/absolute pair and adds no offset; bar ids and unlisted ids pass
        /// through unchanged. 14.50377 psi g and 14.50377 psi a both give 1 bar.
        /// </summary>
        public static double convertPressureToBar(double pressureInput, long UOM)
        {
            double output = 0;
            // gauge pressure measurements
            if (UOM == UOM_PAA || UOM == UOM_PAG)
            {
                output = pressureInput / 100000;
            }
            else if (UOM == UOM_ATM)
            {
                output = pressureInput * 1.01325;
            }
            else if (UOM == UOM_ATMG)
            {
                // Gauge atmospheres also use ×1.01325 with no +1, matching the single factor
                // convertPressureFromBar uses for both atmosphere ids.
                output = pressureInput * 1.01325;
            }
            else if (UOM == UOM_PSIA || UOM == UOM_PSIG)
            {
                output = pressureInput / 14.50377;
            }
            else if (UOM == UOM_KGCM2G || UOM == UOM_KGCM2A)
            {
                output = pressureInput / 1.01972;
            }
            else if (UOM == UOM_KPAA || UOM == UOM_KPAG)
            {
                output = pressureInput / 100;
            }
            else if (UOM == UOM_MPAA || UOM == UOM_MPAG)
            {
                output = pressureInput / 0.1;
            }
            else if (UOM == UOM_MMH2OA || UOM == UOM_MMH2OG)
            {
                output = pressureInput / 10197.2;
            }
            else if (UOM == UOM_MH2OA || UOM == UOM_MH2OG)
            {
                output = pressureInput / 10.1972;
            }
            else if (UOM == UOM_CMH2OA || UOM == UOM_CMH2OG)
            {
                output = pressureInput / 1019.72;
            }
            else if (UOM == UOM_INH2OA || UOM == UOM_INH2OG)
            {
                output = pressureInput / 401.463;
            }
            else if (UOM == UOM_FTH2OA || UOM == UOM_FTH2OG)
            {
                output = pressureInput / 33.45525;
            }
            else if (UOM == UOM_MMHGA || UOM == UOM_MMHGG)
            {
                output = pressureInput / 750.062;
            }
            else if (UOM == UOM_CMHGA || UOM == UOM_CMHGG)
            {
                output = pressureInput / 75.0062;
            }
            else if (UOM == UOM_INHGA || UOM == UOM_INHGG)
            {
                output = pressureInput / 29.53;
            }
            else if (UOM == UOM_MBARA || UOM == UOM_MBARG)
            {
                output = (pressureInput / 1000);
            }
            else if (UOM == UOM_TORR)
            {
                // ×0.001333224 bar per torr.
                output = pressureInput * 0.001333224;
            }
            else
            {
                output = pressureInput;
            }

            return output;
        }

        /// <summary>
        /// Converts directly to psi g with its own factors instead of going through bar a. Gauge
        /// ids only scale, for example by 14.5038 psi per bar or 14.22333 per kg/cm2; absolute ids
        /// also subtract 14.6959 psi. Example: 1 bar a gives 14.5038 − 14.6959 ≈ −0.192 psig, and 1
        /// bar g gives 14.5038.
        /// </summary>
        public static double ConvertPressureToPSIG(double dbl_Pressure, long UOM)
        {
            // Stays 0 when no branch matches the id.
            double result = 0.0;
            // gauge pressure measurements
            if (UOM == UOM_PAG)
                result = dbl_Pressure * 0.000145037738;
            else if (UOM == UOM_PAA)
                result = dbl_Pressure * 0.000145037738;
            else if (UOM == UOM_ATM)
                result = (dbl_Pressure * 14.69595) - 14.6959;
            else if (UOM == UOM_ATMG)
                result = ((dbl_Pressure + 1) * 14.69595) - 14.6959;
            else if (UOM == UOM_PSIG)
                result = dbl_Pressure;
            else if (UOM == UOM_KGCM2G)
                result = dbl_Pressure * 14.22333;
            else if (UOM == UOM_KPAG)
                result = dbl_Pressure * 0.145038;
            else if (UOM == UOM_MPAG)
                result = dbl_Pressure * 145.038;
            else if (UOM == UOM_BARG)
                result = dbl_Pressure * 14.5038;
            else if (UOM == UOM_MBARG)
                result = dbl_Pressure / 1000 * 14.5038;
            else if (UOM == UOM_MMH2OG)
                result = dbl_Pressure / 703.07;
            else if (UOM == UOM_MH2OG)
                result = dbl_Pressure / 0.70307;
            else if (UOM == UOM_CMH2OG)
                result = dbl_Pressure / 70.307;
            else if (UOM == UOM_INH2OG)
                result = dbl_Pressure / 27.6799;
            else if (UOM == UOM_FTH2OG)
                result = dbl_Pressure / 2.306658333;
            else if (UOM == UOM_MMHGG)
                result = dbl_Pressure / 51.7149;
            else if (UOM == UOM_CMHGG)
                result = dbl_Pressure / 5.17149;
            else if (UOM == UOM_INHGG)
                result = dbl_Pressure / 2.03602;
            // absolute pressure measurements
            else if (UOM == UOM_PSIA)
                result = dbl_Pressure * 1 - 14.6959;
            else if (UOM == UOM_KGCM2A)
                result = dbl_Pressure * 14.22333 - 14.6959;
            else if (UOM == UOM_KPAA)
                result = dbl_Pressure * 0.145038 - 14.6959;
            else if (UOM == UOM_MPAA)
                result = dbl_Pressure * 145.038 - 14.6959;
            else if (UOM == UOM_BARA)
                result = dbl_Pressure * 14.5038 - 14.6959;
            else if (UOM == UOM_MBARA)
                result = dbl_Pressure / 1000 * 14.5038 - 14.6959;
            else if (UOM == UOM_MMH2OA)
                result = dbl_Pressure / 703.07 - 14.6959;
            else if (UOM == UOM_MH2OA)
                result = dbl_Pressure / 0.70307 - 14.6959;
            else if (UOM == UOM_CMH2OA)
                result = dbl_Pressure / 70.307 - 14.6959;
            else if (UOM == UOM_INH2OA)
                result = dbl_Pressure / 27.6799 - 14.6959;
            else if (UOM == UOM_FTH2OA)
                result = dbl_Pressure / 2.306658333 - 14.6959;
            else if (UOM == UOM_MMHGA)
                result = dbl_Pressure / 51.7149 - 14.6959;
            else if (UOM == UOM_CMHGA)
                result = dbl_Pressure / 5.17149 - 14.6959;
            else if (UOM == UOM_INHGA)
                result = dbl_Pressure / 2.03602 - 14.6959;
            else if (UOM == UOM_TORR)
                result = dbl_Pressure * 0.01933677 - 14.6959;
            return result;
        }

        /// <summary>
        /// Inverse of ConvertPressureToPSIG. Gauge ids apply the reciprocal factor, and absolute
        /// ids first add 14.6959 psi. Example: 0 psig gives 14.6959 / 14.5038 ≈ 1.0132 bar a, and
        /// 100 psig gives 100 / 0.145038 ≈ 689.5 kPa g. Unmatched ids return 0.
        /// </summary>
        public static double ConvertPressureFromPSIG(double dbl_Pressure, long UOM)
        {
            double result = 0.0;
            // The body only does arithmetic; the catch passes anything raised on to the caller.
            try
            {
                // gauge pressure measurements
                if (UOM == UOM_PAG)
                    result = dbl_Pressure / 0.000145037738;
                else if (UOM == UOM_PAA)
                    result = dbl_Pressure / 0.000145037738;
                // Atmosphere wrt	1.000000042 bar = 14.7 psi
                else if (UOM == UOM_ATM)
                    result = ((dbl_Pressure + 14.6959) * 0.06804596391) / 1.000000042;
                else if (UOM == UOM_ATMG)
                    result = (dbl_Pressure * 0.06804596391) / 1.000000042;
                else if (UOM == UOM_PSIG)
                    result = dbl_Pressure;
                else if (UOM == UOM_KGCM2G)
                    result = dbl_Pressure / 14.22333;
                else if (UOM == UOM_KPAG)
                    result = dbl_Pressure / 0.145038;
                else if (UOM == UOM_MPAG)
                    result = dbl_Pressure / 145.038;
                else if (UOM == UOM_BARG)
                    result = dbl_Pressure / 14.5038;
                else if (UOM == UOM_MBARG)
                    result = dbl_Pressure * 1000 / 14.5038;
                else if (UOM == UOM_MMH2OG)
                    result = dbl_Pressure * 703.07;
                else if (UOM == UOM_MH2OG)
                    result = dbl_Pressure * 0.70307;
                else if (UOM == UOM_CMH2OG)
                    result = dbl_Pressure * 70.307;
                else if (UOM == UOM_INH2OG)
                    result = dbl_Pressure * 27.6799;
                else if (UOM == UOM_FTH2OG)
                    result = dbl_Pressure * 2.306658333;
                else if (UOM == UOM_MMHGG)
                    result = dbl_Pressure * 51.7149;
                else if (UOM == UOM_CMHGG)
                    result = dbl_Pressure * 5.17149;
                else if (UOM == UOM_INHGG)
                    result = dbl_Pressure * 2.03602;
                // absolute pressure measurements
                else if (UOM == UOM_PSIA)
                    result = dbl_Pressure + 1 * 14.6959;
                else if (UOM == UOM_KGCM2A)
                    result = (dbl_Pressure + 14.6959) / 14.22333;
                else if (UOM == UOM_KPAA)
                    result = (dbl_Pressure + 14.6959) / 0.145038;
                else if (UOM == UOM_MPAA)
                    result = (dbl_Pressure + 14.6959) / 145.038;
                else if (UOM == UOM_BARA)
                    result = (dbl_Pressure + 14.6959) / 14.5038;
                else if (UOM == UOM_MBARA)
                    result = (dbl_Pressure + 14.6959) * 1000 / 14.5038;
                else if (UOM == UOM_MMH2OA)
                    result = (dbl_Pressure + 14.6959) * 703.07;
                else if (UOM == UOM_MH2OA)
                    result = (dbl_Pressure + 14.6959) * 0.70307;
                else if (UOM == UOM_CMH2OA)
                    result = (dbl_Pressure + 14.6959) * 70.307;
                else if (UOM == UOM_INH2OA)
                    result = (dbl_Pressure + 14.6959) * 27.6799;
                else if (UOM == UOM_FTH2OA)
                    result = (dbl_Pressure + 14.6959) * 2.306658333;
                else if (UOM == UOM_MMHGA)
                    result = (dbl_Pressure + 14.6959) * 51.7149;
                else if (UOM == UOM_CMHGA)
                    result = (dbl_Pressure + 14.6959) * 5.17149;
                else if (UOM == UOM_INHGA)
                    result = (dbl_Pressure + 14.6959) * 2.03602;
                else if (UOM == UOM_TORR)
                    result = (dbl_Pressure + 14.6959) / 0.01933677;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Maps a pressure id to a unit label that drops the gauge/absolute distinction, so
        /// UOM_PSIG and UOM_PSIA both give "psi" and UOM_BARG and UOM_BARA both give "bar". Any
        /// other id, non-pressure ids included, gives an empty string.
        /// </summary>
        public static string GetAbsolutePressure(long UOM)
        {
            string result = string.Empty;
            if (UOM == UOM_PAG || UOM == UOM_PAA)
                result = "pa";
            else if (UOM == UOM_ATM || UOM == UOM_ATMG)
                result = "Atm";
            else if (UOM == UOM_PSIG || UOM == UOM_PSIA)
                result = "psi";
            else if (UOM == UOM_KGCM2G || UOM == UOM_KGCM2A)
                result = "kg/cm2";
            else if (UOM == UOM_KPAG || UOM == UOM_KPAA)
                result = "kPa";
            else if (UOM == UOM_MPAG || UOM == UOM_MPAA)
                result = "MPa";
            else if (UOM == UOM_BARG || UOM == UOM_BARA)
                result = "bar";
            else if (UOM == UOM_MBARG || UOM == UOM_MBARA)
                result = "mbar";
            else if (UOM == UOM_MMH2OG || UOM == UOM_MMH2OA)
                result = "mmH2O";
            else if (UOM == UOM_MH2OG || UOM == UOM_MH2OA)
                result = "mH2O";
            else if (UOM == UOM_CMH2OG || UOM == UOM_CMH2OA)
                result = "cmH2O";
            else if (UOM == UOM_INH2OG || UOM == UOM_INH2OA)
                result = "inH2O";
            else if (UOM == UOM_FTH2OG || UOM == UOM_FTH2OA)
                result = "ftH2O";
            else if (UOM == UOM_MMHGG || UOM == UOM_MMHGA)
                result = "mmHg";
            else if (UOM == UOM_CMHGG || UOM == UOM_CMHGA)
                result = "cmHg";
            else if (UOM == UOM_TORR)
                result = "Torr";
            else if (UOM == UOM_INHGG || UOM == UOM_INHGA)
                result = "inHg";
            else
                result = "";

            return result;
        }


        /// <summary>
        /// Returns the absolute member of the pair a pressure id belongs to. UOM_PSIG and UOM_PSIA
        /// give UOM_PSIA, both atmosphere ids give UOM_ATM, and UOM_TORR maps to itself. Ids
        /// outside the list return 0, the same value an unset id field holds.
        /// </summary>
        public static long GetAbsolutePressureID(long UOM)
        {
            long result;
            if (UOM == UOM_PAG || UOM == UOM_PAA)
                result = UOM_PAA;
            else if (UOM == UOM_ATM || UOM == UOM_ATMG)
                result = UOM_ATM;
            else if (UOM == UOM_PSIG || UOM == UOM_PSIA)
                result = UOM_PSIA;
            else if (UOM == UOM_KGCM2G || UOM == UOM_KGCM2A)
                result = UOM_KGCM2A;
            else if (UOM == UOM_KPAG || UOM == UOM_KPAA)
                result = UOM_KPAA;
            else if (UOM == UOM_MPAG || UOM == UOM_MPAA)
                result = UOM_MPAA;
            else if (UOM == UOM_BARG || UOM == UOM_BARA)
                result = UOM_BARA;
            else if (UOM == UOM_MBARG || UOM == UOM_MBARA)
                result = UOM_MBARA;
            else if (UOM == UOM_MMH2OG || UOM == UOM_MMH2OA)
                result = UOM_MMH2OA;
            else if (UOM == UOM_MH2OG || UOM == UOM_MH2OA)
                result = UOM_MH2OA;
            else if (UOM == UOM_CMH2OG || UOM == UOM_CMH2OA)
                result = UOM_CMH2OA;
            else if (UOM == UOM_INH2OG || UOM == UOM_INH2OA)
                result = UOM_INH2OA;
            else if (UOM == UOM_FTH2OG || UOM == UOM_FTH2OA)
                result = UOM_FTH2OA;
            else if (UOM == UOM_MMHGG || UOM == UOM_MMHGA)
                result = UOM_MMHGA;
            else if (UOM == UOM_CMHGG || UOM == UOM_CMHGA)
                result = UOM_CMHGA;
            else if (UOM == UOM_INHGG || UOM == UOM_INHGA)
                result = UOM_INHGA;
            else if (UOM == UOM_TORR)
                result = UOM_TORR;
            else
                result = 0;

            return result;
        }
        /// <summary>
        /// Converts temperature through kelvin. Example: 100 °F to °C gives (5/9) × 68 + 273.15 ≈
        /// 310.93 K, then 310.93 − 273.15 ≈ 37.78 °C. Both helpers treat any id other than °C, °F
        /// and °R as kelvin, so an unknown id passes its value through on that side.
        /// </summary>
        public static double ConvertTemperature(double dbl_InputNumber, long InputUM, long OutputUM)
        {
            double result = 0;
            double intermediateNumber = 0;
            if (InputUM == OutputUM)
            {
                //no need to carry out operation
                return dbl_InputNumber;
            }
            // The catch only passes exceptions on; the helpers do plain arithmetic.
            try
            {
                intermediateNumber = convertTemperatureToDegK(dbl_InputNumber, InputUM);
                result = convertTemperatureFromDegK(intermediateNumber, OutputUM);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Kelvin to °C, °F or °R; any other id, UOM_DEGK included, returns the kelvin value as is.
        /// </summary>
        public static double convertTemperatureFromDegK(double degK, long UOM)
        {
            double output = 0;
            if (UOM == UOM_DEGC)
            {
                // 273.15 K gives 0 °C.
                output = degK - 273.15;
            }
            else if (UOM == UOM_DEGF)
            {
                // The 9.0 keeps the division in floating point, because 9/5 in integers would be
                // 1. 373.15 K gives 212 °F.
                output = (9.0 / 5) * (degK - 273.15) + 32;
            }
            else if (UOM == UOM_DEGR)
            {
                // Rankine is kelvin × 1.8: 273.15 K gives 491.67 °R.
                output = (9.0 / 5) * degK;
            }
            else
            {
                output = degK;
            }

            return output;
        }

        /// <summary>
        /// Inverse of convertTemperatureFromDegK, with the same rule that unlisted ids are already
        /// kelvin.
        /// </summary>
        public static double convertTemperatureToDegK(double degInput, long UOM)
        {
            double output = 0;
            if (UOM == UOM_DEGC)
            {
                // 25 °C gives 298.15 K.
                output = degInput + 273.15;
            }
            else if (UOM == UOM_DEGF)
            {
                // 5.0 forces floating-point division; 212 °F gives 373.15 K.
                output = (5.0 / 9) * (degInput - 32) + 273.15;
            }
            else if (UOM == UOM_DEGR)
            {
                // ÷1.8: 491.67 °R gives 273.15 K.
                output = degInput / (9.0 / 5);
            }
            else
            {
                output = degInput;
            }

            return output;
        }

        /// <summary>
        /// Converts straight to °F with 1.8 and 459.67 rather than through kelvin: 300 K gives 540
        /// − 459.67 = 80.33 °F, and 100 °C gives 212 °F. Ids without a branch return 0.
        /// </summary>
        public static double ConvertTemperatureToDegF(double dbl_Temperature, long UOM)
        {
            double result = 0;
            try
            {
                if (UOM == UOM_DEGK)
                    result = (1.8 * dbl_Temperature) - 459.67;
                else if (UOM == UOM_DEGC)
                    result = (1.8 * dbl_Temperature) + 32;
                else if (UOM == UOM_DEGR)
                    result = dbl_Temperature - 459.67;
                else if (UOM == UOM_DEGF)
                    result = dbl_Temperature;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Inverse of ConvertTemperatureToDegF. The .55555556 is a rounded 5/9, so 212 °F to °C
        /// gives 100.0000008. Ids without a branch return 0.
        /// </summary>
        public static double ConvertTemperatureFromDegF(double dbl_Temperature, long UOM)
        {
            double result = 0;
            try
            {
                if (UOM == UOM_DEGK)
                    result = .55555556 * (dbl_Temperature + 459.67);
                else if (UOM == UOM_DEGC)
                    result = .55555556 * (dbl_Temperature - 32);
                else if (UOM == UOM_DEGR)
                    result = dbl_Temperature + 459.67;
                else if (UOM == UOM_DEGF)
                    result = dbl_Temperature;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Converts a length between unit strings through inches. The strings are compared exactly
        /// and case-sensitively, and "inch" is accepted as well as "in". There is no equal-unit
        /// shortcut and an unknown string on either side gives 0. The rounded factors drift
        /// slightly: 1 m to mm gives 39.3701 / 0.03937 ≈ 1000.0025.
        /// </summary>
        public static double ConvertLength(double dbl_InputNumber, string str_InputUM, string str_OutputUM)
        {
            double result = 0;
            double intermediateNumber = 0;

            try
            {
                intermediateNumber = ConvertLengthToInches(dbl_InputNumber, str_InputUM);
                result = ConvertLengthFromInches(intermediateNumber, str_OutputUM);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Metres to the target string using 25.4 mm per inch and 12 inches per foot: 1 m gives
        /// 1000 / 304.8 ≈ 3.2808 ft. Unknown strings return 0.
        /// </summary>
        public static double convertLengthFromM(double lengthM, string UOM)
        {
            double output = 0;

            if (UOM == "mm")
            {
                output = lengthM * 1000;
            }
            else if (UOM == "m")
            {
                output = lengthM;
            }
            else if (UOM == "ft")
            {
                output = lengthM * 1000 / (12 * 25.4);
            }
            else if (UOM == "in")
            {
                output = lengthM * 1000 / 25.4;
            }
            else if (UOM == "cm")
            {
                output = lengthM * 100;
            }

            return output;
        }

        /// <summary>
        /// Millimetres to the target string: 304.8 mm gives 1 ft and 25.4 mm gives 1 in. Unknown
        /// strings return 0.
        /// </summary>
        public static double convertLengthFromMM(double lengthMM, string UOM)
        {
            double output = 0;
            if (UOM == "mm")
            {
                output = lengthMM;
            }
            else if (UOM == "m")
            {
                output = lengthMM / 1000;
            }
            else if (UOM == "ft")
            {
                output = lengthMM / (12 * 25.4);
            }
            else if (UOM == "in")
            {
                output = lengthMM / 25.4;
            }
            else if (UOM == "cm")
            {
                output = lengthMM / 10;
            }
            return output;
        }

        /// <summary>
        /// Any listed string to metres: 1 ft gives 0.3048 m and 1 in gives 0.0254 m. Unknown
        /// strings give 0.
        /// </summary>
        public static double convertLengthToM(double lengthIn, string UOM)
        {
            double output = 0;

            if (UOM == "mm")
            {
                output = lengthIn / 1000;
            }
            else if (UOM == "m")
            {
                output = lengthIn;
            }
            else if (UOM == "ft")
            {
                output = (12 * 25.4) * lengthIn / 1000;
            }
            else if (UOM == "in")
            {
                output = 25.4 * lengthIn / 1000;
            }
            else if (UOM == "cm")
            {
                output = lengthIn / 100;
            }
            return output;
        }
        /// <summary>
        /// Any listed string to millimetres: 2 ft gives 609.6 mm. Unknown strings give 0.
        /// </summary>
        public static double convertLengthToMM(double lengthIn, string UOM)
        {
            double output = 0;
            if (UOM == "mm")
            {
                output = lengthIn;
            }
            else if (UOM == "m")
            {
                output = lengthIn * 1000;
            }
            else if (UOM == "ft")
            {
                output = lengthIn * 12 * 25.4;
            }
            else if (UOM == "in")
            {
                output = lengthIn * 25.4;
            }
            else if (UOM == "cm")
            {
                output = lengthIn * 10;
            }
            return output;
        }

        /// <summary>
        /// First step of ConvertLength. It uses rounded factors (0.03937 in per mm, 39.3701 in per
        /// m, 0.393701 in per cm) rather than 25.4. Unknown strings and null give 0, because string
        /// == null is false without throwing.
        /// </summary>
        public static double ConvertLengthToInches(double dbl_Length, string UOM)
        {
            double result = 0.0;
            try
            {
                if (UOM == "mm")
                    result = dbl_Length * 0.03937;
                else if (UOM == "m")
                    result = dbl_Length * 39.3701;
                else if (UOM == "ft")
                    result = dbl_Length * 12;
                else if (UOM == "in" || UOM == "inch")
                    result = dbl_Length;
                else if (UOM == "cm")
                    result = dbl_Length * 0.393701;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }


        /// <summary>
        /// Second step of ConvertLength. It divides by the same factors ConvertLengthToInches
        /// multiplies by, so going in and out through one unit returns the start value up to
        /// floating-point rounding.
        /// </summary>
        public static double ConvertLengthFromInches(double dbl_Length, string UOM)
        {
            double result = 0.0;
            try
            {
                if (UOM == "mm")
                    result = dbl_Length / 0.03937;
                else if (UOM == "m")
                    result = dbl_Length / 39.3701;
                else if (UOM == "ft")
                    result = dbl_Length / 12;
                else if (UOM == "in" || UOM == "inch")
                    result = dbl_Length;
                else if (UOM == "cm")
                    result = dbl_Length / 0.393701;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Converts an area between ids through square inches. There is no equal-id shortcut, and
        /// an id neither helper handles gives 0. Example: 1 m2 to ft2 gives 39.3701² ≈ 1550.0 in2,
        /// then (√1550.0 / 12)² ≈ 10.764 ft2.
        /// </summary>
        public static double ConvertArea(double dbl_InputNumber, long InputUM, long OutputUM)
        {
            double result = 0;
            double intermediateNumber = 0;
            try
            {
                intermediateNumber = ConvertAreaToInches(dbl_InputNumber, InputUM);
                result = ConvertAreaFromInches(intermediateNumber, OutputUM);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Scales an area by the square of a length factor: it takes the square root, converts that
        /// side to inches and squares the result, which equals area × factor². 1 ft2 gives (√1 ×
        /// 12)² = 144 in2. A negative area makes Math.Sqrt return NaN, and NaN carries through to
        /// the result.
        /// </summary>
        public static double ConvertAreaToInches(double dbl_Area, long UOM)
        {
            double result = 0;
            if (UOM == UOM_MM2)
            {
                dbl_Area = Math.Sqrt(dbl_Area);
                result = dbl_Area * 0.03937;
                result = Math.Pow(result, 2);
            }
            else if (UOM == UOM_M2)
            {
                dbl_Area = Math.Sqrt(dbl_Area);
                result = dbl_Area * 39.3701;
                result = Math.Pow(result, 2);
            }
            else if (UOM == UOM_FT2)
            {
                dbl_Area = Math.Sqrt(dbl_Area);
                result = dbl_Area * 12;
                result = Math.Pow(result, 2);
            }
            else if (UOM == UOM_IN2)
                result = dbl_Area;
            // 1 cm2 gives 0.393701² ≈ 0.155 in2.
            if (UOM == UOM_CM2)
            {
                dbl_Area = Math.Sqrt(dbl_Area);
                result = dbl_Area * 0.393701;
                result = Math.Pow(result, 2);
            }
            return result;
        }

        /// <summary>
        /// Inverse of ConvertAreaToInches: square root, divide by the same length factor, then
        /// square. 144 in2 gives (12 / 12)² = 1 ft2. Unmatched ids return 0.
        /// </summary>
        public static double ConvertAreaFromInches(double dbl_Area, long UOM)
        {
            double result = 0;
            if (UOM == UOM_MM2)
            {
                dbl_Area = Math.Sqrt(dbl_Area);
                result = dbl_Area / 0.03937;
                result = Math.Pow(result, 2);
            }
            if (UOM == UOM_M2)
            {
                dbl_Area = Math.Sqrt(dbl_Area);
                result = dbl_Area / 39.3701;
                result = Math.Pow(result, 2);
            }
            if (UOM == UOM_FT2)
            {
                dbl_Area = Math.Sqrt(dbl_Area);
                result = dbl_Area / 12;
                result = Math.Pow(result, 2);
            }
            if (UOM == UOM_IN2)
                result = dbl_Area;
            if (UOM == UOM_CM2)
            {
                dbl_Area = Math.Sqrt(dbl_Area);
                result = dbl_Area / 0.393701;
                result = Math.Pow(result, 2);
            }
            return result;
        }
        //Velocity
        public static double ConvertVelocity(double velocity, long velInUM, long velOutUM)
        {
            // Converts velocity through m/s. Example: 10 ft/s to ft/min gives 10 / 3.28084 ≈ 3.048
            // m/s, then × 3.28084 × 60 = 600 ft/min. Any id other than the ft/s, ft/min and m/s
            // ids makes a helper return 0.
            double result = 0;

            if (velInUM == velOutUM)
            {
                //no need to carry out operation
                return velocity;
            }
            // The catch only rethrows; the helpers are plain arithmetic.
            try
            {
                //first convert velocity to base metric
                result = convertVelocityToMetric(velocity, velInUM);
                //now convert velocity to output UOM
                result = convertVelocityFromMetric(result, velOutUM);
            }
            catch (Exception ex)
            {
                throw;
            }

            return result;
        }



        /// <summary>
        /// m/s to ft/s (×3.28084 ft per m), ft/min (also ×60) or m/s; other ids give 0.
        /// </summary>
        public static double convertVelocityFromMetric(double velocityMPS, long UOM)
        {
            double output = 0;
            if (UOM == UOM_FTS)
            {
                output = velocityMPS * 3.28084;
            }
            if (UOM == UOM_FTM)
            {
                output = velocityMPS * 3.28084 * 60;
            }
            else if (UOM == UOM_MS)
            {
                output = velocityMPS;
            }
            return output;
        }

        /// <summary>
        /// Inverse of convertVelocityFromMetric: ft/s ÷3.28084, and ft/min also ÷60, so 196.85
        /// ft/min gives about 1 m/s.
        /// </summary>
        public static double convertVelocityToMetric(double velocityIN, long UOM)
        {
            double output = 0;
            if (UOM == UOM_FTS)
            {
                output = velocityIN / 3.28084;
            }
            if (UOM == UOM_FTM)
            {
                output = velocityIN / 3.28084 / 60;
            }
            else if (UOM == UOM_MS)
            {
                output = velocityIN;
            }
            return output;
        }

        //DENSITY
        public static double convertDensity(double density, long UOMIn, long UOMOut)
        {
            // Converts density through kg/m3. Example: 62.4 lb/ft3 gives 62.4 × 16.0185 ≈ 999.55
            // kg/m3, and UOM_KGPDM3 then divides that by 1000. Unlike the other pairs there is no
            // try block, so anything raised goes straight to the caller.
            double result = 0;

            if (UOMIn == UOMOut)
            {
                //no need to carry out operation
                return density;
            }
            // An unmatched id on either side gives 0.
            result = convertDensityToKg3M(density, UOMIn);
            result = convertDensityFromKg3M(result, UOMOut);
            return result;
        }
        /// <summary>
        /// kg/m3 to the target id. lb/ft3 is matched as UOM_LBFT3 or the literal
        /// UnitCategoryType.LbFt3 and divided by 16.0185. UOM_KGPDM3 divides by 1000 and UOM_LBPIN3
        /// by 27679.9. Other ids give 0.
        /// </summary>
        public static double convertDensityFromKg3M(double densityKgM3, long UOM)
        {
            double output = 0;

            if (UOM == UOM_KGM3)
            {
                output = densityKgM3;
            }
            if (UOM == UOM_KGPDM3)
            {
                output = densityKgM3 / 1000;
            }
            else if (UOM == UOM_LBFT3 || UOM == (long)UnitCategoryType.LbFt3)
            {
                output = densityKgM3 / 16.0185;
            }
            else if (UOM == UOM_LBPIN3)
            {
                output = densityKgM3 / 27679.9;
            }

            return output;
        }

        /// <summary>
        /// Inverse of convertDensityFromKg3M with the same ids, including the 190 literal for
        /// lb/ft3: 1 unit of UOM_LBPIN3 gives 27679.9 kg/m3.
        /// </summary>
        public static double convertDensityToKg3M(double densityIN, long UOM)
        {
            double output = 0;
            if (UOM == UOM_KGM3)
            {
                output = densityIN;
            }
            if (UOM == UOM_KGPDM3)
            {
                output = densityIN * 1000;
            }
            else if (UOM == UOM_LBFT3 || UOM == (long)UnitCategoryType.LbFt3)
            {
                output = densityIN * 16.0185;
            }
            else if (UOM == UOM_LBPIN3)
            {
                output = densityIN * 27679.9;
            }
            return output;
        }

        /// <summary>
        /// Turns a gas density quoted at a reference state into a density at the inlet. The
        /// reference is named by one of the listed unit strings, and the value is scaled by dbl_P1
        /// / dbl_T1 and a fixed constant for that reference. For "kg/m3 1 bar a, 0 C" the constant
        /// is 273, so 1.25 at P1 = 10 and T1 = 300 gives 273 × 1.25 × 10 / 300 = 11.375. The "P1,
        /// T1" strings are already at the inlet and only change units (lb/ft3 × 16.0185). Other
        /// strings return 0.
        /// </summary>
        public static double convertDensityToKgM3AtInlet(double dbl_Density, string UOM, double dbl_T1, double dbl_P1)
        {
            double result = 0.0;

            try
            {
                // The outer test admits only the listed strings and the inner chain picks the
                // constant, so a new string needs an entry in both.
                if (UOM == "kg/m3 1 bar, 0 deg C" ||
                   UOM == "kg/m3 1 bar a, 0 C" ||
                    UOM == "kg/m3 14.7 psi a, 60 F" ||
                    UOM == "lb/ft3 14.73 psi a, 60 F" ||
                    UOM == "lb/ft3 14.7 psi a, 60 F" ||
                    UOM == "lb/ft3 1 bar a, 0 C" ||
                    UOM == "lb/ft3 P1, T1" ||
                    UOM == "kg/m3 P1, T1")
                {
                    // Both kg/m3 reference strings share the 273 constant. A dbl_T1 of 0 gives
                    // infinity or NaN because double division doesn't throw.
                    if (UOM == "kg/m3 1 bar a, 0 C" ||
                        UOM == "kg/m3 1 bar, 0 deg C")
                        result = (273 * dbl_Density * dbl_P1) / dbl_T1;
                    else if (UOM == "lb/ft3 14.7 psi a, 60 F" ||
                         UOM == "lb/ft3 14.73 psi a, 60 F")
                        result = (4553 * dbl_Density * dbl_P1) / dbl_T1;
                    else if (UOM == "lb/ft3 1 bar a, 0 C")
                        result = (4613.33 * dbl_Density * dbl_P1) / dbl_T1;
                    else if (UOM == "kg/m3 14.7 psi a, 60 F")
                        result = (284.23 * dbl_Density * dbl_P1) / dbl_T1;
                    else if (UOM == "lb/ft3 P1, T1")
                        result = dbl_Density * 16.0185;
                    else if (UOM == "kg/m3 P1, T1")
                        result = dbl_Density;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }
        /// <summary>
        /// Converts viscosity through centipoise. Gf is the fluid's specific gravity, used only by
        /// the UOM_CST, UOM_STOKES, UOM_SSU and UOM_M2S branches, and it reaches both helpers. A Gf
        /// of 0 makes those conversions infinite or NaN instead of throwing. Example: 10 cSt with
        /// Gf 0.85 gives 8.5 cP, then 0.0085 Pa·s. Unknown ids pass through unchanged on either
        /// side, so they behave as centipoise.
        /// </summary>
        public static double convertViscosity(double viscosity, long viscosityUOMIn, long viscosityUOMOut, double Gf)
        {
            double result = 0;

            if (viscosityUOMIn == viscosityUOMOut)
            {
                //no need to carry out operation
                return viscosity;
            }

            // The catch only rethrows; the helpers do plain arithmetic.
            try
            {
                //first convert viscosity to centipoise
                result = convertViscosityToCentipoise(viscosity, viscosityUOMIn, Gf);
                //now convert viscosity to output UOM
                result = convertViscosityFromCentipoise(result, viscosityUOMOut, Gf);
            }
            catch (Exception ex)
            {
                throw;
            }

            return result;
        }



        /// <summary>
        /// cP to the target id. UOM_CST divides by Gf; UOM_STOKES also applies ×0.01 and UOM_M2S
        /// ×10^-6. Poise divides by 100, Pa·s by 1000, and UOM_KGSPMSQ by 8333.33; UOM_MPAS equals
        /// centipoise. UOM_SSU is taken as cSt × 4.63: 8.5 cP at Gf 0.85 gives 46.3.
        /// </summary>
        public static double convertViscosityFromCentipoise(double viscosity, long UOM, double Gf)
        {
            double output = 0;
            if (UOM == UOM_CST)
            {
                output = viscosity / Gf;
            }
            else if (UOM == UOM_STOKES)
            {
                output = viscosity * 0.01 / Gf;
            }
            else if (UOM == UOM_POISE)
            {
                output = viscosity / 100;
            }
            else if (UOM == UOM_KGSPMSQ)
            {
                output = viscosity / 8333.33;
            }
            else if (UOM == UOM_PASEC)
            {
                output = viscosity / 1000;
            }
            else if (UOM == UOM_SSU)
            {
                output = viscosity * 4.63 / Gf;
            }
            else if (UOM == UOM_M2S)
            {
                output = viscosity / Gf * Math.Pow(10, -6);
            }
            else if (UOM == UOM_MPAS)
            {
                output = viscosity;
            }
            else
            {
                // Unmatched ids, UOM_CP among them, return the value unchanged.
                output = viscosity;
            }

            return output;
        }

        /// <summary>
        /// Inverse of convertViscosityFromCentipoise with the same ids, the same use of Gf and the
        /// same pass-through for unlisted ids. 2×10^-5 in UOM_M2S at Gf 0.9 gives 2×10^-5 × 0.9 /
        /// 10^-6 = 18 cP.
        /// </summary>
        public static double convertViscosityToCentipoise(double viscosity, long UOM, double Gf)
        {
            double output = 0;

            if (UOM == UOM_CST)
            {
                output = viscosity * Gf;
            }
            else if (UOM == UOM_STOKES)
            {
                output = viscosity * Gf / 0.01;
            }
            else if (UOM == UOM_POISE)
            {
                output = viscosity * 100;
            }
            else if (UOM == UOM_KGSPMSQ)
            {
                output = viscosity * 8333.33;
            }
            else if (UOM == UOM_PASEC)
            {
                output = viscosity * 1000;
            }
            else if (UOM == UOM_SSU)
            {
                output = viscosity * Gf / 4.63;
            }
            else if (UOM == UOM_M2S)
            {
                output = viscosity * Gf / Math.Pow(10, -6);
            }
            else if (UOM == UOM_MPAS)
            {
                output = viscosity;
            }
            else
            {
                output = viscosity;
            }

            return output;
        }
        /// <summary>
        /// Converts an enthalpy in kJ/kg to the given unit string. "BTU/lb" applies 0.429923, so
        /// 100 kJ/kg gives about 42.99 BTU/lb. "kJ/kg" passes through, and any other string gives
        /// 0.
        /// </summary>
        public static double convertEnthalpyFromMetric(double enthalpyMetric, string UOM)
        {
            double output = 0;

            if (UOM == "BTU/lb")
            {
                output = 0.429923 * enthalpyMetric;
            }
            else if (UOM == "kJ/kg")
            {
                output = enthalpyMetric;
            }
            return output;
        }
        //SPECIFIC GRAVITY

        public static double convertSpGr(double dbl_Density, string UOM, double dbl_T1, double dbl_P1)
        {
            // Returns a gas specific gravity from a density in one of the listed unit strings, or
            // from a molecular weight when the string is "MW" (÷29.97, so 28.97 gives about
            // 0.9666). Standard-basis densities use a fixed factor. Inlet-basis densities also use
            // dbl_T1 and dbl_P1: the lb/ft3 branch takes T1 as °F via ((T1 − 32) × 5/9) + 273, and
            // the kg/m3 branch adds 273 to T1. Other strings return 0.
            double result = 0.0;

            // The outer list and the inner chain must both gain an entry for a new string.
            if (UOM == "kg/m3 1 bar, 0 deg C" ||
                UOM == "kg/m3 STD" ||
                UOM == "lb/ft3 14.73 psi a, 60 F" ||
                UOM == "lb/ft3 STD" ||
                UOM == "lb/ft3 P1, T1" ||
                UOM == "lb/ft3 IN" ||
                UOM == "kg/m3 IN" ||
                UOM == "kg/m3 P1, T1" ||
                UOM == "MW")
            {
                // Example: 1.29 kg/m3 at the standard basis gives 1.29 × 0.773 ≈ 0.997.
                if (UOM == "kg/m3 1 bar, 0 deg C" ||
                    UOM == "kg/m3 STD")
                    result = dbl_Density * 0.773;
                else if (UOM == "lb/ft3 14.73 psi a, 60 F" ||
                     UOM == "lb/ft3 STD")
                    result = dbl_Density * 13.11;
                else if (UOM == "lb/ft3 P1, T1" ||
                     UOM == "lb/ft3 IN")
                    result = dbl_Density * (((dbl_T1 - 32) * 5 / 9) + 273) / (21.73 * dbl_P1);
                else if (UOM == "kg/m3 P1, T1" ||
                     UOM == "kg/m3 IN")
                    result = dbl_Density * (dbl_T1 + 273) / (348.4 * dbl_P1);
                else if (UOM == "MW")
                    result = dbl_Density / 29.97;

            }
            return result;
        }

        //ESTIMATED TRAVEL
        public static double ConvertEstTravel(double dbl_InputNumber, long str_InputUM, long str_OutputUM, int conversionFactor)
        {
            // Converts valve travel between percent and degrees through percent. conversionFactor
            // is the number of degrees at 100 percent travel, so 45 degrees with a factor of 90
            // gives 50 percent, and 50 percent gives 45 degrees back. There is no equal-id
            // shortcut, and unmatched ids give 0.
            double result = 0;
            double intermediateNumber = 0;
            try
            {
                // conversionFactor is an int, but each expression divides in double, so a factor
                // of 0 gives infinity or NaN instead of an exception.
                intermediateNumber = ConvertEstTravelToPercent(dbl_InputNumber, str_InputUM, conversionFactor);
                result = ConvertEstTravelFromPercent(intermediateNumber, str_OutputUM, conversionFactor);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Degrees are percent ÷ 100 × conversionFactor; ids other than percent and degree return
        /// 0.
        /// </summary>
        public static double ConvertEstTravelFromPercent(double EstimatedTravel, long UOM, int conversionFactor)
        {
            double result = 0.0;
            if (UOM == UOM_PERCENT)
                result = EstimatedTravel;
            else if (UOM == UOM_DEGREE)
                result = EstimatedTravel / 100 * conversionFactor;
            return result;
        }

        /// <summary>
        /// Percent is degrees × 100 ÷ conversionFactor: 30 degrees at factor 90 gives 33.33
        /// percent.
        /// </summary>
        public static double ConvertEstTravelToPercent(double EstimatedTravel, long UOM, int conversionFactor)
        {
            double result = 0.0;
            if (UOM == UOM_PERCENT)
                result = EstimatedTravel;
            else if (UOM == UOM_DEGREE)
                result = EstimatedTravel * 100 / conversionFactor;
            return result;
        }
        /// <summary>
        /// Here 'IV' is input variable for which we need to determine its corresponding dependent variable, 'DV' based on Interpolation concept.
        /// IVLB and IVUB are the input variables lower and upper bounds.
        /// DVLB and DVUB are the dependent variables lower and upper bounds.
        /// Here we are assuming a linear relationship between IV and DV.
        /// Therefore Graph of DV vs IV will be Linear and IV is varying along x-axis and DV is varying along y-axis. Below equations is derived by keeping this in mind.
        /// </summary>
        /// <param name="dbl_IV"></param>
        /// <param name="dbl_IVLB"></param>
        /// <param name="dbl_IVUB"></param>
        /// <param name="dbl_DVLB"></param>
        /// <param name="dbl_DVUB"></param>
        /// <returns>double</returns>
        public static double Interpolate(double dbl_IV, double dbl_IVLB, double dbl_IVUB, double dbl_DVLB, double dbl_DVUB)
        {
            // Example: IV 5 between 0 and 10 with DV 100 and 200 gives 100 + (100 / 10) × 5 = 150.
            // IV outside the bounds isn't clamped, so the line is extended: IV 15 gives 250.
            double DV = 0.0;

            // if both input variable bounds are equal then we don't require interpolation.
            if ((dbl_IVUB - dbl_IVLB) == 0)
                DV = dbl_DVUB;
            else
                DV = dbl_DVLB + ((dbl_DVUB - dbl_DVLB) / (dbl_IVUB - dbl_IVLB)) * (dbl_IV - dbl_IVLB);

            return DV;
        }
        //Specific Volume
        public static double ConvertSpecificVolume(double dbl_InputNumber, long InputUM, long OutputUM)
        {
            // Converts specific volume in two steps. convertSpecVolFromMetric applies the output
            // id's factor, then convertSpecVolToMetric removes the input id's factor, so the
            // result is input × output factor ÷ input factor. UOM_M3KG has factor 1 and UOM_FT3LB
            // 16.0185. Example: 1 in UOM_M3KG to UOM_FT3LB gives 16.0185, and 16.0185 back gives
            // 1. Any other id gives 0.
            double result = 0;
            double intermediateNumber = 0;
            if (InputUM == OutputUM)
            {
                //no need to carry out operation
                return dbl_InputNumber;
            }
            // The catch only passes exceptions on.
            try
            {
                intermediateNumber = convertSpecVolFromMetric(dbl_InputNumber, InputUM, OutputUM);
                result = convertSpecVolToMetric(intermediateNumber, InputUM);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }


        /// <summary>
        /// Multiplies by 16.0185 for a UOM_FT3LB output, leaves UOM_M3KG unchanged, and gives 0 for
        /// other output ids.
        /// </summary>
        public static double convertSpecVolFromMetric(double specVolMetric, long InputUOM, long OutputUOM)
        {
            double output = 0;
            if (OutputUOM == UOM_FT3LB)
            {
                output = 16.0185 * specVolMetric;
            }
            else if (OutputUOM == UOM_M3KG)
            {
                output = specVolMetric;
            }
            return output;
        }

        /// <summary>
        /// Divides by 16.0185 for UOM_FT3LB, passes UOM_M3KG through, and gives 0 for other ids.
        /// </summary>
        public static double convertSpecVolToMetric(double specVolMetric, long UOM)
        {
            double output = 0;
            if (UOM == UOM_FT3LB)
            {
                output = specVolMetric / 16.0185;
            }
            else if (UOM == UOM_M3KG)
            {
                output = specVolMetric;
            }
            return output;
        }


        /// <summary>
        /// Same two-step pattern as ConvertSpecificVolume: the output factor is applied first and
        /// the input factor is then removed. UOM_LBPSFT2 has factor 1 and UOM_KGPSM2 4.882427687.
        /// Example: 10 in UOM_LBPSFT2 to UOM_KGPSM2 gives 48.82, and 48.82 back gives 10. Other ids
        /// give 0.
        /// </summary>
        public static double ConvertMassFlux(double dbl_InputNumber, long InputUM, long OutputUM)
        {
            double result = 0.0;
            double intermediateNumber = 0.0;

            if (InputUM == OutputUM)
            {
                //no need to carry out operation
                return dbl_InputNumber;
            }

            try
            {
                intermediateNumber = convertMassFluxFromlbsft2(dbl_InputNumber, InputUM, OutputUM);
                result = convertMassFluxTolbsft2(intermediateNumber, InputUM);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Multiplies by 4.882427687 for a UOM_KGPSM2 output, passes UOM_LBPSFT2 through, and gives
        /// 0 for other output ids.
        /// </summary>
        public static double convertMassFluxFromlbsft2(double inputMassFlux, long InputUOM, long OutputUOM)
        {
            double output = 0;
            if (OutputUOM == UOM_LBPSFT2)
            {
                output = inputMassFlux;
            }
            else if (OutputUOM == UOM_KGPSM2)
            {
                output = inputMassFlux * 4.882427687;
            }
            return output;
        }

        /// <summary>
        /// Divides by 4.882427687 for UOM_KGPSM2, passes UOM_LBPSFT2 through, and gives 0 for other
        /// ids.
        /// </summary>
        public static double convertMassFluxTolbsft2(double inputMassFlux, long UOM)
        {
            double output = 0;
            if (UOM == UOM_LBPSFT2)
            {
                output = inputMassFlux;
            }
            else if (UOM == UOM_KGPSM2)
            {
                output = inputMassFlux / 4.882427687;
            }
            return output;
        }
    }
}
