/*
 * Exposes reference-data lookups as static methods that pass their arguments straight to RefDataDL
 * and return its DataTable unchanged, alongside three static boolean flags. Because the flags are
 * static, every LineItemBL instance and caller shares one value, so a set affects all readers
 * until it is set again.
 */
using System.Data.SqlClient;
using Shared;
using System.Data;
using Telerik.WinControls.UI;
using Microsoft.Office.Interop;
using Microsoft.Office.Interop.Excel;
using System.Linq.Expressions;
using BL.Common;
using DL.CPQ;
using DataTable = System.Data.DataTable;

namespace BL.CPQ
{
    public partial class LineItemBL : BaseBL, Shared.ILineItemBL
    {
        public static DataTable GetUserDepartment(int LogInUserID)
        {
            return RefDataDL.GetUserDepartment(LogInUserID);
        }
        /// <summary>
        /// Static auto-property that starts false and keeps its last set value for the life of the
        /// process.
        /// </summary>
        public static bool IsCalculationSheet
        {
            get;
            set;
        }
        public static DataTable getDirectoryData(string ProjectGUID, int UserID, int ProjectRevNo)
        {
            return RefDataDL.getDirectoryData(ProjectGUID, UserID, ProjectRevNo);
        }
        public static DataTable GetCustomerShortName(int customerID)
        {
            return RefDataDL.GetShortname(customerID);
        }
        public static DataTable GetItemNumber(string ItemNo, string ProjectGUID, int UserID, int ProjectRevNo)
        {
            return RefDataDL.GetItemNumber(ItemNo, ProjectGUID, UserID, ProjectRevNo);
        }
        public static bool Is3WayValve
        {
            get;
            set;
        }
        public static bool CopytoOtherProject
        {
            get;
            set;
        }
    }
}
