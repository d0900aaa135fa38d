/*
 * Lets the user pick the value of one attribute of a Spec from its option list, or type a custom
 * Other text that can be tied to an existing option for selection and for pricing, then writes the
 * choice, notes and revision back to the Spec and its line item. Load re-runs rules, keeps the
 * rule set headers for this attribute, binds the option grid and restores saved state. Clicking an
 * invalid option shows the rule sets, rules and pressure/temperature or interpolation conditions
 * behind it. RuleSetHdr, RuleSet, stringDic and the process-limit fields are filled by earlier
 * handlers and read by later ones, so Load must run before any grid is used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Shared;
using BL;
using UOMConversion;
using BL.CPQ;
using BL.Common;
using AL.Common;

using RuleEngine;

using Telerik.WinControls.Data;


namespace AL.CPQ.Forms
{
    public partial class SelectionDetails : ModalForm
    {
        #region Variable Declaration
        /// <summary>
        /// The spec being edited, set by the constructor. Nearly every method reads it, and
        /// SetValue, the similar-to toggles and Load's rule evaluation change it in place. Changes
        /// made by the toggles stay on the Spec even if the form is later cancelled.
        /// </summary>
        public Spec Spec;

        /// <summary>
        /// Rule set headers kept by Load: those whose product line is the spec's product or one of
        /// a fixed list of ids, and that have at least one attribute pair for this spec's
        /// attribute. BindGridViewRuleSetHdr builds the header grid from it, and the lookups by
        /// RuleSetId search it. It is null until Load runs.
        /// </summary>
        IRuleSetHdr[] RuleSetHdr;
        /// <summary>
        /// The header whose rules are bound in rgvRules. It is overwritten by each header click,
        /// each reason parse and each PT highlight. BindGridViewRules_HighlightingPTFailedRule
        /// reads its pressure and temperature thresholds.
        /// </summary>
        IRuleSetHdr RuleSet;

        /// <summary>
        /// Maps a translated display text to the attribute or value id it came from. The
        /// three-argument GetRuleSet adds to it and no shown code clears it, so it grows over every
        /// rule set shown while the form is open. It turns grid cell text back into ids, and the
        /// combo box columns of dgvPTRuleTable use it as their data source. Because attribute names
        /// and value names share the one dictionary, a text can stand for only one id.
        /// </summary>
        Dictionary<string, int> stringDic = new Dictionary<string, int>();

        /// <summary>
        /// Id of the option the last Find Conflict click was made for, read from the current row of
        /// the option grid.
        /// </summary>
        int SelectedInvalidSpecOptionValueId;
        /// <summary>
        /// The option the last conflict dialog was opened for. Load sets it to null, so after a
        /// reload the next Find Conflict click calls Spec.FindConflict again instead of reusing the
        /// cached result.
        /// </summary>
        SpecOption InvalidSpecOption;
        /// <summary>
        /// Result of the last Spec.FindConflict call. It is reused while the same invalid option is
        /// clicked again.
        /// </summary>
        bool IsResolveConflictPossible;
        /// <summary>
        /// Conflict dialog kept between clicks. It is reused only when InvalidSpecOption still
        /// matches the clicked option, and is created anew otherwise.
        /// </summary>
        ConflictManagement objConflictManagement;

        /// <summary>
        /// Operator list loaded in Load from CommonBL. It is the data source of the Operator combo
        /// box column in the PT grid, matched on its ID column and shown by its Operator column.
        /// </summary>
        DataTable dtOperator = new DataTable();
        /// <summary>
        /// PT rule rows loaded per PT set in BindGridViewRules_HighlightingPTFailedRule. Its Value
        /// column supplies the numbers shown converted to the design unit.
        /// </summary>
        DataTable dtPTRuleTable = new DataTable();
        /// <summary>
        /// Interpolation table for the current rule, loaded in
        /// BindGridViewRules_HighlightingInterPolFailedRule and searched by Attribute1Value and
        /// Attribute2Value to fill the converted cells.
        /// </summary>
        DataTable dtInterpolationRuleTable = new DataTable();

        /// <summary>
        /// Process limits read from CommonShared, rounded to three decimals. They are refreshed
        /// each time the current rule row changes, and CheckPTRule and CheckInterpolationRule
        /// compare rule values against them.
        /// </summary>
        double MaxTemp = 0;
        double MinTemp = 0;
        double MaxAmbient = 0;
        double MinAmbient = 0;
        double MaxPress = 0;
        double MinPress = 0;

        /// <summary>
        /// Design limits, converted from the design unit with UnitConversion target code 14 for
        /// temperature and 4 for pressure, then rounded to three decimals. MaxP1 is read from the
        /// same CommonShared.MaxPressure as MaxPress, so the two always hold the same number.
        /// </summary>
        double DesignMaxTemp = 0;
        double DesignMinTemp = 0;
        double DesignMaxPress = 0;
        double DesignMinPress = 0;
        double MaxP1 = 0;
        double MaxDP = 0;


        /// <summary>
        /// Static, so it is shared by every instance of the form. When true, Load disables editing
        /// and a double-click does not commit a value. A single click still shows option details.
        /// </summary>
        public static bool isNonEditable = false;

        //Interpolation Rule
        double dbl_InputTemperatureValue = 0;
        /// <summary>
        /// Working values of CheckInterpolationRule. Each call resets them first, and afterwards
        /// they hold that call's inputs, bracketing table points and interpolated result.
        /// </summary>
        double dbl_InputPressureValue = 0;
        double dblLB_TemperatureValue = 0;
        double dblLB_PressureValue = 0;
        double dblUB_TemperaturValue = 0;
        double dblUB_PressureValue = 0;
        double dbl_InterpolatePressureValue = 0;
        bool IsCheckRequired = true;
        bool IsRuleValid = false;
        /// <summary>
        /// First and second attribute ids of the interpolation set last checked, taken from its
        /// first detail row.
        /// </summary>
        int Attribute1ID = 0;
        int Attribute2ID = 0;

        #endregion

        #region Constructor
        /// <summary>
        /// Only stores the spec and builds the controls. No data is bound until the Load event runs
        /// SelectionDetails_Load.
        /// </summary>
        public SelectionDetails(Spec pSpec)
        {
            Spec = pSpec;

            InitializeComponent();

        }

        /// <summary>
        /// Runs on every close, including the one SetValue makes after OK and the Cancel buttons.
        /// It drops the conflict resolution table and conflict spec set that Spec.FindConflict left
        /// on the line item, so a later dialog starts without them.
        /// </summary>
        private void SelectionDetails_FormClosing(object sender, FormClosingEventArgs e)
        {
            Spec.LineItemBL.dtConflictResolution = null;
            Spec.LineItemBL.SpecSet_Conflict = null;
            
        }
        #endregion

        #region Events
        

        /// <summary>
        /// Binds the data.
        /// </summary>
        public void SelectionDetails_Load(object sender, EventArgs e)
        {
            // Load can run again after the conflict dialog asks for a reload, so the labels and
            // the three grids are cleared first. Setting InvalidSpecOption to null discards the
            // cached conflict result.
            ResetFormControls();
            InvalidSpecOption = null;
            // The rule evaluation below may change IsSpecial. The value from before the call is
            // put back, so opening the dialog leaves that flag as it was.
            Boolean isOrgSpecial = Spec.IsSpecial;
            Spec.LineItemBL.CheckSizingPricingAttributeEvaluateRules(Spec, true);
            Spec.IsSpecial = isOrgSpecial;

            #region Bind Data to Combo Boxes
            // Keeps a header when both tests hold. First, its ProductLineId is the spec's product
            // or one of the listed ids, including the Globe_Linear valve type. Second, one of its
            // attribute pairs names this spec's attribute. A header for another product with this
            // attribute is dropped, and so is a listed product line with no pair for this
            // attribute.
            RuleSetHdr = Array.FindAll(Spec.LineItemBL.arrRuleSetHdr, delegate(IRuleSetHdr c)
            {
                return  (   c.ProductLineId == Spec.ProductId
                            || c.ProductLineId == 50001
                            || c.ProductLineId == (int)CommonShared.ValveType.Globe_Linear
                            || c.ProductLineId == 50002
                            || c.ProductLineId == 802
                            || c.ProductLineId == 75094
                            || c.ProductLineId == 75095
                            || c.ProductLineId == 75155)

                        &&  System.Linq.Enumerable.Any(c.AttributeIDs,
                                                                new Func<IProdAttrPair, bool>(delegate(IProdAttrPair cmp)
                                                                {
                                                                    // Compares only the attribute id; the pair's product
                                                                    // alias is tested later in BindGridViewRuleSetHdr.
                                                                    return (cmp.AttributeID == Spec.AttribId);
                                                                })
                                                        )
                        ;
            });

            //Set Operator Data
            dtOperator = CommonBL.GetAllOperatorsTable();

            #endregion

            #region Set Form Setting
            // The return value is ignored here. Only the effect counts: the rule details group is
            // shown in debug mode and hidden otherwise.
            CheckSetFormSetting();
            #endregion

            #region Set Form Title Texts

            // Title format, with the labels translated: attribute text (Project:-name /Tag:-tag
            // /Component:-name). The component is looked up by the spec's ProductId, so that
            // product must be one of the line item's components.
            this.Text = Spec.AttribStr.ToString() + " (" + CommonShared.Translate("Project") + ":-" + Spec.LineItemBL.ProjectBL.ProjectName + " /" + CommonShared.Translate("Tag") + ":-" + Spec.LineItemBL.Tag + " /" + CommonShared.Translate("Component") + ":-" + Spec.LineItemBL.Components[Spec.ProductId].ComponentName + ")";
            #endregion

            #region Grid & Attribute Initial Setting
            #region Grid View Settings
            // Context menus are turned off on all three grids, so cells and column headers cannot
            // be copied or changed from a menu.
            rgvRuleSetHdr.MasterTemplate.AllowColumnHeaderContextMenu = false;
            rgvRuleSetHdr.MasterTemplate.AllowCellContextMenu = false;
            rgvRules.MasterTemplate.AllowColumnHeaderContextMenu = false;
            rgvRules.MasterTemplate.AllowCellContextMenu = false;
            rgvSpecOptions.MasterTemplate.AllowColumnHeaderContextMenu = false;
            rgvSpecOptions.MasterTemplate.AllowCellContextMenu = false;
            #endregion
            btnFindConflict.Visible = false;
            #endregion

            #region Bind Data To Grid
            // Binds the option grid, selects the row of the current ValueId and shows that
            // option's details.
            BindDataToSpecOptionGridView();
            #endregion

            // Shows the saved Other text without its literal "[Other]" marker. The marker is added
            // back in SetValue. Example: "Brass [Other]" is shown as "Brass " and trimmed where
            // tested. Only the untranslated marker is removed here.
            radtxtOther.Text = Spec.Other.Trim().Replace("[Other]", String.Empty);
            chkSimilarTo.Checked = Spec.IsSimilarTo;
            chkSimilarToPricing.Checked = Spec.IsSimilarToPricing;
            radtxtCustomerNote.Text = Spec.CustomerNote;
            radtxtEngineeringNote.Text = Spec.EngineeringNote;
            spnRevision.Value = Convert.ToDecimal(Spec.SpecRevNo);


            // The similar-to check boxes only make sense with some Other text, so both are
            // disabled while it is blank. The same rule is kept by radtxtOther_KeyUp.
            if (radtxtOther.Text.Trim() == string.Empty)
            {
                chkSimilarTo.Enabled = false;
                chkSimilarToPricing.Enabled = false;
            }
            else
            {
                chkSimilarTo.Enabled = true;
                chkSimilarToPricing.Enabled = true;
            }

            #region Similar To Check Box
            // Restores a saved similar-to choice. The list is built only when the spec has
            // options, and the saved ValueId is selected after binding because BindDataToSimilarTo
            // leaves nothing selected.
            if (chkSimilarTo.Checked)
            {
                if (Spec.SpecOptionSet.Count > 0)
                    BindDataToSimilarTo();


                ddlSimilarTo.Enabled = true;
                if (ddlSimilarTo.DataSource != null)
                {
                    ddlSimilarTo.SelectedValue = Spec.ValueId;
                }
            }
            else
            {
                ddlSimilarTo.Enabled = false;
            }

            #endregion

            #region Similar To Check Pricing Box
            // Same restore for the pricing list, selecting the saved PricingValueId.
            if (chkSimilarToPricing.Checked)
            {
                if (Spec.SpecOptionSet.Count > 0)
                    BindDataToSimilarToPricing();


                ddlSimilarToPricing.Enabled = true;
                if (ddlSimilarToPricing.DataSource != null)
                {
                    ddlSimilarToPricing.SelectedValue = Spec.PricingValueId;
                }
            }
            else
            {
                ddlSimilarToPricing.Enabled = false;
            }
            #endregion

            #region Other Check Box
            // The Other and similar-to group is usable only for attributes that allow a custom
            // value.
            if (Spec.AllowOther)
            {
                radGBOtherSimilarTo.Enabled = true;
            }
            else
            {
                radGBOtherSimilarTo.Enabled = false;
            }
            #endregion


            #region Selected Row Setting
            // When the current value was found in the grid, this shows which value is assigned,
            // with "***" markers removed, and shows that option's details.
            if (rgvSpecOptions.SelectedRows.Count > 0)
            {
                radlblSelectedAttr.Text = "Current Assigned value for " + Spec.AttribStr.ToString().Replace("***", "") + " is " + Spec.ValueStr.Replace("***", "");
                CheckSelectedSpecOptionIsValid((SpecOption)rgvSpecOptions.CurrentRow.DataBoundItem);
            }
            #endregion

            #region No Edit mode, so controls are disables

            // Read-only mode, for the static flag or attribute 1043. OK and every input are
            // disabled and the PT grid is made read-only, so nothing can be written back. The
            // option grid still responds to clicks.
            if (isNonEditable || Spec.AttribId == 1043)
            {
                btnOK.Enabled = false;
                spnRevision.Enabled = false;
                radtxtOther.Enabled = false;
                chkSimilarTo.Enabled = false;

                picbxImage.Enabled = false;

                radlblDescription.Enabled = false;
                radlblPTViolationDetails.Enabled = false;
                radGBSpecDescription.Enabled = false;
                radtxtCustomerNote.Enabled = false;
                radtxtEngineeringNote.Enabled = false;

                dgvPTRuleTable.ReadOnly = true;

                #region Other Per Note

                radGBOtherSimilarTo.Enabled = false;
                ddlSimilarTo.Enabled = false;

                chkSimilarToPricing.Enabled = false;
                ddlSimilarToPricing.Enabled = false;
                #endregion
            }
            else
            {              
                btnOK.Enabled = true;
                spnRevision.Enabled = true;
                radtxtOther.Enabled = true;
                chkSimilarTo.Enabled = true;

                picbxImage.Enabled = true;

                radlblDescription.Enabled = true;
                radlblPTViolationDetails.Enabled = true;
                radGBSpecDescription.Enabled = true;
                radtxtCustomerNote.Enabled = true;
                radtxtEngineeringNote.Enabled = true;

                dgvPTRuleTable.ReadOnly = false;

                if (radtxtOther.Text.Trim() == string.Empty)
                {
                    chkSimilarTo.Enabled = false;
                    chkSimilarToPricing.Enabled = false;
                }
                else
                {
                    chkSimilarTo.Enabled = true;
                    chkSimilarToPricing.Enabled = true;
                }

                #region Similar To Check Box
                if (chkSimilarTo.Checked)
                {
                    if (Spec.SpecOptionSet.Count > 0)
                        BindDataToSimilarTo();


                    ddlSimilarTo.Enabled = true;
                    if (ddlSimilarTo.DataSource != null)
                    {
                        ddlSimilarTo.SelectedValue = Spec.ValueId;
                    }
                }
                else
                {
                    ddlSimilarTo.Enabled = false;
                }

                #endregion

                #region Similar To Check Pricing Box
                if (chkSimilarToPricing.Checked)
                {
                    if (Spec.SpecOptionSet.Count > 0)
                        BindDataToSimilarToPricing();


                    ddlSimilarToPricing.Enabled = true;
                    if (ddlSimilarToPricing.DataSource != null)
                    {
                        ddlSimilarToPricing.SelectedValue = Spec.PricingValueId;
                    }
                }
                else
                {
                    ddlSimilarToPricing.Enabled = false;
                }
                #endregion
                #region Other Check Box
                if (Spec.AllowOther)
                {
                    radGBOtherSimilarTo.Enabled = true;
                }
                else
                {
                    radGBOtherSimilarTo.Enabled = false;
                }
                #endregion

            }
            #endregion
        }

        /// <summary>
        /// Handles the Click event of the btnOK control.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // SetValue shows a message and returns, leaving the form open, when a similar-to
            // choice is incomplete. Otherwise it closes the form.
            SetValue();
        }

        /// <summary>
        /// Handles the Click event of the btnCancel control.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Both Cancel buttons share this handler. Closing writes nothing from the inputs, but
            // FormClosing still clears the conflict data, and similar-to changes already made by
            // the toggles stay on the Spec.
            this.Close();
        }

        private void btnFindConflict_Click(object sender, EventArgs e)
        {
            // AppStarting is shown while the conflict search and the dialog run, and Default is
            // set back at the end.
            Cursor.Current = Cursors.AppStarting;
            // The current option row is taken as the target, so a row must be current when this
            // runs.
            SelectedInvalidSpecOptionValueId = ((SpecOption)rgvSpecOptions.CurrentRow.DataBoundItem).ValueId;
            // Reuses the earlier result when the same invalid option is asked about again, and
            // calls Spec.FindConflict only for a new option.
            if ((InvalidSpecOption != null) && (InvalidSpecOption.ValueId == SelectedInvalidSpecOptionValueId))
            {
                if (IsResolveConflictPossible)
                {
                    #region Resolve Conflict

                    // The reload flag is cleared before the dialog opens. Only a change made
                    // inside this dialog can ask for a reload.
                    Spec.LineItemBL.SpecificationDetailsReloadRequired = false;

                    if (System.Object.ReferenceEquals(objConflictManagement, null))
                    {
                        objConflictManagement = new ConflictManagement(InvalidSpecOption);
                    }

                    objConflictManagement.ShowDialog();

                    // A reload re-runs Load, which rebinds everything and clears
                    // InvalidSpecOption.
                    if (Spec.LineItemBL.SpecificationDetailsReloadRequired == true) SelectionDetails_Load(this, null);

                    #endregion
                }
                else
                {
                    #region Display Message

                    RadMessageBox.Show(CommonShared.Translate("Some existing component(s) or process data is restricting desired option from becoming valid."),
                        CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);

                    #endregion
                }
            }
            else
            {
                // Computes whether the option can be made valid. FindConflict also fills the line
                // item's dtConflictResolution, which the next branch reads.
                IsResolveConflictPossible = Spec.FindConflict(Spec, SelectedInvalidSpecOptionValueId);


                if (IsResolveConflictPossible)
                {
                    #region Resolve Conflict

                    // The dialog opens only when resolution rows exist. If FindConflict returns
                    // true with no rows, nothing is shown and the cached option is left unchanged.
                    if (Spec.LineItemBL.dtConflictResolution.Rows.Count > 0)
                    {
                        InvalidSpecOption = (SpecOption)rgvSpecOptions.CurrentRow.DataBoundItem;
                        Spec.LineItemBL.SpecificationDetailsReloadRequired = false;

                        objConflictManagement = new ConflictManagement(InvalidSpecOption);

                        objConflictManagement.ShowDialog();

                        if (Spec.LineItemBL.SpecificationDetailsReloadRequired == true)
                            SelectionDetails_Load(this, null);
                    }



                    #endregion
                }
                else
                {
                    #region Display Message

                    RadMessageBox.Show(
                        CommonShared.Translate("Some existing component(s) or process data is restricting desired option from becoming valid."),
                        CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
              
                    #endregion
                }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Checking the box builds a fresh list with nothing selected and sets Spec.IsSimilarTo at
        /// once. Clearing the box unbinds the list, which makes its SelectedValue null; SetValue's
        /// custom-value branch tests for that.
        /// </summary>
        private void chkSimilarTo_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (chkSimilarTo.Checked)
            {
                BindDataToSimilarTo();
                ddlSimilarTo.Enabled = true;
                Spec.IsSimilarTo = true;
            }
            else
            {
                ddlSimilarTo.DataSource = null;
                ddlSimilarTo.Enabled = false;
                Spec.IsSimilarTo = false;
            }
        }


        #endregion

        #region Function Declaration
        /// <summary>
        /// Resets the form controls.
        /// </summary>
        private void ResetFormControls()
        {
            // Empties the description and PT labels and unbinds the three grids. Rows.Clear is
            // needed as well because the header grid is filled with unbound Rows.Add calls that
            // DataSource = null leaves in place.
            radlblDescription.Text = string.Empty;
            radlblPTViolationDetails.Text = string.Empty;

            rgvRuleSetHdr.DataSource = null;
            rgvRuleSetHdr.Rows.Clear();

            rgvRules.DataSource = null;
            rgvRules.Rows.Clear();

            dgvPTRuleTable.DataSource = null;
            dgvPTRuleTable.Rows.Clear();
        }

        /// <summary>
        /// Checks the set form setting.
        /// </summary>
        private bool CheckSetFormSetting()
        {
            // Rule details are a debug aid: the group is shown only when CommonShared.IsDebugMode
            // is set. The result reports which case ran.
            if (CommonShared.IsDebugMode)
            {
                radGBRuleDetails.Show();
                return true;
            }
            else
            {
                radGBRuleDetails.Hide();
                return false;
            }
        }

        /// <summary>
        /// Binds the data to spec option grid view.
        /// </summary>
        private void BindDataToSpecOptionGridView()
        {
            #region Bind Data To Spec Option Grid View

            // With no option set, the grid is left unbound and only refreshed.
            if (Spec.SpecOptionSet != null)
            {
                // Unbinding first lets the option texts be changed below before the grid reads
                // them.
                rgvSpecOptions.DataSource = null;
                //Convert decimal seperator "." to User's Culture One
                if (Spec.ConvertDecimalSeperator)
                {
                    // Replaces every "." in each option text and in the spec's own text with the
                    // user's decimal separator. Example with a comma culture: "1.5" becomes "1,5".
                    // Running it again finds no "." and changes nothing. "1.5.2" would become
                    // "1,5,2", since every dot is replaced.
                    foreach (ISpecOption g in Spec.SpecOptionSet)
                    {
                        SpecOption option = (SpecOption)g;
                        if (option.ValueStr.Contains("."))
                        {
                            option.ValueStr = option.ValueStr.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                        }
                        
                    }
                    Spec.ValueStr = Spec.ValueStr.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);

                    
                }


                if (Spec.IsAttrShowOnlyValidValues)
                {
                    // Sorting on isValid in descending order puts valid options (true) before
                    // invalid ones. OrderByDescending is stable, so each group keeps its original
                    // order. Invalid options are still listed, only after the valid ones.
                    rgvSpecOptions.DataSource = System.Linq.Enumerable.OrderByDescending(Spec.SpecOptionSet, new Func<ISpecOption, bool>(delegate(ISpecOption a) { return (a.isValid); }));
                }
                else
                {
                    rgvSpecOptions.DataSource = Spec.SpecOptionSet;
                }

                rgvSpecOptions.MasterTemplate.Refresh();
                rgvSpecOptions.MultiSelect = false;
                // Selects the row of the spec's current ValueId. Zero-value rows are not hidden in
                // this grid.
                SetGridViewSelectedRow(rgvSpecOptions, Spec.ValueId);

                // If no row matched the current value, the details and rule grids are emptied
                // instead of showing another option.
                if (rgvSpecOptions.SelectedRows.Count == 0)
                {
                    btnFindConflict.Visible = false;
                    radGBRuleDetails.Hide();
                    rgvRuleSetHdr.DataSource = null;
                    rgvRuleSetHdr.Rows.Clear();
                    rgvRules.DataSource = null;
                    radlblPTViolationDetails.Text = string.Empty;
                }
                else
                {
                    CheckSelectedSpecOptionIsValid((SpecOption)rgvSpecOptions.CurrentRow.DataBoundItem);
                }
            }

            rgvSpecOptions.Refresh();
            #endregion
        }

        /// <summary>
        /// Binds the data to similar to.
        /// </summary>
        private void BindDataToSimilarTo()
        {
            // Builds a two-column table of ValueId and ValueStr from the options, skipping ValueId
            // 0. The custom option 9999 is included if present, and choosing it in SetValue makes
            // the spec custom again.
            DataTable dt = new DataTable();
            dt.Columns.Add("ValueId", typeof(int));
            dt.Columns.Add("ValueStr", typeof(string));

            #region Conventional Spec Options

            foreach (ISpecOption g in Spec.SpecOptionSet)
            {
                SpecOption item = (SpecOption)g;

                if (item.ValueId == 0)
                {
                    continue;
                }
                DataRow dr = dt.NewRow();

                dr["ValueId"] = item.ValueId;

                dr["ValueStr"] = item.ValueStr;

                dt.Rows.Add(dr);
            }
            #endregion

            //Set Data Source
            ddlSimilarTo.DataSource = dt;
            ddlSimilarTo.DisplayMember = "ValueStr";
            ddlSimilarTo.ValueMember = "ValueId";
            // Nothing is selected after binding, so callers must set the saved value themselves;
            // SetValue asks for a choice while SelectedIndex is -1.
            ddlSimilarTo.SelectedIndex = -1;

            //Validate Each Item
            foreach (Telerik.WinControls.UI.RadListDataItem item in ddlSimilarTo.Items)
            {
                // Finds the option behind each list item and colours invalid ones red, the same
                // colour the option grid uses. The option list is copied once per item, so this is
                // quadratic in the number of options.
                SpecOption _spec = (SpecOption)System.Linq.Enumerable.ToList(Spec.SpecOptionSet).Find(spec => spec.ValueId == Convert.ToInt32(item.Value));
                if (_spec != null)
                {
                    if (!(_spec.isValid))
                    {
                        item.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        item.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    item.ForeColor = System.Drawing.Color.Black;
                }
            }
        }


        /// <summary>
        /// Sets the spec option image.
        /// </summary>
        /// <param name="pImageSource">The p image source.</param>
        private void SetSpecOptionImage(string pImageSource)
        {
            // Paths are joined to the startup folder by plain string concatenation, so an
            // ImageSource must begin with a separator. A blank path shows the bundled no-image
            // picture. pImageSource must not be null, since Trim is called on it.
            if (pImageSource.Trim() != string.Empty)
            {
                picbxImage.ImageLocation = System.Windows.Forms.Application.StartupPath + pImageSource;
            }
            else
            {
                picbxImage.ImageLocation = System.Windows.Forms.Application.StartupPath + "/CPQ/Images/PNG/No_image_available2.png";
            }
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <remarks></remarks>
        private void SetValue()
        {
            // Stays None unless the custom-value branch shows its question. The grid-selection
            // branch below runs on None or Yes, so answering No keeps the custom value and skips
            // the grid choice.
            DialogResult answerYNP = DialogResult.None;
            #region User Changed  Value & Blank Others

            // Custom text with Similar To unchecked makes the value the custom option 9999 and
            // resets the similar-to state.
            if (radtxtOther.Text.Trim() != string.Empty && ddlSimilarTo.SelectedValue == null && !chkSimilarTo.Checked)
            {
                // Makes the spec the custom option 9999. The cached attribute and value strings
                // are marked not loaded, and the old id, special flag and similar-to flag are
                // reset.
                Spec.ValueId = 9999;
                Spec.IsAttStrLoaded = false;
                Spec.IsAttValueStrLoaded = false;
                Spec.ValueStr = string.Empty;
                Spec.OldValueId = 0;
                Spec.IsSpecial = false;
                Spec.IsSimilarTo = false;
                Spec.Status = CommonShared.SpecStatus.User_Selected;

                string OtherText = radtxtOther.Text.Trim();

                if (rgvSpecOptions.CurrentRow != null)
                {
                    // The user typed Other text but the highlighted row is a regular option, so
                    // the user is asked whether the custom text should give way to that row.
                    if (((SpecOption)rgvSpecOptions.CurrentRow.DataBoundItem).ValueId != 9999)
                    {
                        answerYNP = RadMessageBox.Show(CommonShared.Translate("The entered custom value will be removed, do you want to proceed with the selection ?  "),
                            CommonShared.AppTitle, MessageBoxButtons.YesNo, RadMessageIcon.Question);

                        if (answerYNP == DialogResult.Yes)
                        {
                            if (rgvSpecOptions.CurrentRow != null)
                            {
                                // Spec.ValueId was set to 9999 above, and this point is reached
                                // only when the current row's ValueId is not 9999. The comparison
                                // is therefore false, Yes clears OtherText, and the grid choice
                                // below then takes over.
                                if (Spec.ValueId == ((SpecOption)rgvSpecOptions.CurrentRow.DataBoundItem).ValueId)
                                {
                                    if (!OtherText.Contains("[" + CommonShared.Translate("Other") + "]"))
                                    {
                                        OtherText = OtherText + " [" + CommonShared.Translate("Other") + "]";
                                    }
                                }
                                else
                                {
                                    OtherText = "";
                                }
                            }
                        }
                        else if (!OtherText.Contains("[" + CommonShared.Translate("Other") + "]"))
                        {
                            OtherText = OtherText + " [" + CommonShared.Translate("Other") + "]";
                        }
                    }
                }
                else if (!OtherText.Contains("[" + CommonShared.Translate("Other") + "]"))
                {
                    OtherText = OtherText + " [" + CommonShared.Translate("Other") + "]";
                }

                // The marked text becomes the spec's Other. The line item is flagged as changed,
                // so the grid-selection branch below treats the value as changed.
                Spec.Other = OtherText;
                Spec.LineItemBL.SpecValueChanged = true;

                // The 9999 option row shows the custom text, so the grid and the similar-to lists
                // display what was typed.
                foreach (ISpecOption g in Spec.SpecOptionSet)
                {
                    SpecOption option = (SpecOption)g;
                    if (option.ValueId == 9999)
                    {
                        option.ValueStr = OtherText;
                        option.Other = OtherText;
                    }
                }

                // Rules are evaluated again for the whole line item, so other specs see the custom
                // value before the later steps run.
                RuleEngine.RuleEngine.EvaluateRules(Spec.LineItemBL, true, false);
            }

            #endregion


            #region Similar To
            if (chkSimilarTo.Checked)
            {
                #region Validations
                // Similar-to needs Other text. Returning here leaves the form open, but earlier
                // writes to the Spec stay.
                if (radtxtOther.Text.Trim() == string.Empty)
                {
                    RadMessageBox.Show(CommonShared.Translate("Please enter text in 'Other'."),
                        CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error); return;
                }
                #endregion

                //SetSimilarToValue
                if (ddlSimilarTo.SelectedIndex != -1)
                {
                    // The line item applies the chosen option to the spec and evaluates rules. The
                    // branches below then set the flags for a custom or a real similar-to value.
                    Spec.LineItemBL.CheckSizingPricingAttributeSetValueEvaluateRules(Spec, Convert.ToInt32(ddlSimilarTo.SelectedValue), CommonShared.SpecStatus.User_Selected);
                    // Choosing the custom option itself in the list is treated like a plain custom
                    // value: the flags are reset and rules are evaluated again.
                    if (Convert.ToInt32(ddlSimilarTo.SelectedValue) == 9999)                //Other
                    {
                        Spec.ValueId = 9999;
                        Spec.IsAttStrLoaded = false;
                        Spec.IsAttValueStrLoaded = false;
                        Spec.ValueStr = string.Empty;
                        Spec.OldValueId = 0;
                        Spec.IsSpecial = false;
                        Spec.IsSimilarTo = false;
                        RuleEngine.RuleEngine.EvaluateRules(Spec.LineItemBL, true, false);
                    }
                    else
                    {
                        Spec.OldValueId = Spec.ValueId;
                        Spec.Other = string.Empty;
                        // Requires an option whose ValueId equals the spec's value, since
                        // FirstOrDefault returns null otherwise and isValid would throw. This
                        // IsSpecial is recomputed by the loop near the end of SetValue.
                        Spec.IsSpecial = Spec.SpecOptionSet.Where(_so => _so.ValueId == Spec.ValueId).FirstOrDefault().isValid;
                        Spec.IsSimilarTo = true;
                    }
                }
                else
                {
                    RadMessageBox.Show(CommonShared.Translate("Please select 'Similar To' value."),
                        CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error); return;

                }

                Spec.Status = CommonShared.SpecStatus.User_Selected;
                // Stores the Other text with the untranslated " [Other]" tag. Example: "Brass"
                // becomes "Brass [Other]". It replaces the empty Other set a few lines above.
                Spec.Other = radtxtOther.Text.Trim() + " [Other]";
            }
            #endregion
            else if (answerYNP == DialogResult.Yes || answerYNP == DialogResult.None) //User Changed Value & Blank Others
            {

                // Plain selection from the grid. The spec changes only when a row is current, and
                // the line item is flagged when that row differs from the current value.
                SpecOption SelectedValue = null;

                if (rgvSpecOptions.CurrentRow != null)
                {
                    SelectedValue = (SpecOption)rgvSpecOptions.CurrentRow.DataBoundItem;

                    if (Spec.ValueId != SelectedValue.ValueId)
                    {
                        Spec.LineItemBL.SpecValueChanged = true;
                    }
                }

                // SpecValueChanged may already be true from the custom-value branch or from
                // earlier work on the line item. In that case the current row is applied even if
                // it equals the present value.
                if (Spec.LineItemBL.SpecValueChanged && SelectedValue != null)
                {
                    Spec.LineItemBL.CheckSizingPricingAttributeSetValueEvaluateRules(Spec, SelectedValue.ValueId, CommonShared.SpecStatus.User_Selected);

                    Spec.Other = string.Empty;

                    Spec.IsSimilarTo = false;

                    foreach (ISpecOption g in Spec.SpecOptionSet)
                    {
                        SpecOption option = (SpecOption)g;
                        // If the chosen row is the custom option, the typed text is tagged and
                        // copied into that option and into the spec's Other, which was cleared
                        // just above.
                        if (Spec.ValueId == 9999 && option.ValueId == 9999)
                        {
                            string OtherText = radtxtOther.Text.Trim();
                            if (!OtherText.Contains("[" + CommonShared.Translate("Other") + "]"))
                            {
                                OtherText = OtherText + " [" + CommonShared.Translate("Other") + "]";
                            }
                            option.Other = OtherText;
                            option.ValueStr = OtherText;
                            Spec.Other = OtherText;
                        }
                    }
                }
            }

            #region Similar To Pricing
            // With Other text and no pricing choice, pricing falls back to the custom option 9999.
            // A cleared pricing check box unbinds its list, so SelectedValue is null there and
            // this branch runs.
            if (radtxtOther.Text.Trim() != string.Empty &&
                ddlSimilarToPricing.SelectedValue == null)
            {
                Spec.PricingValueId = 9999;
                Spec.OlPricingdValueId = 0;
                Spec.IsSimilarToPricing = false;  
            }
            else if (chkSimilarToPricing.Checked)
            {
                #region Validations
                // Similar-to pricing also needs Other text. Returning here leaves any selection
                // already written to the spec in place.
                if (radtxtOther.Text.Trim() == string.Empty)
                {
                    RadMessageBox.Show(CommonShared.Translate("Please enter text in 'Other'."),
                        CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error); return;
                }
                #endregion

                //SetSimilarToValue
                if (ddlSimilarToPricing.SelectedIndex != -1)
                {
                    // The line item records the pricing option. The flags below then mark it as
                    // custom or as a real similar-to pricing value.
                    Spec.LineItemBL.SetPricingValueID(Spec, Convert.ToInt32(ddlSimilarToPricing.SelectedValue), CommonShared.SpecStatus.User_Selected);
                    if (Convert.ToInt32(ddlSimilarToPricing.SelectedValue) == 9999)                //Other
                    {
                        Spec.PricingValueId = 9999;
                        Spec.OlPricingdValueId = 0;
                        Spec.IsSimilarToPricing = false;
                    }
                    else
                    {
                        Spec.OlPricingdValueId = Spec.PricingValueId;
                        Spec.IsSimilarToPricing = true;

                    }
                }
                else
                {
                    RadMessageBox.Show(CommonShared.Translate("Please select 'Similar To Pricing' value."),

                        CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error); return;

                }
            }
            #endregion

            // Notes and revision are written on every successful commit, whatever value path ran
            // above.
            Spec.CustomerNote = radtxtCustomerNote.Text;
            Spec.EngineeringNote = radtxtEngineeringNote.Text;
            Spec.SpecRevNo = Convert.ToInt32(spnRevision.Value);


            // Recomputes IsSpecial for every spec of the line item with a nonzero value. A spec is
            // special when the option matching its ValueId is invalid.
            foreach (ISpec _Spec in Spec.LineItemBL.SpecSet)
            {
                BL.Common.Spec LiSpec = (BL.Common.Spec)_Spec;

                if (LiSpec.ValueId != 0)
                {
                    // If no option matches the ValueId, FirstOrDefault over the bools gives false,
                    // so the spec is marked special. Example: a value whose option is valid gives
                    // IsSpecial false. The cached strings are then marked for reload.
                    LiSpec.IsSpecial = !System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(LiSpec.SpecOptionSet, new Func<ISpecOption, bool>(delegate(ISpecOption _so) { return (_so.ValueId == LiSpec.ValueId); })), new Func<ISpecOption, bool>(delegate(ISpecOption _s) { return (_s.isValid); })));

                    LiSpec.IsAttStrLoaded = false;
                    LiSpec.IsAttValueStrLoaded = false;
                }
            }

            // For attribute 62079 with Other text, the main form's Calculate button is tinted red,
            // ARGB 255,102,102.
            if (Spec.AttribId == 62079 && radtxtOther.Text.Trim() != string.Empty)
            {
                CommonAL.MainForm.rbtnCalculate.ButtonFillElement.BackColor = Color.FromArgb(255, 102, 102);
            }

            this.Close();
        }

        /// <summary>
        /// Checks the selected spec option is valid.
        /// </summary>
        /// <param name="pSpecOption">The p spec option.</param>
        private void CheckSelectedSpecOptionIsValid(SpecOption pSpecOption)
        {
            #region Show the description of selected Spec Option

            // Shows the option's image and translated description and clears the PT violation
            // text. The Find Conflict page label names the option being checked.
            SetSpecOptionImage(pSpecOption.ImageSource);
            radlblDescription.Text = CommonShared.GetString(pSpecOption.DescStrID);
            radlblPTViolationDetails.Text = string.Empty;

            radlblConflictval.Text = "Finding Conflict for " + pSpecOption.ValueStr;
            #endregion

            #region Set Conflict Resolution and Rule Details. If There is no Invalid Reason then hide these two sections.


            // Details are built only for invalid options. The rule group is shown only in debug
            // mode, while the PT violation label still gets its text. The Find Conflict button
            // stays hidden in both cases.
            if (pSpecOption.isValid == false)
            {
                if (CommonShared.IsDebugMode)
                {
                    btnFindConflict.Visible = false;
                }

                if (CommonShared.IsDebugMode)
                {
                    radGBRuleDetails.Show();
                }
                rgvRules.DataSource = null;

                // The header grid must be filled before the reasons are parsed, because parsing
                // selects rows in it.
                BindGridViewRuleSetHdr();

                ShowInvalidSpecOtionReasonDetails(pSpecOption);
            }
            else
            {
                btnFindConflict.Visible = false;
                radGBRuleDetails.Hide();
                rgvRuleSetHdr.DataSource = null;
                rgvRuleSetHdr.Rows.Clear();
                rgvRules.DataSource = null;
                radlblPTViolationDetails.Text = string.Empty;
            }
            #endregion
        }

        /// <summary>
        /// Shows the invalid spec otion reason details.
        /// </summary>
        /// <param name="pSpecOption">The p spec option.</param>
        private void ShowInvalidSpecOtionReasonDetails(SpecOption pSpecOption)
        {
            // Parses InvalidReasonDetails as entries separated by commas, with one trailing
            // character dropped. Each entry has three colon-separated parts. Example: "7:12:340,"
            // selects rule set 12, binds its rules and selects rule 340. An entry whose first part
            // is -5 puts its second part in the PT violation label instead. Entries without
            // exactly three parts are skipped, so texts must contain no comma or colon.
            if (pSpecOption.InvalidReasonDetails.Trim().Length > 0)
            {
                string[] CurrentInvalidReasonDetails;
                int RuleSetID = 0;

                String[] splitInValidReasonDetailsForDifferrentRuleSet = pSpecOption.InvalidReasonDetails.Substring(0, pSpecOption.InvalidReasonDetails.Length - 1).Split(',');
                foreach (string invalidReasonDetail in splitInValidReasonDetailsForDifferrentRuleSet)
                {
                    CurrentInvalidReasonDetails = invalidReasonDetail.Split(':');

                    if (CurrentInvalidReasonDetails.Length == 3)
                    {
                        //Retrieving RuleSetID from InvalidReasonDetail StringBuilder object
                        RuleSetID = Convert.ToInt32(CurrentInvalidReasonDetails[0]);
                        // A PT violation is reported as text rather than as a rule, so the rule
                        // group is hidden.
                        if (RuleSetID == -5)
                        {
                            radGBRuleDetails.Hide();
                            radlblPTViolationDetails.Text = CurrentInvalidReasonDetails[1];
                        }
                        else
                        {
                            //Choosing to Display Rule
                            SetGridViewSelectedRow(rgvRuleSetHdr, Convert.ToInt32(CurrentInvalidReasonDetails[1]));
                            // Continues only when the header was found and selected. The id is
                            // read back from the grid and the header is looked up in RuleSetHdr.
                            if (rgvRuleSetHdr.RowCount > 0 && rgvRuleSetHdr.SelectedRows.Count > 0)
                            {
                                int RuleSetId = Convert.ToInt32(rgvRuleSetHdr.CurrentRow.Cells["colRuleSetId"].Value);
                                RuleSet = System.Linq.Enumerable.FirstOrDefault(System.Array.FindAll(RuleSetHdr, c => c.RuleSetId == RuleSetId));
                                BindGridViewRules_HighlightingRule(RuleSet, pSpecOption.ValueId);
                                rgvRules.BestFitColumns(BestFitColumnMode.AllCells);
                                // A zero third part means no single rule is to be selected; the
                                // rule set is shown without a highlighted row.
                                if (Convert.ToInt32(CurrentInvalidReasonDetails[2]) != 0)
                                {
                                    SetGridViewSelectedRow(rgvRules, Convert.ToInt32(CurrentInvalidReasonDetails[2]));
                                }
                            }
                        }
                    }
                }

            }
            else
            {

                // With no recorded reason, the rules of whatever header row is current are shown
                // instead.
                if (rgvRuleSetHdr.CurrentRow != null)
                {
                    int RuleSetId = Convert.ToInt32(rgvRuleSetHdr.CurrentRow.Cells["colRuleSetId"].Value);
                    RuleSet = System.Linq.Enumerable.FirstOrDefault(System.Array.FindAll(RuleSetHdr, c => c.RuleSetId == RuleSetId));
                    BindGridViewRules_HighlightingRule(RuleSet, pSpecOption.ValueId);
                }
            }
        }

        /// <summary>
        /// Binds the grid view rule set HDR.
        /// </summary>
        private void BindGridViewRuleSetHdr()
        {
            #region RuleSet With Atleast One Valid Rule Bind In CboRuleSetHdr

            // A header is listed only when every attribute pair's ProductAlias matches the
            // ProductId or ParentProductID of some component of the line item. The flag starts
            // true and is cleared when one pair has no such component.
            bool AttributeDuplicated = true;
            rgvRuleSetHdr.DataSource = null;
            rgvRuleSetHdr.Rows.Clear();

            for (int i = 0; i < RuleSetHdr.Length; i++)
            {
                AttributeDuplicated = true;
                // The test inside does not depend on j, so it repeats the same check up to
                // AttributeIDs.Length times. With an empty array the loop does not run and the
                // header is kept.
                for (int j = 0; j < RuleSetHdr[i].AttributeIDs.Length; j++)
                {
                    if (System.Linq.Enumerable.Any(RuleSetHdr[i].AttributeIDs, new Func<IProdAttrPair, bool>(delegate(IProdAttrPair _attr) { return !System.Linq.Enumerable.Any(Spec.LineItemBL.Components, new Func<BL.Common.Component, bool>(delegate(BL.Common.Component _compo) { return (_compo.ProductId == _attr.ProductAlias || _compo.ParentProductID == _attr.ProductAlias); })); })))
                    {
                        AttributeDuplicated = false;
                        break;
                    }
                }

                if (AttributeDuplicated)
                {
                    // Values go in the designer's column order: id, hyperlinked name, product line
                    // text and a tick icon. The icon is loaded from disk with Image.FromFile for
                    // each row.
                    rgvRuleSetHdr.Rows.Add
                        (RuleSetHdr[i].RuleSetId, RuleSetHdr[i].RuleSetName,
                        CommonShared.GetString(RuleSetHdr[i].ProductLineId),Image.FromFile(Application.StartupPath + "/CPQ/Images/Icons/Tick.png"));
                }
            }

            #endregion
        }

        /// <summary>
        /// Sets the grid view selected row.
        /// </summary>
        /// <param name="RadGridView">The grid view.</param>
        /// <param name="FilterValue">The filter value.</param>
        private void SetGridViewSelectedRow(RadGridView RadGridView, int FilterValue)
        {
            // The column to read is chosen by grid Name: RuleID from the bound DataRowView for
            // rgvRules, colRuleSetId for rgvRuleSetHdr and ValueId for rgvSpecOptions. Renaming a
            // grid therefore changes how it is handled here.
            int rowValue = 0;
            

            foreach (GridViewRowInfo gridViewRow in RadGridView.Rows)
            {
                if (RadGridView.Name == "rgvRules")
                {
                    rowValue = Convert.ToInt32(((DataRowView)gridViewRow.DataBoundItem)["RuleID"]);
                }
                else 
                    if (RadGridView.Name == "rgvRuleSetHdr")
                {
                    if (gridViewRow.Cells["colRuleSetId"] != null)
                    {
                        rowValue = Convert.ToInt32(gridViewRow.Cells["colRuleSetId"].Value);
                    }
                }
                else
                    if (RadGridView.Name == "rgvSpecOptions")
                {
                    rowValue = ((SpecOption)gridViewRow.DataBoundItem).ValueId;
                }

                // A zero id hides and deselects the row in the rule and header grids; option rows
                // are never hidden this way.
                if ((rowValue == 0) && (RadGridView.Name != "rgvSpecOptions"))
                {
                    gridViewRow.IsVisible = false;
                    gridViewRow.IsSelected = false;
                    gridViewRow.IsCurrent = false;
                }
                else if (rowValue == FilterValue)
                {
                    gridViewRow.IsSelected = true;
                    gridViewRow.IsCurrent = true;
                    // The null check lets grids without an InvalidRule column skip the icon.
                    if (gridViewRow.Cells["InvalidRule"] != null)
                    {
                        gridViewRow.Cells["InvalidRule"].Value = Image.FromFile(Application.StartupPath + "/CPQ/Images/Icons/Cross.png"); 
                    }
                }
                else
                {

                    gridViewRow.IsSelected = false;
                    gridViewRow.IsCurrent = false;

                    if (gridViewRow.Cells["InvalidRule"] != null)
                    {
                        gridViewRow.Cells["InvalidRule"].Value = Image.FromFile(Application.StartupPath + "/CPQ/Images/Icons/Tick.png"); 
                    }
                }
            }
            RadGridView.Refresh();
        }

        /// <summary>
        /// Binds the grid view rules.
        /// </summary>
        /// <param name="RuleSet">The rule set.</param>
        /// <param name="SpecOptionValueID">The spec option value ID.</param>
        private void BindGridViewRules(IRuleSetHdr RuleSet, int SpecOptionValueID)
        {
            // Fills rgvRules from the two-argument GetRuleSet, which keeps only rules that use
            // this option. With no such rule, the grid shows a message naming the option.
            DataTable dtRuleSet = GetRuleSet(RuleSet, SpecOptionValueID);

            if (dtRuleSet.Rows.Count > 0)
            {
                rgvRules.DataSource = dtRuleSet;
                rgvRules.TableElement.Text = string.Empty;
                rgvRules.Columns["RuleID"].HeaderText = "Rule Id";
                rgvRules.Columns["RuleID"].TextAlignment = ContentAlignment.MiddleCenter;
            }
            else
            {
                rgvRules.DataSource = null;
                rgvRules.TableElement.Text = "\"" + CommonShared.GetString(SpecOptionValueID) + "\" :" + CommonShared.Translate("is not applicable for either of the component added for this line item.");
            }
        }
        /// <summary>
        /// Gets the rule set.
        /// </summary>
        /// <param name="RuleSet">The rule set.</param>
        /// <param name="SpecOptionValueID">The spec option value ID.</param>
        /// <returns></returns>
        public DataTable GetRuleSet(IRuleSetHdr RuleSet, int SpecOptionValueID)
        {
            // Builds a table with a RuleID key column and one text column per distinct translated
            // attribute name of the header. An empty AttributeIDs array gives an empty table with
            // no columns.
            DataTable dtRuleSet = new DataTable();


            if (RuleSet.AttributeIDs.Length > 0)
            {
                dtRuleSet.Columns.Add("RuleID", typeof(int));
                dtRuleSet.PrimaryKey = new DataColumn[] { dtRuleSet.Columns["RuleID"] };

                for (int i = 0; i < RuleSet.AttributeIDs.Length; i++)
                {
                    if (!dtRuleSet.Columns.Contains(CommonShared.GetString(CommonShared.CurrentLanguage, RuleSet.AttributeIDs[i].AttributeID)))
                    {
                        dtRuleSet.Columns.Add(CommonShared.GetString(CommonShared.CurrentLanguage, RuleSet.AttributeIDs[i].AttributeID), typeof(string));
                    }
                }
                


                //Set the Value of DataTable with the calculations
                foreach (IRule rule in RuleSet.Rules)
                {
                    ////This will avoid the condition where RULEDTL contain all the AttrVal Combination Within single dtRow
                    IRuleDtl[] rulesdtls = rule.RuleDetails;

                    // Only rules with a detail for this spec's attribute and the given option
                    // become rows. The primary key check skips a RuleID already added.
                    if (System.Linq.Enumerable.Any(rulesdtls, new Func<IRuleDtl, bool>(delegate(IRuleDtl _rd) { return (_rd.AttributeID == Spec.AttribId && _rd.AttributeValueID == SpecOptionValueID); })))
                        if (!dtRuleSet.Rows.Contains(rule.RuleID))
                        {
                            DataRow dr = dtRuleSet.NewRow();

                            dr["RuleID"] = rule.RuleID;

                            foreach (IRuleDtl ruledtl in rule.RuleDetails)
                            {
                                // Example: rule 340 with details A=X and B=Y becomes the row 340,
                                // X, Y, with texts translated. Every detail's attribute must be
                                // among the header's AttributeIDs, or the column lookup throws.
                                // Attributes with the same translated name share a column, and the
                                // later detail overwrites the earlier.
                                dr[CommonShared.GetString(CommonShared.CurrentLanguage, ruledtl.AttributeID)] = CommonShared.GetString(CommonShared.CurrentLanguage, ruledtl.AttributeValueID);
                            }

                            dtRuleSet.Rows.Add(dr);
                        }
                }
            }
            return dtRuleSet;
        }

        /// <summary>
        /// Like the two-argument overload, but every rule of the set becomes a row, not only those
        /// using the option. Two object columns carry each rule's PT and interpolation detail
        /// arrays. Every attribute and value text met is recorded in stringDic.
        /// </summary>
        public DataTable GetRuleSet(IRuleSetHdr RuleSet, int SpecOptionValueID, Dictionary<string, int> stringDic)
        {
            DataTable dtRuleSet = new DataTable();


            if (RuleSet.AttributeIDs.Length > 0)
            {
                dtRuleSet.Columns.Add("RuleID", typeof(int));
                dtRuleSet.Columns.Add("PTRuleSet", typeof(object));
                dtRuleSet.Columns.Add("InterPolRuleSet", typeof(object));
                dtRuleSet.PrimaryKey = new DataColumn[] { dtRuleSet.Columns["RuleID"] };

                for (int i = 0; i < RuleSet.AttributeIDs.Length; i++)
                {
                    if (!dtRuleSet.Columns.Contains(CommonShared.GetString(CommonShared.CurrentLanguage, RuleSet.AttributeIDs[i].AttributeID)))
                    {
                        dtRuleSet.Columns.Add(CommonShared.GetString(CommonShared.CurrentLanguage, RuleSet.AttributeIDs[i].AttributeID), typeof(string));

                        // Entries are skipped when the id is already present. Dictionary.Add
                        // throws if the same text is already a key for another id, so texts must
                        // differ across ids.
                        if (!stringDic.ContainsValue(RuleSet.AttributeIDs[i].AttributeID))
                        {
                            stringDic.Add(CommonShared.GetString(CommonShared.CurrentLanguage, RuleSet.AttributeIDs[i].AttributeID), RuleSet.AttributeIDs[i].AttributeID);
                        }
                    }
                }


                //Set the Value of DataTable with the calculations
                foreach (IRule rule in RuleSet.Rules)
                {
                        if (!dtRuleSet.Rows.Contains(rule.RuleID))
                        {
                            DataRow dr = dtRuleSet.NewRow();

                            dr["RuleID"] = rule.RuleID;
                            // A rule without PT details stores null here, which a DataRow keeps as
                            // DBNull. rgvRules_SelectionChanged relies on this to tell which
                            // detail kind a rule has.
                            dr["PTRuleSet"] = rule.PTRuleDetails;

                            if (rule.PTRuleDetails != null)                 //Needed to be done as Index was going outside array for rule.PTRuleDetails
                            {
                                foreach (IPTRuleDtl ptruledetail in rule.PTRuleDetails)
                                {
                                    if (!stringDic.ContainsValue(ptruledetail.AttributeId))
                                    {
                                        stringDic.Add(CommonShared.GetString(CommonShared.CurrentLanguage, ptruledetail.AttributeId), ptruledetail.AttributeId);
                                    }
                                }
                            }

                            dr["InterPolRuleSet"] = rule.InterpolationRuleDetails;

                            if (rule.InterpolationRuleDetails != null)                 //Needed to be done as Index was going outside array for rule.InterpolationRuleDetails
                            {
                                foreach (IInterpolationRuleDtl InterpolRuleDetail in rule.InterpolationRuleDetails)
                                {
                                    if (!stringDic.ContainsValue(InterpolRuleDetail.Attribute1ID))
                                    {
                                        stringDic.Add(CommonShared.GetString(CommonShared.CurrentLanguage, InterpolRuleDetail.Attribute1ID), InterpolRuleDetail.Attribute1ID);
                                    }
                                    if (!stringDic.ContainsValue(InterpolRuleDetail.Attribute2ID))
                                    {
                                        stringDic.Add(CommonShared.GetString(CommonShared.CurrentLanguage, InterpolRuleDetail.Attribute2ID), InterpolRuleDetail.Attribute2ID);
                                    }
                                }
                            }

                            foreach (IRuleDtl ruledtl in rule.RuleDetails)
                            {
                                dr[CommonShared.GetString(CommonShared.CurrentLanguage, ruledtl.AttributeID)] = CommonShared.GetString(CommonShared.CurrentLanguage, ruledtl.AttributeValueID);

                                // Value texts are checked by id and by text before adding, since
                                // two values may share a display text.
                                if (!stringDic.ContainsValue(ruledtl.AttributeValueID) && !stringDic.ContainsKey(CommonShared.GetString(CommonShared.CurrentLanguage, ruledtl.AttributeValueID)))
                                {
                                    stringDic.Add(CommonShared.GetString(CommonShared.CurrentLanguage, ruledtl.AttributeValueID), ruledtl.AttributeValueID);
                                }
                            }

                            dtRuleSet.Rows.Add(dr);
                        }
                }
            }
            return dtRuleSet;
        }

        /// <summary>
        /// Counts hidden columns too: RuleID, PTRuleSet, InterPolRuleSet and the attribute columns.
        /// Example: three attributes give six columns, so Fill is used. Twelve or more turns off
        /// fitting, and the grid scrolls horizontally instead.
        /// </summary>
        public void SetRuleGridColumnMode()
        {
            if (rgvRules.Columns.Count < 12)
            {
                rgvRules.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            }
            else
                rgvRules.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.None;
        }


        /// <summary>
        /// Sets the layout first. A set with PT or interpolation rules narrows rgvRules to width
        /// 693 from x 6, and the PT grid starts at x 700 beside it. Otherwise rgvRules spans the
        /// full 1175 and the PT grid is hidden.
        /// </summary>
        private void BindGridViewRules_HighlightingRule(IRuleSetHdr RuleSet, int SpecOptionValueID)
        {
            if (RuleSet.HasPTRules || RuleSet.HasInterpolationRules)
            {
                rgvRules.Size = new System.Drawing.Size(693, 238);
                rgvRules.Location = new System.Drawing.Point(6, 232);

                dgvPTRuleTable.Size = new Size(476, 238);
                dgvPTRuleTable.MasterTemplate.AllowAddNewRow = false;
                dgvPTRuleTable.MasterTemplate.AllowColumnReorder = false;
                dgvPTRuleTable.MasterTemplate.AllowDeleteRow = false;
                dgvPTRuleTable.MasterTemplate.AllowDragToGroup = false;
                dgvPTRuleTable.MasterTemplate.AllowEditRow = false;
                dgvPTRuleTable.MasterTemplate.ShowRowHeaderColumn = false;

                dgvPTRuleTable.Location = new Point(700, 232);
                dgvPTRuleTable.Visible = true;

            }
            else
            {
                rgvRules.Size = new Size(1175, 238);
                rgvRules.Location = new Point(6, 232);
                dgvPTRuleTable.Visible = false;
            }


            //rgvRules
            DataTable dtRuleSet = GetRuleSet(RuleSet, SpecOptionValueID, stringDic);

            if (dtRuleSet.Rows.Count > 0)
            {
                rgvRules.DataSource = dtRuleSet;
                rgvRules.TableElement.Text = string.Empty;
                rgvRules.Columns["RuleID"].HeaderText = "Rule Id";
                rgvRules.Columns["RuleID"].TextAlignment = ContentAlignment.MiddleCenter;

                // A cell is drawn black when its text maps to an id and the spec for its column's
                // attribute holds that value. Each column name must be a key in stringDic for this
                // lookup to work.
                foreach (GridViewRowInfo gridViewRow in rgvRules.Rows)
                {
                    foreach (GridViewCellInfo gridCell in gridViewRow.Cells)
                    {
                        if (gridCell.ColumnInfo.Name != "RuleID" && gridCell.ColumnInfo.Name != "PTRuleSet" && gridCell.ColumnInfo.Name != "InterPolRuleSet")
                        {
                            // Looks up cell text in stringDic to get ids back. Text not
                            // recorded by GetRuleSet, including an empty cell, is skipped.
                            if (stringDic.ContainsKey(Convert.ToString(gridCell.Value)) &&
                                Spec.SpecSet[(CommonShared.Attributes)stringDic[gridCell.ColumnInfo.Name]] != null &&
                                Spec.SpecSet[(CommonShared.Attributes)stringDic[gridCell.ColumnInfo.Name]].ValueId == stringDic[gridCell.Value.ToString()])
                            {
                                gridCell.Style.ForeColor = Color.Black;
                            }
                        }

                        //Set Current Row to match Spec Option
                        if (gridCell.ColumnInfo.Name == CommonShared.GetString(Spec.AttribId) && stringDic.ContainsKey(Convert.ToString(gridCell.Value)) && stringDic[gridCell.Value.ToString()] == SpecOptionValueID)
                        {
                            // The row whose cell in this spec's attribute column holds the
                            // option's text becomes current and selected. That column is matched
                            // with the one-argument GetString, so it must give the same text as
                            // the language-specific overload used for column names.
                            gridViewRow.IsCurrent = true;
                            gridViewRow.IsSelected = true;
                            rgvRules.Refresh();
                        }

                    }
                }


                // The detail arrays stay in the row for rgvRules_SelectionChanged but are not
                // shown.
                rgvRules.Columns["PTRuleSet"].IsVisible = false;
                rgvRules.Columns["InterPolRuleSet"].IsVisible = false;
                SetRuleGridColumnMode();
            }
            else
            {
                rgvRules.DataSource = null;
                rgvRules.TableElement.Text = "\"" + CommonShared.GetString(SpecOptionValueID) + "\" :" + CommonShared.Translate("is not applicable for either of the component added for this line item.");
            }
        }

        /// <summary>
        /// Handles the CellDoubleClick event of the rgvSpecOptions control.
        /// </summary>
        private void rgvSpecOptions_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            // Double-clicking a value cell commits it at once through SetValue. This is skipped
            // for attribute 1043, when the form is read-only and for the header row.
            if (Spec.AttribId == 1043)
                return;

            if (!isNonEditable)
            {
                if (rgvSpecOptions.SelectedRows.Count != 0)
                {
                    #region Return If CurrentRow Is Null ( See For Error Resolving, If Null Error Occurs Only If We Select Nothing From Specification )

                    if (rgvSpecOptions.CurrentRow == null)
                    {
                        return;
                    }
                    #endregion
                    if (!(e.Row is GridViewTableHeaderRowInfo))
                    {
                        if (e.Column.Name.ToUpper() == "colSpecOptionValueStr".ToUpper())
                        {
                            SetValue();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Both branches run the same steps, so clicking an option shows its details whether or not
        /// the form is editable. The clicked row's item is used rather than CurrentRow.
        /// </summary>
        private void rgvSpecOptions_CellClick(object sender, GridViewCellEventArgs e)
        {
            if (!isNonEditable && Spec.AttribId != 1043)
            {
                if (rgvSpecOptions.SelectedRows.Count != 0)
                {
                    #region Return If CurrentRow Is Null ( See For Error Resolving, If Null Error Occurs Only If We Select Nothing From Specification )

                    if (rgvSpecOptions.CurrentRow == null)
                    {
                        return;
                    }
                    #endregion
                    if (!(e.Row is GridViewTableHeaderRowInfo))
                    {
                        CheckSelectedSpecOptionIsValid((SpecOption)e.Row.DataBoundItem);
                    }
                }
            }
            else 
            {
                if (rgvSpecOptions.SelectedRows.Count != 0)
                {
                    #region Return If CurrentRow Is Null ( See For Error Resolving, If Null Error Occurs Only If We Select Nothing From Specification )

                    if (rgvSpecOptions.CurrentRow == null)
                    {
                        return;
                    }
                    #endregion
                    if (!(e.Row is GridViewTableHeaderRowInfo))
                    {
                        CheckSelectedSpecOptionIsValid((SpecOption)e.Row.DataBoundItem);
                    }
                }
            }
        }

        /// <summary>
        /// Handles the CellClick event of the dgvRuleSetHdr control.
        /// </summary>
        private void rgvRuleSetHdr_CellClick(object sender, GridViewCellEventArgs e)
        {
            // Show RuleSetDefination Columns In the rgvRule Grid
            if (e.Column.Name == "colRuleSetName")
            {
                // Row index -1 is not a data row, so no header is looked up for it. Fitting the
                // rule columns still runs.
                if (e.RowIndex != -1)
                {

                    RuleSet = System.Linq.Enumerable.FirstOrDefault(System.Array.FindAll(RuleSetHdr, c => c.RuleSetId == Convert.ToInt32(e.Row.Cells["colRuleSetId"].Value)));

                    // The rules are highlighted against the first selected option row, so an
                    // option row must be selected.
                    BindGridViewRules_HighlightingRule(RuleSet, Convert.ToInt32(((SpecOption)rgvSpecOptions.SelectedRows[0].DataBoundItem).ValueId));
                }

                rgvRules.BestFitColumns(BestFitColumnMode.AllCells);
            }
        }

        private void rgvSpecOptions_RowFormatting(object sender, RowFormattingEventArgs e)
        {
            if (rgvSpecOptions.Rows.Count > 0)
            {
                if ((e.RowElement).GetType() != typeof(GridViewTableHeaderRowInfo))
                {
                    // Invalid options are drawn red and valid ones black. Visual row elements are
                    // reused while scrolling, so the colour is set in both branches.
                    if (((SpecOption)e.RowElement.Data.DataBoundItem).isValid == false)
                    {
                        e.RowElement.ForeColor = Color.Red;
                    }
                    else
                    {
                        e.RowElement.ForeColor = Color.Black;
                    }
                }
            }
        }

        private void ddlSimilarTo_VisualListItemFormatting(object sender, Telerik.WinControls.UI.VisualItemFormattingEventArgs args)
        {
            // The tooltip repeats the item text so that long option texts can be read in the
            // narrow list.
            args.VisualItem.ToolTipText = args.VisualItem.Text;
        }

        private void ddlSimilarTo_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            ddlSimilarTo.AccessibilityRequested = false;
        }

        private void radtxtOther_KeyUp(object sender, KeyEventArgs e)
        {
            // Kept in step with typing: each check box is enabled only while Other has text, and
            // each list only while its box is also checked. Unlike TextChanged, this handler
            // leaves the check states as they are.
            if (radtxtOther.Text.Trim().Length > 0)
            {
                chkSimilarTo.Enabled = true;
                if (chkSimilarTo.Checked)
                    ddlSimilarTo.Enabled = true;
                else
                    ddlSimilarTo.Enabled = false;
            }
            else
            {
                chkSimilarTo.Enabled = false;
                ddlSimilarTo.Enabled = false;
            }
            if (radtxtOther.Text.Trim().Length > 0)
            {
                chkSimilarToPricing.Enabled = true;
                if (chkSimilarToPricing.Checked)
                    ddlSimilarToPricing.Enabled = true;
                else
                    ddlSimilarToPricing.Enabled = false;
            }
            else
            {
                chkSimilarToPricing.Enabled = false;
                ddlSimilarToPricing.Enabled = false;
            }
        }

        private void radtxtOther_TextChanged(object sender, EventArgs e)
        {
            // Clearing the Other text also unchecks chkSimilarTo, whose toggle handler unbinds the
            // list and clears Spec.IsSimilarTo. The pricing pair is not reset here. Text set by
            // code, as in Load, passes through here but not through KeyUp.
            if (radtxtOther.Text.Trim().Length > 0)
            {
                chkSimilarTo.Enabled = true;
                if (chkSimilarTo.Checked)
                    ddlSimilarTo.Enabled = true;
                else
                    ddlSimilarTo.Enabled = false;
            }
            else
            {
                chkSimilarTo.Checked = false;
                chkSimilarTo.Enabled = false;
                ddlSimilarTo.Enabled = false;
                ddlSimilarTo.SelectedIndex = -1;
            }
        }

        private void rgvRules_CellClick(object sender, GridViewCellEventArgs e)
        {
        }

        private void DesignPTRuleGrid()
        {
            
        }

        /// <summary>
        /// Binds a PT set's rows from CommonBL and shows only the Attribute, Operator and Value
        /// columns, with the first two read-only. A missing column name throws, and the bare throw
        /// rethrows the exception with its original stack.
        /// </summary>
        private void LoadPTRuleDetailsFor(int selectedPtSetID , RadGridView dgv_)
        {
            try
            {
                dgv_.DataSource = null;
                DataTable dt = CommonBL.LoadPTRuleDetails(selectedPtSetID);
                dgv_.DataSource = dt;
                dgv_.Refresh();

                dgv_.Columns["PTSetID"].IsVisible = false;
                dgv_.Columns["ConditionNo"].IsVisible = false;
                dgv_.Columns["AttributeID"].IsVisible = false;
                dgv_.Columns["Attribute"].IsVisible = true;
                dgv_.Columns["Attribute"].ReadOnly = true;
                dgv_.Columns["OperatorID"].IsVisible = false;
                dgv_.Columns["Operator"].IsVisible = true;
                dgv_.Columns["Operator"].ReadOnly = true;
                dgv_.Columns["Value"].IsVisible = true;

                dgv_.BestFitColumns();



            }
            catch (Exception)
            {

                throw;
            }
        }

        private void rgvRules_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                    // Any exception here is rethrown to the caller.
                    if (rgvRules.CurrentRow != null && rgvRules.CurrentRow.Index != -1)
                    {

                        // Takes a fresh snapshot of the process and design limits each time the
                        // current rule changes. Math.Round to three places uses
                        // MidpointRounding.ToEven. Example: 123.45678 becomes 123.457.
                        MaxTemp = Math.Round(CommonShared.MaxTemperature, 3);
                        MinTemp = Math.Round(CommonShared.MinTemperature, 3);
                        MaxPress = Math.Round(CommonShared.MaxPressure, 3);
                        MinPress = Math.Round(CommonShared.MinPressure, 3);

                        DesignMaxTemp = Math.Round(UOMConversion.UnitConversion.ConvertTemperature(CommonShared.DesignMaxTemp, CommonShared.designTempUnit, 14), 3);
                        DesignMinTemp = Math.Round(UOMConversion.UnitConversion.ConvertTemperature(CommonShared.DesignMinTemp, CommonShared.designTempUnit, 14), 3);

                        DesignMaxPress = Math.Round(UOMConversion.UnitConversion.ConvertPressureBar(CommonShared.DesignMaxPress, CommonShared.designPressUnit, 4), 3);
                        DesignMinPress = Math.Round(UOMConversion.UnitConversion.ConvertPressureBar(CommonShared.DesignMinPress, CommonShared.designPressUnit, 4), 3);

                        MaxP1 = Math.Round(CommonShared.MaxPressure, 3);
                        MaxDP = Math.Round(CommonShared.MaxPD, 3);

                        MaxAmbient = Math.Round(CommonShared.MaxAmbient, 3);
                        MinAmbient = Math.Round(CommonShared.MinAmbient, 3);

                        // A rule without PT details holds DBNull, whose ToString is empty, so this
                        // test skips it. PT details are checked first; interpolation details are
                        // used only when there are none.
                        if ((rgvRules.CurrentRow.Cells["PTRuleSet"].Value != null) && ((rgvRules.CurrentRow.Cells["PTRuleSet"].Value).ToString() != string.Empty))
                        {
                            BindGridViewRules_HighlightingPTFailedRule();
                        }
                        else if ((rgvRules.CurrentRow.Cells["InterPolRuleSet"].Value != null) && ((rgvRules.CurrentRow.Cells["InterPolRuleSet"].Value).ToString() != string.Empty))
                        {
                            BindGridViewRules_HighlightingInterPolFailedRule();
                        }
                        
                        dgvPTRuleTable.BestFitColumns();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void BindGridViewRules_HighlightingInterPolFailedRule()
        {
            try
            {
                // Rebuilds the columns for interpolation rows. The hidden combo box columns turn
                // ids into text through stringDic, the raw values are hidden, and the converted
                // values with their units are shown.
                dgvPTRuleTable.Columns.Clear();

                GridViewTextBoxColumn InterpolationSetID = new GridViewTextBoxColumn();
                InterpolationSetID.Name = "InterpolationSetID";
                InterpolationSetID.FieldName = "InterpolationSetID";
                InterpolationSetID.IsVisible = false;
                dgvPTRuleTable.Columns.Add(InterpolationSetID);

                GridViewComboBoxColumn Attribute1ID = new GridViewComboBoxColumn();
                Attribute1ID.Name = "Attribute1ID";
                Attribute1ID.FieldName = "Attribute1ID";
                Attribute1ID.HeaderText = "PT Attribute 1";
                Attribute1ID.DataSource = stringDic;
                Attribute1ID.DisplayMember = "Key";
                Attribute1ID.ValueMember = "Value";
                Attribute1ID.IsVisible = false;
                dgvPTRuleTable.Columns.Add(Attribute1ID);

                GridViewDecimalColumn Attribute1Valueconverted = new GridViewDecimalColumn();
                Attribute1Valueconverted.Name = "Attribute1Valueconverted";
                Attribute1Valueconverted.FieldName = "Attribute1Valueconverted";
                Attribute1Valueconverted.HeaderText = "Attribute1Valueconverted";
                dgvPTRuleTable.Columns.Add(Attribute1Valueconverted);


                GridViewDecimalColumn Attribute1Value = new GridViewDecimalColumn();
                Attribute1Value.Name = "Attribute1Value";
                Attribute1Value.FieldName = "Attribute1Value";
                Attribute1Value.HeaderText = "Value1";
                Attribute1Value.IsVisible = false;
                dgvPTRuleTable.Columns.Add(Attribute1Value);

                GridViewTextBoxColumn PTUOMAttribute1 = new GridViewTextBoxColumn();
                PTUOMAttribute1.Name = "PTUOMAttribute1";
                PTUOMAttribute1.HeaderText = "Unit";
                PTUOMAttribute1.FieldName = "PTUOMAttribute1";
                PTUOMAttribute1.MaxLength = 50;
                PTUOMAttribute1.TextAlignment = ContentAlignment.BottomRight;
                PTUOMAttribute1.Width = 250;
                this.dgvPTRuleTable.MasterTemplate.Columns.Add(PTUOMAttribute1);


                GridViewComboBoxColumn Attribute2ID = new GridViewComboBoxColumn();
                Attribute2ID.Name = "Attribute2ID";
                Attribute2ID.FieldName = "Attribute2ID";
                Attribute2ID.HeaderText = "PT Attribute 2";
                Attribute2ID.DataSource = stringDic;
                Attribute2ID.DisplayMember = "Key";
                Attribute2ID.ValueMember = "Value";
                Attribute2ID.IsVisible = false;
                dgvPTRuleTable.Columns.Add(Attribute2ID);

                GridViewDecimalColumn Attribute2Valueconverted = new GridViewDecimalColumn();
                Attribute2Valueconverted.Name = "Attribute2Valueconverted";
                Attribute2Valueconverted.FieldName = "Attribute2Valueconverted";
                Attribute2Valueconverted.HeaderText = "Attribute2Valueconverted";
                dgvPTRuleTable.Columns.Add(Attribute2Valueconverted);

                GridViewDecimalColumn Attribute2Value = new GridViewDecimalColumn();
                Attribute2Value.Name = "Attribute2Value";
                Attribute2Value.FieldName = "Attribute2Value";
                Attribute2Value.HeaderText = "Value2";
                Attribute2Value.IsVisible = false;
                dgvPTRuleTable.Columns.Add(Attribute2Value);


                GridViewTextBoxColumn PTUOMAttribute2 = new GridViewTextBoxColumn();
                PTUOMAttribute2.Name = "PTUOMAttribute2";
                PTUOMAttribute2.HeaderText = "Unit";
                PTUOMAttribute2.FieldName = "PTUOMAttribute2";
                PTUOMAttribute2.MaxLength = 50;
                PTUOMAttribute2.TextAlignment = ContentAlignment.BottomRight;
                PTUOMAttribute2.Width = 250;
                this.dgvPTRuleTable.MasterTemplate.Columns.Add(PTUOMAttribute2);

                
                // The grid binds directly to the rule's detail array. The converted columns take
                // their headers from the attribute ids of the first row.
                dgvPTRuleTable.DataSource = rgvRules.CurrentRow.Cells["InterPolRuleSet"].Value;

                if ((dgvPTRuleTable.DataSource != null) && dgvPTRuleTable.Rows.Count > 0)
                {
                    dgvPTRuleTable.Columns["Attribute1Valueconverted"].HeaderText = CommonShared.GetString(CommonShared.CurrentLanguage, Convert.ToInt32(dgvPTRuleTable.Rows[0].Cells["Attribute1ID"].Value));
                    dgvPTRuleTable.Columns["Attribute2Valueconverted"].HeaderText = CommonShared.GetString(CommonShared.CurrentLanguage, Convert.ToInt32(dgvPTRuleTable.Rows[0].Cells["Attribute2ID"].Value));
                }

                //Load Table
                int InterpolationSetID1 = CommonBL.GetInterpolationSetID(Convert.ToInt32(rgvRules.CurrentRow.Cells["RuleId"].Value), Convert.ToInt32(rgvRuleSetHdr.CurrentRow.Cells["colRuleSetId"].Value));
                dtInterpolationRuleTable = CommonBL.LoadInterpolationRuleDetails(InterpolationSetID1);

                dgvPTRuleTable.ReadOnly = true;
                // When the process values fall outside the interpolated limit, every cell of the
                // grid turns red.
                if (!CheckInterpolationRule((IInterpolationRuleDtl[])rgvRules.CurrentRow.Cells["InterPolRuleSet"].Value))
                {
                    foreach (GridViewRowInfo gridViewRow in dgvPTRuleTable.Rows)
                    {
                        foreach (GridViewCellInfo gridCell in gridViewRow.Cells)
                        {
                            gridCell.Style.ForeColor = Color.Red;
                        }
                    }
                }

                //Round off
                if (dgvPTRuleTable != null && dgvPTRuleTable.Rows.Count > 0)
                {
                    foreach (GridViewRowInfo gridViewRow in dgvPTRuleTable.Rows)
                    {
                        if (dtInterpolationRuleTable != null && dtInterpolationRuleTable.Rows.Count > 0)
                        {
                            // For temperature attributes, the matching table row's Attribute1Value
                            // is taken as a whole number, converted from unit code 14 to the
                            // design unit, rounded to a whole number and shown with the unit's
                            // name. If no table row matches, the row lookup is null and the
                            // exception is rethrown.
                            switch (Convert.ToInt32(((IInterpolationRuleDtl)gridViewRow.DataBoundItem).Attribute1ID))
                            {
                                case (int)CommonShared.PTAttributes.Temperature1:

                                    DataRow dr = dtInterpolationRuleTable.Select("Attribute1Value = " + CommonShared.StringToDouble(Convert.ToDouble(gridViewRow.Cells["Attribute1Value"].Value))).FirstOrDefault();
                                    gridViewRow.Cells["PTUOMAttribute1"].Value = CommonShared.GetString(Convert.ToInt32(CommonShared.designTempUnit));
                                    gridViewRow.Cells["Attribute1Valueconverted"].Value = Math.Round(UOMConversion.UnitConversion.ConvertTemperature(Convert.ToInt32(dr["Attribute1Value"]), 14, CommonShared.designTempUnit)).ToString();
                                    break;

                                case (int)CommonShared.PTAttributes.OperatingTemp1:

                                    DataRow dr1 = dtInterpolationRuleTable.Select("Attribute1Value = " + CommonShared.StringToDouble(Convert.ToDouble(gridViewRow.Cells["Attribute1Value"].Value))).FirstOrDefault();
                                    gridViewRow.Cells["PTUOMAttribute1"].Value = CommonShared.GetString(Convert.ToInt32(CommonShared.designTempUnit));
                                    gridViewRow.Cells["Attribute1Valueconverted"].Value = Math.Round(UOMConversion.UnitConversion.ConvertTemperature(Convert.ToInt32(dr1["Attribute1Value"]), 14, CommonShared.designTempUnit)).ToString();
                                    break;

                                

                                // Both pressure attributes are converted from unit code 4 to the
                                // design pressure unit. Attribute ids without a case leave their
                                // converted and unit cells empty.
                                case (int)CommonShared.PTAttributes.OperatingPress1:
                                case (int)CommonShared.PTAttributes.Pressure1: 

                                    DataRow dr2 = dtInterpolationRuleTable.Select("Attribute1Value = " + CommonShared.StringToDouble(Convert.ToDouble(gridViewRow.Cells["Attribute1Value"].Value))).FirstOrDefault();
                                    gridViewRow.Cells["Attribute1Valueconverted"].Value = Math.Round(UOMConversion.UnitConversion.ConvertPressureBar(Convert.ToInt32(dr2["Attribute1Value"]), 4, CommonShared.designPressUnit)).ToString();
                                    gridViewRow.Cells["PTUOMAttribute1"].Value = CommonShared.GetString(Convert.ToInt32(CommonShared.designPressUnit));
                                    break;


                                default:
                                    break;
                            }
                        }
                        

                        if (dtInterpolationRuleTable != null && dtInterpolationRuleTable.Rows.Count > 0)
                        {
                            // Same conversion for the second attribute of each row, matched on
                            // Attribute2Value.
                            switch (Convert.ToInt32(((IInterpolationRuleDtl)gridViewRow.DataBoundItem).Attribute2ID))
                            {
                                case (int)CommonShared.PTAttributes.Temperature1:

                                    DataRow dr = dtInterpolationRuleTable.Select("Attribute2Value = " + CommonShared.StringToDouble(Convert.ToDouble(gridViewRow.Cells["Attribute2Value"].Value))).FirstOrDefault();
                                    gridViewRow.Cells["PTUOMAttribute2"].Value = CommonShared.GetString(Convert.ToInt32(CommonShared.designTempUnit));
                                    gridViewRow.Cells["Attribute2Valueconverted"].Value = Math.Round(UOMConversion.UnitConversion.ConvertTemperature(Convert.ToInt32(dr["Attribute2Value"]), 14, CommonShared.designTempUnit)).ToString();
                                    break;

                                case (int)CommonShared.PTAttributes.OperatingTemp1:

                                    DataRow dr1 = dtInterpolationRuleTable.Select("Attribute2Value = " + CommonShared.StringToDouble(Convert.ToDouble(gridViewRow.Cells["Attribute2Value"].Value))).FirstOrDefault();
                                    gridViewRow.Cells["PTUOMAttribute2"].Value = CommonShared.GetString(Convert.ToInt32(CommonShared.designTempUnit));
                                    gridViewRow.Cells["Attribute2Valueconverted"].Value = Math.Round(UOMConversion.UnitConversion.ConvertTemperature(Convert.ToInt32(dr1["Attribute2Value"]), 14, CommonShared.designTempUnit)).ToString();
                                    break;

                                case (int)CommonShared.PTAttributes.OperatingPress1:
                                case (int)CommonShared.PTAttributes.Pressure1:

                                    DataRow dr2 = dtInterpolationRuleTable.Select("Attribute2Value = " + CommonShared.StringToDouble(Convert.ToDouble(gridViewRow.Cells["Attribute2Value"].Value))).FirstOrDefault();
                                    gridViewRow.Cells["Attribute2Valueconverted"].Value = Math.Round(UOMConversion.UnitConversion.ConvertPressureBar(Convert.ToInt32(dr2["Attribute2Value"]), 4, CommonShared.designPressUnit)).ToString();
                                    gridViewRow.Cells["PTUOMAttribute2"].Value = CommonShared.GetString(Convert.ToInt32(CommonShared.designPressUnit));


                                    break;

                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        private void BindGridViewRules_HighlightingPTFailedRule()
        {
            try
            {
                // Rebuilds the grid for PT conditions: a hidden RuleId column, the attribute id
                // shown through stringDic, the operator id shown through dtOperator, and the
                // value.
                dgvPTRuleTable.Columns.Clear();

                
                GridViewTextBoxColumn RuleId = new GridViewTextBoxColumn();
                RuleId.Name = "RuleId";
                RuleId.FieldName = "RuleId";
                RuleId.IsVisible = false;
                dgvPTRuleTable.Columns.Add(RuleId);

                GridViewComboBoxColumn AttributeId = new GridViewComboBoxColumn();
                AttributeId.Name = "AttributeId";
                AttributeId.FieldName = "AttributeId";
                AttributeId.HeaderText = "PT Attribute";
                AttributeId.DataSource = stringDic;
                AttributeId.DisplayMember = "Key";
                AttributeId.ValueMember = "Value";
                dgvPTRuleTable.Columns.Add(AttributeId);

                GridViewComboBoxColumn OperatorId = new GridViewComboBoxColumn();
                OperatorId.Name = "OperatorId";
                OperatorId.FieldName = "OperatorId";
                OperatorId.HeaderText = "Operator";
                OperatorId.DataSource = dtOperator;
                OperatorId.ValueMember = "ID";
                OperatorId.DisplayMember = "Operator";
                dgvPTRuleTable.Columns.Add(OperatorId);

                GridViewDecimalColumn Value = new GridViewDecimalColumn();
                Value.Name = "Value";
                Value.FieldName = "Value";
                Value.HeaderText = "Value";
                dgvPTRuleTable.Columns.Add(Value);
                dgvPTRuleTable.DataSource = rgvRules.CurrentRow.Cells["PTRuleSet"].Value;

                dtPTRuleTable.Clear();

                int PTSetID = CommonBL.GetPTSetID(Convert.ToInt32(rgvRules.CurrentRow.Cells["RuleId"].Value), Convert.ToInt32(rgvRuleSetHdr.CurrentRow.Cells["colRuleSetId"].Value));
                // Loads the stored PT rows of this rule and rule set; their Value column is
                // converted for display further down.
                dtPTRuleTable = CommonBL.LoadPTRuleDetails(PTSetID);

                int RuleSetID = Convert.ToInt32(rgvRuleSetHdr.CurrentRow.Cells["colRuleSetId"].Value);
                RuleSet = System.Linq.Enumerable.FirstOrDefault(System.Array.FindAll(RuleSetHdr, c => c.RuleSetId == RuleSetID));

                // The thresholds widen the allowed range. A maximum-type attribute adds it to the
                // rule value and a minimum-type attribute subtracts it. A zero threshold leaves
                // ThresholdValue null, which means no tolerance.
                decimal? PressureThreshold = RuleSet.PressureThreshold;
                decimal? TemperatureThreshold = RuleSet.TemperatureThreshold;

                foreach (GridViewRowInfo gridViewRow in dgvPTRuleTable.Rows)
                {
                    double? ProcessValue = null;
                    double? ThresholdValue = null;
                    double RuleValue = ((IPTRuleDtl)gridViewRow.DataBoundItem).Value;

                    switch ((Shared.CommonShared.PTAttributes)((IPTRuleDtl)gridViewRow.DataBoundItem).AttributeId)
                    {
                        case Shared.CommonShared.PTAttributes.MaxTemperature:
                            ProcessValue = MaxTemp;
                            ThresholdValue = (TemperatureThreshold == 0) ? ThresholdValue : RuleValue + Convert.ToDouble(TemperatureThreshold);
                            break;

                        case Shared.CommonShared.PTAttributes.MinTemperature:
                            ProcessValue = MinTemp;
                            ThresholdValue = (TemperatureThreshold == 0) ? ThresholdValue : RuleValue - Convert.ToDouble(TemperatureThreshold);
                            break;

                        case Shared.CommonShared.PTAttributes.MaxPressure:
                            ProcessValue = MaxPress;
                            ThresholdValue = (PressureThreshold == 0) ? ThresholdValue : RuleValue + Convert.ToDouble(PressureThreshold);
                            break;

                        case Shared.CommonShared.PTAttributes.MinPressure:
                            ProcessValue = MinPress;
                            ThresholdValue = (PressureThreshold == 0) ? ThresholdValue : RuleValue - Convert.ToDouble(PressureThreshold);
                            break;

                        case Shared.CommonShared.PTAttributes.Temperature1:
                            ProcessValue = DesignMaxTemp;
                            ThresholdValue = (TemperatureThreshold == 0) ? ThresholdValue : RuleValue + Convert.ToDouble(TemperatureThreshold);
                            break;

                        case Shared.CommonShared.PTAttributes.Pressure1:
                            ProcessValue = DesignMaxPress;
                            ThresholdValue = (PressureThreshold == 0) ? ThresholdValue : RuleValue + Convert.ToDouble(PressureThreshold);
                            break;

                        case Shared.CommonShared.PTAttributes.OperatingTemp1:
                            ProcessValue = DesignMinTemp;
                            ThresholdValue = (TemperatureThreshold == 0) ? ThresholdValue : RuleValue - Convert.ToDouble(TemperatureThreshold);
                            break;

                        case Shared.CommonShared.PTAttributes.OperatingPress1:
                            ProcessValue = DesignMinPress;
                            ThresholdValue = (PressureThreshold == 0) ? ThresholdValue : RuleValue - Convert.ToDouble(PressureThreshold);
                            break;

                        case Shared.CommonShared.PTAttributes.DifferentialPress:
                            ProcessValue = MaxDP;
                            ThresholdValue = (PressureThreshold == 0) ? ThresholdValue : RuleValue + Convert.ToDouble(PressureThreshold);
                            break;

                        case Shared.CommonShared.PTAttributes.DownStreamMaxPressure:
                            ProcessValue = MaxP1;
                            ThresholdValue = (PressureThreshold == 0) ? ThresholdValue : RuleValue + Convert.ToDouble(PressureThreshold);
                            break;

                        case Shared.CommonShared.PTAttributes.AmbMaxTemp:
                            ProcessValue = MaxAmbient;
                            ThresholdValue = (TemperatureThreshold == 0) ? ThresholdValue : RuleValue + Convert.ToDouble(TemperatureThreshold);
                            break;

                        case Shared.CommonShared.PTAttributes.AmbMinTemp:
                            ProcessValue = MinAmbient;
                            ThresholdValue = (TemperatureThreshold == 0) ? ThresholdValue : RuleValue - Convert.ToDouble(TemperatureThreshold);
                            break;

                        default:
                            ProcessValue = null;
                            ThresholdValue = null;
                            break;
                    }

                    // Attributes without a case give no process value and are not checked. Only
                    // the first failing row turns red, since the loop stops there.
                    if (ProcessValue != null)
                    {
                        if (!CheckPTRule((Shared.CommonShared.Operators)((IPTRuleDtl)gridViewRow.DataBoundItem).OperatorId, RuleValue, ProcessValue, ThresholdValue))
                        {
                            foreach (GridViewCellInfo gridCell in gridViewRow.Cells)
                            {
                                gridCell.Style.ForeColor = Color.Red;
                            }
                            break;
                        }
                    }
                }




                // The unit column is added after the check, so the comparisons above use the rule
                // values as bound, before the display conversion below.
                GridViewTextBoxColumn PTUOM = new GridViewTextBoxColumn();
                PTUOM.Name = "PTUOM";
                PTUOM.HeaderText = "Unit";
                PTUOM.FieldName = "PTUOM";
                PTUOM.MaxLength = 50;
                PTUOM.TextAlignment = ContentAlignment.BottomRight;
                PTUOM.Width = 250;

                this.dgvPTRuleTable.MasterTemplate.Columns.Add(PTUOM);

                if ((dgvPTRuleTable != null) && dgvPTRuleTable.Rows.Count > 0)
                {
                    foreach (GridViewRowInfo gridViewRow in dgvPTRuleTable.Rows)
                    {
                        // Each grid row takes the first stored row with its AttributeId. For the
                        // temperature and pressure attributes, the shown Value is replaced by the
                        // stored value converted to the design unit and rounded to a whole number.
                        DataRow dtr = dtPTRuleTable.Select("AttributeId = " + Convert.ToInt32(((IPTRuleDtl)gridViewRow.DataBoundItem).AttributeId)).FirstOrDefault();

                        if (dtr != null)
                        {
                            switch ((Shared.CommonShared.PTAttributes)((IPTRuleDtl)gridViewRow.DataBoundItem).AttributeId)
                            {
                                case Shared.CommonShared.PTAttributes.Temperature1:
                                    gridViewRow.Cells["PTUOM"].Value = CommonShared.GetString(Convert.ToInt32(CommonShared.designTempUnit));
                                    gridViewRow.Cells["Value"].Value = Math.Round(UOMConversion.UnitConversion.ConvertTemperature(Convert.ToInt32(dtr["Value"]), 14, CommonShared.designTempUnit)).ToString();
                                    break;

                                case Shared.CommonShared.PTAttributes.OperatingTemp1:
                                    gridViewRow.Cells["PTUOM"].Value = CommonShared.GetString(Convert.ToInt32(CommonShared.designTempUnit));
                                    gridViewRow.Cells["Value"].Value = Math.Round(UOMConversion.UnitConversion.ConvertTemperature(Convert.ToInt32(dtr["Value"]), 14, CommonShared.designTempUnit)).ToString();
                                    break;

                                case Shared.CommonShared.PTAttributes.Pressure1:
                                    gridViewRow.Cells["PTUOM"].Value = CommonShared.GetString(Convert.ToInt32(CommonShared.designPressUnit));
                                    gridViewRow.Cells["Value"].Value = Math.Round(UOMConversion.UnitConversion.ConvertPressureBar(Convert.ToInt32(dtr["Value"]), 4, CommonShared.designPressUnit)).ToString();
                                    break;

                                case Shared.CommonShared.PTAttributes.OperatingPress1:
                                    gridViewRow.Cells["Value"].Value = Math.Round(UOMConversion.UnitConversion.ConvertPressureBar(Convert.ToInt32(dtr["Value"]), 4, CommonShared.designPressUnit)).ToString();
                                    gridViewRow.Cells["PTUOM"].Value = CommonShared.GetString(Convert.ToInt32(CommonShared.designPressUnit));
                                    break;
                            }
                        }
                    }
                }


            }
            catch (Exception)
            {

                throw;
            }

        }

        /// <summary>
        /// Returns true when the input meets the rule, or when it breaks the rule but still meets
        /// the threshold value with the same operator. Example: for LessThanEquals with rule 200
        /// and threshold 210, input 205 passes and 215 fails. An operator without a case counts as
        /// met.
        /// </summary>
        private bool CheckPTRule(Shared.CommonShared.Operators Oper, double RuleValue, double? InputValue, double? ThresholdRuleValue)
        {
            bool r = true;
            bool IsRuleViolated = false;
            switch (Oper)
            {


                case Shared.CommonShared.Operators.GreaterThanEquals:
                    // On nullable doubles, the lifted comparisons are false when the input is
                    // null, but Equals counts a null input as different. The only caller passes a
                    // non-null value.
                    IsRuleViolated = InputValue < RuleValue;
                    break;

                case Shared.CommonShared.Operators.LessThanEquals:
                    IsRuleViolated = InputValue > RuleValue;
                    break;


                case Shared.CommonShared.Operators.GreaterThan:
                    IsRuleViolated = InputValue <= RuleValue;
                    break;

                case Shared.CommonShared.Operators.LesserThan:
                    IsRuleViolated = InputValue >= RuleValue;
                    break;


                case Shared.CommonShared.Operators.Equals:
                    IsRuleViolated = InputValue != RuleValue;
                    break;

            }

            if (IsRuleViolated)
            {
                if (ThresholdRuleValue != null)
                {
                    switch (Oper)
                    {


                        case Shared.CommonShared.Operators.GreaterThanEquals:
                            if (InputValue < ThresholdRuleValue)
                                r = false;
                            break;

                        case Shared.CommonShared.Operators.LessThanEquals:
                            if (InputValue > ThresholdRuleValue)
                                r = false;
                            break;


                        case Shared.CommonShared.Operators.GreaterThan:
                            if (InputValue <= ThresholdRuleValue)
                                r = false;
                            break;

                        case Shared.CommonShared.Operators.LesserThan:
                            if (InputValue >= ThresholdRuleValue)
                                r = false;
                            break;


                        case Shared.CommonShared.Operators.Equals:
                            if (InputValue != ThresholdRuleValue)
                                r = false;
                            break;

                    }
                }
                else
                {
                    // A broken rule with no threshold fails outright.
                    r = false;
                }
            }

            return r;
        }

        private bool CheckInterpolationRule(IInterpolationRuleDtl [] InterpolationRuleDetails)
        {
            dbl_InputTemperatureValue = 0;
            dbl_InputPressureValue = 0;
            dblLB_TemperatureValue = 0;
            dblLB_PressureValue = 0;
            dblUB_TemperaturValue = 0;
            dblUB_PressureValue = 0;
            dbl_InterpolatePressureValue = 0;

            IsCheckRequired = true;
            IsRuleValid = false;

            try
            {

                // The attribute pair is taken from the first detail row, so all rows of one set
                // are read as the same pair. An empty array gives id 0, which SetAttributeValue
                // maps to 0.
                Attribute1ID = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Select(InterpolationRuleDetails, new Func<IInterpolationRuleDtl, int>(delegate(IInterpolationRuleDtl _x) { return _x.Attribute1ID; })));
                Attribute2ID = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Select(InterpolationRuleDetails, new Func<IInterpolationRuleDtl, int>(delegate(IInterpolationRuleDtl _x) { return _x.Attribute2ID; })));

                dbl_InputTemperatureValue = SetAttributeValue(Attribute1ID);

                dbl_InputPressureValue = SetAttributeValue(Attribute2ID);

                // The lower bound is the largest Attribute1Value not above the input, and the
                // upper bound is the smallest not below it. Ties are broken by SrNo.
                IInterpolationRuleDtl LB_interpolationRuleRow = (from _x in InterpolationRuleDetails
                                                               where _x.Attribute1Value <= dbl_InputTemperatureValue
                                                               orderby _x.Attribute1Value descending, _x.SrNo descending
                                                               select _x).FirstOrDefault();

                IInterpolationRuleDtl UB_interpolationRuleRow = (from _x in InterpolationRuleDetails
                                                                where _x.Attribute1Value >= dbl_InputTemperatureValue
                                                                orderby _x.Attribute1Value ascending, _x.SrNo ascending
                                                                select _x).FirstOrDefault();

                #region LB
                if (LB_interpolationRuleRow != null)
                {
                    dblLB_TemperatureValue = Convert.ToDouble(LB_interpolationRuleRow.Attribute1Value);
                    dblLB_PressureValue = Convert.ToDouble(LB_interpolationRuleRow.Attribute2Value);
                }
                else
                {
                    // An input outside the table's range has no bracketing point on one side, and
                    // the rule is then reported as not valid.
                    IsCheckRequired = false;
                }
                #endregion


                #region UB

                if (UB_interpolationRuleRow != null)
                {
                    dblUB_TemperaturValue = Convert.ToDouble(UB_interpolationRuleRow.Attribute1Value);
                    dblUB_PressureValue = Convert.ToDouble(UB_interpolationRuleRow.Attribute2Value);
                }
                else
                {
                    IsCheckRequired = false;
                }
                #endregion

                #region Interpolation
                if (IsCheckRequired)
                {
                    #region Interpolate
                    dbl_InterpolatePressureValue = Interpolate(dbl_InputTemperatureValue, dblLB_TemperatureValue, dblUB_TemperaturValue, dblLB_PressureValue, dblUB_PressureValue);
                    #endregion

                    #region Validate
                    // Valid when the second input is at or below the value interpolated at the
                    // first. Example: points (100, 50) and (200, 30) with input 150 give 40, so 38
                    // passes and 42 fails.
                    if (dbl_InputPressureValue <= dbl_InterpolatePressureValue)
                    {
                        IsRuleValid = true;
                    }
                    else
                    {
                        IsRuleValid = false;
                    }
                    #endregion
                }
                else
                {
                    IsRuleValid = false;
                }
                #endregion
            }
            catch (Exception)
            {
                // Any exception in the lookups counts as a failed rule instead of reaching the
                // caller.
                IsRuleValid = false;
            }

            return IsRuleValid;
        }

        /// <summary>
        /// Maps a PT attribute id to its snapshot field. The ambient attributes and any id not
        /// listed give 0, unlike the PT check, which does handle the ambient values.
        /// </summary>
        private double SetAttributeValue(int AttributeID)
        {
            double AttributeValue=0;
            switch ((CommonShared.PTAttributes)AttributeID)
            {
                case Shared.CommonShared.PTAttributes.MaxTemperature:
                    AttributeValue = MaxTemp;
                    break;
                case Shared.CommonShared.PTAttributes.MinTemperature:
                    AttributeValue = MinTemp;
                    break;
                case Shared.CommonShared.PTAttributes.MaxPressure:
                    AttributeValue = MaxPress;
                    break;
                case Shared.CommonShared.PTAttributes.MinPressure:
                    AttributeValue = MinPress;
                    break;
                case Shared.CommonShared.PTAttributes.Temperature1:
                    AttributeValue = DesignMaxTemp;
                    break;
                case Shared.CommonShared.PTAttributes.Pressure1:
                    AttributeValue = DesignMaxPress;
                    break;
                case Shared.CommonShared.PTAttributes.OperatingTemp1:
                    AttributeValue = DesignMinTemp;
                    break;
                case Shared.CommonShared.PTAttributes.OperatingPress1:
                    AttributeValue = DesignMinPress;
                    break;
                case Shared.CommonShared.PTAttributes.DifferentialPress:
                    AttributeValue = MaxDP;
                    break;
                case Shared.CommonShared.PTAttributes.DownStreamMaxPressure:
                    AttributeValue = MaxP1;
                    break;
            }
            return AttributeValue;
        }

        /// <summary>
        /// Linear interpolation of the dependent value between two points. When both bounds are the
        /// same point, for example an input exactly on a table row, the upper dependent value is
        /// returned instead of dividing by zero.
        /// </summary>
        private double Interpolate(double dbl_IV, double dbl_IVLB, double dbl_IVUB, double dbl_DVLB, double dbl_DVUB)
        {
            double d = 0;
            if ((dbl_IVUB - dbl_IVLB) == 0)
            {
                d = dbl_DVUB;
            }
            else
            {
                // Example: LB (100, 50), UB (200, 30), input 150: 50 + (30 - 50) / (200 - 100) *
                // (150 - 100) = 40.
                d = (dbl_DVLB + ((dbl_DVUB - dbl_DVLB) / (dbl_IVUB - dbl_IVLB)) * (dbl_IV - dbl_IVLB));
            }

            return d;
        }

        #endregion

        private void rgvRuleSetHdr_CellFormatting(object sender, Telerik.WinControls.UI.CellFormattingEventArgs e)
        {
            if (e.Column.Name == "colRuleSetName")
            {
                GridHyperlinkCellElement cell = e.CellElement as GridHyperlinkCellElement;
                if (cell != null)
                {
                    GridViewHyperlinkCellInfo hyperlinkCell = cell.RowInfo.Cells[e.ColumnIndex] as GridViewHyperlinkCellInfo;
                    if (hyperlinkCell != null && hyperlinkCell.Visited)
                    {
                        // Rule set names whose hyperlink was already visited are drawn red, so
                        // viewed rule sets stand out.
                        cell.ContentElement.ForeColor = Color.FromArgb(255, 255, 0, 0);
                    }
                }
            }
        }

        #region SimilarTo Pricing

        /// <summary>
        /// Mirrors chkSimilarTo_ToggleStateChanged for pricing. The flag on the spec changes at
        /// once, and unchecking unbinds the list, which makes SetValue fall back to pricing value
        /// 9999 when Other has text.
        /// </summary>
        private void chkSimilarToPricing_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (chkSimilarToPricing.Checked)
            {
                BindDataToSimilarToPricing();
                ddlSimilarToPricing.Enabled = true;
                Spec.IsSimilarToPricing = true;
            }
            else
            {
                ddlSimilarToPricing.DataSource = null;
                ddlSimilarToPricing.Enabled = false;
                Spec.IsSimilarToPricing = false;
            }
        }

        private void ddlSimilarToPricing_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            ddlSimilarToPricing.AccessibilityRequested = false;  
        }

        private void ddlSimilarToPricing_VisualListItemFormatting(object sender, Telerik.WinControls.UI.VisualItemFormattingEventArgs args)
        {
            args.VisualItem.ToolTipText = args.VisualItem.Text;
        }

        /// <summary>
        /// Built from the same options as the similar-to list, skipping ValueId 0, with invalid
        /// options coloured red. The choice is stored separately as PricingValueId.
        /// </summary>
        private void BindDataToSimilarToPricing()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ValueId", typeof(int));
            dt.Columns.Add("ValueStr", typeof(string));

            #region Conventional Spec Options

            foreach (ISpecOption g in Spec.SpecOptionSet)
            {
                SpecOption item = (SpecOption)g;

                if (item.ValueId == 0)
                {
                    continue;
                }
                DataRow dr = dt.NewRow();

                dr["ValueId"] = item.ValueId;

                dr["ValueStr"] = item.ValueStr;

                dt.Rows.Add(dr);
            }
            #endregion

            //Set Data Source
            ddlSimilarToPricing.DataSource = dt;
            ddlSimilarToPricing.DisplayMember = "ValueStr";
            ddlSimilarToPricing.ValueMember = "ValueId";
            ddlSimilarToPricing.SelectedIndex = -1;

            //Validate Each Item
            foreach (Telerik.WinControls.UI.RadListDataItem item in ddlSimilarToPricing.Items)
            {
                SpecOption _spec = (SpecOption)System.Linq.Enumerable.ToList(Spec.SpecOptionSet).Find(spec => spec.ValueId == Convert.ToInt32(item.Value));
                if (_spec != null)
                {
                    if (!(_spec.isValid))
                    {
                        item.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        item.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    item.ForeColor = System.Drawing.Color.Black;
                }
            }
        }
        #endregion

        private void radPageView1_SelectedPageChanged(object sender, EventArgs e)
        {

            // When the Find Conflict page is shown, the current rule row is scrolled into view; it
            // may have been selected while the page was hidden.
            if (radPageView1.SelectedPage == ValueDetails)
            {
                GridTableElement gridElem = rgvRules.CurrentView as GridTableElement;
                GridViewRowInfo dataElement = rgvRules.CurrentRow;
                if (gridElem != null && dataElement != null)
                {
                    gridElem.ScrollToRow(dataElement);
                }
            }
        }
    }
}
