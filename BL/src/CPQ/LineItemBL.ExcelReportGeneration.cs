/*
 * Backs the line item business logic with interface pass-throughs for the spec sets, value
 * selection that bypasses sizing recalculation, rule re-evaluation with one spec cleared, and
 * report data assembly. Most report methods hand their argument to RefDataDL and return its table;
 * the two load methods also ensure a "Value" column exists. ExcelSpecSheetOperation walks SpecSet,
 * keeps only specs flagged IsUIAttribute, and builds one row each whose value text may come from a
 * print-string table or be composed for valve and flow meter products. IsFileLocked probes a file
 * by opening it without sharing.
 */
using System;
using System.Data;
using System.Linq;
using BL.Common;
using DL.Common;
using DL.CPQ;
using Shared;
using Attributes = Shared.CommonShared.Attributes;
using ProductType = Shared.CommonShared.ProductType;
using ComponentList = Shared.CommonShared.ComponentList;

namespace BL.CPQ
{
    public partial class LineItemBL : BaseBL, ILineItemBL
    {
        #region Props, Data Members

        /// <summary>
        /// Explicit interface implementation; the setter casts to SpecSet, so assigning an ISpecSet
        /// of another concrete type throws InvalidCastException.
        /// </summary>
        ISpecSet ILineItemBL.SpecSet
        {
            get { return SpecSet; }
            set { SpecSet = (SpecSet)value; }
        }

        /// <summary>
        /// Same cast rule as SpecSet, applied to the conflict spec set.
        /// </summary>
        ISpecSet ILineItemBL.SpecSet_Conflict
        {
            get { return SpecSet_Conflict; }
            set { SpecSet_Conflict = (SpecSet)value; }
        }

        #region SRV Shared Properties

        public double SRV_SetPressure { get; set; }
        public double SRV_TotalBackPressure { get; set; }
        public int SRV_SetPressureUnit { get; set; }
        public int SRV_BuiltUpPressureUnit { get; set; }

        #endregion

        bool ILineItemBL.CheckApplicableRuleSetHdr
        {
            get { return CheckApplicableRuleSetHdr; }
            set { CheckApplicableRuleSetHdr = value; }
        }

        #endregion

        #region Sizing

        /// <summary>
        /// Sets the spec's value only when pValueID is one of its options; otherwise the current
        /// value stays. For sizing attributes the Spec_RecalculateSizing handler is detached around
        /// the assignment, so any RecalculateSizing raised by it does not reach the handler.
        /// </summary>
        public void CheckSizingPricingAttributeSetValue(Spec pSpec, Int32 pValueID)
        {
            if (CommonShared.SizingAttributeList.Count > 0 && CommonShared.SizingAttributeList.Contains(pSpec.AttribId))
            {
                pSpec.RecalculateSizing -= pSpec.LineItemBL.Spec_RecalculateSizing;
            }
            // Membership test on the option set; an unknown ID is ignored without error.
            if (pSpec.SpecOptionSet.Where(_so => _so.ValueId == pValueID).FirstOrDefault() != null)
            {
                pSpec.ValueId = pValueID;
            }
            // Same condition as the detach, so the handler is re-added only where it was removed
            // and is not subscribed twice.
            if (CommonShared.SizingAttributeList.Count > 0 && CommonShared.SizingAttributeList.Contains(pSpec.AttribId))
            {
                pSpec.RecalculateSizing += pSpec.LineItemBL.Spec_RecalculateSizing;
            }
        }

        #endregion

        #region Conflict Handling - Rule Exec

        /// <summary>
        /// Runs rule evaluation as if pSpec had no value: status and value are saved in the class
        /// fields tempSpecStatus and tempSpecValueId, ValueId is set to 0 and SupperessSpecoutRule
        /// raised, then all are restored. Rules see the spec unset, but the user's choice survives.
        /// </summary>
        public void ResetSpecEvaluateRule(Spec pSpec, bool FullRefreshRequired = false, bool CallFromConflictManagement = false)
        {
            tempSpecStatus = pSpec.Status; tempSpecValueId = pSpec.ValueId;
            SupperessSpecoutRule = true; pSpec.ValueId = 0;

            RuleEngine.RuleEngine.EvaluateRules(this, FullRefreshRequired, CallFromConflictManagement);

            // Status is restored along with the value, undoing whatever the evaluation set on this
            // spec.
            pSpec.Status = tempSpecStatus; pSpec.ValueId = tempSpecValueId;
            SupperessSpecoutRule = false;
        }

        #endregion

        #region Excel Report Generation

        private String GetFileName(Int32 components)
        {
            var _sections = RefDataDL.GetFileName(components);

            return _sections;
        }

