/*
 * Pipe and fluid data for quoting, plus a snapshot-and-restore helper for a line item's
 * specifications. PipeSize forwards pipe size, schedule, outside diameter and wall thickness
 * lookups to CommonShared. tFluidDetails carries one fluid's physical properties and looks up its
 * display name in CommonShared.FluidDataList. SpecificationDetailsBL copies a LineItemBL's SpecSet
 * into sSpec records and can later write them back. A restore is matched to live specs by
 * ProductId and AttribId, so it only works on specs that still exist in SpecSet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Shared;
using System.Windows.Forms;

namespace BL.CPQ
{
    /// <summary>
    /// Holds no state; each method passes its arguments straight to CommonShared and returns the
    /// result unchanged.
    /// </summary>
    public class PipeSize
    {
        

        public DataTable GetPipeSizeData()
        {
            return CommonShared.GetPipeSize();
        }

        /// <summary>
        /// The schedules returned depend on both the chosen size and the unit system passed in
        /// pipeUnit.
        /// </summary>
        public DataTable GetPipeScheduleData(int pipeSizeID, int pipeUnit)
        {
            return CommonShared.GetPipeSchedule(pipeSizeID, pipeUnit);
        }

        /// <summary>
        /// The outside diameter comes back as a string, so callers must parse it before using it in
        /// any calculation.
        /// </summary>
        public string GetODData(int parPipeSizeID, int parPipeScheduleID, int pipeUnit)
        {
            return CommonShared.GetPipeODData(parPipeSizeID, parPipeScheduleID, pipeUnit);
        }

        public string GetWallThickData(int parPipeSizeID, int parPipeScheduleID, int pipeUnit)
        {
            return CommonShared.GetPipeWallThicknessData(parPipeSizeID, parPipeScheduleID, pipeUnit);
        }
    }


    /// <summary>
    /// A plain holder of fields for one fluid; only FluidName does any work.
    /// </summary>
    public class tFluidDetails
    {
        public int FluidID;
        public int FluidID_Gas;
        public int FluidID_Liquid;

        public bool fluidStateLiquidForTwoPhase;
        public int FluidStateID;

        public int FluidType;

        public double CriticalPressure;

        public double Density;

        public double SpecificGravity;

        public double Viscosity;

        public double MW;

        public double Z;

        public double K;

        public double RefTemp;

        public double CriticalTemp;

        public int DominantFluidStateID;

        public string OtherFluidNameFirst;

        public string OtherFluidNameSecond;

        public int OtherFluidStateId;

        public double OtherPV;

        public int FluidEqType;

        public double Antoine_A;
        public double Antoine_B;
        public double Antoine_C;
        public double Antoine_D;
        public double Antoine_E;


        /// <summary>
        /// Scans the whole shared fluid list on every read, keeps the first entry whose FluidID
        /// matches, and returns an empty string when nothing matches.
        /// </summary>
        public string FluidName
        {
            get
            {
                FluidData[] FluidData = (from f in CommonShared.FluidDataList
                                        where f.FluidID == FluidID
                                        select f).ToArray();
                if (FluidData.Count() > 0)
                {
                    return FluidData[0].FluidName;
                }
                return "";
            }
        }
    }

    /// <summary>
    /// Works on the SpecSet of the LineItemBL passed to the constructor, so a backup and its
    /// restore must use the same line item.
    /// </summary>
    public class SpecificationDetailsBL
    {
        private LineItemBL LineItemBL;

        public SpecificationDetailsBL(LineItemBL pLineItemBL)
        {
            LineItemBL = pLineItemBL;
        }

        /// <summary>
        /// Appends to the caller's list without clearing it, so calling this twice on one list
        /// records every spec twice.
        /// </summary>
        public void GetBackUpOfSpecSet(List<sSpec> LineItemOriginalSpec)
        {
            // Copies only the listed fields.
            foreach (BL.Common.Spec item in LineItemBL.SpecSet)
            {
                sSpec sSpec = new sSpec();
                sSpec.ProductID = item.ProductId;
                sSpec.AttributeId = item.AttribId;
                sSpec.AttributeValueId = item.ValueId;
                sSpec.PricingValueId = item.PricingValueId;
                sSpec.AttributeStatus = item.Status;
                // ValueStr is saved as ExistingValue, but SetLineItemSpecProperties does not
                // assign it back, so a restore leaves ValueStr as it currently is.
                sSpec.ExistingValue = item.ValueStr;
                sSpec.IsSpecial = item.IsSpecial;
                sSpec.IsSimilarTo = item.IsSimilarTo;
                sSpec.IsSimilarToPricing = item.IsSimilarToPricing;
                sSpec.OtherText = item.Other;
                sSpec.RevNo = item.RevNo;
                sSpec.SpecRevNo = item.SpecRevNo;
                sSpec.SpecScrSeq = item.SpecScrSeq;
                sSpec.IsUIAttribute = item.IsUIAttribute;
                sSpec.IsNonEditable = item.IsNonEditable;
                sSpec.IgnoreFromRule = item.IgnoreFromRule;
                sSpec.ConvertDecimalSeperator = item.ConvertDecimalSeperator;
                sSpec.IsDrawing = item.IsDrawing;

                LineItemOriginalSpec.Add(sSpec);
            }
        }

        /// <summary>
        /// Applies the entries in list order, so when a key appears twice the later entry's values
        /// are the ones left on the spec.
        /// </summary>
        public void RestoreSpecSetFromBackUp(List<sSpec> psSpecSet)
        {
            foreach (sSpec sSpec in psSpecSet)
            {
                SetLineItemSpecProperties(sSpec);
            }
        }

        public void SetLineItemSpecProperties(sSpec psSpec)
        {
            // The key is the pair of ProductId and AttribId; FirstOrDefault means only the first
            // spec with a matching pair is updated.
            BL.Common.Spec Spec = (BL.Common.Spec)LineItemBL.SpecSet.Where(_spec => _spec.ProductId == psSpec.ProductID && _spec.AttribId == psSpec.AttributeId)
                .FirstOrDefault();

            // A backup entry whose spec is no longer in SpecSet is skipped without any error.
            if (Spec != null)
            {
                Spec.ValueId = psSpec.AttributeValueId;
                Spec.PricingValueId = psSpec.PricingValueId;
                Spec.Status = psSpec.AttributeStatus;
                Spec.IsSpecial = psSpec.IsSpecial;
                Spec.IsSimilarTo = psSpec.IsSimilarTo;
                Spec.IsSimilarToPricing = psSpec.IsSimilarToPricing;
                Spec.Other = psSpec.OtherText;
                Spec.RevNo = psSpec.RevNo;
                Spec.SpecRevNo = psSpec.SpecRevNo;
                Spec.SpecScrSeq = psSpec.SpecScrSeq;
                // A backup made by GetBackUpOfSpecSet carries these five fields, so restoring
                // from it puts back their original values.
                Spec.IsUIAttribute = psSpec.IsUIAttribute;
                Spec.IsNonEditable = psSpec.IsNonEditable;
                Spec.IgnoreFromRule = psSpec.IgnoreFromRule;
                Spec.ConvertDecimalSeperator = psSpec.ConvertDecimalSeperator;
                Spec.IsDrawing = psSpec.IsDrawing;
            }
        }
    }
}
