//-----------------------------------------------------------------------------
// NAMESPACE: BL.CPQ
//-----------------------------------------------------------------------------
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using BL.Common;
using DL.Common;
using DRASATOR.KIPSS.Drawing;
using Shared;
using UOMConversion;


namespace BL.CPQ
{
    //-----------------------------------------------------------------------------
    // CLASS: LineItemBL
    //-----------------------------------------------------------------------------
    /// <summary>
    /// This class contains the properties and methods of a LineItem
    /// </summary>
    public partial class LineItemBL : BaseBL, Shared.ILineItemBL
    {
        #region Variables



        /// <summary>
        /// Loads or creates a line item for a project revision and gives it two helpers that add
        /// missing spec attribute rows to the database. The constructor builds the project object
        /// and the line item data layer, then stops early if the line item is locked by another
        /// user. Otherwise it registers eleven child relations on the shared connection, loads
        /// them, and then either seeds a new line item from project defaults and empty service
        /// conditions, or wraps every loaded row in its business object for Edit and Copy. The two
        /// private helpers read spec rows from the database rather than from SpecSet, insert each
        /// missing attribute in its own transaction, reload LineItemSpecs ordered by SpecScrSeq,
        /// and record the application version once at the end.
        /// </summary>
        public Boolean ISFluidCancelled = true;
        /// <summary>
        /// Suffix string kept on the instance, initialised to "_ID".
        /// </summary>
        public string strID = "_ID";

        /// <summary>
        /// Variables for conditional formatting
        /// </summary>
        public int[] SizingDependentAttributes = new int[100];
        /// <summary>
        /// Parallel to SizingDependentAttributes and SizingDependentValidity, each fixed at 100
        /// entries, so indexes 0 to 99 are valid and any higher index throws
        /// IndexOutOfRangeException.
        /// </summary>
        public int[] SizingDependentValues = new int[100];
        public int[] SizingDependentValidity = new int[100];
        /// <summary>
        /// Private, unlike dsImport below; both start as empty DataSets owned by this instance.
        /// </summary>
        DataSet dsExport = new DataSet();
        public DataSet dsImport = new DataSet();

        /// <summary>
        /// Both GUID strings start empty and are independent of the LineItemGUID and ProjectGUID
        /// properties set in the constructor.
        /// </summary>
        public string projectGUIDImp = string.Empty;
        public string lineitemGUID = string.Empty;

        /// <summary>
        /// Starts as an empty untyped ArrayList, so entries are object and need casting when read.
        /// </summary>
        public ArrayList DrawingLayerPath = new ArrayList();
        public DataTable dtDrawing = new DataTable();

        public string strvalue = string.Empty;

        /// <summary>
        /// The character class [*] matches a literal asterisk, not "zero or more".
        /// </summary>
        Regex reg = new Regex(@"[*]");
        /// <summary>
        /// Length limits for representative address and name text, 110 and 30 characters.
        /// </summary>
        public int RepresentativeAddressMaxLength = 110;
        public int RepresentativeNameLength = 30;


        /// <summary>
        /// Starts as an empty array rather than null, so code can check Length without a null test.
        /// </summary>
        private IRuleSetHdr[] _arrRuleSetHdr = new IRuleSetHdr[] { };
        public DataTable dtPreviousSpec = new DataTable();

        DataTable dtRecommendedSparePart = new DataTable();
        public bool CheckApplicableRuleSetHdr = true; //This flag is used to bypass the check for applicable rule set, in case if the rule set hdr need to run manually - used while running the Segment cluster Rule
        public DataTable dtAllSpecOutCondition = new DataTable();

        /// <summary>
        /// Each master array starts empty rather than null, so Length is 0 until a caller fills it.
        /// </summary>
        public ChargeMaster[] arrPriceSetHdr = new ChargeMaster[] { };
        public PartListMaster[] arrPartSetHdr = new PartListMaster[] { };
        public LeadTimeMaster[] arrLeadTimeSetHdr = new LeadTimeMaster[] { };
        public CostingPartMaster[] arrCostingSetHdr = new CostingPartMaster[] { };
        public MaterialMaster[] arrMaterialMaster = new MaterialMaster[] { };
        public MachineryMaster[] arrMachineryMaster = new MachineryMaster[] { };

        public string FigureNum = string.Empty;

        public System.Data.DataTable dtSpec = new DataTable();

        public string custname = "";

        /// <summary>
        /// Starts at 1, the neutral value for a multiplier, so an unchanged instance leaves the
        /// values it multiplies as they are.
        /// </summary>
        public decimal LineItemCNMultiplerConst = 1;

        public string CurrencySymbol = string.Empty;

        /// <summary>
        /// Drawing helper created once per line item and kept for its lifetime.
        /// </summary>
        CommonDwgTasks CommDwgTasks = new CommonDwgTasks();

        DataTable allAssignTagName = new DataTable();

        #endregion Variables

