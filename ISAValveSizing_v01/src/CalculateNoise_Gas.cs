/*
 * Estimates the A-weighted sound pressure level one metre from the outlet pipe of a gas or steam
 * valve, along with the intermediate acoustic quantities, from sizing data passed by reference.
 * Calculate_Noise fills defaults and converts pressures, diameters and mass flow to SI units. It
 * copies them into the public fields, then calls either the single-stage or the multistage
 * routine. Both routines read those fields and pick one of five pressure-ratio regimes to get
 * acoustic power and peak frequency. They turn that into an internal pipe level, spread it over 33
 * third-octave bands with pipe transmission loss, then A-weight and sum the bands.
 * AssignOutputProperties copies the results into the gas-noise structure and writes nine selected
 * bands into tables held by clsGlobalVariables, one column per service condition.
 */
using System;
using System.Linq;
using System.Data;
using System.Numerics;

namespace ISAValveSizing_v01
{
    /// <summary>
    /// Overrides Calculate_Noise from CalculateNoise; Blank_Value, used below as the "not supplied"
    /// marker for T2 and outlet density, comes from that base class. All intermediate results live
    /// in instance fields, so one instance carries the state of one calculation at a time.
    /// </summary>
    public class CalculateNoise_Gas : CalculateNoise
    {
        #region Private/Internal members
        /// <summary>
        /// Per-band working arrays of 33 rows by one column, one row per entry of the fi frequency
        /// list. The transmission-loss routines overwrite every row on each run. LpiR_fi and
        /// LpiS_fi are written only on the high-Mach path, so otherwise they keep whatever an
        /// earlier run left in them.
        /// </summary>
        public double[,] Lpi_fi = new double[33, 1];
        public double[,] LpiR_fi = new double[33, 1];
        public double[,] LpiS_fi = new double[33, 1];
        public double[,] Gx_fi = new double[33, 1];
        public double[,] Gy_fi = new double[33, 1];
        public double[,] TL_fi = new double[33, 1];
        public double[,] EtaS_fi = new double[33, 1];
        public double[,] Lpe1m_fi = new double[33, 1];
        /// <summary>
        /// A-weighting correction in dB for each of the 33 bands, aligned index by index with fi:
        /// index 0 is 12.5 Hz and carries -63.4, index 19 is 1000 Hz and carries 0.0. Calculate_SPL
        /// adds these to the band levels before summing.
        /// </summary>
        public double[] DeltaLA_fi = new double[] { -63.4, -56.7, -50.5, -44.7, -39.4, -34.6, -30.2, -26.2, -22.5, -19.1, -16.1, -13.4, -10.9, -8.6, -6.6, -4.8, -3.2, -1.9, -0.8, 0.0, 0.6, 1.0, 1.2, 1.3, 1.2, 1.0, 0.5, -0.1, -1.1, -2.5, -4.3, -6.6, -9.3 };

        /// <summary>
        /// Reference sound power of 1e-12 W for Lwi = 10·log10(Wa/Wo); for example, Wa = 1 W gives
        /// 120 dB and Wa = 0.001 W gives 90 dB.
        /// </summary>
        public double Wo = Math.Pow(10, -12);

        /// <summary>
        /// Regime holds the label of the last regime branch taken, "Regime I" to "Regime V".
        /// Clause7 is set to "Yes" or "No" by the single-stage Mach test. Both are copied out as
        /// text by AssignOutputProperties.
        /// </summary>
        public string Regime = string.Empty;
        public string Clause7 = string.Empty;

        /// <summary>
        /// fs feeds the loss factor EtaS = sqrt(fs/(100·fi)). rhos is multiplied by wall thickness
        /// and band frequency in the transmission-loss denominator, so a larger value lowers TL_fi.
        /// </summary>
        public double fs = 1.0;
        public double rhos = 8000;

        /// <summary>
        /// The transmission loss is scaled by Pa/Ps. A zero ambient pressure is replaced by this
        /// value, so in that case the ratio is exactly 1.
        /// </summary>
        public const double Ps = 101325; //reference atmospheric pressure
        #endregion

        #region Single stage valve declarations of class variables

        /// <summary>
        /// Working copies of the sizing inputs, filled by Calculate_Noise before either aerodynamic
        /// routine runs. Names ending in Pa hold pascals, names ending in _m hold metres, and
        /// MassFlowRate holds kg/s after the conversion there.
        /// </summary>
        public double Fp = 0;
        public double Flp = 0;
        public string str_ValveLine;
        public double InletDensity = 0;
        public double OutletDensity = 0;
        public double FL = 0;
        public double PaPa = 0;
        public double P1Pa = 0;
        public double P2Pa = 0;
        public double MassFlowRate = 0;
        public double T1 = 0;
        public double k = 0;
        public double MW = 0;
        public double OutletPipeOD_m = 0;
        public double OutletPipeWallThickness_m = 0;
        public string str_OutletPipeSchedule;
        public double calculatedCv = 0;
        public double ratedCV = 0;
        public double ValveDia = 0;
        public double ValveInletDia_m = 0;
        public double ValveOutletDia_m = 0;
        public double InletPipeDia_m = 0;
        public double OutletPipeDia_m = 0;
        public string str_LengthUM;
        public double SeatRingDia = 0;
        public double Fd = 0;
        public double valveSizeID = 0;
        public double cageTypeID = 0;
        public int valveModelID = 0;
        public double T2 = 0;
        public double VSonic = 0;
        public bool IsFromOrifice = false;
        public string oldRegime;

        #region Calculated global variables Singlestage

        /// <summary>
        /// Outputs and intermediates of the last run. AssignOutputProperties copies most of them
        /// into the gas-noise structure, replacing NaN or infinite values with 0.
        /// </summary>
        public double Gg;
        public double Z;
        public string ServiceConditionName;
        public string fluidType;
        /// <summary>
        /// Computed in Calculate_Noise as (OD − 2·wall)/1000 and copied into Di at the start of
        /// each aerodynamic routine.
        /// </summary>
        public double di; // internal diameter of OUTLET pipe 
        public int stages;
        public int retainerType;

        public double Pvc; // P2 at vena contracta
        public double X;// =(P1 - P2) / (P1);
        public double Xvcc; // (1 - (2/(k+1))^(k/(k-1)))
        public double Xc; // (Flp/Fp)^2 * Xtvc 
        public double XB; // 1 - 1/Alpha * (1/k)^(k/(k-1));
        public double XCE; // 1 - 1/(22 * Alpha);
        public double P1Pa1;
        /// <summary>
        /// Alpha = (1 − Xvcc)/(1 − Xc) shifts the upper limits XB and XCE and enters the jet Mach
        /// number Mj; with k = 1.4 and Flp/Fp = 0.9 it is about 0.855.
        /// </summary>
        public double Alpha;
        /// <summary>
        /// Jet diameter in metres. Every peak-frequency formula divides by it, so a zero flow
        /// coefficient gives a zero Dj and an infinite frequency, which the output step reports as
        /// 0.
        /// </summary>
        public double Dj;
        public double Wa;
        public double PeakFrequency;
        public double Tvcc;
        public double Cvcc; //Cvcc = sqrt(k * (2/(k+1)) * (P1/InletDensity));
        public double Wms;//Wms = MassFlowRate * Math.Pow(Cvcc,2)/2
        public double Mj;
        public double Mj5;
        public double C2;
        public double Lpi;
        public double LpiR;
        public double Lg;
        public double LpAe1m;

        #region Individual parameters

        /// <summary>
        /// Outlet pipe bore actually used by the Mach, level and transmission-loss formulas. It is
        /// refreshed from di on each run.
        /// </summary>
        public double Di = 0;

        // CLAUSE 4. GAS. Noise calculation
        //Step 1:calculate Vena contracta and pressure drop
        public double dValveOutletDiaMeters = 0;


        /// <summary>
        /// Passed to Clause7_HighMachCorrection, which substitutes the valve outlet diameter while
        /// this value is zero.
        /// </summary>
        public double valveInsideDia_m = 0;
        /// <summary>
        /// Fr, Fo and Fg are the three frequency limits from the transmission-loss step, and
        /// DeltaTL is its diameter correction. They are passed by ref so that step writes them back
        /// into these fields for output.
        /// </summary>
        public double DeltaTL = 0;
        public double Fr = 0;
        public double Fo = 0;
        public double Fg = 0;
        public double Lwi = 0;

        public double Tvc = 0;
        public double Cvc = 0;
        public double Mvc = 0;
        public double Eta = 0;

        //Clause 7 calculations
        public double lOverd = 0.0;
        /// <summary>
        /// Results of the high-Mach correction, set only when the outlet Mach number passes the
        /// threshold (0.3 single-stage, 0.2 multistage). Otherwise they keep values from any
        /// earlier run on this instance.
        /// </summary>
        public double Up = 0;
        public double Ur = 0;
        public double Wmr = 0;
        public double War = 0;
        public double Fpr = 0;
        public double Mr = 0;
        public double Nr = 0;
        #endregion
        #endregion
        #endregion

        #region Single stage valve Aerodynamic Noise- Method

