using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using AL.CPQ;
using AL.CPQ.Forms;
using BL.Common;
using DL.Common;
using Enterprise.Tests.AL.Documents;
using Enterprise.Tests.AL.Projects;
using Enterprise.Tests.Database;
using Shared;
using Telerik.WinControls.UI;
using Xunit;
using static Enterprise.Tests.AL.LineItems.LineItemJobTests;

namespace Enterprise.Tests.AL.LineItems
{
    /// <summary>
    /// The line item's specification and fluid as a user works them on a new line item of the
    /// seeded globe valve: options that a rule forbids together and their conflict resolved, a
    /// custom fluid entered, saved to the library or kept for the line item only, and calculated
    /// with, and the fluid list's refusals.
    /// </summary>
    [Collection("SqlServer")]
    public class SpecificationAndFluidJobTests
    {
        #region fields
        /// <summary>The fluid list's "Other" entry, that only the Custom Fluid dialog fills.</summary>
        private const int OtherFluid = 9999;

        /// <summary>The seeded vapour pressure equation, Antoine's.</summary>
        private const int AntoineEquation = 8101;

        /// <summary>The vapour pressure row of the service conditions grid.</summary>
        private const int VapourPressure = 7;

        /// <summary>The globe valve's trim types and leakage classes, that a seeded rule set joins.</summary>
        private const int TrimType = 30157;
        private const int ContouredPlug = 70010;
        private const int CageGuided = 70011;
        private const int LeakageClass = 30080;
        private const int ClassV = 70021;
        private const int ClassVI = 70022;

        private readonly ProgramSession _program;
        #endregion

        public SpecificationAndFluidJobTests(SqlServerFixture server)
        {
            _program = ProgramSession.Open(server);
            ProgramFolder.Prepare();
        }

        #region steps
        /// <summary>
        /// Fills the Custom Fluid dialog as a user does once it shows: the fluid's name, its state
        /// and units, its properties, Add to Library ticked, then OK.
        /// </summary>
        private static void EnterMethanol(CustomFluid dialog)
        {
            ProgramSession.Field<RadDropDownList>(dialog, "csddlFluidState").SelectedValue = (int)CommonShared.FluidState.Liquid;
            ProgramSession.Field<CheckBox>(dialog, "chkAddtoLibrary").Checked = true;
            ProgramSession.Field<RadDropDownList>(dialog, "ddlOtherFluid").Text = "Methanol";
            ProgramSession.Field<RadDropDownList>(dialog, "ddlPressurePC").SelectedValue = (int)CommonShared.PressureUnits.PSIA;
            ProgramSession.Field<RadDropDownList>(dialog, "ddlTemperatureTC").SelectedValue = (int)CommonShared.Temp1Units.DegF;
            ProgramSession.Field<RadDropDownList>(dialog, "ddlTemperatureRef").SelectedValue = (int)CommonShared.Temp1Units.DegF;
            ProgramSession.Field<RadDropDownList>(dialog, "ddlDensity").SelectedValue = (int)CommonShared.DensityUnits.LBCUFT;
            ProgramSession.Field<RadDropDownList>(dialog, "ddlViscosity").SelectedValue = (int)CommonShared.ViscosityUnits.cP;
            // Methanol: critical point 1174 psia / 463 F, 32.04 g/mol, 49.4 lb/ft3 and 0.59 cP at
            // 68 F, and its Antoine vapour pressure coefficients (mmHg, degC).
            Field(dialog, "cstxtPC").Text = "1174";
            Field(dialog, "cstxtTCCompressibility").Text = "463";
            Field(dialog, "cstxtMW").Text = "32.04";
            Field(dialog, "cstxtRefTemp").Text = "68";
            Field(dialog, "cstxtDensity").Text = "49.4";
            Field(dialog, "cstxtViscosity").Text = "0.59";
            ProgramSession.Field<RadDropDownList>(dialog, "csddlPvEqType").SelectedValue = AntoineEquation;
            Field(dialog, "cstxtEqA").Text = "8.08097";
            Field(dialog, "cstxtEqB").Text = "1582.27";
            Field(dialog, "cstxtEqC").Text = "239.7";
            Field(dialog, "cstxtEqD").Text = "0";
            Field(dialog, "cstxtEqE").Text = "0";
            ProgramSession.Invoke(dialog, "btnOk_Click");
        }

