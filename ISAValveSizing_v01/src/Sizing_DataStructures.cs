/*
 * Groups the data carriers for valve and orifice-plate sizing. An outer class with an empty
 * constructor holds nested plain structs for orifice plates, the DSH and PRDS streams, the main
 * sizing state, liquid and gas noise, and wizard input. It also holds enums whose integer values
 * match int fields in those structs. None of the types has logic, so every field starts at 0,
 * false or null and agrees with related fields only if callers keep it so. Because the structs are
 * value types, assigning or passing one copies its fields, while the DataTable fields are
 * references and stay shared between copies.
 */
using System.Data;
namespace ISAValveSizing_v01
{
    public class Sizing_DataStructures
    {
          /// <summary>
          /// The constructor does nothing and the class has no instance state. The nested types are
          /// reached through the class name, as in Sizing_DataStructures.sizingParameters, without
          /// creating an instance.
          /// </summary>
          public Sizing_DataStructures()
        {

        }

        /// <summary>
        /// Carries one orifice-plate calculation: inputs such as the bore and the pressures sit
        /// beside results for both the plate and the valve, kept in separate Plate and Valve
        /// fields. As a struct it is copied on assignment, so results written into a copy never
        /// reach the original unless the copy is assigned back or passed by ref.
        /// </summary>
        public struct OrificeParameters
        {
            
            public double SystemSPL;

            public double machLim;
        
            //Orifice bore diameter
            public double d2;

            //Inlet pressure (To be in psi)
            public double sysP1;
            //Outlet pressure (To be in psi)
            public double sysP2;
            
            public double Pi;

            //Actual velocity through orifice
            public double v2;

            //Plate max capacity
            public double MaxPlateCv;
            public double PlateCv;
            public double PlateVelocity;
            public double PlateMachNumber;
            public double PlateNoise;


            //valve max capacity/
            public double ValveCv;

            public double ValveInletVelocity;
            public double ValveVelocity;
            public double ValveNoise;

            //Orifice Bore ID
            public double orificePlateSizeID;

            public double orificeSchId;
            public double orificePlateSize;
            public double OriginalSysP1;

            public double deltaPbyP1;
            /// <summary>
            /// IsError and Warning are strings, not bools, and are null in a default instance, so a
            /// check must allow for null as well as empty text.
            /// </summary>
            public string IsError;
            public string Warning;
            public double ValveBodyVelocity;
            public double PlateInletVelocity;
            public double PlateBodyVelocity;

            public double ValveInletMach;
            public double ValveBodyMach;
            public double ValveOutletMach;
            public double PlateInletMach;
            public double PlateBodyMach;
        }


        /// <summary>
        /// Describes three streams marked by the In, Out and SW prefixes, each with a flow rate,
        /// temperature and enthalpy. Only the In and SW streams carry a pressure here;
        /// PRDSParameters below adds OutPressure.
        /// </summary>
        public struct DSHParameters
        {
            public double InFlowRate;
            public double OutFlowRate;
            public double SWFlowRate;

            public double InPressure;
            public double SWPressure;

            public double InTemperature;
            public double OutTemperature;
            public double SWTemperature;

            public double InEnthalpy;
            public double OutEnthalpy;
            public double SWEnthalpy;

            public double VelocityLimit;
        }

        /// <summary>
        /// Has every field of DSHParameters plus OutPressure. The two structs are distinct types
        /// even where names match, so one cannot be assigned to the other and values must be copied
        /// field by field.
        /// </summary>
        public struct PRDSParameters
        {
            public double InFlowRate;
            public double OutFlowRate;
            public double SWFlowRate;

            public double InPressure;
            public double OutPressure;
            public double SWPressure;

            public double InTemperature;
            public double OutTemperature;
            public double SWTemperature;

            public double InEnthalpy;
            public double OutEnthalpy;
            public double SWEnthalpy;

            public double VelocityLimit;
        }


        /// <summary>
        /// Each member's value equals the year in its name. An int holding 2012, such as
        /// sizingDataFromUserInput.SizingMethodVersion, casts to V_2012, while the default 0
        /// matches neither member.
        /// </summary>
        public enum SizingMethodVersion
        {
            V_2007 = 2007,
            V_2012 = 2012
        }


        /// <summary>
        /// Numbered from 1, so an unset int field holding 0 names no member. These values differ
        /// from the Laminar (3) and Turbulent (4) members of FlowStateCondition, so casting between
        /// the enums changes meaning: FlowType.Turbulent (2) read as FlowStateCondition is
        /// Critical.
        /// </summary>
        public enum FlowType
        {
            Laminar = 1,
            Turbulent = 2
        }

