// Stand-in for the NIST fluid-property library: Peng-Robinson properties from a small table of critical constants.
using System;
using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// Fluid properties by name, as the sizing code asks for them: Calculate_Parameters(property,
/// fluid, input code, unit system, value 1, value 2). The state is worked out with the
/// Peng-Robinson equation of state (with a volume shift that puts its saturated liquid on the
/// Rackett line), the saturation line by equal fugacities, the ideal-gas heat capacity as a
/// constant per fluid, and the viscosity by the Chung method. A result is a double; a request
/// that cannot be answered (unknown fluid or property, saturation above the critical point)
/// gives a message string.
/// </summary>
public class NISTFluidLibrary
{
    #region Fluid table

    /// <summary>
    /// Constants of one fluid: molar mass (g/mol), critical temperature (K), critical pressure
    /// (MPa), acentric factor, critical volume (cm3/mol), dipole moment (debye), ideal-gas cp/R,
    /// Rackett compressibility (0 = from the acentric factor), association factor, the
    /// Stryjek-Vera kappa1 of a polar fluid (0 for none) and the linear term Zrb (0.7 - Tr) of a
    /// liquid whose volume leaves the Rackett line (water; 0 for none).
    /// </summary>
    private class Fluid
    {
        public double M, Tc, Pc, W, Vc, Dipole, Cp0R, Zra, Kappa, Kappa1, Zrb;

        public Fluid(double m, double tc, double pc, double w, double vc, double dipole, double cp0R, double zra = 0, double kappa = 0, double kappa1 = 0, double zrb = 0)
        {
            M = m; Tc = tc; Pc = pc; W = w; Vc = vc; Dipole = dipole; Cp0R = cp0R; Zra = zra; Kappa = kappa; Kappa1 = kappa1; Zrb = zrb;
        }
    }

    private static readonly Dictionary<string, Fluid> Fluids = new Dictionary<string, Fluid>();

