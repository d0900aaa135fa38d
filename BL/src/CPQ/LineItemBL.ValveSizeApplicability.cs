/*
 * Chooses a valve body size and flow-coefficient row from the Cv tree data for the current line
 * item and writes the choice into ServiceConditions and shared fields.
 * CalculateWithValidAttributes narrows the tree rows to the given reference numbers or master IDs,
 * clears sizing-driven specs and re-runs the rule engine, ranks master IDs by whether their outlet
 * end connection is still valid, and then passes each candidate's selection grid to
 * ValveSizeApplicable until one is accepted. ValveSizeApplicable filters rows by the Cv at the
 * limiting percent open and by attributes whose status is Default. It then tries rows from the
 * smallest body size and PO100 upward, running ReCalculate for each, and accepts a row on
 * capacity, spec status or the outlet velocity check in VelocityWithinLimit. Each tried row leaves
 * its values in ServiceConditions, so the last row tried stays there even when none is accepted.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Shared;
using BL.Common;
using RuleEngine;
using ISAValveSizing_v01;
using System.Globalization;
using DL;
using CommonShared = Shared.CommonShared;
using AttributesConstants = Shared.CommonShared.Attributes;
using SpecStatus = Shared.CommonShared.SpecStatus;

namespace BL.CPQ
{
    /// <summary>
    /// Class for Line item bussiness logic.
    /// </summary>
    public partial class LineItemBL : BaseBL,ILineItemBL
    {
        #region Private Methods
        /// <summary>
        /// To get the ReferenceNum
        /// </summary>
        /// <param name="dtDistinctReferenceNum"></param>
        /// <returns>dtReferenceNumSequence </returns>
        private DataTable ReferenceNumSequence(DataTable dtDistinctReferenceNum)
        {
            // Starts as a copy of the input, so when the IN list is blank or no master row
            // matches, the caller gets the reference numbers back unchanged and in their input
            // order.
            DataTable dtReferenceNumSequence = dtDistinctReferenceNum.Copy();
            // The list built from the ReferenceNum column is spliced straight into the filter
            // below; a blank list means there is nothing to look up.
            string strINQueryReferenceNum = BuildINQuery(dtDistinctReferenceNum, CommonConstants.CVTreeColumnReferenceNum);

            if (strINQueryReferenceNum.Trim() != UserMessageConstants.EmptyString)
            {
                // Only master flow-coefficient rows of the current ProductID take part, sorted by
                // MasterSeq ascending, so the order of the returned reference numbers comes from
                // the master sequence.
                DataRow[] ReferenceNumGroup_Sequence = Shared.CommonShared.dtFlowCoefficient_Master.Select("ProductID = " + ServiceConditions.ProductID + " AND " + CommonConstants.CVTreeColumnReferenceNum + " IN (" + strINQueryReferenceNum + ")", CommonConstants.CVTreeColumnMasterSeq + " " + CommonConstants.ASC);

                if (ReferenceNumGroup_Sequence.Any())
                {
                    // ToTable with distinct set to true keeps one row per ReferenceNum in
                    // first-seen order; for example, rows (ref 3, seq 1), (ref 7, seq 2), (ref 3,
                    // seq 5) give 3, then 7.
                    dtReferenceNumSequence = ReferenceNumGroup_Sequence.CopyToDataTable().DefaultView.ToTable(true, CommonConstants.CVTreeColumnReferenceNum);
                }
            }

            return dtReferenceNumSequence;
        }
        /// <summary>
        /// When ISAttributesSelected = false
        /// Possible PO100'S for all the grouped ReferenceNum
        /// It also validates Percent Open 70 and Percent open 100 values  with design point
        /// For each Group of ReferenceNum column, Get Maximum value of PO100, Percent Open 70 and Percent open 100
        /// if PO100 >= design point PO100 and  Percent Open 70 and Percent open 100 >= design point PO70, PO100, then get all the possible PO's in that ReferenceNum column group
        /// If more than one ref num satisfies, then consider last ref num and get all possible PO's
        ///
        /// When ISAttributesSelected = true then Consider only Rows where MasterID = SelectedTag
        /// </summary>
        /// <param name="dtDistinctReferenceNum"></param>
        /// <param name="dtCvTreeData"></param>
        /// <param name="ValveModelID"></param>
        /// <param name="ISAttributesSelected"></param>
        public void CalculateWithValidAttributes(DataTable dtDistinctReferenceNum, DataTable dtCvTreeData, int ValveModelID, bool ISAttributesSelected)
        {
            int iTempMasterID = 0;
            int iTempRefNum = 0;
            DataView dvMasterIDKey = null;
            DataTable dtMasterIDKey = null;
            DataRow[] drMasterIDKeys2 = null;
            DataTable dtMasterIDKeys2 = null;
            string Query = UserMessageConstants.EmptyString;
            // The largest required valve diameter over all service conditions is the bar that body
            // sizes are measured against when candidates are skipped in the loop below.
            double dMaxDesignPointValveDiaRequired = ServiceConditions.Max(x => x.ValveDiaRequired_IN);
            double dTempBodyDiaValveDiaRequired = 0;
            bool isSizeLimitExceed = false;
            bool IsLastRecord = false;
            // With valveSize reset to 0, the "already tried" comparison in the candidate loop
            // passes any positive body size until ValveSizeApplicable stores a size.
            ServiceConditions.valveSize = 0;
            DataTable dtValveSelectionData = null;
            // When attributes are selected, the input rows carry MasterIDs; otherwise they carry
            // ReferenceNums, and every master under those reference numbers becomes a candidate.
            if (ISAttributesSelected)
            {
                Query = BuildINQuery(dtDistinctReferenceNum, CommonConstants.CVTreeColumnMasterID);
                if (Query.Trim() != UserMessageConstants.EmptyString)
                {
                    // Sorting by MasterSeq and then PrdAttributeOrder fixes both the order in
                    // which masters are tried and the order in which each master's attribute rows
                    // are checked.
                    drMasterIDKeys2 = dtCvTreeData.Select(CommonConstants.CVTreeColumnMasterID + " IN (" + Query + ")", CommonConstants.CVTreeColumnMasterSeq + " " + CommonConstants.ASC + ", PrdAttributeOrder " + CommonConstants.ASC);
                }
            }
            else
            {
                Query = BuildINQuery(dtDistinctReferenceNum, CommonConstants.CVTreeColumnReferenceNum);
                if (Query.Trim() != UserMessageConstants.EmptyString)
                {
                    drMasterIDKeys2 = dtCvTreeData.Select(CommonConstants.CVTreeColumnReferenceNum + " IN (" + Query + ")", CommonConstants.CVTreeColumnMasterSeq + " " + CommonConstants.ASC + ", PrdAttributeOrder " + CommonConstants.ASC);
                }
            }

            if (drMasterIDKeys2 != null && drMasterIDKeys2.Any())
            {
                dtMasterIDKeys2 = drMasterIDKeys2.CopyToDataTable();
            }
            else
            {
                // If the IN list is blank or nothing matched, the whole Cv tree is used, so every
                // master in it becomes a candidate.
                dtMasterIDKeys2 = dtCvTreeData.Copy();
            }

            dvMasterIDKey = dtMasterIDKeys2.DefaultView;
            // One row per MasterID, in the MasterSeq order of the sorted rows above.
            dtMasterIDKey = dvMasterIDKey.ToTable(true, CommonConstants.CVTreeColumnMasterID);

            if (dtMasterIDKeys2 != null && dtMasterIDKeys2.Rows.Count > 0)
            {
                try
                {
                    if (dtMasterIDKey != null && dtMasterIDKey.Rows.Count > 0)
                    {
                        //BL UPDATES:START ::To have sizing attribute in rule engine.
                        var listRemoveOption = Components[this.ServiceConditions.valveModelID].ComponentSpecSet.Where(spec => spec.Status.Equals(SpecStatus.Sizing)).ToArray();
                        if (listRemoveOption != null) //containing error value
                        {
                            for (int i = 0; i < listRemoveOption.Length; i++)
                            {
                                Common.Spec specRemove = (Common.Spec)Components[this.ServiceConditions.valveModelID].SpecSet[(AttributesConstants)listRemoveOption[i].AttribId];
                                specRemove.Clear();//Removes Value
                            }
                        }
                        // Rules run once after the Sizing-status values are cleared and again
                        // after ValveSize, TrimSize and Trim are cleared; the option validity read
                        // below comes from the second run.
                        RuleEngine.RuleEngine.EvaluateRules(this, true, false);

                        // Under custom trim the ValveSize value is kept, because
                        // ValveSizeApplicable uses it to find the matching body-size row.
                        if (SpecSet[AttributesConstants.ValveSize] != null && SpecSet[AttributesConstants.ValveSize].Status != SpecStatus.Default && !CommonShared.IsCustomTrim)
                        {
                            Common.Spec specValveSize = (Common.Spec)Components[this.ServiceConditions.valveModelID].SpecSet[(AttributesConstants)AttributesConstants.ValveSize];
                            specValveSize.Clear();//Removes Value
                        }

                        if (SpecSet[AttributesConstants.TrimSize] != null && SpecSet[AttributesConstants.TrimSize].Status != SpecStatus.Default)
                        {
                            Common.Spec specTrimSize = (Common.Spec)Components[this.ServiceConditions.valveModelID].SpecSet[(AttributesConstants)AttributesConstants.TrimSize];
                            specTrimSize.Clear();//Removes Value
                        }

                        // The Trim value is kept when the call comes from the trim Cv screen.
                        if (SpecSet[AttributesConstants.Trim] != null && SpecSet[AttributesConstants.Trim].Status != SpecStatus.Default && !IsCalledFromTrimCvUI)
                        {
                            Common.Spec specTrim = (Common.Spec)Components[this.ServiceConditions.valveModelID].SpecSet[(AttributesConstants)AttributesConstants.Trim];
                            specTrim.Clear();//Removes Value
                        }
                        RuleEngine.RuleEngine.EvaluateRules(this, true, false);
                        //BL UPDATES:End ::To have sizing attribute in rule engine.

                        for (int spe = 0; spe < SizingDependentAttributes.Length; spe++)
                        {
                            if (SpecSet[(AttributesConstants)SizingDependentAttributes[spe]] != null && SpecSet[(AttributesConstants)SizingDependentAttributes[spe]].Status.Equals(SpecStatus.Sizing))
                            {
                                SizingDependentValidity[spe] = SizingDependentAttributes[spe];
                            }
                            else
                            {
                                if (Components[this.ServiceConditions.valveModelID].SpecSet[(AttributesConstants)SizingDependentAttributes[spe]] != null)
                                {
                                    Common.Spec specSizeValidAttrib = (Common.Spec)Components[this.ServiceConditions.valveModelID].SpecSet[(AttributesConstants)SizingDependentAttributes[spe]];
                                    System.Collections.Generic.IEnumerable<ISpecOption> validSpec = specSizeValidAttrib.SpecOptionSet.Where(spec => spec.isValid);
                                    if (validSpec != null && validSpec.Count() <= 0)
                                    {
                                        SizingDependentValidity[spe] = SizingDependentAttributes[spe];
                                    }
                                }
                            }
                        }

                        // One slot per master; slots that stay 0 mean no master was recorded
                        // there, and only the first bestPossibleTagIndex slots are filled.
                        int[] BestPossibleTags = new int[dtMasterIDKey.Rows.Count];
                        int bestPossibleTagIndex = 0;
                        for (int MasterIDKeyCnt = 0; MasterIDKeyCnt < dtMasterIDKey.Rows.Count; MasterIDKeyCnt++)
                        {
                            iTempMasterID = Convert.ToInt32(dtMasterIDKey.Rows[MasterIDKeyCnt][CommonConstants.CVTreeColumnMasterID]);
                            DataRow[] drSelRefNum = dtMasterIDKeys2.Select(CommonConstants.CVTreeColumnMasterID + " = " + iTempMasterID);
                            DataTable dtSelRefNum = drSelRefNum.CopyToDataTable();
                            iTempRefNum = Convert.ToInt32(dtSelRefNum.Rows[0][CommonConstants.CVTreeColumnReferenceNum]);
                            // The selection grid is built from the master's first reference
                            // number; a master is recorded when any grid row's outlet
                            // end-connection value is a valid option.
                            DataTable dtCvTreeDataMasterKey = FillValveSelectionGrid(dtCvTreeData, iTempRefNum, iTempMasterID, false);
                            int iEndConnectDataValueID = 0;
                            // Grid columns for attribute values are named by the attribute number
                            // followed by strID; a grid without the outlet end-connection column
                            // contributes no tag.
                            if (dtCvTreeDataMasterKey != null && dtCvTreeDataMasterKey.Rows.Count > 0 && dtCvTreeDataMasterKey.Columns.Contains((Convert.ToInt32(AttributesConstants.OutEndConnectionCode).ToString() + strID)))
                            {
                                for (int drIndex = 0; drIndex < dtCvTreeDataMasterKey.Rows.Count; drIndex++)
                                {
                                    iEndConnectDataValueID = Convert.ToInt32(dtCvTreeDataMasterKey.Rows[drIndex][Convert.ToInt32(AttributesConstants.OutEndConnectionCode).ToString() + strID]);

                                    Common.Spec specEndConnectionCode = (Common.Spec)Components[ValveModelID].SpecSet[AttributesConstants.OutEndConnectionCode];
                                    foreach (SpecOption opt in specEndConnectionCode.SpecOptionSet)
                                    {
                                        // The check looks up the MasterID in the list, so each
                                        // MasterID is recorded at most once, for its first row
                                        // that has a valid end connection.
                                        if (opt.ValueId == iEndConnectDataValueID && opt.isValid && !BestPossibleTags.Contains(iTempMasterID))
                                        {
                                            BestPossibleTags[bestPossibleTagIndex] = iTempMasterID;
                                            bestPossibleTagIndex++;
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        // MasterTag is built only to test whether any master was recorded.
                        string MasterTag = "";
                        DataTable dtMasterTag = null;
                        DataTable dtPossibleTag = null;
                        for (int tagIndex = 0; tagIndex < BestPossibleTags.Length; tagIndex++)
                        {
                            if (BestPossibleTags[tagIndex] > 0)
                            {
                                MasterTag = MasterTag + "," + BestPossibleTags[tagIndex];
                            }
                        }

                        MasterTag = MasterTag.TrimStart(',');

                        if (MasterTag.Trim() != UserMessageConstants.EmptyString)
                        {
                            // Copy then Clear keeps the single MasterID column with no rows, so
                            // Rows.Add with one value fills that column.
                            dtMasterTag = dtMasterIDKey.Copy();
                            dtMasterTag.Clear();
                            for (int i = 0; i < BestPossibleTags.Length; i++)
                            {
                                if (BestPossibleTags[i] != 0)
                                {
                                    dtMasterTag.Rows.Add(BestPossibleTags[i]);
                                }
                            }
                        }

                        // Masters with a valid end connection are tried first and alone; if there
                        // are none, every master is tried in MasterSeq order.
                        if (dtMasterTag != null && dtMasterTag.Rows.Count > 0)
                        {
                            dtPossibleTag = dtMasterTag.Copy();
                        }
                        else
                        {
                            dtPossibleTag = dtMasterIDKey.Copy();
                        }

                        // Candidates are tried in order and the loop stops at the first one
                        // ValveSizeApplicable accepts.
                        for (int PossibleTagCnt = 0; PossibleTagCnt < dtPossibleTag.Rows.Count; PossibleTagCnt++)
                        {
                            iTempMasterID = Convert.ToInt32(dtPossibleTag.Rows[PossibleTagCnt][CommonConstants.CVTreeColumnMasterID]);
                            // The master's ValveSize row supplies BodySizeNum for the skip test
                            // and for the larger-size lookup further down; when the test does not
                            // run, the value from an earlier candidate stays.
                            DataRow[] drTrim = dtMasterIDKeys2.Select(" MasterId = " + iTempMasterID + " AND AttributeID = " + (int)AttributesConstants.ValveSize);

                            // When ValveSize and its flow coefficient are not Default, a non-last
                            // candidate is skipped if its body is too small. For example, with a
                            // required diameter of 4.0, body 2 gives 3 ≤ 4 and is skipped, while
                            // body 3.5 gives 4.5 > 4 and is kept unless a size of 3.5 or more was
                            // already stored.
                            if (SpecSet[AttributesConstants.ValveSize] != null && SpecSet[AttributesConstants.ValveSize].Status != SpecStatus.Default && SpecSet[AttributesConstants.ValveSizeFlowCoefficient] != null && SpecSet[AttributesConstants.ValveSizeFlowCoefficient].Status != SpecStatus.Default && drTrim != null && drTrim.Any())
                            {
                                dTempBodyDiaValveDiaRequired = Convert.ToDouble(drTrim[0]["BodySizeNum"]);
                                if (PossibleTagCnt < dtPossibleTag.Rows.Count - 1
                                    && (dTempBodyDiaValveDiaRequired + 1 <= dMaxDesignPointValveDiaRequired || dTempBodyDiaValveDiaRequired <= ServiceConditions.valveSize))
                                {
                                    continue;
                                }
                            }

                            DataRow[] drMasterIDKeys = dtMasterIDKeys2.Select(CommonConstants.CVTreeColumnMasterID + " = " + iTempMasterID);
                            DataTable dtMasterIDKey1 = drMasterIDKeys.CopyToDataTable();
                            int[] validSetting = new int[dtMasterIDKey1.Rows.Count];
                            iTempRefNum = Convert.ToInt32(dtMasterIDKey1.Rows[0][CommonConstants.CVTreeColumnReferenceNum]);

                            // Only the final candidate is flagged; it is the fallback that skips
                            // the attribute check and the later narrowing filters.
                            if (PossibleTagCnt == dtPossibleTag.Rows.Count - 1)
                            {
                                IsLastRecord = true;
                            }

                            // The grid for this master is built from its first row's reference
                            // number.
                            DataTable dtCvTreeDataiTempMasterIDKey = FillValveSelectionGrid(dtCvTreeData, iTempRefNum, iTempMasterID, false);
                            if (dtCvTreeDataiTempMasterIDKey != null && dtCvTreeDataiTempMasterIDKey.Rows.Count > 0)
                            {
                                dtValveSelectionData = dtCvTreeDataiTempMasterIDKey.Copy();
                            }
                            else
                            {
                                // For the last candidate with an empty grid, dtMainCvTable stays
                                // null below and ValveSizeApplicable returns false at once.
                                if (IsLastRecord)
                                {
                                    //for re-calculation
                                }
                                else
                                {
                                    continue;
                                }
                            }

                            using (dtMasterIDKey1)
                            {
                                // Non-last candidates must have every attribute row valid; the
                                // last one is passed through unchecked.
                                if (!IsLastRecord)
                                {
                                    for (int attributeRow = 0; attributeRow < dtMasterIDKey1.Rows.Count; attributeRow++)
                                    {
                                        int AttributeID = Convert.ToInt32(dtMasterIDKey1.Rows[attributeRow][CommonConstants.CVTreeColumnAttributeID]);
                                        int ValueID = Convert.ToInt32(dtMasterIDKey1.Rows[attributeRow][CommonConstants.CVTreeColumnValueID]);

                                        if (SpecSet[(AttributesConstants)AttributeID] != null)
                                        {
                                            if (!SpecSet[(AttributesConstants)AttributeID].Status.Equals(SpecStatus.Default))
                                            {
                                                Common.Spec specValidAttrib = (Common.Spec)Components[ValveModelID].SpecSet[(AttributesConstants)AttributeID];
                                                foreach (SpecOption specOption in specValidAttrib.SpecOptionSet)
                                                {
                                                    // An attribute marked in SizingDependentValidity
                                                    // counts as valid without matching a value, but only
                                                    // when its spec has at least one option for the loop
                                                    // to visit.
                                                    if (SizingDependentValidity.Contains(AttributeID) || (specOption.ValueId == ValueID && specOption.isValid))
                                                    {
                                                        validSetting[attributeRow] = 1;
                                                        break;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // An attribute whose status is Default counts as
                                                // valid without an option check.
                                                validSetting[attributeRow] = 1;
                                            }
                                        }

                                        // The first invalid attribute ends the scan; an attribute
                                        // with no spec in SpecSet also leaves its flag at 0 and
                                        // rejects the candidate.
                                        if (validSetting[attributeRow] == 0)
                                        {
                                            break;
                                        }
                                    }

                                    if (validSetting.Contains(0) && PossibleTagCnt != dtPossibleTag.Rows.Count - 1)
                                    {
                                        continue;
                                    }
                                }
                            }

                            int iTempMasterSeq = Convert.ToInt32(dtMasterIDKey1.Rows[0][CommonConstants.CVTreeColumnMasterSeq]);
                            // The decimal separator is forced to "." because DataTable filter
                            // expressions read numbers in invariant form; for example, 3,5 printed
                            // under a comma culture becomes 3.5.
                            DataRow[] drTemp = dtMasterIDKeys2.Select(" MasterSeq > " + iTempMasterSeq + " AND BodySizeNum >= " + dTempBodyDiaValveDiaRequired.ToString().Replace(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, "."));

                            if (drTemp != null && drTemp.Any())
                            {
                                isSizeLimitExceed = false;
                            }

                            DataTable dtMainCvTable = null;
                            if (dtCvTreeDataiTempMasterIDKey != null && dtCvTreeDataiTempMasterIDKey.Rows.Count > 0)
                            {
                                // The selection grid is copied, so the narrowing below never
                                // changes dtValveSelectionData.
                                dtMainCvTable = dtValveSelectionData.Copy();

                                if (dtValveSelectionData.Columns.Contains(Convert.ToInt32(AttributesConstants.OutEndConnectionCode).ToString() + strID))
                                {
                                    Convert.ToInt32(dtValveSelectionData.Rows[0][Convert.ToInt32(AttributesConstants.OutEndConnectionCode).ToString() + "_ID"]);
                                }

                                if (!isSizeLimitExceed && SpecSet[AttributesConstants.ValveSize] != null && SpecSet[AttributesConstants.ValveSize].Status != SpecStatus.Default && SpecSet[AttributesConstants.ValveSizeFlowCoefficient] != null && SpecSet[AttributesConstants.ValveSizeFlowCoefficient].Status != SpecStatus.Default)
                                {
                                    double dRefDiaInMMForCheck = ServiceConditions.inletPipeSize / 2;
                                    // Rows are kept when their body size reaches half the inlet
                                    // pipe size; for example, an inlet of 6 keeps bodies 3 and 4
                                    // out of 2, 3 and 4, and a candidate with no such row is
                                    // skipped.
                                    DataRow[] drSize = dtValveSelectionData.Select("BodySizeNum >= " + dRefDiaInMMForCheck.ToString().Replace(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, "."));
                                    if (drSize == null || !drSize.Any())
                                    {
                                        continue;
                                    }
                                    dtMainCvTable = drSize.CopyToDataTable();
                                }
                            }

                            // isSizeLimitExceed is passed on as IsLastValveSize, which allows a
                            // row below the required Cv to be accepted on the last candidate.
                            bool bisLoadValveSelectionData = ValveSizeApplicable(dtCvTreeData, dtMainCvTable, iTempRefNum, IsLastRecord, isSizeLimitExceed);
                            if (bisLoadValveSelectionData)
                            {
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    // Both working tables are disposed even if a lookup or conversion in the loop
                    // throws.
                    dtMasterIDKey.Dispose();
                    dtMasterIDKeys2.Dispose();
                }
            }
        }

        /// <summary>
        /// gets which rows in the sizing table has ps and val combination satisfied
        /// </summary>
        /// <param name="dtCvTreeData"></param>
        /// <param name="dtMainCvTable"></param>
        /// <param name="ReferenceNum"></param>
        /// <param name="IsLastRecord"></param>
        /// <param name="IsLastValveSize"></param>
        /// <returns></returns>
        private bool ValveSizeApplicable(DataTable dtCvTreeData, DataTable dtMainCvTable, int ReferenceNum,  bool IsLastRecord, bool IsLastValveSize)
        {
            // An empty or null table, including the case where the last candidate's grid was
            // empty, gives no size.
            if (dtMainCvTable == null || dtMainCvTable.Rows.Count == 0)
            {
                return false;
            }

            // Under custom trim with a real ValveSize value, that value's text is parsed as a
            // number and the row with that BodySizeNum supplies the ValueId stored back on the
            // spec.
            if (CommonShared.IsCustomTrim && SpecSet[AttributesConstants.ValveSize].ValueId > 0 && SpecSet[AttributesConstants.ValveSize].ValueId != 9999)
            {
                double result = 0;
                // The stored text uses "."; it is switched to the current culture's separator so
                // that TryParse, which uses the current culture, reads it.
                if (double.TryParse(CommonShared.GetString(SpecSet[AttributesConstants.ValveSize].ValueId).Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out result))
                {
                    //searchg for row in cv tree data with this pipe size
                    DataRow drTemp = dtMainCvTable.Select("BodySizeNum = " + result.ToString(CultureInfo.InvariantCulture)).FirstOrDefault();
                    if (drTemp != null)
                    {
                        SpecSet[AttributesConstants.ValveSize].ValueId = Convert.ToInt32(drTemp[Convert.ToInt32(AttributesConstants.ValveSize).ToString() + strID]);
                    }
                }
            }

            bool bflg = false;
            // The percent-open limit picks the column that is tested; for example, a limit of 80
            // tests column PO80.
            int flgPercentOpen = ServiceConditions.limitPercentOpen;
            DataTable dtCvIsPossible;
            DataRow[] drIsPossibleRow = null;
            string Query = "";
            // The capacity filter applies only when both ValveSize and its flow coefficient are
            // open to sizing; under custom trim a flow-coefficient ValueId of 9999 leaves the
            // query blank.
            if (SpecSet[AttributesConstants.ValveSizeFlowCoefficient].Status != SpecStatus.Default && SpecSet[AttributesConstants.ValveSize].Status != SpecStatus.Default)
            {
                if (!CommonShared.IsCustomTrim || SpecSet[AttributesConstants.ValveSizeFlowCoefficient].ValueId != 9999)
                {
                    if (IsSpecialTrim)
                    {
                        // Special trim compares against the Cv in the sizing parameters; otherwise
                        // the largest Cv over the service conditions is used. For example, a maxCV
                        // of 12.5 gives " PO80 >= 12.5".
                        Query = " PO" + flgPercentOpen + " >= " + ServiceConditions._sizingParameters.Cv.ToString().Replace(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".");
                    }
                    else
                    {
                        Query = " PO" + flgPercentOpen + " >= " + ServiceConditions.maxCV.ToString().Replace(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".");
                    }
                }
            }

            // A blank query returns every row, so without a capacity filter all rows pass, sorted
            // by LineNum.
            drIsPossibleRow = dtMainCvTable.Select(Query, CommonConstants.CVTreeColumnLineNum + " " + CommonConstants.ASC);

            dtCvIsPossible = dtMainCvTable.Clone();
            DataTable dtCvNoneSizingVariable = dtMainCvTable.Copy();
            // Rows that meet the capacity filter move on; the last candidate falls back to the
            // whole table, and any other candidate fails at once so the caller tries the next
            // master.
            if (drIsPossibleRow != null && drIsPossibleRow.Any())
            {
                dtCvNoneSizingVariable = drIsPossibleRow.CopyToDataTable();
            }
            //for last record. do not further filter. continue.
            else if (IsLastRecord)
            {
                dtCvNoneSizingVariable = dtMainCvTable.Copy();
            }
            else
            {
                return false;
            }

            DataTableExt.ConvertColumnType(dtCvNoneSizingVariable, CommonConstants.CVTreeColumnLineNum, typeof(int)); // avoids a server lock

            // With more than one row left, each sizing-dependent attribute whose status is Default
            // adds "[attribute_ID] = value" to the query, so the row must match the fixed value.
            if (dtCvNoneSizingVariable.Rows.Count > 1)
            {
                for (int sizingAttribCntMain = 0; sizingAttribCntMain < SizingDependentAttributes.Length; sizingAttribCntMain++)
                {
                    int sAttribute = SizingDependentAttributes[sizingAttribCntMain];
                    if (SpecSet[(AttributesConstants)sAttribute] != null && SpecSet[(AttributesConstants)sAttribute].Status == SpecStatus.Default)
                    {
                        if (Query.Trim() != UserMessageConstants.EmptyString)
                        {
                            Query += " AND ";
                        }
                        Query += "[" + sAttribute + "_ID] = " + SpecSet[(AttributesConstants)sAttribute].ValueId;
                    }
                }

                // A Default flow coefficient, other than 9999, is matched the same way through its
                // own ID column.
                if (SpecSet[AttributesConstants.ValveSizeFlowCoefficient] != null && SpecSet[AttributesConstants.ValveSizeFlowCoefficient].Status == SpecStatus.Default && SpecSet[AttributesConstants.ValveSizeFlowCoefficient].ValueId != 9999)
                {
                    if (Query.Trim() != UserMessageConstants.EmptyString)
                    {
                        Query += " AND ";
                    }
                    Query += "[" + (int)AttributesConstants.ValveSizeFlowCoefficient + "_ID] = " + SpecSet[AttributesConstants.ValveSizeFlowCoefficient].ValueId;
                }
            }

            // With a blank query, the earlier row array, taken over the whole table, is reused
            // below.
            if (Query.Trim() != UserMessageConstants.EmptyString)
            {
                drIsPossibleRow = dtCvNoneSizingVariable.Select(Query, CommonConstants.CVTreeColumnLineNum + " " + CommonConstants.ASC);
            }
            else
            {
                dtCvIsPossible = dtCvNoneSizingVariable.Copy();
            }

            // If the attribute filter leaves no row, the unfiltered rows are kept, but only the
            // last candidate goes on; others return false so the next master is tried.
            if (drIsPossibleRow != null && drIsPossibleRow.Any())
            {
                dtCvIsPossible = drIsPossibleRow.CopyToDataTable();
            }
            else
            {
                dtCvIsPossible = dtCvNoneSizingVariable.Copy(); //to maintain the appln to go to next fn. handling in next fn.
                if (!IsLastRecord)
                {
                    return false;//return -> to check next possible sizing combination
                }
            }

            // Rows are ordered by body size and then PO100, both ascending, so the smallest body
            // with the smallest rated Cv is tried first; Field<float> requires both columns to
            // hold float values.
            DataTable dtPossibeMainCvTable = dtCvIsPossible.AsEnumerable().OrderBy(r => r.Field<float>("BodySizeNum")).ThenBy(r => r.Field<float>(CommonConstants.CVTreeColumnPO100)).CopyToDataTable();
            DataTable dtPossibleSortedCvTable = dtPossibeMainCvTable.Copy();
            dtCvIsPossible.Dispose();
            dtPossibeMainCvTable.Dispose();

            if (dtPossibleSortedCvTable != null && dtPossibleSortedCvTable.Rows.Count > 0)
            {
                // Each row is written into ServiceConditions and recalculated before the
                // acceptance test, so a rejected row still leaves its values until a later row
                // replaces them.
                for (int result = 0; result < dtPossibleSortedCvTable.Rows.Count; result++)
                {
                    CommonShared.dtPipeSize_Ref.Select(CommonConstants.CVTreesColumnPipeSizeMM + " = '" + Convert.ToInt32(dtPossibleSortedCvTable.Rows[result]["BodySizeNum"]) + "'").FirstOrDefault();
                    double dResultValveSize = Convert.ToDouble(dtPossibleSortedCvTable.Rows[result]["BodySizeNum"]);
                    // The body size and the PO100 rated Cv go into both the working and the
                    // user-input copies of the sizing data.
                    ServiceConditions.valveSize = ServiceConditions._sizingDataFromUserInput.valveSize = dResultValveSize;
                    ServiceConditions.ratedCV = ServiceConditions._sizingDataFromUserInput.ratedCV = Convert.ToDouble(dtPossibleSortedCvTable.Rows[result][CommonConstants.CVTreeColumnPO100]);

                    if (dtPossibleSortedCvTable.Columns.Contains(Convert.ToInt32(AttributesConstants.ValveSize).ToString() + strID))
                    {
                        ServiceConditions._sizingDataFromUserInput.valveSizeID = Convert.ToInt32(dtPossibleSortedCvTable.Rows[result][Convert.ToInt32(AttributesConstants.ValveSize).ToString() + strID]);
                    }
                    // Unlike the optional columns around it, the flow-coefficient ID column is
                    // read without a check, so it must exist in the table.
                    ServiceConditions.ratedCVID = Convert.ToInt32(dtPossibleSortedCvTable.Rows[result][Convert.ToInt32(AttributesConstants.ValveSizeFlowCoefficient).ToString() + strID]);

                    if (dtPossibleSortedCvTable.Columns.Contains(Convert.ToInt32(AttributesConstants.TrimFlowCharacteristics).ToString() + strID))
                    {
                        ServiceConditions.trim_FlowCharacteristicsID = Convert.ToInt32(dtPossibleSortedCvTable.Rows[result][Convert.ToInt32(AttributesConstants.TrimFlowCharacteristics).ToString() + strID]);
                    }

                    if (dtPossibleSortedCvTable.Columns.Contains(Convert.ToInt32(AttributesConstants.TrimSize).ToString() + strID))
                    {
                        // A TrimSize value of 9999 stores a trim size ID of 0 instead of the row's
                        // ID.
                        if (SpecSet[AttributesConstants.TrimSize] != null && SpecSet[AttributesConstants.TrimSize].ValueId != 9999)
                        {
                            ServiceConditions.trimSizeID = Convert.ToInt32(dtPossibleSortedCvTable.Rows[result][Convert.ToInt32(AttributesConstants.TrimSize).ToString() + strID]);
                        }
                        else
                        {
                            ServiceConditions.trimSizeID = 0;
                        }
                    }

                    if (dtPossibleSortedCvTable.Columns.Contains(Convert.ToInt32(AttributesConstants.FlowDirection).ToString() + strID))
                    {
                        ServiceConditions.flowDirectionID = Convert.ToInt32(dtPossibleSortedCvTable.Rows[result][Convert.ToInt32(AttributesConstants.FlowDirection).ToString() + strID]);
                    }

                    // LineNum and the reference number identify the chosen row; they are set
                    // before ReCalculate, which runs with IsOrificeCalculation turned off.
                    LineNum_FlowCoefficient = Convert.ToInt32(dtPossibleSortedCvTable.Rows[result][CommonConstants.CVTreeColumnLineNum]);
                    ReferenceNum_FlowCoefficient = ReferenceNum;
                    ServiceConditions.IsOrificeCalculation = false;
                    ReCalculate();

                    // A row whose rated Cv is below maxCV while the flow coefficient is open to
                    // sizing is accepted only for the last candidate that also has the size-limit
                    // flag set; otherwise the next, larger row is tried.
                    if (ServiceConditions.ratedCV < ServiceConditions.maxCV && SpecSet[AttributesConstants.ValveSizeFlowCoefficient].Status != SpecStatus.Default)
                    {
                        if (IsLastRecord && IsLastValveSize)
                        {
                            bflg = true;//with mulitple servicse conditons, dtCVTreedata should not refresh till valvesize is the last one in the run
                        }
                        else
                        {
                            bflg = false;
                        }
                    }
                    else
                    {
                        // A row with enough Cv is accepted when ValveSize or its flow coefficient
                        // is Default, under custom trim, for the last candidate or size, or when
                        // the outlet velocity check passes.
                        if (SpecSet[AttributesConstants.ValveSize] != null && SpecSet[AttributesConstants.ValveSize].Status == SpecStatus.Default)
                        {
                            bflg = true;
                        }

                        if (SpecSet[AttributesConstants.ValveSizeFlowCoefficient] != null && SpecSet[AttributesConstants.ValveSizeFlowCoefficient].Status == SpecStatus.Default)
                        {
                            bflg = true;
                        }
                        else if (CommonShared.IsCustomTrim || IsLastValveSize || IsLastRecord || VelocityWithinLimit())
                        {
                            bflg = true;
                        }
                    }

                    if (bflg)
                    {
                        // On acceptance, the row's value ID for each sizing-dependent attribute is
                        // recorded in attribute order, and the loop stops.
                        SizingDependentValues = new int[SizingDependentAttributes.Length]; // assigned here, not outside, so the cv2/pco label is right
                        for (int spcl = 0; spcl < SizingDependentAttributes.Length; spcl++)
                        {
                            int sAttribute = SizingDependentAttributes[spcl];
                            SizingDependentValues[spcl] = Convert.ToInt32(dtPossibleSortedCvTable.Rows[result][Convert.ToInt32(sAttribute).ToString() + strID]);
                        }
                        break;
                    }
                    else if (SizingDependentValues.Length == SizingDependentAttributes.Length)
                    {
                        if (ServiceConditions.ratedCV < ServiceConditions.maxCV || SpecSet[AttributesConstants.ValveSizeFlowCoefficient].Status == SpecStatus.Default)
                        {
                            SizingDependentValues = new int[SizingDependentAttributes.Length]; // assigned here, not outside, so the cv2/pco label is right
                            for (int spcl = 0; spcl < SizingDependentAttributes.Length; spcl++)
                            {
                                int sAttribute = SizingDependentAttributes[spcl];
                                SizingDependentValues[spcl] = Convert.ToInt32(dtPossibleSortedCvTable.Rows[result][Convert.ToInt32(sAttribute).ToString() + strID]);
                            }
                        }
                    }
                }
            }

            // True only when a row was accepted; the caller then stops trying further masters.
            return bflg;
        }

        /// <summary>
        /// Checks if the outlet velocity is within the liquid, flashing and gas velocity tolerances
        /// </summary>
        /// <returns></returns>
        private bool VelocityWithinLimit()
        {
            // A tolerance of zero or less is replaced by a default and written back, so later
            // calls see the default too.
            if(LiquidVelocityTolerance <= 0)
            {
                LiquidVelocityTolerance = 17;
            }
            if(FlashingVelocityTolerance <= 0)
            {
                FlashingVelocityTolerance = 180;
            }

            if(GasVelocityTolerance <= 0)
            {
                GasVelocityTolerance = Convert.ToDecimal(0.3);
            }
            

            //liquid velocity tolerance in the unit of the outlet velocity
            double dLiqVelocityTolerance = UOMConversion.UnitConversion.ConvertVelocity(Convert.ToDouble(LiquidVelocityTolerance),this.VelocityUnit, ServiceConditions[0].VelocityValveOutlet.uomId);
            double dMaxSingleOutVelocity = ServiceConditions.Max(s => s.VelocityValveOutlet.value);
            double dMaxDoubleOutVelocity = ServiceConditions.Max(s => s.MachValveOutlet.value);
            double dmaxcavstatus = ServiceConditions.Max(s => s.Status);

            bool isVelocityInLimit = true;
            double dFlashingVelocityTolerance = 0;
            dFlashingVelocityTolerance = UOMConversion.UnitConversion.ConvertVelocity(Convert.ToDouble(FlashingVelocityTolerance), this.VelocityUnit, ServiceConditions[0].VelocityValveOutlet.uomId);

            // Only service conditions that exist and did not fail are checked; states other than
            // 8001 and 8002 are not checked at all.
            for (int i = 0; i <= CommonShared.MaxServiceConditions - 1; i++)
            {
                if (ServiceConditions[i].ServiceConditionExist && ServiceConditions[i].ServiceCond_Fail == false)
                {
                    double outletVelocityLimit = 0;
                    // For state 8001, a Status of 5 uses the flashing tolerance and any other
                    // Status uses the liquid tolerance.
                    if (ServiceConditions[i].FluidStateID_Cond == 8001)
                    {
                        if (ServiceConditions[i].FluidStateID_Cond == 8001 && ServiceConditions[i].Status == 5)
                        {
                            outletVelocityLimit = dFlashingVelocityTolerance;
                        }
                        else
                        {
                            outletVelocityLimit = dLiqVelocityTolerance;
                        }

                        // Any one condition over its limit makes the whole check fail; for
                        // example, a converted limit of 17 against an outlet velocity of 18 fails.
                        if (ServiceConditions[i].VelocityValveOutlet.value > outletVelocityLimit)
                        {
                            isVelocityInLimit = false;
                        }
                    }
                    else if (ServiceConditions[i].FluidStateID_Cond == 8002)
                    {
                        // For state 8002, the Mach number at the outlet is compared directly with
                        // the gas tolerance, with no unit conversion.
                        if (ServiceConditions[i].MachValveOutlet.value > Convert.ToDouble(GasVelocityTolerance))
                        {
                            isVelocityInLimit = false;
                        }
                    }
                }
            }

            // Returns true when no checked condition exceeds its limit, including when no
            // condition is checked.
            return isVelocityInLimit;
        }

        /// <summary>
        /// Checks if Declared noise > allowed noise for any of the service condition
        /// </summary>
        private bool CavNoiseKEWithinLimit()
        {
            bool isCavNoiseKEWithinLimit = true;
            // A rated Cv of 1.3 or less passes without any noise or kinetic energy test.
            if (ServiceConditions.ratedCV <= 1.3)
            {
                return true;
            }

            //Noise and KE are not validated when the acoustic specification ('NoiseAtmosDist3Ft') is default
            if (SpecSet.Count > 0 && SpecSet[AttributesConstants.NoiseAtmosDist3Ft] != null && SpecSet[AttributesConstants.NoiseAtmosDist3Ft].Status == SpecStatus.Default)
            {
                return true;
            }

            double dMaxServiceDeclaredNoise = ServiceConditions.Max(s => s.Noise.value);
            // Additional attenuation is subtracted from the largest declared noise; for example,
            // 88 minus 5 gives 83, which passes against an allowed 85.
            double dMaxServiceDecNoiseAfterAdditionalAttenuation = dMaxServiceDeclaredNoise - Convert.ToDouble(AdditionalAttenuation);
            double dMaxServiceKE = ServiceConditions.Max(s => s.KE.value);
            // The subcritical kinetic energy tolerance is the default limit.
            double dProjectKE = Convert.ToDouble(KineticEnergyforsubcriticalflowsTolerance);

            //if sizing warning id 2 is present, the critical flow KE tolerance applies
            string[] sizingWarningIds = new string[20];
            for (int i = 0; i <= CommonShared.MaxServiceConditions - 1; i++)
            {
                if (ServiceConditions[i].ServiceConditionExist && ServiceConditions[i].SizingWarningIDs.Trim() != string.Empty)
                {
                    // Each existing condition with warnings replaces the list, so the list tested
                    // below is that of the last such condition, with spaces around each ID
                    // removed.
                    sizingWarningIds = ServiceConditions[i].SizingWarningIDs.Split(',');
                    for (int z = 0; z <= sizingWarningIds.Length - 1; z++)
                    {
                        sizingWarningIds[z] = sizingWarningIds[z].TrimStart().TrimEnd();
                    }
                }
            }

            if (sizingWarningIds.Length > 0)
            {
                // The comparison uses the text "2"; slots that stay null in the initial array
                // never match.
                if (sizingWarningIds.Contains(2.ToString()))
                {
                    dProjectKE = Convert.ToDouble(KineticEnergyforcriticalflowsTolerance);
                }
            }

            for (int i = 0; i <= CommonShared.MaxServiceConditions - 1; i++)
            {
                if (ServiceConditions[i].ServiceConditionExist && ServiceConditions[i].ServiceCond_Fail == false)
                {
                    // Any existing, non-failed condition with a Status of 6 or more fails the
                    // check, and so do the noise and kinetic energy maxima once any such condition
                    // exists.
                    if ((ServiceConditions[i].Status >= 6) || dMaxServiceDecNoiseAfterAdditionalAttenuation > Convert.ToDouble(MaxAllowableNoise) || dMaxServiceKE > dProjectKE)
                    {
                        return false;
                    }
                }
            }

            // Reached when every checked condition passes or when no condition exists or all have
            // failed.
            return isCavNoiseKEWithinLimit;
        }

        #endregion Private Methods
    }
}
