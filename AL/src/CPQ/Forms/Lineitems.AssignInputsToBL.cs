/*
 * Copies the sizing inputs on the line-item form into the shared LineItemBL object and its
 * ServiceConditions collection, so a later calculation can run on them. Values come from
 * dropdowns, text boxes and the rgvServiceConditions grid. Metric lengths are divided by 25.4 so
 * the business object holds inches, and several computed results such as stages, trim number and
 * maximum Cv are reset to 0. The pipe data gives inside diameters and flow areas; then the rated
 * Cv is taken from a flow-coefficient table, flow units are checked against the grid, and one
 * quantity per existing case is marked as the unknown. When the call comes from the calculate
 * button while the form is not loading, the method finally sets the static FluidState_Rule and
 * runs the rule engine on the updated object.
 */
namespace AL.CPQ.Forms
{
    using AL.Common;
    using BL.CPQ;
    using Microsoft.Reporting.WinForms;
    using Microsoft.Synchronization.Data;
    using Microsoft.Synchronization.Data.SqlServer;
    using Shared;
    using SPLPDFMerger;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.IO;
    using System.Linq;
    using System.Web.Services;
    using System.Windows.Forms;
    using Telerik.WinControls;
    using Telerik.WinControls.Data;
    using Telerik.WinControls.Primitives;
    using Telerik.WinControls.RichTextBox;
    using Telerik.WinControls.RichTextBox.Model;
    using Telerik.WinControls.UI;
    using Telerik.WinControls.UI.Docking;
    using DataTable = System.Data.DataTable;
    using Document = Telerik.WinControls.RichTextBox.Model.RadDocument;
    using FileMode = System.IO.FileMode;

