/*
 * Fills the drop-down on load and keeps the two date pickers enabled only while the between-dates
 * entry is selected. On Apply it writes the choice into shared CommonShared state, then asks the
 * open Project Manager, if any, to rebind and refocus its grid. DisplayAllQuotes is set on every
 * Apply, while ProjectStartDate and ProjectEndDate are written only for the between-dates entry.
 * Cancel and the Escape key close the form without touching that state.
 */
using System;
using BL.CPQ;
using Shared;
using Telerik.WinControls.UI;

namespace AL.CPQ.Forms
{
    /// <summary>
    /// Picks the creation dates of the projects that the Project Manager lists: one of the
    /// profile's filter options, or any range between two dates.
    /// </summary>
    public partial class FilterProjectbyDate : AL.Common.ModalForm
    {
        /// <summary>
        /// Value of the "between dates" entry, after the profile's filter options.
        /// </summary>
        private const int BetweenDates = 0;

        #region Constructor
        public FilterProjectbyDate()
        {
            InitializeComponent();
        }
        #endregion

        #region Events

        private void FilterProjectbyDate_Load(object sender, EventArgs e)
        {
            // Each item's value is the number that btnApply_Click compares against; the text is
            // only what the user sees.
            ddlFilter.Items.Add(new RadListDataItem("All quotes", (int)CommonShared.FilterProjectOption.Allquotes));
            ddlFilter.Items.Add(new RadListDataItem("Today", (int)CommonShared.FilterProjectOption.Today));
            ddlFilter.Items.Add(new RadListDataItem("This week", (int)CommonShared.FilterProjectOption.ThisWeek));
            ddlFilter.Items.Add(new RadListDataItem("This month", (int)CommonShared.FilterProjectOption.ThisMonth));
            ddlFilter.Items.Add(new RadListDataItem("Last month", (int)CommonShared.FilterProjectOption.LastMonth));
            ddlFilter.Items.Add(new RadListDataItem("Last 2 months", (int)CommonShared.FilterProjectOption.Last2Months));
            ddlFilter.Items.Add(new RadListDataItem("Last 6 months", (int)CommonShared.FilterProjectOption.Last6Months));
            ddlFilter.Items.Add(new RadListDataItem("This year", (int)CommonShared.FilterProjectOption.ThisYear));
            ddlFilter.Items.Add(new RadListDataItem("Between dates", BetweenDates));
            // Reopening restores the last choice: all quotes when that flag is set, otherwise the
            // between-dates entry. The pickers keep their own defaults while ProjectStartDate is
            // still DateTime.MinValue.
            if (CommonShared.DisplayAllQuotes)
            {
                ddlFilter.SelectedIndex = 0;
            }
            else
            {
                // Changing the selection here also runs ddlFilter_SelectedIndexChanged, so the
                // pickers' enabled state matches the entry chosen.
                ddlFilter.SelectedValue = BetweenDates;
                if (CommonShared.ProjectStartDate != DateTime.MinValue)
                {
                    dtpFrom.Value = CommonShared.ProjectStartDate;
                    dtpTo.Value = CommonShared.ProjectEndDate;
                }
            }
        }

        private void ddlFilter_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            // The null test matters because Convert.ToInt32(null) returns 0, which equals
            // BetweenDates and would otherwise enable the pickers with nothing selected.
            bool bBetweenDates = ddlFilter.SelectedValue != null && Convert.ToInt32(ddlFilter.SelectedValue) == BetweenDates;
            dtpFrom.Enabled = bBetweenDates;
            dtpTo.Enabled = bBetweenDates;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // With nothing selected this yields 0, the BetweenDates value.
            int iOption = Convert.ToInt32(ddlFilter.SelectedValue);
            CommonShared.DisplayAllQuotes = iOption == (int)CommonShared.FilterProjectOption.Allquotes;
            // Each option maps to a frequency and an anchor date: Last month is the monthly range
            // of the date one month back, and Last 2 months and Last 6 months both pass a
            // quarterly frequency, anchored two and six months back.
            if (iOption == (int)CommonShared.FilterProjectOption.Today)
                CommonBL.GetRange(CommonShared.FrequencyType.Daily, DateTime.Now);
            else if (iOption == (int)CommonShared.FilterProjectOption.ThisWeek)
                CommonBL.GetRange(CommonShared.FrequencyType.Weekly, DateTime.Now);
            else if (iOption == (int)CommonShared.FilterProjectOption.ThisMonth)
                CommonBL.GetRange(CommonShared.FrequencyType.Monthly, DateTime.Now);
            else if (iOption == (int)CommonShared.FilterProjectOption.LastMonth)
                CommonBL.GetRange(CommonShared.FrequencyType.Monthly, DateTime.Now.AddMonths(-1));
            else if (iOption == (int)CommonShared.FilterProjectOption.Last2Months)
                CommonBL.GetRange(CommonShared.FrequencyType.Quarterly, DateTime.Now.AddMonths(-2));
            else if (iOption == (int)CommonShared.FilterProjectOption.Last6Months)
                CommonBL.GetRange(CommonShared.FrequencyType.Quarterly, DateTime.Now.AddMonths(-6));
            else if (iOption == (int)CommonShared.FilterProjectOption.ThisYear)
                CommonBL.GetRange(CommonShared.FrequencyType.Yearly, DateTime.Now);
            else if (iOption == BetweenDates)
            {
                // Only whole days are compared, so the same day picked at different times passes,
                // and the stored bounds are cut to dates as well.
                if (dtpFrom.Value.Date > dtpTo.Value.Date)
                {
                    Telerik.WinControls.RadMessageBox.Show("The start date must not be after the end date.", CommonShared.AppTitle, System.Windows.Forms.MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
                    return;
                }
                CommonShared.ProjectStartDate = dtpFrom.Value.Date;
                CommonShared.ProjectEndDate = dtpTo.Value.Date;
            }

            // With no Project Manager open, only the shared state changes before the form closes.
            if (CommonAL.ProjectManager != null)
            {
                CommonAL.ProjectManager.BindGrid();
                CommonAL.ProjectManager.GridFocus();
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
