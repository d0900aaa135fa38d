/*
 * Declares plain data structs for lead times, charges, machinery, materials, part lists and
 * costing parts. The costing structs nest through arrays: a CostingPartMaster holds weight
 * details, and each weight detail holds its own attribute and machine details. All are mutable
 * value types, so assignment copies the fields, but arrays inside stay shared between the copies.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;


using DL;
using Microsoft.Office.Interop.Excel;
using Shared;
using RE = RuleEngine;

namespace BL.Common
{
    /// <summary>
    /// Unlike the other structs here, it lacks [Serializable], so serializers that require that
    /// attribute reject it even though its LeadTimeDtl elements carry it.
    /// </summary>
    public struct RefLeadTime
    {
        public int ProductID, LeadTimeRecordID;
        /// <summary>
        /// Both lead time values are strings, so any numeric use must parse them first.
        /// </summary>
        public string LeadTimeType, LeadTime;
        public LeadTimeDtl[] LeadTimeSetDetails;
    }

    [Serializable]
    public struct LeadTimeDtl
    {
        public int AttributeID, AttributeValueID, ProductID, LeadTimeID;
    }
    [Serializable]
    public struct ChargeDtl
    {
        public int AttributeID, AttributeValueID, ProductID, ChargeID;
    }

    [Serializable]
    public struct MachineryMaster
    {
        /// <summary>
        /// UnitCost is an int, so it cannot hold fractional costs, unlike the decimal MaterialCost.
        /// </summary>
        public int MachineId, UnitCost, UISequence;
    }

    [Serializable]
    public struct MaterialMaster
    {
        public int MaterialMasterId, MaterialId, SlabId, LowerBound, UpperBound;
        public decimal MaterialCost, Machining_correction_factor, Density;
        public bool isWeightSlabApplicable, isCostPerUnit;
    }

    [Serializable]
    public struct PartListDtl
    {
        public int AttributeID, AttributeValueID, ProductID, PartID;
    }


    [Serializable]
    public struct CostingPartMaster
    {
        public Int32 PartID;
        public String PartName;
        public String Component;
        public String Description;
        public Int32 ComponentType;
        public Int32 UISequence;
        public bool isActive;
        public Int32 ProductId;
        public Int32 ParentproductId;
        public Int32 ParentLevel;
        public Int32 PartConfigCount;
        public bool IsMaterialCostApplicable;
        public bool IsApplicableForSparePart;
        public int MaterialAttributeID;
        public bool IsInterProduct;
        public bool IsPrimary;
        public Int32 ParentChildInfo;
        public Int32 CostCalculationMethod;
        public int ParentId;
        public String ChildList;
        public String CalculationMethodApplyOn;
        /// <summary>
        /// This is a double, so combining it with the decimal Weight or Rate of CostingWeightDtl
        /// needs an explicit conversion.
        /// </summary>
        public double MultiplyingFactor;
        public String AttributeList;
        public int CostweightCnt;
        public int CostAttributeCnt;
        /// <summary>
        /// In a default-constructed struct these arrays are null, so check them before iterating.
        /// </summary>
        public CostingWeightDtl[] CostingWeightDtls;
        public CostingPartAttributeDetails[] CostingPartAttributeDtls;
    }

    [Serializable]
    public struct CostingWeightDtl
    {
        public Int32 ProductID;
        public Int32 PartID;
        public Int32 ConfigID;
        public bool IsWeightCalculated;
        public decimal Weight;
        public decimal Volume;
        public decimal Density;
        public Int32 Quantity;
        public Int32 Unit;
        public Int32 Purchase_Mfg;
        public decimal Rate;
        /// <summary>
        /// When left unset, these hold DateTime.MinValue.
        /// </summary>
        public DateTime EffectFrom_weightDtl;
        public DateTime EffectTo_weightDtl;
        public Int32 AttCnt;
        public Int32 CostCnt;
        public Int32 Machinectn;
        public CostingPartAttributeDetails[] CostingPartAttributeDtls;
        public CostingMachineDetails[] CostingMachineDetails;
    }

    [Serializable]
    public struct CostingPartAttributeDetails
    {
        public Int32 AttributeID;
        public Int32 AttributeValueID;
        public Int32 ProductID;
        public Int32 PartID;
        public Int32 ConfigId;
        public int CostweightCnt;
    }

    [Serializable]
    public struct CostingMachineDetails
    {
        public Int32 MachineID;
        public double MachineHrs;
        public Int32 ConfigID;
        public Int32 ProductID;
        public Int32 PartID;
    }
}
