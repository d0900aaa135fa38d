/*
 * Pairs a numeric text box with a unit drop-down and exposes the pair as a tUnitValue holding a
 * number and a unit id. Setting UnitType fills the drop-down with the units of that kind, and
 * Value reads or writes both controls. Choosing another unit converts the text in place: the
 * SelectedIndexChanging handler records the outgoing unit id in a static field, and the
 * SelectedIndexChanged handler converts from it to the new unit and then clears it. Keystrokes and
 * text edits are filtered so the box holds only numeric-looking input.
 */
using System;
using System.Windows.Forms;
using AL.CPQ;
using BL.CPQ;
using DL.CPQ;
using UOMConversion;
using BL.Common;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using System.Globalization;

namespace AL.Common.DraviNo
{
    public partial class CsUnitValueInput1 : UserControl
    {
        /// <summary>
        /// Unit category that picks both the list of units shown and the conversion applied when
        /// the unit changes.
        /// </summary>
        Shared.CommonShared.UnitType unittype;
        /// <summary>
        /// Backing store for Value; the getter refreshes it from the controls before returning it.
        /// </summary>
        public Shared.CommonShared.tUnitValue value;
        /// <summary>
        /// Unit id in effect before the current selection change; 0 means no conversion is pending.
        /// It is static, so every instance shares it, and each changing/changed pair must finish
        /// before another control's selection changes.
        /// </summary>
        public static int oldunitid = 0;
        BL.Common.CsUnitValueInputBL CsUnitValueInputBL = new BL.Common.CsUnitValueInputBL();
        public CsUnitValueInput1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Property to access the textbox control needed to add validations
        /// </summary>
        public RadTextBox TextBoxComponent
        {
            get { return this.radTextBox1; }
        }

        public RadDropDownList DropDownComponent
        {
            get { return this.radDropDownList1; }
        }

        /// <summary>
        /// The display and value members are set before binding, so each item shows TempUnitDesc
        /// and yields UnitId as SelectedValue. If getUnit throws, the exception is swallowed and
        /// the previous data source stays bound.
        /// </summary>
        public Shared.CommonShared.UnitType UnitType
        {
            get { return unittype; }
            set
            {
                unittype = value;
                radDropDownList1.DisplayMember = "TempUnitDesc";
                radDropDownList1.ValueMember = "UnitId";
                try
                {
                    radDropDownList1.DataSource = BL.CPQ.CommonBL.getUnit(unittype, Shared.CommonShared.SystemUnit);
                }
                catch (System.Exception)
                {

                }
            }
        }

        public Shared.CommonShared.tUnitValue Value
        {
            get
            {
                try
                {
                    // With no selection, or a SelectedValue that is not a boxed int, the cast
                    // throws and uomId keeps its earlier value.
                    value.uomId = (int)radDropDownList1.SelectedValue;
                }
                catch (System.Exception)
                {

                }

                if(radTextBox1.Text.Trim() != String.Empty && radTextBox1.Text.Trim() != "." && radTextBox1.Text.Trim() != "-")
                {
                    value.value = Convert.ToDouble(radTextBox1.Text);
                }
                else
                {
                    value.value = 0;
                }
                return value;
            }
            set
            {
                this.value = value;
                radTextBox1.Text = value.value.ToString();
                radDropDownList1.SelectedValue = value.uomId;
            }
        }

        #region object Events