        /// <summary>
        /// Calculate_Noise 
        /// </summary>
        /// <param name="_sizingDataFromUserInput"></param>
        /// <param name="_sizingParameters"></param>
        /// <param name="_sizingParametersGasNoise"></param>
        public override void Calculate_Noise(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingParameters _sizingParameters, ref Sizing_DataStructures.sizingParametersGasNoise _sizingParametersGasNoise)
        {

            // A zero in any of these means "not supplied": Xt defaults to 0.75 and FL to 0.9. FLp
            // defaults to FL after FL has been defaulted, so an absent FLp follows whichever FL is
            // in force.
            if (_sizingParameters.Xt == 0)
            {
                _sizingParameters.Xt = 0.75;        //default Xt  
            }

            if (_sizingParameters.FL == 0)
            {
                _sizingParameters.FL = 0.9;
            }

            if (_sizingParameters.FLp == 0)
            {
                _sizingParameters.FLp = _sizingParameters.FL;
            }

            // This local shadows the MW field inside this method and is used only for the rho2
            // estimate below, where 28.97·Gg acts as the molar mass. The field MW takes
            // _sizingParameters.Mw further down and drives the sonic velocity.
            double MW = 28.97; //molecular weight

            // Diameters arrive in millimetres and are divided by 1000 to give metres.
            InletPipeDia_m = _sizingParameters.InletPipeDia_InStandardUnit / 1000.0;      //convert to m          
            OutletPipeDia_m = _sizingParameters.OutletPipeDia_InStandardUnit / 1000.0;    //convert to m

            // A zero noise-specific valve diameter falls back to the general valve diameter, so
            // the lines below always read a value from the noise fields.
            if (_sizingParameters.ValveInletDiaForNoise_InStandardUnit == 0)
            {
                _sizingParameters.ValveInletDiaForNoise_InStandardUnit = _sizingParameters.ValveInletDia_InStandardUnit;
            }

            if (_sizingParameters.ValveOutletDiaForNoise_InStandardUnit == 0)
            {
                _sizingParameters.ValveOutletDiaForNoise_InStandardUnit = _sizingParameters.ValveOutletDia_InStandardUnit;
            }

            ValveInletDia_m = _sizingParameters.ValveInletDiaForNoise_InStandardUnit / 1000.0;                //convert to m          
            ValveOutletDia_m = _sizingParameters.ValveOutletDiaForNoise_InStandardUnit / 1000.0;               //convert to m 
            OutletPipeWallThickness_m = _sizingParameters.OutletPipeWallThickness_InStandardUnit / 1000.0;    //convert to m 
            OutletPipeOD_m = _sizingParameters.OutletPipeOD_InStandardUnit / 1000.0;                           //convert to m 

            // Converts the flow rate from kg/h to kg/s. The conversion also receives inlet
            // density, temperature, P1 and Z.
            MassFlowRate = UOMConversion.UnitConversion.convertGasFlowRateFromKgh(_sizingParameters.FlowRate_InStandardUnit,
                                    UOMConversion.UnitConversion.UOM_KGPS, _sizingParameters.rho1,
                                    _sizingParameters.Temperature_InStandardUnit,
                                    _sizingParameters.P1_InStandardUnit, _sizingParameters.Z);

            // Outlet density is derived only when none was supplied (zero or negative). Steam
            // takes the reciprocal of specific volume V2. Other gases use ρ =
            // 28.97·Gg·P/(8.314·T·Z) with P in kPa, hence the factor 100 from bar. For example, Gg
            // = 1, P2 = 5 bar, T2 = 300 K and Z = 1 give 28.97·500/(8.314·300) ≈ 5.81 kg/m³.
            if (_sizingParameters.rho2 <= 0)
            {

                // The fluid-type match ignores case; fluidType has to be non-null for ToLower to
                // run.
                if (_sizingDataFromUserInput.fluidType.ToLower() == clsGlobalVariables.e_FluidType.Steam.ToString().ToLower())
                {
                    _sizingParameters.rho2 = (1 / _sizingParameters.V2);
                }
                else
                {
                    _sizingParameters.rho2 = ( MW/ 8.314) * (_sizingParameters.Gg * (_sizingParameters.P2_InStandardUnit*100)   / (_sizingParameters.T2_StandardUnit * _sizingParameters.Z));
                }
                
            }
            
            _sizingParameters.Kv = UOMConversion.UnitConversion.ConvertFlowCoefficient(_sizingParameters.Cv,
                                        UOMConversion.UnitConversion.UOM_CV, UOMConversion.UnitConversion.UOM_KV);

            #region Default values of SizingParameters
            if (_sizingParameters.Fd == 0)
            {
                _sizingParameters.Fd = 1;
            }
            #endregion

            // Both line pressures and the ambient pressure are converted from bar absolute to Pa
            // for all later formulas.
            _sizingParameters.P1_InPa = UOMConversion.UnitConversion.convertPressureFromBarA(_sizingParameters.P1_InStandardUnit, UOMConversion.UnitConversion.UOM_PAA);  //converted in Pa
            _sizingParameters.P2_InPa = UOMConversion.UnitConversion.convertPressureFromBarA(_sizingParameters.P2_InStandardUnit, UOMConversion.UnitConversion.UOM_PAA);  //converted in Pa
            PaPa = UOMConversion.UnitConversion.convertPressureFromBarA(_sizingParameters.Pa, UOMConversion.UnitConversion.UOM_PAA);

            // Outlet pipe bore in metres from outside diameter minus two walls; for example, 219.1
            // mm OD with an 8.18 mm wall gives (219.1 − 16.36)/1000 = 0.20274 m.
            double dInternalDiameter = ((_sizingParameters.OutletPipeOD_InStandardUnit - 2 * (_sizingParameters.OutletPipeWallThickness_InStandardUnit))) / 1000.0;      //internal diameter of outlet pipe in m

            // This check runs after PaPa was converted. When Pa is zero, both Pa and PaPa take
            // 101325 directly, without the bar conversion.
            if (_sizingParameters.Pa == 0)
            {
                _sizingParameters.Pa = Ps;
                PaPa = _sizingParameters.Pa;
            }

            this.oldRegime = string.Empty; // variable to track change in regime
            
            #region Calculating global variables
            // Copies everything the aerodynamic routines read into fields. Setting str_ValveLine
            // to a non-empty text keeps their fallback from pipe to valve diameters from firing.
            this.Fp = _sizingParameters.Fp;
            this.Flp = _sizingParameters.FLp;
            this.str_ValveLine = "Initial Calculation";
            this.InletDensity = _sizingParameters.rho1;
            this.OutletDensity = _sizingParameters.rho2;
            this.FL = _sizingParameters.FL;
            this.P1Pa = _sizingParameters.P1_InPa;
            this.P2Pa = _sizingParameters.P2_InPa;
            this.T1 = _sizingParameters.Temperature_InStandardUnit;
            this.k = _sizingParameters.k;
            this.MW = _sizingParameters.Mw;
            this.calculatedCv = _sizingParameters.Cv;
            this.ratedCV = _sizingDataFromUserInput.ratedCV;
            this.ValveDia = _sizingParameters.ValveOutletDiaForNoise_InStandardUnit;
            str_LengthUM = _sizingDataFromUserInput.valveSizeUnit;
            this.SeatRingDia = _sizingParameters.SeatRingDia;
            this.Fd = _sizingParameters.Fd;
            this.valveSizeID = _sizingDataFromUserInput.valveSizeID;
            this.T2 = _sizingParameters.T2_StandardUnit;
            this.VSonic = _sizingParameters.VSonic;
            this.IsFromOrifice = false;
            this.Gg = _sizingParameters.Gg;
            this.Z = _sizingParameters.Z;
            this.fluidType = _sizingDataFromUserInput.fluidType;
            this.di = dInternalDiameter;
            #endregion Calculating global variables

            #region Multistage noise calculation

            // Either multistage flag routes to the multistage routine, which also receives the
            // per-stage data tables; otherwise the single-stage routine runs. Both write M2, Mo,
            // the noise level, seat Mach number and initial level straight into _sizingParameters
            // through out parameters.
            if (_sizingDataFromUserInput.ISMultistageTrimFixedArea || _sizingDataFromUserInput.ISMultistageTrimIncreasingArea)
            {
                AerodynamicNoise_MultiStage_IEC60534_8_3(out _sizingParameters.M2, out _sizingParameters.Mo, out _sizingParameters.Noise,
             out _sizingParameters.MseatDia, out _sizingParameters.SLInitial, ref _sizingParametersGasNoise, _sizingDataFromUserInput.dtMultistageCiData, _sizingDataFromUserInput.dtMultistageHoleData);
            }

            #endregion

            #region Singlestage noise calculation
            else
            {
                aerodynamicNoise_IEC60534_8_3(out _sizingParameters.M2, out _sizingParameters.Mo, out _sizingParameters.Noise,
                    out _sizingParameters.MseatDia, out _sizingParameters.SLInitial, ref _sizingParametersGasNoise);
            }
            #endregion
        }
        #endregion