        /// <summary>
        /// Fills the Custom Fluid dialog with a gas for this line item only, Add to Library left
        /// unticked: biogas, 20 g/mol, Cp/Cv 1.3, Z 1, Pc 700 psia; then OK.
        /// </summary>
        private static void EnterBiogas(CustomFluid dialog)
        {
            ProgramSession.Field<RadDropDownList>(dialog, "csddlFluidState").SelectedValue = (int)CommonShared.FluidState.Gas;
            ProgramSession.Field<RadDropDownList>(dialog, "ddlOtherFluid").Text = "Biogas";
            ProgramSession.Field<RadDropDownList>(dialog, "ddlPressurePC").SelectedValue = (int)CommonShared.PressureUnits.PSIA;
            Field(dialog, "cstxtPC").Text = "700";
            Field(dialog, "cstxtTCCompressibility").Text = "1";
            Field(dialog, "cstxtMW").Text = "20";
            Field(dialog, "cstxtCpbyCv").Text = "1.3";
            ProgramSession.Invoke(dialog, "btnOk_Click");
        }

        /// <summary>
        /// Clicks Custom Fluid on the line item and fills the dialog as a user does once it shows.
        /// </summary>
        private static void EnterCustomFluid(Lineitems lineItem, Action<CustomFluid> enter)
        {
            string failure = null;
            CustomFluid dialog = CommonAL.CustomFluid = new CustomFluid();
            dialog.Shown += (s, e) =>
            {
                try
                {
                    enter(dialog);
                }
                catch (Exception ex)
                {
                    failure = ex.ToString();
                    dialog.Close();
                }
            };
            try
            {
                ProgramSession.Click(lineItem, "radbtnOtherFluid_Click");
            }
            finally
            {
                CommonAL.CustomFluid = null;
                dialog.Dispose();
            }
            Assert.True(failure == null, failure);
        }

        /// <summary>
        /// Opens the valve's page of the line item, where its specification grid lists its
        /// attributes.
        /// </summary>
        private static RadGridView ValveSpecification(Lineitems lineItem)
        {
            RadPageView pages = ProgramSession.Field<RadPageView>(lineItem, "rpvComponent");
            pages.SelectedPage = pages.Pages.First(p => Convert.ToInt32(p.Tag) == GlobeValve);
            return ProgramSession.Field<RadGridView>(lineItem, "rgvSpecSet");
        }

        /// <summary>
        /// Clicks the value cell of an attribute in the specification grid: its list of options
        /// opens in the cell.
        /// </summary>
        private static RadDropDownListEditorElement OpenOptions(RadGridView specification, int attribute)
        {
            specification.CurrentRow = specification.Rows.First(r => ((Spec)r.DataBoundItem).AttribId == attribute);
            specification.CurrentColumn = specification.Columns["colAttValue"];
            specification.BeginEdit();
            return ((RadDropDownListEditor)specification.ActiveEditor).EditorElement;
        }

        /// <summary>Picks an option of an attribute in its cell's list and leaves the cell.</summary>
        private static void PickOption(RadGridView specification, int attribute, int option)
        {
            OpenOptions(specification, attribute).SelectedValue = option;
            specification.EndEdit();
        }

        private static Spec Specification(Lineitems lineItem, int attribute)
        {
            return lineItem.LineItemBL.SpecSet.Cast<Spec>().First(s => s.ProductId == GlobeValve && s.AttribId == attribute);
        }

        private static bool IsValid(Lineitems lineItem, int attribute, int option)
        {
            return Specification(lineItem, attribute).SpecOptionSet.First(o => o.ValueId == option).isValid;
        }

        private static Control Field(Form form, string name)
        {
            return ProgramSession.Field<Control>(form, name);
        }

        /// <summary>Clicks an attribute's name in the specification grid: its Selection Details dialog opens.</summary>
        private static void OpenSelectionDetails(Lineitems lineItem, RadGridView specification, int attribute)
        {
            specification.CurrentRow = specification.Rows.First(r => ((Spec)r.DataBoundItem).AttribId == attribute);
            specification.CurrentColumn = specification.Columns["colAttribute"];
            ProgramSession.Invoke(lineItem, "rgvSpecSet_CellClick", specification.CurrentCell,
                new GridViewCellEventArgs(specification.CurrentRow, specification.Columns["colAttribute"], null));
        }
        #endregion