    static NISTFluidLibrary()
    {
        Add(new Fluid(18.015, 647.096, 22.064, 0.344, 55.95, 1.8, 4.04, 0.2339, 0.075908, -0.06635, 0.021), "WATER", "STEAM", "H2O", "SATURATEDSTEAM", "SUPERHEATEDSTEAM", "WATERSTEAM");
        Add(new Fluid(28.96, 132.45, 3.774, 0.0335, 91.5, 0, 3.5), "AIR");
        Add(new Fluid(28.014, 126.2, 3.398, 0.037, 90.1, 0, 3.5, 0.2896), "NITROGEN", "N2");
        Add(new Fluid(31.999, 154.58, 5.043, 0.022, 73.37, 0, 3.53), "OXYGEN", "O2");
        Add(new Fluid(39.948, 150.86, 4.898, -0.002, 74.57, 0, 2.5, 0.2922), "ARGON", "AR");
        Add(new Fluid(4.003, 5.19, 0.227, -0.390, 57.3, 0, 2.5, 0.333), "HELIUM", "HE");
        Add(new Fluid(20.18, 44.4, 2.76, -0.029, 41.6, 0, 2.5, 0.3076), "NEON", "NE");
        Add(new Fluid(2.016, 33.19, 1.313, -0.216, 64.14, 0, 3.47, 0.3215), "HYDROGEN", "H2");
        Add(new Fluid(44.01, 304.12, 7.374, 0.225, 94.07, 0, 4.47, 0.2722), "CARBONDIOXIDE", "CO2");
        Add(new Fluid(28.01, 132.85, 3.494, 0.045, 93.1, 0.1, 3.5, 0.289), "CARBONMONOXIDE", "CO");
        Add(new Fluid(16.043, 190.56, 4.599, 0.011, 98.6, 0, 4.3), "METHANE", "CH4", "NATURALGAS");
        Add(new Fluid(30.07, 305.32, 4.872, 0.099, 145.5, 0, 6.36), "ETHANE");
        Add(new Fluid(28.054, 282.34, 5.041, 0.087, 131.1, 0, 5.2), "ETHYLENE", "ETHENE");
        Add(new Fluid(44.097, 369.83, 4.248, 0.152, 200.0, 0, 8.9), "PROPANE");
        Add(new Fluid(42.081, 364.9, 4.60, 0.142, 184.6, 0.4, 7.7), "PROPYLENE", "PROPENE");
        Add(new Fluid(58.123, 425.12, 3.796, 0.200, 255.0, 0, 11.9), "BUTANE", "NBUTANE");
        Add(new Fluid(58.123, 407.85, 3.640, 0.186, 262.7, 0.1, 11.7), "ISOBUTANE", "IBUTANE");
        Add(new Fluid(56.107, 417.9, 4.00, 0.194, 238.9, 0.5, 10.7), "ISOBUTYLENE", "ISOBUTENE");
        Add(new Fluid(72.15, 469.7, 3.370, 0.252, 313.0, 0, 14.5), "PENTANE", "NPENTANE");
        Add(new Fluid(100.2, 540.2, 2.740, 0.350, 428.0, 0, 20.2, 0.2614), "HEPTANE", "NHEPTANE");
        Add(new Fluid(114.23, 568.7, 2.490, 0.399, 492.0, 0, 22.9, 0.2578), "OCTANE", "NOCTANE");
        Add(new Fluid(78.114, 562.05, 4.895, 0.210, 256.0, 0, 9.8, 0.2698), "BENZENE");
        Add(new Fluid(26.038, 308.3, 6.138, 0.187, 112.7, 0, 5.3), "ACETYLENE");
        Add(new Fluid(17.031, 405.4, 11.353, 0.257, 72.47, 1.47, 4.29, 0.2476), "AMMONIA", "NH3");
        Add(new Fluid(70.905, 416.9, 7.98, 0.069, 123.8, 0, 4.1, 0.2828), "CHLORINE", "CL2");
        Add(new Fluid(37.997, 144.12, 5.172, 0.053, 66.2, 0, 3.8), "FLUORINE", "F2");
        Add(new Fluid(137.37, 471.11, 4.408, 0.188, 247.8, 0.5, 9.5, 0.2757), "R11", "FREON11");
        Add(new Fluid(120.91, 385.12, 4.136, 0.179, 216.7, 0.5, 8.8, 0.2762), "R12", "FREON12");
        Add(new Fluid(104.46, 302.0, 3.879, 0.172, 180.3, 0.5, 8.0), "R13", "FREON13");
        Add(new Fluid(86.47, 369.3, 4.990, 0.221, 168.6, 1.4, 6.7, 0.2684), "R22", "FREON22");
        Add(new Fluid(36.461, 324.7, 8.31, 0.132, 81.0, 1.1, 3.5, 0.2652), "HYDROGENCHLORIDE", "HCL");
        Add(new Fluid(20.006, 461.0, 6.48, 0.329, 69.0, 1.9, 3.5), "HYDROGENFLUORIDE", "HF");
        Add(new Fluid(34.08, 373.4, 8.963, 0.090, 98.6, 0.9, 4.1), "HYDROGENSULFIDE", "H2S");
        Add(new Fluid(50.488, 416.25, 6.679, 0.153, 138.9, 1.9, 4.9), "METHYLCHLORIDE", "CHLOROMETHANE");
        Add(new Fluid(30.006, 180.15, 6.48, 0.583, 58.0, 0.2, 3.6), "NITRICOXIDE", "NO");
        Add(new Fluid(64.065, 430.8, 7.884, 0.245, 122.2, 1.6, 4.8, 0.2657), "SULPHURDIOXIDE", "SULFURDIOXIDE", "SO2");
        Add(new Fluid(46.069, 513.92, 6.148, 0.649, 167.1, 1.7, 7.9, 0.2497, 0.174823), "ETHANOL");
        Add(new Fluid(32.042, 512.64, 8.097, 0.565, 118.0, 1.7, 5.3, 0.2376, 0.215175), "METHANOL");
        Add(new Fluid(60.096, 536.8, 5.17, 0.629, 219.0, 1.7, 10.5, 0.2565, 0.143453), "PROPANOL", "1PROPANOL", "NPROPANOL");
        Add(new Fluid(62.068, 720.0, 8.20, 1.137, 191.0, 2.2, 9.8, 0.2511), "ETHYLENEGLYCOL");
        Add(new Fluid(44.053, 469.0, 7.19, 0.202, 140.0, 1.9, 5.8), "ETHYLENEOXIDE");
    }