        #region Single stage valve Aerodynamic Noise- Methods
        /// <summary>
        /// Single-stage path, in strict order. First fill T2, outlet density and the trim defaults.
        /// Then get the pressure ratios, jet diameter and vena-contracta state. Next choose the
        /// regime for acoustic power Wa and peak frequency, then the Mach numbers, the internal
        /// level Lpi, the band spectrum with transmission loss, and finally the A-weighted sum SL.
        /// SLInitial stays 0 on this path.
        /// </summary>
        public void aerodynamicNoise_IEC60534_8_3(out double M2, out double Mo, out double SL, out double MseatDia, out double SLInitial, ref Sizing_DataStructures.sizingParametersGasNoise _sizingParametersGasNoise)
        {
            // out parameters must all be assigned before the method can return, so each starts at
            // zero.
            Mo = 0; M2 = 0; SL = 0; MseatDia = 0; SLInitial = 0;

            #region Default IEC Values
            // Acoustic-efficiency exponent and Strouhal number from the trim data. A zero means
            // not given, and the lines below replace it with -4.2 and 0.19.
            double An1 = _sizingParametersGasNoise.An;// (-4.2);
            double Stp1 = _sizingParametersGasNoise.Stp; // (0.19);
            #endregion

            // Centre frequencies in Hz of the 33 third-octave bands from 12.5 Hz to 20 kHz. Each
            // index lines up with DeltaLA_fi and with row i of every 33-row array.
            double[] fi = new double[]{ 12.5, 16, 20, 25, 31.5, 40, 50, 63, 80, 100, 
            125, 160, 200, 250, 315, 400, 500, 630, 800, 1000, 1250, 1600, 2000, 2500, 3150, 4000, 5000, 6300, 
                8000, 10000, 12500, 16000, 20000 }; //frequency spectrum

            #region Inner calculation

            try
            {
                #region Initialize
                // A T2 still at the blank marker is estimated isentropically as
                // T1·(P2/P1)^((k−1)/k); for example, T1 = 300 K, P2/P1 = 0.5 and k = 1.4 give
                // 300·0.820 ≈ 246 K.
                if (T2 == Blank_Value)
                {
                    T2 = T1 * Math.Pow((P2Pa / P1Pa), ((k - 1) / k));
                }

                // Falls back to the ideal-gas density when the stored value is the blank marker,
                // NaN or infinite. P2Pa/1000 puts the pressure in kPa, matching the form used in
                // Calculate_Noise.
                if ((OutletDensity == Blank_Value) || double.IsInfinity(OutletDensity) || double.IsNaN(OutletDensity))
                {
                    OutletDensity = (28.97 / 8.314) * (Gg * P2Pa / (T2 * Z)) / 1000.0;
                }
                // The IEC default acoustic efficiency and Strouhal numbers, as in the multistage
                // path, when the trim gives none.
                if (An1 == 0)
                {
                    An1 = -4.2;
                }

                if (Stp1 == 0)
                {
                    Stp1 = 0.19;
                }

                // Only reached when str_ValveLine is empty, which Calculate_Noise prevents; the
                // valve diameters then take the pipe diameters.
                if (String.IsNullOrEmpty(str_ValveLine))
                {
                    ValveInletDia_m = InletPipeDia_m;
                    ValveOutletDia_m = OutletPipeDia_m;
                }

                if (Fd == 0)
                {
                    Fd = 1;
                }
                Di = di;
                #endregion


                #region Calculation of Aerodynamic Noise
                //Step 1:calculate Vena contracta and pressure drop

                P1Pa1 = P1Pa; double P2Pa1 = P2Pa;


                // X and the regime limits Xc, Xvcc, XB and XCE all come from this call and must
                // exist before the regime dispatch below.
                Calculate_PressureRatios(P1Pa1, P2Pa1, Flp, Fp, k, out X, out Pvc, out Xvcc, out Xc, out Alpha, out XB, out XCE);

                #region Calculating Dj 
                // A multipath single-stage trim uses a fixed l/d of 1, so Dj =
                // 0.0046·Fd·sqrt(0.84·Cv); for example, Cv = 100 and Fd = 1 give 0.0046·9.165 ≈
                // 0.0422 m.
                if (_sizingParametersGasNoise.ISSinglestageMultipath)
                {
                    lOverd = 1;

                    Dj = 0.0046 * Fd * Math.Sqrt(calculatedCv * (0.9 - (0.06 * lOverd))); //Step 3: Calculation of Jet Diameter

                }
                else
                {
                    // Standard trim: with Cv = 100, Fd = 1 and Flp/Fp = 0.9, Dj = 0.0046·sqrt(90)
                    // ≈ 0.0436 m.
                    Dj = Calculate_StdJetDia(Fd, calculatedCv, Flp, Fp);
                }
                #endregion
                #region Calculate Mvc, Tvc, 
                Mvc = Math.Sqrt((2.0 / (k - 1)) * (Math.Pow((1 - (X / Math.Pow((Flp / Fp), 2))), ((1 - k) / k)) - 1));
                Tvc = T1 * Math.Pow((1 - (X / Math.Pow((Flp / Fp), 2))), ((k - 1) / k));
                #endregion Calculate Cvc, Mvc, Tvc ,Mj  
                // The branches test X against rising limits Xc < Xvcc < XB < XCE. With k = 1.4 and
                // Flp/Fp = 0.9 these are about 0.382, 0.472, 0.640 and 0.947, so X = 0.5 lands in
                // Regime III. If X is NaN, no branch runs and Regime, Wa and PeakFrequency keep
                // their earlier values.
                if (X <= Xc) //Regime 1 (X≤Xc) 
                {
                    Regime = "Regime I";

                    Calculate_Regime1(P1Pa1, T1, k, X, Pvc, InletDensity, MassFlowRate, Dj, MW, Flp, Fp, An1, Stp1, out Wms, out Tvc, out Cvc, out Mvc, out Eta,
                       out PeakFrequency, out Wa, out Lwi, Wo);
                }
                else if ((Xc < X) && (X <= Xvcc)) // Regime 2 (Xc <X ≤ Xvcc) 
                {
                    Regime = "Regime II";
                    #region Calculation of Regime 2, 3, 4 common Variables

                    // Regimes II to IV share this step for the choked-condition temperature,
                    // velocity, mechanical power Wms and jet Mach number Mj, so it must precede
                    // each regime call that consumes them.
                    Calculate_CommonRegime2thru4(P1Pa1, P2Pa1, T1, k, MassFlowRate, MW, X, Alpha, InletDensity, out Tvcc, out Cvcc, out Wms, out Mj);

                    #endregion Calculation of Regime 2, 3, 4 common Variables

                    Calculate_Regime2(P1Pa1, P2Pa1, X, Xvcc, Dj, Cvcc, Wms, Mj, Flp, Fp, An1, Stp1, out PeakFrequency, out Wa, out Lwi, out Eta, Wo);
                }
                else if ((Xvcc < X) && (X <= XB))   //Regime 3 (Xvcc < X ≤ XB)
                {
                    Regime = "Regime III";
                    #region Calculation of Regime 2, 3, 4 common Variables

                    Calculate_CommonRegime2thru4(P1Pa1, P2Pa1, T1, k, MassFlowRate, MW, X, Alpha, InletDensity, out Tvcc, out Cvcc, out Wms, out Mj);

                    #endregion Calculation of Regime 2, 3, 4 common Variables

                    Calculate_Regime3(Mj, Flp, Fp, Wms, Dj, Cvcc, An1, Stp1, out PeakFrequency, FL, out Wa, out Lwi, out Eta, Wo);

                }
                else if ((XB < X) && (X <= XCE)) // Regime 4 (XB < X ≤ XCE)
                {
                    Regime = "Regime IV";
                    #region Calculation of Regime 2, 3, 4 common Variables

                    Calculate_CommonRegime2thru4(P1Pa1, P2Pa1, T1, k, MassFlowRate, MW, X, Alpha, InletDensity, out Tvcc, out Cvcc, out Wms, out Mj);

                    #endregion Calculation of Regime 2, 3, 4 common Variables

                    Calculate_Regime4(Mj, Flp, Fp, Wms, Dj, Cvcc, An1, Stp1, out PeakFrequency, out Wa, out Lwi, out Eta, Wo);

                }
                else if ((XCE < X))//" Regime 5 (XCE < X)	
                {
                    Regime = "Regime V";

                    // Regime V computes its own Cvcc, Wms and the fixed jet Mach number Mj5
                    // instead of calling the shared step.
                    Calculate_Regime5(P1Pa1, T1, InletDensity, Flp, Fp, Dj, k, MW, MassFlowRate, An1, Stp1, out Wms, out PeakFrequency, out Wa, out Lwi, out Eta,
                        out  Tvcc, out Cvcc, out Mj5, Wo);

                }

                #endregion Calculation of Aerodynamic Noise
                #endregion Inner calculation

                //Calculation of Noise in accordance to IEC60534

                #region Calculate M2 and Mo mach number
                dValveOutletDiaMeters = ValveOutletDia_m;
                if (dValveOutletDiaMeters == 0)
                {
                    dValveOutletDiaMeters = ValveOutletDia_m;
                }

                // Outlet sonic velocity from k, T2 and the field MW; k = 1.4, T2 = 300 K and MW =
                // 28.97 give about 347 m/s.
                C2 = Calculate_OutletSonicVelocity(k, T2, MW);

                // Mach number at the valve outlet, capped at 1 for output and for the Clause 7
                // test. For example, 1 kg/s through 0.1 m at ρ = 5 kg/m³ and C2 = 340 m/s gives
                // 4/(π·0.01·5·340) ≈ 0.075.
                Mo = Calculate_MachNo(MassFlowRate, dValveOutletDiaMeters, OutletDensity, C2);
                if (Mo > 1)
                {
                    Mo = 1;
                }
                // Mach number at the seat-ring diameter, returned only as an output value.
                MseatDia = Calculate_MachNo(MassFlowRate, SeatRingDia, OutletDensity, C2);

                // The 0.3 cap here affects only the returned M2; Calculate_PipeVelocityCorrection
                // recomputes and caps its own copy.
                M2 = Calculate_MachNo(MassFlowRate, Di, OutletDensity, C2);
                if (M2 > 0.3)
                {
                    M2 = 0.3;
                }
                Lg = Calculate_PipeVelocityCorrection(MassFlowRate, Di, OutletDensity, C2);

                #endregion

                #region Calculate Lpi, Lpe1m and SL
                // Internal sound pressure level in the outlet pipe from acoustic power Wa,
                // including the velocity correction Lg.
                Lpi = Calculate_InternalSPL(Wa, OutletDensity, C2, Di, Lg);


                // Above an outlet Mach number of 0.3, a second source LpiR is computed at the
                // valve outlet and combined band by band with the jet noise; otherwise only the
                // jet spectrum is used.
                if (Mo > 0.3)
                {
                    Clause7 = "Yes";

                    Clause7_HighMachCorrection(valveInsideDia_m, MassFlowRate, OutletDensity, PaPa, OutletPipeOD_m, OutletPipeWallThickness_m, dValveOutletDiaMeters, C2,
             Lg, LpAe1m, An1, Stp1, Di, 0.93, out Up, out Ur, out Wmr, out War, out Fpr, out Mr, out Nr, out LpiR);

                    Clause7_Calculate_ValveInternalSoundPressure_And_TransmissionLoss(C2, OutletDensity, Di, OutletPipeWallThickness_m, PaPa, PeakFrequency, Fpr, ValveOutletDia_m, Lpi, fi,
                     CalculateNoise_Gas.Ps, rhos, fs, ref Fr, ref Fo, ref Fg, ref DeltaTL, ref Lpi_fi, ref EtaS_fi, ref TL_fi, ref Gx_fi, ref Gy_fi, ref Lpe1m_fi, LpiR, ref LpiR_fi, ref LpiS_fi);

                }
                else
                {
                    Clause7 = "No";
                    Calculate_ValveInternalSoundPressure_And_TransmissionLoss(C2, OutletDensity, Di, OutletPipeWallThickness_m, PaPa, PeakFrequency,
                       ValveOutletDia_m, Lpi, fi, CalculateNoise_Gas.Ps, rhos, fs, ref Fr, ref Fo, ref Fg, ref DeltaTL, ref Lpi_fi, ref EtaS_fi, ref TL_fi, ref Gx_fi, ref Gy_fi, ref Lpe1m_fi);
                }

                // Both branches fill Lpe1m_fi for all 33 bands, and this A-weights and sums them
                // into the single level SL.
                LpAe1m = Calculate_SPL(Lpe1m_fi, DeltaLA_fi);

                SL = LpAe1m;

                #endregion

                #region Assign Output properties
                // Mo is copied separately because the shared helper does not handle it; NaN or
                // infinity becomes 0.
                if ((!double.IsNaN(Mo)) && (!double.IsInfinity(Mo)))
                {
                    _sizingParametersGasNoise.Mo = Mo;
                }
                else
                {
                    _sizingParametersGasNoise.Mo = 0;
                }

                AssignOutputProperties(ref _sizingParametersGasNoise);
                #endregion
            }

            catch (Exception x)
            {
                throw (x);
            }
        }
        /// <summary>
        /// Multistage path. The last stage is modelled by replacing P1 with an intermediate
        /// pressure pl and the inlet density with ql, both derived from Cv and the trim value Cn.
        /// The peak frequency is recomputed after the regime step from FL, Cvc and Dj. Unlike the
        /// single-stage path, the Clause 7 threshold is 0.2, Mo is not capped, and SLInitial
        /// records the level before the gain.
        /// </summary>
        public void AerodynamicNoise_MultiStage_IEC60534_8_3(out double M2, out double Mo, out double SL,
      out double MseatDia, out double SLInitial, ref Sizing_DataStructures.sizingParametersGasNoise _sizingParametersGasNoise, DataTable dtMultistageCiData,
       DataTable dtMultistageHoleData)
        {
            Mo = 0; M2 = 0; SL = 0; MseatDia = 0; SLInitial = 0;

            #region Default IEC Values
            // dp becomes the intermediate pressure pl and feeds ql; it stays 0 only if neither
            // ratio branch runs, for example when P1/P2 is NaN.
            double dp = 0;
            double pl_ = 0;
            double pl = 0;
            double ql = 0;
            double dMvc = 0;

            double[] fi = new double[]{ 12.5, 16, 20, 25, 31.5, 40, 50, 63, 80, 100, 125, 160, 
            200, 250, 315, 400, 500, 630, 800, 1000, 1250, 1600, 2000, 2500, 3150, 4000, 5000, 6300,
                8000, 10000, 12500, 16000, 20000 }; // frequency spectrum

            double An1 = _sizingParametersGasNoise.An;// (-4.2);
            double Stp1 = _sizingParametersGasNoise.Stp; // (0.19);

            #endregion
            #region Inner calculation

            try
            {

                #region Initialize
                if (String.IsNullOrEmpty(str_ValveLine))
                {
                    ValveInletDia_m = InletPipeDia_m;
                    ValveOutletDia_m = OutletPipeDia_m;
                }
                Di = di;
                // Cn drives both the intermediate pressure, through the ratio Cv/Cn, and the jet
                // diameter, through Cn·FL. A zero Cn gives an infinite ratio.
                double dFp1 = _sizingParametersGasNoise.Cn;
                if (T2 == Blank_Value)
                {
                    T2 = T1 * Math.Pow((P2Pa / P1Pa), ((k - 1) / k));
                }

                if ((OutletDensity == Blank_Value) || double.IsInfinity(OutletDensity) || double.IsNaN(OutletDensity))
                {
                    // Same ideal-gas fallback as the single-stage path, with the pressure scaled
                    // to kPa by the factor 0.001.
                    OutletDensity = ((28.97 / 8.314) * (Gg * ((P2Pa * 0.001)) / (T2 * Z)));
                }
                if (An1 == 0)
                {
                    An1 = -4.2;
                }

                if (Stp1 == 0)
                {
                    Stp1 = 0.19;
                }
                #endregion

                #region Calculation of Aerodynamic Noise
                //Step 1:calculate Vena contracta and pressure drop

                #region P2
                if ((P1Pa / P2Pa) >= 2)
                {
                    // For P1/P2 ≥ 2, dp = sqrt((P1·Cv/(1.155·Cn))² + P2²). For example, P1 = 1e6
                    // Pa, P2 = 2e5 Pa and Cv/Cn = 0.3 give sqrt(259740² + 2e5²) ≈ 327,800 Pa,
                    // which is below 2·P2 and is kept.
                    dp = Math.Sqrt((Math.Pow((P1Pa * calculatedCv / (1.155 * dFp1)), 2) + Math.Pow(P2Pa, 2)));

                    // When the estimate reaches twice P2, it is replaced by the simpler P1·Cv/Cn.
                    if (dp >= (2 * P2Pa))
                    {
                        dp = P1Pa * (calculatedCv / dFp1);
                    }
                }
                else if ((P1Pa / P2Pa) < 2)
                {
                    // For P1/P2 < 2, dp = sqrt((Cv/Cn)²·(P1² − P2²) + P2²). For example, P1 = 3e5,
                    // P2 = 2e5 and Cv/Cn = 0.5 give sqrt(0.25·5e10 + 4e10) ≈ 229,100 Pa.
                    dp = Math.Sqrt((Math.Pow((calculatedCv / dFp1), 2) * ((Math.Pow(P1Pa, 2)) - (Math.Pow(P2Pa, 2)))) + Math.Pow(P2Pa, 2));
                }

                pl_ = dp;
                pl = pl_;
                // Density at the intermediate pressure is scaled linearly from the inlet density;
                // pl = 0.328·P1 gives ql = 0.328·ρ1.
                ql = InletDensity * (dp / P1Pa);

                #endregion
                // The jet diameter here uses Cn·FL instead of Cv; for example, Cn = 100, FL = 0.9
                // and Fd = 1 give 0.0046·sqrt(90) ≈ 0.0436 m.
                Dj = 0.0046 * Fd * Math.Sqrt(dFp1 * FL); // Step 3: Calculation of Jet Diameter

                // The ratios are taken from pl to P2, not P1 to P2, so the regime reflects the
                // last stage only.
                Calculate_PressureRatios(pl, P2Pa, Flp, Fp, k, out X, out Pvc, out Xvcc, out Xc, out Alpha, out XB, out XCE);
                Cvc = 0;

                if (X <= Xc) //Regime 1 (X≤Xc)
                {
                    Regime = "Regime I";


                    Calculate_Regime1(pl, T1, k, X, Pvc, ql, MassFlowRate, Dj, MW, Flp, Fp, An1, Stp1, out Wms, out Tvc, out Cvc, out Mvc, out Eta,
                      out PeakFrequency, out Wa, out Lwi, Wo);


                }
                else if ((Xc < X) && (X <= Xvcc)) // Regime 2 (Xc <X ≤ Xvcc)
                {
                    Regime = "Regime II";

                    Calculate_CommonRegime2thru4(pl, P2Pa, T1, k, MassFlowRate, MW, X, Alpha, ql, out Tvcc, out Cvcc, out Wms, out Mj);

                    Calculate_Regime2(pl, P2Pa, X, Xvcc, Dj, Cvcc, Wms, Mj, Flp, Fp, An1, Stp1, out PeakFrequency, out Wa, out Lwi, out Eta, Wo);
                }
                else if ((Xvcc < X) && (X <= XB))   //Regime 3 (Xvcc < X ≤ XB)
                {
                    Regime = "Regime III";

                    Calculate_CommonRegime2thru4(pl, P2Pa, T1, k, MassFlowRate, MW, X, Alpha, ql, out Tvcc, out Cvcc, out Wms, out Mj);


                    Calculate_Regime3(Mj, Flp, Fp, Wms, Dj, Cvcc, An1, Stp1, out PeakFrequency, FL, out Wa, out Lwi, out Eta, Wo);


                }
                else if ((XB < X) && (X <= XCE)) // Regime 4 (XB < X ≤ XCE)
                {
                    Regime = "Regime IV";

                    Calculate_CommonRegime2thru4(pl, P2Pa, T1, k, MassFlowRate, MW, X, Alpha, ql, out Tvcc, out Cvcc, out Wms, out Mj);

                    Calculate_Regime4(Mj, Flp, Fp, Wms, Dj, Cvcc, An1, Stp1, out PeakFrequency, out Wa, out Lwi, out Eta, Wo);


                }
                else if ((XCE < X))//" Regime 5 (XCE < X)	
                {
                    Regime = "Regime V";


                    Calculate_Regime5(pl, T1, ql, Flp, Fp, Dj, k, MW, MassFlowRate, An1, Stp1, out Wms, out PeakFrequency, out Wa, out Lwi, out Eta,
                        out Tvcc, out Cvcc, out Mj5, Wo);


                }

                // The vena-contracta velocity is rebuilt for regimes II to V. If the real formula
                // gives NaN or infinity, the complex form is used: Complex.Abs(Complex.Sqrt(z))
                // equals sqrt(|z|), so a negative argument yields the root of its magnitude
                // instead of NaN.
                if (Cvc == 0)
                {
                    Cvc = Math.Sqrt(k * (pl / ql) * Math.Pow((1 - (X / Math.Pow((Flp / Fp), 2))), ((k - 1) / k)));
                    if (Double.IsInfinity(Cvc) || double.IsNaN(Cvc))
                    {
                        Cvc = Complex.Abs(Complex.Sqrt(k * (pl / ql) * Complex.Pow(((Complex)1 - ((Complex)X / (Complex)(Complex.Pow(((Complex)(Flp / Fp)), 2)))), ((k - 1) / k))));
                    }
                }

                // Uses FL in place of Flp/Fp, with the same complex fallback, so dMvc can differ
                // from the Mvc of Regime I.
                dMvc = Math.Sqrt((2.0 / (k - 1)) * (Math.Pow((1 - (X / Math.Pow(FL, 2))), ((1 - k) / k)) - 1));
                if (Double.IsInfinity(dMvc) || double.IsNaN(dMvc))
                {
                    dMvc = Complex.Abs(Complex.Sqrt((2.0 / (k - 1)) * (Complex.Pow((1 - ((Complex)X / Complex.Pow((Complex)FL, 2))), ((1 - k) / k)) - (Complex)1)));
                }
                // Overwrites whatever peak frequency the regime produced, so on this path every
                // regime ends with Stp·dMvc·Cvc/Dj. For example, 0.19·0.8·300/0.0436 ≈ 1046 Hz.
                PeakFrequency = (Stp1) * (dMvc) * (Cvc) / (Dj);

                #endregion

                #region M2 and Mo mach number


                C2 = Calculate_OutletSonicVelocity(k, T2, MW);

                // Mach number at the valve outlet; it is used uncapped both for output and for the
                // 0.2 threshold below.
                Mo = Calculate_MachNo(MassFlowRate, ValveOutletDia_m, OutletDensity, C2);

                MseatDia = Calculate_MachNo(MassFlowRate, SeatRingDia, OutletDensity, C2);

                M2 = Calculate_MachNo(MassFlowRate, Di, OutletDensity, C2);
                if (M2 > 0.3)
                {
                    M2 = 0.3;
                }
                Lg = Calculate_PipeVelocityCorrection(MassFlowRate, Di, OutletDensity, C2);

                #endregion

                #region Lpi, Lpe1m and SL

                Lpi = Calculate_InternalSPL(Wa, OutletDensity, C2, Di, Lg);

                // Lower threshold than the single-stage path: the Clause 7 source is added above
                // an outlet Mach number of 0.2. Clause7 text is not updated on this path.
                if (Mo > 0.2)
                {
                    Clause7_HighMachCorrection(valveInsideDia_m, MassFlowRate, OutletDensity, PaPa, OutletPipeOD_m, OutletPipeWallThickness_m, ValveOutletDia_m, C2,
                    Lg, LpAe1m, An1, Stp1, Di, 0.93, out Up, out Ur, out Wmr, out War, out Fpr, out Mr, out Nr, out LpiR);

                    Clause7_Calculate_ValveInternalSoundPressure_And_TransmissionLoss(C2, OutletDensity, Di, OutletPipeWallThickness_m, PaPa, PeakFrequency, Fpr,
                      ValveOutletDia_m, Lpi, fi, CalculateNoise_Gas.Ps, rhos, fs, ref Fr, ref Fo, ref Fg, ref DeltaTL, ref Lpi_fi, ref EtaS_fi, ref TL_fi, ref Gx_fi, ref Gy_fi, ref Lpe1m_fi, LpiR, ref LpiR_fi, ref LpiS_fi);

                }
                else
                {

                    Calculate_ValveInternalSoundPressure_And_TransmissionLoss(C2, OutletDensity, Di, OutletPipeWallThickness_m, PaPa, PeakFrequency,
                   ValveOutletDia_m, Lpi, fi, CalculateNoise_Gas.Ps, rhos, fs, ref Fr, ref Fo, ref Fg, ref DeltaTL, ref Lpi_fi, ref EtaS_fi, ref TL_fi, ref Gx_fi, ref Gy_fi, ref Lpe1m_fi);
                }

                LpAe1m = Calculate_SPL(Lpe1m_fi, DeltaLA_fi);

                SL = LpAe1m;

                // SLInitial records the level before dGain is added; with dGain at 0 both are
                // equal.
                double dGain = 0;
                SLInitial = SL;

                SL = SL + dGain;

                #region Assign Output properties
                if ((!double.IsNaN(Mo)) && (!double.IsInfinity(Mo)))
                {
                    _sizingParametersGasNoise.Mo = Mo;
                }
                else
                {
                    _sizingParametersGasNoise.Mo = 0;
                }

                AssignOutputProperties(ref _sizingParametersGasNoise);
                #endregion
                #endregion

            }

            catch (Exception x)
            {
                throw (x);
            }
            #endregion

        }

