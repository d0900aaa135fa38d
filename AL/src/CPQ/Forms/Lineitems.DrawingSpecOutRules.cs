/*
 * Handles a set of line item form events and the code that reflects the line item's data on
 * screen. It shows the drawing and its dimension grid, and it reloads the process list when the
 * industry changes. It sets up each tab as it is selected, and it finds service conditions that
 * share or neighbour a plotted point. It also switches spec out rules on or off before the rule
 * engine runs. Most methods read and write state held in LineItemBL, such as the spec set, the
 * components, the service conditions and the spec out rule headers, so the results depend on that
 * object having been filled first.
 */
namespace AL.CPQ.Forms
{
    using BL;
    using BL.Common;
    using BL.CPQ;
    using Telerik.WinControls;
    using Telerik.WinControls.UI;
    using Telerik.WinControls.UI.Data;
    using AL.Common;
    using System;
    using System.Data;
    using System.IO;
    using System.Data.OleDb;
    using System.Windows.Forms;
    using System.Drawing;
    using Shared;
    using System.Resources;
    using System.Linq;

    public partial class Lineitems : MDIChild
    {
        /// <summary>
        /// Shows the free-text application box only while the selected application value is 9999
        /// and hides it for any other value. SelectedValue must convert to an integer, or
        /// Convert.ToInt32 throws.
        /// </summary>
        private void csddlApplication_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            if (System.Convert.ToInt32(csddlApplication.SelectedValue) == 9999)
            {
                radtxtboxApplicationOther.Visible = true;
            }
            else
            {
                radtxtboxApplicationOther.Visible = false;
            }
            csddlApplication.AccessibilityRequested = false;
        }

