/*
 * Holds the nested enumerations of the partial class CommonShared, which other code uses as named
 * int constants in place of raw numbers. No enum declares a base type or carries [Flags], so each
 * one is backed by int and its members are compared by value alone. Where several names share a
 * value they are interchangeable: an equality test for one is true for all of them, a switch can
 * label only one, and ToString on that value returns one of the names with no fixed choice. An
 * enum that has no member equal to 0 still defaults to 0, which has no name and prints as "0".
 */
using System;

namespace Shared
{
    /// <summary>
    /// Enumerations shared by all parts. Members that share a value are the names that different
    /// parts of the code use for the same thing. Ids of database rows (attributes, products,
    /// units, states ...) are given explicitly.
    /// </summary>
    public static partial class CommonShared
    {
        #region Enums

        /// <summary>
        /// Neither member is 0, so a field of this type that is never set reads 0 and matches
        /// neither Airset nor TubingAndFitting.
        /// </summary>
        public enum Accessories
        {
            Airset = 1,
            TubingAndFitting = 2
        }

        /// <summary>
        /// Only four distinct values exist: 0, 3, 4 and 7. OneOptionRemain, Conflict and FormError
        /// are all 3, and FormNew, Modified and Success are all 4. A test for Success is therefore
        /// also true for a status set as FormNew or Modified. The numbers 1, 2, 5 and 6 have no
        /// name.
        /// </summary>
        public enum ActionStatus
        {
            None = 0,
            OneOptionRemain = 3,
            Conflict = 3,
            FormError = 3,
            FormNew = 4,
            Modified = 4,
            Success = 4,
            Warning = 7
        }

        /// <summary>
        /// Values run from 1 to 5 with no repeats, and 0 has no member. The leading underscore
        /// makes names that begin with a digit legal identifiers.
        /// </summary>
        public enum ActuatorModel
        {
            GPA991585_45 = 1,
            GPA991_585_105 = 2,
            _375_450 = 3,
            _585_30 = 4,
            _87_35 = 5
        }

        public enum ActuatorType
        {
            /// <summary>
            /// None, NoSelection and Unknown are all 0, which is also the default of an unset
            /// field. Any of the three names therefore matches an actuator type that was never set.
            /// </summary>
            None = 0,
            NoSelection = 0,
            Unknown = 0,
            GPAV4KADSBR = 1,
            GPAV2KADSBR = 2,
            GPAS2KADSBR = 3,
            GPAS4KADSBR = 4,
            PneumaticRackAndPinion = 5,
            PneumaticRackPinionNext = 6,
            PneumaticScotchYoke = 7,
            ElectricOpen = 8,
            Fail_Safe_Spring_Diaphragm_Piston = 9,
            Fail_Safe_Spring_Piston = 10,
            PneumaticClose = 11,
            PneumaticOpen = 12,
            PneumaticScotchYokeNext = 13,
            Diaphragm = 14,
            EASYDRIVE_L = 15,
            ElectricClose = 16,
            /// <summary>
            /// This member is 60002 rather than the next number in the run, so 17 has no name.
            /// SPRINGRETURN below is also 60002, so the two names are one value. 60002 is also the
            /// number of Product.PS and Product.Actuator_Desktop.
            /// </summary>
            Fail_Safe_Spring_Diaphragm = 60002,
            Fisher = 18,
            LegFineMatic = 19,
            Pneumatic_Piston_Actuator_Double_Acting_Actuator_Sizing = 20,
            Pneumatic_Piston_Actuator_Single_Acting_Actuator_Sizing_Spring_Close = 21,
            SRV_ACTUATOR = 22,
            Spring_Diaphragm_Actuator_Single_Acting_Low_Opening_Pressure = 23,
            Spring_Diaphragm_Type_Actuator_Direct_Acting_Disc = 24,
            Spring_Diaphragm_Type_Actuator_Reverse_Acting_Disk = 25,
            ValTorqueV250_V3000 = 26,
            ValTorqueV5000_V250_E = 27,
            AccordV2K = 28,
            /// <summary>
            /// 60003 lies outside the 1 to 44 run and leaves 29 without a name. DOUBLE_ACTING on
            /// the next line is 30, a different value, so the two spellings do not compare equal.
            /// 60003 is also the number of Product.HM.
            /// </summary>
            DOUBLEACTING = 60003,
            DOUBLE_ACTING = 30,
            HYDRAULICDA = 31,
            HYDRAULICSR = 32,
            JIII_Solenoid_valve_Large_NAMUR_91003 = 33,
            JII_Solenoid_valve_Large_D_91004 = 34,
            PNEUMATIC_SINGLE_EFFECT = 35,
            RACK_PINION_SEGMENT = 36,
            RSLT = 37,
            SINGLE_ACTING = 38,
            /// <summary>
            /// Equal to Fail_Safe_Spring_Diaphragm, so a switch cannot have case labels for both,
            /// and 39 is left without a name.
            /// </summary>
            SPRINGRETURN = 60002,
            Solenoid_valve_NAMUR_D4401 = 40,
            Solenoid_valve_Small_D_D4400 = 41,
            Special = 42,
            VL200 = 43,
            VL200_RACK_PINION_ADAPTER = 44
        }

        /// <summary>
        /// Eight distinct values from 1 to 8, with 0 unnamed. LOGINUSERID (6) and USERID (8) are
        /// separate values.
        /// </summary>
        public enum AppDataParamName
        {
            ULID = 1,
            LOGINDATE = 2,
            CLOCKCOUNTER = 3,
            SERVERCONNECTDATE = 4,
            LAUNCHAPP = 5,
            LOGINUSERID = 6,
            OFFLINEDATE = 7,
            USERID = 8
        }

        /// <summary>
        /// The digit prefixes make the names legal and match their values. _0LICENSEEXPIRED is 0,
        /// so it is also what an unset AppFlag reads as.
        /// </summary>
        public enum AppFlag
        {
            _0LICENSEEXPIRED = 0,
            _1LOAD = 1
        }