        /// <summary>
        /// Values run from 1 to 9 with no member at 0, so an int field left at its default matches
        /// none of them. A value must be cast both ways when stored in the int field of
        /// sizingParameters.
        /// </summary>
        public enum FlowStateCondition
        {
            SubCritical = 1,
            Critical = 2,
            Laminar = 3,
            Turbulent = 4,
            Flashing = 5,
            Incipient = 6,
            AcceptableCavitation = 7,
            Cavitating = 8,
            CavitationLevelExceed = 9
        }

        /// <summary>
        /// Carries the whole state of one sizing run. A quantity often appears several times in
        /// different units, for example P1, P1_InStandardUnit, P1_InPa and P1_Inpsia. Nothing here
        /// converts between them, so code that writes one copy must also write every copy that
        /// later steps read. With this many fields, every by-value pass copies all of them.
        /// </summary>
        public struct sizingParameters
        {
            public bool IsMolecularWeightAvail;
            public bool IsSpecificGravityAvail;
            public bool IsDensityAvail;
            public bool IsForLeakage;
            public double Noise;
            /// <summary>
            /// Declared as int rather than as the enums, so the compiler accepts any number. The
            /// FlowStateCondition and FlowType enums above give names only to 1 to 9 and 1 to 2.
            /// </summary>
            public int FlowStateCondition;
            public int FlowType;
            /// <summary>
            /// Unit choices are long indexes here, the same type as the unit-index fields of
            /// sizingDataFromUserInput.
            /// </summary>
            public long WUnit;
            public long QUnit;

            public double ValveSize_InMM;

            public double ValveInletDia_InStandardUnit;
            public double ValveOutletDia_InStandardUnit;


            public double ValveInletDiaForNoise_InStandardUnit;
            public double ValveOutletDiaForNoise_InStandardUnit;
            public double ValveInletDiaForNoise_InInch;

            //pipe dimensions
            public double InletPipeDia_InStandardUnit;
            public double OutletPipeDia_InStandardUnit;

            //Added for noise calculation
            public double InletPipeOD_InStandardUnit;
            public double OutletPipeOD_InStandardUnit;

            public double InletPipeID_IN;
            public double OutletEndConnSize_IN;
            public double OutletPipeID_IN;

            public double InletPipeWallThickness_InStandardUnit;
            public double OutletPipeWallThickness_InStandardUnit;

            //pressures
            public double P1_InStandardUnit;
            public double P2_InStandardUnit;
            public double Pv_InStandardUnit;
            public double Pc_InStandardUnit;

            //temperature
            public double Temperature_InStandardUnit;

            //otehr conditions
            public double W_InStandardUnit;
            public double W_InKgh;
            public double Q_InStandardUnit;
            public double MaxVelocity_InStandardUnit;

            //Added for noise 23-03-2010
            public double VSonic;

            /// <summary>
            /// Pascal copies of the pressures, separate from the standard-unit and psia fields. A
            /// caller converts them, for example 100 psi × 6894.757 Pa per psi ≈ 689476 Pa, because
            /// no field is computed from another.
            /// </summary>
            public double P1_InPa;
            public double P2_InPa;
            public double Pv_InPa;
            public double Pc_InPa;

            public double Velocity_InUserSpecifiedUnit;

            /// <summary>
            /// Inch copies of diameters also held in standard units and, for pipes, in mm below.
            /// Each copy is written on its own; for example, a 4 in pipe is 101.6 mm at 25.4 mm per
            /// inch.
            /// </summary>
            public double ValveInletDia_InInch;
            public double ValveOutletDia_InInch;
            public double InletPipeDia_InInch;
            public double OutletPipeDia_InInch;

            //Added on 26-08-2010
            public double InletPipeDia_MM;
            public double OutletEndConnSize_MM;
            public double OutletPipeDia_MM;

            //Added on 30-08-2010
            public double P1_Inpsia;
            public double P2_Inpsia;

            public double InletVelocity;

            public double Cv;

            //Added for Two Phase 06-09-2010
            public double CV_InputLiquidForTwoPhase;
            public double CV_InputGasForTwoPhase;
            public double Fm_forVr;

            public double Kv;
            public double UnCorrectedCv;

            public double PercentOpen;

            public double Kc;

            public double Q;
            public double W;

            public double T1;
            public double T2;
            public double T2_StandardUnit;

            /// <summary>
            /// Unsuffixed P1 and P2 sit beside the unit-suffixed copies, and the struct itself
            /// records no unit for them.
            /// </summary>
            public double P1;
            public double P2;

            public double DeltaP;
            public double DeltaP_InStandardUnit;

            public double Pv;
            public double Pc;
            public double Tc;
            public double Tc_InStandardUnit;

            public double FL;
            //Added on 22-09-2010
            public double FL_Overridden;

            public double Fp;
            public double FLp;

            public double KSummation;
            public double Ki;
            public double Viscosity;
            public double Gf;
            //added On 07-09-2010
            public double GfLiq_TwoPhase;
            public double GfGas_TwoPhase;

