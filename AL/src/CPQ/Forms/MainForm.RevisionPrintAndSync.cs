/*
 * Ribbon handlers of the main form run revision, print, parts list, lead time and order-lock
 * actions on the project and line item grids, and also handle form load and close and a SQL Server
 * sync. The grid and document handlers start from radDock1's active window. The grid actions work
 * on CommonAL.ProjectManager's grids and refuse to act when a matching Lineitems or ModifyProject
 * document window is open; line items are matched on ProjectID, UserID, LineItemID and RevNo.
 * Dialogs are shown modally, and the grids are rebound after changes. ProvisionSetup and
 * Synchronize share CommonShared.ServerConnection, UserConnection and the scope name sScope;
 * provisioning has to come first, and both close and dispose the server connection, which the next
 * call replaces.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;
using ISAValveSizing_v01;

using BL.CPQ;
using BL.Common;

using DL.CPQ;

using Shared;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI.Docking;
using Microsoft.Synchronization;
using Microsoft.Synchronization.Data;
using Microsoft.Synchronization.Data.SqlServer;

namespace AL.CPQ.Forms
{
    public partial class MainForm : RadRibbonForm
    {
        /// <summary>
        /// Opens RevisionManager for the row selected in ProjectManager's active grid, after
        /// checking that neither the item nor its project is open in another tab.
        /// </summary>
        void btnRevision_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.AppStarting;
            // Acts only when ProjectManager is the active document; ActiveGrid tells which of its
            // grids has focus, and a grid named other than radGridLineitems or radGridProjects
            // falls through with no action.
            if (radDock1.ActiveWindow.Content is ProjectManager)
            {
                ProjectManager pm = (ProjectManager)radDock1.ActiveWindow.Content;
                RadGridView gvSelectedGrid = pm.ActiveGrid;
                if (gvSelectedGrid.RowCount > 0)
                {
                    // Finds the dock through Application.OpenForms by name, so this form must be
                    // registered as MainForm and have a child control named radDock1.
                    Form f = Application.OpenForms["MainForm"];
                    RadDock masterDockManager = (RadDock)f.Controls["radDock1"];

                    if (gvSelectedGrid.Name == "radGridLineitems")
                    {
	                    // A line item open in a Lineitems tab blocks the revision; all four of
	                    // ProjectID, UserID, LineItemID and RevNo must match, so a different
	                    // revision of the same item being open does not block it.
	                    foreach (DockWindow window in masterDockManager.DockWindows.DocumentWindows)
	                    {
	                        if (window.Content is Lineitems && ((Lineitems)window.Content).LineItemBL.ProjectID == Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["ProjectID"].Value) && ((Lineitems)window.Content).LineItemBL.UserID == Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["UserID"].Value)
	                            && ((Lineitems)window.Content).LineItemBL.LineItemID == Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["LineItemID"].Value) && ((Lineitems)window.Content).LineItemBL.RevNo == Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["RevNo"].Value))
	                        {
	                            RadMessageBox.Show("The action can't be completed because line item is already open.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
	                            window.EnsureVisible();
	                            CommonAL.SetStatusText("Ready");
	                            Cursor.Current = Cursors.Default;
	                            return;
	                        }
	                    }
                        // Also blocks when the parent project is open in ModifyProject; its UserID
                        // and ProjectID are read from the current line item row.
                        foreach (DockWindow window in masterDockManager.DockWindows.DocumentWindows)
                        {
                            if (window.Content is ModifyProject && ((ModifyProject)window.Content).ProjectBL.UserID == Convert.ToInt32(gvSelectedGrid.CurrentRow.Cells["UserID"].Value) && ((ModifyProject)window.Content).ProjectBL.ProjectID == Convert.ToInt32(gvSelectedGrid.CurrentRow.Cells["ProjectID"].Value))
                            {
                                RadMessageBox.Show("The action can't be completed because its project is open.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                                window.EnsureVisible();
                                CommonAL.SetStatusText("Ready");
                                Cursor.Current = Cursors.Default;
                                return;
                            }
                        }

                        // Both grid positions are stored on ProjectManager before the modal dialog
                        // opens.
                        CommonAL.ProjectManager.currIndex = CommonAL.ProjectManager.radGridProjects.CurrentRow.Index;
                        CommonAL.ProjectManager.LICurrIndex = CommonAL.ProjectManager.radGridLineitems.CurrentRow.Index;

                        // The dialog shows its line item revision grid and hides the log box;
                        // ShowDialog blocks until the dialog closes.
                        RevisionManager revForm = new RevisionManager(CommonAL.RevisionFor.LineItem);
                        CommonAL.SetStatusText("Ready");
                        revForm.radGroupBoxLogmsg.Visible = false;
                        revForm.rgvLineItemRevision.Visible = true;
                        revForm.ShowDialog();

                        // The index is read after the dialog and before rebinding, because
                        // BindLineitemGrid reloads the rows and can change the current row.
                        int selLocation = CommonAL.ProjectManager.radGridLineitems.CurrentRow.Index;
                        CommonAL.ProjectManager.BindLineitemGrid();

                        // The old row is selected again only when it was valid, the rebound grid
                        // has at least two rows and the index is within the new row count.
                        if (selLocation != -1 && CommonAL.ProjectManager.radGridLineitems.Rows.Count > 0 && CommonAL.ProjectManager.radGridLineitems.Rows.Count > 1 && selLocation < CommonAL.ProjectManager.radGridLineitems.Rows.Count)
                        {
                            CommonAL.ProjectManager.radGridLineitems.CurrentRow = CommonAL.ProjectManager.radGridLineitems.Rows[selLocation];
                        }
                        // Scrolls to whichever row is current after rebinding: the restored row or
                        // the one the grid picked itself.
                        CommonAL.ProjectManager.radGridLineitems.TableElement.ScrollToRow(CommonAL.ProjectManager.radGridLineitems.CurrentRow);
                    }

                    else if (gvSelectedGrid.Name == "radGridProjects")
                    {
                        // Project branch: blocked when the project itself is open in
                        // ModifyProject.
                        foreach (DockWindow window in masterDockManager.DockWindows.DocumentWindows)
                        {
                            if (window.Content is ModifyProject && ((ModifyProject)window.Content).ProjectBL.UserID == Convert.ToInt32(gvSelectedGrid.CurrentRow.Cells["UserID"].Value) && ((ModifyProject)window.Content).ProjectBL.ProjectID == Convert.ToInt32(gvSelectedGrid.CurrentRow.Cells["ProjectID"].Value))
                            {
                                RadMessageBox.Show("The action can't be completed because project is already open.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                                window.EnsureVisible();
                                CommonAL.SetStatusText("Ready");
                                Cursor.Current = Cursors.Default;
                                return;
                            }
                        }

                        // Then every row of the line item grid is checked against the open
                        // Lineitems tabs; a single open match cancels the project revision.
                        for (int i = 0; i < CommonAL.ProjectManager.radGridLineitems.RowCount; i++)
                        {
                            foreach (DockWindow window in masterDockManager.DockWindows.DocumentWindows)
                            {
                                if (window.Content is Lineitems && ((Lineitems)window.Content).LineItemBL.ProjectID == Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["ProjectID"].Value) && ((Lineitems)window.Content).LineItemBL.UserID == Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["UserID"].Value)
                                    && ((Lineitems)window.Content).LineItemBL.LineItemID == Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["LineItemID"].Value) && ((Lineitems)window.Content).LineItemBL.RevNo == Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["RevNo"].Value))
                                {
                                    RadMessageBox.Show("The action can't be completed because its line item is open.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                                    window.EnsureVisible();
                                    CommonAL.SetStatusText("Ready");
                                    Cursor.Current = Cursors.Default;
                                    return;
                                }
                            }
                        }

                        // Project revisions use the project revision grid; afterwards Refreshgrid
                        // is called, with no selection restore like the one in the line item
                        // branch.
                        RevisionManager revForm = new RevisionManager(CommonAL.RevisionFor.Project);
                        CommonAL.SetStatusText("Ready");
                        revForm.radGroupBoxLogmsg.Visible = false;
                        revForm.rgvProjectRevision.Visible = true;
                        revForm.ShowDialog(); 
                        CommonAL.ProjectManager.Refreshgrid();
                    }
                }
            }
        }
        /// <summary>
        /// Casts the active document to Lineitems without a type check, so a line item tab must be
        /// active; the using block disposes the PartsList dialog once it closes.
        /// </summary>
        void rbtnPartsList_Click(object sender, EventArgs e)
        {
            Lineitems currentLL = (Lineitems)radDock1.ActiveWindow.Content;
            using (PartsList fPartsList = new PartsList(currentLL.LineItemBL))
            {
                fPartsList.ShowDialog();
            }
        }
        /// <summary>
        /// Prints from ProjectManager when at least one line item row is checked, otherwise warns.
        /// </summary>
        void radbtnPrint_Click(object sender, EventArgs e)
        {
            bool isAnyChkSelected = false;
            if (radDock1.ActiveWindow.Content is ProjectManager)
            {
                ProjectManager pm = (ProjectManager)radDock1.ActiveWindow.Content;
                RadGridView gvSelectedGrid = pm.ActiveGrid;

                // Checks the line item grid's rows whichever of ProjectManager's grids is active.
                if (CommonAL.ProjectManager.radGridLineitems.Rows.Count > 0)
                {
                    List<BaseBL> printList = new List<BaseBL>();

                    // Column 0 holds the row check box; the loop stops at the first checked row,
                    // since one is enough to go on.
                    for (int i = 0; i < CommonAL.ProjectManager.radGridLineitems.Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells[0].Value))
                        {
                            isAnyChkSelected = true;
                            break;
                        }
                    }
                    if (isAnyChkSelected)
                    {
                        // IsPrintRevamped picks between PrintDocument and the older PrintForm.
                        if (CommonShared.IsPrintRevamped == true)
                        {
                            using (var printDialog = new PrintDocument(printList))
                            {
                                printDialog.ShowDialog();

                                // Collects twice, each time waiting for finalizers, while still
                                // inside the using block; the PrintForm branch instead collects
                                // once after disposal.
                                GC.Collect();
                                GC.WaitForPendingFinalizers();
                                GC.Collect();
                                GC.WaitForPendingFinalizers();
                            }
                        }
                        else
                        {
                            using (var printForm = new PrintForm(printList))
                            {
                                printForm.ShowDialog();
                            }
                            GC.Collect();
                            GC.WaitForPendingFinalizers();
                        }
                    }
                    else
                    {
                        RadMessageBox.Show("Select atleast one lineitem.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    }
                }
            }
        }
		/// <summary>
		/// Saves the active line item, refreshes the tab titles, then prints only that line item.
		/// </summary>
		void radbtnSCompPrint_Click(object sender, EventArgs e)
		{
			Lineitems currentLL = (Lineitems)radDock1.ActiveWindow.Content;
			List<BaseBL> printList = new List<BaseBL>();
			printList.Add(currentLL.LineItemBL);
			// The flag is cleared before Save is called on the line item.
			CommonAL.MainForm.SaveAsNewRevision = false;
			currentLL.Save();

			foreach (DockWindow window in radDock1.DockWindows.DocumentWindows)
			{
				// Every tab other than the one titled Project takes its content's text; texts of
				// 25 or more characters are cut to 22 plus three dots, so a 30-character title
				// shows as 25 characters, and the tooltip keeps the full text.
				if (window.Text != "Project")
				{
					if (window.Content.Text.Length < 25)
						window.Text = window.Content.Text;
					else
						window.Text = window.Content.Text.Substring(0, 22) + "...";
					window.ToolTipText = window.Content.Text;
				}
			}

			// Printing is skipped when Itemfieldismandatory is true after the save.
			if (currentLL.Itemfieldismandatory == false)
			{

                // Same print path choice and collection passes as the grid print, but both
                // constructors get a second argument of true.
                if (CommonShared.IsPrintRevamped == true)
                {
                    using (var printDialog = new PrintDocument(printList, true))
                    {
                        printDialog.ShowDialog();

                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                    }
                }
                else
                {
                    using (var printForm = new PrintForm(printList, true))
                    {
                        printForm.ShowDialog();
                    }
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }

			}
		}
		/// <summary>
		/// Shows the LeadTime dialog for the active line item tab, which it casts to Lineitems
		/// without a check; the dialog is disposed after it closes.
		/// </summary>
		void radbtnLeadTime_Click(object sender, EventArgs e)
		{
			Lineitems currentLL = (Lineitems)radDock1.ActiveWindow.Content;
            using (var fLeadTime = new LeadTime(currentLL.LineItemBL))
            { 
                fLeadTime.ShowDialog();
            }
		}
		/// <summary>
		/// Sets every checked, not-Locked line item to order-locked through
		/// CommonBL.SetLineitemStatus, then rebinds the grid.
		/// </summary>
		void rbtn_orderlocked_Click(object sender, EventArgs e)
		{
			if (radDock1.ActiveWindow.Content is ProjectManager)
			{
				ProjectManager pm = (ProjectManager)radDock1.ActiveWindow.Content;
				RadGridView gvSelectedGrid = pm.ActiveGrid;
				// Runs only when the line item grid is active; with the project grid active
				// nothing happens.
				if (pm.ActiveGrid.Name == "radGridLineitems")
				{
					// First pass: any checked Unlocked row whose line item is open in a Lineitems
					// tab stops the whole action before any status changes.
					for (int i = 0; i < gvSelectedGrid.Rows.Count; i++)
					{
						if (Convert.ToInt32(gvSelectedGrid.Rows[i].Cells["LineItemStatus"].Value) == Convert.ToInt32(CommonShared.LineitemStatus.Unlocked) && Convert.ToBoolean(gvSelectedGrid.Rows[i].Cells[0].Value))
						{
							Form f = Application.OpenForms["MainForm"];
							RadDock masterDockManager = (RadDock)f.Controls["radDock1"];

							foreach (DockWindow window in masterDockManager.DockWindows.DocumentWindows)
							{
								if (window.Content is Lineitems && ((Lineitems)window.Content).LineItemBL.ProjectID == Convert.ToInt32(gvSelectedGrid.Rows[i].Cells["ProjectID"].Value) && ((Lineitems)window.Content).LineItemBL.UserID == Convert.ToInt32(gvSelectedGrid.Rows[i].Cells["UserID"].Value)
									&& ((Lineitems)window.Content).LineItemBL.LineItemID == Convert.ToInt32(gvSelectedGrid.Rows[i].Cells["LineItemID"].Value) && ((Lineitems)window.Content).LineItemBL.RevNo == Convert.ToInt32(gvSelectedGrid.Rows[i].Cells["RevNo"].Value))
								{
									RadMessageBox.Show("The action can't be completed because line item is already open.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
									window.EnsureVisible();
									return;
								}
							}
						}
					}

					// Second pass: the first checked Unlocked row triggers the update of all
					// checked rows at once, and break then ends the loop; unchecked Unlocked rows
					// are passed over.
					for (int i = 0; i < gvSelectedGrid.Rows.Count; i++)
					{
						if (Convert.ToInt32(gvSelectedGrid.Rows[i].Cells["LineItemStatus"].Value) == Convert.ToInt32(CommonShared.LineitemStatus.Unlocked))
						{
							if (Convert.ToBoolean(gvSelectedGrid.Rows[i].Cells[0].Value))
							{
								// The profile's ConfirmOnDeletion setting also decides whether the
								// order lock asks for confirmation first.
								if (CommonBL.ActiveProfile.ConfirmOnDeletion == true)
								{
									DialogResult = RadMessageBox.Show("Are you sure to " + "order lock selected lineitem(s)? ", CommonShared.AppTitle, MessageBoxButtons.YesNo, RadMessageIcon.Question);
									if (DialogResult == System.Windows.Forms.DialogResult.Yes)
									{
										for (int rwCnt = 0; rwCnt < gvSelectedGrid.Rows.Count; rwCnt++)
										{
                                            // Checked rows anywhere in the grid are updated,
                                            // including ones above the row that triggered this
                                            // branch; rows already Locked are skipped.
                                            if (Convert.ToBoolean(gvSelectedGrid.Rows[rwCnt].Cells[0].Value) && Convert.ToInt32(gvSelectedGrid.Rows[rwCnt].Cells["LineItemStatus"].Value) != Convert.ToInt32(CommonShared.LineitemStatus.Locked))
											{
                                                CommonAL.ProjectManager.checkandfocus = 1;
												// Every row sent here uses the Status of the current
												// project row, not a value from its own line item
												// row: the status number in its hidden ProjStatus column.
												CommonBL.SetLineitemStatus(Convert.ToString(gvSelectedGrid.Rows[rwCnt].Cells["ProjectGUID"].Value), Convert.ToInt32(gvSelectedGrid.Rows[rwCnt].Cells["UserID"].Value), Convert.ToString(gvSelectedGrid.Rows[rwCnt].Cells["LineItemGUID"].Value), Convert.ToInt32(gvSelectedGrid.Rows[rwCnt].Cells["RevNo"].Value), Convert.ToInt32(gvSelectedGrid.Rows[rwCnt].Cells["ProjectRevNo"].Value), Convert.ToInt32(gvSelectedGrid.Rows[rwCnt].Cells["LineItemStatus"].Value), Convert.ToInt32(CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["ProjStatus"].Value));
											}
										}
									}
								}
								else
								{
									// Without confirmation the same set of rows is updated:
									// checked and not Locked.
									for (int rwCnt = 0; rwCnt < gvSelectedGrid.Rows.Count; rwCnt++)
									{
										if (Convert.ToBoolean(gvSelectedGrid.Rows[rwCnt].Cells[0].Value))
										{
											if (Convert.ToInt32(gvSelectedGrid.Rows[rwCnt].Cells["LineItemStatus"].Value) != Convert.ToInt32(CommonShared.LineitemStatus.Locked))
											{
                                                CommonAL.ProjectManager.checkandfocus = 1;
												// The project row's status, as above.
												CommonBL.SetLineitemStatus(Convert.ToString(gvSelectedGrid.Rows[rwCnt].Cells["ProjectGUID"].Value), Convert.ToInt32(gvSelectedGrid.Rows[rwCnt].Cells["UserID"].Value), Convert.ToString(gvSelectedGrid.Rows[rwCnt].Cells["LineItemGUID"].Value), Convert.ToInt32(gvSelectedGrid.Rows[rwCnt].Cells["RevNo"].Value), Convert.ToInt32(gvSelectedGrid.Rows[rwCnt].Cells["ProjectRevNo"].Value), Convert.ToInt32(gvSelectedGrid.Rows[rwCnt].Cells["LineItemStatus"].Value), Convert.ToInt32(CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["ProjStatus"].Value));
											}
										}
									}
								}
								// Rebinding reloads the statuses just written; break stops the
								// outer loop so the update runs only once.
								CommonAL.ProjectManager.BindLineitemGrid();
								CommonAL.SetStatusText("Record(s) Order Locked");
								break;
							}
						}
						else
						{
							// Set for each row that is not Unlocked; a later locking pass
							// overwrites it, so a Locked first row followed by a checked Unlocked
							// row leaves Record(s) Order Locked in the bar.
							CommonAL.SetStatusText("Record Already Locked");
						}
					}
				}
			}
        }

        #region TAB NAVIGATION
        /// <summary>
        /// The inactive flag and the lock releases for LoginUserId run before ExitThread and Exit
        /// end the application.
        /// </summary>
        void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            CommonBL.SetActiveUser(CommonShared.LoginUserId, false);
            CommonBL.ReleaseLocks(CommonShared.LoginUserId);
            CommonBL.ReleaseProjectLock(CommonShared.LoginUserId);
            Application.ExitThread();
            Application.Exit();
        }

        private void MainForm_Resize(object sender, EventArgs e)
        {
        }
        #endregion

        #region MULTITHREADING

        /// <summary>
        /// Replaces Notes with " : " plus the local time, saves, then disposes the item's
        /// transaction and closes and disposes its connection; SqlConnection is left null, so this
        /// LineItemBL needs a new connection before it uses the database again.
        /// </summary>
        void Worker(LineItemBL ThreadLineItem)
        {
            ThreadLineItem.Notes = " : " + DateTime.Now.ToString();
            ThreadLineItem.Save();
            ThreadLineItem.SqlTransaction.Dispose();
            ThreadLineItem.SqlConnection.Close();
            ThreadLineItem.SqlConnection.Dispose();
            ThreadLineItem.SqlConnection = null;
            GC.Collect();
        }
        #endregion

        #region App level initializations
        /// <summary>
        /// Hides the log button, translates the control labels, and shows the network ribbon groups
        /// according to the user's rights.
        /// </summary>
        void MainForm_Load(object sender, EventArgs e)
        {
            this.btnViewLog.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            CommonAL.TranslateLabels(this.Controls);

            // Reaches the application button's fill by fixed child positions; if that element is
            // not a FillPrimitive, the as-cast gives null and the next line throws.
            FillPrimitive backColor = this.radRibbonBar1.RibbonBarElement.ApplicationButtonElement.Children[1].Children[1].Children[0] as FillPrimitive;
            backColor.BackColor = Color.Transparent;

            // The admin controls appear only when networking is enabled; group 24 is shown to
            // every user whenever it is.
            if (CommonShared.IsNetworkEnabled == true)
            {
                if (CommonShared.IsAdmin == true)
                {
                    this.radbuttonNewUser.Enabled = true;
                    this.radRibbonBarGroup23.Visibility = ElementVisibility.Visible;
                    this.radRibbonBarGroup25.Visibility = ElementVisibility.Visible;
                }

                this.radRibbonBarGroup24.Visibility = ElementVisibility.Visible;
            }
        }
        #endregion

        void radBtnSynchServer_Click(object sender, EventArgs e)
        {
        }

        //Synchronize
        public static void ProvisionSetup()
        {
            // Uses only CommonShared connections. A closed server connection, including one
            // disposed by an earlier run, is replaced by a new one built from
            // ServerConnectionString; an open one is reused.
            if (CommonShared.ServerConnection.State == ConnectionState.Closed)
            {
                CommonShared.ServerConnection = new SqlConnection(CommonShared.ServerConnectionString);
            }

            // The scope name sScope must match the one Synchronize gives its providers.
            DbSyncScopeDescription myScope = new DbSyncScopeDescription(CommonShared.sScope);

            // Each table's schema is read from the server database, and all nine tables go into
            // one scope.
            DbSyncTableDescription LineItemTableDescription = SqlSyncDescriptionBuilder.GetDescriptionForTable("dbo.LineItem", (SqlConnection)CommonShared.ServerConnection);
            DbSyncTableDescription ProjectTableDescription = SqlSyncDescriptionBuilder.GetDescriptionForTable("dbo.Project", (SqlConnection)CommonShared.ServerConnection);
            DbSyncTableDescription LineItemConditionDescription = SqlSyncDescriptionBuilder.GetDescriptionForTable("dbo.LineItemConditions", (SqlConnection)CommonShared.ServerConnection);
            DbSyncTableDescription SpecDescription = SqlSyncDescriptionBuilder.GetDescriptionForTable("dbo.SPEC", (SqlConnection)CommonShared.ServerConnection);
            DbSyncTableDescription ComponentsDescription = SqlSyncDescriptionBuilder.GetDescriptionForTable("dbo.Components", (SqlConnection)CommonShared.ServerConnection);
            DbSyncTableDescription TagDescription = SqlSyncDescriptionBuilder.GetDescriptionForTable("dbo.TagDescription", (SqlConnection)CommonShared.ServerConnection);
            DbSyncTableDescription LineItemPricingDescription = SqlSyncDescriptionBuilder.GetDescriptionForTable("dbo.LineItemPricing", (SqlConnection)CommonShared.ServerConnection);
            DbSyncTableDescription PartNumbersDescription = SqlSyncDescriptionBuilder.GetDescriptionForTable("dbo.PartNumbers", (SqlConnection)CommonShared.ServerConnection);
            DbSyncTableDescription HistoricalReferenceDescription = SqlSyncDescriptionBuilder.GetDescriptionForTable("dbo.LineItemCosting", (SqlConnection)CommonShared.ServerConnection);

            myScope.Tables.Add(LineItemTableDescription);
            myScope.Tables.Add(ProjectTableDescription);
            myScope.Tables.Add(LineItemConditionDescription);
            myScope.Tables.Add(SpecDescription);
            myScope.Tables.Add(ComponentsDescription);
            myScope.Tables.Add(TagDescription);
            myScope.Tables.Add(LineItemPricingDescription);
            myScope.Tables.Add(PartNumbersDescription);
            myScope.Tables.Add(HistoricalReferenceDescription);

            // Create a provisioning object for the scope using SQL Server provider specific settings
            SqlSyncScopeProvisioning serverProvision = new SqlSyncScopeProvisioning((SqlConnection)CommonShared.ServerConnection, myScope);


            // The server is provisioned without filters and only if the scope is missing; an
            // existing scope is left as it is.
            if (!serverProvision.ScopeExists(CommonShared.sScope))
            {
                serverProvision.Apply();
            }

            // Sync Framework filter clauses, where [side] is the change-tracking table: the line
            // item tables keep rows whose LineItemGUID belongs to a LineItem with
            // LineItemStatus=1, and Project keeps projects that have at least one such line item.
            string sLIGUID = "[side].[LineItemGUID] IN (SELECT DISTINCT LineItemGUID FROM LineItem WHERE LineItemStatus=1)";
            string sProjGUID = "[side].[ProjectGUID] IN (SELECT DISTINCT ProjectGUID FROM LineItem WHERE LineItemStatus=1)";

            // Client provisioning on UserConnection reuses the scope description and adds
            // per-table filters; each AddFilterColumn names the column that the following
            // FilterClause tests.
            SqlSyncScopeProvisioning clientProvision = new SqlSyncScopeProvisioning((SqlConnection)CommonShared.UserConnection, myScope, SqlSyncScopeProvisioningType.Scope);
            clientProvision.Tables["dbo.LineItem"].AddFilterColumn("LineItemGUID");
            clientProvision.Tables["dbo.LineItem"].FilterClause = sLIGUID;

            clientProvision.Tables["dbo.Project"].AddFilterColumn("ProjectGUID");
            clientProvision.Tables["dbo.Project"].FilterClause = sProjGUID;

            clientProvision.Tables["dbo.LineItemConditions"].AddFilterColumn("LineItemGUID");
            clientProvision.Tables["dbo.LineItemConditions"].FilterClause = sLIGUID;

            clientProvision.Tables["dbo.SPEC"].AddFilterColumn("LineItemGUID");
            clientProvision.Tables["dbo.SPEC"].FilterClause = sLIGUID;

            clientProvision.Tables["dbo.Components"].AddFilterColumn("LineItemGUID");
            clientProvision.Tables["dbo.Components"].FilterClause = sLIGUID;

            clientProvision.Tables["dbo.TagDescription"].AddFilterColumn("LineItemGUID");
            clientProvision.Tables["dbo.TagDescription"].FilterClause = sLIGUID;

            clientProvision.Tables["dbo.LineItemPricing"].AddFilterColumn("LineItemGUID");
            clientProvision.Tables["dbo.LineItemPricing"].FilterClause = sLIGUID;

            clientProvision.Tables["dbo.PartNumbers"].AddFilterColumn("LineItemGUID");
            clientProvision.Tables["dbo.PartNumbers"].FilterClause = sLIGUID;

            clientProvision.Tables["dbo.LineItemCosting"].AddFilterColumn("LineItemGUID");
            clientProvision.Tables["dbo.LineItemCosting"].FilterClause = sLIGUID;

            // Execute the provisioning command
            if (!clientProvision.ScopeExists(CommonShared.sScope))
            {
                // Apply runs only for a missing scope, so changed filter clauses never reach a
                // client database that is already provisioned.
                clientProvision.Apply();
            }

            // After Close and Dispose, State reads Closed, so the next ProvisionSetup or
            // Synchronize builds a fresh server connection; UserConnection is left as it was.
            CommonShared.ServerConnection.Close();
            CommonShared.ServerConnection.Dispose();
        }

        #region SYNCHRO

        /// <summary>
        /// Runs one two-way sync of scope sScope between UserConnection as local and
        /// ServerConnection as remote; both databases must already hold the scope, as
        /// ProvisionSetup sets up.
        /// </summary>
        public void Synchronize()
        {
            if (CommonShared.ServerConnection.State == ConnectionState.Closed)
            {
                CommonShared.ServerConnection = new SqlConnection(CommonShared.ServerConnectionString);
            }

            SyncOrchestrator syncOrchestrator = new SyncOrchestrator();

            // Create server and client sync providers.
            SqlSyncProvider serverProvider = new SqlSyncProvider(CommonShared.sScope, (SqlConnection)CommonShared.ServerConnection);
            SqlSyncProvider clientProvider = new SqlSyncProvider(CommonShared.sScope, (SqlConnection)CommonShared.UserConnection);

            syncOrchestrator.LocalProvider = clientProvider;
            syncOrchestrator.RemoteProvider = serverProvider;
            // UploadAndDownload sends the local changes first, then pulls the server changes.
            syncOrchestrator.Direction = SyncDirectionOrder.UploadAndDownload;
            // Synchronize data between the server and client.
            SyncOperationStatistics syncStats = syncOrchestrator.Synchronize();

            // Only uploads decide the message: a run that downloads 5 changes but uploads 0 shows
            // the Already syncronized message.
            if (syncStats.UploadChangesTotal > 0)
                RadMessageBox.Show("Syncronization Completed", CommonShared.AppTitle, System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Info);
            else
                RadMessageBox.Show("Already syncronized or Lineitems are not available to syncronize.", CommonShared.AppTitle, System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Exclamation);

            CommonShared.ServerConnection.Close();
            CommonShared.ServerConnection.Dispose();
        }
        #endregion
    }
}
