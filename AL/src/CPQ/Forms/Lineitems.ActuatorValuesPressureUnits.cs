/*
 * Helper methods and event handlers of the line-item form that deal with actuator sizing, supply
 * pressure and pressure units. Supply pressure and its unit flow from the unit-value control's
 * handlers into the static Shared.CommonShared state. ResetSupp_ShutOff later sets that state back
 * to zero and the project's pressure unit. SaveActuatorAttributes copies the sizing entries on the
 * form into the ActuatorSizing relation row. Unit helpers map pressure unit IDs between their
 * absolute and gauge forms, and several key handlers test the text a keystroke would produce
 * before they accept it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;

using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using Telerik.WinControls.UI.Docking;

using BL.CPQ;
using DL.CPQ;
using UOMConversion;


namespace AL.CPQ.Forms
{
    public partial class Lineitems : AL.Common.MDIChild
    {
        #region "Methods"

        /// <summary>
        /// Sets supply and shut-off pressure in the shared state to zero with the project's
        /// pressure unit, empties the set-pressure text box and clears SupplyValueChange, so no
        /// earlier supply entry is carried forward.
        /// </summary>
        private void ResetSupp_ShutOff()
        {
                Shared.CommonShared.ShutOffPressure = 0;
                Shared.CommonShared.ShutOffPressureUnit = LineItemBL.ProjectBL.PressureUnit;
                Shared.CommonShared.SupplyPressure = 0;
                Shared.CommonShared.SupplyPressUnit = LineItemBL.ProjectBL.PressureUnit;
                csUnitValueSetPressure.TextBoxComponent.Text = "";
                LineItemBL.SupplyValueChange = false;
        }    

        /// <summary>
        /// Only DesignMaxPress is reset here; the supply and shut-off values are reset by
        /// ResetSupp_ShutOff.
        /// </summary>
        public void ResetCommonSharedPressure()
        {
            Shared.CommonShared.DesignMaxPress = 0;
        }

        /// <summary>
        /// The form marks user-overridden values with a bold font (IsValueOvveridden reads
        /// Font.Bold), so setting the regular style gives the shut-off box its non-overridden look
        /// again. Family and size are kept.
        /// </summary>
        private void ResetShutOffVisual()
        {
            txtShutOff.Font = new Font(this.Font.FontFamily, txtShutOff.Font.Size, FontStyle.Regular);
        }

        private void SkipActionStep()
        {
           
        }

        /// <summary>
        /// Empties the SRV result boxes and status labels, then shows the cross image on the
        /// actuator page.
        /// </summary>
        private void ClearSRVActuatorValues()
        {
            radTxtThrustBalance.Text = "";
            radTxtLoad1_SRV.Text = "";
            radTxtLoad2_SRV.Text = "";

            // radTxtP_all keeps its text when the actuator model spec has ValueId 9999, and also
            // when there is no actuator model spec at all; it is cleared only when the spec exists
            // with another value.
            if (LineItemBL.SpecSet[Shared.CommonShared.Attributes.ActuatorModel] != null)
            {
                if (LineItemBL.SpecSet[Shared.CommonShared.Attributes.ActuatorModel].ValueId != 9999)
                {
                    radTxtP_all.Text = "";
                }
            }
            radTxtLoad1_SRV.Text = "";
            radTxtLoad2_SRV.Text = "";
            radTxtSemiOffset.Text = "";
            radTxtPercentSemiOffSet.Text = "";
            radLblStifnessRatio_Status.Text = "";
            radLblControlRange_Status.Text = "";
            LblControlability_Status.Text = "";
            radlblStifnessSymbol_SRV.Text = "";
            radLblControlRangeSymbol_1.Text = "";
            radLblControlRangeSymbol_2.Text = "";
            LblControlRange.Text = "";
            
            rpvpActuator.Image = AL.Properties.Resources.Cross;  
        }


        /// <summary>
        /// Keeps the family and size of the label's current font and changes only its style to
        /// bold, together with the new text and colour.
        /// </summary>
        private void SetFonts_ColorLabel(RadLabel label,string Text, Color color)
        {
            label.Text = Text;
            label.ForeColor = color;
            label.Font = new Font(label.Font.FontFamily, label.Font.Size, FontStyle.Bold);
        }

        /// <summary>
        /// Clears the fields that describe the selected actuator (model, size, ends, torques,
        /// strokes, type) and shows the cross image. TextBoxComponent_TextChanged calls it when
        /// supply pressure changes for the sizing actuator types.
        /// </summary>
        private void ClearActValues()
        {
            radTxtActTorque.Text = "";
            radTxtActSize.Text = "";
            radtxtActModel.Text = "";
            radtxtAirEnd.Text = "";
            radtxtSpringEnd.Text = "";
            radTxtTotTorqueWSF.Text = "";
            radTxtActTorq0degree.Text = "";
            radTxtActTorq90degree.Text = "";
            radTxtSRStrok0Deg.Text = "";
            radTxtSRStrok90Deg.Text = "";
            radTxtSRType.Text = "";
            rpvpActuator.Image = AL.Properties.Resources.Cross;   
        }

        /// <summary>
        /// Fills the ActuatorSizing wrapper from the form. It reuses row 0 of the ActuatorSizing
        /// relation when one exists and otherwise adds a new row, so repeated saves rewrite the
        /// same first row.
        /// </summary>
        private void SaveActuatorAttributes()
        {
            // The actuator's component ID selects, further down, whether supply, safety factor and
            // torque fields are copied.
            int _actuatorType = LineItemBL.GetComponentIdOfCompType((int)Shared.CommonShared.ProductType.Actuator);
            int _implementType = LineItemBL.GetComponentIdOfCompType((int)Shared.CommonShared.ProductType.Accessories);
            BL.CPQ.ActuatorSizing _actuatorsizing;
            if (LineItemBL.BaseDL.relations[Shared.CommonShared.Relationships.ActuatorSizing.ToString()].RowCount == 0)
            {
                _actuatorsizing = new BL.CPQ.ActuatorSizing(LineItemBL.BaseDL.relations[Shared.CommonShared.Relationships.ActuatorSizing.ToString()].AddNew(), LineItemBL);
            }
            else
            {
                _actuatorsizing = new BL.CPQ.ActuatorSizing(LineItemBL.BaseDL.relations[Shared.CommonShared.Relationships.ActuatorSizing.ToString()].GetRow(0), LineItemBL);
            }
            // Identity fields are copied from LineItemBL on every save, so the row follows the
            // current project, revision, line item and user.
            _actuatorsizing.ProjectGUID = LineItemBL.ProjectGUID;
            _actuatorsizing.ProjectID = LineItemBL.ProjectID;
            _actuatorsizing.ProjectRevNo = LineItemBL.ProjectRevNo;
            _actuatorsizing.RevNo = LineItemBL.RevNo;
            _actuatorsizing.LineItemGUID = LineItemBL.LineItemGUID;
            _actuatorsizing.LineItemID = LineItemBL.LineItemID;
            _actuatorsizing.UserID = LineItemBL.UserID;

            _actuatorsizing.ValveModel = LineItemBL.ValveType;
            _actuatorsizing.ActuatorType = _actuatorType;

            // With no actuator model spec, ActuatorModel is not assigned and keeps whatever the
            // row already holds.
            if (LineItemBL.SpecSet[Shared.CommonShared.Attributes.ActuatorModel] != null )
            {
                _actuatorsizing.ActuatorModel = LineItemBL.SpecSet[Shared.CommonShared.Attributes.ActuatorModel].ValueId;
            }


            // Only these five actuator types copy supply, safety factor and torque values; for any
            // other type the row gets only identity, valve model, actuator type and model.
            if (
                _actuatorType == Convert.ToInt32(Shared.CommonShared.ActuatorType.Spring_Diaphragm_Type_Actuator_Direct_Acting_Disc) ||
                _actuatorType == Convert.ToInt32(Shared.CommonShared.ActuatorType.Spring_Diaphragm_Type_Actuator_Reverse_Acting_Disk)  
                || _actuatorType == Convert.ToInt32(Shared.CommonShared.ActuatorType.Pneumatic_Piston_Actuator_Double_Acting_Actuator_Sizing)
                || _actuatorType == Convert.ToInt32(Shared.CommonShared.ActuatorType.Pneumatic_Piston_Actuator_Single_Acting_Actuator_Sizing_Spring_Close)
                || _actuatorType == Convert.ToInt32(Shared.CommonShared.ActuatorType.Spring_Diaphragm_Actuator_Single_Acting_Low_Opening_Pressure))
            {
                _actuatorsizing.AvailableAirSupply = (txtAvailableAirSupplyMin.Text == "-" || txtAvailableAirSupplyMin.Text== ""? 0 : Convert.ToDouble(txtAvailableAirSupplyMin.Text));
                _actuatorsizing.AvailableSuppUnit = Convert.ToInt32(rddlAvailableAirSupply.SelectedValue);

                _actuatorsizing.SafetyFactor = (radTxtSafetyFactor.Text == "" ? 0 : Convert.ToDouble(radTxtSafetyFactor.Text));

                // Unlike AvailableAirSupply, the min and max supply values are assigned only when
                // their box has text; an empty box leaves the row's earlier value in place.
                if (txtAvailableAirSupplyMax.Text != string.Empty)
                    _actuatorsizing.SupplyPressureMax = (txtAvailableAirSupplyMax.Text == "-" ? 0 : Convert.ToDouble(txtAvailableAirSupplyMax.Text));

                if (txtAvailableAirSupplyMin.Text != string.Empty)
                    _actuatorsizing.SupplyPressureMin = (txtAvailableAirSupplyMin.Text == "-" ? 0 : Convert.ToDouble(txtAvailableAirSupplyMin.Text));

                if (txtTotalTorque.Text != string.Empty)
                    _actuatorsizing.totalTorque = (txtTotalTorque.Text == "" ? 0 : Convert.ToDouble(txtTotalTorque.Text));
                // SelectedIndex >= 0 guards against a list with no selection; without a selection
                // the stored factor ID is left unchanged.
                if (drpApplicationFactor.SelectedValue != null && drpApplicationFactor.SelectedIndex >= 0)
                {
                    Int32 _applicationFactorID = Convert.ToInt32(drpApplicationFactor.SelectedValue);
                    _actuatorsizing.ApplicationFactorID = _applicationFactorID;
                }
                if (drpFrequencyFactor.SelectedValue != null && drpFrequencyFactor.SelectedIndex >= 0)
                {
                    Int32 _frequencyFactorID = Convert.ToInt32(drpFrequencyFactor.SelectedValue);
                    _actuatorsizing.FrequencyFactorID = _frequencyFactorID;
                }
                // The BTO, ETO, BTC and ETC groups each store three values: required torque with
                // safety factor, available actuator torque and available safety factor. Each is
                // written only when its text box is not empty.
                if (txtRPBTOReqTorqueWithSF.Text != string.Empty)
                    _actuatorsizing.BTOValveTorque = (txtRPBTOReqTorqueWithSF.Text == "" ? 0 : Convert.ToDouble(txtRPBTOReqTorqueWithSF.Text));

                if (txtRPBTOAvailActTorque.Text != string.Empty)
                    _actuatorsizing.BTOActuatorTorque = (txtRPBTOAvailActTorque.Text == "" ? 0 : Convert.ToDouble(txtRPBTOAvailActTorque.Text));
                if (txtRPBTOSafetyFactor.Text != string.Empty)
                    _actuatorsizing.BTOAvailableSF = (txtRPBTOSafetyFactor.Text == "" ? 0 : Convert.ToDouble(txtRPBTOSafetyFactor.Text));
                if (txtRPETOReqTorqueWithSF.Text != string.Empty)
                    _actuatorsizing.ETOValveTorque = (txtRPETOReqTorqueWithSF.Text == "" ? 0 : Convert.ToDouble(txtRPETOReqTorqueWithSF.Text));
                if (txtRPETOAvailActTorque.Text != string.Empty)
                    _actuatorsizing.ETOActuatorTorque = (txtRPETOAvailActTorque.Text == "" ? 0 : Convert.ToDouble(txtRPETOAvailActTorque.Text));
                if (txtRPETOSafetyFactor.Text != string.Empty)
                    _actuatorsizing.ETOAvailableSF = (txtRPETOSafetyFactor.Text == "" ? 0 : Convert.ToDouble(txtRPETOSafetyFactor.Text));

                if (txtRPBTCReqTorqueWithSF.Text != string.Empty)
                    _actuatorsizing.BTCValveTorque = (txtRPBTCReqTorqueWithSF.Text == "" ? 0 : Convert.ToDouble(txtRPBTCReqTorqueWithSF.Text));

                if (txtRPBTCAvailActTorque.Text != string.Empty)
                    _actuatorsizing.BTCActuatorTorque = (txtRPBTCAvailActTorque.Text == "" ? 0 : Convert.ToDouble(txtRPBTCAvailActTorque.Text));
                if (txtRPBTCSafetyFactor.Text != string.Empty)
                    _actuatorsizing.BTCAvailableSF = (txtRPBTCSafetyFactor.Text == "" ? 0 : Convert.ToDouble(txtRPBTCSafetyFactor.Text));
                if (txtRPETCReqTorqueWithSF.Text != string.Empty)
                    _actuatorsizing.ETCValveTorque = (txtRPETCReqTorqueWithSF.Text == "" ? 0 : Convert.ToDouble(txtRPETCReqTorqueWithSF.Text));

                if (txtRPETCAvailActTorque.Text != string.Empty)
                    _actuatorsizing.ETCActuatorTorque = (txtRPETCAvailActTorque.Text == "" ? 0 : Convert.ToDouble(txtRPETCAvailActTorque.Text));
                if (txtRPETCSafetyFactor.Text != string.Empty)
                    _actuatorsizing.ETCAvailableSF = (txtRPETCSafetyFactor.Text == "" ? 0 : Convert.ToDouble(txtRPETCSafetyFactor.Text));
            }

            // Only in New mode is the wrapper put into ActuatorSizings. A non-empty list is
            // cleared first, so afterwards the list holds just this object. In other modes the
            // list is not touched.
            if (LineItemBL.FormMode == Shared.CommonShared.FormMode.New)
            {
                if (LineItemBL.ActuatorSizings.Count == 0)
                {
                    LineItemBL.ActuatorSizings.Add(_actuatorsizing);
                }
                else
                {
                    LineItemBL.ActuatorSizings.Clear();
                    LineItemBL.ActuatorSizings.Add(_actuatorsizing);
                }
            }
        }

        /// <summary>
        /// Fixed lookup by actuator model: _87_35 gives 32, _375_450 gives 47, _585_30 gives 91,
        /// GPA991585_45 gives 130 and GPA991_585_105 gives 120. Any other model ID returns 0, so
        /// callers cannot tell an unknown model from a zero factor.
        /// </summary>
        public double GetCFValues(int ActuatorModel)
        {
            double _CF = 0;
            if (ActuatorModel == Convert.ToInt32(Shared.CommonShared.ActuatorModel._87_35))
            {
                _CF = 32;
            }
            else if (ActuatorModel == Convert.ToInt32(Shared.CommonShared.ActuatorModel._375_450))
            {
                _CF = 47;
            }
            else if (ActuatorModel == Convert.ToInt32(Shared.CommonShared.ActuatorModel._585_30))
            {
                _CF = 91;
            }

            else if (ActuatorModel == Convert.ToInt32(Shared.CommonShared.ActuatorModel.GPA991585_45))
            {
                _CF = 130;
            }
            else if (ActuatorModel == Convert.ToInt32(Shared.CommonShared.ActuatorModel.GPA991_585_105))
            {
                _CF = 120;
            }
            return _CF;
        }

        /// <summary>
        /// Returns true exactly when the box's font is bold, which is how the form shows a value
        /// the user has overridden.
        /// </summary>
        public bool IsValueOvveridden(RadTextBox textBox)
        {
            bool _ovveriden = false;
            if (textBox.Font.Bold == true)
            {
                _ovveriden = true;
            }
            return _ovveriden;
        }
        public void GetsMinMax(int SpringId)
        {
        }

        /// <summary>
        /// Lowers the shut-off class spec status to Recommend unless the user set it, so a user's
        /// choice survives. With no shut-off class spec nothing happens.
        /// </summary>
        public void ClearShutOffClass()
        {
            if (LineItemBL.SpecSet[Shared.CommonShared.Attributes.ShutOffClass] != null)
            {
                if (LineItemBL.SpecSet[Shared.CommonShared.Attributes.ShutOffClass].Status != Shared.CommonShared.SpecStatus.User)
                {
                    LineItemBL.SpecSet[Shared.CommonShared.Attributes.ShutOffClass].Status = Shared.CommonShared.SpecStatus.Recommend;
                }
            }
        }

        /// <summary>
        /// For application FC it takes the highest P1 over service conditions flagged as existing.
        /// For FO it takes the lowest P2. The value goes through Convert.ToString and
        /// StringToDouble, then to ConvertPressureBar with the unit selected in the set-pressure
        /// drop-down and the fixed argument 9L. Other applications or a missing spec return 0.
        /// </summary>
        public double GetSetPressureDefault()
        {
            double _valPress = 0;
            if (LineItemBL.SpecSet[Shared.CommonShared.Attributes.ValveApplication] != null)
            {
                if (LineItemBL.SpecSet[Shared.CommonShared.Attributes.ValveApplication].ValueId == Convert.ToInt32(Shared.CommonShared.ValveApplication.FC))
                {
                   _valPress = UOMConversion.UnitConversion.ConvertPressureBar(Shared.CommonShared.StringToDouble(Convert.ToString(LineItemBL.ServiceConditions.Where(s => s.ServiceConditionExist == true).
                        Max(_a => _a.P1.value))), (long)Convert.ToUInt32(csUnitValueSetPressure.DropDownComponent.SelectedValue), 9L);  
                }
                else if (LineItemBL.SpecSet[Shared.CommonShared.Attributes.ValveApplication].ValueId == Convert.ToInt32(Shared.CommonShared.ValveApplication.FO))
                {
                    _valPress = UOMConversion.UnitConversion.ConvertPressureBar(Shared.CommonShared.StringToDouble(Convert.ToString(LineItemBL.ServiceConditions.Where(s => s.ServiceConditionExist == true).
                        Min(_a => _a.P2.value))), (long)Convert.ToUInt32(csUnitValueSetPressure.DropDownComponent.SelectedValue), 9L);
                }
            }
            return _valPress;
        }

        /// <summary>
        /// Difference Attributes has measuring area for Transmitter Assembly
        /// Min & Max pressure depends on Measuring area
        /// </summary>
        public double GetMaxAllowPressForDiap(string SensingArea)
        {
            // Exact matches only: sensing area 1290, 680 or 470 gives 3.4; 135 gives 14; 60 gives
            // 28. Any other number, for example "135.5", and an empty string give 0.
            double _maxpress = 0;

            if (SensingArea != "")
            {
                double _senseArea = Shared.CommonShared.StringToDouble(SensingArea);

                if (_senseArea == 1290 || _senseArea == 680|| _senseArea ==470)
                {
                    _maxpress = 3.4;
                }
                else if (_senseArea == 135)
                {
                    _maxpress = 14;
                }
                else if (_senseArea == 60)
                {
                    _maxpress = 28;
                }
                else
                {
                    _maxpress = 0;
                }
            }

            return _maxpress;
        }

        /// <summary>
        /// Builds a two-column list of absolute pressure units from the pressure units of the line
        /// item's unit system. Columns.Add with only a name creates string columns, so IDs are
        /// stored as text.
        /// </summary>
        public DataTable BindAbsolutePressureUnits()
        {
            DataTable _dtAbsolutePressUnits = new DataTable();
            _dtAbsolutePressUnits.Columns.Add("UnitId");
            _dtAbsolutePressUnits.Columns.Add("Units");

            DataTable _dtPressUnits = CommonBL.getUnit(Shared.CommonShared.UnitType.Pressure, LineItemBL.UnitSystem);

            for (int i = 0; i < _dtPressUnits.Rows.Count; i++)
            {
                // Each unit ID is turned into the absolute unit ID and name that UnitConversion
                // returns for it. Several input units can yield the same pair.
                _dtAbsolutePressUnits.Rows.Add(UOMConversion.UnitConversion.GetAbsolutePressureID(Convert.ToUInt32(_dtPressUnits.Rows[i]["UnitId"])),UOMConversion.UnitConversion.GetAbsolutePressure(Convert.ToUInt32(_dtPressUnits.Rows[i]["UnitId"])));

            }

            DataView _dVAbslPressUnits = _dtAbsolutePressUnits.DefaultView;
            // ToTable with distinct set to true keeps one row per UnitId and Units pair, so a pair
            // produced by several input units appears only once in the bound list.
            DataTable _dtAbslPressUnits = _dVAbslPressUnits.ToTable(true, new string[] { "UnitId", "Units" });
            return _dtAbslPressUnits;

        }

        /// <summary>
        /// Check the Pressure Unit passed is Absolute or not
        /// </summary>
        /// <param name="UnitId">UnitId - Pressure</param>
        /// <returns>Boolean value</returns>
        public bool IsPressureUnitAbsolute(long UnitId)
        {
            // Returns true when the shared units table holds a Pressure row with this ID whose
            // UnitDesc is 'Absolute'. ID 197 is excluded by the filter and always gives false. A
            // null units table also gives false.
            bool _blnAbslUnit = false;
            if (Shared.CommonShared.dtunits != null)
            {
                // The ID is joined straight into the filter text; it is a long, so the expression
                // stays numeric. The sort order does not affect the result, which only checks for
                // a match.
                DataRow[] _AbsPress =
                    Shared.CommonShared.dtunits.Select("Category= 'Pressure' AND UnitID=" + UnitId + " AND UnitDesc='Absolute' AND UnitId<>197 ", " DisplayOrder ASC");

                if (_AbsPress.Length > 0)
                {
                    _blnAbslUnit = true;
                }
            }

            return _blnAbslUnit;
        }

        /// <summary>
        /// Maps the gauge or absolute ID of a unit to its gauge ID. For example UOM_PSIA and
        /// UOM_PSIG both return UOM_PSIG, and UOM_PAA returns UOM_PAG. UOM_TORR maps to itself, and
        /// any unlisted ID returns 0. It is static and reads no form state.
        /// </summary>
        public static Int64 GetGaugePressureID(Int64 UOM)
        {
            Int64 _uomReturn = 0;

            if (UOM == UOMConversion.UnitConversion.UOM_PAG ||  UOM == UOMConversion.UnitConversion.UOM_PAA)
            {
                _uomReturn = UOMConversion.UnitConversion.UOM_PAG;
            }
            else if (UOM == UOMConversion.UnitConversion.UOM_ATM || UOM == UOMConversion.UnitConversion.UOM_ATMG)
            {
                _uomReturn = UOMConversion.UnitConversion.UOM_ATMG;
            }
            else if (UOM == UOMConversion.UnitConversion.UOM_PSIG || UOM == UOMConversion.UnitConversion.UOM_PSIA)
            {
                _uomReturn = UOMConversion.UnitConversion.UOM_PSIG;
            }
            else if (UOM == UOMConversion.UnitConversion.UOM_KGCM2G || UOM == UOMConversion.UnitConversion.UOM_KGCM2A)
            {
                _uomReturn = UOMConversion.UnitConversion.UOM_KGCM2G;
            }
            else if (UOM == UOMConversion.UnitConversion.UOM_KPAG || UOM == UOMConversion.UnitConversion.UOM_KPAA)
            {
                _uomReturn = UOMConversion.UnitConversion.UOM_KPAG;
            }
            else if (UOM == UOMConversion.UnitConversion.UOM_MPAG || UOM == UOMConversion.UnitConversion.UOM_MPAA)
            {
                _uomReturn = UOMConversion.UnitConversion.UOM_MPAG;
            }
            else if (UOM == UOMConversion.UnitConversion.UOM_BARG || UOM == UOMConversion.UnitConversion.UOM_BARA)
            {
                _uomReturn = UOMConversion.UnitConversion.UOM_BARG;
            }
            else if (UOM == UOMConversion.UnitConversion.UOM_MBARG || UOM == UOMConversion.UnitConversion.UOM_MBARA)
            {
                _uomReturn = UOMConversion.UnitConversion.UOM_MBARG;
            }
            else if (UOM == UOMConversion.UnitConversion.UOM_MMH2OG || UOM == UOMConversion.UnitConversion.UOM_MMH2OA)
            {
                _uomReturn = UOMConversion.UnitConversion.UOM_MMH2OG;
            }
            else if (UOM == UOMConversion.UnitConversion.UOM_MH2OG || UOM == UOMConversion.UnitConversion.UOM_MH2OA)
            {
                _uomReturn = UOMConversion.UnitConversion.UOM_MH2OG;
            }
            else if (UOM == UOMConversion.UnitConversion.UOM_CMH2OG || UOM == UOMConversion.UnitConversion.UOM_CMH2OA)
            {
                _uomReturn = UOMConversion.UnitConversion.UOM_CMH2OG;
            }
            else if (UOM == UOMConversion.UnitConversion.UOM_INH2OG || UOM == UOMConversion.UnitConversion.UOM_INH2OA)
            {
                _uomReturn = UOMConversion.UnitConversion.UOM_INH2OG;
            }
            else if (UOM == UOMConversion.UnitConversion.UOM_FTH2OG || UOM == UOMConversion.UnitConversion.UOM_FTH2OA)
            {
                _uomReturn = UOMConversion.UnitConversion.UOM_FTH2OG;
            }
            else if (UOM == UOMConversion.UnitConversion.UOM_MMHGG || UOM == UOMConversion.UnitConversion.UOM_MMHGA)
            {
                _uomReturn = UOMConversion.UnitConversion.UOM_MMHGG;
            }
            else if (UOM == UOMConversion.UnitConversion.UOM_CMHGG || UOM == UOMConversion.UnitConversion.UOM_CMHGA)
            {
                _uomReturn = UOMConversion.UnitConversion.UOM_CMHGG;
            }
            else if (UOM == UOMConversion.UnitConversion.UOM_INHGG || UOM == UOMConversion.UnitConversion.UOM_INHGA)
            {
                _uomReturn = UOMConversion.UnitConversion.UOM_INHGG;
            }
            else if (UOM == UOMConversion.UnitConversion.UOM_TORR)
            {
                _uomReturn = UOMConversion.UnitConversion.UOM_TORR;
            }
            else
            {
                _uomReturn = 0;
            }

            return _uomReturn;
        }

        public void SetGaugePressure(int PressueId)
        {
        }

        /// <summary>
        /// Each edit first calls rpvpDrawingImage(true). For the five sizing actuator types it then
        /// clears the selected actuator, sets IsCalculateClicked and calls
        /// CheckServiceConditionExist.
        /// </summary>
        protected void TextBoxComponent_TextChanged(object sender, EventArgs e)
        {
            rpvpDrawingImage(true);

            int _actuatorType = LineItemBL.GetComponentIdOfCompType((int)Shared.CommonShared.ProductType.Actuator);

            if (_actuatorType == Convert.ToInt32(Shared.CommonShared.ActuatorType.Spring_Diaphragm_Type_Actuator_Direct_Acting_Disc) ||
                _actuatorType == Convert.ToInt32(Shared.CommonShared.ActuatorType.Spring_Diaphragm_Type_Actuator_Reverse_Acting_Disk) 
                    || _actuatorType == Convert.ToInt32(Shared.CommonShared.ActuatorType.Pneumatic_Piston_Actuator_Double_Acting_Actuator_Sizing)
                    || _actuatorType == Convert.ToInt32(Shared.CommonShared.ActuatorType.Pneumatic_Piston_Actuator_Single_Acting_Actuator_Sizing_Spring_Close)
                    || _actuatorType == Convert.ToInt32(Shared.CommonShared.ActuatorType.Spring_Diaphragm_Actuator_Single_Acting_Low_Opening_Pressure))
            {
                ClearActValues();
                LineItemBL.IsCalculateClicked = true;
                CheckServiceConditionExist();
            }

            // Empty text leaves the previous shared SupplyPressure in place; ResetSupp_ShutOff is
            // what sets it to zero. Non-empty text is parsed with the line item's culture setting.
            if (((RadTextBox)sender).Text != "")
            {
                
                Shared.CommonShared.SupplyPressure = LineItemBL.SetCulture_ConvertDouble(((RadTextBox)sender).Text);

            }
        }

        protected void TextBoxComponent_Leave(object sender, EventArgs e)
        {
        }

        protected void TextBoxComponent_ToolTipTextNeeded(object sender, Telerik.WinControls.ToolTipTextNeededEventArgs e)
        {
            // The range in the tooltip is only shown to the user; this handler does not enforce
            // it.
            e.ToolTipText = "Enter Supply Pressure in the range of 30-150 psig";
        }

        /// <summary>
        /// SelectedIndex -1 means nothing is selected; that case is ignored, so the shared supply
        /// unit keeps its last value.
        /// </summary>
        protected void DropDown_ValueChanged(object sender, EventArgs e)
        {
            if (((RadDropDownList)sender).SelectedIndex != -1)
            {
                Shared.CommonShared.SupplyPressUnit = Convert.ToInt32(((RadDropDownList)sender).SelectedValue);
            }
        }

        
        private void CsUnitValueSuppPress_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Industry value 9999 shows the free-text box; any other value clears it and hides it, so
        /// no leftover text is kept.
        /// </summary>
        private void csddlIndustry_SelectedIndexChanged_2(object sender, PositionChangedEventArgs e)
        {
            if (Convert.ToInt32(csddlIndustry.SelectedValue) == 9999)
            {
                radtxtboxIndustryOther.Visible = true;
            }
            else
            {
                radtxtboxIndustryOther.Text = string.Empty;
                radtxtboxIndustryOther.Visible = false;
            }

            // Fills the process accordingly to the industry
            DataTable _dtProcess = new DataTable();
            DataTable _dtIndustryProcess = CommonBL.BindProcess(Convert.ToInt32(csddlIndustry.SelectedValue));

            // _dtProcess now refers to the same table object that BindProcess returned, so the
            // placeholder row below is added to that table.
            _dtProcess = _dtIndustryProcess;
            // A placeholder row holding 0 values and empty text is inserted at index 0, so the
            // process list opens on a blank entry.
            DataRow _dwNewRow = _dtProcess.NewRow();

            _dwNewRow[0] = "0";
            _dwNewRow[2] = "";
            _dwNewRow[1] = 0;
            _dtProcess.Rows.InsertAt(_dwNewRow, 0);

            if (_dtProcess.Rows.Count > 0)
            {
                csddlProcess.ValueMember = "ProcessID";
                csddlProcess.DisplayMember = "ProcessName";
                csddlProcess.DataSource = _dtProcess;
            }
            else
            {
                csddlProcess.Text = string.Empty;


            }
            csddlIndustry.AccessibilityRequested = false;
        }

        
        /// <summary>
        /// Builds K, the text as it would read after this key: the selected text is replaced by the
        /// typed character, or the character is inserted at the caret. For example "2." with the
        /// caret at the end and '5' typed gives "2.5".
        /// </summary>
        private void rdTxtActSF_KeyPress(object sender, KeyPressEventArgs e)
        {
            string K;

            if (((RadTextBox)sender).SelectionLength > 0)
            {
                K = ((RadTextBox)sender).Text.Replace(((RadTextBox)sender).SelectedText, Convert.ToString(e.KeyChar));
               
            }
            else
            {
               
                K = ((RadTextBox)sender).Text.Insert(((RadTextBox)sender).SelectionStart, Convert.ToString(e.KeyChar));
                
            }
          
            
            // validateDecimal receives the candidate text, the current text, the caret position
            // and the key code. Its result becomes e.Handled, so true rejects the key.
            e.Handled =  CommonBL.validateDecimal(K, ((RadTextBox)sender).Text, ((RadTextBox)sender).SelectionStart, 5, 2, Convert.ToInt32(e.KeyChar), true);
        }

        
        /// <summary>
        /// Backspace (char 8) is always allowed. Digits pass, Ctrl+V (char 22) passes, and every
        /// other character is rejected.
        /// </summary>
        private void rdTxtSpringSF_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar != (char)8)
            {
                string K;
                if (((RadTextBox)sender).SelectionLength > 0)
                {
                    K = ((RadTextBox)sender).Text.Replace(((RadTextBox)sender).SelectedText, Convert.ToString(e.KeyChar));
                }
                else
                {
                     K = ((RadTextBox)sender).Text.Insert(((RadTextBox)sender).SelectionStart, Convert.ToString(e.KeyChar));
                }
                    if (e.KeyChar >= '0' && e.KeyChar <= '9')
                    {
                    }
                    else if (e.KeyChar == (char)22) // Ctrl + V
                    {
                        e.Handled = false;
                        return;
                    }
                    else
                    {
                        e.Handled = true;
                    }
            }
        }

        #endregion       

        #region "Control Events"

        /// <summary>
        /// Only digits, backspace and Ctrl+V get through. A digit is then checked against the
        /// candidate text K, built the same way as in rdTxtActSF_KeyPress.
        /// </summary>
        private void txtQuantity_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)8)
            {

                string K;

                if (((RadTextBox)sender).SelectionLength > 0)
                {
                    K = ((RadTextBox)sender).Text.Replace(((RadTextBox)sender).SelectedText, Convert.ToString(e.KeyChar));
                }
                else
                {
                    K = ((RadTextBox)sender).Text.Insert(((RadTextBox)sender).SelectionStart, Convert.ToString(e.KeyChar));
                }

                if (e.KeyChar >= '0' && e.KeyChar <= '9')
                {
                }
                else
                {
                    // Ctrl+V returns here, before the range check below, so pasted text is not
                    // tested by this handler.
                    if (e.KeyChar == (char)22) // Ctrl + V
                {
                        e.Handled = false;
                        return;
                    }

                    e.Handled = true;
                    return;
                }

                // Rejects a key that would push the quantity above 1000, or that leaves text which
                // is not a valid whole number (for example after a paste).
                int _qty;
                // Example: text "100" with the caret at the end. Typing '0' gives "1000", which is
                // accepted. Typing '1' gives "1001", which is over 1000 and rejected.
                if (!int.TryParse(K, out _qty) || _qty > 1000)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Cancelling the event stops the chart's context menu from opening.
        /// </summary>
        private void radChartView1_ContextMenuOpening(object sender, ChartViewContextMenuOpeningEventArgs e)
        {
            e.Cancel = true;
        }

        private void rgvFlowCurve_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            ((System.ComponentModel.CancelEventArgs)(e)).Cancel = true; 
        }

        /// <summary>
        /// Unlike the chart and flow curve grids, this grid's menu is not cancelled; its items are
        /// removed instead.
        /// </summary>
        private void rgvTagInfo_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
           e.ContextMenu.Items.Clear();
        }

        /// <summary>
        /// Copies the quantity into the costing and line-item boxes, then computes the line price.
        /// The costing quantity box is written first, so the product reads the new quantity. The
        /// price is CellReturnValue of the rounded price times CellReturnValue of that quantity,
        /// for example 12.5 and 4 give 50. After that, CurrencyChange runs and spare parts are
        /// rebound.
        /// </summary>
        private void txtQuantity_TextChanged(object sender, EventArgs e)
        {
            radTxb_CostingQty.Text = txtQuantity.Text.ToString(System.Globalization.CultureInfo.CurrentCulture);
            txb_LineItemQty.Text = txtQuantity.Text.ToString(System.Globalization.CultureInfo.CurrentCulture);
            txb_LineitemPrice.Text = Convert.ToString(CellReturnValue(Txb_PriceRounded.Text) * CellReturnValue(radTxb_CostingQty.Text));
            CurrencyChange();
            BindSparePart(true);
        }
        #endregion
    }
}