        /// <summary>
        /// Every member is an id from 30001 to 30280, rising by one in declaration order. The one
        /// exception is BodySize, which takes ValveSize's value and leaves 30014 without a name. A
        /// row id held as an int can be cast directly: (Attributes)30069 is ActuatorType, and
        /// (Attributes)30014 prints as the bare number.
        /// </summary>
        public enum Attributes
        {
            ValveActuatorCoupling = 30001,
            ValveSize = 30002,
            ActuatorSize = 30003,
            AirSupplyEquivalent = 30004,
            BodySizeInlet = 30005,
            BodySizeOutlet = 30006,
            /// <summary>
            /// Attributes.ActuatorModel (30007) is a member of this enum, not the nested
            /// ActuatorModel enum. Inside CommonShared the bare name ActuatorModel means the enum
            /// type, so this member must be written with the Attributes qualifier.
            /// </summary>
            ActuatorModel = 30007,
            ActuatorHousing = 30008,
            SpringRange = 30009,
            ValveSizeFlowCoefficient = 30010,
            /// <summary>
            /// This is 30011, a different value from ActuatorSize (30003). Names that differ only
            /// in case or underscores are not aliases in this enum.
            /// </summary>
            ACTUATOR_SIZE = 30011,
            AvailableTorque = 30012,
            Att_StagesMultiStage = 30013,
            /// <summary>
            /// Defined from ValveSize, so it is 30002 and follows ValveSize if that changes. It is
            /// the only alias in the enum: (int)Attributes.BodySize is 30002, not 30014.
            /// </summary>
            BodySize = ValveSize,
            PctOpenPer = 30015,
            Size = 30016,
            CRANELINEACCESSORIES = 30017,
            CustomTrim = 30018,
            ATActuator_FailSafeMode = 30019,
            BODY_DRILLING = 30020,
            NumberofStages_AttrId = 30021,
            TrimStyle = 30022,
            ValveSeries = 30023,
            WeatherProof = 30024,
            AvailableAirSupply = 30025,
            FluidPhase = 30026,
            PortConfiguration = 30027,
            RatedCv = 30028,
            Style_TYP_TopFlangeType = 30029,
            Trim = 30030,
            TrimCharacteristic = 30031,
            TrimSize = 30032,
            Action = 30033,
            ActuatorBodyMaterial = 30034,
            ActuatorCoating = 30035,
            ActuatorMounting = 30036,
            CavitationAndFlashingWarningMessage = 30037,
            CavitationLimitStagesorStages = 30038,
            FlowCoefficient = 30039,
            FlowDirection = 30040,
            FluidServices = 30041,
            NumOfStems = 30042,
            /// <summary>
            /// Attributes.Valve is 30043, while Product.Valve is 60001 and ProductType.Valve is
            /// 50002. Casting one of these into another's type through int gives a different member
            /// or none at all.
            /// </summary>
            Valve = 30043,
            ActuatorOperation = 30044,
            BodyMatPrsrRatingDoubleHyd = 30045,
            BodyMatPrsrRatingSpringAir = 30046,
            BodyMatPrsrRatingSpringHyd = 30047,
            D005_KE_STROKETEST = 30048,
            HydAirEndTorque = 30049,
            HydSpringEndTorque = 30050,
            HydStrokeTimingAt0Degree = 30051,
            HydStrokeTimingAt90Degree = 30052,
            HydTorqueAt0Degree = 30053,
            HydTorqueAt90Degree = 30054,
            LeakageRateMI52 = 30055,
            MAterialReqSpl = 30056,
            Pct20sFlow = 30057,
            PortSize = 30058,
            PressureRating = 30059,
            RetainerType = 30060,
            StrokeTimingDBAt90Degree = 30061,
            StrokeTimingSRAt0Degree = 30062,
            TorqueAt0Degree = 30063,
            TorqueAt90Degree = 30064,
            TrimCode = 30065,
            VALVE_STYLE = 30066,
            ValveConstructionType = 30067,
            Accessories = 30068,
            ActuatorType = 30069,
            Application = 30070,
            BonnetType = 30071,
            Characteristic = 30072,
            Configurations = 30073,
            Downstream_Pressure_Location = 30074,
            EndConnection = 30075,
            Fluid_FluidType = 30076,
            Groove = 30077,
            HizSeal = 30078,
            LEAKAGE_CLASS = 30079,
            LeakageClass = 30080,
            MAterialReqSpl1 = 30081,
            OutEndConnectionCode = 30082,
            Series = 30083,
            Set_Point_Location = 30084,
            Style_TYP_Orificekit = 30085,
            Style_TYP_Orificekit_Size = 30086,
            Style_TYP_Orificekit_Size2 = 30087,
            Style_TYP_Orificekit_Size3 = 30088,
            Style_TYP_Orificekit_Size4 = 30089,
            ValveClass = 30090,
            ValveType = 30091,
            Valve_outlet_connection_size = 30092,
            _10B_ScrewThreadPipeSize = 30093,
            AsaRating = 30094,
            BONNET_STYLE = 30095,
            CV = 30096,
            D002_KE_BODYSIZE = 30097,
            D019_TransTor_FlowDirection = 30098,
            EndConSize = 30099,
            EndConnectionSize = 30100,
            FlowCharacteristic = 30101,
            INLET_WELD_STYLE = 30102,
            OUTLET_WELD_STYLE = 30103,
            PO100 = 30104,
            PkExtensionMaterial = 30105,
            Spec_FlowCharacteristic = 30106,
            Spec_TrimType = 30107,
            ThreeWayValveType = 30108,
            UpperPlug = 30109,
            /// <summary>
            /// This is 30110, not the ValveSize value 30002, so VALVESIZE and ValveSize do not
            /// compare equal. The same holds for LeakageClass (30080) and LEAKAGE_CLASS (30079),
            /// RatedCv (30028) and RatedCV (30146), and Size (30016) and SIZE (30228).
            /// </summary>
            VALVESIZE = 30110,
            X11129_2 = 30111,
            _8086_BodyMaterial = 30112,
            ActSerSpeFreqTorFacReqTorque = 30113,
            Actuator_Power_Supply = 30114,
            Additionalvisualindication = 30115,
            AlarmHistory = 30116,
            AppCV = 30117,
            AppCageSize = 30118,
            AuxiliaryVisualAlarms = 30119,
            AuxiliaryVisualAlarmsLocalDataViewInterface = 30120,
            BALANCED_TRIM = 30121,
            BODYSIZENUM3 = 30122,
            BodyStyle_AttrId = 30123,
            Body_Direction_Type = 30124,
            Body_FlowDirection_AttrId = 30125,
            Body_RatingClass_AttrId = 30126,
            BonnetExtensionType = 30127,
            CUSTOM_ALLOWABLE_LEAKAGE = 30128,
            DB2TypeSpecification = 30129,
            DBLVALUE = 30130,
            Desired_Cv = 30131,
            Diameter_AttrId = 30132,
            ExcelNumber = 30133,
            FinalActionSpring = 30134,
            FlangeFace = 30135,
            LocalDataCollectionViewInterface = 30136,
            MassVolumetricBasis = 30137,
            MinmumNeededCv = 30138,
            ModelCode = 30139,
            NetworkConnectivity = 30140,
            NumOfStemsTrim = 30141,
            PARABOLICCV = 30142,
            PositionerMandatory = 30143,
            PressureClass = 30144,
            QUICKOPENINGCV = 30145,
            RatedCV = 30146,
            RemoteMonitoring = 30147,
            RequiredTorque = 30148,
            SeatRetainer_AttrId = 30149,
            ShutOffClass = 30150,
            SmartConnectivity = 30151,
            Spec_RatedCV = 30152,
            StFamily = 30153,
            Style = 30154,
            TRIMSIZENUM3 = 30155,
            TrimSize_AttrId = 30156,
            TrimType = 30157,
            ValveApplication = 30158,
            ValveSizePrimary = 30159,
            Visualwarning = 30160,
            VolumeTank = 30161,
            X11127_1037 = 30162,
            _23_Media = 30163,
            cvBodySize = 30164,
            ActuatorExecution = 30165,
            BODYMATERIAL = 30166,
            BODYSIZE_OUTLET = 30167,
            BVSize = 30168,
            Ball_CharacterizedCageAssembly = 30169,
            Body = 30170,
            BodyDesign = 30171,
            BodyStyle = 30172,
            BodyUtilityServices = 30173,
            Body_Style_Type = 30174,
            BonnetMaterial = 30175,
            CONTROLVALVECHARACTERISTIC = 30176,
            Cavitation = 30177,
            Comments = 30178,
            CutOff = 30179,
            CvDesignTravel = 30180,
            D001_TRANSTOR_ENDEND_BOUNETTYPE = 30181,
            DBType = 30182,
            DSV = 30183,
            DesignCode = 30184,
            Diagnostics = 30185,
            ESTIMATED_CV = 30186,
            EnclosureRating = 30187,
            EndConType = 30188,
            EndConnectionClass = 30189,
            EndConnectionStyle = 30190,
            Flashing = 30191,
            FlowChar = 30192,
            FlowDirAttribute = 30193,
            Gauges = 30194,
            HA_Actuator_Maximum_Torque_Available_End_Close_Pneumatic = 30195,
            HA_Actuator_Maximum_Torque_Available_End_Close_Spring = 30196,
            HA_Actuator_Maximum_Torque_Available_End_Open_Pneumatic = 30197,
            HA_Actuator_Maximum_Torque_Available_Start_Clos_Pneumt = 30198,
            HA_Actuator_Maximum_Torque_Available_Start_Clos_Spring = 30199,
            HA_Actuator_Maximum_Torque_Available_Start_Open_Pneumatic = 30200,
            HighNoise = 30201,
            InDiameter = 30202,
            InPipeSchedule = 30203,
            LIMIT_SWITCH_VOLTAGE = 30204,
            MODEL = 30205,
            MaterialBonnet = 30206,
            Must_Divert_For_Noise_Isolation = 30207,
            NoiseAtmosDist3Ft = 30208,
            NoiseLimit = 30209,
            OutDiameter = 30210,
            OutPipeSchedule = 30211,
            PARABOLICKD = 30212,
            PERCENTOPEN = 30213,
            PackingMaterial = 30214,
            PlugMaterial = 30215,
            PositionerAttGroup5 = 30216,
            PressureInclass = 30217,
            ProductType = 30218,
            ProductionType = 30219,
            Protocol = 30220,
            QUICKOPENINGKD = 30221,
            REFATTGGROUP5 = 30222,
            /// <summary>
            /// 30223 is distinct from RequiredTorque (30148); the spelling alone picks the id.
            /// </summary>
            REQUIREDTORQUE = 30223,
            RETURN_BENDS_TYPE = 30224,
            RatingGroup = 30225,
            RequiredProduct = 30226,
            Rto_ValveSizeMultiStageNoise_AttrId = 30227,
            SIZE = 30228,
            Service = 30229,
            SizeinInches = 30230,
            SpecialCkt = 30231,
            StSeatMaterial = 30232,
            StSeriesCode = 30233,
            Tagging = 30234,
            ThreeWayValveCombination = 30235,
            TrimFlowCharacteristics = 30236,
            Upper = 30237,
            ValveModel = 30238,
            ValveStyle = 30239,
            WIDENAME = 30240,
            WIDTH = 30241,
            WIDTHNAME = 30242,
            _10C_ConnectionEndStyle = 30243,
            actuatorservice = 30244,
            ACTUATORCONSTRUCTION = 30245,
            ATActuator_SupplyAir = 30246,
            ATTR_CORE_STYLE = 30247,
            ATTR_HEATER_ELEMENTS = 30248,
            ATTR_NUMBER_OF_CORE = 30249,
            ATTR_NUMBER_OF_SECTIONS = 30250,
            ActuatorSelection = 30251,
            AmbTemp = 30252,
            BODY_PASS = 30253,
            CageModel = 30254,
            Configkey = 30255,
            DBQTYGROUP4 = 30256,
            DIFFERENTIALPRESSURE = 30257,
            Description = 30258,
            /// <summary>
            /// 30259 differs from both FlowCharacteristic (30101) and Spec_FlowCharacteristic
            /// (30106).
            /// </summary>
            FLOWCHARACTERISTIC = 30259,
            FLOW_DIRECTION = 30260,
            FLSCONN = 30261,
            GasketMaterial = 30262,
            /// <summary>
            /// GasketMatrial (30263) and GasketMaterial (30262) are separate ids. So are
            /// PackingMatrial (30270) and PackingMaterial (30214), so the exact spelling decides
            /// which id is compared.
            /// </summary>
            GasketMatrial = 30263,
            InnerValveassembly = 30264,
            LINEARCV = 30265,
            MaterialCertCode = 30266,
            MaterialGroupStr = 30267,
            NoofStages = 30268,
            PERCENTOPEN_PERCENTSCALE = 30269,
            PackingMatrial = 30270,
            PortDesign = 30271,
            SeatDia = 30272,
            ShutOffPressure = 30273,
            Spec_ValveModel = 30274,
            StSeriesCodeTest = 30275,
            StandardMaterialDescVal = 30276,
            Style_TYP_ValveSize = 30277,
            TemperatureRating = 30278,
            TrimCharacter = 30279,
            /// <summary>
            /// This is the highest id in the enum. The run from 30001 has a single gap, at 30014,
            /// so a new member with the next free number keeps every value unique.
            /// </summary>
            Trim_Size = 30280
        }