        /// <summary>
        /// An empty components string skips the data call and returns an empty table; null is not
        /// treated as empty and is passed on. Either way a "Value" column is ensured, so callers
        /// can write into it without checking.
        /// </summary>
        public DataTable LoadExcelReport(String components, Int32 reporttype)
        {
            DataTable dtValue = new DataTable();

            if (components != "")
            {
                dtValue = RefDataDL.LoadExcelReport(components, reporttype);
            }

            if (!dtValue.Columns.Contains("Value"))
            {
                dtValue.Columns.Add("Value");
            }

            return dtValue;
        }

        /// <summary>
        /// Same "Value" column guarantee as LoadExcelReport, with no empty-input check.
        /// </summary>
        public DataTable LoadNonSpecExcelReport(Int32 reporttype)
        {
            DataTable dtValue = RefDataDL.LoadNonSpecExcelReport(reporttype);

            if (!dtValue.Columns.Contains("Value"))
            {
                dtValue.Columns.Add("Value");
            }

            return dtValue;
        }

        /// <summary>
        /// Like the other Get methods here, passes the report type to RefDataDL and returns its
        /// table unchanged.
        /// </summary>
        public DataTable GetLabelsForSheet(Int32 ReportTypes)
        {
            var _sections = RefDataDL.GetLabelsForSheet(ReportTypes);

            return _sections;
        }

        public DataTable GetValuesForSheetForNextSheet(Int32 ReportTypes)
        {
            var _sections = RefDataDL.GetValuesForSheetForNextSheet(ReportTypes);

            return _sections;
        }

        public DataTable GetValuesForSheet(Int32 ReportTypes)
        {
            var _sections = RefDataDL.GetValuesForSheet(ReportTypes);

            return _sections;
        }

        public DataTable GetValuesForFlowCurveSheet(Int32 ReportTypes)
        {
            var _sections = RefDataDL.GetValuesForFlowCurveSheet(ReportTypes);

            return _sections;
        }