        [Fact]
        public void CustomFluid_SavedToTheLibraryIsTheLineItemsFluidAndCalculates()
        {
            DataRow project = Project(_program);
            List<string> messages = _program.Run(() =>
            {
                Lineitems lineItem = OpenNewLineItem(project);
                try
                {
                    RadDropDownList fluids = ProgramSession.Field<RadDropDownList>(lineItem, "ddlSinglePhaseFluid");
                    EnterCustomFluid(lineItem, EnterMethanol);

                    int methanol = Convert.ToInt32(SQLFunctions.ExecuteScalar("SELECT FluidID FROM CustomFluid_Ref WHERE FluidName = @Name",
                        CommonShared.ConnectionType.User, new SqlParameter("@Name", "Methanol")));
                    Assert.True(methanol > OtherFluid, "The fluid was not saved to the library.");
                    Assert.Equal(methanol, lineItem.LineItemBL.FluidDataFirstFluid);
                    Assert.Equal(methanol, Convert.ToInt32(fluids.SelectedValue));
                    Assert.Equal("Methanol", fluids.Text);

                    CalculateLiquidService(lineItem);
                    double methanolCv = Number(Result(lineItem, Cv, FirstCondition));
                    // Methanol's own Antoine equation gives 103.3 mmHg at 70 F, 2.0 psia.
                    Assert.InRange(Number(Result(lineItem, VapourPressure, FirstCondition)), 1.95, 2.05);

                    ChooseFluid(lineItem, Water);
                    CalculateLiquidService(lineItem);
                    double waterCv = Number(Result(lineItem, Cv, FirstCondition));

                    // The same volume flow of the lighter fluid takes a smaller Cv, by about the
                    // root of its specific gravity (0.79).
                    Assert.InRange(methanolCv / waterCv, 0.8, 0.97);
                }
                finally
                {
                    Close(lineItem);
                }
            });

            Assert.Empty(messages);
        }

        [Fact]
        public void CustomGas_ForThisLineItemOnlyIsSizedWithItsOwnMolecularWeight()
        {
            DataRow project = Project(_program);
            List<string> messages = _program.Run(() =>
            {
                Lineitems lineItem = OpenNewLineItem(project);
                try
                {
                    EnterCustomFluid(lineItem, EnterBiogas);
                    Assert.Equal(OtherFluid, lineItem.LineItemBL.FluidDataFirstFluid);

                    Enter(lineItem, FlowGas, FirstCondition, "1000");
                    Enter(lineItem, P1, FirstCondition, "100");
                    Enter(lineItem, P2, FirstCondition, "60");
                    Enter(lineItem, Temperature, FirstCondition, "68");
                    CommonAL.MainForm.rbtnCalculate_Click(null, EventArgs.Empty);

                    // Air (28.97 g/mol) takes a Cv of 0.328 here; the lighter gas about the root
                    // of the ratio less.
                    Assert.InRange(Number(Result(lineItem, Cv, FirstCondition)), 0.26, 0.30);
                }
                finally
                {
                    Close(lineItem);
                }
            });

            Assert.Empty(messages);
        }

        [Fact]
        public void CustomFluidName_TypedInTheSinglePhaseFluidBox_GivesNoSecondFluidName()
        {
            DataRow project = Project(_program);
            List<string> messages = _program.Run(() =>
            {
                Lineitems lineItem = OpenNewLineItem(project);
                try
                {
                    EnterCustomFluid(lineItem, EnterBiogas);

                    // A key typed in the fluid box, that holds the custom fluid.
                    RadDropDownList fluids = ProgramSession.Field<RadDropDownList>(lineItem, "ddlSinglePhaseFluid");
                    ProgramSession.Invoke(lineItem, "ddlSinglePhaseFluid_KeyPress", fluids, new KeyPressEventArgs('2'));

                    Assert.Equal("", lineItem.LineItemBL.ServiceConditions.FluidDetails.OtherFluidNameSecond);
                }
                finally
                {
                    Close(lineItem);
                }
            });

            Assert.Empty(messages);
        }