        public enum AttributeValue
        {
            /// <summary>
            /// This is the only member. An unset field of this type is 0, which has no name.
            /// </summary>
            ServiceOpenClose = 1
        }

        public enum Balancing
        {
            /// <summary>
            /// Values 1 to 3. Default 0 is none of the three balancing kinds.
            /// </summary>
            NoseGuideBalanced = 1,
            Pilot = 2,
            SingleSeatBalanced = 3
        }

        public enum BonnetExtensionType
        {
            /// <summary>
            /// BonnetExtensionType.Standard and BonnetType.Standard are both 1. The types differ,
            /// so comparing one with the other needs a cast.
            /// </summary>
            Standard = 1
        }

        public enum BonnetType
        {
            Standard = 1
        }

        public enum CalculationType
        {
            /// <summary>
            /// Values 1 to 6, each distinct. The default 0 has no name, so an unset calculation
            /// type matches none of them, Reverse included.
            /// </summary>
            SURGE = 1,
            CVCALCULATION = 2,
            GAS_STEAM_POWER_NORMAL = 3,
            P1CALCULATION = 4,
            PVCALCULATION = 5,
            Reverse = 6
        }

        public enum CavitationAndFlashingWarningMessage
        {
            /// <summary>
            /// NoWarning is 1, not 0. A default-valued field is therefore neither NoWarning nor
            /// WarningOfFlowConditions.
            /// </summary>
            NoWarning = 1,
            WarningOfFlowConditions = 2
        }

        public enum ChargeType
        {
        }

        /// <summary>
        /// The company lists show an id's string as the company's name (31001, the seeded profile's
        /// company); the line item lists a site for JALRIVAN only.
        /// </summary>
        public enum CompanyName
        {
            /// <summary>
            /// Shares 31001 with JALRIVAN. A test against either name is true for both, and
            /// ToString on 31001 may return either name.
            /// </summary>
            FisherAndPelvato = 31001,
            JALRIVAN = 31001,
            /// <summary>
            /// 31001 and 31002 are the only values. Casting any other int gives a value with no
            /// name.
            /// </summary>
            Mimelix = 31002
        }

        public enum ComponentCategory
        {
            /// <summary>
            /// Valve is 2 here and in ComponentList, but ComponentsType.VALVE is 1 and
            /// ComponentType's 2 is MATERIAL. Numbers do not carry across these similarly named
            /// enums.
            /// </summary>
            Actuator = 1,
            Valve = 2
        }

        public enum ComponentList
        {
            FlowMeter = 1,
            Valve = 2
        }

        public enum ComponentsType
        {
            VALVE = 1
        }

        public enum ComponentType
        {
            /// <summary>
            /// Actuator is 1 here and in ComponentCategory. ValtekCustomTrim is 3 and has no
            /// counterpart in the other component enums.
            /// </summary>
            Actuator = 1,
            MATERIAL = 2,
            ValtekCustomTrim = 3
        }

        public enum ComponentTypes
        {
            Piping = 1
        }

        public enum ConfigCodes
        {
            DegPct = 1,
            Stroke = 2
        }

        public enum ConnectionMode
        {
            /// <summary>
            /// This is the only member, used under its name as spelled. Default 0 has no name.
            /// </summary>
            OflflineSingleUser = 1
        }

        /// <summary>
        /// Only three values exist: Default (0), the eight names set to 1 and the eight set to 2. A
        /// switch over a ConnectionType can have at most three case labels. For example, Master,
        /// Primary and Configurator are one value, and Local, ReadOnly and SqlServerConnection are
        /// another.
        /// </summary>
        public enum ConnectionType
        {
            Default = 0,
            OfflineDefaultDB = 1,
            Master = 1,
            All = 1,
            VAPropertyDB = 1,
            Application = 1,
            CommonData = 1,
            Configurator = 1,
            Primary = 1,
            Local = 2,
            MainDB = 2,
            OfflineGlobalDB = 2,
            ValveSunit = 2,
            ReadOnly = 2,
            Secondary = 2,
            User = 2,
            SqlServerConnection = 2
        }

        public enum ControlMechanism
        {
            Manual = 1,
            ManualAir = 2
        }

        public enum CostCalculationMethod
        {
            FullSetController_REQTYPART_EA = 1
        }

        /// <summary>
        /// Default and Dollar are the same 1, 2 has no name, and Rupee is 3. A value set as Default
        /// therefore prints as one of Default or Dollar.
        /// </summary>
        public enum Currency
        {
            Default = 1,
            Dollar = 1,
            Rupee = 3
        }

        public enum CVModels
        {
            XL = 1
        }

        /// <summary>
        /// LBCUFT is 324 and Gmcc is 143. Neither equals UOM.KG_M3 or UnitofMeasure.DENSITY_Kg_M3,
        /// which are both 191.
        /// </summary>
        public enum DensityUnits
        {
            LBCUFT = 324,
            Gmcc = 143
        }

        public enum DesignTypeValue
        {
            Custom = 1,
            SpringDiaphrmPneumatic = 2
        }