    public partial class Lineitems : MDIChild
    {
        /// <summary>
        /// Most optional boxes overwrite their target only when filled, so a blank box keeps the
        /// value from an earlier call rather than clearing it. The method returns early, before any
        /// pipe data is copied, when the inlet size is still on its first entry after the
        /// blank-size handling below.
        /// </summary>
        private void AssignInputsToBL()
        {
            // Read first because the per-case loop near the end branches on this calculation type
            // to choose which grid row holds the Cv and which quantity is zeroed.
            LineItemBL.ServiceConditions.calculationType = Convert.ToInt32(ddlCalculationType.SelectedValue);

            //reinitialize for re-calculations
            LineItemBL.SizingFailflag = 0;

            LineItemBL.MinimumAmbientTemp = (csUnitValueAmbientMinimum.TextBoxComponent.Text == "" ? 0 : Convert.ToDouble(csUnitValueAmbientMinimum.TextBoxComponent.Text));
            LineItemBL.MinAmbientTempUnit = Convert.ToInt32(csUnitValueAmbientMinimum.DropDownComponent.SelectedValue);

            LineItemBL.MaximumAmbientTemp = (csUnitValueAmbientMax.TextBoxComponent.Text == "" ? 0 : Convert.ToDouble(csUnitValueAmbientMax.TextBoxComponent.Text));
            LineItemBL.MaxAmbientTempUnit = Convert.ToInt32(csUnitValueAmbientMax.DropDownComponent.SelectedValue);

            // The flag is sticky: it is part of its own condition, so once true it stays true, and
            // the else branch only assigns false to a flag that is already false. Only choosing
            // the first size entry turns it on.
            if (ddlSizeIn.SelectedIndex == 0 || LineItemBL.IsPipeSizeIncremental)
            {
                LineItemBL.IsPipeSizeIncremental = true;
            }
            else
            {
                LineItemBL.IsPipeSizeIncremental = false;
            }


            // The first size entry means no pipe size has been chosen yet.
            if (ddlSizeIn.SelectedIndex == 0)
            {
                // A component ID of 0 or less means the line item has no inlet CV component, and
                // the pipe sizing is then marked preliminary.
                int inletCVCompIdForSize = LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(Shared.CommonShared.ProductType.Inlet_CV));
                if (inletCVCompIdForSize <= 0)
                {
                    LineItemBL.IsPreliminaryPipeSizeIncremental = true;
                }
                else
                {
                    LineItemBL.IsPreliminaryPipeSizeIncremental = false;
                }

                if (ddlSizeIn.SelectedIndex == 0)
                {
                    // Max over a bool selector is true when at least one service condition exists.
                    // It needs a non-empty collection, because Enumerable.Max throws on an empty
                    // sequence of value types.
                    if (!LineItemBL.ServiceConditions.Max(s => s.ServiceConditionExist))
                    {
                        this.BindPipeSizeWhenBlank();
                    }
                }
                // Each test re-reads SelectedIndex because the step above may have moved the
                // selection. When conditions are present, a fixed default size and schedule are
                // selected here.
                if (ddlSizeIn.SelectedIndex == 0)
                {
                    if (LineItemBL.ServiceConditions.Max(s => s.ServiceConditionExist))
                    {
                        LineItemBL.IsPipeSizeIncremental = true;
                        // Moving off the first entry makes the check below fail, so with service
                        // conditions present the method carries on with this default size instead
                        // of returning.
                        ddlSizeIn.SelectedIndex = 5;
                        ddlSchIn.SelectedValue = 10027;
                    }
                }
                if (ddlSizeIn.SelectedIndex == 0)
                {
                    // Returning here skips everything below: pipe sizes, diameters, areas, rated
                    // Cv, unit checks, the per-case loop and rule evaluation. By this point only
                    // the calculation type, the sizing flag, the ambient temperatures and the
                    // incremental flags have been updated.
                    return;
                }

            }
            else
            {
                // Any chosen size marks the sizing as no longer preliminary, while
                // IsPipeSizeIncremental keeps whatever value was set above.
                LineItemBL.IsPreliminaryPipeSizeIncremental = false;
            }
            // The inlet steps need a selected item; with none, the inlet size and its ID keep
            // their earlier values.
            if (ddlSizeIn.SelectedItem != null)
            {
                // A selected value of 9999 routes to the free-text size box instead of the
                // reference table.
                if (Convert.ToInt32(ddlSizeIn.SelectedValue) != 9999)
                {
                    if (Convert.ToInt32(ddlPipeDataUnit.SelectedValue) == MeasurementType.English)
                    {
                        // In English mode the dropdown value matches PipeSizeID, and in metric
                        // mode it matches PipeSizeMM_ID. Both read the PipeSizeIn column, so
                        // inletPipeSize is in inches either way. When no row matches, the size
                        // falls back to 1.
                        if (CommonShared.dtPipeSize_Ref.Select("PipeSizeID = " + Convert.ToInt32(ddlSizeIn.SelectedValue)).Count() > 0)
                        {
                            LineItemBL.ServiceConditions.inletPipeSize = LineItemBL.SetCulture_ConvertDouble(Convert.ToString(CommonShared.dtPipeSize_Ref.Select("PipeSizeID = " + Convert.ToInt32(ddlSizeIn.SelectedValue))[0]["PipeSizeIn"]));
                        }
                        else
                        {
                            LineItemBL.ServiceConditions.inletPipeSize = 1;
                        }
                    }
                    else
                    {
                        if (CommonShared.dtPipeSize_Ref.Select("PipeSizeMM_ID = " + Convert.ToInt32(ddlSizeIn.SelectedValue)).Count() > 0)
                        {
                            LineItemBL.ServiceConditions.inletPipeSize = LineItemBL.SetCulture_ConvertDouble(Convert.ToString(CommonShared.dtPipeSize_Ref.Select("PipeSizeMM_ID = " + Convert.ToInt32(ddlSizeIn.SelectedValue))[0]["PipeSizeIn"]));
                        }
                        else
                        {
                            LineItemBL.ServiceConditions.inletPipeSize = 1;
                        }
                    }
                }
                else
                {
                    // An empty free-text box leaves inletPipeSize at its previous value.
                    if (txtOtherPipeSizeIn.Text != string.Empty)
                    {
                        if (Convert.ToInt32(ddlPipeDataUnit.SelectedValue) == MeasurementType.English)
                        {
                            LineItemBL.ServiceConditions.inletPipeSize = LineItemBL.SetCulture_ConvertDouble(txtOtherPipeSizeIn.Text);
                        }
                        else
                        {
                            // Metric entries are millimetres and are stored as inches; for
                            // example, 100 mm / 25.4 ≈ 3.94 in.
                            LineItemBL.ServiceConditions.inletPipeSize = LineItemBL.SetCulture_ConvertDouble(txtOtherPipeSizeIn.Text) / 25.4;
                        }
                    }
                }

                if (Convert.ToInt32(ddlPipeDataUnit.SelectedValue) == MeasurementType.English)
                {
                    // In English mode the dropdown value is used directly as the ID, so the 9999
                    // entry stores 9999. In metric mode the matching row supplies its PipeSizeID,
                    // and with no match the ID keeps its old value.
                    LineItemBL.ServiceConditions.inletPipeSizeId = Convert.ToInt32(ddlSizeIn.SelectedValue);
                }
                else
                {
                    if (CommonShared.dtPipeSize_Ref.Select("PipeSizeMM_ID = " + Convert.ToInt32(ddlSizeIn.SelectedValue)).Count() > 0)
                    {
                        LineItemBL.ServiceConditions.inletPipeSizeId = LineItemBL.SetCulture_ConvertDouble(Convert.ToString(CommonShared.dtPipeSize_Ref.Select("PipeSizeMM_ID = " + Convert.ToInt32(ddlSizeIn.SelectedValue))[0]["PipeSizeID"]));
                    }
                }
            }