        /// <summary>
        /// Reloads the process list for the newly selected industry, binding on ProcessID as the
        /// value and ProcessName as the text.
        /// </summary>
        private void csddlIndustry_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            DataTable dtProcessDataSource = new DataTable();
            DataTable dt = CommonBL.BindProcess(System.Convert.ToInt32(csddlIndustry.SelectedValue));
            dtProcessDataSource = dt;
            // When the industry has no processes, only the text is cleared. Whatever list was
            // bound before stays as the data source.
            if (dtProcessDataSource.Rows.Count > 0)
            {
                csddlProcess.ValueMember = "ProcessID";
                csddlProcess.DisplayMember = "ProcessName";
                csddlProcess.DataSource = dtProcessDataSource;
            }
            else
            {
                csddlProcess.Text = string.Empty;
            }
            csddlIndustry.AccessibilityRequested = false;
        }

        /// <summary>
        /// GetDrawingData must run first, because FigureNum and dtDimensionFigdata are read
        /// straight after it. There are three outcomes. With no figure number, the picture, grid
        /// and flow picture are all hidden. With a figure number whose file is missing, a label is
        /// shown and DrawingRNF is set. With a file that is found, the image is shown with its
        /// dimension grid.
        /// </summary>
        public void BindDrawingData()
        {
            LineItemBL.GetDrawingData();
            if (LineItemBL.FigureNum != string.Empty)
            {
                // Drawings are looked up by figure number under the CPQ\Drawings folder next to
                // the executable, joined with forward slashes, as the icons' paths are, so that the
                // image loader finds it on every system.
                string filename = Application.StartupPath + "/CPQ/Drawings/" + LineItemBL.FigureNum;
                // The early return in the missing-file branch skips the dimension grid altogether,
                // so no dimensions are shown without a drawing.
                if (File.Exists(filename))
                {
                    this.pictureBoxDrawing.Image = Image.FromFile(System.Convert.ToString(filename));
                }
                else
                {
                    LineItemBL.DrawingRNF = true;
                    this.pictureBoxDrawing.Image = null;
                    pictureBoxDrawing.Visible = false;
                    lblNoDimensionFound.Text = CommonShared.GetString(CommonShared.CurrentLanguage, 15020);
                    lblNoDimensionFound.Visible = true;
                    rgvDimension.DataSource = null;
                    rgvDimension.Visible = false;
                    FlowDirectionPictureBox.Visible = false;
                    return;
                }
                // The loaded image is redrawn into a new bitmap exactly the size of the picture
                // box, so it is stretched to the box's width and height rather than keeping its
                // own proportions.
                Bitmap bmPic2 = new Bitmap(this.pictureBoxDrawing.Image, this.pictureBoxDrawing.Width, this.pictureBoxDrawing.Height);
                pictureBoxDrawing.SizeMode = PictureBoxSizeMode.CenterImage;
                pictureBoxDrawing.Image = bmPic2;
                pictureBoxDrawing.Visible = true;
                lblNoDimensionFound.Visible = false;
                // Only the first row of dtDimensionFigdata is read. Each of its columns becomes
                // one row of a three-column table whose headers are localized strings: the column
                // name, its value, and a converted value.
                if (LineItemBL.dtDimensionFigdata != null && LineItemBL.dtDimensionFigdata.Rows.Count > 0)
                {
                    DataTable dt = new DataTable();
                    dt.Columns.Add(CommonShared.GetString(CommonShared.CurrentLanguage, 15016), typeof(string));
                    dt.Columns.Add(CommonShared.GetString(CommonShared.CurrentLanguage, 15017), typeof(string));
                    dt.Columns.Add(CommonShared.GetString(CommonShared.CurrentLanguage, 194), typeof(string));

                    foreach (DataColumn column in LineItemBL.dtDimensionFigdata.Columns)
                    {
                        // A column is skipped if it is one of the three bookkeeping columns, if it
                        // is null or DBNull, if its value converts to integer 0, or if its name
                        // contains "mm". Because of the Convert.ToInt32 test, a numeric value that
                        // rounds to zero, such as 0.4, is left out too.
                        if (column.ColumnName != "ReferenceNum" && column.ColumnName != "LineNum" && column.ColumnName != "LastModify" && LineItemBL.dtDimensionFigdata.Rows[0][column] != null && LineItemBL.dtDimensionFigdata.Rows[0][column] != DBNull.Value && System.Convert.ToInt32(LineItemBL.dtDimensionFigdata.Rows[0][column]) != 0 && !column.ToString().Contains("mm"))
                        {
                            var dimensionRow = dt.NewRow();
                            // For an ordinary dimension, the third cell takes the companion column
                            // named with an "mm" suffix, formatted to two decimals. For example, A
                            // = 2.5 with Amm = 63.5 gives a row of A, 2.5 and 63.50. With no
                            // companion column, or an empty one, the third cell stays empty.
                            if (column.ColumnName != "Weight")
                            {
                                dimensionRow[CommonShared.GetString(CommonShared.CurrentLanguage, 15016)] = column.ColumnName;
                                dimensionRow[CommonShared.GetString(CommonShared.CurrentLanguage, 15017)] = LineItemBL.dtDimensionFigdata.Rows[0][column];
                                if (LineItemBL.dtDimensionFigdata.Columns[column + "mm"] != null && LineItemBL.dtDimensionFigdata.Rows[0][column + "mm"] != null && LineItemBL.dtDimensionFigdata.Rows[0][column + "mm"].ToString() != "")
                                {
                                    dimensionRow[CommonShared.GetString(CommonShared.CurrentLanguage, 194)] = System.Convert.ToDouble(LineItemBL.dtDimensionFigdata.Rows[0][column + "mm"]).ToString("f2");
                                }
                            }
                            else
                            {
                                // Weight gets its value followed by a lower-cased localized unit
                                // word. The third cell is the value times 0.453592 to two decimals
                                // plus another localized unit word, so a weight of 10 gives 4.54.
                                dimensionRow[CommonShared.GetString(CommonShared.CurrentLanguage, 15016)] = column.ColumnName;
                                dimensionRow[CommonShared.GetString(CommonShared.CurrentLanguage, 15017)] = LineItemBL.dtDimensionFigdata.Rows[0][column] + " " + CommonShared.GetString(CommonShared.CurrentLanguage, 266).ToLower();
                                if (LineItemBL.dtDimensionFigdata.Rows[0][column] != null && LineItemBL.dtDimensionFigdata.Rows[0][column].ToString() != "")
                                {
                                    dimensionRow[CommonShared.GetString(CommonShared.CurrentLanguage, 194)] = (System.Convert.ToDouble(LineItemBL.dtDimensionFigdata.Rows[0][column]) * .453592).ToString("f2") + " " + CommonShared.GetString(CommonShared.CurrentLanguage, 15019);
                                }
                            }
                            dt.Rows.Add(dimensionRow);
                        }
                    }
                    // Column widths and alignment are applied only after binding, because the
                    // grid's columns exist only once the transposed table is set as its
                    // DataSource.
                    rgvDimension.DataSource = GenerateTransposedTable(dt);
                    rgvDimension.Visible = true;
                    rgvDimension.MasterTemplate.Refresh();
                    foreach (GridViewDataColumn cc in this.rgvDimension.Columns)
                    {
                        // The first column gets a fixed width of 100.
                        // The other columns share the rest of the grid width.
                        if (cc.Index == 0)
                        {
                            cc.Width = 100;
                            cc.TextAlignment = ContentAlignment.MiddleCenter;
                        }
                        else
                        {
                            // For example, a grid 400 wide with four columns gives each of the
                            // three later columns (400 - 100) / 3 = 100, using integer division.
                            cc.Width = (rgvDimension.Width - 100) / (rgvDimension.Columns.Count - 1);
                            cc.TextAlignment = ContentAlignment.MiddleCenter;

                        }
                        cc.TextAlignment = ContentAlignment.MiddleCenter;
                    }
                    // Every data row is given a fixed height of 22 after binding.
                    foreach (GridViewDataRowInfo irow in rgvDimension.Rows)
                    {
                        irow.Height = 22;
                    }
                }
                else
                {
                    // There is a drawing but no dimension data, so the grid is cleared and hidden
                    // while the picture stays visible.
                    rgvDimension.DataSource = null;
                    rgvDimension.Visible = false;
                }
            }
            else
            {
                this.pictureBoxDrawing.Image = null;
                pictureBoxDrawing.Visible = false;
                this.rgvDimension.DataSource = null;
                this.rgvDimension.Visible = false;
                FlowDirectionPictureBox.Visible = false;
            }
        }

        #region Service Conditions Tab

        /// <summary>
        /// Builds a label of every service condition plotted exactly at the point x (Cv) and y
        /// (percent open). Only existing conditions with positive Cv and percent open are checked,
        /// across all CommonShared.MaxServiceConditions slots. Each match adds a space, the
        /// condition name and a newline. For example, C1 and C2 at the same point give " C1\n
        /// C2\n". No match gives an empty string.
        /// </summary>
        public string chackeSamePointToPlot(int condnum, double x, double y)
        {
            string condName = string.Empty;
            int j = 0;
            for (int i = 0; i < CommonShared.MaxServiceConditions; i++)
            {
                if (LineItemBL.ServiceConditions[i].ServiceConditionExist && System.Convert.ToDouble(LineItemBL.ServiceConditions[i].PercentOpen.value) > 0 && System.Convert.ToDouble(LineItemBL.ServiceConditions[i].Cv) > 0)
                {
                    // The comparison is exact floating-point equality on the converted values, so
                    // a point only matches if it was plotted from the very same numbers.
                    if (x == System.Convert.ToDouble(LineItemBL.ServiceConditions[i].Cv) && y == System.Convert.ToDouble(LineItemBL.ServiceConditions[i].PercentOpen.value))
                    {
                        condName = condName + " ";
                        condName = condName + LineItemBL.ServiceConditions[i].CondName;
                        condName = condName + "\n";
                        j++;
                    }
                }
            }
            return condName;
        }

        /// <summary>
        /// Returns how far y (percent open) lies from the first of the first condnum service
        /// conditions whose percent open is less than 5 away. It counts only existing conditions
        /// with positive Cv and percent open. For example, y = 50 against a condition at 47 gives
        /// 3. A condition exactly at y, or one 5 or more away, is passed over, and 0 is returned
        /// when none qualifies.
        /// </summary>
        public double chackDiffInPoint(int condnum, double x, double y)
        {
            double diff = 0;
            for (int i = 0; i < condnum; i++)
            {
                if (LineItemBL.ServiceConditions[i].ServiceConditionExist && System.Convert.ToDouble(LineItemBL.ServiceConditions[i].PercentOpen.value) > 0 && System.Convert.ToDouble(LineItemBL.ServiceConditions[i].Cv) > 0)
                {
                    if (y > System.Convert.ToDouble(LineItemBL.ServiceConditions[i].PercentOpen.value))
                    {
                        if (y - System.Convert.ToDouble(LineItemBL.ServiceConditions[i].PercentOpen.value) < 5)
                        {
                            diff = y - System.Convert.ToDouble(LineItemBL.ServiceConditions[i].PercentOpen.value);
                            break;
                        }
                    }
                    else if (y < System.Convert.ToDouble(LineItemBL.ServiceConditions[i].PercentOpen.value))
                    {
                        if (System.Convert.ToDouble(LineItemBL.ServiceConditions[i].PercentOpen.value) - y < 5)
                        {
                            diff = System.Convert.ToDouble(LineItemBL.ServiceConditions[i].PercentOpen.value) - y;
                            break;
                        }
                    }
                }
            }
            return diff;
        }

        #endregion

        #region Spec Out Rule Evaluation

        /// <summary>
        /// Reads the value the drop-down element is changing to. The event is not cancelled, so the
        /// change always goes ahead.
        /// </summary>
        private void dropDown_SelectedIndexChanging(object sender, PositionChangingCancelEventArgs e)
        {
            RadDropDownListElement ele = (RadDropDownListElement)sender;
            var newValue = ele.SelectedValue;
        }

        private void dropDown_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {

        }

        #endregion

        #region other Events

        private void Popup_ToolTipTextNeeded(object sender, ToolTipTextNeededEventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Prepares each tab as it becomes selected, choosing by the page's Tag string. Tags with
        /// no case, and the Sizing, FlowCurve and Drawing tabs, do nothing here.
        /// </summary>
        private void rpvLineItem_SelectedPageChanged(object sender, EventArgs e)
        {
            switch (System.Convert.ToString(rpvLineItem.SelectedPage.Tag))
            {
                case "LineitemInfo":
                case "SizingConstraints":
                    {
                        // All three specs must be present for the check. For the VFP product with
                        // an Alpha retainer and any end connection other than ASMEPN16, percent
                        // open is fixed at the 80 option and the limit is set to 80. The group is
                        // then disabled so it cannot be changed. In every other case the group is
                        // enabled again.
                        if (this.LineItemBL.SpecSet[CommonShared.Attributes.RequiredProduct] != null && this.LineItemBL.SpecSet[CommonShared.Attributes.RetainerType] != null && this.LineItemBL.SpecSet[CommonShared.Attributes.EndConnectionClass] != null)
                        {
                            if (this.LineItemBL.SpecSet[CommonShared.Attributes.RequiredProduct].ValueId == (int)Attribute.DBValue.VFP && this.LineItemBL.SpecSet[CommonShared.Attributes.RetainerType].ValueId == (int)CommonShared.RetainerTypeValue.Alpha && this.LineItemBL.SpecSet[CommonShared.Attributes.EndConnectionClass].ValueId != (int)Attribute.DBValue.ASMEPN16)
                            {
                                rbpercentopen80.IsChecked = true;
                                this.LineItemBL.ServiceConditions.limitPercentOpen = 80;
                                radgrpPctOpen.Enabled = false;
                            }
                            else
                            {
                                radgrpPctOpen.Enabled = true;
                            }
                        }
                        else
                        {
                            radgrpPctOpen.Enabled = true;
                        }
                        break;
                    }
                case "Sizing":
                    {
                        break;
                    }
                case "Actuator":
                    {
                        int valveComId, actComId;
                        // GetComponentIdOfCompType returns -1 when the line item has no component
                        // of that type. Actuator calculations need both a valve and an actuator,
                        // plus at least one existing service condition, before the two actuator
                        // groups are shown.
                        valveComId = this.LineItemBL.GetComponentIdOfCompType((int)CommonShared.ProductType.VALVE);
                        actComId = this.LineItemBL.GetComponentIdOfCompType((int)CommonShared.ProductType.ACTUATOR);
                        if (valveComId == -1 || actComId == -1)
                        {
                            radGrpActSelection.Visible = false;
                            radGrpActTorqDetails.Visible = false;
                            RadMessageBox.Show("Please add both Valve and Actuator component to perform Actuator calculations !", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        }
                        else if (this.LineItemBL.ServiceConditions.Where(s => s.ServiceConditionExist == true).Count() <= 0)
                        {
                            radGrpActSelection.Visible = false;
                            radGrpActTorqDetails.Visible = false;
                            RadMessageBox.Show("Please add service condition to perform Actuator Calculations !", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        }
                        else
                        {
                            radGrpActSelection.Visible = true;
                            radGrpActTorqDetails.Visible = true;
                        }
                        break;
                    }
                case "Orifice":
                    {
                        OrificeTabSelected();
                        break;
                    }
                case "Noise":
                    {
                        this.radPageView3.SelectedPage = this.radPageView3.Pages["rpvpNoiseDetails"];
                        NoiseTabSelected();
                        break;
                    }
                case "Cavitation":
                    {
                        // Column 0 of the cavitation grid is left alone. Columns 1 to
                        // MaxServiceConditions take the names of the service conditions in slot
                        // order, so the grid must have at least that many columns plus one.
                        for (int i = 0; i < CommonShared.MaxServiceConditions; i++)
                        {
                            rgvCavitation.Columns[i + 1].HeaderText = LineItemBL.ServiceConditions[i].CondName;
                        }
                        break;
                    }
                case "FlowCurve":
                    {
                        break;
                    }
                case "Drawing":
                    {
                        break;
                    }
                case "Pricing":
                    {
                        LoadPricingDetails();
                    }
                    break;
                case "Costing":
                    LoadCostingDetails();
                    break;
            }
        }

        /// <summary>
        /// Clears every spec in the set that is marked as a drawing attribute. Each one is cast to
        /// Spec, so a drawing ISpec of any other type throws InvalidCastException.
        /// </summary>
        public void clearDrawingAttributes()
        {
            Spec spec;

            foreach (ISpec ispec in LineItemBL.SpecSet.Where(x => x.IsDrawing))
            {
                spec = (Spec)ispec;
                spec.Clear();
            }
        }

        #region Styling
        /// <summary>
        /// Styling 
        /// </summary>
        private void radGvActForce_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            // Adds 5 units of padding on the left and right of every cell, with none at the top or
            // bottom.
            e.CellElement.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
        }
        private void radGridView5_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            e.CellElement.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
        }

        #endregion

        #region Spec out Rule Evaluation

        /// <summary>
        /// Switches spec out rules on or off, then reruns the rule engine when isEnabled is true.
        /// Only one rule family is handled per call. The order is drawing rules if
        /// DrawingRuleEvaluation is set, else pricing rules, else spare part rules. Any exception
        /// is shown in a message box and not rethrown.
        /// </summary>
        public void SpecOutRuleEvaluationForDrawingPricing(bool isEnabled)
        {
            DataRow[] drProduct;
            DataTable dtRuleConditions;
            try
            {
                if (LineItemBL.ArrSpecOutRuleSetHdr != null)
                {
                    if (LineItemBL.DrawingRuleEvaluation)
                    {
                        if (LineItemBL.ArrSpecOutRuleSetHdr.Length > 0)
                        {
                            if (isEnabled)
                            {
                                // When enabling drawing rules, a type 1 rule is only turned on if
                                // the line item's components satisfy its product conditions. Every
                                // other drawing rule is simply enabled.
                                foreach (var specOutRuleHdr in LineItemBL.ArrSpecOutRuleSetHdr.Where(x => x.Drawing_Rules_Applicable == true))
                                {
                                    if (specOutRuleHdr.RuleTypeID == 1)
                                    {
                                        // The product level comes from the hierarchy row for the
                                        // rule's product. If there is not exactly one such row,
                                        // the level stays 0 and the rule takes the level 2 or
                                        // lower path.
                                        DataRow[] _DRC = CommonShared.dtProductHierarchy.Select("ProductID=" + specOutRuleHdr.ProductID);
                                        int _ProductLevel = 0;
                                        if (_DRC.Length == 1)
                                            _ProductLevel = System.Convert.ToInt32(_DRC[0]["ProductLevel"]);

                                        if (_ProductLevel <= 2)
                                        {
                                            dtRuleConditions = CommonBL.GetProductsFromSpecOutRuleConditions(specOutRuleHdr.RuleID, true);
                                            if (dtRuleConditions != null && dtRuleConditions.Rows.Count > 0)
                                            {
                                                for (int i = 0; i < dtRuleConditions.Rows.Count; i++)
                                                {
                                                    // At level 2 or lower, each condition's ProductAlias
                                                    // is treated as a parent. The condition is met if
                                                    // any component has one of its child ProductIDs. If
                                                    // there are no children, a component whose
                                                    // ParentProductID equals the alias is required
                                                    // instead.
                                                    drProduct = CommonShared.dtProductHierarchy.Select("ParentProductID=" + dtRuleConditions.Rows[i]["ProductAlias"]);
                                                    bool bResult = false;
                                                    if (drProduct != null && drProduct.Length >= 1)
                                                    {
                                                        for (int j = 0; j < drProduct.Length; j++)
                                                        {
                                                            bResult = LineItemBL.Components.Any(x => x.ProductId == System.Convert.ToInt32(drProduct[j]["ProductID"]));
                                                            if (bResult)
                                                            {
                                                                specOutRuleHdr.IsEnabled = true;
                                                                break;
                                                            }
                                                        }
                                                        // The first unmet condition disables the rule and
                                                        // stops the scan, so a rule stays enabled only if
                                                        // every condition matches. For example, with
                                                        // conditions A and B, a component matching a child
                                                        // of A enables the rule, but if nothing matches B it
                                                        // ends disabled. If there are no conditions rows,
                                                        // IsEnabled is left as it was.
                                                        if (!bResult)
                                                        {
                                                            specOutRuleHdr.IsEnabled = false;
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        bResult = LineItemBL.Components.Any(x => x.ParentProductID == System.Convert.ToInt32(dtRuleConditions.Rows[i]["ProductAlias"]));
                                                        if (!bResult)
                                                        {
                                                            specOutRuleHdr.IsEnabled = false;
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            specOutRuleHdr.IsEnabled = true;
                                                            continue;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else if (_ProductLevel == 3)
                                        {
                                            dtRuleConditions = CommonBL.GetProductsFromSpecOutRuleConditions(specOutRuleHdr.RuleID, true);
                                            if (dtRuleConditions != null && dtRuleConditions.Rows.Count > 0)
                                            {
                                                for (int i = 0; i < dtRuleConditions.Rows.Count; i++)
                                                {
                                                    // At level 3, the alias is looked up as a ProductID
                                                    // itself rather than as a parent. A component must
                                                    // carry that ProductID for the condition to count,
                                                    // and the same all-conditions rule applies.
                                                    drProduct = CommonShared.dtProductHierarchy.Select("ProductID=" + dtRuleConditions.Rows[i]["ProductAlias"]);
                                                    bool bResult = false;
                                                    if (drProduct != null && drProduct.Length >= 1)
                                                    {
                                                        for (int j = 0; j < drProduct.Length; j++)
                                                        {
                                                            bResult = LineItemBL.Components.Any(x => x.ProductId == System.Convert.ToInt32(drProduct[j]["ProductID"]));
                                                            if (bResult)
                                                            {
                                                                specOutRuleHdr.IsEnabled = true;
                                                                break;
                                                            }
                                                        }
                                                        if (!bResult)
                                                        {
                                                            specOutRuleHdr.IsEnabled = false;
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        bResult = LineItemBL.Components.Any(x => x.ProductId == System.Convert.ToInt32(dtRuleConditions.Rows[i]["ProductAlias"]));
                                                        if (!bResult)
                                                        {
                                                            specOutRuleHdr.IsEnabled = false;
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            specOutRuleHdr.IsEnabled = true;
                                                            continue;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Levels above 3 and rules of other types are enabled
                                            // without any component check.
                                            specOutRuleHdr.IsEnabled = isEnabled;
                                        }
                                    }
                                    else
                                    {
                                        specOutRuleHdr.IsEnabled = isEnabled;
                                    }
                                }
                            }
                            else
                            {
                                // Disabling turns off every drawing-applicable rule with no
                                // component checks.
                                foreach (var specOutRuleHdr in LineItemBL.ArrSpecOutRuleSetHdr.Where(x => x.Drawing_Rules_Applicable == true))
                                {
                                    specOutRuleHdr.IsEnabled = isEnabled;
                                }
                            }
                        }
                    }
                    else if (LineItemBL.PricingRuleEvaluation)
                    {
                        if (LineItemBL.ArrSpecOutRuleSetHdr.Length > 0)
                        {
                            foreach (var specOutRuleHdr in LineItemBL.ArrSpecOutRuleSetHdr.Where(x => x.Pricing_Rules_Applicable == true))
                            {
                                specOutRuleHdr.IsEnabled = isEnabled;
                            }
                        }
                    }
                    else if (LineItemBL.SparePartRuleEvaluation)
                    {
                        if (LineItemBL.ArrSpecOutRuleSetHdr.Length > 0)
                        {
                            foreach (var specOutRuleHdr in LineItemBL.ArrSpecOutRuleSetHdr.Where(x => x.SparePart_Rules_Applicable == true))
                            {
                                specOutRuleHdr.IsEnabled = isEnabled;
                            }
                        }
                    }
                    // The engine runs only after enabling, once the IsEnabled flags above are
                    // settled. Disabling just clears the flags and does not rerun the rules.
                    if (isEnabled)
                    {
                        BL.Common.SpecOutRuleEngine.EvaluateSpecOutRule(LineItemBL, false);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, CommonShared.AppTitle);
            }
        }

        #endregion
    }
}