        [Fact]
        public void CustomLiquid_WithoutDensityIsRefusedAndTheDialogStaysOpen_ThenKeepsItsViscosityInCentipoise()
        {
            DataRow project = Project(_program);
            bool closedOnRefusal = true;
            List<string> messages = _program.Run(() =>
            {
                Lineitems lineItem = OpenNewLineItem(project);
                try
                {
                    EnterCustomFluid(lineItem, dialog =>
                    {
                        bool closing = false;
                        dialog.FormClosing += (s, e) => closing = true;
                        ProgramSession.Field<RadDropDownList>(dialog, "csddlFluidState").SelectedValue = (int)CommonShared.FluidState.Liquid;
                        ProgramSession.Field<RadDropDownList>(dialog, "ddlOtherFluid").Text = "Brine";
                        Field(dialog, "cstxtDensity").Text = "";
                        ProgramSession.Invoke(dialog, "btnOk_Click");
                        closedOnRefusal = closing;
                        // Then a water-like liquid for this line item only: 62.4 lb/ft3 and 1 cSt.
                        ProgramSession.Field<RadDropDownList>(dialog, "ddlDensity").SelectedValue = (int)CommonShared.DensityUnits.LBCUFT;
                        ProgramSession.Field<RadDropDownList>(dialog, "ddlViscosity").SelectedValue = 164;
                        Field(dialog, "cstxtDensity").Text = "62.4";
                        Field(dialog, "cstxtViscosity").Text = "1";
                        ProgramSession.Invoke(dialog, "btnOk_Click");
                    });
                    Assert.Equal(62.4, lineItem.LineItemBL.OtherDensity);
                    // 1 cSt at a specific gravity of 1 is kept as 1 cP.
                    Assert.InRange(lineItem.LineItemBL.ServiceConditions.FluidDetails.Viscosity, 0.99, 1.01);
                }
                finally
                {
                    Close(lineItem);
                }
            });

            Assert.False(closedOnRefusal, "The dialog closed on the refused OK.");
            Assert.Equal(new[] { "Please enter Density." }, messages);
        }

        [Fact]
        public void CustomLiquid_DefaultViscosityIsTheSameInEitherDensityUnit()
        {
            DataRow project = Project(_program);
            string[] viscosities = null;
            List<string> messages = _program.Run(() =>
            {
                Lineitems lineItem = OpenNewLineItem(project);
                try
                {
                    EnterCustomFluid(lineItem, dialog =>
                    {
                        RadDropDownList state = ProgramSession.Field<RadDropDownList>(dialog, "csddlFluidState");
                        // Centistokes, that the density converts to; the liquid defaults are
                        // filled with the density in lb/ft3 and then in kg/m3.
                        ProgramSession.Field<RadDropDownList>(dialog, "ddlViscosity").SelectedValue = 164;
                        viscosities = new[] { (int)CommonShared.DensityUnits.LBCUFT, 191 }.Select(unit =>
                        {
                            state.SelectedValue = (int)CommonShared.FluidState.Gas;
                            ProgramSession.Field<RadDropDownList>(dialog, "ddlDensity").SelectedValue = unit;
                            state.SelectedValue = (int)CommonShared.FluidState.Liquid;
                            return Field(dialog, "cstxtViscosity").Text;
                        }).ToArray();
                        ProgramSession.Invoke(dialog, "btnCancel_Click");
                    });
                }
                finally
                {
                    Close(lineItem);
                }
            });

            Assert.Empty(messages);
            Assert.Equal(viscosities[0], viscosities[1]);
        }

        [Fact]
        public void OtherPickedInTheFluidList_IsRefusedAndTheFluidStays()
        {
            DataRow project = Project(_program);
            List<string> messages = _program.Run(() =>
            {
                Lineitems lineItem = OpenNewLineItem(project);
                try
                {
                    ChooseFluid(lineItem, Water);
                    ChooseFluid(lineItem, OtherFluid);

                    // The list keeps water, and the line item sizes with it.
                    Assert.Equal(Water, Convert.ToInt32(ProgramSession.Field<RadDropDownList>(lineItem, "ddlSinglePhaseFluid").SelectedValue));
                    Assert.Equal(Water, lineItem.LineItemBL.FluidDataFirstFluid);
                    CalculateLiquidService(lineItem);
                    Assert.True(Number(Result(lineItem, Cv, FirstCondition)) > 0);
                }
                finally
                {
                    Close(lineItem);
                }
            });

            // Only the Custom Fluid dialog fills the "Other" entry.
            Assert.Equal(new[] { "Please click on Custom Fluid to select OTHER fluid" }, messages);
        }

