/*
 * Drives the line-item form's inspection and test plan (ITP) tab and a few shared input handlers.
 * LoadITP first points the three ITP grids' columns at data fields. BindITPList then asks the
 * business layer for the project's plans, copies them into a DataTable for the selection grid,
 * reselects the plan used last and shows a tick or cross on rpvpITP depending on whether the
 * current line item already has a plan. SetAgencyTitles then renames the four agency columns of
 * the details grid from the surveillance agency grid's rows. Project and line-item identity come
 * from LineItemBL and CommonAL, so those must be filled before LoadITP runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Telerik.WinControls.UI;

using Shared;
using BL.CPQ;
using BL.Common;

using AL.Common.DraviNo;



namespace AL.CPQ.Forms
{
    public partial class Lineitems : AL.Common.MDIChild
    {
        #region Events
        /// <summary>
        /// Commits any cell still in edit mode in the spec-set, tag and pricing grids when focus
        /// leaves the form, so a half-typed value reaches the bound data before other code reads
        /// it.
        /// </summary>
        private void Lineitems_Leave(object sender, EventArgs e)
        {
            this.rgvSpecSet.EndEdit();
            this.rgvTagInfo.EndEdit();
            this.rgvPricing.EndEdit();
        }
        private void Lineitems_KeyDown(object sender, KeyEventArgs e)
        {
            // F3 runs the main form's calculate button handler, with that button as sender; any
            // other key is left alone.
            if (e.KeyCode == Keys.F3) //calculate
            {
                CommonAL.MainForm.rbtnCalculate_Click(CommonAL.MainForm.rbtnCalculate, EventArgs.Empty);
            }
            
          
        }
        #endregion Events

        #region ITPManagement

        /// <summary>
        /// Column bindings must be set before BindITPList assigns a data source. Cell and
        /// column-header context menus are turned off on all three ITP grids afterwards.
        /// </summary>
        public void LoadITP()
        {
            // The RowCount check guards the reads of CurrentRow below; with no project rows the
            // block is skipped.
            if (CommonAL.ProjectManager.radGridProjects.RowCount > 0)
            {
                ProjectInfo GetProjectInfo = new ProjectInfo();
                GetProjectInfo.Project_ID = Convert.ToInt32(CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["ProjectID"].Value);
                GetProjectInfo.Project_RevisionNo = Convert.ToInt32(CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["RevNo"].Value);
                GetProjectInfo.Project_GUID = Convert.ToString(CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["ProjectGUID"].Value);
            }
            BindGridColumnFieldName();
            BindITPList();
            this.rgvITPSelection.MasterTemplate.AllowCellContextMenu = false;
            this.rgvSurveillanceAgencyDetails.MasterTemplate.AllowCellContextMenu = false;
            this.rgvITPDetails.MasterTemplate.AllowCellContextMenu = false;
            this.rgvITPSelection.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.rgvSurveillanceAgencyDetails.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.rgvITPDetails.MasterTemplate.AllowColumnHeaderContextMenu = false;
        }
        /// <summary>
        /// Points each grid column at the field of the same name. Columns and fields are both keyed
        /// by Convert.ToString of a CommonShared enum member, which yields the member's name, so
        /// tblITP_HDR.ITP_Title gives "ITP_Title" for both.
        /// </summary>
        private void BindGridColumnFieldName()
        {
            rgvITPSelection.Columns[Convert.ToString(CommonShared.tblITP_HDR.ITP_ID)].FieldName = Convert.ToString(CommonShared.tblITP_HDR.ITP_ID);
            rgvITPSelection.Columns[Convert.ToString(CommonShared.tblITP_HDR.ITP_Title)].FieldName = Convert.ToString(CommonShared.tblITP_HDR.ITP_Title);

            rgvITPSelection.Columns[Convert.ToString(CommonShared.tblITP_HDR.Created_Date_Time)].FieldName = Convert.ToString(CommonShared.tblITP_HDR.Created_Date_Time);
            rgvITPSelection.Columns[Convert.ToString(CommonShared.tblITP_HDR.Is_Used_in_Purcahse_Text)].FieldName = Convert.ToString(CommonShared.tblITP_HDR.Is_Used_in_Purcahse_Text);
            rgvITPSelection.Columns[Convert.ToString(CommonShared.tblITP_HDR.Is_Used_in_Proposal_Text)].FieldName = Convert.ToString(CommonShared.tblITP_HDR.Is_Used_in_Proposal_Text);
            
            rgvITPSelection.Columns[Convert.ToString(CommonShared.tblITP_HDR.ITP_RevisionNo)].FieldName = Convert.ToString(CommonShared.tblITP_HDR.ITP_RevisionNo);
            rgvITPSelection.Columns[Convert.ToString(CommonShared.tblITP_HDR.Created_By)].FieldName = Convert.ToString(CommonShared.tblITP_HDR.Created_By);
            rgvITPSelection.Columns[Convert.ToString(CommonShared.tblITP_HDR.Modified_By)].FieldName = Convert.ToString(CommonShared.tblITP_HDR.Modified_By);
            rgvITPSelection.Columns[Convert.ToString(CommonShared.tblITP_HDR.CreatedBy_UserName)].FieldName = Convert.ToString(CommonShared.tblITP_HDR.CreatedBy_UserName);
            rgvITPSelection.Columns[Convert.ToString(CommonShared.tblITP_HDR.ModifiedBy_UserName)].FieldName = Convert.ToString(CommonShared.tblITP_HDR.ModifiedBy_UserName);

            //surveillance agency 
            rgvSurveillanceAgencyDetails.Columns[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.ITP_Agency_ID)].FieldName = Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.ITP_Agency_ID);
            rgvSurveillanceAgencyDetails.Columns[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Surveillance_Agency)].FieldName = Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Surveillance_Agency);
            rgvSurveillanceAgencyDetails.Columns[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Created_Date_Time)].FieldName = Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Created_Date_Time);
            rgvSurveillanceAgencyDetails.Columns[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Modified_Date_Time)].FieldName = Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Modified_Date_Time);

            //itp-dtl
            rgvITPDetails.Columns[Convert.ToString(CommonShared.tblITP_DTL.ITP_GUID)].FieldName = Convert.ToString(CommonShared.tblITP_DTL.ITP_GUID);
            rgvITPDetails.Columns[Convert.ToString(CommonShared.tblITP_DTL.ITP_ActivityName_ProcessMapping_GUID)].FieldName = Convert.ToString(CommonShared.tblITP_DTL.ITP_ActivityName_ProcessMapping_GUID);
            rgvITPDetails.Columns[Convert.ToString(CommonShared.tblITP_DTL.ITP_Hold_Witness_Point_ProcessMapping_GUID)].FieldName = Convert.ToString(CommonShared.tblITP_DTL.ITP_Hold_Witness_Point_ProcessMapping_GUID);
            rgvITPDetails.Columns[Convert.ToString(CommonShared.tblITP_DTL.ITP_Responsibility_ProcessMapping_GUID)].FieldName = Convert.ToString(CommonShared.tblITP_DTL.ITP_Responsibility_ProcessMapping_GUID);
            rgvITPDetails.Columns[Convert.ToString(CommonShared.tblITP_DTL.ITP_Acceptance_Document_ProcessMapping_GUID)].FieldName = Convert.ToString(CommonShared.tblITP_DTL.ITP_Acceptance_Document_ProcessMapping_GUID);

            rgvITPDetails.Columns[Convert.ToString(CommonShared.tblITP_DTL.ITP_Order_No)].FieldName = Convert.ToString(CommonShared.tblITP_DTL.ITP_Order_No);
            rgvITPDetails.Columns[Convert.ToString(CommonShared.tblITP_DTL.ITP_Row_No)].FieldName = Convert.ToString(CommonShared.tblITP_DTL.ITP_Row_No);
            rgvITPDetails.Columns[Convert.ToString(CommonShared.tblITP_DTL.ITP_Application_No)].FieldName = Convert.ToString(CommonShared.tblITP_DTL.ITP_Application_No);

            rgvITPDetails.Columns[Convert.ToString(CommonShared.tblITP_DTL.ITP_Activity_Comments)].FieldName = Convert.ToString(CommonShared.tblITP_DTL.ITP_Activity_Comments);
            rgvITPDetails.Columns[Convert.ToString(CommonShared.tblITP_DTL.Notes)].FieldName = Convert.ToString(CommonShared.tblITP_DTL.Notes);
            rgvITPDetails.Columns[Convert.ToString(CommonShared.tblITP_DTL.Is_External_Comment)].FieldName = Convert.ToString(CommonShared.tblITP_DTL.Is_External_Comment);

            // These four columns keep their ID names but are bound to the matching text fields, so
            // the details grid shows readable text instead of IDs.
            rgvITPDetails.Columns[Convert.ToString(CommonShared.tblITP_DTL.ITP_Hold_Witness_Point_ID)].FieldName = Convert.ToString(CommonShared.tblITP_DTL.HoldWitnessPointText);
            rgvITPDetails.Columns[Convert.ToString(CommonShared.tblITP_DTL.ITP_Responsibility_ID)].FieldName = Convert.ToString(CommonShared.tblITP_DTL.ResponsibilityText);
            rgvITPDetails.Columns[Convert.ToString(CommonShared.tblITP_DTL.Acceptance_Document_ID)].FieldName = Convert.ToString(CommonShared.tblITP_DTL.AcceptanceDocumentText);
            rgvITPDetails.Columns[Convert.ToString(CommonShared.tblITP_DTL.Terms_Documents_ID)].FieldName = Convert.ToString(CommonShared.tblITP_DTL.TermsDocumentText);



        }
        /// <summary>
        /// Fills the ITP selection grid and picks its current row. It looks up which plan, if any,
        /// the line item already uses, loads the list through ITPManagementBL, and copies it row by
        /// row into a local DataTable with a fixed schema.
        /// </summary>
        private void BindITPList()
        {
            ITPManagementBL objITPMgmtBL = null;
            ITP_Parameter objITPParam = new ITP_Parameter();
            // List mode with the project's GUID, ID and revision from LineItemBL; the
            // plan-specific values are added further down.
            objITPParam.FormMode = CommonShared.FormMode.List;
            objITPParam.Project_GUID = LineItemBL.ProjectGUID;
            objITPParam.Project_ID = LineItemBL.ProjectID;
            objITPParam.Project_RevisionNo = LineItemBL.ProjectRevNo;
            // The list of the data layer filters the project's plans by ITP_For_ID; left unset (0) it
            // matched no plan, so the project's plans are asked for, as ITP Management lists them.
            objITPParam.ITP_For_ID = Convert.ToInt32(CommonShared.ITPFor.Project);
            objITPParam.Created_By = CommonShared.LoginUserId;
            objITPParam.UserID = CommonShared.LoginUserId;
            // Only the first returned row's ITP_ID is used to decide whether the line item already
            // has a plan.
            DataTable ITPIDAssigned = CommonBL.GetITPIDAssigned(new LineItem_Parameter() { Project_GUID = LineItemBL.ProjectGUID, LineItemGUID = LineItemBL.LineItemGUID, ProjectID = LineItemBL.ProjectID, Project_RevisionNo = LineItemBL.ProjectRevNo, LineItemID = LineItemBL.LineItemID, RevNo = LineItemBL.RevNo, UserId = CommonShared.LoginUserId });
            // Defaults to "0" when no row comes back. A database null turns into an empty string,
            // since DBNull.ToString() returns String.Empty.
            string ITPIDAssign = "0";
            if (ITPIDAssigned.Rows.Count > 0)
            {
                ITPIDAssign = Convert.ToString(ITPIDAssigned.Rows[0]["ITP_ID"].ToString());
            }
            // "0", an empty string and the text "NULL" all count as no plan: ITP_ID becomes 0 and
            // the tab shows the cross. A value such as "12" gives ITP_ID 12 and the tick. Any
            // other non-numeric text makes Convert.ToInt32 throw a FormatException.
            if (ITPIDAssign == "0" || ITPIDAssign == String.Empty || ITPIDAssign == "NULL")
            {
                objITPParam.ITP_ID = 0;
                rpvpITP.Image = AL.Properties.Resources.Cross;
            }
            else
            {
                objITPParam.ITP_ID = Convert.ToInt32(ITPIDAssign);
                rpvpITP.Image = AL.Properties.Resources.Tick;
            }


            // Revision and GUID come from LineItemBL in both branches; only ITP_ID depends on the
            // lookup above.
            objITPParam.ITP_RevisionNo = LineItemBL.ITP_RevisionNo;
            objITPParam.ITP_GUID = LineItemBL.ITP_GUID;
            objITPMgmtBL = new ITPManagementBL(objITPParam);

            // Fourteen columns. Each Is_Used flag is kept both as an int and as display text, and
            // the selection grid columns bound in BindGridColumnFieldName read from these names.
            DataTable temp = new DataTable();
            temp.Columns.Add(Convert.ToString(CommonShared.tblITP_HDR.ITP_GUID), typeof(string));
            temp.Columns.Add(Convert.ToString(CommonShared.tblITP_HDR.ITP_ID), typeof(int));
            temp.Columns.Add(Convert.ToString(CommonShared.tblITP_HDR.ITP_Title), typeof(string));
            temp.Columns.Add(Convert.ToString(CommonShared.tblITP_HDR.Created_Date_Time), typeof(string));
            temp.Columns.Add(Convert.ToString(CommonShared.tblITP_HDR.Modified_Date_Time), typeof(string));
            temp.Columns.Add(Convert.ToString(CommonShared.tblITP_HDR.Is_Used_in_Purcahse), typeof(int));
            temp.Columns.Add(Convert.ToString(CommonShared.tblITP_HDR.Is_Used_in_Purcahse_Text), typeof(string));
            temp.Columns.Add(Convert.ToString(CommonShared.tblITP_HDR.Is_Used_in_Proposal), typeof(int));
            temp.Columns.Add(Convert.ToString(CommonShared.tblITP_HDR.Is_Used_in_Proposal_Text), typeof(string));
            temp.Columns.Add(Convert.ToString(CommonShared.tblITP_HDR.Created_By), typeof(int));
            temp.Columns.Add(Convert.ToString(CommonShared.tblITP_HDR.Modified_By), typeof(int));
            temp.Columns.Add(Convert.ToString(CommonShared.tblITP_HDR.CreatedBy_UserName), typeof(string));
            temp.Columns.Add(Convert.ToString(CommonShared.tblITP_HDR.ModifiedBy_UserName), typeof(string));
            temp.Columns.Add(Convert.ToString(CommonShared.tblITP_HDR.ITP_RevisionNo), typeof(int));


            if (objITPMgmtBL.RowCount > 0)
            {
                for (int z = 0; z < objITPMgmtBL.RowCount; z++)
                {
                    // The BL object exposes one row at a time. CurrentRow moves the cursor read by
                    // both the string indexer and the Created_By_UserName and Modified_By_UserName
                    // properties, so it must be set before any field of row z is read.
                    objITPMgmtBL.CurrentRow = z;
                    DataRow row = temp.NewRow();
                    row[Convert.ToString(CommonShared.tblITP_HDR.ITP_GUID)] = Convert.ToString(objITPMgmtBL[Convert.ToString(CommonShared.tblITP_HDR.ITP_GUID)]);
                    row[Convert.ToString(CommonShared.tblITP_HDR.ITP_ID)] = Convert.ToInt32(objITPMgmtBL[Convert.ToString(CommonShared.tblITP_HDR.ITP_ID)]);
                    row[Convert.ToString(CommonShared.tblITP_HDR.ITP_Title)] = Convert.ToString(objITPMgmtBL[Convert.ToString(CommonShared.tblITP_HDR.ITP_Title)]);
                    
                    row[Convert.ToString(CommonShared.tblITP_HDR.Created_Date_Time)] = Convert.ToString(objITPMgmtBL[Convert.ToString(CommonShared.tblITP_HDR.Created_Date_Time)]);
                    row[Convert.ToString(CommonShared.tblITP_HDR.Modified_Date_Time)] = Convert.ToString(objITPMgmtBL[Convert.ToString(CommonShared.tblITP_HDR.Modified_Date_Time)]);
                    row[Convert.ToString(CommonShared.tblITP_HDR.Is_Used_in_Purcahse)] = Convert.ToInt32(objITPMgmtBL[Convert.ToString(CommonShared.tblITP_HDR.Is_Used_in_Purcahse)]);
                    row[Convert.ToString(CommonShared.tblITP_HDR.Is_Used_in_Proposal)] = Convert.ToInt32(objITPMgmtBL[Convert.ToString(CommonShared.tblITP_HDR.Is_Used_in_Proposal)]);
                 
                    // The text columns are built from the same int flags through
                    // CommonShared.GetString rather than read from the BL object.
                    row[Convert.ToString(CommonShared.tblITP_HDR.Is_Used_in_Purcahse_Text)] = CommonShared.GetString(Convert.ToInt32(objITPMgmtBL[Convert.ToString(CommonShared.tblITP_HDR.Is_Used_in_Purcahse)]));
                    row[Convert.ToString(CommonShared.tblITP_HDR.Is_Used_in_Proposal_Text)] = CommonShared.GetString(Convert.ToInt32(objITPMgmtBL[Convert.ToString(CommonShared.tblITP_HDR.Is_Used_in_Proposal)]));
                    row[Convert.ToString(CommonShared.tblITP_HDR.ITP_RevisionNo)] = Convert.ToInt32(objITPMgmtBL[Convert.ToString(CommonShared.tblITP_HDR.ITP_RevisionNo)]);
                    row[Convert.ToString(CommonShared.tblITP_HDR.Created_By)] = Convert.ToInt32(objITPMgmtBL[Convert.ToString(CommonShared.tblITP_HDR.Created_By)]);
                    // A DBNull Modified_By is stored as 0, since Convert.ToInt32 cannot take
                    // DBNull.
                    row[Convert.ToString(CommonShared.tblITP_HDR.Modified_By)] = objITPMgmtBL[Convert.ToString(CommonShared.tblITP_HDR.Modified_By)] is DBNull ? 0 : Convert.ToInt32(objITPMgmtBL[Convert.ToString(CommonShared.tblITP_HDR.Modified_By)]);

                    row[Convert.ToString(CommonShared.tblITP_HDR.CreatedBy_UserName)] = objITPMgmtBL.Created_By_UserName;
                    row[Convert.ToString(CommonShared.tblITP_HDR.ModifiedBy_UserName)] = objITPMgmtBL.Modified_By_UserName;

                    temp.Rows.Add(row);
                }

                rgvITPSelection.DataSource = temp;
              
                // Reselects the plan used last. A row matches only when its GUID, ID and revision
                // all equal the saved values, and the first match wins. Every row's current and
                // selected flags are cleared on the way, so exactly one row ends up selected.
                // Example: the saved revision is 2 but the list only holds revision 3 of that
                // plan, so no row matches and the last row is chosen. When no GUID is saved, no
                // row is set here and the grid's own default applies.
                if(CommonAL.LastUsed_ITP_GUID!=string.Empty)
                {
                    int targetRowIndex = -1;
                    for (int i = 0; i < this.rgvITPSelection.Rows.Count; i++)
                    {
                        this.rgvITPSelection.Rows[i].IsCurrent = false;
                        this.rgvITPSelection.Rows[i].IsSelected = false;
                     
                        if (targetRowIndex == -1 &&
                            Convert.ToString(this.rgvITPSelection.Rows[i].Cells[Convert.ToString(CommonShared.tblITP_HDR.ITP_GUID)].Value) == CommonAL.LastUsed_ITP_GUID &&
                            Convert.ToInt32(this.rgvITPSelection.Rows[i].Cells[Convert.ToString(CommonShared.tblITP_HDR.ITP_ID)].Value) == CommonAL.LastUsed_ITP_ID &&
                            Convert.ToInt32(this.rgvITPSelection.Rows[i].Cells[Convert.ToString(CommonShared.tblITP_HDR.ITP_RevisionNo)].Value) == CommonAL.LastUsed_ITP_RevisionNo)
                        {
                            targetRowIndex = i;
                        }
                    }
                    if (targetRowIndex == -1)
                    {
                        this.rgvITPSelection.Rows[this.rgvITPSelection.Rows.Count - 1].IsSelected = true;
                        this.rgvITPSelection.Rows[this.rgvITPSelection.Rows.Count - 1].IsCurrent = true;
                    }
                    else
                    {
                        this.rgvITPSelection.Rows[targetRowIndex].IsSelected = true;
                        this.rgvITPSelection.Rows[targetRowIndex].IsCurrent = true;
                    }
                }
            }
            else
            {
                // With no plans, all three grids are emptied so nothing from an earlier load stays
                // visible.
                rgvITPSelection.DataSource = null;
                rgvITPSelection.MasterTemplate.Refresh();
                rgvSurveillanceAgencyDetails.DataSource = null;
                rgvSurveillanceAgencyDetails.MasterTemplate.Refresh();
                rgvITPDetails.DataSource = null;
                rgvITPDetails.MasterTemplate.Refresh();

            }
            // Also covers a filled list with nothing selected: the agency and details grids are
            // emptied because they describe the selected plan.
            if (rgvITPSelection.SelectedRows.Count == 0)
            {
                rgvSurveillanceAgencyDetails.DataSource = null;
                rgvSurveillanceAgencyDetails.MasterTemplate.Refresh();
                rgvITPDetails.DataSource = null;
                rgvITPDetails.MasterTemplate.Refresh();
            }
            // Run on every path so the agency headers match whatever agency rows are now in the
            // grid.
            SetAgencyTitles(objITPMgmtBL);

        }

        /// <summary>
        /// With agency rows present, each of the four details columns takes its title from the
        /// agency row given by SurveillanceAgencyGridRow. With none, all four go back to the
        /// translated defaults "Agency 1" to "Agency 4".
        /// </summary>
        private void SetAgencyTitles(ITPManagementBL ITPManagementBL)
        {
            if (rgvSurveillanceAgencyDetails.Rows.Count > 0)
            {
                CheckSetAgencyTitle(Convert.ToString(CommonShared.ITPGridColumn.ITP_ISA_Agency_1), Convert.ToInt32(CommonShared.SurveillanceAgencyGridRow.AgencyOne), "Agency 1");
                CheckSetAgencyTitle(Convert.ToString(CommonShared.ITPGridColumn.ITP_ISA_Agency_2), Convert.ToInt32(CommonShared.SurveillanceAgencyGridRow.AgencyTwo), "Agency 2");
                CheckSetAgencyTitle(Convert.ToString(CommonShared.ITPGridColumn.ITP_ISA_Agency_3), Convert.ToInt32(CommonShared.SurveillanceAgencyGridRow.AgencyThree), "Agency 3");
                CheckSetAgencyTitle(Convert.ToString(CommonShared.ITPGridColumn.ITP_ISA_Agency_4), Convert.ToInt32(CommonShared.SurveillanceAgencyGridRow.AgencyFour), "Agency 4");
            }
            else
            {
                this.rgvITPDetails.Columns[Convert.ToString(CommonShared.ITPGridColumn.ITP_ISA_Agency_1)].HeaderText = CommonShared.Translate("Agency 1");
                this.rgvITPDetails.Columns[Convert.ToString(CommonShared.ITPGridColumn.ITP_ISA_Agency_2)].HeaderText = CommonShared.Translate("Agency 2");
                this.rgvITPDetails.Columns[Convert.ToString(CommonShared.ITPGridColumn.ITP_ISA_Agency_3)].HeaderText = CommonShared.Translate("Agency 3");
                this.rgvITPDetails.Columns[Convert.ToString(CommonShared.ITPGridColumn.ITP_ISA_Agency_4)].HeaderText = CommonShared.Translate("Agency 4");
            }

            
        }

        /// <summary>
        /// Skips names the details grid has no column for. Expects the agency grid to have a row at
        /// GridRowNo whose Surveillance_Agency value is not null, since ToString is called on it.
        /// Example: if that cell for AgencyTwo reads "X", column ITP_ISA_Agency_2 gets the header
        /// "X"; if it is blank, the header becomes Translate("Agency 2").
        /// </summary>
        private void CheckSetAgencyTitle(string AgencyColumnName, int GridRowNo, string AgencyColumnHeader)
        {
            if (this.rgvITPDetails.Columns.Contains(AgencyColumnName))
            {
                if (!string.IsNullOrEmpty((this.rgvSurveillanceAgencyDetails.Rows[GridRowNo].Cells[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Surveillance_Agency)].Value).ToString()))
                {
                    this.rgvITPDetails.Columns[AgencyColumnName].HeaderText = (this.rgvSurveillanceAgencyDetails.Rows[GridRowNo].Cells[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Surveillance_Agency)].Value).ToString();
                }
                else
                {
                    this.rgvITPDetails.Columns[AgencyColumnName].HeaderText = CommonShared.Translate(AgencyColumnHeader);
                }
            }
        }
        /// <summary>
        /// Builds the parameter for acting on the plan selected in the ITP selection grid. Unlike
        /// the list call, ITP_For_ID is ITP_Line_Item. It reads SelectedRows[0], so at least one
        /// row must be selected. Created_By is kept from the row, while Modified_By becomes the
        /// logged-in user.
        /// </summary>
        private ITP_Parameter SetSelectedITPParameter(CommonShared.FormMode pFormMode)
        {

            ITP_Parameter objITPParam = new ITP_Parameter();
            objITPParam.FormMode = pFormMode;
            objITPParam.Project_GUID = LineItemBL.ProjectGUID;
            objITPParam.Project_ID = LineItemBL.ProjectID;
            objITPParam.Project_RevisionNo = LineItemBL.ProjectRevNo;
            objITPParam.ITP_For_ID = Convert.ToInt32(CommonShared.ITPFor.ITP_Line_Item);

           objITPParam.ITP_ID = Convert.ToInt32(this.rgvITPSelection.SelectedRows[0].Cells[Convert.ToString(CommonShared.tblITP_HDR.ITP_ID)].Value);

            objITPParam.ITP_RevisionNo = Convert.ToInt32(this.rgvITPSelection.SelectedRows[0].Cells[Convert.ToString(CommonShared.tblITP_HDR.ITP_RevisionNo)].Value);
            objITPParam.Created_By = Convert.ToInt32(this.rgvITPSelection.SelectedRows[0].Cells[Convert.ToString(CommonShared.tblITP_HDR.Created_By)].Value);
            objITPParam.Modified_By = CommonShared.LoginUserId;
            return objITPParam;
        }
        /// <summary>
        /// Keeps the maximum's unit the same as the minimum's whenever the minimum's unit changes.
        /// </summary>
        public void csUnitValueAmbientMinimum_selectedIndexChange(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            this.csUnitValueAmbientMax.DropDownComponent.SelectedValue = this.csUnitValueAmbientMinimum.DropDownComponent.SelectedValue;
     
        }
        /// <summary>
        /// Key filter for decimal text boxes; the sender must be a RadTextBox or the casts throw.
        /// It builds the text as it would read after the key and lets CommonBL.validateDecimal
        /// decide whether to reject it. The 5 and 2 are passed through unchanged, and ishandled
        /// stays false.
        /// </summary>
        protected void TextBoxComponent_KeyPress(Object sender, KeyPressEventArgs e)
        {
            bool ishandled = false;
            bool iscontrolwithoutkeyring = false;
            // Control characters skip validation and are settled by the check at the end.
            if (char.IsControl(e.KeyChar))
            {
                e.Handled = false;
                iscontrolwithoutkeyring = true;
            }
            else
            {
                iscontrolwithoutkeyring = false;
                string text;
                // A selection is replaced by the key, otherwise the key is inserted at the caret.
                // Example: text "12.3", caret at 2, key '5' gives "125.3".
                if (((RadTextBox)sender).SelectionLength > 0)
                    text = ((RadTextBox)sender).Text.Replace(((RadTextBox)sender).SelectedText, e.KeyChar.ToString());
                else
                    text = ((RadTextBox)sender).Text.Insert(((RadTextBox)sender).SelectionStart, e.KeyChar.ToString());



                e.Handled = CommonBL.validateDecimal(text, ((RadTextBox)sender).Text, ((RadTextBox)sender).SelectionStart, 5, 2, (int)e.KeyChar, ishandled);
            }
            // Swallows every rejected key and every control character except backspace (8).
            // Backspace returns with Handled still false, so the box deletes as usual. Enter (13)
            // is a control character, so it is swallowed.
            if (e.Handled == true || iscontrolwithoutkeyring == true)
            {
                if (e.KeyChar == 8) //Backspace Event:
                {
                    return;
                }
                else
                    e.Handled = true;
            }
       

        }

        #endregion

    }
}
