/*
 * Handles input events on the user preferences form for the ambient temperature range, the liquid
 * velocity limit and the report download path, and handles the form's disposal. Edits in the
 * velocity box are filtered as they happen, while the ambient minimum and maximum are checked only
 * when focus leaves either field. Both leave handlers run the same comparison, so whichever field
 * was left, an inverted range empties the maximum field and moves focus there. A chosen report
 * folder is written to both the path text box and UserPreferencesBL.ReportDownloadPath, and the
 * tooltip handler reads it back from the box.
 */
#region Namespaces
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls.Primitives;
using Telerik.WinControls;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;


using AL.Common;
using DL.CPQ;
using BL.CPQ;
using PdfSharp.Drawing;
#endregion
namespace AL.CPQ.Forms
{
    public partial class UserPreferences : ModalForm
    {
        #region Event Handler!
        private void txtMaximumAllowableNoise_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtAdditionalAttenuation_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtLiquidVelocityLimit_TextChanging(object sender, TextChangingEventArgs e)
        {
            // An edit is kept when the new text parses as an Int32, is a lone minus, is empty, or
            // contains a period once the current culture's decimal separator is mapped to one. For
            // example, "12" passes, "1,5" under a comma culture becomes "1.5" and passes, and
            // "abc" sets Cancel so the previous text stays.
            int number;
            string s = e.NewValue;
            bool isNum = Int32.TryParse(s, out number);
            if (!isNum && s != "-" && s != string.Empty)
                if (!s.ToString().Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".").Contains("."))
                    e.Cancel = true;
        }

        private void csUnitValueAmbientMinimum_Leave(object sender, EventArgs e)
        {
            // Partial entries left while typing ("-", a lone separator, "-." or "-" and the
            // separator) are cleared here so the comparison below never parses them.
            if (csUnitValueAmbientMinimum.TextBoxComponent.Text == null
                || csUnitValueAmbientMinimum.TextBoxComponent.Text == "-"
                || csUnitValueAmbientMinimum.TextBoxComponent.Text == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator
                || csUnitValueAmbientMinimum.TextBoxComponent.Text == "-."
                || csUnitValueAmbientMinimum.TextBoxComponent.Text == "-" + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
            {
                csUnitValueAmbientMinimum.TextBoxComponent.Text = string.Empty;
                csUnitValueAmbientMinimum.Focus();
            }
            // validation for Max temp should be greater than Min temp
            if (csUnitValueAmbientMinimum.TextBoxComponent.Text != "" && csUnitValueAmbientMax.TextBoxComponent.Text != "" && Convert.ToDouble(csUnitValueAmbientMinimum.TextBoxComponent.Text) > Convert.ToDouble(csUnitValueAmbientMax.TextBoxComponent.Text))
            {
                // Both fields must be non-empty before conversion, so an entry cleared above skips
                // this check. With minimum 30 and maximum 20, the message shows and the maximum
                // field, not the minimum, is emptied.
                RadMessageBox.Show("Maximum Ambient temperature should be greater than or equal to Minimun Ambient temperature", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                csUnitValueAmbientMax.TextBoxComponent.Text = "";
                csUnitValueAmbientMax.Focus();
            }
        }

        private void csUnitValueAmbientMax_Leave(object sender, EventArgs e)
        {
            // Applies the same partial-entry cleanup as the minimum handler, here to the maximum
            // field, before the shared range check.
            if (csUnitValueAmbientMax.TextBoxComponent.Text == null
        || csUnitValueAmbientMax.TextBoxComponent.Text == "-"
        || csUnitValueAmbientMax.TextBoxComponent.Text == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator
        || csUnitValueAmbientMax.TextBoxComponent.Text == "-."
        || csUnitValueAmbientMax.TextBoxComponent.Text == "-" + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
            {
                csUnitValueAmbientMax.TextBoxComponent.Text = string.Empty;
                csUnitValueAmbientMax.Focus();
            }

            // validation for Max temp should be greater than Min temp
            if (csUnitValueAmbientMinimum.TextBoxComponent.Text != "" && csUnitValueAmbientMax.TextBoxComponent.Text != "" && Convert.ToDouble(csUnitValueAmbientMinimum.TextBoxComponent.Text) > Convert.ToDouble(csUnitValueAmbientMax.TextBoxComponent.Text))
            {
                // Equal values pass this check, because only a strictly greater minimum shows the
                // message.
                RadMessageBox.Show("Maximum Ambient temperature should be greater than or equal to Minimun Ambient temperature", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                csUnitValueAmbientMax.TextBoxComponent.Text = "";
                csUnitValueAmbientMax.Focus();
            }
        }

        private void radlbltenthheading_Click(object sender, EventArgs e)
        {

        }

        private void btnBrowseReportPath_Click(object sender, EventArgs e)
        {
            // The dialog offers a new-folder button. On any result other than OK, the text box and
            // the stored path keep their previous values.
            FolderBrowserDialog SelectDownloadReportPath = new FolderBrowserDialog();
            SelectDownloadReportPath.ShowNewFolderButton = true;
            DialogResult SelectDownloadReportResult = SelectDownloadReportPath.ShowDialog();
            if (SelectDownloadReportResult == DialogResult.OK)
            {
                txtReportDownloadPath.Text = SelectDownloadReportPath.SelectedPath;
                Environment.SpecialFolder root = SelectDownloadReportPath.RootFolder;
                // The stored preference is read from the text box just set, so both hold the same
                // selected folder.
                UserPreferencesBL.ReportDownloadPath = txtReportDownloadPath.Text;
            }
        }

        private void txtReportDownloadPath_ToolTipTextNeeded(object sender, ToolTipTextNeededEventArgs e)
        {
            // The tooltip text is rebuilt from the box's current text on each request, so it
            // reflects later changes to the path.
            e.ToolTipText = Convert.ToString(txtReportDownloadPath.Text);
        }
        #endregion
        #region Class Events
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only when called with disposing true.
            // Otherwise only the base form's disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