        /// <summary>
        /// EquipmentPriceWithAdders and OnAdderNConfigOptics share 60541, while the other members
        /// are small numbers. The distinct values are 1, 3, 5 and 60541, and 2, 4 and 0 have no
        /// name.
        /// </summary>
        public enum DiscountApplicableOn
        {
            OnConfigOpticsOnly = 1,
            EquipmentPriceWithAdders = 60541,
            ListPriceAdders = 3,
            OnAdderNConfigOptics = 60541,
            OnAddersOnly = 5
        }

        /// <summary>
        /// Eight names over four values: 1 (ADDERBOTHCOMPONENTPRICE, MarkUpOnly), 3 (PERCENTAGE,
        /// Percentage, Standard, PercentMarkUpOverPrice), 5 (Custom) and 7 (Discount). A test for
        /// Standard is therefore also true for any of the percentage names.
        /// </summary>
        public enum DiscountTypes
        {
            ADDERBOTHCOMPONENTPRICE = 1,
            MarkUpOnly = 1,
            PERCENTAGE = 3,
            Percentage = 3,
            Custom = 5,
            Standard = 3,
            Discount = 7,
            PercentMarkUpOverPrice = 3
        }

        public enum drawingLayerAttributes
        {
        }

        public enum DrawingPartNoAttributes
        {
            /// <summary>
            /// 30301 lies above the 30001 to 30280 range of Attributes, so this value never equals
            /// an attribute id.
            /// </summary>
            DwgPN_Body = 30301
        }

        public enum DynamicValue
        {
            /// <summary>
            /// Values 1 and 2. An unset field is 0 and matches neither state.
            /// </summary>
            MaterialNotIdentified = 1,
            DynamicValueNotSet = 2
        }

        public enum ErrorMessageIDs
        {
            ProductRule = 1,
            RuleSet = 2
        }

        public enum EstTravel
        {
            Percent = 1
        }

        /// <summary>
        /// Line_Item is 1 and Project is 2. The underscore in Line_Item is part of the name that
        /// ToString prints.
        /// </summary>
        public enum ExportType
        {
            Line_Item = 1,
            Project = 2
        }

        public enum FailPosition
        {
        }

        public enum FailSafeMode
        {
            /// <summary>
            /// These ids are in the 70000 range, like the values of FlowDirection and
            /// TrimCharacteristic. None of those three enums repeats another's number.
            /// </summary>
            FAIL_CLOSE = 70035,
            FAIL_OPEN = 70036
        }

        public enum Fields
        {
            /// <summary>
            /// OtherEntry is 9999, far from the small codes used elsewhere. It is the only member.
            /// </summary>
            OtherEntry = 9999
        }

        /// <summary>
        /// Twenty-two names over four values: 1 for the numeric names, 2 for the text names, 3 for
        /// the boolean names and 4 for the date names. Alphanumeric, Bit and CheckBox share 3 with
        /// Boolean, so Alphanumeric does not compare equal to Text. Default 0 is no field type.
        /// </summary>
        public enum FieldType
        {
            Integer = 1,
            Number = 1,
            intType = 1,
            Int = 1,
            NUMBER = 1,
            Numeric = 1,
            Text = 2,
            String = 2,
            stringType = 2,
            Varchar = 2,
            CHARACTER = 2,
            Boolean = 3,
            Bool = 3,
            boolType = 3,
            BOOLEAN = 3,
            Alphanumeric = 3,
            Bit = 3,
            CheckBox = 3,
            DateTime = 4,
            dateTimeType = 4,
            Date = 4,
            DATE = 4
        }

        public enum FilterProjectOption
        {
            /// <summary>
            /// All and Allquotes are both 2, and the others run from 3 to 9. Neither 0 nor 1 has a
            /// name, so a default-valued filter matches no option.
            /// </summary>
            All = 2,
            Allquotes = 2,
            Last2Months = 3,
            Last6Months = 4,
            LastMonth = 5,
            ThisMonth = 6,
            ThisWeek = 7,
            ThisYear = 8,
            Today = 9
        }

        public enum FlowAction
        {
            FlowToOpen = 1
        }

        public enum FlowDirection
        {
            /// <summary>
            /// FlowUnder (70016) is numbered below FlowOver (70017), so declaration order is not
            /// numeric order. Sorting by value puts FlowUnder first.
            /// </summary>
            FlowOver = 70017,
            FlowUnder = 70016
        }

        public enum FlowForceAction
        {
            SeatingForceActionFTOC = 1
        }

        public enum FluidNames
        {
            Other_Fluid = 1
        }

        public enum FluidState
        {
            /// <summary>
            /// Gas and Vapor are both 8002, so a vapor state tests equal to gas. 8001 and 8002
            /// match FluidStateList and GetValueID.FluidState_Gas, so a cast through int between
            /// these types lands on the matching name. 8003 (MultiPhase) exists only in
            /// FluidStateList.
            /// </summary>
            Liquid = 8001,
            Gas = 8002,
            Vapor = 8002
        }

        public enum FluidStateList
        {
            Liquid = 8001,
            Gas = 8002,
            MultiPhase = 8003
        }

        public enum FluidType
        {
            /// <summary>
            /// LIQUID is 1 and GAS is 3, so 2 has no name. Other is the only member outside 1 to 7.
            /// </summary>
            LIQUID = 1,
            // A fluid the Custom Fluid dialog defines: the type it saves such a fluid with.
            Other = 50277,
            GAS = 3,
            PseudoMixture = 4,
            TWOPHASE = 5,
            STANDARD = 6,
            NOT_APPLICABLE = 7
        }

        public enum FluidTypes
        {
            /// <summary>
            /// Gas is 1 here, but 3 in FluidType and 8002 in FluidState. A Gas cast from this type
            /// into another names something else: (FluidType)(int)FluidTypes.Gas is LIQUID.
            /// </summary>
            Gas = 1,
            MultiPhase = 2,
            Steam = 3
        }

        public enum ForceStatus
        {
        }

        public enum FormMode
        {
            /// <summary>
            /// Forty names over seventeen values: 0, 1, 2, 3, 4, 7, 8, 10 to 15, 17, 19, 20 and 23.
            /// Unknown and NA are 0, the default. The group at 2 holds View, Insert, Saved and
            /// FillData besides the edit names, so a mode set as View tests equal to Edit.
            /// </summary>
            Unknown = 0,
            NA = 0,
            New = 1,
            Add = 1,
            NEW = 1,
            ADD = 1,
            ADDNEW = 1,
            AddNew = 1,
            Create = 1,
            Edit = 2,
            Modify = 2,
            MODIFY = 2,
            EDIT = 2,
            Update = 2,
            Copy = 3,
            Duplicate = 3,
            COPY = 3,
            /// <summary>
            /// View is 2, the value of Edit, Modify and Update. READ, Read, Select and List are 4.
            /// </summary>
            View = 2,
            READ = 4,
            Read = 4,
            Insert = 2,
            Saved = 2,
            Select = 4,
            Browse = 7,
            Delete = 8,
            FillData = 2,
            PartSelection = 10,
            Preview = 11,
            Revert = 12,
            AddEdit = 13,
            Blank = 14,
            Get = 15,
            List = 4,
            NewRev = 17,
            /// <summary>
            /// RevEdit is 3 and so equals Copy and Duplicate, while NewRev is a separate 17.
            /// </summary>
            RevEdit = 3,
            SEARCH = 19,
            SET = 20,
            /// <summary>
            /// SavedQuotes and UpdateAll are 7, the same as Browse. Delete alone is 8.
            /// </summary>
            SavedQuotes = 7,
            UpdateAll = 7,
            Wizard = 23
        }

        public enum FrequencyType
        {
            /// <summary>
            /// Values 1 to 7, each distinct. All is 6 and LastWeek is 7, and 0 has no name.
            /// </summary>
            Monthly = 1,
            Quarterly = 2,
            Daily = 3,
            Weekly = 4,
            Yearly = 5,
            All = 6,
            LastWeek = 7
        }

        public enum GetValueID
        {
            /// <summary>
            /// FluidState_Gas is 8002, the value of FluidState.Gas and FluidStateList.Gas, while
            /// the other members are 1 to 4.
            /// </summary>
            CalculationType_Flowrate = 1,
            CalculationType_Inlet = 2,
            CalculationType_Outlet = 3,
            FluidState_Flashing = 4,
            FluidState_Gas = 8002
        }