        #region Constructor
        /// <summary>
        /// Runs in a fixed order: project and data layer, lock check, relations, loading, then
        /// mode-specific setup. In Delete mode only ProjectBL, BaseDL and FormMode are set. If the
        /// data layer finds no row, or the line item is locked by another user, no relations are
        /// registered and the child collections and SpecSet stay unassigned, so callers must not
        /// assume they exist.
        /// </summary>
        public LineItemBL(CommonShared.FormMode formMode, Int32 ProjectID, Int32 UserID, Int32 LineItemID, Int32 RevNo, Int32 PRevNo, String PGuid, String LGuid)
        {
            // The project object is always opened in Edit mode whatever formMode is, and then
            // given the caller's mode two lines below.
            ProjectBL = new ProjectBL(CommonShared.FormMode.Edit, UserID, ProjectID, PRevNo, PGuid);
            BaseDL = new DL.CPQ.LineItemDL(formMode, ProjectID, UserID, LineItemID, RevNo, PRevNo, PGuid, LGuid);
            FormMode = formMode;
            ProjectBL.FormMode = formMode;

            // Lock check: if the record is marked locked and the lock belongs to a user other than
            // the logged-in one, the constructor returns before any relation is set up. Copy mode
            // ignores the lock, because copying does not change the source line item.
            if (formMode != CommonShared.FormMode.Delete)
            {
                if (BaseDL.RowCount > 0)
                {
                    if (Islocked && formMode != CommonShared.FormMode.Copy)
                    {
                        if (lockedby != CommonShared.LoginUserId)
                            return;
                    }
                }
            }
            
            // Same guard as above, repeated: relations are only built when not deleting and when
            // the data layer found a row.
            if (formMode != CommonShared.FormMode.Delete)
            {
                if (BaseDL.RowCount > 0)
                {
                    ((List<Relation>)BaseDL.relations).Add(new Relation("LineItemConditions", new DL.CPQ.LineItemConditionsDL(formMode, PGuid, UserID, LGuid, RevNo, PRevNo)));
                    // Each relation is added to the list first and then looked up by name, so the
                    // name string in Add and in the indexer must match exactly. Every child
                    // relation shares this object's SqlConnection.
                    BaseDL.relations["LineItemConditions"].SqlConnection = SqlConnection;

                    ((List<Relation>)BaseDL.relations).Add(new Relation("LineItemComponents", new DL.CPQ.ComponentsDL(formMode, PGuid, UserID, LGuid, RevNo, PRevNo)));
                    BaseDL.relations["LineItemComponents"].SqlConnection = SqlConnection;

                    ((List<Relation>)BaseDL.relations).Add(new Relation("LineItemSpecs", new DL.CPQ.SpecsDL(formMode, PGuid, UserID, LGuid, RevNo, PRevNo)));
                    BaseDL.relations["LineItemSpecs"].SqlConnection = SqlConnection;

                    ((List<Relation>)BaseDL.relations).Add(new Relation("TagDescription", new DL.CPQ.TagDescriptionDL(formMode, PGuid, UserID, LGuid, RevNo, PRevNo)));
                    BaseDL.relations["TagDescription"].SqlConnection = SqlConnection;

                    ((List<Relation>)BaseDL.relations).Add(new Relation("LineItemAdderPricing", new DL.CPQ.LineItemAdderPricingDL(formMode, PGuid, UserID, LGuid, RevNo, PRevNo)));
                    BaseDL.relations["LineItemAdderPricing"].SqlConnection = SqlConnection;

                    ((List<Relation>)BaseDL.relations).Add(new Relation("ActuatorSizing", new DL.CPQ.ActuatorSizingDL(formMode, PGuid, UserID, LGuid, RevNo, PRevNo)));
                    BaseDL.relations["ActuatorSizing"].SqlConnection = SqlConnection;

                    ((List<Relation>)BaseDL.relations).Add(new Relation("LineItemCosting", new DL.CPQ.LineItemCostingDL(formMode, PGuid, UserID, LGuid, RevNo, PRevNo)));
                    BaseDL.relations["LineItemCosting"].SqlConnection = SqlConnection;

                    ((List<Relation>)BaseDL.relations).Add(new Relation("LineItemSparePart", new DL.CPQ.LineItemSparePartDL(formMode, PGuid, UserID, LGuid, RevNo, PRevNo)));
                    BaseDL.relations["LineItemSparePart"].SqlConnection = SqlConnection;

                    // The price, parts list and lead time engines add their rows to these.
                    ((List<Relation>)BaseDL.relations).Add(new Relation("LineItemPricing", new DL.CPQ.LineItemPricingDL(formMode, PGuid, UserID, LGuid, RevNo, PRevNo)));
                    BaseDL.relations["LineItemPricing"].SqlConnection = SqlConnection;

                    ((List<Relation>)BaseDL.relations).Add(new Relation("PartList", new DL.CPQ.PartsListDL(formMode, PGuid, UserID, LGuid, RevNo, PRevNo)));
                    BaseDL.relations["PartList"].SqlConnection = SqlConnection;

                    ((List<Relation>)BaseDL.relations).Add(new Relation("LineItemLeadTime", new DL.CPQ.LineItemLeadTimeDL(formMode, PGuid, UserID, LGuid, RevNo, PRevNo)));
                    BaseDL.relations["LineItemLeadTime"].SqlConnection = SqlConnection;

                    // Identity values are copied onto the business object only once a row is known
                    // to exist, so child objects built below read consistent IDs.
                    this.ProjectID = ProjectID;
                    this.LineItemID = LineItemID;
                    this.RevNo = RevNo;
                    this.UserID = UserID;
                    this.ProjectRevNo = PRevNo;
                    Components = new Common.Components();
                    TagDescriptions = new TagDescriptions();
                    LineItemPricings = new LineItemPricings();
                    LineItemCostings = new LineItemCostings();
                    LineItemCostingsSpectParts = new LineItemCostings();
                    LineItemSpareParts = new LineItemSpareParts();
                    PartsList = new PartsList();
                    LineItemLeadTimes = new LineItemLeadTimes();
                    ServiceConditions = new ServiceConditions();
                    LineItemAdderPricings = new LineItemAdderPricings();
                    ActuatorSizings = new ActuatorSizings();

                    // SpecSet keeps a back-reference to this line item, and conflict management
                    // starts switched off.
                    SpecSet = new SpecSet();
                    SpecSet.IsConflictManagement = false;
                    SpecSet.LineItemBL = this;

                    // All eleven relations are loaded up front, before any business objects are
                    // built, so the Edit and Copy loops below only read rows already in memory.
                    BaseDL.relations["LineItemConditions"].GetData();
                    BaseDL.relations["LineItemComponents"].GetData();
                    // OrderByClause must be set before GetData for specs to load in SpecScrSeq
                    // order; the helpers below set it again before each reload.
                    BaseDL.relations["LineItemSpecs"].OrderByClause = "SpecScrSeq";
                    BaseDL.relations["LineItemSpecs"].GetData();
                    BaseDL.relations["TagDescription"].GetData();
                    BaseDL.relations["LineItemAdderPricing"].GetData();
                    BaseDL.relations["ActuatorSizing"].GetData();
                    BaseDL.relations["LineItemCosting"].GetData();
                    BaseDL.relations["LineItemSparePart"].GetData();
                    BaseDL.relations["LineItemPricing"].GetData();
                    BaseDL.relations["PartList"].GetData();
                    BaseDL.relations["LineItemLeadTime"].GetData();

                    // New mode gets a fresh GUID and copies most settings from the project, so a
                    // new line item starts with the project's units, limits, certifications and
                    // headings.
                    if (formMode == CommonShared.FormMode.New)
                    {
                        // Assigned before the service condition loop, which stamps this GUID on
                        // every condition row.
                        this.LineItemGUID = System.Guid.NewGuid().ToString();
                        this.ProjectGUID = ProjectBL.ProjectGUID;
                        // On a networked install the creating user holds the lock from the start.
                        if (Shared.CommonShared.IsNetworkEnabled)
                        {
                            this.Islocked = true;
                            this.lockedby = UserID;
                        }
                        // The displayed revision starts as the project's revision number in text
                        // form.
                        LineItemDisplayRevNo = Convert.ToString(ProjectBL.ProjectRevNo);
                        IsSynToServer = false;
                        SynDate = CommonBL.ConverttoEnglishdateformat(DateTime.Now);
                        LineItemStatus = 0;
                        this.Standard = 0;
                        // Industry and Process are zeroed here but overwritten by the project
                        // values further down, so the project values are what a new line item
                        // keeps.
                        this.Industry = 0;
                        this.Process = 0;
                        // Application, pipe sizes, schedules and percent-open unit get fixed codes
                        // rather than project values.
                        this.Application = 9999;
                        this.RevisionDate = DateTime.Now;
                        this.FluidDataFirstFluid = ProjectBL.Fluid;
                        this.FluidDataSecondFluid = 0;
                        this.PipeDataSizeIn = 10010;
                        this.PipeDataSizeOut = 10010;
                        this.PipeDataSchIn = 10027;
                        this.PipeDataSchOut = 10027;
                        this.PEDRequired = false;
                        this.Quantity = 1;
                        this.FluidDataTwoPhase = false;
                        this.GasFlowRateUnit = ProjectBL.GasFlowRateUnit;
                        this.LiquidFlowRateUnit = ProjectBL.LiquidFlowRateUnit;
                        this.PressureUnit = ProjectBL.PressureUnit;
                        this.TemperatureUnit = ProjectBL.TemperatureUnit;
                        this.ViscosityUnit = ProjectBL.ViscosityUnit;
                        this.VelocityUnit = ProjectBL.VelocityUnit;
                        this.MaxAllowableNoise = ProjectBL.MaximumAllowableNoise;
                        this.AdditionalAttenuation = ProjectBL.AdditionalAttenuation;
                        this.LiquidVelocityLimit = ProjectBL.LiquidVelocityLimit;
                        this.GasVelocityLimit = ProjectBL.GasVelocityLimit;
                        // The project's oversize factor is converted to a whole number; a floating
                        // or decimal value rounds to the nearest integer, with halves going to the
                        // even neighbour, so 2.5 becomes 2.
                        this.CVOversizeFactor = Convert.ToInt32(ProjectBL.CvOversizeFactor);
                        this.PreliminaryFL = ProjectBL.PreliminaryFL;
                        this.PercentOpen = ProjectBL.PercentOpen;
                        this.PercentOpenUnit = 4016;
                        this.PercentOpenEqualPercent = ProjectBL.PercentOpenEqualPercent;
                        this.VelocityUnit = ProjectBL.VelocityUnit;
                        this.LiquidVelocityTolerance = ProjectBL.LiquidVelocityTolerance;
                        this.GasVelocityTolerance = ProjectBL.GasVelocityTolerance;
                        this.FlashingVelocityLimit = ProjectBL.FlashingVelocityLimit;
                        this.KineticEnergyforsubcriticalflowsLimit = ProjectBL.KineticEnergyforsubcriticalflowsLimit;
                        this.KineticEnergyforcriticalflowsLimit = ProjectBL.KineticEnergyforcriticalflowsLimit;
                        this.KineticEnergyforsubcriticalflowsTolerance = ProjectBL.KineticEnergyforsubcriticalflowsTolerance;
                        this.KineticEnergyforcriticalflowsTolerance = ProjectBL.KineticEnergyforcriticalflowsTolerance;
                        this.FlashingVelocityTolerance = ProjectBL.FlashingVelocityTolerance;
                        this.DensityUnit = ProjectBL.DensityUnit;
                        this.Certification_ATEX = ProjectBL.Certification_ATEX;
                        this.Certification_CE = ProjectBL.Certification_CE;
                        this.Certification_IBR = ProjectBL.Certification_IBR;
                        this.Certification_NACE = ProjectBL.Certification_NACE;
                        this.DesignDataPressureMin = ProjectBL.MinDesignPressure;
                        this.DesignDataPressureMax = ProjectBL.MaxDesignPressure;
                        this.DesignDataTemperatureMin = ProjectBL.MinDesignTemperature;
                        this.DesignDataTemperatureMax = ProjectBL.MaxDesignTemperature;
                        this.DesignDataPressureUnit = ProjectBL.MinDesignPressureUnit;
                        this.DesignDataTemperatureUnit = ProjectBL.MinDesignTemperatureUnit;
                        this.AvailableAirSupply = ProjectBL.AvailableAirSupply;
                        this.AvailableAirSupplyUnit = ProjectBL.AvailableAirSupplyUnit;
                        // These project values replace the zeros set above, since the later
                        // assignment wins.
                        this.Industry = ProjectBL.Industry;
                        this.Process = ProjectBL.Process;
                        this.OtherIndustry = ProjectBL.OtherIndustry;
                        this.OtherProcess = ProjectBL.OtherProcess;
                        this.CompanyName = ProjectBL.CompanyName;
                        this.CurrencyID = ProjectBL.Currency;
                        this.IsPriceCF = true;
                        this.ActuatorSafetyFactor = ProjectBL.ActuatorSafetyFactor;
                        this.SpringSafetyFactor = ProjectBL.SpringSafetyFactor;
                        this.ThresholdPressure = ProjectBL.ThresholdPressure;
                        this.ThresholdTemperature = ProjectBL.ThresholdTemperature;
                        this.ReducedTrimSize = ProjectBL.ReducedTrimSize;
                        this.CompanyName = ProjectBL.CompanyName;
                        this.RepresentativeName = ProjectBL.RepresentativeName;
                        this.LocationID = ProjectBL.Manufacutringsite;
                        this.AvailableAirSupplyUnit = ProjectBL.AvailableAirSupplyUnit;

                        // The ten headings are copied here and also used as the names of the
                        // matching service conditions in the loop below.
                        this.FirstHeading = ProjectBL.FirstHeading;
                        this.SecondHeading = ProjectBL.SecondHeading;
                        this.ThirdHeading = ProjectBL.ThirdHeading;
                        this.FourthHeading = ProjectBL.FourthHeading;
                        this.FifthHeading = ProjectBL.FifthHeading;
                        this.SixthHeading = ProjectBL.SixthHeading;
                        this.SeventhHeading = ProjectBL.SeventhHeading;
                        this.EighthHeading = ProjectBL.EighthHeading;
                        this.NinthHeading = ProjectBL.NinthHeading;
                        this.TenthHeading = ProjectBL.TenthHeading;

                        this.IsDrivingConditionsFirst = ProjectBL.IsDrivingConditionsFirst;
                        this.IsDrivingConditionsSecond = ProjectBL.IsDrivingConditionsSecond;
                        this.IsDrivingConditionsThird = ProjectBL.IsDrivingConditionsThird;
                        this.IsDrivingConditionsFourth = ProjectBL.IsDrivingConditionsFourth;
                        this.IsDrivingConditionsFifth = ProjectBL.IsDrivingConditionsFifth;
                        this.IsDrivingConditionsSixth = ProjectBL.IsDrivingConditionsSixth;
                        this.IsDrivingConditionsSeventh = ProjectBL.IsDrivingConditionsSeventh;
                        this.IsDrivingConditionsEighth = ProjectBL.IsDrivingConditionsEighth;
                        this.IsDrivingConditionsNinth = ProjectBL.IsDrivingConditionsNinth;
                        this.IsDrivingConditionsTenth = ProjectBL.IsDrivingConditionsTenth;

                        this.UnitSystem = ProjectBL.UnitSystem;
                        this.MaxAmbientTempUnit = ProjectBL.MaxAmbientTempUnit;
                        this.MinAmbientTempUnit = ProjectBL.MinAmbientTempUnit;
                        this.MinimumAmbientTemp = ProjectBL.MinimumAmbientTemp;
                        this.MaximumAmbientTemp = ProjectBL.MaximumAmbientTemp;

                        // Creates CommonShared.MaxServiceConditions new condition rows through
                        // AddNew on the LineItemConditions relation, numbered from 0, each tied to
                        // this line item's IDs and GUIDs.
                        for (int I = 0; I < CommonShared.MaxServiceConditions; I++)
                        {
                            ServiceCondition ServiceCondition = new ServiceCondition(BaseDL.relations["LineItemConditions"].AddNew(), this);
                            ServiceCondition.CondNumber = I;
                            ServiceCondition.ProjectID = ProjectID;
                            ServiceCondition.LineItemID = LineItemID;
                            ServiceCondition.RevNo = RevNo;
                            ServiceCondition.UserID = UserID;
                            ServiceCondition.ProjectRevNo = PRevNo;
                            ServiceCondition.LineItemGUID = this.LineItemGUID;
                            ServiceCondition.ProjectGUID = ProjectBL.ProjectGUID;

                            // Maps the zero-based index to a one-based heading: I = 0 gives case 1
                            // and FirstHeading, I = 9 gives case 10 and TenthHeading. Any index
                            // from 10 upward matches no case and keeps the condition's default
                            // name.
                            switch (I + 1)
                            {
                                case 1: ServiceCondition.CondName = ProjectBL.FirstHeading; break;
                                case 2: ServiceCondition.CondName = ProjectBL.SecondHeading; break;
                                case 3: ServiceCondition.CondName = ProjectBL.ThirdHeading; break;
                                case 4: ServiceCondition.CondName = ProjectBL.FourthHeading; break;
                                case 5: ServiceCondition.CondName = ProjectBL.FifthHeading; break;
                                case 6: ServiceCondition.CondName = ProjectBL.SixthHeading; break;
                                case 7: ServiceCondition.CondName = ProjectBL.SeventhHeading; break;
                                case 8: ServiceCondition.CondName = ProjectBL.EighthHeading; break;
                                case 9: ServiceCondition.CondName = ProjectBL.NinthHeading; break;
                                case 10: ServiceCondition.CondName = ProjectBL.TenthHeading; break;
                            }
                            this.ServiceConditions.Add(ServiceCondition);
                        }

                        /* Add Tags */
                        TagDescriptions.AddTagDesc(this);
                    }


                    // Edit and Copy rebuild the in-memory collections from the rows loaded above,
                    // one business object per row, in row order.
                    if (formMode == CommonShared.FormMode.Edit || formMode == CommonShared.FormMode.Copy)
                    {
                        // Conditions are wrapped from existing rows here, unlike New mode, which
                        // creates them with AddNew.
                        for (int i = 0; i < BaseDL.relations["LineItemConditions"].RowCount; i++)
                        {
                            ServiceCondition ServiceCondition = new ServiceCondition(BaseDL.relations["LineItemConditions"].GetRow(i), this);
                            ServiceConditions.Add(ServiceCondition);
                        }

                        // Called with the current time before the component, spec and costing rows
                        // are wrapped.
                        CommonBL.GetFullCostingDataProjectdt(System.DateTime.Now);

                        //Adding Components - In Constructor
                        for (int i = 0; i < BaseDL.relations["LineItemComponents"].RowCount; i++)
                        {
                            // Components are loaded before specs because each spec below looks up
                            // its component by ProductId.
                            BL.Common.Component Component = new Common.Component(BaseDL.relations["LineItemComponents"].GetRow(i), this);
                            // Every component shares the single SpecSet built earlier.
                            Component.SpecSet = SpecSet;
                            Components.Add(Component);
                        }

                        // The flag stays on while specs are added and rule markers are set, and is
                        // switched off only after MarkSpecHasRules returns; if anything in between
                        // throws, it is left on.
                        SupperessSpecoutRule = true;
                        for (int i = 0; i < BaseDL.relations["LineItemSpecs"].RowCount; i++)
                        {
                            Spec Spec = new Spec(BaseDL.relations["LineItemSpecs"].GetRow(i), SpecSet);

                            // Spec rows with ProductId -1 are skipped and never join SpecSet.
                            if (Spec.ProductId != -1)
                            {
                                Spec.LineItemBL = this;
                                // Components[Spec.ProductId] supplies the component's TypeID, so a
                                // spec whose ProductId has no loaded component fails at this
                                // lookup.
                                SetSpecAdditionalProperties(Spec, Components[Spec.ProductId].TypeID);
                                SpecSet.Add(Spec);
                            }
                        }
                        MarkSpecHasRules();
                        SupperessSpecoutRule = false;

                        for (int i = 0; i < BaseDL.relations["TagDescription"].RowCount; i++)
                        {
                            TagDescription TagDescription = new TagDescription(BaseDL.relations["TagDescription"].GetRow(i), this);
                            TagDescriptions.Add(TagDescription);
                        }

                        for (int i = 0; i < BaseDL.relations["LineItemAdderPricing"].RowCount; i++)
                        {
                            LineItemAdderPricing LineItemAdderPricing = new LineItemAdderPricing(BaseDL.relations["LineItemAdderPricing"].GetRow(i), this);
                            LineItemAdderPricings.Add(LineItemAdderPricing);
                        }

                        for (int i = 0; i < BaseDL.relations["ActuatorSizing"].RowCount; i++)
                        {
                            ActuatorSizing ActuatorSizing = new ActuatorSizing(BaseDL.relations["ActuatorSizing"].GetRow(i), this);
                            ActuatorSizings.Add(ActuatorSizing);
                        }

                        for (int i = 0; i < BaseDL.relations["LineItemCosting"].RowCount; i++)
                        {
                            LineItemCosting LineItemCosting = new LineItemCosting(BaseDL.relations["LineItemCosting"].GetRow(i), this);
                            // Each costing row takes the line item's CurrencyID, replacing the
                            // currency its own row carried.
                            LineItemCosting.CurrencyID = CurrencyID;
                            LineItemCostings.Add(LineItemCosting);
                        }

                        for (int i = 0; i < BaseDL.relations["LineItemSparePart"].RowCount; i++)
                        {
                            LineItemSparePart LineItemSparePart = new LineItemSparePart(BaseDL.relations["LineItemSparePart"].GetRow(i), this);
                            LineItemSpareParts.Add(LineItemSparePart);
                        }

                        for (int i = 0; i < BaseDL.relations["LineItemPricing"].RowCount; i++)
                        {
                            // Pricing, parts and lead times go in through AddPricing, AddPartList
                            // and AddLeadTime rather than a plain Add.
                            LineItemPricings.AddPricing(new LineItemPricing(BaseDL.relations["LineItemPricing"].GetRow(i), this));
                        }

                        for (int i = 0; i < BaseDL.relations["PartList"].RowCount; i++)
                        {
                            PartsList.AddPartList(new PartList(BaseDL.relations["PartList"].GetRow(i), this));
                        }

                        for (int i = 0; i < BaseDL.relations["LineItemLeadTime"].RowCount; i++)
                        {
                            LineItemLeadTimes.AddLeadTime(new LineItemLeadTime(BaseDL.relations["LineItemLeadTime"].GetRow(i), this));
                        }
                        //rev modification start
                        if (Shared.CommonShared.IsNetworkEnabled)
                        {
                            // Copy mode never takes the lock; only Edit claims the line item for
                            // the logged-in user.
                            if (formMode != CommonShared.FormMode.Copy)
                            {
                                // Rows[0] is read directly, so the status query is expected to
                                // return at least one row.
                                DataTable dtLockedStatus = CommonBL.GetLineItemLockedStatus(LineItemGUID, ProjectRevNo, RevNo);
                                // Convert.ToString returns an empty string for DBNull, so a
                                // missing LILocked value is treated like an unlocked record and
                                // claimed in the else branch below.
                                if (Convert.ToString(dtLockedStatus.Rows[0]["LILocked"]) != "")
                                {
                                    // Claims the lock only when LILocked is false; when it is true
                                    // the loaded lock fields are left as they are.
                                    if (!Convert.ToBoolean(dtLockedStatus.Rows[0]["LILocked"]))
                                    {
                                        Islocked = true;
                                        lockedby = CommonShared.LoginUserId;
                                        LastLIOpenDate = DateTime.Now;
                                        // The lock fields set just above are only persisted by
                                        // this save, which runs in its own transaction on the user
                                        // connection and is committed straight away.
                                        SqlTransaction = UserSqlConnection.BeginTransaction();
                                        BaseDL.SaveData();
                                        SqlTransaction.Commit();
                                    }

                                }
                                else
                                {
                                    // No stored lock value: the line item is claimed and saved
                                    // exactly as in the unlocked case.
                                    Islocked = true;
                                    lockedby = CommonShared.LoginUserId;
                                    LastLIOpenDate = DateTime.Now;
                                    
                                    SqlTransaction = UserSqlConnection.BeginTransaction();
                                    BaseDL.SaveData();
                                    SqlTransaction.Commit();
                                }
                            }
                        }
                        //rev modification end

                    } // (formMode == CommonShared.FormMode.Edit || formMode == CommonShared.FormMode.Copy)
                }// BaseDL.RowCount > 0
            }// formMode != CommonShared.FormMode.Delete

        } // Constructor
        #endregion