        /// <summary>
        /// Builds one row per spec flagged IsUIAttribute, in SpecSet order, holding product,
        /// attribute and value IDs plus display text. The text starts as ValueStr with "***"
        /// removed, is replaced by a non-empty PrintValueStr for the same attribute and value, and
        /// may then be overridden by the product rules below.
        /// </summary>
        public DataTable ExcelSpecSheetOperation()
        {

            DataTable dt = new DataTable();
            try
            {
                DataColumn dtcProductID = new DataColumn("ProductId");
                DataColumn dtcAttributeId = new DataColumn("AttributeID");
                DataColumn dtcAttributeStr = new DataColumn("AttributeString");
                DataColumn dtcAttributeValueID = new DataColumn("AttributeValueID");
                DataColumn dtcAttributeValueStr = new DataColumn("AttributeValueString");

                DataColumn dtcPrintDescriptionId = new DataColumn("PrintDescriptionStringID");
                DataColumn dtcPrintDescription = new DataColumn("PrintDescriptionString");

                dt.Columns.Add(dtcProductID);
                dt.Columns.Add(dtcAttributeId);
                dt.Columns.Add(dtcAttributeStr);
                dt.Columns.Add(dtcAttributeValueID);
                dt.Columns.Add(dtcAttributeValueStr);


                // Loaded once before the loop and filtered per row in memory.
                DataTable tblPrintString = DL.Common.CommonDL.GetSpecAlterdtStringPrintStrings();


                for (int i = 0; i < SpecSet.Count; i++)
                {
                    if (((Spec)SpecSet[i]).IsUIAttribute == true)
                    {
                        DataRow dr = dt.NewRow();
                        dr["ProductId"] = SpecSet[i].ProductId;
                        dr["AttributeID"] = SpecSet[i].AttribId;
                        dr["AttributeString"] = SpecSet[i].AttribStr;
                        dr["AttributeValueID"] = SpecSet[i].ValueId;
                        dr["AttributeValueString"] = (SpecSet[i].ValueStr).Replace("***", "");

                        // Filters on this row's attribute and value IDs; only the first match is
                        // used, and only when its PrintValueStr is not empty.
                        DataRow[] results = tblPrintString.Select("AttributeId in (" + dr["AttributeID"] + ") AND ValueId in (" + dr["AttributeValueID"] + ")");

                        if (results != null && results.Count() > 0 && results[0]["PrintValueStr"].ToString() != "")
                        {
                            dr["AttributeValueString"] = results[0]["PrintValueStr"].ToString();
                        }

                        // For a valve with a connection end style, the text becomes size plus the
                        // end style's first character, e.g. size "1/2" and style "NPT" give
                        // "1/2N". This replaces any print string.
                        if (Convert.ToInt32(dr["AttributeID"]) == (Int32)Attributes._10B_ScrewThreadPipeSize && GetComponentIdOfCompType((Int32)ProductType.E) == (Int32)ComponentList.Valve && SpecSet[Attributes._10C_ConnectionEndStyle].ValueStr != "")
                        {
                            dr["AttributeValueString"] = SpecSet[Attributes._10B_ScrewThreadPipeSize].ValueStr.Replace("***", "") + SpecSet[Attributes._10C_ConnectionEndStyle].ValueStr.Replace("***", "").Substring(0, 1);
                        }

                        // For flow meters the media text becomes media, body material and
                        // "Tapping", e.g. "Water" and "Brass" give "Water Brass Tapping". If
                        // either part is empty the cell is blanked rather than keeping the default
                        // text.
                        if (Convert.ToInt32(dr["AttributeID"]) == (Int32)Attributes._23_Media && GetComponentIdOfCompType((Int32)ProductType.E) == (Int32)ComponentList.FlowMeter)
                        {
                            if (SpecSet[Attributes._23_Media].ValueStr != "" && Components[(Int32)ComponentList.FlowMeter][Attributes._8086_BodyMaterial].ValueStr != "")
                            {
                                dr["AttributeValueString"] = SpecSet[Attributes._23_Media].ValueStr.Replace("***", "") + " " + Components[(Int32)ComponentList.FlowMeter][Attributes._8086_BodyMaterial].ValueStr.Replace("***", "") + " Tapping";
                            }
                            else
                            {
                                dr["AttributeValueString"] = "";
                            }
                        }

                        // Flow meter pipe size needs size, body material and mass/volumetric
                        // basis; if any is empty the cell is cleared.
                        if (Convert.ToInt32(dr["AttributeID"]) == (Int32)Attributes._10B_ScrewThreadPipeSize && GetComponentIdOfCompType((Int32)ProductType.E) == (Int32)ComponentList.FlowMeter)
                        {
                            if (SpecSet[Attributes._10B_ScrewThreadPipeSize].ValueStr != "" && Components[(Int32)ComponentList.FlowMeter][Attributes._8086_BodyMaterial].ValueStr != "" && SpecSet[Attributes.MassVolumetricBasis].ValueStr != "")
                            {
                                String VolumetricMass = String.Empty;
                                // A basis ID other than these two leaves the suffix empty, so the
                                // code ends with the pipe size.
                                if (SpecSet[Attributes.MassVolumetricBasis].ValueId == 72298)
                                {
                                    VolumetricMass = "M";
                                }
                                if (SpecSet[Attributes.MassVolumetricBasis].ValueId == 72299)
                                {
                                    VolumetricMass = "V";
                                }
                                // Flow meter thread code: first three letters of the body
                                // material, upper-cased, a dash, the pipe size, then M or V for
                                // the basis. E.g. body material "Steel" and size "1/2" with basis
                                // 72298 give "STE-1/2M". A stripped material shorter than three
                                // characters is used whole.
                                dr["AttributeValueString"] = new String(Components[(Int32)ComponentList.FlowMeter][Attributes._8086_BodyMaterial].ValueStr.Replace("***", "").Take(3).ToArray()).ToUpper() + "-" + SpecSet[Attributes._10B_ScrewThreadPipeSize].ValueStr.Replace("***", "") + VolumetricMass;
                            }
                            else
                            {
                                dr["AttributeValueString"] = "";
                            }
                        }


                        // Runs after all overrides, so an "[Other]" marker is stripped from every
                        // kind of value, with the leftover spaces trimmed.
                        if (dr["AttributeValueString"].ToString().Contains("[Other]"))
                        {
                            dr["AttributeValueString"] = Convert.ToString(dr["AttributeValueString"]).Replace("[Other]", "").Trim();
                        }

                        dt.Rows.Add(dr);

                    }
                }

            }
            catch (Exception e)
            {
                throw;
            }
            finally
            {
                dt.Dispose();
            }

            return dt;
        }

       

        /// <summary>
        /// Returns true when opening the file for reading with FileShare.None raises an
        /// IOException, as when another handle holds it open. The probe handle is closed at once. A
        /// missing file raises FileNotFoundException, which is an IOException, so it also reports
        /// true. Errors of other types, such as access denied, propagate to the caller.
        /// </summary>
        public static bool IsFileLocked(string file)
        {
            try
            {

                using (System.IO.FileStream stream = System.IO.File.Open(file, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None))
                {
                    stream.Close();
                }

            }

            catch (System.IO.IOException ex)
            {

                return true;

            }

            return false;

        }

        #endregion

    }
}