        public enum GlobalTextRecord
        {
            CallFactory = 50038
        }

        public enum ITPCategory
        {
            /// <summary>
            /// General is 0, so an ITPCategory field that is never set reads as General.
            /// </summary>
            General = 0
        }

        public enum ITPFor
        {
            /// <summary>
            /// Each name has its own value from 1 to 9. Project (1), PROJECT (3) and
            /// ITP_For_Project (8) do not compare equal.
            /// </summary>
            Project = 1,
            Lineitem = 2,
            PROJECT = 3,
            General = 4,
            ITP_For_Parent = 5,
            Standalone = 6,
            User_Library = 7,
            ITP_For_Project = 8,
            ITP_Line_Item = 9
        }

        public enum ITPGridColumn
        {
            /// <summary>
            /// Numbers 1 to 19 are each used once. Agency1 to Agency4 are 1 to 4 here, but 8 to 11
            /// in tblITP_Link and 10 to 13 in tblITP_DTL, so a value only has meaning within its
            /// own type.
            /// </summary>
            Agency1 = 1,
            Agency2 = 2,
            Agency3 = 3,
            Agency4 = 4,
            Item_Desc = 5,
            Quality_Plan_Desc = 6,
            SubItem_Desc = 7,
            AcceptanceCriteria = 8,
            AdditionalNotes = 9,
            CheckUnCheck = 10,
            ProcedureReference = 11,
            Standards = 12,
            VerifyingDocuments = 13,
            Extent_Of_Inspection = 14,
            ITP_ISA_Agency_1 = 15,
            ITP_ISA_Agency_2 = 16,
            ITP_ISA_Agency_3 = 17,
            ITP_ISA_Agency_4 = 18,
            CATEGORY_ID = 19
        }

        public enum ITPRelation
        {
            ITP_DTL = 1,
            ITPSurveillanceAgencyRef = 2
        }

        public enum ITPType
        {
            Standard = 18101
        }

        public enum LabelCodes
        {
            Linear = 1,
            One = 2,
            Other = 3
        }

        public enum Language
        {
            /// <summary>
            /// ENGLISH and Eng are the same 1 and compare equal.
            /// </summary>
            ENGLISH = 1,
            // The two-phase gas's name is read under this one: the seed's English strings are language 1.
            Eng = 1
        }

        public enum LanguageValue
        {
            /// <summary>
            /// Three consecutive numbers, 4024 to 4026. Casting any other int gives a value with no
            /// name.
            /// </summary>
            Caviation_Initiation = 4024,
            Cvc = 4025,
            Cvc_Regime_I = 4026
        }

        public enum LeadTimeType
        {
            /// <summary>
            /// None is 0, so an unset lead-time type is None. The others run 1 to 4.
            /// </summary>
            None = 0,
            Max = 1,
            Min = 2,
            Stocking = 3,
            Manufacturing = 4
        }

        public enum LineItemAccessories
        {
            FreePowers = 1
        }

        public enum LineItemInformation
        {
            LineItemAttribute = 1,
            POSRevNo = 2
        }

        /// <summary>
        /// A line item is saved with 0: open and unlocked, a draft. Record > Order locks it with 1:
        /// won, shaded in the Project Manager, and the status that is synchronised to the server.
        /// </summary>
        public enum LineitemStatus
        {
            /// <summary>
            /// Only 0 and 1 exist: Active, Draft, Unlocked, NEW and Open are 0, and Locked, Won and
            /// P are 1. Since 0 is also the default, a status that was never set tests equal to
            /// Draft and Open.
            /// </summary>
            Active = 0,
            Draft = 0,
            Locked = 1,
            Unlocked = 0,
            Won = 1,
            NEW = 0,
            Open = 0,
            P = 1
        }

        /// <summary>
        /// The preferences list the site ManufacturingSite for every company but Mimelix, and the
        /// line item lists Bramelix for company 1 and reads the rules of its column Location1: one site.
        /// The project screen sets the currency for the countries Usercanada and Userindia (their
        /// CountryID).
        /// </summary>
        public enum ManufacturingSite
        {
            /// <summary>
            /// Bramelix and ManufacturingSite are both 1. DefaultManSite is 2 and Italy is 3, and
            /// no member is 0.
            /// </summary>
            Bramelix = 1,
            DefaultManSite = 2,
            Italy = 3,
            ManufacturingSite = 1,
            /// <summary>
            /// Usercanada and Userindia are far from the site numbers 1 to 3, so they never compare
            /// equal to a site.
            /// </summary>
            Usercanada = 50082,
            Userindia = 50086
        }

        public enum MenuOptions
        {
        }

        public enum Model3_ThreeWayValveType
        {
            Regulating = 1
        }

        public enum NoFluidID
        {
            NA = 0
        }

        public enum Operators
        {
            /// <summary>
            /// Values 1 to 5. Default 0 has no name, so an unset operator matches none of the five
            /// comparisons.
            /// </summary>
            Equals = 1,
            LesserThan = 2,
            GreaterThan = 3,
            LessThanEquals = 4,
            GreaterThanEquals = 5
        }

        public enum PercentOpen
        {
            /// <summary>
            /// Eighteen names over three values, each equal to the percentage itself. All six 80
            /// names are 80, and likewise for 90 and 100, so (int)PercentOpen.Percenttwo is 90 and
            /// Percentone is 80.
            /// </summary>
            Pct80 = 80,
            Eighty = 80,
            Eighty_Percent = 80,
            Percent_80 = 80,
            Percentone = 80,
            _80 = 80,
            Pct90 = 90,
            Ninety = 90,
            Ninety_Percent = 90,
            Percent_90 = 90,
            Percenttwo = 90,
            _90 = 90,
            Pct100 = 100,
            Hundred = 100,
            OneHundred_Percent = 100,
            Percent_100 = 100,
            Percentthree = 100,
            _100 = 100
        }

        public enum PhaseType
        {
            Gas = 1,
            LiquidVapor = 2
        }

        public enum PipeSizeUnit
        {
            /// <summary>
            /// Only two values exist: 194 for the four metric names and 15017 for Inches, inch and
            /// NB. 194 is also UOM.PipeDiameter_mm, so a cast through int between the two enums
            /// keeps the millimetre name.
            /// </summary>
            Millimeter = 194,
            mm = 194,
            DN = 194,
            Metric = 194,
            Inches = 15017,
            inch = 15017,
            NB = 15017
        }

        public enum PressureRating
        {
            /// <summary>
            /// Class150 and PressureRatingGroup.Group150 are both 1, and the 300 names are both 2.
            /// The types differ, so comparing them needs a cast, and Group600 (3) has no
            /// counterpart here.
            /// </summary>
            Class150 = 1,
            Class300 = 2
        }

        public enum PressureRatingGroup
        {
            Group150 = 1,
            Group300 = 2,
            Group600 = 3
        }

        public enum PressureUnits
        {
            /// <summary>
            /// PSIA (5) equals UOM.Pressure_PSIA. BARA (8) equals UnitofMeasure.PRESSURE_bar and
            /// UnitSystem.PressureBar.
            /// </summary>
            PSIA = 5,
            BARA = 8
        }

        public enum ProcessCalculations
        {
            Sizing = 1,
            DownStream = 2,
            FlowPressure = 3,
            VolSizing = 4
        }

        /// <summary>
        /// The project screen and the preferences list the valves and actuators by these ids and
        /// show each id's string: CAST and ISAT88SizeSelectionUS, whose validity gives the material
        /// lists, are the seeded globe valve, PS and Actuator_Desktop its spring-diaphragm actuator,
        /// HM and ActuatorOnlyWeb its rack-and-pinion actuator.
        /// </summary>
        public enum Product
        {
            /// <summary>
            /// Valve, declared last, is also 60001, so it equals CAST and ISAT88SizeSelectionUS.
            /// Every number from 60001 to 60009 is used, and 60004 to 60009 once each.
            /// </summary>
            CAST = 60001,
            ISAT88SizeSelectionUS = 60001,
            Actuator_Desktop = 60002,
            PS = 60002,
            ActuatorOnlyWeb = 60003,
            CAST_2 = 60004,
            CRYO = 60006,
            DSAT = 60008,
            /// <summary>
            /// G (60005) is declared between DSAT (60008) and HM (60003). Declaration order has no
            /// effect on the values.
            /// </summary>
            G = 60005,
            HM = 60003,
            ISAT150SizeSelectionUS = 60007,
            ISAT89SizeSelectionUS = 60009,
            Valve = 60001
        }

