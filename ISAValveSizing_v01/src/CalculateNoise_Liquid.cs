/*
 * Estimates the A-weighted noise level one metre from the outlet pipe of a liquid control valve,
 * for one service condition per call. Calculate_Noise fills defaults into the shared sizing
 * structures, converts units and passes everything to the private calculation. That calculation
 * works out pressure ratios, jet velocity, mechanical and acoustic power, a 33-band third-octave
 * spectrum and the pipe transmission loss, then energy-sums the bands. Fixed-area multistage trims
 * evaluate and add every stage, while increasing-area trims evaluate only the last stage.
 * AssignOutputProperties copies the instance's intermediate fields into the liquid-noise structure
 * and adds a column of nine band values to shared tables: the first call on empty tables creates
 * their rows, and each later call fills a new column.
 */
using System;
using System.Data;
using UOMConversion;

namespace ISAValveSizing_v01
{
    /// <summary>
    /// Every intermediate of the latest calculation stays in a public field, so one instance holds
    /// the results of one condition at a time and AssignOutputProperties reads them from there
    /// rather than from locals.
    /// </summary>
    public class CalculateNoise_Liquid : CalculateNoise
    {

        /// <summary>
        /// Numerator of the pipe ring frequency, ringFrequency = Cp / (π·Di); it is also copied
        /// unchanged to the output structure.
        /// </summary>
        public const short Cp = 5000;

        public double Do;   // Outside diameter of the outlet pipe (m)
        public double d;    // Valve trim outside inlet diameter (m)
        public double Di;   // Inside diameter of the outlet pipe (m)
        public double tp;   // Thickness of the outlet pipe wall (m)
        public double ringFrequency;    // Ring frequency of the pipe (1/s or Hz)
        public double DeltaP_InPa;  // The actual flowing pressure drop (Pa)
        public double Xf;   // Pressure drop ratio
        public double deltaPc;  // Allowable pressure drop (Pa)

        public double XFZ;  // FZ term, the peak-pressure-drop ratio factor for globe valves without valve attached diffusers.
        public double Dj;   // Jet diameter of the fully open valve (m)
        public double Uvc;  // Jet velocity (m/s)
        public double Wm;   // Mixing power (W)
        public double nTurb;    // Turbulence mechanical efficiency function
        public double nCav; // Cavitation mechanical efficiency function
        public double Wa;   // Acoustic power (W)

        public double TLfr; // Pipe transmission loss function
        public double LpiInitial;   // Initial internal sound pressure level for the octave band (dB)
        public double Nstr; // Strouhal number
        public double fpTurb;   // Peak limit frequency for turbulence
        public double fpCav;    // Peak limit frequency for cavitation
        public double TLTurb;   // Transmission loss for turbulence
        public double TLCav;    // Transmission loss for cavitation
        public double LpAe; // A-weighted sound pressure level reference

        /// <summary>
        /// Becomes the column name for this condition in every shared result table, so it has to be
        /// set before Calculate_Noise runs.
        /// </summary>
        public string ServiceConditionName;

        // The speed of sound in liquid or the speed of sound in the water (units: m/s).
        public double cL = 1400;

        //Initialize Properties for Output Display on Chart in Noise Tab of UI
        public double[,] fTurb_fi = new double[33, 1];
        /// <summary>
        /// Each array has one row per band of arFrequencyValues and is filled band by band during
        /// the spectrum loop; in a fixed-area multistage run each stage overwrites them, so they
        /// end holding the last stage's spectrum.
        /// </summary>
        public double[,] fCav_fi = new double[33, 1];
        public double[,] Lpi_fi = new double[33, 1];
        public double[,] DeltaTL_fi = new double[33, 1];
        public double[,] TL_fi = new double[33, 1];
        public double[,] Lpe1m_fi = new double[33, 1];

