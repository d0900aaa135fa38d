/*
 * Fills the ModifyProject form's drop-down lists from business-layer tables or from enums, and
 * reacts to selection changes on some of them. The two country binders share the dtCountry field,
 * so whichever runs last leaves its table there. Binding the customer country also binds the
 * region list. Choosing an industry rebinds the process list and restores or clears the process
 * text. Each minimum unit selector copies its unit into the matching maximum selector.
 */
#region Using Directives

using System;
using AL.Common;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using System.Data;
using Shared;

#endregion

namespace AL.CPQ.Forms
{
    public partial class ModifyProject : MDIChild
    {
        private void BindProdType()
        {
            radDrpProdType.ValueMember = "ProdId";
            radDrpProdType.DisplayMember = "Product";
            radDrpProdType.DataSource = BL.CPQ.CommonBL.GetProjectProdType();

        }

        /// <summary>
        /// Appends one item per SubmissionType value, with the enum name as text and its integer as
        /// value. Items are added to whatever the list already holds, so a second call lists each
        /// type twice.
        /// </summary>
        private void BindSubmissionType()
        {
            Array Submissiontypes = Enum.GetValues(typeof(CommonShared.SubmissionType));

            foreach (CommonShared.SubmissionType type in Submissiontypes)
            {
                csDropDownSubType.Items.Add(new RadListDataItem(type.ToString(), (int)type));
            }
        }

        /// <summary>
        /// Loads countries into dtCountry, sorts its default view by Seq and binds it. It then
        /// inserts a placeholder row with zero CountryID, Seq and RegionID at position 0. Finally
        /// it binds the region list.
        /// </summary>
        private void BindCustCountry()
        {
            dtCountry = BL.CPQ.CommonBL.CountryDetails();
            dtCountry.DefaultView.Sort = "Seq ASC";
            csddlCustcountry.ValueMember = "CountryID";
            csddlCustcountry.DataSource = dtCountry;
            DataRow _dr = dtCountry.NewRow();
            _dr["CountryID"] = 0;
            _dr["Seq"] = 0;
            _dr["RegionID"] = 0;
            // The placeholder is inserted after DataSource is set, so it reaches the list through
            // the bound table rather than through a rebind.
            dtCountry.Rows.InsertAt(_dr, 0);
            BindRegion();
        }

        private void BindCurrency()
        {
            DataTable dt = BL.CPQ.CommonBL.GetCurrecyDetails();

            radddlCurrency.DataSource = dt;
            // Member names are read through the table's Columns collection, so a missing
            // CurrencyCode or ID column throws here instead of binding silently.
            radddlCurrency.DisplayMember = dt.Columns["CurrencyCode"].ColumnName;
            radddlCurrency.ValueMember = dt.Columns["ID"].ColumnName;
            // A new project starts on the default currency's integer value, and any other mode
            // shows the currency stored in ProjectBL.
            if (formMode == CommonShared.FormMode.NEW)
            {
                radddlCurrency.SelectedValue = Convert.ToInt32(CommonShared.Currency.Default);
            }
            else
                radddlCurrency.SelectedValue = ProjectBL.Currency;
        }


        /// <summary>
        /// Does the same as BindCustCountry for csddlcountry, without binding regions. It also
        /// replaces the table held in dtCountry.
        /// </summary>
        private void BindCountry()
        {
            dtCountry = BL.CPQ.CommonBL.CountryDetails();
            dtCountry.DefaultView.Sort = "Seq ASC";
            csddlcountry.ValueMember = "CountryID";
            csddlcountry.DataSource = dtCountry;
            DataRow _dr = dtCountry.NewRow();
            _dr["CountryID"] = 0;
            _dr["Seq"] = 0;
            _dr["RegionID"] = 0;
            dtCountry.Rows.InsertAt(_dr, 0);
        }
        private void BindInquiry()
        {
            // Builds a one-column table with one row per ProjectType value, holding that value's
            // integer. The column is added without a type, so DataTable stores the numbers as
            // strings.
            Array ProjectTypes = Enum.GetValues(typeof(CommonShared.ProjectType));
            DataTable dt = new DataTable();
            dt.Columns.Add("InquiryNo");

            foreach (CommonShared.SubmissionType type in ProjectTypes)
            {
                dt.Rows.Add((int)type);
            }

            csddlTypeofInquiry.ValueMember = "InquiryNo";
            csddlTypeofInquiry.DataSource = dt;
        }

        public void csUnitValueMinDesignPressure_selectedIndexChange(object sender, PositionChangedEventArgs e)
        {
            // While checkUnitSystemChange is true the maximum pressure unit is left alone;
            // otherwise it follows the minimum.
            if (!checkUnitSystemChange)
            {
                csUnitValueMaxDesignPressure.DropDownComponent.SelectedValue = csUnitValueMinDesignPressure.DropDownComponent.SelectedValue;
            }
        }