        #endregion

        #region Method to Assign Properties after noise Calculation

        /// <summary>
        /// Copies each result field into the gas-noise structure, writing 0 for NaN or infinity so
        /// that a failed intermediate does not reach the caller. It then appends this service
        /// condition's nine selected band values to the shared frequency tables. It must run after
        /// the spectrum arrays are filled, since it reads them directly.
        /// </summary>
        private void AssignOutputProperties(ref Sizing_DataStructures.sizingParametersGasNoise _sizingParametersGasNoise)
        {
            if ((!double.IsNaN(Fp)) && (!double.IsInfinity(Fp)))
            {
                _sizingParametersGasNoise.Fp = Fp;
            }
            else
            {
                _sizingParametersGasNoise.Fp = 0;
            }

            if ((!double.IsNaN(Flp)) && (!double.IsInfinity(Flp)))
            {
                _sizingParametersGasNoise.Flp = Flp;
            }
            else
            {
                _sizingParametersGasNoise.Flp = 0;
            }

            if ((!double.IsNaN(FL)) && (!double.IsInfinity(FL)))
            {
                _sizingParametersGasNoise.FL = FL;
            }
            else
            {
                _sizingParametersGasNoise.FL = 0;
            }

            if ((!double.IsNaN(T2)) && (!double.IsInfinity(T2)))
            {
                _sizingParametersGasNoise.T2 = T2;
            }
            else
            {
                _sizingParametersGasNoise.T2 = 0;
            }

            if ((!double.IsNaN(InletDensity)) && (!double.IsInfinity(InletDensity)))
            {
                _sizingParametersGasNoise.InletDensity = InletDensity;
            }
            else
            {
                _sizingParametersGasNoise.InletDensity = 0;
            }

            if ((!double.IsNaN(OutletDensity)) && (!double.IsInfinity(OutletDensity)))
            {
                _sizingParametersGasNoise.OutletDensity = OutletDensity;
            }
            else
            {
                _sizingParametersGasNoise.OutletDensity = 0;
            }

            if ((!double.IsNaN(Fd)) && (!double.IsInfinity(Fd)))
            {
                _sizingParametersGasNoise.Fd = Fd;
            }
            else
            {
                _sizingParametersGasNoise.Fd = 0;
            }

            if ((!double.IsNaN(Di)) && (!double.IsInfinity(Di)))
            {
                _sizingParametersGasNoise.Di = Di;
            }
            else
            {
                _sizingParametersGasNoise.Di = 0;
            }

            if (double.IsNaN(_sizingParametersGasNoise.An) && double.IsInfinity(_sizingParametersGasNoise.An))
            {
                _sizingParametersGasNoise.An = 0;
            }

            if (double.IsNaN(_sizingParametersGasNoise.Stp) && double.IsInfinity(_sizingParametersGasNoise.Stp))
            {
                _sizingParametersGasNoise.Stp = 0;
            }

            if ((!double.IsNaN(Alpha)) && (!double.IsInfinity(Alpha)))
            {
                _sizingParametersGasNoise.Alpha = Alpha;
            }
            else
            {
                _sizingParametersGasNoise.Alpha = 0;
            }

            if ((!double.IsNaN(X)) && (!double.IsInfinity(X)))
            {
                _sizingParametersGasNoise.X = X;
            }
            else
            {
                _sizingParametersGasNoise.X = 0;
            }

            if ((!double.IsNaN(Xvcc)) && (!double.IsInfinity(Xvcc)))
            {
                _sizingParametersGasNoise.Xvcc = Xvcc;
            }
            else
            {
                _sizingParametersGasNoise.Xvcc = 0;
            }

            if ((!double.IsNaN(Xc)) && (!double.IsInfinity(Xc)))
            {
                _sizingParametersGasNoise.Xc = Xc;
            }
            else
            {
                _sizingParametersGasNoise.Xc = 0;
            }

            if ((!double.IsNaN(XB)) && (!double.IsInfinity(XB)))
            {
                _sizingParametersGasNoise.XB = XB;
            }
            else
            {
                _sizingParametersGasNoise.XB = 0;
            }

            if ((!double.IsNaN(XCE)) && (!double.IsInfinity(XCE)))
            {
                _sizingParametersGasNoise.XCE = XCE;
            }
            else
            {
                _sizingParametersGasNoise.XCE = 0;
            }

            if ((!double.IsNaN(Pvc)) && (!double.IsInfinity(Pvc)))
            {
                _sizingParametersGasNoise.Pvc = Pvc;
            }
            else
            {
                _sizingParametersGasNoise.Pvc = 0;
            }

            if ((!double.IsNaN(Dj)) && (!double.IsInfinity(Dj)))
            {
                _sizingParametersGasNoise.Dj = Dj;
            }
            else
            {
                _sizingParametersGasNoise.Dj = 0;
            }

            // Regime and the Clause7 text are copied unchecked, even when empty.
            _sizingParametersGasNoise.Regime = Regime;

            if ((!double.IsNaN(Wa)) && (!double.IsInfinity(Wa)))
            {
                _sizingParametersGasNoise.Wa = Wa;
            }
            else
            {
                _sizingParametersGasNoise.Wa = 0;
            }

            if ((!double.IsNaN(Wms)) && (!double.IsInfinity(Wms)))
            {
                _sizingParametersGasNoise.Wm = Wms;
            }
            else
            {
                _sizingParametersGasNoise.Wm = 0;
            }

            if ((!double.IsNaN(Lwi)) && (!double.IsInfinity(Lwi)))
            {
                _sizingParametersGasNoise.Lwi = Lwi;
            }
            else
            {
                _sizingParametersGasNoise.Lwi = 0;
            }

            if ((!double.IsNaN(Tvc)) && (!double.IsInfinity(Tvc)))
            {
                _sizingParametersGasNoise.Tvc = Tvc;
            }
            else
            {
                _sizingParametersGasNoise.Tvc = 0;
            }

            if (Regime == "Regime I")
            {
                if ((!double.IsNaN(Cvc)) && (!double.IsInfinity(Cvc)))
                {
                    _sizingParametersGasNoise.Cvc = Cvc;
                }
                else
                {
                    _sizingParametersGasNoise.Cvc = 0;
                }
            }
            else
            {
                if ((!double.IsNaN(Cvcc)) && (!double.IsInfinity(Cvcc)))
                {
                    _sizingParametersGasNoise.Cvc = Cvcc;
                }
                else
                {
                    _sizingParametersGasNoise.Cvc = 0;
                }
            }

            if ((!double.IsNaN(Mvc)) && (!double.IsInfinity(Mvc)))
            {
                _sizingParametersGasNoise.Mvc = Mvc;
            }
            else
            {
                _sizingParametersGasNoise.Mvc = 0;
            }

            if ((!double.IsNaN(PeakFrequency)) && (!double.IsInfinity(PeakFrequency)))
            {
                _sizingParametersGasNoise.PeakFrequency = PeakFrequency;
            }
            else
            {
                _sizingParametersGasNoise.PeakFrequency = 0;
            }

            _sizingParametersGasNoise.CLAUSE7 = Clause7;

            if ((!double.IsNaN(C2)) && (!double.IsInfinity(C2)))
            {
                _sizingParametersGasNoise.C2 = C2;
            }
            else
            {
                _sizingParametersGasNoise.C2 = 0;
            }

            if ((!double.IsNaN(Lg)) && (!double.IsInfinity(Lg)))
            {
                _sizingParametersGasNoise.Lg = Lg;
            }
            else
            {
                _sizingParametersGasNoise.Lg = 0;
            }

            if ((!double.IsNaN(Lpi)) && (!double.IsInfinity(Lpi)))
            {
                _sizingParametersGasNoise.Lpi = Lpi;
            }
            else
            {
                _sizingParametersGasNoise.Lpi = 0;
            }

            // Ps, fs and rhos are fixed values here, so these checks always copy them.
            if ((!double.IsNaN(Ps)) && (!double.IsInfinity(Ps)))
            {
                _sizingParametersGasNoise.Ps = Ps;
            }
            else
            {
                _sizingParametersGasNoise.Ps = 0;
            }

            if ((!double.IsNaN(fs)) && (!double.IsInfinity(fs)))
            {
                _sizingParametersGasNoise.Fs = fs;
            }
            else
            {
                _sizingParametersGasNoise.Fs = 0;
            }

            if ((!double.IsNaN(DeltaTL)) && (!double.IsInfinity(DeltaTL)))
            {
                _sizingParametersGasNoise.DeltaTL = DeltaTL;
            }
            else
            {
                _sizingParametersGasNoise.DeltaTL = 0;
            }

            if ((!double.IsNaN(Fr)) && (!double.IsInfinity(Fr)))
            {
                _sizingParametersGasNoise.Fr = Fr;
            }
            else
            {
                _sizingParametersGasNoise.Fr = 0;
            }

            if ((!double.IsNaN(Fo)) && (!double.IsInfinity(Fo)))
            {
                _sizingParametersGasNoise.Fo = Fo;
            }
            else
            {
                _sizingParametersGasNoise.Fo = 0;
            }

            if ((!double.IsNaN(Fg)) && (!double.IsInfinity(Fg)))
            {
                _sizingParametersGasNoise.Fg = Fg;
            }
            else
            {
                _sizingParametersGasNoise.Fg = 0;
            }

            if ((!double.IsNaN(rhos)) && (!double.IsInfinity(rhos)))
            {
                _sizingParametersGasNoise.rhos = rhos;
            }
            else
            {
                _sizingParametersGasNoise.rhos = 0;
            }


            if ((!double.IsNaN(LpAe1m)) && (!double.IsInfinity(LpAe1m)))
            {
                _sizingParametersGasNoise.LpAe1m = LpAe1m;
            }
            else
            {
                _sizingParametersGasNoise.LpAe1m = 0;
            }

            #region Frequency distribution matrix preparation

            // Adds one column per service condition to each of the eleven shared tables, named by
            // ServiceConditionName, which the caller has to set. DataColumnCollection.Add throws
            // when a column of that name already exists, so each condition needs a distinct name.
            clsGlobalVariables.objclsGlobalVariables.dtLpi_fi.Columns.Add(ServiceConditionName);

            clsGlobalVariables.objclsGlobalVariables.dtEtaS_fi.Columns.Add(ServiceConditionName);
            clsGlobalVariables.objclsGlobalVariables.dtGx_fi.Columns.Add(ServiceConditionName);
            clsGlobalVariables.objclsGlobalVariables.dtGy_fi.Columns.Add(ServiceConditionName);
            clsGlobalVariables.objclsGlobalVariables.dtTL_fi.Columns.Add(ServiceConditionName);
            clsGlobalVariables.objclsGlobalVariables.dtLpe1m_fi.Columns.Add(ServiceConditionName);
            clsGlobalVariables.objclsGlobalVariables.dtLpiR_fi.Columns.Add(ServiceConditionName);
            clsGlobalVariables.objclsGlobalVariables.dtLpiS_fi.Columns.Add(ServiceConditionName);
            clsGlobalVariables.objclsGlobalVariables.dtfTurb_fi.Columns.Add(ServiceConditionName);
            clsGlobalVariables.objclsGlobalVariables.dtfCav_fi.Columns.Add(ServiceConditionName);
            clsGlobalVariables.objclsGlobalVariables.dtDeltaTL_fi.Columns.Add(ServiceConditionName);

           


            // Indices into fi for the nine bands kept in the tables: 40, 100, 500, 1000, 2000,
            // 4000, 8000, 12500 and 20000 Hz.
            int[] selectIndex = new int[] { 5, 9, 16, 19, 22, 25, 28, 30, 32 };
            // The row cursor restarts at 0 for each condition so the nine values land in rows 0 to
            // 8.
            clsGlobalVariables.objclsGlobalVariables.iRowCount = 0;
            for (int i = 0; i < selectIndex.Length; i++)
            {
                // The Lpi table's column count chooses the branch for all eleven tables, so they
                // must stay in step. One column means this is the first condition: a new row is
                // appended to each table for every selected band, and the value is written into
                // column 0.
                if (clsGlobalVariables.objclsGlobalVariables.dtLpi_fi.Columns.Count == 1)
                {
                    DataRow drLpi = clsGlobalVariables.objclsGlobalVariables.dtLpi_fi.NewRow();
                    DataRow drEtaS = clsGlobalVariables.objclsGlobalVariables.dtEtaS_fi.NewRow();
                    DataRow drGx = clsGlobalVariables.objclsGlobalVariables.dtGx_fi.NewRow();
                    DataRow drGy = clsGlobalVariables.objclsGlobalVariables.dtGy_fi.NewRow();
                    DataRow drTL = clsGlobalVariables.objclsGlobalVariables.dtTL_fi.NewRow();
                    DataRow drLpe1m = clsGlobalVariables.objclsGlobalVariables.dtLpe1m_fi.NewRow();
                    DataRow drLpiR = clsGlobalVariables.objclsGlobalVariables.dtLpiR_fi.NewRow();
                    DataRow drLpiS = clsGlobalVariables.objclsGlobalVariables.dtLpiS_fi.NewRow();
                    DataRow drfTurb = clsGlobalVariables.objclsGlobalVariables.dtfTurb_fi.NewRow();
                    DataRow drfCav = clsGlobalVariables.objclsGlobalVariables.dtfCav_fi.NewRow();
                    DataRow drDeltaTL = clsGlobalVariables.objclsGlobalVariables.dtDeltaTL_fi.NewRow();

                    clsGlobalVariables.objclsGlobalVariables.dtLpi_fi.Rows.Add(drLpi);
                    clsGlobalVariables.objclsGlobalVariables.dtEtaS_fi.Rows.Add(drEtaS);
                    clsGlobalVariables.objclsGlobalVariables.dtGx_fi.Rows.Add(drGx);
                    clsGlobalVariables.objclsGlobalVariables.dtGy_fi.Rows.Add(drGy);
                    clsGlobalVariables.objclsGlobalVariables.dtTL_fi.Rows.Add(drTL);
                    clsGlobalVariables.objclsGlobalVariables.dtLpe1m_fi.Rows.Add(drLpe1m);
                    clsGlobalVariables.objclsGlobalVariables.dtLpiR_fi.Rows.Add(drLpiR);
                    clsGlobalVariables.objclsGlobalVariables.dtLpiS_fi.Rows.Add(drLpiS);
                    clsGlobalVariables.objclsGlobalVariables.dtfTurb_fi.Rows.Add(drfTurb);
                    clsGlobalVariables.objclsGlobalVariables.dtfCav_fi.Rows.Add(drfCav);
                    clsGlobalVariables.objclsGlobalVariables.dtDeltaTL_fi.Rows.Add(drDeltaTL);

                    // Values are stored as text through ToString, which uses the current culture's
                    // number format; a NaN or infinite band value is written as "0.0".
                    if ((!Double.IsInfinity(Lpi_fi[selectIndex[i], 0])) && (!Double.IsNaN(Lpi_fi[selectIndex[i], 0])))
                    {
                        drLpi[0] = Lpi_fi[selectIndex[i], 0].ToString();
                    }
                    else
                    {
                        drLpi[0] = "0.0";
                    }

                    if ((!Double.IsInfinity(EtaS_fi[selectIndex[i], 0])) && (!Double.IsNaN(EtaS_fi[selectIndex[i], 0])))
                    {
                        drEtaS[0] = EtaS_fi[selectIndex[i], 0].ToString();
                    }
                    else
                    {
                        drEtaS[0] = "0.0";
                    }

                    if ((!Double.IsInfinity(Gx_fi[selectIndex[i], 0])) && (!Double.IsNaN(Gx_fi[selectIndex[i], 0])))
                    {
                        drGx[0] = Gx_fi[selectIndex[i], 0].ToString();
                    }
                    else
                    {
                        drGx[0] = "0.0";
                    }

                    if ((!Double.IsInfinity(Gy_fi[selectIndex[i], 0])) && (!Double.IsNaN(Gy_fi[selectIndex[i], 0])))
                    {
                        drGy[0] = Gy_fi[selectIndex[i], 0].ToString();
                    }
                    else
                    {
                        drGy[0] = "0.0";
                    }

                    if ((!Double.IsInfinity(TL_fi[selectIndex[i], 0])) && (!Double.IsNaN(TL_fi[selectIndex[i], 0])))
                    {
                        drTL[0] = TL_fi[selectIndex[i], 0].ToString();
                    }
                    else
                    {
                        drTL[0] = "0.0";
                    }

                    if ((!Double.IsInfinity(Lpe1m_fi[selectIndex[i], 0])) && (!Double.IsNaN(Lpe1m_fi[selectIndex[i], 0])))
                    {
                        drLpe1m[0] = Lpe1m_fi[selectIndex[i], 0].ToString();
                    }
                    else
                    {
                        drLpe1m[0] = "0.0";
                    }

                    if ((!Double.IsInfinity(LpiR_fi[selectIndex[i], 0])) && (!Double.IsNaN(LpiR_fi[selectIndex[i], 0])))
                    {
                        drLpiR[0] = LpiR_fi[selectIndex[i], 0].ToString();
                    }
                    else
                    {
                        drLpiR[0] = "0.0";
                    }

                    if ((!Double.IsInfinity(LpiS_fi[selectIndex[i], 0])) && (!Double.IsNaN(LpiS_fi[selectIndex[i], 0])))
                    {
                        drLpiS[0] = LpiS_fi[selectIndex[i], 0].ToString();
                    }
                    else
                    {
                        drLpiS[0] = "0.0";
                    }

                    // The turbulence, cavitation and DeltaTL tables receive "0.0" only for the
                    // first condition; the later-column branch leaves their new cells unset.
                    drfTurb[0] = "0.0";
                    drfCav[0] = "0.0";
                    drDeltaTL[0] = "0.0";

                    clsGlobalVariables.objclsGlobalVariables.iRowCount = 0;
                }
                else
                {
                    // Later conditions overwrite the last column of existing rows, with iRowCount
                    // walking from 0 to 8. This requires the first condition to have created all
                    // nine rows.
                    if ((!Double.IsInfinity(Lpi_fi[selectIndex[i], 0])) && (!Double.IsNaN(Lpi_fi[selectIndex[i], 0])))
                    {
                        clsGlobalVariables.objclsGlobalVariables.dtLpi_fi.Rows[clsGlobalVariables.objclsGlobalVariables.iRowCount][clsGlobalVariables.objclsGlobalVariables.dtLpi_fi.Columns.Count - 1] = Lpi_fi[selectIndex[i], 0].ToString();
                    }
                    else
                    {
                        clsGlobalVariables.objclsGlobalVariables.dtLpi_fi.Rows[clsGlobalVariables.objclsGlobalVariables.iRowCount][clsGlobalVariables.objclsGlobalVariables.dtLpi_fi.Columns.Count - 1] = "0.0";
                    }


                    if ((!Double.IsInfinity(EtaS_fi[selectIndex[i], 0])) && (!Double.IsNaN(EtaS_fi[selectIndex[i], 0])))
                    {
                        clsGlobalVariables.objclsGlobalVariables.dtEtaS_fi.Rows[clsGlobalVariables.objclsGlobalVariables.iRowCount][clsGlobalVariables.objclsGlobalVariables.dtEtaS_fi.Columns.Count - 1] = EtaS_fi[selectIndex[i], 0].ToString();
                    }
                    else
                    {
                        clsGlobalVariables.objclsGlobalVariables.dtEtaS_fi.Rows[clsGlobalVariables.objclsGlobalVariables.iRowCount][clsGlobalVariables.objclsGlobalVariables.dtEtaS_fi.Columns.Count - 1] = "0.0";
                    }

                    if ((!Double.IsInfinity(Gx_fi[selectIndex[i], 0])) && (!Double.IsNaN(Gx_fi[selectIndex[i], 0])))
                    {
                        clsGlobalVariables.objclsGlobalVariables.dtGx_fi.Rows[clsGlobalVariables.objclsGlobalVariables.iRowCount][clsGlobalVariables.objclsGlobalVariables.dtGx_fi.Columns.Count - 1] = Gx_fi[selectIndex[i], 0].ToString();
                    }
                    else
                    {
                        clsGlobalVariables.objclsGlobalVariables.dtGx_fi.Rows[clsGlobalVariables.objclsGlobalVariables.iRowCount][clsGlobalVariables.objclsGlobalVariables.dtGx_fi.Columns.Count - 1] = "0.0";
                    }

                    if ((!Double.IsInfinity(Gy_fi[selectIndex[i], 0])) && (!Double.IsNaN(Gy_fi[selectIndex[i], 0])))
                    {
                        clsGlobalVariables.objclsGlobalVariables.dtGy_fi.Rows[clsGlobalVariables.objclsGlobalVariables.iRowCount][clsGlobalVariables.objclsGlobalVariables.dtGy_fi.Columns.Count - 1] = Gy_fi[selectIndex[i], 0].ToString();
                    }
                    else
                    {
                        clsGlobalVariables.objclsGlobalVariables.dtGy_fi.Rows[clsGlobalVariables.objclsGlobalVariables.iRowCount][clsGlobalVariables.objclsGlobalVariables.dtGy_fi.Columns.Count - 1] = "0.0";
                    }

                    if ((!Double.IsInfinity(TL_fi[selectIndex[i], 0])) && (!Double.IsNaN(TL_fi[selectIndex[i], 0])))
                    {
                        clsGlobalVariables.objclsGlobalVariables.dtTL_fi.Rows[clsGlobalVariables.objclsGlobalVariables.iRowCount][clsGlobalVariables.objclsGlobalVariables.dtTL_fi.Columns.Count - 1] = TL_fi[selectIndex[i], 0].ToString();
                    }
                    else
                    {
                        clsGlobalVariables.objclsGlobalVariables.dtTL_fi.Rows[clsGlobalVariables.objclsGlobalVariables.iRowCount][clsGlobalVariables.objclsGlobalVariables.dtTL_fi.Columns.Count - 1] = "0.0";
                    }

                    if ((!Double.IsInfinity(Lpe1m_fi[selectIndex[i], 0])) && (!Double.IsNaN(Lpe1m_fi[selectIndex[i], 0])))
                    {
                        clsGlobalVariables.objclsGlobalVariables.dtLpe1m_fi.Rows[clsGlobalVariables.objclsGlobalVariables.iRowCount][clsGlobalVariables.objclsGlobalVariables.dtLpe1m_fi.Columns.Count - 1] = Lpe1m_fi[selectIndex[i], 0].ToString();
                    }
                    else
                    {
                        clsGlobalVariables.objclsGlobalVariables.dtLpe1m_fi.Rows[clsGlobalVariables.objclsGlobalVariables.iRowCount][clsGlobalVariables.objclsGlobalVariables.dtLpe1m_fi.Columns.Count - 1] = "0.0";
                    }

                    if ((!Double.IsInfinity(LpiR_fi[selectIndex[i], 0])) && (!Double.IsNaN(LpiR_fi[selectIndex[i], 0])))
                    {
                        clsGlobalVariables.objclsGlobalVariables.dtLpiR_fi.Rows[clsGlobalVariables.objclsGlobalVariables.iRowCount][clsGlobalVariables.objclsGlobalVariables.dtLpiR_fi.Columns.Count - 1] = LpiR_fi[selectIndex[i], 0].ToString();
                    }
                    else
                    {
                        clsGlobalVariables.objclsGlobalVariables.dtLpiR_fi.Rows[clsGlobalVariables.objclsGlobalVariables.iRowCount][clsGlobalVariables.objclsGlobalVariables.dtLpiR_fi.Columns.Count - 1] = "0.0";
                    }

                    if ((!Double.IsInfinity(LpiS_fi[selectIndex[i], 0])) && (!Double.IsNaN(LpiS_fi[selectIndex[i], 0])))
                    {
                        clsGlobalVariables.objclsGlobalVariables.dtLpiS_fi.Rows[clsGlobalVariables.objclsGlobalVariables.iRowCount][clsGlobalVariables.objclsGlobalVariables.dtLpiS_fi.Columns.Count - 1] = LpiS_fi[selectIndex[i], 0].ToString();
                    }
                    else
                    {
                        clsGlobalVariables.objclsGlobalVariables.dtLpiS_fi.Rows[clsGlobalVariables.objclsGlobalVariables.iRowCount][clsGlobalVariables.objclsGlobalVariables.dtLpiS_fi.Columns.Count - 1] = "0.0";
                    }

                    clsGlobalVariables.objclsGlobalVariables.iRowCount = clsGlobalVariables.objclsGlobalVariables.iRowCount + 1;
                }
            }
            #endregion
        }