        public enum ProductGradeType
        {
            TRIM = 1
        }

        public enum ProductionType
        {
            ONE_PRODUCTION = 1
        }

        public enum Products
        {
            NL = 1
        }

        public enum ProductType
        {
            /// <summary>
            /// Most names fall on two values. 50002 holds Valve with its many spellings plus
            /// SteelBody, Controller and PartialStroke. 50003 holds Actuator with ACT, Actuators,
            /// BoosterPump and Regulator. The rest are 400xx ids, each used once, and
            /// AHEX_LinearScotchYoke is 50001. A test for Valve is therefore also true for a value
            /// stored as Controller.
            /// </summary>
            Actuator = 50003,
            Valve = 50002,
            CONTROL_VALVE = 50002,
            BODY = 50002,
            AirSet = 40005,
            PneumaticTubingFittings = 40006,
            ACTUATOR = 50003,
            Positioner = 40008,
            SRVActuator = 40009,
            ControlValve = 50002,
            /// <summary>
            /// Defined from Valve, so it is 50002, the same as PRODUCTTYPE_TRIM. TRIM further down
            /// is 40061, so Trim and TRIM do not compare equal.
            /// </summary>
            Trim = Valve,
            VALVES = 40012,
            QUOTE = 40013,
            ActuatorType = 40014,
            AutoChoice = 40015,
            E = 40016,
            Inlet_CV = 40017,
            LinearActuator = 40018,
            MOV_Actuator = 40019,
            NoPositioner = 40020,
            SteelBody = 50002,
            ValveSizing = 40022,
            ValveTypeSeriesLevel = 40023,
            Valve_Model = 40024,
            Vario = 40025,
            ACT = 50003,
            ACTUATORASSEMBLY = 50003,
            AHEX_LinearScotchYoke = 50001,
            API_6D = 40029,
            Accessories = 40030,
            ActuatorStudy = 40031,
            Actuators = 50003,
            AirControlledTrim = 40033,
            Bonnet = 40034,
            CONTROLVALVE = 50002,
            VALVE = 50002,
            ValveBodies = 40037,
            ValveType = 40038,
            ValveType_BodyTypeSeriesLevel = 40039,
            ValvesModel = 50002,
            ACTUATOR_SCOTCH_YOKE = 40041,
            AESOLENOIDVALVE = 40042,
            API_607_V5 = 40043,
            AudioVisualAlarms = 40044,
            BiTorqSeriesType = 40045,
            BoosterPump = 50003,
            Certificate = 40047,
            Control_valve = 50002,
            Controller = 50002,
            HandWheel = 40050,
            ISA190PP = 40051,
            OTHER = 40052,
            PRODUCTTYPE_TRIM = Valve,
            PartialStroke = 50002,
            PneumaticSingleEffect = 40055,
            ProductFamily = 40056,
            RTDs = 40057,
            Regulator = 50003,
            Skid = 40059,
            SpareParts = 40060,
            TRIM = 40061,
            TStrainer = 40062,
            Transmitter = 40063,
            VALVEMODEL = 50002,
            ValveAccessories = 40065
        }

        public enum ProEntityId
        {
            ProposalEntitDisclaimerList19 = 1
        }

        public enum ProjectStatus
        {
            /// <summary>
            /// Values 31101 to 31114 in declaration order, each once. ProjType starts at 31121, so
            /// a status never equals a project type number.
            /// </summary>
            CANCELLED = 31101,
            DEF = 31102,
            DORMANT = 31103,
            INPLANNING = 31104,
            INPLANNINGBUDGETARY = 31105,
            LOST = 31106,
            ONHOLD = 31107,
            OUTFORDESIGN = 31108,
            OUTFORDESIGNBUDGETARY = 31109,
            REBID = 31110,
            SUBMITTED = 31111,
            SUBMITTEDBUDGETARY = 31112,
            WON = 31113,
            WONBUDGETARY = 31114
        }

        public enum ProjectType
        {
        }

        public enum ProjType
        {
            /// <summary>
            /// Values 31121 to 31127, each once. Default 0 has no name.
            /// </summary>
            Direct = 31121,
            Drawing = 31122,
            Dispo = 31123,
            New = 31124,
            Project = 31125,
            ProjectRequest = 31126,
            Repeat = 31127
        }

        public enum PTAttributes
        {
            /// <summary>
            /// Values 0 to 24, each once. None is 0 and so is the default of an unset field.
            /// </summary>
            None = 0,
            OperatingPress1 = 1,
            OperatingTemp1 = 2,
            Pressure1 = 3,
            Temperature1 = 4,
            DifferentialPress = 5,
            DownStreamMaxPressure = 6,
            MaxPressure = 7,
            MaxTemperature = 8,
            MinPressure = 9,
            MinTemperature = 10,
            AmbMaxTemp = 11,
            AmbMinTemp = 12,
            DesignMaxPress = 13,
            DesignMaxTemp = 14,
            DesignMinPress = 15,
            DesignMinTemp = 16,
            MaxAmbient = 17,
            MaxDP = 18,
            MaxP1 = 19,
            MaxPress = 20,
            MaxTemp = 21,
            MinAmbient = 22,
            MinPress = 23,
            MinTemp = 24
        }

        public enum Purchase_Mfg
        {
            INHOUSE = 1,
            PURCHASE = 2
        }

        public enum Relationships
        {
            ActuatorSizing = 1
        }

        public enum ReleaseType
        {
            BETA = 1,
            STABLE = 2
        }

        public enum ReportTypes
        {
            /// <summary>
            /// Values 1 to 24 without repeats, then 40, 41, 42 and 55. The numbers in between have
            /// no name.
            /// </summary>
            SpecificationSheet = 1,
            CustomerAndEngineeringNotes = 2,
            MiscellaneousInformation = 3,
            CalculationSheet3WayValveModel = 4,
            CavitationPageOne = 5,
            CumulativeCurve = 6,
            CustNote = 7,
            CustomerAndEngineerinNotes = 8,
            DetailInformation = 9,
            DrawingReport = 10,
            EnggNote = 11,
            FlowCurve = 12,
            NoiseData = 13,
            SpecSheet = 14,
            ThreeWayValveCalculationSheet = 15,
            All = 16,
            FRM_SparePartList = 17,
            Formula = 18,
            FullSpecSheetExcel = 19,
            NOISEDetails = 20,
            ProductBulletin = 21,
            SparepartExcel = 22,
            SpecficTagDescriptioninformation = 23,
            TagDescriptionExcel = 24,
            ValveSpecsheet = 40,
            Sizingcalculation = 41,
            DrawingEMail = 42,
            CalculationSheet = 55
        }

        public enum RetainerTypeValue
        {
            Alpha = 1,
            Custom = 2
        }

        public enum Selection
        {
            /// <summary>
            /// Each name comes as a plain form and a form ending in 1, with consecutive values. For
            /// example, ATT_ID is 1 and ATT_ID1 is 2, and Value is 15 and Value1 is 16.
            /// </summary>
            ATT_ID = 1,
            ATT_ID1 = 2,
            Attribute = 3,
            Attribute1 = 4,
            IsValueChanged = 5,
            IsValueChanged1 = 6,
            Product = 7,
            Product1 = 8,
            ProductId = 9,
            ProductId1 = 10,
            RevNo = 11,
            RevNo1 = 12,
            VALUE_ID = 13,
            VALUE_ID1 = 14,
            Value = 15,
            Value1 = 16
        }

        public enum SelectionGuideType
        {
            Severe = 1
        }

        public enum ServiceConditions
        {
            /// <summary>
            /// Values 1 to 16, each once. Attributes here is a member name and has no tie to the
            /// Attributes enum.
            /// </summary>
            Attributes = 1,
            IsValueChanged = 2,
            LineItemLatest = 3,
            LineItemPrevious = 4,
            SurgeVesselPressure = 5,
            SurgeVesselVolume = 6,
            SurgeVesselVolumeUnit = 7,
            SurgeVesselsAttribute = 8,
            Fluid = 9,
            Latest = 10,
            LineItemID = 11,
            LineitemRevNoLatest = 12,
            LineitemRevNoPrevious = 13,
            Previous = 14,
            ServiceConditions = 15,
            ValueChange = 16
        }

