using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using Shared;
using BL.CPQ;

namespace AL.CPQ.Forms
{
    public partial class MainForm : RadRibbonForm
    {
        /// <summary>
        /// Set while a Save as new revision is running, so the line item saves a new revision.
        /// </summary>
        public bool SaveAsNewRevision;

        /// <summary>
        /// Display revision of the line item saved last ("2.4").
        /// </summary>
        public static string LineItemDisplayRev = string.Empty;

        #region Navigation and export

        /// <summary>
        /// Rebuilds the line item list of the ribbon (the navigation between the line items of
        /// the project) after a line item was saved.
        /// </summary>
        private void BindNavigation()
        {
            CommonAL.ProjectManager.RefreshLineItem();
            radDDLListBind();
        }

        /// <summary>
        /// The projects as the Project Manager shows them: its visible columns, one row each.
        /// </summary>
        private DataTable BindProjectDataTablesToExport()
        {
            return GridToDataTable(CommonAL.ProjectManager.radGridProjects);
        }

        /// <summary>
        /// All customers with their details.
        /// </summary>
        private DataTable BindCustomerDataTabletoExport()
        {
            return CommonBL.CustomerDetails();
        }

        /// <summary>
        /// The contact persons of all customers.
        /// </summary>
        private DataTable BindCustomerContactDataTabletoExport()
        {
            return CommonBL.GetCustContactDetails();
        }

        /// <summary>
        /// The visible columns of a grid (check boxes and images left out) as a table of text.
        /// </summary>
        private static DataTable GridToDataTable(RadGridView grid)
        {
            DataTable dataTableExport = new DataTable();
            for (int iLoop = 0; iLoop < grid.Columns.Count; iLoop++)
            {
                if (grid.Columns[iLoop].IsVisible && !(grid.Columns[iLoop] is GridViewCheckBoxColumn) && !(grid.Columns[iLoop] is GridViewImageColumn))
                {
                    dataTableExport.Columns.Add(grid.Columns[iLoop].Name);
                }
            }
            for (int iRow = 0; iRow < grid.RowCount; iRow++)
            {
                DataRow dr = dataTableExport.NewRow();
                foreach (DataColumn dc in dataTableExport.Columns)
                {
                    dr[dc.ColumnName] = Convert.ToString(grid.Rows[iRow].Cells[dc.ColumnName].Value);
                }
                dataTableExport.Rows.Add(dr);
            }
            return dataTableExport;
        }

        #endregion

        #region Ribbon commands

        /// <summary>
        /// Reloads the project and line item lists of the Project Manager.
        /// </summary>
        private void radbtnRefresh_Click(object sender, EventArgs e)
        {
            CommonAL.SetStatusText("Refreshing...");
            Cursor.Current = Cursors.WaitCursor;
            CommonAL.ProjectManager.Refreshgrid();
            RefreshRadDock();
            Cursor.Current = Cursors.Default;
            CommonAL.SetStatusText("Ready");
        }

        /// <summary>
        /// Manages the end users, as the customer and representative buttons do their records.
        /// </summary>
        private void rbtnUser_Click(object sender, EventArgs e)
        {
            if (CheckAnyProjectOrLineItemOpen())
            {
                CommonAL.SetStatusText("Managing End User Details...");
                EndUser objEndUser = new EndUser();
                objEndUser.ShowDialog();
                CommonAL.SetStatusText("Ready");
            }
        }

        /// <summary>
        /// The administrator adds, changes and deletes the users (name, user name, password,
        /// signatures) on the user fields of the preferences form.
        /// </summary>
        private void radbuttonNewUser_Click(object sender, EventArgs e)
        {
            CommonAL.SetStatusText("Managing App Users...");
            using (UserPreferences frm = new UserPreferences(true))
            {
                frm.ShowDialog();
            }
            CommonAL.SetStatusText("Ready");
        }

