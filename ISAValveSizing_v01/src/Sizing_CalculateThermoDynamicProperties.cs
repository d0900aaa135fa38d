using System;
using UOMConversion;
namespace ISAValveSizing_v01
{
    //****************************************************************************
    //*****************CLASS-*Sizing_CalculateThermoDynamicProperties*************
    //****************************************************************************
    /// <summary>
    /// Calculation of various parameters that are dependent on thermodynamic properties and may be required
    /// prior to any sizing calculation
    /// e.g parameters that affect the fluid characteristics, like Compressibility factor,  Vapour Pressure ,
    /// Liquid , Gas/steam fasctors like Viscocity , Molar Mass, Specific Gravity, Specific Heat, Specifid Volume, etc
    /// </summary>
    public class Sizing_CalculateThermoDynamicProperties
    {
        clsGetObjectsClass objclsObjectClass = new clsGetObjectsClass();
        string strSqlQuery = string.Empty;

        //*******************************************************************************************************************
        //---*Public Method to get thermodynamic properties for LIQUID fluids*---

        /// <summary>
        /// Method to get thermodynamic properties for LIQUID fluids
        /// </summary>
        /// <param name="_fluidName">
        /// Fluid name
        /// </param>
        /// <param name="_fluidId">
        /// FluidId
        /// </param>
        /// <param name="temperatureUnit">
        /// Temperature
        /// </param>
        /// <param name="pressureUnit">
        /// Pressure
        /// </param>
        /// <param name="_fluidTypeId">
        /// Fluid Type
        /// </param>
        /// <param name="P1">
        /// Operating Pressure
        /// </param>
        /// <param name="T1">
        /// Operating temperature
        /// </param>
        /// <param name="Pv">
        /// Return - vapour pressure
        /// </param>
        /// <param name="Pc">
        /// Return - critical pressure
        /// </param>
        /// <param name="Gf">
        /// Return - specific gravity
        /// </param>
        /// <param name="Viscosity">
        /// Return - viscocity
        /// </param>
        /// <param name="isSat">
        /// saturated flag
        /// </param>
        /// 
        public void Get_LiquidThermoDynamicPropertiesFromDatabase(string _fluidName, double _fluidId,
            long temperatureUnit, long pressureUnit,
            double _fluidTypeId, double P1, double T1,
            ref double Pv, ref double Pc,
            ref double Gf,
            ref double Viscosity, bool isSat)
        {
            // Defaults to 1 so the viscosity conversion below still gets a nonzero value.
            double fViscosity = 1;
            double fDensity = 0.0;
            double dgK = 0.0;
            try
            {
                double Ti;
                double Tc = 0;

                double A1 = 0, A2, B;
                double Prt;
                double Pi;

                // Every correlation below works in Kelvin, so the input temperature is converted
                // first whatever unit it came in.
                Ti = UnitConversion.convertTemperatureToDegK(T1, temperatureUnit);

                dgK = Ti;
                double TC1 = UnitConversion.convertTemperatureFromDegK(dgK, UnitConversion.UOM_DEGC);

                clsGetObjectsClass obj = new clsGetObjectsClass();

                if (A1 != 0)
                {
                    Ti = dgK / Tc;
                    A2 = 5.92714 - (6.09648 / Ti) - 1.28862 * Math.Log(Ti) + 0.169347 * Math.Pow(Ti, 6);
                    B = 15.2518 - (15.6875 / Ti) - 13.4721 * Math.Log(Ti) + 0.43577 * Math.Pow(Ti, 6);
                    Pi = A2 + A1 * B;
                    Prt = Math.Exp(Pi);
                    Pv = Prt * Pc;
                    Pv = UnitConversion.convertPressureToBarA(Pv, UnitConversion.UOM_KPAA);

                }
                else
                {
                    Pv = UnitConversion.convertPressureToBarA(Pv, UnitConversion.UOM_KPAA);
                }
                // A zero critical pressure is left as zero rather than run through the unit
                // conversions.
                if (Pc != 0)
                {
                    Pc = UnitConversion.convertPressureToBarA(Pc, UnitConversion.UOM_KPAA);
                    Pc = UnitConversion.convertPressureFromBarA(Pc, pressureUnit);
                }

                // Vapour pressure is held in barA up to here and only now moved into the caller's
                // pressure unit; zero is passed back unchanged.
                if (Pv != 0)
                {
                    Pv = UnitConversion.convertPressureFromBarA(Pv, pressureUnit);
                }

                //-------------*Comment: Getting specific gravity*----------------//
                fDensity = fDensity / 1000.0;

                // The kinematic to centipoise conversion needs a density, so 0.001 stands in when
                // the density is zero.
                fViscosity = UnitConversion.convertViscosityToCentipoise(fViscosity, UnitConversion.UOM_M2S, fDensity == 0 ? 0.001 : fDensity);
                Viscosity = fViscosity;
                Gf = fDensity;
            }
            catch (Exception objException)
            {
                throw objException;
            }
        }