        /// <summary>
        /// Entry point for one condition: applies defaults for zero coefficients, converts
        /// pressures and diameters into SI units, calls the hydrodynamic calculation and stores its
        /// dB(A) result, rounded, in _sizingParameters.Noise.
        /// </summary>
        public override void Calculate_Noise(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingParameters _sizingParameters, ref Sizing_DataStructures.sizingParametersLiquidNoise _sizingParametersLiquidNoise)
        {
            // Diameters arrive in the standard unit and are divided by 1000 to give the metre
            // values that the formulas below expect.
            double InletPipeDia_m = (_sizingParameters.InletPipeDia_InStandardUnit / 1000.0);
            double OutletPipeDia_m = (_sizingParameters.OutletPipeDia_InStandardUnit / 1000.0);
            double OutletPipeWallThickness_m = (_sizingParameters.OutletPipeWallThickness_InStandardUnit / 1000.0);
            double OutletPipeOD_m = (_sizingParameters.OutletPipeOD_InStandardUnit / 1000.0);

            // A zero Fd is treated as unset and replaced by 1; because the structure is passed by
            // ref, the caller sees the default as well.
            if (_sizingParameters.Fd == 0)
            {
                _sizingParameters.Fd = 1;
            }
            // This default lands only in the shared structure; the noise formulas below compute
            // their own local Xt from Cv, Fd and FL.
            if (_sizingParameters.Xt == 0)
            {
                _sizingParameters.Xt = 0.75;
            }

            // FL divides the jet velocity and the Xt expressions, so a zero would make those
            // infinite; 0.9 is used instead and also written back to the caller.
            if (_sizingParameters.FL == 0)
            {
                _sizingParameters.FL = 0.9;
            }



            // All later pressure comparisons, including those against the vapour pressure Pv_InPa,
            // assume pascals, so P1 and P2 are converted here first.
            _sizingParameters.P1_InPa = UnitConversion.convertPressureToPaA(_sizingParameters.P1_InStandardUnit, UnitConversion.UOM_BARA);
            _sizingParameters.P2_InPa = UnitConversion.convertPressureToPaA(_sizingParameters.P2_InStandardUnit, UnitConversion.UOM_BARA);
            // Internal diameter is the outside diameter minus two walls, scaled to metres; e.g.
            // 114.3 − 2·6.02 = 102.26, giving 0.10226 m.
            double OutletPipeInternalDia = (_sizingParameters.OutletPipeOD_InStandardUnit - 2.0 * (_sizingParameters.OutletPipeWallThickness_InStandardUnit)) / 1000.0;


            //Check if Inlet pipe diameter is calculated as per velocity or through equation based on rated CV.
            //If Inlet pipe diameter is calculated as per velocity, then use same size for noise calcultation, else use equation
            if (_sizingParameters.ValveInletDiaForNoise_InInch == 0)
            {
                // When no noise-specific inlet size has been stored, the ordinary valve inlet size
                // in inches is used and written back for later calls.
                _sizingParameters.ValveInletDiaForNoise_InInch = _sizingParameters.ValveInletDia_InInch;
            }
            double ValveDia = _sizingParameters.ValveInletDiaForNoise_InInch;

            // calculate noise
            _sizingParameters.Noise = Calculate_HydrodynamicNoiseISA_IEC60534_2015_09(_sizingParameters.W_InKgh, _sizingParameters.Q_InStandardUnit, _sizingParameters.Gf, _sizingParameters.InletDensity, _sizingParameters.rho2, _sizingParameters.FL, _sizingParameters.Pv_InPa, _sizingParameters.P1_InPa, _sizingParameters.P2_InPa, OutletPipeOD_m, OutletPipeWallThickness_m, _sizingParameters.Cv, _sizingDataFromUserInput.ratedCV, ValveDia, InletPipeDia_m, OutletPipeDia_m, _sizingParameters.SeatRingDia, _sizingParameters.Fd, _sizingDataFromUserInput.valveSizeID, _sizingDataFromUserInput.CurServiceCondition, OutletPipeInternalDia, ref _sizingParametersLiquidNoise
                , ref fTurb_fi, ref fCav_fi, ref Lpi_fi, ref DeltaTL_fi, ref TL_fi, ref Lpe1m_fi, _sizingDataFromUserInput.ISMultistageTrimFixedArea
                , _sizingDataFromUserInput.ISMultistageTrimIncreasingArea, _sizingParametersLiquidNoise.An, _sizingDataFromUserInput.Stages, _sizingDataFromUserInput.dtMultistageCiData
                , _sizingDataFromUserInput.dtMultistageHoleData, _sizingDataFromUserInput.dtMultistageHoleDia);


            // The calculation can return -1 or 0 in its special cases; those pass through the
            // rounding unchanged.
            _sizingParameters.Noise = Math.Round(_sizingParameters.Noise, 1);

        }
        /// <summary>
        /// Returns the A-weighted external level in dB. When multistage data is complete it splits
        /// the pressure drop over the stages, then computes Xf, ΔPc, XFZ, Dj, Uvc, Wm, the
        /// efficiencies and Wa per stage or for the whole valve. It builds the internal spectrum,
        /// subtracts transmission loss and a one-metre distance term band by band, and sums
        /// energies with A-weighting. Any exception is caught, and then LpAe keeps whatever value
        /// it held at that moment.
        /// </summary>
        private double Calculate_HydrodynamicNoiseISA_IEC60534_2015_09(double W_InKgh, double Q_InStandardUnit, double Gf
                                                    , double InletDensity, double OutletDensity
                                                     , double FL, double PvPa
                                                     , double P1Pa, double P2Pa
                                                     , double OutletPipeOD_m, double OutletPipeWallThickness_m, double calculatedCv, double ratedCV
                                                     , double ValveDia, double InletPipeDia_m, double OutletPipeDia_m
                                                     , double SeatRingDia, double Fd, double valveSizeID, int cond, double di, ref Sizing_DataStructures.sizingParametersLiquidNoise _sizingParametersLiquidNoise
                                                     , ref double[,] fTurb_fi, ref double[,] fCav_fi, ref double[,] Lpi_fi, ref double[,] DeltaTL_fi, ref double[,] TL_fi
                                                     , ref double[,] Lpe1m_fi, bool ISMultistageTrimFixedArea, bool ISMultistageTrimIncreasingArea, double An, int stages
                                                     , DataTable dtMultistageCiData, DataTable dtMultistageHoleData, DataTable dtMultistageHoleDia)
        {
            // Every per-stage array below is sized by the stage count, and index 0 is the first
            // stage the flow meets.
            int nArrayLength = stages;

            double W, Cs;

            double di_in_m = 0;

            bool ISCavDetected = false;

            // Inches to millimetres, e.g. 4 in becomes 101.6 mm; d later divides this by 1000
            // again.
            ValveDia = ValveDia * 25.4;    //inch to mm

            // A zero An is replaced by -4.6, so 10^An ≈ 2.51e-5 becomes the factor in the
            // turbulence efficiency; the default is written back to the shared structure.
            if (_sizingParametersLiquidNoise.An == 0)
                _sizingParametersLiquidNoise.An = -4.6;
            An = _sizingParametersLiquidNoise.An;

            // gamma enters Xt and the Strouhal number; c and roa, for air, are used only in the
            // transmission-loss base term TLfr.
            double gamma = 1.17;
            double c = 343;  //The speed of sound in air is 343 m/s (units: m/s).
            double roa = 1.293; //(Units: kg/m3)

            // 33 matches the length of arFrequencyValues, arAweighted and the 33-row output
            // arrays, so the same band index j addresses all of them.
            int nFreqCount = 33;
            double[] fTb = new double[nFreqCount];
            double[] fV = new double[nFreqCount];
            double[] Gr = new double[nFreqCount];

            //initialise all arrays.
            double LpeTotalA = 0;

            // Rows are indexed by the service condition number cond, so cond must lie between 0
            // and 9; a larger value throws inside the try block and ends the calculation.
            double[,] mfTb = new double[10, 33];
            double[,] mTLfi = new double[10, 33];
            double[,] mLpe1mfi = new double[10, 33];

            //these are the third-octave band centre frequencies
            double[] arFrequencyValues = new double[] { 12.5, 16, 20, 25, 31.5, 40, 50, 63, 80,
            100, 125, 160, 200, 250, 315, 400, 500, 630, 800, 1000, 1250, 1600,2000,2500,3150,4000,5000,6300,8000,10000,
                 12500,16000,20000 };

            // A-weighting correction in dB for each band of arFrequencyValues, 0 at 1000 Hz, added
            // to each band level before the energy sum.
            double[] arAweighted = new double[] { -63.4, -56.7, -50.5, -44.7, -39.4, -34.6, -30.2, -26.2, -22.5, -19.1,
            -16.1, -13.4, -10.9, -8.6, -6.6, -4.8, -3.2, -1.9, -0.8, 0, 0.6, 1, 1.2, 1.3, 1.2, 1, 0.5, -0.1, -1.1, -2.5, -4.3, -6.6, -9.3 };

            //Loop variables
            double diaHole = 0;
            double noOfHolesLastStage = 0;

            // Stage arrays run from inlet (index 0) to outlet (index nArrayLength − 1).
            double[] arCi_multistage = new double[nArrayLength];  //multistage or staged valve
            double[] arNoOfHoles = new double[nArrayLength];
            double[] arrAn = new double[nArrayLength];
            double[] arrXf = new double[nArrayLength];
            double[] arr_dpc = new double[nArrayLength];
            double[] arr_Dj = new double[nArrayLength];
            double[] arrUvc = new double[nArrayLength];
            double[] arrXt = new double[nArrayLength];
            double[] arrXFZ = new double[nArrayLength];
            double[] Prez = new double[nArrayLength];

            double[] arrnTurb = new double[nArrayLength];
            double[] arrnCav = new double[nArrayLength];
            double[] arrWa = new double[nArrayLength];
            double[] arrWm = new double[nArrayLength];

            double[] arrLpi = new double[nArrayLength];
            double[] LpeTotalA_Multistage = new double[nArrayLength];
            double[] arrGx = new double[nArrayLength];
            double[] arrfpTurb = new double[nArrayLength];
            double[] arrfpCav = new double[nArrayLength];
            double[] arrtemp = new double[nArrayLength];

            bool[] arrcav = new bool[nArrayLength];

            double LpeTotalA_Multistage_Inc = 0;

            double[] arrP1Pa = new double[nArrayLength];
            double[] arrP2Pa = new double[nArrayLength];

            double P1Pa_mulistage = 0, P2Pa_mulistage = 0;

            // If the multistage flag is true, then
            // Check whether all structures are initialized
            if ((ISMultistageTrimFixedArea == true) || (ISMultistageTrimIncreasingArea == true))
            {
                // If any of the three tables is missing, both flags are cleared and the whole
                // calculation takes the single-stage path.
                if ((dtMultistageCiData == null) || (dtMultistageHoleData == null) || (dtMultistageHoleDia == null))
                {
                    ISMultistageTrimFixedArea = false;
                    ISMultistageTrimIncreasingArea = false;
                }
            }


            if ((ISMultistageTrimFixedArea == true) || (ISMultistageTrimIncreasingArea == true))
            {
                //CV of stages, the 1st stage will have the highest CV. Ci is Cv of one stage in multistage trim valve.
                int r = 0;
                // The Ci table is read in reverse, so table row 0 lands in the last stage; with
                // three rows holding 1, 2 and 4, arCi_multistage becomes [4, 2, 1].
                for (int i = nArrayLength - 1; i >= 0; i--)
                {
                    arCi_multistage[i] = Convert.ToDouble(dtMultistageCiData.Rows[r]["Ci"]);
                    r++;
                }

                for (int i = 0; i < nArrayLength; i++)
                {
                    // arrAn = sqrt(1/N) takes the place of Fd in each stage's formulas, e.g. 4
                    // holes give 0.5; a zero hole count produces an infinite value, since the
                    // double division does not throw.
                    arNoOfHoles[i] = Convert.ToInt16(dtMultistageHoleData.Rows[i]["NoOfHoles"]);
                    arrAn[i] = Math.Sqrt(1.0 / arNoOfHoles[i]);
                }
                // Hole diameters are read from row 0 starting at column 2, one column per stage;
                // any value of zero or less clears both flags and stops reading.
                if (dtMultistageHoleDia.Rows.Count > 0)
                {
                    int j = 0;
                    for (int i = 2; i < 2 + nArrayLength; i++)
                    {
                        Prez[j] = Convert.ToDouble(dtMultistageHoleDia.Rows[0][i]);
                        if (Prez[j] <= 0)
                        {
                            ISMultistageTrimFixedArea = false;
                            ISMultistageTrimIncreasingArea = false;
                            break;
                        }
                        j++;
                    }
                }

                // The first stage starts at the valve inlet pressure and the last stage ends at
                // the valve outlet pressure; the loops below fill the stages in between.
                arrP1Pa[0] = P1Pa;
                if (nArrayLength > 0)
                {
                    arrP2Pa[nArrayLength - 1] = P2Pa;
                }


                // The overall inlet and outlet pressures are kept here because the loops below
                // reuse P1Pa and P2Pa, and the total drop must stay fixed while splitting it.
                P1Pa_mulistage = P1Pa;
                P2Pa_mulistage = P2Pa;

                noOfHolesLastStage = arNoOfHoles[nArrayLength - 1];

                if (noOfHolesLastStage != 0 && (ISMultistageTrimFixedArea || ISMultistageTrimIncreasingArea))
                    Fd = Math.Sqrt(1.0 / noOfHolesLastStage);

                //Calculate the inlet pressure of each stage
                for (int i = 1; i < nArrayLength; i++)
                {
                    // Each stage's inlet is the previous inlet minus the total drop divided by (Ci
                    // of previous stage / Ci of last stage)². E.g. P1 = 1,000,000, P2 = 200,000
                    // and Ci = [4, 2, 1] give inlets 1,000,000, 950,000 and 750,000 Pa.
                    arrP1Pa[i] = arrP1Pa[i - 1] - ((P1Pa_mulistage - P2Pa_mulistage) / (Math.Pow((arCi_multistage[i - 1]) / (arCi_multistage[nArrayLength - 1]), 2)));
                    // With two or more stages, P1Pa ends this loop holding the second-to-last
                    // stage inlet, and P2Pa ends the next loop holding that stage's outlet;
                    // DeltaP_InPa and the reported dpa are later computed from these values.
                    P1Pa = arrP1Pa[i - 1];
                }

                //The outlet pressure of a stage is the inlet pressure of the next stage
                for (int i = 0; i < nArrayLength - 1; i++)
                {
                    // Continuing the example, the outlets become 950,000 and 750,000 Pa, and the
                    // last stage keeps 200,000 Pa, so that stage takes the largest drop, 550,000
                    // Pa.
                    arrP2Pa[i] = arrP1Pa[i + 1];
                    P2Pa = arrP2Pa[i];
                }

                //Keep the inlet pressure of the last stage above its outlet pressure
                if (arrP1Pa[nArrayLength - 1] < arrP2Pa[nArrayLength - 1])
                {
                    // If the split leaves the last stage inlet below its outlet, the inlet is
                    // raised to 110% of the outlet, e.g. 200,000 Pa becomes 220,000 Pa, so its
                    // pressure drop stays positive.
                    arrP1Pa[nArrayLength - 1] = arrP2Pa[nArrayLength - 1] + 0.1 * arrP2Pa[nArrayLength - 1];
                }

                // When the hole-diameter check has turned multistage off, the overall pressures
                // are restored for the single-stage formulas.
                if (!ISMultistageTrimFixedArea && !ISMultistageTrimIncreasingArea)
                {
                    P1Pa = P1Pa_mulistage;
                    P2Pa = P2Pa_mulistage;
                }
            }

            // End of multistage calculations.

            try
            {
                if (W_InKgh > 0)
                {
                    // Mass flow in kg/s; a positive kg/h value takes priority over the volumetric
                    // flow.
                    W = (W_InKgh / 3600.0);
                }
                else
                {
                    // Volumetric fallback treats 1000·Gf as the density; e.g. Q = 36 with Gf = 1
                    // gives 36·1000/3600 = 10 kg/s.
                    W = (Q_InStandardUnit * Gf * 1000 / 3600.0);
                }


                // Cs = 1000·Gf, e.g. 1000 for Gf = 1, and serves as the liquid density in the jet
                // velocity and internal sound level formulas.
                Cs = 1000.0 * Gf; //M1797


                Do = OutletPipeOD_m;

                Di = di;   // m
                // This -1 survives only if the calculation leaves before LpAe is assigned again,
                // as through the catch below.
                if (Di <= 0) LpAe = -1;
                d = (ValveDia / 1000.0);    //Nominal valve diam in meter


                // Seat ring diameter is converted from inches to metres; it divides the Strouhal
                // number, so a zero seat diameter falls back to the nominal valve diameter d.
                di_in_m = UnitConversion.convertLengthToMM(SeatRingDia, "in") / 1000.0;

                tp = OutletPipeWallThickness_m; //(m)

                //Here we check if the seat dia by user input is zero or not
                //If it is zero then we assume the nominal valve diameter
                if (SeatRingDia == 0)
                {
                    di_in_m = d;
                }

                // E.g. Di = 0.1 m gives 5000/(π·0.1) ≈ 15,915 Hz, the peak of the Gr
                // transmission-loss correction used in the band loop.
                ringFrequency = Cp / (Math.PI * Di);
                DeltaP_InPa = (P1Pa - P2Pa);
                //pressure drop ratio
                //====prep for XF

                if ((ISMultistageTrimFixedArea == true) || (ISMultistageTrimIncreasingArea == true))
                {
                    // Setting i to the last index on the first pass makes the loop run once, for
                    // the last stage only, whenever the increasing-area flag is set; every
                    // per-stage loop below uses the same step, and the scalar fields then hold
                    // that stage's values.
                    for (int i = 0; i < nArrayLength; i++)
                    {
                        if (ISMultistageTrimIncreasingArea == true)
                        {
                            i = nArrayLength - 1;   //only the last stage for increasing area trims
                        }
                        // Xf = stage drop / (stage inlet − Pv); with the split above and Pv =
                        // 20,000 Pa, the last stage gives 550,000/730,000 ≈ 0.75.
                        Xf = arrXf[i] = (arrP1Pa[i] - arrP2Pa[i]) / (arrP1Pa[i] - PvPa);
                    }
                }
                else
                {
                    // E.g. P1 = 1,000,000, P2 = 600,000 and Pv = 20,000 Pa give Xf =
                    // 400,000/980,000 ≈ 0.408.
                    Xf = (DeltaP_InPa) / (P1Pa - PvPa);
                }


                if ((ISMultistageTrimFixedArea == true) || (ISMultistageTrimIncreasingArea == true))
                {
                    for (int i = 0; i < nArrayLength; i++)
                    {
                        if (ISMultistageTrimIncreasingArea == true)
                        {
                            i = nArrayLength - 1;
                        }
                        // ΔPc is the smaller of the stage's actual drop and the choked limit
                        // FL²·(P1 − Pv) of that stage.
                        if ((arrP1Pa[i] - arrP2Pa[i]) < (Math.Pow(FL, 2) * (arrP1Pa[i] - PvPa)))
                        {
                            deltaPc = arr_dpc[i] = (arrP1Pa[i] - arrP2Pa[i]);
                        }
                        else
                        {
                            deltaPc = arr_dpc[i] = (Math.Pow(FL, 2) * (arrP1Pa[i] - PvPa));
                        }
                    }
                }
                else
                {
                    // In the example with FL = 0.9 the limit is 0.81·980,000 = 793,800 Pa, which
                    // exceeds 400,000 Pa, so ΔPc = 400,000 Pa.
                    if ((P1Pa - P2Pa) < (Math.Pow(FL, 2) * (P1Pa - PvPa)))
                    {
                        deltaPc = (P1Pa - P2Pa) ;
                    }
                    else
                    {
                        deltaPc = (Math.Pow(FL, 2) * (P1Pa - PvPa));  //must be all in Pa,
                    }
                }

                //M1853

                //XFZ is the pressure drop ratio for incipient cavitation.
                double Xt;  //M1938


                if ((ISMultistageTrimFixedArea == true) || (ISMultistageTrimIncreasingArea == true))
                {
                    for (int i = 0; i < nArrayLength; i++)
                    {
                        if (ISMultistageTrimIncreasingArea == true)
                        {
                            i = nArrayLength - 1;
                        }

                        // A positive hole diameter in millimetres selects the hole-based Xt; e.g.
                        // 100 holes of 3 mm with FL = 0.9 give 1/sqrt(4.5 + 1650·100·0.000009/0.9)
                        // = 1/sqrt(6.15) ≈ 0.403.
                        diaHole = Prez[i];
                        if (diaHole > 0)
                        {
                            diaHole = diaHole / 1000;    //Units: (m).
                            Xt = arrXt[i] = 1 / (Math.Sqrt(4.5 + 1650 * (arNoOfHoles[i] * Math.Pow(diaHole, 2) / FL)));
                        }
                        else
                        {
                            // Without a hole diameter the same Cv-based expression as the
                            // single-stage path is used, with the stage's arrAn in place of Fd.
                            Xt = arrXt[i] = 0.9 / (Math.Sqrt(1 + 3 * arrAn[i] * Math.Sqrt(calculatedCv / (gamma * FL))));
                        }


                        // XFZ scales Xt by (600,000/stage P1)^0.125; the per-stage array then
                        // receives the addition factor, while the XFZ field keeps the value before
                        // that addition.
                        XFZ = arrXFZ[i] = arrXt[i] * Math.Pow((6 * Math.Pow(10, 5) / arrP1Pa[i]), 0.125);
                        arrXFZ[i] = arrXFZ[i] + _sizingParametersLiquidNoise.XFZ_AdditionFactor;

                        //when the pressure drop exceeds XFZ * (P1-Pv) then set Delta Pc = XFZ * (P1-Pv)
                        if ((ISMultistageTrimIncreasingArea == true) && (arr_dpc[i] > (arrXFZ[i] * (arrP1Pa[i] - PvPa))))
                        {
                            deltaPc = arr_dpc[i] = arrXFZ[i] * (arrP1Pa[i] - PvPa);
                        }
                    }
                }
                else
                {
                    // E.g. Fd = 1, Cv = 100 and FL = 0.9 give sqrt(100/1.053) ≈ 9.75, then
                    // 0.9/sqrt(1 + 29.24) ≈ 0.164.
                    Xt = 0.9 / (Math.Sqrt(1 + 3 * Fd * Math.Sqrt(calculatedCv / (gamma * FL))));
                    // With P1 = 1,000,000 Pa the factor is 0.6^0.125 ≈ 0.938, so XFZ ≈ 0.154
                    // before the addition factor.
                    XFZ = (Xt * Math.Pow((6 * Math.Pow(10, 5) / P1Pa), 0.125));
                    XFZ = XFZ + _sizingParametersLiquidNoise.XFZ_AdditionFactor;
                }



                //Multistage changes for controlling noise

                if ((ISMultistageTrimFixedArea == true) || (ISMultistageTrimIncreasingArea == true))
                {
                    for (int i = 0; i < nArrayLength; i++)
                    {
                        if (ISMultistageTrimIncreasingArea == true)
                        {
                            i = nArrayLength - 1;
                        }
                        // Jet diameter per stage, using the stage's own Ci and arrAn in place of
                        // Cv and Fd.
                        Dj = (arr_Dj[i] = 0.0046 * arrAn[i] * Math.Sqrt(arCi_multistage[i] * FL));
                    }
                }
                else
                {
                    // With the example values, Dj = 0.0046·1·sqrt(90) ≈ 0.0436 m.
                    Dj = (0.0046 * Fd * Math.Sqrt(calculatedCv * FL));
                }



                //M1885
                if ((ISMultistageTrimFixedArea == true) || (ISMultistageTrimIncreasingArea == true))
                {
                    for (int i = 0; i < nArrayLength; i++)
                    {
                        if (ISMultistageTrimIncreasingArea == true)
                        {
                            i = nArrayLength - 1;
                        }
                        // Vena contracta velocity from each stage's effective drop; Cs acts as the
                        // density here.
                        Uvc = arrUvc[i] = (1.0 / FL) * (Math.Sqrt(2 * arr_dpc[i] / Cs));
                    }
                }
                else
                {
                    // With ΔPc = 400,000 Pa and Cs = 1000, Uvc = sqrt(800)/0.9 ≈ 31.4 m/s.
                    Uvc = (1.0 / FL) * (Math.Sqrt(2 * deltaPc / Cs));  //Make sure units are in Pa
                }



                //M1901
                if ((ISMultistageTrimFixedArea == true) || (ISMultistageTrimIncreasingArea == true))
                {
                    for (int i = 0; i < nArrayLength; i++)
                    {
                        if (ISMultistageTrimIncreasingArea == true)
                        {
                            i = nArrayLength - 1;
                        }
                        // Because Uvc²·FL² equals 2·ΔPc/Cs, Wm reduces to W·ΔPc/Cs for each stage.
                        Wm = (arrWm[i] = (W * (Math.Pow(arrUvc[i], 2)) * (Math.Pow(FL, 2)) / 2));
                    }
                }
                else
                {
                    // E.g. W = 10 kg/s, ΔPc = 400,000 Pa and Cs = 1000 give Wm = 4000 W.
                    Wm = ((W * (Math.Pow(Uvc, 2)) * (Math.Pow(FL, 2)) / 2));
                }


                if ((ISMultistageTrimFixedArea == true) || (ISMultistageTrimIncreasingArea == true))
                {
                    for (int i = 0; i < nArrayLength; i++)
                    {
                        if (ISMultistageTrimIncreasingArea == true)
                        {
                            i = nArrayLength - 1;
                        }
                        // Turbulence efficiency grows linearly with the stage jet velocity
                        // relative to the liquid sound speed cL.
                        nTurb = (arrnTurb[i] = Math.Pow(10, An) * (arrUvc[i] / cL));
                    }
                }
                else
                {
                    // With Uvc ≈ 31.4 m/s, nTurb ≈ 2.51e-5·31.4/1400 ≈ 5.6e-7.
                    nTurb = ((Math.Pow(10, An) * (Uvc / cL)));
                }



                //M1974
                if ((ISMultistageTrimFixedArea == true) || (ISMultistageTrimIncreasingArea == true))
                {
                    for (int i = 0; i < nArrayLength; i++)
                    {
                        if (ISMultistageTrimIncreasingArea == true)
                        {
                            i = nArrayLength - 1;
                        }
                        // Same cavitation efficiency formula as the single-stage one below,
                        // applied with the stage arrays.
                        nCav = (arrnCav[i] = (0.32 * arrnTurb[i] * Math.Sqrt((arrP1Pa[i] - arrP2Pa[i]) / arr_dpc[i] * (1 / arrXFZ[i])) * Math.Pow(2.71828182845904, (5 * arrXFZ[i])) * Math.Pow(((1 - arrXFZ[i]) / (1 - arrXf[i])), .5) * Math.Pow((arrXf[i] / arrXFZ[i]), 5) * Math.Pow((arrXf[i] - arrXFZ[i]), 1.5)));
                    }
                }
                else
                {
                    // When Xf is below XFZ, (Xf − XFZ)^1.5 is the power of a negative number and
                    // Math.Pow returns NaN; nCav is used only in the cavitation branch, and
                    // AssignOutputProperties reports a NaN as 0.
                    nCav = ((0.32 * nTurb * Math.Sqrt((P1Pa - P2Pa) / deltaPc * (1.0 / XFZ)) * Math.Pow(2.71828182845904, (5 * XFZ)) * Math.Pow(((1 - XFZ) / (1 - Xf)), .5) * Math.Pow((Xf / XFZ), 5) * Math.Pow((Xf - XFZ), 1.5)));
                }



                //M2043
                //sound power
                if ((ISMultistageTrimFixedArea == true) || (ISMultistageTrimIncreasingArea == true))
                {
                    for (int i = 0; i < nArrayLength; i++)
                    {
                        if (ISMultistageTrimIncreasingArea == true)
                        {
                            i = nArrayLength - 1;
                        }
                        // Below the stage's incipient-cavitation drop only turbulence contributes;
                        // at or above it, with Xf below 1, the stage is marked as cavitating and
                        // both efficiencies scale Wm.
                        if ((arrP1Pa[i] - arrP2Pa[i]) < (arrXFZ[i] * (arrP1Pa[i] - PvPa)))
                        {
                            Wa = arrWa[i] = arrnTurb[i] * arrWm[i];
                        }
                        else if (((arrP1Pa[i] - arrP2Pa[i]) >= (arrXFZ[i] * (arrP1Pa[i] - PvPa))) && (arrXf[i] < 1))   //cavitation
                        {
                            ISCavDetected = arrcav[i] = true;
                            Wa = arrWa[i] = (arrnTurb[i] + arrnCav[i]) * arrWm[i];
                        }
                        else
                        {
                            // For a stage with Xf of 1 or more, LpAe and the stage total are set
                            // to zero, but the loop and the rest of the calculation carry on and
                            // later assignments replace LpAe.
                            LpAe = LpeTotalA_Multistage[i] = 0;
                        }
                    }
                }
                else if (DeltaP_InPa < (XFZ * (P1Pa - PvPa)))
                {
                    Wa = (nTurb * Wm);
                }
                else if ((DeltaP_InPa >= (XFZ * (P1Pa - PvPa))) && (Xf < 1))   //cavitation
                {
                    // ISCavDetected makes the band loop blend in the cavitation spectrum.
                    ISCavDetected = true;
                    Wa = ((nTurb + nCav) * Wm);
                }
                else
                {
                    // Reached when the drop is at or above the cavitation limit and Xf is 1 or
                    // more, which means P2 is at or below Pv when P1 is above Pv; the method
                    // returns 0 at once and no outputs are copied.
                    LpAe = 0;
                    return LpAe;
                }


                if ((ISMultistageTrimFixedArea == true) || (ISMultistageTrimIncreasingArea == true))
                {
                    for (int i = 0; i < nArrayLength; i++)
                    {
                        if (ISMultistageTrimIncreasingArea == true)
                        {
                            i = nArrayLength - 1;
                        }
                        // Internal sound pressure level of each stage, from its acoustic power,
                        // with the same pipe diameter Di for every stage.
                        LpiInitial = arrLpi[i] = 10 * Math.Log10(3.2 * Math.Pow(10, 9) * arrWa[i] * Cs * cL / Math.Pow(Di, 2));
                    }
                }
                else
                {
                    // E.g. Wa = 0.01 W, Cs = 1000, cL = 1400 and Di = 0.1 m give 10·log10(4.48e15)
                    // ≈ 156.5 dB.
                    LpiInitial = 10 * Math.Log10(3.2 * Math.Pow(10, 9) * Wa * Cs * cL / Math.Pow(Di, 2));
                }



                if ((ISMultistageTrimFixedArea == true) || (ISMultistageTrimIncreasingArea == true))
                {
                    for (int i = 0; i < nArrayLength; i++)
                    {
                        if (ISMultistageTrimIncreasingArea == true)
                        {
                            i = nArrayLength - 1;
                        }
                        // Stage Strouhal number uses the stage's Ci, arrAn, XFZ and inlet
                        // pressure; the valve diameter d and seat diameter di_in_m are shared by
                        // all stages.
                        Nstr = (arrGx[i] = 0.036 * Math.Pow(FL, 2) * arCi_multistage[i] * Math.Pow(arrAn[i], 0.75) / (gamma * Math.Pow(arrXFZ[i], 1.5) * d * di_in_m) * Math.Pow(1 / (arrP1Pa[i] - PvPa), 0.57));

                        fpTurb = arrfpTurb[i] = arrGx[i] * arrUvc[i] / arr_Dj[i];

                        fpCav = arrfpCav[i] = 6 * arrfpTurb[i] * Math.Pow(((1 - arrXf[i]) / (1 - arrXFZ[i])), 2) * Math.Pow(arrXFZ[i] / arrXf[i], 2.5);
                    }
                }
                else
                {
                    // Strouhal number from Cv, Fd, XFZ, the nominal and seat diameters and P1 −
                    // Pv; both diameters in the denominator must be nonzero.
                    Nstr = (0.036 * Math.Pow(FL, 2) * calculatedCv * Math.Pow(Fd, 0.75) / (gamma * Math.Pow(XFZ, 1.5) * d * di_in_m) * Math.Pow(1 / (P1Pa - PvPa), 0.57));
                    // Peak frequency of the turbulence spectrum is Strouhal number × jet velocity
                    // / jet diameter.
                    fpTurb = (Nstr * Uvc / Dj);

                    // Cavitation peak frequency is derived from the turbulence peak and moves with
                    // Xf relative to XFZ.
                    fpCav = (6 * fpTurb * Math.Pow(((1 - Xf) / (1 - XFZ)), 2) * Math.Pow(XFZ / Xf, 2.5));
                }



                // Transmission loss and A-weighted sound power outside sound pressure
                //According to 2015 version M1968-M1970
                TLfr = -10 - Math.Log10(3.9E+7 * tp / (c * roa * Di)) * 10;

                // TLfr, the base transmission loss computed just above, is e.g. −10 −
                // 10·log10(3.9e7·0.006/(343·1.293·0.1)) ≈ −47.2 dB for a 6 mm wall and Di = 0.1 m;
                // only fixed-area trims without the increasing-area flag build a spectrum per
                // stage.
                if ((ISMultistageTrimFixedArea == true) && (ISMultistageTrimIncreasingArea == false))
                {
                    for (int i = 0; i < nArrayLength; i++)
                    {
                        // The A-weighted energy sum restarts for each stage, so every stage gets
                        // its own total.
                        LpeTotalA = 0;
                        for (int j = 0; j < nFreqCount; j++)
                        {
                            // Turbulence spectrum shape relative to the stage peak; at f = fp it
                            // is −8 − 10·log10(1.25) ≈ −8.97 dB.
                            fTb[j] = (double)(-8 - 10 * (Math.Log10((0.25 * Math.Pow(arFrequencyValues[j] / arrfpTurb[i], 3)) + (Math.Pow(arFrequencyValues[j] / arrfpTurb[i], -1)))));
                            fTurb_fi[j, 0] = fTb[j];

                            // Band level inside the pipe = stage internal level + spectrum shape,
                            // kept in row cond.
                            mfTb[cond, j] = arrLpi[i] + fTb[j];

                            Lpi_fi[j, 0] = mfTb[cond, j];

                            if (arrcav[i] == true)
                            {
                                // Cavitation spectrum shape; at f = fpCav it is −9 −
                                // 10·log10(1.25) ≈ −9.97 dB.
                                fV[j] = (double)(-9 - 10 * (Math.Log10((0.25 * Math.Pow(arFrequencyValues[j] / arrfpCav[i], 1.5)) + (Math.Pow(arFrequencyValues[j] / arrfpCav[i], -1.5)))));
                                fCav_fi[j, 0] = fV[j];
                                // The two shapes are mixed as energies weighted by nTurb and nCav
                                // over their sum, and the mix replaces the turbulence-only band
                                // level.
                                mfTb[cond, j] = arrLpi[i] + 10 * Math.Log10((arrnTurb[i] / (arrnTurb[i] + arrnCav[i])) * Math.Pow(10, 0.1 * fTb[j]) + (arrnCav[i] / (arrnTurb[i] + arrnCav[i])) * Math.Pow(10, 0.1 * fV[j]));

                                Lpi_fi[j, 0] = mfTb[cond, j];
                            }

                            // Ring-frequency correction, 0 dB or less; at f equal to the ring
                            // frequency it is −20·log10(2) ≈ −6.0 dB.
                            Gr[j] = (Double)(-20 * (Math.Log10((ringFrequency / arFrequencyValues[j]) + (Math.Pow(arFrequencyValues[j] / ringFrequency, 1.5)))));
                            DeltaTL_fi[j, 0] = Gr[j];

                            // Band transmission loss = base loss TLfr + ring-frequency correction.
                            mTLfi[cond, j] = TLfr + Gr[j];

                            TL_fi[j, 0] = mTLfi[cond, j];

                            //Lpe1m
                            mLpe1mfi[cond, j] = mfTb[cond, j] + mTLfi[cond, j] - 10 * Math.Log10((di + 2 * tp + 2) / (di + 2 * tp));

                            // The line above also subtracts 10·log10((di + 2tp + 2)/(di + 2tp)) to
                            // move the level from the pipe's outer surface to 1 m; di = 0.1 and tp
                            // = 0.006 give about 12.8 dB.
                            Lpe1m_fi[j, 0] = mLpe1mfi[cond, j];


                            // A-weighting is added per band and the bands are summed as energies,
                            // not decibels.
                            LpeTotalA = LpeTotalA + Math.Pow(10, (mLpe1mfi[cond, j] + arAweighted[j]) / 10.0);

                            // Holds the running energy sum of the stage after each band; only its
                            // final value covers all 33 bands.
                            arrtemp[i] = LpeTotalA;
                        }

                        //new for multistage control valve.
                        LpeTotalA_Multistage[i] = 10.0 * Math.Log10(LpeTotalA);
                        // Stage levels are added as energies; two stages at 80 dB each give
                        // 10·log10(2·10^8) ≈ 83.0 dB.
                        LpeTotalA_Multistage_Inc = LpeTotalA_Multistage_Inc + Math.Pow(10, (0.1 * LpeTotalA_Multistage[i]));
                    }
                }
                else
                {
                    // Single-stage and increasing-area trims share this loop; for increasing-area
                    // trims the scalar fields already hold the last stage's values from the loops
                    // above.
                    for (int j = 0; j < nFreqCount; j++)
                    {
                        fTb[j] = (double)(-8 - 10 * (Math.Log10((0.25 * Math.Pow(arFrequencyValues[j] / fpTurb, 3)) + (Math.Pow(arFrequencyValues[j] / fpTurb, -1)))));
                        fTurb_fi[j, 0] = fTb[j];

                        // The turbulence-only band level is stored first and replaced below if
                        // cavitation was detected.
                        mfTb[cond, j] = LpiInitial + fTb[j];
                        Lpi_fi[j, 0] = mfTb[cond, j];

                        if (ISCavDetected == true)
                        {
                            fV[j] = (double)(-9 - 10 * (Math.Log10((0.25 * Math.Pow(arFrequencyValues[j] / fpCav, 1.5)) + (Math.Pow(arFrequencyValues[j] / fpCav, -1.5)))));
                            fCav_fi[j, 0] = fV[j];
                            // Same energy-weighted blend of the turbulence and cavitation shapes
                            // as in the per-stage loop.
                            mfTb[cond, j] = LpiInitial + 10 * Math.Log10((nTurb / (nTurb + nCav)) * Math.Pow(10, 0.1 * fTb[j]) + (nCav / (nTurb + nCav)) * Math.Pow(10, 0.1 * fV[j]));

                            Lpi_fi[j, 0] = mfTb[cond, j];
                        }

                        // The ring-frequency correction depends only on Di and the band, so it is
                        // identical in both paths.
                        Gr[j] = (Double)(-20 * (Math.Log10((ringFrequency / arFrequencyValues[j]) + (Math.Pow(arFrequencyValues[j] / ringFrequency, 1.5)))));
                        DeltaTL_fi[j, 0] = Gr[j];

                        mTLfi[cond, j] = TLfr + Gr[j];

                        TL_fi[j, 0] = mTLfi[cond, j];

                        //Lpe1m
                        mLpe1mfi[cond, j] = mfTb[cond, j] + mTLfi[cond, j] - 10 * Math.Log10((di + 2 * tp + 2) / (di + 2 * tp));

                        // The band level at 1 m includes the same distance term as in the
                        // per-stage loop.
                        Lpe1m_fi[j, 0] = mLpe1mfi[cond, j];


                        // Each band adds 10^((level + A-weight)/10); a NaN band level makes the
                        // whole sum NaN.
                        LpeTotalA = LpeTotalA + Math.Pow(10, (mLpe1mfi[cond, j] + arAweighted[j]) / 10.0);
                    }
                }


                if ((ISMultistageTrimFixedArea == true) && (ISMultistageTrimIncreasingArea == false))
                {
                    // Fixed-area multistage result: energy sum of all stage totals.
                    LpAe = 10.0 * Math.Log10(LpeTotalA_Multistage_Inc);
                }
                else
                {
                    // E.g. 33 bands whose A-weighted levels each come to 70 dB would give 70 +
                    // 10·log10(33) ≈ 85.2 dB.
                    LpAe = 10.0 * Math.Log10(LpeTotalA);
                }


                // Outputs and the shared tables are updated only when the calculation reaches this
                // point without an exception.
                AssignOutputProperties(ref _sizingParametersLiquidNoise);
            }
            catch (Exception)
            {
            }
            // Returns the A-weighted level at 1 m in dB, 0 for the flashing case, or the value
            // LpAe held when an exception was caught.
            return LpAe;
        }


