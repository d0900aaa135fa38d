-- Reference database of the quoting program: products, attributes and their values, rules, prices,
-- costing, sizing and actuator tables, fluids, units and strings. Plain T-SQL.

IF NOT EXISTS (SELECT name FROM sys.databases WHERE name = N'AlneRenRef') CREATE DATABASE AlneRenRef;
USE AlneRenRef;

-- Tables

CREATE TABLE [dbo].[DBReleaseInfo] (
    [DBVersion] nvarchar(50) NULL,
    [ReleaseDate] datetime NULL
);

CREATE TABLE [dbo].[ActSeatLoadingRate] (
    [LeakageClass] int NULL,
    [SMatlType] int NULL,
    [TrimSize] int NULL,
    [LoadingRate_lbIn] float NULL
);

CREATE TABLE [dbo].[ActTable16XXIV] (
    [BellowsArea__SqIn] float NULL,
    [BellowsSpringRate_lbIN] float NULL,
    [PressureClass] float NULL,
    [RelaxedPosition_In] float NULL,
    [StrokeLength_In] float NULL,
    [ValveSize_In] float NULL
);

CREATE TABLE [dbo].[ActTable16XXV] (
    [ActSize_SqIn] float NULL,
    [MaxAirSupp_Psig] float NULL,
    [PressureClass] float NULL,
    [ValveSize_In] float NULL
);

CREATE TABLE [dbo].[ActuatorSpringData] (
    [CloseFO_30] float NULL,
    [CloseSE_lbs] float NULL,
    [CloseSR_lbs] float NULL,
    [CySize] float NULL,
    [OpenSE_lbs] float NULL,
    [OpenSFC30_lbs] float NULL,
    [OpenSR_lbs] float NULL,
    [Rate_lbin] float NULL,
    [SpringDesign] float NULL,
    [Stroke] float NULL
);

CREATE TABLE [dbo].[ActutorData] (
    [CyBoreDia_In] float NULL,
    [CyLowerArea_SqIn] float NULL,
    [CySize] float NULL,
    [CyUpperArea_SqIn] float NULL,
    [MaxVolOverPiston_CuIn] float NULL,
    [StemArea_SqIn] float NULL,
    [StemDia_In] float NULL
);

CREATE TABLE [dbo].[Application] (
    [ApplicationID] int NULL,
    [ProcessID] int NULL
);

CREATE TABLE [dbo].[Application_Master] (
    [TableName] nvarchar(255) NULL
);

CREATE TABLE [dbo].[ApprovalType] (
    [ApprovalTypeID] int NULL,
    [ApprovalTypeName] nvarchar(255) NULL
);

CREATE TABLE [dbo].[Attributes] (
    [AffectsDrawing] bit NULL,
    [AttributeID] int NOT NULL,
    [ConvertDecimalSeperator] bit NULL,
    [IgnoreFromRule] bit NULL,
    [AttributeTypeID] int NULL,
    [CostingPartID] int NULL,
    [SparePartID] int NULL,
    CONSTRAINT [PK_Attributes] PRIMARY KEY ([AttributeID])
);

CREATE TABLE [dbo].[AttributeValues] (
    [AttributeID] int NOT NULL,
    [DescriptionStringID] int NULL,
    [DrawingShortDescriptionStringId] int NULL,
    [PrintDescriptionStringID] int NULL,
    [ValueID] int NOT NULL,
    [ScrSeq] int NULL,
    CONSTRAINT [PK_AttributeValues] PRIMARY KEY ([AttributeID], [ValueID])
);

CREATE TABLE [dbo].[ChargeDtl] (
    [PriceID] int NULL,
    [AttributeID] int NULL,
    [ProductID] int NULL,
    [ChargeID] int NULL,
    [AttributeValueID] int NULL
);

CREATE TABLE [dbo].[ChargeHdr] (
    [AttributeID] int NULL,
    [ChargeID] int NULL,
    [PRODUCTID] int NULL
);

CREATE TABLE [dbo].[ChargeMaster] (
    [ChargeID] int NULL,
    [ChargeStringID] int NULL,
    [ChargeTypeID] int NULL,
    [EffectFrom] datetime NULL,
    [EffectTo] datetime NULL,
    [IsActive] bit NULL,
    [IsUICharge] bit NULL,
    [MasterSeq] int NULL,
    [PRODUCTID] int NULL
);

CREATE TABLE [dbo].[Class] (
    [ClassID] int NULL,
    [ClassName] nvarchar(255) NULL
);

CREATE TABLE [dbo].[ClassZone] (
    [ClassZoneID] int NULL,
    [ClassZoneName] nvarchar(255) NULL
);

CREATE TABLE [dbo].[CurrencyMaster] (
    [Currency] nvarchar(255) NULL,
    [CurrencyCode] nvarchar(255) NULL,
    [CurrencyExchangeRate] float NULL,
    [CurrencySymbol] nvarchar(255) NULL,
    [ID] int NOT NULL,
    [IsActive] bit NULL,
    [ScrSeq] int NULL,
    [Multiplier] float NULL,
    CONSTRAINT [PK_CurrencyMaster] PRIMARY KEY ([ID])
);

CREATE TABLE [dbo].[CVStrokePercent] (
    [ID] int NULL,
    [StrokePercent] float NULL
);

CREATE TABLE [dbo].[Division] (
    [DivisionID] int NULL,
    [DivisionValue] nvarchar(255) NULL
);

CREATE TABLE [dbo].[Dynamic_Torque_Factors] (
    [DegreeOpen] float NULL,
    [DynamicTorque] float NULL,
    [ShaftPosition] float NULL,
    [TrimCharacteristic] float NULL,
    [ValveSize] float NULL
);

CREATE TABLE [dbo].[Dynamic_Torque_Factors_Vflo] (
    [DegreeOpen] float NULL,
    [DynamicTorque] float NULL,
    [ShaftPosition] float NULL,
    [TrimCharacteristic] float NULL,
    [ValveSize] float NULL
);

CREATE TABLE [dbo].[ExcelReport] (
    [AttributeId] int NULL,
    [CellRange] nvarchar(255) NULL,
    [Location] int NULL,
    [ProductId] int NULL,
    [ReportType] nvarchar(255) NULL
);

CREATE TABLE [dbo].[ExcelReportFiles] (
    [FileName] nvarchar(255) NULL,
    [ProductId] int NULL
);

CREATE TABLE [dbo].[ExcelSheetLabels] (
    [ID] int NULL,
    [IDForSheet] int NULL,
    [LabelCellRange] nvarchar(255) NULL,
    [LabelID] int NULL,
    [LabelLocation] int NULL,
    [FormLabel] nvarchar(255) NULL
);

CREATE TABLE [dbo].[ExcelSheetValues] (
    [CellRangeForValue] nvarchar(255) NULL,
    [IDForSheet] int NULL,
    [FormLabel] nvarchar(255) NULL
);

CREATE TABLE [dbo].[FlowCoefficient_AdditionalUIInfo] (
    [ProductID] int NULL,
    [ReferenceNum] int NULL,
    [LineNum] int NULL,
    [InfoText] nvarchar(255) NULL,
    [AttributeID] int NULL,
    [AttributeDisplayIn] int NULL
);

CREATE TABLE [dbo].[FlowCoefficient_Master] (
    [MasterSeq] real NULL,
    [masterID] int NULL,
    [ProductID] int NULL,
    [ReferenceNum] int NULL
);

CREATE TABLE [dbo].[FlowCoefficient_ProductMaster] (
    [PrdAttributeOrder] int NULL,
    [masterID] int NULL,
    [AttributeID] int NULL,
    [ValueID] int NULL
);

CREATE TABLE [dbo].[FlowCoefficient_SizingMaster] (
    [ReferenceNum] int NULL,
    [ValueID] int NULL,
    [ProductID] int NULL,
    [LineNum] int NULL,
    [AttributeID] int NULL
);

CREATE TABLE [dbo].[FlowCoefficients_CV] (
    [CoeffID] int NULL,
    [ReferenceNum] int NULL,
    [LineNum] int NULL,
    [PO10] float NULL,
    [PO20] float NULL,
    [PO30] float NULL,
    [PO40] float NULL,
    [PO50] float NULL,
    [PO60] float NULL,
    [PO70] float NULL,
    [PO80] float NULL,
    [PO90] float NULL,
    [PO100] float NULL,
    [BodySizeNum] real NULL,
    [RatedCvID] int NULL
);

CREATE TABLE [dbo].[FlowCoefficients_FdFlXtSigmaMR] (
    [ReferenceNum] int NULL,
    [LineNum] int NULL,
    [Fd] float NULL,
    [FL] float NULL,
    [XT] float NULL,
    [SigmaMR] float NULL
);

CREATE TABLE [dbo].[FlowCoefficients_HoleDiaMM] (
    [ID] int NULL,
    [HoleDiaMM] float NULL
);

CREATE TABLE [dbo].[FlowCoefficients_HoleLowerDisplacementsEI_mm] (
    [Dia_From_mm] float NULL,
    [Dia_To_mm] float NULL,
    [H] float NULL
);

CREATE TABLE [dbo].[FlowCoefficients_HoleTolerancesGrades] (
    [Col8] float NULL,
    [Dia_From_mm] float NULL,
    [Dia_To_mm] float NULL
);

CREATE TABLE [dbo].[FlowCoefficients_PlateCV] (
    [CV1] float NULL,
    [CV2] float NULL,
    [CV3] float NULL,
    [CV4] float NULL,
    [FL] float NULL,
    [HoleDia] float NULL,
    [NoOfHoles] int NULL,
    [Sizemm_ID] int NULL
);

CREATE TABLE [dbo].[FlowCoefficients_RodLowerDisplacementsES_mm] (
    [C] float NULL,
    [Dia_From_mm] float NULL,
    [Dia_To_mm] float NULL
);

CREATE TABLE [dbo].[FlowCoefficients_RodTolerancesGrades] (
    [Col7] float NULL,
    [Col8] float NULL,
    [Col9] float NULL,
    [Dia_From_mm] float NULL,
    [Dia_To_mm] float NULL
);

CREATE TABLE [dbo].[FlowCoefficients_TwoPhaseFm] (
    [ID] int NULL,
    [Fm] float NULL
);

CREATE TABLE [dbo].[FlowCoefficients_ValveDiameters] (
    [InOutDiaMM] float NULL,
    [ValveSizeIn] float NULL,
    [RatingGroupID] int NULL
);

CREATE TABLE [dbo].[Fluid_Ref] (
    [FluidID] int NOT NULL,
    [FluidName] nvarchar(255) NULL,
    [Density] float NULL,
    [FluidEqA] float NULL,
    [FluidEqB] float NULL,
    [FluidEqC] float NULL,
    [FluidEqD] float NULL,
    [FluidEqE] float NULL,
    [FluidEqType] int NULL,
    [FluidPC] float NULL,
    [FluidRank] int NULL,
    [FluidRefTemp] float NULL,
    [FluidState] int NULL,
    [FluidTC] float NULL,
    [FluidType] int NULL,
    [K] float NULL,
    [MW] float NULL,
    [Viscosity] float NULL,
    [Z] float NULL,
    CONSTRAINT [PK_Fluid_Ref] PRIMARY KEY ([FluidID])
);

CREATE TABLE [dbo].[FORM] (
    [FLUIDSTATE_ID] int NULL,
    [FORM_DESCRIPTION] nvarchar(255) NULL,
    [FORM_ID] int NULL,
    [PROD_ID] int NULL,
    [SITE_ID] int NULL
);

CREATE TABLE [dbo].[FORM_LABEL] (
    [FORM_ID] int NULL,
    [FORM_LABEL_ID] int NULL,
    [LOCATION] int NULL,
    [PrintLabelID] int NULL
);

CREATE TABLE [dbo].[FormHdr] (
    [FORM_DESCRIPTION] nvarchar(255) NULL,
    [FORM_ID] int NULL
);

CREATE TABLE [dbo].[FormMaster] (
    [FLUIDSTATE_ID] int NULL,
    [FORM_ID] int NULL,
    [PROD_ID] int NULL,
    [SITE_ID] int NULL
);

CREATE TABLE [dbo].[GasGroup] (
    [GasGroupID] int NULL,
    [GasGroupName] nvarchar(255) NULL
);

CREATE TABLE [dbo].[GroupMaster] (
    [GroupNameID] int NULL,
    [GroupUINameID] int NULL
);

CREATE TABLE [dbo].[HazardousLocation] (
    [HazardousLocationID] int NULL,
    [HazardousLocationName] nvarchar(255) NULL
);

CREATE TABLE [dbo].[Ingress] (
    [IngressID] int NULL,
    [IngressName] nvarchar(255) NULL
);

CREATE TABLE [dbo].[InterpolationSetDtl] (
    [InterpolationSetID] int NULL,
    [SrNo] int NULL,
    [Attribute1ID] int NULL,
    [Attribute2ID] int NULL,
    [Attribute1Value] float NULL,
    [Attribute2Value] float NULL
);

CREATE TABLE [dbo].[InterpolationSetHdr] (
    [InterpolationSetID] int NULL,
    [RuleSetId] int NULL,
    [RuleID] int NULL
);

CREATE TABLE [dbo].[ITP_Agency] (
    [IsActive] bit NULL,
    [Rank] int NULL,
    [Agency_Ref_ID] int NULL,
    [Agency_Name] nvarchar(255) NULL
);

CREATE TABLE [dbo].[ITP_Category_Visibility] (
    [ITP_Category_ID] int NULL,
    [Item] bit NULL,
    [SubItem] bit NULL,
    [Quality_Plan] bit NULL,
    [Standard] bit NULL,
    [Acceptance_Criteria] bit NULL,
    [Verifying_Document] bit NULL,
    [Extent_Of_Inspection] bit NULL,
    [Agency1] bit NULL,
    [Agency2] bit NULL,
    [Agency3] bit NULL,
    [Agency4] bit NULL,
    [Additional_Notes] bit NULL,
    [Procedure_Reference] bit NULL
);

CREATE TABLE [dbo].[ITP_Link] (
    [Acceptance_Criterias] nvarchar(max) NULL,
    [Category_ID] int NULL,
    [ITP_Link_ID] int NULL,
    [Item_ID] int NULL,
    [Quality_Plan_ID] int NULL,
    [ScrSeq] int NULL,
    [Standards] nvarchar(max) NULL,
    [SubItem_ID] int NULL,
    [Verifying_Documents] nvarchar(max) NULL
);

CREATE TABLE [dbo].[ITP_Product] (
    [ProductNo] int NULL,
    [ProductTitle] nvarchar(255) NULL,
    [ScrSeq] int NULL,
    [ITP_Applicable_To] int NULL,
    [ITP_Product_Id] int NULL
);

CREATE TABLE [dbo].[ITPLinkDetails] (
    [ITP_Link_ID] int NULL,
    [Category_ID] int NULL,
    [Category_Item_ID] int NULL,
    [Category_Sub_Item_ID] int NULL,
    [ITP_QualtiyPlan_ID] int NULL,
    [IsDefault] bit NULL,
    [ScrSeq] int NULL,
    [Standards] nvarchar(255) NULL,
    [Acceptance_Criterias] nvarchar(max) NULL,
    [Verifying_Documents] nvarchar(max) NULL,
    [Additional_Notes] nvarchar(max) NULL,
    [Extent_Of_Inspection] nvarchar(255) NULL,
    [Agency1] int NULL,
    [Agency2] int NULL,
    [Agency3] int NULL,
    [Agency4] int NULL
);

CREATE TABLE [dbo].[LeadTime] (
    [LeadTime] nvarchar(255) NULL,
    [LeadTimeRecordID] int NULL,
    [IsActive] bit NULL
);

CREATE TABLE [dbo].[LeadTimeDtl] (
    [LeadTimeRecordID] int NULL,
    [ProductID] int NULL,
    [LeadTimeID] int NULL,
    [AttributeID] int NULL,
    [AttributeValueID] int NULL
);

CREATE TABLE [dbo].[LeadTimeHdr] (
    [AttributeID] int NULL,
    [LeadTimeID] int NULL,
    [PRODUCTID] int NULL
);

CREATE TABLE [dbo].[LeadTimeMaster] (
    [IsActive] bit NULL,
    [LeadTimeID] int NULL,
    [LeadTimeStringID] int NULL,
    [LeadTimeTypeID] int NULL,
    [PRODUCTID] int NULL
);

CREATE TABLE [dbo].[LineitemGroup] (
    [GroupID] int NULL,
    [GroupName] nvarchar(255) NULL
);

CREATE TABLE [dbo].[LocationMaster] (
    [LocationStringCode] int NULL,
    [LocationStringID] int NULL
);

CREATE TABLE [dbo].[MachineryMaster] (
    [Description] nvarchar(max) NULL,
    [EffectFrom] datetime NULL,
    [EffectTo] datetime NULL,
    [IsActive] bit NULL,
    [MachineId] int NULL,
    [UISequence] int NULL,
    [UnitCost] float NULL
);

CREATE TABLE [dbo].[MaterialMaster] (
    [Density] float NULL,
    [IsCostPerUnit] bit NULL,
    [IsWeightSlabApplicable] bit NULL,
    [Machining_correction_factor] float NULL,
    [MaterialCost] float NULL,
    [MaterialId] int NULL,
    [MaterialMasterId] int NULL,
    [SlabId] int NULL
);

CREATE TABLE [dbo].[MaterialSlabMaster] (
    [LowerBound] float NULL,
    [SlabId] int NULL,
    [UpperBound] float NULL
);

CREATE TABLE [dbo].[ModelCodeDtl] (
    [AttributeID] int NULL,
    [ModelCodeSetID] int NULL,
    [ProductID] int NULL,
    [ScrSeq] int NULL,
    [SeperatorRequired] bit NULL
);

CREATE TABLE [dbo].[ModelCodeHdr] (
    [Description] nvarchar(max) NULL,
    [EffectFrom] datetime NULL,
    [EffectTo] datetime NULL,
    [IsActive] bit NULL,
    [ModelCodeSetID] int NULL,
    [ModelCodeSetName] nvarchar(255) NULL,
    [ProductID] int NULL,
    [ModelPrefix] nvarchar(255) NULL
);

CREATE TABLE [dbo].[ModelCodes] (
    [AttributeId] int NULL,
    [Code] nvarchar(255) NULL,
    [ModelCodeSetID] int NULL,
    [ProductId] int NULL,
    [ValueID] int NULL
);

CREATE TABLE [dbo].[NetTorque_16XXXIII] (
    [ActSize] float NULL,
    [DegreeOpen] float NULL,
    [NetTorqueOutput] float NULL,
    [SpringType] float NULL,
    [SupplyPressure] float NULL
);

CREATE TABLE [dbo].[NonSpecAttributes] (
    [AttributeId] int NULL,
    [CellRange] nvarchar(255) NULL,
    [ColumnNo] int NULL,
    [EngCustNotesLocation] nvarchar(255) NULL,
    [FormLabel] nvarchar(255) NULL,
    [Id] int NULL,
    [Location] int NULL,
    [PrintLabel] nvarchar(255) NULL,
    [ProductId] int NULL,
    [ReportType] nvarchar(255) NULL,
    [RowNo] int NULL,
    [SpecRevCellRange] nvarchar(255) NULL
);

CREATE TABLE [dbo].[OperatorsMaster] (
    [ID] int NOT NULL,
    [Operator] nvarchar(255) NULL,
    [DisplayText] nvarchar(max) NULL,
    [Rank] int NULL,
    CONSTRAINT [PK_OperatorsMaster] PRIMARY KEY ([ID])
);

CREATE TABLE [dbo].[PackingFrictionData] (
    [IsFireSafe] bit NULL,
    [PackingFriction_Fp] float NULL,
    [PackingMaterial] float NULL,
    [PackingOptions] float NULL,
    [PackingStyle] float NULL,
    [StemDia] float NULL
);

CREATE TABLE [dbo].[PackingFrictionForce] (
    [Packing] float NULL,
    [StemDiameter] float NULL,
    [Group150] float NULL,
    [Group300] float NULL,
    [Group600] float NULL
);

CREATE TABLE [dbo].[PackingPrice] (
    [PackingID] int NULL,
    [Packing] nvarchar(255) NULL,
    [Price] float NULL
);

CREATE TABLE [dbo].[PartAttributeConfiguration] (
    [PartID] int NULL,
    [ProductID] int NULL,
    [AttributeID] int NULL,
    [AttributeValueID] int NULL,
    [ConfigID] int NULL
);

CREATE TABLE [dbo].[PartAttributeDetails] (
    [AttributeID] int NULL,
    [PartID] int NULL
);

CREATE TABLE [dbo].[PartMachineHours] (
    [MachineID] int NULL,
    [MachineHrs] float NULL,
    [ConfigID] int NULL,
    [ProductID] int NULL,
    [PartID] int NULL
);

CREATE TABLE [dbo].[PartMaster] (
    [CalculationMethodApplyOn] nvarchar(255) NULL,
    [ChildList] nvarchar(255) NULL,
    [ComponentType] int NULL,
    [CostCalculationMethod] int NULL,
    [Description] nvarchar(max) NULL,
    [EffectFrom] datetime NULL,
    [EffectTo] datetime NULL,
    [IsActive] bit NULL,
    [IsApplicableForSparePart] bit NULL,
    [IsInterProduct] bit NULL,
    [IsMaterialCostApplicable] bit NULL,
    [IsPrimary] bit NULL,
    [MaterialAttributeID] int NULL,
    [MultiplyingFactor] float NULL,
    [ParentChildInfo] int NULL,
    [ParentId] int NULL,
    [ParentLevel] int NULL,
    [ParentProductId] int NULL,
    [PartID] int NULL,
    [PartName] nvarchar(255) NULL,
    [ProductId] int NULL,
    [UISequence] int NULL
);

CREATE TABLE [dbo].[PartsList] (
    [PartNumber] nvarchar(255) NULL,
    [PartNumberID] int NULL,
    [IsActive] bit NULL
);

CREATE TABLE [dbo].[PartsListDtl] (
    [PartNumberID] int NULL,
    [ProductID] int NULL,
    [PartID] int NULL,
    [AttributeID] int NULL,
    [AttributeValueID] int NULL
);

CREATE TABLE [dbo].[PartsListHdr] (
    [AttributeID] int NULL,
    [PRODUCTID] int NULL,
    [PartID] int NULL
);

CREATE TABLE [dbo].[PartsListMaster] (
    [IsActive] bit NULL,
    [PRODUCTID] int NULL,
    [PartID] int NULL,
    [PartStringID] int NULL
);

CREATE TABLE [dbo].[PartWeightDetails] (
    [ConfigID] int NULL,
    [Density] float NULL,
    [EffectFrom] datetime NULL,
    [EffectTo] datetime NULL,
    [IsWeightCalculated] bit NULL,
    [PartID] int NULL,
    [ProductID] int NULL,
    [Purchase_mfg] int NULL,
    [Quantity] float NULL,
    [Rate] float NULL,
    [Unit] int NULL,
    [Volume] float NULL,
    [Weight] float NULL,
    [IsActive] bit NULL
);

CREATE TABLE [dbo].[PipeSize_Ref] (
    [Rank] int NULL,
    [PipeSchedID] int NULL,
    [PipeSchedule] nvarchar(255) NULL,
    [PipeSizeID] int NULL,
    [PipeSizeIn] float NULL,
    [PipeSizeMM] float NULL,
    [PipeSizeMM_ID] int NULL,
    [PipeSizePrintDesc] nvarchar(255) NULL,
    [PipeSizePrintDesc_ID] int NULL,
    [PipeoD_In] float NULL,
    [PipeoD_MM] float NULL,
    [SchRank] int NULL,
    [WallThickness_In] float NULL,
    [WallThickness_MM] float NULL,
    [PipeSize] nvarchar(255) NULL,
    [BodySizeNum] real NULL
);