            // The outlet side repeats the inlet steps above, reading ddlSizeOut and
            // txtOtherPipeSizeOut into the outlet fields with the same fallbacks.
            if (ddlSizeOut.SelectedItem != null)
            {
                if (Convert.ToInt32(ddlSizeOut.SelectedValue) != 9999)
                {
                    if (Convert.ToInt32(ddlPipeDataUnit.SelectedValue) == MeasurementType.English)
                    {
                        if (CommonShared.dtPipeSize_Ref.Select("PipeSizeID = " + Convert.ToInt32(ddlSizeOut.SelectedValue)).Count() > 0)
                        {
                            LineItemBL.ServiceConditions.outletPipeSize = LineItemBL.SetCulture_ConvertDouble(Convert.ToString(CommonShared.dtPipeSize_Ref.Select("PipeSizeID = " + Convert.ToInt32(ddlSizeOut.SelectedValue))[0]["PipeSizeIn"]));
                        }
                        else
                        {
                            LineItemBL.ServiceConditions.outletPipeSize = 1;
                        }
                    }
                    else
                    {
                        if (CommonShared.dtPipeSize_Ref.Select("PipeSizeMM_ID = " + Convert.ToInt32(ddlSizeOut.SelectedValue)).Count() > 0)
                        {
                            LineItemBL.ServiceConditions.outletPipeSize = LineItemBL.SetCulture_ConvertDouble(Convert.ToString(CommonShared.dtPipeSize_Ref.Select("PipeSizeMM_ID = " + Convert.ToInt32(ddlSizeOut.SelectedValue))[0]["PipeSizeIn"]));
                        }
                        else
                        {
                            LineItemBL.ServiceConditions.outletPipeSize = 1;
                        }
                    }
                }
                else
                {
                    if (txtOtherPipeSizeOut.Text != string.Empty)
                    {
                        if (Convert.ToInt32(ddlPipeDataUnit.SelectedValue) == MeasurementType.English)
                        {
                            LineItemBL.ServiceConditions.outletPipeSize = LineItemBL.SetCulture_ConvertDouble(txtOtherPipeSizeOut.Text);
                        }
                        else
                        {
                            LineItemBL.ServiceConditions.outletPipeSize = LineItemBL.SetCulture_ConvertDouble(txtOtherPipeSizeOut.Text) / 25.4;
                        }
                    }
                }

                if (Convert.ToInt32(ddlPipeDataUnit.SelectedValue) == MeasurementType.English)
                {
                    LineItemBL.ServiceConditions.outletPipeSizeId = Convert.ToInt32(ddlSizeOut.SelectedValue);
                }
                else
                {
                    if (CommonShared.dtPipeSize_Ref.Select("PipeSizeMM_ID = " + Convert.ToInt32(ddlSizeOut.SelectedValue)).Count() > 0)
                    {
                        LineItemBL.ServiceConditions.outletPipeSizeId = LineItemBL.SetCulture_ConvertDouble(Convert.ToString(CommonShared.dtPipeSize_Ref.Select("PipeSizeMM_ID = " + Convert.ToInt32(ddlSizeOut.SelectedValue))[0]["PipeSizeID"]));
                    }
                }
            }

            // Schedule text is stored only when the schedule dropdown is on the 9999 entry. A
            // blank entry or a lone "." is stored as empty, and any other selection leaves
            // OtherPipeDataSchIn untouched.
            if (ddlSchIn.SelectedItem != null && Convert.ToInt32(ddlSchIn.SelectedValue) == 9999)
            {
                if (ddlSchIn.Text.Trim() != "" && ddlSchIn.Text.Trim() != ".")
                {
                    LineItemBL.OtherPipeDataSchIn = Convert.ToString(ddlSchIn.Text.Trim().ToString());
                }
                else
                {
                    LineItemBL.OtherPipeDataSchIn = "";

                }
            }
            // The outlet schedule follows the same rule as the inlet.
            if (ddlSchOut.SelectedItem != null && Convert.ToInt32(ddlSchOut.SelectedValue) == 9999)
            {
                if (ddlSchOut.Text.Trim() != "" && ddlSchOut.Text.Trim() != ".")
                {
                    LineItemBL.OtherPipeDataSchOut = Convert.ToString(ddlSchOut.Text.Trim().ToString());
                }
                else
                {
                    LineItemBL.OtherPipeDataSchOut = "";
                }
            }

            // OD and wall thickness follow one pattern: each is set only when its box has text,
            // and metric values are divided by 25.4 so ServiceConditions holds inches.
            if (txtODIn.Text != "")
            {
                if (Convert.ToInt32(ddlPipeDataUnit.SelectedValue) == MeasurementType.English)
                {
                    LineItemBL.ServiceConditions.inletPipeOD = LineItemBL.SetCulture_ConvertDouble(txtODIn.Text);
                }
                else
                {
                    LineItemBL.ServiceConditions.inletPipeOD = LineItemBL.SetCulture_ConvertDouble(txtODIn.Text) / 25.4;
                }
            }
            if (txtODOut.Text.Trim() != "")
            {
                if (Convert.ToInt32(ddlPipeDataUnit.SelectedValue) == MeasurementType.English)
                {
                    LineItemBL.ServiceConditions.outletPipeOD = LineItemBL.SetCulture_ConvertDouble(txtODOut.Text);
                }
                else
                {
                    LineItemBL.ServiceConditions.outletPipeOD = LineItemBL.SetCulture_ConvertDouble(txtODOut.Text) / 25.4;
                }
            }

