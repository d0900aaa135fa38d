/*
 * Builds the valve selection grid for a product's Cv curves and prepares the service conditions
 * for sizing. CvData_Whole lays out one column schema from the product's PM and SM attributes.
 * Then, for each ReferenceNum and MasterID in the Cv tree, FillValveSelectionGridWhole fills a
 * fresh clone of that schema with one row per admitted coefficient row, and the results are
 * stacked. A row is admitted only when IsAttrValueFromSpecSet finds every attribute/value pair of
 * the curve and line among SpecSet's options, and BodySizeNum turns the body size text into a
 * sortable number. ReCalculate copies the model, spec values and tolerances into
 * ServiceConditions, resolves the product through AssignProductID, runs the sizing and converts
 * travel into the user's unit.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using Shared;
using System.Windows.Forms;
using BL.Common;
using System.Globalization;
using UOMConversion;
using static Shared.CommonShared;

namespace BL.CPQ
{
    public partial class LineItemBL : BaseBL, ILineItemBL
    {   
        

        /// <summary>
        /// Returns null when the PM or SM attribute table for ServiceConditions.ProductID is null
        /// or empty. Returns an empty table with the full schema when no curve yields a row, and
        /// otherwise every admitted row sorted by MasterSeq. Tree rows come from the ProductID
        /// argument but columns come from ServiceConditions.ProductID, so every attribute the
        /// filled rows carry needs a column built from the latter, or the row indexer throws while
        /// filling.
        /// </summary>
        public System.Data.DataTable CvData_Whole(int ProductID)
        {
            System.Data.DataTable dtValveItem = null;
            System.Data.DataTable dtCvTreeData = CommonBL.getCvTreeData(ProductID);
            System.Data.DataTable dtAttributes_PM = CommonBL.GetAttributesPM(ProductID);
            System.Data.DataView view = dtCvTreeData.DefaultView;
            // Distinct ReferenceNum values of the tree; each one drives one pass of the loop
            // below.
            System.Data.DataTable dtRefNums = view.ToTable(true, "ReferenceNum");

            System.Data.DataTable dtValveSelection = new System.Data.DataTable();
            // The column schema is built from ServiceConditions.ProductID, not from the ProductID
            // argument.
            System.Data.DataTable dtAttributes_PM_PFArrangement = CommonBL.GetAttributesPM(ServiceConditions.ProductID);
            System.Data.DataTable dtAttributes_SM = CommonBL.GetAttributesSM(ServiceConditions.ProductID);

            if (dtAttributes_PM_PFArrangement != null && dtAttributes_PM_PFArrangement.Rows.Count > 0 && dtAttributes_SM != null && dtAttributes_SM.Rows.Count > 0)
            {
                // The leading columns are fixed: the three keys, LineNum, and a valve size text
                // column named by GetString(9042); MasterSeq becomes the sort key at the end.
                string sValveSizeCol = GetString(9042);
                dtValveSelection.Columns.Add("MasterSeq", typeof(float));
                dtValveSelection.Columns.Add("MasterID", typeof(float));
                dtValveSelection.Columns.Add("ReferenceNum", typeof(float));
                dtValveSelection.Columns.Add("LineNum", typeof(string));
                dtValveSelection.Columns.Add(sValveSizeCol, typeof(string));
                using (dtAttributes_PM_PFArrangement)
                {
                    foreach (System.Data.DataRow drAttrToAdd in dtAttributes_PM_PFArrangement.Rows)
                    {
                        // Each attribute gets a pair of columns: one named by its localized name
                        // that holds the value text, and one named AttributeID + strID that holds
                        // the numeric ValueID. When the name is already a column, neither column
                        // is added, so a pair never appears twice.
                        string strAttr = GetString(CurrentLanguage, System.Convert.ToInt32(drAttrToAdd["AttributeID"]));
                        if (!dtValveSelection.Columns.Contains(strAttr))
                        {
                            dtValveSelection.Columns.Add(strAttr, typeof(string));
                            dtValveSelection.Columns.Add((System.Convert.ToString(drAttrToAdd["AttributeID"]) + strID), typeof(int));
                        }
                    }
                }

                using (dtAttributes_SM)
                {
                    foreach (System.Data.DataRow drAttrToAdd in dtAttributes_SM.Rows)
                    {
                        //Create dt columns for SM attributes
                        string strAttr = GetString(CurrentLanguage, System.Convert.ToInt32(drAttrToAdd["AttributeID"]));
                        // SM attributes follow the PM ones; an attribute already added from PM
                        // adds nothing here.
                        if (!dtValveSelection.Columns.Contains(strAttr))
                        {
                            dtValveSelection.Columns.Add(strAttr, typeof(string));
                            dtValveSelection.Columns.Add((System.Convert.ToString(drAttrToAdd["AttributeID"]) + strID), typeof(int));
                        }
                    }
                }

                //Add body size columns
                string sBodySizeCol = GetString(1046);
                // BodySizeNum holds the numeric form of the body size text, so sizes can be sorted
                // by number rather than as text. The body size text and id columns are added only
                // when the attribute loops did not already create the id column.
                dtValveSelection.Columns.Add("BodySizeNum", typeof(float));
                if (!dtValveSelection.Columns.Contains(1046 + strID))
                {
                    dtValveSelection.Columns.Add(sBodySizeCol, typeof(string));
                    dtValveSelection.Columns.Add(1046 + strID, typeof(int));
                }
                //Add Rated Cv id column
                if (!dtValveSelection.Columns.Contains((int)Attributes.ValveSizeFlowCoefficient + strID))
                {
                    // Filled from the RatedCvID of each coefficient row.
                    dtValveSelection.Columns.Add((int)Attributes.ValveSizeFlowCoefficient + strID, typeof(int));
                }

                //Add Travel columns
                dtValveSelection.Columns.Add("PO10", typeof(float));
                dtValveSelection.Columns.Add("PO20", typeof(float));
                dtValveSelection.Columns.Add("PO30", typeof(float));
                dtValveSelection.Columns.Add("PO40", typeof(float));
                dtValveSelection.Columns.Add("PO50", typeof(float));
                dtValveSelection.Columns.Add("PO60", typeof(float));
                dtValveSelection.Columns.Add("PO70", typeof(float));
                dtValveSelection.Columns.Add("PO80", typeof(float));
                dtValveSelection.Columns.Add("PO90", typeof(float));
                dtValveSelection.Columns.Add("PO100", typeof(float));

                // The ten PO columns above are copied one to one from the matching fields of each
                // coefficient row.
                int iMasterID = 0;
                int iRefNum = 0;
                if (dtRefNums != null && dtRefNums.Rows.Count > 0)
                {
                    // Each ReferenceNum's tree rows are split by distinct MasterID, and each
                    // MasterID becomes one call that fills a fresh clone of the schema.
                    for (int i = 0; i < dtRefNums.Rows.Count; i++)
                    {
                        DataRow[] drs = dtCvTreeData.Select("ReferenceNum = " + dtRefNums.Rows[i]["ReferenceNum"]);
                        DataTable dtCvtreeCur = drs.CopyToDataTable();

                        if ((dtCvtreeCur != null) && (dtCvtreeCur.Rows.Count > 0))
                        {
                            DataView viewCurCvTree = dtCvtreeCur.DefaultView;
                            DataTable dtMasterIDs = viewCurCvTree.ToTable(true, "MasterID");

                            if ((dtMasterIDs != null) && (dtMasterIDs.Rows.Count > 0))
                            {
                                using (dtMasterIDs)
                                {
                                    for (int iMasterIDIdx = 0; iMasterIDIdx < dtMasterIDs.Rows.Count; iMasterIDIdx++)
                                    {
                                        // iRefNum is the same for every MasterID of this pass; it
                                        // is read from the first row of the subset.
                                        iRefNum = Convert.ToInt32(dtCvtreeCur.Rows[0]["ReferenceNum"]);
                                        iMasterID = Convert.ToInt32(dtMasterIDs.Rows[iMasterIDIdx]["MasterID"]);

                                        // The first non-empty result becomes dtValveItem, and an
                                        // empty first result is replaced by the next call. Later
                                        // non-empty results are merged in. The clone has no
                                        // primary key, so Merge appends the child rows instead of
                                        // matching them against existing ones.
                                        if ((dtValveItem == null) || (dtValveItem.Rows.Count <= 0))
                                        {
                                            // The whole tree is passed, not the per-ReferenceNum
                                            // subset; the callee selects the MasterID's rows
                                            // itself.
                                            dtValveItem = FillValveSelectionGridWhole(dtCvTreeData, dtValveSelection.Clone(), iRefNum, iMasterID, true);
                                        }
                                        else
                                        {
                                            DataTable dtChild = FillValveSelectionGridWhole(dtCvTreeData, dtValveSelection.Clone(), iRefNum, iMasterID, true);
                                            if (dtChild != null && dtChild.Rows.Count > 0)
                                            {
                                                using (dtChild)
                                                {
                                                    dtValveItem.Merge(dtChild);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Rows are stacked in ReferenceNum then MasterID order; this sort puts them in
                // MasterSeq order instead. If no curve produced a row, an empty table with the
                // same columns is returned.
                if (dtValveItem == null || dtValveItem.Rows.Count <= 0)
                    return dtValveSelection.Clone();
                // LINQ OrderBy is stable, so rows with the same MasterSeq keep their stacked order
                // of ReferenceNum, MasterID and line.
                DataTable dtorderby = dtValveItem.AsEnumerable().OrderBy(r => r.Field<float?>("MasterSeq")).CopyToDataTable();
                dtValveItem = dtorderby.Copy();
                return dtValveItem;
            }
            // Reached only when the PM or SM attribute table is null or empty, so callers must
            // tell null apart from an empty table.
            return null;
        }

        /// <summary>
        /// Fills a table for one ReferenceNum and MasterID, like FillValveSelectionGridWhole, but
        /// builds the columns itself. They come from every AttributeID in dtCvTreeData plus every
        /// AttributeID in RefNum's attribute values, so the schema can differ between calls.
        /// Returns null when RefNum has no attribute values, and otherwise a table that may have no
        /// rows.
        /// </summary>
        private DataTable FillValveSelectionGrid(DataTable dtCvTreeData, int RefNum, int MasterID, bool IsForTrimCvUI)
        {
            System.Data.DataTable dtValveItem = null;

            int intColCntr = 0;
            int intNumOfAttrib = 0;

            // Attribute/value pairs per LineNum for this ReferenceNum.
            System.Data.DataTable dtAttrValues = CommonBL.getAttrValueData(RefNum);

            int iMasterSeq = 0;
            if ((dtAttrValues != null) && (dtAttrValues.Rows.Count > 0))
            {
                using (dtAttrValues)
                {
                    // Coefficient rows per LineNum for this ReferenceNum, with CoeffID, RatedCvID
                    // and the ten PO values.
                    System.Data.DataTable dtCvData = CommonBL.getCvData(RefNum);

                    DataView viewCvTree = dtCvTreeData.DefaultView;
                    DataTable dtAllInstrumentAttributeIDs = viewCvTree.ToTable(true, "AttributeID");
                    DataView viewValve = dtAttrValues.DefaultView;
                    DataTable dtAttributeIDsPM = viewValve.ToTable(true, "AttributeID");
                    // The sort is set before ToTable(true, ...), so the distinct LineNum list is
                    // ascending and rows come out in line order within the curve.
                    viewValve.Sort = "LineNum ASC";
                    DataTable dtLineNums = viewValve.ToTable(true, "LineNum");

                    dtValveItem = new System.Data.DataTable();
                    string sValveSizeCol = GetString(9042);

                    dtValveItem.Columns.Add("MasterSeq", typeof(float));
                    dtValveItem.Columns.Add("MasterID", typeof(float));
                    dtValveItem.Columns.Add("ReferenceNum", typeof(float));
                    dtValveItem.Columns.Add("LineNum", typeof(string));
                    dtValveItem.Columns.Add(sValveSizeCol, typeof(string));
                    intColCntr++;
                    intNumOfAttrib++;

                    using (dtAllInstrumentAttributeIDs)
                    {
                        if ((dtAllInstrumentAttributeIDs != null) && (dtAllInstrumentAttributeIDs.Rows.Count > 0))
                        {
                            foreach (DataRow drAttrToAdd in dtAllInstrumentAttributeIDs.Rows)
                            {
                                string strAttr = GetString(CurrentLanguage, Convert.ToInt32(drAttrToAdd["AttributeID"]));
                                if (!dtValveItem.Columns.Contains(strAttr))
                                {
                                    dtValveItem.Columns.Add(strAttr, typeof(string));
                                    dtValveItem.Columns.Add((Convert.ToString(drAttrToAdd["AttributeID"]) + strID), typeof(int));
                                }
                                intColCntr += 2;
                                intNumOfAttrib += 2;
                            }
                        }
                    }

                    using (dtAttributeIDsPM)
                    {
                        if ((dtAttributeIDsPM != null) && (dtAttributeIDsPM.Rows.Count > 0))
                        {
                            foreach (DataRow drAttrToAdd in dtAttributeIDsPM.Rows)
                            {
                                string strAttr = GetString(CurrentLanguage, Convert.ToInt32(drAttrToAdd["AttributeID"]));
                                if (!dtValveItem.Columns.Contains(strAttr))
                                {
                                    dtValveItem.Columns.Add(strAttr, typeof(string));
                                    dtValveItem.Columns.Add((Convert.ToString(drAttrToAdd["AttributeID"]) + strID), typeof(int));
                                }
                                intColCntr += 2;
                                intNumOfAttrib += 2;
                            }
                        }
                    }

                    //Add body size columns
                    string sBodySizeCol = GetString(1046);
                    intNumOfAttrib++;

                    dtValveItem.Columns.Add("BodySizeNum", typeof(float));
                    if (!dtValveItem.Columns.Contains(1046 + strID))
                    {
                        dtValveItem.Columns.Add(sBodySizeCol, typeof(string));
                        dtValveItem.Columns.Add(1046 + strID, typeof(int));
                    }

                    //Add Rated Cv id column
                    if (!dtValveItem.Columns.Contains((int)Attributes.ValveSizeFlowCoefficient + strID))
                    {
                        dtValveItem.Columns.Add((int)Attributes.ValveSizeFlowCoefficient + strID, typeof(int));
                    }

                    dtValveItem.Columns.Add("PO10", typeof(float));
                    dtValveItem.Columns.Add("PO20", typeof(float));
                    dtValveItem.Columns.Add("PO30", typeof(float));
                    dtValveItem.Columns.Add("PO40", typeof(float));
                    dtValveItem.Columns.Add("PO50", typeof(float));
                    dtValveItem.Columns.Add("PO60", typeof(float));
                    dtValveItem.Columns.Add("PO70", typeof(float));
                    dtValveItem.Columns.Add("PO80", typeof(float));
                    dtValveItem.Columns.Add("PO90", typeof(float));
                    dtValveItem.Columns.Add("PO100", typeof(float));

                    intColCntr += 12;
                    int iRowIdx = 0;

                    // The tree rows of this curve. MasterSeq is read from the first of them, so
                    // the MasterID must occur in dtCvTreeData or drCur[0] throws.
                    DataRow[] drCur = dtCvTreeData.Select("MasterID = " + MasterID);
                    iMasterSeq = Convert.ToInt32(drCur[0]["MasterSeq"]);

                    DataTable dtcurCurveAttributes = drCur.CopyToDataTable();
                    DataView vMasterTable = dtcurCurveAttributes.DefaultView;
                    // The curve's own attribute/value pairs, shared by every line of this curve.
                    DataTable dtMasterTable = vMasterTable.ToTable(false, "attributeid", "valueid");
                    using (dtMasterTable)
                    {
                        DataTable dtAttrValuesAttributeCurve = drCur.CopyToDataTable();

                        foreach (DataRow item in dtLineNums.Rows)
                        {
                            // A line's pairs are appended to a copy of the curve's pairs. Neither
                            // table has a primary key, so Merge appends, and a pair listed in both
                            // appears twice.
                            DataRow[] drAttrValues = dtAttrValues.Select("LineNum = " + item["LineNum"]);
                            DataTable dtAttrValuesCur = drAttrValues.CopyToDataTable();
                            DataView vAttrValueTable = dtAttrValuesCur.DefaultView;
                            DataTable dtAttrValueCurTable = vAttrValueTable.ToTable(false, "attributeid", "valueid");

                            DataTable dtAttrValuesAll = null;
                            using (dtAttrValueCurTable)
                            {
                                dtAttrValuesAttributeCurve = drAttrValues.CopyToDataTable();
                                dtAttrValuesAll = dtMasterTable.Copy();
                                dtAttrValuesAll.Merge(dtAttrValueCurTable);
                            }
                            dtAttrValuesAttributeCurve.Dispose();

                            DataRow[] drCoeffs;
                            using (dtCvData)
                            {
                                // With Method1 in the trim UI, every coefficient row of the line
                                // is used; otherwise only the row with CoeffID 8006 is used.
                                if (IsForTrimCvUI && Shared.CommonShared.FlowCoeffTableMethod == Shared.FlowCoeffTableMethod.Method1)
                                {
                                    drCoeffs = dtCvData.Select("LineNum = " + item["LineNum"]);
                                }
                                else
                                {
                                    drCoeffs = dtCvData.Select("LineNum = " + item["LineNum"] + " AND CoeffID = " + 8006);
                                }
                            }
                            double dblBodySizeNum = 0.0;
                            for (int rowCoeff = 0; rowCoeff < drCoeffs.Length; rowCoeff++)
                            {
                                // The check depends only on the line's pairs, not on rowCoeff, so
                                // it admits either all of the line's coefficient rows or none of
                                // them.
                                if (IsAttrValueFromSpecSet(dtAttrValuesAll))
                                {
                                    // Rows[iRowIdx] is the row just added, because iRowIdx counts
                                    // only the rows added here to a table that starts empty.
                                    dtValveItem.Rows.Add(dtValveItem.NewRow());

                                    dtValveItem.Rows[iRowIdx]["MasterSeq"] = iMasterSeq;
                                    dtValveItem.Rows[iRowIdx]["MasterID"] = MasterID;
                                    dtValveItem.Rows[iRowIdx]["ReferenceNum"] = RefNum;

                                    dtValveItem.Rows[iRowIdx]["LineNum"] = drCoeffs[rowCoeff]["LineNum"];
                                    dtValveItem.Rows[iRowIdx]["PO10"] = drCoeffs[rowCoeff]["PO10"];
                                    dtValveItem.Rows[iRowIdx]["PO20"] = drCoeffs[rowCoeff]["PO20"];
                                    dtValveItem.Rows[iRowIdx]["PO30"] = drCoeffs[rowCoeff]["PO30"];
                                    dtValveItem.Rows[iRowIdx]["PO40"] = drCoeffs[rowCoeff]["PO40"];
                                    dtValveItem.Rows[iRowIdx]["PO50"] = drCoeffs[rowCoeff]["PO50"];
                                    dtValveItem.Rows[iRowIdx]["PO60"] = drCoeffs[rowCoeff]["PO60"];
                                    dtValveItem.Rows[iRowIdx]["PO70"] = drCoeffs[rowCoeff]["PO70"];
                                    dtValveItem.Rows[iRowIdx]["PO80"] = drCoeffs[rowCoeff]["PO80"];
                                    dtValveItem.Rows[iRowIdx]["PO90"] = drCoeffs[rowCoeff]["PO90"];
                                    dtValveItem.Rows[iRowIdx]["PO100"] = drCoeffs[rowCoeff]["PO100"];
                                    dtValveItem.Rows[iRowIdx][(int)Attributes.ValveSizeFlowCoefficient + strID] = drCoeffs[rowCoeff]["RatedCvID"];

                                    if (IsForTrimCvUI)
                                    {
                                        // The valve size column shows the text for the
                                        // coefficient's CoeffID and stays empty outside the trim
                                        // UI.
                                        dtValveItem.Rows[iRowIdx][sValveSizeCol] = GetString(Convert.ToInt32(drCoeffs[rowCoeff]["CoeffID"]));
                                    }
                                    for (int rowAttr = 0; rowAttr < dtAttrValuesAll.Rows.Count; rowAttr++)
                                    {
                                        // In Method1, rows whose CoeffID is not 8006 get blank
                                        // attribute text, so a line's attribute values are shown
                                        // once, on its 8006 row; the id columns are still filled
                                        // for every row.
                                        if (IsForTrimCvUI && Shared.CommonShared.FlowCoeffTableMethod == Shared.FlowCoeffTableMethod.Method1 && (Convert.ToInt32(drCoeffs[rowCoeff]["CoeffID"]) != 8006))
                                        {
                                            dtValveItem.Rows[iRowIdx][GetString(CurrentLanguage, Convert.ToInt32(dtAttrValuesAll.Rows[rowAttr]["AttributeID"]))] = "";
                                        }
                                        else
                                        {
                                            dtValveItem.Rows[iRowIdx][GetString(CurrentLanguage, Convert.ToInt32(dtAttrValuesAll.Rows[rowAttr]["AttributeID"]))] = GetString(CurrentLanguage, Convert.ToInt32(dtAttrValuesAll.Rows[rowAttr]["ValueID"]));
                                            // The body size attribute holds the size text; its number feeds
                                            // BodySizeNum so the column can be sorted numerically.
                                            if (Convert.ToInt32(dtAttrValuesAll.Rows[rowAttr]["AttributeID"]) == (int)Attributes.BodySize)
                                            {
                                                dblBodySizeNum = BodySizeNum(dtValveItem.Rows[iRowIdx][GetString(CurrentLanguage, (int)Attributes.BodySize)].ToString());
                                            }
                                        }
                                        dtValveItem.Rows[iRowIdx][Convert.ToString(dtAttrValuesAll.Rows[rowAttr]["AttributeID"]) + strID] = Convert.ToInt32(dtAttrValuesAll.Rows[rowAttr]["ValueID"]);
                                        // dblBodySizeNum is set up once per line, so rows with no
                                        // body size attribute carry a value left over from an earlier
                                        // coefficient row of the same line, or 0.
                                        dtValveItem.Rows[iRowIdx]["BodySizeNum"] = dblBodySizeNum;
                                    }
                                    iRowIdx++;
                                }
                            }
                        }
                    }
                }
            }
            return dtValveItem;
        }

        /// <summary>
        /// Replaces each '*' with a space and trims the ends, so "***6" becomes "6", while a star
        /// between characters leaves an inner space. The cleaned text then passes through
        /// ChangeSizeFormate and SetCulture_ConvertDouble to give the number.
        /// </summary>
        public double BodySizeNum(string ValveSize)
        {
            double bodyNumd = 0.0;
            string bodyNum = ValveSize;
            if (bodyNum.Contains("*"))
            {
                bodyNum = bodyNum.Replace('*', ' ');
                bodyNum = bodyNum.Trim();
            }

            bodyNum = ChangeSizeFormate(bodyNum);
            bodyNumd = SetCulture_ConvertDouble(bodyNum);
            return bodyNumd;
        }

        /// <summary>
        /// Fills the empty table it is given with the rows of one curve (RefNum, MasterID) and
        /// returns that same table. The caller supplies the schema, so every AttributeID in the
        /// curve's and the lines' pairs must name a column there, or the DataRow indexer throws.
        /// When RefNum has no attribute values, the table comes back unchanged and empty.
        /// </summary>
        private DataTable FillValveSelectionGridWhole(DataTable dtCvTreeData, DataTable dtValveSelection, int RefNum, int MasterID, bool IsForTrimCvUI)
        {
            System.Data.DataTable dtAttrValues = CommonBL.getAttrValueData(RefNum);
            int iMasterSeq = 0;

            if ((dtAttrValues != null) && (dtAttrValues.Rows.Count > 0))
            {
                using (dtAttrValues)
                {
                    System.Data.DataTable dtCvData = CommonBL.getCvData(RefNum);

                    DataView viewValve = dtAttrValues.DefaultView;
                    viewValve.Sort = "LineNum ASC";
                    DataTable dtLineNums = viewValve.ToTable(true, "LineNum");

                    string sValveSizeCol = GetString(9042);

                    int iRowIdx = 0;
                    // MasterID is looked up across the whole tree passed in, and the curve's
                    // MasterSeq is read from its first row.
                    DataRow[] drCur = dtCvTreeData.Select("MasterID = " + MasterID);
                    iMasterSeq = Convert.ToInt32(drCur[0]["MasterSeq"]);

                    DataTable dtcurCurveAttributes = drCur.CopyToDataTable();
                    DataView vMasterTable = dtcurCurveAttributes.DefaultView;
                    // The curve's attribute/value pairs, which are prefixed to every line's pairs
                    // below.
                    DataTable dtMasterTable = vMasterTable.ToTable(false, "attributeid", "valueid");
                    using (dtMasterTable)
                    {
                        DataTable dtAttrValuesAttributeCurve = drCur.CopyToDataTable();

                        foreach (DataRow item in dtLineNums.Rows)
                        {
                            DataRow[] drAttrValues = dtAttrValues.Select("LineNum = " + item["LineNum"]);
                            DataTable dtAttrValuesCur = drAttrValues.CopyToDataTable();
                            DataView vAttrValueTable = dtAttrValuesCur.DefaultView;
                            DataTable dtAttrValueCurTable = vAttrValueTable.ToTable(false, "attributeid", "valueid");

                            DataTable dtAttrValuesAll = null;
                            using (dtAttrValueCurTable)
                            {
                                dtAttrValuesAttributeCurve = drAttrValues.CopyToDataTable();
                                dtAttrValuesAll = dtMasterTable.Copy();
                                dtAttrValuesAll.Merge(dtAttrValueCurTable);
                            }
                            dtAttrValuesAttributeCurve.Dispose();

                            DataRow[] drCoeffs;
                            using (dtCvData)
                            {
                                // Method1 in the trim UI takes all of the line's coefficient rows;
                                // otherwise only CoeffID 8006 is taken.
                                if (IsForTrimCvUI && Shared.CommonShared.FlowCoeffTableMethod == Shared.FlowCoeffTableMethod.Method1)
                                {
                                    drCoeffs = dtCvData.Select("LineNum = " + item["LineNum"]);
                                }
                                else
                                {
                                    drCoeffs = dtCvData.Select("LineNum = " + item["LineNum"] + " AND CoeffID = " + 8006);
                                }
                            }
                            // Reset for each line, so a line's rows never take a body size from an
                            // earlier line.
                            double dblBodySizeNum = 0.0;
                            for (int rowCoeff = 0; rowCoeff < drCoeffs.Length; rowCoeff++)
                            {
                                if (IsAttrValueFromSpecSet(dtAttrValuesAll))
                                {
                                    // The passed table must start empty, because rows are
                                    // addressed by iRowIdx counted from zero.
                                    dtValveSelection.Rows.Add(dtValveSelection.NewRow());

                                    dtValveSelection.Rows[iRowIdx]["MasterSeq"] = iMasterSeq;
                                    dtValveSelection.Rows[iRowIdx]["MasterID"] = MasterID;
                                    dtValveSelection.Rows[iRowIdx]["ReferenceNum"] = RefNum;

                                    dtValveSelection.Rows[iRowIdx]["LineNum"] = drCoeffs[rowCoeff]["LineNum"];
                                    dtValveSelection.Rows[iRowIdx]["PO10"] = drCoeffs[rowCoeff]["PO10"];
                                    dtValveSelection.Rows[iRowIdx]["PO20"] = drCoeffs[rowCoeff]["PO20"];
                                    dtValveSelection.Rows[iRowIdx]["PO30"] = drCoeffs[rowCoeff]["PO30"];
                                    dtValveSelection.Rows[iRowIdx]["PO40"] = drCoeffs[rowCoeff]["PO40"];
                                    dtValveSelection.Rows[iRowIdx]["PO50"] = drCoeffs[rowCoeff]["PO50"];
                                    dtValveSelection.Rows[iRowIdx]["PO60"] = drCoeffs[rowCoeff]["PO60"];
                                    dtValveSelection.Rows[iRowIdx]["PO70"] = drCoeffs[rowCoeff]["PO70"];
                                    dtValveSelection.Rows[iRowIdx]["PO80"] = drCoeffs[rowCoeff]["PO80"];
                                    dtValveSelection.Rows[iRowIdx]["PO90"] = drCoeffs[rowCoeff]["PO90"];
                                    dtValveSelection.Rows[iRowIdx]["PO100"] = drCoeffs[rowCoeff]["PO100"];
                                    dtValveSelection.Rows[iRowIdx][(int)Attributes.ValveSizeFlowCoefficient + strID] = drCoeffs[rowCoeff]["RatedCvID"];

                                    if (IsForTrimCvUI)
                                    {
                                        // The valve size column gets the CoeffID's text only in
                                        // the trim UI.
                                        dtValveSelection.Rows[iRowIdx][sValveSizeCol] = GetString(Convert.ToInt32(drCoeffs[rowCoeff]["CoeffID"]));
                                    }
                                    for (int rowAttr = 0; rowAttr < dtAttrValuesAll.Rows.Count; rowAttr++)
                                    {
                                        if (IsForTrimCvUI && Shared.CommonShared.FlowCoeffTableMethod == Shared.FlowCoeffTableMethod.Method1 && (Convert.ToInt32(drCoeffs[rowCoeff]["CoeffID"]) != 8006))
                                        {
                                            dtValveSelection.Rows[iRowIdx][GetString(CurrentLanguage, Convert.ToInt32(dtAttrValuesAll.Rows[rowAttr]["AttributeID"]))] = "";
                                        }
                                        else
                                        {
                                            dtValveSelection.Rows[iRowIdx][GetString(CurrentLanguage, Convert.ToInt32(dtAttrValuesAll.Rows[rowAttr]["AttributeID"]))] = GetString(CurrentLanguage, Convert.ToInt32(dtAttrValuesAll.Rows[rowAttr]["ValueID"]));
                                            // The number is parsed from the body size text just
                                            // written, so the text column of Attributes.BodySize
                                            // must exist in the schema.
                                            if (Convert.ToInt32(dtAttrValuesAll.Rows[rowAttr]["AttributeID"]) == (int)Attributes.BodySize)
                                            {
                                                dblBodySizeNum = BodySizeNum(dtValveSelection.Rows[iRowIdx][GetString(CurrentLanguage, (int)Attributes.BodySize)].ToString());
                                            }
                                        }
                                        // The id column gets the ValueID even when the text is
                                        // blanked.
                                        dtValveSelection.Rows[iRowIdx][Convert.ToString(dtAttrValuesAll.Rows[rowAttr]["AttributeID"]) + strID] = Convert.ToInt32(dtAttrValuesAll.Rows[rowAttr]["ValueID"]);
                                        dtValveSelection.Rows[iRowIdx]["BodySizeNum"] = dblBodySizeNum;
                                    }
                                    iRowIdx++;
                                }
                            }
                        }
                    }
                }
            }
            return dtValveSelection;
        }

        /// <summary>
        /// True only when every attribute/value pair has a Spec in SpecSet whose SpecOptionSet
        /// holds an option with that ValueId, and the first miss ends the loop with false. An empty
        /// table returns false, since flag starts false and the loop never runs. Example: pairs
        /// (A1,V1),(A2,V9), where A2's options hold only V2 and V3, give false at the second pair.
        /// </summary>
        private bool IsAttrValueFromSpecSet(DataTable dtAttrValuesAll)
        {
            bool flag = false;
            for (int rowAttr = 0; rowAttr < dtAttrValuesAll.Rows.Count; rowAttr++)
            {
                flag = false;
                // The AttributeID is cast to the Attributes enum, which is what SpecSet is indexed
                // by.
                var critAttrName = ((CommonShared.Attributes)Convert.ToInt32(dtAttrValuesAll.Rows[rowAttr]["AttributeID"]));
                var critAttrValue = Convert.ToInt32(dtAttrValuesAll.Rows[rowAttr]["ValueID"]);
                // An attribute ID with no Spec in SpecSet leaves Spec null, and the pair counts
                // as not among the options.
                Spec Spec = (Spec)SpecSet[critAttrName];
                if (Spec == null)
                {
                    flag = false;
                    break;
                }
                // Only ValueId is compared, and one matching option is enough.
                var specs = Spec.SpecOptionSet.ToList().Where(spec => spec.ValueId == critAttrValue);
                if (specs == null || specs.Count() <= 0)
                {
                    flag = false;
                    break;
                }
                flag = true;
            }
            return flag;
        }
       
        /// <summary>
        /// Stores valveModelID as ServiceConditions.ProductID and, when it is positive, walks up
        /// the product tree until a product has Cv tree rows. At most six products are checked, and
        /// each miss replaces ProductID with its parent. After six misses, ProductID is therefore
        /// the sixth parent, which itself was not checked. A zero or negative ID is stored as is,
        /// with no lookup.
        /// </summary>
        public void AssignProductID(int valveModelID)
        {
            ServiceConditions.ProductID = valveModelID;
            if (ServiceConditions.ProductID > 0)
            {
                DataTable dtLeafProductPresentInCvTree = null;

                for (int tryCount = 0; tryCount < 6; tryCount++)
                {
                    dtLeafProductPresentInCvTree = CommonBL.getCvTreeData(ServiceConditions.ProductID);
                    if (dtLeafProductPresentInCvTree != null && dtLeafProductPresentInCvTree.Rows.Count > 0)
                        break;
                    else
                        ServiceConditions.ProductID = GetParentProductID(ServiceConditions.ProductID);
                }
            }
        }

        /// <summary>
        /// Refreshes ServiceConditions from the current model, SpecSet and tolerance settings, runs
        /// CalculateSizing, and converts each existing condition's PercentOpen from percent into
        /// the unit condition 0 had before sizing. Order matters: valveModelID feeds valveTypeID
        /// and AssignProductID, the spec IDs and Stages are in place before CalculateSizing runs,
        /// and maxCV is read from the sized conditions.
        /// </summary>
        public void ReCalculate()
        {
            // Only these four IDs are reset here. trimSizeID, bodyStyleID, cageDiaID, stageID and
            // vsID_MultiStageNoise keep earlier values unless the SpecSet branch below overwrites
            // them.
            ServiceConditions.ratingClassID = 0;
            ServiceConditions.flowDirectionID = 0;
            ServiceConditions.trim_FlowCharacteristicsID = 0;
            ServiceConditions.trim_SeatRetainerID = 0;
            if (IsSpecialTrim)
            {
                // Each condition that did not fail overwrites valveModelID, so the last one wins;
                // when every condition failed, valveModelID keeps its earlier value. Models 76671
                // to 76674 are all mapped to 76669.
                for (int i = 0; i < CommonShared.MaxServiceConditions; i++)
                {
                    if (!ServiceConditions[i].ServiceCond_Fail)
                    {
                        ServiceConditions.valveModelID = ServiceConditions[i].ValveModelID_Cond;
                        if (ServiceConditions[i].ValveModelID_Cond == 76671 || ServiceConditions[i].ValveModelID_Cond == 76672 || ServiceConditions[i].ValveModelID_Cond == 76673 || ServiceConditions[i].ValveModelID_Cond == 76674)
                        {
                            ServiceConditions.valveModelID = 76669;
                        }
                    }
                }
            }
            else
            {
                // Outside special trim, the model is the component of the PartialStroke type; a
                // result of -1 gives valveTypeID 0 below.
                ServiceConditions.valveModelID = GetComponentIdOfCompType(Convert.ToInt32(ProductType.PartialStroke));
            }
            if (ServiceConditions.valveModelID != -1)
            {
                ServiceConditions.valveTypeID = GetParentProductID(ServiceConditions.valveModelID);
            }
            else
            {
                ServiceConditions.valveTypeID = 0;
            }
            // Spec values are copied only when SpecSet has entries and a component of type 50002
            // is present. Each ID is copied only when its Spec exists and its ValueId is positive;
            // otherwise the ID keeps the reset value, or its earlier value for IDs that are not
            // reset.
            if (SpecSet.Count > 0 && GetComponentIdOfCompType(50002) > 0)
            {
                AssignProductID(ServiceConditions.valveModelID);
                // Here the spec only gates the copy: the stored ID is the sizing input's
                // valveSizeID, not the spec's ValueId.
                if (SpecSet[CommonShared.Attributes.Rto_ValveSizeMultiStageNoise_AttrId] != null && SpecSet[CommonShared.Attributes.Rto_ValveSizeMultiStageNoise_AttrId].ValueId > 0)
                {
                    ServiceConditions.vsID_MultiStageNoise = ServiceConditions._sizingDataFromUserInput.valveSizeID;
                }
                if (SpecSet[CommonShared.Attributes.TrimSize_AttrId] != null && SpecSet[CommonShared.Attributes.TrimSize_AttrId].ValueId > 0)
                    ServiceConditions.trimSizeID = SpecSet[CommonShared.Attributes.TrimSize_AttrId].ValueId;
                if (SpecSet[CommonShared.Attributes.Body_RatingClass_AttrId] != null && SpecSet[CommonShared.Attributes.Body_RatingClass_AttrId].ValueId > 0)
                    ServiceConditions.ratingClassID = SpecSet[CommonShared.Attributes.Body_RatingClass_AttrId].ValueId;
                if (SpecSet[CommonShared.Attributes.Body_FlowDirection_AttrId] != null && SpecSet[CommonShared.Attributes.Body_FlowDirection_AttrId].ValueId > 0)
                    ServiceConditions.flowDirectionID = SpecSet[CommonShared.Attributes.Body_FlowDirection_AttrId].ValueId;
                if (SpecSet[CommonShared.Attributes.SeatRetainer_AttrId] != null && SpecSet[CommonShared.Attributes.SeatRetainer_AttrId].ValueId > 0)
                    ServiceConditions.trim_SeatRetainerID = SpecSet[CommonShared.Attributes.SeatRetainer_AttrId].ValueId;
                if (SpecSet[CommonShared.Attributes.BodyStyle_AttrId] != null && SpecSet[CommonShared.Attributes.BodyStyle_AttrId].ValueId > 0)
                    ServiceConditions.bodyStyleID = SpecSet[CommonShared.Attributes.BodyStyle_AttrId].ValueId;
                if (SpecSet[CommonShared.Attributes.Diameter_AttrId] != null && SpecSet[CommonShared.Attributes.Diameter_AttrId].ValueId > 0)
                    ServiceConditions.cageDiaID = SpecSet[CommonShared.Attributes.Diameter_AttrId].ValueId;
                // Stages are taken only from a completed, non-empty NumberofStages spec, and the
                // N/A forms, with or without the leading stars, clear the stage. Any other text
                // has its stars trimmed from both ends and is parsed, so "***3" gives 3 stages,
                // with stageID set to the spec's ValueId. Text that is not an integer after
                // trimming makes Convert.ToInt32 throw FormatException.
                if (SpecSet[CommonShared.Attributes.NumberofStages_AttrId] != null && SpecSet[CommonShared.Attributes.NumberofStages_AttrId].ValueStr != "" && SpecSet[CommonShared.Attributes.NumberofStages_AttrId].Status == CommonShared.SpecStatus.Completed)
                {
                    if (SpecSet[CommonShared.Attributes.NumberofStages_AttrId].ValueStr == "N/A" || SpecSet[CommonShared.Attributes.NumberofStages_AttrId].ValueStr == "***N/A" || SpecSet[CommonShared.Attributes.NumberofStages_AttrId].ValueStr == "NA" || SpecSet[CommonShared.Attributes.NumberofStages_AttrId].ValueStr == "***NA")
                    {
                        ServiceConditions._sizingDataFromUserInput.Stages = 0;
                        ServiceConditions.stageID = 0;
                    }
                    else
                    {
                        string numOfStages = SpecSet[CommonShared.Attributes.NumberofStages_AttrId].ValueStr;
                        if (numOfStages.Contains('*'))
                            numOfStages = numOfStages.Trim('*');
                        ServiceConditions.Stages = ServiceConditions._sizingDataFromUserInput.Stages = Convert.ToInt32(numOfStages);
                        ServiceConditions.stageID = SpecSet[CommonShared.Attributes.NumberofStages_AttrId].ValueId;
                    }
                }
                // Model 70537 always ends with at least one stage: when Stages is 0 or less, it is
                // set to 1 and stageID to 10010.
                if (ServiceConditions.valveModelID == 70537 && ServiceConditions.Stages <= 0)
                {
                    ServiceConditions.Stages = ServiceConditions._sizingDataFromUserInput.Stages = 1;
                    ServiceConditions.stageID = 10010;
                }
            }
            ServiceConditions._sizingDataFromUserInput.percentOpenLimit = ServiceConditions.limitPercentOpen;
            // Cn takes the rated Cv from the sizing input.
            ServiceConditions._sizingDataFromUserInput.Cn = ServiceConditions._sizingDataFromUserInput.ratedCV;

            // The outlet diameter comes from the valve diameter table when ValveSizeIn matches;
            // otherwise valveSize itself is used as the diameter in inches. Example: a match with
            // InOutDiaMM 50.8 gives 2 in and an area of π/4 × 4 ≈ 3.1416, while a valveSize of 3
            // with no match gives π/4 × 9 ≈ 7.07.
            if (ServiceConditions.valveSize > 0)
            {
                double inchDia;
                inchDia = ServiceConditions.valveSize;
                // The size is printed in the current culture and its decimal separator is replaced
                // by '.', because DataTable filter expressions read numbers with '.'. For example,
                // 1.5 under a comma culture prints "1,5" and is sent as "1.5".
                DataRow dr = CommonShared.dtFlowCoefficients_ValveDiameters.Select("ValveSizeIn = " + ServiceConditions.valveSize.ToString().Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".")).FirstOrDefault();
                if (dr != null)
                {
                    inchDia = Convert.ToDouble(dr["InOutDiaMM"]);
                    // InOutDiaMM is in millimetres; dividing by 25.4 gives inches.
                    inchDia /= 25.4;
                }
                ServiceConditions.valveOutletArea = (Math.PI / 4.0) * inchDia * inchDia;
            }
            else
                ServiceConditions.valveOutletArea = ServiceConditions.pipeOutletArea;

            // Pipe data is refreshed only for incremental pipe sizing, and only for valve sizes
            // above 0 up to 32.
            if ((IsPipeSizeIncremental) && (ServiceConditions.valveSize > 0 && ServiceConditions.valveSize <= 32))
                SetSizingIteration_PipeData(ServiceConditions.valveSize);

            // The liquid and flashing tolerances are converted from VelocityUnit into ft/s; the
            // gas tolerance is passed on as entered.
            ServiceConditions.LiquidVelocityTolerence = UnitConversion.ConvertVelocity(Convert.ToDouble(LiquidVelocityTolerance), VelocityUnit, (int)CommonShared.VelocityUnit.FtPerSec);
            ServiceConditions.GasVelocityTolerence = Convert.ToDouble(GasVelocityTolerance);
            ServiceConditions.FlashingVelocityTolerence = UnitConversion.ConvertVelocity(Convert.ToDouble(FlashingVelocityTolerance), VelocityUnit, (int)CommonShared.VelocityUnit.FtPerSec);
            ServiceConditions.LineNum_FlowCoefficient = LineNum_FlowCoefficient;
            ServiceConditions.ReferenceNum_FlowCoefficient = ReferenceNum_FlowCoefficient;
            // The PercentOpen unit of condition 0 is read before CalculateSizing and used
            // afterwards for every condition.
            int percentOpenUnit = (int)ServiceConditions[0].PercentOpen.uomId;
            ServiceConditions.CalculateSizing();
            for (int i = 0; i < Shared.CommonShared.MaxServiceConditions; i++)
            {
                if (ServiceConditions[i].ServiceConditionExist)
                {
                    // Treats each sized value as percent and converts it into that unit;
                    // conditions that do not exist are left as sizing set them.
                    ServiceConditions[i].PercentOpen = new CommonShared.tUnitValue(UnitConversion.ConvertEstTravel(ServiceConditions[i].PercentOpen.value, UnitConversion.UOM_PERCENT, percentOpenUnit, (int)CommonShared.EstTravel.Percent), percentOpenUnit);
                }
            }

            // maxCV is the largest Cv among the entries ServiceConditions enumerates after sizing.
            ServiceConditions.maxCV = ServiceConditions.Max(s => s.Cv);
        }        
    }
}