CREATE TABLE [dbo].[Prices] (
    [EffectFrom] datetime NULL,
    [EffectTo] datetime NULL,
    [IsActive] bit NULL,
    [IsValueInPercent] bit NULL,
    [Iscalculated] bit NULL,
    [OperatorID] int NULL,
    [Price] float NULL,
    [PriceID] int NULL,
    [PriceRefChargeID] int NULL,
    [PriceRefID] int NULL,
    [Value] float NULL
);

CREATE TABLE [dbo].[Product] (
    [ProductID] int NOT NULL,
    [Description] nvarchar(max) NULL,
    [IsUIProduct] bit NULL,
    [ParentProductID] int NULL,
    [MaxQuantity] int NULL,
    [IsSelectable] bit NULL,
    [ProductLevel] int NULL,
    [ScrSeq] int NULL,
    [ProductAlias] int NULL,
    CONSTRAINT [PK_Product] PRIMARY KEY ([ProductID])
);

CREATE TABLE [dbo].[ProductDtl] (
    [AffectsActuatorSizing] bit NULL,
    [AffectsValveSizing] bit NULL,
    [AllowNA] bit NULL,
    [AllowOther] bit NULL,
    [AttributeColor] int NULL,
    [AttributeID] int NOT NULL,
    [Drawing] bit NULL,
    [GroupNameID] int NULL,
    [IsAttrShowOnlyValidValues] bit NULL,
    [IsGroupMaster] bit NULL,
    [IsNonEditable] bit NULL,
    [IsUIAttribute] bit NULL,
    [MaterialpopulationonDrawingAttId] int NULL,
    [Pricing] bit NULL,
    [ProductID] int NOT NULL,
    [ScrSeq] int NULL,
    CONSTRAINT [PK_ProductDtl] PRIMARY KEY ([ProductID], [AttributeID])
);

CREATE TABLE [dbo].[ProductValidationGroup] (
    [GroupID] int NULL,
    [ProductID] int NULL,
    [ProductName] nvarchar(255) NULL
);

CREATE TABLE [dbo].[ProjProdType] (
    [ProdId] int NULL,
    [Seq] int NULL
);

CREATE TABLE [dbo].[PTRuleSetDtl] (
    [AttributeID] int NULL,
    [OperatorID] int NULL,
    [PTSetID] int NULL,
    [Value] nvarchar(255) NULL,
    [ConditionNo] int NULL
);

CREATE TABLE [dbo].[PTRuleSetHdr] (
    [PTSetID] int NULL,
    [RuleID] int NULL,
    [RuleSetID] int NULL
);

CREATE TABLE [dbo].[QuoteStatus] (
    [QuoteID] int NULL,
    [SeqNo] int NULL
);

CREATE TABLE [dbo].[Region] (
    [RegionID] int NULL
);

CREATE TABLE [dbo].[Rot_BreakoutTorque] (
    [BreakOutTorque] float NULL,
    [Material] float NULL,
    [PackingStyle] float NULL,
    [RatingClass] float NULL,
    [TorqueType] float NULL,
    [ValveSize] float NULL
);

CREATE TABLE [dbo].[Rot_BreakoutTorqueVFlo] (
    [BreakOutTorque] float NULL,
    [Material] float NULL,
    [PackingStyle] float NULL,
    [TorqueType] float NULL,
    [ValveSize] float NULL
);

CREATE TABLE [dbo].[Rot_Dynamic_Torque_EFlo] (
    [DegreeOpen] float NULL,
    [DynamicTorque] float NULL,
    [ShaftPosition] float NULL,
    [ValveSize] float NULL
);

CREATE TABLE [dbo].[Rot_Packing_Torque_EFlo] (
    [PackingStyle] float NULL,
    [PackingType] float NULL,
    [ValveSize] float NULL
);

CREATE TABLE [dbo].[Rot_SeatTorqueFactor_Eflo] (
    [SeatMatlType] float NULL,
    [TrimeSize] float NULL,
    [ValveSize] float NULL
);

CREATE TABLE [dbo].[Rot_Torque_Factor_EFlo] (
    [ShaftOrientation] float NULL,
    [TrimSize] float NULL,
    [ValveSize] float NULL
);

CREATE TABLE [dbo].[Rules] (
    [AttributeID] int NULL,
    [AttributeValueID] int NULL,
    [EffectFrom] datetime NULL,
    [EffectTo] datetime NULL,
    [IsActive] bit NULL,
    [ProductAlias] int NULL,
    [ProductId] int NULL,
    [RuleID] int NULL,
    [RuleSetId] int NULL,
    [Location1] bit NULL,
    [Location2] bit NULL,
    [Location3] bit NULL,
    [Location4] bit NULL,
    [Location5] bit NULL,
    [Location6] bit NULL
);

CREATE TABLE [dbo].[RuleSetDtl] (
    [AttributeID] int NULL,
    [ProductAlias] int NULL,
    [RuleSetId] int NULL
);

CREATE TABLE [dbo].[RuleSetMaster] (
    [EffectFrom] datetime NULL,
    [EffectTo] datetime NULL,
    [HasInterpolationRules] bit NULL,
    [HasPTRules] bit NULL,
    [IsActive] bit NULL,
    [PressureThreshold] float NULL,
    [ProductID] int NULL,
    [RuleSetId] int NULL,
    [RuleSetName] nvarchar(255) NULL,
    [TemperatureThreshold] float NULL
);

CREATE TABLE [dbo].[SigmaMR] (
    [ReferenceNum] int NULL,
    [LineNum] int NULL,
    [SigmaMR] float NULL
);

CREATE TABLE [dbo].[SpecOutAction] (
    [AttributeID] int NULL,
    [ProductAlias] int NULL,
    [RuleID] int NULL,
    [ValueID] int NULL,
    [RuleTypeID] int NULL
);

CREATE TABLE [dbo].[SpecOutRule_Condition_Dtl] (
    [AttributeID] int NULL,
    [OperatorID] int NULL,
    [ConditionTypeID] int NULL,
    [ProductAlias] int NULL,
    [RuleID] int NULL,
    [ConditionNo] int NULL,
    [Indent] int NULL,
    [Value] nvarchar(255) NULL,
    [ValueIDs] nvarchar(255) NULL
);

CREATE TABLE [dbo].[SpecOutRule_Hdr] (
    [Active] bit NULL,
    [Description] nvarchar(max) NULL,
    [Drawing_Rules_Applicable] bit NULL,
    [Pricing_Rules_Applicable] bit NULL,
    [ProductID] int NULL,
    [Rank] int NULL,
    [RuleID] int NULL,
    [RuleName] nvarchar(255) NULL,
    [RuleText] nvarchar(max) NULL,
    [RuleTypeID] int NULL,
    [Selection_Applicable] bit NULL,
    [Sequence] int NULL,
    [SparePart_Rules_Applicable] bit NULL
);

CREATE TABLE [dbo].[StiffnessFactorData] (
    [Jc] float NULL,
    [Jo] float NULL,
    [SupplyPressure] float NULL
);

CREATE TABLE [dbo].[String] (
    [StringID] int NOT NULL,
    [LanguageID] int NOT NULL,
    [String] nvarchar(255) NULL,
    CONSTRAINT [PK_String] PRIMARY KEY ([StringID], [LanguageID])
);

CREATE TABLE [dbo].[Temperature] (
    [TemperatureID] int NULL,
    [Temperature] nvarchar(255) NULL
);

CREATE TABLE [dbo].[Template] (
    [AttrID] int NULL,
    [ProdID] int NULL,
    [TempID] int NULL,
    [ValueID] int NULL
);

CREATE TABLE [dbo].[TemplateIDs] (
    [Industry] int NULL,
    [Process] int NULL,
    [Standard] int NULL,
    [TempID] int NULL
);

CREATE TABLE [dbo].[UnitOfMeasure] (
    [UnitId] int NULL,
    [Unit] nvarchar(255) NULL,
    [Category] nvarchar(255) NULL,
    [Inuse] bit NULL,
    [TempUnitDesc] nvarchar(255) NULL,
    [DisplayOrder] int NULL,
    [UnitDesc] nvarchar(255) NULL,
    [UnitsType] int NULL
);

CREATE TABLE [dbo].[UserTypeInfo] (
    [UserTypeOrder] int NULL
);

CREATE TABLE [dbo].[Validity] (
    [AttributeID] int NULL,
    [ImageSource] nvarchar(255) NULL,
    [ProductID] int NULL,
    [ScrSeq] int NULL,
    [ValueID] int NULL,
    [EffectFrom] datetime NULL,
    [EffectTo] datetime NULL,
    [Location1] bit NULL,
    [Location2] bit NULL,
    [Location3] bit NULL,
    [Location4] bit NULL,
    [Location5] bit NULL,
    [Location6] bit NULL
);

CREATE TABLE [dbo].[Valve_ActuatorData] (
    [Component] float NULL,
    [RatingClass] float NULL,
    [SeatArea_SqIn] float NULL,
    [StdActSize] float NULL,
    [StemDia_In] float NULL,
    [Stroke] float NULL,
    [TrimType] float NULL,
    [ValveSize_In] float NULL
);

CREATE TABLE [dbo].[ValveOutletArea_Ref] (
    [RatingClassId] int NULL,
    [ValveOutletArea] float NULL,
    [ValveSizeId] int NULL
);

CREATE TABLE [dbo].[ValveRec_IncipientCavFactor] (
    [ReferenceNum] int NULL,
    [LineNum] int NULL,
    [Fi] float NULL
);

CREATE TABLE [dbo].[valvesize_ref] (
    [ValveSizeID] int NULL,
    [ValveSizeIn] float NULL,
    [ValveSizeMM] float NULL
);

CREATE TABLE [dbo].[Zone] (
    [ZoneID] int NULL,
    [ZoneName] nvarchar(255) NULL
);

CREATE TABLE [dbo].[Language] (
    [Id] int NULL,
    [Language] nvarchar(255) NULL,
    [CultureCode] nvarchar(20) NULL
);

CREATE TABLE [dbo].[Country] (
    [CountryID] int NULL,
    [CountryName] nvarchar(255) NULL,
    [RegionID] int NULL,
    [Seq] int NULL
);

CREATE TABLE [dbo].[UnitSystem] (
    [UnitsType] int NULL,
    [UnitSystemName] nvarchar(255) NULL
);

CREATE TABLE [dbo].[NoOfPlates] (
    [StringID] int NULL,
    [Seq] int NULL
);

CREATE TABLE [dbo].[FluidState] (
    [FluidState] int NULL,
    [FluidStateString] nvarchar(255) NULL
);

CREATE TABLE [dbo].[PvEquationType] (
    [FluidEqType] int NULL,
    [FluidEqTypeString] nvarchar(255) NULL
);

CREATE TABLE [dbo].[ApplicationFactor] (
    [MediaID] int NULL,
    [Media] nvarchar(255) NULL,
    [Factor] float NULL
);

CREATE TABLE [dbo].[FrequencyFactor] (
    [FrequencyID] int NULL,
    [Frequency] nvarchar(255) NULL,
    [Factor] float NULL
);

CREATE TABLE [dbo].[DrawingLayer] (
    [ID] int NULL,
    [ProductID] int NULL,
    [LayerID] int NULL,
    [LayerName] nvarchar(255) NULL,
    [AttributeID] int NULL,
    [ValueID] int NULL
);

CREATE TABLE [dbo].[DrawingMaster] (
    [DrawingMasterID] int NULL,
    [ProductID] int NULL,
    [ReferenceNum] int NULL,
    [DrawingFileName] nvarchar(255) NULL
);

CREATE TABLE [dbo].[DrawingMasterAttribute] (
    [DrawingMasterID] int NULL,
    [AttributeID] int NULL,
    [ValueID] int NULL
);

CREATE TABLE [dbo].[DrawingDtl] (
    [ReferenceNum] int NULL,
    [LineNum] int NULL,
    [AttributeID] int NULL,
    [ValueID] int NULL
);

CREATE TABLE [dbo].[DrawingDimension] (
    [ReferenceNum] int NULL,
    [LineNum] int NULL,
    [A] float NULL,
    [Amm] float NULL,
    [E] float NULL,
    [Emm] float NULL,
    [F] float NULL,
    [Fmm] float NULL,
    [J] float NULL,
    [Jmm] float NULL,
    [K] float NULL,
    [Kmm] float NULL,
    [Weight] float NULL
);

-- Seed rows

INSERT INTO [dbo].[DBReleaseInfo] ([ReleaseDate], [DBVersion]) VALUES
    ('2024-12-13', N'1000007');

INSERT INTO [dbo].[UnitOfMeasure] ([UnitId], [Unit], [Category], [Inuse], [TempUnitDesc], [DisplayOrder], [UnitDesc]) VALUES
    (5, N'PSIA', N'Pressure', 1, N'psia', 1, N'Absolute'),
    (4, N'PSIG', N'Pressure', 1, N'psig', 2, N'Gauge'),
    (8, N'BARA', N'Pressure', 1, N'bar(a)', 3, N'Absolute'),
    (9, N'BARG', N'Pressure', 1, N'bar(g)', 4, N'Gauge'),
    (10, N'KPAA', N'Pressure', 1, N'kPa(a)', 5, N'Absolute'),
    (106, N'KPAG', N'Pressure', 1, N'kPa(g)', 6, N'Gauge'),
    (12, N'MPAA', N'Pressure', 1, N'MPa(a)', 7, N'Absolute'),
    (107, N'MPAG', N'Pressure', 1, N'MPa(g)', 8, N'Gauge'),
    (109, N'KGCM2A', N'Pressure', 1, N'kg/cm2(a)', 9, N'Absolute'),
    (110, N'KGCM2G', N'Pressure', 1, N'kg/cm2(g)', 10, N'Gauge'),
    (111, N'MBARA', N'Pressure', 0, N'mbar(a)', 11, N'Absolute'),
    (112, N'MBARG', N'Pressure', 0, N'mbar(g)', 12, N'Gauge'),
    (113, N'ATM', N'Pressure', 0, N'atm', 13, N'Absolute'),
    (114, N'ATMG', N'Pressure', 0, N'atm(g)', 14, N'Gauge'),
    (170, N'PAA', N'Pressure', 0, N'Pa(a)', 15, N'Absolute'),
    (116, N'PAG', N'Pressure', 0, N'Pa(g)', 16, N'Gauge'),
    (201, N'MMH2OA', N'Pressure', 0, N'mmH2O(a)', 17, N'Absolute'),
    (202, N'MMH2OG', N'Pressure', 0, N'mmH2O(g)', 18, N'Gauge'),
    (203, N'INHGA', N'Pressure', 0, N'inHg(a)', 19, N'Absolute'),
    (204, N'INHGG', N'Pressure', 0, N'inHg(g)', 20, N'Gauge'),
    (205, N'MMHGA', N'Pressure', 0, N'mmHg(a)', 21, N'Absolute'),
    (206, N'MMHGG', N'Pressure', 0, N'mmHg(g)', 22, N'Gauge'),
    (207, N'CMHGA', N'Pressure', 0, N'cmHg(a)', 23, N'Absolute'),
    (208, N'CMHGG', N'Pressure', 0, N'cmHg(g)', 24, N'Gauge'),
    (209, N'MH2OA', N'Pressure', 0, N'mH2O(a)', 25, N'Absolute'),
    (210, N'MH2OG', N'Pressure', 0, N'mH2O(g)', 26, N'Gauge'),
    (211, N'CMH2OA', N'Pressure', 0, N'cmH2O(a)', 27, N'Absolute'),
    (212, N'CMH2OG', N'Pressure', 0, N'cmH2O(g)', 28, N'Gauge'),
    (213, N'INH2OA', N'Pressure', 0, N'inH2O(a)', 29, N'Absolute'),
    (214, N'INH2OG', N'Pressure', 0, N'inH2O(g)', 30, N'Gauge'),
    (215, N'FTH2OG', N'Pressure', 0, N'ftH2O(g)', 31, N'Gauge'),
    (216, N'FTH2OA', N'Pressure', 0, N'ftH2O(a)', 32, N'Absolute'),
    (217, N'TORR', N'Pressure', 0, N'torr', 33, N'Absolute'),
    (14, N'DEGF', N'Temperature', 1, N'°F', 1, N''),
    (15, N'DEGC', N'Temperature', 1, N'°C', 2, N''),
    (16, N'DEGK', N'Temperature', 1, N'K', 3, N''),
    (17, N'DEGR', N'Temperature', 1, N'°R', 4, N''),
    (324, N'LBFT3', N'Density', 1, N'lb/ft3', 1, N''),
    (191, N'KGM3', N'Density', 1, N'kg/m3', 2, N''),
    (143, N'KGPDM3', N'Density', 0, N'kg/dm3', 3, N''),
    (144, N'LBPIN3', N'Density', 0, N'lb/in3', 4, N''),
    (33, N'CP', N'Viscosity', 1, N'cP', 1, N''),
    (162, N'PASEC', N'Viscosity', 1, N'Pa.s', 2, N''),
    (193, N'MPAS', N'Viscosity', 1, N'mPa.s', 3, N''),
    (164, N'CST', N'Viscosity', 1, N'cSt', 4, N''),
    (165, N'SSU', N'Viscosity', 0, N'SSU', 5, N''),
    (166, N'M2S', N'Viscosity', 0, N'm2/s', 6, N''),
    (167, N'KGSPMSQ', N'Viscosity', 0, N'kg.s/m2', 7, N''),
    (168, N'POISE', N'Viscosity', 0, N'P', 8, N''),
    (169, N'STOKES', N'Viscosity', 0, N'St', 9, N''),
    (152, N'FTS', N'Velocity', 1, N'ft/s', 1, N''),
    (153, N'MS', N'Velocity', 1, N'm/s', 2, N''),
    (197, N'MACH', N'Velocity', 1, N'Mach', 3, N''),
    (174, N'FTM', N'Velocity', 0, N'ft/min', 4, N''),
    (195, N'in', N'Length', 1, N'in', 1, N''),
    (196, N'mm', N'Length', 1, N'mm', 2, N''),
    (188, N'FT', N'Length', 0, N'ft', 3, N''),
    (189, N'M', N'Length', 0, N'm', 4, N''),
    (192, N'IN2', N'Area', 1, N'in2', 1, N''),
    (2, N'MM2', N'Area', 0, N'mm2', 2, N''),
    (185, N'CM2', N'Area', 0, N'cm2', 3, N''),
    (184, N'FT2', N'Area', 0, N'ft2', 4, N''),
    (43, N'M2', N'Area', 0, N'm2', 5, N''),
    (154, N'LBF', N'Force', 1, N'lbf', 1, N''),
    (155, N'N', N'Force', 1, N'N', 2, N''),
    (156, N'LB', N'Mass', 0, N'lb', 1, N''),
    (157, N'LBM', N'Mass', 0, N'lbm', 2, N''),
    (158, N'KG', N'Mass', 0, N'kg', 3, N''),
    (231, N'BTULB', N'KineticEnergy', 1, N'Btu/lb', 1, N''),
    (232, N'CALGM', N'KineticEnergy', 0, N'cal/g', 2, N''),
    (233, N'FT3LB', N'SpecificVolume', 0, N'ft3/lb', 1, N''),
    (234, N'M3KG', N'SpecificVolume', 0, N'm3/kg', 2, N''),
    (235, N'LBPSFT2', N'MassFlux', 0, N'lb/s.ft2', 1, N''),
    (236, N'KGPSM2', N'MassFlux', 0, N'kg/s.m2', 2, N''),
    (50, N'DBA', N'Noise', 1, N'dBA', 1, N''),
    (4040, N'DEGREE', N'percentOpen', 1, N'Degree', 2, N''),
    (198, N'KG_KG_MOL', N'MolecularWeight', 1, N'kg/kmol', 1, N''),
    (241, N'CV', N'FlowCoefficient', 1, N'Cv', 1, N''),
    (242, N'KV', N'FlowCoefficient', 1, N'Kv', 2, N''),
    (18, N'GPM_LIQUID', N'liquidflow', 1, N'US gpm', 1, N''),
    (302, N'GPH_LIQUID', N'liquidflow', 0, N'US gph', 2, N''),
    (183, N'M3PHR_LIQUID', N'liquidflow', 1, N'm3/h', 3, N''),
    (304, N'LPM_LIQUID', N'liquidflow', 1, N'l/min', 4, N''),
    (305, N'LPS_LIQUID', N'liquidflow', 0, N'l/s', 5, N''),
    (306, N'LPH_LIQUID', N'liquidflow', 0, N'l/h', 6, N''),
    (307, N'LPD_LIQUID', N'liquidflow', 0, N'l/day', 7, N''),
    (308, N'M3PD_LIQUID', N'liquidflow', 0, N'm3/day', 8, N''),
    (309, N'M3PS_LIQUID', N'liquidflow', 0, N'm3/s', 9, N''),
    (310, N'CM3PHR_LIQUID', N'liquidflow', 0, N'cm3/h', 10, N''),
    (311, N'CM3PS_LIQUID', N'liquidflow', 0, N'cm3/s', 11, N''),
    (312, N'FT3PHR_LIQUID', N'liquidflow', 0, N'ft3/h', 12, N''),
    (313, N'FT3PSEC_LIQUID', N'liquidflow', 0, N'ft3/s', 13, N''),
    (314, N'BBLPD_LIQUID', N'liquidflow', 0, N'bbl/day', 14, N''),
    (315, N'BBLPD_UK_LIQUID', N'liquidflow', 0, N'bbl/day (UK)', 15, N''),
    (316, N'USBBLPHR_LIQUID', N'liquidflow', 0, N'bbl/h', 16, N''),
    (317, N'1000M3PHR_LIQUID', N'liquidflow', 0, N'1000 m3/h', 17, N''),
    (318, N'LPM', N'liquidflow', 0, N'lpm', 18, N''),
    (319, N'CFM', N'gasflow', 0, N'cfm', 1, N''),
    (320, N'NM3HR', N'gasflow', 0, N'Nm3/h (std)', 2, N''),
    (331, N'KGPHR', N'MassFlowRate', 1, N'kg/h', 1, N''),
    (332, N'LBPHR', N'MassFlowRate', 1, N'lb/h', 2, N''),
    (333, N'KGPS', N'MassFlowRate', 0, N'kg/s', 3, N''),
    (334, N'LBPMIN', N'MassFlowRate', 0, N'lb/min', 4, N''),
    (335, N'1000LBPHR', N'MassFlowRate', 0, N'1000 lb/h', 5, N''),
    (336, N'1000KGPHR', N'MassFlowRate', 0, N'1000 kg/h', 6, N''),
    (337, N'KGPD', N'MassFlowRate', 0, N'kg/day', 7, N''),
    (338, N'TPDAY', N'MassFlowRate', 0, N't/day', 8, N''),
    (339, N'TPHR', N'MassFlowRate', 1, N't/h', 9, N''),
    (340, N'LBPSEC', N'MassFlowRate', 0, N'lb/s', 10, N''),
    (341, N'LBPDAY_GAS', N'MassFlowRate', 0, N'lb/day', 11, N''),
    (21, N'SCFH_GAS', N'gasflow', 1, N'scfh', 3, N''),
    (352, N'SCFM_GAS', N'gasflow', 1, N'scfm', 4, N''),
    (353, N'SCFD_GAS', N'gasflow', 0, N'scfd', 5, N''),
    (354, N'SCFS_GAS', N'gasflow', 0, N'scfs', 6, N''),
    (23, N'NM3PHR_GAS', N'gasflow', 1, N'Nm3/h', 7, N''),
    (356, N'AM3PHR_GAS', N'gasflow', 0, N'Am3/h', 8, N''),
    (357, N'MMSCFD_GAS', N'gasflow', 1, N'MMscfd', 9, N''),
    (358, N'MMSCFH_GAS', N'gasflow', 0, N'MMscfh', 10, N''),
    (359, N'MMSCFM_GAS', N'gasflow', 0, N'MMscfm', 11, N''),
    (360, N'MMSCFS_GAS', N'gasflow', 0, N'MMscfs', 12, N''),
    (361, N'MSCFD_GAS', N'gasflow', 0, N'Mscfd', 13, N''),
    (362, N'MSCFH_GAS', N'gasflow', 0, N'Mscfh', 14, N''),
    (363, N'MSCFM_GAS', N'gasflow', 0, N'Mscfm', 15, N''),
    (364, N'MSCFS_GAS', N'gasflow', 0, N'Mscfs', 16, N''),
    (365, N'NLPDAY_GAS', N'gasflow', 0, N'Nl/day', 17, N''),
    (366, N'NLPHR_GAS', N'gasflow', 0, N'Nl/h', 18, N''),
    (367, N'NLPSEC_GAS', N'gasflow', 0, N'Nl/s', 19, N''),
    (368, N'NM3PDAY_GAS', N'gasflow', 0, N'Nm3/day', 20, N''),
    (369, N'NM3PSEC_GAS', N'gasflow', 0, N'Nm3/s', 21, N''),
    (371, N'SM3PS_GAS', N'gasflow', 0, N'Sm3/s', 22, N''),
    (372, N'SM3PHR_GAS', N'gasflow', 1, N'Sm3/h', 23, N''),
    (373, N'SM3PDAY_GAS', N'gasflow', 0, N'Sm3/day', 24, N''),
    (374, N'STDM3PHR_GAS', N'gasflow', 0, N'Stdm3/h', 25, N''),
    (375, N'1000NM3PHR_GAS', N'gasflow', 0, N'1000 Nm3/h', 26, N''),
    (376, N'1000STDM3PHR_GAS', N'gasflow', 0, N'1000 Stdm3/h', 27, N''),
    (377, N'1000SCFH_GAS', N'gasflow', 0, N'1000 scfh', 28, N''),
    (378, N'STDM3PM_GAS', N'gasflow', 0, N'Stdm3/min', 29, N''),
    (379, N'FT3PDAY_GAS', N'gasflow', 0, N'ft3/day', 30, N''),
    (194, N'DN', N'Pipe', 1, N'mm', 1, N''),
    (15017, N'NB', N'Pipe', 1, N'in', 2, N''),
    (4016, N'PERCENT', N'percentOpen', 1, N'% Open', 1, N''),
    (4, N'PSIG', N'DesignPressure', 1, N'psig', 1, N'Gauge'),
    (9, N'BARG', N'DesignPressure', 1, N'bar(g)', 2, N'Gauge'),
    (106, N'KPAG', N'DesignPressure', 1, N'kPa(g)', 3, N'Gauge'),
    (107, N'MPAG', N'DesignPressure', 1, N'MPa(g)', 4, N'Gauge'),
    (110, N'KGCM2G', N'DesignPressure', 1, N'kg/cm2(g)', 5, N'Gauge'),
    (5, N'PSIA', N'Pressuredifferential', 1, N'psia', 1, N'Absolute'),
    (8, N'BARA', N'Pressuredifferential', 1, N'bar(a)', 2, N'Absolute'),
    (10, N'KPAA', N'Pressuredifferential', 1, N'kPa(a)', 3, N'Absolute'),
    (12, N'MPAA', N'Pressuredifferential', 1, N'MPa(a)', 4, N'Absolute'),
    (109, N'KGCM2A', N'Pressuredifferential', 1, N'kg/cm2(a)', 5, N'Absolute');