            if (txtwallThickIn.Text != "")
            {
                if (Convert.ToInt32(ddlPipeDataUnit.SelectedValue) == MeasurementType.English)
                {
                    LineItemBL.ServiceConditions.inletPipeWallThickness = LineItemBL.SetCulture_ConvertDouble(txtwallThickIn.Text);
                }
                else
                {
                    LineItemBL.ServiceConditions.inletPipeWallThickness = LineItemBL.SetCulture_ConvertDouble(txtwallThickIn.Text) / 25.4;
                }
            }
            if (txtwallThickOut.Text != "")
            {
                if (Convert.ToInt32(ddlPipeDataUnit.SelectedValue) == MeasurementType.English)
                {
                    LineItemBL.ServiceConditions.outletPipeWallThickness = LineItemBL.SetCulture_ConvertDouble(txtwallThickOut.Text);
                }
                else
                {
                    LineItemBL.ServiceConditions.outletPipeWallThickness = LineItemBL.SetCulture_ConvertDouble(txtwallThickOut.Text) / 25.4;
                }
            }

            // The trim number and stage fields below are reset on every call; valveSize is kept
            // only for special trim.
            if (!LineItemBL.IsSpecialTrim)
            {
                LineItemBL.ServiceConditions.valveSize = 0; // to force restriction
            }

            LineItemBL.ServiceConditions.trimNumber = 0;

            //reset stages to 0 here; otherwise any spec chg event that is triggered after
            //trim spec ev (e.g. def flo spec ev) will cause wrong res

            LineItemBL.ServiceConditions.Stages = 0;
            LineItemBL.ServiceConditions._sizingDataFromUserInput.Stages = 0;
            LineItemBL.ServiceConditions.stageID = 0;

            // The rated Cv comes from the Desired Cv spec only when its value ID is 9999 and its
            // text parses as a double. If the ID is 9999 but the text does not parse, ratedCV
            // keeps its previous value; in every other case it is set to 0. The flow-coefficient
            // table below can still overwrite it.
            if (LineItemBL.SpecSet[CommonShared.Attributes.Desired_Cv] != null && LineItemBL.SpecSet[CommonShared.Attributes.Desired_Cv].ValueId == 9999)
            {
                double desiredCV = 0;
                if (double.TryParse(LineItemBL.SpecSet[CommonShared.Attributes.Desired_Cv].ValueStr, out desiredCV))
                {
                    LineItemBL.ServiceConditions.ratedCV = Convert.ToDouble(CommonBL.SetCvStrokeFormat(desiredCV));
                }
            }
            else
            {
                LineItemBL.ServiceConditions.ratedCV = 0;
            }

            // DominantFluid and maxCV are cleared so that results from an earlier calculation are
            // not carried into this one.
            LineItemBL.ServiceConditions.DominantFluid = 0;

            LineItemBL.ServiceConditions.maxCV = 0;

            // All five stay 0 unless a branch below sets them, and a diameter of 0 gives an area
            // of 0.
            double inDia = 0, outDia = 0, valveInDia = 0, valveInDiaInMM = 0, computedDia = 0;

            // Inside diameter = OD − 2 × wall: for example, 4.5 in OD with a 0.237 in wall gives
            // 4.026 in. Each diameter is computed only when its own OD and wall boxes are filled,
            // and stays 0 otherwise.
            if (Convert.ToInt32(ddlPipeDataUnit.SelectedValue) == MeasurementType.English)
            {
                if (txtODIn.Text.Trim() != string.Empty && txtwallThickIn.Text.Trim() != string.Empty)
                {
                    inDia = LineItemBL.SetCulture_ConvertDouble(txtODIn.Text) - LineItemBL.SetCulture_ConvertDouble(txtwallThickIn.Text) * 2;
                }
                if (txtODOut.Text.Trim() != string.Empty && txtwallThickOut.Text.Trim() != string.Empty)
                {
                    outDia = LineItemBL.SetCulture_ConvertDouble(txtODOut.Text) - LineItemBL.SetCulture_ConvertDouble(txtwallThickOut.Text) * 2;
                }
            }
            else
            {
                // In metric mode the same per-side checks apply. Both diameters are
                // converted to inches before subtracting: for example, 114.3 mm OD and 6.02 mm
                // wall give (114.3 − 12.04) / 25.4 ≈ 4.03 in.
                if (txtODIn.Text.Trim() != string.Empty && txtwallThickIn.Text.Trim() != string.Empty)
                {
                    inDia = (LineItemBL.SetCulture_ConvertDouble(txtODIn.Text) / 25.4) - (LineItemBL.SetCulture_ConvertDouble(txtwallThickIn.Text) / 25.4) * 2;
                }
                if (txtODOut.Text.Trim() != string.Empty && txtwallThickOut.Text.Trim() != string.Empty)
                {
                    outDia = (LineItemBL.SetCulture_ConvertDouble(txtODOut.Text) / 25.4) - (LineItemBL.SetCulture_ConvertDouble(txtwallThickOut.Text) / 25.4) * 2;
                }
            }