        #region Methods


        /// <summary>
        /// Add the new attribute into the existing datatable
        /// </summary>
        /// <param name="SpecAttributeValues"></param>
        private void AddNewAttributes(Dictionary<Int32, Int32> SpecAttributeValues)
        {
            // Takes a map of attribute id to value id and inserts a spec row only for each
            // attribute the line item does not have yet; existing rows are never changed. It works
            // on a fresh read from the database, not on SpecSet. Keys that match no branch below
            // keep the ProductID from the previous pair, or 0 for the first pair, while SpecScrSeq
            // goes back to 0 for every pair.
            try
            {
                // Fresh spec rows for this line item and revision; if the read returns null or no
                // rows, nothing is inserted and the version stamp is not touched.
                DataTable dtp = DL.Common.CommonDL.GetSpecData(this.ProjectGUID, this.LineItemGUID, this.RevNo, this.ProjectRevNo);
                Int32 ProductID = 0;
                bool IsModifyAppVersion = false;
                if (dtp != null && dtp.Rows.Count > 0)
                {
                    foreach (KeyValuePair<Int32, Int32> item in SpecAttributeValues)
                    {
                        Int32 attlistID = item.Value;
                        // For the two default keys the value can be replaced: the body component
                        // becomes the owner, and the values of attributes 1007 and 506 are read as
                        // piping class and inlet size, each 0 when the row is absent.
                        if (item.Key == 72817 || item.Key == 72818) //72817=Ball Defaults ;72818=Disk Defaults
                        {
                            ProductID = GetComponentIdOfCompType(Convert.ToInt32(Shared.CommonShared.ProductType.BODY));
                            DataRow[] drp = dtp.Select("ATT_ID = " + 1007);
                            DataRow[] drw = dtp.Select("ATT_ID = " + 506);
                            Int32 PipingClass = 0;
                            Int32 InSize = 0;
                            if (drp != null && drp.Count() > 0)
                            {
                                PipingClass = Convert.ToInt32(drp[0]["VALUE_ID"]);
                            }
                            if (drw != null && drw.Count() > 0)
                            {
                                InSize = Convert.ToInt32(drw[0]["VALUE_ID"]);
                            }
                            //Antistaticserrationpiping = 2038;
                            if (PipingClass == 2038 && InSize != this.PipeDataSizeIn)
                            {
                                attlistID = 10027; //SCH40
                            }
                        }

                        Int32 SpecScrSeq = 0;
                        // Each known key picks the owning component type and a fixed screen
                        // sequence, for example key 74317 goes to the QUOTE component at
                        // SpecScrSeq 3.
                        if (item.Key == 73415)//Third-party compliance From Special Requirements document dropdown attribute
                        {
                            ProductID = GetComponentIdOfCompType(Convert.ToInt32(Shared.CommonShared.ProductType.BODY));
                            SpecScrSeq = 20;
                        }
                        else if (item.Key == 63034) //Lubricator
                        {
                            ProductID = GetComponentIdOfCompType(Convert.ToInt32(Shared.CommonShared.ProductType.BODY));
                            SpecScrSeq = 14;
                        }
                        else if (item.Key == 74319) //Atmospheric Vent
                        {
                            ProductID = GetComponentIdOfCompType(Convert.ToInt32(Shared.CommonShared.ProductType.BODY));
                            SpecScrSeq = 16;
                        }
                        else if (item.Key == 74320) //Fail Safe Location
                        {
                            ProductID = GetComponentIdOfCompType(Convert.ToInt32(Shared.CommonShared.ProductType.BODY));
                            SpecScrSeq = 17;
                        }
                        else if (item.Key == 74318) //Pipe VIbration
                        {
                            ProductID = GetComponentIdOfCompType(Convert.ToInt32(Shared.CommonShared.ProductType.BODY));
                            SpecScrSeq = 15;
                        }
                        else if (item.Key == 74317)//Draw Scale
                        {
                            ProductID = GetComponentIdOfCompType(Convert.ToInt32(Shared.CommonShared.ProductType.QUOTE));
                            SpecScrSeq = 3;
                        }
                        else if (item.Key == 74316) //SplRQ - Description
                        {
                            ProductID = GetComponentIdOfCompType(Convert.ToInt32(Shared.CommonShared.ProductType.QUOTE));
                            SpecScrSeq = 2;
                        }
                        else if (item.Key == 2192) //Paint Specification
                        {
                            ProductID = GetComponentIdOfCompType(Convert.ToInt32(Shared.CommonShared.ProductType.QUOTE));
                            SpecScrSeq = 4;
                        }
                        else if (item.Key == 536) //Actuator signal and positioner
                        {
                            // For key 536 the sequence depends on which QUOTE component id is
                            // found: 75689 gives 17, 75688 gives 10, and any other id leaves
                            // SpecScrSeq at 0.
                            ProductID = GetComponentIdOfCompType(Convert.ToInt32(Shared.CommonShared.ProductType.QUOTE));
                            if (ProductID == 75689) // Digital positioner
                            {
                                SpecScrSeq = 17;
                            }
                            else if (ProductID == 75688) //Accessory
                            {
                                SpecScrSeq = 10;
                            }
                        }

                        // Existence is checked on ATT_ID alone across all of the line item's
                        // specs, whatever the product.
                        DataRow[] rows = dtp.Select("ATT_ID =" + item.Key);
                        if (rows.Length == 0)
                        {
                            // Clone copies only the schema, so dtp1 holds just the one new row
                            // that ImportData writes.
                            DataTable dtp1 = dtp.Clone();
                            DataRow dr1 = dtp1.NewRow();
                            dr1["ProjectID"] = this.ProjectID;
                            dr1["LineItemID"] = this.LineItemID;
                            dr1["RevNo"] = this.RevNo;
                            dr1["ProductId"] = ProductID;
                            dr1["ATT_ID"] = item.Key;
                            dr1["UserID"] = UserID;
                            dr1["ProjectRevNo"] = this.ProjectRevNo;
                            dr1["VALUE_ID"] = attlistID;
                            dr1["STATUS"] = Shared.CommonShared.SpecStatus.NotSpecOut;
                            dr1["OTHER"] = "";
                            dr1["IsSimilarTo"] = false;
                            dr1["SIMILARTO"] = false;
                            dr1["CUSTNOTE"] = "";
                            dr1["ENGNOTE"] = "";
                            dr1["ListPrice"] = 0;
                            dr1["LeadTime"] = "0";
                            dr1["SpecRevNo"] = 0;
                            dr1["IsSpecial"] = false;
                            dr1["SpecScrSeq"] = SpecScrSeq;
                            dr1["LineItemGUID"] = this.LineItemGUID;
                            dr1["ProjectGUID"] = this.ProjectGUID;
                            dtp1.Rows.Add(dr1);
                            // Each missing attribute is written in its own transaction, which is
                            // committed and disposed before the next pair, so rows inserted
                            // earlier stay even if a later pair fails.
                            SqlTransaction = UserSqlConnection.BeginTransaction();
                            BaseDL.SqlConnection = UserSqlConnection;
                            BaseDL.relations["LineItemSpecs"].SqlTransaction = SqlTransaction;
                            BaseDL.relations["LineItemSpecs"].ImportData(dtp1);
                            SqlTransaction.Commit();
                            SqlTransaction.Dispose();

                            // The relation is reloaded in screen order after each insert, so
                            // LineItemSpecs matches the database; dtp itself is not refreshed.
                            BaseDL.relations["LineItemSpecs"].OrderByClause = "SpecScrSeq";
                            BaseDL.relations["LineItemSpecs"].GetData();
                            this.ModifiedAppVersion = Shared.CommonShared.AppVersion;
                            IsModifyAppVersion = true;
                        }
                    }
                    // The modified version is written to the database once, after the loop, and
                    // only if at least one row was inserted.
                    if (IsModifyAppVersion)
                    {
                        DL.Common.CommonDL.UpdateModifiedAppVersion(this.ProjectGUID, this.LineItemGUID, this.UserID, this.ProjectRevNo,
                            this.RevNo,
                            Shared.CommonShared.AppVersion);
                    }
                }


            }
            catch (Exception ex)
            {
                // Rethrowing the caught variable restarts the exception's stack trace at this
                // line.
                throw ex;
            }

        }
        /// <summary>
        /// Adds a quantity attribute row for each accessory component that sits under the solenoid
        /// valve product and has no such row yet. It follows the same read, insert and reload
        /// pattern as AddNewAttributes, with VALUE_ID fixed at 10010 and SpecScrSeq 0.
        /// </summary>
        private void AddQuantityAttributesInAccessory()
        {
            try
            {
                // Fresh spec rows from the database; this call passes projectrevNo where the other
                // helper passes ProjectRevNo.
                DataTable dteleprop = DL.Common.CommonDL.GetSpecData(this.ProjectGUID, this.LineItemGUID, this.RevNo, this.projectrevNo);
                List<int> lstacc = new List<int>();
                // Collects product ids of components whose parent is the solenoid valve type; if
                // there are none, nothing is done.
                foreach (BL.Common.Component itemnew in this.Components)
                {
                    if (itemnew.ParentProductID == Convert.ToInt32(Shared.CommonShared.ProductType.AESOLENOIDVALVE))
                    {
                        lstacc.Add(itemnew.ProductId);
                    }
                }
                if (dteleprop != null && dteleprop.Rows.Count > 0 && lstacc.Count >= 1)
                {
                    Boolean IsModifyAppVersion = false;
                    foreach (int ProductID in lstacc)
                    {
                        Int32 att_ID = 0;
                        /** "72850=Filter", "72851=Check Valve", "72852=Ball valve for fitting", "72853=Pressure Gauge", "72854=Positioner connectionkit",
                                      * "72855=Solenoid valve", "72856=Pressure Relief Valve", "72857=3/way Pilot valve", "72858=Coax solenoid valve",
                                      * "72859=Volume Booster", "72860=Limit Switch Module", "72861=Quick Exhaust Valve", "72862=Positive latch system",
                                      *  "72863=Oil Separator", "72864=Pressure switch", "72865=Backstop", "72866=Pressure Regulator", "72867=Handwheel"**/
                        switch (ProductID)
                        {
                            case 9023: //Volume Booster
                                att_ID = 72859;
                                break;
                            case 71730: //Limit Switch Module
                                att_ID = 72860;
                                break;
                            case 71956: //Quick Exhaust Valve
                                att_ID = 72861;
                                break;
                            case 61050: //Positive latch system
                                att_ID = 72862;
                                break;
                            case 71777: //Oil Separator
                                att_ID = 72863;
                                break;
                            case 71751: //Pressure switch
                                att_ID = 72864;
                                break;
                            case 61350: //Backstop
                                att_ID = 72865;
                                break;
                            case 61114: //Pressure Regulator
                                att_ID = 72866;
                                break;
                            case 61352: //Handwheel
                                att_ID = 72867;
                                break;
                        }
                        DataRow[] rows = dteleprop.Select("ATT_ID =" + att_ID);
                        // A row is inserted only for a mapped attribute that the line item has no
                        // row for, checked against the rows read at the start of the method.
                        if (att_ID != 0 && rows.Length == 0)
                        {
                            // New
                            DataTable dtp1 = dteleprop.Clone();
                            DataRow dr1 = dtp1.NewRow();
                            dr1["ProjectID"] = this.ProjectID;
                            dr1["LineItemID"] = this.LineItemID;
                            dr1["RevNo"] = this.RevNo;
                            dr1["ProductId"] = ProductID;
                            dr1["ATT_ID"] = att_ID;
                            dr1["UserID"] = UserID;
                            dr1["ProjectRevNo"] = this.ProjectRevNo;
                            // New quantity rows always start with value 10010, NotSpecOut status,
                            // zero price and lead time, and screen sequence 0.
                            dr1["VALUE_ID"] = 10010;
                            dr1["STATUS"] = Shared.CommonShared.SpecStatus.NotSpecOut;
                            dr1["OTHER"] = "";
                            dr1["IsSimilarTo"] = false;
                            dr1["SIMILARTO"] = false;
                            dr1["CUSTNOTE"] = "";
                            dr1["ENGNOTE"] = "";
                            dr1["ListPrice"] = 0;
                            dr1["LeadTime"] = "0";
                            dr1["SpecRevNo"] = 0;
                            dr1["IsSpecial"] = false;
                            dr1["SpecScrSeq"] = 0;
                            dr1["LineItemGUID"] = this.LineItemGUID;
                            dr1["ProjectGUID"] = this.ProjectGUID;
                            dtp1.Rows.Add(dr1);
                            // As in AddNewAttributes, each insert is committed in its own
                            // transaction and the spec relation is reloaded in SpecScrSeq order.
                            SqlTransaction = UserSqlConnection.BeginTransaction();
                            BaseDL.SqlConnection = UserSqlConnection;
                            BaseDL.relations["LineItemSpecs"].SqlTransaction = SqlTransaction;
                            BaseDL.relations["LineItemSpecs"].ImportData(dtp1);
                            SqlTransaction.Commit();
                            SqlTransaction.Dispose();

                            BaseDL.relations["LineItemSpecs"].OrderByClause = "SpecScrSeq";
                            BaseDL.relations["LineItemSpecs"].GetData();
                            this.ModifiedAppVersion = Shared.CommonShared.AppVersion;
                            IsModifyAppVersion = true;
                        }
                    }
                    // Records the application version in the database once, only when at least one
                    // quantity row was added.
                    if (IsModifyAppVersion)
                    {
                        DL.Common.CommonDL.UpdateModifiedAppVersion(this.ProjectGUID, this.LineItemGUID, this.UserID, this.ProjectRevNo, this.RevNo,
                                Shared.CommonShared.AppVersion);
                    }

                }
            }
            catch (Exception ex)
            {
                // Rethrowing the caught variable restarts the exception's stack trace at this
                // line.
                throw ex;
            }
        }
        #endregion
    }
}
