/*
 * Loads unit-of-measure rows through CsUnitValueInputDL and turns them into lists of these
 * objects, or looks up one unit's description for a category; the instance properties simply hold
 * one row's values.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DL.Common;
using Shared;

namespace BL.Common
{
    public class CsUnitValueInputBL : BaseBL
    {
        private string category;
        private string unit;
        private int uom;
        private int unitid;

        public int Unitid
        {
            get { return unitid; }
            set { unitid = value; }
        }

        public int Uom
        {
            get { return uom; }
            set { uom = value; }
        }

        public string Unit
        {
            get { return unit; }
            set { unit = value; }
        }
        public string Category
        {
            get { return category; }
            set { category = value; }
        }

        /// <summary>
        /// Creates one object per data row, in row order; an empty list comes back when the query
        /// yields no rows, and Uom is never filled here.
        /// </summary>
        public List<CsUnitValueInputBL> GetUnitData(Enum Category, int systemUnit)
        {
            List<CsUnitValueInputBL> oCsUnitValueInputBLList = new List<CsUnitValueInputBL>();
            CsUnitValueInputDL oCsUnitValueInputDL = new CsUnitValueInputDL();
            oCsUnitValueInputDL.GetUnitData(Category, systemUnit);

            for (int iRow = 0; iRow < oCsUnitValueInputDL.RowCount; iRow++)
            {

                CsUnitValueInputBL oCsUnitValueInputBL = new CsUnitValueInputBL();
                oCsUnitValueInputBL.Unitid = Convert.ToInt32(oCsUnitValueInputDL[iRow, "UnitId"]);
                // The unit text is the resource string looked up by the row's UnitId, trimmed,
                // while Category is copied as stored.
                oCsUnitValueInputBL.Unit = CommonShared.GetString(Convert.ToInt32(oCsUnitValueInputDL[iRow, "UnitId"])).Trim();

                oCsUnitValueInputBL.Category = oCsUnitValueInputDL[iRow, "Category"].ToString();
                oCsUnitValueInputBLList.Add(oCsUnitValueInputBL);
            }
            return oCsUnitValueInputBLList;
        }

        public String GetSizingUnitDesc(Enum Category, int unitID)
        {
            CsUnitValueInputDL oCsUnitValueInputDL = new CsUnitValueInputDL();
            oCsUnitValueInputDL.GetSizingUnitDesc(Category, unitID);

            // Only the first row is read; no match gives an empty string rather than null.
            if (oCsUnitValueInputDL.RowCount > 0)
                return oCsUnitValueInputDL[0, "TempUnitDesc"].ToString();
            else
                return string.Empty;
        }
    }
}
