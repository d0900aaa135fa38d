/*
 * Shows a dialog where the user picks one target project and copies the line items ticked in the
 * active Project Manager line-item grid into that project. The constructor builds the grid's
 * columns and then binds them to the project list that the data layer returns for the given
 * project id. When a Select box is ticked, the ValueChanging handler first clears every Select
 * box, so only one target stays ticked. The Copy handler reads the target's hidden key columns and
 * copies each revision row of each ticked source item into the target. It then rebinds the shared
 * CommonAL.ProjectManager grids and the main form list, putting each grid back on its previous row
 * position.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Shared;
using AL;
using AL.CPQ;
using BL;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI.Data;
using DL;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using Telerik.WinControls.Primitives;
using BL.CPQ;

namespace AL.CPQ.Forms
{
    public partial class CopyData : Telerik.WinControls.UI.RadForm
    {       
        /// <summary>
        /// The project id is passed only to the data layer's LoadAllProjects; the form keeps no
        /// copy of it.
        /// </summary>
        public CopyData(int projectid)
        {           
            InitializeComponent();

            DL.CPQ.CopyData cp = new DL.CPQ.CopyData();

            // The columns must exist before DataSource is set, because the Copy handler reads
            // cells by these column names (Select, ProjectID, ProjectGUID, UserID, ProjectRevNo,
            // ProjectName).
            DesignGrid();
            radGridViewCopyProjectsList.DataSource = cp.LoadAllProjects(projectid);
        }

       

        /// <summary>
        /// Clearing the existing columns first lets this run again without adding a second set of
        /// columns. Hidden columns carry the target project's keys, which the Copy handler needs
        /// but the user does not.
        /// </summary>
        public void DesignGrid()
        {

            if (radGridViewCopyProjectsList.Columns.Count > 0)
            {

                radGridViewCopyProjectsList.Columns.Clear();
            }
            // Add Checkbox Column
            GridViewCheckBoxColumn gcchkbox = new GridViewCheckBoxColumn();
            gcchkbox.Width = 100;
            gcchkbox.FieldName = "Select";
            gcchkbox.HeaderText = "Select";
            gcchkbox.Name = "Select";
            this.radGridViewCopyProjectsList.Columns.Add(gcchkbox);

            // Hidden: the Copy handler uses it as the target ProjectID for both the line item and
            // its ProjectBL.
            GridViewTextBoxColumn ProjectID = new GridViewTextBoxColumn();
            ProjectID.Name = "ProjectID";
            ProjectID.HeaderText = "ProjectID";
            ProjectID.FieldName = "ProjectID";
            ProjectID.IsVisible = false;
            this.radGridViewCopyProjectsList.Columns.Add(ProjectID);

            GridViewTextBoxColumn ProjectName = new GridViewTextBoxColumn();
            ProjectName.Name = "ProjectName";
            ProjectName.HeaderText = "Project Name";
            ProjectName.FieldName = "ProjectName";
            ProjectName.Width = 250;
            ProjectName.ReadOnly = true;
            this.radGridViewCopyProjectsList.Columns.Add(ProjectName);


            GridViewTextBoxColumn InquiryNo = new GridViewTextBoxColumn();
            InquiryNo.Name = "InquiryNo";
            InquiryNo.HeaderText = "Enq. No";
            InquiryNo.FieldName = "InquiryNo";
            InquiryNo.Width = 100;
            this.radGridViewCopyProjectsList.Columns.Add(InquiryNo);


            // Hidden: the target GUID is used for the item-number and sequence-number lookups.
            GridViewTextBoxColumn PGuid = new GridViewTextBoxColumn();
            PGuid.Name = "ProjectGUID";
            PGuid.HeaderText = "ProjectGUID";
            PGuid.FieldName = "ProjectGUID";
            PGuid.Width = 80;
            PGuid.IsVisible = false;
            this.radGridViewCopyProjectsList.Columns.Add(PGuid);

            // Hidden: the target project's UserID feeds GetMaxitem, GetMaxitemNumber and the
            // target ProjectBL.
            GridViewTextBoxColumn Userid = new GridViewTextBoxColumn();
            Userid.Name = "UserID";
            Userid.HeaderText = "UserID";
            Userid.FieldName = "UserID";
            Userid.Width = 100;
            Userid.IsVisible = false;
            this.radGridViewCopyProjectsList.Columns.Add(Userid);


            // Hidden: it becomes both ProjectRevNo and projectrevNo on each copied line item.
            GridViewTextBoxColumn projectRevNo = new GridViewTextBoxColumn();
            projectRevNo.Name = "ProjectRevNo";
            projectRevNo.HeaderText = "ProjectRevNo";
            projectRevNo.FieldName = "ProjectRevNo";
            projectRevNo.Width = 150;
            projectRevNo.IsVisible = false;
            this.radGridViewCopyProjectsList.Columns.Add(projectRevNo);

            
        }

        /// <summary>
        /// The designer wires this to Load, but all setup runs in the constructor.
        /// </summary>
        private void CopyData_Load(object sender, EventArgs e)
        {
        }


        private void rbtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Does nothing beyond the cursor change unless the docked active window hosts a
        /// ProjectManager, its active grid is radGridLineitems and a project row is current.
        /// </summary>
        private void radbtnCopy_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (((Telerik.WinControls.UI.Docking.HostWindow)(CommonAL.MainForm.radDock1.ActiveWindow)).Content is ProjectManager)
            {
                ProjectManager activeWindow = (ProjectManager)(((Telerik.WinControls.UI.Docking.HostWindow)(CommonAL.MainForm.radDock1.ActiveWindow)).Content);
                RadGridView ActiveGrid = activeWindow.ActiveGrid;
                // Convert.ToBoolean on an int count is true for any nonzero value, so this only
                // tests whether the project list has rows. An empty list shows an error and closes
                // the dialog.
                if ((Convert.ToBoolean(radGridViewCopyProjectsList.Rows.Count)))
                {
                    if ((ActiveGrid.Name == "radGridLineitems") && (CommonAL.ProjectManager.radGridProjects.CurrentRow != null))
                    {
                        // These are declared outside both loops, so their values carry across
                        // every revision row and every source item. They start at zero and empty.
                        int lineitemid = 0;
                        string tag = string.Empty;
                        string LiguidsText = string.Empty;
                        bool copied = false;
                    
                        // The target must be the selected row and must also have Select ticked. A
                        // ticked box on a row other than the selected one is not enough.
                        if ((radGridViewCopyProjectsList.SelectedRows[0] != null) && ((Convert.ToBoolean(radGridViewCopyProjectsList.SelectedRows[0].Cells["Select"].Value))))
                        {
                            for (int c = 0; c < ActiveGrid.Rows.Count; c++)
                            {
                                if (Convert.ToBoolean(ActiveGrid.Rows[c].Cells["chkboxlineitem"].Value))
                                {
                                    // Set for any ticked source row, even when its lookup later
                                    // returns no rows.
                                    copied = true;
                                    System.Data.DataTable dt = null;
                                    dt = CommonBL.GetSelectedLineitemForCopy(Convert.ToString(ActiveGrid.Rows[c].Cells["ProjectGUID"].Value), Convert.ToInt32(ActiveGrid.Rows[c].Cells["UserID"].Value), Convert.ToString(ActiveGrid.Rows[c].Cells["LineItemGUID"].Value));
                                   
                                    long itemNumber = 0;
                                    int ItemTagnumber = 0;
                                    // Both numbers are read once per source item from the target
                                    // project. itemNumber then rises by one per copied row, while
                                    // ItemTagnumber stays fixed. For example, if GetMaxitem
                                    // returns 7 and dt has 3 rows, Item becomes 7, 8 and 9, and
                                    // all three rows get the same ItemNumber.
                                    if (dt.Rows.Count > 0)
                                    {
                                        itemNumber = CommonBL.GetMaxitem(Convert.ToString(radGridViewCopyProjectsList.SelectedRows[0].Cells["ProjectGUID"].Value), Convert.ToInt32(radGridViewCopyProjectsList.SelectedRows[0].Cells["UserID"].Value));
                                        ItemTagnumber = CommonBL.GetMaxitemNumber(Convert.ToString(radGridViewCopyProjectsList.SelectedRows[0].Cells["ProjectGUID"].Value), Convert.ToInt32(radGridViewCopyProjectsList.SelectedRows[0].Cells["UserID"].Value));
                                    }
                                   
                                    // Rows are walked from last to first. A row reached before the
                                    // one whose RevNo matches the grid's takes lineitemid and
                                    // LiguidsText from earlier copies, or zero and empty at the
                                    // start.
                                    for (int i = dt.Rows.Count - 1; i >= 0; i--)
                                    {

                                        // The source line item is loaded in Copy mode, as the project copy loads
                                        // its line items, so that Copy copies its row.
                                        LineItemBL objcpy = new LineItemBL(CommonShared.FormMode.Copy, Convert.ToInt32(dt.Rows[i]["ProjectID"]), Convert.ToInt32(dt.Rows[i]["UserID"]), Convert.ToInt32(dt.Rows[i]["LineItemID"]), Convert.ToInt32(dt.Rows[i]["RevNo"]), Convert.ToInt32(dt.Rows[i]["ProjectRevNo"]), Convert.ToString(dt.Rows[i]["ProjectGUID"]), Convert.ToString(dt.Rows[i]["LineItemGUID"]));
                                      
                                        // The target project is loaded in View mode. Its ids,
                                        // revision, GUID and name are then overwritten from the
                                        // selected target row, and each id is set on both the line
                                        // item and its ProjectBL.
                                        objcpy.ProjectBL = new ProjectBL(CommonShared.FormMode.View, Convert.ToInt32(radGridViewCopyProjectsList.SelectedRows[0].Cells["UserID"].Value), Convert.ToInt32(radGridViewCopyProjectsList.SelectedRows[0].Cells["ProjectID"].Value), Convert.ToInt32(radGridViewCopyProjectsList.SelectedRows[0].Cells["ProjectRevNo"].Value), Convert.ToString(radGridViewCopyProjectsList.SelectedRows[0].Cells["ProjectGUID"].Value));
                                        objcpy.projectId = Convert.ToInt32(radGridViewCopyProjectsList.SelectedRows[0].Cells["ProjectID"].Value);
                                        objcpy.ProjectBL.projectid = Convert.ToInt32(radGridViewCopyProjectsList.SelectedRows[0].Cells["ProjectID"].Value);
                                        objcpy.ProjectID = Convert.ToInt32(radGridViewCopyProjectsList.SelectedRows[0].Cells["ProjectID"].Value);
                                        objcpy.ProjectBL.ProjectID = Convert.ToInt32(radGridViewCopyProjectsList.SelectedRows[0].Cells["ProjectID"].Value);
                                        // Dates pass through ConverttoEnglishdateformat. Optional
                                        // dates equal to DateTime.MinValue are treated as unset
                                        // and left unchanged.
                                        objcpy.ProjectBL.InquiryDate = CommonBL.ConverttoEnglishdateformat(objcpy.ProjectBL.InquiryDate);
                                        objcpy.ProjectBL.CreateDate = CommonBL.ConverttoEnglishdateformat(System.DateTime.Now);
                                        objcpy.ProjectBL.ModifiedDate = CommonBL.ConverttoEnglishdateformat(System.DateTime.Now);
                                        if (objcpy.ProjectBL.SubmissionDate != System.DateTime.MinValue)
                                        {
                                            objcpy.ProjectBL.SubmissionDate = CommonBL.ConverttoEnglishdateformat(objcpy.ProjectBL.SubmissionDate);
                                        }
                                        if (objcpy.ProjectBL.OfferRevDate != System.DateTime.MinValue)
                                        {
                                            objcpy.ProjectBL.OfferRevDate = CommonBL.ConverttoEnglishdateformat(objcpy.ProjectBL.OfferRevDate);
                                        }
                                        if (objcpy.ProjectBL.ChangeStatusDate != System.DateTime.MinValue)
                                        {
                                            objcpy.ProjectBL.ChangeStatusDate = CommonBL.ConverttoEnglishdateformat(objcpy.ProjectBL.ChangeStatusDate);
                                        }
                                        if (objcpy.ProjectBL.ProjectDate != System.DateTime.MinValue)
                                        {
                                            objcpy.ProjectBL.ProjectDate = CommonBL.ConverttoEnglishdateformat(objcpy.ProjectBL.ProjectDate);
                                        }
                                        objcpy.RevisionDate = CommonBL.ConverttoEnglishdateformat(objcpy.RevisionDate);
                                        // Creation date is the current time. Revision, required
                                        // and modified dates are kept from the loaded source and
                                        // only reformatted.
                                        objcpy.CreationDate = CommonBL.ConverttoEnglishdateformat(System.DateTime.Now);
                                        objcpy.RequiredDate = CommonBL.ConverttoEnglishdateformat(objcpy.RequiredDate);
                                        objcpy.ModifiedDate = CommonBL.ConverttoEnglishdateformat(objcpy.ModifiedDate);

                                        objcpy.ProjectRevNo = Convert.ToInt32(radGridViewCopyProjectsList.SelectedRows[0].Cells["ProjectRevNo"].Value);
                                        objcpy.ProjectBL.ProjectRevNo = Convert.ToInt32(radGridViewCopyProjectsList.SelectedRows[0].Cells["ProjectRevNo"].Value);
                                        objcpy.ProjectGUID = Convert.ToString(radGridViewCopyProjectsList.SelectedRows[0].Cells["ProjectGUID"].Value);
                                        objcpy.ProjectBL.ProjectGUID = Convert.ToString(radGridViewCopyProjectsList.SelectedRows[0].Cells["ProjectGUID"].Value);
                                        objcpy.ProjectBL.ProjectName = Convert.ToString(radGridViewCopyProjectsList.SelectedRows[0].Cells["ProjectName"].Value);

                                        // revNo comes from the source grid row, not from the dt
                                        // row being copied. projectrevNo comes from the target.
                                        objcpy.revNo = Convert.ToInt32(ActiveGrid.Rows[c].Cells["RevNo"].Value);
                                        objcpy.projectrevNo = Convert.ToInt32(radGridViewCopyProjectsList.SelectedRows[0].Cells["ProjectRevNo"].Value);

                                        // Read per copied row, using ProjectBL.UserID, which comes
                                        // from the target project and not from the logged-in user
                                        // set below.
                                        objcpy.SeqNo = CommonBL.GetMaxSeqNo(objcpy.ProjectBL.ProjectGUID, objcpy.ProjectBL.UserID);
                                        // Every copy starts unlocked, with the logged-in user as
                                        // preparer, last modifier and owner.
                                        objcpy.Islocked = false;
                                        objcpy.PreparedBy = CommonBL.GetUserFullName(CommonShared.LoginUserId);
                                        objcpy.LastModifiedBy = CommonBL.GetUserFullName(CommonShared.LoginUserId);
                                        objcpy.lockedby = 0;
                                        objcpy.UserID = CommonShared.LoginUserId;
                                        // ProjectManager.checkandfocus is 1 while copies run and
                                        // is set to 2 before the grids are rebound.
                                        CommonAL.ProjectManager.checkandfocus = 1;
                                        objcpy.Item = Convert.ToInt32(itemNumber);

                                        objcpy.ItemNumber = Convert.ToString(ItemTagnumber);
                                        itemNumber++;
                                        // The row matching the grid's revision is copied as a new
                                        // line item. Any other revision is copied as a revision of
                                        // the item whose id and GUID were last recorded.
                                        if ((Convert.ToInt32(dt.Rows[i]["RevNo"]) == Convert.ToInt32(ActiveGrid.Rows[c].Cells["RevNo"].Value)))
                                        {
                                            objcpy.IsForCopyLineitem = false;
                                        }
                                        else
                                        {
                                            objcpy.IsForCopyLineitem = true;
                                            objcpy.IsForCopyRevision = true;
                                            objcpy.LineItemID = lineitemid;
                                            objcpy.LineItemGUID = LiguidsText;
                                        }

                                        // Copies always start as Draft, whatever the source status
                                        // was.
                                        objcpy.LineItemStatus = (int)CommonShared.LineitemStatus.Draft;
                                        objcpy.Copy();
                                        // Read after Copy, so that later revision rows attach to
                                        // the line item this copy produced.
                                        if ((Convert.ToInt32(dt.Rows[i]["RevNo"]) == Convert.ToInt32(ActiveGrid.Rows[c].Cells["RevNo"].Value)))
                                        {
                                            LiguidsText = objcpy.LineItemGUID; tag = objcpy.Tag;
                                        }
                                        // Updated after every copy, not only the matching one, so
                                        // the next non-matching row links to the most recent copy.
                                        lineitemid = objcpy.LineItemID;
                                    }
                                }
                            }
                            // If no source line item was ticked, the handler returns quietly and
                            // the dialog stays open.
                            if (!copied)
                            {
                                Cursor.Current = Cursors.AppStarting;
                                return;
                            }
                            RadMessageBox.Show("Line Item copied successfully.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                            this.Close();
                            CommonAL.ProjectManager.checkandfocus = 2;
                            // The row position is saved before BindGrid and then matched by Index
                            // afterwards. Selection is restored by position, not by project
                            // identity.
                            int index = CommonAL.ProjectManager.radGridProjects.CurrentRow.Index;
                            CommonAL.ProjectManager.BindGrid();

                            for (int i = 0; i < CommonAL.ProjectManager.radGridProjects.RowCount; i++)
                            {
                                if (CommonAL.ProjectManager.radGridProjects.Rows[i].Index == index)
                                {
                                    CommonAL.ProjectManager.radGridProjects.CurrentRow = CommonAL.ProjectManager.radGridProjects.Rows[i];
                                    CommonAL.ProjectManager.radGridProjects.CurrentRow.IsSelected = true;
                                    CommonAL.ProjectManager.radGridProjects.CurrentRow.IsCurrent = true;
                                    break;
                                }
                            }

                            CommonAL.ProjectManager.radGridProjects.TableElement.ScrollToRow(CommonAL.ProjectManager.radGridProjects.CurrentRow);

                            index = CommonAL.ProjectManager.radGridLineitems.CurrentRow.Index;
                            CommonAL.ProjectManager.BindLineitemGrid();
                            // The bounds check skips restoring the row when the rebound line-item
                            // grid has fewer rows than the saved position, or when nothing was
                            // current.
                            if (index != -1 && CommonAL.ProjectManager.radGridLineitems.Rows.Count > 0 && index < CommonAL.ProjectManager.radGridLineitems.Rows.Count)
                            {
                                CommonAL.ProjectManager.radGridLineitems.CurrentRow = CommonAL.ProjectManager.radGridLineitems.Rows[index];
                            }

                            CommonAL.ProjectManager.radGridLineitems.TableElement.ScrollToRow(CommonAL.ProjectManager.radGridLineitems.CurrentRow);
                            // Refreshes the main form's dropdown list after the copy.
                            CommonAL.MainForm.radDDLListBind();
                          
                           
                        }



                    }
                }
                else
                {
                    // Shown when the project list has no rows. This path returns without resetting
                    // the cursor.
                    RadMessageBox.Show("Unable to copy selected Line Item as no other project is available.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                    this.Close();
                    return;
                }
            }
            // Reached whenever the handler does not return earlier, including when no target row
            // is ticked.
            Cursor.Current = Cursors.AppStarting;
        }

        /// <summary>
        /// The test uses the current cell's column, not the event's own cell. When column 0 is
        /// about to become true, every Select cell is cleared first, and the pending edit then sets
        /// the new one. Unticking needs no clearing.
        /// </summary>
        private void radGridViewCopyProjectsList_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            if ((radGridViewCopyProjectsList.CurrentCell.ColumnIndex == 0) && ((bool)e.NewValue == true))
            {
                for (int i = 0; i < radGridViewCopyProjectsList.Rows.Count; i++)
                {
                    radGridViewCopyProjectsList.Rows[i].Cells[0].Value = false;
                }
            }
            
        }

    }
}