        public void csUnitValueAmbientMinimum_selectedIndexChange(object sender, PositionChangedEventArgs e)
        {
            // Only a non-null selection is copied, so clearing the minimum leaves the maximum unit
            // as it was.
            if (csUnitValueAmbientMinimum.DropDownComponent.SelectedValue != null)
            {
                csUnitValueAmbientMax.DropDownComponent.SelectedValue = csUnitValueAmbientMinimum.DropDownComponent.SelectedValue;
            }
        }

        public void csUnitValueMinDesignTemperature_selectedIndexChange(object sender, PositionChangedEventArgs e)
        {
            if (csUnitValueMinDesignTemperature.DropDownComponent.SelectedValue != null)
            {
                csUnitValueMaxDesignTemperature.DropDownComponent.SelectedValue = csUnitValueMinDesignTemperature.DropDownComponent.SelectedValue;
            }
        }

        public void BindProcess(int IndustryId)
        {
            DataTable dt = BL.CPQ.CommonBL.BindProcess(IndustryId);

            // Adds a blank row with ProcessID 0 unless the first row already has ID 0. For
            // example, IDs [5, 7] become [0, 5, 7], while [0, 5] is left unchanged.
            if (dt != null && dt.Rows.Count > 0)
            {
                if (Convert.ToInt32(dt.Rows[0]["ProcessID"]) != 0)
                {
                    DataRow dr = dt.NewRow();
                    dr["ProcessID"] = 0;
                    dr["ProcessName"] = "";
                    dr["Sequence"] = 0;
                    dt.Rows.InsertAt(dr, 0);
                }
            }

            CSddlProcess.ValueMember = "ProcessID";
            CSddlProcess.DisplayMember = "ProcessName";

            CSddlProcess.DataSource = dt;
            // When the industry has no processes, the other-process text box is cleared and
            // hidden.
            if (dt.Rows.Count == 0)
            {
                radTxtboxotherprocess.Text = string.Empty;
                radTxtboxotherprocess.Visible = false;
            }

        }

        private void CSddlIndustry_SelectedIndexChanged_1(object sender, PositionChangedEventArgs e)
        {
            // Selected value 9999 shows the other-industry text box and focuses it; any other
            // value clears and hides it.
            if (Convert.ToInt32(CSddlIndustry.SelectedValue) == 9999)
            {
                radtxtboxotherindustry.Visible = true;
                radtxtboxotherindustry.Focus();
            }
            else
            {
                radtxtboxotherindustry.Text = string.Empty;
                radtxtboxotherindustry.Visible = false;
            }
            BindProcess(Convert.ToInt32(CSddlIndustry.SelectedValue));
            // A non-zero value with a valid index enables adding a process. In edit mode, the
            // saved process's name is restored only if that process belongs to the selected
            // industry. In NEW mode indstId stays 0, which never equals the non-zero selection, so
            // the process text is always cleared.
            if ((Convert.ToInt32(CSddlIndustry.SelectedValue) != 0) && (CSddlIndustry.SelectedIndex != -1))
            {
                radButtonAddProcess.Enabled = true;
                int indstId = 0;
                if (formMode != CommonShared.FormMode.NEW)
                {
                    indstId = BL.CPQ.CommonBL.ProcessIndustryID(ProjectBL.Process);
                }
                if (Convert.ToInt32(CSddlIndustry.SelectedValue) == indstId)
                {
                    CSddlProcess.Text = BL.CPQ.CommonBL.GetProcessNameforID(ProjectBL.Process);
                }

                else
                {
                    CSddlProcess.Text = string.Empty;
                }
            }
            else
            {
                radButtonAddProcess.Enabled = false;
                if (CSddlIndustry.Text == "")
                {
                    CSddlProcess.Text = string.Empty;
                }
            }
            CSddlIndustry.AccessibilityRequested = false;
        }

        private void CSddlProcess_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            // Process value 9999 shows the other-process box, and it is focused only when the
            // industry value is 60. Any other process clears and hides the box.
            if (Convert.ToInt32(CSddlIndustry.SelectedValue) == 60 && Convert.ToInt32(CSddlProcess.SelectedValue) == 9999)
            {
                radTxtboxotherprocess.Visible = true;
                radTxtboxotherprocess.Focus();
            }
            else if (Convert.ToInt32(CSddlProcess.SelectedValue) == 9999)
            {
                radTxtboxotherprocess.Visible = true;
            }
            else
            {
                radTxtboxotherprocess.Text = string.Empty;
                radTxtboxotherprocess.Visible = false;
            }
            CSddlProcess.AccessibilityRequested = false;
        }

        private void BindRegion()
        {
            CSddlRegion.ValueMember = "RegionID";
            DataTable dt = BL.CPQ.CommonBL.BindRegion();
            // Puts a row with RegionID 0 at the top before binding, matching the RegionID 0 given
            // to the placeholder country row.
            DataRow _dr = dt.NewRow();
            _dr["RegionID"] = 0;
            dt.Rows.InsertAt(_dr, 0);
            CSddlRegion.DataSource = dt;

        }
    }
}
