/* Stand-in for the native IF97BO steam-table library: IAPWS-IF97 regions 1, 2 and 4, and the IAPWS 2008 viscosity. */
/*
 * Entry points as the sizing code imports them: every argument by pointer, pressure in MPa,
 * temperature in K, enthalpy in kJ/kg, specific volume in m3/kg. A state outside regions 1, 2
 * and 4 (region 3 near the critical point, region 5 above 1073.15 K) gives -99999, the value
 * the callers test for "no result".
 */
#include <math.h>

#define IF97_NONE (-99999.0)
#define R_WATER 0.461526   /* kJ/(kg K) */
#define T_CRIT 647.096
#define RHO_CRIT 322.0

/* Coefficients of the IAPWS-IF97 release (August 2007). */
static const int R1_I[] = {
    0, 0, 0, 0, 0, 0,
    0, 0, 1, 1, 1, 1,
    1, 1, 2, 2, 2, 2,
    2, 3, 3, 3, 4, 4,
    4, 5, 8, 8, 21, 23,
    29, 30, 31, 32
};
static const int R1_J[] = {
    -2, -1, 0, 1, 2, 3,
    4, 5, -9, -7, -1, 0,
    1, 3, -3, 0, 1, 3,
    17, -4, 0, 6, -5, -2,
    10, -8, -11, -6, -29, -31,
    -38, -39, -40, -41
};
static const double R1_N[] = {
    0.14632971213167, -0.84548187169114, -3.756360367204, 3.3855169168385, -0.95791963387872, 0.15772038513228,
    -0.016616417199501, 0.00081214629983568, 0.00028319080123804, -0.00060706301565874, -0.018990068218419, -0.032529748770505,
    -0.021841717175414, -5.283835796993e-05, -0.00047184321073267, -0.00030001780793026, 4.7661393906987e-05, -4.4141845330846e-06,
    -7.2694996297594e-16, -3.1679644845054e-05, -2.8270797985312e-06, -8.5205128120103e-10, -2.2425281908e-06, -6.5171222895601e-07,
    -1.4341729937924e-13, -4.0516996860117e-07, -1.2734301741641e-09, -1.7424871230634e-10, -6.8762131295531e-19, 1.4478307828521e-20,
    2.6335781662795e-23, -1.1947622640071e-23, 1.8228094581404e-24, -9.3537087292458e-26
};
static const int R2_J0[] = {
    0, 1, -5, -4, -3, -2,
    -1, 2, 3
};
static const double R2_N0[] = {
    -9.6927686500217, 10.086655968018, -0.005608791128302, 0.071452738081455, -0.40710498223928, 1.4240819171444,
    -4.383951131945, -0.28408632460772, 0.021268463753307
};
static const int R2_I[] = {
    1, 1, 1, 1, 1, 2,
    2, 2, 2, 2, 3, 3,
    3, 3, 3, 4, 4, 4,
    5, 6, 6, 6, 7, 7,
    7, 8, 8, 9, 10, 10,
    10, 16, 16, 18, 20, 20,
    20, 21, 22, 23, 24, 24,
    24
};
static const int R2_J[] = {
    0, 1, 2, 3, 6, 1,
    2, 4, 7, 36, 0, 1,
    3, 6, 35, 1, 2, 3,
    7, 3, 16, 35, 0, 11,
    25, 8, 36, 13, 4, 10,
    14, 29, 50, 57, 20, 35,
    48, 21, 53, 39, 26, 40,
    58
};
static const double R2_N[] = {
    -0.0017731742473213, -0.017834862292358, -0.045996013696365, -0.057581259083432, -0.05032527872793, -3.3032641670203e-05,
    -0.00018948987516315, -0.0039392777243355, -0.043797295650573, -2.6674547914087e-05, 2.0481737692309e-08, 4.3870667284435e-07,
    -3.227767723857e-05, -0.0015033924542148, -0.040668253562649, -7.8847309559367e-10, 1.2790717852285e-08, 4.8225372718507e-07,
    2.2922076337661e-06, -1.6714766451061e-11, -0.0021171472321355, -23.895741934104, -5.905956432427e-18, -1.2621808899101e-06,
    -0.038946842435739, 1.1256211360459e-11, -8.2311340897998, 1.9809712802088e-08, 1.0406965210174e-19, -1.0234747095929e-13,
    -1.0018179379511e-09, -8.0882908646985e-11, 0.10693031879409, -0.33662250574171, 8.9185845355421e-25, 3.0629316876232e-13,
    -4.2002467698208e-06, -5.9056029685639e-26, 3.7826947613457e-06, -1.2768608934681e-15, 7.3087610595061e-29, 5.5414715350778e-17,
    -9.436970724121e-07
};
static const double R4_N[] = {
    0, 1167.0521452767, -724213.16703206, -17.073846940092, 12020.82470247, -3232555.0322333,
    14.91510861353, -4823.2657361591, 405113.40542057, -0.23855557567849, 650.17534844798
};
static const double B23_N[] = {
    348.05185628969, -1.1671859879975, 0.0010192970039326
};

