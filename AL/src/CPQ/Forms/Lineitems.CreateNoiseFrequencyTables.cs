/*
 * Resets the shared noise-frequency tables and chart dataset on LineItemBL.ServiceConditions to
 * fresh, empty objects.
 */
using System.Data;
using System.Windows.Forms;
using BL;
using Microsoft.Reporting.WinForms;
using Shared;
using Telerik.WinControls.UI;
using BL.CPQ;


namespace AL.CPQ.Forms
{
    public partial class Lineitems : AL.Common.MDIChild
    {

        #region creating table for frequency

        /// <summary>
        /// Each assignment drops the reference to the previous table, so earlier rows are no longer
        /// reachable through these members; the new tables have no columns, so columns must be
        /// defined before rows are added.
        /// </summary>
        private void CreateNoiseFrequencyTables()
        {
            LineItemBL.ServiceConditions.dtLpi_fi = new System.Data.DataTable();
            LineItemBL.ServiceConditions.dtEtaS_fi = new System.Data.DataTable();
            LineItemBL.ServiceConditions.dtGx_fi = new System.Data.DataTable();
            LineItemBL.ServiceConditions.dtGy_fi = new System.Data.DataTable();
            LineItemBL.ServiceConditions.dtTL_fi = new System.Data.DataTable();
            LineItemBL.ServiceConditions.dtLpe1m_fi = new System.Data.DataTable();
            LineItemBL.ServiceConditions.dtLpiR_fi = new System.Data.DataTable();
            LineItemBL.ServiceConditions.dtLpiS_fi = new System.Data.DataTable();
            // Replacing the dataset also drops any tables previously added to it.
            LineItemBL.ServiceConditions.dsCharts = new System.Data.DataSet();
        }
        #endregion
    }
}