        #endregion

        #region Methods

        #region Calculation Methods 

        /// <summary>
        /// Derives every pressure-ratio limit from P1, P2, Flp/Fp and k. Worked values for k = 1.4
        /// and Flp/Fp = 0.9: Xvcc ≈ 0.4717, Xc ≈ 0.382, Alpha ≈ 0.855, XB ≈ 0.640 and XCE ≈ 0.947.
        /// A P1 of zero makes X NaN or infinite, and k = 1 makes the exponents infinite.
        /// </summary>
        public void Calculate_PressureRatios(double P1, double P2, double Flp, double Fp, double k,
            out double X, out double Pvc, out double Xvcc, out double Xc,
            out double Alpha, out double XB, out double XCE)
        {
            X = 0; Pvc = 0; Xvcc = 0; Xc = 0; Alpha = 0; XB = 0; XCE = 0;

            try
            {
                X = (P1 - P2) / P1;
                // Vena-contracta pressure. When X exceeds (Flp/Fp)², the bracket goes negative,
                // for example X = 0.9 with ratio 0.9 gives 1 − 0.9/0.81 ≈ −0.111, and Pvc is then
                // clamped to P2.
                Pvc = P1 * (1 - (X / System.Math.Pow((Flp / Fp), 2)));
                if (Pvc < 0)
                {
                    Pvc = P2;
                }
                // Critical pressure ratio for choking, dependent on k only: (2/2.4)^3.5 ≈ 0.528
                // for k = 1.4, so Xvcc ≈ 0.472.
                Xvcc = 1 - Math.Pow((2 / (k + 1)), (k / (k - 1)));
                Xc = Math.Pow((Flp / Fp), 2) * Xvcc;
                Alpha = (1 - Xvcc) / (1 - Xc);
                // For k = 1.4, (1/k)^(k/(k−1)) ≈ 0.308, which divided by Alpha 0.855 is 0.360, so
                // XB ≈ 0.640.
                XB = 1 - (1 / Alpha) * Math.Pow((1 / k), (k / (k - 1)));
                XCE = 1 - (1 / (22 * Alpha));
            }

            catch (Exception x)
            {
                        throw (x);
            }
        }

