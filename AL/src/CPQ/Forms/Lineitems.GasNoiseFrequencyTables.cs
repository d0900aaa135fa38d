using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BL.CPQ;
using Shared;

using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using AL.Common;


namespace AL.CPQ.Forms
{
    public partial class Lineitems : MDIChild
    {
        #region newnoise444




        /// <summary>
        /// Builds eight band tables (Lpi, EtaS, Gx, Gy, TL, Lpe1m, LpiR, LpiS) with one string
        /// column per active service condition and nine rows, one per frequency band. It then
        /// parses the values back into the condition records. All eight tables are rebuilt on every
        /// call, so earlier columns and rows never carry over. With no active conditions the tables
        /// stay empty and the copy-back step is skipped.
        /// </summary>
        private void FillNoiseFrequncyTables_Gas()
        {
            // New DataTable objects replace the old ones instead of emptying them, so anything
            // still holding a reference to a previous table keeps its old contents.
            LineItemBL.ServiceConditions.dtLpi_fi = new System.Data.DataTable();
            // None of the eight tables is added to a DataSet, so a column name only has to be
            // unique within its own table. All eight receive the same names in the same order.
            LineItemBL.ServiceConditions.dtEtaS_fi = new System.Data.DataTable();
            LineItemBL.ServiceConditions.dtGx_fi = new System.Data.DataTable();
            LineItemBL.ServiceConditions.dtGy_fi = new System.Data.DataTable();
            LineItemBL.ServiceConditions.dtTL_fi = new System.Data.DataTable();
            LineItemBL.ServiceConditions.dtLpe1m_fi = new System.Data.DataTable();
            LineItemBL.ServiceConditions.dtLpiR_fi = new System.Data.DataTable();
            LineItemBL.ServiceConditions.dtLpiS_fi = new System.Data.DataTable();


            // The chart set is replaced here with a new, empty one; this method adds nothing to
            // it.
            LineItemBL.ServiceConditions.dsCharts = new DataSet();

            // These tables were just created and hold no rows yet, so the Clear calls change
            // nothing.
            LineItemBL.ServiceConditions.dtLpi_fi.Clear();
            LineItemBL.ServiceConditions.dtEtaS_fi.Clear();
            LineItemBL.ServiceConditions.dtGx_fi.Clear();
            LineItemBL.ServiceConditions.dtGy_fi.Clear();
            LineItemBL.ServiceConditions.dtTL_fi.Clear();
            LineItemBL.ServiceConditions.dtLpe1m_fi.Clear();
            LineItemBL.ServiceConditions.dtLpiR_fi.Clear();
            LineItemBL.ServiceConditions.dtLpiS_fi.Clear();
            LineItemBL.ServiceConditions.dsCharts.Clear();
            // Starts at -1 so that the first increment gives 0. After each column is added,
            // colCount is the zero-based position of that new column in all eight tables.
            int colCount = -1;
            // j runs from 2 to MaxServiceConditions + 1, so j - 2 is the zero-based condition slot
            // and j - 1 is the one-based case number used by the switch below.
            for (int j = 2; j < CommonShared.MaxServiceConditions + 2; j++)
            {
                // Slots whose ServiceConditionExist is false add no column and leave colCount
                // unchanged, so the columns are packed. Example: with slots 0 and 2 active, the
                // tables get column 0 "Min" and column 1 "Max", and colCount ends at 1. Inactive
                // slots are not renamed either.
                if (LineItemBL.ServiceConditions[j - 2].ServiceConditionExist)
                {
                    #region FillTables

                    // The band values below are read from this slot's own record, slot j - 2.
                    int index = j - 2;

                    // The case number maps to a column name: 1 "Min", 2 "Norm", 3 "Max", 4
                    // "Other", and 5 to 10 "Other1" to "Other6". A slot whose case number is above
                    // 10 keeps whatever name it already had.
                    switch (j - 1)
                    {
                        // For j = 2 the switch value is 1, so slot 0 gets the name Min, and each
                        // later case names the next slot.
                        case 1:
                            {
                                // The name is stored on the condition record itself, so it
                                // outlives the tables.
                                LineItemBL.ServiceConditions[j - 2].ServiceCondNameForNoise = "Min";
                                break;
                            }
                        case 2:
                            {
                                LineItemBL.ServiceConditions[j - 2].ServiceCondNameForNoise = "Norm";
                                break;
                            }
                        case 3:
                            {
                                LineItemBL.ServiceConditions[j - 2].ServiceCondNameForNoise = "Max";
                                break;
                            }
                        case 4:
                            {
                                LineItemBL.ServiceConditions[j - 2].ServiceCondNameForNoise = "Other";
                                break;
                            }
                        // Cases 5 to 10 cover slots 4 to 9. With MaxServiceConditions of 10 or
                        // less, every active slot gets one of these ten distinct names.
                        case 5:
                            {
                                LineItemBL.ServiceConditions[j - 2].ServiceCondNameForNoise = "Other1";
                                break;
                            }
                        case 6:
                            {
                                LineItemBL.ServiceConditions[j - 2].ServiceCondNameForNoise = "Other2";
                                break;
                            }
                        case 7:
                            {
                                LineItemBL.ServiceConditions[j - 2].ServiceCondNameForNoise = "Other3";
                                break;
                            }
                        case 8:
                            {
                                LineItemBL.ServiceConditions[j - 2].ServiceCondNameForNoise = "Other4";
                                break;
                            }
                        case 9:
                            {
                                LineItemBL.ServiceConditions[j - 2].ServiceCondNameForNoise = "Other5";
                                break;
                            }
                        case 10:
                            {
                                LineItemBL.ServiceConditions[j - 2].ServiceCondNameForNoise = "Other6";
                                break;
                            }

                    }
                    // A column is added only when the slot has a non-empty name. Every name must
                    // differ from the columns already added, because DataColumnCollection.Add
                    // throws DuplicateNameException for a repeated name.
                    if (LineItemBL.ServiceConditions[j - 2].ServiceCondNameForNoise != null && LineItemBL.ServiceConditions[j - 2].ServiceCondNameForNoise != String.Empty)
                    {
                        LineItemBL.ServiceConditions.dtLpi_fi.Columns.Add(LineItemBL.ServiceConditions[j - 2].ServiceCondNameForNoise);
                        // Adding the name to all eight tables in one step keeps their column
                        // counts equal, so colCount is a valid position in each table.
                        LineItemBL.ServiceConditions.dtEtaS_fi.Columns.Add(LineItemBL.ServiceConditions[j - 2].ServiceCondNameForNoise);
                        LineItemBL.ServiceConditions.dtGx_fi.Columns.Add(LineItemBL.ServiceConditions[j - 2].ServiceCondNameForNoise);
                        LineItemBL.ServiceConditions.dtGy_fi.Columns.Add(LineItemBL.ServiceConditions[j - 2].ServiceCondNameForNoise);
                        LineItemBL.ServiceConditions.dtTL_fi.Columns.Add(LineItemBL.ServiceConditions[j - 2].ServiceCondNameForNoise);
                        LineItemBL.ServiceConditions.dtLpe1m_fi.Columns.Add(LineItemBL.ServiceConditions[j - 2].ServiceCondNameForNoise);
                        LineItemBL.ServiceConditions.dtLpiR_fi.Columns.Add(LineItemBL.ServiceConditions[j - 2].ServiceCondNameForNoise);
                        LineItemBL.ServiceConditions.dtLpiS_fi.Columns.Add(LineItemBL.ServiceConditions[j - 2].ServiceCondNameForNoise);
                        // This must run after the columns are added and before the writes below,
                        // which use colCount as the column position.
                        colCount++;

                        // The first column added appends nine rows to each table, which start out
                        // null. The writes below address rows 0 to 8 only.
                        for (int ij = LineItemBL.ServiceConditions.dtLpi_fi.Rows.Count; ij <= 8; ij++)
                        {
                            // Example: for the first named slot Rows.Count is 0, so this loop adds
                            // rows 0 to 8. For every later slot Rows.Count is already 9 and no row
                            // is added. Rows created while a table has one column get DBNull in
                            // columns added later, until those cells are written just below.
                            DataRow row = LineItemBL.ServiceConditions.dtLpi_fi.NewRow();
                            DataRow row1 = LineItemBL.ServiceConditions.dtEtaS_fi.NewRow();
                            DataRow row2 = LineItemBL.ServiceConditions.dtGx_fi.NewRow();
                            DataRow row3 = LineItemBL.ServiceConditions.dtGy_fi.NewRow();
                            DataRow row4 = LineItemBL.ServiceConditions.dtTL_fi.NewRow();
                            DataRow row5 = LineItemBL.ServiceConditions.dtLpe1m_fi.NewRow();
                            DataRow row6 = LineItemBL.ServiceConditions.dtLpiR_fi.NewRow();
                            DataRow row7 = LineItemBL.ServiceConditions.dtLpiS_fi.NewRow();
                            // A row from NewRow does not belong to the table until Rows.Add runs,
                            // and Rows[k] in the writes below covers only added rows.
                            LineItemBL.ServiceConditions.dtLpi_fi.Rows.Add(row);
                            LineItemBL.ServiceConditions.dtEtaS_fi.Rows.Add(row1);
                            LineItemBL.ServiceConditions.dtGx_fi.Rows.Add(row2);
                            LineItemBL.ServiceConditions.dtGy_fi.Rows.Add(row3);
                            LineItemBL.ServiceConditions.dtTL_fi.Rows.Add(row4);
                            LineItemBL.ServiceConditions.dtLpe1m_fi.Rows.Add(row5);
                            LineItemBL.ServiceConditions.dtLpiR_fi.Rows.Add(row6);
                            // Every pass adds the same number of rows to each table, so all eight
                            // stay at nine rows.
                            LineItemBL.ServiceConditions.dtLpiS_fi.Rows.Add(row7);
                        }

                        // Rows 0 to 8 hold bands Fi1 to Fi9 in order. Each write fills the cell at
                        // the current colCount column. Convert.ToString formats the double with
                        // the current culture.
                        LineItemBL.ServiceConditions.dtLpi_fi.Rows[0][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].LpiFi1);
                        // Example: with colCount 1, LpiFi2 goes to row 1, column 1, beside the
                        // first column's LpiFi2 in column 0.
                        LineItemBL.ServiceConditions.dtLpi_fi.Rows[1][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].LpiFi2);
                        LineItemBL.ServiceConditions.dtLpi_fi.Rows[2][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].LpiFi3);
                        LineItemBL.ServiceConditions.dtLpi_fi.Rows[3][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].LpiFi4);
                        LineItemBL.ServiceConditions.dtLpi_fi.Rows[4][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].LpiFi5);
                        LineItemBL.ServiceConditions.dtLpi_fi.Rows[5][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].LpiFi6);
                        LineItemBL.ServiceConditions.dtLpi_fi.Rows[6][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].LpiFi7);
                        LineItemBL.ServiceConditions.dtLpi_fi.Rows[7][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].LpiFi8);
                        // Fi9 in row 8 is the last band and matches the row loop's upper bound of
                        // 8. A tenth band would need that bound, these writes and the copy-back
                        // reads to change together.
                        LineItemBL.ServiceConditions.dtLpi_fi.Rows[8][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].LpiFi9);
                        // The EtaS table follows the same row-per-band layout as the Lpi table.
                        LineItemBL.ServiceConditions.dtEtaS_fi.Rows[0][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].EtaSFi1);
                        // index equals j - 2, so column colCount of every table holds values from
                        // the same slot.
                        LineItemBL.ServiceConditions.dtEtaS_fi.Rows[1][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].EtaSFi2);
                        LineItemBL.ServiceConditions.dtEtaS_fi.Rows[2][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].EtaSFi3);
                        LineItemBL.ServiceConditions.dtEtaS_fi.Rows[3][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].EtaSFi4);
                        LineItemBL.ServiceConditions.dtEtaS_fi.Rows[4][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].EtaSFi5);
                        LineItemBL.ServiceConditions.dtEtaS_fi.Rows[5][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].EtaSFi6);
                        LineItemBL.ServiceConditions.dtEtaS_fi.Rows[6][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].EtaSFi7);
                        LineItemBL.ServiceConditions.dtEtaS_fi.Rows[7][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].EtaSFi8);
                        // Example: when slot 0 is the first active slot, its ninth EtaS band lands
                        // at row 8, column 0.
                        LineItemBL.ServiceConditions.dtEtaS_fi.Rows[8][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].EtaSFi9);
                        // The Gx table follows the same row-per-band layout.
                        LineItemBL.ServiceConditions.dtGx_fi.Rows[0][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].GxFi1);
                        // The tables are filled in the order Lpi, EtaS, Gx, Gy, TL, Lpe1m, LpiR,
                        // LpiS, the same order the copy-back uses, though no write here depends on
                        // another.
                        LineItemBL.ServiceConditions.dtGx_fi.Rows[1][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].GxFi2);
                        LineItemBL.ServiceConditions.dtGx_fi.Rows[2][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].GxFi3);
                        LineItemBL.ServiceConditions.dtGx_fi.Rows[3][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].GxFi4);
                        LineItemBL.ServiceConditions.dtGx_fi.Rows[4][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].GxFi5);
                        LineItemBL.ServiceConditions.dtGx_fi.Rows[5][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].GxFi6);
                        LineItemBL.ServiceConditions.dtGx_fi.Rows[6][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].GxFi7);
                        LineItemBL.ServiceConditions.dtGx_fi.Rows[7][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].GxFi8);
                        LineItemBL.ServiceConditions.dtGx_fi.Rows[8][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].GxFi9);
                        // The Gy table follows the same row-per-band layout.
                        LineItemBL.ServiceConditions.dtGy_fi.Rows[0][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].GyFi1);
                        // A band field holding 0 becomes the text "0" and parses back to 0, so
                        // unset bands come through the round trip as zeros.
                        LineItemBL.ServiceConditions.dtGy_fi.Rows[1][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].GyFi2);
                        LineItemBL.ServiceConditions.dtGy_fi.Rows[2][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].GyFi3);
                        LineItemBL.ServiceConditions.dtGy_fi.Rows[3][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].GyFi4);
                        LineItemBL.ServiceConditions.dtGy_fi.Rows[4][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].GyFi5);
                        LineItemBL.ServiceConditions.dtGy_fi.Rows[5][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].GyFi6);
                        LineItemBL.ServiceConditions.dtGy_fi.Rows[6][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].GyFi7);
                        LineItemBL.ServiceConditions.dtGy_fi.Rows[7][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].GyFi8);
                        LineItemBL.ServiceConditions.dtGy_fi.Rows[8][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].GyFi9);
                        // The TL table follows the same row-per-band layout.
                        LineItemBL.ServiceConditions.dtTL_fi.Rows[0][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].TLFi1);
                        LineItemBL.ServiceConditions.dtTL_fi.Rows[1][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].TLFi2);
                        LineItemBL.ServiceConditions.dtTL_fi.Rows[2][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].TLFi3);
                        LineItemBL.ServiceConditions.dtTL_fi.Rows[3][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].TLFi4);
                        LineItemBL.ServiceConditions.dtTL_fi.Rows[4][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].TLFi5);
                        LineItemBL.ServiceConditions.dtTL_fi.Rows[5][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].TLFi6);
                        LineItemBL.ServiceConditions.dtTL_fi.Rows[6][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].TLFi7);
                        LineItemBL.ServiceConditions.dtTL_fi.Rows[7][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].TLFi8);
                        // No value is checked before it is stored. Any double, negative ones
                        // included, is written as its text.
                        LineItemBL.ServiceConditions.dtTL_fi.Rows[8][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].TLFi9);
                        // The Lpe1m table follows the same row-per-band layout.
                        LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[0][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].Lpe1mFi1);
                        LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[1][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].Lpe1mFi2);
                        LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[2][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].Lpe1mFi3);
                        LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[3][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].Lpe1mFi4);
                        LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[4][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].Lpe1mFi5);
                        LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[5][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].Lpe1mFi6);
                        LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[6][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].Lpe1mFi7);
                        LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[7][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].Lpe1mFi8);
                        LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[8][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].Lpe1mFi9);
                        // The LpiR table follows the same row-per-band layout.
                        LineItemBL.ServiceConditions.dtLpiR_fi.Rows[0][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].LpiRFi1);
                        LineItemBL.ServiceConditions.dtLpiR_fi.Rows[1][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].LpiRFi2);
                        LineItemBL.ServiceConditions.dtLpiR_fi.Rows[2][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].LpiRFi3);
                        LineItemBL.ServiceConditions.dtLpiR_fi.Rows[3][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].LpiRFi4);
                        LineItemBL.ServiceConditions.dtLpiR_fi.Rows[4][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].LpiRFi5);
                        LineItemBL.ServiceConditions.dtLpiR_fi.Rows[5][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].LpiRFi6);
                        LineItemBL.ServiceConditions.dtLpiR_fi.Rows[6][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].LpiRFi7);
                        LineItemBL.ServiceConditions.dtLpiR_fi.Rows[7][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].LpiRFi8);
                        LineItemBL.ServiceConditions.dtLpiR_fi.Rows[8][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].LpiRFi9);
                        // The LpiS table follows the same row-per-band layout.
                        LineItemBL.ServiceConditions.dtLpiS_fi.Rows[0][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].LpiSFi1);
                        LineItemBL.ServiceConditions.dtLpiS_fi.Rows[1][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].LpiSFi2);
                        LineItemBL.ServiceConditions.dtLpiS_fi.Rows[2][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].LpiSFi3);
                        LineItemBL.ServiceConditions.dtLpiS_fi.Rows[3][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].LpiSFi4);
                        LineItemBL.ServiceConditions.dtLpiS_fi.Rows[4][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].LpiSFi5);
                        LineItemBL.ServiceConditions.dtLpiS_fi.Rows[5][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].LpiSFi6);
                        LineItemBL.ServiceConditions.dtLpiS_fi.Rows[6][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].LpiSFi7);
                        LineItemBL.ServiceConditions.dtLpiS_fi.Rows[7][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].LpiSFi8);
                        // After the LpiS writes, column colCount is complete in all eight tables,
                        // and only then is the next slot considered.
                        LineItemBL.ServiceConditions.dtLpiS_fi.Rows[8][colCount] = Convert.ToString(LineItemBL.ServiceConditions[index].LpiSFi9);
                    }
                    #endregion
                }
            }
            // The copy-back step reads all eight tables by the column layout of dtLpi_fi. This
            // relies on the eight tables always being given the same columns in the same order,
            // which the loop above does.
            if (LineItemBL.ServiceConditions.dtLpi_fi != null && LineItemBL.ServiceConditions.dtLpi_fi.Columns.Count > 0)
            {
                // col starts at 0 but is always overwritten by SetconditionNumber before it is
                // used.
                int col = 0;
                // The column position i in the tables is not the condition slot. The slot comes
                // from the column name, so a reordered or renamed column would send its values to
                // a different condition.
                for (int i = 0; i < LineItemBL.ServiceConditions.dtLpi_fi.Columns.Count; i++)
                {
                    // The slot returned for the name must be a valid index into ServiceConditions,
                    // because it is used straight away as an indexer argument.
                    col = SetconditionNumber(LineItemBL.ServiceConditions.dtLpi_fi.Columns[i].ColumnName);
                    // Writes the column name back so that the condition's noise name matches the
                    // table column its values came from.
                    LineItemBL.ServiceConditions[col].ServiceCondNameForNoise = LineItemBL.ServiceConditions.dtLpi_fi.Columns[i].ColumnName;
                    LineItemBL.ServiceConditions[col].LpiFi1 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpi_fi.Rows[0][i]);
                    LineItemBL.ServiceConditions[col].LpiFi2 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpi_fi.Rows[1][i]);
                    LineItemBL.ServiceConditions[col].LpiFi3 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpi_fi.Rows[2][i]);
                    LineItemBL.ServiceConditions[col].LpiFi4 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpi_fi.Rows[3][i]);
                    LineItemBL.ServiceConditions[col].LpiFi5 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpi_fi.Rows[4][i]);
                    LineItemBL.ServiceConditions[col].LpiFi6 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpi_fi.Rows[5][i]);
                    LineItemBL.ServiceConditions[col].LpiFi7 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpi_fi.Rows[6][i]);
                    LineItemBL.ServiceConditions[col].LpiFi8 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpi_fi.Rows[7][i]);
                    // When the name maps back to the slot the column was filled from, the values
                    // assigned here are that slot's own values after a round trip through text.
                    LineItemBL.ServiceConditions[col].LpiFi9 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpi_fi.Rows[8][i]);
                    // The EtaS values are copied back with the same row-to-band mapping: row 0 is
                    // Fi1 through row 8 is Fi9.
                    LineItemBL.ServiceConditions[col].EtaSFi1 = Convert.ToDouble(LineItemBL.ServiceConditions.dtEtaS_fi.Rows[0][i]);
                    LineItemBL.ServiceConditions[col].EtaSFi2 = Convert.ToDouble(LineItemBL.ServiceConditions.dtEtaS_fi.Rows[1][i]);
                    LineItemBL.ServiceConditions[col].EtaSFi3 = Convert.ToDouble(LineItemBL.ServiceConditions.dtEtaS_fi.Rows[2][i]);
                    LineItemBL.ServiceConditions[col].EtaSFi4 = Convert.ToDouble(LineItemBL.ServiceConditions.dtEtaS_fi.Rows[3][i]);
                    LineItemBL.ServiceConditions[col].EtaSFi5 = Convert.ToDouble(LineItemBL.ServiceConditions.dtEtaS_fi.Rows[4][i]);
                    LineItemBL.ServiceConditions[col].EtaSFi6 = Convert.ToDouble(LineItemBL.ServiceConditions.dtEtaS_fi.Rows[5][i]);
                    LineItemBL.ServiceConditions[col].EtaSFi7 = Convert.ToDouble(LineItemBL.ServiceConditions.dtEtaS_fi.Rows[6][i]);
                    LineItemBL.ServiceConditions[col].EtaSFi8 = Convert.ToDouble(LineItemBL.ServiceConditions.dtEtaS_fi.Rows[7][i]);
                    LineItemBL.ServiceConditions[col].EtaSFi9 = Convert.ToDouble(LineItemBL.ServiceConditions.dtEtaS_fi.Rows[8][i]);
                    // The Gx values are copied back with the same row-to-band mapping.
                    LineItemBL.ServiceConditions[col].GxFi1 = Convert.ToDouble(LineItemBL.ServiceConditions.dtGx_fi.Rows[0][i]);
                    // Example: if column 1 is named Max and SetconditionNumber gives 2 for Max,
                    // slot 2's GxFi2 is set from row 1, column 1 of dtGx_fi.
                    LineItemBL.ServiceConditions[col].GxFi2 = Convert.ToDouble(LineItemBL.ServiceConditions.dtGx_fi.Rows[1][i]);
                    LineItemBL.ServiceConditions[col].GxFi3 = Convert.ToDouble(LineItemBL.ServiceConditions.dtGx_fi.Rows[2][i]);
                    LineItemBL.ServiceConditions[col].GxFi4 = Convert.ToDouble(LineItemBL.ServiceConditions.dtGx_fi.Rows[3][i]);
                    LineItemBL.ServiceConditions[col].GxFi5 = Convert.ToDouble(LineItemBL.ServiceConditions.dtGx_fi.Rows[4][i]);
                    LineItemBL.ServiceConditions[col].GxFi6 = Convert.ToDouble(LineItemBL.ServiceConditions.dtGx_fi.Rows[5][i]);
                    LineItemBL.ServiceConditions[col].GxFi7 = Convert.ToDouble(LineItemBL.ServiceConditions.dtGx_fi.Rows[6][i]);
                    LineItemBL.ServiceConditions[col].GxFi8 = Convert.ToDouble(LineItemBL.ServiceConditions.dtGx_fi.Rows[7][i]);
                    LineItemBL.ServiceConditions[col].GxFi9 = Convert.ToDouble(LineItemBL.ServiceConditions.dtGx_fi.Rows[8][i]);
                    // The Gy values are copied back with the same row-to-band mapping.
                    LineItemBL.ServiceConditions[col].GyFi1 = Convert.ToDouble(LineItemBL.ServiceConditions.dtGy_fi.Rows[0][i]);
                    LineItemBL.ServiceConditions[col].GyFi2 = Convert.ToDouble(LineItemBL.ServiceConditions.dtGy_fi.Rows[1][i]);
                    LineItemBL.ServiceConditions[col].GyFi3 = Convert.ToDouble(LineItemBL.ServiceConditions.dtGy_fi.Rows[2][i]);
                    LineItemBL.ServiceConditions[col].GyFi4 = Convert.ToDouble(LineItemBL.ServiceConditions.dtGy_fi.Rows[3][i]);
                    LineItemBL.ServiceConditions[col].GyFi5 = Convert.ToDouble(LineItemBL.ServiceConditions.dtGy_fi.Rows[4][i]);
                    LineItemBL.ServiceConditions[col].GyFi6 = Convert.ToDouble(LineItemBL.ServiceConditions.dtGy_fi.Rows[5][i]);
                    LineItemBL.ServiceConditions[col].GyFi7 = Convert.ToDouble(LineItemBL.ServiceConditions.dtGy_fi.Rows[6][i]);
                    LineItemBL.ServiceConditions[col].GyFi8 = Convert.ToDouble(LineItemBL.ServiceConditions.dtGy_fi.Rows[7][i]);
                    LineItemBL.ServiceConditions[col].GyFi9 = Convert.ToDouble(LineItemBL.ServiceConditions.dtGy_fi.Rows[8][i]);
                    // The TL values are copied back with the same row-to-band mapping.
                    LineItemBL.ServiceConditions[col].TLFi1 = Convert.ToDouble(LineItemBL.ServiceConditions.dtTL_fi.Rows[0][i]);
                    LineItemBL.ServiceConditions[col].TLFi2 = Convert.ToDouble(LineItemBL.ServiceConditions.dtTL_fi.Rows[1][i]);
                    LineItemBL.ServiceConditions[col].TLFi3 = Convert.ToDouble(LineItemBL.ServiceConditions.dtTL_fi.Rows[2][i]);
                    LineItemBL.ServiceConditions[col].TLFi4 = Convert.ToDouble(LineItemBL.ServiceConditions.dtTL_fi.Rows[3][i]);
                    LineItemBL.ServiceConditions[col].TLFi5 = Convert.ToDouble(LineItemBL.ServiceConditions.dtTL_fi.Rows[4][i]);
                    LineItemBL.ServiceConditions[col].TLFi6 = Convert.ToDouble(LineItemBL.ServiceConditions.dtTL_fi.Rows[5][i]);
                    LineItemBL.ServiceConditions[col].TLFi7 = Convert.ToDouble(LineItemBL.ServiceConditions.dtTL_fi.Rows[6][i]);
                    LineItemBL.ServiceConditions[col].TLFi8 = Convert.ToDouble(LineItemBL.ServiceConditions.dtTL_fi.Rows[7][i]);
                    LineItemBL.ServiceConditions[col].TLFi9 = Convert.ToDouble(LineItemBL.ServiceConditions.dtTL_fi.Rows[8][i]);
                    // The Lpe1m values are copied back with the same row-to-band mapping.
                    LineItemBL.ServiceConditions[col].Lpe1mFi1 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[0][i]);
                    LineItemBL.ServiceConditions[col].Lpe1mFi2 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[1][i]);
                    LineItemBL.ServiceConditions[col].Lpe1mFi3 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[2][i]);
                    LineItemBL.ServiceConditions[col].Lpe1mFi4 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[3][i]);
                    LineItemBL.ServiceConditions[col].Lpe1mFi5 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[4][i]);
                    LineItemBL.ServiceConditions[col].Lpe1mFi6 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[5][i]);
                    LineItemBL.ServiceConditions[col].Lpe1mFi7 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[6][i]);
                    LineItemBL.ServiceConditions[col].Lpe1mFi8 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[7][i]);
                    LineItemBL.ServiceConditions[col].Lpe1mFi9 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[8][i]);
                    // The LpiR values are copied back with the same row-to-band mapping.
                    LineItemBL.ServiceConditions[col].LpiRFi1 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpiR_fi.Rows[0][i]);
                    LineItemBL.ServiceConditions[col].LpiRFi2 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpiR_fi.Rows[1][i]);
                    LineItemBL.ServiceConditions[col].LpiRFi3 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpiR_fi.Rows[2][i]);
                    LineItemBL.ServiceConditions[col].LpiRFi4 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpiR_fi.Rows[3][i]);
                    LineItemBL.ServiceConditions[col].LpiRFi5 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpiR_fi.Rows[4][i]);
                    LineItemBL.ServiceConditions[col].LpiRFi6 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpiR_fi.Rows[5][i]);
                    LineItemBL.ServiceConditions[col].LpiRFi7 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpiR_fi.Rows[6][i]);
                    LineItemBL.ServiceConditions[col].LpiRFi8 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpiR_fi.Rows[7][i]);
                    LineItemBL.ServiceConditions[col].LpiRFi9 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpiR_fi.Rows[8][i]);
                    // The LpiS values are copied back with the same row-to-band mapping.
                    LineItemBL.ServiceConditions[col].LpiSFi1 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpiS_fi.Rows[0][i]);
                    LineItemBL.ServiceConditions[col].LpiSFi2 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpiS_fi.Rows[1][i]);
                    LineItemBL.ServiceConditions[col].LpiSFi3 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpiS_fi.Rows[2][i]);
                    LineItemBL.ServiceConditions[col].LpiSFi4 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpiS_fi.Rows[3][i]);
                    LineItemBL.ServiceConditions[col].LpiSFi5 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpiS_fi.Rows[4][i]);
                    LineItemBL.ServiceConditions[col].LpiSFi6 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpiS_fi.Rows[5][i]);
                    LineItemBL.ServiceConditions[col].LpiSFi7 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpiS_fi.Rows[6][i]);
                    LineItemBL.ServiceConditions[col].LpiSFi8 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpiS_fi.Rows[7][i]);
                    // Slots that produced no column keep their band fields exactly as they were,
                    // because this pass touches only slots named by a column.
                    LineItemBL.ServiceConditions[col].LpiSFi9 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpiS_fi.Rows[8][i]);
                }
            }
        }


        #endregion
    }
}