        public enum Services
        {
            Others = 1
        }

        public enum ShutOffClass
        {
            /// <summary>
            /// Class5 (1) and ClassV (3) are different values. The digit spelling and the Roman
            /// spelling do not compare equal.
            /// </summary>
            Class5 = 1,
            ClassIV = 2,
            ClassV = 3,
            ClassVI = 4
        }

        public enum SizingStatus
        {
            BeingUsedinDefaultMode = 1
        }

        public enum SizingWarning
        {
            /// <summary>
            /// CriticalFlow here and kensToleranceWarningInCriticalFlows in SizingWarnings are both
            /// 1. They belong to different types, so they compare equal only after a cast.
            /// </summary>
            CriticalFlow = 1,
            ChokedFlow = 2
        }

        public enum SizingWarnings
        {
            kensToleranceWarningInCriticalFlows = 1
        }

        public enum SpecOptionInvalidReason
        {
            InEffectDatesInvalid = 1
        }

        public enum SpecOutRules
        {
            TCP_Rule = 1
        }

        public enum SpecStatus
        {
            /// <summary>
            /// None, NONE and Unknown are 0, the default. DEFAULT and Default are 1, CALCULATED and
            /// Calculated are 2, and User_Selected and USERSELECTED are 3. After that the values
            /// rise by one, except that SpRV and UserInput are set to 19. Those two therefore equal
            /// Assigned, which leaves 30 and 35 with no name.
            /// </summary>
            None = 0,
            NONE = 0,
            Unknown = 0,
            DEFAULT = 1,
            Default = 1,
            Calculated = 2,
            CALCULATED = 2,
            User_Selected = 3,
            USERSELECTED = 3,
            Signal = 4,
            Changed = 5,
            Static = 6,
            AddedOrModified = 7,
            SetDefault = 8,
            Configurator = 9,
            Rule = 10,
            SetDefaultQuote = 11,
            Locked = 12,
            NotSpecOut = 13,
            Sizing = 14,
            SpecOutRuleModified = 15,
            User = 16,
            UserSetFromEngineering = 17,
            Accepted = 18,
            Assigned = 19,
            Completed = 20,
            Custom = 21,
            L1 = 22,
            NOTAPPLICABLE = 23,
            NOVALUE = 24,
            ReadOnly = 25,
            Recommend = 26,
            Required = 27,
            RuleModified = 28,
            SpRE = 29,
            SpRV = 19,
            SpVE = 31,
            SpecIn = 32,
            SpecOut = 33,
            SpecOutRuleEnforced = 34,
            UserInput = 19,
            UserSetFromRules = 36,
            Valid = 37,
            ValueChanged = 38,
            Visible = 39
        }

        public enum StagedTrim
        {
            /// <summary>
            /// Each name's digit equals its value: (int)StagedTrim.StagedTrim3 is 3. Default 0 has
            /// no name.
            /// </summary>
            StagedTrim1 = 1,
            StagedTrim2 = 2,
            StagedTrim3 = 3,
            StagedTrim4 = 4,
            StagedTrim5 = 5
        }

        public enum State
        {
            /// <summary>
            /// Gas is 1 here, as in FluidTypes and PhaseType, while FluidState.Gas is 8002.
            /// </summary>
            Gas = 1,
            TwoPhaseLiquidGasSteamMixtures = 2,
            VaporSteam = 3
        }

        public enum Stem_Dia
        {
            /// <summary>
            /// The digits in the names are not the values: StemDia2 is 3 and StemDia4 is 6.
            /// </summary>
            StemDia134 = 1,
            StemDia1678 = 2,
            StemDia2 = 3,
            StemDia234 = 4,
            StemDia3 = 5,
            StemDia4 = 6
        }

        public enum StringList
        {
            PLACEHOLDER_OUTPUTZERO = 1
        }

        public enum SubmissionType
        {
            /// <summary>
            /// There are no aliases, so ToString gives exactly "order", "rfq" or "spares" as
            /// spelled.
            /// </summary>
            order = 1,
            rfq = 2,
            spares = 3
        }

        public enum SurveillanceAgencyGridRow
        {
            /// <summary>
            /// The numbers follow the alphabetical order of the names, not the word in them.
            /// AgencyFour is 1 and AgencyOne is 2.
            /// </summary>
            AgencyFour = 1,
            AgencyOne = 2,
            AgencyThree = 3,
            AgencyTwo = 4
        }

        public enum tAttrib
        {
            ActuatorActuatorSeriesID = 1
        }

        public enum tblITP_DTL
        {
            /// <summary>
            /// Each name has its own number from 1 to 50 in declaration order. ITP_ID,
            /// ITP_RevisionNo and Project_RevisionNo are 1 to 3 here as in
            /// tblITP_Surveillance_Agency_Ref. Project_ID, however, is 6 here and 10 there.
            /// </summary>
            ITP_ID = 1,
            ITP_RevisionNo = 2,
            Project_RevisionNo = 3,
            ITP_GUID = 4,
            ITP_Link_ID = 5,
            Project_ID = 6,
            Sort_ID = 7,
            Acceptance_Criterias = 8,
            Additional_Notes = 9,
            Agency1 = 10,
            Agency2 = 11,
            Agency3 = 12,
            Agency4 = 13,
            CheckUnCheck = 14,
            Extent_Of_Inspection = 15,
            ITP_Acceptance_Document_ProcessMapping_GUID = 16,
            ITP_ActivityName_ProcessMapping_GUID = 17,
            ITP_Activity_Comments = 18,
            ITP_Application_No = 19,
            ITP_Hold_Witness_Point_ProcessMapping_GUID = 20,
            ITP_Order_No = 21,
            ITP_Responsibility_ProcessMapping_GUID = 22,
            ITP_Row_No = 23,
            Is_External_Comment = 24,
            Notes = 25,
            Procedure_Reference = 26,
            Project_GUID = 27,
            ScrSeq = 28,
            Verifying_Documents = 29,
            AcceptanceDocumentText = 30,
            Acceptance_Document_ID = 31,
            ActivityDescription = 32,
            Activity_ID = 33,
            ActualQuantity = 34,
            Created_On = 35,
            HoldWitnessPointText = 36,
            ITPDTLGUID = 37,
            ITP_DTLID = 38,
            ITP_Hold_Witness_Point_ID = 39,
            ITP_Responsibility_ID = 40,
            InspectionAt = 41,
            IsCurrent = 42,
            Modified_On = 43,
            NotifiedAt = 44,
            ResponsibilityText = 45,
            Status = 46,
            StatusAt = 47,
            StatusBy = 48,
            TermsDocumentText = 49,
            Terms_Documents_ID = 50
        }

        public enum tblITP_HDR
        {
            /// <summary>
            /// Values 1 to 39, each once. ITP_For (9), ITP_for (14) and ITPFor (29) are three
            /// separate values, as are Project_ID (3) and ProjectId (20).
            /// </summary>
            ITP_ID = 1,
            ITP_RevisionNo = 2,
            Project_ID = 3,
            Project_RevisionNo = 4,
            ITP_GUID = 5,
            Created_By = 6,
            Project_GUID = 7,
            Modified_By = 8,
            ITP_For = 9,
            Created_Date_Time = 10,
            ITP_Title = 11,
            CreatedBy_UserName = 12,
            ITP_For_ID = 13,
            ITP_for = 14,
            Is_Used_in_Proposal = 15,
            Is_Used_in_Proposal_Text = 16,
            Is_Used_in_Purcahse = 17,
            Is_Used_in_Purcahse_Text = 18,
            ModifiedBy_UserName = 19,
            ProjectId = 20,
            CustomerID = 21,
            ITP_Applicable_To_ID = 22,
            ITP_Description = 23,
            ITP_Name = 24,
            Is_Locked = 25,
            Modified_Date_Time = 26,
            RegionID = 27,
            TypeID = 28,
            ITPFor = 29,
            ProjectGuid = 30,
            Project_Rev_No = 31,
            CreatedBy = 32,
            ITPDescription = 33,
            ITPNo = 34,
            ITPRevisionReason = 35,
            ITP_ApprovalCount = 36,
            ITP_ApprovalStatus = 37,
            ITP_Status = 38,
            IsCurrent = 39
        }