            public double ReynoldsNumber;

            public double DeltaPMax;
            public double Ff;
            public double Fd;

            public double FlowRate_InStandardUnit;

            public double Mw;

            public double k;

            public double rho;
            public double Pa;

            public double rho1;
            public double rho2;

            public double Gg;
            public double Z;

            public double Fk;
           
            public double X;
            public double Xt;
            public double Xtp;

            public double Y;

            public double Fm;

            public double V1;
            public double V2;
            public double Mo;
            public double M2;
            public double MseatDia;
            public double SLInitial;
            public double SL;


            public double OutletVelocity;
            public double ValveInletVelocity;
            public double ValveVelocity;
            public double ValveDiaRequired_IN;
            public double OutletEndConnVelocity;
            public double MachValveOutlet;
            public double MachPipeOutlet;
            public double KE;

            public double FlashingPercent;
            public double SeatRingDia;
            public bool IsChoked;
            public double InletDensity;

            public int DominantFluid;

            //cavitation
            public double valveInletArea;
            public double valveInletArea_MM;
            public double valveOutletArea;
            public double valveOutletArea_MM;
            public double outletEndConnectionArea; //must take outlet end conn
            public double outletEndConnectionSize;


            public double pipeOutletArea;
            public double pipeInletArea;
            public bool isCalculateFlowforDiverting; //change 11-12-2010

            public double ProcessSigma;
            public double SigmaMR;
            public double PSE;
            public double SSE;

            public double SigmaV;
            public double SigmaP;
            public double DeltaPIncipientCav;
            public int Status;

            public int InletPipeScheduleID;
            public int InletPipeScheduleStr;

            public double PipeInInnerDiameter_In_ForVelocity;
            public double PipeInInnerDiameter_mm_ForVelocity;

            public double PipeOutInnerDiameter_In_ForVelocity;
            public double PipeOutInnerDiameter_mm_ForVelocity;

            public double ValveInnerDiameter_In_ForVelocity;
            public double ValveInnerDiameter_mm_ForVelocity;

            public double Pvc;

            //ISA 2012 variables

            public double X_2012;
            //Calculation parameter left side
            public double C_Lower;
            /// <summary>
            /// The _Lower, _Upper and _Mid groups each repeat the same eleven quantities, from C
            /// through XSizing, so the three sets are kept side by side. A field added to one group
            /// needs a twin in the other two to keep them parallel.
            /// </summary>
            public double FLXt_Lower;
            public double FL_Lower;
            public double Fp_Lower;
            public double Flp_Lower;
            public double Xtp_Lower;
            public double DeltaPChoked_Lower;
            public double DeltaPSizing_Lower;
            public double F_Lower;
            public double XChoked_Lower;
            public double XSizing_Lower;
           
            //Calculation parameter right side
            public double C_Upper;
            public double FLXt_Upper;
            public double FL_Upper;
            public double Fp_Upper;
            public double Flp_Upper;
            public double Xtp_Upper;
            public double DeltaPChoked_Upper;
            public double DeltaPSizing_Upper;
            public double F_Upper;
            public double XChoked_Upper;
            public double XSizing_Upper;
            /// <summary>
            /// Declared as double, not bool, as is IsFMidUpperSame below, so it holds a number and
            /// any test on it is a numeric comparison.
            /// </summary>
            public double IsFLowerUpperOpposite;

            //New variabes
            public double C_Mid;
            public double FLXt_Mid;
            public double FL_Mid;
            public double Fp_Mid;
            public double Flp_Mid;
            public double Xtp_Mid;
            public double DeltaPChoked_Mid;
            public double DeltaPSizing_Mid;
            public double F_Mid;
            public double XChoked_Mid;
            public double XSizing_Mid;
            public double IsFMidUpperSame;
            public double Q_Predicted;



            /// <summary>
            /// A string that stays null until assigned, so a reader must allow for null.
            /// </summary>
            public string Msg_InsufficientPipeFitting_ISA2012;

        }

        /// <summary>
        /// Holds the chain of values for a liquid noise figure, from pipe dimensions and sound
        /// speed through jet width to the final Noise. Turbulent and cavitating cases are kept in
        /// paired fields: nTurb and nCav, fpTurb and fpCav, and TLTurb and TLCav.
        /// </summary>
        public struct sizingParametersLiquidNoise
        {
             //The diameter of the Jet (The width of the vena contracta)=dj is used in the calculation of Lpi. 
            public double Cp;
            public double cL;
            public double Do;
            public double Di;
            public double tp;

            public double ringFrequency;
            public double dpa; //P1 at the valve inlet(psi)psi
            public double Xf;//Speed of sound of the media(ft/sec)

            //For ring frequency
            public double deltaPc;
            public double XFZ;