        [Fact]
        public void ForbiddenOptions_TheConflictIsShownAndResolved()
        {
            DataRow project = Project(_program);
            List<string> conflict = new List<string>();
            bool showAllOptions = global::BL.CPQ.CommonBL.ActiveProfile.ShowValidSpecvalues;
            _program.Run(() =>
            {
                Lineitems lineItem = OpenNewLineItem(project);
                // The Conflict Management dialog is read and closed as a user does once it shows.
                System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 200 };
                user.Tick += (s, e) =>
                {
                    ConflictManagement dialog = Application.OpenForms.OfType<ConflictManagement>().FirstOrDefault(f => f.Visible);
                    if (dialog != null)
                    {
                        user.Stop();
                        foreach (GridViewRowInfo row in ProgramSession.Field<RadGridView>(dialog, "rgvClearConflictAttributeList").Rows)
                        {
                            conflict.Add(row.Cells["colAttribute"].Value + ": " + row.Cells["colExistingValue"].Value + " -> " + row.Cells["colPreferredValue"].Value);
                        }
                        ProgramSession.Click(dialog, "btnClose_Click");
                    }
                };
                try
                {
                    // The profile lists the options that the rules forbid too (in red).
                    global::BL.CPQ.CommonBL.ActiveProfile.ShowValidSpecvalues = false;
                    RadGridView specification = ValveSpecification(lineItem);

                    PickOption(specification, TrimType, CageGuided);
                    Assert.Equal(CageGuided, Specification(lineItem, TrimType).ValueId);
                    // A balanced cage-guided plug does not shut off to Class VI.
                    Assert.False(IsValid(lineItem, LeakageClass, ClassVI));

                    // Right click on Class VI in the leakage class's list, then Find Conflict.
                    RadDropDownListEditorElement options = OpenOptions(specification, LeakageClass);
                    options.Items.First(i => Convert.ToInt32(i.Value) == ClassVI).Active = true;
                    ProgramSession.Invoke(lineItem, "dropDown_MouseDown", options, new MouseEventArgs(MouseButtons.Right, 1, 10, 10, 0));
                    specification.CancelEdit();
                    user.Start();
                    ProgramSession.Click(lineItem, "FindConflict_Click");
                    Assert.Contains(conflict, c => c.Contains("Cage Guided") && c.EndsWith("-> Contoured Plug"));

                    // The user takes the preferred trim: Class VI is then allowed and taken.
                    PickOption(specification, TrimType, ContouredPlug);
                    Assert.True(IsValid(lineItem, LeakageClass, ClassVI));
                    PickOption(specification, LeakageClass, ClassVI);
                    Assert.Equal(ClassVI, Specification(lineItem, LeakageClass).ValueId);
                    Assert.Equal(ContouredPlug, Specification(lineItem, TrimType).ValueId);
                }
                finally
                {
                    user.Dispose();
                    global::BL.CPQ.CommonBL.ActiveProfile.ShowValidSpecvalues = showAllOptions;
                    Close(lineItem);
                }
            });
        }