-- Temperatures of a fluid's own properties (critical and reference temperature).
INSERT INTO [dbo].[UnitOfMeasure] ([UnitId], [Unit], [Category], [Inuse], [TempUnitDesc], [DisplayOrder], [UnitDesc]) VALUES
    (14, N'DEGF', N'Temp1', 1, N'°F', 1, N''),
    (15, N'DEGC', N'Temp1', 1, N'°C', 2, N''),
    (16, N'DEGK', N'Temp1', 1, N'K', 3, N''),
    (17, N'DEGR', N'Temp1', 1, N'°R', 4, N'');

-- Flow units as the project and preference screens list them: gas flows under FlowRate, liquid flows under MassFlowRate.
INSERT INTO [dbo].[UnitOfMeasure] ([UnitId], [Unit], [Category], [Inuse], [TempUnitDesc], [DisplayOrder], [UnitDesc]) VALUES
    (21, N'SCFH_GAS', N'FlowRate', 1, N'scfh', 3, N''),
    (352, N'SCFM_GAS', N'FlowRate', 1, N'scfm', 4, N''),
    (23, N'NM3PHR_GAS', N'FlowRate', 1, N'Nm3/h', 7, N''),
    (357, N'MMSCFD_GAS', N'FlowRate', 1, N'MMscfd', 9, N''),
    (372, N'SM3PHR_GAS', N'FlowRate', 1, N'Sm3/h', 23, N''),
    (18, N'GPM_LIQUID', N'MassFlowRate', 1, N'US gpm', 12, N''),
    (183, N'M3PHR_LIQUID', N'MassFlowRate', 1, N'm3/h', 13, N''),
    (304, N'LPM_LIQUID', N'MassFlowRate', 1, N'l/min', 14, N'');

INSERT INTO [dbo].[Product] ([ProductID], [Description], [IsUIProduct], [ParentProductID], [MaxQuantity], [IsSelectable], [ProductLevel], [ScrSeq], [ProductAlias]) VALUES
    (50001, N'Control Valves', 1, 0, 1, 0, 1, 1, 50001),
    (40038, N'Valve Types', 1, 50001, 1, 0, 1, 1, 40038),
    (50002, N'Valve', 1, 40038, 1, 0, 2, 1, 50002),
    (50003, N'Actuator', 1, 50001, 1, 0, 2, 2, 50003),
    (40018, N'Linear Actuator', 1, 50003, 1, 0, 3, 1, 40018),
    (60001, N'Globe Control Valve GV', 1, 50002, 1, 1, 3, 1, 60001),
    (60002, N'Spring-Diaphragm Actuator SD', 1, 40018, 1, 1, 4, 2, 60002);

INSERT INTO [dbo].[ProjProdType] ([ProdId], [Seq]) VALUES
    (50002, 1),
    (50003, 2);

INSERT INTO [dbo].[GroupMaster] ([GroupNameID], [GroupUINameID]) VALUES
    (1, 20001),
    (2, 20002);

INSERT INTO [dbo].[Attributes] ([AttributeID], [AttributeTypeID], [AffectsDrawing], [ConvertDecimalSeperator], [IgnoreFromRule], [CostingPartID], [SparePartID]) VALUES
    (30002, 5, 1, 0, 0, 0, 0),
    (30059, 5, 0, 0, 0, 0, 0),
    (30166, 5, 1, 0, 0, 1, 0),
    (30157, 5, 0, 0, 0, 2, 0),
    (30031, 5, 0, 0, 0, 0, 0),
    (30032, 5, 0, 0, 0, 0, 0),
    (30040, 5, 0, 0, 0, 0, 0),
    (30075, 5, 1, 0, 0, 0, 0),
    (30080, 5, 0, 0, 0, 0, 0),
    (30214, 5, 0, 0, 0, 0, 0),
    (30026, 5, 0, 0, 0, 0, 0),
    (30010, 5, 0, 0, 0, 0, 0),
    (30069, 5, 0, 0, 0, 0, 0),
    (30003, 5, 1, 0, 0, 3, 0),
    (30009, 5, 0, 0, 0, 0, 0),
    (30019, 5, 0, 0, 0, 0, 0),
    (30301, 5, 1, 0, 0, 1, 2),
    (30302, 5, 1, 0, 0, 0, 0),
    (30229, 5, 0, 0, 0, 0, 0);

INSERT INTO [dbo].[AttributeValues] ([AttributeID], [ValueID], [DescriptionStringID], [PrintDescriptionStringID], [DrawingShortDescriptionStringId], [ScrSeq]) VALUES
    (30002, 70001, 70001, 70001, 70001, 1),
    (30002, 70002, 70002, 70002, 70002, 2),
    (30002, 70003, 70003, 70003, 70003, 3),
    (30002, 70004, 70004, 70004, 70004, 4),
    (30002, 70005, 70005, 70005, 70005, 5),
    (30059, 70006, 70006, 70006, 70006, 1),
    (30059, 70007, 70007, 70007, 70007, 2),
    (30166, 70008, 70008, 70008, 70008, 1),
    (30166, 70009, 70009, 70009, 70009, 2),
    (30157, 70010, 70010, 70010, 70010, 1),
    (30157, 70011, 70011, 70011, 70011, 2),
    (30031, 70012, 70012, 70012, 70012, 1),
    (30031, 70013, 70013, 70013, 70013, 2),
    (30032, 70014, 70014, 70014, 70014, 1),
    (30032, 70015, 70015, 70015, 70015, 2),
    (30040, 70016, 70016, 70016, 70016, 1),
    (30040, 70017, 70017, 70017, 70017, 2),
    (30075, 70018, 70018, 70018, 70018, 1),
    (30075, 70019, 70019, 70019, 70019, 2),
    (30080, 70020, 70020, 70020, 70020, 1),
    (30080, 70021, 70021, 70021, 70021, 2),
    (30080, 70022, 70022, 70022, 70022, 3),
    (30214, 70023, 70023, 70023, 70023, 1),
    (30214, 70024, 70024, 70024, 70024, 2),
    (30026, 8001, 8001, 8001, 8001, 1),
    (30026, 8002, 8002, 8002, 8002, 2),
    (30026, 8003, 8003, 8003, 8003, 3),
    (30010, 70028, 70028, 70028, 70028, 1),
    (30069, 70029, 70029, 70029, 70029, 1),
    (30003, 70030, 70030, 70030, 70030, 1),
    (30003, 70031, 70031, 70031, 70031, 2),
    (30003, 70032, 70032, 70032, 70032, 3),
    (30009, 70033, 70033, 70033, 70033, 1),
    (30009, 70034, 70034, 70034, 70034, 2),
    (30019, 70035, 70035, 70035, 70035, 1),
    (30019, 70036, 70036, 70036, 70036, 2),
    (30301, 70301, 70301, 70301, 70301, 1),
    (30302, 70302, 70302, 70302, 70302, 1),
    (30229, 1, 70306, 70306, 70306, 1);

INSERT INTO [dbo].[ProductDtl] ([ProductID], [AttributeID], [ScrSeq], [IsUIAttribute], [IsNonEditable], [Drawing], [Pricing], [AllowOther], [AllowNA], [AffectsValveSizing], [AffectsActuatorSizing], [IsAttrShowOnlyValidValues], [IsGroupMaster], [GroupNameID], [AttributeColor], [MaterialpopulationonDrawingAttId]) VALUES
    (60001, 30002, 1, 1, 0, 0, 1, 0, 0, 1, 1, 1, 0, 1, 0, 0),
    (60001, 30059, 2, 1, 0, 0, 1, 0, 0, 1, 1, 1, 0, 1, 0, 0),
    (60001, 30166, 3, 1, 0, 1, 1, 0, 0, 0, 0, 1, 0, 1, 0, 0),
    (60001, 30157, 4, 1, 0, 0, 1, 0, 0, 1, 1, 1, 0, 1, 0, 0),
    (60001, 30031, 5, 1, 0, 0, 1, 0, 0, 1, 0, 1, 0, 1, 0, 0),
    (60001, 30032, 6, 1, 0, 0, 1, 0, 0, 1, 0, 1, 0, 1, 0, 0),
    (60001, 30040, 7, 1, 0, 0, 1, 0, 0, 1, 1, 1, 0, 1, 0, 0),
    (60001, 30075, 8, 1, 0, 1, 1, 0, 0, 0, 0, 1, 0, 1, 0, 0),
    (60001, 30080, 9, 1, 0, 0, 1, 0, 0, 0, 1, 1, 0, 1, 0, 0),
    (60001, 30214, 10, 1, 0, 0, 1, 0, 0, 0, 1, 1, 0, 1, 0, 0),
    (60001, 30026, 11, 1, 0, 0, 1, 0, 0, 1, 0, 1, 0, 1, 0, 0),
    (60001, 30010, 12, 1, 0, 0, 1, 0, 0, 1, 0, 1, 0, 1, 0, 0),
    (60002, 30069, 13, 1, 0, 0, 1, 0, 0, 0, 1, 1, 0, 2, 0, 0),
    (60002, 30003, 14, 1, 0, 1, 1, 0, 0, 0, 1, 1, 0, 2, 0, 0),
    (60002, 30009, 15, 1, 0, 0, 1, 0, 0, 0, 1, 1, 0, 2, 0, 0),
    (60002, 30019, 16, 1, 0, 0, 1, 0, 0, 0, 1, 1, 0, 2, 0, 0),
    (60001, 30301, 17, 0, 1, 1, 0, 0, 0, 0, 0, 0, 0, 1, 0, 0),
    (60001, 30302, 18, 0, 1, 1, 0, 0, 0, 0, 0, 0, 0, 1, 0, 0),
    (60001, 30229, 19, 1, 0, 0, 0, 0, 0, 0, 1, 1, 0, 1, 0, 0);

INSERT INTO [dbo].[Validity] ([ProductID], [AttributeID], [ValueID], [ScrSeq], [ImageSource], [EffectFrom], [EffectTo], [Location1], [Location2], [Location3], [Location4], [Location5], [Location6]) VALUES
    (60001, 30002, 70001, 1, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60001, 30002, 70002, 2, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60001, 30002, 70003, 3, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60001, 30002, 70004, 4, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60001, 30002, 70005, 5, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60001, 30059, 70006, 1, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60001, 30059, 70007, 2, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60001, 30166, 70008, 1, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60001, 30166, 70009, 2, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60001, 30157, 70010, 1, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60001, 30157, 70011, 2, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60001, 30031, 70012, 1, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60001, 30031, 70013, 2, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60001, 30032, 70014, 1, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60001, 30032, 70015, 2, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60001, 30040, 70016, 1, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60001, 30040, 70017, 2, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60001, 30075, 70018, 1, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60001, 30075, 70019, 2, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60001, 30080, 70020, 1, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60001, 30080, 70021, 2, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60001, 30080, 70022, 3, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60001, 30214, 70023, 1, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60001, 30214, 70024, 2, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60001, 30026, 8001, 1, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60001, 30026, 8002, 2, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60001, 30026, 8003, 3, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60001, 30010, 70028, 1, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60002, 30069, 70029, 1, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60002, 30003, 70030, 1, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60002, 30003, 70031, 2, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60002, 30003, 70032, 3, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60002, 30009, 70033, 1, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60002, 30009, 70034, 2, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60002, 30019, 70035, 1, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60002, 30019, 70036, 2, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60001, 30301, 70301, 1, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60001, 30302, 70302, 1, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60001, 30229, 1, 1, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1);

INSERT INTO [dbo].[Template] ([TempID], [ProdID], [AttrID], [ValueID]) VALUES
    (1, 60001, 30002, 70002),
    (1, 60001, 30059, 70006),
    (1, 60001, 30166, 70008),
    (1, 60001, 30157, 70010),
    (1, 60001, 30031, 70012),
    (1, 60001, 30032, 70014),
    (1, 60001, 30040, 70016),
    (1, 60001, 30075, 70018),
    (1, 60001, 30080, 70020),
    (1, 60001, 30214, 70023),
    (1, 60001, 30026, 8001),
    (1, 60001, 30010, 70028),
    (1, 60002, 30069, 70029),
    (1, 60002, 30003, 70031),
    (1, 60002, 30009, 70033),
    (1, 60002, 30019, 70035),
    (1, 60001, 30301, 70301),
    (1, 60001, 30302, 70302),
    (1, 60001, 30229, 1);

INSERT INTO [dbo].[TemplateIDs] ([TempID], [Standard], [Industry], [Process]) VALUES
    (1, 0, 0, 0),
    (1, 0, -1, -1),
    (1, 0, 60, 60),
    (1, 0, 55, 62),
    (1, 0, 57, 62),
    (1, 0, 55, 63),
    (1, 0, 57, 63),
    (1, 0, 55, 64),
    (1, 0, 55, 65),
    (1, 0, 56, 66),
    (1, 0, 56, 67),
    (1, 0, 56, 68),
    (1, 0, 56, 69),
    (1, 0, 56, 70),
    (1, 0, 56, 71),
    (1, 0, 56, 72),
    (1, 0, 56, 73),
    (1, 0, 56, 74),
    (1, 0, 57, 74),
    (1, 0, 56, 75),
    (1, 0, 56, 76),
    (1, 0, 56, 77),
    (1, 0, 57, 79),
    (1, 0, 57, 80),
    (1, 0, 57, 82),
    (1, 0, 58, 82),
    (1, 0, 57, 83),
    (1, 0, 57, 84),
    (1, 0, 57, 85),
    (1, 0, 58, 86),
    (1, 0, 58, 87),
    (1, 0, 58, 88),
    (1, 0, 58, 89),
    (1, 0, 58, 90),
    (1, 0, 58, 92),
    (1, 0, 58, 93),
    (1, 0, 58, 94),
    (1, 0, 58, 95),
    (1, 0, 58, 96),
    (1, 0, 58, 97),
    (1, 0, 58, 98),
    (1, 0, 8129, 99),
    (1, 0, 8129, 8129),
    (1, 0, 60, 9999),
    (1, 0, 8129, 9999),
    (1, 0, 9999, 9999);

INSERT INTO [dbo].[RuleSetMaster] ([RuleSetId], [ProductID], [RuleSetName], [HasPTRules], [HasInterpolationRules], [TemperatureThreshold], [PressureThreshold], [IsActive], [EffectFrom], [EffectTo]) VALUES
    (1, 60001, N'Body rating', 1, 1, 0, 0, 1, '2000-01-01', '2099-12-31');

INSERT INTO [dbo].[RuleSetDtl] ([RuleSetId], [AttributeID], [ProductAlias]) VALUES
    (1, 30059, 60001),
    (1, 30166, 60001);

