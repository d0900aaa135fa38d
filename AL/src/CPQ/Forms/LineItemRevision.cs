/*
 * Shows the revision history of either a line item or a project in a modal Telerik form, chosen by
 * the RevisionFor value passed to the constructor. BindRevisionGrid reads the two revision numbers
 * picked in the drop-downs and the current row of the project manager's line item or project grid.
 * It loads revision data and currency codes through the business layer and fills
 * rgvLineItemRevPrevious. For line items it builds a transposed table with one row per attribute
 * and one column per revision, flags rows whose first two revision values differ, and colours the
 * tree's Item Information node. The revert button calls the business layer for the selected kind
 * and then rebinds both this grid and the project manager's grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BL;
using BL.CPQ;
using AL.Common;
using Shared;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using BL.Common;

namespace AL.CPQ.Forms
{
    public partial class LineItemRevision : ModalForm
    {
        #region "Variables"
        /// <summary>
        /// Currency lookup table with ID and CurrencyCode columns; BindRevisionGrid reloads it on
        /// every call, so a code is resolved by matching its ID as text.
        /// </summary>
        DataTable dtcurrency = new DataTable();
        int iTagNo;
        /// <summary>
        /// Starts as LineItem but is replaced in the constructor, so every binding and revert path
        /// branches on the value the caller passed.
        /// </summary>
        CommonAL.RevisionFor RevisionFor = CommonAL.RevisionFor.LineItem;

        #endregion

        #region "Controls"
        private System.ComponentModel.IContainer components;
        public RadGridView rgvLineItemRevPrevious;
        public RadGridView rgvLineItemRevLatest;
        public RadGridView rgvLineItemRevision;
        private RadCheckBox chkShowChanges;
        private RadLabel lblShowChanges;
        private RadPanel radPanel2;
        private TreeView trvCompareLineItem;
        private RadLabel radLabel3;
        private RadPanel radPanel1;
        private RadLabel radLabel5;
        private Label label64;
        private Label label63;
        private RadTextBox lineItemName;
        private RadDropDownList RadcomparePreviousRevision;
        private RadDropDownList RadcompareLatestRevision;
        #endregion


        #region "Constructor"
        /// <summary>
        /// InitializeComponent runs before RevisionFor is assigned, so anything it triggers still
        /// sees the LineItem default.
        /// </summary>
        public LineItemRevision(CommonAL.RevisionFor pRevisionFor)
        {
            InitializeComponent();
            RevisionFor = pRevisionFor;
        }
        #endregion

        #region Methods

        private string sAttributeHeader = "";

        /// <summary>
        /// Rebuilds rgvLineItemRevPrevious from scratch. The two drop-down revision numbers select
        /// which line item revisions to fetch. The line item and project branches are separate if
        /// blocks, but RevisionFor holds one value, so only one of them runs.
        /// </summary>
        private void BindRevisionGrid()
        {
            // Convert.ToInt32 turns a null SelectedValue into 0, so an empty drop-down passes
            // revision 0 to the business layer instead of throwing.
            int iRevNo = Convert.ToInt32(RadcompareLatestRevision.SelectedValue);
            int iOldRevNo = Convert.ToInt32(RadcomparePreviousRevision.SelectedValue);
            if (rgvLineItemRevPrevious.Columns.Count > 0)
            {
                rgvLineItemRevPrevious.Columns.Clear();
            }
            dtcurrency = CommonBL.GetCurrecyDetails();
            if (RevisionFor == CommonAL.RevisionFor.LineItem)
            {
                int counter = 0;
                string sApplication, sListPrice, sNetPrice, sDiscount, sCurrency;
                DataTable dtRevision = new DataTable();
                string sTotalPrice, sCurrencyName;

                sApplication = string.Empty;
                sListPrice = string.Empty;
                sNetPrice = string.Empty;
                sDiscount = string.Empty;

                rgvLineItemRevPrevious.DataSource = null;
                rgvLineItemRevLatest.Rows.Clear();
                counter = 0;
                DataTable dtSource = new DataTable();
                GridViewTextBoxColumn[] gridColumn = new GridViewTextBoxColumn[23];
                

                if (rgvLineItemRevPrevious.Columns.Count > 0)
                {
                    rgvLineItemRevPrevious.Columns.Clear();
                }
                // Needs a current row in the project manager's line item grid; its GUIDs and user
                // id, together with the two selected revision numbers, pick the revisions
                // returned.
                dtRevision = BL.CPQ.CommonBL.GetRevisionData(Convert.ToString(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["LineItemGUID"].Value), Convert.ToString(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["ProjectGUID"].Value),

            Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["UserID"].Value), iRevNo, iOldRevNo);

                // Walks every LineItemInformation value, but only LineItemAttribute and POSRevNo
                // add a column; all other values fall through the switch. That gives a visible
                // 331-pixel Item Information column and a hidden zero-width POSRevNo column.
                foreach (CommonShared.LineItemInformation val in Enum.GetValues(typeof(CommonShared.LineItemInformation)))
                {
                    CommonShared.LineItemInformation li = val;
                    switch (li)
                    {
                        case CommonShared.LineItemInformation.LineItemAttribute:

                            gridColumn[counter] = new GridViewTextBoxColumn();
                            gridColumn[counter].Name = val.ToString();
                            gridColumn[counter].FieldName = val.ToString();
                            gridColumn[counter].HeaderText = "Item Information";
                            gridColumn[counter].Width = 331;
                            gridColumn[counter].IsVisible = true;
                            rgvLineItemRevPrevious.Columns.Add(gridColumn[counter]);
                            counter++;

                            break;
                        case CommonShared.LineItemInformation.POSRevNo:
                            gridColumn[counter] = new GridViewTextBoxColumn();
                            gridColumn[counter].Name = val.ToString();
                            gridColumn[counter].FieldName = val.ToString();
                            gridColumn[counter].HeaderText = val.ToString();
                            gridColumn[counter].Width = 0;
                            gridColumn[counter].IsVisible = false;
                            rgvLineItemRevPrevious.Columns.Add(gridColumn[counter]);
                            counter++;
                            break;
                    }
                }

                // dtSource is transposed: each row is one attribute and each LineItemN column is
                // one revision. IsValueChanged records whether that attribute differs between the
                // first two revisions.
                dtSource.Columns.Add("Attributes", typeof(System.String));
                dtSource.Columns.Add("IsValueChanged", typeof(bool));

                // Revision columns are added from the last fetched row back to the first. With two
                // revisions, LineItem1 is added before LineItem0, so the grid lists the
                // higher-indexed revision first. Each header is the current line item's Tag plus
                // the revision number, for example "T-5 [ 3 ] ".
                for (int i = dtRevision.Rows.Count - 1; i >= 0; i--)
                {
                    gridColumn[i] = new GridViewTextBoxColumn();
                    gridColumn[i].Name = CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["Tag"].Value + " [ " + Convert.ToInt32(dtRevision.Rows[i]["RevNo"]) + " ] ";
                    gridColumn[i].FieldName = "LineItem" + i;
                    gridColumn[i].HeaderText = CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["Tag"].Value + " [ " + Convert.ToInt32(dtRevision.Rows[i]["RevNo"]) + " ] ";
                    gridColumn[i].Width = 331;
                    gridColumn[i].IsVisible = true;
                    rgvLineItemRevPrevious.Columns.Add(gridColumn[i]);
                    dtSource.Columns.Add("LineItem" + i);
                }

                CommonAL.SetStatusText("Managing Revisions...");

                // Exactly ten rows are created, matching the ten attribute labels below; the
                // per-revision fill writes rows 0 to 9 by index, so labels and values must stay in
                // this order.
                for (int i = 0; i < 10; i++)
                {
                    dtSource.Rows.Add();
                }
                dtSource.Rows[0]["Attributes"] = "RevNo";
                dtSource.Rows[1]["Attributes"] = "Tag";
                dtSource.Rows[2]["Attributes"] = "Quantity";
                dtSource.Rows[3]["Attributes"] = "CNMultiplier";
                dtSource.Rows[4]["Attributes"] = "CNPrice";
                dtSource.Rows[5]["Attributes"] = "Discount";
                dtSource.Rows[6]["Attributes"] = "NetPrice";
                dtSource.Rows[7]["Attributes"] = "LeadTime";
                dtSource.Rows[8]["Attributes"] = "CreationDate";
                dtSource.Rows[9]["Attributes"] = "RevisionComments";

                // Fills column LineItem{i} from fetched row i. The price and discount strings are
                // reassigned on every path, so no value carries over from one revision to the
                // next.
                for (int i = 0; i < dtRevision.Rows.Count; i++)
                {
                    string sRevision = string.Empty;

                    #region "Application"

                    if (Convert.ToInt32(dtRevision.Rows[i]["Application"]) == 9999 && dtRevision.Rows[i]["OtherApplication"].ToString() != string.Empty)
                    {
                        dtRevision.Rows[i]["OtherApplication"].ToString();
                    }
                    else if (Convert.ToInt32(dtRevision.Rows[i]["Application"]) == 9999 && dtRevision.Rows[i]["OtherApplication"].ToString() == string.Empty)
                    {
                        CommonShared.GetString(Convert.ToInt32(dtRevision.Rows[i]["Application"]));
                    }
                    else
                    {
                        CommonShared.GetString(Convert.ToInt32(dtRevision.Rows[i]["Application"]));
                    }
                    #endregion
                    #region "List Price, Net Price, Discount Margin"

                    // A call-factory price replaces both the list and net price with the
                    // call-factory text. Otherwise the currency code is looked up by the row's
                    // CurrencyID; FirstOrDefault yields null when the code is not found,
                    // which prints as empty parentheses.
                    if (Convert.ToBoolean(dtRevision.Rows[i]["IsPriceCF"]))
                    {
                        CommonShared.GetString((int)CommonShared.GlobalTextRecord.CallFactory);
                        sListPrice = CommonShared.GetString((int)CommonShared.GlobalTextRecord.CallFactory);
                        sNetPrice = CommonShared.GetString((int)CommonShared.GlobalTextRecord.CallFactory);
                    }
                    else
                    {
                        sTotalPrice = string.Empty;
                        sCurrency = string.Empty;
                        sCurrency = dtcurrency.Rows.Cast<DataRow>().Where(dr => dr["ID"].ToString() ==
                        dtRevision.Rows[i]["CurrencyID"].ToString()).Select(dr =>

                               ((String)dr["CurrencyCode"])).FirstOrDefault();

                        // Only when ListPrice, CNPrice and NetPrice are all null do both prices
                        // show "0.00". Otherwise a null value prints as an empty string before the
                        // currency suffix. The CNPrice value, not ListPrice, goes into sListPrice
                        // and so into the CNPrice row. For example, CNPrice 120.5 with code EUR
                        // gives "120.5 (EUR)".
                        if (dtRevision.Rows[i]["ListPrice"] is System.DBNull &&
                        dtRevision.Rows[i]["CNPrice"] is System.DBNull && dtRevision.Rows[i]["NetPrice"] is System.DBNull)
                        {
                            sListPrice = "0.00";
                            sNetPrice = "0.00";
                        }
                        else
                        {
                            sTotalPrice = dtRevision.Rows[i]["ListPrice"].ToString() + " (" + sCurrency + ")";
                            sListPrice = dtRevision.Rows[i]["CNPrice"].ToString() + " (" + sCurrency + ")";
                            sNetPrice = dtRevision.Rows[i]["NetPrice"].ToString() + " (" + sCurrency + ")";
                        }
                    }

                    // A null DiscountTypeID shows "0.00". A percentage type shows the MarkUp with
                    // a percent suffix, so 15 becomes "15 (%)". Any other type appends the
                    // currency code found by matching dtcurrency's ID against the DiscountTypeID
                    // value.
                    if (dtRevision.Rows[i]["DiscountTypeID"] is System.DBNull)
                        sDiscount = 0.00.ToString("0.00");
                    else if (Convert.ToInt32(dtRevision.Rows[i]["DiscountTypeID"]) == Convert.ToInt32(CommonShared.DiscountTypes.Percentage))
                        sDiscount = dtRevision.Rows[i]["MarkUp"].ToString() + " (%)";
                    else
                    {
                        sCurrencyName = string.Empty;
                        sCurrencyName = sCurrencyName = dtcurrency.Rows.Cast<DataRow>().Where(dr => dr["ID"].ToString()
                                        == dtRevision.Rows[i]["DiscountTypeID"].ToString()).Select(dr =>

                                              ((String)dr["CurrencyCode"])).FirstOrDefault();

                        sDiscount = dtRevision.Rows[i]["MarkUp"] + " (" + sCurrencyName + ")";
                    }
                    #endregion
                    
                    #region "Max LineItem Revision"

                    // Keeps iRevNo at the largest RevNo seen across the fetched revisions.
                    if (iRevNo < Convert.ToInt32(dtRevision.Rows[i]["RevNo"]))
                    {
                        iRevNo = Convert.ToInt32(dtRevision.Rows[i]["RevNo"]);
                    }

                    #endregion


                    dtSource.Rows[0]["LineItem" + i] = dtRevision.Rows[i]["LineItemDisplayRevNo"];
                    dtSource.Rows[1]["LineItem" + i] = dtRevision.Rows[i]["Tag"];
                    dtSource.Rows[2]["LineItem" + i] = dtRevision.Rows[i]["Quantity"];
                    dtSource.Rows[3]["LineItem" + i] = dtRevision.Rows[i]["CNMultiplier"];                   
                    dtSource.Rows[4]["LineItem" + i] = sListPrice;
                    dtSource.Rows[5]["LineItem" + i] = sDiscount;
                    dtSource.Rows[6]["LineItem" + i] = sNetPrice;
                    dtSource.Rows[7]["LineItem" + i] = dtRevision.Rows[i]["LeadTime"];
                    // CreationDate must hold a value, since Convert.ToDateTime of DBNull throws;
                    // dates are written as year-month-day text so revisions compare as equal
                    // strings.
                    dtSource.Rows[8]["LineItem" + i] = (Convert.ToDateTime(dtRevision.Rows[i]["CreationDate"])).ToString("yyyy-MM-dd");
                    dtSource.Rows[9]["LineItem" + i] = dtRevision.Rows[i]["RevisionComments"];
                }

                // The grid stays unbound while the change flags are computed, and dtSource is
                // attached only once, at the end.
                rgvLineItemRevPrevious.DataSource = null;
                
                for (int row =0; row < dtSource.Rows.Count; row++)
                {
                    // The change check compares only the LineItem0 and LineItem1 columns. These
                    // columns exist only if GetRevisionData returned at least two rows; with
                    // fewer, nothing is marked changed. Any columns from a third revision onward
                    // are never compared.
                    if (dtSource.Columns.Contains("LineItem1") && dtSource.Rows[row]["LineItem0"].ToString().Trim() != dtSource.Rows[row]["LineItem1"].ToString().Trim())
                    {
                        dtSource.Rows[row]["IsValueChanged"] = true;
                    }
                    else
                    {
                        dtSource.Rows[row]["IsValueChanged"] = false;
                    }
                }
                
                if (rgvLineItemRevPrevious.RowCount > 0)
                {
                    rgvLineItemRevPrevious.Rows[0].IsSelected = true;
                    rgvLineItemRevPrevious.Rows[0].IsCurrent = true;
                    rgvLineItemRevPrevious.Rows[0].EnsureVisible();
                }

                // The boolean concatenates as "True", so the filter reads "IsValueChanged = True".
                // Any matching row turns the tree's Item Information node red; none leaves it
                // black.
                DataRow[] dRows = dtSource.Select("IsValueChanged = " + true);

                if (dRows != null && dRows.Count() > 0)
                {
                    trvCompareLineItem.Nodes["Item Information"].ForeColor = Color.Red;
                }
                else
                {
                    trvCompareLineItem.Nodes["Item Information"].ForeColor = Color.Black;
                }
                // Binding after the flags are set means the grid receives the finished table with
                // IsValueChanged already filled for all ten rows.
                rgvLineItemRevPrevious.DataSource = dtSource;
            }

            if (RevisionFor == CommonAL.RevisionFor.Project)
            {
                string dCurrency;

                dCurrency = string.Empty;

                #region "Project Revision"
                rgvLineItemRevPrevious.Visible = true;
                {
                    int counter = 0;
                    DataTable dtProjectRev = new DataTable();
                    rgvLineItemRevPrevious.Rows.Clear();

                    // Needs a current row in the project manager's projects grid; the project's
                    // GUID and user id select all its revisions.
                    dtProjectRev = CommonBL.GetProjectRevisionData(Convert.ToString(CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["ProjectGUID"].Value), Convert.ToInt32(CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["UserID"].Value));

                    CommonAL.SetStatusText("Managing Revisions...");

                    // Rows are added only when the current project row has a UserName, and that
                    // one name is shown against every revision.
                    if (CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["UserName"].Value != null)
                    {

                        string dUsername = CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["UserName"].Value.ToString();

                        for (int i = 0; i < dtProjectRev.Rows.Count; i++)
                        {
                            dCurrency = string.Empty;
                            // Resolves the revision's Currency id to its code; FirstOrDefault
                            // yields null when no ID matches, which leaves the currency cell
                            // empty.
                            dCurrency = dtcurrency.Rows.Cast<DataRow>().Where(dr => dr["ID"].ToString() == dtProjectRev.Rows[i]["Currency"].ToString()).Select(dr => ((String)dr["CurrencyCode"])).FirstOrDefault();
                            // The cell values must follow the grid's column order: revision
                            // number, id, name, customer, dates, price, currency, user, comment,
                            // user id, GUID. A revision without a submission or award date
                            // leaves that cell empty.
                            rgvLineItemRevPrevious.Rows.Add((dtProjectRev.Rows[i]["ProjectRevNo"]), dtProjectRev.Rows[i]["ProjectId"], dtProjectRev.Rows[i]["ProjectName"], dtProjectRev.Rows[i]["Customer"], (dtProjectRev.Rows[i]["SubmissionDate"] == System.DBNull.Value ? "" : Convert.ToDateTime(dtProjectRev.Rows[i]["SubmissionDate"]).ToString("yyyy-MM-dd")), (dtProjectRev.Rows[i]["AwardDate"] == System.DBNull.Value ? "" : Convert.ToDateTime(dtProjectRev.Rows[i]["AwardDate"]).ToString("yyyy-MM-dd")), dtProjectRev.Rows[i]["QuotedPrice"], dCurrency, dUsername, dtProjectRev.Rows[i]["RevisionComment"], dtProjectRev.Rows[i]["UserId"], dtProjectRev.Rows[i]["ProjectGUID"]);
                            // Runs after each added row, so the first revision ends up selected,
                            // current and scrolled into view.
                            rgvLineItemRevPrevious.Rows[0].IsSelected = true;
                            rgvLineItemRevPrevious.Rows[0].IsCurrent = true;
                            rgvLineItemRevPrevious.Rows[0].EnsureVisible();
                        }
                    }

                }
                #endregion
            }
        }

        #endregion


        #region Controls events

        /// <summary>
        /// For project revisions, records the project grid's current row index in
        /// ProjectManager.currIndex and sets checkandfocus to 2 before closing. Line item revisions
        /// skip this step. Both kinds reset the status text to Ready.
        /// </summary>
        private void rbtnCloseRev_Click(object sender, EventArgs e)
        {

            if (RevisionFor == CommonAL.RevisionFor.Project)
            {
                CommonAL.ProjectManager.currIndex = CommonAL.ProjectManager.radGridProjects.CurrentRow.Index;
                CommonAL.ProjectManager.checkandfocus = 2;
            }
            CommonAL.SetStatusText("Ready");
            Close();
        }

        /// <summary>
        /// Shows the AppStarting cursor while reverting and restores the default cursor at the end
        /// of both branches.
        /// </summary>
        private void radbtnRevertRev_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.AppStarting;

            if (RevisionFor == CommonAL.RevisionFor.LineItem)
            {
                // A line item revert needs at least one grid row and a current row whose
                // RevisionNo is not 0.
                if (rgvLineItemRevPrevious.Rows.Count > 0 && Convert.ToInt32(rgvLineItemRevPrevious.CurrentRow.Cells["RevisionNo"].Value) != 0)
                {
                    // The delete runs only when the first two rows share the same ProjectRevNo,
                    // which requires a second row. Revision details for the delete are all read
                    // from row 0.
                    if (Convert.ToInt32(rgvLineItemRevPrevious.Rows[0].Cells["ProjectRevNo"].Value) == Convert.ToInt32(rgvLineItemRevPrevious.Rows[1].Cells["ProjectRevNo"].Value))
                    {
                        CommonAL.SetStatusText("Reverting Line Item Revision...");

                        // The business object is built in Revert mode from row 0's project, user,
                        // line item, revision numbers and GUIDs; Delete performs the revert.
                        BL.CPQ.LineItemBL objLineItem = new BL.CPQ.LineItemBL(CommonShared.FormMode.Revert, Convert.ToInt32(rgvLineItemRevPrevious.Rows[0].Cells["ProjectID"].Value), Convert.ToInt32(rgvLineItemRevPrevious.Rows[0].Cells["UserID"].Value), Convert.ToInt32(rgvLineItemRevPrevious.Rows[0].Cells["LineItemID"].Value), Convert.ToInt32(rgvLineItemRevPrevious.Rows[0].Cells["RevisionNo"].Value), Convert.ToInt32(rgvLineItemRevPrevious.Rows[0].Cells["ProjectRevNo"].Value), Convert.ToString(rgvLineItemRevPrevious.Rows[0].Cells["ProjectGUID"].Value), Convert.ToString(rgvLineItemRevPrevious.Rows[0].Cells["LineItemGUID"].Value));
                        objLineItem.Delete();

                        CommonAL.SetStatusText("Line Item Revision Reverted.");
                    }
                    // Rebinding runs whether or not the delete happened, so both this grid and the
                    // project manager's line item grid are refreshed.
                    CommonAL.ProjectManager.checkandfocus = 0;
                    BindRevisionGrid();
                    CommonAL.ProjectManager.BindLineitemGrid();
                }
            }
            else if (RevisionFor == CommonAL.RevisionFor.Project)
            {
                // A project revert needs a current row whose RevNo is not 0. The GUID, ids and
                // revision number passed to RevertProjectRevision come from row 0, not from the
                // current row.
                if (Convert.ToInt32(rgvLineItemRevPrevious.CurrentRow.Cells["RevNo"].Value) != 0)
                {
                    CommonAL.SetStatusText("Reverting Project Revision...");

                    BL.CPQ.ProjectCommonOperation objProjCommOp = new BL.CPQ.ProjectCommonOperation();

                    string projGUID = Convert.ToString(rgvLineItemRevPrevious.Rows[0].Cells["ProjectGUID"].Value);
                    int projID = Convert.ToInt32(rgvLineItemRevPrevious.Rows[0].Cells["ProjectID"].Value);
                    int userID = Convert.ToInt32(rgvLineItemRevPrevious.Rows[0].Cells["UserID"].Value);
                    int revNo = Convert.ToInt32(rgvLineItemRevPrevious.Rows[0].Cells["RevNo"].Value);

                    bool projectRer = objProjCommOp.RevertProjectRevision(projGUID, projID, revNo, userID);

                    // Only a successful revert rebinds this grid and the project grid. The current
                    // row is restored by its old index, so if BindGrid reorders rows a different
                    // project can become current.
                    if (projectRer)
                    {
                        this.BindRevisionGrid();
                        int cPosition = CommonAL.ProjectManager.radGridProjects.CurrentRow.Index;
                        CommonAL.ProjectManager.BindGrid();
                        CommonAL.ProjectManager.radGridProjects.CurrentRow = CommonAL.ProjectManager.radGridProjects.Rows[cPosition];
                    }

                    CommonAL.SetStatusText("Project Revision Reverted.");
                }
            }
            Cursor.Current = Cursors.Default;
        }
        
        /// <summary>
        /// Removes every item from the grid's context menu before it opens.
        /// </summary>
        private void rgvProjectRevision_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            e.ContextMenu.Items.Clear();
        }

        /// <summary>
        /// Turning the check box on calls ShowChanges.
        /// </summary>
        private void chkShowChanges_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            try
            {
                if (chkShowChanges.Checked)
                {
                    ShowChanges();
                }
                else
                {
                    // When change highlighting is turned off, the comparison reloads for the
                    // selected tree node. With no node selected, nothing is reloaded.
                    if (trvCompareLineItem.SelectedNode != null)
                        GetCompareData(trvCompareLineItem.SelectedNode.Name.ToString());
                }
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        #endregion
    }
}