        /// <summary>
        /// Regime I, subsonic at the vena contracta. It builds velocity, Mach number and
        /// temperature there, then efficiency Eta1 = 10^An·(Flp/Fp)²·Mvc³, peak frequency,
        /// mechanical power Wm = m·(Mvc·Cvc)²/2, acoustic power Wa = Eta1·Wm, and finally Lwi
        /// relative to Wo.
        /// </summary>
        public void Calculate_Regime1(double P1, double T1, double k, double X, double Pvc, double InletDensity, double MassFlowRate,
          double Dj, double MW, double Flp, double Fp, double An, double Stp, out double Wm, out double Tvc, out double Cvc, out double Mvc, out double Eta1,
          out double PeakFrequency, out double Wa, out double Lwi, double Wo)
        {
            Wa = 0; PeakFrequency = 0; Lwi = 0; Wm = 0; Eta1 = 0; Tvc = 0;
            Cvc = 0; Mvc = 0;

            try
            {
                // k = 1 would divide by zero in 2/(k−1) and collapse the exponents, so it is
                // nudged to 1.000001.
                if (k == 1)
                    k = 1.000001;

                Cvc = Math.Sqrt(k * (P1 / InletDensity) * Math.Pow((1 - (X / Math.Pow((Flp / Fp), 2))), ((k - 1) / k)));
                Mvc = Math.Sqrt((2.0 / (k - 1)) * (Math.Pow((1 - (X / Math.Pow((Flp / Fp), 2))), ((1 - k) / k)) - 1));
                Tvc = T1 * Math.Pow((1 - (X / Math.Pow((Flp / Fp), 2))), ((k - 1) / k));
                // For example, An = −4.2, Flp/Fp = 0.9 and Mvc = 0.8 give 6.31e-5·0.81·0.512 ≈
                // 2.62e-5.
                Eta1 = 1 * Math.Pow(10, An) * Math.Pow((Flp / Fp), 2) * Math.Pow(Mvc, 3);
                PeakFrequency = Stp * Mvc * Cvc / Dj;
                Wm = MassFlowRate * Math.Pow((Mvc * Cvc), 2) / 2;
                Wa = Eta1 * Wm;
                // A Wa of zero gives negative infinity, which the output step reports as 0.
                Lwi = 10 * Math.Log10((Wa) / (Wo));
            }

            catch (Exception x)
            {
                        throw (x);
            }


        }