        [Fact]
        public void SpecificationOption_PickedInItsSelectionDetails()
        {
            DataRow project = Project(_program);
            _program.Run(() =>
            {
                Lineitems lineItem = OpenNewLineItem(project);
                // The attribute's Selection Details dialog is worked as a user does once it
                // shows: the option picked in its list, then OK.
                System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 200 };
                user.Tick += (s, e) =>
                {
                    SelectionDetails dialog = Application.OpenForms.OfType<SelectionDetails>().FirstOrDefault(f => f.Visible);
                    if (dialog != null)
                    {
                        user.Stop();
                        RadGridView options = ProgramSession.Field<RadGridView>(dialog, "rgvSpecOptions");
                        options.CurrentRow = options.Rows.First(r => ((SpecOption)r.DataBoundItem).ValueId == CageGuided);
                        ProgramSession.Click(dialog, "btnOK_Click");
                    }
                };
                try
                {
                    RadGridView specification = ValveSpecification(lineItem);
                    user.Start();
                    OpenSelectionDetails(lineItem, specification, TrimType);

                    Assert.Equal(CageGuided, Specification(lineItem, TrimType).ValueId);
                    // The leakage class's list, opened next, shows Class VI forbidden.
                    OpenOptions(specification, LeakageClass);
                    Assert.False(IsValid(lineItem, LeakageClass, ClassVI));
                    specification.CancelEdit();
                }
                finally
                {
                    user.Dispose();
                    Close(lineItem);
                }
            });
        }

        [Fact]
        public void SelectionDetails_OpensTenTimesOnAValidAndOnAForbiddenOption()
        {
            DataRow project = Project(_program);
            string failure = null;
            List<string> shown = new List<string>();
            int[] picked = null;
            List<string> messages = _program.Run(() =>
            {
                Lineitems lineItem = OpenNewLineItem(project);
                int pick = ClassVI;
                // Each time an attribute's details show, the user reads the option and its
                // picture, clicks the options one after another, then the one to pick, and OK.
                System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 200 };
                user.Tick += (s, e) =>
                {
                    SelectionDetails dialog = Application.OpenForms.OfType<SelectionDetails>().FirstOrDefault(f => f.Visible);
                    if (dialog == null)
                    {
                        return;
                    }
                    user.Stop();
                    try
                    {
                        RadGridView options = ProgramSession.Field<RadGridView>(dialog, "rgvSpecOptions");
                        System.Drawing.Image picture = ProgramSession.Field<PictureBox>(dialog, "picbxImage").Image;
                        shown.Add(((SpecOption)options.CurrentRow.DataBoundItem).ValueId + " rule sets " + ProgramSession.Field<RadGridView>(dialog, "rgvRuleSetHdr").RowCount
                            + " picture " + picture.Width + "x" + picture.Height);
                        foreach (GridViewRowInfo row in options.Rows.Concat(options.Rows.Where(r => ((SpecOption)r.DataBoundItem).ValueId == pick)).ToList())
                        {
                            options.CurrentRow = row;
                            ProgramSession.Invoke(dialog, "rgvSpecOptions_CellClick", null, new GridViewCellEventArgs(row, options.Columns[0], null));
                        }
                        ProgramSession.Click(dialog, "btnOK_Click");
                    }
                    catch (Exception ex)
                    {
                        failure = ex.ToString();
                        dialog.Close();
                    }
                };
                try
                {
                    RadGridView specification = ValveSpecification(lineItem);
                    PickOption(specification, TrimType, ContouredPlug);
                    PickOption(specification, LeakageClass, ClassVI);
                    // Leakage Class's details ten times on Class VI; Cage Guided, that Class VI
                    // forbids, taken in the trim's details; ten times more, then Class V picked.
                    Tuple<int, int>[] onClassVI = Enumerable.Repeat(Tuple.Create(LeakageClass, ClassVI), 10).ToArray();
                    foreach (Tuple<int, int> opening in onClassVI.Append(Tuple.Create(TrimType, CageGuided)).Concat(onClassVI).Append(Tuple.Create(LeakageClass, ClassV)))
                    {
                        pick = opening.Item2;
                        user.Start();
                        OpenSelectionDetails(lineItem, specification, opening.Item1);
                    }
                    picked = new[] { Specification(lineItem, TrimType).ValueId, Specification(lineItem, LeakageClass).ValueId };
                }
                finally
                {
                    user.Dispose();
                    Close(lineItem);
                }
            });

            Assert.True(failure == null, failure);
            // Each opening shows the option's blank placeholder; the forbidden Class VI lists the
            // rule set that forbids it.
            Assert.Equal(Enumerable.Repeat(ClassVI + " rule sets 0 picture 1x1", 10)
                .Concat(new[] { ContouredPlug + " rule sets 0 picture 1x1" })
                .Concat(Enumerable.Repeat(ClassVI + " rule sets 1 picture 1x1", 11)), shown);
            // OK took each option picked last: the trim's Cage Guided, then Class V.
            Assert.Equal(new[] { CageGuided, ClassV }, picked);
            Assert.Empty(messages);
        }
    }
}