/* ---- Region 4: saturation line ---- */

static double psat_t(double t)
{
    double th, a, b, c;
    if (t < 273.15 || t > T_CRIT)
        return IF97_NONE;
    th = t + R4_N[9] / (t - R4_N[10]);
    a = th * th + R4_N[1] * th + R4_N[2];
    b = R4_N[3] * th * th + R4_N[4] * th + R4_N[5];
    c = R4_N[6] * th * th + R4_N[7] * th + R4_N[8];
    return pow(2 * c / (-b + sqrt(b * b - 4 * a * c)), 4);
}

static double tsat_p(double p)
{
    double be, e, f, g, d;
    if (p < 611.212677e-6 || p > 22.064)
        return IF97_NONE;
    be = pow(p, 0.25);
    e = be * be + R4_N[3] * be + R4_N[6];
    f = R4_N[1] * be * be + R4_N[4] * be + R4_N[7];
    g = R4_N[2] * be * be + R4_N[5] * be + R4_N[8];
    d = 2 * g / (-f - sqrt(f * f - 4 * e * g));
    return (R4_N[10] + d - sqrt((R4_N[10] + d) * (R4_N[10] + d) - 4 * (R4_N[9] + R4_N[10] * d))) / 2;
}

/* ---- Boundary between regions 2 and 3 ---- */

static double p_b23(double t)
{
    return B23_N[0] + B23_N[1] * t + B23_N[2] * t * t;
}

static double t_b23(double p)
{
    return (-B23_N[1] + sqrt(B23_N[1] * B23_N[1] - 4 * B23_N[2] * (B23_N[0] - p))) / (2 * B23_N[2]);
}

/* ---- Region 1: compressed liquid ---- */

static void region1(double p, double t, double *v, double *h)
{
    double pi = p / 16.53, tau = 1386.0 / t, gp = 0, gt = 0;
    int i;
    for (i = 0; i < (int)(sizeof(R1_N) / sizeof(R1_N[0])); i++)
    {
        gp -= R1_N[i] * R1_I[i] * pow(7.1 - pi, R1_I[i] - 1) * pow(tau - 1.222, R1_J[i]);
        gt += R1_N[i] * pow(7.1 - pi, R1_I[i]) * R1_J[i] * pow(tau - 1.222, R1_J[i] - 1);
    }
    *v = pi * gp * R_WATER * t / p / 1000;
    *h = tau * gt * R_WATER * t;
}

/* ---- Region 2: vapour ---- */

static void region2(double p, double t, double *v, double *h)
{
    double pi = p, tau = 540.0 / t, g0p = 1 / pi, g0t = 0, grp = 0, grt = 0;
    int i;
    for (i = 0; i < (int)(sizeof(R2_N0) / sizeof(R2_N0[0])); i++)
        g0t += R2_N0[i] * R2_J0[i] * pow(tau, R2_J0[i] - 1);
    for (i = 0; i < (int)(sizeof(R2_N) / sizeof(R2_N[0])); i++)
    {
        grp += R2_N[i] * R2_I[i] * pow(pi, R2_I[i] - 1) * pow(tau - 0.5, R2_J[i]);
        grt += R2_N[i] * pow(pi, R2_I[i]) * R2_J[i] * pow(tau - 0.5, R2_J[i] - 1);
    }
    *v = pi * (g0p + grp) * R_WATER * t / p / 1000;
    *h = tau * (g0t + grt) * R_WATER * t;
}

/* Region of a (p, T) state: 1, 2, or 0 where these equations do not apply. */
static int region_pt(double p, double t)
{
    if (p <= 0 || p > 100 || t < 273.15 || t > 1073.15)
        return 0;
    if (t <= 623.15)
        return p >= psat_t(t) ? 1 : 2;
    if (t <= 863.15 && p > p_b23(t))
        return 0;
    return 2;
}

static int state_pt(double p, double t, double *v, double *h)
{
    int r = region_pt(p, t);
    if (r == 1)
        region1(p, t, v, h);
    else if (r == 2)
        region2(p, t, v, h);
    return r;
}

/* Temperature of a single-phase state in one region, by bisection on h(T), which rises with T. */
static double t_from_h(int region, double p, double h, double lo, double hi)
{
    double v, hm, mid = lo;
    int i;
    for (i = 0; i < 200; i++)
    {
        mid = 0.5 * (lo + hi);
        if (region == 1)
            region1(p, mid, &v, &hm);
        else
            region2(p, mid, &v, &hm);
        if (hm > h)
            hi = mid;
        else
            lo = mid;
    }
    return mid;
}

