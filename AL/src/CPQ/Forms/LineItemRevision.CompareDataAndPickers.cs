/*
 * Drives the revision comparison view of this form. Two pickers choose a later and an earlier
 * revision of the line item selected in the project manager's line-item grid, and a tree picks
 * which section of data to compare. GetCompareData maps a tree node label to the matching section
 * getter, selects that node, binds the returned table to the comparison grid and, when the
 * show-changes box is checked, calls ShowChanges. The load handler fills both pickers, runs every
 * section getter once and opens on Item Information. Each picker's change handler reloads the
 * other picker's list from its own selection, with the other handler detached while rebinding,
 * then redraws the section shown in the tree.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using static Shared.CommonShared;
using AL.Common;
using System.Data;
using BL.CPQ;
using Shared;

namespace AL.CPQ.Forms
{
    public partial class LineItemRevision : ModalForm
    {
        /// <summary>
        /// Shows one comparison section chosen by Tag, which must equal a case label exactly; an
        /// unmatched Tag does nothing. Revision numbers are read from the two pickers on every call
        /// through Convert.ToInt32 of SelectedValue, which turns a null value into 0, so the
        /// pickers should be bound first. Any exception inside is caught and shown as a message box
        /// rather than passed to the caller.
        /// </summary>
        public void GetCompareData(string Tag)
        {
            try
            {
                // Four-column table of attribute name, latest value, previous value and a changed
                // flag; cases that bind a section getter's result replace it with the returned
                // table.
                DataTable dtCompare = new DataTable();
                dtCompare.Columns.Add("Attributes", typeof(string));
                dtCompare.Columns.Add("LineItemLatest", typeof(string));
                dtCompare.Columns.Add("LineItemPrevious", typeof(string));
                dtCompare.Columns.Add("IsValueChanged", typeof(bool));
                // Tree layout the cases rely on: under the Sizing node, child 0 is Fluid Data, 1
                // Pipe Line Data, 2 Design Conditions and 3 Service Conditions, whose children 0
                // to 9 are Service Condition-1 to -10; Sizing, Selection and Item Information are
                // top-level nodes found by name.
                switch (Tag)
                {
                    // Sizing, Selection and Item Information call methods whose results are not
                    // bound to rgvLineItemRevPrevious here, so this method does not rebind the
                    // grid for them.
                    case "Sizing":
                        {
                            trvCompareLineItem.SelectedNode = trvCompareLineItem.Nodes["Sizing"];
                            GetSizing();
                            // In every case ShowChanges runs only after the section getter, and
                            // only while chkShowChanges is checked.
                            if (chkShowChanges.Checked)
                            {
                                ShowChanges();
                            }
                            break;
                        }
                    case "Service Conditions":
                        {
                            // The Service Conditions parent node uses the parameterless overload,
                            // which takes no revision numbers from the pickers.
                            trvCompareLineItem.SelectedNode = trvCompareLineItem.Nodes["Sizing"].Nodes[3];
                            dtCompare = GetServiceConditions();
                            // Clearing DataSource before assigning the new table makes the grid
                            // drop the previous section's binding first.
                            this.rgvLineItemRevPrevious.DataSource = null;
                            this.rgvLineItemRevPrevious.DataSource = dtCompare;
                            if (chkShowChanges.Checked)
                            {
                                ShowChanges();
                            }

                            break;
                        }
                    case "Selection":
                        {
                            trvCompareLineItem.SelectedNode = trvCompareLineItem.Nodes[Tag];
                            // The latest revision is passed first and the previous revision
                            // second, the same order every section getter below uses.
                            GetLatestAndPreviousRevData(Convert.ToInt32(this.RadcompareLatestRevision.SelectedValue), Convert.ToInt32(this.RadcomparePreviousRevision.SelectedValue));
                            if (chkShowChanges.Checked)
                            {
                                ShowChanges();
                            }
                            break;
                        }
                    case "Service Condition-1":
                        {
                            // Service Condition-N uses index N-1 for both the child node and the
                            // GetServiceConditions argument; for example Service Condition-1
                            // selects Nodes[3].Nodes[0] and passes 0 with the latest and previous
                            // revision numbers.
                            trvCompareLineItem.SelectedNode = trvCompareLineItem.Nodes["Sizing"].Nodes[3].Nodes[0];
                            dtCompare = GetServiceConditions(0, Convert.ToInt32(this.RadcompareLatestRevision.SelectedValue), Convert.ToInt32(this.RadcomparePreviousRevision.SelectedValue));
                            this.rgvLineItemRevPrevious.DataSource = null;
                            this.rgvLineItemRevPrevious.DataSource = dtCompare;
                            if (chkShowChanges.Checked)
                            {
                                ShowChanges();
                            }
                            break;

                        }
                    case "Service Condition-2":
                        {
                            trvCompareLineItem.SelectedNode = trvCompareLineItem.Nodes["Sizing"].Nodes[3].Nodes[1];
                            dtCompare = GetServiceConditions(1, Convert.ToInt32(this.RadcompareLatestRevision.SelectedValue), Convert.ToInt32(this.RadcomparePreviousRevision.SelectedValue));
                            this.rgvLineItemRevPrevious.DataSource = null;
                            this.rgvLineItemRevPrevious.DataSource = dtCompare;
                            if (chkShowChanges.Checked)
                            {
                                ShowChanges();
                            }
                            break;
                        }
                    case "Service Condition-3":
                        {
                            trvCompareLineItem.SelectedNode = trvCompareLineItem.Nodes["Sizing"].Nodes[3].Nodes[2];
                            dtCompare = GetServiceConditions(2, Convert.ToInt32(this.RadcompareLatestRevision.SelectedValue), Convert.ToInt32(this.RadcomparePreviousRevision.SelectedValue));
                            this.rgvLineItemRevPrevious.DataSource = null;
                            this.rgvLineItemRevPrevious.DataSource = dtCompare;
                            if (chkShowChanges.Checked)
                            {
                                ShowChanges();
                            }
                            break;

                        }
                    case "Service Condition-4":
                        {
                            // Service Condition-4 follows the same rule: child 3 of the Service
                            // Conditions node and condition index 3.
                            trvCompareLineItem.SelectedNode = trvCompareLineItem.Nodes["Sizing"].Nodes[3].Nodes[3];
                            dtCompare = GetServiceConditions(3, Convert.ToInt32(this.RadcompareLatestRevision.SelectedValue), Convert.ToInt32(this.RadcomparePreviousRevision.SelectedValue));
                            this.rgvLineItemRevPrevious.DataSource = null;
                            this.rgvLineItemRevPrevious.DataSource = dtCompare;
                            if (chkShowChanges.Checked)
                            {
                                ShowChanges();
                            }
                            break;

                        }

                    case "Service Condition-5":
                        {
                            trvCompareLineItem.SelectedNode = trvCompareLineItem.Nodes["Sizing"].Nodes[3].Nodes[4];
                            dtCompare = GetServiceConditions(4, Convert.ToInt32(this.RadcompareLatestRevision.SelectedValue), Convert.ToInt32(this.RadcomparePreviousRevision.SelectedValue));
                            this.rgvLineItemRevPrevious.DataSource = null;
                            this.rgvLineItemRevPrevious.DataSource = dtCompare;
                            if (chkShowChanges.Checked)
                            {
                                ShowChanges();
                            }
                            break;
                        }

                    case "Service Condition-6":
                        {
                            trvCompareLineItem.SelectedNode = trvCompareLineItem.Nodes["Sizing"].Nodes[3].Nodes[5];
                            dtCompare = GetServiceConditions(5, Convert.ToInt32(this.RadcompareLatestRevision.SelectedValue), Convert.ToInt32(this.RadcomparePreviousRevision.SelectedValue));
                            this.rgvLineItemRevPrevious.DataSource = null;
                            this.rgvLineItemRevPrevious.DataSource = dtCompare;
                            if (chkShowChanges.Checked)
                            {
                                ShowChanges();
                            }
                            break;

                        }
                    case "Service Condition-7":
                        {
                            trvCompareLineItem.SelectedNode = trvCompareLineItem.Nodes["Sizing"].Nodes[3].Nodes[6];
                            dtCompare = GetServiceConditions(6, Convert.ToInt32(this.RadcompareLatestRevision.SelectedValue), Convert.ToInt32(this.RadcomparePreviousRevision.SelectedValue));
                            this.rgvLineItemRevPrevious.DataSource = null;
                            this.rgvLineItemRevPrevious.DataSource = dtCompare;
                            if (chkShowChanges.Checked)
                            {
                                ShowChanges();
                            }
                            break;

                        }
                    case "Service Condition-8":
                        {
                            trvCompareLineItem.SelectedNode = trvCompareLineItem.Nodes["Sizing"].Nodes[3].Nodes[7];
                            dtCompare = GetServiceConditions(7, Convert.ToInt32(this.RadcompareLatestRevision.SelectedValue), Convert.ToInt32(this.RadcomparePreviousRevision.SelectedValue));
                            this.rgvLineItemRevPrevious.DataSource = null;
                            this.rgvLineItemRevPrevious.DataSource = dtCompare;
                            if (chkShowChanges.Checked)
                            {
                                ShowChanges();
                            }
                            break;
                        }

                    case "Service Condition-9":
                        {
                            trvCompareLineItem.SelectedNode = trvCompareLineItem.Nodes["Sizing"].Nodes[3].Nodes[8];
                            dtCompare = GetServiceConditions(8, Convert.ToInt32(this.RadcompareLatestRevision.SelectedValue), Convert.ToInt32(this.RadcomparePreviousRevision.SelectedValue));
                            this.rgvLineItemRevPrevious.DataSource = null;
                            this.rgvLineItemRevPrevious.DataSource = dtCompare;
                            if (chkShowChanges.Checked)
                            {
                                ShowChanges();
                            }
                            break;

                        }


                    case "Service Condition-10":
                        {
                            // Service Condition-10 is the last label handled, with index 9; any
                            // later label matches no case and shows nothing.
                            trvCompareLineItem.SelectedNode = trvCompareLineItem.Nodes["Sizing"].Nodes[3].Nodes[9];
                            dtCompare = GetServiceConditions(9, Convert.ToInt32(this.RadcompareLatestRevision.SelectedValue), Convert.ToInt32(this.RadcomparePreviousRevision.SelectedValue));
                            this.rgvLineItemRevPrevious.DataSource = null;
                            this.rgvLineItemRevPrevious.DataSource = dtCompare;
                            if (chkShowChanges.Checked)
                            {
                                ShowChanges();
                            }
                            break;
                        }
                    case "Pipe Line Data":
                        {
                            // Pipe Line Data is child 1 of Sizing and compares the two revisions
                            // currently chosen in the pickers.
                            trvCompareLineItem.SelectedNode = trvCompareLineItem.Nodes["Sizing"].Nodes[1];
                            dtCompare = GetPipeLineData(Convert.ToInt32(this.RadcompareLatestRevision.SelectedValue), Convert.ToInt32(this.RadcomparePreviousRevision.SelectedValue));
                            this.rgvLineItemRevPrevious.DataSource = null;
                            this.rgvLineItemRevPrevious.DataSource = dtCompare;
                            if (chkShowChanges.Checked)
                            {
                                ShowChanges();
                            }
                            break;

                        }
                    case "Design Conditions":
                        {
                            trvCompareLineItem.SelectedNode = trvCompareLineItem.Nodes["Sizing"].Nodes[2];
                            dtCompare = GetDesignConditions(Convert.ToInt32(this.RadcompareLatestRevision.SelectedValue), Convert.ToInt32(this.RadcomparePreviousRevision.SelectedValue));
                            this.rgvLineItemRevPrevious.DataSource = null;
                            this.rgvLineItemRevPrevious.DataSource = dtCompare;
                            if (chkShowChanges.Checked)
                            {
                                ShowChanges();
                            }
                            break;

                        }

                    case "Item Information":
                        {
                            // Item Information is a top-level node and is shown through
                            // BindRevisionGrid, which receives no revision numbers from this
                            // method.
                            trvCompareLineItem.SelectedNode = trvCompareLineItem.Nodes[Tag];
                            BindRevisionGrid();
                            if (chkShowChanges.Checked)
                            {
                                ShowChanges();
                            }
                            break;
                        }
                    case "Fluid Data":
                        {
                            // Fluid Data is child 0 of Sizing.
                            trvCompareLineItem.SelectedNode = trvCompareLineItem.Nodes["Sizing"].Nodes[0];
                            dtCompare = GetFluidData(Convert.ToInt32(this.RadcompareLatestRevision.SelectedValue), Convert.ToInt32(this.RadcomparePreviousRevision.SelectedValue));
                            this.rgvLineItemRevPrevious.DataSource = null;
                            this.rgvLineItemRevPrevious.DataSource = dtCompare;
                            if (chkShowChanges.Checked)
                            {
                                ShowChanges();
                            }

                            break;

                        }
                }
            }
            catch (Exception exmain)
            {
                // Concatenating with an empty string turns the exception into its ToString text,
                // so the message box shows type, message and stack trace.
                RadMessageBox.Show(exmain + "", CommonShared.AppTitle);
            }

        }
        /// <summary>
        /// Sets up the comparison for the row current in CommonAL.ProjectManager.radGridLineitems;
        /// that grid must have a current row with ProjectGUID, UserID, LineItemGUID, Tag, ProjectID
        /// and LineItemID cells.
        /// </summary>
        private void LineItemRevision_Load(object sender, EventArgs e)
        {
            // RevNo is the highest revision of the line item, looked up by project GUID, user and
            // line-item GUID; it becomes the default latest revision.
            int RevNo = BL.CPQ.CommonBL.GetMaxRevFromLineitem(Convert.ToString(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["ProjectGUID"].Value), Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["UserID"].Value), Convert.ToString(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["LineItemGUID"].Value));
            lineItemName.Text = Convert.ToString(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["Tag"].Value);
            // The previous picker's list is fetched with RevNo as both revision arguments and the
            // latest picker's list with RevNo - 1, so each list is keyed on the revision chosen in
            // the other picker, as the change handlers keep it.
            DataTable dt = BL.CPQ.CommonBL.GetRevFromLineitem(Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["ProjectID"].Value), Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["UserID"].Value), Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["LineItemID"].Value), RevNo, RevNo);

            RadcomparePreviousRevision.DataSource = null;
            RadcomparePreviousRevision.DisplayMember = "RevNo";
            RadcomparePreviousRevision.ValueMember = "RevNo";
            // Detached so that binding and setting the default cannot run the handler, which reads
            // the latest picker before that picker is bound.
            RadcomparePreviousRevision.SelectedIndexChanged -= RadcomparePreviousRevision_SelectedIndexChanged;
            RadcomparePreviousRevision.DataSource = dt;
            // Default previous is one below the maximum: with RevNo 5 the pickers open at 4 and 5.
            // With RevNo 1 the value set here is 0.
            RadcomparePreviousRevision.SelectedValue = RevNo - 1;
            RadcomparePreviousRevision.SelectedIndexChanged += RadcomparePreviousRevision_SelectedIndexChanged;

            DataTable dt1 = BL.CPQ.CommonBL.GetRevFromLineitem(Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["ProjectID"].Value), Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["UserID"].Value), Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["LineItemID"].Value), RevNo - 1, RevNo - 1);
            RadcompareLatestRevision.DataSource = null;
            RadcompareLatestRevision.DisplayMember = "RevNo";
            RadcompareLatestRevision.ValueMember = "RevNo";
            // Detached for the same reason: setting DataSource and SelectedValue can raise
            // SelectedIndexChanged, and the handler would reload the previous picker.
            RadcompareLatestRevision.SelectedIndexChanged -= RadcompareLatestRevision_SelectedIndexChanged;
            RadcompareLatestRevision.DataSource = dt1;
            RadcompareLatestRevision.SelectedValue = RevNo;
            RadcompareLatestRevision.SelectedIndexChanged += RadcompareLatestRevision_SelectedIndexChanged;

            DataTable dtSizingResult = new DataTable();

            // Every section getter runs once with the default revisions; their return values are
            // not kept, so only what they do besides returning matters at this point.
            GetSizing();
            GetServiceConditions();
            GetLatestAndPreviousRevData(Convert.ToInt32(this.RadcompareLatestRevision.SelectedValue), Convert.ToInt32(this.RadcomparePreviousRevision.SelectedValue));
            // Indices 0 to 9 cover all ten service-condition nodes.
            GetServiceConditions(0, Convert.ToInt32(this.RadcompareLatestRevision.SelectedValue), Convert.ToInt32(this.RadcomparePreviousRevision.SelectedValue));
            GetServiceConditions(1, Convert.ToInt32(this.RadcompareLatestRevision.SelectedValue), Convert.ToInt32(this.RadcomparePreviousRevision.SelectedValue));
            GetServiceConditions(2, Convert.ToInt32(this.RadcompareLatestRevision.SelectedValue), Convert.ToInt32(this.RadcomparePreviousRevision.SelectedValue));
            GetServiceConditions(3, Convert.ToInt32(this.RadcompareLatestRevision.SelectedValue), Convert.ToInt32(this.RadcomparePreviousRevision.SelectedValue));
            GetServiceConditions(4, Convert.ToInt32(this.RadcompareLatestRevision.SelectedValue), Convert.ToInt32(this.RadcomparePreviousRevision.SelectedValue));
            GetServiceConditions(5, Convert.ToInt32(this.RadcompareLatestRevision.SelectedValue), Convert.ToInt32(this.RadcomparePreviousRevision.SelectedValue));
            GetServiceConditions(6, Convert.ToInt32(this.RadcompareLatestRevision.SelectedValue), Convert.ToInt32(this.RadcomparePreviousRevision.SelectedValue));
            GetServiceConditions(7, Convert.ToInt32(this.RadcompareLatestRevision.SelectedValue), Convert.ToInt32(this.RadcomparePreviousRevision.SelectedValue));
            GetServiceConditions(8, Convert.ToInt32(this.RadcompareLatestRevision.SelectedValue), Convert.ToInt32(this.RadcomparePreviousRevision.SelectedValue));
            GetServiceConditions(9, Convert.ToInt32(this.RadcompareLatestRevision.SelectedValue), Convert.ToInt32(this.RadcomparePreviousRevision.SelectedValue));

            GetPipeLineData(Convert.ToInt32(this.RadcompareLatestRevision.SelectedValue), Convert.ToInt32(this.RadcomparePreviousRevision.SelectedValue));
            GetDesignConditions(Convert.ToInt32(this.RadcompareLatestRevision.SelectedValue), Convert.ToInt32(this.RadcomparePreviousRevision.SelectedValue));
            BindRevisionGrid();
            GetFluidData(Convert.ToInt32(this.RadcompareLatestRevision.SelectedValue), Convert.ToInt32(this.RadcomparePreviousRevision.SelectedValue));

            // Opens on Item Information; the same node is then selected again and, depending on
            // chkShowChanges, either ShowChanges runs or the section is shown a second time.
            GetCompareData("Item Information");
            trvCompareLineItem.SelectedNode = trvCompareLineItem.Nodes["Item Information"];
            if (chkShowChanges.Checked)
                ShowChanges();
            else
                GetCompareData("Item Information");
        }

        /// <summary>
        /// When the earlier revision changes, the latest picker's list is reloaded for that
        /// revision, its selection restored, and the visible section redrawn. It does nothing while
        /// the latest picker has no value.
        /// </summary>
        private void RadcomparePreviousRevision_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (RadcompareLatestRevision.SelectedValue != null)
            {
                // Both values are read before rebinding, because setting the latest picker's
                // DataSource to null clears its selection.
                int LatestRevision = Convert.ToInt32(RadcompareLatestRevision.SelectedItem.Value);
                int PreviousRevision = Convert.ToInt32(RadcomparePreviousRevision.SelectedItem.Value);
                DataTable dt1 = BL.CPQ.CommonBL.GetRevFromLineitem(Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["ProjectID"].Value), Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["UserID"].Value), Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["LineItemID"].Value), PreviousRevision, PreviousRevision);
                // Detaching the latest picker's handler stops this rebind from calling the other
                // handler, which would in turn reload this picker's list.
                RadcompareLatestRevision.SelectedIndexChanged -= RadcompareLatestRevision_SelectedIndexChanged;
                RadcompareLatestRevision.DataSource = null;
                RadcompareLatestRevision.DisplayMember = "RevNo";
                RadcompareLatestRevision.ValueMember = "RevNo";
                RadcompareLatestRevision.DataSource = dt1;
                // The latest revision chosen before the reload is selected again by value in the
                // new list.
                RadcompareLatestRevision.SelectedValue = LatestRevision;
                RadcompareLatestRevision.SelectedIndexChanged += RadcompareLatestRevision_SelectedIndexChanged;
                if (chkShowChanges.Checked)
                    ShowChanges();
                // The node's Text is passed as the tag, so node texts must equal the case labels
                // in GetCompareData; with no selected node nothing is redrawn.
                if (trvCompareLineItem.SelectedNode != null)
                    GetCompareData(Convert.ToString(trvCompareLineItem.SelectedNode.Text));
            }
        }
        /// <summary>
        /// Mirror of the previous-picker handler with the roles swapped: a new latest revision
        /// reloads the previous picker's list keyed on it, reselects the prior previous revision
        /// and redraws the current section. It does nothing while the previous picker has no value.
        /// </summary>
        private void RadcompareLatestRevision_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (RadcomparePreviousRevision.SelectedValue != null)
            {
                int LatestRevision = Convert.ToInt32(RadcompareLatestRevision.SelectedItem.Value);
                int PreviousRevision = Convert.ToInt32(RadcomparePreviousRevision.SelectedItem.Value);
                // Fetched with the new latest revision as both revision arguments, matching how
                // the load handler filled this picker from RevNo.
                DataTable dt1 = BL.CPQ.CommonBL.GetRevFromLineitem(Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["ProjectID"].Value), Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["UserID"].Value), Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["LineItemID"].Value), LatestRevision, LatestRevision);
                RadcomparePreviousRevision.SelectedIndexChanged -= RadcomparePreviousRevision_SelectedIndexChanged;
                RadcomparePreviousRevision.DataSource = null;
                RadcomparePreviousRevision.DisplayMember = "RevNo";
                RadcomparePreviousRevision.ValueMember = "RevNo";
                RadcomparePreviousRevision.DataSource = dt1;
                // For example, switching latest from 5 to 4 with previous at 3 reloads the
                // previous list for revision 4 and selects 3 again.
                RadcomparePreviousRevision.SelectedValue = PreviousRevision;
                RadcomparePreviousRevision.SelectedIndexChanged += RadcomparePreviousRevision_SelectedIndexChanged;
                if (chkShowChanges.Checked)
                    ShowChanges();
                if (trvCompareLineItem.SelectedNode != null)
                    GetCompareData(Convert.ToString(trvCompareLineItem.SelectedNode.Text));
            }
        }
        /// <summary>
        /// Designer dispose pattern: the components container is disposed only when disposing is
        /// true and it exists, then the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