        /// <summary>
        /// Generates the proposal of the line item that is open in front.
        /// </summary>
        private void radButtonElement9_Click(object sender, EventArgs e)
        {
            if (radDock1.ActiveWindow is HostWindow && ((HostWindow)radDock1.ActiveWindow).Content is Lineitems)
            {
                Lineitems lineItemForm = (Lineitems)((HostWindow)radDock1.ActiveWindow).Content;
                CommonAL.SetStatusText("Generating Proposal...");
                ProposalGeneration frmProposal = new ProposalGeneration(lineItemForm.LineItemBL);
                frmProposal.ShowDialog();
                CommonAL.SetStatusText("Ready");
            }
            else
            {
                RadMessageBox.Show("Please open the line item to generate its proposal.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            }
        }

        /// <summary>
        /// Frees the projects and line items that a user has locked, then shows the new state.
        /// </summary>
        private void radButtonElement10_Click(object sender, EventArgs e)
        {
            ReleaseLocks frmReleaseLocks = new ReleaseLocks();
            frmReleaseLocks.ShowDialog();
            CommonAL.ProjectManager.Refreshgrid();
        }

        /// <summary>
        /// Sets how often the Project Manager picks up the other users' changes; 0 stops it.
        /// </summary>
        private void radButtonManageTimer_Click(object sender, EventArgs e)
        {
            string sSeconds = Microsoft.VisualBasic.Interaction.InputBox("Refresh the Project Manager every (seconds, 0 to stop):", CommonShared.AppTitle, Convert.ToString(CommonAL.ProjectManager.RefreshInterval / 1000));
            int iSeconds;
            if (sSeconds == string.Empty)
            {
                return;
            }
            if (!int.TryParse(sSeconds, out iSeconds) || iSeconds < 0)
            {
                RadMessageBox.Show("Please enter a whole number of seconds.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return;
            }
            CommonAL.ProjectManager.SetRefreshTimer(iSeconds * 1000);
        }

        /// <summary>
        /// Sets the shared folder where the documents of the projects are kept.
        /// </summary>
        private void radBtnDocPath_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog folderDialog = new FolderBrowserDialog())
            {
                folderDialog.Description = "Document Path";
                folderDialog.SelectedPath = CommonShared.DocumentAttributes.DocumentPath;
                if (folderDialog.ShowDialog() == DialogResult.OK)
                {
                    CommonBL.SaveDocPath(folderDialog.SelectedPath, CommonShared.DocumentAttributes.DocumentAccess_UserName, CommonShared.DocumentAttributes.DocumentAccess_Password);
                    CommonShared.DocumentAttributes.DocumentPath = folderDialog.SelectedPath;
                    CommonAL.SetStatusText("Document path saved");
                }
            }
        }

        /// <summary>
        /// Backs a database (the user database AlneRen or the reference database) up to a file
        /// that the user names.
        /// </summary>
        private void radBtnDBbackup_Click(object sender, EventArgs e)
        {
            using (SqlDataBaseBackUp backupForm = new SqlDataBaseBackUp())
            {
                backupForm.ShowDialog();
            }
        }

        /// <summary>
        /// Brings the drawing and the price of the open line item up to date (the button turns
        /// red when either is out of date).
        /// </summary>
        private void rbtnRefreshDrawing_Click(object sender, EventArgs e)
        {
            if (radDock1.ActiveWindow is HostWindow && ((HostWindow)radDock1.ActiveWindow).Content is Lineitems)
            {
                Lineitems lineItemForm = (Lineitems)((HostWindow)radDock1.ActiveWindow).Content;
                rbtnPriceCalculate_Click(sender, e);
                lineItemForm.BindDrawingData();
                lineItemForm.rpvpDrawingImage(false);
                CommonAL.SetStatusText("Ready");
            }
        }

        /// <summary>
        /// The Save menu of the component tab offers the same commands as the main Save menu.
        /// </summary>
        private void radbtnCompSave_DropDownClosing(object sender, RadPopupClosingEventArgs args)
        {
            radDropDownButtonElement2_DropDownClosing(sender, args);
        }

        /// <summary>
        /// Saving needs a project or a line item in front; a new one has no revision to save as
        /// yet.
        /// </summary>
        private void radDropDownButtonElement2_DropDownOpening(object sender, CancelEventArgs e)
        {
            bool bCanSave = radDock1.ActiveWindow is HostWindow &&
                (((HostWindow)radDock1.ActiveWindow).Content is ModifyProject || ((HostWindow)radDock1.ActiveWindow).Content is Lineitems);
            radMenuItemSave.Enabled = bCanSave;
            radMenuItemSaveandClose.Enabled = bCanSave;
            radMenuItemSaveComp.Enabled = bCanSave;
            radMenuItemSaveAndCloseComp.Enabled = bCanSave;
            radMenuItemSaveasRevision.Enabled = bCanSave && !IsNew;
            radMenuItemSaveasRevisionComp.Enabled = bCanSave && !IsNew;
        }

        #endregion
    }
}