            // A connection size spec other than the 9999 entry gives the valve diameter in inches
            // from BodySizeNum, formatted through SetCvStrokeFormat. Without that spec, or with
            // the 9999 entry, the valve diameter falls back to the outlet pipe's inside diameter
            // and the millimetre diameter stays 0.
            if (LineItemBL.SpecSet[CommonShared.Attributes.Valve_outlet_connection_size] != null && LineItemBL.SpecSet[CommonShared.Attributes.Valve_outlet_connection_size].ValueId != 9999)
            {
                computedDia = LineItemBL.BodySizeNum(LineItemBL.SpecSet[CommonShared.Attributes.Valve_outlet_connection_size].ValueStr);
                valveInDia = Convert.ToDouble(CommonBL.SetCvStrokeFormat(computedDia));
                string valveInDiaMM = string.Empty;
                if (LineItemBL.SpecSet[CommonShared.Attributes.Valve_outlet_connection_size].ValueStr.Contains("DN"))
                {
                    // Split with "DN".ToCharArray() splits on D and on N separately, leaving an
                    // empty string between them. For a value such as 4" (DN100) the parts are 4"
                    // (, an empty string and 100), so index 2 with the closing parenthesis trimmed
                    // gives 100. This holds only when no other D or N comes before the DN.
                    valveInDiaMM = LineItemBL.SpecSet[CommonShared.Attributes.Valve_outlet_connection_size].ValueStr.Split("DN".ToCharArray())[2].TrimEnd(')');
                    valveInDiaInMM = Convert.ToDouble(valveInDiaMM);
                }
                else
                {
                    // Without a DN part, the millimetre diameter is the inch diameter times 25.4;
                    // for example, 4 in gives 101.6 mm.
                    valveInDiaInMM = valveInDia * 25.4;
                }
            }
            else
            {
                valveInDia = outDia;
            }

            // Area is π/4 × d² in the diameter's own unit, so a 4.026 in inside diameter gives
            // about 12.73 in². The _MM area uses the millimetre diameter and so is in mm².
            LineItemBL.ServiceConditions.pipeInletArea = (3.141592653589793 / 4.0) * inDia * inDia;
            LineItemBL.ServiceConditions.pipeOutletArea = (3.141592653589793 / 4.0) * outDia * outDia;
            LineItemBL.ServiceConditions.valveOutletArea = (3.141592653589793 / 4.0) * valveInDia * valveInDia;
            LineItemBL.ServiceConditions.valveOutletArea_MM = (3.141592653589793 / 4.0) * valveInDiaInMM * valveInDiaInMM;


            // These are the component IDs of the inlet CV and the skid. The plug type stays 0 when
            // the spec set has no plug type.
            int inletCVCompid = LineItemBL.GetComponentIdOfCompType((int)Shared.CommonShared.ProductType.Inlet_CV);
            int skidCompID = LineItemBL.GetComponentIdOfCompType((int)Shared.CommonShared.ProductType.Skid);
            int plugTypeID = 0;
            if (LineItemBL.SpecSet[ProductAdvisor.PlugType] != null)
            {
                plugTypeID = LineItemBL.SpecSet[ProductAdvisor.PlugType].ValueId;
            }
            DataTable dtPercentDegree = new DataTable();
            // GetCvData is called with the inlet CV component, the flow-coefficient line and
            // reference numbers, the trim size attribute and the plug type. The first row of the
            // table it returns supplies the rated Cv.
            dtPercentDegree = LineItemBL.ServiceConditions.GetCvData(inletCVCompid, LineItemBL.LineNum_FlowCoefficient, LineItemBL.ReferenceNum_FlowCoefficient, (int)Shared.CommonShared.Attributes.Trim_Size, plugTypeID);

            // With no table or an empty one, ratedCV keeps the value set from the Desired Cv spec
            // above.
            if (dtPercentDegree != null && dtPercentDegree.Rows.Count > 0)
            {
                int inletCVCompID = LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(Shared.CommonShared.ProductType.Inlet_CV));

                // For custom trim on a component whose parent product ID is 802, the rated Cv is
                // read from the PO90 column and PO100 is dropped from the table. Otherwise PO100
                // supplies it, and the table is converted to degrees when the first case's
                // percent-open unit is degrees.
                if (LineItemBL.IsCustomTrim && LineItemBL.Components[inletCVCompID].ParentProductID == 802)
                {
                    LineItemBL.ServiceConditions.ratedCV = Convert.ToDouble(CommonBL.SetCvStrokeFormat(Convert.ToDouble(dtPercentDegree.Rows[0]["PO90"])));
                    dtPercentDegree.Columns.Remove("PO100");
                }
                else
                {
                    LineItemBL.ServiceConditions.ratedCV = Convert.ToDouble(CommonBL.SetCvStrokeFormat(Convert.ToDouble(dtPercentDegree.Rows[0]["PO100"])));

                    if (LineItemBL.ServiceConditions[0].PercentOpen.uomId == Convert.ToInt64(Shared.CommonShared.Units.Degrees))
                    {
                        LineItemBL.convertPercentToDegree(ref dtPercentDegree);
                    }
                }
            }

