/*
 * Builds a one-row table for the flow curve, with one column per service condition that exists and
 * has a positive percent open and Cv, holding its formatted Cv, then a Tag column holding the tag
 * cut to MaxLength.
 */
#region

using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using BL.Common;
using Shared;
using Telerik.WinControls.UI;
using UOMConversion;

#endregion

namespace BL.CPQ
{
    public partial class LineItemBL : BaseBL, ILineItemBL
    {
        private DataTable GetFlowCurveData()
        {
            var percentTable = new DataTable();

            // Column names end with the condition's index, not a running count: if conditions 0
            // and 2 qualify, the columns are "...#0", "...#2", then "Tag".
            for (int i = 0; i < CommonShared.MaxServiceConditions; i++)
            {
                if ((ServiceConditions[i].ServiceConditionExist) &&
                    (Convert.ToDouble(ServiceConditions[i].PercentOpen.value) > 0) &&
                    (Convert.ToDouble(ServiceConditions[i].Cv) > 0))
                {
                    percentTable.Columns.Add
                        (CommonShared.GetString(CommonShared.CurrentLanguage, (int)ResourceStrings.TB_ERRMSG_PERCENTOPEN) +
                         "#" + i);
                }
            }
            percentTable.Columns.Add("Tag");
            DataRow percentRow = percentTable.NewRow();
            for (int i = 0; i < CommonShared.MaxServiceConditions; i++)
            {
                // This filter must match the one above, or the row would write to a column that
                // was never added.
                if ((ServiceConditions[i].ServiceConditionExist) &&
                    (Convert.ToDouble(ServiceConditions[i].PercentOpen.value) > 0) &&
                    (Convert.ToDouble(ServiceConditions[i].Cv) > 0))
                {
                    percentRow[CommonShared.GetString(CommonShared.CurrentLanguage,
                               (int)ResourceStrings.TB_ERRMSG_PERCENTOPEN) + "#" + i] =
                        SetCvStrokeFormat(Convert.ToDouble(ServiceConditions[i].Cv));
                }
            }
            // Tag is set after the row is added, and the value still lands in this same row.
            percentTable.Rows.Add(percentRow);
            string tagName = Tag;
            // A tag longer than MaxLength keeps only its first MaxLength characters.
            if (tagName.Length > MaxLength)
            {
                tagName = tagName.Substring(0, MaxLength);
                percentRow["Tag"] = tagName;
            }
            else
            {
                percentRow["Tag"] = tagName;
            }
            return percentTable;
        }

    }
}