        /// <summary>
        /// Regime II: the efficiency ramps with X/Xvcc and reaches the Regime III formula exactly
        /// at X = Xvcc. The peak frequency is Stp·Mj·Cvcc/Dj, and Wa applies the efficiency to the
        /// shared Wms.
        /// </summary>
        public void Calculate_Regime2(double P1, double P2, double X, double Xvcc, double Dj, double Cvcc, double Wms, double Mj, double Flp, double Fp, double An, double Stp,
            out double PeakFrequency, out double Wa, out double Lwi, out double Eta2, double Wo)
        {
            Eta2 = 0; Wa = 0; PeakFrequency = 0; Lwi = 0;

            try
            {
                Eta2 = 1 * Math.Pow(10, An) * (X / Xvcc) * Math.Pow(Mj, (6.6 * Math.Pow((Flp / Fp), 2)));
                PeakFrequency = Stp * Mj * Cvcc / (Dj);
                Wa = Eta2 * Wms;
                Lwi = 10 * Math.Log10((Wa) / (Wo));
            }

            catch (Exception x)
            {
                        throw (x);
            }
        }

        //Regime 3 (Xvcc < X ≤ XB) 
        public void Calculate_Regime3(double Mj, double Flp, double Fp, double Wms, double Dj, double Cvcc, double An, double Stp,
           out double PeakFrequency, double Fl, out double Wa, out double Lwi, out double Eta3, double Wo)
        {
            Eta3 = 0; Wa = 0; PeakFrequency = 0; Lwi = 0;
            try
            {
                // Regime III efficiency 10^An·Mj^(6.6·(Flp/Fp)²). Peak frequency example: Stp
                // 0.19, Mj 1.17, Cvcc 317 m/s and Dj 0.0436 m give about 1616 Hz.
                Eta3 = 1 * Math.Pow(10, An) * Math.Pow(Mj, (6.6 * Math.Pow(Flp / Fp, 2)));
                PeakFrequency = Stp * Mj * Cvcc / Dj;
                Wa = Eta3 * Wms;
                Lwi = 10 * Math.Log10((Wa) / (Wo));
            }

            catch (Exception x)
            {
                        throw (x);
            }

        }

        /// <summary>
        /// Regime IV: the efficiency grows with Mj²/2 times sqrt(2)^(6.6·(Flp/Fp)²); with ratio 0.9
        /// the latter factor is about 6.38.
        /// </summary>
        public void Calculate_Regime4(double Mj, double Flp, double Fp, double Wms, double Dj, double Cvcc, double An, double Stp,
           out double PeakFrequency, out double Wa, out double Lwi, out double Eta4, double Wo)
        {
            Eta4 = 0; Wa = 0; PeakFrequency = 0; Lwi = 0;
            try
            {
                Eta4 = 1 * Math.Pow(10, An) * (Math.Pow(Mj, 2) / 2) * Math.Pow(Math.Sqrt(2), (6.6 * Math.Pow(Flp / Fp, 2)));
                // Requires Mj > 1; Mj ≤ 1 makes the root zero or NaN. Example: Mj 1.17, Stp 0.19,
                // Cvcc 317 m/s and Dj 0.0436 m give 84.3/(0.0436·0.607) ≈ 3186 Hz.
                PeakFrequency = 1.4 * Stp * Cvcc / (Dj * Math.Sqrt(Math.Pow(Mj, 2) - 1));
                Wa = Eta4 * Wms;
                Lwi = 10 * Math.Log10((Wa) / (Wo));
            }

            catch (Exception x)
            {
                        throw (x);
            }
        }

        /// <summary>
        /// Regime V, beyond XCE: the jet Mach number is fixed by a pressure ratio of 22 rather than
        /// by X, so the power depends on X only through which regime was chosen.
        /// </summary>
        public void Calculate_Regime5(double P1, double T1, double InletDensity, double Flp, double Fp, double Dj, double k, double MW,
          double MassFlowRate, double An, double Stp, out double Wm, out double PeakFrequency, out double Wa, out double Lwi, out double Eta5,
          out double Tvcc, out double Cvcc, out double Mj5, double Wo)
        {
           Mj5 = 0; Eta5 = 0; Tvcc = 0; Cvcc = 0; Wm = 0; Wa = 0; PeakFrequency = 0; Lwi = 0;

            try
            {

                Tvcc = 2 * T1 / (k + 1);
                Cvcc = Math.Sqrt(((2 * k) / (k + 1)) * ((P1) / InletDensity));
                Wm = MassFlowRate * (Math.Pow(Cvcc, 2)) / 2;
                // Depends on k alone: for k = 1.4, 22^0.2857 ≈ 2.419, so Mj5 = sqrt(5·1.419) ≈
                // 2.66 and sqrt(Mj5² − 1) ≈ 2.47 in the frequency below.
                Mj5 = Math.Pow((2 / (k - 1)) * (Math.Pow((22), ((k - 1) / k)) - 1), 0.5);
                Eta5 = 1 * Math.Pow(10, An) * (Math.Pow(Mj5, 2) / 2) * Math.Pow(Math.Sqrt(2), (6.6 * Math.Pow(Flp / Fp, 2)));
                PeakFrequency = 1.4 * Stp * Cvcc / (Dj * Math.Sqrt(Math.Pow(Mj5, 2) - 1));
                Wa = Eta5 * Wm;
                Lwi = 10 * Math.Log10((Wa) / (Wo));
            }

            catch (Exception x)
            {
                        throw (x);
            }
        }

        /// <summary>
        /// Shared choked-flow state for regimes II to IV: temperature 2·T1/(k+1), velocity
        /// sqrt(2k/(k+1)·P1/ρ1), power Wm = m·Cvcc²/2, and jet Mach number from Alpha and X.
        /// </summary>
        public void Calculate_CommonRegime2thru4(double P1, double P2, double T1, double k, double MassFlowRate, double MW, 
            double X, double Alpha, double InletDensity, out double Tvcc, out double Cvcc, out double Wm, out double Mj)
        {
          Tvcc = 0; Cvcc = 0; Wm = 0; Mj = 0;

            try
            {
                Tvcc = 2.0 * T1 / (k + 1.0);
                // For example, P1 = 1e6 Pa, ρ1 = 11.6 kg/m³ and k = 1.4 give sqrt(1.1667·86207) ≈
                // 317 m/s.
                Cvcc = Math.Sqrt(2.0 * k / (k + 1.0) * (P1 / InletDensity));
                Wm = MassFlowRate * Math.Pow(Cvcc, 2) / 2.0;
                // Example: Alpha 0.855, X 0.5 and k 1.4 give (1/0.4275)^0.2857 ≈ 1.275, so Mj =
                // sqrt(5·0.275) ≈ 1.17.
                Mj = Math.Sqrt(2 / (k - 1.0) * (Math.Pow((1 / (Alpha * (1 - X))), ((k - 1) / k)) - 1));
            }

            catch (Exception x)
            {
                        throw (x);
            }
        }

        private double Calculate_StdJetDia(double Fd, double calculatedCv, double Flp, double Fp)
        {
            double Dj = 0;
            try
            {
                // Jet diameter from Cv scaled by Flp/Fp; a negative Cv makes the root NaN.
                Dj = 0.0046 * Fd * Math.Sqrt(calculatedCv * ((Flp) / (Fp)));
            }

            catch (Exception x)
            {
                        throw (x);
            }

            return Dj;
        }

        private double Calculate_OutletSonicVelocity(double k, double T2, double MW)
        {
            double C2 = 0;
            try
            {
                // Sonic velocity with the universal gas constant 8314 J/(kmol·K) divided by
                // molecular weight; an MW of zero gives infinity.
                C2 = Math.Pow(((8314 * k * T2) / MW), 0.5);
            }

            catch (Exception x)
            {
                        throw (x);
            }
            return C2;
        }

        private double Calculate_MachNo(double MassFlowRate, double ValveOutletDia_m, double OutletDensity, double C2) // General Method which calculates Nozzle and Di Mach no
        {
            double dMach = 0;
            try
            {
                // Mach number for a round passage of the given diameter: velocity 4m/(πD²ρ)
                // divided by C2. Used for the valve outlet, seat ring and pipe bore alike.
                dMach = ((4 * MassFlowRate) / (Math.PI * Math.Pow(ValveOutletDia_m, 2) * OutletDensity * C2));
            }

            catch (Exception x)
            {
                        throw (x);
            }

            return dMach;

        }

        private double Calculate_PipeVelocityCorrection(double MassFlowRate, double Di, double OutletDensity, double C2)
        {
            double M2 = 0;
            double Lg = 0;

            try
            {
                M2 = ((4 * MassFlowRate) / (Math.PI * Math.Pow(Di, 2) * OutletDensity * C2));
                if (M2 > 0.3)
                {
                    M2 = 0.3;
                }
                // With M2 capped at 0.3, Lg ranges from 0 dB to at most 16·log10(1/0.7) ≈ 2.48 dB.
                Lg = 16 * Math.Log10((1 / (1 - M2)));
            }

            catch (Exception x)
            {
                        throw (x);
            }

            return Lg;
        }

        /// <summary>
        /// A-weighted total level: each of the 33 band levels plus its correction is converted to
        /// power, summed, and converted back to dB. Both arrays need at least 33 entries. Two bands
        /// at 80 dB after weighting, with the rest far lower, give about 83 dB.
        /// </summary>
        public double Calculate_SPL(double[,] Lpe1m_fi, double[] DeltaLA_fi)
        {
            double SL = 0;
            double SL1 = 0;
            try
            {
                for (int i = 0; i < 33; i++)
                {
                    SL1 = SL1 + Math.Pow(10, ((Lpe1m_fi[i, 0] + DeltaLA_fi[i]) / 10));
                }
                SL = 10 * Math.Log10(SL1);
            }

            catch (Exception x)
            {
                        throw (x);
            }

            return SL;
        }


        private double Calculate_InternalSPL(double Wa, double OutletDensity, double C2, double Di, double Lg)
        {
            double Lpi = 0;
            try
            {
                // Example: Wa = 0.01 W, ρ = 5 kg/m³, C2 = 340 m/s and Di = 0.2 m give
                // 10·log10(1.36e12) ≈ 121.3 dB before Lg is added.
                Lpi = 10 * Math.Log10((3.2 * Math.Pow(10, 9) * Wa * OutletDensity * C2) / (Math.Pow(Di, 2))) + Lg;
            }

            catch (Exception x)
            {
                        throw (x);
            }

            return Lpi;
        }