        /// <summary>
        /// Same vapour pressure steps as the liquid method, without the density and viscosity
        /// outputs.
        /// </summary>
        public void GetPv(string _fluidName, double _fluidId,
            long temperatureUnit, long pressureUnit,
            double _fluidTypeId, double P1, double T1,
            ref double Pv, ref double Pc)
        {
            try
            {

                double A1 = 0, A2, B, Prt, Pi;
                double Ti = 0;
                double Tc = 0, dgK = 0;

                double Ti1 = UnitConversion.convertTemperatureToDegK(T1, temperatureUnit);
                dgK = Ti1;

                clsGetObjectsClass obj = new clsGetObjectsClass();

                //Comment: To calculate Vapour pressure in kPaA
                if (_fluidId != 38 &&
                    _fluidTypeId != 4)
                {
                    // The correlation needs the critical temperature; without it the Pv passed in
                    // is kept, as in the liquid method.
                    if (Tc != 0)
                    {
                        Ti = dgK / Tc;
                        A2 = 5.92714 - (6.09648 / Ti) - 1.28862 * Math.Log(Ti) + 0.169347 * Math.Pow(Ti, 6);
                        B = 15.2518 - (15.6875 / Ti) - 13.4721 * Math.Log(Ti) + 0.43577 * Math.Pow(Ti, 6);
                        Pi = A2 + A1 * B;
                        Prt = Math.Exp(Pi);
                        Pv = Prt * Pc;
                        Pv = UnitConversion.convertPressureToBarA(Pv, UnitConversion.UOM_KPAA);
                    }
                    if (A1 != 0)
                    {
                        Ti = dgK / Tc;
                        A2 = 5.92714 - (6.09648 / Ti) - 1.28862 * Math.Log(Ti) + 0.169347 * Math.Pow(Ti, 6);
                        B = 15.2518 - (15.6875 / Ti) - 13.4721 * Math.Log(Ti) + 0.43577 * Math.Pow(Ti, 6);
                        Pi = A2 + A1 * B;
                        Prt = Math.Exp(Pi);
                        Pv = Prt * Pc;
                        Pv = UnitConversion.convertPressureToBarA(Pv, UnitConversion.UOM_KPAA);
                    }
                    else
                    {
                        Pv = UnitConversion.convertPressureToBarA(Pv, UnitConversion.UOM_KPAA);
                    }
                }
                // Result goes back in the caller's pressure unit; a zero Pv is left as zero.
                if (Pv != 0)
                {
                    Pv = UnitConversion.convertPressureFromBarA(Pv, pressureUnit);
                }

            }
            catch (Exception objException)
            {
                throw objException;
            }
        }

        //*******************************************************************************************************************
        //---*Public Method to get thermodynamic properties for GAS/STEAM fluids*---

        /// <summary>
        /// Method to calculate thermodyanamic properties of gases/steam
        /// </summary>

        public void Get_GasProperties(double _FluidID, string _fluidName,
           long temperatureUnit, long pressureUnit,
         double P1, double T1, ref double Mw, ref double k, ref double Pc, double Tc, ref double Z, ref double rho1)
        {
            //-----*Declarations*--------//
            double dblT = 0;
            double P, SG;
            double RuMw = 28.97;

            //---*End of Declarations*-----//
            try
            {
                // Fluid 40 only gets a molar mass of 18; Pc, Z and rho1 are not touched on that
                // path.
                if (_FluidID == 40)
                {
                    Mw = 18;
                }
                else
                {
                    // Pc arrives in kPaA and is turned into barA to match P for the reduced
                    // pressure in Calculate_Z; Tc arrives in K, as Calculate_Z takes it.
                    Pc = UnitConversion.convertPressureToBarA(Pc, UnitConversion.UOM_KPAA);
                    dblT = UnitConversion.convertTemperatureToDegK(T1, temperatureUnit);
                    P = UnitConversion.convertPressureToBarA(P1, pressureUnit);
                    Z = Calculate_Z(dblT, Tc, P, Pc);
                    // Specific gravity relative to air, whose molar mass is 28.97, so RuMw * SG
                    // below is just Mw again.
                    SG = Mw / RuMw;
                    // Ideal gas density with Z correction, in kg/m3: bar times 100 gives kPa, and
                    // 8.314 is the gas constant in kJ/(kmol K). For Mw 28.97, 1 bar, 300 K and Z 1
                    // this gives about 1.16 kg/m3.
                    rho1 = RuMw / 8.314 * (SG * (P * 100) / (dblT * Z));
                }
            }
            catch (Exception objException)
            {
                throw objException;
            }
        }