        /// <summary>
        /// Copies each intermediate field into the liquid-noise structure, writing 0 wherever a
        /// value is NaN or infinite, then records nine band values of each spectrum into the shared
        /// DataTables under this condition's column.
        /// </summary>
        private void AssignOutputProperties(ref Sizing_DataStructures.sizingParametersLiquidNoise _sizingParametersLiquidNoise)
        {
            // Every block below follows the same rule: a finite value is copied, and NaN or
            // ±Infinity becomes 0, so divisions by zero upstream appear as 0 in the output.
            if (!(double.IsNaN(Cp) || double.IsInfinity(Cp)))
            {
                _sizingParametersLiquidNoise.Cp = Cp;
            }
            else
            {
                _sizingParametersLiquidNoise.Cp = 0;
            }

            if (!(double.IsNaN(cL) || double.IsInfinity(cL)))
            {
                _sizingParametersLiquidNoise.cL = cL;
            }
            else
            {
                _sizingParametersLiquidNoise.cL = 0;
            }

            if (!(double.IsNaN(Do) || double.IsInfinity(Do)))
            {
                _sizingParametersLiquidNoise.Do = Do;
            }
            else
            {
                _sizingParametersLiquidNoise.Do = 0;
            }

            if (!(double.IsNaN(Di) || double.IsInfinity(Di)))
            {
                _sizingParametersLiquidNoise.Di = Di;
            }
            else
            {
                _sizingParametersLiquidNoise.Di = 0;
            }

            if (!(double.IsNaN(tp) || double.IsInfinity(tp)))
            {
                _sizingParametersLiquidNoise.tp = tp;
            }
            else
            {
                _sizingParametersLiquidNoise.tp = 0;
            }
            if (!(double.IsNaN(ringFrequency) || double.IsInfinity(ringFrequency)))
            {
                _sizingParametersLiquidNoise.ringFrequency = ringFrequency;
            }
            else
            {
                _sizingParametersLiquidNoise.ringFrequency = 0;
            }

            if (!(double.IsNaN(DeltaP_InPa) || double.IsInfinity(DeltaP_InPa)))
            {
                // The actual pressure drop is stored under the name dpa.
                _sizingParametersLiquidNoise.dpa = DeltaP_InPa;
            }
            else
            {
                _sizingParametersLiquidNoise.dpa = 0;
            }

            if (!(double.IsNaN(Xf) || double.IsInfinity(Xf)))
            {
                _sizingParametersLiquidNoise.Xf = Xf;
            }
            else
            {
                _sizingParametersLiquidNoise.Xf = 0;
            }

            if (!(double.IsNaN(deltaPc) || double.IsInfinity(deltaPc)))
            {
                _sizingParametersLiquidNoise.deltaPc = deltaPc;
            }
            else
            {
                _sizingParametersLiquidNoise.deltaPc = 0;
            }

            if (!(double.IsNaN(XFZ) || double.IsInfinity(XFZ)))
            {
                _sizingParametersLiquidNoise.XFZ = XFZ;
            }
            else
            {
                _sizingParametersLiquidNoise.XFZ = 0;
            }

            if (!(double.IsNaN(Dj) || double.IsInfinity(Dj)))
            {
                _sizingParametersLiquidNoise.Dj = Dj;
            }
            else
            {
                _sizingParametersLiquidNoise.Dj = 0;
            }

            if (!(double.IsNaN(Uvc) || double.IsInfinity(Uvc)))
            {
                _sizingParametersLiquidNoise.Uvc = Uvc;
            }
            else
            {
                _sizingParametersLiquidNoise.Uvc = 0;
            }

            if (!(double.IsNaN(Wm) || double.IsInfinity(Wm)))
            {
                _sizingParametersLiquidNoise.Wm = Wm;
            }
            else
            {
                _sizingParametersLiquidNoise.Wm = 0;
            }

            if (!(double.IsNaN(nCav) || double.IsInfinity(nCav)))
            {
                _sizingParametersLiquidNoise.nCav = nCav;
            }
            else
            {
                _sizingParametersLiquidNoise.nCav = 0;
            }

            if (!(double.IsNaN(nTurb) || double.IsInfinity(nTurb)))
            {
                _sizingParametersLiquidNoise.nTurb = nTurb;
            }
            else
            {
                _sizingParametersLiquidNoise.nTurb = 0;
            }

            if (!(double.IsNaN(Wa) || double.IsInfinity(Wa)))
            {
                _sizingParametersLiquidNoise.Wa = Wa;
            }
            else
            {
                _sizingParametersLiquidNoise.Wa = 0;
            }

            if (!(double.IsNaN(TLfr) || double.IsInfinity(TLfr)))
            {
                _sizingParametersLiquidNoise.TLfr = TLfr;
            }
            else
            {
                _sizingParametersLiquidNoise.TLfr = 0;
            }

            if (!(double.IsNaN(LpiInitial) || double.IsInfinity(LpiInitial)))
            {
                _sizingParametersLiquidNoise.LpiInitial = LpiInitial;
            }
            else
            {
                _sizingParametersLiquidNoise.LpiInitial = 0;
            }

            if (!(double.IsNaN(Nstr) || double.IsInfinity(Nstr)))
            {
                // The Strouhal number field Nstr is stored under NSTR.
                _sizingParametersLiquidNoise.NSTR = Nstr;
            }
            else
            {
                _sizingParametersLiquidNoise.NSTR = 0;
            }

            if (!(double.IsNaN(fpTurb) || double.IsInfinity(fpTurb)))
            {
                _sizingParametersLiquidNoise.fpTurb = fpTurb;
            }
            else
            {
                _sizingParametersLiquidNoise.fpTurb = 0;
            }

            if (!(double.IsNaN(fpCav) || double.IsInfinity(fpCav)))
            {
                _sizingParametersLiquidNoise.fpCav = fpCav;
            }
            else
            {
                _sizingParametersLiquidNoise.fpCav = 0;
            }

            if (!(double.IsNaN(TLTurb) || double.IsInfinity(TLTurb)))
            {
                _sizingParametersLiquidNoise.TLTurb = TLTurb;
            }
            else
            {
                _sizingParametersLiquidNoise.TLTurb = 0;
            }
            if (!(double.IsNaN(TLCav) || double.IsInfinity(TLCav)))
            {
                _sizingParametersLiquidNoise.TLCav = TLCav;
            }
            else
            {
                _sizingParametersLiquidNoise.TLCav = 0;
            }

            if (!(double.IsNaN(LpAe) || double.IsInfinity(LpAe)))
            {
                _sizingParametersLiquidNoise.LpAe = LpAe;
            }
            else
            {
                _sizingParametersLiquidNoise.LpAe = 0;

            }

            // Each call adds one column per table named after the condition; DataColumnCollection
            // rejects a name that is already present, so every condition needs a distinct
            // ServiceConditionName.
            clsGlobalVariables.objclsGlobalVariables.dtfTurb_fi.Columns.Add(ServiceConditionName);
            clsGlobalVariables.objclsGlobalVariables.dtfCav_fi.Columns.Add(ServiceConditionName);
            clsGlobalVariables.objclsGlobalVariables.dtLpi_fi.Columns.Add(ServiceConditionName);
            clsGlobalVariables.objclsGlobalVariables.dtDeltaTL_fi.Columns.Add(ServiceConditionName);
            clsGlobalVariables.objclsGlobalVariables.dtTL_fi.Columns.Add(ServiceConditionName);
            clsGlobalVariables.objclsGlobalVariables.dtLpe1m_fi.Columns.Add(ServiceConditionName);
            clsGlobalVariables.objclsGlobalVariables.dtEtaS_fi.Columns.Add(ServiceConditionName);
            clsGlobalVariables.objclsGlobalVariables.dtGx_fi.Columns.Add(ServiceConditionName);
            clsGlobalVariables.objclsGlobalVariables.dtGy_fi.Columns.Add(ServiceConditionName);
            clsGlobalVariables.objclsGlobalVariables.dtLpiR_fi.Columns.Add(ServiceConditionName);
            clsGlobalVariables.objclsGlobalVariables.dtLpiS_fi.Columns.Add(ServiceConditionName);

            // Band indices into arFrequencyValues: 40, 100, 500, 1000, 2000, 4000, 8000, 12,500
            // and 20,000 Hz, one table row each.
            int[] desiredFrequencies = new int[] { 5, 9, 16, 19, 22, 25, 28, 30, 32 };
            // Reset so that later conditions start writing at the first of the nine rows.
            clsGlobalVariables.objclsGlobalVariables.iRowCount = 0;
            for (int j = 0; j <= desiredFrequencies.Length - 1; j++)
            {

                // Only one column in dtLpi_fi means this is the first condition, so the nine rows
                // do not exist yet and are created here.
                if (clsGlobalVariables.objclsGlobalVariables.dtLpi_fi.Columns.Count == 1)
                {
                    DataRow dr = clsGlobalVariables.objclsGlobalVariables.dtfTurb_fi.NewRow();
                    DataRow dr1 = clsGlobalVariables.objclsGlobalVariables.dtfCav_fi.NewRow();
                    DataRow dr2 = clsGlobalVariables.objclsGlobalVariables.dtLpi_fi.NewRow();
                    DataRow dr3 = clsGlobalVariables.objclsGlobalVariables.dtDeltaTL_fi.NewRow();
                    DataRow dr4 = clsGlobalVariables.objclsGlobalVariables.dtTL_fi.NewRow();
                    DataRow dr5 = clsGlobalVariables.objclsGlobalVariables.dtLpe1m_fi.NewRow();
                    DataRow dr6 = clsGlobalVariables.objclsGlobalVariables.dtEtaS_fi.NewRow();
                    DataRow dr7 = clsGlobalVariables.objclsGlobalVariables.dtGx_fi.NewRow();
                    DataRow dr8 = clsGlobalVariables.objclsGlobalVariables.dtGy_fi.NewRow();
                    DataRow dr9 = clsGlobalVariables.objclsGlobalVariables.dtLpiR_fi.NewRow();
                    DataRow dr10 = clsGlobalVariables.objclsGlobalVariables.dtLpiS_fi.NewRow();

                    // Rows are added before their cells are set; values assigned to an added
                    // DataRow afterwards still appear in the table.
                    clsGlobalVariables.objclsGlobalVariables.dtfTurb_fi.Rows.Add(dr);
                    clsGlobalVariables.objclsGlobalVariables.dtfCav_fi.Rows.Add(dr1);
                    clsGlobalVariables.objclsGlobalVariables.dtLpi_fi.Rows.Add(dr2);
                    clsGlobalVariables.objclsGlobalVariables.dtDeltaTL_fi.Rows.Add(dr3);
                    clsGlobalVariables.objclsGlobalVariables.dtTL_fi.Rows.Add(dr4);
                    clsGlobalVariables.objclsGlobalVariables.dtLpe1m_fi.Rows.Add(dr5);
                    clsGlobalVariables.objclsGlobalVariables.dtEtaS_fi.Rows.Add(dr6);
                    clsGlobalVariables.objclsGlobalVariables.dtGx_fi.Rows.Add(dr7);
                    clsGlobalVariables.objclsGlobalVariables.dtGy_fi.Rows.Add(dr8);
                    clsGlobalVariables.objclsGlobalVariables.dtLpiR_fi.Rows.Add(dr9);
                    clsGlobalVariables.objclsGlobalVariables.dtLpiS_fi.Rows.Add(dr10);

                    // Values are stored as strings, and a non-finite band value is stored as
                    // "0.0".
                    if (!(double.IsInfinity(fTurb_fi[desiredFrequencies[j], 0]) || double.IsNaN(fTurb_fi[desiredFrequencies[j], 0])))
                    {
                        dr[0] = fTurb_fi[desiredFrequencies[j], 0].ToString();
                    }
                    else
                    {
                        dr[0] = "0.0";
                    }

                    if (!(double.IsInfinity(fCav_fi[desiredFrequencies[j], 0]) || double.IsNaN(fCav_fi[desiredFrequencies[j], 0])))
                    {
                        dr1[0] = fCav_fi[desiredFrequencies[j], 0].ToString();
                    }
                    else
                    {
                        dr1[0] = "0.0";
                    }

                    if (!(double.IsInfinity(Lpi_fi[desiredFrequencies[j], 0]) || double.IsNaN(Lpi_fi[desiredFrequencies[j], 0])))
                    {
                        dr2[0] = Lpi_fi[desiredFrequencies[j], 0].ToString();
                    }
                    else
                    {
                        dr2[0] = "0.0";
                    }

                    if (!(double.IsInfinity(DeltaTL_fi[desiredFrequencies[j], 0]) || double.IsNaN(DeltaTL_fi[desiredFrequencies[j], 0])))
                    {
                        dr3[0] = DeltaTL_fi[desiredFrequencies[j], 0].ToString();
                    }
                    else
                    {
                        dr3[0] = "0.0";
                    }

                    if (!(double.IsInfinity(TL_fi[desiredFrequencies[j], 0]) || double.IsNaN(TL_fi[desiredFrequencies[j], 0])))
                    {
                        dr4[0] = TL_fi[desiredFrequencies[j], 0].ToString();
                    }
                    else
                    {
                        dr4[0] = "0.0";
                    }

                    if (!(double.IsInfinity(Lpe1m_fi[desiredFrequencies[j], 0]) || double.IsNaN(Lpe1m_fi[desiredFrequencies[j], 0])))
                    {
                        dr5[0] = Lpe1m_fi[desiredFrequencies[j], 0].ToString();
                    }
                    else
                    {
                        dr5[0] = "0.0";
                    }

                    ////because they are not used for the present
                    dr6[0] = "0.0";
                    // The EtaS, Gx, Gy, LpiR and LpiS tables get "0.0" in their first column
                    // because this calculation produces no values for them.
                    dr7[0] = "0.0";
                    dr8[0] = "0.0";
                    dr9[0] = "0.0";
                    dr10[0] = "0.0";
                    // Left at 0 during the first condition, since the rows are reached through the
                    // new DataRow objects instead of an index.
                    clsGlobalVariables.objclsGlobalVariables.iRowCount = 0;
                }
                else
                {
                    if (!(double.IsInfinity(fTurb_fi[desiredFrequencies[j], 0]) || double.IsNaN(fTurb_fi[desiredFrequencies[j], 0])))
                    {
                        // For later conditions the value goes into the newest column, the last
                        // one, of the existing row iRowCount.
                        clsGlobalVariables.objclsGlobalVariables.dtfTurb_fi.Rows[clsGlobalVariables.objclsGlobalVariables.iRowCount][clsGlobalVariables.objclsGlobalVariables.dtfTurb_fi.Columns.Count - 1] = fTurb_fi[desiredFrequencies[j], 0].ToString();
                    }
                    else
                    {
                        clsGlobalVariables.objclsGlobalVariables.dtfTurb_fi.Rows[clsGlobalVariables.objclsGlobalVariables.iRowCount][clsGlobalVariables.objclsGlobalVariables.dtfTurb_fi.Columns.Count - 1] = "0.0";
                    }

                    if (!(double.IsInfinity(fCav_fi[desiredFrequencies[j], 0]) || double.IsNaN(fCav_fi[desiredFrequencies[j], 0])))
                    {
                        clsGlobalVariables.objclsGlobalVariables.dtfCav_fi.Rows[clsGlobalVariables.objclsGlobalVariables.iRowCount][clsGlobalVariables.objclsGlobalVariables.dtfCav_fi.Columns.Count - 1] = fCav_fi[desiredFrequencies[j], 0].ToString();
                    }
                    else
                    {
                        clsGlobalVariables.objclsGlobalVariables.dtfCav_fi.Rows[clsGlobalVariables.objclsGlobalVariables.iRowCount][clsGlobalVariables.objclsGlobalVariables.dtfCav_fi.Columns.Count - 1] = "0.0";
                    }

                    if (!(double.IsInfinity(Lpi_fi[desiredFrequencies[j], 0]) || double.IsNaN(Lpi_fi[desiredFrequencies[j], 0])))
                    {
                        clsGlobalVariables.objclsGlobalVariables.dtLpi_fi.Rows[clsGlobalVariables.objclsGlobalVariables.iRowCount][clsGlobalVariables.objclsGlobalVariables.dtLpi_fi.Columns.Count - 1] = Lpi_fi[desiredFrequencies[j], 0].ToString();
                    }
                    else
                    {
                        clsGlobalVariables.objclsGlobalVariables.dtLpi_fi.Rows[clsGlobalVariables.objclsGlobalVariables.iRowCount][clsGlobalVariables.objclsGlobalVariables.dtLpi_fi.Columns.Count - 1] = "0.0";
                    }

                    if (!(double.IsInfinity(DeltaTL_fi[desiredFrequencies[j], 0]) || double.IsNaN(DeltaTL_fi[desiredFrequencies[j], 0])))
                    {
                        clsGlobalVariables.objclsGlobalVariables.dtDeltaTL_fi.Rows[clsGlobalVariables.objclsGlobalVariables.iRowCount][clsGlobalVariables.objclsGlobalVariables.dtDeltaTL_fi.Columns.Count - 1] = DeltaTL_fi[desiredFrequencies[j], 0].ToString();
                    }
                    else
                    {
                        clsGlobalVariables.objclsGlobalVariables.dtDeltaTL_fi.Rows[clsGlobalVariables.objclsGlobalVariables.iRowCount][clsGlobalVariables.objclsGlobalVariables.dtDeltaTL_fi.Columns.Count - 1] = "0.0";
                    }

                    if (!(double.IsInfinity(TL_fi[desiredFrequencies[j], 0]) || double.IsNaN(TL_fi[desiredFrequencies[j], 0])))
                    {
                        clsGlobalVariables.objclsGlobalVariables.dtTL_fi.Rows[clsGlobalVariables.objclsGlobalVariables.iRowCount][clsGlobalVariables.objclsGlobalVariables.dtTL_fi.Columns.Count - 1] = TL_fi[desiredFrequencies[j], 0].ToString();
                    }
                    else
                    {
                        clsGlobalVariables.objclsGlobalVariables.dtTL_fi.Rows[clsGlobalVariables.objclsGlobalVariables.iRowCount][clsGlobalVariables.objclsGlobalVariables.dtTL_fi.Columns.Count - 1] = "0.0";
                    }

                    if (!(double.IsInfinity(Lpe1m_fi[desiredFrequencies[j], 0]) || double.IsNaN(Lpe1m_fi[desiredFrequencies[j], 0])))
                    {
                        clsGlobalVariables.objclsGlobalVariables.dtLpe1m_fi.Rows[clsGlobalVariables.objclsGlobalVariables.iRowCount][clsGlobalVariables.objclsGlobalVariables.dtLpe1m_fi.Columns.Count - 1] = Lpe1m_fi[desiredFrequencies[j], 0].ToString();
                    }
                    else
                    {
                        clsGlobalVariables.objclsGlobalVariables.dtLpe1m_fi.Rows[clsGlobalVariables.objclsGlobalVariables.iRowCount][clsGlobalVariables.objclsGlobalVariables.dtLpe1m_fi.Columns.Count - 1] = "0.0";
                    }

                    // Moves to the next of the nine rows; this relies on the first condition
                    // having created exactly nine rows in each table.
                    clsGlobalVariables.objclsGlobalVariables.iRowCount++;
                }

            }
        }
    }

}
