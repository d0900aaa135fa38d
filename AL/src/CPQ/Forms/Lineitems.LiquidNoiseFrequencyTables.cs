/*
 * Builds six text tables of per-frequency liquid noise values from the active service conditions
 * on LineItemBL.ServiceConditions, then reads those tables straight back into the same conditions.
 * The first pass walks the conditions in index order. It gives each active condition a fixed noise
 * name, adds that name as a column to every table, and writes nine values per quantity into rows 0
 * to 8 as strings. The second pass walks the columns, gets the target condition from each column
 * name through SetconditionNumber, and parses each cell back to double. The second pass depends on
 * the first having filled every cell of rows 0 to 8 in every column. The tables and the emptied
 * chart data set remain on ServiceConditions after the call returns.
 */
#region using

using BL.CPQ;
using System;
using System.Windows.Forms;
using DL;
using AL.Common;
using System.Data;
using Telerik.WinControls.UI;
using Shared;
using BL;
using DL.CPQ;
#endregion

namespace AL.CPQ.Forms
{
    public partial class Lineitems : MDIChild
    {
       
        /// <summary>
        /// Rebuilds the six per-frequency noise tables for liquid service from the active service
        /// conditions, then copies the table values back onto those conditions. Each table has one
        /// column per active condition and rows 0 to 8 for the nine frequency values Fi1 to Fi9.
        /// All six tables get columns in the same order, so a column index means the same condition
        /// in every table.
        /// </summary>
        private void FillNoiseFrequncyTables_Liquid()
        {
            // Fresh tables are created on every call, so columns from an earlier call never pile
            // up. The chart data set is reset at the same time.
            LineItemBL.ServiceConditions.dtLpi_fi = new DataTable();
            // Each table property on the shared ServiceConditions object is pointed at a new
            // table. A reference taken to an old table before this call still sees the old
            // contents, and this method never updates it again.
            LineItemBL.ServiceConditions.dtDeltaTL_fi = new DataTable();
            LineItemBL.ServiceConditions.dtfTurb_fi = new DataTable();
            LineItemBL.ServiceConditions.dtfCav_fi = new DataTable();
            LineItemBL.ServiceConditions.dtTL_fi = new DataTable();
            LineItemBL.ServiceConditions.dtLpe1m_fi = new DataTable();
            // The new DataSet starts with no tables, and nothing in this method adds one, so
            // dsCharts is empty when the method returns.
            LineItemBL.ServiceConditions.dsCharts = new DataSet();

            LineItemBL.ServiceConditions.dtLpi_fi.Clear();
            LineItemBL.ServiceConditions.dtDeltaTL_fi.Clear();
            LineItemBL.ServiceConditions.dtfTurb_fi.Clear();
            LineItemBL.ServiceConditions.dtfCav_fi.Clear();
            LineItemBL.ServiceConditions.dtTL_fi.Clear();
            LineItemBL.ServiceConditions.dtLpe1m_fi.Clear();
            LineItemBL.ServiceConditions.dsCharts.Clear();

            // Holds the column index of the condition being filled. It starts at -1 so the first
            // column added becomes index 0. It advances only when a column is really added, which
            // keeps it equal to the last column index even when conditions are skipped.
            int RowCount = -1;


            // The loop runs dummy from 2, so the condition index is dummy - 2 and the switch case
            // is dummy - 1. For example, dummy = 2 is index 0, case 1, named "Min".
            for (int dummy = 2; dummy < (CommonShared.MaxServiceConditions + 2); dummy++)
            {
                // Inactive conditions get no column, so they never appear in the tables and are
                // never written back.
                if ((LineItemBL.ServiceConditions[dummy - 2]).ServiceConditionExist == false) continue;
                // Only cases 1 to 10 set a name. For any higher index, the name keeps whatever
                // value it already had, and the null and empty checks below decide whether it gets
                // a column.
                switch (dummy - 1)
                {
                    // Case numbers are the condition index plus one, so index 0 is Min, 1 is Norm,
                    // 2 is Max and 3 to 9 are Other through Other6. The ten names are all
                    // different, so conditions 0 to 9 can never clash as column headers. Only
                    // active conditions reach this switch, so an inactive condition keeps whatever
                    // name it had before.
                    case 1: LineItemBL.ServiceConditions[dummy - 2].ServiceCondNameForNoise = "Min"; break;
                    case 2: LineItemBL.ServiceConditions[dummy - 2].ServiceCondNameForNoise = "Norm"; break;
                    case 3: LineItemBL.ServiceConditions[dummy - 2].ServiceCondNameForNoise = "Max"; break;
                    case 4: LineItemBL.ServiceConditions[dummy - 2].ServiceCondNameForNoise = "Other"; break;
                    case 5: LineItemBL.ServiceConditions[dummy - 2].ServiceCondNameForNoise = "Other1"; break;
                    case 6: LineItemBL.ServiceConditions[dummy - 2].ServiceCondNameForNoise = "Other2"; break;
                    case 7: LineItemBL.ServiceConditions[dummy - 2].ServiceCondNameForNoise = "Other3"; break;
                    case 8: LineItemBL.ServiceConditions[dummy - 2].ServiceCondNameForNoise = "Other4"; break;
                    case 9: LineItemBL.ServiceConditions[dummy - 2].ServiceCondNameForNoise = "Other5"; break;
                    // Index 9, reached when dummy is 11, is the last index named here. If
                    // MaxServiceConditions is 10 or less, every active condition gets its name
                    // from this switch.
                    case 10: LineItemBL.ServiceConditions[dummy - 2].ServiceCondNameForNoise = "Other6"; break;

                }
            
                // A condition without a name cannot become a column header, so it is left out of
                // all six tables.
                if (LineItemBL.ServiceConditions[dummy - 2].ServiceCondNameForNoise == null)
                    continue;
                // Only null and the exact empty string are rejected. A name made of spaces still
                // passes and becomes a column header.
                if (LineItemBL.ServiceConditions[dummy - 2].ServiceCondNameForNoise == string.Empty)
                    continue;

                // The name is the column header in all six tables. Names must be unique within a
                // table, because DataColumnCollection.Add throws on a duplicate name. The header
                // is also what maps the column back to its condition during write-back.
                LineItemBL.ServiceConditions.dtLpi_fi.Columns.Add(LineItemBL.ServiceConditions[dummy - 2].ServiceCondNameForNoise);
                // Columns.Add with only a name creates a string column, so every cell holds text
                // and the write-back has to parse it. Adding a column to a table that already has
                // rows puts DBNull in that column for every existing row, until the assignments
                // below overwrite it.
                LineItemBL.ServiceConditions.dtDeltaTL_fi.Columns.Add(LineItemBL.ServiceConditions[dummy - 2].ServiceCondNameForNoise);
                LineItemBL.ServiceConditions.dtfTurb_fi.Columns.Add(LineItemBL.ServiceConditions[dummy - 2].ServiceCondNameForNoise);
                LineItemBL.ServiceConditions.dtfCav_fi.Columns.Add(LineItemBL.ServiceConditions[dummy - 2].ServiceCondNameForNoise);
                LineItemBL.ServiceConditions.dtTL_fi.Columns.Add(LineItemBL.ServiceConditions[dummy - 2].ServiceCondNameForNoise);
                LineItemBL.ServiceConditions.dtLpe1m_fi.Columns.Add(LineItemBL.ServiceConditions[dummy - 2].ServiceCondNameForNoise);
                // The counter is raised after all six Add calls, so it equals the new column's
                // index in each table. Example: condition 0 is inactive and conditions 1 and 2 are
                // active. Norm is added first and moves RowCount from -1 to 0, then Max moves it
                // to 1.
                RowCount++;

                // The first pass appends nine empty rows to every table. The values below go into rows
                // 0 to 8 only, in the current column.
                for (int i = LineItemBL.ServiceConditions.dtLpi_fi.Rows.Count; i <= 8; i++)
                {
                    // The loop starts at dtLpi_fi's current row count. For the first column it
                    // runs nine times (i = 0 to 8). For later columns the count is already 9, so
                    // it does not run. The other five tables keep the same row count because rows
                    // are only ever added to all six in the same iteration.
                    DataRow drLpifi = LineItemBL.ServiceConditions.dtLpi_fi.NewRow();
                    DataRow drDeltaT = LineItemBL.ServiceConditions.dtDeltaTL_fi.NewRow();
                    DataRow drfTurb = LineItemBL.ServiceConditions.dtfTurb_fi.NewRow();
                    DataRow drfCav = LineItemBL.ServiceConditions.dtfCav_fi.NewRow();
                    DataRow drTL = LineItemBL.ServiceConditions.dtTL_fi.NewRow();
                    DataRow drLpe1m = LineItemBL.ServiceConditions.dtLpe1m_fi.NewRow();
                  
                    // Rows.Add is what attaches each row, because NewRow alone does not. Without
                    // it the table has no rows, and the Rows[0] to Rows[8] indexing below would
                    // throw.
                    LineItemBL.ServiceConditions.dtLpi_fi.Rows.Add(drLpifi);
                    LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows.Add(drDeltaT);
                    LineItemBL.ServiceConditions.dtfTurb_fi.Rows.Add(drfTurb);
                    LineItemBL.ServiceConditions.dtfCav_fi.Rows.Add(drfCav);
                    LineItemBL.ServiceConditions.dtTL_fi.Rows.Add(drTL);
                    LineItemBL.ServiceConditions.dtLpe1m_fi.Rows.Add(drLpe1m);
                  
                }
                LineItemBL.ServiceConditions.dtLpi_fi.Rows[0][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).LpiFi1);
                LineItemBL.ServiceConditions.dtLpi_fi.Rows[1][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).LpiFi2);
                LineItemBL.ServiceConditions.dtLpi_fi.Rows[2][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).LpiFi3);
                LineItemBL.ServiceConditions.dtLpi_fi.Rows[3][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).LpiFi4);
                LineItemBL.ServiceConditions.dtLpi_fi.Rows[4][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).LpiFi5);
                LineItemBL.ServiceConditions.dtLpi_fi.Rows[5][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).LpiFi6);
                LineItemBL.ServiceConditions.dtLpi_fi.Rows[6][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).LpiFi7);
                LineItemBL.ServiceConditions.dtLpi_fi.Rows[7][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).LpiFi8);
                LineItemBL.ServiceConditions.dtLpi_fi.Rows[8][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).LpiFi9);

                // The DeltaTL table is filled from the EtaS properties, and the write-back below
                // reads it into the same properties.
                LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[0][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).EtaSFi1);
                // Row r of dtDeltaTL_fi holds EtaSFi(r+1), from EtaSFi1 in row 0 to EtaSFi9 in row
                // 8. The write-back reads the rows in the same order.
                LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[1][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).EtaSFi2);
                LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[2][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).EtaSFi3);
                LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[3][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).EtaSFi4);
                LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[4][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).EtaSFi5);
                LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[5][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).EtaSFi6);
                LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[6][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).EtaSFi7);
                LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[7][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).EtaSFi8);
                LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[8][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).EtaSFi9);

                // The fTurb table holds the Gx values and the fCav table holds the Gy values. The
                // write-back uses the same pairing.
                LineItemBL.ServiceConditions.dtfTurb_fi.Rows[0][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).GxFi1);
                LineItemBL.ServiceConditions.dtfTurb_fi.Rows[1][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).GxFi2);
                LineItemBL.ServiceConditions.dtfTurb_fi.Rows[2][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).GxFi3);
                LineItemBL.ServiceConditions.dtfTurb_fi.Rows[3][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).GxFi4);
                LineItemBL.ServiceConditions.dtfTurb_fi.Rows[4][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).GxFi5);
                LineItemBL.ServiceConditions.dtfTurb_fi.Rows[5][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).GxFi6);
                LineItemBL.ServiceConditions.dtfTurb_fi.Rows[6][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).GxFi7);
                LineItemBL.ServiceConditions.dtfTurb_fi.Rows[7][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).GxFi8);
                LineItemBL.ServiceConditions.dtfTurb_fi.Rows[8][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).GxFi9);

                // This uses the same column index RowCount as the other tables. A cell at row r in
                // column RowCount belongs to the same condition in all six tables.
                LineItemBL.ServiceConditions.dtfCav_fi.Rows[0][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).GyFi1);
                LineItemBL.ServiceConditions.dtfCav_fi.Rows[1][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).GyFi2);
                LineItemBL.ServiceConditions.dtfCav_fi.Rows[2][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).GyFi3);
                LineItemBL.ServiceConditions.dtfCav_fi.Rows[3][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).GyFi4);
                LineItemBL.ServiceConditions.dtfCav_fi.Rows[4][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).GyFi5);
                LineItemBL.ServiceConditions.dtfCav_fi.Rows[5][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).GyFi6);
                LineItemBL.ServiceConditions.dtfCav_fi.Rows[6][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).GyFi7);
                LineItemBL.ServiceConditions.dtfCav_fi.Rows[7][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).GyFi8);
                LineItemBL.ServiceConditions.dtfCav_fi.Rows[8][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).GyFi9);

                // The TL table is separate from the DeltaTL table, and each keeps its own property
                // family, TL here and EtaS there, in both passes.
                LineItemBL.ServiceConditions.dtTL_fi.Rows[0][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).TLFi1);
                LineItemBL.ServiceConditions.dtTL_fi.Rows[1][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).TLFi2);
                LineItemBL.ServiceConditions.dtTL_fi.Rows[2][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).TLFi3);
                LineItemBL.ServiceConditions.dtTL_fi.Rows[3][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).TLFi4);
                LineItemBL.ServiceConditions.dtTL_fi.Rows[4][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).TLFi5);
                LineItemBL.ServiceConditions.dtTL_fi.Rows[5][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).TLFi6);
                LineItemBL.ServiceConditions.dtTL_fi.Rows[6][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).TLFi7);
                LineItemBL.ServiceConditions.dtTL_fi.Rows[7][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).TLFi8);
                LineItemBL.ServiceConditions.dtTL_fi.Rows[8][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).TLFi9);

                LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[0][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).Lpe1mFi1);
                LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[1][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).Lpe1mFi2);
                LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[2][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).Lpe1mFi3);
                LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[3][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).Lpe1mFi4);
                LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[4][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).Lpe1mFi5);
                LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[5][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).Lpe1mFi6);
                LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[6][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).Lpe1mFi7);
                LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[7][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).Lpe1mFi8);
                LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[8][RowCount] = Convert.ToString((LineItemBL.ServiceConditions[dummy - 2]).Lpe1mFi9);

            }

            // Copies every column back to its condition. The target index comes from the column
            // header, not from the column position, so columns that were skipped do not shift the
            // mapping.
            if (LineItemBL.ServiceConditions.dtLpi_fi != null)
            {
                // ConID is set again from the column name at the start of each column, before any
                // use, so the initial 0 is never used as an index.
                int ConID = 0;
                // With no active named conditions there are no columns, and nothing is written
                // back.
                if (LineItemBL.ServiceConditions.dtLpi_fi.Columns.Count > 0)
                {
                    // i is a column position shared by all six tables, because the first pass
                    // added the same columns in the same order to each. Rows[r][i] therefore reads
                    // the same condition's value from every table. Example: with only Norm and Max
                    // active, i = 0 is Norm and i = 1 is Max.
                    for (int i = 0; i < LineItemBL.ServiceConditions.dtLpi_fi.Columns.Count; i++)
                    {

                        ConID = SetconditionNumber((LineItemBL.ServiceConditions.dtLpi_fi.Columns[i].ColumnName));
                        (LineItemBL.ServiceConditions[ConID]).ServiceCondNameForNoise = LineItemBL.ServiceConditions.dtLpi_fi.Columns[i].ColumnName;
                        (LineItemBL.ServiceConditions[ConID]).LpiFi1 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpi_fi.Rows[0][i]);
                        (LineItemBL.ServiceConditions[ConID]).LpiFi2 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpi_fi.Rows[1][i]);
                        (LineItemBL.ServiceConditions[ConID]).LpiFi3 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpi_fi.Rows[2][i]);
                        (LineItemBL.ServiceConditions[ConID]).LpiFi4 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpi_fi.Rows[3][i]);
                        (LineItemBL.ServiceConditions[ConID]).LpiFi5 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpi_fi.Rows[4][i]);
                        (LineItemBL.ServiceConditions[ConID]).LpiFi6 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpi_fi.Rows[5][i]);
                        (LineItemBL.ServiceConditions[ConID]).LpiFi7 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpi_fi.Rows[6][i]);
                        (LineItemBL.ServiceConditions[ConID]).LpiFi8 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpi_fi.Rows[7][i]);
                        (LineItemBL.ServiceConditions[ConID]).LpiFi9 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpi_fi.Rows[8][i]);

                        (LineItemBL.ServiceConditions[ConID]).EtaSFi1 = Convert.ToDouble(LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[0][i]);
                        (LineItemBL.ServiceConditions[ConID]).EtaSFi2 = Convert.ToDouble(LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[1][i]);
                        (LineItemBL.ServiceConditions[ConID]).EtaSFi3 = Convert.ToDouble(LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[2][i]);
                        (LineItemBL.ServiceConditions[ConID]).EtaSFi4 = Convert.ToDouble(LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[3][i]);
                        (LineItemBL.ServiceConditions[ConID]).EtaSFi5 = Convert.ToDouble(LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[4][i]);
                        (LineItemBL.ServiceConditions[ConID]).EtaSFi6 = Convert.ToDouble(LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[5][i]);
                        (LineItemBL.ServiceConditions[ConID]).EtaSFi7 = Convert.ToDouble(LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[6][i]);
                        (LineItemBL.ServiceConditions[ConID]).EtaSFi8 = Convert.ToDouble(LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[7][i]);
                        (LineItemBL.ServiceConditions[ConID]).EtaSFi9 = Convert.ToDouble(LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[8][i]);

                        (LineItemBL.ServiceConditions[ConID]).GxFi1 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfTurb_fi.Rows[0][i]);
                        (LineItemBL.ServiceConditions[ConID]).GxFi2 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfTurb_fi.Rows[1][i]);
                        (LineItemBL.ServiceConditions[ConID]).GxFi3 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfTurb_fi.Rows[2][i]);
                        (LineItemBL.ServiceConditions[ConID]).GxFi4 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfTurb_fi.Rows[3][i]);
                        (LineItemBL.ServiceConditions[ConID]).GxFi5 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfTurb_fi.Rows[4][i]);
                        (LineItemBL.ServiceConditions[ConID]).GxFi6 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfTurb_fi.Rows[5][i]);
                        (LineItemBL.ServiceConditions[ConID]).GxFi7 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfTurb_fi.Rows[6][i]);
                        (LineItemBL.ServiceConditions[ConID]).GxFi8 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfTurb_fi.Rows[7][i]);
                        (LineItemBL.ServiceConditions[ConID]).GxFi9 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfTurb_fi.Rows[8][i]);

                        (LineItemBL.ServiceConditions[ConID]).GyFi1 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfCav_fi.Rows[0][i]);
                        (LineItemBL.ServiceConditions[ConID]).GyFi2 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfCav_fi.Rows[1][i]);
                        (LineItemBL.ServiceConditions[ConID]).GyFi3 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfCav_fi.Rows[2][i]);
                        (LineItemBL.ServiceConditions[ConID]).GyFi4 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfCav_fi.Rows[3][i]);
                        (LineItemBL.ServiceConditions[ConID]).GyFi5 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfCav_fi.Rows[4][i]);
                        (LineItemBL.ServiceConditions[ConID]).GyFi6 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfCav_fi.Rows[5][i]);
                        (LineItemBL.ServiceConditions[ConID]).GyFi7 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfCav_fi.Rows[6][i]);
                        (LineItemBL.ServiceConditions[ConID]).GyFi8 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfCav_fi.Rows[7][i]);
                        (LineItemBL.ServiceConditions[ConID]).GyFi9 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfCav_fi.Rows[8][i]);

                        (LineItemBL.ServiceConditions[ConID]).TLFi1 = Convert.ToDouble(LineItemBL.ServiceConditions.dtTL_fi.Rows[0][i]);
                        (LineItemBL.ServiceConditions[ConID]).TLFi2 = Convert.ToDouble(LineItemBL.ServiceConditions.dtTL_fi.Rows[1][i]);
                        (LineItemBL.ServiceConditions[ConID]).TLFi3 = Convert.ToDouble(LineItemBL.ServiceConditions.dtTL_fi.Rows[2][i]);
                        (LineItemBL.ServiceConditions[ConID]).TLFi4 = Convert.ToDouble(LineItemBL.ServiceConditions.dtTL_fi.Rows[3][i]);
                        (LineItemBL.ServiceConditions[ConID]).TLFi5 = Convert.ToDouble(LineItemBL.ServiceConditions.dtTL_fi.Rows[4][i]);
                        (LineItemBL.ServiceConditions[ConID]).TLFi6 = Convert.ToDouble(LineItemBL.ServiceConditions.dtTL_fi.Rows[5][i]);
                        (LineItemBL.ServiceConditions[ConID]).TLFi7 = Convert.ToDouble(LineItemBL.ServiceConditions.dtTL_fi.Rows[6][i]);
                        (LineItemBL.ServiceConditions[ConID]).TLFi8 = Convert.ToDouble(LineItemBL.ServiceConditions.dtTL_fi.Rows[7][i]);
                        (LineItemBL.ServiceConditions[ConID]).TLFi9 = Convert.ToDouble(LineItemBL.ServiceConditions.dtTL_fi.Rows[8][i]);

                        (LineItemBL.ServiceConditions[ConID]).Lpe1mFi1 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[0][i]);
                        (LineItemBL.ServiceConditions[ConID]).Lpe1mFi2 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[1][i]);
                        (LineItemBL.ServiceConditions[ConID]).Lpe1mFi3 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[2][i]);
                        (LineItemBL.ServiceConditions[ConID]).Lpe1mFi4 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[3][i]);
                        (LineItemBL.ServiceConditions[ConID]).Lpe1mFi5 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[4][i]);
                        (LineItemBL.ServiceConditions[ConID]).Lpe1mFi6 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[5][i]);
                        (LineItemBL.ServiceConditions[ConID]).Lpe1mFi7 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[6][i]);
                        (LineItemBL.ServiceConditions[ConID]).Lpe1mFi8 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[7][i]);
                        (LineItemBL.ServiceConditions[ConID]).Lpe1mFi9 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[8][i]);
                    }
                }

            }
        }

        #region Vibration Tab
        #endregion

        #region Update Controls
       

        #endregion
    }
}
