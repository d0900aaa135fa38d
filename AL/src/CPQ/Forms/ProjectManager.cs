/*
 * Lists a user's projects in an upper grid, the selected project's line items in a lower grid, and
 * the selected line item's attributes, either as a summary grid or as extra line-item columns; it
 * also runs optional timed refreshes and saves grid layouts. BindGrid fills the project grid from
 * ProjectBL and, unless checkandfocus says otherwise, calls BindLineitemGrid. BindLineitemGrid
 * reads the current project row to build LineItemBL and fill the line items, and
 * BindLineitemSummaryGrid and BindLineitemPropertyGrid then read the current line-item row.
 * Clicks, arrow keys and filter changes on the project grid rebind the line items, while a
 * double-click or Enter opens the project or line item as a docked document in the main form.
 * Shared state includes ActiveGrid, checkandfocus, the header check box, CheckAllFlag and the
 * static PrintCostingReport, and lock icons and lock checks apply only when
 * CommonShared.IsNetworkEnabled is set.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;
using Telerik.WinControls.UI.Docking;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using BL.Common;
using BL.CPQ;
using Shared;
using System.Threading.Tasks;
using System.Configuration;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.Data;
using AL.Common;



namespace AL.CPQ.Forms
{
    public partial class ProjectManager : MDIChild
    {
        #region "Member Variables "
        /// <summary>
        /// Created anew by each BindGrid call in Browse mode and null until then. The click and
        /// arrow-key handlers set its ProjectID, and BindLineitemGrid reads its FormMode when the
        /// line-item grid already has rows.
        /// </summary>
        private BL.CPQ.ProjectBL ProjectBL;
        /// <summary>
        /// Replaced by each BindLineitemGrid call that finds a current project row; OpenLineItem
        /// compares the ProjectID of its ProjectBL with the line item shown in any open Lineitems
        /// document.
        /// </summary>
        private BL.CPQ.LineItemBL LineItemBL;
        /// <summary>
        /// These three hold the component IDs that BindLineitemPropertyGrid finds under the valve,
        /// actuator and positioner product types, with -1 meaning that no matching component was
        /// found.
        /// </summary>
        int valveProductID = -1;
        int actuatorProductID = -1;
        int positionerProductID = -1;
        private string ProjectType = string.Empty;
        /// <summary>
        /// Written only by BindProjectPropertyGrid: the count comes from CommonBL.GetCountLineitem
        /// when the line-item grid has rows, and is 0 otherwise.
        /// </summary>
        int Lineitemcount = 0;
        /// <summary>
        /// Scratch flag shared by the column loaders; it is true when a line-item column with the
        /// wanted header text already exists, so that no second column is added for the same
        /// attribute.
        /// </summary>
        bool ColExist = false;
        DataTable dtcurrency = new DataTable();
        /// <summary>
        /// Scratch image shared by BindGrid and BindLineitemGrid. Every branch of their lock checks
        /// assigns it, either the lock icon or null, before it is written into a Lock cell.
        /// </summary>
        System.Drawing.Image projectstatusImg;
        /// <summary>
        /// A Windows Forms timer, so T1_Tick runs on the UI thread; InitiateTimer and
        /// SetRefreshTimer are the only places that configure it.
        /// </summary>
        System.Windows.Forms.Timer T1 = new System.Windows.Forms.Timer();
        /// <summary>
        /// Refresh phase flag. Refreshgrid sets it to 2 while rebinding, and BindGrid binds line
        /// items only when the flag is at most 1. BindLineitemGrid carries the current row's check
        /// box over only when the flag is 0.
        /// </summary>
        public int checkandfocus = 0;
        /// <summary>
        /// One screen-tip element reused by both ScreenTipNeeded handlers, each of which rewrites
        /// its text and styling before assigning it to the hovered cell.
        /// </summary>
        RadOffice2007ScreenTipElement screenTip = new RadOffice2007ScreenTipElement();

        #region Items
        public CommonShared.FormMode FormMode;
        //Variables
        public int currIndex = 0;
        public int LICurrIndex = 0;
        /// <summary>
        /// The grid that last received focus, set by the two Enter handlers and by BindGrid.
        /// BindLineitemGrid, BindProjectPropertyGrid and BindLineitemPropertyGrid each behave
        /// differently depending on which grid it holds.
        /// </summary>
        public RadGridView ActiveGrid;
        /// <summary>
        /// Set by radGridLineitems_CellEndEdit only around its own uncheck of the header check box,
        /// so the toggle handler leaves the individual row check boxes as they are.
        /// </summary>
        private bool CheckAllFlag = false;
        private int LineItemDefaultGridColumnCount = 0;
        #endregion
        #region Print Costing Report
        /// <summary>
        /// Static, so shared by every instance of the form; it is true while the line-item header
        /// check box is checked and false once that box is unchecked.
        /// </summary>
        public static bool PrintCostingReport;
        #endregion


        #endregion



        #region Constructor
        public ProjectManager()
        {
            InitializeComponent();
        }
        #endregion
        # region "Events "
        /// <summary>
        /// The steps run in a fixed order. Personalised columns are inserted before any rows are
        /// bound, and the default filter options are set before Refreshgrid first lists projects.
        /// The saved layout is applied once rows exist, and GridFocus runs last.
        /// </summary>
        private void ProjectManager_Load(object sender, EventArgs e)
        {

            LineItemDefaultGridColumnCount = radGridLineitems.ColumnCount;
            // The check-box column holds only selection marks, so header filtering on it is
            // switched off.
            radGridLineitems.Columns["chkboxlineitem"].AllowFiltering = false;

            // In custom personalization mode the extra attribute columns come from the
            // summary-grid data of the active user profile; otherwise they come from the profile's
            // UserPreferencesPersonalizations list.
            if (Shared.CommonShared.IsPersonalizationCustom)
                LoadLineItemGridColumnsFromUserPreferences();
            else
                LoadLineItemGridColumnsFromPreferences();
            dtcurrency = CommonBL.GetCurrecyDetails();

            // Sets the date range and DisplayAllQuotes through CommonBL before the first
            // Refreshgrid reads the project list.
            GetDefaultfilterOption();

            Refreshgrid();

            SetLineItemColumnMode();


         // The tick handler is attached only when the network is enabled; offline, T1_Tick is
         // never wired to the timer.
         if (CommonShared.IsNetworkEnabled)
          InitiateTimer();

            radbtnClearFilters.ButtonElement.ToolTipText = "Clear Sorting & Filters";
            radBtnRefresh.ButtonElement.ToolTipText = "Refresh Project Manager";
            // LoadLayout runs after the first binding so that the saved project GUID and line-item
            // ID can be matched against rows that already exist.
            LoadLayout();

            // Hiding the refresh button when offline
            radBtnRefresh.Visible = CommonShared.IsNetworkEnabled;
            
            // GridFocus runs after LoadLayout and makes the first project row current, then binds
            // line items for that row.
            GridFocus();
                      
                  
        }

        /// <summary>
        /// Makes the first project row current and selected, shows its name in the header label,
        /// and then binds its line items. With no projects only BindLineitemGrid runs, which clears
        /// the line-item and summary grids.
        /// </summary>
        public void GridFocus()
        {

            if (radGridProjects.RowCount > 0)
            {

                radGridProjects.CurrentRow = radGridProjects.Rows[0];
                if (radGridProjects.CurrentRow != null)
                {
                    radGridProjects.CurrentRow.IsSelected = true;
                }



                radlblProjects.Text = "Project: " + radGridProjects.SelectedRows[0].Cells["ProjectName"].Value;
            }
            BindLineitemGrid();                      

        }

        /// <summary>
        /// Reads the interval in milliseconds from the RefreshInterval app setting and the on/off
        /// switch from TimerEnable, and a missing TimerEnable converts to false, which leaves the
        /// timer off. Each call attaches T1_Tick once more, and ProjectManager_Load calls it once.
        /// </summary>
        public void InitiateTimer()
        {
            T1.Interval = Convert.ToInt32(ConfigurationManager.AppSettings["RefreshInterval"]);

            T1.Enabled = Convert.ToBoolean(ConfigurationManager.AppSettings["TimerEnable"]);

            T1.Tick += new EventHandler(T1_Tick);

        }

        /// <summary>
        /// Milliseconds between the automatic refreshes; 0 when they are off.
        /// </summary>
        public int RefreshInterval
        {
            get { return T1.Enabled ? T1.Interval : 0; }
        }

        /// <summary>
        /// Changes how often the lists refresh themselves; 0 stops the refreshes.
        /// </summary>
        public void SetRefreshTimer(int iInterval)
        {
            // The timer is stopped first so that no tick fires while the interval changes.
            // Interval is assigned only for positive values, because the Windows Forms timer
            // rejects zero or negative intervals, so any value up to 0 just leaves the timer
            // stopped. Example: SetRefreshTimer(60000) ticks once a minute, and RefreshInterval
            // then returns 60000.
            T1.Enabled = false;
            if (iInterval > 0)
            {
                T1.Interval = iInterval;
                T1.Enabled = true;
            }
        }

        private void T1_Tick(object sender, EventArgs e)
        {
            // Skips the refresh whenever ValidateRefresh reports that the user is busy with
            // filters, checked line items or another open dialog, and also when there is no
            // current project row. Parallel.Invoke returns only after Refreshgrid has finished.
            if (!ValidateRefresh() && radGridProjects.RowCount > 0 && radGridProjects.CurrentRow != null)
                Parallel.Invoke(() => Refreshgrid());
                       
        }
        /// <summary>
        /// Maps the profile's DefaultProjectFilter to a CommonBL.GetRange call. Today gives a daily
        /// range from now, ThisWeek a weekly one, ThisMonth a monthly one, and LastMonth a monthly
        /// range from one month back. Last2Months and Last6Months give quarterly ranges from two
        /// and six months back, and ThisYear a yearly range. The tests are separate ifs, so each
        /// one is evaluated.
        /// </summary>
        public void GetDefaultfilterOption()
        {

            if (CommonBL.ActiveProfile.DefaultProjectFilter == Convert.ToInt32(CommonShared.FilterProjectOption.Today))
                CommonBL.GetRange(CommonShared.FrequencyType.Daily, DateTime.Now);
            if (CommonBL.ActiveProfile.DefaultProjectFilter == Convert.ToInt32(CommonShared.FilterProjectOption.ThisWeek))
                CommonBL.GetRange(CommonShared.FrequencyType.Weekly, DateTime.Now);
            if (CommonBL.ActiveProfile.DefaultProjectFilter == Convert.ToInt32(CommonShared.FilterProjectOption.ThisMonth))
                CommonBL.GetRange(CommonShared.FrequencyType.Monthly, DateTime.Now);
            if (CommonBL.ActiveProfile.DefaultProjectFilter == Convert.ToInt32(CommonShared.FilterProjectOption.LastMonth))
                CommonBL.GetRange(CommonShared.FrequencyType.Monthly, DateTime.Now.AddMonths(-1));
            if (CommonBL.ActiveProfile.DefaultProjectFilter == Convert.ToInt32(CommonShared.FilterProjectOption.Last2Months))
                CommonBL.GetRange(CommonShared.FrequencyType.Quarterly, DateTime.Now.AddMonths(-2));
            if (CommonBL.ActiveProfile.DefaultProjectFilter == Convert.ToInt32(CommonShared.FilterProjectOption.Last6Months))
                CommonBL.GetRange(CommonShared.FrequencyType.Quarterly, DateTime.Now.AddMonths(-6));
            if (CommonBL.ActiveProfile.DefaultProjectFilter == Convert.ToInt32(CommonShared.FilterProjectOption.ThisYear))
                CommonBL.GetRange(CommonShared.FrequencyType.Yearly, DateTime.Now);

            // DisplayAllQuotes is written on every call and is true only for the Allquotes option,
            // so an earlier true is cleared when the default filter changes.
            if (CommonBL.ActiveProfile.DefaultProjectFilter == Convert.ToInt32(CommonShared.FilterProjectOption.Allquotes))
                CommonShared.DisplayAllQuotes = true;
            else
                CommonShared.DisplayAllQuotes = false;
        }
        /// <summary>
        /// Rebinds the project list while keeping the user's place. It remembers the current
        /// project index, rebinds with checkandfocus set to 2, makes the row at that index current
        /// again and scrolls to it, then rebinds the line items and restores their index too.
        /// Example: with project row 5 and line item 2 current, both positions are current again
        /// afterwards, provided the line items still have at least three rows.
        /// </summary>
        public void Refreshgrid()
        {
            try
            {
                int CurrentIndex = 0;
                if (radGridProjects.CurrentRow != null)
                {
                    CurrentIndex = radGridProjects.CurrentRow.Index;
                    // Set to 2 so that BindGrid does not bind line items itself; they are rebound
                    // below, after the project row is restored. While the flag is 2,
                    // BindLineitemGrid does not carry over the check box of the current line item.
                    checkandfocus = 2;
                    BindGrid();
                    // Rows are matched by position, so after a rebind the same index can hold a
                    // different project if projects were added or removed in the meantime.
                    for (int i = 0; i < radGridProjects.RowCount; i++)
                    {
                        if (radGridProjects.Rows[i].Index == CurrentIndex)
                        {
                            radGridProjects.CurrentRow = radGridProjects.Rows[i];
                            radGridProjects.CurrentRow.IsCurrent = true;
                            radGridProjects.CurrentRow.IsSelected = true;
                            break;
                        }
                    }
                    radGridProjects.TableElement.ScrollToRow(CurrentIndex);
                    radlblProjects.Text = "Project: " + radGridProjects.CurrentRow.Cells["ProjectName"].Value;
                    // ClearSelection removes the highlight but leaves CurrentRow set, so code that
                    // reads CurrentRow later still finds the restored project.
                    radGridProjects.ClearSelection();
                    int currentLineitemIndex = 0;
                    // When a line item was current, its position is restored after
                    // BindLineitemGrid; otherwise the line items are simply rebound.
                    if (radGridLineitems.CurrentRow != null)
                    {
                        currentLineitemIndex = radGridLineitems.CurrentRow.Index;
                        BindLineitemGrid();
                        // The saved line-item index is reused only when it is still within the
                        // rebound list.
                        if (currentLineitemIndex != -1 && radGridLineitems.Rows.Count > 0 && currentLineitemIndex < radGridLineitems.Rows.Count)
                        {
                            radGridLineitems.CurrentRow = radGridLineitems.Rows[currentLineitemIndex];
                        }
                        radGridLineitems.TableElement.ScrollToRow(radGridLineitems.CurrentRow);
                    }
                    else
                    {
                        BindLineitemGrid();
                    }

                }
                else
                {
                    BindGrid();
                }
                // Reset to 0 so that later BindGrid and BindLineitemGrid calls behave normally
                // again.
                checkandfocus = 0;
            }
            catch
            {
                // Any exception during the refresh falls back to a plain BindGrid.
                BindGrid();
            }
        }
        /// <summary>
        /// Rebinds only the line items of the current project and reselects the line item at the
        /// same position. Callers must make sure a current line-item row exists, because its index
        /// is read before rebinding.
        /// </summary>
        public void RefreshLineItem()
        {
           

                int currentLineitemIndex =  radGridLineitems.CurrentRow.Index;
                BindLineitemGrid();
                // The saved index is reused only when it still fits the new list. Example: index 4
                // is kept when at least five rows come back; otherwise the current row stays
                // wherever the rebind left it.
                if (currentLineitemIndex != -1 && radGridLineitems.Rows.Count > 0 && currentLineitemIndex < radGridLineitems.Rows.Count)
                {
                    radGridLineitems.CurrentRow = radGridLineitems.Rows[currentLineitemIndex];
                }
                radGridLineitems.TableElement.ScrollToRow(radGridLineitems.CurrentRow);
           

        }

        /// <summary>
        /// Fill stretches the default columns when no attributes are personalised. When
        /// personalised columns exist, the mode is None, so each inserted column keeps the width it
        /// was given when it was inserted.
        /// </summary>
        public void SetLineItemColumnMode()
        {
            if (CommonBL.ActiveProfile.UserPreferencesPersonalizations.Count < 1)
                radGridLineitems.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            else
                radGridLineitems.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.None;
        }

        #region "Grid "
        /// <summary>
        /// Reloads every project of the active user profile from ProjectBL and adds one grid row
        /// per project. Each row's 28 values must stay in the same order as the designer's columns,
        /// from ProjectID first to ProjStatus last. For each project it also loads a notes icon and
        /// a lock icon, and gets the line count and quantity from CommonBL.
        /// </summary>
        public void BindGrid()
        {
            radGridProjects.Rows.Clear();
            radlblProjects.Text = "Project:";
            // The project grid is marked as active here, which later decides what BindLineitemGrid
            // and the property-grid methods do.
            ActiveGrid = radGridProjects;


            // Lock icons are used only with the network enabled, so the Lock column is hidden when
            // offline.
            this.radGridProjects.Columns["Lock"].IsVisible = CommonShared.IsNetworkEnabled;
            // A fresh Browse-mode ProjectBL replaces the previous one, and its FormMode is copied
            // onto the form.
            ProjectBL = new ProjectBL(CommonShared.FormMode.Browse, CommonShared.ActiveUserProfileId, 0, 0,"");
            FormMode = ProjectBL.FormMode;
            ProjectBL.GetList();
            if (ProjectBL.RowCount > 0)
            {
                double LineItemTotalPrice = 0;
                for (int prj = 0; prj < ProjectBL.RowCount; prj++)
                {
                    // ProjectBL works as a cursor: setting CurrentRow chooses the record that the
                    // indexer reads from.
                    ProjectBL.CurrentRow = prj;
                    System.Drawing.Image ProjectNotesimg = null;
                    // Projects with any notes text get the list icon in the NotesImg column,
                    // loaded from the application's icon folder separately for each row.
                    if (Convert.ToString(ProjectBL["Notes"]) != "")
                    {
                        ProjectNotesimg = System.Drawing.Image.FromFile(Application.StartupPath + "/CPQ/Images/Icons/list_16X16.png");

                    }


                    DataTable DtProjectLocked;
                    // Lock status is fetched per project by GUID and project revision. An icon is
                    // shown when ProjectLocked is non-empty and ProjectLockedBy is a non-zero user
                    // other than the logged-in one; a project locked by the current user, or with
                    // no locker, shows no icon.
                    if (CommonShared.IsNetworkEnabled)
                    {
                        DtProjectLocked = CommonBL.GetProjLockedStatus(Convert.ToString(ProjectBL["ProjectGUID"]),
                                 Convert.ToInt32(ProjectBL["ProjectRevNo"]));
                        if (Convert.ToString(DtProjectLocked.Rows[0]["ProjectLocked"]) != "")
                        {
                            projectstatusImg = null;
                            // if current user and locked user are different, then show the lock
                            if (Convert.ToInt32(DtProjectLocked.Rows[0]["ProjectLockedBy"]) != 0)
                            {
                                if (Convert.ToInt32(DtProjectLocked.Rows[0]["ProjectLockedBy"]) != CommonShared.LoginUserId)
                                {
                                    projectstatusImg = System.Drawing.Image.FromFile(Application.StartupPath + "/CPQ/Images/Icons/locked_16_X_16.png");

                                }
                            }
                            else
                            {
                                projectstatusImg = null;
                            }

                        }
                        else
                        {
                            projectstatusImg = null;
                        }
                    }
                    else
                    {
                        projectstatusImg = null;
                    }




                    // DtCount supplies the values for the Lines and Qty columns, read from its
                    // first row.
                    DataTable DtCount = CommonBL.GetLineItemCount(Convert.ToString(ProjectBL["ProjectGUID"]), Convert.ToInt32(ProjectBL["ProjectRevNo"]));

                    // These values are positional and follow the order of the columns added in the
                    // designer, so a new column has to be added at the same position in both
                    // places. For product type OTHER, the free-text OtherProjProdType is shown
                    // instead of the looked-up name. A missing SubmissionDate stays DBNull, which
                    // radGridProjects_RowFormatting checks for. ProjStatus receives the raw
                    // QuoteStatus number, while the visible Status column gets its text.
                    radGridProjects.Rows.Add(
                        ProjectBL["ProjectID"],
                         projectstatusImg,
                        ProjectNotesimg,
                        ProjectBL["InquiryNo"],
                        getDateCurrentformat(Convert.ToDateTime(ProjectBL["InquiryDate"])),
                        ProjectBL["SubmissionDate"] != System.DBNull.Value ? getDateCurrentformat(Convert.ToDateTime(ProjectBL["SubmissionDate"])) : ProjectBL["SubmissionDate"],
                        GetSubmissionType(Convert.ToInt32(ProjectBL["SubmissionType"])),
                        ProjectBL["CustRefNo"],
                        ProjectBL["Customer"],
                        ProjectBL["CustContact"].ToString(),
                        ProjectBL["EndUser"],
                        ProjectBL["ProjectName"],
                        Convert.ToInt32(ProjectBL["ProjType"]) == (int)CommonShared.ProductType.OTHER ? Convert.ToString(ProjectBL["OtherProjProdType"]) : CommonShared.GetString(Convert.ToInt32(ProjectBL["ProjType"])),
                        Convert.ToDouble(DtCount.Rows[0]["LineNumber"]),
                        Convert.ToDouble(DtCount.Rows[0]["Quantity"]),
                        ProjectBL["UserHandling"],
                        ProjectBL["OfferNo"],
                        ProjectBL["ProjectRevNo"],
                        LineItemTotalPrice.ToString("n", CultureInfo.GetCultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name)),
                        CommonShared.GetString(Convert.ToInt32(ProjectBL["QuoteStatus"])).ToString(),
                        ProjectBL["Notes"],
                        ProjectBL["CreatedBy"],
                        getDateCurrentformat(Convert.ToDateTime(ProjectBL["CreateDate"])),
                        ProjectBL["ModifiedBy"],
                        getDateCurrentformat(Convert.ToDateTime(ProjectBL["ModifiedDate"])),
                       ProjectBL["UserID"],
                       ProjectBL["ProjectGUID"],
                       ProjectBL["QuoteStatus"]
                       );




                }
                // Column widths are fitted only once rows exist, and only to the cells currently
                // displayed.
                if (radGridProjects.RowCount > 0)
                {
                    radGridProjects.BestFitColumns(BestFitColumnMode.DisplayedCells);
                }
                // With checkandfocus at 0 or 1 the line items are bound here; Refreshgrid sets it
                // to 2 so that it can bind them itself after restoring the current row.
                if (radGridProjects.RowCount > 0 && checkandfocus <= 1)
                {
                    BindLineitemGrid();
                    radlblProjects.Text = "Project: " + radGridProjects.SelectedRows[0].Cells["ProjectName"].Value;
                }
            }
            else
            {
                // With no projects, the line-item header check box is hidden.
                radLineitemHeaderCheckbox.Visible = false;
            }


        }

        /// <summary>
        /// Under the th-TH culture, rebuilds the date as day/month/year text with 543 added to the
        /// year part and the original time of day appended, then parses that text back with the
        /// current culture. Under any other culture the date is returned unchanged. Example: a year
        /// part of 2023 becomes 2566, giving text such as 7/5/2566 10:30:00 before parsing, with
        /// the day and month written without leading zeros.
        /// </summary>
        public DateTime getDateCurrentformat(DateTime Date)
        {
            System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.CurrentCulture;
            string Date1 = "";
            if (ci.Name == "th-TH")
            {
                DateTime Datetime = Convert.ToDateTime(Convert.ToDateTime(Date).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture));
                string[] ddmmyyyy = Datetime.ToString("dd/MM/yyyy").Split('/');
                string StrYear = Convert.ToString(Convert.ToInt32(ddmmyyyy[2]) + 543);
                string StrMonth = Convert.ToString(Datetime.Month);
                string StrDay = Convert.ToString(Datetime.Day);
                Date1 = StrDay + "/" + StrMonth + "/" + StrYear + " " + Convert.ToString(Convert.ToDateTime(Date).TimeOfDay);
                return Convert.ToDateTime(Date1);
            }
            else
            {
                return Convert.ToDateTime(Date);
            }
        }

        /// <summary>
        /// Rebuilds the personalised columns between RevNo and Quantity_Info from the summary-grid
        /// data of the active profile. Only attributes flagged IsForGrid are used, in ScrSeqForGrid
        /// order.
        /// </summary>
        public void LoadLineItemGridColumnsFromUserPreferences()
        {
            DataTable atts = CommonBL.dtGetDataForSummaryGrid(CommonShared.ActiveUserProfileId);
            DataView view = atts.DefaultView;
            view.Sort = "ScrSeqForGrid ASC";
            atts = view.ToTable();
            try
            {
                //Load default columns
                int RevNoColIndex = radGridLineitems.MasterTemplate.Columns["RevNo"].Index;
                int QteInfoColIndex = radGridLineitems.MasterTemplate.Columns["Quantity_Info"].Index;

                // In the designer layout Quantity_Info directly follows RevNo, at indexes 8 and 7,
                // so any columns between them are personalised ones added earlier. They are
                // removed from the highest index down so that the lower indexes stay valid.
                // Example: RevNo at 7 and Quantity_Info at 10 removes index 9 and then index 8.
                if ((RevNoColIndex + 1) != QteInfoColIndex)
                {
                    for (int i = QteInfoColIndex - 1; i > RevNoColIndex; i--)
                        radGridLineitems.MasterTemplate.Columns.RemoveAt(i);
                }
                // count is the number of columns inserted so far; it gives each new column the
                // next slot after RevNo, so the columns appear in ScrSeqForGrid order.
                int count = 0;
                // Insert User Personalized Columns
                for (int i = 0; i < atts.Rows.Count; i++)
                {
                    ColExist = false;
                    if (Convert.ToBoolean(atts.Rows[i]["IsForGrid"]))
                    {
                        for (int j = 0; j < radGridLineitems.Columns.Count; j++)
                        {
                            // Columns are matched on header text, which is the attribute's display
                            // string from CommonShared.GetString, so an attribute that any
                            // existing column already shows is skipped.
                            if (radGridLineitems.Columns[j].HeaderText == Shared.CommonShared.GetString(Convert.ToInt32(atts.Rows[i]["AttributeId"])))
                            {
                                ColExist = true;
                                break;
                            }
                        }

                        if (ColExist == false)
                        {
                            // Name, HeaderText and FieldName all take the attribute's display
                            // string, which BindLineitemGrid uses to find the cell for each
                            // attribute value.
                            GridViewTextBoxColumn gridViewTextBoxColumn_LineItemProjectManager = new GridViewTextBoxColumn();
                            gridViewTextBoxColumn_LineItemProjectManager.Name = Shared.CommonShared.GetString(Convert.ToInt32(atts.Rows[i]["AttributeId"]));
                            gridViewTextBoxColumn_LineItemProjectManager.HeaderText = Shared.CommonShared.GetString(Convert.ToInt32(atts.Rows[i]["AttributeId"]));
                            gridViewTextBoxColumn_LineItemProjectManager.FieldName = Shared.CommonShared.GetString(Convert.ToInt32(atts.Rows[i]["AttributeId"]));
                            gridViewTextBoxColumn_LineItemProjectManager.ReadOnly = true;
                            gridViewTextBoxColumn_LineItemProjectManager.MinWidth = 150;
                            gridViewTextBoxColumn_LineItemProjectManager.TextAlignment = ContentAlignment.MiddleCenter;
                            gridViewTextBoxColumn_LineItemProjectManager.BestFit();
                            // RevNo's index is read again for each insert. Example: with RevNo at
                            // 7, the first inserted column goes to index 8 and the second to index
                            // 9.
                            int RevNoIndex = radGridLineitems.MasterTemplate.Columns["RevNo"].Index;
                            radGridLineitems.MasterTemplate.Columns.Insert(RevNoIndex + count + 1, gridViewTextBoxColumn_LineItemProjectManager);
                            count++;
                        }
                    }
                }
                SetLineItemColumnMode();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Performs the same rebuild as the user-preference loader, but driven by
        /// CommonBL.ActiveProfile.UserPreferencesPersonalizations. Every entry is considered, and
        /// the text is aligned left.
        /// </summary>
        public void LoadLineItemGridColumnsFromPreferences()
        {
            try
            {
                //Load default columns
                int RevNoColIndex = radGridLineitems.MasterTemplate.Columns["RevNo"].Index;
                int QteInfoColIndex = radGridLineitems.MasterTemplate.Columns["Quantity_Info"].Index;

                if ((RevNoColIndex + 1) != QteInfoColIndex)
                {
                    for (int i = QteInfoColIndex - 1; i > RevNoColIndex; i--)
                        radGridLineitems.MasterTemplate.Columns.RemoveAt(i);
                }


                // Insert User Personalized Columns
                for (int i = 0; i < CommonBL.ActiveProfile.UserPreferencesPersonalizations.Count; i++)
                {
                    ColExist = false;
                    // kCount is taken once before the scan, and the scan stops at the first header
                    // that matches.
                    for (int j = 0, kCount = radGridLineitems.Columns.Count; j < kCount; j++)
                    {
                        if (radGridLineitems.Columns[j].HeaderText == Shared.CommonShared.GetString(Convert.ToInt32(CommonBL.ActiveProfile.UserPreferencesPersonalizations[i].AttributeId)))
                        {
                            ColExist = true;
                            break;
                        }
                    }

                    if (ColExist == false)
                    {
                        GridViewTextBoxColumn gridViewTextBoxColumn_LineItemProjectManager = new GridViewTextBoxColumn();
                        gridViewTextBoxColumn_LineItemProjectManager.Name = Shared.CommonShared.GetString(Convert.ToInt32(CommonBL.ActiveProfile.UserPreferencesPersonalizations[i].AttributeId));
                        gridViewTextBoxColumn_LineItemProjectManager.HeaderText = Shared.CommonShared.GetString(Convert.ToInt32(CommonBL.ActiveProfile.UserPreferencesPersonalizations[i].AttributeId));
                        gridViewTextBoxColumn_LineItemProjectManager.FieldName = Shared.CommonShared.GetString(Convert.ToInt32(CommonBL.ActiveProfile.UserPreferencesPersonalizations[i].AttributeId));
                        gridViewTextBoxColumn_LineItemProjectManager.ReadOnly = true;
                        gridViewTextBoxColumn_LineItemProjectManager.MinWidth = 150;
                        gridViewTextBoxColumn_LineItemProjectManager.TextAlignment = ContentAlignment.MiddleLeft;
                        gridViewTextBoxColumn_LineItemProjectManager.BestFit();
                        // The insert position uses the loop index i, so an entry skipped because
                        // its column already exists still moves the later columns one slot further
                        // from RevNo.
                        int RevNoIndex = radGridLineitems.MasterTemplate.Columns["RevNo"].Index;
                        radGridLineitems.MasterTemplate.Columns.Insert(RevNoIndex + i + 1, gridViewTextBoxColumn_LineItemProjectManager);
                    }

                }
                SetLineItemColumnMode();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Clears the line-item and summary grids and refills the line items of the current project
        /// row from a new LineItemBL built from that row's ProjectID, UserID, RevNo and
        /// ProjectGUID. Each row gets a lock icon, blank personalised cells and price fields. When
        /// personalization entries exist, it also gets attribute values from
        /// CommonBL.GetComponentData. The check boxes are then reset, and in custom mode the
        /// summary grid is rebuilt.
        /// </summary>
        public void BindLineitemGrid()
        {
            bool checkcurrentrowbefore = false;

            this.radGridLineitems.Columns["Lock"].IsVisible = CommonShared.IsNetworkEnabled;
            // The current line item's check box is remembered only during a plain browse with the
            // line-item grid active and checkandfocus at 0, so that it can be put back on the
            // current row after the rebind.
            if (radGridLineitems.RowCount > 0 && radGridLineitems.CurrentRow != null && ProjectBL.FormMode == CommonShared.FormMode.Browse
                && checkandfocus == 0 && ActiveGrid.Name == "radGridLineitems" && radGridLineitems.CurrentRow.Index != -1)
            {
                checkcurrentrowbefore = Convert.ToBoolean(radGridLineitems.CurrentRow.Cells[0].Value);

            }
            radGridLineitems.Rows.Clear();
            radSummaryGrid.Rows.Clear();
            // If the header check box was checked, unchecking it here runs its ToggleStateChanged
            // handler, which also clears PrintCostingReport.
            radLineitemHeaderCheckbox.Checked = false;
            if (radGridProjects.RowCount > 0 && radGridProjects.CurrentRow != null)
            {
                LineItemBL = new LineItemBL(CommonShared.FormMode.Browse,
                    Convert.ToInt32(radGridProjects.CurrentRow.Cells["ProjectID"].Value),
                    Convert.ToInt32(radGridProjects.CurrentRow.Cells["UserID"].Value), 0, 0,
                    Convert.ToInt32(radGridProjects.CurrentRow.Cells["RevNo"].Value),
                    Convert.ToString(radGridProjects.CurrentRow.Cells["ProjectGUID"].Value), "");
                LineItemBL.GetList();

                //Hide the Header Checkbox in lineitem grid when there is only one row
                if (LineItemBL.RowCount <= 1)
                {
                    radLineitemHeaderCheckbox.Visible = false;
                }
                else
                {
                    radLineitemHeaderCheckbox.Visible = true;
                }

                if (LineItemBL.RowCount > 0)
                {

                    for (int i = 0; i < LineItemBL.RowCount; i++)
                    {
                        LineItemBL.CurrentRow = i;

                        // AddNew appends to the rows cleared above, so grid row i matches
                        // LineItemBL record i.
                        radGridLineitems.Rows.AddNew();
                        int RowIndex = i;
                        radGridLineitems.Rows[RowIndex].Cells["LineItemID"].Value = LineItemBL["LineItemID"];
                        radGridLineitems.Rows[RowIndex].Cells["Tag"].Value = LineItemBL["Tag"];
                        radGridLineitems.Rows[RowIndex].Cells["LineitemDescription"].Value = LineItemBL["ItemNumber"];
                        radGridLineitems.Rows[RowIndex].Cells["LineItemDisplayRevNo"].Value = LineItemBL["RevNo"];
                        radGridLineitems.Rows[RowIndex].Cells["RevNo"].Value = LineItemBL["RevNo"];
                        radGridLineitems.Rows[RowIndex].Cells["LineItemStatus"].Value = LineItemBL["LineItemStatus"];
                        // Uses the same lock rule as projects, applied per line item: an icon
                        // appears only when LILocked is true and LILockedBy is another user, and
                        // an empty or null LILocked shows none.
                        if (CommonShared.IsNetworkEnabled)
                        {
                            if (LineItemBL["LILocked"] != null && Convert.ToString(LineItemBL["LILocked"]) != "")
                            {
                                if (Convert.ToBoolean(LineItemBL["LILocked"]) && Convert.ToInt32(LineItemBL["LILockedBy"]) != CommonShared.LoginUserId)
                                {
                                    projectstatusImg = System.Drawing.Image.FromFile(Application.StartupPath + "/CPQ/Images/Icons/locked_16_X_16.png");

                                }
                                else
                                {
                                    projectstatusImg = null;
                                }
                            }
                            else
                            {
                                projectstatusImg = null;
                            }
                        }
                        else
                        {
                            projectstatusImg = null;
                        }

                        radGridLineitems.Rows[RowIndex].Cells["Lock"].Value = projectstatusImg;


                        //Load default columns
                        int RevNoColIndex = radGridLineitems.MasterTemplate.Columns["RevNo"].Index;
                        int LiNetPriceColIndex = 0;
                        // In custom mode only IsForGrid attributes have a column after RevNo, so
                        // LiNetPriceColIndex counts the attributes skipped so far and is
                        // subtracted from the cell index. Example: the attribute flags grid,
                        // not-grid, grid blank the cells at RevNo+1 and RevNo+2.
                        if (CommonShared.IsPersonalizationCustom)
                        {
                            DataTable atts = CommonBL.dtGetDataForSummaryGrid(CommonShared.ActiveUserProfileId);
                            for (int i1 = 0; i1 < atts.Rows.Count; i1++)
                            {
                                if (Convert.ToBoolean(atts.Rows[i1]["IsForGrid"]))
                                {
                                    radGridLineitems.Rows[RowIndex].Cells[RevNoColIndex + i1 + 1 - LiNetPriceColIndex].Value = "";
                                   
                                }
                                else
                                    LiNetPriceColIndex++;
                            }
                        }
                        else
                        {
                            // Outside custom mode one column per personalization entry follows
                            // RevNo, so that many cells are blanked.
                            for (int i1 = 0; i1 < CommonBL.ActiveProfile.UserPreferencesPersonalizations.Count; i1++)
                            {
                                radGridLineitems.Rows[RowIndex].Cells[RevNoColIndex + i1 + 1].Value = "";
                            }
                        }
                        radGridLineitems.Rows[RowIndex].Cells["Quantity_Info"].Value = LineItemBL["Quantity"];

                        radGridLineitems.Rows[RowIndex].Cells["MarkUp"].Value = LineItemBL["MarkUp"];
                        radGridLineitems.Rows[RowIndex].Cells["CostPrice"].Value = LineItemBL["CostPrice"];
                        radGridLineitems.Rows[RowIndex].Cells["Costing_Discount"].Value = LineItemBL["Costing_Discount"];
                        radGridLineitems.Rows[RowIndex].Cells["ProjectID"].Value = LineItemBL["ProjectID"];
                        radGridLineitems.Rows[RowIndex].Cells["ProjectGUID"].Value = LineItemBL["ProjectGUID"];
                        radGridLineitems.Rows[RowIndex].Cells["LineItemGUID"].Value = LineItemBL["LineItemGUID"];
                        radGridLineitems.Rows[RowIndex].Cells["NetPrice"].Value = LineItemBL["TotalNetPrice"];
                        radGridLineitems.Rows[RowIndex].Cells["CustomerPrice"].Value = LineItemBL["TotalUnitPrice"];
                        // Each of these three cells is written only when the indexer returns a
                        // cell for that column name.
                        if (radGridLineitems.Rows[RowIndex].Cells["UserID"] != null)
                        {
                            radGridLineitems.Rows[RowIndex].Cells["UserID"].Value = LineItemBL["UserID"];
                        }
                        if (radGridLineitems.Rows[RowIndex].Cells["ProjectRevNo"] != null)
                        {
                            radGridLineitems.Rows[RowIndex].Cells["ProjectRevNo"].Value = LineItemBL["ProjectRevNo"];
                        }
                        if (radGridLineitems.Rows[RowIndex].Cells["SeqNo"] != null)
                        {
                            radGridLineitems.Rows[RowIndex].Cells["SeqNo"].Value = LineItemBL["SeqNo"];
                        }

                        // Attribute values are fetched separately for each line item, and
                        // DefaultView.ToTable(true) drops duplicate rows. Each ATT_ID is written
                        // as its display value into the column named after the attribute's display
                        // string, when such a column exists.
                        if (CommonBL.ActiveProfile.UserPreferencesPersonalizations.Count > 0)
                        {
                            DataTable dtComponentPersonalization = CommonBL.GetComponentData(Convert.ToString(LineItemBL["LineItemGUID"]), Convert.ToString(LineItemBL["ProjectGUID"]), Convert.ToInt32(LineItemBL["UserID"]), Convert.ToInt32(LineItemBL["RevNo"]));
                            dtComponentPersonalization = dtComponentPersonalization.DefaultView.ToTable(true);
                            for (int j = 0; j < dtComponentPersonalization.Rows.Count; j++)
                            {
                                if (radGridLineitems.Rows[RowIndex].Cells[CommonShared.GetString(Convert.ToInt32(dtComponentPersonalization.Rows[j]["ATT_ID"]))] != null)
                                {
                                    radGridLineitems.Rows[RowIndex].Cells[CommonShared.GetString(Convert.ToInt32(dtComponentPersonalization.Rows[j]["ATT_ID"]))].Value = CommonShared.GetString(Convert.ToInt32(dtComponentPersonalization.Rows[j]["VALUE_ID"]));
                                }
                            }
                        }
                        // Every row starts unchecked; column 0 is the chkboxlineitem column.
                        radGridLineitems.Rows[RowIndex].Cells[0].Value = false;
                    }

                    // After the loop, the remembered check state is applied to whichever row is
                    // now current.
                    if (radGridLineitems.RowCount > 0)
                    {
                        if (checkcurrentrowbefore == true)
                        {
                            radGridLineitems.CurrentRow.Cells[0].Value = true;
                        }
                        else
                        {
                            radGridLineitems.CurrentRow.Cells[0].Value = false;
                        }
                    }
                    // The summary grid is built only in custom mode; otherwise
                    // BindLineitemPropertyGrid adds attribute columns when a line item is clicked.
                    if (CommonShared.IsPersonalizationCustom)
                    {

                        BindLineitemSummaryGrid();
                    }
                }
            }
        }
        /// <summary>
        /// Acts only when the project grid is active. It recounts the current project's line items
        /// through CommonBL when the line-item grid has rows. It then maps the row's ProjectType
        /// code 1, 2 or 3 to "MRO", "Project" or "AfterMarket", and any other code leaves
        /// ProjectType unchanged.
        /// </summary>
        public void BindProjectPropertyGrid()
        {

            if (ActiveGrid == radGridProjects)
            {
                Lineitemcount = 0;
                if (radGridLineitems.RowCount > 0)
                {
                    Lineitemcount = CommonBL.GetCountLineitem(Convert.ToString(radGridProjects.CurrentRow.Cells["ProjectGUID"].Value), Convert.ToInt32(radGridProjects.CurrentRow.Cells["UserID"].Value), Convert.ToInt32(radGridProjects.CurrentRow.Cells["RevNo"].Value));
                }

                if (radGridProjects.RowCount > 0)
                {

                    if (Convert.ToInt32(radGridProjects.CurrentRow.Cells["ProjectType"].Value) == 1)
                    {
                        ProjectType = "MRO";
                    }
                    else if (Convert.ToInt32(radGridProjects.CurrentRow.Cells["ProjectType"].Value) == 2)
                    {
                        ProjectType = "Project";
                    }
                    else if (Convert.ToInt32(radGridProjects.CurrentRow.Cells["ProjectType"].Value) == 3)
                    {
                        ProjectType = "AfterMarket";
                    }

                }
            }
        }
        /// <summary>
        /// Returns the first product ID, among the line item's detail rows, whose hierarchy entry
        /// has ComponentTypeID as its parent. It returns -1 when nothing matches or the hierarchy
        /// table is null. Example: a detail row with ProductId 12 and a hierarchy row with
        /// ProductID 12 and ParentProductID 5 give 12 for ComponentTypeID 5.
        /// </summary>
        int GetComponentIdOfCompType(int ComponentTypeID, DataTable pdtLineItemDetails)
        {
            int ComponentID = -1;
            DataRow[] drs = null;
            if (CommonShared.dtProductHierarchy != null)
            {
                foreach (DataRow dr in pdtLineItemDetails.Rows)
                {
                    // The filter is built as DataTable.Select expression text. A detail row counts
                    // only when exactly one hierarchy row matches, so duplicate entries for the
                    // same product are treated as no match.
                    drs = CommonShared.dtProductHierarchy.Select("ProductID=" + dr["ProductId"].ToString() + " AND ParentProductID=" + ComponentTypeID);
                    if (drs.Length == 1)
                    {
                        ComponentID = Convert.ToInt32(drs[0]["ProductID"]);
                        break;
                    }
                }
            }
            return ComponentID;
        }
        /// <summary>
        /// Rebuilds the summary grid for the current line item as one block per product type found
        /// in the summary attribute data. Each block is a heading row naming the type, and its
        /// component when one is found, followed by one row per IsSummary attribute that has a
        /// value. A block whose attributes have no values is removed, heading included. The third
        /// value, 0, fills the hidden IsHeaderRow column.
        /// </summary>
        public void BindLineitemSummaryGrid()
        {
            radSummaryGrid.Rows.Clear();
            DataTable atts = CommonBL.dtGetDataForSummaryGrid(CommonShared.ActiveUserProfileId);
            DataView view = atts.DefaultView;
            // Distinct product types are taken before the sort is applied; the attributes are then
            // sorted by ScrSeqForSummary, so the rows inside each block follow that order.
            DataTable ProductTypes = view.ToTable(true, "ProductTypeId");
            view.Sort = "ScrSeqForSummary ASC";
            atts = view.ToTable();
            // The build needs at least one product type, at least one attribute and a current line
            // item; otherwise the grid is left empty.
            if (ProductTypes.Rows.Count > 0 && atts.Rows.Count > 0 && radGridLineitems.CurrentRow != null)
            {
                DataTable dtComponentPersonalization = CommonBL.GetComponentData(Convert.ToString(radGridLineitems.CurrentRow.Cells["LineItemGUID"].Value), Convert.ToString(radGridLineitems.CurrentRow.Cells["ProjectGUID"].Value), Convert.ToInt32(radGridLineitems.CurrentRow.Cells["UserID"].Value), Convert.ToInt32(radGridLineitems.CurrentRow.Cells["RevNo"].Value));
                dtComponentPersonalization = dtComponentPersonalization.DefaultView.ToTable(true);
                DataTable ComponentTable = new DataTable();
                // The distinct ProductId values of the line item's components, compared below with
                // each product type ID.
                ComponentTable = dtComponentPersonalization.DefaultView.ToTable(true, "ProductId");// To Get Product IDs
                for (int i = 0; i < ProductTypes.Rows.Count; i++)
                {
                    DataRow[] drsAtts = atts.Select("ProductTypeId='" + ProductTypes.Rows[i]["ProductTypeId"] + "'");
                    // headingIndex marks where this block starts, so that the block can be removed
                    // if it ends up with no attribute rows.
                    int headingIndex = radSummaryGrid.Rows.Count;
                    // The component rows are searched only while their count is greater than the
                    // type's position i. Example: with two component IDs, types 0 and 1 look for a
                    // component with the same ID, and type 2 gets a heading with an empty value.
                    if (ComponentTable.Rows.Count > i)
                    {
                        for (int j = 0; j < ComponentTable.Rows.Count; j++)
                        {
                            if (Convert.ToInt32(ComponentTable.Rows[j]["ProductId"]) == Convert.ToInt32(ProductTypes.Rows[i]["ProductTypeId"]))
                            {
                                radSummaryGrid.Rows.Add(CommonShared.GetString(Convert.ToInt32(ProductTypes.Rows[i]["ProductTypeId"])), CommonShared.GetString(Convert.ToInt32(ComponentTable.Rows[j]["ProductId"])), 0);
                            }
                        }
                    }
                    else
                    {
                        radSummaryGrid.Rows.Add(CommonShared.GetString(Convert.ToInt32(ProductTypes.Rows[i]["ProductTypeId"])), "", 0);
                    }
                    bool Check = true;
                    for (int j = 0; j < drsAtts.Length; j++)
                    {
                        if (Convert.ToBoolean(drsAtts[j]["IsSummary"]) == true)
                        {
                            // Only the first value found for each attribute is shown.
                            DataRow[] drsAttValues = dtComponentPersonalization.Select("ATT_ID =" + Convert.ToInt32(drsAtts[j]["AttributeId"]));
                            if (drsAttValues.Length > 0)
                            {
                                radSummaryGrid.Rows.Add(CommonShared.GetString(Convert.ToInt32(drsAtts[j]["AttributeId"])), CommonShared.GetString(Convert.ToInt32(drsAttValues[0]["VALUE_ID"])), 0);
                                Check = false;
                            }
                        }
                    }
                    // Removes rows from the end back to headingIndex. Example: a block that
                    // started at row 4 and added only its heading leaves the grid at four rows
                    // again.
                    if (Check == true)
                    {
                        while (radSummaryGrid.Rows.Count > headingIndex)
                        {
                            radSummaryGrid.Rows.RemoveAt(radSummaryGrid.Rows.Count - 1);
                        }
                    }

                }
            }
            else
            {
                radSummaryGrid.Rows.Clear();
            }
        }
        /// <summary>
        /// Acts only when the line-item grid is active. For the current line item it finds the
        /// valve, actuator and positioner component IDs. For an actuator, it adds a read-only
        /// column, filled on the current row, for each actuator-type personalised attribute the
        /// component has, unless a column with that header already exists. With no current line
        /// item, ActiveGrid is set back to the project grid.
        /// </summary>
        public void BindLineitemPropertyGrid()
        {
            if (ActiveGrid == radGridLineitems)
            {
                if (radGridLineitems.RowCount > 0 && radGridLineitems.CurrentRow != null)
                {

                    DataTable dtLineItemDetails = CommonBL.GetComponentHeaderData(Convert.ToString(radGridLineitems.CurrentRow.Cells["LineItemGUID"].Value), Convert.ToString(radGridLineitems.CurrentRow.Cells["ProjectGUID"].Value), Convert.ToInt32(radGridLineitems.CurrentRow.Cells["UserID"].Value), Convert.ToInt32(radGridLineitems.CurrentRow.Cells["RevNo"].Value));

                    if (dtLineItemDetails.Rows.Count > 0)
                    {
                        DataTable dtComponentPersonalization = CommonBL.GetComponentData(Convert.ToString(radGridLineitems.CurrentRow.Cells["LineItemGUID"].Value), Convert.ToString(radGridLineitems.CurrentRow.Cells["ProjectGUID"].Value), Convert.ToInt32(radGridLineitems.CurrentRow.Cells["UserID"].Value), Convert.ToInt32(radGridLineitems.CurrentRow.Cells["RevNo"].Value));
                        dtComponentPersonalization = dtComponentPersonalization.DefaultView.ToTable(true);

                        // The Valve children in the product hierarchy are tried in order, and the
                        // first one with a matching component in the line item wins;
                        // valveProductID stays -1 when none matches. The actuator search below
                        // works the same way.
                        var ValveCompValues = from dr in CommonShared.dtProductHierarchy.AsEnumerable()
                                              where dr.Field<int>("ParentProductID") == Convert.ToInt32(CommonShared.ProductType.Valve)
                                              select Convert.ToInt32(dr["ProductID"]);
                        foreach (int dr in ValveCompValues)
                        {
                            valveProductID = GetComponentIdOfCompType(Convert.ToInt32(dr), dtLineItemDetails);
                            if (valveProductID != -1)
                            {
                                break;
                            }
                        }

                        var ActValCompValues = from dr in CommonShared.dtProductHierarchy.AsEnumerable()
                                               where dr.Field<int>("ParentProductID") == Convert.ToInt32(CommonShared.ProductType.Actuator)
                                               select Convert.ToInt32(dr["ProductID"]);
                        foreach (int dr in ActValCompValues)
                        {
                            actuatorProductID = GetComponentIdOfCompType(Convert.ToInt32(dr), dtLineItemDetails);
                            if (actuatorProductID != -1)
                            {
                                break;
                            }
                        }
                        // Only actuator components add columns. For each actuator-type
                        // personalization entry, the component rows that carry that actuator's
                        // ProductID and the entry's ATT_ID are shown.
                        if (actuatorProductID != -1)
                        {
                            for (int bread = 0; bread < CommonBL.ActiveProfile.UserPreferencesPersonalizations.Count; bread++)
                            {
                                if (Convert.ToInt32(CommonBL.ActiveProfile.UserPreferencesPersonalizations[bread].ProductTypeId) == Convert.ToInt32(CommonShared.ProductType.Actuator))
                                {
                                    for (int j = 0; j < dtComponentPersonalization.Rows.Count; j++)
                                    {
                                        if (Convert.ToInt32(dtComponentPersonalization.Rows[j]["ProductID"]) == actuatorProductID)
                                        {
                                            if (Convert.ToInt32(dtComponentPersonalization.Rows[j]["ATT_ID"]) == Convert.ToInt32(CommonBL.ActiveProfile.UserPreferencesPersonalizations[bread].AttributeId))
                                            {
                                                for (int i = 0, kCount = radGridLineitems.ColumnCount; i < kCount; i++)
                                                {
                                                    if (radGridLineitems.Columns[i].HeaderText == Shared.CommonShared.GetString(Convert.ToInt32(dtComponentPersonalization.Rows[j]["ATT_ID"])))
                                                    {
                                                        ColExist = true;
                                                    }
                                                }

                                                if (ColExist == false)
                                                {
                                                    GridViewTextBoxColumn gridViewTextBoxColumn_LineItemProjectManager = new GridViewTextBoxColumn();
                                                    gridViewTextBoxColumn_LineItemProjectManager.Name = Shared.CommonShared.GetString(Convert.ToInt32(dtComponentPersonalization.Rows[j]["ATT_ID"]));
                                                    gridViewTextBoxColumn_LineItemProjectManager.HeaderText = Shared.CommonShared.GetString(Convert.ToInt32(dtComponentPersonalization.Rows[j]["ATT_ID"]));
                                                    gridViewTextBoxColumn_LineItemProjectManager.FieldName = Shared.CommonShared.GetString(Convert.ToInt32(dtComponentPersonalization.Rows[j]["ATT_ID"]));
                                                    gridViewTextBoxColumn_LineItemProjectManager.MaxLength = 50;
                                                    gridViewTextBoxColumn_LineItemProjectManager.TextAlignment = System.Drawing.ContentAlignment.BottomRight;
                                                    gridViewTextBoxColumn_LineItemProjectManager.Width = 250;
                                                    gridViewTextBoxColumn_LineItemProjectManager.ReadOnly = true;
                                                    // New columns go at the end of the grid rather than
                                                    // after RevNo, and only the current row's cell is
                                                    // filled.
                                                    radGridLineitems.MasterTemplate.Columns.Add(gridViewTextBoxColumn_LineItemProjectManager);
                                                    radGridLineitems.CurrentRow.Cells[Shared.CommonShared.GetString(Convert.ToInt32(dtComponentPersonalization.Rows[j]["ATT_ID"]))].Value = Shared.CommonShared.GetString(Convert.ToInt32(dtComponentPersonalization.Rows[j]["VALUE_ID"]));
                                                }
                                            }

                                        }
                                    }
                                }
                            }
                        }

                        // The positioner is looked up with the Positioner type itself as the
                        // parent, not through its child types.
                        positionerProductID = GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.Positioner), dtLineItemDetails);

                    }
                }
                else
                {
                    ActiveGrid = radGridProjects;
                }
            }
        }
        #endregion
        #region "Command "
        /// <summary>
        /// Opens the current line item as a docked Lineitems document in the main form. Only one
        /// Lineitems document may be open: the same line item is brought forward, and any other one
        /// produces a request to close it first. Before opening, it fills the main form's line-item
        /// list, revision list and ID fields, then checks the lock when the network is enabled.
        /// </summary>
        public void OpenLineItem()
        {
            Cursor.Current = Cursors.AppStarting;
            if (radGridLineitems.RowCount > 0 && radGridLineitems.CurrentRow != null)
            {
                // The main form and its radDock1 dock are looked up by name.
                Form MainForm = System.Windows.Forms.Application.OpenForms["MainForm"];
                RadDock radDock = (RadDock)MainForm.Controls["radDock1"];
                foreach (DockWindow window in radDock.DockWindows.DocumentWindows)
                {
                    // The first Lineitems document found decides the outcome. A matching project,
                    // user, line item and revision is shown again; anything else asks the user to
                    // close it. Either way the method returns without opening anything.
                    if (((HostWindow)window).Content is Lineitems)
                    {
                        if (((Lineitems)((HostWindow)window).Content).LineItemBL.ProjectID == LineItemBL.ProjectBL.ProjectID && ((Lineitems)((HostWindow)window).Content).LineItemBL.UserID == Convert.ToInt32(radGridLineitems.CurrentRow.Cells["UserID"].Value) && ((Lineitems)((HostWindow)window).Content).LineItemBL.LineItemID == Convert.ToInt32(radGridLineitems.CurrentRow.Cells["LineItemID"].Value)
                            && ((Lineitems)((HostWindow)window).Content).LineItemBL.RevNo == Convert.ToInt32(radGridLineitems.CurrentRow.Cells["RevNo"].Value))
                        {
                            RadMessageBox.Show("Line Item already open.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                            window.EnsureVisible();
                            return;
                        }
                        else if (((HostWindow)window).Content is Lineitems)
                        {
                            RadMessageBox.Show("Please close the opened Line Item .", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                            return;
                        }
                    }
                }
                // The list's handler is detached while the list is repopulated, so that filling
                // and selecting do not run radDDLList_SelectedIndexChanged. Every path below
                // re-attaches it before the method ends.
                CommonAL.MainForm.radDDLList.SelectedIndexChanged -= CommonAL.MainForm.radDDLList_SelectedIndexChanged;
                
                CommonAL.MainForm.radDDLList.DataSource = null;
                CommonAL.MainForm.dtLi.Clear();
                // Adds one list row per line item, in grid order, with "Tag-ItemNumber" as the
                // display text and the GUID as the value. Example: tag V-101 and item 3 give
                // "V-101-3".
                for (int i = 0; i < radGridLineitems.RowCount; i++)
                {
                    if (CommonAL.MainForm != null)
                    {
                        DataRow dr = CommonAL.MainForm.dtLi.NewRow();
                        dr[0] = i;
                        dr[1] = Convert.ToString(radGridLineitems.Rows[i].Cells["Tag"].Value) + "-" + Convert.ToString(radGridLineitems.Rows[i].Cells["LineitemDescription"].Value);
                        dr[2] = Convert.ToInt32(radGridLineitems.Rows[i].Cells["ProjectID"].Value);
                        dr[3] = Convert.ToInt32(radGridLineitems.Rows[i].Cells["UserID"].Value);
                        dr[4] = Convert.ToInt32(radGridLineitems.Rows[i].Cells["LineItemID"].Value);
                        dr[5] = Convert.ToInt32(radGridLineitems.Rows[i].Cells["RevNo"].Value);
                        dr[6] = Convert.ToInt32(radGridLineitems.Rows[i].Cells["ProjectRevNo"].Value);
                        dr[7] = Convert.ToString(radGridLineitems.Rows[i].Cells["Tag"].Value);
                        dr[8] = radGridLineitems.Rows[i].Cells["LineitemDescription"].Value;
                        dr[9] = radGridLineitems.Rows[i].Cells["ProjectGUID"].Value;
                        dr[10] = radGridLineitems.Rows[i].Cells["LineItemGUID"].Value;
                      

                        CommonAL.MainForm.dtLi.Rows.InsertAt(dr, i);
                    }
                }
                if (CommonAL.MainForm != null)
                {
                    CommonAL.MainForm.radDDLList.DisplayMember = "Desc";
                    CommonAL.MainForm.radDDLList.ValueMember = "LineItemGUID";
                    CommonAL.MainForm.radDDLList.DataSource = CommonAL.MainForm.dtLi;
                }


                // The current line item's row is found again by GUID, so that its revisions and
                // the highest line-item and project revisions can be loaded.
                DataRow[] drs = CommonAL.MainForm.dtLi.Select("LineItemGUID = '" + Convert.ToString(radGridLineitems.CurrentRow.Cells["LineItemGUID"].Value) + "'");
                DataTable RevisionsDt = new DataTable();
                if (drs != null && drs.Count() > 0)
                {
                    RevisionsDt = CommonBL.GetlineitembyProjectRevNo(Convert.ToString(drs[0]["ProjectGUID"]), Convert.ToInt32(drs[0]["UserID"]), Convert.ToString(drs[0]["LineItemGUID"]));
                    CommonAL.MainForm.MaxRevision = CommonBL.GetMaxRevFromLineitem(Convert.ToString(drs[0]["ProjectGUID"]), Convert.ToInt32(drs[0]["UserID"]), Convert.ToString(drs[0]["LineItemGUID"]));
                    CommonAL.MainForm.MaxProjectRevision = CommonBL.GetMaxRevFromProject(Convert.ToInt32(drs[0]["UserID"]), Convert.ToString(drs[0]["ProjectGUID"]));
                }


                if (RevisionsDt != null)
                {
                    CommonAL.MainForm.radddlLineItemRevisions.SelectedValueChanged -= CommonAL.MainForm.radddlLineItemRevisions_SelectedValueChanged;

                    CommonAL.MainForm.radddlLineItemRevisions.DisplayMember = "DisplayRevNo";

                    CommonAL.MainForm.radddlLineItemRevisions.ValueMember = "DisplayRevNo";

					CommonAL.MainForm.radddlLineItemRevisions.DataSource = RevisionsDt;
                    // Revisions are keyed "ProjectRevNo.RevNo". Example: project revision 2 and
                    // line-item revision 3 select "2.3". The handler stays detached during binding
                    // and selection and is attached again afterwards.
                    CommonAL.MainForm.radddlLineItemRevisions.SelectedValue = Convert.ToString(Convert.ToInt32(radGridLineitems.CurrentRow.Cells["ProjectRevNo"].Value) + "." + Convert.ToInt32(radGridLineitems.CurrentRow.Cells["RevNo"].Value));


                   

                    CommonAL.MainForm.radddlLineItemRevisions.SelectedValueChanged += CommonAL.MainForm.radddlLineItemRevisions_SelectedValueChanged;
                }


                CommonAL.MainForm.ProjectID1 = Convert.ToInt32(radGridLineitems.CurrentRow.Cells["ProjectID"].Value);
                CommonAL.MainForm.UserID1 = Convert.ToInt32(radGridLineitems.CurrentRow.Cells["UserID"].Value);
                CommonAL.MainForm.LineItemID1 = Convert.ToInt32(radGridLineitems.CurrentRow.Cells["LineItemID"].Value);
                CommonAL.MainForm.RevNo1 = Convert.ToInt32(radGridLineitems.CurrentRow.Cells["RevNo"].Value);
                CommonAL.MainForm.ProjectRevNo1 = Convert.ToInt32(radGridLineitems.CurrentRow.Cells["ProjectRevNo"].Value);
                CommonAL.MainForm.Tag1 = Convert.ToString(radGridLineitems.CurrentRow.Cells["Tag"].Value);
                CommonAL.MainForm.tag_itemString = Convert.ToString(radGridLineitems.CurrentRow.Cells["Tag"].Value) + "-" + Convert.ToString(radGridLineitems.CurrentRow.Cells["LineitemDescription"].Value);
               
                CommonAL.MainForm.IsNewLineItem = false;
                CommonAL.SetStatusText("Opening Record...");
                // The Lineitems form gets an Edit-mode LineItemBL built from the current row's
                // IDs, revisions and GUIDs.
                Lineitems LineItems = new Lineitems(new LineItemBL(CommonShared.FormMode.Edit, Convert.ToInt32(radGridLineitems.CurrentRow.Cells["ProjectID"].Value),
         Convert.ToInt32(radGridLineitems.CurrentRow.Cells["UserID"].Value), Convert.ToInt32(radGridLineitems.CurrentRow.Cells["LineItemID"].Value),
         Convert.ToInt32(radGridLineitems.CurrentRow.Cells["RevNo"].Value), Convert.ToInt32(radGridLineitems.CurrentRow.Cells["ProjectRevNo"].Value), Convert.ToString(radGridLineitems.CurrentRow.Cells["ProjectGUID"].Value), Convert.ToString(radGridLineitems.CurrentRow.Cells["LineItemGUID"].Value)));

                // When networked, the line item opens unless LILocked is true for another user; in
                // that case the locker's name and the time since the item was opened are shown
                // instead. An empty or false lock status lets it open.
                if (CommonShared.IsNetworkEnabled)
                {
                    DataTable DtLILocked = CommonBL.GetLineItemLockedStatus(LineItems.LineItemBL.LineItemGUID, LineItems.LineItemBL.ProjectRevNo, LineItems.LineItemBL.RevNo);
                    if (Convert.ToString(DtLILocked.Rows[0]["LILocked"]) != "")
                    {
                        if (Convert.ToBoolean(DtLILocked.Rows[0]["LILocked"]))
                        {
                            if (Convert.ToInt32(DtLILocked.Rows[0]["LILockedBy"]) == CommonShared.LoginUserId)
                            {
                                if (radGridLineitems.CurrentRow.Cells["Tag"].Value != null)
                                {
                                    LineItems.Text = "LI: " + radGridLineitems.CurrentRow.Cells["Tag"].Value;
                                }
                                
                                // The form is docked as a document filling the dock. The list is
                                // then pointed at this line item by its exact "Tag-ItemNumber"
                                // text before the list's handler is re-attached.
                                HostWindow window = radDock.DockControl(LineItems, DockPosition.Fill, DockType.Document);
                                LineItems.Show();
                                
                                CommonAL.MainForm.radDDLList.SelectedIndex = CommonAL.MainForm.radDDLList.FindStringExact(CommonAL.MainForm.tag_itemString);
                                CommonAL.MainForm.radDDLList.SelectedIndexChanged += CommonAL.MainForm.radDDLList_SelectedIndexChanged;

                                window.EnsureVisible();
                            }
                            else
                            {
                                RadMessageBox.Show("This LineItem is Locked by '" + CommonBL.GetUserFullName(Convert.ToInt32(DtLILocked.Rows[0]["LILockedBy"])) + "' since " + Convert.ToString(DtLILocked.Rows[0]["LastLIOpenDate"]) + ".",
                                CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                                CommonAL.MainForm.radDDLList.SelectedIndexChanged += CommonAL.MainForm.radDDLList_SelectedIndexChanged;
                            }
                        }
                        else
                        {
                            if (radGridLineitems.CurrentRow.Cells["Tag"].Value != null)
                            {
                                LineItems.Text = "LI: " + radGridLineitems.CurrentRow.Cells["Tag"].Value;
                            }
                            HostWindow window = radDock.DockControl(LineItems, DockPosition.Fill, DockType.Document);
                            LineItems.Show();
                            
                            CommonAL.MainForm.radDDLList.SelectedIndex = CommonAL.MainForm.radDDLList.FindStringExact(CommonAL.MainForm.tag_itemString);
                            CommonAL.MainForm.radDDLList.SelectedIndexChanged += CommonAL.MainForm.radDDLList_SelectedIndexChanged;

                            window.EnsureVisible();
                        }
                    }
                    else
                    {
                        if (radGridLineitems.CurrentRow.Cells["Tag"].Value != null)
                        {
                            LineItems.Text = "LI: " + radGridLineitems.CurrentRow.Cells["Tag"].Value;
                        }
                        HostWindow window = radDock.DockControl(LineItems, DockPosition.Fill, DockType.Document);
                        LineItems.Show();
                        
                        CommonAL.MainForm.radDDLList.SelectedIndex = CommonAL.MainForm.radDDLList.FindStringExact(CommonAL.MainForm.tag_itemString);
                        CommonAL.MainForm.radDDLList.SelectedIndexChanged += CommonAL.MainForm.radDDLList_SelectedIndexChanged;
                        window.EnsureVisible();
                    }
                }
                else
                {
                    if (radGridLineitems.CurrentRow.Cells["Tag"].Value != null)
                    {
                        LineItems.Text = "LI: " + radGridLineitems.CurrentRow.Cells["Tag"].Value;
                    }
                    HostWindow window = radDock.DockControl(LineItems, DockPosition.Fill, DockType.Document);
                    LineItems.Show();
                    
                    CommonAL.MainForm.radDDLList.SelectedIndex = CommonAL.MainForm.radDDLList.FindStringExact(CommonAL.MainForm.tag_itemString);
                    CommonAL.MainForm.radDDLList.SelectedIndexChanged += CommonAL.MainForm.radDDLList_SelectedIndexChanged;

                    window.EnsureVisible();
                }
                CommonAL.MainForm.RefreshRadDock();
                CommonAL.SetStatusText("Ready");
            }
            Cursor.Current = Cursors.Default;


        }

        /// <summary>
        /// Opens the current project as a docked ModifyProject document, and only one such document
        /// may be open at a time. When networked, a project locked by another user is refused with
        /// a message. Otherwise the lock is taken for the logged-in user through
        /// CommonBL.UpdateProjectLock before the form is created.
        /// </summary>
        private void OpenProject()
        {
            Cursor.Current = Cursors.AppStarting;
            Form MainForm = System.Windows.Forms.Application.OpenForms["MainForm"];

            RadDock radDock = (RadDock)MainForm.Controls["radDock1"];
            foreach (DockWindow window in radDock.DockWindows.DocumentWindows)
            {
                if (((HostWindow)window).Content is ModifyProject)
                {
                    if ((((ModifyProject)((HostWindow)window).Content).ProjectBL.UserID) == Convert.ToInt32(radGridProjects.CurrentRow.Cells["UserID"].Value)
                        && ((ModifyProject)((HostWindow)window).Content).ProjectBL.ProjectID == Convert.ToInt32(radGridProjects.CurrentRow.Cells["ProjectID"].Value))
                    {
                        RadMessageBox.Show("Project already open.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                        window.EnsureVisible();
                        return;
                    }
                    else if (((HostWindow)window).Content is ModifyProject)
                    {
                        RadMessageBox.Show("Please close the opened Project .", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                        window.EnsureVisible();
                        return;
                    }
                }
            }


            CommonAL.MainForm.IsNewProject = false;
            CommonAL.SetStatusText("Opening Record...");

            if (CommonShared.IsNetworkEnabled)
            {
                DataTable DtProjLocked = CommonBL.GetProjLockedStatus(Convert.ToString(radGridProjects.CurrentRow.Cells["ProjectGUID"].Value),
     Convert.ToInt32(radGridProjects.CurrentRow.Cells["RevNo"].Value));
                if (Convert.ToString(DtProjLocked.Rows[0]["ProjectLocked"]) != "")
                {

                    // Only the text "True" counts as locked; any other value, including an empty
                    // one, lets the current user take the lock.
                    if (Convert.ToString(DtProjLocked.Rows[0]["ProjectLocked"]) == "True")
                    {
                        // if current user and locked user are different, then popup error message
                        if (Convert.ToInt32(DtProjLocked.Rows[0]["ProjectLockedBy"]) != CommonShared.LoginUserId)
                        {

                            RadMessageBox.Show("This Project is Locked by '" + CommonBL.GetUserFullName(Convert.ToInt32(DtProjLocked.Rows[0]["ProjectLockedBy"])) + "' since " + Convert.ToString(DtProjLocked.Rows[0]["LastProjectOpenDate"]) + ".",
                                            CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                            return;
                        }
                        else
                        {
                            CommonBL.UpdateProjectLock(Convert.ToString(radGridProjects.CurrentRow.Cells["ProjectGUID"].Value), CommonShared.LoginUserId, true, Convert.ToInt32(radGridProjects.CurrentRow.Cells["RevNo"].Value));
                        }
                    }

                    else
                    {
                        CommonBL.UpdateProjectLock(Convert.ToString(radGridProjects.CurrentRow.Cells["ProjectGUID"].Value), CommonShared.LoginUserId, true, Convert.ToInt32(radGridProjects.CurrentRow.Cells["RevNo"].Value));
                    }
                }
                else
                {
                    CommonBL.UpdateProjectLock(Convert.ToString(radGridProjects.CurrentRow.Cells["ProjectGUID"].Value), CommonShared.LoginUserId, true, Convert.ToInt32(radGridProjects.CurrentRow.Cells["RevNo"].Value));
                }
                
            }
            // The Edit-mode ProjectBL is built from the current row's UserID, ProjectID, RevNo and
            // ProjectGUID.
            ModifyProject Modityproject = new ModifyProject(new ProjectBL(CommonShared.FormMode.Edit, Convert.ToInt32(radGridProjects.CurrentRow.Cells["UserID"].Value), Convert.ToInt32(radGridProjects.CurrentRow.Cells["ProjectID"].Value), Convert.ToInt32(radGridProjects.CurrentRow.Cells["RevNo"].Value), Convert.ToString(radGridProjects.CurrentRow.Cells["ProjectGUID"].Value)));
            Modityproject.Text = "Project";
            HostWindow window1 = radDock.DockControl(Modityproject, DockPosition.Fill, DockType.Document);
            Modityproject.Show();
            window1.EnsureVisible();

            CommonAL.MainForm.RefreshRadDock();

            CommonAL.SetStatusText("Ready");
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Turns a stored submission type number into the enum name shown in the SubType column.
        /// Order and spares are matched, and every other value becomes rfq.
        /// radGridProjects_RowFormatting compares the SubType text with these names.
        /// </summary>
        private string GetSubmissionType(int SubmissionType)
        {
            string st = "";

            if (Convert.ToInt32(CommonShared.SubmissionType.order) == SubmissionType)
                st = CommonShared.SubmissionType.order.ToString();
            else if (Convert.ToInt32(CommonShared.SubmissionType.spares) == SubmissionType)
                st = CommonShared.SubmissionType.spares.ToString();
            else st = CommonShared.SubmissionType.rfq.ToString();
            return st;
        }
        #endregion

        #region "GridEvents "
        /// <summary>
        /// Rebinds the line items for the clicked project, with the header check box reset first.
        /// Clicks on header cells are ignored, as are clicks while the horizontal scroll bar has
        /// focus or when the current row index is -1. If anything throws, the line items are
        /// rebound once more.
        /// </summary>
        private void radGridProjects_CellClick(object sender, GridViewCellEventArgs e)
        {

            if (sender is GridHeaderCellElement )
                return;
            if (radGridProjects.CurrentRow != null && !radGridProjects.TableElement.HScrollBar.IsFocused)
            {
                int index = radGridProjects.CurrentRow.Index;
                if (index != -1)
                {
                    try
                    {
                        radLineitemHeaderCheckbox.Checked = false;

                        if (radGridProjects.RowCount > 0)
                        {
                            // ProjectBL follows the selected project, while BindLineitemGrid reads
                            // its own IDs straight from the grid row.
                            ProjectBL.ProjectID = Convert.ToInt32(radGridProjects.CurrentRow.Cells["ProjectID"].Value);
                            BindLineitemGrid();
                            if (radGridProjects.SelectedRows.Count > 0)
                            {

                                radlblProjects.Text = "Project: " + radGridProjects.SelectedRows[0].Cells["ProjectName"].Value;
                            }
                            CommonAL.SetStatusText("Ready");
                        }
                    }
                    catch
                    {
                        BindLineitemGrid();
                    }
                }
            }
        }
        private void radGridLineitems_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            // Negative row indexes belong to header and other system rows, so only data rows open
            // a line item; the project grid below applies the same rule.
            if (e.RowIndex >= 0)
            {
                OpenLineItem();
            }
        }
        private void radGridProjects_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                OpenProject();
            }
        }
        /// <summary>
        /// Cell elements are reused as rows scroll, so local style values set for one row are reset
        /// when the element shows another. The current cell draws no fill, so the row colour shows
        /// through. The Enq. No, NotesImg and Lock cells of the current row are painted solid
        /// yellow instead.
        /// </summary>
        private void radGridProjects_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            e.CellElement.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            if (e.CellElement.IsCurrent)
            {
                e.CellElement.DrawFill = false;
            }
            else
            {
                e.CellElement.ResetValue(LightVisualElement.DrawBorderProperty, ValueResetFlags.Local);
                e.CellElement.ResetValue(LightVisualElement.DrawFillProperty, ValueResetFlags.Local);
            }
            if (e.Row.IsCurrent && (e.Column.Name == "Enq.No." || e.Column.Name == "NotesImg" || e.Column.Name == "Lock"))
            {
                e.CellElement.DrawFill = true;
                e.CellElement.GradientStyle = GradientStyles.Solid;
                e.CellElement.BackColor = Color.Yellow;
            }
            else
            {
                if (e.Column.Name == "Enq.No." || e.Column.Name == "NotesImg" || e.Column.Name == "Lock")
                {
                    e.CellElement.ResetValue(LightVisualElement.GradientStyleProperty, ValueResetFlags.Local);
                    e.CellElement.ResetValue(LightVisualElement.DrawFillProperty, ValueResetFlags.Local);
                    e.CellElement.ResetValue(LightVisualElement.BackColorProperty, ValueResetFlags.Local);
                }
            }
        }
        private void radGridLineitems_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            e.CellElement.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
        }
        /// <summary>
        /// ActiveGrid follows focus, and HideSelection is turned off so the selection stays visible
        /// while this grid is in use; the line-item handler below does the same.
        /// </summary>
        private void radGridProjects_Enter(object sender, EventArgs e)
        {

            ActiveGrid = radGridProjects;
            radGridProjects.HideSelection = false;

        }

        private void radGridLineitems_Enter(object sender, EventArgs e)
        {
            ActiveGrid = radGridLineitems;
            radGridLineitems.HideSelection = false;
        }
        /// <summary>
        /// Commits every edit immediately except text-box edits, so a check-box click ends its edit
        /// at once and radGridLineitems_CellEndEdit updates the header check box.
        /// </summary>
        private void radGridLineitems_ValueChanged(object sender, EventArgs e)
        {
            if (sender.GetType().FullName != "Telerik.WinControls.UI.RadTextBoxEditor")
            {
                radGridLineitems.EndEdit();

            }
        }
        /// <summary>
        /// After data binding, no row is left current or selected.
        /// </summary>
        private void radGridProjects_DataBindingComplete(object sender, GridViewBindingCompleteEventArgs e)
        {
            radGridProjects.ClearSelection();
            radGridProjects.CurrentCell.IsSelected = false;
            radGridProjects.CurrentRow = null;
        }
        /// <summary>
        /// Clearing the items leaves the built-in context menu empty on both grids.
        /// </summary>
        private void radGridProjects_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            e.ContextMenu.Items.Clear();
        }
        private void radGridLineitems_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            e.ContextMenu.Items.Clear();
        }

        /// <summary>
        /// Enter opens the current project, as a double-click does; Enter on the line-item grid
        /// opens the line item.
        /// </summary>
        private void radGridProjects_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                OpenProject();
            }
        }

        private void radGridLineitems_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                OpenLineItem();
            }
        }

        private void radPropertyGrid1_ContextMenuOpening(object sender, PropertyGridContextMenuOpeningEventArgs e)
        {
            e.Cancel = true;
        }

        #endregion
        #endregion

        /// <summary>
        /// Checking the header ticks every line item and sets PrintCostingReport. Unchecking it
        /// clears every row only when CheckAllFlag is not set; radGridLineitems_CellEndEdit sets
        /// that flag around its own uncheck.
        /// </summary>
        private void radLineitemHeaderCheckbox_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (radLineitemHeaderCheckbox.Checked == true)
            {
                for (int i = 0; i < radGridLineitems.Rows.Count; i++)
                {
                    radGridLineitems.Rows[i].Cells[0].Value = true;
                }
                PrintCostingReport = true;
               
            }
            else if (radLineitemHeaderCheckbox.Checked == false && CheckAllFlag == false)
            {
                for (int i = 0; i < radGridLineitems.Rows.Count; i++)
                {
                    
                    radGridLineitems.Rows[i].Cells[0].Value = false;
                }
            }
            // Every uncheck clears PrintCostingReport, including one made while CheckAllFlag is
            // set.
            if (radLineitemHeaderCheckbox.Checked == false)
            {
                PrintCostingReport = false;
            }
        }

        /// <summary>
        /// Keeps the header check box in step with the rows. Example: with three rows all checked,
        /// the header gets checked. With only two checked, the header is unchecked while
        /// CheckAllFlag keeps those two rows checked.
        /// </summary>
        private void radGridLineitems_CellEndEdit(object sender, GridViewCellEventArgs e)
        {
            int checkboxcheckcount = 0;

            for (int i = 0; i < radGridLineitems.Rows.Count; i++)
            {
                if (Convert.ToBoolean(radGridLineitems.Rows[i].Cells[0].Value) == true)
                {
                    checkboxcheckcount += 1;
                }
            }
            if (radGridLineitems.Rows.Count == checkboxcheckcount)
            {

                radLineitemHeaderCheckbox.Checked = true;
            }
            else
            {
                CheckAllFlag = true;
                radLineitemHeaderCheckbox.Checked = false;
                CheckAllFlag = false;
            }

        }

       

        private void radSummaryGrid_RowFormatting(object sender, RowFormattingEventArgs e)
        {
        }

        private void radSummaryGrid_CellFormatting(object sender, CellFormattingEventArgs e)
        {
        }
        /// <summary>
        /// Rows whose LineItemStatus equals LineitemStatus.P get a solid light fill, and rows
        /// without a LineItemStatus cell are painted white.
        /// </summary>
        private void radGridLineitems_RowFormatting(object sender, RowFormattingEventArgs e)
        {

            if (e.RowElement.RowInfo.Cells["LineItemStatus"] != null)
            {
                if (Convert.ToInt32(e.RowElement.RowInfo.Cells["LineItemStatus"].Value) == Convert.ToInt32(CommonShared.LineitemStatus.P))
                {
                    e.RowElement.DrawFill = true;
                    e.RowElement.GradientStyle = GradientStyles.Solid;
                    e.RowElement.BackColor = System.Drawing.Color.FromArgb(225, 228, 219);
                }
            }
            else
            {
                e.RowElement.DrawFill = true;
                e.RowElement.GradientStyle = GradientStyles.Solid;
                e.RowElement.BackColor = System.Drawing.Color.White;
            }
        }
        /// <summary>
        /// Colours each project row by ProjStatus, which holds the raw quote status number.
        /// Submitted, rebid and in-planning rows also highlight the submission date: bold blue when
        /// it is one day away, bold red when it is today or earlier. In those rows the SubType text
        /// is also set in bold red for order and bold blue for rfq.
        /// </summary>
        private void radGridProjects_RowFormatting(object sender, RowFormattingEventArgs e)
        {
            // DrawFill and a solid gradient are set first, so that BackColor appears as a flat
            // fill.
            e.RowElement.DrawFill = true;
            e.RowElement.GradientStyle = GradientStyles.Solid;
            if (Convert.ToInt32(e.RowElement.RowInfo.Cells["ProjStatus"].Value) == Convert.ToInt32(CommonShared.ProjectStatus.WON)
                || Convert.ToInt32(e.RowElement.RowInfo.Cells["ProjStatus"].Value) == Convert.ToInt32(CommonShared.ProjectStatus.WONBUDGETARY))
            {
                e.RowElement.BackColor = Color.LightGreen;
            }
            else if (Convert.ToInt32(e.RowElement.RowInfo.Cells["ProjStatus"].Value) == Convert.ToInt32(CommonShared.ProjectStatus.SUBMITTED)
                || Convert.ToInt32(e.RowElement.RowInfo.Cells["ProjStatus"].Value) == Convert.ToInt32(CommonShared.ProjectStatus.SUBMITTEDBUDGETARY) || Convert.ToInt32(e.RowElement.RowInfo.Cells["ProjStatus"].Value) == Convert.ToInt32(CommonShared.ProjectStatus.REBID))
            {
                e.RowElement.BackColor = Color.FromArgb(253, 173, 92);
                if (e.RowElement.RowInfo.Cells["SubmissionDate"].Value != null && e.RowElement.RowInfo.Cells["SubmissionDate"].Value != System.DBNull.Value)
                {
                    DateTime dtCanDate = (DateTime)e.RowElement.RowInfo.Cells["SubmissionDate"].Value;
                    // Days is the whole-day part of the difference from midnight today. Example: a
                    // date tomorrow at 18:00 gives 1.75 days, so Days is 1 and the date turns
                    // blue; today at 09:00 gives Days 0, so it turns red.
                    TimeSpan tsCanDate = dtCanDate.Subtract(DateTime.Today);
                    if (tsCanDate.Days == 1)
                    {
                        e.RowElement.RowInfo.Cells["SubmissionDate"].Style.ForeColor = Color.Blue;
                        e.RowElement.RowInfo.Cells["SubmissionDate"].Style.Font = new Font("Segoe UI", 9, FontStyle.Bold);
                    }
                    else if (tsCanDate.Days == 0 || tsCanDate.Days < 0)
                    {

                        e.RowElement.RowInfo.Cells["SubmissionDate"].Style.ForeColor = Color.Red;
                        e.RowElement.RowInfo.Cells["SubmissionDate"].Style.Font = new Font("Segoe UI", 9, FontStyle.Bold);
                    }
                    if (Convert.ToString(e.RowElement.RowInfo.Cells["SubType"].Value) == Convert.ToString(CommonShared.SubmissionType.order))
                    {
                        e.RowElement.RowInfo.Cells["SubType"].Style.ForeColor = Color.Red;
                        e.RowElement.RowInfo.Cells["SubType"].Style.Font = new Font("Segoe UI", 9, FontStyle.Bold);

                    }
                    else if (Convert.ToString(e.RowElement.RowInfo.Cells["SubType"].Value) == Convert.ToString(CommonShared.SubmissionType.rfq))
                    {
                        e.RowElement.RowInfo.Cells["SubType"].Style.ForeColor = Color.Blue;
                        e.RowElement.RowInfo.Cells["SubType"].Style.Font = new Font("Segoe UI", 9, FontStyle.Bold);
                    }
                }
            }
            else if (Convert.ToInt32(e.RowElement.RowInfo.Cells["ProjStatus"].Value) == Convert.ToInt32(CommonShared.ProjectStatus.INPLANNING) ||
Convert.ToInt32(e.RowElement.RowInfo.Cells["ProjStatus"].Value) == Convert.ToInt32(CommonShared.ProjectStatus.INPLANNINGBUDGETARY))
            {
                e.RowElement.BackColor = Color.FromArgb(216, 191, 216);
                if (e.RowElement.RowInfo.Cells["SubmissionDate"].Value != null && e.RowElement.RowInfo.Cells["SubmissionDate"].Value != System.DBNull.Value)
                {
                    DateTime dtCanDate = (DateTime)e.RowElement.RowInfo.Cells["SubmissionDate"].Value;
                    TimeSpan tsCanDate = dtCanDate.Subtract(DateTime.Today);
                    if (tsCanDate.Days == 1)
                    {
                        e.RowElement.RowInfo.Cells["SubmissionDate"].Style.ForeColor = Color.Blue;
                        e.RowElement.RowInfo.Cells["SubmissionDate"].Style.Font = new Font("Segoe UI", 9, FontStyle.Bold);
                    }
                    else if (tsCanDate.Days == 0 || tsCanDate.Days < 0)
                    {
                        e.RowElement.RowInfo.Cells["SubmissionDate"].Style.ForeColor = Color.Red;
                        e.RowElement.RowInfo.Cells["SubmissionDate"].Style.Font = new Font("Segoe UI", 9, FontStyle.Bold);
                    }
                    if (Convert.ToString(e.RowElement.RowInfo.Cells["SubType"].Value) == Convert.ToString(CommonShared.SubmissionType.order))
                    {
                        e.RowElement.RowInfo.Cells["SubType"].Style.ForeColor = Color.Red;
                        e.RowElement.RowInfo.Cells["SubType"].Style.Font = new Font("Segoe UI", 9, FontStyle.Bold);
                    }
                    else if (Convert.ToString(e.RowElement.RowInfo.Cells["SubType"].Value) == Convert.ToString(CommonShared.SubmissionType.rfq))
                    {
                        e.RowElement.RowInfo.Cells["SubType"].Style.ForeColor = Color.Blue;
                        e.RowElement.RowInfo.Cells["SubType"].Style.Font = new Font("Segoe UI", 9, FontStyle.Bold);
                    }
                }
            }
            else if (Convert.ToInt32(e.RowElement.RowInfo.Cells["ProjStatus"].Value) == Convert.ToInt32(CommonShared.ProjectStatus.OUTFORDESIGN)
                || Convert.ToInt32(e.RowElement.RowInfo.Cells["ProjStatus"].Value) == Convert.ToInt32(CommonShared.ProjectStatus.OUTFORDESIGNBUDGETARY))
            {
                e.RowElement.BackColor = Color.LightBlue;
            }

            else if (Convert.ToInt32(e.RowElement.RowInfo.Cells["ProjStatus"].Value) == Convert.ToInt32(CommonShared.ProjectStatus.ONHOLD)
                ||Convert.ToInt32(e.RowElement.RowInfo.Cells["ProjStatus"].Value) == Convert.ToInt32(CommonShared.ProjectStatus.CANCELLED) 
                || Convert.ToInt32(e.RowElement.RowInfo.Cells["ProjStatus"].Value) == Convert.ToInt32(CommonShared.ProjectStatus.LOST) 
                || Convert.ToInt32(e.RowElement.RowInfo.Cells["ProjStatus"].Value) == Convert.ToInt32(CommonShared.ProjectStatus.DORMANT))
            {
                e.RowElement.BackColor = Color.LightGray;
            }

            else
            {
                e.RowElement.BackColor = Color.White;
            }

        }
        private void radGridLineitems_CustomSorting(object sender, GridViewCustomSortingEventArgs e)
        {
        }
        /// <summary>
        /// Header and group cells get a larger bold font; the line-item grid does the same below.
        /// </summary>
        private void radGridProjects_ViewCellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (e.CellElement is GridHeaderCellElement || e.CellElement is GridGroupContentCellElement)
            {
                e.CellElement.Font = new Font("Segoe UI", 9.5f, FontStyle.Bold);
            }
        }

        private void radGridLineitems_ViewCellFormatting(object sender, CellFormattingEventArgs e)
        {
            if ((e.CellElement is GridHeaderCellElement || e.CellElement is GridGroupContentCellElement))
            {
                e.CellElement.Font = new Font("Segoe UI", 9.5f, FontStyle.Bold);
            }
            
        }

        /// <summary>
        /// Header tooltips show the column's FieldName. Example: the "Enq. No" header shows
        /// "Enquiry Number".
        /// </summary>
        private void radGridProjects_ToolTipTextNeeded(object sender, Telerik.WinControls.ToolTipTextNeededEventArgs e)
        {
            if (sender is Telerik.WinControls.UI.GridHeaderCellElement)
            {
                e.ToolTipText = ((Telerik.WinControls.UI.GridHeaderCellElement)sender).Data.FieldName;
            }
        }



         
        public void BackGroundWorker()
        {
            if (Convert.ToBoolean(ConfigurationManager.AppSettings["TimerEnable"]) == true)
            {
                BackgroundWorker backgroundWorker = new BackgroundWorker();
                backgroundWorker.DoWork += bw_DoWork;
                if (!backgroundWorker.IsBusy)
                {
                    backgroundWorker.RunWorkerAsync();
                }
            }
        }

        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            MethodInvoker inv = new MethodInvoker(delegate()
            {
                int refreshIndex = radGridProjects.CurrentRow.Index;
                BindGrid();
                radGridProjects.CurrentRow = radGridProjects.Rows[refreshIndex];
                radlblProjects.Text = "Project: " + radGridProjects.CurrentRow.Cells["ProjectName"].Value;
                radGridProjects.ClearSelection();
                radGridProjects.CurrentRow.IsSelected = true;
                radGridProjects.TableElement.ScrollToRow(radGridProjects.CurrentRow);
            });
           
            while (true)
                this.Invoke(inv);
        }

        /// <summary>
        /// The RFQ Description column, which holds the customer enquiry reference, and the Comments
        /// column show their full text in a wrapped tip capped at 300 pixels wide. A Lock cell with
        /// an icon shows who locked the project and since when, queried from CommonBL on each
        /// hover.
        /// </summary>
        private void radGridProjects_ScreenTipNeeded(object sender, ScreenTipNeededEventArgs e)
        {

            GridDataCellElement gridCurrentCell = e.Item as GridDataCellElement;
            if (gridCurrentCell != null)
            {
                if (gridCurrentCell.ColumnInfo.Name == "RFQ Description" || gridCurrentCell.ColumnInfo.Name == "Comments")
                {
                    if (e.Item.Text != "")
                    {

                        screenTip.CaptionLabel.Text = "";
                        screenTip.MainTextLabel.Text = e.Item.Text;
                        screenTip.BackColor = Color.White;
                        screenTip.MainTextLabel.BackColor = Color.White;
                        screenTip.UseSystemSkin = UseSystemSkinMode.Disabled;
                        screenTip.MainTextLabel.BorderVisible = false;
                        screenTip.MainTextLabel.ForeColor = Color.Blue;
                        screenTip.Font = new Font("Segoe UI", 8.5f, FontStyle.Bold);
                        screenTip.ScreenTipBorder.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                        screenTip.ScreenTipBorder.BoxStyle = BorderBoxStyle.SingleBorder;
                        screenTip.ScreenTipFill.AutoSizeMode = RadAutoSizeMode.WrapAroundChildren;
                        screenTip.MaxSize = new Size(300, 0);
                        e.Item.ScreenTip = screenTip;
                    }
                }
                else if (gridCurrentCell.ColumnInfo.Name == "Lock")
                {

                    if (gridCurrentCell.Image != null)
                    {
                        screenTip.CaptionLabel.Text = "";
                        screenTip.MainTextLabel.Text = "";


                        DataTable DtProjLocked = CommonBL.GetProjLockedStatus(Convert.ToString(gridCurrentCell.RowInfo.Cells["ProjectGUID"].Value), Convert.ToInt32(gridCurrentCell.RowInfo.Cells["RevNo"].Value));
                        string Details = "Locked by : " + CommonBL.GetUserFullName(Convert.ToInt32(DtProjLocked.Rows[0]["ProjectLockedBy"])) + ",";
                        Details += " since " + Convert.ToString(DtProjLocked.Rows[0]["LastProjectOpenDate"]);
                        screenTip.MainTextLabel.BackColor = Color.White;
                        screenTip.MainTextLabel.BorderVisible = false;
                        screenTip.MainTextLabel.ForeColor = Color.Blue;
                        screenTip.MainTextLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
                        screenTip.MainTextLabel.Text = Details;
                        screenTip.UseSystemSkin = UseSystemSkinMode.Disabled;
                        screenTip.BackColor = Color.White;
                        screenTip.Font = new Font("Segoe UI", 8.5f, FontStyle.Bold);
                        screenTip.Size = new Size(300, 50);
                        e.Item.ScreenTip = screenTip;
                    }

                }
            }
        }

       

        /// <summary>
        /// A filter change can move the current project row, so the line items are rebound for
        /// whichever project is now current.
        /// </summary>
        private void radGridProjects_FilterChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            BindLineitemGrid();

        }

        /// <summary>
        /// Clears filters and sorting on both grids and overwrites the saved layout with empty
        /// values, so the next LoadLayout restores no layout.
        /// </summary>
        private void radbtnClearFilters_Click(object sender, EventArgs e)
        {
            radGridProjects.FilterDescriptors.Clear();
            radGridLineitems.FilterDescriptors.Clear();
            radGridProjects.SortDescriptors.Clear();
            radGridLineitems.SortDescriptors.Clear();
            CommonBL.SaveLayout("", "", "", 0, 0, 0, CommonShared.LoginUserId);
        }

        /// <summary>
        /// Shows the clicked line item's attributes: in the summary grid in custom mode, or
        /// otherwise as extra columns through BindLineitemPropertyGrid. A current project row is
        /// needed, because its index is read.
        /// </summary>
        private void radGridLineitems_CellClick(object sender, GridViewCellEventArgs e)
        {
            if (sender is GridHeaderCellElement)
                return;
            if (radGridLineitems.RowCount > 0 && radGridLineitems.CurrentRow != null)
            {
                int pindex = radGridProjects.CurrentRow.Index;
                if (pindex != -1 && radGridLineitems.RowCount > 0 && radGridLineitems.CurrentRow != null)
                {
                    if (Shared.CommonShared.IsPersonalizationCustom)
                        BindLineitemSummaryGrid();
                    else
                        BindLineitemPropertyGrid();
                }
            }
        }

        private void radGridLineitems_ToolTipTextNeeded(object sender, Telerik.WinControls.ToolTipTextNeededEventArgs e)
        {
            if (sender is Telerik.WinControls.UI.GridHeaderCellElement)
            {
                e.ToolTipText = ((Telerik.WinControls.UI.GridHeaderCellElement)sender).Data.FieldName;
            }
        }

        private void radGridLineitems_Click(object sender, EventArgs e)
        {
        }

       
        
        /// <summary>
        /// Summary rows whose first cell names the Valve or Actuator product type are drawn bold
        /// with a fill, and their value is bold when it is not empty. All other rows have their
        /// local fill settings reset, because row elements are reused.
        /// </summary>
        private void radSummaryGrid_RowFormatting_1(object sender, RowFormattingEventArgs e)
        {
            if (e.RowElement.RowInfo.Cells[0].Value != null)
            {
                if (Convert.ToString(e.RowElement.RowInfo.Cells[0].Value) == CommonShared.GetString(Convert.ToInt32(CommonShared.ProductType.Valve))
            || Convert.ToString(e.RowElement.RowInfo.Cells[0].Value) == CommonShared.GetString(Convert.ToInt32(CommonShared.ProductType.Actuator)))
                {
                    e.RowElement.RowInfo.Cells[0].Style.Font = new Font("Segoe UI", 9, FontStyle.Bold);
                    e.RowElement.DrawFill = true;
                    e.RowElement.GradientStyle = GradientStyles.Solid;
                    if ((e.RowElement.RowInfo.Cells[1].Value).ToString() != string.Empty)
                    {
                        e.RowElement.RowInfo.Cells[1].Style.Font = new Font("Segoe UI", 9, FontStyle.Bold);
                    }
                }
                else
                {
                    e.RowElement.ResetValue(LightVisualElement.DrawFillProperty, ValueResetFlags.Local);
                    e.RowElement.ResetValue(LightVisualElement.DrawBorderProperty, ValueResetFlags.Local);
                    e.RowElement.DrawFill = false; ;
                }
            }
            else
            {
                e.RowElement.ResetValue(LightVisualElement.DrawFillProperty, ValueResetFlags.Local);
                e.RowElement.ResetValue(LightVisualElement.DrawBorderProperty, ValueResetFlags.Local);
                e.RowElement.DrawFill = false;
            }
        }

        /// <summary>
        /// The current cell draws no fill, and other cells have their local border and fill values
        /// reset, as in the project grid.
        /// </summary>
        private void radSummaryGrid_CellFormatting_1(object sender, CellFormattingEventArgs e)
        {
            if (e.CellElement.IsCurrent)
            {
                e.CellElement.DrawFill = false; ;
            }
            else
            {
                e.CellElement.ResetValue(LightVisualElement.DrawBorderProperty, ValueResetFlags.Local);
                e.CellElement.ResetValue(LightVisualElement.DrawFillProperty, ValueResetFlags.Local);
            }
        }
        /// <summary>
        /// Saves both grid layouts, the current project GUID, and the current line item's ID and
        /// revisions for the logged-in user. Nothing is saved unless both grids have rows.
        /// GetBuffer returns the whole internal array, so only Length bytes are decoded as UTF-8.
        /// </summary>
        private void PreserveLayout()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                if (radGridProjects.RowCount > 0)
                {
                    radGridProjects.SaveLayout(stream);
                    using (MemoryStream stream1 = new MemoryStream())
                    {
                        if (radGridLineitems.RowCount > 0)
                        {
                            radGridLineitems.SaveLayout(stream1);
                            CommonBL.SaveLayout(System.Text.Encoding.UTF8.GetString(stream.GetBuffer(), 0, (int)stream.Length),
                                System.Text.Encoding.UTF8.GetString(stream1.GetBuffer(), 0, (int)stream1.Length),
                                Convert.ToString(radGridProjects.CurrentRow.Cells["ProjectGUID"].Value),
                                Convert.ToInt32(radGridLineitems.CurrentRow.Cells["LineItemID"].Value),
                                Convert.ToInt32(radGridLineitems.CurrentRow.Cells["ProjectRevNo"].Value),
                                Convert.ToInt32(radGridLineitems.CurrentRow.Cells["RevNo"].Value),
                                CommonShared.LoginUserId);
                        }

                    }

                }

            }
        }
        /// <summary>
        /// Restores the logged-in user's saved layouts, then makes the saved project current and
        /// rebinds its line items, and finally selects the saved line item by ID. An empty saved
        /// string leaves the matching part untouched.
        /// </summary>
        private void LoadLayout()
        {
            DataTable Dt = CommonBL.getLayout(CommonShared.LoginUserId);
            if (Dt.Rows.Count > 0)
            {
                if (Convert.ToString(Dt.Rows[0]["Project_Layout"]) != "")
                {
                    MemoryStream stream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(Convert.ToString(Dt.Rows[0]["Project_Layout"])));
                    radGridProjects.LoadLayout(stream);
                }
                if (Convert.ToString(Dt.Rows[0]["LineItem_Layout"]) != "")
                {
                    MemoryStream stream1 = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(Convert.ToString(Dt.Rows[0]["LineItem_Layout"])));
                    radGridLineitems.LoadLayout(stream1);
                }

                if (Convert.ToString(Dt.Rows[0]["Project_GUID"]) != "")
                {
                    for (int i = 0; i < radGridProjects.RowCount; i++)
                    {
                        if (Convert.ToString(radGridProjects.Rows[i].Cells["ProjectGUID"].Value) == Convert.ToString(Dt.Rows[0]["Project_GUID"]))
                        {
                            radGridProjects.CurrentRow = radGridProjects.Rows[i];
                            radGridProjects.CurrentRow.IsSelected = true;
                            radGridProjects.CurrentRow.IsCurrent = true;
                            break;
                        }
                    }
                    BindLineitemGrid();
                }


                if (Convert.ToString(Dt.Rows[0]["LineItemID"]) != "" || Convert.ToString(Dt.Rows[0]["LineItemID"]) != "0")
                {
                    // The line item is matched by comparing IDs as text; with no match, the
                    // current row stays as BindLineitemGrid left it.
                    for (int i = 0; i < radGridLineitems.RowCount; i++)
                    {
                        if (Convert.ToString(radGridLineitems.Rows[i].Cells["LineItemID"].Value) == Convert.ToString(Dt.Rows[0]["LineItemID"]))
                        {
                            radGridLineitems.CurrentRow = radGridLineitems.Rows[i];
                            radGridLineitems.CurrentRow.IsSelected = true;
                            radGridLineitems.CurrentRow.IsCurrent = true;
                            break;
                        }
                    }

                }

            }
        }

        /// <summary>
        /// PreserveLayout saves nothing when either grid is empty, but the message is shown in
        /// every case.
        /// </summary>
        private void btnSaveFilters_Click(object sender, EventArgs e)
        {
            PreserveLayout();
            RadMessageBox.Show("Filter options saved successfully!", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
        }
        private void btnSaveFilters_ToolTipTextNeeded(object sender, Telerik.WinControls.ToolTipTextNeededEventArgs e)
        {
            e.ToolTipText = "Save Filter";
        }

        /// <summary>
        /// Returns true when an automatic refresh should be skipped. That happens when the header
        /// check box is checked, when either grid has a filter, when any form other than those
        /// named below is open, or when any line item is checked. Example: with no filters but one
        /// ticked line item, it returns true.
        /// </summary>
        private bool ValidateRefresh()
        {
            bool Flag = false;
            if (radLineitemHeaderCheckbox.Checked || radGridProjects.FilterDescriptors.Count > 0 || radGridLineitems.FilterDescriptors.Count > 0)
                Flag = true;
            else
            {
                Form[] opennedForms = Application.OpenForms.OfType<Form>().ToArray();
                foreach (Form form in opennedForms)
                {

                    // Forms are identified by Name. The ones listed here are this form, the main
                    // window, the login and splash screens, screen tips and the line-item editor.
                    if (form.Name != "ProjectManager" && form.Name != "ScreenTipPresenter" && form.Name != "Login" && form.Name != "SplashScreen" && form.Name != "MainForm" && form.Name != "Lineitems")
                    {
                        Flag = true;
                        break;
                    }
                }
                if (Flag == false)
                {
                    for (int i = 0; i < radGridLineitems.Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(radGridLineitems.Rows[i].Cells[0].Value) == true)
                        {
                            Flag = true;
                            break;
                        }
                    }
                }
            }
            return Flag;
        }
        /// <summary>
        /// Up and Down go to KeyMoveUpDown first and are then still passed to base.ProcessCmdKey.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData.Equals(Keys.Up) || keyData.Equals(Keys.Down))
            {
                KeyMoveUpDown(keyData == Keys.Up);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Moves the current row of the focused grid by one: the project grid when it has focus,
        /// otherwise the line-item grid. It then rebinds whatever depends on that row: the line
        /// items after a project move, or the summary grid or attribute columns after a line-item
        /// move. Moves past either end are ignored, and any exception rebinds the project grid.
        /// </summary>
        private void KeyMoveUpDown(bool goUp)
        {
            try
            {
                RadGridView radGridview = new RadGridView();
                if (radGridProjects.Focused)
                    radGridview = radGridProjects;
                else
                    radGridview = radGridLineitems;

                if (radGridview.CurrentRow != null)
                {
                    int i = radGridview.CurrentRow.Index;
                    if (i != -1)
                    {
                        i += (goUp ? -1 : 1);
                        if (i > -1 && i < radGridview.Rows.Count)
                        {
                            radGridview.ClearSelection();
                            if (radGridview.GridNavigator.SelectRow(radGridview.Rows[i]))
                            {
                                radGridview.CurrentRow.IsSelected = true;
                                radGridview.CurrentRow.IsCurrent = true;
                                if (radGridProjects.Focused)
                                {
                                    radLineitemHeaderCheckbox.Checked = false;
                                    if (radGridview.RowCount > 0)
                                    {
                                        ProjectBL.ProjectID = Convert.ToInt32(radGridview.CurrentRow.Cells["ProjectID"].Value);
                                        BindLineitemGrid();
                                        radlblProjects.Text = "Project: " + radGridview.CurrentRow.Cells["ProjectName"].Value;
                                    }
                                }
                                else
                                {
                                    if (Shared.CommonShared.IsPersonalizationCustom)
                                        BindLineitemSummaryGrid();
                                    else
                                        BindLineitemPropertyGrid();
                                }
                                // Afterwards the row at the starting index is marked selected and
                                // current again. Example: starting from row 3, Down binds for row
                                // 4 and then makes row 3 current.
                                i += (goUp ? 1 : -1);
                                radGridview.Rows[i].IsSelected = true;
                                radGridview.Rows[i].IsCurrent = true;
                                CommonAL.SetStatusText("Ready");
                            }

                        }

                    }
                }
            }
            catch
            {
                BindGrid();
            }
        }

        /// <summary>
        /// Resets the shared screen tip on every data cell, then fills it only for a Lock cell with
        /// an icon whose lock query returns a locker.
        /// </summary>
        private void radGridLineitems_ScreenTipNeeded(object sender, ScreenTipNeededEventArgs e)//Screen tip for Line item lock
        {

            GridDataCellElement gridCurrentCell = e.Item as GridDataCellElement;
            if (gridCurrentCell != null)
            {
                {
                    screenTip.CaptionLabel.Text = "";
                    screenTip.MainTextLabel.Text = "";

                    if (gridCurrentCell.ColumnInfo.Name == "Lock" && gridCurrentCell.Image != null)
                    {
                        DataTable DtLILocked = CommonBL.GetLineItemLockedStatus(Convert.ToString(gridCurrentCell.RowInfo.Cells["LineItemGUID"].Value),
                            Convert.ToInt32(gridCurrentCell.RowInfo.Cells["ProjectRevNo"].Value),
                            Convert.ToInt32(gridCurrentCell.RowInfo.Cells["RevNo"].Value));

                        if (Convert.ToString(DtLILocked.Rows[0]["LILockedBy"]) != "")
                        {
                            string Details = "Locked by : " + CommonBL.GetUserFullName(Convert.ToInt32(DtLILocked.Rows[0]["LILockedBy"])) + ",";
                            Details += " since " + Convert.ToString(DtLILocked.Rows[0]["LastLIOpenDate"]);
                            screenTip.MainTextLabel.BackColor = Color.White;
                            screenTip.MainTextLabel.BorderVisible = false;
                            screenTip.MainTextLabel.ForeColor = Color.Blue;
                            screenTip.MainTextLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
                            screenTip.UseSystemSkin = Telerik.WinControls.UseSystemSkinMode.Disabled;
                            screenTip.BackColor = Color.White;
                            screenTip.MainTextLabel.Text = Details;
                            screenTip.Font = new System.Drawing.Font("Segoe UI", 8.5f, System.Drawing.FontStyle.Bold);
                            screenTip.Size = new System.Drawing.Size(300, 50);
                            e.Item.ScreenTip = screenTip;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes only when a current project row exists.
        /// </summary>
        private void radBtnRefresh_Click(object sender, EventArgs e)
        {
            if (radGridProjects.RowCount > 0 && radGridProjects.CurrentRow != null)
            {
                Refreshgrid();
            }
        }

    
    }
}