        public enum tblITP_Link
        {
            /// <summary>
            /// Values 1 to 15, each once. Standards is 5 here but 12 in ITPGridColumn.
            /// </summary>
            Category_ID = 1,
            Category_Item_ID = 2,
            Category_Sub_Item_ID = 3,
            ITP_QualtiyPlan_ID = 4,
            Standards = 5,
            Acceptance_Criterias = 6,
            Additional_Notes = 7,
            Agency1 = 8,
            Agency2 = 9,
            Agency3 = 10,
            Agency4 = 11,
            Extent_Of_Inspection = 12,
            IsDefault = 13,
            ScrSeq = 14,
            Verifying_Documents = 15
        }

        public enum tblITP_Product
        {
            ITP_Applicable_To = 1,
            ITP_Product_Id = 2,
            ProductNo = 3,
            ProductTitle = 4
        }

        public enum tblITP_Surveillance_Agency_Ref
        {
            /// <summary>
            /// Values 1 to 30, each once. Created_By (25) and Modified_By (30) are numbered
            /// differently from the same names in tblITP_HDR.
            /// </summary>
            ITP_ID = 1,
            ITP_RevisionNo = 2,
            Project_RevisionNo = 3,
            CustomerEmail = 4,
            CustomerName = 5,
            EmailEnabled = 6,
            InspectVerifyEnabled = 7,
            LocalEnabled = 8,
            Name = 9,
            Project_ID = 10,
            RemoteEnabled = 11,
            Sequence = 12,
            Surveillance_Agency = 13,
            Surveillance_Agency_ID = 14,
            Surveillance_ContactDetails = 15,
            Surveillance_Name = 16,
            Surveillance_Notification = 17,
            Surveillance_Organization = 18,
            Created_Date_Time = 19,
            ITP_Agency_ID = 20,
            ITP_GUID = 21,
            Modified_Date_Time = 22,
            Project_GUID = 23,
            Agency_ID = 24,
            Created_By = 25,
            Created_On = 26,
            ITPAgencyID = 27,
            ITP_Surveillance_Agency_Ref_GUID = 28,
            IsCurrent = 29,
            Modified_By = 30
        }

        public enum Temp1Units
        {
            /// <summary>
            /// DegF (14) matches TemperatureUnits.Degree_Fahrenheit and UOM.Temperature_F. DegC
            /// (15) matches UnitofMeasure.TEMPERATURE_Cel and TEMPERATURE_C.
            /// </summary>
            DegF = 14,
            DegC = 15
        }

        public enum TemperatureUnits
        {
            Degree_Fahrenheit = 14
        }

        public enum TrimCharacteristic
        {
            /// <summary>
            /// Linear and LinearTrim share 70013, and Equal, EqualPercentage and Equalpercentage
            /// share 70012. The rest run from 2 to 14, with 1, 3, 4, 5 and 8 unnamed.
            /// ModifiedEqualPercentage (9) and ModifiedEqualpercentage (10) are different values,
            /// unlike the Equal spellings.
            /// </summary>
            Linear = 70013,
            EUModifiedEQ = 2,
            Equal = 70012,
            EqualPercentage = 70012,
            Equalpercentage = 70012,
            FastOpening = 6,
            FullyOpenEqual = 7,
            LinearTrim = 70013,
            ModifiedEqualPercentage = 9,
            ModifiedEqualpercentage = 10,
            ModifiedLinear = 11,
            ModifiedLinear2 = 12,
            NoneLowFlowTrim = 13,
            TrimSpecial1 = 14
        }

        public enum UnitLabels
        {
            MolecularWeight = 1
        }

        public enum UnitofMeasure
        {
            /// <summary>
            /// PRESSURE_bar (8), PRESSURE_KPa (10) and PRESSURE_KPaG (106) are distinct, and
            /// PRESSURE_KPa equals UOM.KILOPASCALABSOLUTE. TEMPERATURE_Cel and TEMPERATURE_C are
            /// the same 15.
            /// </summary>
            PRESSURE_bar = 8,
            PRESSURE_KPa = 10,
            PRESSURE_KPaG = 106,
            TEMPERATURE_Cel = 15,
            TEMPERATURE_C = 15,
            DENSITY_Kg_M3 = 191
        }

        public enum Units
        {
            PERCENT = 4016,
            Degrees = 4040
        }

        /// <summary>
        /// US is 301, the unit system that both unit-system handlers (the project screen's and the
        /// preferences') give the metric set of units; the seed names 301 Metric and 300 US Customary.
        /// PressureBar is bar(a) (8), the unit that the inlet and outlet pressures are compared in.
        /// </summary>
        public enum UnitSystem
        {
            US = 301,
            PressureBar = 8
        }

        public enum UnitType
        {
            /// <summary>
            /// Names that differ only in case are separate values. Pressure is 1 and pressure is 5,
            /// and Temperature (2), TEMPERATURE (7) and temperature (21) are three values. The same
            /// holds for Density and density, Velocity and velocity, and Viscosity and viscosity.
            /// </summary>
            Pressure = 1,
            Temperature = 2,
            Velocity = 3,
            Density = 4,
            pressure = 5,
            DesignPressure = 6,
            TEMPERATURE = 7,
            Viscosity = 8,
            velocity = 9,
            CalculationType = 10,
            EstimatedTravel_POut = 11,
            FlowRate = 12,
            MassFlowRate = 13,
            Pipe = 14,
            Pressuredifferential = 15,
            Temp1 = 16,
            density = 17,
            gasflow = 18,
            liquidflow = 19,
            percentOpen = 20,
            temperature = 21,
            viscosity = 22
        }

        public enum UOM
        {
            /// <summary>
            /// Each value appears once. 5, 10, 14, 191 and 194 match PressureUnits.PSIA,
            /// UnitofMeasure.PRESSURE_KPa, Temp1Units.DegF, UnitofMeasure.DENSITY_Kg_M3 and
            /// PipeSizeUnit.Millimeter. MEGAPASCAL (12) and PASCAL_SECOND (162) appear in no other
            /// enum.
            /// </summary>
            Pressure_PSIA = 5,
            KILOPASCALABSOLUTE = 10,
            MEGAPASCAL = 12,
            Temperature_F = 14,
            KG_M3 = 191,
            PASCAL_SECOND = 162,
            PipeDiameter_mm = 194
        }

        public enum UserPrevilages
        {
            PREV_NETWORK_VERSION = 1,
            PREV_USER_BLOCKED = 2
        }

        public enum ValveActuatorAttr
        {
            /// <summary>
            /// BodyMaterial (1) and VALVEBODYMATERIAL (2) are separate values, not aliases.
            /// </summary>
            BodyMaterial = 1,
            VALVEBODYMATERIAL = 2
        }

        public enum ValveApplication
        {
            FC = 1,
            FO = 2
        }

        public enum ValveModels
        {
            /// <summary>
            /// Values 1 to 9, each once. The number in a name such as Model571 is not its value.
            /// </summary>
            Model571 = 1,
            Model5860 = 2,
            Model5861 = 3,
            DECONTROL_GLOBE = 4,
            DECONTROL_ROTARY = 5,
            FireSafe = 6,
            Model3 = 7,
            ThreeWayValves = 8,
            TripleUOne = 9
        }

        public enum ValveType
        {
            Globe_Linear = 1
        }

        public enum VelocityUnit
        {
            /// <summary>
            /// FtPerSec and VelocityUnits.Feet_per_Second are both 152, so a cast through int
            /// between the two types maps one onto the other.
            /// </summary>
            FtPerSec = 152
        }

        public enum VelocityUnits
        {
            Feet_per_Second = 152
        }

        public enum ViscosityUnits
        {
            /// <summary>
            /// This is the single member, 33. It does not equal UOM.PASCAL_SECOND, which is 162.
            /// </summary>
            cP = 33
        }

        #endregion
    }
}
