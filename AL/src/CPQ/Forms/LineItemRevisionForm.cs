#region Page Header
/*
*    File Name        :   CPQ/AlneRenDesktopApp/Forms/LineItemRevisionForm.cs
*    Description      :   This page handles user events from Line Item Revision form 
*   -------------------------------------------------------------------------------------*/
#endregion

using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AL.Common;
using BL.CPQ;
using Shared;
using Telerik.WinControls.UI;

namespace AL.CPQ.Forms
{
    public partial class LineItemRevision : ModalForm
    {
        /// <summary>
        /// This method gets the Latest Line Item Revision Data and Previous Line Item Revision Data
        /// </summary>
        /// <param name="LatestRevNo">Latest Rev number</param>
        /// <param name="PreviousRevNo">Previous Rev Number</param>
        private void GetLatestAndPreviousRevData(int LatestRevNo, int PreviousRevNo)
        {
            // The grid is unbound before its columns are rebuilt, so each call starts from an
            // empty grid. Without the clear below, a second call would add a second set of columns
            // after the first.
            rgvLineItemRevPrevious.DataSource = null;
            if (rgvLineItemRevPrevious.Columns.Count > 0)
            {
                rgvLineItemRevPrevious.Columns.Clear();
            }
            // i is the next free slot in GridCol. It advances only when one of the cases below
            // adds a column, so it also counts the columns added so far.
            int i = 0;
            // Holds up to 22 columns while they are set up. The grid keeps the columns once they
            // are added, and the array is not used after the loop.
            GridViewTextBoxColumn[] GridCol = new GridViewTextBoxColumn[22];
            // Enum.GetValues returns the Selection members sorted by their underlying values, so
            // that order fixes the order of the grid columns. A member with no case below adds no
            // column.
            foreach (CommonShared.Selection ColName in Enum.GetValues(typeof(CommonShared.Selection)))
            {
                // Each column's Name and FieldName are the member's name. That name binds the
                // column to the DataTable column of the same name built further down. Only
                // Attribute, Value and Value1 are visible; the others are hidden with zero width
                // but keep the IDs and flags on every grid row.
                switch (ColName)
                {
                    case CommonShared.Selection.RevNo:
                        GridCol[i] = new GridViewTextBoxColumn();
                        GridCol[i].Name = ColName.ToString();
                        GridCol[i].FieldName = ColName.ToString();
                        GridCol[i].HeaderText = "RevNo";
                        GridCol[i].Width = 0;
                        GridCol[i].IsVisible = false;
                        rgvLineItemRevPrevious.Columns.Add(GridCol[i]);
                        i++;
                        break;
                    case CommonShared.Selection.ProductId:
                        GridCol[i] = new GridViewTextBoxColumn();
                        GridCol[i].Name = ColName.ToString();
                        GridCol[i].FieldName = ColName.ToString();
                        GridCol[i].HeaderText = "ProductId";
                        GridCol[i].Width = 0;
                        GridCol[i].IsVisible = false;
                        rgvLineItemRevPrevious.Columns.Add(GridCol[i]);
                        i++;
                        break;
                    case CommonShared.Selection.Product:
                        GridCol[i] = new GridViewTextBoxColumn();
                        GridCol[i].Name = ColName.ToString();
                        GridCol[i].FieldName = ColName.ToString();
                        GridCol[i].HeaderText = "Product";
                        GridCol[i].Width = 0;
                        GridCol[i].IsVisible = false;
                        rgvLineItemRevPrevious.Columns.Add(GridCol[i]);
                        i++;
                        break;

                    case CommonShared.Selection.ATT_ID:
                        GridCol[i] = new GridViewTextBoxColumn();
                        GridCol[i].Name = ColName.ToString();
                        GridCol[i].FieldName = ColName.ToString();
                        GridCol[i].HeaderText = "ATT_ID";
                        GridCol[i].Width = 0;
                        GridCol[i].IsVisible = false;
                        rgvLineItemRevPrevious.Columns.Add(GridCol[i]);
                        i++;
                        break;
                    // This is the grid's visible label column, headed "Selection". It shows the
                    // attribute text or, for the heading rows added later, a product name or the
                    // "Valve Model"/"Actuator" label.
                    case CommonShared.Selection.Attribute:
                        GridCol[i] = new GridViewTextBoxColumn();
                        GridCol[i].Name = ColName.ToString();
                        GridCol[i].FieldName = ColName.ToString();
                        GridCol[i].HeaderText = "Selection";
                        GridCol[i].Width = 331;
                        GridCol[i].IsVisible = true;
                        rgvLineItemRevPrevious.Columns.Add(GridCol[i]);
                        i++;
                        break;
                    case CommonShared.Selection.VALUE_ID:
                        GridCol[i] = new GridViewTextBoxColumn();
                        GridCol[i].Name = ColName.ToString();
                        GridCol[i].FieldName = ColName.ToString();
                        GridCol[i].HeaderText = "VALUE_ID ";
                        GridCol[i].Width = 0;
                        GridCol[i].IsVisible = false;
                        rgvLineItemRevPrevious.Columns.Add(GridCol[i]);
                        i++;
                        break;


                    // Value shows the unsuffixed side of the table, which is filled from the
                    // LatestRevNo query. Its header is therefore the current line item's Tag
                    // followed by LatestRevNo in brackets, e.g. "TAG1 [ 3 ] " for Tag TAG1 and
                    // revision 3.
                    case CommonShared.Selection.Value:
						GridCol[i] = new GridViewTextBoxColumn();
                        GridCol[i].Name = ColName.ToString();
                        GridCol[i].FieldName = ColName.ToString();
                        // Reads the Tag cell of the current row of the project manager's line item
                        // grid, so a current row must exist there before this method runs.
                        GridCol[i].HeaderText = CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["Tag"].Value +" [ "+ LatestRevNo + " ] ";
                        GridCol[i].Width = 331;
                        GridCol[i].IsVisible = true;
                        rgvLineItemRevPrevious.Columns.Add(GridCol[i]);
						i++;
						break;
                    case CommonShared.Selection.IsValueChanged:
                        GridCol[i] = new GridViewTextBoxColumn();
                        GridCol[i].Name = ColName.ToString();
                        GridCol[i].FieldName = ColName.ToString();
                        GridCol[i].HeaderText = "IsValueChanged ";
                        GridCol[i].Width = 0;
                        GridCol[i].IsVisible = false;
                        rgvLineItemRevPrevious.Columns.Add(GridCol[i]);
                        i++;
                        break;

                    // The suffixed columns mirror the unsuffixed set for the other revision, so
                    // one grid row can hold both revisions of an attribute side by side.
                    case CommonShared.Selection.RevNo1:
                        GridCol[i] = new GridViewTextBoxColumn();
                        GridCol[i].Name = ColName.ToString();
                        GridCol[i].FieldName = ColName.ToString();
                        GridCol[i].HeaderText = "RevNo";
                        GridCol[i].Width = 0;
                        GridCol[i].IsVisible = false;
                        rgvLineItemRevPrevious.Columns.Add(GridCol[i]);
                        i++;
                        break;
                    case CommonShared.Selection.ProductId1:
                        GridCol[i] = new GridViewTextBoxColumn();
                        GridCol[i].Name = ColName.ToString();
                        GridCol[i].FieldName = ColName.ToString();
                        GridCol[i].HeaderText = "ProductId";
                        GridCol[i].Width = 0;
                        GridCol[i].IsVisible = false;
                        rgvLineItemRevPrevious.Columns.Add(GridCol[i]);
                        i++;
                        break;
                    case CommonShared.Selection.Product1:
                        GridCol[i] = new GridViewTextBoxColumn();
                        GridCol[i].Name = ColName.ToString();
                        GridCol[i].FieldName = ColName.ToString();
                        GridCol[i].HeaderText = "Product";
                        GridCol[i].Width = 0;
                        GridCol[i].IsVisible = false;
                        rgvLineItemRevPrevious.Columns.Add(GridCol[i]);
                        i++;
                        break;
                    case CommonShared.Selection.ATT_ID1:
                        GridCol[i] = new GridViewTextBoxColumn();
                        GridCol[i].Name = ColName.ToString();
                        GridCol[i].FieldName = ColName.ToString();
                        GridCol[i].HeaderText = "ATT_ID";
                        GridCol[i].Width = 0;
                        GridCol[i].IsVisible = false;
                        rgvLineItemRevPrevious.Columns.Add(GridCol[i]);
                        i++;
                        break;
                    // Attribute1 is hidden even though it has a width. The one visible Attribute
                    // column labels both sides.
                    case CommonShared.Selection.Attribute1:
                        GridCol[i] = new GridViewTextBoxColumn();
                        GridCol[i].Name = ColName.ToString();
                        GridCol[i].FieldName = ColName.ToString();
                        GridCol[i].HeaderText = "Attribute";
                        GridCol[i].Width = 150;
						GridCol[i].IsVisible = false;
                        rgvLineItemRevPrevious.Columns.Add(GridCol[i]);
                        i++;
                        break;
                    case CommonShared.Selection.VALUE_ID1:
                        GridCol[i] = new GridViewTextBoxColumn();
                        GridCol[i].Name = ColName.ToString();
                        GridCol[i].FieldName = ColName.ToString();
                        GridCol[i].HeaderText = "VALUE_ID ";
                        GridCol[i].Width = 0;
                        GridCol[i].IsVisible = false;
                        rgvLineItemRevPrevious.Columns.Add(GridCol[i]);
                        i++;
                        break;
                    // Value1 shows the suffixed side, which is filled from the PreviousRevNo
                    // query, so its header carries PreviousRevNo.
                    case CommonShared.Selection.Value1:
                        GridCol[i] = new GridViewTextBoxColumn();
                        GridCol[i].Name = ColName.ToString();
                        GridCol[i].FieldName = ColName.ToString();
                        GridCol[i].HeaderText = CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["Tag"].Value + " [ " + PreviousRevNo + " ] ";
                        GridCol[i].Width = 331;
                        GridCol[i].IsVisible = true;
						rgvLineItemRevPrevious.Columns.Add(GridCol[i]);
                        i++;
                        break;
                    case CommonShared.Selection.IsValueChanged1:
                        GridCol[i] = new GridViewTextBoxColumn();
                        GridCol[i].Name = ColName.ToString();
                        GridCol[i].FieldName = ColName.ToString();
                        GridCol[i].HeaderText = "IsValueChanged ";
                        GridCol[i].Width = 0;
                        GridCol[i].IsVisible = false;
                        rgvLineItemRevPrevious.Columns.Add(GridCol[i]);
                        i++;
                        break;
                }
            }
            {
                // dtPreviousData receives the rows returned for LatestRevNo, and dtLatestData the
                // rows returned for PreviousRevNo (see the two GetLineItemSpecData calls). The
                // unsuffixed columns therefore belong to the latest revision, matching the Value
                // header above.
                DataTable dtPreviousData = new DataTable();
                DataTable dtLatestData = new DataTable();
                // These names must equal the grid columns' FieldName values. The "1" suffix keeps
                // the two tables' columns distinct when they are merged in the fallback branch at
                // the end.
                dtPreviousData.Columns.Add("RevNo", typeof(int));
                dtPreviousData.Columns.Add("ProductId", typeof(int));
                dtPreviousData.Columns.Add("Product", typeof(string));
                dtPreviousData.Columns.Add("ATT_ID", typeof(int));
                dtPreviousData.Columns.Add("Attribute", typeof(string));
                dtPreviousData.Columns.Add("VALUE_ID", typeof(int));
                dtPreviousData.Columns.Add("Value", typeof(string));
                dtPreviousData.Columns.Add("IsValueChanged", typeof(bool));

                dtLatestData.Columns.Add("RevNo1", typeof(int));
                dtLatestData.Columns.Add("ProductId1", typeof(int));
                dtLatestData.Columns.Add("Product1", typeof(string));
                dtLatestData.Columns.Add("ATT_ID1", typeof(int));
                dtLatestData.Columns.Add("Attribute1", typeof(string));
                dtLatestData.Columns.Add("VALUE_ID1", typeof(int));
                dtLatestData.Columns.Add("Value1", typeof(string));
                dtLatestData.Columns.Add("IsValueChanged1", typeof(bool));

                // Fetches the specification rows of LatestRevNo for the line item selected in the
                // project manager grid. The item is identified by its LineItemID, ProjectID and
                // UserID cells. Each returned row is read below for RevNo, ProductId, ATT_ID and
                // VALUE_ID.
                DataTable dtLatestRevdata = CommonBL.GetLineItemSpecData(Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["LineItemID"].Value),
                    Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["ProjectID"].Value), Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["UserID"].Value), LatestRevNo);
                // Starts as an empty table. When the query returns no rows, the loop below does
                // not run and this table is never queried.
                DataTable dtAttributes = new DataTable();
                if (dtLatestRevdata != null && dtLatestRevdata.Rows.Count > 0)
                {
                    // Loads the attribute flags for the first row's product. They are reloaded
                    // only when a row's product differs from the previous row's.
                    dtAttributes = CommonBL.GetISUIAttributes(Convert.ToInt32(dtLatestRevdata.Rows[0]["ProductId"]));
                }
                if (dtLatestRevdata != null && dtLatestRevdata.Rows.Count > 0)
                {
                    // Rows are processed in the order returned. The attribute flags are reloaded
                    // whenever ProductId differs from the previous row's, so a product that
                    // appears in two separate runs of rows is loaded twice.
                    for (int j = 0; j < dtLatestRevdata.Rows.Count; j++)
                    {
                        if (j > 0 && Convert.ToInt32(dtLatestRevdata.Rows[j - 1]["ProductId"]) != Convert.ToInt32(dtLatestRevdata.Rows[j]["ProductId"]))
                        {
                            dtAttributes = CommonBL.GetISUIAttributes(Convert.ToInt32(dtLatestRevdata.Rows[j]["ProductId"]));
                        }
                        var IsUIAttribute = false;
                        // Finds the flag row for this attribute, e.g. the filter "AttributeID =
                        // 17" for ATT_ID 17. Select returns an empty array when nothing matches,
                        // which leaves IsUIAttribute false, so attributes not listed for the
                        // product are dropped.
                        var getAttribute = dtAttributes.Select("AttributeID = " + Convert.ToInt32(dtLatestRevdata.Rows[j]["ATT_ID"]));
                        if ((getAttribute != null) && (getAttribute.Count() > 0))
                        {
                            IsUIAttribute = Convert.ToBoolean(getAttribute[0]["IsUIAttribute"]);
                        }
                        // Only attributes flagged IsUIAttribute reach the comparison. All other
                        // rows of the revision are left out of this form.
                        if (IsUIAttribute)
                        {
                            DataRow dtPreviousDataRow;
                            dtPreviousDataRow = dtPreviousData.NewRow();
                            dtPreviousDataRow["RevNo"] = Convert.ToInt32(dtLatestRevdata.Rows[j]["RevNo"]);
                            dtPreviousDataRow["ProductId"] = Convert.ToInt32(dtLatestRevdata.Rows[j]["ProductId"]);
                            // The Product, Attribute and Value texts come from passing the
                            // matching IDs to CommonShared.GetString. The IDs themselves are kept
                            // so the comparison below can work on integers.
                            dtPreviousDataRow["Product"] = CommonShared.GetString(Convert.ToInt32(dtLatestRevdata.Rows[j]["ProductId"]));
                            dtPreviousDataRow["ATT_ID"] = Convert.ToInt32(dtLatestRevdata.Rows[j]["ATT_ID"]);
                            dtPreviousDataRow["Attribute"] = CommonShared.GetString(Convert.ToInt32(dtLatestRevdata.Rows[j]["ATT_ID"]));
                            dtPreviousDataRow["VALUE_ID"] = Convert.ToInt32(dtLatestRevdata.Rows[j]["VALUE_ID"]);
                            dtPreviousDataRow["Value"] = CommonShared.GetString(Convert.ToInt32(dtLatestRevdata.Rows[j]["VALUE_ID"]));
                            // Starts unflagged. The marking loop below sets it to true when the
                            // value differs or the attribute has no counterpart in the other
                            // revision.
                            dtPreviousDataRow["IsValueChanged"] = false;
                            dtPreviousData.Rows.Add(dtPreviousDataRow);
                        }
                    }
                }