        /// <summary>
        /// Converts the text box value from the unit saved by the changing handler to the newly
        /// selected one, according to UnitType. Results are written with three decimals, so a
        /// converted 1.5 shows as 1.500 in the current culture. For pressure and temperature an
        /// exact "0.000" is shortened to "0". Other unit types, or an oldunitid of 0, leave the
        /// text unchanged. oldunitid is reset at the end, so the next change starts fresh.
        /// </summary>
        private void radDropDownList1_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (oldunitid != 0)
            {
                switch (UnitType)
                {
                    case Shared.CommonShared.UnitType.Pressure:
                    case Shared.CommonShared.UnitType.Pressuredifferential:
                        // A pressure entry is converted; a pressure differential only while
                        // IstxtAvailableAirSupplyMin is set. A lone minus sign or decimal separator is
                        // partial input and is left as it is.
                        if (radTextBox1.Text != null && radTextBox1.Text != string.Empty && radTextBox1.Text != "-" && (UnitType == Shared.CommonShared.UnitType.Pressure || Shared.CommonShared.IstxtAvailableAirSupplyMin) && radTextBox1.Text != System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                            if (radDropDownList1.SelectedValue != null)
                            {
                                
                                // SelectedValue already holds the new unit id here, and both ids
                                // are widened to long for the conversion call.
                                radTextBox1.Text = UnitConversion.ConvertPressureBar(Convert.ToDouble(radTextBox1.Text), Convert.ToInt64(oldunitid), Convert.ToInt64(Convert.ToInt32(radDropDownList1.SelectedValue))).ToString("f3");
                                if (radTextBox1.Text == "0.000")
                                {
                                    radTextBox1.Text = "0";
                                }
                            }
                        break;
                    case Shared.CommonShared.UnitType.Temperature:
                        if (radTextBox1.Text != null && radTextBox1.Text != string.Empty && radTextBox1.Text != "-" && radTextBox1.Text != System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                            if (radDropDownList1.SelectedValue != null)
                            {
                                radTextBox1.Text = UnitConversion.ConvertTemperature(Convert.ToDouble(radTextBox1.Text), Convert.ToInt64(oldunitid), Convert.ToInt64(Convert.ToInt32(radDropDownList1.SelectedValue))).ToString("f3");
                                if (radTextBox1.Text == "0.000")
                                {
                                    radTextBox1.Text = "0";
                                }
                            }
                        break;
                    case Shared.CommonShared.UnitType.Velocity:
                        if (radTextBox1.Text != null && radTextBox1.Text != string.Empty && radTextBox1.Text != "-" && radTextBox1.Text != System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                            if (radDropDownList1.SelectedValue != null)
                            {
                                radTextBox1.Text = UnitConversion.ConvertVelocity(Convert.ToDouble(radTextBox1.Text), Convert.ToInt64(oldunitid), Convert.ToInt64(Convert.ToInt32(radDropDownList1.SelectedValue))).ToString("f3");
                            }
                        break;
                }
            }
            oldunitid = 0;
            radDropDownList1.AccessibilityRequested = false;
        }

        /// <summary>
        /// Runs before the selection moves, so SelectedValue still holds the outgoing unit. Saving
        /// it here is how the changed handler learns the source unit of the conversion.
        /// </summary>
        private void radDropDownList1_SelectedIndexChanging(object sender, Telerik.WinControls.UI.Data.PositionChangingCancelEventArgs e)
        {
            if (radDropDownList1.SelectedValue != null)
            {
                oldunitid = Convert.ToInt32(radDropDownList1.SelectedValue);
            }
        }

        /// <summary>
        /// Cancels a change whose new text is not a whole number, is not empty and is not a lone
        /// "-", unless it contains "." or the culture's decimal separator. For example "12a" is
        /// rejected, while "12", "-" and "1.5" pass.
        /// </summary>
        private void radTextBox1_TextChanging(object sender, Telerik.WinControls.TextChangingEventArgs e)
        {
            int text = 0;
            string text2 = e.NewValue;
            bool isParsed = Int32.TryParse(text2, out text);

            if (isParsed == false && text2 != string.Empty && text2 != "-")
            {
                if (text2.ToString().Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".").Contains(".") == false)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Control characters take the first branch. For any other key, the text as it would read
        /// after the key is built and passed to validateDecimal with the current text, the caret
        /// position, the arguments 5 and 3, the key code and permission for negatives. A true
        /// result blocks the key.
        /// </summary>
        private void radTextBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool NegativeValue = true;
            bool IsValid = false;
            if (char.IsControl(e.KeyChar))
            {
                e.Handled = false;
                IsValid = true;
            }
            else
            {
                IsValid = false;
                string strFutureString;
                if (((RadTextBox)sender).SelectionLength > 0)
                {
                    // With a selection, the key replaces the selected text, and String.Replace
                    // substitutes every occurrence of that text in the box.
                    strFutureString = ((RadTextBox)sender).Text.Replace(((RadTextBox)sender).SelectedText, e.KeyChar.ToString());
                }
                else
                {
                    strFutureString = ((RadTextBox)sender).Text.Insert(((RadTextBox)sender).SelectionStart, e.KeyChar.ToString());
                }
                e.Handled = BL.CPQ.CommonBL.validateDecimal(strFutureString, ((RadTextBox)sender).Text, ((RadTextBox)sender).SelectionStart, 5, 3, Convert.ToInt32(e.KeyChar), NegativeValue);

            }
            // Every key validateDecimal rejected, and every control character except Backspace,
            // ends up marked handled. Backspace is therefore the only control key left unhandled
            // by this event.
            if ((e.Handled == true) || (IsValid == true))
            {
                if (e.KeyChar == (char)Keys.Back)
                    return;

                e.Handled = true;
            }
        }
        #endregion

    }
}
