/*
 * Fills the purchasing and machining cost detail panel for the row currently selected in
 * rgvLineItemCosting. PurchsingCostUI reads that row's cells into labels, then either prices the
 * material through GetMaterialCost or copies the row's own purchasing cost. It then scales the
 * shown cost by the adjustment factor and rebuilds the machine-hours grid through
 * BindMachinDetailGrid. The methods share state through label text: GetMaterialCost writes
 * lbl_PCost_val, lbl_Uro_val and lbl_UroKg_val, and PurchsingCostUI reads lbl_PCost_val back
 * afterwards, so that call must come before the scaling step. Headings built here read
 * LineItemBL.CurrencySymbol, which GetCurrencySymbole copies from CommonShared. Every catch block
 * rethrows, so exceptions reach the caller unchanged.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Runtime.CompilerServices;
using Telerik.WinControls.UI;
using AL.Common;
using BL;
using BL.Common;
using BL.CPQ;
using Shared;

namespace AL.CPQ.Forms
{
    /// <summary>
    /// Represents the spec item with all configurations.
    /// </summary>
    public partial class Lineitems : MDIChild
    {
        #region UI_methods
        /// <summary>
        /// Refreshes the detail panel from the current costing row. When there are no rows, no
        /// current row or no selection, it fills nothing. A group row only hides the detail
        /// controls.
        /// </summary>
        public void PurchsingCostUI()
        {
            try
            {
                // All four conditions must hold before any cell is read. The group-row test
                // matters because the cell lookups below are only made on data rows.
                if (rgvLineItemCosting.RowCount > 0 && rgvLineItemCosting.CurrentRow != null && !(rgvLineItemCosting.CurrentRow is GridViewGroupRowInfo) && rgvLineItemCosting.SelectedRows.Count() > 0)
                {
                    double gPurchasingCorrectionFactor = 1;
                    int iValueID = 0;
                    int iAttributeID = 0;
                    double gVolume = 0; double gDensity = 0; double gWeight = 0; double gRate = 0; double gAddedAmmount = 0;
                    string Purchasing_Mfg = "-"; string Purchasing = "-"; string sPnname = "-"; string sQuantity = "0"; string sPCost = "-";
                    int ComponentTypeId = 0;
                    // Convert.ToString and Convert.ToInt32 turn a null cell into an empty string
                    // or 0. The .Value.ToString() reads below throw NullReferenceException on a
                    // null cell instead.
                    Purchasing_Mfg = Convert.ToString(rgvLineItemCosting.CurrentRow.Cells["Purchasing_Mfg"].Value);
                    iAttributeID = Convert.ToInt32(rgvLineItemCosting.CurrentRow.Cells["MaterialID"].Value);
                    gVolume = this.CellReturnValue(rgvLineItemCosting.CurrentRow.Cells["PartVolumn"].Value.ToString());
                    gDensity = this.CellReturnValue(rgvLineItemCosting.CurrentRow.Cells["PartDensity"].Value.ToString());
                    gWeight = this.CellReturnValue(rgvLineItemCosting.CurrentRow.Cells["PartWeight"].Value.ToString());
                    gRate = this.CellReturnValue(rgvLineItemCosting.CurrentRow.Cells["PartRate"].Value.ToString());
                    Purchasing = rgvLineItemCosting.CurrentRow.Cells["Purchasing_Mfg"].Value.ToString();
                    Convert.ToInt32(rgvLineItemCosting.CurrentRow.Cells["PartID"].Value);
                    sPnname = rgvLineItemCosting.CurrentRow.Cells["Part Name"].Value.ToString();
                    sQuantity = rgvLineItemCosting.CurrentRow.Cells["Quantity"].Value.ToString();
                    sPCost = rgvLineItemCosting.CurrentRow.Cells["Purchasing"].Value.ToString();
                    gAddedAmmount = this.CellReturnValue(rgvLineItemCosting.CurrentRow.Cells["AdjustmentFactor"].Value.ToString());
                    gPurchasingCorrectionFactor = this.CellReturnValue(rgvLineItemCosting.CurrentRow.Cells["PurchasingCorrectionFactor"].Value.ToString());
                    ComponentTypeId = Convert.ToInt32(rgvLineItemCosting.CurrentRow.Cells["ComponentType"].Value);

                    // The MaterialID cell is cast to the Attributes enum and used to index
                    // SpecSet. The entry's ValueId is both shown as the material text and passed
                    // to GetMaterialCost as its MaterialId. When the ID is 0 or no entry exists,
                    // iValueID stays 0.
                    if (iAttributeID > 0 && this.LineItemBL.SpecSet[(Shared.CommonShared.Attributes)iAttributeID] != null)
                    {
                        iValueID = this.LineItemBL.SpecSet[(Shared.CommonShared.Attributes)iAttributeID].ValueId;
                        lbl_material_val.Text = CommonShared.GetString(iValueID);
                    }
                    else
                    {
                        lbl_material_val.Text = "Material Not Available.";
                    }
                    lbl_PCost_PartName.Text = (sPnname != string.Empty || sPnname != "") ? sPnname : "-";
                    lbl_Purchase_Mfg_val.Text = (Purchasing_Mfg != string.Empty || Purchasing_Mfg != "") ? Purchasing_Mfg : "-";
                    lbl_PCost_Quantity.Text = (sQuantity != string.Empty || sQuantity != "") ? sQuantity : "-";

                    lbl_Volume_val.Text = (gVolume.ToString() != string.Empty || gVolume.ToString() != "") ? gVolume.ToString() : "-";
                    lbl_Density_val.Text = (gDensity.ToString() != string.Empty || gDensity.ToString() != "") ? gDensity.ToString() : "-";
                    lbl_weight_val.Text = (gWeight.ToString() != string.Empty || gWeight.ToString() != "") ? gWeight.ToString() : "-";
                    lbl_PCF_val.Text = (gPurchasingCorrectionFactor.ToString() != string.Empty || gPurchasingCorrectionFactor.ToString() != "") ? gPurchasingCorrectionFactor.ToString() : "-";
                    lbl_AdjustmentFactor_val.Text = (gAddedAmmount.ToString() != string.Empty || gAddedAmmount.ToString() != "") ? gAddedAmmount.ToString() : "-";
                    lbl_UroKg_val.Text = (gRate.ToString() != string.Empty || gRate.ToString() != "") ? gRate.ToString() : "-";
                    // Reset so that a value from an earlier row does not remain. Only the
                    // material-cost branch writes a new value here.
                    lbl_Uro_val.Text = "-";
                    if (Purchasing == CommonShared.GetString(61273))
                    {
                        GetMaterialCost(iValueID, gWeight, LineItemBL.SpecSet, gPurchasingCorrectionFactor, Purchasing);
                    }
                    else if (Purchasing == CommonShared.GetString(64257))
                    {
                        lbl_PCost_val.Text = sPCost;
                    }
                    // Runs after GetMaterialCost, so for this component type it replaces the "/kg"
                    // or "/Unit" heading set there with a plain rate heading.
                    if (ComponentTypeId == 61049)
                    {
                        lbl_UroKg_text.Text = "Rate (" + LineItemBL.CurrencySymbol + ")";
                    }
                    lbl_PCost_val.Text = ((this.CellReturnValue(this.lbl_PCost_val.Text)) * (this.CellReturnValue(this.lbl_AdjustmentFactor_val.Text))).ToString("0.00").ToString(CultureInfo.CurrentCulture);
                    lbl_PCost_val.Text = (this.lbl_PCost_val.Text != string.Empty || this.lbl_PCost_val.Text != "" ? this.lbl_PCost_val.Text : "0");
                    lbl_purchsingDetail_CostPCF.Text = "Cost + PCF (" + LineItemBL.CurrencySymbol + ")";
                    // BindMachinDetailGrid reads the same current row, so the grid always matches
                    // the labels just filled.
                    BindMachinDetailGrid();
                    tableLayoutPanel4.Visible = true; radGridView_MachinHoursDetail.Visible = true; checkBox_AllDetails.Visible = true;
                    label43.Visible = true; label44.Visible = true;
                }
                if (rgvLineItemCosting.CurrentRow is GridViewGroupRowInfo)
                {
                    tableLayoutPanel4.Visible = false; radGridView_MachinHoursDetail.Visible = false; checkBox_AllDetails.Visible = false;
                    label43.Visible = false; label44.Visible = false;
                }
            }
            catch (Exception)
            {
                throw;
            }

        }
        #endregion

        #region Get_Material_Cost
        /// <summary>
        /// Gets the material cost.
        /// </summary>
        /// <param name="MaterialId">The material identifier.</param>
        /// <param name="weight">The weight.</param>
        /// <param name="lSpecSet">The l spec set.</param>
        public void GetMaterialCost(int MaterialId, double weight, SpecSet lSpecSet, double gPurchasingCorrectionFactor, string MgfPch)
        {
            try
            {
                // These defaults survive when no master entry has this MaterialId. The caller's
                // cost label then receives an empty string and the rate label receives "0".
                string sPrice = string.Empty;
                double decRate = 0;
                PDetails_PCost_Label.Text = "Purchasing Cost (" + LineItemBL.CurrencySymbol + ")";
                
                try
                {
                    double PurchasingCorrectionFactor = gPurchasingCorrectionFactor;
                    // Selects every material-master entry for the given ID. Cast<MaterialMaster>
                    // throws InvalidCastException if any selected element is not a MaterialMaster.
                    var matCost = lSpecSet.LineItemBL.arrMaterialMaster.Where(x => x.MaterialId == MaterialId).Cast<MaterialMaster>().ToList();

                    // Each priced branch breaks, so the first entry that applies in list order
                    // sets the price. Later entries are ignored.
                    foreach (MaterialMaster obj in matCost)
                    {
                        // Slab bounds are inclusive at both ends. With slabs 0–5 and 5–10, a
                        // weight of 5 matches both, and the slab listed first wins.
                        if (obj.isWeightSlabApplicable == true && obj.LowerBound <= weight && obj.UpperBound >= weight)
                        {
                            decRate = CellReturnValue((obj.MaterialCost).ToString());
                            if (obj.isCostPerUnit == false)  // Cost Per Kg
                            {
                                // Per-kg price = rate × weight × correction factor. For example,
                                // rate 4, weight 2.5 and factor 1.2 give 12.00. The rate label
                                // shows 10.00, the weight times the rate without the factor.
                                sPrice = ((decRate * weight) * PurchasingCorrectionFactor).ToString("0.00").ToString(CultureInfo.CurrentCulture);
                                lbl_Uro_val.Text = ((weight * decRate)).ToString("0.00").ToString(CultureInfo.CurrentCulture);
                                lbl_UroKg_text.Text = "Rate (" + LineItemBL.CurrencySymbol + "/kg)";
                                break;
                            }
                            else  // Cost Per Unit
                            {

                                // Per-unit pricing ignores weight: for example, rate 4 and factor
                                // 1.2 give 4.80, and the rate label shows 4.00.
                                sPrice = (decRate * PurchasingCorrectionFactor).ToString("0.00").ToString(CultureInfo.CurrentCulture);
                                lbl_Uro_val.Text = (decRate).ToString("0.00").ToString(CultureInfo.CurrentCulture);
                                lbl_UroKg_text.Text = "Rate (" + LineItemBL.CurrencySymbol + "/Unit)";
                                break;
                            }
                        }
                        else if (obj.isWeightSlabApplicable == false)
                        {
                            decRate = CellReturnValue((obj.MaterialCost).ToString());
                            if (obj.isCostPerUnit == false)  // Cost Per Kg
                            {
                                sPrice = ((decRate * weight) * PurchasingCorrectionFactor).ToString("0.00").ToString(CultureInfo.CurrentCulture);
                                lbl_Uro_val.Text = ((weight * decRate)).ToString("0.00").ToString(CultureInfo.CurrentCulture);
                                lbl_UroKg_text.Text = "Rate (" + LineItemBL.CurrencySymbol + "/kg)";
                                break;
                            }
                            else  // Cost Per Unit
                            {
                                sPrice = ((decRate) * PurchasingCorrectionFactor).ToString("0.00").ToString(CultureInfo.CurrentCulture);
                                lbl_Uro_val.Text = (decRate).ToString("0.00").ToString(CultureInfo.CurrentCulture);
                                lbl_UroKg_text.Text = "Rate (" + LineItemBL.CurrencySymbol + "/Unit)";
                                break;
                            }
                        }
                        else
                        {
                            // A slab entry whose range excludes the weight sets the price to "0"
                            // and the loop moves on. A later matching entry overwrites it, and if
                            // none matches, decRate stays 0.
                            sPrice = "0";
                        }
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                // Replaces the PartRate value that the caller put in this label with the
                // unformatted master rate.
                lbl_UroKg_val.Text = decRate.ToString();
                // The caller multiplies this text by the adjustment factor after this method
                // returns.
                lbl_PCost_val.Text = sPrice;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region CurrencySymbole
        /// <summary>
        /// Gets the currency symbole.
        /// </summary>
        public void GetCurrencySymbole()
        {
            // Sets both currency labels and copies the symbol into LineItemBL.CurrencySymbol. The
            // cost and rate headings built by the other methods read that property.
            lblCurrencySymbol.Text = "Base Currency " + CommonShared.CurrencyCode + " (" + CommonShared.CurrencySymbol + ")";
            grandTotalCurrencySymbol.Text = " (" + CommonShared.CurrencySymbol + ")";
            LineItemBL.CurrencySymbol = CommonShared.CurrencySymbol;
        }
        #endregion

        #region Binding_PCostMaching_Rate
        /// <summary>
        /// Binds the machin Rate detail grid.
        /// </summary>
        public void BindMachinDetailGrid()
        {
            try
            {
                // Column 2 is the rate column, because rows below are added in the order name,
                // hours, rate, factor, cost.
                radGridView_MachinHoursDetail.Columns[2].HeaderText = "Rate (" + LineItemBL.CurrencySymbol + ")";
                if (rgvLineItemCosting.RowCount > 0 && rgvLineItemCosting.CurrentRow != null)
                {
                    int iExtConfigID = Convert.ToInt32(rgvLineItemCosting.CurrentRow.Cells["ConfigID"].Value);
                    int IPartID = Convert.ToInt32(rgvLineItemCosting.CurrentRow.Cells["PartId"].Value);
                    int ParentChildPartType = Convert.ToInt32(rgvLineItemCosting.CurrentRow.Cells["ParentChildInfo"].Value);
                    double MachiningFactor = 0, damnt = 0;
                    // Supplies one row per machine for the project date. Only its MachineId and
                    // UnitCost columns are read.
                    DataTable dtMachine = CommonBL.GetAllMachineHrs(LineItemBL.ProjectBL.ProjectDate);
                    DataTable dt = new DataTable();
                    // For any non-data row, dt gets no columns or rows, so the grid ends up
                    // holding only a Total row of zeros.
                    if (rgvLineItemCosting.CurrentRow is GridViewDataRowInfo)
                    {
                        // The MachineList cell holds entries separated by '*'. Each entry is split
                        // on ':' into a name part and an hours part.
                        List<string> machineEntries = rgvLineItemCosting.CurrentRow.Cells["MachineList"].Value.ToString().Split('*').ToList();

                        double MachineFactor = this.CellReturnValue(rgvLineItemCosting.CurrentRow.Cells["MachiningFactor"].Value.ToString());
                        // The factor is turned back into text, "." is replaced with the current
                        // decimal separator, and the text is parsed again. If parsing fails,
                        // MachiningFactor is 0 and every cost in the table becomes 0.
                        double.TryParse(MachineFactor.ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out MachiningFactor);
                        dt.Columns.Add("Name", typeof(string));
                        dt.Columns.Add("Hours", typeof(decimal));
                        dt.Columns.Add("Rate", typeof(decimal));
                        dt.Columns.Add("Factor", typeof(decimal));
                        dt.Columns.Add("Cost", typeof(decimal));
                        // The part type selects the source of hours: the row's MachineList text
                        // for this value, or the costing master records otherwise.
                        if (ParentChildPartType == 70283)
                        {
                            // Every machine gets a table row, even with zero hours, so the "all
                            // details" view can list them all.
                            for (int i = 0; i < dtMachine.Rows.Count; i++)
                            {
                                DataRow dr = dt.NewRow();
                                dr[0] = CommonShared.GetString(Convert.ToInt32(dtMachine.Rows[i]["MachineId"]));
                                damnt = 0;
                                foreach (string machineEntry in machineEntries)
                                {
                                    List<string> entryParts = machineEntry.Split(':').ToList();
                                    // The entry name is compared with the machine's localized name
                                    // in upper case. Only the first matching entry counts, because
                                    // of the break.
                                    if (entryParts[0] == (CommonShared.GetString(Convert.ToInt32(dtMachine.Rows[i]["MachineId"]))).ToUpper())
                                    {
                                        double nn = 0;
                                        // Unparsable hours count as 0. A matching entry with no
                                        // ':' throws ArgumentOutOfRangeException when index 1 is
                                        // read.
                                        double.TryParse(entryParts[1].Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out nn);
                                        damnt = damnt + nn;
                                        break;
                                    }
                                }
                                dr[1] = Math.Round(this.CellReturnValue(damnt.ToString()), 2);
                                dr[2] = Math.Round(this.CellReturnValue(dtMachine.Rows[i]["UnitCost"].ToString()), 2);
                                dr[3] = Math.Round(this.CellReturnValue((MachiningFactor).ToString()), 2);
                                // Cost = hours × unit cost × factor, rounded to two places. For
                                // example, 3.5 h × 40 × 1.1 gives 154.00.
                                dr[4] = Math.Round((damnt * this.CellReturnValue(dtMachine.Rows[i]["UnitCost"].ToString())) * MachiningFactor, 2);
                                dt.Rows.Add(dr);
                            }
                        }
                        else
                        {
                            // Hours come from the machine details of weight records whose ConfigID
                            // matches the row. Every costing part with this PartID and at least
                            // one weight record adds its own full set of machine rows.
                            foreach (CostingPartMaster costingPart in this.LineItemBL.SpecSet.LineItemBL.arrCostingSetHdr)
                            {
                                if (costingPart.PartID == IPartID && costingPart.CostingWeightDtls.Count() > 0)
                                {
                                    for (int ii = 0; ii < dtMachine.Rows.Count; ii++)
                                    {
                                        DataRow dr2 = dt.NewRow();
                                        dr2[0] = CommonShared.GetString(Convert.ToInt32(dtMachine.Rows[ii]["MachineId"]));
                                        dr2[1] = 0.0D;
                                        foreach (CostingWeightDtl weightDetail in costingPart.CostingWeightDtls)
                                        {
                                            if (weightDetail.ConfigID == iExtConfigID)
                                            {
                                                dr2[1] = 0.0D;
                                                damnt = 0;
                                                foreach (CostingMachineDetails machineDetail in weightDetail.CostingMachineDetails)
                                                {
                                                    if (machineDetail.MachineID == Convert.ToInt32(dtMachine.Rows[ii]["MachineId"]))
                                                    {
                                                        // Hours are rounded to two places before use, so the
                                                        // cost below is computed from the rounded hours.
                                                        dr2[1] = Math.Round(this.CellReturnValue((machineDetail.MachineHrs).ToString()), 2);
                                                        damnt = Math.Round(this.CellReturnValue((machineDetail.MachineHrs).ToString()), 2);
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        dr2[2] = Math.Round(this.CellReturnValue(dtMachine.Rows[ii]["UnitCost"].ToString()), 2);
                                        dr2[3] = Math.Round(this.CellReturnValue((MachiningFactor).ToString()), 2);
                                        // Uses the same cost formula as the machine-list path.
                                        dr2[4] = Math.Round((damnt * this.CellReturnValue(dtMachine.Rows[ii]["UnitCost"].ToString())) * MachiningFactor, 2);
                                        dt.Rows.Add(dr2);
                                    }
                                }
                            }
                        }
                    }

                    // Cleared first so that repeated refreshes do not stack rows from earlier
                    // selections.
                    radGridView_MachinHoursDetail.Rows.Clear();
                    double decMachinhrs = 0;
                    double decmachineCost = 0;

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // When checked, every machine row is shown. Otherwise only rows whose
                        // hours are above zero appear.
                        if (checkBox_AllDetails.Checked)
                        {
                            radGridView_MachinHoursDetail.Rows.Add(dt.Rows[i]["Name"].ToString(),
                                Convert.ToDouble(dt.Rows[i]["Hours"]).ToString("0.00", CultureInfo.CurrentCulture),
                                Convert.ToDouble(dt.Rows[i]["Rate"]).ToString("0.00", CultureInfo.CurrentCulture),
                                Convert.ToDouble(dt.Rows[i]["Factor"]).ToString("0.00", CultureInfo.CurrentCulture),
                                Convert.ToDouble(dt.Rows[i]["Cost"]).ToString("0.00", CultureInfo.CurrentCulture));
                        }
                        else if (CellReturnValue(dt.Rows[i]["Hours"].ToString()) > 0)
                        {
                            radGridView_MachinHoursDetail.Rows.Add(dt.Rows[i]["Name"].ToString(),
                                Convert.ToDouble(dt.Rows[i]["Hours"]).ToString("0.00", CultureInfo.CurrentCulture),
                                Convert.ToDouble(dt.Rows[i]["Rate"]).ToString("0.00", CultureInfo.CurrentCulture),
                                Convert.ToDouble(dt.Rows[i]["Factor"]).ToString("0.00", CultureInfo.CurrentCulture),
                                Convert.ToDouble(dt.Rows[i]["Cost"]).ToString("0.00", CultureInfo.CurrentCulture));
                        }
                        // The totals sum every table row, including rows that the filter above
                        // leaves out of the grid.
                        decMachinhrs = decMachinhrs + CellReturnValue(dt.Rows[i]["Hours"].ToString());
                        decmachineCost = decmachineCost + CellReturnValue(dt.Rows[i]["Cost"].ToString());
                    }
                    // The total row leaves the rate and factor cells blank, because only hours and
                    // cost are summed.
                    radGridView_MachinHoursDetail.Rows.Add("Total", decMachinhrs.ToString("0.00", CultureInfo.CurrentCulture), "", "", decmachineCost.ToString("0.00", CultureInfo.CurrentCulture));
                }
            }
            catch (Exception)
            {
                throw;
            }

        }
        #endregion
    }
}
