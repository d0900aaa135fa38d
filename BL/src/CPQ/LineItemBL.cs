/*
 * Holds one line item's working state and runs its automatic valve sizing. Flags and collections
 * sit in public fields, and several trim settings read and write columns of BaseDL.
 * SetAutoValveSize_BL recalculates the service conditions and collects fixed attribute values
 * through FillAttributesArrays. It narrows candidate ReferenceNums from the shared
 * flow-coefficient tables, using BuildINQuery filter strings and MAXPOData, and hands them to
 * CalculateWithValidAttributes in two passes, with SetSizingWarnings_ForSpec between them. The
 * results are written back into SpecSet, and the rule engine runs last. Much of this state is
 * shared through CommonShared statics, so call order across line items matters.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Linq;
using System.Data;
using BL.Common;

using DL.CPQ;
using DL.Common;
using Shared;
using System.Data.SqlClient;
using System.Windows.Forms;
using UOMConversion;
using ISAValveSizing_v01;
using RuleEngine;

using SpecDL = DL.CPQ;
using Attributes = Shared.CommonShared.Attributes;
using SpecStatus = Shared.CommonShared.SpecStatus;

namespace BL.CPQ
{
    public partial class LineItemBL : BL.Common.BaseBL, ILineItemBL
    {
        private const int NoteLength = 60;
        private const int NoteLength1 = 40;
        private const int DetailInfoReportLength = 15;
        /// <summary>
        /// Concrete service conditions used by the sizing code; the ILineItemBL.ServiceConditions
        /// property exposes this same object.
        /// </summary>
        public ServiceConditions ServiceConditions;

        /// <summary>
        /// Backing field that is overwritten with ServiceConditions on every interface get, so it
        /// only holds the value last read.
        /// </summary>
        private IServiceConditions _ServiceConditions;
        /// <summary>
        /// The setter casts to the concrete ServiceConditions type, so assigning any other
        /// IServiceConditions implementation throws InvalidCastException.
        /// </summary>
        IServiceConditions ILineItemBL.ServiceConditions
        {
            get { _ServiceConditions = this.ServiceConditions; return _ServiceConditions; }
            set { this.ServiceConditions = (ServiceConditions)value; }

        }

        public bool IsCalledFromCalculateButton = false;
        public bool IsCalledFromSetDefaults = false;
        public bool IsCalledFromCreateNewLineItem = false;

        public bool IsAutoValveSeriesAdded = false;
        /// <summary>
        /// Stored in BaseDL as an integer flag; DBNull reads as false and any nonzero value as
        /// true, e.g. a stored 2 reads true, but writing true always stores 1.
        /// </summary>
        public bool IsSpecialTrim
        {
            get
            {
                int i = Convert.ToInt32(BaseDL["IsSpecialTrim"] == DBNull.Value ? 0 : BaseDL["IsSpecialTrim"]);
                if (i == 0) return false;
                return true;
            }
            set
            {
                int i = 0;
                if (value) i = 1;
                BaseDL["IsSpecialTrim"] = i;
            }
        }

        public bool IsCalculateRequired = false;
        public bool IsPipeSizeIncremental = false;
        public bool IsPreliminaryPipeSizeIncremental = false;
        public bool IsCalledFromTrimCvUI = false;

        /// <summary>
        /// Same integer-flag mapping as IsSpecialTrim, on the IsCustomTrim column.
        /// </summary>
        public bool IsCustomTrim
        {
            get
            {
                int i = Convert.ToInt32(BaseDL["IsCustomTrim"] == DBNull.Value ? 0 : BaseDL["IsCustomTrim"]);
                if (i == 0) return false;
                return true;
            }
            set
            {
                int i = 0;
                if (value) i = 1;
                BaseDL["IsCustomTrim"] = i;
            }
        }
        /// <summary>
        /// Custom trim values are kept as strings; Convert.ToString turns a DBNull column into an
        /// empty string, not null, and the setters in this group write through to BaseDL unchanged.
        /// </summary>
        public string CustomRatedCv
        {
            get
            {
                return Convert.ToString(BaseDL["CustomRatedCv"]);
            }
            set
            {
                BaseDL["CustomRatedCv"] = value;
            }
        }
        public string CustomFl
        {
            get
            {
                return Convert.ToString(BaseDL["CustomFl"]);
            }
            set
            {
                BaseDL["CustomFl"] = value;
            }
        }
        public string CustomSigmaMR
        {
            get
            {
                return Convert.ToString(BaseDL["CustomSigmaMR"]);
            }
            set
            {
                BaseDL["CustomSigmaMR"] = value;
            }
        }
        public string CustomXt
        {
            get
            {
                return Convert.ToString(BaseDL["CustomXt"]);
            }
            set
            {
                BaseDL["CustomXt"] = value;
            }
        }
        public string CustomFd
        {
            get
            {
                return Convert.ToString(BaseDL["CustomFd"]);
            }
            set
            {
                BaseDL["CustomFd"] = value;
            }
        }
        /// <summary>
        /// Automatic sizing: a preliminary recalculation, a valve-model check, then two passes that
        /// narrow ReferenceNums by fixed attributes and maxCV before calculating; without a valve
        /// and body size it can fall back to pipe-size iteration. Rules are evaluated at the end on
        /// every path.
        /// </summary>
        public void SetAutoValveSize_BL()
        {
            // The first ReCalculate runs as a preliminary calculation without orifice calculation,
            // before the valve model is looked up.
            this.ServiceConditions.IsPreliminaryCalculation = true;
            this.ServiceConditions.IsOrificeCalculation = false;
            ReCalculate();
            // A result above zero means the item has a valve component; it is stored on
            // ServiceConditions for the lookups below.
            this.ServiceConditions.valveModelID = GetComponentIdOfCompType(Convert.ToInt32(Shared.CommonShared.ProductType.Valve));

            // Full sizing needs a valve model and a BodySize spec holding a real value; a
            // MaterialNotIdentified body size sends control to the pipe-size branch instead.
            if (this.ServiceConditions.valveModelID > 0 && this.SpecSet[Attributes.BodySize] != null && this.SpecSet[Attributes.BodySize].ValueId != (int)CommonShared.DynamicValue.MaterialNotIdentified)
            {
                this.ServiceConditions.IsPreliminaryCalculation = false;

                if (this.ServiceConditions.valveModelID > 0)
                {
                    // Sizing only runs when at least one service condition slot is filled in.
                    if (this.ServiceConditions.Exists(x => x.ServiceConditionExist))
                    {
                        string strCVIds = "";
                        DataView dv = null;
                        DataTable dt = null;
                        DataTable dt1 = null;
                        // Must run before the lookups below, which all read
                        // ServiceConditions.ProductID.
                        AssignProductID(this.ServiceConditions.valveModelID);
                        DataTable dt_CVTReeData = CommonBL.getCvTreeData(ServiceConditions.ProductID);
                        // Numeric body size column, used by MAXPOData to pick rows with
                        // "BodySizeNum = max(BodySizeNum)"; only BodySize rows get a value, and
                        // the rest stay DBNull.
                        dt_CVTReeData.Columns.Add("BodySizeNum", typeof(float));
                        foreach (DataRow row in dt_CVTReeData.Rows)
                        {
                            if (Convert.ToInt32(row["AttributeID"]) == (int)CommonShared.Attributes.BodySize)
                            {
                                string strBodySize = Shared.CommonShared.GetString(Convert.ToInt32(row["ValueID"]));
                                double bodySize = BodySizeNum(strBodySize);
                                row["BodySizeNum"] = bodySize;
                            }
                        }

                        using (dt_CVTReeData)
                        {
                            DataTable allPMAttributes = CommonBL.GetAttributesPM(ServiceConditions.ProductID);
                            DataTable allSMAttributes = CommonBL.GetAttributesSM(ServiceConditions.ProductID);

                            bool isAttributesSelected = false; //used when valueSeqPm or valueSeqSM contains valid values

                            // Arrays start at full row count; FillAttributesArrays strips zero
                            // slots, so afterwards they hold only fixed or defaulted entries.
                            int[] valueSeqPM = new int[allPMAttributes.Rows.Count];
                            int[] valueIdSeqPM = new int[allPMAttributes.Rows.Count];
                            int[] valueSeqSM = new int[allSMAttributes.Rows.Count];
                            int[] valueSeqSMReferenceSet = new int[allSMAttributes.Rows.Count];
                            // SizingDependentAttributes takes the PM attribute ids first, then the
                            // SM ids offset by the PM count.
                            int co = allPMAttributes.Rows.Count + allSMAttributes.Rows.Count;
                            SizingDependentAttributes = new int[co];
                            SizingDependentValidity = new int[co];

                            using (allPMAttributes)
                            {
                                for (int i = 0; i < allPMAttributes.Rows.Count; i++)
                                {
                                    SizingDependentAttributes[i] = Convert.ToInt32(allPMAttributes.Rows[i]["AttributeID"]);
                                }

                                FillAttributesArrays(allPMAttributes, ref valueSeqPM, ref valueIdSeqPM);
                            }

                            using (allSMAttributes)
                            {
                                for (int i = 0; i < allSMAttributes.Rows.Count; i++)
                                {
                                    SizingDependentAttributes[allPMAttributes.Rows.Count + i] = Convert.ToInt32(allSMAttributes.Rows[i]["AttributeID"]);
                                }

                                // The SM call passes valueSeqSMReferenceSet as the value array, so
                                // valueSeqSM receives attribute ids and valueSeqSMReferenceSet
                                // receives value ids.
                                FillAttributesArrays(allSMAttributes, ref valueSeqSM, ref valueSeqSMReferenceSet);
                            }

                            // Distinct keeps the first occurrence, so an id listed in both PM and
                            // SM stays at its PM position and the array shrinks by one.
                            SizingDependentAttributes = SizingDependentAttributes.Distinct().ToArray();


                            // Sizing runs twice; SetSizingWarnings_ForSpec runs only after the
                            // first pass, so the second pass sees the flashing warning, fluid
                            // phase and any rule results it produced.
                            for (int ik = 0; ik < 2; ik++)
                            {
                                // After stripping, these counts are nonzero only when some
                                // attribute is fixed or defaulted; otherwise the else branch sizes
                                // against the whole CV table.
                                if (valueSeqPM.Count() > 0 || valueSeqSM.Count() > 0)
                                {
                                    dv = CommonShared.dtFlowCoefficients_CV.DefaultView;
                                    // Distinct ReferenceNums from the shared CV table form the
                                    // starting candidate list.
                                    dt = dv.ToTable(true, "ReferenceNum");
                                    if (valueSeqSMReferenceSet.Count() > 0)
                                    {
                                        // SM value ids already present among the PM values are
                                        // dropped so they do not restrict twice, e.g. PM {12, 40}
                                        // and SM {40, 77} leave SM {77}.
                                        for (int i = 0; i < valueIdSeqPM.Length; i++)
                                        {
                                            if (valueSeqSMReferenceSet.Contains(valueIdSeqPM[i]))
                                            {
                                                valueSeqSMReferenceSet = valueSeqSMReferenceSet.Where(w => !w.Equals(valueIdSeqPM[i])).ToArray();
                                            }
                                        }

                                        // Comma list for the IN filter, e.g. {77, 90} gives
                                        // "77,90"; an empty array gives an empty string and skips
                                        // this narrowing.
                                        strCVIds = this.BuildINQuery(valueSeqSMReferenceSet);
                                        if (strCVIds.Trim() != "")
                                        {
                                            // Sizing-master rows for these value ids supply the
                                            // ReferenceNums that replace the value list as the
                                            // filter.
                                            DataRow[] drSizing = CommonShared.dtFlowCoefficient_SizingMaster.Select(" ValueID IN (" + strCVIds + ")");
                                            if (drSizing != null && drSizing.Any())
                                            {
                                                DataTable dtSizing = drSizing.CopyToDataTable();
                                                using (dtSizing)
                                                {
                                                    strCVIds = BuildINQuery(dtSizing, "ReferenceNum");
                                                }
                                            }

                                            if (strCVIds.Trim() != "")
                                            {
                                                // When no ReferenceNum matches, dt keeps the full
                                                // distinct list rather than becoming empty.
                                                drSizing = dt.Select(" ReferenceNum IN (" + strCVIds + ")");

                                                if (drSizing != null && drSizing.Any())
                                                {
                                                    dt = drSizing.CopyToDataTable();
                                                }
                                            }
                                        }

                                        dt1 = ReferenceNumSequence(dt);
                                    }
                                    if (valueSeqPM.Count() > 0)
                                    {
                                        isAttributesSelected = true;

                                        if (dt != null && dt.Rows.Count > 0)
                                        {
                                            // This BuildINQuery overload disposes the table passed
                                            // to it, so dt is done with once the filter string is
                                            // built.
                                            strCVIds = BuildINQuery(dt, "ReferenceNum");
                                        }
                                        // Master rows matching the fixed PM attributes and their
                                        // values for this product.
                                        DataTable dtmaster = CommonBL.getMasterData(ServiceConditions.ProductID, valueSeqPM, valueIdSeqPM);
                                        using (dtmaster)
                                        {
                                            if (dtmaster != null && dtmaster.Rows.Count > 0 && strCVIds.Trim() != "")
                                            {
                                                // Master rows limited to the surviving
                                                // ReferenceNums, ordered by MasterSeq.
                                                DataRow[] dr1 = dtmaster.Select("ReferenceNum IN (" + strCVIds + ")", "MasterSeq ASC");
                                                if (dr1 != null && dr1.Any())
                                                {
                                                    dv = dr1.CopyToDataTable().DefaultView;
                                                }
                                                else
                                                {
                                                    // When none of the allowed ReferenceNums appear in
                                                    // the master data, the rows with the largest
                                                    // ReferenceNum are used instead, still in MasterSeq
                                                    // order.
                                                    dr1 = dtmaster.Select(" ReferenceNum  = MAX(ReferenceNum)", "MasterSeq ASC");
                                                    dv = dr1.CopyToDataTable().DefaultView;
                                                }
                                                dt1 = dv.ToTable();
                                            }
                                        }
                                    }
                                    // Called with true, MAXPOData returns null when no CV row
                                    // reaches maxCV; dt1 is then left as it was.
                                    DataTable dt2 = MAXPOData(dt_CVTReeData, dt1, true);
                                    if (dt2 != null && dt2.Rows.Count > 0)
                                    {
                                        using (dt2)
                                        {
                                            strCVIds = BuildINQuery(dt2, "ReferenceNum");
                                            if (strCVIds.Trim() != "")
                                            {
                                                // Keeps only dt1 rows whose ReferenceNum also passed
                                                // the maxCV filter; if none match, dt1 keeps all its
                                                // rows.
                                                var Query = dt1.Select("ReferenceNum IN (" + strCVIds + ")");
                                                if (Query != null && Query.Any())
                                                {
                                                    dt1 = Query.CopyToDataTable();
                                                }
                                            }
                                        }

                                    }
                                }
                                else
                                {
                                    isAttributesSelected = false;
                                    // Called with false, MAXPOData never returns null, so the
                                    // distinct ReferenceNums come from either the maxCV rows or
                                    // the tree data.
                                    using (DataTable dtMaster = MAXPOData(dt_CVTReeData, CommonShared.dtFlowCoefficients_CV, false))
                                    {
                                        dv = dtMaster.DefaultView;
                                        dt = dv.ToTable(true, "ReferenceNum");
                                        dt1 = ReferenceNumSequence(dt);
                                    }
                                }
                                // dt1 is disposed after each pass and is rebuilt at the start of
                                // the next one.
                                using (dt1)
                                {
                                    CalculateWithValidAttributes(dt1, dt_CVTReeData, ServiceConditions.valveModelID, isAttributesSelected);
                                }
                                if (ik == 0)
                                {
                                    SetSizingWarnings_ForSpec();
                                }
                            }

                            // Copies sizing results into SpecSet, pairing
                            // SizingDependentAttributes[i] with SizingDependentValues[i] and
                            // stopping at whichever array is shorter.
                            for (int i = 0; i < SizingDependentValues.Length; i++)
                            {
                                if (i >= SizingDependentAttributes.Length) break;
                                int attribId = SizingDependentAttributes[i];
                                // Static values were fixed by the user and are left alone; other
                                // values are replaced and marked UserSetFromEngineering.
                                if (this.SpecSet[(Attributes)attribId] != null && this.SpecSet[(Attributes)attribId].Status != SpecStatus.Static)
                                {
                                    this.SpecSet[(Attributes)attribId].Status = SpecStatus.UserSetFromEngineering;
                                    this.SpecSet[(Attributes)attribId].ValueId = SizingDependentValues[i];
                                }

                                // Reads the shared CommonShared.IsCustomTrim, not this item's
                                // IsCustomTrim property, and forces the body size to Static with
                                // the sized value even if it was already Static.
                                if (Shared.CommonShared.IsCustomTrim && attribId == (int)CommonShared.Attributes.BodySize)
                                {
                                    this.SpecSet[(Attributes)attribId].Status = SpecStatus.Static;
                                    this.SpecSet[(Attributes)attribId].ValueId = SizingDependentValues[i];
                                }
                            }

                            // The rated CV id from the calculation becomes the flow coefficient
                            // unless that spec is Static.
                            if (this.SpecSet[Attributes.FlowCoefficient] != null && this.SpecSet[Attributes.FlowCoefficient].Status != SpecStatus.Static)
                            {
                                this.SpecSet[Attributes.FlowCoefficient].Status = SpecStatus.UserSetFromEngineering;
                                this.SpecSet[Attributes.FlowCoefficient].ValueId = this.ServiceConditions.ratedCVID;
                            }
                        }
                    }
                }
            }
            else if (IsPreliminaryPipeSizeIncremental == true)
            {
                // Largest required valve diameter over the conditions; an infinite result skips
                // the pipe-size iteration but ReCalculate still runs.
                double max = this.ServiceConditions.Max(s => s.ValveDiaRequired_IN);
                if (!double.IsInfinity(max))
                    SetSizingIteration_PipeData(max);
                this.ServiceConditions.IsOrificeCalculation = false;
                ReCalculate();
            }
            RuleEngine.RuleEngine.EvaluateRules(this, true, false);
        }

        /// <summary>
        /// Sets the shared flashing flag and warning message, maps the fluid state onto FluidPhase,
        /// and reruns rules when the warning value changed or the fluid id is 8132.
        /// </summary>
        public void SetSizingWarnings_ForSpec()
        {
            // IsFlashing is a shared static, so it is reset on every call before the conditions
            // are checked.
            Shared.CommonShared.IsFlashing = false;
            for (int i = 0; i < CommonShared.MaxServiceConditions; i++)
            {
                if (ServiceConditions[i].ServiceConditionExist)
                {
                    //Calculate the flash
                    double p1PSig = UOMConversion.UnitConversion.ConvertPressureBar(ServiceConditions[i].PV.value, ServiceConditions[i].PV.uomId, ServiceConditions[i].P1.uomId);
                    // PV and P2 are both converted into P1's pressure unit so the comparison below
                    // is unit-consistent.
                    double p2PSig = UOMConversion.UnitConversion.ConvertPressureBar(ServiceConditions[i].P2.value, ServiceConditions[i].P2.uomId, ServiceConditions[i].P1.uomId);

                    // A condition counts as flashing when its Status is 5 or its converted PV
                    // exceeds P2; the first such condition ends the scan.
                    if (ServiceConditions[i].Status == 5 || p1PSig > p2PSig)
                    {
                        CommonShared.IsFlashing = true;
                        break;
                    }
                }
            }
            // Both ids stay 0 unless flashing is found and the warning spec exists, so outside
            // that case only fluid id 8132 triggers rule evaluation.
            int oldID = 0;
            int newID = 0;
            if (CommonShared.IsFlashing)
            {
                if (this.SpecSet[Attributes.CavitationAndFlashingWarningMessage] != null)
                {
                    oldID = this.SpecSet[Attributes.CavitationAndFlashingWarningMessage].ValueId;
                    if (CommonShared.IsFlashing)
                        this.SpecSet[Attributes.CavitationAndFlashingWarningMessage].ValueId = (int)CommonShared.CavitationAndFlashingWarningMessage.WarningOfFlowConditions;
                    else
                        this.SpecSet[Attributes.CavitationAndFlashingWarningMessage].ValueId = (int)CommonShared.CavitationAndFlashingWarningMessage.NoWarning;
                    newID = this.SpecSet[Attributes.CavitationAndFlashingWarningMessage].ValueId;
                }
            }
            else
            {

                if (this.SpecSet[Attributes.CavitationAndFlashingWarningMessage] != null)
                    this.SpecSet[Attributes.CavitationAndFlashingWarningMessage].ValueId = (int)CommonShared.CavitationAndFlashingWarningMessage.NoWarning;
            }

            // FluidPhase is only rewritten when the spec exists and already holds an identified
            // value.
            if (SpecSet[Attributes.FluidPhase] != null && SpecSet[Attributes.FluidPhase].ValueId != (int)Shared.CommonShared.DynamicValue.MaterialNotIdentified)
            {
                // For a non-liquid state with fluid id 8132, FluidPhase receives the fluid id
                // itself rather than the state id.
                if (this.ServiceConditions.FluidDetails.FluidStateID != (int)FluidStateType.Liquid && this.ServiceConditions.FluidDetails.FluidID == 8132)
                {
                    if (this.SpecSet[Attributes.FluidPhase] != null)
                        this.SpecSet[Attributes.FluidPhase].ValueId = this.ServiceConditions.FluidDetails.FluidID;
                }
                else if (this.ServiceConditions.FluidDetails.FluidStateID == (int)FluidStateType.Mixed || this.ServiceConditions.FluidDetails.FluidStateID == (int)FluidStateType.Vapour || this.ServiceConditions.FluidDetails.FluidStateID == (int)FluidStateType.Liquid)
                {
                    if (SpecSet[Attributes.FluidPhase] != null)
                        this.SpecSet[Attributes.FluidPhase].ValueId = this.ServiceConditions.FluidDetails.FluidStateID;
                }
                else
                {
                    // Any state other than mixed, vapour or liquid leaves FluidPhase as
                    // MaterialNotIdentified.
                    if (SpecSet[Attributes.FluidPhase] != null)
                        this.SpecSet[Attributes.FluidPhase].ValueId = (int)Shared.CommonShared.DynamicValue.MaterialNotIdentified;
                }

            }
            if (oldID != newID || this.ServiceConditions.FluidDetails.FluidID == 8132)
            {
                RuleEngine.RuleEngine.EvaluateRules(this, true, false);
            }

        }

        /// <summary>
        /// Picks the CV rows that can reach the required maxCV. A Static flow coefficient that is
        /// not InputsRequired returns the tree data unfiltered; otherwise rows with CoeffID 8006
        /// and PO100 at or above maxCV are returned in ReferenceNum order, with fallbacks when none
        /// qualify.
        /// </summary>
        private DataTable MAXPOData(DataTable dtCvTreeData, DataTable dtInput, bool ISAttributesSelected)
        {
            if (SpecSet[Attributes.FlowCoefficient] != null && SpecSet[Attributes.FlowCoefficient].Status == SpecStatus.Static && SpecSet[Attributes.FlowCoefficient].ValueId != (int)SizingNotPossible.InputsRequired)
                return dtCvTreeData;
            else
            {
                DataRow[] drSorted = null;
                DataTable dtMaster = null;

                // The current culture's decimal separator is replaced with "." so the filter
                // expression parses, e.g. a maxCV shown as "12,5" becomes "12.5".
                drSorted = CommonShared.dtFlowCoefficients_CV.Select("CoeffID = " + 8006 + " AND PO100 >= " + ServiceConditions.maxCV.ToString().Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".") + "", "ReferenceNum ASC");
                if (drSorted.Any())
                    dtMaster = drSorted.CopyToDataTable();
                else
                {
                    // With attributes selected, no qualifying row returns null and the caller
                    // keeps its earlier candidates.
                    if (ISAttributesSelected)
                        return null;
                    else
                    {
                        // Otherwise the rows with the largest numeric body size are used; when the
                        // first row's BodySizeNum is empty (DBNull converts to ""), a copy of the
                        // whole tree is returned.
                        if (dtCvTreeData.Rows[0]["Bodysizenum"] != null && dtCvTreeData.Rows[0]["Bodysizenum"].ToString() != "")
                        {
                            drSorted = dtCvTreeData.Select("BodySizeNum  = max(BodySizeNum)");
                            dtMaster = drSorted.CopyToDataTable();
                        }
                        else
                        {
                            dtMaster = dtCvTreeData.Copy();
                        }
                    }
                }
                return dtMaster;
            }
        }

        /// <summary>
        /// Collects attribute ids (column 0) and value ids into parallel arrays: Static specs with
        /// a nonzero value contribute theirs, non-static BonnetType and BonnetExtensionType
        /// contribute a default, and all others stay zero. Zeros are then stripped from both
        /// arrays, e.g. A Static 15, B free, and BonnetType free with first valid option 3 give ids
        /// [A, BonnetType] and values [15, 3].
        /// </summary>
        private void FillAttributesArrays(DataTable dtAttrIDs, ref int[] attrSeq, ref int[] valueSeq)
        {
            for (int i = 0; i < dtAttrIDs.Rows.Count; i++)
            {
                if (this.SpecSet[(Attributes)dtAttrIDs.Rows[i][0]].Status == SpecStatus.Static)
                {
                    if (this.SpecSet[(Attributes)dtAttrIDs.Rows[i][0]].ValueId != 0)//Static value
                    {
                        attrSeq[i] = Convert.ToInt32(dtAttrIDs.Rows[i][0]);
                        valueSeq[i] = this.SpecSet[(Attributes)dtAttrIDs.Rows[i][0]].ValueId;
                    }
                }
                else
                {
                    if ((int)this.SpecSet[(Attributes)dtAttrIDs.Rows[i][0]].AttribId == (int)Attributes.BonnetType)
                    {
                        //if disabled bonnet type is not entered yet fill default value
                        if (this.SpecSet[(Attributes)dtAttrIDs.Rows[i][0]].Status != SpecStatus.Static)
                        {
                            bool isFillFromGlobalRange = false; ;
                            attrSeq[i] = Convert.ToInt32(dtAttrIDs.Rows[i][0]);
                            if (this.SpecSet[Attributes.BonnetType] != null)
                            {
                                BL.Common.Spec SpecDetails = (BL.Common.Spec)SpecSet[Attributes.BonnetType];

                                // The first valid option in SpecOptionSet order becomes the
                                // default; Standard is used when none is valid or the spec is
                                // missing.
                                foreach (SpecOption defltOption in SpecDetails.SpecOptionSet)
                                {
                                    if (defltOption.isValid == true)
                                    {
                                        valueSeq[i] = defltOption.ValueId;
                                        isFillFromGlobalRange = true;
                                        break;
                                    }
                                }
                            }
                            if (isFillFromGlobalRange == false)
                                valueSeq[i] = (int)CommonShared.BonnetType.Standard;
                        }
                    }
                    else if ((int)this.SpecSet[(Attributes)dtAttrIDs.Rows[i][0]].AttribId == (int)Attributes.BonnetExtensionType)
                    {
                        if (this.SpecSet[(Attributes)dtAttrIDs.Rows[i][0]].Status != SpecStatus.Static)
                        {
                            bool isFillFromGlobalRange = false; ;
                            attrSeq[i] = Convert.ToInt32(dtAttrIDs.Rows[i][0]);
                            if (this.SpecSet[Attributes.BonnetExtensionType] != null)
                            {
                                BL.Common.Spec SpecDetails = (BL.Common.Spec)SpecSet[Attributes.BonnetExtensionType];

                                foreach (SpecOption defltOption in SpecDetails.SpecOptionSet)
                                {
                                    if (defltOption.isValid == true)
                                    {
                                        valueSeq[i] = defltOption.ValueId;
                                        isFillFromGlobalRange = true;
                                        break;
                                    }
                                }
                            }
                            if (isFillFromGlobalRange == false)
                                valueSeq[i] = (int)CommonShared.BonnetExtensionType.Standard;
                        }
                    }
                }
            }


            // Both arrays are reassigned through ref, so the caller's arrays shrink to the
            // non-zero entries.
            attrSeq = attrSeq.Where(w => w != 0).ToArray();
            valueSeq = valueSeq.Where(w => w != 0).ToArray();
        }


        /// <summary>
        /// Builds a comma list from one column, e.g. ReferenceNums 4, 7, 9 give "4,7,9"; a missing
        /// column or no rows gives an empty string. The table passed in is disposed.
        /// </summary>
        private string BuildINQuery(DataTable dtFilter, string ColumnName)
        {
            string strCVIds = "";

            using (dtFilter)
            {
                if (dtFilter.Columns.Contains(ColumnName))
                {
                    for (int row = 0; row < dtFilter.Rows.Count; row++)
                        strCVIds = strCVIds + "," + dtFilter.Rows[row][ColumnName].ToString();

                    strCVIds = strCVIds.TrimStart(',');
                }
            }
            return strCVIds;
        }

        /// <summary>
        /// Comma list of the integers in array order; an empty array returns an empty string.
        /// </summary>
        private string BuildINQuery(int[] values)
        {
            string strCVIds = "";

            for (int row = 0; row < values.Length; row++)
                strCVIds = strCVIds + "," + values[row].ToString();

            strCVIds = strCVIds.TrimStart(',');

            return strCVIds;
        }

        public Shared.CommonShared.FormMode FormMode;
        public int projectId;
        public int userId;
        public int prevNo = 0;
        public int count1;
        public int LocationStringID = 0;
        public int locationcount;
        public int CustomerNotesArePresent = 0;
        public int EnggNotesArePresent = 0;

        public BL.Common.Components Components;

        public bool IsPriceCalculateRequired = false;

        /// <summary>
        /// Spec values indexed by attribute; sizing reads each entry's Status and ValueId and only
        /// overwrites non-Static ones.
        /// </summary>
        public BL.Common.SpecSet SpecSet;
        public BL.Common.SpecSet SpecSet_Conflict;
        public bool SpecificationDetailsReloadRequired = false;
        public System.Data.DataTable dtConflictResolution;
        public DL.CPQ.LineItemDL LineItemDL;

        public TagDescriptions TagDescriptions;

        public int revNo;
        public int projectrevNo;

        public int revNoImp = 0;
        public int displayRevNo = 0;

        public LineItemPricings LineItemPricings;
        public LineItemAdderPricings LineItemAdderPricings;
        public bool DrawingRuleEvaluation = false;
        public bool PricingRuleEvaluation = false;
        public bool SparePartRuleEvaluation = false;

        public LineItemCostings LineItemCostings;
        public LineItemCostings LineItemCostingsSpectParts;
        public LineItemSpareParts LineItemSpareParts;
        public PartsList PartsList;
        public LineItemLeadTimes LineItemLeadTimes;
        public ActuatorSizings ActuatorSizings;

        public bool IsForCopyRevision = false;
        public bool IsForCopyLineitem = false;
        public int MaxLineitemId = 0;
        public int Standard = 0;

        public int SetFlag = 0;
        public bool IsDetailInformation = false;
        public bool IsCavitationDetails = false;
        public bool IsDetailMiscellaneousInfor = false;
        public bool TagDescriptionPage;

        public bool IsDrawingRuleEvaluated = false;

        public bool FactoryMessage = false;
        public bool P1EqualP2Equal0Status = false;
        public bool ISFluidSaveToLibrary = false;

        public bool IsActCalcClicked = false;
        public bool IsActSetDefaultAll = false;

        public bool IsCalculateClicked = false;


        public bool SaveAsNewRevision = false;
        //Class Wide variable to Store the SpecOutRules 


        private ISpecOutRuleSetHdr[] _arrSpecOutRuleSetHdr;
        //to Avoid Inifnite Loop.
        public bool IsSpecOutInInfiniteLoop = false;
        public bool SpecValueChanged = false;

        public int RuleSetHdrCount;
        /// <summary>
        /// Starts at -1, which is not a valid row index.
        /// </summary>
        public int DLrowindex = -1;

        public ProjectBL ProjectBL;
        public bool IsGlobalRulesLoaded = false;

        public System.Data.DataTable dtDimensionFigdata = null;
        public int FlowDirectionForArrow = 1;

        public bool IsGlobalCostPartLoaded = false;
        public bool IsCostingSetHdr_Refill = false;
        public int FailflagforOtherTabs;
        public bool SupperessSpecoutRule;
        public bool blIsValveExists;

        public bool blIsActuatorExists;
        public int SizingFailflag;

        /// <summary>
        /// Starts as DynamicValueNotSet rather than 0.
        /// </summary>
        public int ValveType = (int)CommonShared.DynamicValue.DynamicValueNotSet;

        public System.Data.DataTable DrawingPartListDt;
        private int parentProductId;
        private int tempProductId;
        private int tempSpecValueId = 0;
        /// <summary>
        /// Starts as UserSetFromRules.
        /// </summary>
        private CommonShared.SpecStatus tempSpecStatus = CommonShared.SpecStatus.UserSetFromRules;

        public bool SupplyValueChange = false;
    }
}