    private static void Add(Fluid fluid, params string[] names)
    {
        foreach (string name in names)
        {
            Fluids[name] = fluid;
        }
    }

    /// <summary>
    /// Finds a fluid by name without regard to case, spaces, dashes, underscores or a file
    /// extension ("Carbon dioxide", "CARBON_DIOXIDE", "co2.fld").
    /// </summary>
    private static Fluid FindFluid(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return null;
        }
        string key = name.Trim().ToUpperInvariant();
        if (key.EndsWith(".FLD"))
        {
            key = key.Substring(0, key.Length - 4);
        }
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        foreach (char c in key)
        {
            if (char.IsLetterOrDigit(c))
            {
                sb.Append(c);
            }
        }
        Fluid fluid;
        return Fluids.TryGetValue(sb.ToString(), out fluid) ? fluid : null;
    }

    #endregion

    #region Public calls

    /// <summary>
    /// Returns one property of a fluid. The input code names what the two values are: "TP"/"PT"
    /// temperature and pressure (in that order), "PH" pressure and enthalpy, "Tliq"/"Tvap" a
    /// saturation temperature (liquid or vapour side), "Pliq"/"Pvap"/"P" a saturation pressure.
    /// The unit system is "SI" (K, MPa, kg/m3, kJ/kg, m3/kg, uPa-s), "Molar SI" (K, MPa, mol/L,
    /// kJ/mol, L/mol, uPa-s), "E" (F, psia, lbm/ft3, Btu/lbm, ft3/lbm, cP) or "MEunits" (C, bar,
    /// kg/m3, kJ/kg, m3/kg, cP).
    /// </summary>
    public object Calculate_Parameters(string property, string fluidName, string inputCode, string units, double prop1, double prop2)
    {
        Fluid fluid = FindFluid(fluidName);
        if (fluid == null)
        {
            return "Fluid not found: " + fluidName;
        }
        string prop = (property ?? string.Empty).Replace(" ", string.Empty).ToUpperInvariant();
        string code = (inputCode ?? string.Empty).Trim().ToUpperInvariant();
        UnitSystem us = UnitSystem.Parse(units);

        try
        {
            double T, P;
            int phase;
            if (!State(fluid, code, us, prop1, prop2, prop, out T, out P, out phase))
            {
                return "Input out of range";
            }

            switch (prop)
            {
                case "TEMPERATURE":
                case "PRESSURETEMPERATURE":
                    return us.TemperatureOut(T);
                case "PRESSURE":
                case "VAPOURPRESSURE":
                case "VAPORPRESSURE":
                    return us.PressureOut(P);
                case "DENSITY":
                case "VAPORDENSITY":
                case "VAPOURDENSITY":
                case "LIQUIDDENSITY":
                    return us.DensityOut(MolarDensity(fluid, T, P, phase), fluid.M);
                case "VOLUME":
                    return us.VolumeOut(1.0 / MolarDensity(fluid, T, P, phase), fluid.M);
                case "ENTHALPY":
                    return us.EnthalpyOut(Enthalpy(fluid, T, P, phase), fluid.M);
                case "LATENTHEAT":
                case "HEATOFVAPORIZATION":
                    return us.EnthalpyOut(Enthalpy(fluid, T, P, VAPOUR) - Enthalpy(fluid, T, P, LIQUID), fluid.M);
                case "VISCOSITY":
                    return us.ViscosityOut(Viscosity(fluid, T, MolarDensity(fluid, T, P, phase)));
                case "JOULETHOMSON":
                    return us.JouleThomsonOut(JouleThomson(fluid, T, P));
                default:
                    return "Unknown property: " + property;
            }
        }
        catch (ArgumentOutOfRangeException ex)
        {
            return ex.Message;
        }
    }

    /// <summary>
    /// Converts a value between two units of one category. Category "U" is viscosity (upa-s,
    /// mpa-s, pa-s, cp / centipoise, poise, micropoise, lbm/ft-s); an unknown unit gives NaN.
    /// </summary>
    public static double UnitConvert(double value, string category, string fromUnit, string toUnit)
    {
        double from = ViscosityFactor(fromUnit);
        double to = ViscosityFactor(toUnit);
        if ((category ?? string.Empty).Trim().ToUpperInvariant() != "U" || double.IsNaN(from) || double.IsNaN(to))
        {
            return double.NaN;
        }
        return value * from / to;
    }

    /// <summary>Factor from the named viscosity unit to Pa-s.</summary>
    private static double ViscosityFactor(string unit)
    {
        switch ((unit ?? string.Empty).Trim().ToLowerInvariant().Replace("·", "-").Replace(" ", string.Empty))
        {
            case "upa-s": case "upas": case "micropa-s": return 1e-6;
            case "mpa-s": case "mpas": case "cp": case "centipoise": return 1e-3;
            case "pa-s": case "pas": return 1.0;
            case "poise": case "p": return 0.1;
            case "micropoise": case "up": return 1e-7;
            case "lbm/ft-s": return 1.488163944;
            default: return double.NaN;
        }
    }

    #endregion

    #region State from the input code

    private const int LIQUID = 1;
    private const int VAPOUR = 2;
    private const int SINGLE = 0;

    /// <summary>
    /// Turns the two input values into temperature (K), pressure (MPa) and the phase to use.
    /// Saturation codes give a point on the saturation line; "TP", "PT" and "PH" give a state in
    /// one phase, chosen against the vapour pressure.
    /// </summary>
    private static bool State(Fluid f, string code, UnitSystem us, double v1, double v2, string prop, out double T, out double P, out int phase)
    {
        T = double.NaN; P = double.NaN; phase = SINGLE;
        bool liquidSide = code.EndsWith("LIQ");
        if (code == "TP" || code == "PT")
        {
            T = us.TemperatureIn(code == "TP" ? v1 : v2);
            P = us.PressureIn(code == "TP" ? v2 : v1);
            phase = SINGLE;
            return T > 0 && P > 0;
        }
        if (code == "PH")
        {
            P = us.PressureIn(v1);
            double h = us.EnthalpyIn(v2, f.M);
            return TemperatureFromPH(f, P, h, out T, out phase);
        }
        if (code.StartsWith("T"))
        {
            T = us.TemperatureIn(v1);
            P = SaturationPressure(f, T);
        }
        else if (code.StartsWith("P"))
        {
            P = us.PressureIn(v1);
            T = SaturationTemperature(f, P);
        }
        else
        {
            return false;
        }
        phase = liquidSide ? LIQUID : VAPOUR;
        if (prop.StartsWith("VAPO"))
        {
            phase = VAPOUR;
        }
        return !double.IsNaN(T) && !double.IsNaN(P);
    }

    #endregion

    #region Peng-Robinson equation of state

    private const double R = 8.314462618; // J/(mol K) = MPa cm3/(mol K)

    /// <summary>
    /// Soave's kappa from the acentric factor, with the Stryjek-Vera term kappa1 (1 + sqrt Tr)
    /// (0.7 - Tr) that brings a polar fluid's vapour pressure to its measured line (water's is
    /// 16 % low at 20 C without it), and its temperature derivative.
    /// </summary>
    private static double Kappa(Fluid f, double T, out double dkdT)
    {
        double sqTr = Math.Sqrt(T / f.Tc);
        dkdT = f.Kappa1 * ((0.7 - sqTr * sqTr) / (2 * sqTr) - (1 + sqTr)) / f.Tc;
        return 0.37464 + 1.54226 * f.W - 0.26992 * f.W * f.W + f.Kappa1 * (1 + sqTr) * (0.7 - sqTr * sqTr);
    }

    /// <summary>Attraction term a(T) in MPa (cm3/mol)^2 and its temperature derivative.</summary>
    private static double A(Fluid f, double T, out double dadT)
    {
        double ac = 0.45724 * R * R * f.Tc * f.Tc / f.Pc;
        double dkdT;
        double k = Kappa(f, T, out dkdT);
        double sq = 1 + k * (1 - Math.Sqrt(T / f.Tc));
        dadT = ac * sq * (2 * dkdT * (1 - Math.Sqrt(T / f.Tc)) - k / Math.Sqrt(T * f.Tc));
        return ac * sq * sq;
    }

    private static double B(Fluid f)
    {
        return 0.07780 * R * f.Tc / f.Pc;
    }

    /// <summary>
    /// Volume shift (cm3/mol) subtracted from the Peng-Robinson volume at T: the difference between
    /// the equation's saturated liquid volume and the Rackett volume at the same reduced
    /// temperature, so that the liquid follows the fluid's saturated line. Above the critical
    /// temperature the shift is the one as far below it, and from Tr = 1.3 on Peneloux's at Tr = 0.7.
    /// The Rackett compressibility comes from the table or from the acentric factor.
    /// </summary>
    private static double Shift(Fluid f, double T)
    {
        double zra = f.Zra > 0 ? f.Zra : 0.29056 - 0.08775 * f.W;
        double Tr = T < f.Tc ? T / f.Tc : Math.Max(2 - T / f.Tc, 0.7);
        double vPR = 0.30740 * R * f.Tc / f.Pc;
        if (Tr < 1)
        {
            T = Tr * f.Tc;
            double P = SaturationPressure(f, T);
            double dadT;
            double a = A(f, T, out dadT);
            List<double> roots = ZRoots(a * P / (R * R * T * T), B(f) * P / (R * T));
            vPR = roots[0] * R * T / P;
        }
        double vRackett = R * f.Tc / f.Pc * (Math.Pow(zra, 1 + Math.Pow(1 - Tr, 2.0 / 7)) + f.Zrb * (0.7 - Tr));
        return vPR - vRackett;
    }

    /// <summary>Real roots of the cubic in Z, sorted from small to large.</summary>
    private static List<double> ZRoots(double Ap, double Bp)
    {
        double a2 = -(1 - Bp), a1 = Ap - 3 * Bp * Bp - 2 * Bp, a0 = -(Ap * Bp - Bp * Bp - Bp * Bp * Bp);
        double q = (3 * a1 - a2 * a2) / 9, r = (9 * a2 * a1 - 27 * a0 - 2 * a2 * a2 * a2) / 54;
        double disc = q * q * q + r * r;
        List<double> roots = new List<double>();
        if (disc > 0)
        {
            double s = Math.Sign(r + Math.Sqrt(disc)) * Math.Pow(Math.Abs(r + Math.Sqrt(disc)), 1.0 / 3);
            double t = Math.Sign(r - Math.Sqrt(disc)) * Math.Pow(Math.Abs(r - Math.Sqrt(disc)), 1.0 / 3);
            roots.Add(s + t - a2 / 3);
        }
        else
        {
            double th = Math.Acos(r / Math.Sqrt(-q * q * q));
            for (int k = 0; k < 3; k++)
            {
                roots.Add(2 * Math.Sqrt(-q) * Math.Cos((th + 2 * Math.PI * k) / 3) - a2 / 3);
            }
        }
        roots.RemoveAll(z => z <= Bp);
        roots.Sort();
        return roots;
    }

    private static double LnPhi(double Z, double Ap, double Bp)
    {
        double s2 = Math.Sqrt(2);
        return Z - 1 - Math.Log(Z - Bp) - Ap / (2 * s2 * Bp) * Math.Log((Z + (1 + s2) * Bp) / (Z + (1 - s2) * Bp));
    }

    /// <summary>
    /// Compressibility factor of the chosen phase. A single-phase request takes the root of the
    /// lower fugacity, which is the stable phase.
    /// </summary>
    private static double Z(Fluid f, double T, double P, int phase)
    {
        double dadT;
        double a = A(f, T, out dadT);
        double Ap = a * P / (R * R * T * T), Bp = B(f) * P / (R * T);
        List<double> roots = ZRoots(Ap, Bp);
        if (roots.Count == 0)
        {
            throw new ArgumentOutOfRangeException("P", "No state at these conditions");
        }
        if (phase == LIQUID)
        {
            return roots[0];
        }
        if (phase == VAPOUR)
        {
            return roots[roots.Count - 1];
        }
        double zl = roots[0], zv = roots[roots.Count - 1];
        return LnPhi(zl, Ap, Bp) < LnPhi(zv, Ap, Bp) ? zl : zv;
    }

    /// <summary>Molar density in mol/cm3, with the Peneloux shift.</summary>
    private static double MolarDensity(Fluid f, double T, double P, int phase)
    {
        double v = Z(f, T, P, phase) * R * T / P - Shift(f, T);
        return 1.0 / v;
    }

    /// <summary>
    /// Vapour pressure (MPa) where liquid and vapour fugacities are equal, by successive
    /// substitution from the Wilson estimate. Above the critical temperature there is none.
    /// </summary>
    private static double SaturationPressure(Fluid f, double T)
    {
        if (!(T > 0) || T >= f.Tc)
        {
            throw new ArgumentOutOfRangeException("T", "Temperature above critical point");
        }
        double P = f.Pc * Math.Exp(5.373 * (1 + f.W) * (1 - f.Tc / T));
        for (int i = 0; i < 200; i++)
        {
            double dadT;
            double a = A(f, T, out dadT);
            double Ap = a * P / (R * R * T * T), Bp = B(f) * P / (R * T);
            List<double> roots = ZRoots(Ap, Bp);
            if (roots.Count < 2 || roots[roots.Count - 1] - roots[0] < 1e-9)
            {
                // One root only: the guess is outside the two-phase loop, so it is moved towards it.
                P *= (roots.Count > 0 && roots[0] < 0.3) ? 0.9 : 1.1;
                continue;
            }
            double ratio = Math.Exp(LnPhi(roots[0], Ap, Bp) - LnPhi(roots[roots.Count - 1], Ap, Bp));
            P *= ratio;
            if (Math.Abs(ratio - 1) < 1e-11)
            {
                break;
            }
        }
        return P;
    }

    /// <summary>Saturation temperature (K) at a pressure (MPa), by the secant method on ln P.</summary>
    private static double SaturationTemperature(Fluid f, double P)
    {
        if (!(P > 0) || P >= f.Pc)
        {
            throw new ArgumentOutOfRangeException("P", "Pressure above critical point");
        }
        double T0 = f.Tc / (1 - Math.Log(P / f.Pc) / (5.373 * (1 + f.W)));
        T0 = Math.Min(T0, f.Tc * 0.999);
        double T1 = Math.Min(T0 * 1.01, f.Tc * 0.9995);
        double g0 = Math.Log(SaturationPressure(f, T0) / P), g1 = Math.Log(SaturationPressure(f, T1) / P);
        for (int i = 0; i < 100 && Math.Abs(g1) > 1e-12; i++)
        {
            double T2 = T1 - g1 * (T1 - T0) / (g1 - g0);
            T2 = Math.Max(Math.Min(T2, f.Tc * 0.99999), f.Tc * 0.2);
            T0 = T1; g0 = g1;
            T1 = T2; g1 = Math.Log(SaturationPressure(f, T1) / P);
        }
        return T1;
    }

    /// <summary>
    /// Molar enthalpy in J/mol: ideal gas from 298.15 K with a constant cp, plus the
    /// Peng-Robinson departure.
    /// </summary>
    private static double Enthalpy(Fluid f, double T, double P, int phase)
    {
        double dadT;
        double a = A(f, T, out dadT);
        double b = B(f);
        double Bp = b * P / (R * T);
        double z = Z(f, T, P, phase);
        double s2 = Math.Sqrt(2);
        double dep = R * T * (z - 1) + (T * dadT - a) / (2 * s2 * b) * Math.Log((z + (1 + s2) * Bp) / (z + (1 - s2) * Bp));
        return f.Cp0R * R * (T - 298.15) + dep;
    }

    /// <summary>Temperature where the enthalpy at P equals h, by bisection over the stable phase.</summary>
    private static bool TemperatureFromPH(Fluid f, double P, double h, out double T, out int phase)
    {
        phase = SINGLE;
        if (P < f.Pc)
        {
            double Ts = SaturationTemperature(f, P);
            double hl = Enthalpy(f, Ts, P, LIQUID), hv = Enthalpy(f, Ts, P, VAPOUR);
            if (h >= hl && h <= hv)
            {
                T = Ts;
                phase = h - hl < hv - h ? LIQUID : VAPOUR;
                return true;
            }
        }
        double lo = f.Tc * 0.3, hi = f.Tc * 5;
        for (int i = 0; i < 200; i++)
        {
            double mid = 0.5 * (lo + hi);
            if (Enthalpy(f, mid, P, SINGLE) > h)
            {
                hi = mid;
            }
            else
            {
                lo = mid;
            }
        }
        T = 0.5 * (lo + hi);
        return true;
    }

    /// <summary>Joule-Thomson coefficient (K/MPa), -(dh/dP)T / (dh/dT)P by central differences.</summary>
    private static double JouleThomson(Fluid f, double T, double P)
    {
        double dP = P * 1e-4, dT = T * 1e-4;
        double dhdP = (Enthalpy(f, T, P + dP, SINGLE) - Enthalpy(f, T, P - dP, SINGLE)) / (2 * dP);
        double dhdT = (Enthalpy(f, T + dT, P, SINGLE) - Enthalpy(f, T - dT, P, SINGLE)) / (2 * dT);
        return -dhdP / dhdT;
    }

    #endregion

    #region Chung viscosity

    private static readonly double[,] ChungCoefficients =
    {
        { 6.324, 50.412, -51.680, 1189.0 },
        { 1.210e-3, -1.154e-3, -6.257e-3, 0.03728 },
        { 5.283, 254.209, -168.48, 3898.0 },
        { 6.623, 38.096, -8.464, 31.42 },
        { 19.745, 7.630, -14.354, 31.53 },
        { -1.900, -12.537, 4.985, -18.15 },
        { 24.275, 3.450, -11.291, 69.35 },
        { 0.7972, 1.117, 0.01235, -4.117 },
        { -0.2382, 0.06770, -0.8163, 4.025 },
        { 0.06863, 0.3479, 0.5926, -0.727 }
    };

    /// <summary>Viscosity in micropoise at T (K) and molar density (mol/cm3), Chung et al.</summary>
    private static double Viscosity(Fluid f, double T, double rho)
    {
        double Ts = 1.2593 * T / f.Tc;
        double omega = 1.16145 * Math.Pow(Ts, -0.14874) + 0.52487 * Math.Exp(-0.77320 * Ts) + 2.16178 * Math.Exp(-2.43787 * Ts);
        double mur = 131.3 * f.Dipole / Math.Sqrt(f.Vc * f.Tc);
        double mur4 = Math.Pow(mur, 4);
        double Fc = 1 - 0.2756 * f.W + 0.059035 * mur4 + f.Kappa;
        double[] E = new double[10];
        for (int i = 0; i < 10; i++)
        {
            E[i] = ChungCoefficients[i, 0] + ChungCoefficients[i, 1] * f.W + ChungCoefficients[i, 2] * mur4 + ChungCoefficients[i, 3] * f.Kappa;
        }
        double y = rho * f.Vc / 6;
        double G1 = (1 - 0.5 * y) / Math.Pow(1 - y, 3);
        double G2 = (E[0] * ((1 - Math.Exp(-E[3] * y)) / y) + E[1] * G1 * Math.Exp(E[4] * y) + E[2] * G1) / (E[0] * E[3] + E[1] + E[2]);
        double etaSS = E[6] * y * y * G2 * Math.Exp(E[7] + E[8] / Ts + E[9] / (Ts * Ts));
        double etaS = Math.Sqrt(Ts) / omega * (Fc * (1 / G2 + E[5] * y)) + etaSS;
        return etaS * 36.344 * Math.Sqrt(f.M * f.Tc) / Math.Pow(f.Vc, 2.0 / 3);
    }

    #endregion

    #region Unit systems

    /// <summary>Units of one unit-system name, with conversions to and from K, MPa and J/mol.</summary>
    private class UnitSystem
    {
        private string name;

        public static UnitSystem Parse(string units)
        {
            string n = (units ?? "SI").Replace(" ", string.Empty).ToUpperInvariant();
            if (n != "E" && n != "MOLARSI" && n != "MEUNITS")
            {
                n = "SI";
            }
            return new UnitSystem { name = n };
        }

        public double TemperatureIn(double t)
        {
            return name == "E" ? (t - 32) / 1.8 + 273.15 : name == "MEUNITS" ? t + 273.15 : t;
        }

        public double TemperatureOut(double T)
        {
            return name == "E" ? (T - 273.15) * 1.8 + 32 : name == "MEUNITS" ? T - 273.15 : T;
        }

        public double PressureIn(double p)
        {
            return name == "E" ? p * 0.00689475729 : name == "MEUNITS" ? p * 0.1 : p;
        }

        public double PressureOut(double P)
        {
            return name == "E" ? P / 0.00689475729 : name == "MEUNITS" ? P * 10 : P;
        }

        /// <summary>rho in mol/cm3 to the system's density unit.</summary>
        public double DensityOut(double rho, double M)
        {
            double kgm3 = rho * M * 1000;
            return name == "E" ? kgm3 / 16.01846337 : name == "MOLARSI" ? rho * 1000 : kgm3;
        }

        /// <summary>v in cm3/mol to the system's specific volume unit.</summary>
        public double VolumeOut(double v, double M)
        {
            double m3kg = v / M / 1000;
            return name == "E" ? m3kg * 16.01846337 : name == "MOLARSI" ? v / 1000 : m3kg;
        }

        /// <summary>h in J/mol to the system's enthalpy unit.</summary>
        public double EnthalpyOut(double h, double M)
        {
            double kJkg = h / M;
            return name == "E" ? kJkg / 2.326 : name == "MOLARSI" ? h / 1000 : kJkg;
        }

        public double EnthalpyIn(double h, double M)
        {
            return name == "E" ? h * 2.326 * M : name == "MOLARSI" ? h * 1000 : h * M;
        }

        /// <summary>Viscosity in micropoise to uPa-s (SI systems) or cP.</summary>
        public double ViscosityOut(double microPoise)
        {
            return name == "E" || name == "MEUNITS" ? microPoise * 1e-4 : microPoise * 0.1;
        }

        /// <summary>K/MPa to F/psi, K/bar or K/MPa.</summary>
        public double JouleThomsonOut(double kPerMPa)
        {
            return name == "E" ? kPerMPa * 1.8 * 0.00689475729 : name == "MEUNITS" ? kPerMPa * 0.1 : kPerMPa;
        }
    }

    #endregion
}