        //*******************************************************************************************************************
        //---*Public Method to get thermodynamic properties for STEAM fluids (WATER STEAM TABLES)*---

        /// <summary>
        /// This method to be used for calculation of Steam Viscosity
        /// </summary>
        /// <param name="T1"> Operating temperature</param>
        /// <param name="temperatureUnit">temperature unit</param>
        /// <param name="_fluidId">fluid Id</param>
        /// <param name="P1">operating Pressure</param>
        /// <param name="pressureUnit">Pressure Unit</param>
        /// <returns></returns>
        public double Calculate_SteamViscosity(double T1, long temperatureUnit, double _fluidId, double P1, long pressureUnit)
        {
            double dblViscosity = 0;
            double dblT = 0;
            try
            {
                double Ti = UnitConversion.convertTemperatureToDegK(T1, temperatureUnit);
                dblT = Ti;

                // Only fluid 40 is handled; any other fluid returns 0.
                if (_fluidId == 40)
                {
                    double dblP = UnitConversion.convertPressureToBarA(P1, pressureUnit);
                    double MPa = UnitConversion.convertPressureFromBarA(dblP, UnitConversion.UOM_MPAA);
                    // Saturation temperature at the given pressure in MPa; -99999 signals no
                    // result.
                    double satTemp = clsGlobalVariables.TBP(ref MPa);
                    // Above saturation the temperature is pulled back to the saturation value,
                    // rounded to 0.1 K, before the viscosity lookup.
                    if (dblT > satTemp && satTemp != -99999)
                    {
                        dblT = Math.Round(satTemp, 1);
                    }

                    // The lookup result is multiplied by 1e-6 to move it from micro units into
                    // base units.
                    dblViscosity = Convert.ToDouble(clsGlobalVariables.VNUBPT(ref MPa, ref dblT));
                    if (dblViscosity == -99999)
                    {
                        dblViscosity = double.NaN;
                    }
                    else
                    {
                        dblViscosity = dblViscosity * Math.Pow(10, -6);
                    }

                }

            }
            catch (Exception)
            {
                // Bare throw keeps the original stack trace.
                throw;
            }
            return dblViscosity;
        }

        //*******************************************************************************************************************
        //---*Public Method to calculate and get  Compressibility factor*---
        /// <summary>
        /// Method to calculate Compressibility factor - used in Gas/steam calculations.
        /// </summary>
        /// <param name="Ti">Operating temperature in Kelvin</param>
        /// <param name="Tc">Critical temperature in Kelvin</param>
        /// <param name="P">Operating pressure in bar</param>
        /// <param name="Pc">Critical pressure in bar</param>
        /// <returns>Calculated Compressibility factor</returns>
        public double Calculate_Z(double Ti, double Tc, double P, double Pc)
        {
            //-----*Declarations*--------//
            double Pr, Tr;
            double A = 0, B = 0;
            double Z = 1.0;
            double fn = 0;
            double df = 0;
            double H = 0;
            //---*End of Declarations*-----//

            try
            {
                Tr = Ti / Tc;
                Pr = P / Pc;

                // Example for Tr 2 and Pr 1: B is 4.934 / 2.828, about 1.745, and A is 0.0867 *
                // 0.5, about 0.0434.
                B = 4.934 / Math.Pow(Tr, 1.5);
                A = 0.0867 * (Pr / Tr);
                // Exactly two Newton steps starting from the ideal gas value Z = 1; there is no
                // convergence test, so accuracy depends on Z being near 1.
                for (int i = 0; i < 2; i++)
                {
                    fn = 1 + A - Z - A * B / (A + Z) + Math.Pow(A, 2) * B / (A * Z + Math.Pow(Z, 2));
                    df = A * B / Math.Pow(A + Z, 2) - Math.Pow(A, 2) * B * (2 * Z + A) / Math.Pow((Math.Pow(Z, 2) + A * Z), 2) - 1;
                    H = Z - fn / df;
                    Z = H;
                }
                // A final pass through the equation itself, using the Newton result on the right
                // hand side, gives the returned Z.
                Z = 1 + A - A * B / (A + Z) + Math.Pow(A, 2) * B / (A * Z + Math.Pow(Z, 2));

            }
            catch (Exception objException)
            {
                throw objException;
            }

            return Z;
        }
        //*******************************************************************************************************************

    }
}
