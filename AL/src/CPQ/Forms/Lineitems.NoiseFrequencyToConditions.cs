/*
 * Copies each existing service condition's nine-point values for six quantities into six shared
 * DataTables, one column per condition, and then reads the tables back into the conditions. The
 * first pass walks the condition slots in order. It gives each existing slot a column label based
 * on its position, adds that column to all six tables, and writes the nine values as strings into
 * rows 0 to 8. The second pass walks the columns of dtLpi_fi, maps each column name back to a slot
 * through SetconditionNumber, and converts the strings back to double in that slot. Both passes
 * address the six tables by the same column position, so they depend on the tables keeping the
 * same column order.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Shared;
using Telerik.WinControls.UI;
using BL.CPQ;


namespace AL.CPQ.Forms
{
    public partial class Lineitems : AL.Common.MDIChild
    {
        #region Methods


        /// <summary>
        /// Works only through the shared state on LineItemBL.ServiceConditions and returns nothing.
        /// Call it when no table yet holds any of the label columns. Adding a name a table already
        /// has makes DataColumnCollection.Add throw a DuplicateNameException, which stops the
        /// method and leaves columns added for earlier slots in place.
        /// </summary>
        private void SetNoiseFreqToTable()
        {
            // i is the column position of the condition just added. It starts at -1 and rises only
            // when a column is actually added, so it counts existing, named slots and skips gaps.
            // Example: if slots 0 and 2 exist and slot 1 does not, slot 0 lands in column 0 and
            // slot 2 in column 1. It matches the new column's real position only if the tables
            // started with no columns.
            int i = -1;
            // countCondition runs from 2 to MaxServiceConditions + 1. So countCondition - 2 is the
            // zero-based slot index and countCondition - 1 is the one-based position tested by the
            // switch. For example, with MaxServiceConditions of 3 it visits slots 0, 1 and 2 at
            // positions 1, 2 and 3.
            for (int countCondition = 2; countCondition < CommonShared.MaxServiceConditions + 2; countCondition++)
            {

                // Slots whose ServiceConditionExist flag is false are skipped entirely: they get
                // no label, no column and no rows, and i is not advanced.
                if (LineItemBL.ServiceConditions[countCondition - 2].ServiceConditionExist)
                {
                    // The label depends only on the slot's position, not on its contents.
                    // Positions 1 to 3 become Min, Norm and Max, position 4 becomes Other, and
                    // positions 5 to 10 become Other1 to Other6. A position above 10 matches no
                    // case, so that slot keeps whatever ServiceCondNameForNoise it already had.
                    switch (countCondition - 1)
                    {
                        case 1:
                            LineItemBL.ServiceConditions[countCondition - 2].ServiceCondNameForNoise = "Min";
                            break;
                        case 2:
                            LineItemBL.ServiceConditions[countCondition - 2].ServiceCondNameForNoise = "Norm";
                            break;
                        case 3:
                            LineItemBL.ServiceConditions[countCondition - 2].ServiceCondNameForNoise = "Max";
                            break;
                        case 4:
                            // Position 4 takes the plain Other label and the numbered labels begin
                            // at position 5. So Other1 is the fifth slot, not the fourth, and
                            // Other6 is the tenth.
                            LineItemBL.ServiceConditions[countCondition - 2].ServiceCondNameForNoise = "Other";
                            break;
                        case 5:
                            LineItemBL.ServiceConditions[countCondition - 2].ServiceCondNameForNoise = "Other1";
                            break;
                        case 6:
                            LineItemBL.ServiceConditions[countCondition - 2].ServiceCondNameForNoise = "Other2";
                            break;
                        case 7:
                            LineItemBL.ServiceConditions[countCondition - 2].ServiceCondNameForNoise = "Other3";
                            break;
                        case 8:
                            LineItemBL.ServiceConditions[countCondition - 2].ServiceCondNameForNoise = "Other4";
                            break;
                        case 9:
                            LineItemBL.ServiceConditions[countCondition - 2].ServiceCondNameForNoise = "Other5";
                            break;
                        case 10:
                            LineItemBL.ServiceConditions[countCondition - 2].ServiceCondNameForNoise = "Other6";
                            break;

                    }


                    // Only a non-null, non-empty label gets a column. This test decides the
                    // outcome only for positions above 10, whose label the switch did not set. The
                    // label becomes the column name in all six tables, and the second pass relies
                    // on that name to find the slot again.
                    if (LineItemBL.ServiceConditions[countCondition - 2].ServiceCondNameForNoise != null && LineItemBL.ServiceConditions[countCondition - 2].ServiceCondNameForNoise != string.Empty)
                    {
                        // Columns go into the six tables in the same order for every slot, which
                        // keeps column i pointing at the same condition in each table. Add(string)
                        // creates a string-typed column, which is why the values below are stored
                        // through Convert.ToString.
                        LineItemBL.ServiceConditions.dtLpi_fi.Columns.Add(LineItemBL.ServiceConditions[countCondition - 2].ServiceCondNameForNoise);
                        LineItemBL.ServiceConditions.dtDeltaTL_fi.Columns.Add(LineItemBL.ServiceConditions[countCondition - 2].ServiceCondNameForNoise);
                        LineItemBL.ServiceConditions.dtfTurb_fi.Columns.Add(LineItemBL.ServiceConditions[countCondition - 2].ServiceCondNameForNoise);
                        LineItemBL.ServiceConditions.dtfCav_fi.Columns.Add(LineItemBL.ServiceConditions[countCondition - 2].ServiceCondNameForNoise);
                        LineItemBL.ServiceConditions.dtTL_fi.Columns.Add(LineItemBL.ServiceConditions[countCondition - 2].ServiceCondNameForNoise);
                        LineItemBL.ServiceConditions.dtLpe1m_fi.Columns.Add(LineItemBL.ServiceConditions[countCondition - 2].ServiceCondNameForNoise);
                        // i is raised after the columns exist and before any value is written, so
                        // every write below targets the column just created.
                        i++;
                        // j runs from 0 to 8, so each pass appends nine new rows to every table,
                        // one for each point of the nine-value series.
                        for (int j = 0; j <= 8; j++)
                        {

                            // NewRow only builds a row shaped by the table's current columns, with
                            // DBNull in every cell. The row is not part of the table until
                            // Rows.Add below.
                            DataRow dtLpiRow = LineItemBL.ServiceConditions.dtLpi_fi.NewRow();
                            DataRow dtDeltaTL_fi = LineItemBL.ServiceConditions.dtDeltaTL_fi.NewRow();
                            DataRow dtfTurb_fi = LineItemBL.ServiceConditions.dtfTurb_fi.NewRow();
                            DataRow dtfCav_fi = LineItemBL.ServiceConditions.dtfCav_fi.NewRow();
                            DataRow dtTL_fi = LineItemBL.ServiceConditions.dtTL_fi.NewRow();
                            DataRow dtLpe1m_fi = LineItemBL.ServiceConditions.dtLpe1m_fi.NewRow();


                            // Attaching the rows here means Rows[0] to Rows[8] exist before the
                            // indexed writes below. For the first slot processed, those writes
                            // would otherwise fail with an index error.
                            LineItemBL.ServiceConditions.dtLpi_fi.Rows.Add(dtLpiRow);
                            LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows.Add(dtDeltaTL_fi);
                            LineItemBL.ServiceConditions.dtfTurb_fi.Rows.Add(dtfTurb_fi);
                            LineItemBL.ServiceConditions.dtfCav_fi.Rows.Add(dtfCav_fi);
                            LineItemBL.ServiceConditions.dtTL_fi.Rows.Add(dtTL_fi);
                            LineItemBL.ServiceConditions.dtLpe1m_fi.Rows.Add(dtLpe1m_fi);


                        }
                        // Rows 0 to 8 of column i receive the slot's LpiFi1 to LpiFi9 values as
                        // strings. The row index is the point number minus one; for example,
                        // LpiFi4 goes to row 3.
                        LineItemBL.ServiceConditions.dtLpi_fi.Rows[0][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].LpiFi1);
                        LineItemBL.ServiceConditions.dtLpi_fi.Rows[1][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].LpiFi2);
                        LineItemBL.ServiceConditions.dtLpi_fi.Rows[2][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].LpiFi3);
                        LineItemBL.ServiceConditions.dtLpi_fi.Rows[3][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].LpiFi4);
                        LineItemBL.ServiceConditions.dtLpi_fi.Rows[4][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].LpiFi5);
                        LineItemBL.ServiceConditions.dtLpi_fi.Rows[5][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].LpiFi6);
                        LineItemBL.ServiceConditions.dtLpi_fi.Rows[6][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].LpiFi7);
                        LineItemBL.ServiceConditions.dtLpi_fi.Rows[7][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].LpiFi8);
                        LineItemBL.ServiceConditions.dtLpi_fi.Rows[8][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].LpiFi9);
                        // dtDeltaTL_fi is filled from the EtaSFi1 to EtaSFi9 properties, and the
                        // second pass reads it back into those same properties. The pairing must
                        // stay matched on both sides, or values would move between properties.
                        LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[0][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].EtaSFi1);
                        LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[1][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].EtaSFi2);
                        LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[2][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].EtaSFi3);
                        LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[3][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].EtaSFi4);
                        LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[4][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].EtaSFi5);
                        LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[5][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].EtaSFi6);
                        LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[6][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].EtaSFi7);
                        LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[7][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].EtaSFi8);
                        LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[8][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].EtaSFi9);
                        // dtfTurb_fi takes the GxFi values and dtfCav_fi takes the GyFi values.
                        // The read-back pass repeats these pairings in reverse, so changing one
                        // side without the other would swap data between the two groups.
                        LineItemBL.ServiceConditions.dtfTurb_fi.Rows[0][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].GxFi1);
                        LineItemBL.ServiceConditions.dtfTurb_fi.Rows[1][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].GxFi2);
                        LineItemBL.ServiceConditions.dtfTurb_fi.Rows[2][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].GxFi3);
                        LineItemBL.ServiceConditions.dtfTurb_fi.Rows[3][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].GxFi4);
                        LineItemBL.ServiceConditions.dtfTurb_fi.Rows[4][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].GxFi5);
                        LineItemBL.ServiceConditions.dtfTurb_fi.Rows[5][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].GxFi6);
                        LineItemBL.ServiceConditions.dtfTurb_fi.Rows[6][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].GxFi7);
                        LineItemBL.ServiceConditions.dtfTurb_fi.Rows[7][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].GxFi8);
                        LineItemBL.ServiceConditions.dtfTurb_fi.Rows[8][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].GxFi9);
                        LineItemBL.ServiceConditions.dtfCav_fi.Rows[0][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].GyFi1);
                        LineItemBL.ServiceConditions.dtfCav_fi.Rows[1][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].GyFi2);
                        LineItemBL.ServiceConditions.dtfCav_fi.Rows[2][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].GyFi3);
                        LineItemBL.ServiceConditions.dtfCav_fi.Rows[3][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].GyFi4);
                        LineItemBL.ServiceConditions.dtfCav_fi.Rows[4][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].GyFi5);
                        LineItemBL.ServiceConditions.dtfCav_fi.Rows[5][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].GyFi6);
                        LineItemBL.ServiceConditions.dtfCav_fi.Rows[6][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].GyFi7);
                        LineItemBL.ServiceConditions.dtfCav_fi.Rows[7][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].GyFi8);
                        LineItemBL.ServiceConditions.dtfCav_fi.Rows[8][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].GyFi9);
                        // dtTL_fi holds TLFi1 to TLFi9, again one row per point in column i.
                        LineItemBL.ServiceConditions.dtTL_fi.Rows[0][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].TLFi1);
                        LineItemBL.ServiceConditions.dtTL_fi.Rows[1][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].TLFi2);
                        LineItemBL.ServiceConditions.dtTL_fi.Rows[2][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].TLFi3);
                        LineItemBL.ServiceConditions.dtTL_fi.Rows[3][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].TLFi4);
                        LineItemBL.ServiceConditions.dtTL_fi.Rows[4][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].TLFi5);
                        LineItemBL.ServiceConditions.dtTL_fi.Rows[5][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].TLFi6);
                        LineItemBL.ServiceConditions.dtTL_fi.Rows[6][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].TLFi7);
                        LineItemBL.ServiceConditions.dtTL_fi.Rows[7][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].TLFi8);
                        LineItemBL.ServiceConditions.dtTL_fi.Rows[8][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].TLFi9);
                        // dtLpe1m_fi holds Lpe1mFi1 to Lpe1mFi9, which completes the six tables
                        // for this slot before the loop moves to the next position.
                        LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[0][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].Lpe1mFi1);
                        LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[1][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].Lpe1mFi2);
                        LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[2][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].Lpe1mFi3);
                        LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[3][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].Lpe1mFi4);
                        LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[4][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].Lpe1mFi5);
                        LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[5][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].Lpe1mFi6);
                        LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[6][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].Lpe1mFi7);
                        LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[7][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].Lpe1mFi8);
                        LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[8][i] = Convert.ToString(LineItemBL.ServiceConditions[countCondition - 2].Lpe1mFi9);

                    }
                }
            }

            // The read-back pass runs only when dtLpi_fi exists and has at least one column. If no
            // slot exists with a usable label, the first pass adds no columns, and with an empty
            // table nothing is copied back.
            if (LineItemBL.ServiceConditions.dtLpi_fi != null)
            {
                if (LineItemBL.ServiceConditions.dtLpi_fi.Columns.Count > 0)
                {
                    // scCount holds the slot index that the current column's name maps to. It is
                    // overwritten for each column.
                    int scCount = 0;
                    
                    // Columns are walked by position in dtLpi_fi, and the same position is used to
                    // read the other five tables. This works because the first pass added matching
                    // columns to all six tables in the same order.
                    for (int dtLpi_fi_ColumnCount = 0; dtLpi_fi_ColumnCount < LineItemBL.ServiceConditions.dtLpi_fi.Columns.Count; dtLpi_fi_ColumnCount++)
                    {
                        
                        // The slot is found from the column name through SetconditionNumber rather
                        // than from the column position, because positions skip absent slots. In
                        // the example where only slots 0 and 2 exist, column 1 holds slot 2's
                        // data, and using the position would write it into slot 1. The returned
                        // value indexes ServiceConditions directly, so it must be a valid slot
                        // index.
                        scCount = SetconditionNumber(LineItemBL.ServiceConditions.dtLpi_fi.Columns[dtLpi_fi_ColumnCount].ColumnName);
                        // The slot that the name maps to receives the column name as its label,
                        // which restores the label the first pass assigned when the mapping points
                        // back to the same slot.
                        LineItemBL.ServiceConditions[scCount].ServiceCondNameForNoise = LineItemBL.ServiceConditions.dtLpi_fi.Columns[dtLpi_fi_ColumnCount].ColumnName;
                        LineItemBL.ServiceConditions[scCount].LpiFi1 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpi_fi.Rows[0][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].LpiFi2 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpi_fi.Rows[1][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].LpiFi3 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpi_fi.Rows[2][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].LpiFi4 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpi_fi.Rows[3][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].LpiFi5 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpi_fi.Rows[4][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].LpiFi6 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpi_fi.Rows[5][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].LpiFi7 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpi_fi.Rows[6][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].LpiFi8 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpi_fi.Rows[7][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].LpiFi9 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpi_fi.Rows[8][dtLpi_fi_ColumnCount]);
                        // dtDeltaTL_fi is read into EtaSFi1 to EtaSFi9, mirroring how it was
                        // written above.
                        LineItemBL.ServiceConditions[scCount].EtaSFi1 = Convert.ToDouble(LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[0][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].EtaSFi2 = Convert.ToDouble(LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[1][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].EtaSFi3 = Convert.ToDouble(LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[2][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].EtaSFi4 = Convert.ToDouble(LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[3][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].EtaSFi5 = Convert.ToDouble(LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[4][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].EtaSFi6 = Convert.ToDouble(LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[5][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].EtaSFi7 = Convert.ToDouble(LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[6][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].EtaSFi8 = Convert.ToDouble(LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[7][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].EtaSFi9 = Convert.ToDouble(LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[8][dtLpi_fi_ColumnCount]);
                        // dtfTurb_fi is read into the GxFi properties, the same pairing used when
                        // writing.
                        LineItemBL.ServiceConditions[scCount].GxFi1 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfTurb_fi.Rows[0][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].GxFi2 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfTurb_fi.Rows[1][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].GxFi3 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfTurb_fi.Rows[2][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].GxFi4 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfTurb_fi.Rows[3][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].GxFi5 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfTurb_fi.Rows[4][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].GxFi6 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfTurb_fi.Rows[5][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].GxFi7 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfTurb_fi.Rows[6][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].GxFi8 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfTurb_fi.Rows[7][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].GxFi9 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfTurb_fi.Rows[8][dtLpi_fi_ColumnCount]);
                        // dtfCav_fi is read into the GyFi properties, the same pairing used when
                        // writing.
                        LineItemBL.ServiceConditions[scCount].GyFi1 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfCav_fi.Rows[0][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].GyFi2 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfCav_fi.Rows[1][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].GyFi3 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfCav_fi.Rows[2][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].GyFi4 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfCav_fi.Rows[3][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].GyFi5 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfCav_fi.Rows[4][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].GyFi6 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfCav_fi.Rows[5][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].GyFi7 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfCav_fi.Rows[6][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].GyFi8 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfCav_fi.Rows[7][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].GyFi9 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfCav_fi.Rows[8][dtLpi_fi_ColumnCount]);
                        // dtTL_fi is read into TLFi1 to TLFi9, row n into point n + 1.
                        LineItemBL.ServiceConditions[scCount].TLFi1 = Convert.ToDouble(LineItemBL.ServiceConditions.dtTL_fi.Rows[0][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].TLFi2 = Convert.ToDouble(LineItemBL.ServiceConditions.dtTL_fi.Rows[1][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].TLFi3 = Convert.ToDouble(LineItemBL.ServiceConditions.dtTL_fi.Rows[2][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].TLFi4 = Convert.ToDouble(LineItemBL.ServiceConditions.dtTL_fi.Rows[3][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].TLFi5 = Convert.ToDouble(LineItemBL.ServiceConditions.dtTL_fi.Rows[4][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].TLFi6 = Convert.ToDouble(LineItemBL.ServiceConditions.dtTL_fi.Rows[5][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].TLFi7 = Convert.ToDouble(LineItemBL.ServiceConditions.dtTL_fi.Rows[6][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].TLFi8 = Convert.ToDouble(LineItemBL.ServiceConditions.dtTL_fi.Rows[7][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].TLFi9 = Convert.ToDouble(LineItemBL.ServiceConditions.dtTL_fi.Rows[8][dtLpi_fi_ColumnCount]);
                        // dtLpe1m_fi is read last into Lpe1mFi1 to Lpe1mFi9. After this the slot
                        // holds values converted back from the table text rather than the
                        // originals.
                        LineItemBL.ServiceConditions[scCount].Lpe1mFi1 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[0][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].Lpe1mFi2 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[1][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].Lpe1mFi3 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[2][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].Lpe1mFi4 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[3][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].Lpe1mFi5 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[4][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].Lpe1mFi6 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[5][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].Lpe1mFi7 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[6][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].Lpe1mFi8 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[7][dtLpi_fi_ColumnCount]);
                        LineItemBL.ServiceConditions[scCount].Lpe1mFi9 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[8][dtLpi_fi_ColumnCount]);
                    }
                }
            }

        }
        #endregion
    }
}
