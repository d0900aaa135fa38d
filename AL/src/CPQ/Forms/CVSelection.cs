/*
 * Lets the user choose a trim flow-coefficient curve for a line item. It lists the service
 * conditions with their required Cv, shows the product's Cv table filtered by row type, and
 * colours each curve row by the first opening that reaches the maximum required Cv. Load builds
 * the required-Cv grid, fetches the whole Cv table and creates one drop-down per attribute, while
 * checkFormLoad holds back refiltering until AfterLoading, on first activation, selects the
 * current spec values and filters once. FilterValveSelectionGrid rebinds from a fresh copy of
 * dtCvDataWhole and then runs ClearColors and FillColors, which share colIndex and
 * PercentOpenLimit. Accepting a row with OK or a double-click writes the drop-down values and the
 * row's attribute columns into the trim component's specs and sets CommonAL.CheckTrimCvOK, and a
 * one-row grid shows a custom trim curve when CommonShared.IsCustomTrim is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AL.Common.DraviNo;
using BL.CPQ;
using BL.Common;
using DL.Common;
using Shared;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using static Shared.CommonShared;

namespace AL.CPQ.Forms
{
    public partial class CVSelection : Common.ModalForm
    {
        /// <summary>
        /// Where an attribute of the flow coefficient tables is shown
        /// (FlowCoefficient_AdditionalUIInfo.AttributeDisplayIn): 1 on the Cv selection screen.
        /// </summary>
        enum AttributeDisplayIn
        {
            Cv = 1
        }

        /// <summary>
        /// Full Cv table for the trim product, from CvData_Whole. Filtering always works on copies,
        /// so this table keeps its PO10 to PO100 column names and all its row types from one
        /// refilter to the next.
        /// </summary>
        private DataTable dtCvDataWhole;
        /// <summary>
        /// Exclusive end of the ten percent-open columns in the Cv grid, set by FillColors as the
        /// index of "10%" plus 10; for example 14 when "10%" sits at index 4. ClearColors, the
        /// selection-grid click handler and FillColors_CustomTrim read it after that.
        /// </summary>
        private int colIndex;
        /// <summary>
        /// Start offset for ClearColors, which resets cells from this index plus one.
        /// </summary>
        private int percentvalueIndex;
        /// <summary>
        /// Line item being sized; Load dereferences it at once, so the caller has to assign it
        /// before the form is shown.
        /// </summary>
        public LineItemBL LineItemBL;
        /// <summary>
        /// Component ID of the trim product in the line item; Load and AfterLoading skip the Cv
        /// table, drop-downs and spec lookups while it is not positive.
        /// </summary>
        private int modelID;
        /// <summary>
        /// Attribute IDs and their spec value IDs, indexed by the attribute's row in the drop-down
        /// build; an entry stays 0 when the attribute is skipped or its spec has no value. attID
        /// stays null until FillAttributesDropdowns builds the drop-downs, and
        /// FilterValveSelectionGrid returns at once while it is null.
        /// </summary>
        private int[] attID;
        private int[] valID;
        /// <summary>
        /// Highest percent open (80, 90 or 100) at which a curve point can count as a green match;
        /// set from the line item in LoadRadioButtons and from the radio buttons afterwards.
        /// </summary>
        private int PercentOpenLimit;
        /// <summary>
        /// Tint for the row matching the rated Cv or clicked by the user; every place that applies
        /// it skips cells already light green or yellow, so the match marks stay visible.
        /// </summary>
        private Color highlightRowColor = Color.FromArgb(166, 237, 208);

        /// <summary>
        /// While true, ddlAttributeChange_SelectedIndexChanged does nothing; AfterLoading clears it
        /// only after its single FilterValveSelectionGrid call.
        /// </summary>
        private bool checkFormLoad;

        private string AttributeName = string.Empty;
        private string AttributeValue = string.Empty;

        private int[] HideColumns;
        private int flowCharValID;
        private string strReferenceNo = string.Empty;
        /// <summary>
        /// Attribute ID to the spec's value ID (0 when unset) for every attribute column of the Cv
        /// grid; rebuilt on each FilterValveSelectionGrid and read by FillColors to find the row
        /// that matches the current specs.
        /// </summary>
        private Dictionary<int, double> AttributeValues = new Dictionary<int, double>();

        public CVSelection()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here: labels are translated, refiltering is held off, the Cv table is
        /// loaded, the percent-open radios are set before any attribute drop-down exists, and only
        /// then are the required-Cv grid and the drop-downs built; the first filter pass is left to
        /// the Activated event.
        /// </summary>
        public void CVSelection_Load(object sender, EventArgs e)
        {
            try
            {
                #region binding Labels
                Text = CommonShared.Translate("Trim/CV Selection");
                radGroupBoxShow.Text = CommonShared.Translate("Show");
                radGroupBoxLinear.Text = CommonShared.Translate("% Open");
                #endregion

                checkFormLoad = true; // Checks if form is loading, to avoid fill Grid call for each attribute
                // Starts from an empty required-Cv grid and an unbound Cv grid.
                ResetFormControls();

                btnFlowCurve.Visible = false;

                // Cv rows are always part of the filter; the other row types start unticked, and
                // radChkBoxCv is disabled further down so Cv cannot be turned off.
                radChkBoxCv.Checked = true;
                radChkBoxKv.Checked = false;
                radChkBoxFd.Checked = false;
                radChkBoxFl.Checked = false;
                radChkBoxXt.Checked = false;

                if (LineItemBL.SpecSet.Count > 0)
                {
                    // Finds the trim component ID; the Cv table and every attribute lookup below
                    // are keyed by LineItemBL.ServiceConditions.ProductID.
                    modelID = LineItemBL.GetComponentIdOfCompType((int) ProductType.Trim);
                    LineItemBL.AssignProductID(modelID);

                    if (modelID > 0)
                    {
                        // Empties any table left from an earlier load before the reference is
                        // replaced.
                        if (dtCvDataWhole != null)
                        {
                            dtCvDataWhole.Clear();
                        }
                        dtCvDataWhole = LineItemBL.CvData_Whole(LineItemBL.ServiceConditions.ProductID);
                    }
                }

                // On a first load radCvGroupBox has no drop-downs yet, so the toggle handler fired
                // by checking a radio finds no flow-characteristic value and changes nothing;
                // LoadRadioButtons therefore assigns PercentOpenLimit itself.
                LoadRadioButtons();

                if (LineItemBL.SpecSet.Count > 0)
                {
                    if (modelID > 0)
                    {
                        // Both need specs and a positive trim model ID; without them attID stays
                        // null and later filter calls return without binding anything.
                        FillRequiredCvGrid();
                        FillAttributesDropdowns(modelID);
                    }
                }

                // Defers the initial drop-down selection and the first filter pass until the form
                // is activated; the handler removes itself, so it runs once per showing.
                Activated += AfterLoading;
                radChkBoxCv.Enabled = false;

                // Fills the custom trim grid, or hides it when CommonShared.IsCustomTrim is off.
                BindCustomTrimData();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// When the form is activated, then Force to set SelectedIndex(0) For all the attribute drop downs and then call FilterValveSelectionGrid method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AfterLoading(object sender, EventArgs e)
        {
            try
            {
                // Unsubscribing first keeps later activations from overwriting the user's
                // drop-down choices.
                Activated -= AfterLoading;
                // Each drop-down's Name holds its attribute ID (set in FillAttributesDropdowns),
                // which is how the control is matched to its spec through Convert.ToInt32.
                foreach (Control ctrl in radCvGroupBox.Controls)
                {
                    if (ctrl is CsDropDown)
                    {
                        int iValueId = 0;
                        // A value is taken from the spec only when specs exist, a trim model was
                        // found, and that attribute has a positive value ID.
                        if (LineItemBL.SpecSet.Count > 0 && modelID > 0 && LineItemBL.SpecSet[(Attributes)Convert.ToInt32(ctrl.Name)] != null && LineItemBL.SpecSet[(Attributes)Convert.ToInt32(ctrl.Name)].ValueId > 0)
                        {
                            iValueId = LineItemBL.SpecSet[(Attributes)Convert.ToInt32(ctrl.Name)].ValueId;
                        }

                        if (iValueId > 0)
                        {
                            // When the spec's value ID is in the drop-down's table, the item
                            // carrying that value is selected; for items with values 0, 30, 10, 20
                            // and a spec value of 10 this is index 2. If no item value matches,
                            // index 1 is used; otherwise index 0, the blank entry, is chosen.
                            if (((DataTable)((CsDropDown)ctrl).DataSource).Select("ValueID=" + iValueId).Count() > 0)
                            {
                                int iValIndex = 1;
                                for (int iLoop = 0; iLoop < ((CsDropDown)ctrl).Items.Count; iLoop++)
                                {
                                    if (Convert.ToInt32(((CsDropDown)ctrl).Items[iLoop].Value) == iValueId)
                                    {
                                        iValIndex = iLoop;
                                        break;
                                    }
                                }
                                ((CsDropDown)ctrl).SelectedIndex = iValIndex;
                            }
                            else
                            {
                                ((CsDropDown)ctrl).SelectedIndex = 0;
                            }
                        }
                        else
                        {
                            ((CsDropDown)ctrl).SelectedIndex = 0;
                        }
                    }
                }
                // One filter and colour pass with all drop-downs set; checkFormLoad is cleared
                // only afterwards, so the selections made above did not each start their own pass.
                FilterValveSelectionGrid();
                checkFormLoad = false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Clears all the controls in the form
        /// </summary>
        private void ResetFormControls()
        {
            try
            {
                radGridViewSelection.Rows.Clear();
                radGridViewValveSelectionCv.DataSource = null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Adds dynamic combo boxes to the Form based on the PM Attributes
        /// </summary>
        private void FillAttributesDropdowns(Int32 ModelID)
        {
            try
            {
                DataTable dtAttributes;
                // PM and SM attribute lists are combined into dtAttributeCV; the SM rows are
                // merged only when the PM copy has rows, and both source tables are disposed after
                // the merge.
                DataTable dtCvAttributePM = CommonBL.GetAttributesPM(LineItemBL.ServiceConditions.ProductID);
                DataTable dtCvAttributeSM = CommonBL.GetAttributesSM(LineItemBL.ServiceConditions.ProductID);
                DataTable dtAttributeCV = dtCvAttributePM.Copy();

                using (dtCvAttributePM)
                {
                    using (dtCvAttributeSM)
                    {
                        if (dtAttributeCV != null && dtAttributeCV.Rows.Count > 0)
                        {
                            dtAttributeCV.Merge(dtCvAttributeSM);
                        }
                    }
                }

                // Allowed AttributeID/ValueID pairs come from two sources, the Cv tree data and
                // the flow-coefficient sizing master rows for this product, and are merged into
                // dtAttributes below.
                DataTable dtSelectionAttributes = CommonBL.getCvTreeData(LineItemBL.ServiceConditions.ProductID);
                DataTable dtFlowCoeffAttributes = new DataTable();

                // Only sizing master rows of this product are taken; dtFlowCoeffAttributes stays a
                // new empty table when none match.
                DataRow[] dtRows = CommonShared.dtFlowCoefficient_SizingMaster.Select(string.Concat("ProductID = ", LineItemBL.ServiceConditions.ProductID));
                if (dtRows.Count() > 0)
                {
                    dtFlowCoeffAttributes = dtRows.CopyToDataTable();
                }

                // Keeping just the two key columns lets rows from both sources merge into one
                // table of allowed pairs.
                string[] columnNames = new string[] {"AttributeID", "ValueID"};
                dtAttributes = new DataView(dtSelectionAttributes).ToTable(false, columnNames);

                DataTable dtAttributes2 = new DataView(dtFlowCoeffAttributes).ToTable(false, columnNames);

                if (dtAttributes != null && dtAttributes.Rows.Count > 0)
                {
                    dtAttributes.Merge(dtAttributes2);
                    dtAttributes2.Dispose();
                }

                // Builds a DataTable filter from the attributes whose AttributeDisplayIn is Cv:
                // each ID is appended with a leading comma, so IDs 5 and 7 give "AttributeId IN
                // (,5,7", then "(," becomes "(" and ")" closes it, giving "AttributeId IN (5,7)".
                DataTable dtSortOrder = CommonBL.getTrimCv_AdditionalUIInfo(LineItemBL.ServiceConditions.ProductID);

                string sAttributeIDs = "AttributeId IN (";

                if (dtSortOrder != null)
                {
                    using (dtSortOrder)
                    {
                        for (int iLoop = 0; iLoop < dtSortOrder.Rows.Count; iLoop++)
                        {
                            if (Convert.ToInt32(dtSortOrder.Rows[iLoop]["AttributeDisplayIn"]) == (int) AttributeDisplayIn.Cv)
                            {
                                sAttributeIDs = sAttributeIDs + "," + dtSortOrder.Rows[iLoop]["AttributeId"];
                            }

                        }
                        sAttributeIDs = sAttributeIDs.Replace("(,", "(");
                        sAttributeIDs = sAttributeIDs + ")";
                    }
                }

                if (dtAttributes != null && dtAttributes.Rows.Count > 0)
                {
                    using (dtAttributes)
                    {
                        // Keeps distinct rows only, comparing every column, so an attribute listed
                        // identically in PM and SM appears once.
                        dtAttributeCV = dtAttributeCV.DefaultView.ToTable(true);

                        if (dtAttributeCV == null || dtAttributeCV.Rows.Count <= 0)
                        {
                            return;
                        }

                        // "AttributeId IN ()" is 17 characters, so a longer string means at least
                        // one Cv attribute was listed; only then are rows narrowed to those IDs
                        // and ordered by AttributeOrder. With no sort-order table the string stays
                        // 16 characters and all attributes are kept in their existing order.
                        if (sAttributeIDs.Length > 17)
                        {
                            DataRow[] rows = dtAttributeCV.Select(sAttributeIDs, "AttributeOrder");
                            dtAttributeCV = rows.CopyToDataTable();
                        }

                        // Labels sit at x 50 and drop-downs 160 further right at x 210; rows start
                        // at y 24 and move down 28 per added attribute, so the third drop-down
                        // lands at y 80.
                        int topLocation = 24;
                        int topLocationSpacing = 28;
                        int leftLocation = 50;
                        int leftLocationSpacing = 160;

                        // Sized to the attribute row count and indexed by iLoop, so entries for
                        // skipped or unset attributes remain 0.
                        attID = new int[dtAttributeCV.Rows.Count];
                        valID = new int[dtAttributeCV.Rows.Count];

                        radCvGroupBox.Text = CommonShared.GetString(ModelID);
                        // Removes the labels and drop-downs of a previous build before new ones
                        // are added.
                        radCvGroupBox.Controls.Clear();
                        foreach (Control ctrl in radCvGroupBox.Controls)
                        {
                            if (!(ctrl is RadButton))
                            {
                                radCvGroupBox.Controls.Remove(ctrl);
                            }
                        }

                        // Holds attribute IDs already given a drop-down so a repeated ID in
                        // dtAttributeCV gets no second one; its slots start at 0.
                        int[] attributes = new int[dtAttributeCV.Rows.Count];
                        for (int iLoop = 0; iLoop < dtAttributeCV.Rows.Count; iLoop++)
                        {
                            if (!attributes.Contains(Convert.ToInt32(dtAttributeCV.Rows[iLoop][0])))
                            {
                                attributes[iLoop] = Convert.ToInt32(dtAttributeCV.Rows[iLoop][0]);

                                RadLabel lblAttributeName = new RadLabel();
                                lblAttributeName.Text = CommonShared.GetString(Convert.ToInt32(dtAttributeCV.Rows[iLoop][0]));
                                lblAttributeName.Location = new Point(leftLocation, topLocation);
                                lblAttributeName.Name = "lblAttributeName" + (iLoop + 1);
                                lblAttributeName.Size = new System.Drawing.Size(26, 18);

                                CsDropDown ddlAttr = new CsDropDown();
                                ddlAttr.BeginInit();
                                ddlAttr.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;

                                ddlAttr.Location = new Point(leftLocation + leftLocationSpacing, topLocation);
                                // The attribute ID as control name is the key that AfterLoading,
                                // SetSpecValue and getFlowCharValID parse back, so the name must
                                // stay numeric.
                                ddlAttr.Name = Convert.ToInt32(dtAttributeCV.Rows[iLoop][0]).ToString();
                                ddlAttr.Size = new System.Drawing.Size(200, 24);
                                ddlAttr.TabIndex = (iLoop + 1);
                                ddlAttr.Text = "ddlAttr" + (iLoop + 1);
                                // Fires on every selection change, but the handler refilters only
                                // once checkFormLoad is false.
                                ddlAttr.SelectedIndexChanged += ddlAttributeChange_SelectedIndexChanged;

                                ddlAttr.EndInit();

                                #region Load combobox with sorted data

                                // An attribute gets a label and drop-down only if dtAttributes
                                // lists at least one allowed value for it; otherwise layout and
                                // attID/valID are left untouched for that row.
                                if (dtAttributes.Select(string.Concat("AttributeID=", Convert.ToInt32(dtAttributeCV.Rows[iLoop][0]))).Count() > 0)
                                {
                                    // Distinct ValueIDs allowed for this attribute.
                                    DataTable dtValIdDx = dtAttributes.Select(string.Concat("AttributeID=", Convert.ToInt32(dtAttributeCV.Rows[iLoop][0]))).CopyToDataTable().DefaultView.ToTable(true, "ValueID");

                                    // Master value sequence for the attribute at the project date
                                    // and location; the join below keeps the master order but
                                    // takes only values also present in dtValIdDx, projecting the
                                    // dtValIdDx row with its ValueID column.
                                    DataTable dtMaster = CommonBL.getValueID_Sequence(ModelID, Convert.ToInt32(dtAttributeCV.Rows[iLoop][0]), LineItemBL.ProjectBL.ProjectDate, LineItemBL.LocationID);

                                    using (dtValIdDx)
                                    {
                                        using (dtMaster)
                                        {
                                            DataTable dtFilteredData =
                                                dtMaster.AsEnumerable().Join(dtValIdDx.AsEnumerable(), dr1 => dr1.Field<Int32>("ValueID"), j => j.Field<Int32>("ValueID"), (dr1, j) => j).
                                                    CopyToDataTable();

                                            using (dtFilteredData)
                                            {
                                                // DisplayName backs the drop-down's DisplayMember
                                                // and is filled with translated value names below.
                                                if (!dtFilteredData.Columns.Contains("DisplayName"))
                                                {
                                                    dtFilteredData.Columns.Add("DisplayName");
                                                }

                                                // Snapshot of the ordered values, read while
                                                // dtFilteredData itself is rewritten row by row.
                                                DataTable _SortedTable = new DataTable();
                                                _SortedTable = dtFilteredData.Copy();

                                                using (_SortedTable)
                                                {
                                                    // Shifts every value down one row and puts a blank
                                                    // item with ValueID 0 first. At i 0 an extra row is
                                                    // appended, which raises Rows.Count, so the loop
                                                    // also reaches the new last row. Example: ordered
                                                    // values 30, 10, 20 become rows (0, ""), (30, name),
                                                    // (10, name), (20, name).
                                                    for (int i = 0; i < dtFilteredData.Rows.Count; i++)
                                                    {
                                                        if (i == 0)
                                                        {
                                                            dtFilteredData.Rows.Add(dtFilteredData.NewRow());
                                                            dtFilteredData.Rows[i]["DisplayName"] = "";
                                                            dtFilteredData.Rows[i]["ValueID"] = "0";
                                                        }
                                                        else
                                                        {
                                                            dtFilteredData.Rows[i]["ValueID"] = Convert.ToString(Convert.ToInt32(_SortedTable.Rows[i - 1][0]));
                                                            dtFilteredData.Rows[i]["DisplayName"] = CommonShared.GetString(Convert.ToInt32(_SortedTable.Rows[i - 1][0]));
                                                        }
                                                    }
                                                }
                                                // Bound only after the rows are rewritten, so the
                                                // list shows the blank item first and index 0 means
                                                // no value.
                                                ddlAttr.DisplayMember = "DisplayName";
                                                ddlAttr.ValueMember = "ValueID";
                                                ddlAttr.DataSource = dtFilteredData;
                                            }
                                        }
                                    }
                                    radCvGroupBox.Controls.Add(lblAttributeName);
                                    radCvGroupBox.Controls.Add(ddlAttr);
                                    // Only attributes that received a drop-down move the next row
                                    // down.
                                    topLocation = topLocation + topLocationSpacing;

                                    #endregion

                                    // Records the attribute and its spec value in attID/valID when
                                    // the spec has a positive value ID.
                                    if (LineItemBL.SpecSet.Count > 0 && modelID > 0 && LineItemBL.SpecSet[(Attributes)Convert.ToInt32(dtAttributeCV.Rows[iLoop][0])] != null)
                                    {
                                        if (LineItemBL.SpecSet[(Attributes)Convert.ToInt32(dtAttributeCV.Rows[iLoop][0])].ValueId > 0)
                                        {
                                            attID[iLoop] = Convert.ToInt32(dtAttributeCV.Rows[iLoop][0]);
                                            valID[iLoop] = LineItemBL.SpecSet[(Attributes)Convert.ToInt32(dtAttributeCV.Rows[iLoop][0])].ValueId;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                radGridViewValveSelectionCv.MasterTemplate.Refresh();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fills the "Attribute N/A Driving Condition Grid" on the Form
        /// </summary>
        public void FillRequiredCvGrid()
        {
            try
            {
                radGridViewSelection.Rows.Clear();
                // One row per existing service condition whose Cv is above 0 after rounding to two
                // decimals; Cv 0.004 rounds to 0 and is left out, while 12.3456 is listed as
                // 12.35.
                for (int iLoop = 0; iLoop < Shared.CommonShared.MaxServiceConditions; iLoop++)
                {
                    if (LineItemBL.ServiceConditions[iLoop].ServiceConditionExist && (Math.Round(LineItemBL.ServiceConditions[iLoop].Cv, 2) > 0))
                    {

                        radGridViewSelection.Rows.Add(1, LineItemBL.ServiceConditions[iLoop].CondName, Math.Round(LineItemBL.ServiceConditions[iLoop].Cv, 2));
                    }

                }
                // Every row is marked with 1 and its name and Cv cells locked; the marker column
                // is then hidden.
                for (int iLoop = 0; iLoop < radGridViewSelection.Rows.Count; iLoop++)
                {
                    radGridViewSelection.Rows[iLoop].Cells[0].Value = 1;
                    radGridViewSelection.Rows[iLoop].Cells[1].ReadOnly = true;
                    radGridViewSelection.Rows[iLoop].Cells[2].ReadOnly = true;
                }
                radGridViewSelection.Columns[0].IsVisible = false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// load percentopen redio buttons
        /// </summary>
        private void LoadRadioButtons()
        {
            // Maps the stored limit to one radio and to PercentOpenLimit; any other stored value
            // checks no radio and leaves PercentOpenLimit as it was.
            if (LineItemBL.ServiceConditions.limitPercentOpen == Convert.ToInt32(PercentOpen.Pct100))
            {
                rbpercentopen100.IsChecked = true;
                PercentOpenLimit = 100;
            }
            else if (LineItemBL.ServiceConditions.limitPercentOpen == Convert.ToInt32(PercentOpen.Pct90))
            {
                rbpercentopen90.IsChecked = true;
                PercentOpenLimit = 90;
            }
            else if (LineItemBL.ServiceConditions.limitPercentOpen == Convert.ToInt32(PercentOpen.Pct80))
            {
                rbpercentopen80.IsChecked = true;
                PercentOpenLimit = 80;
            }
        }

        public void BindCustomTrimData()
        {
            // Custom trim mode shrinks the Cv grid from 444 to 407 pixels and places the custom
            // grid 10 pixels below it: with the grid's top at 9 that is 9 + 407 + 10 = 426.
            radGridViewValveSelectionCv_Custom.DataSource = null;
            if (!Shared.CommonShared.IsCustomTrim)
            {
                this.radGridViewValveSelectionCv.Height = 444;
                this.radGridViewValveSelectionCv_Custom.Visible = false;
                return;
            }

            this.radGridViewValveSelectionCv.Height = 407;
            this.radGridViewValveSelectionCv_Custom.Visible = true;
            int loc = this.radGridViewValveSelectionCv.Location.Y + this.radGridViewValveSelectionCv.Height + 10;
            this.radGridViewValveSelectionCv_Custom.Location = new Point(11, loc);

            // PM and SM attribute tables of the trim component are stored in the shared
            // CommonShared fields for use elsewhere.
            Shared.CommonShared.dtAttrIDForCVDataPM = CommonBL.GetAttributesPM(LineItemBL.GetComponentIdOfCompType((int)(Shared.CommonShared.ProductType.Trim)));
            Shared.CommonShared.dtAttrIDForCVDataSM = CommonBL.GetAttributesSM(LineItemBL.GetComponentIdOfCompType((int)(Shared.CommonShared.ProductType.Trim)));


            // Value ID of REFATTGGROUP5 passed to GetCvData; 0 when that spec is missing.
            Int32 refedntyValveBody = 0;
            if (LineItemBL.SpecSet[Shared.CommonShared.Attributes.REFATTGGROUP5] != null)
            {
                refedntyValveBody = LineItemBL.SpecSet[Shared.CommonShared.Attributes.REFATTGGROUP5].ValueId;
            }

            DataTable dtData = new DataTable();
            // Fetches the curve row for the trim component using the line item's flow-coefficient
            // line and reference numbers.
            DataTable dtCurveValues = LineItemBL.ServiceConditions.GetCvData(LineItemBL.GetComponentIdOfCompType((int)ProductType.Trim), LineItemBL.LineNum_FlowCoefficient, LineItemBL.ReferenceNum_FlowCoefficient, (int)Attributes.PO100, refedntyValveBody);

            double[] CurveValues = new double[10];

            // Cage unless the trim component's parent product is Degree, checked only when
            // components exist and the DBQTYGROUP4 value names a component; the result decides
            // whether the curve is converted.
            int productid_MAT = (int)DL.Common.Types.Model.Cage;

            if (LineItemBL.Components.Count > 0)
            {
                if (LineItemBL.Components[LineItemBL.SpecSet[Attributes.DBQTYGROUP4].ValueId] != null)
                {
                    int _ID = LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(ProductType.Trim));
                    if (LineItemBL.Components[_ID].ParentProductID == (int)DL.Common.Types.Model.Degree)
                    {
                        productid_MAT = (int)DL.Common.Types.Model.Degree;
                    }
                    else
                    {
                        productid_MAT = (int)DL.Common.Types.Model.Cage;
                    }
                }
            }

            DataTable dtCurveValuesTemp = new DataTable();
            // A Degree curve with a positive PO100 value is converted in place by
            // LineItemBL.convertDegreeToPercent before its points are read.
            if (dtCurveValues != null && dtCurveValues.Rows.Count > 0 && productid_MAT == (int)Types.Model.Degree &&
                    dtCurveValues.Columns.Contains(Attributes.PO100.ToString()) && Convert.ToDouble(dtCurveValues.Rows[0][Attributes.PO100.ToString()]) > 0)
            {
                LineItemBL.convertDegreeToPercent(ref dtCurveValues);
            }

            if (dtCurveValues != null && dtCurveValues.Rows.Count > 0)
            {

                // Names are built as "PO" + n + 0, which concatenates as text: n 1 gives "PO10"
                // and n 10 gives "PO100", so CurveValues[n - 1] holds the point for n × 10 percent
                // open.
                for (int n = 1; n <= dtCurveValues.Columns.Count; n++)
                {
                    if (dtCurveValues.Rows[0]["PO" + n + 0] != null)
                        CurveValues[n - 1] = Convert.ToDouble(dtCurveValues.Rows[0]["PO" + n + 0]);
                }
            }
            else
            {
                // No curve row leaves ten zero points.
                CurveValues = new double[10];
            }

            // One column labelled with the PO100 text and ten rows of points rounded to three
            // decimals; transposing turns it into one row of ten columns named "0" to "9".
            dtData.Columns.AddRange(new DataColumn[] { new DataColumn(CommonShared.GetString(CommonShared.CurrentLanguage, (int)(Attributes.PO100)), typeof(float)) });

            for (int n = 0; n < 10; n++)
            {
                dtData.Rows.Add(new object[] { Math.Round(CurveValues[n], 3) });
            }


            // Three text columns for trim size, body size and the DBLVALUE attribute are inserted
            // at ordinals 0 to 2, moving the curve columns "0" to "9" to indexes 3 to 12.
            string Attr1 = CommonShared.GetString(CommonShared.CurrentLanguage, Convert.ToInt32(Attributes.TRIMSIZENUM3));
            string Attr2 = CommonShared.GetString(CommonShared.CurrentLanguage, Convert.ToInt32(Attributes.BODYSIZENUM3));
            string Attr3 = CommonShared.GetString(CommonShared.CurrentLanguage, Convert.ToInt32(Attributes.DBLVALUE));

            DataTable dtTransposedTable = GenerateTransposedTable(dtData).Copy();
            dtTransposedTable.Columns.Add(Attr1, typeof(string));
            dtTransposedTable.Columns[Attr1].SetOrdinal(0);
            dtTransposedTable.Columns.Add(Attr2, typeof(string));
            dtTransposedTable.Columns[Attr2].SetOrdinal(1);
            dtTransposedTable.Columns.Add(Attr3, typeof(string));
            dtTransposedTable.Columns[Attr3].SetOrdinal(2);

            if (dtTransposedTable != null && dtTransposedTable.Rows.Count > 0)
            {
                // These cells are addressed by the names "Valve Size" and "Port Size", so they
                // resolve only when the translated TRIMSIZENUM3 and BODYSIZENUM3 labels read
                // exactly that; the third cell uses the GetString(61881) text as its column name.
                dtTransposedTable.Rows[0]["Valve Size"] = LineItemBL.SpecSet[Attributes.TRIMSIZENUM3].ValueStr;
                dtTransposedTable.Rows[0]["Port Size"] = LineItemBL.SpecSet[Attributes.BODYSIZENUM3].ValueStr;

                if (LineItemBL.SpecSet[Attributes.DBLVALUE] != null)
                {
                    dtTransposedTable.Rows[0][CommonShared.GetString(61881)] = LineItemBL.SpecSet[Attributes.DBLVALUE].ValueStr;
                }
                else
                {
                    dtTransposedTable.Rows[0][CommonShared.GetString(61881)] = "";
                }

                this.radGridViewValveSelectionCv_Custom.ShowColumnHeaders = false;
                this.radGridViewValveSelectionCv_Custom.DataSource = dtTransposedTable;

                this.radGridViewValveSelectionCv_Custom.Height = 30;

                // With the designer width of 933 the text columns share 933 - 503 - 10 - 2 = 418
                // pixels; curveColCount is 13 - 10 = 3, so columns 0 to 2 get 139 pixels each and
                // every curve column gets 50.
                int colWidth = this.radGridViewValveSelectionCv_Custom.Width - 503 - 10 - (1 * 2);

                int curveColCount = this.radGridViewValveSelectionCv_Custom.ColumnCount - 10;

                int each_ColWidth = colWidth / curveColCount;
                for (int i = 0; i < this.radGridViewValveSelectionCv_Custom.ColumnCount; i++)
                {
                    if (i > 2)
                    {
                        this.radGridViewValveSelectionCv_Custom.Columns[i].Width = 50;
                    }
                    else
                    {
                        this.radGridViewValveSelectionCv_Custom.Columns[i].Width = each_ColWidth;
                    }

                }
            }
            // Resets and then recolours the custom curve against the maximum required Cv, and may
            // select it as the rated row.
            ClearColors_CustomTrim();
            FillColors_CustomTrim();
        }

        /// <summary>
        /// Swaps rows and columns: input row r becomes an output column named r ("0", "1", ...),
        /// and input column c becomes output row c, with every value turned into a string. A table
        /// of 10 rows and 1 column yields 1 row with 10 columns.
        /// </summary>
        private DataTable GenerateTransposedTable(DataTable inputTable)
        {
            DataTable outputTable = new DataTable();

            // Add columns by looping rows, named by their position
            int colNumber = 0;
            foreach (DataRow inputRow in inputTable.Rows)
            {
                string newColName = Convert.ToString(colNumber++);
                outputTable.Columns.Add(newColName);
            }

            // Add rows by looping columns        
            for (int rCount = 0; rCount <= inputTable.Columns.Count - 1; rCount++)
            {
                DataRow newRow = outputTable.NewRow();

                for (int cCount = 0; cCount <= inputTable.Rows.Count - 1; cCount++)
                {
                    string colValue = inputTable.Rows[cCount][rCount].ToString();
                    newRow[cCount] = colValue;
                }
                outputTable.Rows.Add(newRow);
            }

            return outputTable;
        }

        /// <summary>
        /// Colours the custom curve row the same way FillColors colours Cv rows, then may derive
        /// ratedCV from the body size text and select the row whose 100% point equals it.
        /// </summary>
        public void FillColors_CustomTrim()
        {
            bool exit = false;
            bool breakout = false;

            // Index of the first curve column, 3 after the three text columns were inserted.
            int IndexOf10 = this.radGridViewValveSelectionCv_Custom.Columns.IndexOf("0");

            for (int i = 0; i < this.radGridViewValveSelectionCv_Custom.Rows.Count; i++)
            {
                exit = false;

                // Without a positive maximum required Cv nothing is coloured and the loop stops.
                if (LineItemBL.ServiceConditions.maxCV <= 0)
                {
                    break;
                }

                // Columns "0" to "9" stand for 10% to 100% by (name + 1) × 10, so "7" is 80%. The
                // first point at or above the formatted maxCV within PercentOpenLimit turns light
                // green and later qualifying points are cleared. Example: limit 80, maxCV 50,
                // points 5, 10, 18, 27, 38, 49, 58, 70, 82, 95 give green at column "6" (70%).
                for (int j = 3; j < this.radGridViewValveSelectionCv_Custom.Columns.Count; j++)
                {
                    if (Convert.ToDouble(CommonBL.SetCvStrokeFormat(LineItemBL.ServiceConditions.maxCV)) <= Convert.ToDouble(this.radGridViewValveSelectionCv_Custom.Rows[i].Cells[j].Value))
                    {
                        if (!exit)
                        {

                            if ((Convert.ToInt32(this.radGridViewValveSelectionCv_Custom.Columns[j].Name.Replace('%', ' ').Trim()) + 1) * 10 <= PercentOpenLimit)
                            {
                                this.radGridViewValveSelectionCv_Custom.Rows[i].Cells[j].Style.CustomizeFill = true;
                                this.radGridViewValveSelectionCv_Custom.Rows[i].Cells[j].Style.BackColor = Color.LightGreen;
                                exit = true;
                                this.radGridViewValveSelectionCv_Custom.Rows[i].Cells[j].Style.ForeColor = Color.Black;
                            }
                        }
                        else
                        {
                            this.radGridViewValveSelectionCv_Custom.Rows[i].Cells[j].Style.CustomizeFill = true;
                            this.radGridViewValveSelectionCv_Custom.Rows[i].Cells[j].Style.BackColor = Color.Empty;
                        }
                    }
                    else
                    {
                        this.radGridViewValveSelectionCv_Custom.Rows[i].Cells[j].Style.CustomizeFill = true;
                        this.radGridViewValveSelectionCv_Custom.Rows[i].Cells[j].Style.BackColor = Color.Empty;
                    }
                }

                // With no green point, the yellow and red passes run from the first curve column
                // up to colIndex, the bound FillColors set for the main grid.
                if (!exit)
                {
                    breakout = false;
                    for (int j = IndexOf10; j < colIndex; j++)
                    {
                        if (
                            !breakout && this.radGridViewValveSelectionCv_Custom.Rows[i].Cells[j] != null &&
                            Convert.ToDouble(CommonBL.SetCvStrokeFormat(LineItemBL.ServiceConditions.maxCV)) <= Convert.ToDouble(this.radGridViewValveSelectionCv_Custom.Rows[i].Cells[j].Value) &&
                            Convert.ToInt32(this.radGridViewValveSelectionCv_Custom.Columns[j].Name.Replace('%', ' ').Trim()) <= 100
                            )
                        {
                            this.radGridViewValveSelectionCv_Custom.Rows[i].Cells[j].Style.CustomizeFill = true;
                            this.radGridViewValveSelectionCv_Custom.Rows[i].Cells[j].Style.BackColor = Color.Yellow;
                            int LineNum = Convert.ToInt32(this.radGridViewValveSelectionCv_Custom.Rows[i].Cells["LineNum"].Value);
                            this.radGridViewValveSelectionCv_Custom.Rows[i].Cells[j].Style.ForeColor = Color.Black;
                            this.radGridViewValveSelectionCv_Custom.Rows[i].Cells["IsValid"].Value = true;
                            breakout = true;
                        }
                    }
                    if (!breakout)
                    {
                        for (int j = IndexOf10; j < colIndex; j++)
                        {
                            if (this.radGridViewValveSelectionCv_Custom.Rows[i].Cells[j] != null)
                            {
                                this.radGridViewValveSelectionCv_Custom.Rows[i].Cells[j].Style.ForeColor = Color.Red;
                                this.radGridViewValveSelectionCv_Custom.Rows[i].Cells[j].Style.CustomizeFill = true;
                                this.radGridViewValveSelectionCv_Custom.Rows[i].Cells[j].Style.BackColor = Color.Empty;
                            }
                            if (this.radGridViewValveSelectionCv_Custom.Rows[i].Cells["IsValid"] != null)
                            {
                                this.radGridViewValveSelectionCv_Custom.Rows[i].Cells["IsValid"].Value = false;
                            }
                        }
                    }
                }
                else
                {
                    // A row with a green point gets black text in every curve column.
                    for (int j = IndexOf10; j < this.radGridViewValveSelectionCv_Custom.Columns.Count; j++)
                    {
                        this.radGridViewValveSelectionCv_Custom.Rows[i].Cells[j].Style.ForeColor = Color.Black;
                    }
                }
            }
            // Drops the grid's default current row and selection before the rated-Cv row is chosen
            // below.
            this.radGridViewValveSelectionCv_Custom.MasterTemplate.Refresh();
            this.radGridViewValveSelectionCv_Custom.CurrentRow = null;
            this.radGridViewValveSelectionCv_Custom.ClearSelection();


            // With no service condition and a body material chosen, ratedCV is read from the body
            // size text: '*' and '"' are blanked, the part after the first '/' is taken and cut at
            // '['. Example: 2" / 45 [A] becomes "45".
            if (!LineItemBL.ServiceConditions.Exists(x => x.ServiceConditionExist) && LineItemBL.SpecSet[Shared.CommonShared.Attributes.BODYMATERIAL] != null &&
                LineItemBL.SpecSet[Shared.CommonShared.Attributes.BODYMATERIAL].ValueId > 0)
            {
                string valueStr = LineItemBL.SpecSet[Shared.CommonShared.Attributes.BODYSIZENUM3].ValueStr;
                if (valueStr.ToUpper() != "OTHER" && valueStr.Trim() != "")
                {
                    if (valueStr.Contains("*"))
                    {
                        valueStr = valueStr.Replace('*', ' ');
                        valueStr = valueStr.Trim();
                    }

                    if (valueStr.Contains("\""))
                    {
                        valueStr = valueStr.Replace('"', ' ');
                        valueStr = valueStr.Trim();
                    }

                    string _val = valueStr.Split('/')[1].Trim();
                    valueStr = _val.Split('[')[0].Trim();

                    double ratedCV = 0;

                    // Dots become the current culture's decimal separator so "4.5" also parses
                    // where the separator is a comma; ratedCV changes only when parsing succeeds.
                    if (double.TryParse(valueStr.Replace(".",System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out ratedCV))
                    {
                        LineItemBL.ServiceConditions.ratedCV = ratedCV;
                    }
                }
            }

            // Selects the first row whose column "9" (100% open) equals ratedCV exactly; when a
            // "Valve Size" cell exists its text must also match the trim size, and that row's
            // uncoloured cells get highlightRowColor.
            for (int rowIndex = 0; rowIndex < this.radGridViewValveSelectionCv_Custom.Rows.Count; rowIndex++)
            {
                if (LineItemBL.ServiceConditions.ratedCV == Convert.ToDouble(this.radGridViewValveSelectionCv_Custom.Rows[rowIndex].Cells["9"].Value))
                {
                    if (this.radGridViewValveSelectionCv_Custom.Rows[rowIndex].Cells["Valve Size"] != null)
                    {
                        if (CommonShared.GetString(LineItemBL.SpecSet[Attributes.TRIMSIZENUM3].ValueId) == Convert.ToString(this.radGridViewValveSelectionCv_Custom.Rows[rowIndex].Cells["Valve Size"].Value))
                        {
                            this.radGridViewValveSelectionCv_Custom.Rows[rowIndex].IsSelected = true;
                            this.radGridViewValveSelectionCv_Custom.Rows[rowIndex].IsCurrent = true;
                            if (this.radGridViewValveSelectionCv_Custom.Rows[rowIndex] != null)
                            {
                                this.radGridViewValveSelectionCv_Custom.Rows[rowIndex].EnsureVisible();
                            }
                            for (int j = 0; j < this.radGridViewValveSelectionCv_Custom.Columns.Count; j++)
                            {
                                if (!(this.radGridViewValveSelectionCv_Custom.Rows[rowIndex].Cells[j].Style.BackColor == Color.LightGreen) && !(this.radGridViewValveSelectionCv_Custom.Rows[rowIndex].Cells[j].Style.BackColor == Color.Yellow))
                                {
                                    this.radGridViewValveSelectionCv_Custom.Rows[rowIndex].Cells[j].Style.BackColor = highlightRowColor;
                                }
                            }
                            return;
                        }
                    }
                    else
                    {
                        this.radGridViewValveSelectionCv_Custom.Rows[rowIndex].IsSelected = true;
                        this.radGridViewValveSelectionCv_Custom.Rows[rowIndex].IsCurrent = true;
                        if (this.radGridViewValveSelectionCv_Custom.Rows[rowIndex] != null)
                        {
                            this.radGridViewValveSelectionCv_Custom.Rows[rowIndex].EnsureVisible();
                        }
                        return;
                    }
                }
            }

        }

        /// <summary>
        /// Resets text to black and fill to empty from column index 4 to the end of each row, so
        /// the column at index 3 keeps its styling.
        /// </summary>
        public void ClearColors_CustomTrim()
        {
            for (int i = 0; i < this.radGridViewValveSelectionCv_Custom.Rows.Count; i++)
            {
                for (int j = 4; j < this.radGridViewValveSelectionCv_Custom.Columns.Count; j++)
                {
                    if (this.radGridViewValveSelectionCv_Custom.Rows.Count > 0)
                    {
                        this.radGridViewValveSelectionCv_Custom.Rows[i].Cells[j].Style.ForeColor = Color.Black;
                        this.radGridViewValveSelectionCv_Custom.Rows[i].Cells[j].Style.CustomizeFill = true;
                        this.radGridViewValveSelectionCv_Custom.Rows[i].Cells[j].Style.BackColor = Color.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Filters the Valve Selection Grid for the selected attribute values
        /// </summary>
        private void FilterValveSelectionGrid()
        {
            // sColName is the heading of the column holding each row's type; the filter compares
            // it with translated type names.
            string sColName = CommonShared.GetString(9042);
            string sFilterExp = "";

            if (attID == null)
            {
                return;
            }

            HideColumns = new int[attID.Length];
            // Works on a copy because RenamePOColumns renames and extends the table in place;
            // dtCvDataWhole keeps its original columns for the next call.
            DataTable dtCvGrid_temp = dtCvDataWhole.Copy();
            using (dtCvGrid_temp)
            {
                radGridViewValveSelectionCv.DataSource = null;
                // The unfiltered copy is bound first, so with no rows the grid still has its
                // columns when the method returns.
                radGridViewValveSelectionCv.DataSource = RenamePOColumns(dtCvGrid_temp);

                if (dtCvGrid_temp.Rows.Count <= 0)
                {
                    return;
                }
                sFilterExp = "";

                // The Cv type is always included and each ticked checkbox ORs in its own row type;
                // with Kv ticked the expression reads: type column = 'text of string 8006' OR type
                // column = 'text of string 8005'.
                sFilterExp = sColName + " = '" + CommonShared.GetString(8006) + "'";
                if (radChkBoxKv.Checked)
                {
                    sFilterExp = sFilterExp + " OR " + sColName + " = '" + CommonShared.GetString(8005) + "'";
                }
                if (radChkBoxFl.Checked)
                {
                    sFilterExp = sFilterExp + " OR " + sColName + " = '" + CommonShared.GetString(8008) + "'";
                }
                if (radChkBoxFd.Checked)
                {
                    sFilterExp = sFilterExp + " OR " + sColName + " = '" + CommonShared.GetString(8007) + "'";
                }
                if (radChkBoxXt.Checked)
                {
                    sFilterExp = sFilterExp + " OR " + sColName + " = '" + CommonShared.GetString(8009) + "'";
                }

                DataRow[] dtRows = dtCvGrid_temp.Select(sFilterExp);

                DataTable dtCvGrid = dtRows.CopyToDataTable();

                using (dtCvGrid)
                {
                    radGridViewValveSelectionCv.DataSource = null; // To reflect column visibility changes in datagridview
                    radGridViewValveSelectionCv.DataSource = RenamePOColumns(dtCvGrid);
                }
            }
            // Rebuilt from the current specs for the newly bound columns.
            AttributeValues.Clear();

            int i = 0;
            // Every column is made visible again; those whose names end with LineItemBL.strID are
            // attribute columns, whose prefix is parsed as the attribute ID, its spec value
            // recorded, and the column hidden. i counts them for the width calculation.
            foreach (GridViewDataColumn col in this.radGridViewValveSelectionCv.Columns)
            {
                col.IsVisible = true;
                if (col.Name.EndsWith(LineItemBL.strID))
                {
                    int iValId = 0;
                    int iAttrId = Convert.ToInt32(col.Name.TrimEnd(LineItemBL.strID.ToCharArray()));
                    CommonShared.GetString(CommonShared.CurrentLanguage, iAttrId);

                    if (LineItemBL.SpecSet.Count > 0)
                    {
                        if (LineItemBL.SpecSet[(Attributes)iAttrId] != null && LineItemBL.SpecSet[(Attributes)iAttrId].ValueId > 0)
                        {
                            iValId = LineItemBL.SpecSet[(Attributes)iAttrId].ValueId;
                        }
                    }
                    AttributeValues.Add(iAttrId, iValId);
                    col.IsVisible = false;
                    i++;
                }
            }

            // Bookkeeping columns are hidden but kept, since FillColors and SetSpecValue read
            // LineNum, IsValid and the attribute columns by name.
            radGridViewValveSelectionCv.Columns["MasterSeq"].IsVisible = false;
            radGridViewValveSelectionCv.Columns["LineNum"].IsVisible = false;
            radGridViewValveSelectionCv.Columns["IsValid"].IsVisible = false;
            radGridViewValveSelectionCv.Columns["masterid"].IsVisible = false;
            radGridViewValveSelectionCv.Columns["referencenum"].IsVisible = false;
            radGridViewValveSelectionCv.Columns["bodysizenum"].IsVisible = false;
            radGridViewValveSelectionCv.Columns[CommonShared.GetString(1046)].IsVisible = false;

            // The type column is shown only when a non-Cv type is ticked; i gains the seven fixed
            // hidden columns, plus one more when the type column is hidden too.
            if (radChkBoxFd.Checked || radChkBoxFl.Checked || radChkBoxKv.Checked || radChkBoxXt.Checked)
            {
                radGridViewValveSelectionCv.Columns[sColName].IsVisible = true;
                i = i + 7;
            }
            else
            {
                radGridViewValveSelectionCv.Columns[sColName].IsVisible = false;
                i = i + 8;
            }

            {
                // Visible non-percent columns share the width left after the percent block: 933 -
                // 503 - 10 - 2 = 418. colCount removes hidden and percent columns, and 0 becomes 1
                // so the division works. Example: 25 columns with 5 attribute columns and no extra
                // types give i 13, colCount 2 and 209 pixels each; percent columns get 51.
                int colWidth = this.radGridViewValveSelectionCv.Width - 503 - 10/*ScrollBar*/ - ( 1 * 2 );
                int colCount = radGridViewValveSelectionCv.ColumnCount - (i + 10);

                colCount = colCount == 0 ? 1 : colCount;
                int eachcolWidth = colWidth / colCount;

                for (int j = 0; j < radGridViewValveSelectionCv.ColumnCount; j++)
                {
                    if (this.radGridViewValveSelectionCv.Columns[j].Name.Contains("%"))
                    {
                        this.radGridViewValveSelectionCv.Columns[j].Width = 51;
                    }
                    else
                    {
                        this.radGridViewValveSelectionCv.Columns[j].Width = eachcolWidth;
                    }
                }

                radGridViewValveSelectionCv.MasterTemplate.Refresh();
                //Highlights the dataGrid Rows
                ClearColors();
                FillColors();
            }
        }

        /// <summary>
        /// Renames the percent open columns and adds the IsValid column
        /// </summary>
        private DataTable RenamePOColumns(DataTable dtCvDataWhole_Temp)
        {
            // Percent columns get "%" names because FillColors looks up "10%" and "100%", the
            // width loop tests for '%', and SetSpecValue lists these names; missing PO columns are
            // skipped.
            if (dtCvDataWhole_Temp.Columns.Contains("PO10"))
            {
                dtCvDataWhole_Temp.Columns["PO10"].ColumnName = "10%";
            }
            if (dtCvDataWhole_Temp.Columns.Contains("PO20"))
            {
                dtCvDataWhole_Temp.Columns["PO20"].ColumnName = "20%";
            }
            if (dtCvDataWhole_Temp.Columns.Contains("PO30"))
            {
                dtCvDataWhole_Temp.Columns["PO30"].ColumnName = "30%";
            }
            if (dtCvDataWhole_Temp.Columns.Contains("PO40"))
            {
                dtCvDataWhole_Temp.Columns["PO40"].ColumnName = "40%";
            }
            if (dtCvDataWhole_Temp.Columns.Contains("PO50"))
            {
                dtCvDataWhole_Temp.Columns["PO50"].ColumnName = "50%";
            }
            if (dtCvDataWhole_Temp.Columns.Contains("PO60"))
            {
                dtCvDataWhole_Temp.Columns["PO60"].ColumnName = "60%";
            }
            if (dtCvDataWhole_Temp.Columns.Contains("PO70"))
            {
                dtCvDataWhole_Temp.Columns["PO70"].ColumnName = "70%";
            }
            if (dtCvDataWhole_Temp.Columns.Contains("PO80"))
            {
                dtCvDataWhole_Temp.Columns["PO80"].ColumnName = "80%";
            }
            if (dtCvDataWhole_Temp.Columns.Contains("PO90"))
            {
                dtCvDataWhole_Temp.Columns["PO90"].ColumnName = "90%";
            }
            if (dtCvDataWhole_Temp.Columns.Contains("PO100"))
            {
                dtCvDataWhole_Temp.Columns["PO100"].ColumnName = "100%";
            }

            // Rows already in the table get DBNull in the new column, since the default of true is
            // set after the column is added and applies only to rows added later; FillColors then
            // sets it per Cv row, and SetSpecValue counts DBNull as not valid.
            if (!dtCvDataWhole_Temp.Columns.Contains("IsValid"))
            {
                dtCvDataWhole_Temp.Columns.Add("IsValid", typeof(bool));
                dtCvDataWhole_Temp.Columns["IsValid"].DefaultValue = true;
            }
            return dtCvDataWhole_Temp;
        }

        /// <summary>
        /// Highlights the "Cv" rows in the Form
        /// </summary>
        public void FillColors()
        {
            try
            {
                bool exit = false;
                bool breakout = false;

                // colIndex = IndexOf("10%") + 10 spans the ten percent columns; lastCurveLineNum
                // remembers the LineNum of the last Cv row that passed, so the other rows of that
                // curve are not marked red.
                int IndexOf10 = radGridViewValveSelectionCv.Columns.IndexOf("10%");
                colIndex = IndexOf10 + 10;
                int lastCurveLineNum = 0;

                string sColName = CommonShared.GetString(9042);

                for (int i = 0; i < radGridViewValveSelectionCv.Rows.Count; i++)
                {
                    exit = false;
                    // Only Cv-type rows are measured against the maximum required Cv.
                    if (radGridViewValveSelectionCv.Rows[i].Cells[sColName].Value.ToString() == CommonShared.GetString(8006)) //Cv
                    {
                        // A zero or negative maxCV stops the pass, leaving this row and every
                        // later row uncoloured.
                        if (LineItemBL.ServiceConditions.maxCV <= 0)
                        {
                            break;
                        }

                        // First pass: the first point at or above the formatted maxCV whose column
                        // percent is within PercentOpenLimit turns light green and marks the row
                        // valid; later points at or above maxCV are cleared. Example: limit 80,
                        // maxCV 50, points 5, 10, 18, 27, 38, 49, 58, 70, 82, 95 make 70% green.
                        for (int j = IndexOf10; j < colIndex; j++)
                        {                            
                            if (Convert.ToDouble(CommonBL.SetCvStrokeFormat(LineItemBL.ServiceConditions.maxCV)) <=
                                         Convert.ToDouble(radGridViewValveSelectionCv.Rows[i].Cells[j].Value))
                            {
                                if (!exit)
                                {
                                    if (Convert.ToInt32(radGridViewValveSelectionCv.Columns[j].Name.Replace('%', ' ').Trim()) <= PercentOpenLimit)
                                    {
                                        radGridViewValveSelectionCv.Rows[i].Cells[j].Style.CustomizeFill = true;
                                        radGridViewValveSelectionCv.Rows[i].Cells[j].Style.BackColor = Color.LightGreen;
                                        exit = true;
                                        lastCurveLineNum = Convert.ToInt32(radGridViewValveSelectionCv.Rows[i].Cells["LineNum"].Value);
                                        radGridViewValveSelectionCv.Rows[i].Cells[j].Style.ForeColor = Color.Black;
                                        radGridViewValveSelectionCv.Rows[i].Cells["IsValid"].Value = true;
                                    }

                                }
                                else
                                {

                                        radGridViewValveSelectionCv.Rows[i].Cells[j].Style.CustomizeFill = true;
                                        radGridViewValveSelectionCv.Rows[i].Cells[j].Style.BackColor = Color.Empty;

                                }
                            }
                            else
                            {
                                radGridViewValveSelectionCv.Rows[i].Cells[j].Style.CustomizeFill = true;
                                radGridViewValveSelectionCv.Rows[i].Cells[j].Style.BackColor = Color.Empty;
                            }

                        }
                        // Second pass when nothing turned green: the first point at or above maxCV
                        // at any opening up to 100% turns yellow and still counts as valid. With
                        // maxCV 75 in the example, 90% (82) lies over the 80 limit, so 90% turns
                        // yellow.
                        if (!exit)
                        {
                            breakout = false;
                            for (int j = IndexOf10; j < colIndex; j++)
                            {
                                if (!breakout &&
                                    Convert.ToDouble(CommonBL.SetCvStrokeFormat(LineItemBL.ServiceConditions.maxCV)) <=
                                                                Convert.ToDouble(radGridViewValveSelectionCv.Rows[i].Cells[j].Value)
                                    && Convert.ToInt32(radGridViewValveSelectionCv.Columns[j].Name.Replace('%', ' ').Trim()) <= 100
                                    )
                                {
                                    radGridViewValveSelectionCv.Rows[i].Cells[j].Style.CustomizeFill = true;
                                    radGridViewValveSelectionCv.Rows[i].Cells[j].Style.BackColor = Color.Yellow;
                                    lastCurveLineNum = Convert.ToInt32(radGridViewValveSelectionCv.Rows[i].Cells["LineNum"].Value);
                                    radGridViewValveSelectionCv.Rows[i].Cells[j].Style.ForeColor = Color.Black;
                                    radGridViewValveSelectionCv.Rows[i].Cells["IsValid"].Value = true;
                                    breakout = true;
                                }
                            }
                            // No point reaches maxCV: all ten percent cells get red text and the
                            // row is marked invalid.
                            if (!breakout)
                            {
                                for (int j = IndexOf10; j < colIndex; j++)
                                {
                                    radGridViewValveSelectionCv.Rows[i].Cells[j].Style.ForeColor = Color.Red;
                                    radGridViewValveSelectionCv.Rows[i].Cells["IsValid"].Value = false;
                                    radGridViewValveSelectionCv.Rows[i].Cells[j].Style.CustomizeFill = true;
                                    radGridViewValveSelectionCv.Rows[i].Cells[j].Style.BackColor = Color.Empty;
                                }
                            }
                        }
                        else
                        {
                            for (int j = IndexOf10; j < colIndex; j++)
                            {
                                radGridViewValveSelectionCv.Rows[i].Cells[j].Style.ForeColor = Color.Black;
                                radGridViewValveSelectionCv.Rows[i].Cells["IsValid"].Value = true;
                            }
                            
                        }
                    }
                    else
                    {
                        // Rows of other types turn red and invalid unless their LineNum equals
                        // that of the last Cv row that passed.
                        if (!exit && Convert.ToInt32(radGridViewValveSelectionCv.Rows[i].Cells["LineNum"].Value) != lastCurveLineNum)
                        {
                            for (int j = IndexOf10; j < colIndex; j++)
                            {
                                radGridViewValveSelectionCv.Rows[i].Cells[j].Style.ForeColor = Color.Red;
                                radGridViewValveSelectionCv.Rows[i].Cells["IsValid"].Value = false;
                            }
                        }
                    }
                }
                // Clears the grid's default current row and selection before the rated-Cv row is
                // picked.
                radGridViewValveSelectionCv.MasterTemplate.Refresh();
                radGridViewValveSelectionCv.CurrentRow = null;
                radGridViewValveSelectionCv.ClearSelection();

                // Looks for a Cv row whose 100% point equals ratedCV at four decimals and whose
                // attribute cells agree with AttributeValues; DIFFERENTIALPRESSURE, attributes
                // without a spec value and empty cells are not compared.
                for (int i = 0; i < radGridViewValveSelectionCv.Rows.Count; i++)
                {
                    if (Math.Round(LineItemBL.ServiceConditions.ratedCV, 4) == Math.Round(Convert.ToDouble(radGridViewValveSelectionCv.Rows[i].Cells["100%"].Value), 4)
                        && Convert.ToString(radGridViewValveSelectionCv.Rows[i].Cells["Type"].Value) == "Cv")
                    {
                        bool isAllAtttsMatching = true;
                        foreach (GridViewDataColumn col in radGridViewValveSelectionCv.Columns)
                        {
                            if (col.Name.EndsWith(LineItemBL.strID))
                            {
                                int attrId = Convert.ToInt32(col.Name.TrimEnd(LineItemBL.strID.ToCharArray()));
                                if (attrId != (int)Attributes.DIFFERENTIALPRESSURE && AttributeValues[attrId] > 0)
                                {
                                    if (radGridViewValveSelectionCv.Rows[i].Cells[col.Name].Value.ToString() != "" && AttributeValues[attrId] != Convert.ToDouble(radGridViewValveSelectionCv.Rows[i].Cells[col.Name].Value))
                                    {
                                        isAllAtttsMatching = false;
                                        break;
                                    }
                                }
                            }
                        }

                        // Every row with a matching 100% point has its uncoloured cells set
                        // Transparent, even when its attributes differ.
                        for (int j = 0; j < radGridViewValveSelectionCv.Columns.Count; j++)
                        {
                            if (!(radGridViewValveSelectionCv.Rows[i].Cells[j].Style.BackColor == Color.LightGreen) && !(radGridViewValveSelectionCv.Rows[i].Cells[j].Style.BackColor == Color.Yellow))
                            {
                                radGridViewValveSelectionCv.Rows[i].Cells[j].Style.BackColor = Color.Transparent;
                            }
                        }

                        // The first fully matching row is selected, scrolled into view and tinted,
                        // and the search stops there.
                        if (isAllAtttsMatching)
                        {
                            radGridViewValveSelectionCv.Rows[i].IsSelected = true;
                            radGridViewValveSelectionCv.Rows[i].IsCurrent = true; 
                            if (radGridViewValveSelectionCv.Rows[i] != null)
                            {
                                radGridViewValveSelectionCv.Rows[i].EnsureVisible();
                            }
                            for (int j = 0; j < radGridViewValveSelectionCv.Columns.Count; j++)
                            {
                                if (!(radGridViewValveSelectionCv.Rows[i].Cells[j].Style.BackColor == Color.LightGreen) && !(radGridViewValveSelectionCv.Rows[i].Cells[j].Style.BackColor == Color.Yellow))
                                {
                                    radGridViewValveSelectionCv.Rows[i].Cells[j].Style.BackColor = highlightRowColor;
                                }
                            }

                            break;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Resets text and fill for cells percentvalueIndex + 1 up to colIndex - 1 in each Cv grid
        /// row; a cell is reset only while the required-Cv grid has rows and at least j columns.
        /// </summary>
        public void ClearColors()
        {
            try
            {
                for (int i = 0; i < radGridViewValveSelectionCv.Rows.Count; i++)
                {
                    for (int j = percentvalueIndex + 1; j < colIndex; j++)
                    {
                        if (radGridViewSelection.Rows.Count > 0 && radGridViewSelection.Columns.Count >= j)
                        {
                            radGridViewValveSelectionCv.Rows[i].Cells[j].Style.ForeColor = Color.Black;
                            radGridViewValveSelectionCv.Rows[i].Cells[j].Style.CustomizeFill = true;
                            radGridViewValveSelectionCv.Rows[i].Cells[j].Style.BackColor = Color.Empty;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void ddlAttributeChange_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            try
            {
                // Drop-down changes made during loading are ignored; after that each change
                // rebuilds and recolours the grid.
                if (!checkFormLoad)
                {
                    FilterValveSelectionGrid();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sets the Cv value of the Selected Cv row to Size Required Criteria and applies rules and calculations 
        /// </summary>
        private void SetSpecValue()
        {
            try
            {

                // Without a selected row nothing happens: the form stays open and CheckTrimCvOK
                // keeps its value.
                if (radGridViewValveSelectionCv.SelectedRows.Count > 0)
                {
                    // Max over the booleans is true when any service condition exists; only then
                    // must the selected row be valid, with IsValid DBNull counted as false.
                    if (LineItemBL.ServiceConditions.Max(s => s.ServiceConditionExist))
                    {
                        if (Convert.ToBoolean(radGridViewValveSelectionCv.SelectedRows[0].Cells["IsValid"].Value == DBNull.Value ? false : radGridViewValveSelectionCv.SelectedRows[0].Cells["IsValid"].Value) == false)
                        {
                            RadMessageBox.Show(CommonShared.Translate("Rated Cv does not meet Required Cv."), CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                            return;
                        }
                    }

                    #region <!-- Set the Attribute values to Make -->
                    // Fixed columns that are not attribute columns; names ending in strID outside
                    // this list are treated as attributes further down.
                    string[] filterColumns = { CommonShared.GetString(1046), "LineNum", CommonShared.GetString(9042), "10%", "20%", "30%", "40%", "50%", "60%", "70%", "80%", "90%", "100%", "IsValid" };
                    int modelId = modelID;
                    int attrValueId = 0;
                    int attrId = 0;
                    string strErrMsg = string.Empty;
                    bool isErrMsg = false;
                    #endregion

                    // Stores the checked radio as the line item's percent-open limit; with none
                    // checked the stored limit stays unchanged.
                    if(rbpercentopen80.IsChecked)
                    {
                         LineItemBL.ServiceConditions.limitPercentOpen = Convert.ToInt32(PercentOpen.Pct80);
                    }
                    if (rbpercentopen90.IsChecked)
                    {
                         LineItemBL.ServiceConditions.limitPercentOpen = Convert.ToInt32(PercentOpen.Pct90);
                    }
                    if (rbpercentopen100.IsChecked)
                    {
                        LineItemBL.ServiceConditions.limitPercentOpen = Convert.ToInt32(PercentOpen.Pct100);
                    }

                    // Each attribute drop-down's value is applied to the trim component's spec
                    // through the sizing rules, but only for attributes that the component's spec
                    // set contains.
                    foreach (Control ctrl in radCvGroupBox.Controls)
                    {
                        if (ctrl is Telerik.WinControls.UI.RadDropDownList)
                        {
                            attrId = Convert.ToInt32(ctrl.Name);
                            if (((Telerik.WinControls.UI.RadDropDownList)ctrl).SelectedValue != null)
                            {
                                attrValueId = Convert.ToInt32(((Telerik.WinControls.UI.RadDropDownList)ctrl).SelectedValue);
                            }

                            if (LineItemBL.Components[modelId].ComponentSpecSet.Any(spec => spec.AttribId == attrId))
                            {
                                Spec _spec = (Spec) LineItemBL.Components[modelId].SpecSet[(Attributes)attrId];
                                _spec.LineItemBL.CheckSizingPricingAttributeSetValueEvaluateRules(_spec, attrValueId,
                                    CommonShared.SpecStatus.Sizing);
                            }
                        }
                    }

                    #region <!-- Set the Attribute value of Sub Item -->
                    // Then each attribute column of the selected row with a non-empty cell is
                    // applied the same way, so for an attribute present in both places the row's
                    // value is applied after the drop-down's.
                    foreach (GridViewDataColumn col in radGridViewValveSelectionCv.Columns)
                    {
                        if (!filterColumns.Contains(col.Name) && col.Name.EndsWith(LineItemBL.strID))
                        {
                            attrId = Convert.ToInt32(col.Name.Replace(LineItemBL.strID, string.Empty));

                            string strAttribute = CommonShared.GetString(CommonShared.CurrentLanguage, attrId);
                            if (LineItemBL.Components[modelId].ComponentSpecSet.Any(spec => spec.AttribId == attrId))
                            {
                                Spec _spec = (Spec)LineItemBL.Components[modelId].ComponentSpecSet.FirstOrDefault(tTemp => tTemp.AttribId == attrId);

                                if (!string.IsNullOrEmpty(radGridViewValveSelectionCv.SelectedRows[0].Cells[col.Name].Value.ToString()))
                                {
                                    attrValueId = Convert.ToInt32(radGridViewValveSelectionCv.SelectedRows[0].Cells[col.Name].Value);
                                    _spec.LineItemBL.CheckSizingPricingAttributeSetValueEvaluateRules(_spec, attrValueId,
                                        CommonShared.SpecStatus.Sizing);
                                }
                            }
                        }
                    }
                    #endregion

                    // isErrMsg leads to a Yes/No/Cancel prompt: Yes closes and accepts, No closes
                    // without accepting, Cancel keeps the form open. Otherwise the form closes
                    // with CheckTrimCvOK set.
                    if (isErrMsg)
                    {
                        var answer = RadMessageBox.Show(CommonShared.Translate("Some of the attribute values might be invalid. Do you want to use these values ?"), CommonShared.AppTitle, MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);
                        if (answer == DialogResult.No)
                        {
                            Close();
                        }
                        else if (answer == DialogResult.Yes)
                        {
                            Close();
                            CommonAL.CheckTrimCvOK = true;
                        }
                    }
                    else
                    {
                        Close();
                        CommonAL.CheckTrimCvOK = true;
                    }

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void radGridViewSelection_CellClick(object sender, GridViewCellEventArgs e)
        {
            try
            {
                // Clicks on the marker column toggle all rows together: if the clicked row is
                // unmarked, all are marked and the Cv grid recoloured; otherwise all are unmarked
                // and the percent cells turn white with black text.
                if (e.ColumnIndex == 0 && e.RowIndex != -1)
                {
                    if (Convert.ToInt32(radGridViewSelection.CurrentRow.Cells[0].Value) == 0)
                    {
                        for (int i = 0; i < radGridViewSelection.Rows.Count; i++)
                        {
                            radGridViewSelection.Rows[i].Cells[0].Value = 1;
                        }
                        FillColors();
                    }
                    else
                    {
                        int i;
                        for (i = 0; i < radGridViewSelection.Rows.Count; i++)
                        {
                            radGridViewSelection.Rows[i].Cells[0].Value = 0;
                        }

                        //Remove HighLight
                        int IndexOf10 = radGridViewValveSelectionCv.Columns.IndexOf("10%");
                        for (int k = 0; k < radGridViewValveSelectionCv.Rows.Count; k++)
                        {
                            for (int j = IndexOf10; j < colIndex; j++)
                            {
                                radGridViewValveSelectionCv.Rows[k].Cells[j].Style.CustomizeFill = true;
                                radGridViewValveSelectionCv.Rows[k].Cells[j].Style.BackColor = Color.White;
                                radGridViewValveSelectionCv.Rows[k].Cells[j].Style.ForeColor = Color.Black;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// A click on a data row clears the previous tint from every row, keeping green and yellow
        /// cells, switches to full-row selection and tints the clicked row; header clicks with row
        /// index -1 are ignored.
        /// </summary>
        private void radGridViewValveSelectionCv_CellClick(object sender, GridViewCellEventArgs e)
        {
            if (radGridViewValveSelectionCv.RowCount > 0)
            {
                if (e.RowIndex != -1)
                {
                    //Remove HighLight
                    for (int k = 0; k < radGridViewValveSelectionCv.Rows.Count; k++)
                    {
                        for (int j = 0; j < radGridViewValveSelectionCv.Columns.Count; j++)
                        {
                            if (!(this.radGridViewValveSelectionCv.Rows[k].Cells[j].Style.BackColor == Color.LightGreen) && !(this.radGridViewValveSelectionCv.Rows[k].Cells[j].Style.BackColor == Color.Yellow))
                            {
                                this.radGridViewValveSelectionCv.Rows[k].Cells[j].Style.BackColor = Color.Transparent;
                            }
                        }
                    }

                    radGridViewValveSelectionCv.SelectionMode = GridViewSelectionMode.FullRowSelect;
                
                    radGridViewValveSelectionCv.Rows[e.RowIndex].IsSelected = true;
                    radGridViewValveSelectionCv.Rows[e.RowIndex].IsCurrent = true;

                    for (int j = 0; j < radGridViewValveSelectionCv.Columns.Count; j++)
                    {
                        if (!(this.radGridViewValveSelectionCv.Rows[e.RowIndex].Cells[j].Style.BackColor == Color.LightGreen) && !(this.radGridViewValveSelectionCv.Rows[e.RowIndex].Cells[j].Style.BackColor == Color.Yellow))
                        {
                            this.radGridViewValveSelectionCv.Rows[e.RowIndex].Cells[j].Style.BackColor = highlightRowColor;
                        }
                    }
                }
            }
        }

        private void radGridViewValveSelectionCv_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            // Double-click accepts the row through SetSpecValue without first resetting
            // CheckTrimCvOK.
            SetSpecValue();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Reset first so the flag ends true only when SetSpecValue accepts a row and closes
            // the form.
            CommonAL.CheckTrimCvOK = false;
            SetSpecValue();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves CheckTrimCvOK false.
            CommonAL.CheckTrimCvOK = false;
            Close();
        }

        private void btnProcess_Click(object sender, EventArgs e)
        {
            // Shows the wait cursor while the grid is rebuilt and recoloured.
            Cursor.Current = Cursors.WaitCursor;
            FilterValveSelectionGrid();
            Cursor.Current = Cursors.Default;
        }

        private void radChkBoxKv_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // Each type checkbox rebuilds the filter; before the drop-downs exist attID is null
            // and the call returns at once.
            FilterValveSelectionGrid();
        }

        private void radChkBoxFd_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            FilterValveSelectionGrid();
        }

        private void radChkBoxXt_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            FilterValveSelectionGrid();
        }

        private void radChkBoxFl_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            FilterValveSelectionGrid();
        }

        private void rbpercentopen80_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // The _EP handlers below pass the same values into the same limit, and only that group
            // offers 70.
            PercentOpenToggleStateChanged(80, rbpercentopen80.IsChecked);
        }

        private void rbpercentopen90_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            PercentOpenToggleStateChanged(90, rbpercentopen90.IsChecked);
        }

        private void rbpercentopen100_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            PercentOpenToggleStateChanged(100, rbpercentopen100.IsChecked);
        }

        private void rbpercentopen70_EP_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            PercentOpenToggleStateChanged(70, rbpercentopen70_EP.IsChecked);
        }

        private void rbpercentopen80_EP_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            PercentOpenToggleStateChanged(80, rbpercentopen80_EP.IsChecked);
        }

        private void rbpercentopen90_EP_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            PercentOpenToggleStateChanged(90, rbpercentopen90_EP.IsChecked);
        }

        private void rbpercentopen100_EP_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            PercentOpenToggleStateChanged(100, rbpercentopen100_EP.IsChecked);
        }

        /// <summary>
        /// Performs the cv curve intialization for "% open radio button" toggle states
        /// </summary>
        /// <param name="pctOpen">Selected percent open </param>
        /// <param name="isChecked">IsChecked property of radio button</param>
        private void PercentOpenToggleStateChanged(int pctOpen, bool isChecked)
        {
            // The limit is updated only when the flow-characteristic drop-down has a non-blank
            // value, and the grid is recoloured only for the radio that became checked; the radio
            // being unchecked also assigns its own value.
            try
            {
                flowCharValID = getFlowCharValID();
                if (flowCharValID != 0)
                {
                    PercentOpenLimit = pctOpen;
                    if (isChecked)
                    {
                        ClearColors();
                        FillColors();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the ValID of the Flow characteristics combo box 
        /// </summary>
        /// <returns> flow characteristice valId </returns>
        private int getFlowCharValID()
        {
            // Returns the selected value of the drop-down named with the FLOWCHARACTERISTIC
            // attribute ID, which is 0 when its blank item is selected; 0 also when no such
            // drop-down exists.
            int iValid;
            foreach (Control ctrl in radCvGroupBox.Controls)
            {
                if (ctrl is RadDropDownList && Convert.ToInt32(ctrl.Name) == (int)Attributes.FLOWCHARACTERISTIC)
                {
                    iValid = Convert.ToInt32(((RadDropDownList)ctrl).SelectedValue);
                    return iValid;
                }
            }
            return 0;
        }

        private void CVSelection_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the required-Cv rows and unbinds the Cv grid.
            ResetFormControls();
        }
    }
}
