using System;
using System.Globalization;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace AL.DraviNo
{
    /// <summary>
    /// Text box that can be limited to numeric entry: with NumericEntry set it takes digits only,
    /// the decimal separator once when DecimalAllowed is set, and the negativeSign text at the
    /// start when one is given. Control keys (backspace, copy, paste) always pass.
    /// </summary>
    public partial class CsTextbox : RadTextBox
    {
        private bool numericEntry;
        private bool decimalAllowed;
        private string sNegativeSign;

        public CsTextbox()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// When true, only numbers can be typed.
        /// </summary>
        public bool NumericEntry
        {
            get
            {
                return numericEntry;
            }
            set
            {
                numericEntry = value;
            }
        }

        /// <summary>
        /// When true, a numeric entry may hold one decimal separator.
        /// </summary>
        public bool DecimalAllowed
        {
            get
            {
                return decimalAllowed;
            }
            set
            {
                decimalAllowed = value;
            }
        }

        /// <summary>
        /// The sign a numeric entry may start with; null or empty allows no negative values.
        /// </summary>
        public string negativeSign
        {
            get
            {
                return sNegativeSign;
            }
            set
            {
                sNegativeSign = value;
            }
        }

        /// <summary>
        /// The same as ReadOnly.
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return ReadOnly;
            }
            set
            {
                ReadOnly = value;
            }
        }

        #endregion

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (numericEntry && !char.IsControl(e.KeyChar) && !IsNumericKey(e.KeyChar))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        /// <summary>
        /// Whether the typed character keeps the text a number.
        /// </summary>
        private bool IsNumericKey(char keyChar)
        {
            if (char.IsDigit(keyChar))
            {
                return true;
            }
            string sDecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if (decimalAllowed && keyChar.ToString() == sDecimalSeparator)
            {
                return !Text.Remove(SelectionStart, SelectionLength).Contains(sDecimalSeparator);
            }
            if (!string.IsNullOrEmpty(sNegativeSign) && keyChar.ToString() == sNegativeSign)
            {
                return SelectionStart == 0 && !Text.Remove(SelectionStart, SelectionLength).StartsWith(sNegativeSign);
            }
            return false;
        }
    }
}