                // Same query for PreviousRevNo; its rows go into the suffixed columns of
                // dtLatestData.
                DataTable dtPreviousRevdata = CommonBL.GetLineItemSpecData(Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["LineItemID"].Value),
                Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["ProjectID"].Value), Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["UserID"].Value), PreviousRevNo);
                // Drops the flag rows loaded for the first query. When the second query returns
                // rows, the next statement replaces the table with a fresh load.
                dtAttributes.Rows.Clear();
                if (dtPreviousRevdata != null && dtPreviousRevdata.Rows.Count > 0)
                {
                    dtAttributes = CommonBL.GetISUIAttributes(Convert.ToInt32(dtPreviousRevdata.Rows[0]["ProductId"]));
                }
                if (dtPreviousRevdata != null && dtPreviousRevdata.Rows.Count > 0)
                {
                    // Same filtering as the first loop: flags are reloaded on each product change
                    // and only IsUIAttribute rows are kept.
                    for (int j = 0; j < dtPreviousRevdata.Rows.Count; j++)
                    {
                        if (j > 0 && Convert.ToInt32(dtPreviousRevdata.Rows[j - 1]["ProductId"]) != Convert.ToInt32(dtPreviousRevdata.Rows[j]["ProductId"]))
                        {
                            dtAttributes = CommonBL.GetISUIAttributes(Convert.ToInt32(dtPreviousRevdata.Rows[j]["ProductId"]));
                        }
                        var IsUIAttribute = false;
                        var getAttribute = dtAttributes.Select("AttributeID = " + Convert.ToInt32(dtPreviousRevdata.Rows[j]["ATT_ID"]));
                        if ((getAttribute != null) && (getAttribute.Count() > 0))
                        {
                            IsUIAttribute = Convert.ToBoolean(getAttribute[0]["IsUIAttribute"]);
                        }
                        if (IsUIAttribute)
                        {
                            DataRow dtLatestDataRow;
                            dtLatestDataRow = dtLatestData.NewRow();
                            dtLatestDataRow["RevNo1"] = Convert.ToInt32(dtPreviousRevdata.Rows[j]["RevNo"]);
                            dtLatestDataRow["ProductId1"] = Convert.ToInt32(dtPreviousRevdata.Rows[j]["ProductId"]);
                            dtLatestDataRow["Product1"] = CommonShared.GetString(Convert.ToInt32(dtPreviousRevdata.Rows[j]["ProductId"]));
                            dtLatestDataRow["ATT_ID1"] = Convert.ToInt32(dtPreviousRevdata.Rows[j]["ATT_ID"]);
                            dtLatestDataRow["Attribute1"] = CommonShared.GetString(Convert.ToInt32(dtPreviousRevdata.Rows[j]["ATT_ID"]));
                            dtLatestDataRow["VALUE_ID1"] = Convert.ToInt32(dtPreviousRevdata.Rows[j]["VALUE_ID"]);
                            dtLatestDataRow["Value1"] = CommonShared.GetString(Convert.ToInt32(dtPreviousRevdata.Rows[j]["VALUE_ID"]));
                            dtLatestDataRow["IsValueChanged1"] = false;
                            dtLatestData.Rows.Add(dtLatestDataRow);
                        }
                    }
                }



                // Marks differences by ATT_ID. Each latest-revision row looks up the first
                // previous-revision row with the same ATT_ID. If their VALUE_IDs differ, both rows
                // are flagged; if there is no such row, only the latest row is flagged. Example:
                // ATT_ID 12 with VALUE_ID 40 on one side and 41 on the other flags both, while
                // ATT_ID 13 present only in the latest revision flags that row alone.
                // Previous-revision rows without a counterpart stay false here and are flagged
                // when the display rows are built.
                if (dtPreviousData != null && dtPreviousData.Rows.Count > 0 && dtLatestData != null && dtLatestData.Rows.Count > 0)
                {
                    for (int i1 = 0; i1 < dtPreviousData.Rows.Count; i1++)
                    {
                        // Select returns the rows of dtLatestData themselves, so setting
                        // IsValueChanged1 on drAttributeIDs[0] updates that table. When one ATT_ID
                        // occurs under several products, only the first match is compared.
                        DataRow[] drAttributeIDs = dtLatestData.Select("ATT_ID1=" + Convert.ToInt32(dtPreviousData.Rows[i1]["ATT_ID"]));
                        if (drAttributeIDs.Length > 0)
                        {
                            if ((Convert.ToInt32(dtPreviousData.Rows[i1]["ATT_ID"]) == Convert.ToInt32(drAttributeIDs[0]["ATT_ID1"])) && Convert.ToInt32(dtPreviousData.Rows[i1]["VALUE_ID"]) != Convert.ToInt32(drAttributeIDs[0]["VALUE_ID1"]))
                            {
                                dtPreviousData.Rows[i1]["IsValueChanged"] = true;
                                drAttributeIDs[0]["IsValueChanged1"] = true;
                            }
                        }
                        else
                        {
                            dtPreviousData.Rows[i1]["IsValueChanged"] = true;
                        }
                    }
                }
                // dt is the side-by-side table. Each row holds the latest revision in the
                // unsuffixed columns and the previous revision in the suffixed ones.
                DataTable dt = new DataTable();
                dt.Columns.Add("RevNo", typeof(int));
                dt.Columns.Add("ProductId", typeof(int));
                dt.Columns.Add("Product", typeof(string));
                dt.Columns.Add("ATT_ID", typeof(int));
                dt.Columns.Add("Attribute", typeof(string));
                dt.Columns.Add("VALUE_ID", typeof(int));
                dt.Columns.Add("Value", typeof(string));
                dt.Columns.Add("IsValueChanged", typeof(bool));

                dt.Columns.Add("RevNo1", typeof(int));
                dt.Columns.Add("ProductId1", typeof(int));
                dt.Columns.Add("Product1", typeof(string));
                dt.Columns.Add("ATT_ID1", typeof(int));
                dt.Columns.Add("Attribute1", typeof(string));
                dt.Columns.Add("VALUE_ID1", typeof(int));
                dt.Columns.Add("Value1", typeof(string));
                dt.Columns.Add("IsValueChanged1", typeof(bool));

                DataTable dtEmpty = dt.Clone();
                DataTable dtevary = dt.Clone();
                // dt is built in two passes only when both revisions have UI attributes. Otherwise
                // the else-if branch at the end shows the merged rows of both tables.
                if (dtPreviousData != null && dtPreviousData.Rows.Count > 0 && dtLatestData != null && dtLatestData.Rows.Count > 0)
                {
                    // First pass: each latest-revision attribute adds at most one row. Which row
                    // depends on whether a previous-revision row with the same ATT_ID exists and
                    // whether it belongs to the same product.
                    for (int i1 = 0; i1 < dtPreviousData.Rows.Count; i1++)
                    {
                        DataRow[] drAttributeIDs = dtLatestData.Select("ATT_ID1=" + Convert.ToInt32(dtPreviousData.Rows[i1]["ATT_ID"]));
                        if (drAttributeIDs.Length > 0)
                        {
                            // Same attribute under the same product: a paired row is added with
                            // both values and the flags set by the marking loop, so an unchanged
                            // attribute shows unflagged. Lookups such as "ProductID1" and
                            // "ProductID" reach ProductId1 and ProductId because DataTable column
                            // names fall back to a case-insensitive match.
                            if ((Convert.ToInt32(drAttributeIDs[0]["ATT_ID1"]) == Convert.ToInt32(dtPreviousData.Rows[i1]["ATT_ID"])) && (Convert.ToInt32(drAttributeIDs[0]["ProductID1"]) == Convert.ToInt32(dtPreviousData.Rows[i1]["ProductId"])))
                            {
                                DataRow drNewDataRow;
                                drNewDataRow = dt.NewRow();
                                drNewDataRow["RevNo"] = dtPreviousData.Rows[i1]["RevNo"];
                                drNewDataRow["ProductId"] = dtPreviousData.Rows[i1]["ProductID"];
                                drNewDataRow["Product"] = dtPreviousData.Rows[i1]["Product"];
                                drNewDataRow["ATT_ID"] = dtPreviousData.Rows[i1]["ATT_ID"];
                                drNewDataRow["Attribute"] = dtPreviousData.Rows[i1]["Attribute"];
                                drNewDataRow["VALUE_ID"] = dtPreviousData.Rows[i1]["VALUE_ID"];
                                drNewDataRow["Value"] = dtPreviousData.Rows[i1]["Value"];
                                drNewDataRow["IsValueChanged"] = Convert.ToBoolean(dtPreviousData.Rows[i1]["IsValueChanged"]);

                                drNewDataRow["RevNo1"] = drAttributeIDs[0]["RevNo1"];
                                drNewDataRow["ProductId1"] = drAttributeIDs[0]["ProductID1"];
                                drNewDataRow["Product1"] = drAttributeIDs[0]["Product1"];
                                drNewDataRow["ATT_ID1"] = drAttributeIDs[0]["ATT_ID1"];
                                drNewDataRow["Attribute1"] = drAttributeIDs[0]["Attribute1"];
                                drNewDataRow["VALUE_ID1"] = drAttributeIDs[0]["VALUE_ID1"];
                                drNewDataRow["Value1"] = drAttributeIDs[0]["Value1"];
                                drNewDataRow["IsValueChanged1"] = Convert.ToBoolean(drAttributeIDs[0]["IsValueChanged1"]);
                                dt.Rows.Add(drNewDataRow);
                            }
                            else
                            {
                                // Same attribute under a different product. The product's
                                // hierarchy string is fetched, and its text is searched for the
                                // numeric values of ProductType.Valve_Model and MOV_Actuator.
                                var selection = CommonShared.GetProductHierarchyString(Convert.ToInt32(dtPreviousData.Rows[i1]["ProductId"]) == 0 ? Convert.ToInt32(dtPreviousData.Rows[i1]["ProductId1"]) : Convert.ToInt32(dtPreviousData.Rows[i1]["ProductId"]));
                                if (Convert.ToInt32(drAttributeIDs[0]["ProductID1"]) != Convert.ToInt32(dtPreviousData.Rows[i1]["ProductId"]))
                                {
                                    // Under a valve model or an actuator the two rows are still
                                    // paired on one line, with both sides flagged as changed.
                                    if ((selection.Contains(Convert.ToInt32(CommonShared.ProductType.Valve_Model).ToString()))
                                        || (selection.Contains(Convert.ToInt32(CommonShared.ProductType.MOV_Actuator).ToString())))
                                    {
                                        DataRow dr;
                                        dr = dt.NewRow();
                                        dr["RevNo"] = dtPreviousData.Rows[i1]["RevNo"];
                                        dr["ProductId"] = dtPreviousData.Rows[i1]["ProductID"];
                                        dr["Product"] = dtPreviousData.Rows[i1]["Product"];
                                        dr["ATT_ID"] = dtPreviousData.Rows[i1]["ATT_ID"];
                                        dr["Attribute"] = dtPreviousData.Rows[i1]["Attribute"];
                                        dr["VALUE_ID"] = dtPreviousData.Rows[i1]["VALUE_ID"];
                                        dr["Value"] = dtPreviousData.Rows[i1]["Value"];
                                        dr["IsValueChanged"] = true;

                                        dr["RevNo1"] = drAttributeIDs[0]["RevNo1"];
                                        dr["ProductId1"] = drAttributeIDs[0]["ProductID1"];
                                        dr["Product1"] = drAttributeIDs[0]["Product1"];
                                        dr["ATT_ID1"] = drAttributeIDs[0]["ATT_ID1"];
                                        dr["Attribute1"] = drAttributeIDs[0]["Attribute1"];
                                        dr["VALUE_ID1"] = drAttributeIDs[0]["VALUE_ID1"];
                                        dr["Value1"] = drAttributeIDs[0]["Value1"];
                                        dr["IsValueChanged1"] = true;
                                        dt.Rows.Add(dr);
                                    }
                                    else
                                    {
                                        // Otherwise the latest-revision row is shown alone. Its
                                        // suffixed side is filled with zeros and empty strings,
                                        // and both flags are true.
                                        DataRow drprevious;
                                        drprevious = dt.NewRow();
                                        drprevious["RevNo"] = dtPreviousData.Rows[i1]["RevNo"];
                                        drprevious["ProductId"] = dtPreviousData.Rows[i1]["ProductID"];
                                        drprevious["Product"] = dtPreviousData.Rows[i1]["Product"];
                                        drprevious["ATT_ID"] = dtPreviousData.Rows[i1]["ATT_ID"];
                                        drprevious["Attribute"] = dtPreviousData.Rows[i1]["Attribute"];
                                        drprevious["VALUE_ID"] = dtPreviousData.Rows[i1]["VALUE_ID"];
                                        drprevious["Value"] = dtPreviousData.Rows[i1]["Value"];
                                        drprevious["IsValueChanged"] = true;

                                        drprevious["RevNo1"] = 0;
                                        drprevious["ProductId1"] = 0;
                                        drprevious["Product1"] = "";
                                        drprevious["ATT_ID1"] = 0;
                                        drprevious["Attribute1"] = "";
                                        drprevious["VALUE_ID1"] = 0;
                                        drprevious["Value1"] = "";
                                        drprevious["IsValueChanged1"] = true;
                                        dt.Rows.Add(drprevious);
                                    }
                                }
                            }
                        }
                        else
                        {                               
                            // No previous-revision row has this ATT_ID. The suffixed side repeats
                            // the product and attribute names but has revision 0, VALUE_ID 0 and
                            // an empty value. The attribute therefore shows an empty previous
                            // side, with both flags true.
                            DataRow dr1;
                            dr1 = dt.NewRow();
                            dr1["RevNo1"] = 0;
                            dr1["ProductId1"] = dtPreviousData.Rows[i1]["ProductID"];
                            dr1["Product1"] = dtPreviousData.Rows[i1]["Product"];
                            dr1["ATT_ID1"] = dtPreviousData.Rows[i1]["ATT_ID"];
                            dr1["Attribute1"] = dtPreviousData.Rows[i1]["Attribute"];
                            dr1["VALUE_ID1"] = 0;
                            dr1["Value1"] = "";
                            dr1["IsValueChanged1"] = true;

                            dr1["RevNo"] = dtPreviousData.Rows[i1]["RevNo"];
                            dr1["ProductId"] = dtPreviousData.Rows[i1]["ProductID"];
                            dr1["Product"] = dtPreviousData.Rows[i1]["Product"];
                            dr1["ATT_ID"] = dtPreviousData.Rows[i1]["ATT_ID"];
                            dr1["Attribute"] = dtPreviousData.Rows[i1]["Attribute"];
                            dr1["VALUE_ID"] = dtPreviousData.Rows[i1]["VALUE_ID"];
                            dr1["Value"] = dtPreviousData.Rows[i1]["Value"];
                            dr1["IsValueChanged"] = true;
                            dt.Rows.Add(dr1);
                        }
                    }
                    // Second pass over the previous-revision rows. A row whose ATT_ID matches a
                    // latest row under the same product adds nothing, since the first pass already
                    // added that pair. Rows matched under a different product, and rows with no
                    // match, get a row of their own.
                    for (int i1 = 0; i1 < dtLatestData.Rows.Count; i1++)
                    {
                        DataRow[] drAttributeIDs = dtPreviousData.Select("ATT_ID=" + Convert.ToInt32(dtLatestData.Rows[i1]["ATT_ID1"]));
                        if (drAttributeIDs.Length > 0)
                        {
                            // Entered when the matched latest-revision row belongs to another
                            // product; equal-product pairs add nothing here.
                            if ((Convert.ToInt32(drAttributeIDs[0]["ATT_ID"]) != Convert.ToInt32(dtLatestData.Rows[i1]["ATT_ID1"])) || (Convert.ToInt32(drAttributeIDs[0]["ProductID"]) != Convert.ToInt32(dtLatestData.Rows[i1]["ProductId1"])))
                            {
                                var selection = CommonShared.GetProductHierarchyString(Convert.ToInt32(dtLatestData.Rows[i1]["ProductId1"]) == 0 ? Convert.ToInt32(dtLatestData.Rows[i1]["ProductId"]) : Convert.ToInt32(dtLatestData.Rows[i1]["ProductId1"]));
                                if (Convert.ToInt32(drAttributeIDs[0]["ProductID"]) != Convert.ToInt32(dtLatestData.Rows[i1]["ProductId1"]))
                                {
                                    if ((selection.Contains(Convert.ToInt32(CommonShared.ProductType.Valve_Model).ToString()))
                                       || (selection.Contains(Convert.ToInt32(CommonShared.ProductType.MOV_Actuator).ToString())))
                                    {
                                        // Valve model or actuator: the previous-revision values go
                                        // on the suffixed side, and the matched latest row's
                                        // RevNo, VALUE_ID and Value on the unsuffixed side. Both
                                        // sides carry this row's product and attribute names, and
                                        // both are flagged.
                                        DataRow dr;
                                        dr = dt.NewRow();
                                        dr["RevNo1"] = dtLatestData.Rows[i1]["RevNo1"];
                                        dr["ProductId1"] = dtLatestData.Rows[i1]["ProductID1"];
                                        dr["Product1"] = dtLatestData.Rows[i1]["Product1"];
                                        dr["ATT_ID1"] = dtLatestData.Rows[i1]["ATT_ID1"];
                                        dr["Attribute1"] = dtLatestData.Rows[i1]["Attribute1"];
                                        dr["VALUE_ID1"] = dtLatestData.Rows[i1]["VALUE_ID1"];
                                        dr["Value1"] = dtLatestData.Rows[i1]["Value1"];
                                        dr["IsValueChanged1"] = true;

                                        dr["RevNo"] = drAttributeIDs[0]["RevNo"];
                                        dr["ProductId"] = dtLatestData.Rows[i1]["ProductID1"];
                                        dr["Product"] = dtLatestData.Rows[i1]["Product1"];
                                        dr["ATT_ID"] = dtLatestData.Rows[i1]["ATT_ID1"];
                                        dr["Attribute"] = dtLatestData.Rows[i1]["Attribute1"];
                                        dr["VALUE_ID"] = drAttributeIDs[0]["VALUE_ID"];
                                        dr["Value"] = drAttributeIDs[0]["Value"];
                                        dr["IsValueChanged"] = true;
                                        dt.Rows.Add(dr);
                                    }
                                    else
                                    {
                                        // Otherwise the previous-revision row stands alone, with
                                        // revision 0, VALUE_ID 0 and an empty value on the latest
                                        // side.
                                        DataRow drprevious;
                                        drprevious = dt.NewRow();
                                        drprevious["RevNo1"] = dtLatestData.Rows[i1]["RevNo1"];
                                        drprevious["ProductId1"] = dtLatestData.Rows[i1]["ProductID1"];
                                        drprevious["Product1"] = dtLatestData.Rows[i1]["Product1"];
                                        drprevious["ATT_ID1"] = dtLatestData.Rows[i1]["ATT_ID1"];
                                        drprevious["Attribute1"] = dtLatestData.Rows[i1]["Attribute1"];
                                        drprevious["VALUE_ID1"] = dtLatestData.Rows[i1]["VALUE_ID1"];
                                        drprevious["Value1"] = dtLatestData.Rows[i1]["Value1"];
                                        drprevious["IsValueChanged1"] = true;

                                        drprevious["RevNo"] = 0;
                                        drprevious["ProductId"] = dtLatestData.Rows[i1]["ProductID1"]; 
                                        drprevious["Product"] = dtLatestData.Rows[i1]["Product1"];
                                        drprevious["ATT_ID"] = dtLatestData.Rows[i1]["ATT_ID1"];
                                        drprevious["Attribute"] = dtLatestData.Rows[i1]["Attribute1"];
                                        drprevious["VALUE_ID"] = 0;
                                        drprevious["Value"] = "";
                                        drprevious["IsValueChanged"] = true;
                                        dt.Rows.Add(drprevious);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // ATT_ID does not occur in the latest revision. The attribute shows
                            // with an empty latest-side value, and both flags are true.
                            DataRow drprevious;
                            drprevious = dt.NewRow();
                            drprevious["RevNo1"] = dtLatestData.Rows[i1]["RevNo1"];
                            drprevious["ProductId1"] = dtLatestData.Rows[i1]["ProductID1"];
                            drprevious["Product1"] = dtLatestData.Rows[i1]["Product1"];
                            drprevious["ATT_ID1"] = dtLatestData.Rows[i1]["ATT_ID1"];
                            drprevious["Attribute1"] = dtLatestData.Rows[i1]["Attribute1"];
                            drprevious["VALUE_ID1"] = dtLatestData.Rows[i1]["VALUE_ID1"];
                            drprevious["Value1"] = dtLatestData.Rows[i1]["Value1"];
                            drprevious["IsValueChanged1"] = true;
                            drprevious["IsValueChanged"] = true;

                            // Takes the latest-side product from a row already in dt that carries
                            // the same previous-side product, so the attribute is grouped with
                            // that row; if there is none, its own product is used. Example: a
                            // previous-revision attribute of product 9 lands under product 4 when
                            // dt already holds a row with ProductId 4 and ProductId1 9.
                            DataRow[] drproduct = dt.Select("ProductID1 = " + dtLatestData.Rows[i1]["ProductId1"]);
                            drprevious["RevNo"] = 0;
                            if ((drproduct != null) && (drproduct.Count() > 0))
                            {
                                drprevious["ProductId"] = drproduct[0]["ProductId"];                                 
                                drprevious["Product"] = drproduct[0]["Product"];                                
                            }
                            else
                            {
                                drprevious["ProductId"] = dtLatestData.Rows[i1]["ProductId1"];                                 
                                drprevious["Product"] = dtLatestData.Rows[i1]["Product1"];                                
                            }
                            drprevious["ATT_ID"] = dtLatestData.Rows[i1]["ATT_ID1"];
                            drprevious["Attribute"] = dtLatestData.Rows[i1]["Attribute1"];
                            drprevious["VALUE_ID"] = 0;
                            drprevious["Value"] = "";
                            drprevious["IsValueChanged"] = true;
                            dt.Rows.Add(drprevious);
                        }
                    }
                    if (dtEmpty != null && dtEmpty.Rows.Count > 0)
                    {
                        dt.Merge(dtEmpty);
                    }
                    if (dtevary != null && dtevary.Rows.Count > 0)
                    {
                        dt.Merge(dtevary);
                    }
                    DataTable dtProdSeq;
                    // Supplies ScrSeq and ParentProductID per ProductID, which are used below to
                    // order the rows on screen.
                    dtProdSeq = CommonBL.LoadProductSequence();
                    // Sorting by product and then calling ToTable(true) builds a new table without
                    // exact duplicate rows, so identical rows from the two passes appear once.
                    dt.DefaultView.Sort = "ProductID ASC";
                    dt = dt.DefaultView.ToTable(true);
                    // Both columns are added without a type, so they hold the copied values as
                    // strings.
                    dt.Columns.Add("ScreenSeq");
                    dt.Columns.Add("ParentProductID");
                    foreach (DataRow dtRow in dt.Rows)
                    {
                        DataRow[] dr;
                        // Rows with no latest-side product (null or 0) are placed by their
                        // previous-side product instead. Rows whose product is not in the sequence
                        // table keep null ScreenSeq and ParentProductID.
                        if (Convert.ToInt32(dtRow["ProductID"] == DBNull.Value ? 0 : dtRow["ProductID"]) == 0)
                        {
                            dr = dtProdSeq.Select("ProductID = " + dtRow["ProductID1"]);
                        }
                        else
                        {
                            dr = dtProdSeq.Select("ProductID = " + dtRow["ProductID"]);
                        }
                        if ((dr != null) && (dr.Count() > 0))
                        {
                            dtRow["ScreenSeq"] = dr[0]["ScrSeq"];
                            dtRow["ParentProductID"] = dr[0]["ParentProductID"];
                        }
                    }
                    // Reorders the rows into screen order; ToTable(true) again drops exact
                    // duplicates.
                    dt.DefaultView.Sort = "ScreenSeq ASC";
                    dt = dt.DefaultView.ToTable(true);
                    var abc = dt.DefaultView.ToTable(true, "ParentProductID");
                    // modified gets the same schema and receives the rows in order, with a heading
                    // row before each product group.
                    DataTable modified = dt.Clone();
                    // Holds the ProductID of the last group. Because it starts at 0, rows at the
                    // top that have no latest-side product get no heading.
                    int previousProductId = 0;
                    int Total = dt.Rows.Count;
                    modified.DefaultView.Sort = "ScreenSeq ASC";
                    modified = modified.DefaultView.ToTable(true);
                    // Example: ProductIDs 7, 7, 9 in screen order become heading, 7, 7, heading,
                    // 9. Only the previous row's ProductID is compared, so a product that
                    // reappears after another product gets a second heading.
                    for (int i1 = 0; i1 < Total; i1++)
                    {
                        if (Convert.ToInt32(dt.Rows[i1]["ProductID"] == DBNull.Value ? 0 : dt.Rows[i1]["ProductID"]) == previousProductId)
                        {
                            modified.ImportRow(dt.Rows[i1]);
                            continue;
                        }
                        else
                        {
                            //block to add activator to Valve when changes
                            DataRow newRow = modified.NewRow();
                            string parentlevel1;
                            bool isParentRowAdded = false;
                            // When the two sides name different products and the previous side has
                            // one, the heading shows both product names as its values. It is
                            // labelled "Valve Model" or "Actuator" from the hierarchy of the
                            // latest-side product, or of the previous-side one when the latest
                            // side is 0. If neither type is found, the label stays null.
                            if (Convert.ToInt32(dt.Rows[i1]["ProductID"] == DBNull.Value ? 0 : dt.Rows[i1]["ProductID"]) != Convert.ToInt32(dt.Rows[i1]["ProductID1"] == DBNull.Value ? 0 : dt.Rows[i1]["ProductID1"]))
                            {
                                if (Convert.ToInt32(dt.Rows[i1]["ProductID1"] == DBNull.Value ? 0 : dt.Rows[i1]["ProductID1"]) != 0)
                                {
                                    parentlevel1 = CommonShared.GetProductHierarchyString(Convert.ToInt32(dt.Rows[i1]["ProductID"] == DBNull.Value ? 0 : dt.Rows[i1]["ProductID"]) == 0 ? Convert.ToInt32(dt.Rows[i1]["ProductID1"] == DBNull.Value ? 0 : dt.Rows[i1]["ProductID1"]) : Convert.ToInt32(dt.Rows[i1]["ProductID"] == DBNull.Value ? 0 : dt.Rows[i1]["ProductID"]));
                                    newRow["RevNo1"] = 0;
                                    newRow["ProductId1"] = 0;
                                    newRow["Product1"] = "";
                                    newRow["ATT_ID1"] = 0;
                                    newRow["Attribute1"] = "";
                                    newRow["VALUE_ID1"] = 0;
                                    newRow["Value1"] = dt.Rows[i1]["Product1"];
                                    // Heading rows carry false flags, so they never count as
                                    // changes in the check at the end.
                                    newRow["IsValueChanged1"] = false;
                                    newRow["IsValueChanged"] = false;

                                    newRow["RevNo"] = 0;
                                    newRow["ProductId"] = 0;
                                    newRow["Product"] = "";
                                    newRow["ATT_ID"] = 0;
                                    if (parentlevel1.Contains(Convert.ToInt32(CommonShared.ProductType.Valve_Model).ToString()))
                                    {
                                        newRow["Attribute"] = "Valve Model";
                                    }
                                    else if (parentlevel1.Contains(Convert.ToInt32(CommonShared.ProductType.MOV_Actuator).ToString()))
                                    {
                                        newRow["Attribute"] = "Actuator";
                                    }
                                    newRow["VALUE_ID"] = 0;
                                    newRow["Value"] = dt.Rows[i1]["Product"];
                                    modified.Rows.Add(newRow);
                                    modified.ImportRow(dt.Rows[i1]);
                                    isParentRowAdded = true;
                                }
                            }
                            // Plain heading: the product name sits in the visible Attribute
                            // column, and both values are empty.
                            if (!isParentRowAdded)
                            {
                                newRow["RevNo1"] = 0;
                                newRow["ProductId1"] = 0;
                                newRow["Product1"] = "";
                                newRow["ATT_ID1"] = 0;
                                newRow["Attribute1"] = "";
                                newRow["VALUE_ID1"] = 0;
                                newRow["Value1"] = "";
                                newRow["IsValueChanged1"] = false;
                                newRow["IsValueChanged"] = false;

                                newRow["RevNo"] = 0;
                                newRow["ProductId"] = 0;
                                newRow["Product"] = "";
                                newRow["ATT_ID"] = 0;
                                newRow["Attribute"] = dt.Rows[i1]["Product"];
                                newRow["VALUE_ID"] = 0;
                                newRow["Value"] = "";
                                modified.Rows.Add(newRow);
                                modified.ImportRow(dt.Rows[i1]);
                            }

                            // A DBNull ProductID counts as 0 here, as in the comparisons above.
                            previousProductId = Convert.ToInt32(dt.Rows[i1]["ProductID"] == DBNull.Value ? 0 : dt.Rows[i1]["ProductID"]);
                        }
                    }

                    // The grouped table becomes the grid's data; the columns built at the top take
                    // their values by FieldName.
                    rgvLineItemRevPrevious.DataSource = modified;
                }
                else if ((dtPreviousData != null && dtPreviousData.Rows.Count == 0) || (dtLatestData != null && dtLatestData.Rows.Count == 0))
                {
                    // Merge appends the other table's rows and, by default, also adds the columns
                    // this table lacks, i.e. the suffixed ones. Each row keeps DBNull in the
                    // columns it did not come with.
                    dtPreviousData.Merge(dtLatestData);

                    // Rows from the latest revision have DBNull in IsValueChanged1, and rows from
                    // the previous revision have DBNull in IsValueChanged. Each row is flagged as
                    // changed and its attribute name copied to the other side, so the visible
                    // Attribute column is filled whichever side the row came from. The DBNull test
                    // comes first in each && so that Convert.ToBoolean never reads a DBNull flag,
                    // which would throw.
                    foreach (DataRow filtercolumns in dtPreviousData.Rows)
                    {
                        if (filtercolumns["IsValueChanged1"] == DBNull.Value && !(Convert.ToBoolean(filtercolumns["IsValueChanged"])))
                        {
                            filtercolumns["Attribute1"] = filtercolumns["Attribute"];
                            filtercolumns["IsValueChanged"] = true;
                        }
                        if (filtercolumns["IsValueChanged"] == DBNull.Value && !(Convert.ToBoolean(filtercolumns["IsValueChanged1"])))
                        {
                            filtercolumns["Attribute"] = filtercolumns["Attribute1"];
                            filtercolumns["IsValueChanged"] = true;
                        }                            

                    }
                    // Orders the table's default view by product before the table is bound.
                    dtPreviousData.DefaultView.Sort = "ProductID ASC";
                    rgvLineItemRevPrevious.DataSource = dtPreviousData;
                }
                // true is formatted as "True", so the filter reads "IsValueChanged = True". The
                // table bound to the grid is checked, so it covers whichever branch ran above.
                var ischanged = ((DataTable)rgvLineItemRevPrevious.DataSource).Select("IsValueChanged = " + true);
                if ((ischanged != null) && (ischanged.Count() > 0))
                {
                    // Colours the "Selection" node of the comparison tree red when at least one
                    // row is flagged, and black otherwise. Heading rows never count, since their
                    // flags are false. The tree must contain a node with that key.
                    trvCompareLineItem.Nodes["Selection"].ForeColor = Color.Red;
                    return;
                }
                else
                {
                    trvCompareLineItem.Nodes["Selection"].ForeColor = Color.Black;
                }
            }
        }
    }
}