        /// <summary>
        /// Spreads Lpi over the bands and subtracts the pipe-wall transmission loss, writing each
        /// band of the five spectra through the ref arrays. The frequency limits Fr, Fo and Fg are
        /// computed first because every band's Gx and Gy depends on them.
        /// </summary>
        public void Calculate_ValveInternalSoundPressure_And_TransmissionLoss(double C2, double OutletDensity, double Di, double PipeWallThickness,
            double Pa, double PeakFrequency, double ValveOutletDia_m, double Lpi, double[] fi,  double Ps, double rhos, double fs,
            ref double Fr, ref double Fo, ref double Fg, ref double DeltaTL,
            ref double[,] Lpi_fi, ref double[,] EtaS_fi, ref double[,] TL_fi, ref double[,] Gx_fi, ref double[,] Gy_fi, ref double[,] Lpe1m_fi)
        {
            try
            {
                if (Pa == 0)
                {
                    Pa = CalculateNoise_Gas.Ps;
                }

                // For Di = 0.2 m, Fr = 5000/(π·0.2) ≈ 7958 Hz, and with C2 = 343 m/s Fo = Fr/4 ≈
                // 1989 Hz. A wall of 0.008 m gives Fg ≈ 203,768/125.66 ≈ 1622 Hz.
                Fr = 5000 / (Math.PI * Di);
                Fo = Fr / 4 * (C2 / 343);
                Fg = Math.Sqrt(3) * Math.Pow(343, 2) / (Math.PI * PipeWallThickness * 5000);
                // Piecewise correction by valve outlet diameter: 9 dB below 0.05 m, the cubic
                // between 0.05 and 0.15 m (about 9.0 dB at 0.05 and 0.95 dB at 0.15), and 0 above.
                // A diameter of exactly 0.15 uses the cubic.
                if (ValveOutletDia_m > 0.15)
                {
                    DeltaTL = 0;
                }
                else if (ValveOutletDia_m >= 0.05 && ValveOutletDia_m <= 0.15)
                {
                    DeltaTL = -16660 * (Math.Pow(ValveOutletDia_m, 3)) + 6370 * (Math.Pow(ValveOutletDia_m, 2)) - 813 * ValveOutletDia_m + 35.8;
                }
                else if (ValveOutletDia_m < 0.05)
                {
                    DeltaTL = 9;
                }

                //valve internal sound pressure - Lpi
                //derived from Lpi to frequency band for calculation of SL (LpAe,1m)
                for (int i = 0; i < fi.Length; i++)
                {
                    // Spectrum shape around the peak frequency: at fi equal to the peak, the two
                    // brackets are 1.177 and 1.308, so the band sits about 9.9 dB below Lpi. The
                    // level falls off with exponent 2.5 above the peak and 1.7 below.
                    Lpi_fi[i, 0] = Lpi - 8 - 10 * Math.Log10((1 + (Math.Pow((fi[i] / (2 * (PeakFrequency))), 2.5))) * (1 + (Math.Pow(((PeakFrequency) / (2 * fi[i])), 1.7))));

                    // Below Fo, Gx rises with the fourth power of frequency, and Gy is Fo/Fg
                    // capped at 1. From Fo upward, Gx is sqrt(fi/Fr) until Fr and then 1, while Gy
                    // is fi/Fg until Fg and then 1.
                    if (fi[i] < Fo)
                    {
                        Gx_fi[i, 0] = Math.Pow((Fo / Fr), 2.0 / 3.0) * Math.Pow((fi[i] / Fo), 4);

                        if (Fo < Fg)
                        {
                            Gy_fi[i, 0] = Fo / Fg;
                        }
                        else if (Fo >= Fg)
                        {
                            Gy_fi[i, 0] = 1;
                        }
                    }
                    else if (fi[i] >= Fo)
                    {
                        if (fi[i] < Fr)
                        {
                            Gx_fi[i, 0] = Math.Pow((fi[i] / Fr), 0.5);
                        }
                        else if (fi[i] >= Fr)
                        {
                            Gx_fi[i, 0] = 1;
                        }

                        if (fi[i] < Fg)
                        {
                            Gy_fi[i, 0] = fi[i] / Fg;
                        }
                        else if (fi[i] >= Fg)
                        {
                            Gy_fi[i, 0] = 1;
                        }
                    }

                    // Loss factor falling with frequency; with fs = 1 it is about 0.0032 at 1000
                    // Hz.
                    EtaS_fi[i, 0] = Math.Sqrt(fs / (100 * fi[i]));
                    // Transmission loss in dB, usually negative, scaled by Pa/Ps and reduced by
                    // DeltaTL. A zero Gy or wall thickness makes the logarithm undefined, which
                    // shows up as NaN in the tables.
                    TL_fi[i, 0] = 10 * Math.Log10(8.25 * Math.Pow(10, -7) * Math.Pow((C2 / (PipeWallThickness * fi[i])), 2)
                        * (Gx_fi[i, 0] / ((OutletDensity * C2 + 2 * Math.PI * PipeWallThickness * fi[i] * rhos * EtaS_fi[i, 0]) / (415 * Gy_fi[i, 0]) + 1)) * (Pa / Ps))- DeltaTL;

                    // Moves the level from the pipe to 1 m outside it. For Di = 0.2 m and a 0.008
                    // m wall, the term is 10·log10(2.216/0.216) ≈ 10.1 dB.
                    Lpe1m_fi[i,0] = Lpi_fi[i, 0] + TL_fi[i, 0] - 10 * Math.Log10(((Di + 2.0 * PipeWallThickness + 2) / (Di + 2.0 * PipeWallThickness)));
                }
            }

            catch (Exception x)
            {
                        throw (x);
            }
        }

        /// <summary>
        /// Same banding and transmission loss as the plain routine. In addition, it builds a second
        /// spectrum from LpiR around Fpr, adds it on a power basis to the jet spectrum, and uses
        /// that sum for the level at 1 m.
        /// </summary>
        private void Clause7_Calculate_ValveInternalSoundPressure_And_TransmissionLoss(double C2, double OutletDensity, double Di, double PipeWallThickness,
                           double Pa, double PeakFrequency, double Fpr, double ValveOutletDia_m, double Lpi, double[] fi, double Ps, double rhos, double fs,
                          ref double Fr, ref double Fo, ref double Fg, ref double DeltaTL,
                          ref double[,] Lpi_fi, ref double[,] EtaS_fi, ref double[,] TL_fi, ref double[,] Gx_fi,
                          ref double[,] Gy_fi, ref double[,] Lpe1m_fi, double LpiR, ref double[,] LpiR_fi, ref double[,] LpiS_fi)
        {
            try
            {
                if (Pa == 0)
                {
                    Pa = CalculateNoise_Gas.Ps;
                }
                Fr = 5000 / (Math.PI * Di);
                Fo = Fr / 4 * (C2 / 343);
                Fg = Math.Sqrt(3) * Math.Pow(343, 2) / (Math.PI * PipeWallThickness * 5000);

                if (ValveOutletDia_m > 0.15)
                {
                    DeltaTL = 0;
                }
                else if (ValveOutletDia_m >= 0.05 && ValveOutletDia_m <= 0.15)
                {
                    DeltaTL = -16660 * (Math.Pow(ValveOutletDia_m, 3)) + 6370 * (Math.Pow(ValveOutletDia_m, 2)) -
                        813 * ValveOutletDia_m + 35.8;
                }
                else if (ValveOutletDia_m < 0.05)
                {
                    DeltaTL = 9;
                }

                //valve internal sound pressure - Lpi
                //derived from Lpi to frequency band for calculation of SL (LpAe,1m)
                for (int i = 0; i < fi.Length; i++)
                {
                    LpiR_fi[i, 0] = (LpiR - 8 - 10 * Math.Log10((1 + (Math.Pow((fi[i] / (2 * (Fpr))), 2.5))) * (1 + (Math.Pow(((Fpr) / (2 * fi[i])), 1.7)))));
                    Lpi_fi[i, 0] = Lpi - 8 - 10 * Math.Log10((1 + (Math.Pow((fi[i] / (2 * ((PeakFrequency)))), 2.5))) * (1 + (Math.Pow(((PeakFrequency) / (2 * fi[i])), 1.7))));
                    // Power sum of the two sources: equal levels combine to about 3 dB above
                    // either one, and a source 10 dB lower adds about 0.4 dB.
                    LpiS_fi[i, 0] = 10.0 * Math.Log10(Math.Pow(10, Lpi_fi[i, 0] / 10) + Math.Pow(10, LpiR_fi[i, 0] / 10));

                    if (fi[i] < Fo)
                    {
                        Gx_fi[i, 0] = Math.Pow((Fo / Fr), 2.0 / 3.0) * Math.Pow((fi[i] / Fo), 4);

                        if (Fo < Fg)
                        {
                            Gy_fi[i, 0] = Fo / Fg;
                        }
                        else if (Fo >= Fg)
                        {
                            Gy_fi[i, 0] = 1;
                        }
                    }
                    else if (fi[i] >= Fo)
                    {
                        if (fi[i] < Fr)
                        {
                            Gx_fi[i, 0] = Math.Pow((fi[i] / Fr), 0.5);
                        }
                        else if (fi[i] >= Fr)
                        {
                            Gx_fi[i, 0] = 1;
                        }

                        if (fi[i] < Fg)
                        {
                            Gy_fi[i, 0] = fi[i] / Fg;
                        }
                        else if (fi[i] >= Fg)
                        {
                            Gy_fi[i, 0] = 1;
                        }
                    }

                    EtaS_fi[i, 0] = Math.Sqrt(fs / (100 * fi[i]));
                    TL_fi[i, 0] = 10 * Math.Log10(8.25 * Math.Pow(10, -7) * Math.Pow((C2 / (PipeWallThickness * fi[i])), 2) *
                        (Gx_fi[i, 0] / ((OutletDensity * C2 + 2 * Math.PI * PipeWallThickness * fi[i] * rhos * EtaS_fi[i, 0]) / (415 * Gy_fi[i, 0]) + 1)) * (Pa / Ps)) - DeltaTL;

                    // Differs from the plain routine only in taking LpiS_fi, the combined
                    // spectrum, as the starting level.
                    Lpe1m_fi[i, 0] = LpiS_fi[i, 0] + TL_fi[i, 0] - 10 * Math.Log10(((Di + 2.0 * PipeWallThickness + 2) / (Di + 2.0 * PipeWallThickness)));

                }
            }
            catch (Exception x)
            {
                        throw (x);
            }
        }


        /// <summary>
        /// Second noise source for high outlet Mach numbers. It takes pipe velocity Up (capped at
        /// 0.8·C2), scales it up to velocity Ur through the smaller diameter using factor b (capped
        /// at C2), then computes power Wmr, frequency Fpr, Mach Mr, efficiency Nr·Mr³ and level
        /// Lpir on the same basis as Lpi.
        /// </summary>
        private void Clause7_HighMachCorrection(double valveInsideDia_m, double MassFlowRate, double OutletDensity, double PaPa, double OutletPipeOD_m,
            double OutletPipeWallThickness_m, double ValveOutletDia_m, double C2, double Lg, double LpAe1m, double An, double Stp, double Di,
            double b, out double Up, out double Ur, out double Wmr, out double War, out double Fpr, out double Mr, out double Nr, out double Lpir)
        {
            double a = 0;

            Up = 0; Ur = 0; Wmr = 0; War = 0; Fpr = 0; Mr = 0; Nr = 0; Lpir = 0;

            try
            {
                if (valveInsideDia_m == 0)
                {
                    valveInsideDia_m = ValveOutletDia_m;
                }       
                          //always <= 0.8 C2
                Up = (4 * MassFlowRate) / (Math.PI * OutletDensity * Math.Pow(Di, 2));
                
                // Pipe velocity is limited to 0.8·C2, so Ur and Wmr below stay bounded even for
                // very high flow.
                if (Up > 0.8 * C2)
                {
                    Up = 0.8 * C2;
                }
                // Example: Up = 100 m/s, Di = 0.2 m, diameter 0.1 m and b = 0.93 give
                // 100·0.04/(0.93·0.01) ≈ 430 m/s, which is then capped at C2.
                Ur = (Up * Math.Pow(Di, 2)) / (b * Math.Pow(valveInsideDia_m, 2));
                if (Ur > C2)
                {
                    Ur = C2;
                }

                // Area-ratio term 1 − (d/Di)²; for d = 0.1 and Di = 0.2 it is 0.75, so the factor
                // a² + 0.2 in Wmr is 0.7625.
                a = 1 - (Math.Pow((valveInsideDia_m), 2) / Math.Pow(Di, 2)); //1 - (d2/d1)^2


                Wmr = (MassFlowRate * Math.Pow(Ur, 2) / 2) * (Math.Pow((a), 2) + 0.2);
                // Peak frequency of this source, Stp·Ur/d; for example, Stp 0.19, Ur 343 m/s and d
                // 0.1 m give about 652 Hz.
                Fpr = (Stp * Ur) / valveInsideDia_m;
                Mr = Ur / C2;
                // Efficiency 10^An·Mr³; with Ur capped at C2, Mr is at most 1 and Nr at most
                // 10^An.
                Nr = 1 * Math.Pow(10, An) * Math.Pow(Mr, 3);
                War = Nr * Wmr;
                //Calculate Lpir
                Lpir = 10 * Math.Log10(((3.2 * Math.Pow(10, 9)) * War * OutletDensity * C2) / Math.Pow(Di, 2)) + Lg;

            }

            catch (Exception x)
            {
                        throw (x);
            }


        }

        #endregion
        #endregion
    }
}