            if (txtadditinalAttenuation.Text.Trim() != string.Empty)
            {
                // Convert.ToInt32 on a double rounds to the nearest integer, and halves go to the
                // even neighbour: 3.7 becomes 4 and 2.5 becomes 2. The result is stored on both
                // LineItemBL and ServiceConditions.
                LineItemBL.AdditionalAttenuation = LineItemBL.ServiceConditions.additionalAttn = Convert.ToInt32(LineItemBL.SetCulture_ConvertDouble(txtadditinalAttenuation.Text));
            }
            //New Added for Max Sound Level
            if (txtMaxNoiseDBA.Text.Trim() != string.Empty)
            {
                // A blank box leaves maxAllowableNoise unchanged but sets the default sound level
                // to 85.
                LineItemBL.ServiceConditions.maxAllowableNoise = LineItemBL.SetCulture_ConvertDouble(txtMaxNoiseDBA.Text);
                LineItemBL.ServiceConditions.defaultMaxSoundLevel = LineItemBL.SetCulture_ConvertDouble(txtMaxNoiseDBA.Text);
            }
            else
            {
                LineItemBL.ServiceConditions.defaultMaxSoundLevel = 85;
            }

            // FlashingVelocity, LiquidVelocity And Gas Velocity limits for Velocity report
            if (txtLiquidVelocityLimit.Text.Trim() != string.Empty)
            {
                LineItemBL.ServiceConditions.LiquidVelocityLimit = LineItemBL.SetCulture_ConvertDouble(txtLiquidVelocityLimit.Text);
            }
            if (txtFlashingVelocityLimit.Text.Trim() != string.Empty)
            {
                LineItemBL.ServiceConditions.FlashingVelocityLimit = LineItemBL.SetCulture_ConvertDouble(txtFlashingVelocityLimit.Text);
            }

            if (txtGasVelocityLimit.Text.Trim() != string.Empty)
            {
                LineItemBL.ServiceConditions.GasVelocityLimit = LineItemBL.SetCulture_ConvertDouble(txtGasVelocityLimit.Text);
            }

            LineItemBL.ServiceConditions.defaultPreliminaryFL = 0.9; //This is just to avoid divide by zero error. Always BL needs some dummy value.

