/*
 * Copies one service condition's noise figures out of shared result tables on
 * LineItemBL.ServiceConditions into that condition's own fields, then passes the tables to this
 * form's Set* methods. The column to read is found by counting the earlier conditions that exist
 * and have not failed, and that count is capped at the last column. Rows 0 to 8 of each table
 * become the nine numbered fields of one series, and empty cells are read as zero. The condition's
 * fluid state decides which tables feed the EtaS, Gx and Gy fields, and the LpiR and LpiS series
 * are filled only for gas or vapour.
 */
using System;
using BL.CPQ;

namespace AL.CPQ.Forms
{
    public partial class Lineitems : AL.Common.MDIChild
    {
        #region "CPQ (Phase 2)"

        /// <summary>
        /// condNumber is an index into LineItemBL.ServiceConditions. It picks the condition whose
        /// fields are written and sets how many earlier conditions are counted to find its column.
        /// This condition's own existence and failure flags are not checked here, so the copy runs
        /// for whichever condition is named. Nothing is returned; results land in that condition's
        /// fields and in whatever the Set* calls at the end do with the tables.
        /// </summary>
        private void ShowNoiseGraphs(int condNumber)
        {
            // Only dtLpi_fi is tested before reading. The other tables (dtTL_fi, dtLpe1m_fi and
            // the fluid-specific ones) are indexed by the same colIndex and by rows 0 to 8, so
            // each must have at least nine rows and enough columns whenever dtLpi_fi has any. The
            // Columns.Count > 0 part also keeps the cap below from producing -1. When this test
            // fails, no field is written, but the Set* calls after the block still run.
            if (LineItemBL.ServiceConditions.dtLpi_fi != null && LineItemBL.ServiceConditions.dtLpi_fi.Columns.Count > 0)
            {
                // Zero-based column in the result tables for condition condNumber. Example:
                // condNumber is 2, condition 0 exists and passes, and condition 1 has Status FAIL.
                // Only condition 0 counts, so colIndex ends at 1 and condition 2 reads column 1.
                int colIndex = 0;

                // Only conditions before condNumber are visited. For condNumber 0 the loop does
                // not run, colIndex stays 0, and the first column is read.
                for (int i = 0; i < condNumber; i++)
                {
                    // A condition counts toward the column offset only when it exists and its
                    // Status is not the FAIL value of NoiseStatusEnum. Conditions that are skipped
                    // this way have no column of their own in the result tables, so each later
                    // condition sits one column further left. This test also reads
                    // ServiceCond_Fail from i, so an earlier condition with that flag set is
                    // skipped as well.
                    if (LineItemBL.ServiceConditions[i].ServiceConditionExist && !LineItemBL.ServiceConditions[i].ServiceCond_Fail &&  LineItemBL.ServiceConditions[i].Status != Convert.ToInt32( NoiseStatusEnum.FAIL))
                        colIndex++;
                }

                // Caps colIndex at the last column of dtLpi_fi so the index cannot run past it.
                // Example: with three columns and four counted conditions, colIndex 4 becomes 2,
                // so the condition reads the last column. The cap uses only dtLpi_fi's column
                // count, so the other tables need at least that many columns.
                if (colIndex >=LineItemBL.ServiceConditions.dtLpi_fi.Columns.Count)
                    colIndex = LineItemBL.ServiceConditions.dtLpi_fi.Columns.Count - 1;

                // The column's header in dtLpi_fi becomes the condition's name for the noise
                // output, so the name and the numbers below come from the same column.
                LineItemBL.ServiceConditions[condNumber].ServiceCondNameForNoise = LineItemBL.ServiceConditions.dtLpi_fi.Columns[colIndex].ColumnName;
                LineItemBL.ServiceConditions[condNumber].LpiFi1 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpi_fi.Rows[0][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtLpi_fi.Rows[0][colIndex]);
                LineItemBL.ServiceConditions[condNumber].LpiFi2 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpi_fi.Rows[1][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtLpi_fi.Rows[1][colIndex]);
                LineItemBL.ServiceConditions[condNumber].LpiFi3 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpi_fi.Rows[2][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtLpi_fi.Rows[2][colIndex]);
                LineItemBL.ServiceConditions[condNumber].LpiFi4 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpi_fi.Rows[3][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtLpi_fi.Rows[3][colIndex]);
                LineItemBL.ServiceConditions[condNumber].LpiFi5 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpi_fi.Rows[4][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtLpi_fi.Rows[4][colIndex]);
                LineItemBL.ServiceConditions[condNumber].LpiFi6 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpi_fi.Rows[5][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtLpi_fi.Rows[5][colIndex]);
                LineItemBL.ServiceConditions[condNumber].LpiFi7 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpi_fi.Rows[6][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtLpi_fi.Rows[6][colIndex]);
                LineItemBL.ServiceConditions[condNumber].LpiFi8 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpi_fi.Rows[7][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtLpi_fi.Rows[7][colIndex]);
                LineItemBL.ServiceConditions[condNumber].LpiFi9 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpi_fi.Rows[8][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtLpi_fi.Rows[8][colIndex]);

                // The TL series is read the same way from dtTL_fi, using the column found from
                // dtLpi_fi.
                LineItemBL.ServiceConditions[condNumber].TLFi1 = Convert.ToDouble(LineItemBL.ServiceConditions.dtTL_fi.Rows[0][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtTL_fi.Rows[0][colIndex]);
                LineItemBL.ServiceConditions[condNumber].TLFi2 = Convert.ToDouble(LineItemBL.ServiceConditions.dtTL_fi.Rows[1][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtTL_fi.Rows[1][colIndex]);
                LineItemBL.ServiceConditions[condNumber].TLFi3 = Convert.ToDouble(LineItemBL.ServiceConditions.dtTL_fi.Rows[2][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtTL_fi.Rows[2][colIndex]);
                LineItemBL.ServiceConditions[condNumber].TLFi4 = Convert.ToDouble(LineItemBL.ServiceConditions.dtTL_fi.Rows[3][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtTL_fi.Rows[3][colIndex]);
                LineItemBL.ServiceConditions[condNumber].TLFi5 = Convert.ToDouble(LineItemBL.ServiceConditions.dtTL_fi.Rows[4][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtTL_fi.Rows[4][colIndex]);
                LineItemBL.ServiceConditions[condNumber].TLFi6 = Convert.ToDouble(LineItemBL.ServiceConditions.dtTL_fi.Rows[5][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtTL_fi.Rows[5][colIndex]);
                LineItemBL.ServiceConditions[condNumber].TLFi7 = Convert.ToDouble(LineItemBL.ServiceConditions.dtTL_fi.Rows[6][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtTL_fi.Rows[6][colIndex]);
                LineItemBL.ServiceConditions[condNumber].TLFi8 = Convert.ToDouble(LineItemBL.ServiceConditions.dtTL_fi.Rows[7][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtTL_fi.Rows[7][colIndex]);
                LineItemBL.ServiceConditions[condNumber].TLFi9 = Convert.ToDouble(LineItemBL.ServiceConditions.dtTL_fi.Rows[8][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtTL_fi.Rows[8][colIndex]);

                // The same nine-row copy fills the Lpe1m series from dtLpe1m_fi. The Lpi, TL and
                // Lpe1m series are filled for every fluid state, unlike the series below.
                LineItemBL.ServiceConditions[condNumber].Lpe1mFi1 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[0][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[0][colIndex]);
                LineItemBL.ServiceConditions[condNumber].Lpe1mFi2 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[1][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[1][colIndex]);
                LineItemBL.ServiceConditions[condNumber].Lpe1mFi3 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[2][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[2][colIndex]);
                LineItemBL.ServiceConditions[condNumber].Lpe1mFi4 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[3][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[3][colIndex]);
                LineItemBL.ServiceConditions[condNumber].Lpe1mFi5 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[4][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[4][colIndex]);
                LineItemBL.ServiceConditions[condNumber].Lpe1mFi6 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[5][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[5][colIndex]);
                LineItemBL.ServiceConditions[condNumber].Lpe1mFi7 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[6][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[6][colIndex]);
                LineItemBL.ServiceConditions[condNumber].Lpe1mFi8 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[7][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[7][colIndex]);
                LineItemBL.ServiceConditions[condNumber].Lpe1mFi9 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[8][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtLpe1m_fi.Rows[8][colIndex]);

                // FluidStateID_Cond is compared with the integer values of FluidStateEnum members.
                // Only GAS_VAPOR and LIQUID are handled. For any other state, the EtaS, Gx, Gy,
                // LpiR and LpiS fields keep the values they had before the call.
                if (LineItemBL.ServiceConditions[condNumber].FluidStateID_Cond == Convert.ToInt32(FluidStateEnum.GAS_VAPOR))
                {
                    // For gas or vapour, EtaSFi1 to EtaSFi9 take rows 0 to 8 of dtEtaS_fi at the
                    // same column.
                    LineItemBL.ServiceConditions[condNumber].EtaSFi1 = Convert.ToDouble(LineItemBL.ServiceConditions.dtEtaS_fi.Rows[0][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtEtaS_fi.Rows[0][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].EtaSFi2 = Convert.ToDouble(LineItemBL.ServiceConditions.dtEtaS_fi.Rows[1][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtEtaS_fi.Rows[1][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].EtaSFi3 = Convert.ToDouble(LineItemBL.ServiceConditions.dtEtaS_fi.Rows[2][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtEtaS_fi.Rows[2][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].EtaSFi4 = Convert.ToDouble(LineItemBL.ServiceConditions.dtEtaS_fi.Rows[3][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtEtaS_fi.Rows[3][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].EtaSFi5 = Convert.ToDouble(LineItemBL.ServiceConditions.dtEtaS_fi.Rows[4][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtEtaS_fi.Rows[4][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].EtaSFi6 = Convert.ToDouble(LineItemBL.ServiceConditions.dtEtaS_fi.Rows[5][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtEtaS_fi.Rows[5][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].EtaSFi7 = Convert.ToDouble(LineItemBL.ServiceConditions.dtEtaS_fi.Rows[6][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtEtaS_fi.Rows[6][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].EtaSFi8 = Convert.ToDouble(LineItemBL.ServiceConditions.dtEtaS_fi.Rows[7][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtEtaS_fi.Rows[7][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].EtaSFi9 = Convert.ToDouble(LineItemBL.ServiceConditions.dtEtaS_fi.Rows[8][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtEtaS_fi.Rows[8][colIndex]);

                    // For gas or vapour, the Gx series comes from dtGx_fi. In the liquid branch
                    // these same fields take dtfTurb_fi instead.
                    LineItemBL.ServiceConditions[condNumber].GxFi1 = Convert.ToDouble(LineItemBL.ServiceConditions.dtGx_fi.Rows[0][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtGx_fi.Rows[0][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].GxFi2 = Convert.ToDouble(LineItemBL.ServiceConditions.dtGx_fi.Rows[1][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtGx_fi.Rows[1][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].GxFi3 = Convert.ToDouble(LineItemBL.ServiceConditions.dtGx_fi.Rows[2][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtGx_fi.Rows[2][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].GxFi4 = Convert.ToDouble(LineItemBL.ServiceConditions.dtGx_fi.Rows[3][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtGx_fi.Rows[3][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].GxFi5 = Convert.ToDouble(LineItemBL.ServiceConditions.dtGx_fi.Rows[4][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtGx_fi.Rows[4][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].GxFi6 = Convert.ToDouble(LineItemBL.ServiceConditions.dtGx_fi.Rows[5][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtGx_fi.Rows[5][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].GxFi7 = Convert.ToDouble(LineItemBL.ServiceConditions.dtGx_fi.Rows[6][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtGx_fi.Rows[6][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].GxFi8 = Convert.ToDouble(LineItemBL.ServiceConditions.dtGx_fi.Rows[7][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtGx_fi.Rows[7][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].GxFi9 = Convert.ToDouble(LineItemBL.ServiceConditions.dtGx_fi.Rows[8][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtGx_fi.Rows[8][colIndex]);

                    // For gas or vapour, the Gy series comes from dtGy_fi. In the liquid branch
                    // these fields take dtfCav_fi instead.
                    LineItemBL.ServiceConditions[condNumber].GyFi1 = Convert.ToDouble(LineItemBL.ServiceConditions.dtGy_fi.Rows[0][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtGy_fi.Rows[0][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].GyFi2 = Convert.ToDouble(LineItemBL.ServiceConditions.dtGy_fi.Rows[1][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtGy_fi.Rows[1][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].GyFi3 = Convert.ToDouble(LineItemBL.ServiceConditions.dtGy_fi.Rows[2][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtGy_fi.Rows[2][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].GyFi4 = Convert.ToDouble(LineItemBL.ServiceConditions.dtGy_fi.Rows[3][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtGy_fi.Rows[3][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].GyFi5 = Convert.ToDouble(LineItemBL.ServiceConditions.dtGy_fi.Rows[4][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtGy_fi.Rows[4][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].GyFi6 = Convert.ToDouble(LineItemBL.ServiceConditions.dtGy_fi.Rows[5][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtGy_fi.Rows[5][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].GyFi7 = Convert.ToDouble(LineItemBL.ServiceConditions.dtGy_fi.Rows[6][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtGy_fi.Rows[6][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].GyFi8 = Convert.ToDouble(LineItemBL.ServiceConditions.dtGy_fi.Rows[7][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtGy_fi.Rows[7][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].GyFi9 = Convert.ToDouble(LineItemBL.ServiceConditions.dtGy_fi.Rows[8][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtGy_fi.Rows[8][colIndex]);

                    // LpiR is filled only in this gas-or-vapour branch, so for liquid, LpiRFi1 to
                    // LpiRFi9 keep their earlier values.
                    LineItemBL.ServiceConditions[condNumber].LpiRFi1 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpiR_fi.Rows[0][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtLpiR_fi.Rows[0][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].LpiRFi2 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpiR_fi.Rows[1][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtLpiR_fi.Rows[1][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].LpiRFi3 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpiR_fi.Rows[2][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtLpiR_fi.Rows[2][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].LpiRFi4 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpiR_fi.Rows[3][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtLpiR_fi.Rows[3][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].LpiRFi5 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpiR_fi.Rows[4][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtLpiR_fi.Rows[4][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].LpiRFi6 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpiR_fi.Rows[5][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtLpiR_fi.Rows[5][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].LpiRFi7 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpiR_fi.Rows[6][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtLpiR_fi.Rows[6][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].LpiRFi8 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpiR_fi.Rows[7][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtLpiR_fi.Rows[7][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].LpiRFi9 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpiR_fi.Rows[8][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtLpiR_fi.Rows[8][colIndex]);

                    // LpiS is also read only here, from dtLpiS_fi, so for liquid these fields keep
                    // their earlier values.
                    LineItemBL.ServiceConditions[condNumber].LpiSFi1 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpiS_fi.Rows[0][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtLpiS_fi.Rows[0][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].LpiSFi2 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpiS_fi.Rows[1][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtLpiS_fi.Rows[1][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].LpiSFi3 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpiS_fi.Rows[2][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtLpiS_fi.Rows[2][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].LpiSFi4 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpiS_fi.Rows[3][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtLpiS_fi.Rows[3][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].LpiSFi5 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpiS_fi.Rows[4][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtLpiS_fi.Rows[4][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].LpiSFi6 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpiS_fi.Rows[5][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtLpiS_fi.Rows[5][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].LpiSFi7 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpiS_fi.Rows[6][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtLpiS_fi.Rows[6][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].LpiSFi8 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpiS_fi.Rows[7][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtLpiS_fi.Rows[7][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].LpiSFi9 = Convert.ToDouble(LineItemBL.ServiceConditions.dtLpiS_fi.Rows[8][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtLpiS_fi.Rows[8][colIndex]);
                }
                else if (LineItemBL.ServiceConditions[condNumber].FluidStateID_Cond == Convert.ToInt32(FluidStateEnum.LIQUID))
                {
                    // For liquid, the EtaSFi fields hold the dtDeltaTL_fi rows. Code reading
                    // EtaSFi1 to EtaSFi9 must check FluidStateID_Cond to know which table's values
                    // they carry.
                    LineItemBL.ServiceConditions[condNumber].EtaSFi1 = Convert.ToDouble(LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[0][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[0][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].EtaSFi2 = Convert.ToDouble(LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[1][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[1][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].EtaSFi3 = Convert.ToDouble(LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[2][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[2][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].EtaSFi4 = Convert.ToDouble(LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[3][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[3][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].EtaSFi5 = Convert.ToDouble(LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[4][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[4][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].EtaSFi6 = Convert.ToDouble(LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[5][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[5][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].EtaSFi7 = Convert.ToDouble(LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[6][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[6][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].EtaSFi8 = Convert.ToDouble(LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[7][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[7][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].EtaSFi9 = Convert.ToDouble(LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[8][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtDeltaTL_fi.Rows[8][colIndex]);

                    // For liquid, the GxFi fields hold the dtfTurb_fi rows. This is the same table
                    // that SetConditionGx receives alongside dtGx_fi and the fluid state.
                    LineItemBL.ServiceConditions[condNumber].GxFi1 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfTurb_fi.Rows[0][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtfTurb_fi.Rows[0][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].GxFi2 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfTurb_fi.Rows[1][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtfTurb_fi.Rows[1][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].GxFi3 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfTurb_fi.Rows[2][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtfTurb_fi.Rows[2][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].GxFi4 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfTurb_fi.Rows[3][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtfTurb_fi.Rows[3][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].GxFi5 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfTurb_fi.Rows[4][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtfTurb_fi.Rows[4][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].GxFi6 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfTurb_fi.Rows[5][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtfTurb_fi.Rows[5][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].GxFi7 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfTurb_fi.Rows[6][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtfTurb_fi.Rows[6][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].GxFi8 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfTurb_fi.Rows[7][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtfTurb_fi.Rows[7][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].GxFi9 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfTurb_fi.Rows[8][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtfTurb_fi.Rows[8][colIndex]);


                    // For liquid, the GyFi fields hold the dtfCav_fi rows. The gas tables dtGy_fi,
                    // dtLpiR_fi and dtLpiS_fi are not read in this branch.
                    LineItemBL.ServiceConditions[condNumber].GyFi1 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfCav_fi.Rows[0][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtfCav_fi.Rows[0][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].GyFi2 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfCav_fi.Rows[1][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtfCav_fi.Rows[1][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].GyFi3 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfCav_fi.Rows[2][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtfCav_fi.Rows[2][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].GyFi4 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfCav_fi.Rows[3][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtfCav_fi.Rows[3][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].GyFi5 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfCav_fi.Rows[4][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtfCav_fi.Rows[4][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].GyFi6 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfCav_fi.Rows[5][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtfCav_fi.Rows[5][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].GyFi7 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfCav_fi.Rows[6][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtfCav_fi.Rows[6][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].GyFi8 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfCav_fi.Rows[7][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtfCav_fi.Rows[7][colIndex]);
                    LineItemBL.ServiceConditions[condNumber].GyFi9 = Convert.ToDouble(LineItemBL.ServiceConditions.dtfCav_fi.Rows[8][colIndex] == DBNull.Value ? 0 : LineItemBL.ServiceConditions.dtfCav_fi.Rows[8][colIndex]);
                }
            }
            // The Set* calls sit outside the dtLpi_fi check, so they run even when the copy above
            // was skipped. They receive whole tables, not the single column picked above. Each
            // table argument is read from LineItemBL.ServiceConditions when the call is made, so a
            // null dtLpi_fi reaches SetConditionLpi as null.
            SetConditionLpi(LineItemBL.ServiceConditions.dtLpi_fi);
            // SetConditionEtas gets the gas table, the liquid table and the condition's fluid
            // state, the same pair the two branches above choose between. condNumber is used again
            // here to read that state, so it must be a valid index even when the copy was skipped.
            SetConditionEtas(LineItemBL.ServiceConditions.dtEtaS_fi, LineItemBL.ServiceConditions.dtDeltaTL_fi, LineItemBL.ServiceConditions[condNumber].FluidStateID_Cond);
            // Gx pairs dtGx_fi with dtfTurb_fi, the same pairing the two branches above use for
            // the GxFi fields, and the fluid state is passed so the callee can tell which applies.
            SetConditionGx(LineItemBL.ServiceConditions.dtGx_fi, LineItemBL.ServiceConditions.dtfTurb_fi, LineItemBL.ServiceConditions[condNumber].FluidStateID_Cond);
            // Gy pairs dtGy_fi with dtfCav_fi, matching the GyFi fields above, and again takes the
            // condition's fluid state.
            SetConditionGy(LineItemBL.ServiceConditions.dtGy_fi, LineItemBL.ServiceConditions.dtfCav_fi, LineItemBL.ServiceConditions[condNumber].FluidStateID_Cond);
            // The TL, Lpe1m, LpiR and LpiS calls take only their own table and no fluid state.
            // Above, the LpiR and LpiS fields are filled only for gas or vapour, while TL and
            // Lpe1m are filled for every state.
            SetConditionTL(LineItemBL.ServiceConditions.dtTL_fi);
            SetConditionLpe1m(LineItemBL.ServiceConditions.dtLpe1m_fi);
            // dtLpiR_fi and dtLpiS_fi are passed here whatever the fluid state, even though the
            // liquid branch above never reads them.
            SetConditionLpiR(LineItemBL.ServiceConditions.dtLpiR_fi);
            SetConditionLpiS(LineItemBL.ServiceConditions.dtLpiS_fi);
        }
        #endregion
    }
}