            public double Dj;

            public double Uvc;
            public double Wm;
            public double nCav;
            public double nTurb;

            public double Wa;
            public double TLfr;
            public double LpiInitial;

            public double NSTR;
            public double fpTurb;

            public double fpCav;
            public double TLTurb;
            public double TLCav;

            public double LpAe;
            public double Noise;

            public double XFZ_AdditionFactor;

            public double An;
        }

        /// <summary>
        /// Holds the chain of values for a gas noise figure. Fields such as Fp, FL, Fd and T2 share
        /// names with sizingParameters but are separate storage, so values must be copied across
        /// explicitly. Regime and CLAUSE7 are strings that default to null.
        /// </summary>
        public struct sizingParametersGasNoise
        {
            public bool ISSinglestageMultipath; //For type D changes done on 1-04-11
            public double Fp;
            public double Flp;
            public double FL;
            public double T2;
            public double InletDensity;
            public double OutletDensity;
            public double Fd;

            public double Di;
            public double An;
            public double Stp;
            public double Alpha;
            public double X;
            public double Xvcc;

            public double Xc;
            public double XB;
            public double XCE;
            public double Pvc;
            public double Dj;

            public string Regime;
           
            public double Wa;
            public double Wm;

            public double Lwi;

            public double Tvc;
            public double Cvc;
            public double Mvc;

            public double PeakFrequency;

            public string CLAUSE7;
            public double C2;

            public double Mo;
            public double Lg;
            public double Lpi;
            public double Ps;
            public double Fs;

            public double DeltaTL;
            public double Fr;
            public double Fo;

            public double Fg;

            public double rhos;
            public double LpAe1m;
            public double Reduction;
            public double PredicatedNoise;
            public double Cn;

        }

        #region "Structures specific to new sizing wizard"
        /// <summary>
        /// Gathers the wizard input: method version, unit choices, fluid, valve and pipe data,
        /// limits, and lookup tables. Copying this struct copies the DataTable references, not the
        /// tables, so rows changed through any copy are seen by every copy.
        /// </summary>
        public struct sizingDataFromUserInput
        {
            /// <summary>
            /// Stored as int; compare it with the enum through a cast, as in
            /// (SizingMethodVersion)2012 == SizingMethodVersion.V_2012.
            /// </summary>
            public int SizingMethodVersion;
            public double defaultMaxLiquidVelocity;
            public double defaultMaxSoundLevel;

            public int FluidState;
            public string flowType;
            public double valveDiameterStandardUnit;
            public int calculationType;
            public int twoPhaseCalculationMethod;
            public bool isCalculatePressureDrop;
            public bool isCalculateOutletPressure;

            //unit indexes
            public long pressureUnit;
            public long vaporPressureUnit;
            public long criticalPressureUnit;
            public long temperatureUnit;
            /// <summary>
            /// Unlike the long indexes around it, this unit is a string and defaults to null.
            /// </summary>
            public string valveSizeUnit;
            public long velocityUnit;
            public long densityUnit;

            //fluid properties
            public string fluidName;
            public string fluidType;
            public double valveSize;
            public int valveSizeID;
            public double Cn;
            public string valveLine;
            public double ratedCV;

            public double inletPipeSize;
            public double outletPipeSize;

            public double inletPipeOD;
            public double outletPipeOD;
            public double inletPipeWallThickness;
            public double outletPipeWallThickness;
            public int percentOpenLimit;
            public double velocityTolerence;
            public double velocityLimit;
            public bool IsPreliminaryCalculation;

            /// <summary>
            /// Every table is null in a default instance. Each must be assigned before its Rows are
            /// read, or the access throws NullReferenceException.
            /// </summary>
            public DataTable dtFlData;
            public DataTable dtXtData;
            public DataTable dtFdData;
            public DataTable dtCvData;

            public DataTable dtSigmaMRData;

            public DataTable dtTwoPhaseFm;
            public DataTable dtOrificeData;
            public DataTable dtOrificeFd;

            public DataTable dtPipeData;
            public DataTable dtMultistageCiData;
            public DataTable dtMultistageHoleData;
            public DataTable dtMultistageHoleDia;

            public int CurServiceCondition;
            public double PreliminaryFL;
            public double Av;

            public double dref_sigma;
            public double p1pvref_sigma;
            public double a_sigma;

            /// <summary>
            /// These are two independent bools, and nothing here stops both from being true. Stages
            /// and k_Factor below are ints, so neither can hold a fractional value.
            /// </summary>
            public bool ISMultistageTrimFixedArea;
            public bool ISMultistageTrimIncreasingArea;

            public int Stages;
            public int k_Factor;
            public string TwoPhaseFirstFluid;
            public string TwoPhaseSecondFluid;
        }
        #endregion
    }
}