            // The pressure, vapour pressure, critical pressure and temperature units all come from
            // the first service condition, so the units of case 0 stand for every case.
            LineItemBL.ServiceConditions.pressureUnit = LineItemBL.ServiceConditions[0].P1.uomId;
            LineItemBL.ServiceConditions.vaporPressureUnit = LineItemBL.ServiceConditions[0].PV.uomId;
            LineItemBL.ServiceConditions.criticalPressureUnit = LineItemBL.ServiceConditions[0].PC.uomId;
            LineItemBL.ServiceConditions.temperatureUnit = LineItemBL.ServiceConditions[0].Temperature.uomId;
            LineItemBL.ServiceConditions.SimilarToFluidID = LineItemBL.SimilarToFluidID; //20140414
            // For non-gas fluids the flow unit comes from case 0's FlowRate. The unit text in
            // column 1 of grid row 0 takes over when the stored unit is 0 or its name differs.
            // FlowRate is then rebuilt with the same number and the grid unit, so the value itself
            // is not converted.
            if (LineItemBL.ServiceConditions.FluidDetails.FluidStateID != Constants.Fluid_Gas)
            {
                LineItemBL.ServiceConditions.QUnit = LineItemBL.ServiceConditions.WUnit = LineItemBL.ServiceConditions[0].FlowRate.uomId;

                if (LineItemBL.ServiceConditions[0].FlowRate.uomId == 0)
                {
                    LineItemBL.ServiceConditions.QUnit = LineItemBL.ServiceConditions.WUnit = CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[0].Cells[1].Value));
                    LineItemBL.ServiceConditions[0].FlowRate = new Shared.CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].FlowRate.value, LineItemBL.ServiceConditions.WUnit);
                }
                else if (CommonShared.GetUnits(LineItemBL.ServiceConditions[0].FlowRate.uomId) != Convert.ToString(rgvServiceConditions.Rows[0].Cells[1].Value))
                {
                    LineItemBL.ServiceConditions.QUnit = LineItemBL.ServiceConditions.WUnit = CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[0].Cells[1].Value));
                    LineItemBL.ServiceConditions[0].FlowRate = new Shared.CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].FlowRate.value, LineItemBL.ServiceConditions.WUnit);
                }
            }
            // Gas and flashing fluids take the unit from FlowRateGas and grid row 1 by the same
            // rules. When both this check and the one above pass, this block runs second, so its
            // unit is the one left in QUnit and WUnit.
            if ((LineItemBL.ServiceConditions.FluidDetails.FluidStateID == (int)Shared.CommonShared.GetValueID.FluidState_Gas) || ((LineItemBL.ServiceConditions.FluidDetails.FluidStateID == (int)Shared.CommonShared.GetValueID.FluidState_Flashing)))
            {
                LineItemBL.ServiceConditions.QUnit = LineItemBL.ServiceConditions.WUnit = LineItemBL.ServiceConditions[0].FlowRateGas.uomId;

                if (LineItemBL.ServiceConditions[0].FlowRateGas.uomId == 0)
                {
                    LineItemBL.ServiceConditions.QUnit = LineItemBL.ServiceConditions.WUnit = CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[1].Cells[1].Value));
                    LineItemBL.ServiceConditions[0].FlowRateGas = new Shared.CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].FlowRateGas.value, LineItemBL.ServiceConditions.WUnit);
                }
                else if (CommonShared.GetUnits(LineItemBL.ServiceConditions[0].FlowRateGas.uomId) != Convert.ToString(rgvServiceConditions.Rows[1].Cells[1].Value))
                {
                    LineItemBL.ServiceConditions.QUnit = LineItemBL.ServiceConditions.WUnit = CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[1].Cells[1].Value));
                    LineItemBL.ServiceConditions[0].FlowRateGas = new Shared.CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].FlowRateGas.value, LineItemBL.ServiceConditions.WUnit);
                }
            }
            // Density and viscosity units also come from case 0.
            LineItemBL.ServiceConditions.densityUnit = LineItemBL.ServiceConditions[0].InletDensity.uomId;
            LineItemBL.ServiceConditions.viscosityUnit = LineItemBL.ServiceConditions[0].Viscosity.uomId;

            //20140211
            CalculateMinMax_TempPress();
            // Runs after CalculateMinMax_TempPress and after all the unit fields above have been
            // set.
            SetMinMax_TempPress();

            // New addition.
            long valueID = 0;
            // Grid layout used below: column 1 holds the unit text, and case i sits in column i +
            // 2, so case 0 is in column 2. Rows 0 and 1 carry liquid and gas flow, and rows 2 and
            // 3 carry inlet and outlet pressure. For each existing case, the cell in the row for
            // the chosen calculation type is read as that case's Cv, and the matching quantity is
            // set to 0 in that row's unit.
            for (int i = 0; i < CommonShared.MaxServiceConditions; i++)
            {
                if (LineItemBL.ServiceConditions[i].ServiceConditionExist)
                {
                    if (LineItemBL.ServiceConditions.calculationType == Convert.ToInt32(Shared.CommonShared.GetValueID.CalculationType_Flowrate))
                    {
                        // In flow-rate mode the case's own fluid state picks the row. Liquid cases
                        // read row 0 and reset FlowRate, gas cases read row 1 and reset
                        // FlowRateGas, and cases in any other state are left unchanged.
                        if (LineItemBL.ServiceConditions[i].FluidStateID_Cond == (int)Constants.Fluid_Liquid)
                        {
                            // A blank liquid cell is skipped, as the gas cell below is.
                            if (rgvServiceConditions.Rows[0].Cells[i + 2].Value != null && Convert.ToString(rgvServiceConditions.Rows[0].Cells[i + 2].Value) != string.Empty)
                            {
                                double cvValue = Convert.ToDouble(rgvServiceConditions.Rows[0].Cells[i + 2].Value);
                                LineItemBL.ServiceConditions[i].Cv = cvValue;
                            }

                            valueID = CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[0].Cells[1].Value));
                            LineItemBL.ServiceConditions[i].FlowRate = new Shared.CommonShared.tUnitValue(0,valueID);
                        }
                        else if (LineItemBL.ServiceConditions[i].FluidStateID_Cond == (int)Constants.Fluid_Gas)
                        {
                            if (rgvServiceConditions.Rows[1].Cells[i + 2].Value != null && Convert.ToString(rgvServiceConditions.Rows[1].Cells[i + 2].Value) != string.Empty)
                            {
                                double cvValue = Convert.ToDouble(rgvServiceConditions.Rows[1].Cells[i + 2].Value);
                                LineItemBL.ServiceConditions[i].Cv = cvValue;
                            }

                            valueID = CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[1].Cells[1].Value));
                            LineItemBL.ServiceConditions[i].FlowRateGas = new Shared.CommonShared.tUnitValue(0, valueID);
                        }
                    }
                    else if (LineItemBL.ServiceConditions.calculationType == Convert.ToInt32(Shared.CommonShared.GetValueID.CalculationType_Inlet))
                    {
                        double cvValue = Convert.ToDouble(rgvServiceConditions.Rows[2].Cells[i + 2].Value);
                        LineItemBL.ServiceConditions[i].Cv = cvValue;

                        valueID = CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[2].Cells[1].Value));
                        LineItemBL.ServiceConditions[i].P1 = new Shared.CommonShared.tUnitValue(0, valueID);
                    }
                    else if (LineItemBL.ServiceConditions.calculationType == Convert.ToInt32(Shared.CommonShared.GetValueID.CalculationType_Outlet))
                    {
                        // Outlet mode reads row 3 the same way and resets P2 in that row's unit.
                        double cvValue = Convert.ToDouble(rgvServiceConditions.Rows[3].Cells[i + 2].Value);
                        LineItemBL.ServiceConditions[i].Cv = cvValue;

                        valueID = CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[3].Cells[1].Value));
                        LineItemBL.ServiceConditions[i].P2 = new Shared.CommonShared.tUnitValue(0, valueID);
                    }
                }
            }


            // These are decimal copies of the tolerance, limit and noise boxes. Only an exactly
            // empty box becomes "0"; any other text goes to Convert.ToDecimal, which throws on
            // non-numeric input.
            LineItemBL.FlashingVelocityTolerance = Convert.ToDecimal(txtFlashingVelocityTolerance.Text == "" ? "0" : txtFlashingVelocityTolerance.Text);
            LineItemBL.LiquidVelocityTolerance = Convert.ToDecimal(txtLiquidVelocityTolerance.Text == "" ? "0" : txtLiquidVelocityTolerance.Text);
            LineItemBL.GasVelocityTolerance = Convert.ToDecimal(txtGasVelocityTolerance.Text == "" ? "0" : txtGasVelocityTolerance.Text);
            LineItemBL.MaxAllowableNoise = Convert.ToDecimal(txtMaxNoiseDBA.Text == "" ? "0" : txtMaxNoiseDBA.Text);
            LineItemBL.FlashingVelocityLimit = Convert.ToDecimal(txtFlashingVelocityLimit.Text == "" ? "0" : txtFlashingVelocityLimit.Text);
            LineItemBL.LiquidVelocityLimit = Convert.ToDecimal(txtLiquidVelocityLimit.Text == "" ? "0" : txtLiquidVelocityLimit.Text);
            LineItemBL.GasVelocityLimit = Convert.ToDecimal(txtGasVelocityLimit.Text == "" ? "0" : txtGasVelocityLimit.Text);
            LineItemBL.KineticEnergyforcriticalflowsLimit = Convert.ToDecimal(txtKineticEnergyforcriticalflowsLimit.Text == "" ? "0" : txtKineticEnergyforcriticalflowsLimit.Text);
            LineItemBL.KineticEnergyforcriticalflowsTolerance = Convert.ToDecimal(txtKineticEnergyforcriticalflowsTolerance.Text == "" ? "0" : txtKineticEnergyforcriticalflowsTolerance.Text);
            LineItemBL.KineticEnergyforsubcriticalflowsLimit = Convert.ToDecimal(txtKineticEnergyforsubcriticalflowsLimit.Text == "" ? "0" : txtKineticEnergyforsubcriticalflowsLimit.Text);
            LineItemBL.KineticEnergyforsubcriticalflowsTolerance = Convert.ToDecimal(txtKineticEnergyforsubcriticalflowsTolerance.Text == "" ? "0" : txtKineticEnergyforsubcriticalflowsTolerance.Text);
            LineItemBL.ReducedTrimSize = true;

            // Rule evaluation runs only when avoidDefaultPreferenceSel and
            // IsCalledFromCalculateButton are set, an inlet CV component exists and ISLoad is
            // false.
            if (avoidDefaultPreferenceSel && LineItemBL.IsCalledFromCalculateButton && inletCVCompid > 0 && !ISLoad)
            {
                // When any case's state differs from the fluid's overall state, gas is chosen if
                // any case is gas, and liquid otherwise; for example, a liquid fluid with one gas
                // case gives Gas. When all cases match, the overall state is used.
                if (LineItemBL.ServiceConditions.Exists(s => s.FluidStateID_Cond != LineItemBL.ServiceConditions.FluidDetails.FluidStateID))
                {
                    if (LineItemBL.ServiceConditions.Exists(s => s.FluidStateID_Cond == Constants.Fluid_Gas))
                    {
                        CommonShared.FluidState_Rule = Constants.Fluid_Gas;
                    }
                    else
                    {
                        CommonShared.FluidState_Rule = Constants.Fluid_Liquid;
                    }
                }
                else
                {
                    CommonShared.FluidState_Rule = LineItemBL.ServiceConditions.FluidDetails.FluidStateID;
                }

                // The flag is set on LineItemBL before the rules run and cleared afterwards
                // through the inlet CV component's LineItemBL reference.
                LineItemBL.SupperessSpecoutRule = true;
                //Execute all rules
                RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true, false);
                LineItemBL.Components[inletCVCompid].LineItemBL.SupperessSpecoutRule = false;
            }

        }
    }
}