/*
 * State from (p, h): temperature, specific volume and, inside the dome, the quality.
 * Returns 0 when the state lies outside regions 1, 2 and 4.
 */
static int state_ph(double p, double h, double *t, double *v)
{
    double vl, hl, vv, hv, ts, x, tb;
    if (p <= 0 || p > 100)
        return 0;
    if (p < psat_t(623.15))
    {
        ts = tsat_p(p);
        region1(p, ts, &vl, &hl);
        region2(p, ts, &vv, &hv);
        if (h < hl)
        {
            region1(p, 273.15, &vl, &hl);
            if (h < hl)
                return 0;
            *t = t_from_h(1, p, h, 273.15, ts);
            region1(p, *t, v, &hl);
            return 1;
        }
        if (h <= hv)
        {
            x = (h - hl) / (hv - hl);
            *t = ts;
            *v = vl + x * (vv - vl);
            return 4;
        }
        region2(p, 1073.15, &vv, &hv);
        if (h > hv)
            return 0;
        *t = t_from_h(2, p, h, ts, 1073.15);
        region2(p, *t, v, &hv);
        return 2;
    }
    region1(p, 623.15, &vl, &hl);
    if (h <= hl)
    {
        region1(p, 273.15, &vl, &hv);
        if (h < hv)
            return 0;
        *t = t_from_h(1, p, h, 273.15, 623.15);
        region1(p, *t, v, &hv);
        return 1;
    }
    tb = p <= p_b23(863.15) ? t_b23(p) : 863.15;
    region2(p, tb, &vv, &hv);
    if (h < hv)
        return 0;
    region2(p, 1073.15, &vv, &hl);
    if (h > hl)
        return 0;
    *t = t_from_h(2, p, h, tb, 1073.15);
    region2(p, *t, v, &hv);
    return 2;
}

/* Dynamic viscosity in uPa s from density (kg/m3) and T, IAPWS 2008 without the critical term. */
static double viscosity(double rho, double t)
{
    static const double h0[] = { 1.67752, 2.20462, 0.6366564, -0.241605 };
    static const int hi[] = { 0, 1, 2, 3, 0, 1, 2, 3, 5, 0, 1, 2, 3, 4, 0, 1, 0, 3, 4, 3, 5 };
    static const int hj[] = { 0, 0, 0, 0, 1, 1, 1, 1, 1, 2, 2, 2, 2, 2, 3, 3, 4, 4, 5, 6, 6 };
    static const double hn[] = { 0.520094, 0.850895e-1, -0.108374e1, -0.289555, 0.222531, 0.999115,
        0.188797e1, 0.126613e1, 0.120573, -0.281378, -0.906851, -0.772479, -0.489837, -0.257040,
        0.161913, 0.257399, -0.325372e-1, 0.698452e-1, 0.872102e-2, -0.435673e-2, -0.593264e-3 };
    double tr = t / T_CRIT, dr = rho / RHO_CRIT, s0 = 0, s1 = 0;
    int i;
    for (i = 0; i < 4; i++)
        s0 += h0[i] / pow(tr, i);
    for (i = 0; i < 21; i++)
        s1 += pow(1 / tr - 1, hi[i]) * hn[i] * pow(dr - 1, hj[i]);
    return 100 * sqrt(tr) / s0 * exp(dr * s1);
}

/* ---- Entry points ---- */

/* Specific volume (m3/kg) from pressure and temperature. */
double VBPT(double *p, double *t)
{
    double v, h;
    return state_pt(*p, *t, &v, &h) ? v : IF97_NONE;
}

/* Specific enthalpy (kJ/kg) from pressure and temperature. */
double HBPT(double *p, double *t)
{
    double v, h;
    return state_pt(*p, *t, &v, &h) ? h : IF97_NONE;
}

/* Saturation temperature (K) from pressure. */
double TBP(double *p)
{
    return tsat_p(*p);
}

/* Temperature (K) from pressure and enthalpy; the saturation temperature inside the dome. */
double TBPH(double *p, double *h)
{
    double t, v;
    return state_ph(*p, *h, &t, &v) ? t : IF97_NONE;
}

/* Specific volume (m3/kg) from pressure and enthalpy, the mixture volume inside the dome. */
double VBPH(double *p, double *h)
{
    double t, v;
    return state_ph(*p, *h, &t, &v) ? v : IF97_NONE;
}

/* Kinematic viscosity (mm2/s, that is 1e-6 m2/s) from pressure and temperature. */
double VNUBPT(double *p, double *t)
{
    double v, h;
    if (!state_pt(*p, *t, &v, &h))
        return IF97_NONE;
    return viscosity(1 / v, *t) * v;
}