INSERT INTO [dbo].[Rules] ([RuleID], [RuleSetId], [ProductId], [AttributeID], [AttributeValueID], [ProductAlias], [IsActive], [EffectFrom], [EffectTo], [Location1], [Location2], [Location3], [Location4], [Location5], [Location6]) VALUES
    (1, 1, 60001, 30059, 70006, 60001, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (1, 1, 60001, 30166, 70008, 60001, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (2, 1, 60001, 30059, 70007, 60001, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (2, 1, 60001, 30166, 70008, 60001, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (3, 1, 60001, 30059, 70006, 60001, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (3, 1, 60001, 30166, 70009, 60001, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (4, 1, 60001, 30059, 70007, 60001, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (4, 1, 60001, 30166, 70009, 60001, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1);

-- Seat leakage by trim: a balanced cage-guided plug leaks past its balance seal, so Class VI
-- shut-off comes only with the unbalanced contoured plug.
INSERT INTO [dbo].[RuleSetMaster] ([RuleSetId], [ProductID], [RuleSetName], [HasPTRules], [HasInterpolationRules], [TemperatureThreshold], [PressureThreshold], [IsActive], [EffectFrom], [EffectTo]) VALUES
    (2, 60001, N'Seat leakage by trim', 0, 0, 0, 0, 1, '2000-01-01', '2099-12-31');

INSERT INTO [dbo].[RuleSetDtl] ([RuleSetId], [AttributeID], [ProductAlias]) VALUES
    (2, 30080, 60001),
    (2, 30157, 60001);

INSERT INTO [dbo].[Rules] ([RuleID], [RuleSetId], [ProductId], [AttributeID], [AttributeValueID], [ProductAlias], [IsActive], [EffectFrom], [EffectTo], [Location1], [Location2], [Location3], [Location4], [Location5], [Location6]) VALUES
    (5, 2, 60001, 30080, 70020, 60001, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (5, 2, 60001, 30157, 70010, 60001, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (6, 2, 60001, 30080, 70021, 60001, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (6, 2, 60001, 30157, 70010, 60001, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (7, 2, 60001, 30080, 70022, 60001, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (7, 2, 60001, 30157, 70010, 60001, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (8, 2, 60001, 30080, 70020, 60001, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (8, 2, 60001, 30157, 70011, 60001, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (9, 2, 60001, 30080, 70021, 60001, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (9, 2, 60001, 30157, 70011, 60001, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1);

INSERT INTO [dbo].[PTRuleSetHdr] ([PTSetID], [RuleSetID], [RuleID]) VALUES
    (1, 1, 1),
    (2, 1, 2),
    (3, 1, 3),
    (4, 1, 4);

INSERT INTO [dbo].[PTRuleSetDtl] ([PTSetID], [AttributeID], [OperatorID], [Value]) VALUES
    (1, 35, 4, N'425.0'),
    (1, 36, 5, N'-29.0'),
    (2, 35, 4, N'425.0'),
    (2, 36, 5, N'-29.0'),
    (3, 35, 4, N'538.0'),
    (3, 36, 5, N'-196.0'),
    (4, 35, 4, N'538.0'),
    (4, 36, 5, N'-196.0');

INSERT INTO [dbo].[InterpolationSetHdr] ([InterpolationSetID], [RuleSetId], [RuleID]) VALUES
    (1, 1, 1),
    (2, 1, 2),
    (3, 1, 3),
    (4, 1, 4);

INSERT INTO [dbo].[InterpolationSetDtl] ([InterpolationSetID], [SrNo], [Attribute1ID], [Attribute2ID], [Attribute1Value], [Attribute2Value]) VALUES
    (1, 1, 39, 40, -29, 19.6),
    (1, 2, 39, 40, 38, 19.6),
    (1, 3, 39, 40, 93, 17.9),
    (1, 4, 39, 40, 149, 15.9),
    (1, 5, 39, 40, 204, 13.8),
    (1, 6, 39, 40, 260, 11.7),
    (1, 7, 39, 40, 316, 9.7),
    (1, 8, 39, 40, 343, 8.6),
    (1, 9, 39, 40, 371, 7.6),
    (1, 10, 39, 40, 399, 6.5),
    (1, 11, 39, 40, 427, 5.5),
    (2, 1, 39, 40, -29, 51.1),
    (2, 2, 39, 40, 38, 51.1),
    (2, 3, 39, 40, 93, 46.6),
    (2, 4, 39, 40, 149, 45.1),
    (2, 5, 39, 40, 204, 43.8),
    (2, 6, 39, 40, 260, 41.7),
    (2, 7, 39, 40, 316, 39),
    (2, 8, 39, 40, 343, 37.6),
    (2, 9, 39, 40, 371, 36.5),
    (2, 10, 39, 40, 399, 34.7),
    (2, 11, 39, 40, 427, 28.8),
    (3, 1, 39, 40, -29, 19),
    (3, 2, 39, 40, 38, 19),
    (3, 3, 39, 40, 93, 16.2),
    (3, 4, 39, 40, 149, 14.8),
    (3, 5, 39, 40, 204, 13.7),
    (3, 6, 39, 40, 260, 12.1),
    (3, 7, 39, 40, 316, 10.2),
    (3, 8, 39, 40, 343, 9.3),
    (3, 9, 39, 40, 371, 8.4),
    (3, 10, 39, 40, 399, 7.4),
    (3, 11, 39, 40, 427, 6.5),
    (3, 12, 39, 40, 454, 5.5),
    (3, 13, 39, 40, 482, 4.6),
    (3, 14, 39, 40, 510, 3.7),
    (3, 15, 39, 40, 538, 2.8),
    (4, 1, 39, 40, -29, 49.6),
    (4, 2, 39, 40, 38, 49.6),
    (4, 3, 39, 40, 93, 42.2),
    (4, 4, 39, 40, 149, 38.5),
    (4, 5, 39, 40, 204, 35.7),
    (4, 6, 39, 40, 260, 33.4),
    (4, 7, 39, 40, 316, 31.6),
    (4, 8, 39, 40, 343, 30.9),
    (4, 9, 39, 40, 371, 30.3),
    (4, 10, 39, 40, 399, 29.9),
    (4, 11, 39, 40, 427, 29.4),
    (4, 12, 39, 40, 454, 29.1),
    (4, 13, 39, 40, 482, 28.8),
    (4, 14, 39, 40, 510, 28.3),
    (4, 15, 39, 40, 538, 25.2);

INSERT INTO [dbo].[OperatorsMaster] ([ID], [Operator], [DisplayText], [Rank]) VALUES
    (1, N'=', N'Equals', 1),
    (2, N'<', N'Less Than', 2),
    (3, N'>', N'Greater Than', 3),
    (4, N'<=', N'Less Than or Equals', 4),
    (5, N'>=', N'Greater Than or Equals', 5),
    (6, N'IN', N'In', 6),
    (7, N'NOT IN', N'Not In', 7),
    (8, N'+', N'+', 8),
    (9, N'-', N'-', 9),
    (10, N'*', N'*', 10);

INSERT INTO [dbo].[SpecOutRule_Hdr] ([RuleID], [ProductID], [RuleName], [RuleTypeID], [Description], [Active], [Rank], [RuleText], [Sequence], [Pricing_Rules_Applicable], [Drawing_Rules_Applicable], [SparePart_Rules_Applicable], [Selection_Applicable]) VALUES
    (1, 60001, N'Gas service leakage', 2, N'Gas service takes leakage class V', 1, 1, N'IF Fluid Phase IN (Gas) THEN Leakage Class = Class V', 1, 1, 1, 1, 1);

INSERT INTO [dbo].[SpecOutRule_Condition_Dtl] ([RuleID], [ConditionNo], [ConditionTypeID], [Indent], [ProductAlias], [AttributeID], [OperatorID], [Value], [ValueIDs]) VALUES
    (1, 1, 2, 1, 60001, 30026, 6, N'', N'8002');

INSERT INTO [dbo].[SpecOutAction] ([RuleID], [ProductAlias], [AttributeID], [ValueID], [RuleTypeID]) VALUES
    (1, 60001, 30080, 70021, 2);

INSERT INTO [dbo].[ProductValidationGroup] ([GroupID], [ProductID], [ProductName]) VALUES
    (1, 60001, N'Globe Control Valve GV'),
    (2, 60002, N'Spring-Diaphragm Actuator SD');

INSERT INTO [dbo].[CurrencyMaster] ([ID], [Currency], [CurrencyCode], [CurrencySymbol], [CurrencyExchangeRate], [Multiplier], [IsActive], [ScrSeq]) VALUES
    (1, N'US Dollar', N'USD', N'$', 1, 1, 1, 1),
    (2, N'Euro', N'EUR', N'€', 0.92, 1, 1, 2),
    (3, N'Indian Rupee', N'INR', N'₹', 83, 1, 1, 3);

INSERT INTO [dbo].[ChargeMaster] ([ChargeID], [PRODUCTID], [ChargeStringID], [ChargeTypeID], [MasterSeq], [IsUICharge], [IsActive], [EffectFrom], [EffectTo]) VALUES
    (1, 60001, 30101, 1, 1, 1, 1, '2000-01-01', '2099-12-31'),
    (2, 60001, 30102, 1, 2, 1, 1, '2000-01-01', '2099-12-31'),
    (3, 60002, 30103, 1, 3, 1, 1, '2000-01-01', '2099-12-31');

INSERT INTO [dbo].[ChargeHdr] ([ChargeID], [PRODUCTID], [AttributeID]) VALUES
    (1, 60001, 30002),
    (1, 60001, 30059),
    (2, 60001, 30166),
    (2, 60001, 30002),
    (3, 60002, 30003);

INSERT INTO [dbo].[ChargeDtl] ([PriceID], [ChargeID], [ProductID], [AttributeID], [AttributeValueID]) VALUES
    (1, 1, 60001, 30002, 70001),
    (1, 1, 60001, 30059, 70006),
    (2, 1, 60001, 30002, 70001),
    (2, 1, 60001, 30059, 70007),
    (3, 2, 60001, 30166, 70008),
    (3, 2, 60001, 30002, 70001),
    (4, 2, 60001, 30166, 70009),
    (4, 2, 60001, 30002, 70001),
    (5, 1, 60001, 30002, 70002),
    (5, 1, 60001, 30059, 70006),
    (6, 1, 60001, 30002, 70002),
    (6, 1, 60001, 30059, 70007),
    (7, 2, 60001, 30166, 70008),
    (7, 2, 60001, 30002, 70002),
    (8, 2, 60001, 30166, 70009),
    (8, 2, 60001, 30002, 70002),
    (9, 1, 60001, 30002, 70003),
    (9, 1, 60001, 30059, 70006),
    (10, 1, 60001, 30002, 70003),
    (10, 1, 60001, 30059, 70007),
    (11, 2, 60001, 30166, 70008),
    (11, 2, 60001, 30002, 70003),
    (12, 2, 60001, 30166, 70009),
    (12, 2, 60001, 30002, 70003),
    (13, 1, 60001, 30002, 70004),
    (13, 1, 60001, 30059, 70006),
    (14, 1, 60001, 30002, 70004),
    (14, 1, 60001, 30059, 70007),
    (15, 2, 60001, 30166, 70008),
    (15, 2, 60001, 30002, 70004),
    (16, 2, 60001, 30166, 70009),
    (16, 2, 60001, 30002, 70004),
    (17, 1, 60001, 30002, 70005),
    (17, 1, 60001, 30059, 70006),
    (18, 1, 60001, 30002, 70005),
    (18, 1, 60001, 30059, 70007),
    (19, 2, 60001, 30166, 70008),
    (19, 2, 60001, 30002, 70005),
    (20, 2, 60001, 30166, 70009),
    (20, 2, 60001, 30002, 70005),
    (21, 3, 60002, 30003, 70030),
    (22, 3, 60002, 30003, 70031),
    (23, 3, 60002, 30003, 70032);

INSERT INTO [dbo].[Prices] ([PriceID], [Price], [IsActive], [Iscalculated], [PriceRefID], [PriceRefChargeID], [OperatorID], [Value], [IsValueInPercent], [EffectFrom], [EffectTo]) VALUES
    (1, 1800, 1, 0, 0, 0, 0, 0, 0, '2000-01-01', '2099-12-31'),
    (2, 2250, 1, 0, 0, 0, 0, 0, 0, '2000-01-01', '2099-12-31'),
    (3, 0, 1, 0, 0, 0, 0, 0, 0, '2000-01-01', '2099-12-31'),
    (4, 810, 1, 0, 0, 0, 0, 0, 0, '2000-01-01', '2099-12-31'),
    (5, 2600, 1, 0, 0, 0, 0, 0, 0, '2000-01-01', '2099-12-31'),
    (6, 3250, 1, 0, 0, 0, 0, 0, 0, '2000-01-01', '2099-12-31'),
    (7, 0, 1, 0, 0, 0, 0, 0, 0, '2000-01-01', '2099-12-31'),
    (8, 1170, 1, 0, 0, 0, 0, 0, 0, '2000-01-01', '2099-12-31'),
    (9, 3900, 1, 0, 0, 0, 0, 0, 0, '2000-01-01', '2099-12-31'),
    (10, 4875, 1, 0, 0, 0, 0, 0, 0, '2000-01-01', '2099-12-31'),
    (11, 0, 1, 0, 0, 0, 0, 0, 0, '2000-01-01', '2099-12-31'),
    (12, 1755, 1, 0, 0, 0, 0, 0, 0, '2000-01-01', '2099-12-31'),
    (13, 5200, 1, 0, 0, 0, 0, 0, 0, '2000-01-01', '2099-12-31'),
    (14, 6500, 1, 0, 0, 0, 0, 0, 0, '2000-01-01', '2099-12-31'),
    (15, 0, 1, 0, 0, 0, 0, 0, 0, '2000-01-01', '2099-12-31'),
    (16, 2340, 1, 0, 0, 0, 0, 0, 0, '2000-01-01', '2099-12-31'),
    (17, 8900, 1, 0, 0, 0, 0, 0, 0, '2000-01-01', '2099-12-31'),
    (18, 11125, 1, 0, 0, 0, 0, 0, 0, '2000-01-01', '2099-12-31'),
    (19, 0, 1, 0, 0, 0, 0, 0, 0, '2000-01-01', '2099-12-31'),
    (20, 4005, 1, 0, 0, 0, 0, 0, 0, '2000-01-01', '2099-12-31'),
    (21, 1200, 1, 0, 0, 0, 0, 0, 0, '2000-01-01', '2099-12-31'),
    (22, 1650, 1, 0, 0, 0, 0, 0, 0, '2000-01-01', '2099-12-31'),
    (23, 2400, 1, 0, 0, 0, 0, 0, 0, '2000-01-01', '2099-12-31');

INSERT INTO [dbo].[PartMaster] ([PartID], [ProductId], [PartName], [Description], [ComponentType], [UISequence], [ParentProductId], [ParentLevel], [IsMaterialCostApplicable], [MaterialAttributeID], [ParentChildInfo], [ChildList], [CostCalculationMethod], [CalculationMethodApplyOn], [MultiplyingFactor], [ParentId], [IsApplicableForSparePart], [IsInterProduct], [IsPrimary], [IsActive], [EffectFrom], [EffectTo]) VALUES
    (1, 60001, N'Body', N'Valve body casting', 0, 1, 50002, 2, 1, 30166, 0, N'', 0, N'', 1, 0, 0, 1, 1, 1, '2000-01-01', '2099-12-31'),
    (2, 60001, N'Trim', N'Plug, seat ring and stem', 0, 2, 50002, 2, 1, 30166, 0, N'', 0, N'', 1, 0, 1, 1, 1, 1, '2000-01-01', '2099-12-31'),
    (3, 60002, N'Actuator', N'Spring-diaphragm actuator', 1, 3, 50003, 2, 0, 0, 0, N'', 0, N'', 1, 0, 0, 1, 1, 1, '2000-01-01', '2099-12-31');

INSERT INTO [dbo].[PartAttributeDetails] ([PartID], [AttributeID]) VALUES
    (1, 30002),
    (1, 30166),
    (2, 30002),
    (3, 30003);

INSERT INTO [dbo].[PartAttributeConfiguration] ([ConfigID], [ProductID], [PartID], [AttributeID], [AttributeValueID]) VALUES
    (1, 60001, 1, 30002, 70001),
    (1, 60001, 1, 30166, 70008),
    (2, 60001, 1, 30002, 70001),
    (2, 60001, 1, 30166, 70009),
    (3, 60001, 2, 30002, 70001),
    (4, 60001, 1, 30002, 70002),
    (4, 60001, 1, 30166, 70008),
    (5, 60001, 1, 30002, 70002),
    (5, 60001, 1, 30166, 70009),
    (6, 60001, 2, 30002, 70002),
    (7, 60001, 1, 30002, 70003),
    (7, 60001, 1, 30166, 70008),
    (8, 60001, 1, 30002, 70003),
    (8, 60001, 1, 30166, 70009),
    (9, 60001, 2, 30002, 70003),
    (10, 60001, 1, 30002, 70004),
    (10, 60001, 1, 30166, 70008),
    (11, 60001, 1, 30002, 70004),
    (11, 60001, 1, 30166, 70009),
    (12, 60001, 2, 30002, 70004),
    (13, 60001, 1, 30002, 70005),
    (13, 60001, 1, 30166, 70008),
    (14, 60001, 1, 30002, 70005),
    (14, 60001, 1, 30166, 70009),
    (15, 60001, 2, 30002, 70005),
    (16, 60002, 3, 30003, 70030),
    (17, 60002, 3, 30003, 70031),
    (18, 60002, 3, 30003, 70032);

INSERT INTO [dbo].[PartWeightDetails] ([ConfigID], [ProductID], [PartID], [IsWeightCalculated], [Weight], [Volume], [Density], [Quantity], [Unit], [Purchase_mfg], [Rate], [IsActive], [EffectFrom], [EffectTo]) VALUES
    (1, 60001, 1, 1, 9, 0.00115, 7850, 1, 158, 61273, 0, 1, '2000-01-01', '2099-12-31'),
    (2, 60001, 1, 1, 9, 0.00115, 7850, 1, 158, 61273, 0, 1, '2000-01-01', '2099-12-31'),
    (3, 60001, 2, 1, 1.35, 0.00017, 7900, 1, 158, 61273, 0, 1, '2000-01-01', '2099-12-31'),
    (4, 60001, 1, 1, 18, 0.00229, 7850, 1, 158, 61273, 0, 1, '2000-01-01', '2099-12-31'),
    (5, 60001, 1, 1, 18, 0.00229, 7850, 1, 158, 61273, 0, 1, '2000-01-01', '2099-12-31'),
    (6, 60001, 2, 1, 2.7, 0.00034, 7900, 1, 158, 61273, 0, 1, '2000-01-01', '2099-12-31'),
    (7, 60001, 1, 1, 32, 0.00408, 7850, 1, 158, 61273, 0, 1, '2000-01-01', '2099-12-31'),
    (8, 60001, 1, 1, 32, 0.00408, 7850, 1, 158, 61273, 0, 1, '2000-01-01', '2099-12-31'),
    (9, 60001, 2, 1, 4.8, 0.00061, 7900, 1, 158, 61273, 0, 1, '2000-01-01', '2099-12-31'),
    (10, 60001, 1, 1, 48, 0.00611, 7850, 1, 158, 61273, 0, 1, '2000-01-01', '2099-12-31'),
    (11, 60001, 1, 1, 48, 0.00611, 7850, 1, 158, 61273, 0, 1, '2000-01-01', '2099-12-31'),
    (12, 60001, 2, 1, 7.2, 0.00091, 7900, 1, 158, 61273, 0, 1, '2000-01-01', '2099-12-31'),
    (13, 60001, 1, 1, 95, 0.0121, 7850, 1, 158, 61273, 0, 1, '2000-01-01', '2099-12-31'),
    (14, 60001, 1, 1, 95, 0.0121, 7850, 1, 158, 61273, 0, 1, '2000-01-01', '2099-12-31'),
    (15, 60001, 2, 1, 14.25, 0.0018, 7900, 1, 158, 61273, 0, 1, '2000-01-01', '2099-12-31'),
    (16, 60002, 3, 0, 25, 0, 0, 1, 158, 61273, 650, 1, '2000-01-01', '2099-12-31'),
    (17, 60002, 3, 0, 40, 0, 0, 1, 158, 61273, 900, 1, '2000-01-01', '2099-12-31'),
    (18, 60002, 3, 0, 70, 0, 0, 1, 158, 61273, 1300, 1, '2000-01-01', '2099-12-31');

INSERT INTO [dbo].[PartMachineHours] ([ConfigID], [ProductID], [PartID], [MachineID], [MachineHrs]) VALUES
    (1, 60001, 1, 1, 0.95),
    (2, 60001, 1, 1, 0.95),
    (3, 60001, 2, 2, 1.3),
    (4, 60001, 1, 1, 1.4),
    (5, 60001, 1, 1, 1.4),
    (6, 60001, 2, 2, 1.6),
    (7, 60001, 1, 1, 2.1),
    (8, 60001, 1, 1, 2.1),
    (9, 60001, 2, 2, 2.07),
    (10, 60001, 1, 1, 2.9),
    (11, 60001, 1, 1, 2.9),
    (12, 60001, 2, 2, 2.6),
    (13, 60001, 1, 1, 5.25),
    (14, 60001, 1, 1, 5.25),
    (15, 60001, 2, 2, 4.17),
    (16, 60002, 3, 3, 0.5),
    (17, 60002, 3, 3, 0.5),
    (18, 60002, 3, 3, 0.5);

INSERT INTO [dbo].[MachineryMaster] ([MachineId], [Description], [UnitCost], [UISequence], [IsActive], [EffectFrom], [EffectTo]) VALUES
    (1, N'CNC lathe', 45, 1, 1, '2000-01-01', '2099-12-31'),
    (2, N'Machining centre', 60, 2, 1, '2000-01-01', '2099-12-31'),
    (3, N'Assembly and test', 35, 3, 1, '2000-01-01', '2099-12-31');

INSERT INTO [dbo].[MaterialSlabMaster] ([SlabId], [LowerBound], [UpperBound]) VALUES
    (1, 0, 50),
    (2, 50, 100000);

INSERT INTO [dbo].[MaterialMaster] ([MaterialMasterId], [MaterialId], [SlabId], [IsWeightSlabApplicable], [IsCostPerUnit], [MaterialCost], [Machining_correction_factor], [Density]) VALUES
    (1, 70008, 1, 1, 0, 3.2, 1, 7850),
    (2, 70008, 2, 1, 0, 2.9, 1, 7850),
    (3, 70009, 1, 1, 0, 9.5, 1.3, 7900),
    (4, 70009, 2, 1, 0, 8.8, 1.3, 7900);

INSERT INTO [dbo].[PartsListMaster] ([PRODUCTID], [PartID], [PartStringID], [IsActive]) VALUES
    (60001, 1, 30111, 1),
    (60002, 2, 30112, 1);

INSERT INTO [dbo].[PartsListHdr] ([PRODUCTID], [PartID], [AttributeID]) VALUES
    (60001, 1, 30002),
    (60001, 1, 30166),
    (60002, 2, 30003);

INSERT INTO [dbo].[PartsList] ([PartNumberID], [PartNumber], [IsActive]) VALUES
    (1, N'GV-1C-BA', 1),
    (2, N'GV-1S-BA', 1),
    (3, N'GV-2C-BA', 1),
    (4, N'GV-2S-BA', 1),
    (5, N'GV-3C-BA', 1),
    (6, N'GV-3S-BA', 1),
    (7, N'GV-4C-BA', 1),
    (8, N'GV-4S-BA', 1),
    (9, N'GV-6C-BA', 1),
    (10, N'GV-6S-BA', 1),
    (11, N'SD-30-AA', 1),
    (12, N'SD-40-AA', 1),
    (13, N'SD-60-AA', 1);

INSERT INTO [dbo].[PartsListDtl] ([ProductID], [PartID], [PartNumberID], [AttributeID], [AttributeValueID]) VALUES
    (60001, 1, 1, 30002, 70001),
    (60001, 1, 1, 30166, 70008),
    (60001, 1, 2, 30002, 70001),
    (60001, 1, 2, 30166, 70009),
    (60001, 1, 3, 30002, 70002),
    (60001, 1, 3, 30166, 70008),
    (60001, 1, 4, 30002, 70002),
    (60001, 1, 4, 30166, 70009),
    (60001, 1, 5, 30002, 70003),
    (60001, 1, 5, 30166, 70008),
    (60001, 1, 6, 30002, 70003),
    (60001, 1, 6, 30166, 70009),
    (60001, 1, 7, 30002, 70004),
    (60001, 1, 7, 30166, 70008),
    (60001, 1, 8, 30002, 70004),
    (60001, 1, 8, 30166, 70009),
    (60001, 1, 9, 30002, 70005),
    (60001, 1, 9, 30166, 70008),
    (60001, 1, 10, 30002, 70005),
    (60001, 1, 10, 30166, 70009),
    (60002, 2, 11, 30003, 70030),
    (60002, 2, 12, 30003, 70031),
    (60002, 2, 13, 30003, 70032);

INSERT INTO [dbo].[LeadTimeMaster] ([PRODUCTID], [LeadTimeID], [LeadTimeStringID], [LeadTimeTypeID], [IsActive]) VALUES
    (60001, 1, 30121, 4, 1),
    (60002, 2, 30122, 3, 1);

INSERT INTO [dbo].[LeadTimeHdr] ([PRODUCTID], [LeadTimeID], [AttributeID]) VALUES
    (60001, 1, 30166),
    (60002, 2, 30003);

INSERT INTO [dbo].[LeadTime] ([LeadTimeRecordID], [LeadTime], [IsActive]) VALUES
    (1, N'10', 1),
    (2, N'14', 1),
    (3, N'6', 1);

INSERT INTO [dbo].[LeadTimeDtl] ([ProductID], [LeadTimeID], [LeadTimeRecordID], [AttributeID], [AttributeValueID]) VALUES
    (60001, 1, 1, 30166, 70008),
    (60001, 1, 2, 30166, 70009),
    (60002, 2, 3, 30003, 70030),
    (60002, 2, 3, 30003, 70031),
    (60002, 2, 3, 30003, 70032);

INSERT INTO [dbo].[Fluid_Ref] ([FluidID], [FluidName], [FluidState], [FluidPC], [FluidTC], [FluidRank], [FluidType], [MW], [K], [Density], [Z], [Viscosity], [FluidEqType], [FluidEqA], [FluidEqB], [FluidEqC], [FluidEqD], [FluidEqE], [FluidRefTemp]) VALUES
    (3001, N'Water', 8001, 3200.1, 1164.8, 1, 6, 18.015, 1.33, 998.2, 1, 1, 8101, 8.07131, 1730.63, 233.426, 0, 0, 20),
    (3002, N'Air', 8002, 546.9, 238.7, 2, 6, 28.96, 1.4, 1.204, 1, 0.018, 8101, 0, 0, 0, 0, 0, 20),
    (3003, N'Steam', 8002, 3200.1, 1164.8, 3, 6, 18.015, 1.3, 0.6, 1, 0.012, 8101, 8.07131, 1730.63, 233.426, 0, 0, 100),
    (3004, N'Natural Gas (Methane)', 8002, 667, 343, 4, 6, 16.04, 1.31, 0.668, 0.998, 0.011, 8101, 6.61184, 389.93, 266, 0, 0, 20),
    (3005, N'Nitrogen', 8002, 492.3, 227.2, 5, 6, 28.013, 1.4, 1.165, 1, 0.0176, 8101, 6.49457, 255.68, 266.55, 0, 0, 20);

INSERT INTO [dbo].[FlowCoefficients_CV] ([CoeffID], [ReferenceNum], [LineNum], [PO10], [PO20], [PO30], [PO40], [PO50], [PO60], [PO70], [PO80], [PO90], [PO100], [BodySizeNum], [RatedCvID]) VALUES
    (8006, 1, 1, 0.36, 0.6, 0.96, 1.44, 2.16, 3.24, 4.8, 6.96, 9.6, 12, 25, 0),
    (8005, 1, 1, 0.311, 0.519, 0.83, 1.246, 1.868, 2.803, 4.152, 6.02, 8.304, 10.38, 25, 0),
    (8008, 1, 1, 0.9, 0.9, 0.9, 0.9, 0.9, 0.9, 0.9, 0.9, 0.9, 0.9, 25, 0),
    (8009, 1, 1, 0.72, 0.72, 0.72, 0.72, 0.72, 0.72, 0.72, 0.72, 0.72, 0.72, 25, 0),
    (8007, 1, 1, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 25, 0),
    (8006, 2, 1, 1.32, 2.64, 3.96, 5.28, 6.6, 7.92, 9.24, 10.56, 11.88, 13.2, 25, 0),
    (8005, 2, 1, 1.142, 2.284, 3.425, 4.567, 5.709, 6.851, 7.993, 9.134, 10.276, 11.418, 25, 0),
    (8008, 2, 1, 0.9, 0.9, 0.9, 0.9, 0.9, 0.9, 0.9, 0.9, 0.9, 0.9, 25, 0),
    (8009, 2, 1, 0.72, 0.72, 0.72, 0.72, 0.72, 0.72, 0.72, 0.72, 0.72, 0.72, 25, 0),
    (8007, 2, 1, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 25, 0),
    (8006, 3, 1, 1.38, 2.3, 3.68, 5.52, 8.28, 12.42, 18.4, 26.68, 36.8, 46, 50, 0),
    (8005, 3, 1, 1.194, 1.99, 3.183, 4.775, 7.162, 10.743, 15.916, 23.078, 31.832, 39.79, 50, 0),
    (8008, 3, 1, 0.9, 0.9, 0.9, 0.9, 0.9, 0.9, 0.9, 0.9, 0.9, 0.9, 50, 0),
    (8009, 3, 1, 0.72, 0.72, 0.72, 0.72, 0.72, 0.72, 0.72, 0.72, 0.72, 0.72, 50, 0),
    (8007, 3, 1, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 50, 0),
    (8006, 4, 1, 5.06, 10.12, 15.18, 20.24, 25.3, 30.36, 35.42, 40.48, 45.54, 50.6, 50, 0),
    (8005, 4, 1, 4.377, 8.754, 13.131, 17.508, 21.884, 26.261, 30.638, 35.015, 39.392, 43.769, 50, 0),
    (8008, 4, 1, 0.9, 0.9, 0.9, 0.9, 0.9, 0.9, 0.9, 0.9, 0.9, 0.9, 50, 0),
    (8009, 4, 1, 0.72, 0.72, 0.72, 0.72, 0.72, 0.72, 0.72, 0.72, 0.72, 0.72, 50, 0),
    (8007, 4, 1, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 50, 0),
    (8006, 5, 1, 3.3, 5.5, 8.8, 13.2, 19.8, 29.7, 44, 63.8, 88, 110, 80, 0),
    (8005, 5, 1, 2.854, 4.758, 7.612, 11.418, 17.127, 25.691, 38.06, 55.187, 76.12, 95.15, 80, 0),
    (8008, 5, 1, 0.89, 0.89, 0.89, 0.89, 0.89, 0.89, 0.89, 0.89, 0.89, 0.89, 80, 0),
    (8009, 5, 1, 0.7, 0.7, 0.7, 0.7, 0.7, 0.7, 0.7, 0.7, 0.7, 0.7, 80, 0),
    (8007, 5, 1, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 80, 0),
    (8006, 6, 1, 12.1, 24.2, 36.3, 48.4, 60.5, 72.6, 84.7, 96.8, 108.9, 121, 80, 0),
    (8005, 6, 1, 10.467, 20.933, 31.399, 41.866, 52.332, 62.799, 73.265, 83.732, 94.199, 104.665, 80, 0),
    (8008, 6, 1, 0.89, 0.89, 0.89, 0.89, 0.89, 0.89, 0.89, 0.89, 0.89, 0.89, 80, 0),
    (8009, 6, 1, 0.7, 0.7, 0.7, 0.7, 0.7, 0.7, 0.7, 0.7, 0.7, 0.7, 80, 0),
    (8007, 6, 1, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 80, 0),
    (8006, 7, 1, 5.85, 9.75, 15.6, 23.4, 35.1, 52.65, 78, 113.1, 156, 195, 100, 0),
    (8005, 7, 1, 5.06, 8.434, 13.494, 20.241, 30.361, 45.542, 67.47, 97.831, 134.94, 168.675, 100, 0),
    (8008, 7, 1, 0.88, 0.88, 0.88, 0.88, 0.88, 0.88, 0.88, 0.88, 0.88, 0.88, 100, 0),
    (8009, 7, 1, 0.69, 0.69, 0.69, 0.69, 0.69, 0.69, 0.69, 0.69, 0.69, 0.69, 100, 0),
    (8007, 7, 1, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 100, 0),
    (8006, 8, 1, 21.45, 42.9, 64.35, 85.8, 107.25, 128.7, 150.15, 171.6, 193.05, 214.5, 100, 0),
    (8005, 8, 1, 18.554, 37.109, 55.663, 74.217, 92.771, 111.325, 129.88, 148.434, 166.988, 185.542, 100, 0),
    (8008, 8, 1, 0.88, 0.88, 0.88, 0.88, 0.88, 0.88, 0.88, 0.88, 0.88, 0.88, 100, 0),
    (8009, 8, 1, 0.69, 0.69, 0.69, 0.69, 0.69, 0.69, 0.69, 0.69, 0.69, 0.69, 100, 0),
    (8007, 8, 1, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 100, 0),
    (8006, 9, 1, 12, 20, 32, 48, 72, 108, 160, 232, 320, 400, 150, 0),
    (8005, 9, 1, 10.38, 17.3, 27.68, 41.52, 62.28, 93.42, 138.4, 200.68, 276.8, 346, 150, 0),
    (8008, 9, 1, 0.86, 0.86, 0.86, 0.86, 0.86, 0.86, 0.86, 0.86, 0.86, 0.86, 150, 0),
    (8009, 9, 1, 0.68, 0.68, 0.68, 0.68, 0.68, 0.68, 0.68, 0.68, 0.68, 0.68, 150, 0),
    (8007, 9, 1, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 150, 0),
    (8006, 10, 1, 44, 88, 132, 176, 220, 264, 308, 352, 396, 440, 150, 0),
    (8005, 10, 1, 38.06, 76.12, 114.18, 152.24, 190.3, 228.36, 266.42, 304.48, 342.54, 380.6, 150, 0),
    (8008, 10, 1, 0.86, 0.86, 0.86, 0.86, 0.86, 0.86, 0.86, 0.86, 0.86, 0.86, 150, 0),
    (8009, 10, 1, 0.68, 0.68, 0.68, 0.68, 0.68, 0.68, 0.68, 0.68, 0.68, 0.68, 150, 0),
    (8007, 10, 1, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 0.46, 150, 0);

INSERT INTO [dbo].[FlowCoefficient_Master] ([masterID], [ProductID], [ReferenceNum], [MasterSeq]) VALUES
    (1, 60001, 1, 1),
    (2, 60001, 2, 2),
    (3, 60001, 3, 3),
    (4, 60001, 4, 4),
    (5, 60001, 5, 5),
    (6, 60001, 6, 6),
    (7, 60001, 7, 7),
    (8, 60001, 8, 8),
    (9, 60001, 9, 9),
    (10, 60001, 10, 10);

INSERT INTO [dbo].[FlowCoefficient_ProductMaster] ([masterID], [PrdAttributeOrder], [AttributeID], [ValueID]) VALUES
    (1, 1, 30002, 70001),
    (1, 2, 30031, 70012),
    (2, 1, 30002, 70001),
    (2, 2, 30031, 70013),
    (3, 1, 30002, 70002),
    (3, 2, 30031, 70012),
    (4, 1, 30002, 70002),
    (4, 2, 30031, 70013),
    (5, 1, 30002, 70003),
    (5, 2, 30031, 70012),
    (6, 1, 30002, 70003),
    (6, 2, 30031, 70013),
    (7, 1, 30002, 70004),
    (7, 2, 30031, 70012),
    (8, 1, 30002, 70004),
    (8, 2, 30031, 70013),
    (9, 1, 30002, 70005),
    (9, 2, 30031, 70012),
    (10, 1, 30002, 70005),
    (10, 2, 30031, 70013);

INSERT INTO [dbo].[FlowCoefficient_SizingMaster] ([ProductID], [ReferenceNum], [LineNum], [AttributeID], [ValueID]) VALUES
    (60001, 1, 1, 30032, 70014),
    (60001, 2, 1, 30032, 70014),
    (60001, 3, 1, 30032, 70014),
    (60001, 4, 1, 30032, 70014),
    (60001, 5, 1, 30032, 70014),
    (60001, 6, 1, 30032, 70014),
    (60001, 7, 1, 30032, 70014),
    (60001, 8, 1, 30032, 70014),
    (60001, 9, 1, 30032, 70014),
    (60001, 10, 1, 30032, 70014);

INSERT INTO [dbo].[FlowCoefficients_ValveDiameters] ([ValveSizeIn], [RatingGroupID], [InOutDiaMM]) VALUES
    (1, 1, 23.4),
    (1, 2, 22.9),
    (2, 1, 46.7),
    (2, 2, 45.7),
    (3, 1, 70.1),
    (3, 2, 68.6),
    (4, 1, 93.5),
    (4, 2, 91.4),
    (6, 1, 140.2),
    (6, 2, 137.2);

INSERT INTO [dbo].[FlowCoefficients_FdFlXtSigmaMR] ([ReferenceNum], [LineNum], [Fd], [FL], [XT], [SigmaMR]) VALUES
    (1, 1, 0.46, 0.9, 0.72, 2),
    (2, 1, 0.46, 0.9, 0.72, 2),
    (3, 1, 0.46, 0.9, 0.72, 2),
    (4, 1, 0.46, 0.9, 0.72, 2),
    (5, 1, 0.46, 0.89, 0.7, 2),
    (6, 1, 0.46, 0.89, 0.7, 2),
    (7, 1, 0.46, 0.88, 0.69, 2),
    (8, 1, 0.46, 0.88, 0.69, 2),
    (9, 1, 0.46, 0.86, 0.68, 2),
    (10, 1, 0.46, 0.86, 0.68, 2);

INSERT INTO [dbo].[SigmaMR] ([ReferenceNum], [LineNum], [SigmaMR]) VALUES
    (1, 1, 2),
    (2, 1, 2),
    (3, 1, 2),
    (4, 1, 2),
    (5, 1, 2),
    (6, 1, 2),
    (7, 1, 2),
    (8, 1, 2),
    (9, 1, 2),
    (10, 1, 2);

INSERT INTO [dbo].[ValveRec_IncipientCavFactor] ([ReferenceNum], [LineNum], [Fi]) VALUES
    (1, 1, 0.8),
    (2, 1, 0.8),
    (3, 1, 0.8),
    (4, 1, 0.8),
    (5, 1, 0.8),
    (6, 1, 0.8),
    (7, 1, 0.8),
    (8, 1, 0.8),
    (9, 1, 0.8),
    (10, 1, 0.8);

INSERT INTO [dbo].[Application_Master] ([TableName]) VALUES
    (N'FlowCoefficients_FdFlXtSigmaMR');

INSERT INTO [dbo].[CVStrokePercent] ([ID], [StrokePercent]) VALUES
    (1, 10),
    (2, 20),
    (3, 30),
    (4, 40),
    (5, 50),
    (6, 60),
    (7, 70),
    (8, 80),
    (9, 90),
    (10, 100);

INSERT INTO [dbo].[FlowCoefficients_TwoPhaseFm] ([ID], [Fm]) VALUES
    (1, 1);

INSERT INTO [dbo].[FlowCoefficients_HoleDiaMM] ([ID], [HoleDiaMM]) VALUES
    (1, 3),
    (2, 5),
    (3, 8),
    (4, 12);

INSERT INTO [dbo].[FlowCoefficients_HoleLowerDisplacementsEI_mm] ([Dia_From_mm], [Dia_To_mm], [H]) VALUES
    (3, 6, 0),
    (6, 10, 0),
    (10, 18, 0),
    (18, 30, 0),
    (30, 50, 0);

INSERT INTO [dbo].[FlowCoefficients_HoleTolerancesGrades] ([Dia_From_mm], [Dia_To_mm], [Col8]) VALUES
    (3, 6, 18),
    (6, 10, 22),
    (10, 18, 27),
    (18, 30, 33),
    (30, 50, 39);

INSERT INTO [dbo].[FlowCoefficients_RodLowerDisplacementsES_mm] ([Dia_From_mm], [Dia_To_mm], [C]) VALUES
    (3, 6, -70),
    (6, 10, -80),
    (10, 18, -95),
    (18, 30, -110),
    (30, 50, -120);

INSERT INTO [dbo].[FlowCoefficients_RodTolerancesGrades] ([Dia_From_mm], [Dia_To_mm], [Col7], [Col8], [Col9]) VALUES
    (3, 6, 12, 18, 30),
    (6, 10, 15, 22, 36),
    (10, 18, 18, 27, 43),
    (18, 30, 21, 33, 52),
    (30, 50, 25, 39, 62);

INSERT INTO [dbo].[FlowCoefficients_PlateCV] ([Sizemm_ID], [NoOfHoles], [HoleDia], [FL], [CV1], [CV2], [CV3], [CV4]) VALUES
    (10008, 7, 6, 0.7, 2.5, 1.77, 1.44, 1.25),
    (10009, 9, 6, 0.7, 5.62, 3.97, 3.24, 2.81),
    (10010, 11, 6, 0.7, 10, 7.07, 5.77, 5),
    (10011, 15, 6, 0.7, 22.5, 15.91, 12.99, 11.25),
    (10012, 19, 6, 0.7, 40, 28.28, 23.09, 20),
    (10013, 27, 6, 0.7, 90, 63.64, 51.96, 45),
    (10014, 35, 6, 0.7, 160, 113.14, 92.38, 80);

INSERT INTO [dbo].[PipeSize_Ref] ([Rank], [PipeSizeID], [PipeSize], [PipeSizeMM], [PipeSizeIn], [PipeSizePrintDesc], [PipeoD_In], [PipeSchedule], [WallThickness_In], [PipeSchedID], [SchRank], [PipeoD_MM], [WallThickness_MM], [PipeSizeMM_ID], [BodySizeNum], [PipeSizePrintDesc_ID]) VALUES
    (1, 10008, N'1', 25, 1, N'1"', 1.315, N'10', 0.109, 10026, 1, 33.4, 2.77, 11008, 25, 10008),
    (2, 10008, N'1', 25, 1, N'1"', 1.315, N'40', 0.133, 10027, 2, 33.4, 3.38, 11008, 25, 10008),
    (3, 10008, N'1', 25, 1, N'1"', 1.315, N'80', 0.179, 10028, 3, 33.4, 4.55, 11008, 25, 10008),
    (4, 10009, N'1.5', 40, 1.5, N'1.5"', 1.9, N'10', 0.109, 10026, 1, 48.3, 2.77, 11009, 40, 10009),
    (5, 10009, N'1.5', 40, 1.5, N'1.5"', 1.9, N'40', 0.145, 10027, 2, 48.3, 3.68, 11009, 40, 10009),
    (6, 10009, N'1.5', 40, 1.5, N'1.5"', 1.9, N'80', 0.2, 10028, 3, 48.3, 5.08, 11009, 40, 10009),
    (7, 10010, N'2', 50, 2, N'2"', 2.375, N'10', 0.109, 10026, 1, 60.3, 2.77, 11010, 50, 10010),
    (8, 10010, N'2', 50, 2, N'2"', 2.375, N'40', 0.154, 10027, 2, 60.3, 3.91, 11010, 50, 10010),
    (9, 10010, N'2', 50, 2, N'2"', 2.375, N'80', 0.218, 10028, 3, 60.3, 5.54, 11010, 50, 10010),
    (10, 10011, N'3', 80, 3, N'3"', 3.5, N'10', 0.12, 10026, 1, 88.9, 3.05, 11011, 80, 10011),
    (11, 10011, N'3', 80, 3, N'3"', 3.5, N'40', 0.216, 10027, 2, 88.9, 5.49, 11011, 80, 10011),
    (12, 10011, N'3', 80, 3, N'3"', 3.5, N'80', 0.3, 10028, 3, 88.9, 7.62, 11011, 80, 10011),
    (13, 10012, N'4', 100, 4, N'4"', 4.5, N'10', 0.12, 10026, 1, 114.3, 3.05, 11012, 100, 10012),
    (14, 10012, N'4', 100, 4, N'4"', 4.5, N'40', 0.237, 10027, 2, 114.3, 6.02, 11012, 100, 10012),
    (15, 10012, N'4', 100, 4, N'4"', 4.5, N'80', 0.337, 10028, 3, 114.3, 8.56, 11012, 100, 10012),
    (16, 10013, N'6', 150, 6, N'6"', 6.625, N'10', 0.134, 10026, 1, 168.3, 3.4, 11013, 150, 10013),
    (17, 10013, N'6', 150, 6, N'6"', 6.625, N'40', 0.28, 10027, 2, 168.3, 7.11, 11013, 150, 10013),
    (18, 10013, N'6', 150, 6, N'6"', 6.625, N'80', 0.432, 10028, 3, 168.3, 10.97, 11013, 150, 10013),
    (19, 10014, N'8', 200, 8, N'8"', 8.625, N'10', 0.148, 10026, 1, 219.1, 3.76, 11014, 200, 10014),
    (20, 10014, N'8', 200, 8, N'8"', 8.625, N'40', 0.322, 10027, 2, 219.1, 8.18, 11014, 200, 10014),
    (21, 10014, N'8', 200, 8, N'8"', 8.625, N'80', 0.5, 10028, 3, 219.1, 12.7, 11014, 200, 10014);

INSERT INTO [dbo].[valvesize_ref] ([ValveSizeID], [ValveSizeIn], [ValveSizeMM]) VALUES
    (70001, 1, 25),
    (70002, 2, 50),
    (70003, 3, 80),
    (70004, 4, 100),
    (70005, 6, 150);

INSERT INTO [dbo].[ValveOutletArea_Ref] ([ValveSizeId], [RatingClassId], [ValveOutletArea]) VALUES
    (70001, 70006, 0.6648),
    (70001, 70007, 0.5999),
    (70002, 70006, 2.659),
    (70002, 70007, 2.3998),
    (70003, 70006, 5.9828),
    (70003, 70007, 5.3995),
    (70004, 70006, 10.6362),
    (70004, 70007, 9.5991),
    (70005, 70006, 23.9314),
    (70005, 70007, 21.5981);

INSERT INTO [dbo].[Valve_ActuatorData] ([ValveSize_In], [RatingClass], [TrimType], [SeatArea_SqIn], [StemDia_In], [StdActSize], [Stroke], [Component]) VALUES
    (1, 150, 70010, 0.81, 0.375, 30, 0.75, 1),
    (1, 150, 70011, 0.81, 0.375, 30, 0.75, 1),
    (1, 300, 70010, 0.81, 0.375, 30, 0.75, 1),
    (1, 300, 70011, 0.81, 0.375, 30, 0.75, 1),
    (2, 150, 70010, 2.41, 0.5, 30, 1.125, 1),
    (2, 150, 70011, 2.41, 0.5, 30, 1.125, 1),
    (2, 300, 70010, 2.41, 0.5, 30, 1.125, 1),
    (2, 300, 70011, 2.41, 0.5, 30, 1.125, 1),
    (3, 150, 70010, 5.16, 0.5, 40, 1.5, 1),
    (3, 150, 70011, 5.16, 0.5, 40, 1.5, 1),
    (3, 300, 70010, 5.16, 0.5, 40, 1.5, 1),
    (3, 300, 70011, 5.16, 0.5, 40, 1.5, 1),
    (4, 150, 70010, 8.3, 0.75, 40, 2, 1),
    (4, 150, 70011, 8.3, 0.75, 40, 2, 1),
    (4, 300, 70010, 8.3, 0.75, 40, 2, 1),
    (4, 300, 70011, 8.3, 0.75, 40, 2, 1),
    (6, 150, 70010, 17.72, 0.75, 60, 2.5, 1),
    (6, 150, 70011, 17.72, 0.75, 60, 2.5, 1),
    (6, 300, 70010, 17.72, 0.75, 60, 2.5, 1),
    (6, 300, 70011, 17.72, 0.75, 60, 2.5, 1);

INSERT INTO [dbo].[ActutorData] ([CySize], [CyBoreDia_In], [CyUpperArea_SqIn], [CyLowerArea_SqIn], [StemDia_In], [StemArea_SqIn], [MaxVolOverPiston_CuIn]) VALUES
    (30, 8.74, 60, 58, 0.75, 0.44, 180),
    (40, 10.09, 80, 77.5, 0.75, 0.44, 280),
    (60, 12.36, 120, 116.5, 1, 0.79, 450);

INSERT INTO [dbo].[ActuatorSpringData] ([CySize], [Stroke], [SpringDesign], [Rate_lbin], [OpenSE_lbs], [OpenSFC30_lbs], [OpenSR_lbs], [CloseSR_lbs], [CloseFO_30], [CloseSE_lbs]) VALUES
    (30, 0.75, 1, 960, 180, 234, 900, 900, 126, 180),
    (30, 1.125, 1, 640, 180, 234, 900, 900, 126, 180),
    (30, 1.5, 1, 480, 180, 234, 900, 900, 126, 180),
    (30, 2, 1, 360, 180, 234, 900, 900, 126, 180),
    (30, 2.5, 1, 288, 180, 234, 900, 900, 126, 180),
    (30, 0.75, 2, 1920, 360, 468, 1800, 1800, 252, 360),
    (30, 1.125, 2, 1280, 360, 468, 1800, 1800, 252, 360),
    (30, 1.5, 2, 960, 360, 468, 1800, 1800, 252, 360),
    (30, 2, 2, 720, 360, 468, 1800, 1800, 252, 360),
    (30, 2.5, 2, 576, 360, 468, 1800, 1800, 252, 360),
    (40, 0.75, 1, 1280, 240, 312, 1200, 1200, 168, 240),
    (40, 1.125, 1, 853.3, 240, 312, 1200, 1200, 168, 240),
    (40, 1.5, 1, 640, 240, 312, 1200, 1200, 168, 240),
    (40, 2, 1, 480, 240, 312, 1200, 1200, 168, 240),
    (40, 2.5, 1, 384, 240, 312, 1200, 1200, 168, 240),
    (40, 0.75, 2, 2560, 480, 624, 2400, 2400, 336, 480),
    (40, 1.125, 2, 1706.7, 480, 624, 2400, 2400, 336, 480),
    (40, 1.5, 2, 1280, 480, 624, 2400, 2400, 336, 480),
    (40, 2, 2, 960, 480, 624, 2400, 2400, 336, 480),
    (40, 2.5, 2, 768, 480, 624, 2400, 2400, 336, 480),
    (60, 0.75, 1, 1920, 360, 468, 1800, 1800, 252, 360),
    (60, 1.125, 1, 1280, 360, 468, 1800, 1800, 252, 360),
    (60, 1.5, 1, 960, 360, 468, 1800, 1800, 252, 360),
    (60, 2, 1, 720, 360, 468, 1800, 1800, 252, 360),
    (60, 2.5, 1, 576, 360, 468, 1800, 1800, 252, 360),
    (60, 0.75, 2, 3840, 720, 936, 3600, 3600, 504, 720),
    (60, 1.125, 2, 2560, 720, 936, 3600, 3600, 504, 720),
    (60, 1.5, 2, 1920, 720, 936, 3600, 3600, 504, 720),
    (60, 2, 2, 1440, 720, 936, 3600, 3600, 504, 720),
    (60, 2.5, 2, 1152, 720, 936, 3600, 3600, 504, 720);

INSERT INTO [dbo].[PackingFrictionData] ([StemDia], [PackingMaterial], [PackingStyle], [PackingOptions], [IsFireSafe], [PackingFriction_Fp]) VALUES
    (0.375, 70023, 1, 1, 0, 20),
    (0.375, 70024, 1, 1, 0, 125),
    (0.5, 70023, 1, 1, 0, 60),
    (0.5, 70024, 1, 1, 0, 190),
    (0.75, 70023, 1, 1, 0, 80),
    (0.75, 70024, 1, 1, 0, 250),
    (1, 70023, 1, 1, 0, 105),
    (1, 70024, 1, 1, 0, 320);

INSERT INTO [dbo].[PackingFrictionForce] ([StemDiameter], [Packing], [Group150], [Group300], [Group600]) VALUES
    (16, 70023, 0.3, 0.35, 0.45),
    (16, 70024, 0.9, 1.1, 1.4);

INSERT INTO [dbo].[StiffnessFactorData] ([SupplyPressure], [Jc], [Jo]) VALUES
    (30, 1, 0.9),
    (45, 1.1, 1),
    (60, 1.2, 1.1),
    (80, 1.3, 1.2),
    (100, 1.4, 1.3);

INSERT INTO [dbo].[ActSeatLoadingRate] ([LeakageClass], [SMatlType], [TrimSize], [LoadingRate_lbIn]) VALUES
    (70020, 1, 2186, 40),
    (70020, 1, 50333, 40),
    (70021, 1, 2186, 300),
    (70021, 1, 50333, 300),
    (70022, 1, 2186, 0),
    (70022, 1, 50333, 0);

INSERT INTO [dbo].[QuoteStatus] ([QuoteID], [SeqNo]) VALUES
    (31101, 1),
    (31102, 2),
    (31103, 3),
    (31104, 4),
    (31105, 5),
    (31106, 6),
    (31107, 7),
    (31108, 8),
    (31109, 9),
    (31110, 10),
    (31111, 11),
    (31112, 12),
    (31113, 13),
    (31114, 14);

INSERT INTO [dbo].[Region] ([RegionID]) VALUES
    (31011),
    (31012),
    (31013);

INSERT INTO [dbo].[HazardousLocation] ([HazardousLocationID], [HazardousLocationName]) VALUES
    (1, N'Non-hazardous'),
    (2, N'Hazardous');

INSERT INTO [dbo].[Zone] ([ZoneID], [ZoneName]) VALUES
    (1, N'Zone 0'),
    (2, N'Zone 1'),
    (3, N'Zone 2');

INSERT INTO [dbo].[Division] ([DivisionID], [DivisionValue]) VALUES
    (1, N'Division 1'),
    (2, N'Division 2');

INSERT INTO [dbo].[ApprovalType] ([ApprovalTypeID], [ApprovalTypeName]) VALUES
    (1, N'ATEX'),
    (2, N'FM'),
    (3, N'CSA');

INSERT INTO [dbo].[ClassZone] ([ClassZoneID], [ClassZoneName]) VALUES
    (1, N'Class'),
    (2, N'Zone');

INSERT INTO [dbo].[GasGroup] ([GasGroupID], [GasGroupName]) VALUES
    (1, N'IIA'),
    (2, N'IIB'),
    (3, N'IIC');

INSERT INTO [dbo].[Temperature] ([TemperatureID], [Temperature]) VALUES
    (1, N'T3'),
    (2, N'T4'),
    (3, N'T6');

INSERT INTO [dbo].[Class] ([ClassID], [ClassName]) VALUES
    (1, N'Class I'),
    (2, N'Class II');

INSERT INTO [dbo].[Ingress] ([IngressID], [IngressName]) VALUES
    (1, N'IP65'),
    (2, N'IP66'),
    (3, N'IP67');

INSERT INTO [dbo].[LineitemGroup] ([GroupID], [GroupName]) VALUES
    (1, N'Control Valves'),
    (2, N'Spares');

INSERT INTO [dbo].[Application] ([ApplicationID], [ProcessID]) VALUES
    (9999, 0);

INSERT INTO [dbo].[LocationMaster] ([LocationStringID], [LocationStringCode]) VALUES
    (1, 1),
    (2, 2);

INSERT INTO [dbo].[UserTypeInfo] ([UserTypeOrder]) VALUES
    (1),
    (2);

INSERT INTO [dbo].[ITP_Agency] ([Agency_Ref_ID], [Agency_Name], [IsActive], [Rank]) VALUES
    (1, N'Manufacturer', 1, 1),
    (2, N'Customer', 1, 2),
    (3, N'Third Party Inspector', 1, 3);

INSERT INTO [dbo].[ITPLinkDetails] ([ITP_Link_ID], [Category_ID], [Category_Item_ID], [Category_Sub_Item_ID], [ITP_QualtiyPlan_ID], [IsDefault], [ScrSeq], [Standards], [Acceptance_Criterias], [Verifying_Documents], [Additional_Notes], [Extent_Of_Inspection], [Agency1], [Agency2], [Agency3], [Agency4]) VALUES
    (1, 18001, 70403, 0, 70406, 1, 1, N'ASME B16.34', N'Within drawing tolerances', N'Dimensional report', N'', N'100%', 1, 0, 0, 0),
    (2, 18002, 70404, 0, 70407, 1, 2, N'ASME B16.34', N'No visible leakage', N'Hydrostatic test report', N'', N'100%', 1, 1, 0, 0),
    (3, 18003, 70405, 0, 70408, 1, 3, N'FCI 70-2', N'Within the leakage class', N'Seat leakage test report', N'', N'100%', 1, 1, 0, 0);

INSERT INTO [dbo].[ITP_Link] ([ITP_Link_ID], [Category_ID], [Item_ID], [SubItem_ID], [Quality_Plan_ID], [ScrSeq], [Standards], [Acceptance_Criterias], [Verifying_Documents]) VALUES
    (1, 18001, 70403, 0, 70406, 1, N'70401', N'Within drawing tolerances', N'Dimensional report'),
    (2, 18002, 70404, 0, 70407, 2, N'70401', N'No visible leakage', N'Hydrostatic test report'),
    (3, 18003, 70405, 0, 70408, 3, N'70402', N'Within the leakage class', N'Seat leakage test report');

INSERT INTO [dbo].[ITP_Product] ([ITP_Product_Id], [ProductNo], [ProductTitle], [ScrSeq], [ITP_Applicable_To]) VALUES
    (1, 60001, N'Globe Control Valve', 1, 1);

INSERT INTO [dbo].[String] ([StringID], [LanguageID], [String]) VALUES
    (18101, 1, N'Standard'),
    (70403, 1, N'Body and bonnet'),
    (70404, 1, N'Valve shell'),
    (70405, 1, N'Seat and plug'),
    (70406, 1, N'Wall thickness check'),
    (70407, 1, N'Hydrostatic shell test'),
    (70408, 1, N'Seat leakage test');

INSERT INTO [dbo].[ITP_Category_Visibility] ([ITP_Category_ID], [Item], [SubItem], [Quality_Plan], [Standard], [Acceptance_Criteria], [Verifying_Document], [Extent_Of_Inspection], [Agency1], [Agency2], [Agency3], [Agency4], [Additional_Notes], [Procedure_Reference]) VALUES
    (18001, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1),
    (18002, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1),
    (18003, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1),
    (18004, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1),
    (18005, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1),
    (18006, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1),
    (18007, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1),
    (18008, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1),
    (18009, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1);

INSERT INTO [dbo].[Language] ([Id], [Language], [CultureCode]) VALUES
    (1, N'English', N'en-US');

INSERT INTO [dbo].[Country] ([CountryID], [CountryName], [RegionID], [Seq]) VALUES
    (50083, N'United States', 31011, 1),
    (50082, N'Canada', 31011, 2),
    (50084, N'Germany', 31012, 3),
    (50085, N'Italy', 31012, 4),
    (50086, N'India', 31013, 5);

INSERT INTO [dbo].[UnitSystem] ([UnitsType], [UnitSystemName]) VALUES
    (300, N'US Customary'),
    (301, N'Metric');

INSERT INTO [dbo].[NoOfPlates] ([StringID], [Seq]) VALUES
    (0, 0),
    (31021, 1),
    (31022, 2),
    (31023, 3),
    (31024, 4);

INSERT INTO [dbo].[FluidState] ([FluidState], [FluidStateString]) VALUES
    (8001, N'Liquid'),
    (8002, N'Gas'),
    (8003, N'Two-Phase');

INSERT INTO [dbo].[PvEquationType] ([FluidEqType], [FluidEqTypeString]) VALUES
    (8101, N'Antoine: log10(Pv mmHg) = A - B / (C + T degC)');

INSERT INTO [dbo].[ApplicationFactor] ([MediaID], [Media], [Factor]) VALUES
    (1, N'Clean liquid', 1),
    (2, N'Dry gas', 1.1),
    (3, N'Dirty service / slurry', 1.25);

INSERT INTO [dbo].[FrequencyFactor] ([FrequencyID], [Frequency], [Factor]) VALUES
    (1, N'Modulating', 1),
    (2, N'Daily', 1.1),
    (3, N'Rarely operated', 1.3);

INSERT INTO [dbo].[DrawingMaster] ([DrawingMasterID], [ProductID], [ReferenceNum], [DrawingFileName]) VALUES
    (1, 60001, 1, N'GV_1.png'),
    (2, 60001, 2, N'GV_2.png'),
    (3, 60001, 3, N'GV_3.png'),
    (4, 60001, 4, N'GV_4.png'),
    (5, 60001, 5, N'GV_6.png');

INSERT INTO [dbo].[DrawingMasterAttribute] ([DrawingMasterID], [AttributeID], [ValueID]) VALUES
    (1, 30002, 70001),
    (2, 30002, 70002),
    (3, 30002, 70003),
    (4, 30002, 70004),
    (5, 30002, 70005);

INSERT INTO [dbo].[DrawingDtl] ([ReferenceNum], [LineNum], [AttributeID], [ValueID]) VALUES
    (1, 1, 30059, 70006),
    (1, 2, 30059, 70007),
    (2, 1, 30059, 70006),
    (2, 2, 30059, 70007),
    (3, 1, 30059, 70006),
    (3, 2, 30059, 70007),
    (4, 1, 30059, 70006),
    (4, 2, 30059, 70007),
    (5, 1, 30059, 70006),
    (5, 2, 30059, 70007);

INSERT INTO [dbo].[DrawingDimension] ([ReferenceNum], [LineNum], [A], [Amm], [E], [Emm], [F], [Fmm], [J], [Jmm], [K], [Kmm], [Weight]) VALUES
    (1, 1, 7.25, 184.1, 8.2, 208.3, 4.1, 104.1, 5, 127, 4.9, 124.5, 19.8),
    (1, 2, 7.75, 196.8, 8.2, 208.3, 4.1, 104.1, 5, 127, 4.9, 124.5, 23.8),
    (2, 1, 10, 254, 10.4, 264.2, 5.2, 132.1, 8, 203.2, 5.8, 147.3, 39.7),
    (2, 2, 10.5, 266.7, 10.4, 264.2, 5.2, 132.1, 8, 203.2, 5.8, 147.3, 47.6),
    (3, 1, 11.75, 298.4, 12.6, 320, 6.3, 160, 11, 279.4, 6.7, 170.2, 70.5),
    (3, 2, 12.5, 317.5, 12.6, 320, 6.3, 160, 11, 279.4, 6.7, 170.2, 84.7),
    (4, 1, 13.88, 352.6, 14.8, 375.9, 7.4, 188, 14, 355.6, 7.6, 193, 105.8),
    (4, 2, 14.5, 368.3, 14.8, 375.9, 7.4, 188, 14, 355.6, 7.6, 193, 127),
    (5, 1, 17.75, 450.8, 19.2, 487.7, 9.6, 243.8, 20, 508, 9.4, 238.8, 209.4),
    (5, 2, 18.62, 472.9, 19.2, 487.7, 9.6, 243.8, 20, 508, 9.4, 238.8, 251.3);

INSERT INTO [dbo].[DrawingLayer] ([ID], [ProductID], [LayerID], [LayerName], [AttributeID], [ValueID]) VALUES
    (1, 60001, 1, N'Body', 30166, 70008),
    (2, 60001, 1, N'Body', 30166, 70009),
    (3, 60001, 2, N'End connection', 30075, 70018),
    (4, 60001, 2, N'End connection', 30075, 70019);

INSERT INTO [dbo].[FlowCoefficient_AdditionalUIInfo] ([ProductID], [ReferenceNum], [LineNum], [InfoText], [AttributeID], [AttributeDisplayIn]) VALUES
    (60001, 1, 1, N'Standard trim', 30031, 1);

-- The spec sheet (report 14) and calculation sheet (sheet 9, noise details report 20): the cell of the report
-- template that each attribute of the globe valve and its actuators, and each field of the line item, is written to.
INSERT INTO [dbo].[ExcelReport] ([ProductId], [AttributeId], [Location], [CellRange], [ReportType]) VALUES
    (60001, 30002, 6, N'AC6', N'14'),
    (60001, 30059, 7, N'AC7', N'14'),
    (60001, 30166, 8, N'AC8', N'14'),
    (60001, 30075, 9, N'AC9', N'14'),
    (60001, 30157, 10, N'AC10', N'14'),
    (60001, 30031, 11, N'AC11', N'14'),
    (60001, 30032, 12, N'AC12', N'14'),
    (60001, 30010, 13, N'AC13', N'14'),
    (60001, 30040, 14, N'AC14', N'14'),
    (60001, 30080, 15, N'AC15', N'14'),
    (60001, 30214, 16, N'AC16', N'14'),
    (60001, 30229, 17, N'AC17', N'14'),
    (60002, 30069, 20, N'AC20', N'14'),
    (60002, 30003, 21, N'AC21', N'14'), (60003, 30003, 21, N'AC21', N'14'),
    (60002, 30009, 22, N'AC22', N'14'),
    (60002, 30019, 23, N'AC23', N'14'),
    (60003, 30148, 24, N'AC24', N'14'),
    (60003, 30004, 25, N'AC25', N'14'),
    (60003, 30012, 26, N'AC26', N'14'),
    (60003, 30001, 27, N'AC27', N'14');

INSERT INTO [dbo].[NonSpecAttributes] ([Id], [ProductId], [AttributeId], [Location], [FormLabel], [CellRange], [ReportType]) VALUES
    (1, 0, 0, 5, N'TAG', N'K5', N'14'),
    (2, 0, 0, 6, N'Item', N'K6', N'14'),
    (3, 0, 0, 7, N'Project', N'K7', N'14'),
    (4, 0, 0, 8, N'Customer', N'K8', N'14'),
    (5, 0, 0, 9, N'Quantity', N'K9', N'14'),
    (6, 0, 0, 11, N'ConditionName0', N'K11', N'14'),
    (47, 0, 0, 11, N'ConditionName1', N'L11', N'14'), (48, 0, 0, 11, N'ConditionName2', N'M11', N'14'), (49, 0, 0, 11, N'ConditionName3', N'N11', N'14'), (50, 0, 0, 11, N'ConditionName4', N'O11', N'14'),
    (7, 0, 0, 12, N'FluidDataFirstFluid', N'K12', N'14'),
    (8, 0, 0, 13, N'FluidState', N'K13', N'14'),
    (9, 0, 0, 14, N'FlowRateLiquid0', N'K14', N'14'), (10, 0, 0, 14, N'FlowRateLiquidUnit', N'P14', N'14'),
    (51, 0, 0, 14, N'FlowRateLiquid1', N'L14', N'14'), (52, 0, 0, 14, N'FlowRateLiquid2', N'M14', N'14'), (53, 0, 0, 14, N'FlowRateLiquid3', N'N14', N'14'), (54, 0, 0, 14, N'FlowRateLiquid4', N'O14', N'14'),
    (11, 0, 0, 15, N'FlowRateGas0', N'K15', N'14'), (12, 0, 0, 15, N'FlowRateGasUnit', N'P15', N'14'),
    (55, 0, 0, 15, N'FlowRateGas1', N'L15', N'14'), (56, 0, 0, 15, N'FlowRateGas2', N'M15', N'14'), (57, 0, 0, 15, N'FlowRateGas3', N'N15', N'14'), (58, 0, 0, 15, N'FlowRateGas4', N'O15', N'14'),
    (13, 0, 0, 16, N'Inlet Pressure0', N'K16', N'14'), (14, 0, 0, 16, N'Inlet Pressure Unit', N'P16', N'14'),
    (59, 0, 0, 16, N'Inlet Pressure1', N'L16', N'14'), (60, 0, 0, 16, N'Inlet Pressure2', N'M16', N'14'), (61, 0, 0, 16, N'Inlet Pressure3', N'N16', N'14'), (62, 0, 0, 16, N'Inlet Pressure4', N'O16', N'14'),
    (15, 0, 0, 17, N'Outlet Pressure0', N'K17', N'14'), (16, 0, 0, 17, N'Outlet Pressure Unit', N'P17', N'14'),
    (63, 0, 0, 17, N'Outlet Pressure1', N'L17', N'14'), (64, 0, 0, 17, N'Outlet Pressure2', N'M17', N'14'), (65, 0, 0, 17, N'Outlet Pressure3', N'N17', N'14'), (66, 0, 0, 17, N'Outlet Pressure4', N'O17', N'14'),
    (17, 0, 0, 18, N'PressureDrop0', N'K18', N'14'), (18, 0, 0, 18, N'PressureDropUnit', N'P18', N'14'),
    (67, 0, 0, 18, N'PressureDrop1', N'L18', N'14'), (68, 0, 0, 18, N'PressureDrop2', N'M18', N'14'), (69, 0, 0, 18, N'PressureDrop3', N'N18', N'14'), (70, 0, 0, 18, N'PressureDrop4', N'O18', N'14'),
    (19, 0, 0, 19, N'Inlet Temperature0', N'K19', N'14'), (20, 0, 0, 19, N'Inlet Temperature Unit', N'P19', N'14'),
    (71, 0, 0, 19, N'Inlet Temperature1', N'L19', N'14'), (72, 0, 0, 19, N'Inlet Temperature2', N'M19', N'14'), (73, 0, 0, 19, N'Inlet Temperature3', N'N19', N'14'), (74, 0, 0, 19, N'Inlet Temperature4', N'O19', N'14'),
    (21, 0, 0, 20, N'Density0', N'K20', N'14'), (22, 0, 0, 20, N'DensityUnit', N'P20', N'14'),
    (75, 0, 0, 20, N'Density1', N'L20', N'14'), (76, 0, 0, 20, N'Density2', N'M20', N'14'), (77, 0, 0, 20, N'Density3', N'N20', N'14'), (78, 0, 0, 20, N'Density4', N'O20', N'14'),
    (23, 0, 0, 21, N'VapourPressure0', N'K21', N'14'), (24, 0, 0, 21, N'VapourPressureUnit', N'P21', N'14'),
    (79, 0, 0, 21, N'VapourPressure1', N'L21', N'14'), (80, 0, 0, 21, N'VapourPressure2', N'M21', N'14'), (81, 0, 0, 21, N'VapourPressure3', N'N21', N'14'), (82, 0, 0, 21, N'VapourPressure4', N'O21', N'14'),
    (25, 0, 0, 22, N'Viscosity0', N'K22', N'14'), (26, 0, 0, 22, N'ViscosityUnit', N'P22', N'14'),
    (83, 0, 0, 22, N'Viscosity1', N'L22', N'14'), (84, 0, 0, 22, N'Viscosity2', N'M22', N'14'), (85, 0, 0, 22, N'Viscosity3', N'N22', N'14'), (86, 0, 0, 22, N'Viscosity4', N'O22', N'14'),
    (27, 0, 0, 25, N'Required Cv0', N'K25', N'14'),
    (87, 0, 0, 25, N'Required Cv1', N'L25', N'14'), (88, 0, 0, 25, N'Required Cv2', N'M25', N'14'), (89, 0, 0, 25, N'Required Cv3', N'N25', N'14'), (90, 0, 0, 25, N'Required Cv4', N'O25', N'14'),
    (28, 0, 0, 26, N'% Open0', N'K26', N'14'), (29, 0, 0, 26, N'% Open Unit', N'P26', N'14'),
    (91, 0, 0, 26, N'% Open1', N'L26', N'14'), (92, 0, 0, 26, N'% Open2', N'M26', N'14'), (93, 0, 0, 26, N'% Open3', N'N26', N'14'), (94, 0, 0, 26, N'% Open4', N'O26', N'14'),
    (30, 0, 0, 27, N'Noise0', N'K27', N'14'), (31, 0, 0, 27, N'NoiseUnit', N'P27', N'14'),
    (95, 0, 0, 27, N'Noise1', N'L27', N'14'), (96, 0, 0, 27, N'Noise2', N'M27', N'14'), (97, 0, 0, 27, N'Noise3', N'N27', N'14'), (98, 0, 0, 27, N'Noise4', N'O27', N'14'),
    (32, 0, 0, 28, N'ValveVelocity0', N'K28', N'14'), (33, 0, 0, 28, N'ValveVelocityUnit', N'P28', N'14'),
    (99, 0, 0, 28, N'ValveVelocity1', N'L28', N'14'), (100, 0, 0, 28, N'ValveVelocity2', N'M28', N'14'), (101, 0, 0, 28, N'ValveVelocity3', N'N28', N'14'), (102, 0, 0, 28, N'ValveVelocity4', N'O28', N'14'),
    (34, 0, 0, 29, N'ChokeDrop0', N'K29', N'14'), (35, 0, 0, 29, N'ChokeDropUnit', N'P29', N'14'),
    (103, 0, 0, 29, N'ChokeDrop1', N'L29', N'14'), (104, 0, 0, 29, N'ChokeDrop2', N'M29', N'14'), (105, 0, 0, 29, N'ChokeDrop3', N'N29', N'14'), (106, 0, 0, 29, N'ChokeDrop4', N'O29', N'14'),
    (36, 0, 0, 32, N'DesignDataPressureMax', N'K32', N'14'), (37, 0, 0, 32, N'DesignDataPressureUnit', N'P32', N'14'),
    (38, 0, 0, 33, N'DesignDataTemperatureMax', N'K33', N'14'), (39, 0, 0, 33, N'DesignDataTemperatureUnit', N'P33', N'14'),
    (40, 0, 0, 34, N'Pipe Size & Sch. In', N'K34', N'14'),
    (41, 0, 0, 35, N'Pipe Size & Sch. Out', N'K35', N'14'),
    (42, 0, 0, 23, N'NoiseAllowableNoise0', N'D23', N'20'), (43, 0, 0, 23, N'NoiseAllowableNoise1', N'E23', N'20'), (44, 0, 0, 23, N'NoiseAllowableNoise2', N'F23', N'20'), (45, 0, 0, 23, N'NoiseAllowableNoise3', N'G23', N'20'), (46, 0, 0, 23, N'NoiseAllowableNoise4', N'H23', N'20');

INSERT INTO [dbo].[ExcelSheetValues] ([CellRangeForValue], [IDForSheet], [FormLabel]) VALUES
    (N'D5', 9, N'Tag No'), (N'D6', 9, N'Item No.'), (N'D7', 9, N'Project'), (N'D8', 9, N'Valve Size'),
    (N'D10', 9, N'ConditionName0'), (N'E10', 9, N'ConditionName1'), (N'F10', 9, N'ConditionName2'), (N'G10', 9, N'ConditionName3'), (N'H10', 9, N'ConditionName4'),
    (N'C11', 9, N'Liquid Flow Unit'), (N'D11', 9, N'Liquid Flow0'), (N'E11', 9, N'Liquid Flow1'), (N'F11', 9, N'Liquid Flow2'), (N'G11', 9, N'Liquid Flow3'), (N'H11', 9, N'Liquid Flow4'),
    (N'C12', 9, N'Gas Flow Unit'), (N'D12', 9, N'Gas Flow0'), (N'E12', 9, N'Gas Flow1'), (N'F12', 9, N'Gas Flow2'), (N'G12', 9, N'Gas Flow3'), (N'H12', 9, N'Gas Flow4'),
    (N'C13', 9, N'InletPressureUnit'), (N'D13', 9, N'InletPressure0'), (N'E13', 9, N'InletPressure1'), (N'F13', 9, N'InletPressure2'), (N'G13', 9, N'InletPressure3'), (N'H13', 9, N'InletPressure4'),
    (N'C14', 9, N'Outlet Pressure Unit'), (N'D14', 9, N'Outlet Pressure0'), (N'E14', 9, N'Outlet Pressure1'), (N'F14', 9, N'Outlet Pressure2'), (N'G14', 9, N'Outlet Pressure3'), (N'H14', 9, N'Outlet Pressure4'),
    (N'C15', 9, N'PressureDropUnit'), (N'D15', 9, N'PressureDrop0'), (N'E15', 9, N'PressureDrop1'), (N'F15', 9, N'PressureDrop2'), (N'G15', 9, N'PressureDrop3'), (N'H15', 9, N'PressureDrop4'),
    (N'C16', 9, N'TemperatureUnit'), (N'D16', 9, N'Temperature0'), (N'E16', 9, N'Temperature1'), (N'F16', 9, N'Temperature2'), (N'G16', 9, N'Temperature3'), (N'H16', 9, N'Temperature4'),
    (N'C17', 9, N'VapourPressureUnit'), (N'D17', 9, N'VapourPressure0'), (N'E17', 9, N'VapourPressure1'), (N'F17', 9, N'VapourPressure2'), (N'G17', 9, N'VapourPressure3'), (N'H17', 9, N'VapourPressure4'),
    (N'C18', 9, N'Critical DeltaPUnit'), (N'D18', 9, N'Critical DeltaP0'), (N'E18', 9, N'Critical DeltaP1'), (N'F18', 9, N'Critical DeltaP2'), (N'G18', 9, N'Critical DeltaP3'), (N'H18', 9, N'Critical DeltaP4'),
    (N'D19', 9, N'SizingCoefficient(Cv)0'), (N'E19', 9, N'SizingCoefficient(Cv)1'), (N'F19', 9, N'SizingCoefficient(Cv)2'), (N'G19', 9, N'SizingCoefficient(Cv)3'), (N'H19', 9, N'SizingCoefficient(Cv)4'),
    (N'C20', 9, N'% Open Unit'), (N'D20', 9, N'%open0'), (N'E20', 9, N'%open1'), (N'F20', 9, N'%open2'), (N'G20', 9, N'%open3'), (N'H20', 9, N'%open4'),
    (N'C21', 9, N'VelocityValveOutletUnit'), (N'D21', 9, N'VelocityValveOutlet0'), (N'E21', 9, N'VelocityValveOutlet1'), (N'F21', 9, N'VelocityValveOutlet2'), (N'G21', 9, N'VelocityValveOutlet3'), (N'H21', 9, N'VelocityValveOutlet4'),
    (N'C22', 9, N'ValveSPLUnit'), (N'D22', 9, N'ValveSPL0'), (N'E22', 9, N'ValveSPL1'), (N'F22', 9, N'ValveSPL2'), (N'G22', 9, N'ValveSPL3'), (N'H22', 9, N'ValveSPL4'),
    (N'C23', 9, N'ValveSPLUnit');

INSERT INTO [dbo].[String] ([StringID], [LanguageID], [String]) VALUES
    (0, 1, N''),
    (1, 1, N'Main Plant'),
    (2, 1, N'Default Site'),
    (31001, 1, N'Valve Company'),
    (31002, 1, N'Mimelix'),
    (300, 1, N'US Customary'),
    (301, 1, N'Metric'),
    (15, 1, N'°C'),
    (33, 1, N'cP'),
    (50, 1, N'dBA'),
    (5, 1, N'psia'),
    (4, 1, N'psig'),
    (8, 1, N'bar(a)'),
    (9, 1, N'bar(g)'),
    (10, 1, N'kPa(a)'),
    (106, 1, N'kPa(g)'),
    (107, 1, N'MPa(g)'),
    (12, 1, N'MPa(a)'),
    (109, 1, N'kg/cm2(a)'),
    (110, 1, N'kg/cm2(g)'),
    (111, 1, N'mbar(a)'),
    (112, 1, N'mbar(g)'),
    (113, 1, N'atm'),
    (114, 1, N'atm(g)'),
    (170, 1, N'Pa(a)'),
    (116, 1, N'Pa(g)'),
    (14, 1, N'°F'),
    (16, 1, N'K'),
    (17, 1, N'°R'),
    (190, 1, N'lb/ft3'),
    (324, 1, N'lb/ft3'),
    (143, 1, N'kg/dm3'),
    (144, 1, N'lb/in3'),
    (153, 1, N'm/s'),
    (154, 1, N'lbf'),
    (155, 1, N'N'),
    (156, 1, N'lb'),
    (157, 1, N'lbm'),
    (158, 1, N'kg'),
    (162, 1, N'Pa.s'),
    (193, 1, N'mPa.s'),
    (164, 1, N'cSt'),
    (165, 1, N'SSU'),
    (166, 1, N'm2/s'),
    (167, 1, N'kg.s/m2'),
    (168, 1, N'P'),
    (169, 1, N'St'),
    (152, 1, N'ft/s'),
    (174, 1, N'ft/min'),
    (192, 1, N'in2'),
    (185, 1, N'cm2'),
    (184, 1, N'ft2'),
    (43, 1, N'm2'),
    (188, 1, N'ft'),
    (189, 1, N'm'),
    (191, 1, N'kg/m3'),
    (194, 1, N'mm'),
    (195, 1, N'in'),
    (196, 1, N'mm'),
    (197, 1, N'Mach'),
    (198, 1, N'kg/kmol'),
    (201, 1, N'mmH2O(a)'),
    (202, 1, N'mmH2O(g)'),
    (203, 1, N'inHg(a)'),
    (204, 1, N'inHg(g)'),
    (205, 1, N'mmHg(a)'),
    (206, 1, N'mmHg(g)'),
    (207, 1, N'cmHg(a)'),
    (208, 1, N'cmHg(g)'),
    (209, 1, N'mH2O(a)'),
    (210, 1, N'mH2O(g)'),
    (211, 1, N'cmH2O(a)'),
    (212, 1, N'cmH2O(g)'),
    (213, 1, N'inH2O(a)'),
    (214, 1, N'inH2O(g)'),
    (215, 1, N'ftH2O(g)'),
    (216, 1, N'ftH2O(a)'),
    (217, 1, N'torr'),
    (231, 1, N'Btu/lb'),
    (232, 1, N'cal/g'),
    (233, 1, N'ft3/lb'),
    (234, 1, N'm3/kg'),
    (235, 1, N'lb/s.ft2'),
    (236, 1, N'kg/s.m2'),
    (241, 1, N'Cv'),
    (242, 1, N'Kv'),
    (266, 1, N'in'),
    (18, 1, N'US gpm'),
    (302, 1, N'US gph'),
    (183, 1, N'm3/h'),
    (304, 1, N'l/min'),
    (305, 1, N'l/s'),
    (306, 1, N'l/h'),
    (307, 1, N'l/day'),
    (308, 1, N'm3/day'),
    (309, 1, N'm3/s'),
    (310, 1, N'cm3/h'),
    (311, 1, N'cm3/s'),
    (312, 1, N'ft3/h'),
    (313, 1, N'ft3/s'),
    (314, 1, N'bbl/day'),
    (315, 1, N'bbl/day (UK)'),
    (316, 1, N'bbl/h'),
    (317, 1, N'1000 m3/h'),
    (318, 1, N'lpm'),
    (319, 1, N'cfm'),
    (320, 1, N'Nm3/h (std)'),
    (331, 1, N'kg/h'),
    (332, 1, N'lb/h'),
    (333, 1, N'kg/s'),
    (334, 1, N'lb/min'),
    (335, 1, N'1000 lb/h'),
    (336, 1, N'1000 kg/h'),
    (337, 1, N'kg/day'),
    (338, 1, N't/day'),
    (339, 1, N't/h'),
    (340, 1, N'lb/s'),
    (341, 1, N'lb/day'),
    (21, 1, N'scfh'),
    (352, 1, N'scfm'),
    (353, 1, N'scfd'),
    (354, 1, N'scfs'),
    (23, 1, N'Nm3/h'),
    (356, 1, N'Am3/h'),
    (357, 1, N'MMscfd'),
    (358, 1, N'MMscfh'),
    (359, 1, N'MMscfm'),
    (360, 1, N'MMscfs'),
    (361, 1, N'Mscfd'),
    (362, 1, N'Mscfh'),
    (363, 1, N'Mscfm'),
    (364, 1, N'Mscfs'),
    (365, 1, N'Nl/day'),
    (366, 1, N'Nl/h'),
    (367, 1, N'Nl/s'),
    (368, 1, N'Nm3/day'),
    (369, 1, N'Nm3/s'),
    (370, 1, N'mm'),
    (371, 1, N'Sm3/s'),
    (372, 1, N'Sm3/h'),
    (373, 1, N'Sm3/day'),
    (374, 1, N'Stdm3/h'),
    (375, 1, N'1000 Nm3/h'),
    (376, 1, N'1000 Stdm3/h'),
    (377, 1, N'1000 scfh'),
    (378, 1, N'Stdm3/min'),
    (379, 1, N'ft3/day'),
    (505, 1, N'Actuator'),
    (506, 1, N'Size'),
    (1007, 1, N'End Connection'),
    (1039, 1, N'Trim Type'),
    (1041, 1, N'Fail Position'),
    (1046, 1, N'Body Size'),
    (1120, 1, N'Cp'),
    (1121, 1, N'cL'),
    (1122, 1, N'Do'),
    (1123, 1, N'Di'),
    (1124, 1, N'tp'),
    (1125, 1, N'dPc'),
    (1126, 1, N'Xf'),
    (1127, 1, N'XFz'),
    (1128, 1, N'Dj'),
    (1129, 1, N'Uvc'),
    (1130, 1, N'Wm'),
    (1131, 1, N'nCav'),
    (1132, 1, N'nTurb'),
    (1133, 1, N'Wa'),
    (1134, 1, N'TLfr'),
    (1136, 1, N'NSTR'),
    (1137, 1, N'fp,turb'),
    (1138, 1, N'fp,cav'),
    (1139, 1, N'TL,turb'),
    (1140, 1, N'TL,cav'),
    (1141, 1, N'LpAe'),
    (1142, 1, N'k'),
    (1143, 1, N'Fp'),
    (1144, 1, N'FLP'),
    (1145, 1, N'FL'),
    (1146, 1, N'T2'),
    (1147, 1, N'Inlet Density'),
    (1148, 1, N'Outlet Density'),
    (1149, 1, N'Fd'),
    (1151, 1, N'An'),
    (1152, 1, N'Stp'),
    (1153, 1, N'Alpha'),
    (1154, 1, N'x'),
    (1155, 1, N'xvcc'),
    (1156, 1, N'xc'),
    (1157, 1, N'xB'),
    (1158, 1, N'xCE'),
    (1159, 1, N'Pvc'),
    (1163, 1, N'Lwi'),
    (1164, 1, N'Tvc'),
    (1166, 1, N'Mvc'),
    (1167, 1, N'Peak Frequency'),
    (1168, 1, N'c2'),
    (1169, 1, N'Mo'),
    (1170, 1, N'Lg'),
    (1171, 1, N'Lpi'),
    (1172, 1, N'Ps'),
    (1173, 1, N'Fs'),
    (1174, 1, N'Delta TL'),
    (1175, 1, N'fr'),
    (1176, 1, N'fo'),
    (1177, 1, N'fg'),
    (1178, 1, N'rhos'),
    (1179, 1, N'LpAe,1m'),
    (1180, 1, N'cvc'),
    (2193, 1, N'Inlet Density'),
    (3001, 1, N'Water'),
    (3002, 1, N'Air'),
    (3003, 1, N'Steam'),
    (3004, 1, N'Natural Gas (Methane)'),
    (3005, 1, N'Nitrogen'),
    (4000, 1, N'Flow Rate'),
    (4001, 1, N'Gas Flow Rate'),
    (4002, 1, N'Inlet Pressure (P1)'),
    (4003, 1, N'Outlet Pressure (P2)'),
    (4004, 1, N'Pressure Drop'),
    (4005, 1, N'Temperature'),
    (4007, 1, N'Critical Pressure'),
    (4008, 1, N'Density'),
    (4010, 1, N'Viscosity'),
    (4011, 1, N'Molecular Weight'),
    (4012, 1, N'Compressibility Factor (Z)'),
    (4013, 1, N'Specific Heat Ratio (k)'),
    (4014, 1, N'Required Cv'),
    (4016, 1, N'% Open'),
    (4017, 1, N'Choked Pressure Drop'),
    (4018, 1, N'Noise'),
    (4019, 1, N'Valve Outlet Velocity'),
    (4020, 1, N'Inlet Velocity'),
    (4021, 1, N'Warning'),
    (4022, 1, N'Name'),
    (4023, 1, N'Units'),
    (4030, 1, N'Maximum Allowable Noise'),
    (4031, 1, N'Additional Attenuation'),
    (4040, 1, N'Degree'),
    (4041, 1, N'Outlet Temperature (T2)'),
    (4042, 1, N'Kinetic Energy'),
    (4043, 1, N'Pipe Outlet Velocity'),
    (4044, 1, N'Mach (Valve Outlet)'),
    (4045, 1, N'Mach (Pipe Outlet)'),
    (4046, 1, N'Valve Model'),
    (4055, 1, N'Ring Frequency'),
    (4073, 1, N'Predicted Noise'),
    (4080, 1, N'Outlet Density'),
    (4093, 1, N'Regime'),
    (4101, 1, N'Clause 7'),
    (4114, 1, N'Reduction'),
    (4117, 1, N'P1'),
    (4118, 1, N'P2'),
    (4122, 1, N'The system clock appears to have been set back.?Please correct the date and time and start the program again.'),
    (4123, 1, N'The program has been used offline for more than 15 days. Please connect to the internet to continue.'),
    (7500, 1, N'Valid Pressure Span'),
    (7501, 1, N'OK'),
    (8001, 1, N'Liquid'),
    (8002, 1, N'Gas'),
    (8003, 1, N'Two-Phase'),
    (8101, 1, N'Antoine: log10(Pv mmHg) = A - B / (C + T degC)'),
    (8005, 1, N'Kv'),
    (8006, 1, N'Cv'),
    (8007, 1, N'Fd'),
    (8008, 1, N'FL'),
    (8009, 1, N'XT'),
    (9012, 1, N'Customer'),
    (9028, 1, N'Flow Rate'),
    (9042, 1, N'Type'),
    (9092, 1, N'Print'),
    (9094, 1, N'Model No.'),
    (9095, 1, N'By'),
    (9096, 1, N'Item'),
    (9097, 1, N'Rating'),
    (9098, 1, N'Date'),
    (9099, 1, N'Sheet'),
    (9100, 1, N'PO Number'),
    (9101, 1, N'Revision'),
    (9102, 1, N'Trim Cv'),
    (9103, 1, N'Serial No.'),
    (9104, 1, N'3rd Angle Projection'),
    (9105, 1, N'Preview'),
    (9999, 1, N'Other'),
    (10008, 1, N'1"'),
    (10009, 1, N'1.5"'),
    (10010, 1, N'2"'),
    (10011, 1, N'3"'),
    (10012, 1, N'4"'),
    (10013, 1, N'6"'),
    (10014, 1, N'8"'),
    (10025, 1, N'Spring Rate'),
    (10026, 1, N'10'),
    (10027, 1, N'40'),
    (10028, 1, N'80'),
    (11008, 1, N'DN 25'),
    (11009, 1, N'DN 40'),
    (11010, 1, N'DN 50'),
    (11011, 1, N'DN 80'),
    (11012, 1, N'DN 100'),
    (11013, 1, N'DN 150'),
    (11014, 1, N'DN 200'),
    (15000, 1, N'The vapour pressure of the fluid is 0 at this temperature.'),
    (15001, 1, N'Please enter a valid value for'),
    (15002, 1, N'The value is out of range for'),
    (15003, 1, N'The fluid changes state at this temperature and pressure. Please enter the flow rate for that state.'),
    (15004, 1, N'The outlet pressure must be below the inlet pressure.'),
    (15006, 1, N'The required Cv could not be calculated.'),
    (15007, 1, N'Noise'),
    (15010, 1, N'Copy'),
    (15011, 1, N'Paste'),
    (15012, 1, N'Paste to All'),
    (15013, 1, N'Clear'),
    (15014, 1, N'Clear All'),
    (15016, 1, N'Dimension'),
    (15017, 1, N'in'),
    (15019, 1, N'kg'),
    (15020, 1, N'No dimensions found for this configuration.'),
    (15021, 1, N'Edit Name'),
    (17006, 1, N'Cancel'),
    (17011, 1, N'Actuator'),
    (20001, 1, N'Valve'),
    (20002, 1, N'Actuator'),
    (21001, 1, N'Process Sigma'),
    (21002, 1, N'Manufacturer Recommended (Sigma mr)'),
    (21003, 1, N'Pressure Scale Effect'),
    (21004, 1, N'Size Scale Effect'),
    (21005, 1, N'Valve Sigma (Sigma v)'),
    (21006, 1, N'Installed Sigma (Sigma p)'),
    (21007, 1, N'Cavitation Status'),
    (30002, 1, N'Valve Size (in)'),
    (30003, 1, N'Actuator Size'),
    (30009, 1, N'Spring Range'),
    (30010, 1, N'Valve Size / Flow Coefficient'),
    (30019, 1, N'Fail Action'),
    (30026, 1, N'Fluid Phase'),
    (30031, 1, N'Trim Characteristic'),
    (30032, 1, N'Trim Size'),
    (30040, 1, N'Flow Direction'),
    (30059, 1, N'Pressure Rating'),
    (30069, 1, N'Actuator Type'),
    (30075, 1, N'End Connection'),
    (30080, 1, N'Leakage Class'),
    (30101, 1, N'Valve base price'),
    (30102, 1, N'Body material adder'),
    (30103, 1, N'Actuator price'),
    (30111, 1, N'Body assembly'),
    (30112, 1, N'Actuator assembly'),
    (30121, 1, N'Valve lead time'),
    (30122, 1, N'Actuator lead time'),
    (30157, 1, N'Trim Type'),
    (30166, 1, N'Body Material'),
    (30214, 1, N'Packing Material'),
    (31101, 1, N'Cancelled'),
    (31102, 1, N'Open'),
    (31103, 1, N'Dormant'),
    (31104, 1, N'In Planning'),
    (31105, 1, N'In Planning Budgetary'),
    (31106, 1, N'Lost'),
    (31107, 1, N'On Hold'),
    (31108, 1, N'Out For Design'),
    (31109, 1, N'Out For Design Budgetary'),
    (31110, 1, N'Rebid'),
    (31111, 1, N'Submitted'),
    (31112, 1, N'Submitted Budgetary'),
    (31113, 1, N'Won'),
    (31114, 1, N'Won Budgetary'),
    (31121, 1, N'Direct'),
    (31122, 1, N'Drawing'),
    (31123, 1, N'Dispo'),
    (31124, 1, N'New'),
    (31125, 1, N'Project'),
    (31126, 1, N'Project Request'),
    (31127, 1, N'Repeat'),
    (31011, 1, N'Americas'),
    (31012, 1, N'Europe'),
    (31013, 1, N'Asia Pacific'),
    (31021, 1, N'1'),
    (31022, 1, N'2'),
    (31023, 1, N'3'),
    (31024, 1, N'4'),
    (40018, 1, N'Linear Actuator'),
    (40038, 1, N'Valve Types'),
    (50001, 1, N'Control Valves'),
    (50002, 1, N'Valve'),
    (50003, 1, N'Actuator'),
    (50038, 1, N'CF'),
    (50082, 1, N'Canada'),
    (50083, 1, N'United States'),
    (50084, 1, N'Germany'),
    (50085, 1, N'Italy'),
    (50086, 1, N'India'),
    (60001, 1, N'Globe Control Valve GV'),
    (60002, 1, N'Spring-Diaphragm Actuator SD'),
    (60004, 1, N'CAST 2'),
    (60005, 1, N'G'),
    (60006, 1, N'CRYO'),
    (60007, 1, N'ISAT150 Size Selection US'),
    (60008, 1, N'DSAT'),
    (60009, 1, N'ISAT89 Size Selection US'),
    (61273, 1, N'PURCHASE'),
    (61329, 1, N'Mfg'),
    (61881, 1, N'Double Value'),
    (63041, 1, N'Vapour Pressure'),
    (63052, 1, N'% Open'),
    (64257, 1, N'Mfg'),
    (70001, 1, N'1'),
    (70002, 1, N'2'),
    (70003, 1, N'3'),
    (70004, 1, N'4'),
    (70005, 1, N'6'),
    (70006, 1, N'ASME Class 150'),
    (70007, 1, N'ASME Class 300'),
    (70008, 1, N'Carbon Steel WCB'),
    (70009, 1, N'Stainless Steel CF8M'),
    (70010, 1, N'Contoured Plug'),
    (70011, 1, N'Cage Guided'),
    (70012, 1, N'Equal Percentage'),
    (70013, 1, N'Linear'),
    (70014, 1, N'Full'),
    (70015, 1, N'Reduced'),
    (70016, 1, N'Flow Up'),
    (70017, 1, N'Flow Down'),
    (70018, 1, N'Raised Face Flanged'),
    (70019, 1, N'Butt Weld'),
    (70020, 1, N'Class IV'),
    (70021, 1, N'Class V'),
    (70022, 1, N'Class VI'),
    (70023, 1, N'PTFE V-Ring'),
    (70024, 1, N'Graphite'),
    (70028, 1, N'Auto'),
    (70029, 1, N'Spring-Diaphragm'),
    (70030, 1, N'Size 30'),
    (70031, 1, N'Size 40'),
    (70032, 1, N'Size 60'),
    (70033, 1, N'3-15 psig'),
    (70034, 1, N'6-30 psig'),
    (70035, 1, N'Fail Close'),
    (70036, 1, N'Fail Open'),
    (30301, 1, N'DwgPN_Body'),
    (30302, 1, N'DwgPD_Body'),
    (70301, 1, N'GV-B-01'),
    (70302, 1, N'Body casting'),
    (30229, 1, N'Service'),
    (70306, 1, N'Open/Close'),
    (70256, 1, N'Machining'),
    (70401, 1, N'ASME B16.34'),
    (70402, 1, N'FCI 70-2');

-- Recommended spares of the globe valve's body (drawing part GV-B-01): the commissioning, 2-year and 5-year quantities,
-- priced from the trim set (part 2), the body's spare part.
INSERT INTO [dbo].[Attributes] ([AttributeID], [AttributeTypeID], [AffectsDrawing], [ConvertDecimalSeperator], [IgnoreFromRule], [CostingPartID], [SparePartID]) VALUES
    (30303, 5, 1, 0, 0, 0, 0),
    (30304, 5, 1, 0, 0, 0, 0),
    (30305, 5, 1, 0, 0, 0, 0);

INSERT INTO [dbo].[AttributeValues] ([AttributeID], [ValueID], [DescriptionStringID], [PrintDescriptionStringID], [DrawingShortDescriptionStringId], [ScrSeq]) VALUES
    (30303, 70303, 70303, 70303, 70303, 1),
    (30304, 70304, 70304, 70304, 70304, 1),
    (30305, 70305, 70305, 70305, 70305, 1);

INSERT INTO [dbo].[ProductDtl] ([ProductID], [AttributeID], [ScrSeq], [IsUIAttribute], [IsNonEditable], [Drawing], [Pricing], [AllowOther], [AllowNA], [AffectsValveSizing], [AffectsActuatorSizing], [IsAttrShowOnlyValidValues], [IsGroupMaster], [GroupNameID], [AttributeColor], [MaterialpopulationonDrawingAttId]) VALUES
    (60001, 30303, 19, 0, 1, 1, 0, 0, 0, 0, 0, 0, 0, 1, 0, 0),
    (60001, 30304, 20, 0, 1, 1, 0, 0, 0, 0, 0, 0, 0, 1, 0, 0),
    (60001, 30305, 21, 0, 1, 1, 0, 0, 0, 0, 0, 0, 0, 1, 0, 0);

INSERT INTO [dbo].[Validity] ([ProductID], [AttributeID], [ValueID], [ScrSeq], [ImageSource], [EffectFrom], [EffectTo], [Location1], [Location2], [Location3], [Location4], [Location5], [Location6]) VALUES
    (60001, 30303, 70303, 1, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60001, 30304, 70304, 1, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60001, 30305, 70305, 1, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1);

INSERT INTO [dbo].[Template] ([TempID], [ProdID], [AttrID], [ValueID]) VALUES
    (1, 60001, 30303, 70303),
    (1, 60001, 30304, 70304),
    (1, 60001, 30305, 70305);

INSERT INTO [dbo].[String] ([StringID], [LanguageID], [String]) VALUES
    (30303, 1, N'CommSpares_GV-B-01'),
    (30304, 1, N'2YrSpares_GV-B-01'),
    (30305, 1, N'5YrSpares_GV-B-01'),
    (70303, 1, N'1'),
    (70304, 1, N'1'),
    (70305, 1, N'2');

-- The model of the valve, that a new trim / Cv selection releases to its defaults.
INSERT INTO [dbo].[Attributes] ([AttributeID], [AttributeTypeID], [AffectsDrawing], [ConvertDecimalSeperator], [IgnoreFromRule], [CostingPartID], [SparePartID]) VALUES
    (61268, 5, 0, 0, 0, 0, 0);

INSERT INTO [dbo].[AttributeValues] ([AttributeID], [ValueID], [DescriptionStringID], [PrintDescriptionStringID], [DrawingShortDescriptionStringId], [ScrSeq]) VALUES
    (61268, 60001, 60001, 60001, 60001, 1);

INSERT INTO [dbo].[Validity] ([ProductID], [AttributeID], [ValueID], [ScrSeq], [ImageSource], [EffectFrom], [EffectTo], [Location1], [Location2], [Location3], [Location4], [Location5], [Location6]) VALUES
    (60001, 61268, 60001, 1, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1);

INSERT INTO [dbo].[ProductDtl] ([ProductID], [AttributeID], [ScrSeq], [IsUIAttribute], [IsNonEditable], [Drawing], [Pricing], [AllowOther], [AllowNA], [AffectsValveSizing], [AffectsActuatorSizing], [IsAttrShowOnlyValidValues], [IsGroupMaster], [GroupNameID], [AttributeColor], [MaterialpopulationonDrawingAttId]) VALUES
    (60001, 61268, 19, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 1, 0, 0);

INSERT INTO [dbo].[String] ([StringID], [LanguageID], [String]) VALUES
    (61268, 1, N'Model');

INSERT INTO [dbo].[Template] ([TempID], [ProdID], [AttrID], [ValueID]) VALUES
    (1, 60001, 61268, 60001);
-- The default template (0): the program falls back on it for an industry and process that no template lists, and a
-- line item that is opened again reads each specification's properties (rule-set or UI attribute, pricing, drawing)
-- from its row of the globe valve's attributes.
INSERT INTO [dbo].[Template] ([TempID], [ProdID], [AttrID], [ValueID]) VALUES
    (0, 60001, 30002, 70002),
    (0, 60001, 30059, 70006),
    (0, 60001, 30166, 70008),
    (0, 60001, 30157, 70010),
    (0, 60001, 30031, 70012),
    (0, 60001, 30032, 70014),
    (0, 60001, 30040, 70016),
    (0, 60001, 30075, 70018),
    (0, 60001, 30080, 70020),
    (0, 60001, 30214, 70023),
    (0, 60001, 30026, 8001),
    (0, 60001, 30010, 70028),
    (0, 60001, 30301, 70301),
    (0, 60001, 30302, 70302),
    (0, 60001, 30229, 1),
    (0, 60001, 30303, 70303),
    (0, 60001, 30304, 70304),
    (0, 60001, 30305, 70305),
    (0, 60001, 61268, 60001),
    (0, 60001, 73415, 70621);

-- The rated Cv of each Cv curve of the globe valve, the value that a trim / Cv selection gives the line item.
INSERT INTO [dbo].[AttributeValues] ([AttributeID], [ValueID], [DescriptionStringID], [PrintDescriptionStringID], [DrawingShortDescriptionStringId], [ScrSeq]) VALUES
    (30010, 70041, 70041, 70041, 70041, 2),
    (30010, 70042, 70042, 70042, 70042, 3),
    (30010, 70043, 70043, 70043, 70043, 4),
    (30010, 70044, 70044, 70044, 70044, 5),
    (30010, 70045, 70045, 70045, 70045, 6),
    (30010, 70046, 70046, 70046, 70046, 7),
    (30010, 70047, 70047, 70047, 70047, 8),
    (30010, 70048, 70048, 70048, 70048, 9),
    (30010, 70049, 70049, 70049, 70049, 10),
    (30010, 70050, 70050, 70050, 70050, 11);

INSERT INTO [dbo].[Validity] ([ProductID], [AttributeID], [ValueID], [ScrSeq], [ImageSource], [EffectFrom], [EffectTo], [Location1], [Location2], [Location3], [Location4], [Location5], [Location6]) VALUES
    (60001, 30010, 70041, 2, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60001, 30010, 70042, 3, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60001, 30010, 70043, 4, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60001, 30010, 70044, 5, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60001, 30010, 70045, 6, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60001, 30010, 70046, 7, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60001, 30010, 70047, 8, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60001, 30010, 70048, 9, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60001, 30010, 70049, 10, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60001, 30010, 70050, 11, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1);

INSERT INTO [dbo].[String] ([StringID], [LanguageID], [String]) VALUES
    (70041, 1, N'12'),
    (70042, 1, N'13.2'),
    (70043, 1, N'46'),
    (70044, 1, N'50.6'),
    (70045, 1, N'110'),
    (70046, 1, N'121'),
    (70047, 1, N'195'),
    (70048, 1, N'214.5'),
    (70049, 1, N'400'),
    (70050, 1, N'440');

UPDATE [dbo].[FlowCoefficients_CV] SET [RatedCvID] = 70040 + [ReferenceNum] WHERE [CoeffID] = 8006;

-- Double-acting pneumatic rack-and-pinion actuator RP on the linear actuator type: the user gives the valve's required
-- operating torque (lbf.in); sizing takes the band of catalogue air supplies (psig) that holds the available minimum
-- supply and the first size whose double-acting output at that supply covers the torque with its safety factor.
-- Output torque grows with the supply pressure: RP 100 gives 338 / 675 / 900 lbf.in at 30 / 60 / 80 psig.
INSERT INTO [dbo].[Product] ([ProductID], [Description], [IsUIProduct], [ParentProductID], [MaxQuantity], [IsSelectable], [ProductLevel], [ScrSeq], [ProductAlias]) VALUES
    (60003, N'Double-Acting Rack-and-Pinion Actuator RP', 1, 40018, 1, 1, 4, 3, 60003);

INSERT INTO [dbo].[Attributes] ([AttributeID], [AttributeTypeID], [AffectsDrawing], [ConvertDecimalSeperator], [IgnoreFromRule], [CostingPartID], [SparePartID]) VALUES
    (30001, 5, 0, 0, 0, 0, 0),
    (30004, 5, 0, 0, 0, 0, 0),
    (30012, 5, 0, 0, 0, 0, 0),
    (30148, 5, 0, 0, 0, 0, 0);

INSERT INTO [dbo].[AttributeValues] ([AttributeID], [ValueID], [DescriptionStringID], [PrintDescriptionStringID], [DrawingShortDescriptionStringId], [ScrSeq]) VALUES
    (30148, 70600, 70600, 70600, 70600, 1),
    (30148, 70601, 70601, 70601, 70601, 2),
    (30148, 70602, 70602, 70602, 70602, 3),
    (30148, 70603, 70603, 70603, 70603, 4),
    (30148, 70604, 70604, 70604, 70604, 5),
    (30004, 70605, 70605, 70605, 70605, 1),
    (30004, 70606, 70606, 70606, 70606, 2),
    (30004, 70607, 70607, 70607, 70607, 3),
    (30003, 70608, 70608, 70608, 70608, 4),
    (30003, 70609, 70609, 70609, 70609, 5),
    (30003, 70610, 70610, 70610, 70610, 6),
    (30012, 70611, 70611, 70611, 70611, 1),
    (30012, 70612, 70612, 70612, 70612, 2),
    (30012, 70613, 70613, 70613, 70613, 3),
    (30012, 70614, 70614, 70614, 70614, 4),
    (30012, 70615, 70615, 70615, 70615, 5),
    (30012, 70616, 70616, 70616, 70616, 6),
    (30012, 70617, 70617, 70617, 70617, 7),
    (30012, 70618, 70618, 70618, 70618, 8),
    (30012, 70619, 70619, 70619, 70619, 9),
    (30001, 70620, 70620, 70620, 70620, 1);

INSERT INTO [dbo].[ProductDtl] ([ProductID], [AttributeID], [ScrSeq], [IsUIAttribute], [IsNonEditable], [Drawing], [Pricing], [AllowOther], [AllowNA], [AffectsValveSizing], [AffectsActuatorSizing], [IsAttrShowOnlyValidValues], [IsGroupMaster], [GroupNameID], [AttributeColor], [MaterialpopulationonDrawingAttId]) VALUES
    (60003, 30148, 1, 1, 0, 0, 0, 0, 0, 0, 1, 1, 0, 2, 0, 0),
    (60003, 30004, 2, 1, 0, 0, 0, 0, 0, 0, 1, 1, 0, 2, 0, 0),
    (60003, 30012, 3, 1, 0, 0, 0, 0, 0, 0, 1, 1, 0, 2, 0, 0),
    (60003, 30003, 4, 1, 0, 0, 0, 0, 0, 0, 1, 1, 0, 2, 0, 0),
    (60003, 30001, 5, 1, 0, 0, 0, 0, 0, 0, 1, 1, 0, 2, 0, 0);

INSERT INTO [dbo].[Validity] ([ProductID], [AttributeID], [ValueID], [ScrSeq], [ImageSource], [EffectFrom], [EffectTo], [Location1], [Location2], [Location3], [Location4], [Location5], [Location6]) VALUES
    (60003, 30148, 70600, 1, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60003, 30148, 70601, 2, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60003, 30148, 70602, 3, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60003, 30148, 70603, 4, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60003, 30148, 70604, 5, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60003, 30004, 70605, 1, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60003, 30004, 70606, 2, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60003, 30004, 70607, 3, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60003, 30003, 70608, 1, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60003, 30003, 70609, 2, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60003, 30003, 70610, 3, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60003, 30012, 70611, 1, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60003, 30012, 70612, 2, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60003, 30012, 70613, 3, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60003, 30012, 70614, 4, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60003, 30012, 70615, 5, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60003, 30012, 70616, 6, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60003, 30012, 70617, 7, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60003, 30012, 70618, 8, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60003, 30012, 70619, 9, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60003, 30001, 70620, 1, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1);

INSERT INTO [dbo].[Template] ([TempID], [ProdID], [AttrID], [ValueID]) VALUES
    (1, 60003, 30148, 0),
    (1, 60003, 30004, 0),
    (1, 60003, 30012, 0),
    (1, 60003, 30003, 0),
    (1, 60003, 30001, 0);

-- The catalogue: each rule is one size's double-acting output torque at one catalogue air supply.
INSERT INTO [dbo].[RuleSetMaster] ([RuleSetId], [ProductID], [RuleSetName], [HasPTRules], [HasInterpolationRules], [TemperatureThreshold], [PressureThreshold], [IsActive], [EffectFrom], [EffectTo]) VALUES
    (70, 60003, N'Double-acting output torque', 0, 0, 0, 0, 1, '2000-01-01', '2099-12-31');

INSERT INTO [dbo].[RuleSetDtl] ([RuleSetId], [AttributeID], [ProductAlias]) VALUES
    (70, 30003, 60003),
    (70, 30004, 60003),
    (70, 30012, 60003);

INSERT INTO [dbo].[Rules] ([RuleID], [RuleSetId], [ProductId], [AttributeID], [AttributeValueID], [ProductAlias], [IsActive], [EffectFrom], [EffectTo], [Location1], [Location2], [Location3], [Location4], [Location5], [Location6]) VALUES
    (700, 70, 60003, 30003, 70608, 60003, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (700, 70, 60003, 30004, 70605, 60003, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (700, 70, 60003, 30012, 70611, 60003, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (701, 70, 60003, 30003, 70608, 60003, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (701, 70, 60003, 30004, 70606, 60003, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (701, 70, 60003, 30012, 70612, 60003, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (702, 70, 60003, 30003, 70608, 60003, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (702, 70, 60003, 30004, 70607, 60003, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (702, 70, 60003, 30012, 70614, 60003, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (703, 70, 60003, 30003, 70609, 60003, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (703, 70, 60003, 30004, 70605, 60003, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (703, 70, 60003, 30012, 70613, 60003, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (704, 70, 60003, 30003, 70609, 60003, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (704, 70, 60003, 30004, 70606, 60003, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (704, 70, 60003, 30012, 70616, 60003, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (705, 70, 60003, 30003, 70609, 60003, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (705, 70, 60003, 30004, 70607, 60003, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (705, 70, 60003, 30012, 70617, 60003, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (706, 70, 60003, 30003, 70610, 60003, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (706, 70, 60003, 30004, 70605, 60003, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (706, 70, 60003, 30012, 70615, 60003, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (707, 70, 60003, 30003, 70610, 60003, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (707, 70, 60003, 30004, 70606, 60003, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (707, 70, 60003, 30012, 70618, 60003, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (708, 70, 60003, 30003, 70610, 60003, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (708, 70, 60003, 30004, 70607, 60003, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (708, 70, 60003, 30012, 70619, 60003, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1);

INSERT INTO [dbo].[String] ([StringID], [LanguageID], [String]) VALUES
    (30001, 1, N'Valve Actuator Coupling'),
    (30004, 1, N'Air Supply Equivalent'),
    (30012, 1, N'Available Torque'),
    (30148, 1, N'Required Torque'),
    (70600, 1, N'150'),
    (70601, 1, N'300'),
    (70602, 1, N'500'),
    (70603, 1, N'800'),
    (70604, 1, N'1500'),
    (70605, 1, N'30'),
    (70606, 1, N'60'),
    (70607, 1, N'80'),
    (70608, 1, N'RP 100'),
    (70609, 1, N'RP 200'),
    (70610, 1, N'RP 400'),
    (70611, 1, N'338'),
    (70612, 1, N'675'),
    (70613, 1, N'694'),
    (70614, 1, N'900'),
    (70615, 1, N'1350'),
    (70616, 1, N'1388'),
    (70617, 1, N'1850'),
    (70618, 1, N'2700'),
    (70619, 1, N'3600'),
    (70620, 1, N'Yoke and linkage mounting kit');

-- Third-party compliance of the globe valve, a hidden attribute of the body that the special requirements set; the
-- actuator page takes the safety factor (1 for a new sizing) and the torque with it once this attribute has a value.
INSERT INTO [dbo].[Attributes] ([AttributeID], [AttributeTypeID], [AffectsDrawing], [ConvertDecimalSeperator], [IgnoreFromRule], [CostingPartID], [SparePartID]) VALUES
    (73415, 5, 0, 0, 0, 0, 0);

INSERT INTO [dbo].[AttributeValues] ([AttributeID], [ValueID], [DescriptionStringID], [PrintDescriptionStringID], [DrawingShortDescriptionStringId], [ScrSeq]) VALUES
    (73415, 70621, 70621, 70621, 70621, 1);

INSERT INTO [dbo].[ProductDtl] ([ProductID], [AttributeID], [ScrSeq], [IsUIAttribute], [IsNonEditable], [Drawing], [Pricing], [AllowOther], [AllowNA], [AffectsValveSizing], [AffectsActuatorSizing], [IsAttrShowOnlyValidValues], [IsGroupMaster], [GroupNameID], [AttributeColor], [MaterialpopulationonDrawingAttId]) VALUES
    (60001, 73415, 20, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 1, 0, 0);

INSERT INTO [dbo].[Validity] ([ProductID], [AttributeID], [ValueID], [ScrSeq], [ImageSource], [EffectFrom], [EffectTo], [Location1], [Location2], [Location3], [Location4], [Location5], [Location6]) VALUES
    (60001, 73415, 70621, 1, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1);

INSERT INTO [dbo].[Template] ([TempID], [ProdID], [AttrID], [ValueID]) VALUES
    (1, 60001, 73415, 70621);

-- Spring-diaphragm actuator SD, sized as a spring-return actuator: the user gives the valve's required stem thrust
-- (lbf) as its required torque; sizing takes the first size and spring range whose four outputs at the catalogue
-- air supply of 30 psig all cover the thrust with its factors. Effective areas: Size 30 / 40 / 60 = 46 / 69 / 105 in2.
-- With spring range L-U psig and supply Ps: air stroke start A (Ps - L), air stroke end A (Ps - U), spring stroke
-- start A U, spring stroke end A L. The 6-30 psig spring has no air stroke left at 30 psig and is not offered.
INSERT INTO [dbo].[Attributes] ([AttributeID], [AttributeTypeID], [AffectsDrawing], [ConvertDecimalSeperator], [IgnoreFromRule], [CostingPartID], [SparePartID]) VALUES
    (30061, 5, 0, 0, 0, 0, 0),
    (30062, 5, 0, 0, 0, 0, 0),
    (30063, 5, 0, 0, 0, 0, 0),
    (30064, 5, 0, 0, 0, 0, 0);

INSERT INTO [dbo].[AttributeValues] ([AttributeID], [ValueID], [DescriptionStringID], [PrintDescriptionStringID], [DrawingShortDescriptionStringId], [ScrSeq]) VALUES
    (30148, 70623, 70623, 70623, 70623, 6),
    (30148, 70624, 70624, 70624, 70624, 7),
    (30063, 70625, 70625, 70625, 70625, 1),
    (30063, 70626, 70626, 70626, 70626, 2),
    (30063, 70627, 70627, 70627, 70627, 3),
    (30064, 70628, 70628, 70628, 70628, 1),
    (30064, 70629, 70629, 70629, 70629, 2),
    (30064, 70630, 70630, 70630, 70630, 3),
    (30061, 70631, 70631, 70631, 70631, 1),
    (30061, 70632, 70632, 70632, 70632, 2),
    (30061, 70633, 70633, 70633, 70633, 3),
    (30062, 70634, 70634, 70634, 70634, 1),
    (30062, 70635, 70635, 70635, 70635, 2),
    (30062, 70636, 70636, 70636, 70636, 3);

INSERT INTO [dbo].[ProductDtl] ([ProductID], [AttributeID], [ScrSeq], [IsUIAttribute], [IsNonEditable], [Drawing], [Pricing], [AllowOther], [AllowNA], [AffectsValveSizing], [AffectsActuatorSizing], [IsAttrShowOnlyValidValues], [IsGroupMaster], [GroupNameID], [AttributeColor], [MaterialpopulationonDrawingAttId]) VALUES
    (60002, 30148, 21, 1, 0, 0, 0, 0, 0, 0, 1, 1, 0, 2, 0, 0),
    (60002, 30004, 22, 1, 0, 0, 0, 0, 0, 0, 1, 1, 0, 2, 0, 0),
    (60002, 30063, 23, 1, 0, 0, 0, 0, 0, 0, 1, 1, 0, 2, 0, 0),
    (60002, 30064, 24, 1, 0, 0, 0, 0, 0, 0, 1, 1, 0, 2, 0, 0),
    (60002, 30061, 25, 1, 0, 0, 0, 0, 0, 0, 1, 1, 0, 2, 0, 0),
    (60002, 30062, 26, 1, 0, 0, 0, 0, 0, 0, 1, 1, 0, 2, 0, 0),
    (60002, 30001, 27, 1, 0, 0, 0, 0, 0, 0, 1, 1, 0, 2, 0, 0);

INSERT INTO [dbo].[Validity] ([ProductID], [AttributeID], [ValueID], [ScrSeq], [ImageSource], [EffectFrom], [EffectTo], [Location1], [Location2], [Location3], [Location4], [Location5], [Location6]) VALUES
    (60002, 30148, 70623, 1, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60002, 30148, 70624, 2, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60002, 30148, 70600, 3, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60002, 30004, 70605, 1, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60002, 30063, 70625, 1, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60002, 30063, 70626, 2, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60002, 30063, 70627, 3, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60002, 30064, 70628, 1, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60002, 30064, 70629, 2, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60002, 30064, 70630, 3, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60002, 30061, 70631, 1, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60002, 30061, 70632, 2, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60002, 30061, 70633, 3, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60002, 30062, 70634, 1, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60002, 30062, 70635, 2, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60002, 30062, 70636, 3, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (60002, 30001, 70620, 1, N'', '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1);

INSERT INTO [dbo].[Template] ([TempID], [ProdID], [AttrID], [ValueID]) VALUES
    (1, 60002, 30148, 0),
    (1, 60002, 30004, 0),
    (1, 60002, 30063, 0),
    (1, 60002, 30064, 0),
    (1, 60002, 30061, 0),
    (1, 60002, 30062, 0),
    (1, 60002, 30001, 0);

-- The catalogue: each rule is one size and spring range with its four outputs (lbf) at 30 psig.
INSERT INTO [dbo].[RuleSetMaster] ([RuleSetId], [ProductID], [RuleSetName], [HasPTRules], [HasInterpolationRules], [TemperatureThreshold], [PressureThreshold], [IsActive], [EffectFrom], [EffectTo]) VALUES
    (71, 60002, N'Spring-diaphragm output thrust', 0, 0, 0, 0, 1, '2000-01-01', '2099-12-31');

INSERT INTO [dbo].[RuleSetDtl] ([RuleSetId], [AttributeID], [ProductAlias]) VALUES
    (71, 30003, 60002),
    (71, 30009, 60002),
    (71, 30061, 60002),
    (71, 30062, 60002),
    (71, 30063, 60002),
    (71, 30064, 60002);

INSERT INTO [dbo].[Rules] ([RuleID], [RuleSetId], [ProductId], [AttributeID], [AttributeValueID], [ProductAlias], [IsActive], [EffectFrom], [EffectTo], [Location1], [Location2], [Location3], [Location4], [Location5], [Location6]) VALUES
    (710, 71, 60002, 30003, 70030, 60002, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (710, 71, 60002, 30009, 70033, 60002, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (710, 71, 60002, 30061, 70631, 60002, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (710, 71, 60002, 30062, 70634, 60002, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (710, 71, 60002, 30063, 70625, 60002, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (710, 71, 60002, 30064, 70628, 60002, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (711, 71, 60002, 30003, 70031, 60002, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (711, 71, 60002, 30009, 70033, 60002, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (711, 71, 60002, 30061, 70632, 60002, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (711, 71, 60002, 30062, 70635, 60002, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (711, 71, 60002, 30063, 70626, 60002, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (711, 71, 60002, 30064, 70629, 60002, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (712, 71, 60002, 30003, 70032, 60002, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (712, 71, 60002, 30009, 70033, 60002, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (712, 71, 60002, 30061, 70633, 60002, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (712, 71, 60002, 30062, 70636, 60002, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (712, 71, 60002, 30063, 70627, 60002, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1),
    (712, 71, 60002, 30064, 70630, 60002, 1, '2000-01-01', '2099-12-31', 1, 1, 1, 1, 1, 1);

INSERT INTO [dbo].[String] ([StringID], [LanguageID], [String]) VALUES
    (60003, 1, N'Double-Acting Rack-and-Pinion Actuator RP'),
    (73415, 1, N'Third-party Compliance'),
    (30061, 1, N'Spring Stroke Start Output'),
    (30062, 1, N'Spring Stroke End Output'),
    (30063, 1, N'Air Stroke Start Output'),
    (30064, 1, N'Air Stroke End Output'),
    (70621, 1, N'Not required'),
    (70623, 1, N'50'),
    (70624, 1, N'100'),
    (70625, 1, N'1242'),
    (70626, 1, N'1863'),
    (70627, 1, N'2835'),
    (70628, 1, N'690'),
    (70629, 1, N'1035'),
    (70630, 1, N'1575'),
    (70631, 1, N'690'),
    (70632, 1, N'1035'),
    (70633, 1, N'1575'),
    (70634, 1, N'138'),
    (70635, 1, N'207'),
    (70636, 1, N'315');
