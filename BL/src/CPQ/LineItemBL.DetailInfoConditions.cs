/*
 * Builds the one-row DataTable behind a line item's detail-information sheet from
 * service-condition results, units, project header text, fluid names and valve specifications.
 * Columns are created first: a 34-column block for each service condition, suffixed with its
 * index, then the shared unit, header and specification columns. The fill walks the conditions and
 * picks cells by the fluid's overall state (FluidDetails.FluidStateID, overridden by a nonzero
 * OtherFluidStateID) and by each condition's own FluidStateID_Cond. Units of condition 0, header
 * fields, fluid names and spec texts from SpecSet and Components follow, and the row is added
 * last. Unwritten cells stay DBNull, and an exception leaves the table without a row.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Shared;
using UOMConversion;
using System.Globalization;
using BL.Common;

namespace BL.CPQ
{
    /// <summary>
    /// LineItemBL
    /// </summary>
    public partial class LineItemBL : BaseBL, ILineItemBL
    {
        /// <summary>
        /// Detail Info condition
        /// </summary>
        private DataTable DetailInfoCondition()
        {
            // SetFluidStateID runs before any column or row is built, because the state tests
            // below read FluidStateID and OtherFluidStateID.
            SetFluidStateID();
            // The table is declared outside the try so that the return inside the try and the
            // return after the catch hand back the same instance. If an exception is thrown while
            // columns are being added, the caller gets a table with only the columns created up to
            // that point.
            DataTable tblDeatailInfo = new DataTable();
            // Everything from column creation to Rows.Add is inside this try. Because the row is
            // added only as the last step, any exception thrown by a lookup, conversion or indexer
            // below leaves the returned table with no rows at all, never with a half-filled row.
            try
            {
                // One block of per-condition columns is created for each service condition,
                // suffixed with its index (ConditionNumber0, ConditionNumber1, and so on). The
                // fill loop below must use the same index, or the column lookups throw
                // ArgumentException. If there are no conditions, no suffixed columns exist.
                for (int iServiceConditions = 0; iServiceConditions < ServiceConditions.Count; iServiceConditions++)
                {
                    // Columns.Add with only a name creates a string-typed column, so every cell in
                    // this table holds text. Numeric values assigned later, such as the rounded
                    // PercentOpen, Xt or the fluid's critical data, are converted to strings when
                    // stored. With two conditions the names run ConditionNumber0, ConditionNumber1
                    // and so on.
                    tblDeatailInfo.Columns.Add("ConditionNumber" + iServiceConditions.ToString());
                    tblDeatailInfo.Columns.Add("ConditionName" + iServiceConditions.ToString());
                    tblDeatailInfo.Columns.Add("FlowRateLiquid" + iServiceConditions.ToString());
                    tblDeatailInfo.Columns.Add("UpStreamPressure" + iServiceConditions.ToString());
                    tblDeatailInfo.Columns.Add("DownStreamPressure" + iServiceConditions.ToString());
                    tblDeatailInfo.Columns.Add("Temperature" + iServiceConditions.ToString());
                    tblDeatailInfo.Columns.Add("VapourPressure" + iServiceConditions.ToString());
                    tblDeatailInfo.Columns.Add("Density" + iServiceConditions.ToString());
                    tblDeatailInfo.Columns.Add("Viscosity" + iServiceConditions.ToString());
                    tblDeatailInfo.Columns.Add("ChokeDrop" + iServiceConditions.ToString());
                    tblDeatailInfo.Columns.Add("CV" + iServiceConditions.ToString());
                    tblDeatailInfo.Columns.Add("PercentOpen" + iServiceConditions.ToString());
                    tblDeatailInfo.Columns.Add("Noise" + iServiceConditions.ToString());
                    tblDeatailInfo.Columns.Add("CriticalPressure" + iServiceConditions.ToString());
                    tblDeatailInfo.Columns.Add("GasFlowRate" + iServiceConditions.ToString());
                    tblDeatailInfo.Columns.Add("PressureDrop" + iServiceConditions.ToString());
                    tblDeatailInfo.Columns.Add("Velocity" + iServiceConditions.ToString());
                    tblDeatailInfo.Columns.Add("Warning" + iServiceConditions.ToString());
                    tblDeatailInfo.Columns.Add("FP" + iServiceConditions.ToString());
                    tblDeatailInfo.Columns.Add("FL" + iServiceConditions.ToString());
                    tblDeatailInfo.Columns.Add("FR" + iServiceConditions.ToString());
                    tblDeatailInfo.Columns.Add("K" + iServiceConditions.ToString());
                    tblDeatailInfo.Columns.Add("Xt" + iServiceConditions.ToString());
                    tblDeatailInfo.Columns.Add("Z" + iServiceConditions.ToString());
                    tblDeatailInfo.Columns.Add("FD" + iServiceConditions.ToString());
                    tblDeatailInfo.Columns.Add("MWT" + iServiceConditions.ToString());
                    tblDeatailInfo.Columns.Add("ProcessSigma" + iServiceConditions.ToString());
                    tblDeatailInfo.Columns.Add("SigmaMR" + iServiceConditions.ToString());
                    tblDeatailInfo.Columns.Add("PSE" + iServiceConditions.ToString());
                    tblDeatailInfo.Columns.Add("SSE" + iServiceConditions.ToString());
                    tblDeatailInfo.Columns.Add("SigmaV" + iServiceConditions.ToString());
                    tblDeatailInfo.Columns.Add("SigmaP" + iServiceConditions.ToString());
                    tblDeatailInfo.Columns.Add("Status" + iServiceConditions.ToString());
                    // Each pass adds 34 columns, so the suffixed part of the schema grows with the
                    // number of conditions: three conditions give 102 columns before the shared
                    // ones are appended. Adding a name here without filling it below simply leaves
                    // that cell DBNull for every condition.
                    tblDeatailInfo.Columns.Add("SpecificGravity" + iServiceConditions.ToString());
                }
                // The columns from here on are shared by all conditions and exist exactly once.
                tblDeatailInfo.Columns.Add("FlowRateLiquidUnit");
                // Each unit column holds one unit for the whole sheet, not one per condition. The
                // unit block after the fill loop takes these from condition 0 and falls back to
                // class-level unit ids when condition 0 carries a uomId of 0.
                tblDeatailInfo.Columns.Add("UpStreamPressureUnit");
                tblDeatailInfo.Columns.Add("DownStreamPressureUnit");
                tblDeatailInfo.Columns.Add("ChokeDropUnit");
                tblDeatailInfo.Columns.Add("TemperatureUnit");
                tblDeatailInfo.Columns.Add("GasFlowRateUnit");
                tblDeatailInfo.Columns.Add("VapourPressureUnit");
                tblDeatailInfo.Columns.Add("ViscosityUnit");
                tblDeatailInfo.Columns.Add("DensityUnit");
                tblDeatailInfo.Columns.Add("PercentOpenUnit");
                tblDeatailInfo.Columns.Add("NoiseUnit");
                tblDeatailInfo.Columns.Add("CvUnit");
                tblDeatailInfo.Columns.Add("PressureDropUnit");
                tblDeatailInfo.Columns.Add("VelocityUnit");
                // The header columns from Customer to AppVersion are filled after the unit block
                // from project, line item and application properties, several of them cut to a
                // maximum length before they are stored.
                tblDeatailInfo.Columns.Add("Customer");
                tblDeatailInfo.Columns.Add("RevNo");
                tblDeatailInfo.Columns.Add("Application");
                tblDeatailInfo.Columns.Add("ProjectName");
                tblDeatailInfo.Columns.Add("Tag");
                tblDeatailInfo.Columns.Add("PreparedBy");
                tblDeatailInfo.Columns.Add("CurrDate");
                tblDeatailInfo.Columns.Add("ProjNum");
                tblDeatailInfo.Columns.Add("AppVersion");
                // Fluid and FluidSecondPhase are filled from a localized string or the
                // custom-fluid table depending on the fluid state, and FluidState and FluidList
                // are written unconditionally further down.
                tblDeatailInfo.Columns.Add("Fluid");
                tblDeatailInfo.Columns.Add("FluidSecondPhase");
                tblDeatailInfo.Columns.Add("FluidState");
                tblDeatailInfo.Columns.Add("FluidList");
                tblDeatailInfo.Columns.Add("PidNo");
                tblDeatailInfo.Columns.Add("LineNo");
                tblDeatailInfo.Columns.Add("InqRefNo");
                tblDeatailInfo.Columns.Add("EPC");
                tblDeatailInfo.Columns.Add("EndUser");
                tblDeatailInfo.Columns.Add("Item");
                tblDeatailInfo.Columns.Add("Quantity");
                tblDeatailInfo.Columns.Add("QuoteNo");
                // The columns from FlowDirection to BonnetType take their text from SpecSet or
                // from the control valve component's specs, usually after passing through
                // reg.Replace.
                tblDeatailInfo.Columns.Add("FlowDirection");
                tblDeatailInfo.Columns.Add("FlowCharacteristic");
                tblDeatailInfo.Columns.Add("TrimType");
                tblDeatailInfo.Columns.Add("ValveSize");
                tblDeatailInfo.Columns.Add("ValveModel");
                tblDeatailInfo.Columns.Add("RatingClass");
                tblDeatailInfo.Columns.Add("BodyDesign");
                tblDeatailInfo.Columns.Add("BonnetType");
                tblDeatailInfo.Columns.Add("LineItemID");
                tblDeatailInfo.Columns.Add("CriticalPress");
                tblDeatailInfo.Columns.Add("CriticalTemp");
                tblDeatailInfo.Columns.Add("MolWeight");
                tblDeatailInfo.Columns.Add("RetainerType");
                tblDeatailInfo.Columns.Add("DeatilInfoTrimType");
                // This name has no index suffix. It is a different column from CriticalPressure0,
                // CriticalPressure1 and so on, and holds the fluid's library critical pressure.
                tblDeatailInfo.Columns.Add("CriticalPressure");
                // NewRow creates the row with the table's current schema, so every column,
                // including all suffixed ones, must already exist before this point. Columns added
                // after NewRow would not be addressable on this row.
                DataRow drDetailInfo;
                // The whole sheet is a single row. All condition columns and header fields are
                // written into it before it is added to the table.
                drDetailInfo = tblDeatailInfo.NewRow();

                // The fill loop uses the same bound as the column loop, so each index it writes
                // has a matching block of columns. It writes only to cells suffixed with iColShow,
                // so conditions never overwrite each other's cells.
                for (int iColShow = 0; iColShow < ServiceConditions.Count; iColShow++)
                {
                    // Number and name are written for every condition, including ones whose
                    // ServiceConditionExist flag is false, so the sheet always labels each column
                    // block even when the rest of it is blank.
                    drDetailInfo["ConditionNumber" + iColShow.ToString()] = ServiceConditions[iColShow].CondNumber.ToString();
                    drDetailInfo["ConditionName" + iColShow.ToString()] = ServiceConditions[iColShow].CondName.ToString();
                    // All result values below depend on this flag. When it is false, only the else
                    // branch further down runs, and it writes a few blanks chosen by the fluid
                    // state.
                    if (ServiceConditions[iColShow].ServiceConditionExist == true)
                    {
                        // Pressures, choke drop, temperature, pressure drop and velocity are
                        // written for every existing condition whatever the fluid state, while
                        // flow, vapour pressure, viscosity and sizing factors depend on the state
                        // branches that follow.
                        drDetailInfo["UpStreamPressure" + iColShow.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[iColShow].P1.value);
                        drDetailInfo["DownStreamPressure" + iColShow.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[iColShow].P2.value);
                        drDetailInfo["ChokeDrop" + iColShow.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[iColShow].ChokeDrop.value);
                        drDetailInfo["Temperature" + iColShow.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[iColShow].Temperature.value);
                        drDetailInfo["PressureDrop" + iColShow.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[iColShow].PD.value);
                        drDetailInfo["Velocity" + iColShow.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[iColShow].VelocityPipeOutlet.value);
                        // The warning text stored here is also what the Flash test on the noise
                        // cell and the status-5 case read, both through the condition's Warning
                        // property rather than from this cell.
                        drDetailInfo["Warning" + iColShow.ToString()] = ServiceConditions[iColShow].Warning.ToString();
                        // FP and Density are written only when IsDetailMiscellaneousInfor is true.
                        // When it is false these two cells stay DBNull for every condition,
                        // including in the fallback branch that otherwise writes all sizing
                        // factors.
                        if (IsDetailMiscellaneousInfor == true)
                            drDetailInfo["FP" + iColShow.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[iColShow].Fp);
                        if (IsDetailMiscellaneousInfor == true)
                            drDetailInfo["Density" + iColShow.ToString()] = SetCommonFormat(ServiceConditions[iColShow].InletDensity.value);

                        // The first branch runs when FluidDetails is in state 8001 and no other
                        // state is set, or when OtherFluidStateID is 8001 on its own. A nonzero
                        // OtherFluidStateID overrides FluidDetails. The same test recurs below for
                        // 8002 and for the fluid and critical-property blocks.
                        if (((ServiceConditions.FluidDetails.FluidStateID == 8001 && OtherFluidStateID == 0) || OtherFluidStateID == 8001))
                        {
                            // Inside this branch each condition is checked again against its own
                            // FluidStateID_Cond. A condition in a different state leaves its flow,
                            // vapour and viscosity cells untouched, so they stay DBNull.
                            if (ServiceConditions[iColShow].FluidStateID_Cond == 8001)
                            {
                                // A condition in state 8001 gets its flow from FlowRate, and the
                                // gas flow cell is set to the empty string so it shows blank
                                // rather than DBNull.
                                drDetailInfo["FlowRateLiquid" + iColShow.ToString()] = CommonBL.SetCommonFormat(this.ServiceConditions[iColShow].FlowRate.value);
                                drDetailInfo["GasFlowRate" + iColShow.ToString()] = "";
                                drDetailInfo["VapourPressure" + iColShow.ToString()] = SetCommonFormat(ServiceConditions[iColShow].PV.value);
                                // Zero viscosity is shown as the word "Negligible" instead of a
                                // formatted zero.
                                if (ServiceConditions[iColShow].Viscosity.value != 0)
                                    drDetailInfo["Viscosity" + iColShow.ToString()] = SetCommonFormat(ServiceConditions[iColShow].Viscosity.value);
                                else
                                    drDetailInfo["Viscosity" + iColShow.ToString()] = "Negligible";
                                // Each of these six writes repeats the same IsCavitationDetails
                                // test, so together they behave like one guarded block. With
                                // cavitation details off, all six sigma and energy cells stay
                                // DBNull for the condition.
                                if (IsCavitationDetails == true)
                                    drDetailInfo["ProcessSigma" + iColShow.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[iColShow].ProcessSigma);

                                if (IsCavitationDetails == true)
                                    drDetailInfo["SigmaMR" + iColShow.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[iColShow].SigmaMR);
                                if (IsCavitationDetails == true)
                                    drDetailInfo["PSE" + iColShow.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[iColShow].PSE);
                                if (IsCavitationDetails == true)
                                    drDetailInfo["SSE" + iColShow.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[iColShow].SSE);
                                if (IsCavitationDetails == true)
                                    drDetailInfo["SigmaV" + iColShow.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[iColShow].SigmaV);
                                if (IsCavitationDetails == true)
                                    drDetailInfo["SigmaP" + iColShow.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[iColShow].SigmaP);
                                // Status 5 shows the condition's own warning text. Statuses 7, 8
                                // and 9 all map to the same localized string 7501. Any other
                                // status shows "No Cavitation".
                                if (IsCavitationDetails == true && ServiceConditions[iColShow].FluidStateID_Cond == 8001)
                                {
                                    // The status mapping is chosen only by the integer Status. For
                                    // example, Status 8 writes the localized string 7501, and
                                    // Status 3 writes the fixed English text "No Cavitation",
                                    // which is not localized.
                                    if (ServiceConditions[iColShow].Status == 5)
                                    {
                                        drDetailInfo["Status" + iColShow.ToString()] = ServiceConditions[iColShow].Warning.ToString();
                                    }
                                    else if (ServiceConditions[iColShow].Status == 7)
                                    {
                                        // Status text is looked up in
                                        // CommonShared.CurrentLanguage, while unit names elsewhere
                                        // in this method use CommonShared.ReportLanguage, so the
                                        // two can come out in different languages when those
                                        // settings differ.
                                        drDetailInfo["Status" + iColShow.ToString()] = CommonShared.GetString(CommonShared.CurrentLanguage, 7501);
                                    }
                                    else if (ServiceConditions[iColShow].Status == 8)
                                    {
                                        drDetailInfo["Status" + iColShow.ToString()] = CommonShared.GetString(CommonShared.CurrentLanguage, 7501);
                                    }
                                    else if (ServiceConditions[iColShow].Status == 9)
                                    {
                                        drDetailInfo["Status" + iColShow.ToString()] = CommonShared.GetString(CommonShared.CurrentLanguage, 7501);
                                    }
                                    else
                                    {
                                        drDetailInfo["Status" + iColShow.ToString()] = "No Cavitation";
                                    }
                                    // SpecificGravity is blanked only when cavitation details are
                                    // written. A condition in state 8001 with IsCavitationDetails
                                    // false leaves this cell DBNull.
                                    drDetailInfo["SpecificGravity" + iColShow.ToString()] = "";
                                }
                            }
                            // Sizing factors are written here only for conditions whose own state
                            // is 8001.
                            if (IsDetailMiscellaneousInfor == true && ServiceConditions[iColShow].FluidStateID_Cond == 8001)
                            {
                                // This block sits outside the FluidStateID_Cond == 8001 test above
                                // and repeats that test itself, so the sizing factors are governed
                                // by IsDetailMiscellaneousInfor and the condition's state, not by
                                // IsCavitationDetails.
                                drDetailInfo["FL" + iColShow.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[iColShow].FL);
                                // Xt is read from the shared sizing parameters, so every condition
                                // column gets the same value, unformatted.
                                drDetailInfo["Xt" + iColShow.ToString()] = ServiceConditions._sizingParameters.Xt;
                                // FD, FR, K, Z and MWT each come from the condition itself and
                                // pass through CommonBL.SetCommonFormat, unlike Xt on the line
                                // above.
                                drDetailInfo["FD" + iColShow.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[iColShow].Fd);
                                drDetailInfo["FR" + iColShow.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[iColShow].Fr);
                                drDetailInfo["K" + iColShow.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[iColShow].K);
                                drDetailInfo["Z" + iColShow.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[iColShow].Z);
                                drDetailInfo["MWT" + iColShow.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[iColShow].MW);
                            }
                        }
                        else if (((ServiceConditions.FluidDetails.FluidStateID == 8002 && OtherFluidStateID == 0) || OtherFluidStateID == 8002))
                        {
                            // In the 8002 branch the roles swap: gas flow comes from FlowRateGas,
                            // and the liquid flow, vapour pressure and viscosity cells are set to
                            // the empty string.
                            if (ServiceConditions[iColShow].FluidStateID_Cond == 8002)
                            {
                                drDetailInfo["FlowRateLiquid" + iColShow.ToString()] = "";
                                drDetailInfo["GasFlowRate" + iColShow.ToString()] = CommonBL.SetCommonFormat(this.ServiceConditions[iColShow].FlowRateGas.value);
                                drDetailInfo["VapourPressure" + iColShow.ToString()] = "";
                                drDetailInfo["Viscosity" + iColShow.ToString()] = "";
                            }
                            // The sizing-factor block here writes the same seven cells as the 8001
                            // branch, gated the same way but on FluidStateID_Cond 8002.
                            if (IsDetailMiscellaneousInfor == true && ServiceConditions[iColShow].FluidStateID_Cond == 8002)
                            {
                                drDetailInfo["FL" + iColShow.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[iColShow].FL);
                                drDetailInfo["Xt" + iColShow.ToString()] = ServiceConditions._sizingParameters.Xt;
                                drDetailInfo["FD" + iColShow.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[iColShow].Fd);
                                drDetailInfo["FR" + iColShow.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[iColShow].Fr);
                                drDetailInfo["K" + iColShow.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[iColShow].K);
                                drDetailInfo["Z" + iColShow.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[iColShow].Z);
                                drDetailInfo["MWT" + iColShow.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[iColShow].MW);
                            }
                            // This block runs only for a condition whose own state is 8001, while
                            // the fluid as a whole is in state 8002.
                            if (IsCavitationDetails == true && ServiceConditions[iColShow].FluidStateID_Cond == 8001)
                            {
                                // A condition in state 8001 under an overall state of 8002 gets
                                // sigma and status values here, but its flow, vapour pressure and
                                // viscosity cells are not written by the block above, which
                                // requires FluidStateID_Cond 8002, so those cells stay DBNull.
                                drDetailInfo["ProcessSigma" + iColShow.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[iColShow].ProcessSigma);
                                drDetailInfo["SigmaMR" + iColShow.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[iColShow].SigmaMR);
                                drDetailInfo["PSE" + iColShow.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[iColShow].PSE);
                                drDetailInfo["SSE" + iColShow.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[iColShow].SSE);
                                drDetailInfo["SigmaV" + iColShow.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[iColShow].SigmaV);
                                drDetailInfo["SigmaP" + iColShow.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[iColShow].SigmaP);
                                // The status mapping here repeats the one in the 8001 branch: 5
                                // gives the condition's warning, 7, 8 and 9 give localized string
                                // 7501, and any other value gives "No Cavitation".
                                if (ServiceConditions[iColShow].Status == 5)
                                {
                                    drDetailInfo["Status" + iColShow.ToString()] = ServiceConditions[iColShow].Warning.ToString();
                                }
                                else if (ServiceConditions[iColShow].Status == 7)
                                {
                                    drDetailInfo["Status" + iColShow.ToString()] = CommonShared.GetString(CommonShared.CurrentLanguage, 7501);
                                }
                                else if (ServiceConditions[iColShow].Status == 8)
                                {
                                    drDetailInfo["Status" + iColShow.ToString()] = CommonShared.GetString(CommonShared.CurrentLanguage, 7501);
                                }
                                else if (ServiceConditions[iColShow].Status == 9)
                                {
                                    drDetailInfo["Status" + iColShow.ToString()] = CommonShared.GetString(CommonShared.CurrentLanguage, 7501);
                                }
                                else
                                {
                                    drDetailInfo["Status" + iColShow.ToString()] = "No Cavitation";
                                }
                                drDetailInfo["SpecificGravity" + iColShow.ToString()] = "";

                            }
                        }
                        else
                        {
                            // In the fallback branch, used when neither state test matches, liquid
                            // and gas values and all sizing factors are written together,
                            // regardless of IsDetailMiscellaneousInfor.
                            drDetailInfo["FlowRateLiquid" + iColShow.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[iColShow].FlowRate.value);
                            // In the fallback branch both liquid and gas flow rates are formatted
                            // and written, so neither flow cell is blanked for this condition.
                            drDetailInfo["GasFlowRate" + iColShow.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[iColShow].FlowRateGas.value);
                            // Vapour pressure and viscosity use the unqualified SetCommonFormat
                            // here, as in the 8001 branch, while the flow values use
                            // CommonBL.SetCommonFormat.
                            drDetailInfo["VapourPressure" + iColShow.ToString()] = SetCommonFormat(ServiceConditions[iColShow].PV.value);
                            if (ServiceConditions[iColShow].Viscosity.value != 0)
                                drDetailInfo["Viscosity" + iColShow.ToString()] = SetCommonFormat(ServiceConditions[iColShow].Viscosity.value);
                            else
                                drDetailInfo["Viscosity" + iColShow.ToString()] = "Negligible";
                            // The fallback branch writes no cavitation values, no Status and no
                            // SpecificGravity, so those cells stay DBNull for every condition when
                            // neither state test matched.
                            drDetailInfo["FL" + iColShow.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[iColShow].FL);
                            drDetailInfo["Xt" + iColShow.ToString()] = ServiceConditions._sizingParameters.Xt;
                            drDetailInfo["FR" + iColShow.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[iColShow].Fr);
                            drDetailInfo["FD" + iColShow.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[iColShow].Fd);
                            drDetailInfo["K" + iColShow.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[iColShow].K);
                            drDetailInfo["Z" + iColShow.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[iColShow].Z);
                            drDetailInfo["MWT" + iColShow.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[iColShow].MW);
                        }

                        // Unlike the branches above, this test reads only
                        // FluidDetails.FluidStateID and ignores OtherFluidStateID. A nonzero
                        // OtherFluidStateID therefore does not change which Cv and noise path is
                        // taken here.
                        if (((ServiceConditions.FluidDetails.FluidStateID == 8001) || (ServiceConditions.FluidDetails.FluidStateID == 8002)))
                        {
                            // A Cv of exactly -4444 is a sentinel and is shown as "CNC*" instead
                            // of a formatted number.
                            if (ServiceConditions[iColShow].Cv == -4444d)
                                drDetailInfo["CV" + iColShow.ToString()] = "CNC*";
                            else
                                drDetailInfo["CV" + iColShow.ToString()] = CommonBL.SetCvStrokeFormat(ServiceConditions[iColShow].Cv);

                            // A warning containing "Flash" blanks the noise cell. Values under 70
                            // are shown as the text "<70", never as the number.
                            if (ServiceConditions[iColShow].Warning.Contains("Flash"))
                                drDetailInfo["Noise" + iColShow.ToString()] = "";
                            else if (ServiceConditions[iColShow].Noise.value < 70)
                                drDetailInfo["Noise" + iColShow.ToString()] = "<" + 70;
                            else
                                drDetailInfo["Noise" + iColShow.ToString()] = CommonBL.SetCommonForKENoise(ServiceConditions[iColShow].Noise.value);
                        }
                        else
                        {
                            // Outside states 8001 and 8002 the Cv cell uses the same sentinel test
                            // and stroke formatting as above.
                            if (ServiceConditions[iColShow].Cv == -4444d)
                                drDetailInfo["CV" + iColShow.ToString()] = "CNC*";
                            else
                                drDetailInfo["CV" + iColShow.ToString()] = CommonBL.SetCvStrokeFormat(ServiceConditions[iColShow].Cv);

                            // Noise is always blank here, so no noise figure appears for a fluid
                            // whose overall state is neither 8001 nor 8002.
                            drDetailInfo["Noise" + iColShow.ToString()] = "";
                        }

                        // Rounds the opening to the nearest half step: 37.3 becomes 74.6, then 75,
                        // then 37.5. Math.Round uses banker's rounding, so 37.25 becomes 74.5,
                        // then 74, then 37.0.
                        drDetailInfo["PercentOpen" + iColShow.ToString()] = Math.Round(ServiceConditions[iColShow].PercentOpen.value * 2) * 0.5;
                        // A value that rounds to zero is stored as the number 0, which reads back
                        // as "0" and is then replaced with a blank cell.
                        if (drDetailInfo["PercentOpen" + iColShow.ToString()].ToString() == "0")
                            drDetailInfo["PercentOpen" + iColShow.ToString()] = "";

                        // SetCommonFormat may use a comma or a point as the decimal separator, so
                        // a zero critical pressure is matched in both forms. When it is zero, only
                        // the unit name goes into the cell.
                        if (CommonBL.SetCommonFormat(ServiceConditions[iColShow].PC.value) == "0.000" || CommonBL.SetCommonFormat(ServiceConditions[iColShow].PC.value) == "0.0" || CommonBL.SetCommonFormat(ServiceConditions[iColShow].PC.value) == "0,000" || CommonBL.SetCommonFormat(ServiceConditions[iColShow].PC.value) == "0,0")
                        {
                            // The unit always comes from the first service condition, so every
                            // column shares the unit of condition 0. A uomId of 0 falls back to
                            // the class-level PressureUnit.
                            if (ServiceConditions[0].PC.uomId == 0)
                                drDetailInfo["CriticalPressure" + iColShow.ToString()] = " " + CommonShared.GetString(CommonShared.ReportLanguage, PressureUnit);
                            else
                                drDetailInfo["CriticalPressure" + iColShow.ToString()] = " " + CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].PC.uomId);
                        }
                        else if (ServiceConditions[0].PC.uomId == 0)
                            drDetailInfo["CriticalPressure" + iColShow.ToString()] = SetCommonFormat(ServiceConditions[iColShow].PC.value) + " " + CommonShared.GetString(CommonShared.ReportLanguage, PressureUnit);
                        else if (((ServiceConditions.FluidDetails.FluidStateID == 8001 && OtherFluidStateID == 0) || OtherFluidStateID == 8001))
                            drDetailInfo["CriticalPressure" + iColShow.ToString()] = SetCommonFormat(ServiceConditions[iColShow].PC.value) + " " + CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].PC.uomId);
                        else if (((ServiceConditions.FluidDetails.FluidStateID == 8002 && OtherFluidStateID == 0) || OtherFluidStateID == 8002))
                            drDetailInfo["CriticalPressure" + iColShow.ToString()] = " " + CommonShared.GetString(CommonShared.ReportLanguage, PressureUnit);
                        else
                            drDetailInfo["CriticalPressure" + iColShow.ToString()] = SetCommonFormat(ServiceConditions[iColShow].PC.value) + " " + CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].PC.uomId);


                    }
                    else
                    {
                        // A condition flagged as not existing gets only the blanks that its branch
                        // sets. Every other cell for that index stays DBNull.
                        if (((ServiceConditions.FluidDetails.FluidStateID == 8001 && OtherFluidStateID == 0) || OtherFluidStateID == 8001))
                        {
                            // A missing condition in state 8001 gets a blank gas flow cell and,
                            // with miscellaneous info on, blank Z and MWT. Its liquid flow,
                            // pressures and all other cells stay DBNull.
                            drDetailInfo["GasFlowRate" + iColShow.ToString()] = "";
                            if (IsDetailMiscellaneousInfor == true)
                            {
                                drDetailInfo["Z" + iColShow.ToString()] = "";
                                drDetailInfo["MWT" + iColShow.ToString()] = "";
                            }

                        }
                        else if (((ServiceConditions.FluidDetails.FluidStateID == 8002 && OtherFluidStateID == 0) || OtherFluidStateID == 8002))
                        {
                            // A missing condition in state 8002 has its liquid-side cells blanked,
                            // plus Z and MWT when miscellaneous info is on. When neither state
                            // matches, nothing beyond number and name is written for it.
                            drDetailInfo["FlowRateLiquid" + iColShow.ToString()] = "";
                            drDetailInfo["VapourPressure" + iColShow.ToString()] = "";
                            drDetailInfo["Viscosity" + iColShow.ToString()] = "";
                            if (IsDetailMiscellaneousInfor == true)
                            {
                                drDetailInfo["Z" + iColShow.ToString()] = "";
                                drDetailInfo["MWT" + iColShow.ToString()] = "";
                            }
                        }


                    }


                }
                // This unit block reads ServiceConditions[0], so it assumes at least one condition
                // exists. With none, indexing throws, and the catch below swallows the exception.
                if (ServiceConditions[0].FlowRate.uomId == 0)
                    drDetailInfo["FlowRateLiquidUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, LiquidFlowRateUnit);
                else
                    drDetailInfo["FlowRateLiquidUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].FlowRate.uomId);

                // Each unit follows the same rule: a uomId of 0 on condition 0 means the
                // class-level default id is used, otherwise condition 0's own uomId is cast to
                // int. Either id is then resolved to a localized unit name in ReportLanguage.
                if (ServiceConditions[0].FlowRateGas.uomId == 0)
                    drDetailInfo["GasFlowRateUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, GasFlowRateUnit);
                else
                    drDetailInfo["GasFlowRateUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].FlowRateGas.uomId);

                // Upstream, downstream and vapour pressure all fall back to the same PressureUnit,
                // so with uomId 0 these three unit columns always show the same text.
                if (ServiceConditions[0].P1.uomId == 0)
                    drDetailInfo["UpStreamPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, PressureUnit);
                else
                    drDetailInfo["UpStreamPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].P1.uomId);

                // Only condition 0's uomId is consulted, so the downstream pressure unit shown
                // applies to every condition column on the sheet.
                if (ServiceConditions[0].P2.uomId == 0)
                    drDetailInfo["DownStreamPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, PressureUnit);
                else
                    drDetailInfo["DownStreamPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].P2.uomId);

                // Choke drop and pressure drop units go through GetAbsolutePressure rather than
                // the localized string lookup used for the other units.
                if (ServiceConditions[0].ChokeDrop.uomId == 0)
                    drDetailInfo["ChokeDropUnit"] = UnitConversion.GetAbsolutePressure(PressureUnit);
                else
                    drDetailInfo["ChokeDropUnit"] = UnitConversion.GetAbsolutePressure((int)ServiceConditions[0].ChokeDrop.uomId);

                // The temperature unit falls back to TemperatureUnit, the only default id of its
                // kind in this method.
                if (ServiceConditions[0].Temperature.uomId == 0)
                    drDetailInfo["TemperatureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, TemperatureUnit);
                else
                    drDetailInfo["TemperatureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].Temperature.uomId);

                // Vapour pressure shares the PressureUnit default with the upstream and downstream
                // pressures.
                if (ServiceConditions[0].PV.uomId == 0)
                    drDetailInfo["VapourPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, PressureUnit);
                else
                    drDetailInfo["VapourPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].PV.uomId);

                // The viscosity unit is written even when every viscosity cell shows "Negligible"
                // or blank.
                if (ServiceConditions[0].Viscosity.uomId == 0)
                    drDetailInfo["ViscosityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, ViscosityUnit);
                else
                    drDetailInfo["ViscosityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].Viscosity.uomId);

                // When a density uomId is set but IsDetailMiscellaneousInfor is false, DensityUnit
                // is left DBNull.
                if (ServiceConditions[0].InletDensity.uomId == 0)
                    drDetailInfo["DensityUnit"] = CommonShared.GetString(CommonShared.CurrentLanguage, DensityUnit);
                else if (IsDetailMiscellaneousInfor == true)
                    drDetailInfo["DensityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].InletDensity.uomId);

                // Components is checked for being non-empty before it is indexed by valveModelID,
                // and each of the three paths below writes PercentOpenUnit, so this cell is never
                // left DBNull.
                if (this.Components.Count > 0)
                {
                    // A PercentOpen uomId of 4040 is shown as "deg". Every other case, including
                    // no components, shows "%".
                    if (Components[ServiceConditions.valveModelID] != null)
                    {
                        // Only condition 0's PercentOpen uomId is tested, and only when a
                        // component exists under valveModelID.
                        if (ServiceConditions[0].PercentOpen.uomId == 4040)
                            drDetailInfo["PercentOpenUnit"] = "deg";
                        else
                            drDetailInfo["PercentOpenUnit"] = "%";
                    }
                    else
                        drDetailInfo["PercentOpenUnit"] = "%";
                }
                else
                    drDetailInfo["PercentOpenUnit"] = "%";

                // The noise unit comes from localized string 50 in CurrentLanguage, not
                // ReportLanguage as the other units do. Cv has no unit, so CvUnit is the empty
                // string.
                drDetailInfo["NoiseUnit"] = CommonShared.GetString(CommonShared.CurrentLanguage, 50);
                drDetailInfo["CvUnit"] = string.Empty;

                // As with ChokeDropUnit, a uomId of 0 falls back to PressureUnit before the id is
                // passed to UnitConversion.GetAbsolutePressure.
                if (ServiceConditions[0].PD.uomId == 0)
                    drDetailInfo["PressureDropUnit"] = UnitConversion.GetAbsolutePressure(PressureUnit);
                else
                    drDetailInfo["PressureDropUnit"] = UnitConversion.GetAbsolutePressure((int)ServiceConditions[0].PD.uomId);

                if (ServiceConditions[0].VelocityValveOutlet.uomId == 0)
                    drDetailInfo["VelocityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, VelocityUnit);
                else
                    drDetailInfo["VelocityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].VelocityPipeOutlet.uomId);
                // Component 50087 supplies both the retainer and the groove text. With no such
                // component, or an empty spec set, both cells are blank.
                if (Components[50087] != null)
                {
                    // An existing component with an empty ComponentSpecSet gives a blank cell
                    // without indexing it, so the attribute indexer is read only when at least one
                    // spec is present.
                    if (Components[50087].ComponentSpecSet.Count != 0)
                    {
                        // strvalue is not declared in this method, so it is state shared with the
                        // rest of the class. Each block here overwrites it before use, and the
                        // last text written stays in it after the method returns.
                        strvalue = Components[50087][CommonShared.Attributes.RetainerType].ValueStr; //Retainer
                        // The pattern in reg is applied to every spec string copied into the row,
                        // so each displayed value passes through the same filter.
                        drDetailInfo["RetainerType"] = reg.Replace(strvalue, string.Empty); ;

                    }
                    else
                        drDetailInfo["RetainerType"] = string.Empty;
                }
                else
                    drDetailInfo["RetainerType"] = string.Empty;

                // The same component is looked up again for the Groove text, and the result goes
                // into DeatilInfoTrimType, a different column from TrimType, which is filled later
                // from SpecSet.
                if (this.Components[50087] != null)
                {
                    if (Components[50087].ComponentSpecSet.Count != 0)
                    {
                        strvalue = Components[50087][CommonShared.Attributes.Groove].ValueStr;
                        drDetailInfo["DeatilInfoTrimType"] = reg.Replace(strvalue, string.Empty);

                    }
                    else
                        drDetailInfo["DeatilInfoTrimType"] = string.Empty;
                }
                else
                    drDetailInfo["DeatilInfoTrimType"] = string.Empty;

                // Header fields are cut to a fixed length before display. With a limit of 30, a
                // 40-character value keeps only its first 30 characters. Each source string must
                // be non-null, or .Length throws.
                string strPidNoTemp = PidNo;
                // PidNo, LineNo, Application text and ProjectName are cut at
                // DetailInfoReportLength, while InqRefNo, QuoteNo, EndUser, Tag and Customer use
                // MaxLength, and EPC uses EPCMaxLength. A value at or under its limit is stored
                // unchanged.
                if (strPidNoTemp.Length > DetailInfoReportLength)
                {
                    strPidNoTemp = strPidNoTemp.Substring(0, DetailInfoReportLength);
                    drDetailInfo["PidNo"] = strPidNoTemp;
                }
                else
                    drDetailInfo["PidNo"] = strPidNoTemp;

                // LineNo follows the PidNo rule: a null LineNo throws at .Length, and the catch
                // then ends the fill without adding the row.
                string strLineNoTemp = LineNo;
                if (strLineNoTemp.Length > DetailInfoReportLength)
                {
                    strLineNoTemp = strLineNoTemp.Substring(0, DetailInfoReportLength);
                    drDetailInfo["LineNo"] = strLineNoTemp;
                }
                else
                    drDetailInfo["LineNo"] = strLineNoTemp;

                // ProjectBL is read here without a null test, so it must be set by this point,
                // since a null ProjectBL throws on this line.
                string strInqRefNoTemp = this.ProjectBL.InquiryNo;
                if (strInqRefNoTemp.Length > MaxLength)
                {
                    strInqRefNoTemp = strInqRefNoTemp.Substring(0, MaxLength);
                    drDetailInfo["InqRefNo"] = strInqRefNoTemp;
                }
                else
                    drDetailInfo["InqRefNo"] = strInqRefNoTemp;
                // The quote number column is filled from ProjectBL.OfferNo and truncated at
                // MaxLength.
                string strOfferNoTemp = this.ProjectBL.OfferNo;
                if (strOfferNoTemp.Length > MaxLength)
                {
                    strOfferNoTemp = strOfferNoTemp.Substring(0, MaxLength);
                    drDetailInfo["QuoteNo"] = strOfferNoTemp;
                }
                else
                    drDetailInfo["QuoteNo"] = strOfferNoTemp;
                // Quantity, PreparedBy and ItemNumber are stored without truncation, whatever
                // their length.
                drDetailInfo["Quantity"] = Quantity;
                drDetailInfo["PreparedBy"] = PreparedBy;
                drDetailInfo["Item"] = ItemNumber;
                // EPCContractor is the only field cut at EPCMaxLength rather than MaxLength or
                // DetailInfoReportLength.
                string strEpcTemp = this.ProjectBL.EPCContractor;
                if (strEpcTemp.Length > EPCMaxLength)
                {
                    strEpcTemp = strEpcTemp.Substring(0, EPCMaxLength);
                    drDetailInfo["EPC"] = strEpcTemp;
                }
                else
                    drDetailInfo["EPC"] = strEpcTemp;
                // EndUser is truncated at MaxLength like the inquiry and quote numbers.
                string strEndUserTemp = this.ProjectBL.EndUser;
                if (strEndUserTemp.Length > MaxLength)
                {
                    strEndUserTemp = strEndUserTemp.Substring(0, MaxLength);
                    drDetailInfo["EndUser"] = strEndUserTemp;
                }
                else
                    drDetailInfo["EndUser"] = strEndUserTemp;

                // Tag is cut at MaxLength, so it can have a different limit from PidNo and LineNo,
                // which use DetailInfoReportLength.
                string strTagTemp = Tag;
                if (strTagTemp.Length > MaxLength)
                {
                    strTagTemp = strTagTemp.Substring(0, MaxLength);
                    drDetailInfo["Tag"] = strTagTemp;
                }
                else
                    drDetailInfo["Tag"] = strTagTemp;

                // An empty OtherApplication means the localized name of the Application id is
                // used. Otherwise the free text is used, truncated like the other header fields.
                if (OtherApplication == string.Empty)
                    drDetailInfo["Application"] = CommonShared.GetString(CommonShared.ReportLanguage, Application);
                else
                {
                    // User-entered application text is truncated at DetailInfoReportLength, while
                    // the localized Application name on the other path is stored as returned.
                    string strOtherApplicationNameTemp = OtherApplication;
                    if (strOtherApplicationNameTemp.Length > DetailInfoReportLength)
                    {
                        strOtherApplicationNameTemp = strOtherApplicationNameTemp.Substring(0, DetailInfoReportLength);
                        drDetailInfo["Application"] = strOtherApplicationNameTemp;
                    }
                    else
                        drDetailInfo["Application"] = strOtherApplicationNameTemp;
                }
                drDetailInfo["PreparedBy"] = PreparedBy;
                // The customer name comes from custname when it is set, and from
                // GetCustomerShortNmae when custname is the empty string.
                if (this.ProjectBL != null)
                {
                    // custname takes priority: GetCustomerShortNmae is called only when custname
                    // is exactly the empty string. The chosen name is then cut at MaxLength, so a
                    // 50-character name with a limit of 40 keeps its first 40 characters.
                    string strCustomerNameTemp;
                    if (custname == "")
                        strCustomerNameTemp = GetCustomerShortNmae();
                    else
                        strCustomerNameTemp = custname;
                    if (strCustomerNameTemp.Length > MaxLength)
                    {
                        strCustomerNameTemp = strCustomerNameTemp.Substring(0, MaxLength);
                        drDetailInfo["Customer"] = strCustomerNameTemp;
                    }
                    else
                        drDetailInfo["Customer"] = strCustomerNameTemp;
                    // The project name uses DetailInfoReportLength, unlike the customer name just
                    // above, which uses MaxLength.
                    string strprojTemp = this.ProjectBL.ProjectName;
                    if (strprojTemp.Length > DetailInfoReportLength)
                    {
                        strprojTemp = strprojTemp.Substring(0, DetailInfoReportLength);

                        drDetailInfo["ProjectName"] = strprojTemp;
                    }
                    else
                        drDetailInfo["ProjectName"] = strprojTemp;
                    // ProjectID is stored directly in the string column without truncation.
                    drDetailInfo["ProjNum"] = this.ProjectBL.ProjectID;    //Project ID 

                }
                else
                {
                    // With no ProjectBL, customer, project name and project number are set to
                    // empty strings rather than left DBNull.
                    drDetailInfo["Customer"] = string.Empty;
                    drDetailInfo["ProjectName"] = string.Empty;
                    drDetailInfo["ProjNum"] = string.Empty;
                }
                // The date is always formatted with the en-US culture, so month abbreviations stay
                // in English whatever the UI language is, for example 05-Mar-2024.
                drDetailInfo["CurrDate"] = String.Format(CultureInfo.CreateSpecificCulture("en-US"), "{0:dd-MMM-yyyy}", DateTime.Now.Date);
                // AppVersion is copied from CommonShared on every call, so the sheet shows the
                // running application's version.
                drDetailInfo["AppVersion"] = CommonShared.AppVersion;
                // The custom-fluid table is fetched on every call. Field<int> throws if FluidID is
                // DBNull or not an int, so the table must carry a non-null integer FluidID in
                // every row.
                DataTable dtnew = CommonBL.CustomFluids();
                // SingleOrDefault returns null when no custom fluid matches and throws when more
                // than one row has the same FluidID.
                var drCustomFluid = (from r in dtnew.AsEnumerable()
                                     where r.Field<int>("FluidID") == FluidDataFirstFluid
                                     select r).SingleOrDefault();
                // State 8003 takes the two-fluid path, where both names come from localized
                // strings and FluidSecondPhase is filled.
                if (this.ServiceConditions.FluidDetails.FluidStateID != 8003)
                {
                    // Fluid names are chosen by the same overall-state test used in the fill loop.
                    // If the state is neither 8001, 8002 nor 8003, both Fluid and FluidSecondPhase
                    // stay DBNull.
                    if (((ServiceConditions.FluidDetails.FluidStateID == 8001 && OtherFluidStateID == 0) || OtherFluidStateID == 8001))
                    {
                        // Fluid id 8063 is looked up as a localized string, and any "##" markers
                        // in it are removed.
                        if (FluidDataFirstFluid == 8063)
                        {
                            // For fluid id 8063 the name is the localized string for that id in
                            // ReportLanguage, written and then rewritten with "##" removed. The
                            // custom-fluid table is not consulted on this path.
                            drDetailInfo["Fluid"] = CommonShared.GetString(CommonShared.ReportLanguage, FluidDataFirstFluid);
                            drDetailInfo["Fluid"] = drDetailInfo["Fluid"].ToString().Replace("##", string.Empty);
                            drDetailInfo["FluidSecondPhase"] = string.Empty;
                        }
                        else
                        {
                            // When no custom fluid matches FluidDataFirstFluid, the Fluid cell
                            // stays DBNull, while FluidSecondPhase is still blanked on the next
                            // step.
                            if (drCustomFluid != null)
                            {
                                drDetailInfo["Fluid"] = drCustomFluid["FluidName"].ToString();
                                // A custom fluid named "OTHER" is replaced by the user-entered
                                // first-fluid name when one is given.
                                if (drDetailInfo["Fluid"].ToString() == "OTHER" && OtherFirstFluidName != "" && OtherFirstFluidName != string.Empty)
                                    drDetailInfo["Fluid"] = OtherFirstFluidName;

                            }
                            drDetailInfo["FluidSecondPhase"] = string.Empty;
                        }
                    }
                    else if (((ServiceConditions.FluidDetails.FluidStateID == 8002 && OtherFluidStateID == 0) || OtherFluidStateID == 8002))
                    {
                        // The 8002 path mirrors the 8001 path, except that FluidSecondPhase is
                        // blanked only when a custom fluid row is found, so without a match both
                        // fluid cells stay DBNull.
                        if (FluidDataFirstFluid == 8063)
                        {
                            drDetailInfo["Fluid"] = CommonShared.GetString(CommonShared.ReportLanguage, FluidDataFirstFluid);
                            drDetailInfo["Fluid"] = drDetailInfo["Fluid"].ToString().Replace("##", string.Empty);
                            drDetailInfo["FluidSecondPhase"] = string.Empty;
                        }
                        else
                        {
                            if (drCustomFluid != null)
                            {
                                drDetailInfo["Fluid"] = drCustomFluid["FluidName"].ToString();
                                if (drDetailInfo["Fluid"].ToString() == "OTHER" && OtherFirstFluidName != "" && OtherFirstFluidName != string.Empty)
                                    drDetailInfo["Fluid"] = OtherFirstFluidName;
                                drDetailInfo["FluidSecondPhase"] = string.Empty;
                            }
                        }
                    }
                }
                else
                {
                    // The 8003 path takes both names straight from localized strings for
                    // FluidDataFirstFluid and FluidDataSecondFluid, without the "##" removal or
                    // the OTHER override used for single fluids.
                    drDetailInfo["Fluid"] = CommonShared.GetString(CommonShared.ReportLanguage, FluidDataFirstFluid);
                    drDetailInfo["FluidSecondPhase"] = CommonShared.GetString(CommonShared.ReportLanguage, FluidDataSecondFluid);
                }

                // The fluid state is shown as the localized string whose id is
                // FluidDetails.FluidStateID itself, in ReportLanguage. OtherFluidStateID plays no
                // part here.
                drDetailInfo["FluidState"] = CommonShared.GetString(CommonShared.ReportLanguage, ServiceConditions.FluidDetails.FluidStateID);
                // FluidList is a fixed text written on every call, regardless of fluid or state.
                drDetailInfo["FluidList"] = "NIST";

                // Clearing IsAttValueStrLoaded on every spec makes the ValueStr reads below reload
                // their text instead of reusing earlier strings.
                for (int iSpecSet = 0; iSpecSet < SpecSet.Count; iSpecSet++)
                    SpecSet[iSpecSet].IsAttValueStrLoaded = false;

                // GetComponentIdOfCompType is called with the control valve product type to find
                // the valve construction component. With no components at all, the flow direction
                // is blank.
                if (this.Components.Count > 0)
                {
                    int iValveConstructionComponentId = GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.CONTROL_VALVE));
                    if (Components[iValveConstructionComponentId] != null)
                    {
                        // Parent product 802 takes flow direction and trim type from the
                        // FlowDirection and Style attributes. Other products use the D019
                        // direction attribute and the Groove attribute, or blanks when those are
                        // absent.
                        if (Components[iValveConstructionComponentId].ParentProductID == 802)
                        {
                            // For parent product 802 the FlowDirection spec is read without a null
                            // test, so that spec must exist in SpecSet for such products or the
                            // ValueStr access throws.
                            strvalue = SpecSet[CommonShared.Attributes.FlowDirection].ValueStr;
                            drDetailInfo["FlowDirection"] = reg.Replace(strvalue, string.Empty); ;
                        }
                        else if (SpecSet[CommonShared.Attributes.D019_TransTor_FlowDirection] != null)
                        {
                            // Products other than 802, and the case where the control valve id has
                            // no component, both fall through to the D019 flow direction attribute
                            // when it is present.
                            strvalue = SpecSet[CommonShared.Attributes.D019_TransTor_FlowDirection].ValueStr;
                            drDetailInfo["FlowDirection"] = reg.Replace(strvalue, string.Empty); ;
                        }
                        else
                            drDetailInfo["FlowDirection"] = string.Empty;
                    }
                    else if (SpecSet[CommonShared.Attributes.D019_TransTor_FlowDirection] != null)
                    {
                        strvalue = SpecSet[CommonShared.Attributes.D019_TransTor_FlowDirection].ValueStr;
                        drDetailInfo["FlowDirection"] = reg.Replace(strvalue, string.Empty); ;
                    }
                    else
                        drDetailInfo["FlowDirection"] = string.Empty;
                }
                else
                    drDetailInfo["FlowDirection"] = string.Empty;
                // Flow characteristic does not depend on Components. It is read from SpecSet
                // whenever the attribute exists and blank otherwise.
                if (SpecSet[CommonShared.Attributes.FlowCharacteristic] != null)
                {
                    strvalue = SpecSet[CommonShared.Attributes.FlowCharacteristic].ValueStr;
                    drDetailInfo["FlowCharacteristic"] = reg.Replace(strvalue, string.Empty); ;
                }
                else
                    drDetailInfo["FlowCharacteristic"] = string.Empty;

                if (this.Components.Count > 0)
                {
                    // The control valve component id is computed again with the same call as for
                    // flow direction, and the TrimType choice follows the same component and
                    // parent-product tests.
                    int iValveConstructionComponentId = GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.CONTROL_VALVE));
                    if (Components[iValveConstructionComponentId] != null)
                    {
                        if (Components[iValveConstructionComponentId].ParentProductID == 802)
                        {
                            // For parent product 802 the Style spec is read without a null test,
                            // so Style must be present for such products. The same Style text is
                            // also used in RatingClass further down.
                            strvalue = SpecSet[CommonShared.Attributes.Style].ValueStr;
                            drDetailInfo["TrimType"] = reg.Replace(strvalue, string.Empty); ;
                        }
                        else if (SpecSet[CommonShared.Attributes.Groove] != null)
                        {
                            strvalue = SpecSet[CommonShared.Attributes.Groove].ValueStr;
                            drDetailInfo["TrimType"] = reg.Replace(strvalue, string.Empty); ;
                        }
                        else
                            drDetailInfo["TrimType"] = string.Empty;
                    }
                    else if (SpecSet[CommonShared.Attributes.Groove] != null)
                    {
                        strvalue = SpecSet[CommonShared.Attributes.Groove].ValueStr;
                        drDetailInfo["TrimType"] = reg.Replace(strvalue, string.Empty); ;
                    }
                    else
                        drDetailInfo["TrimType"] = string.Empty;
                }
                else
                    drDetailInfo["TrimType"] = string.Empty;

                bool isCVFail = false;

                // ValveSize is written from the Size spec on both paths below, so the condition
                // only decides whether the CommonShared attribute tables are reloaded first.
                if (SpecSet[CommonShared.Attributes.Size] != null)
                {

                    // This path applies only when all three specs exist, the flow characteristic
                    // is 2137, the retainer is Alpha, and the stroke-test value is not 2216 and
                    // not blank. Leading asterisks are stripped from the stroke-test text, and the
                    // number left must exceed 1. Convert.ToInt16 throws on text that is not a
                    // number within the Int16 range.
                    if ((SpecSet[CommonShared.Attributes.FlowCharacteristic] != null
                    && SpecSet[CommonShared.Attributes.RetainerType] != null
                    && SpecSet[CommonShared.Attributes.D005_KE_STROKETEST] != null
                    && SpecSet[CommonShared.Attributes.FlowCharacteristic].ValueId == 2137
                    && SpecSet[CommonShared.Attributes.RetainerType].ValueId == (int)CommonShared.RetainerTypeValue.Alpha
                    && SpecSet[CommonShared.Attributes.D005_KE_STROKETEST].ValueId != 2216
                    && SpecSet[CommonShared.Attributes.D005_KE_STROKETEST].ValueStr.Trim() != string.Empty)
                    && Convert.ToInt16(SpecSet[CommonShared.Attributes.D005_KE_STROKETEST].ValueStr.TrimStart(new char[] { '*' })) > 1)
                    {
                        isCVFail = true;
                        // In this path the stroke-test value has already been parsed, so the size
                        // text is copied through reg without touching CommonShared.
                        strvalue = SpecSet[CommonShared.Attributes.Size].ValueStr;
                        drDetailInfo["ValveSize"] = reg.Replace(strvalue, string.Empty); ;
                    }
                    else
                    {
                        // Only this path reloads the PM and SM attribute tables held in
                        // CommonShared, so it has a side effect beyond this row.
                        CommonShared.dtAttrIDForCVDataPM = CommonBL.GetAttributesPM(this.ServiceConditions.ProductID);
                        // Both tables are keyed by ServiceConditions.ProductID and replace
                        // whatever CommonShared held before, so any later reader of these fields
                        // sees this product's attributes.
                        CommonShared.dtAttrIDForCVDataSM = CommonBL.GetAttributesSM(this.ServiceConditions.ProductID);
                        strvalue = SpecSet[CommonShared.Attributes.Size].ValueStr;
                        drDetailInfo["ValveSize"] = reg.Replace(strvalue, string.Empty); ;
                    }


                }
                else
                    drDetailInfo["ValveSize"] = string.Empty;

                // The valve component id defaults to 0 and stays 0 when no control valve is found.
                // That 0 is then what GetCvData receives.
                int iValveConstructionComponentIdTemp = 0;
                // GetComponentIdOfCompType returns -1 when no control valve component exists. The
                // same call is repeated three times here with the same argument, and each call
                // must give the same id.
                if (GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.CONTROL_VALVE)) != -1)
                {
                    // The valve model name is the localized string whose id is the component id,
                    // passed through reg.Replace like the spec texts.
                    strvalue = CommonShared.GetString(CommonShared.ReportLanguage, GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.CONTROL_VALVE)));
                    drDetailInfo["ValveModel"] = reg.Replace(strvalue, string.Empty);
                    iValveConstructionComponentIdTemp = GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.CONTROL_VALVE));
                }
                else
                {
                    drDetailInfo["ValveModel"] = string.Empty;
                    iValveConstructionComponentIdTemp = 0;
                }
                // iRatedCVGUID stays 0 when the stroke-test attribute is absent, and GetCvData is
                // called with that 0.
                int iRatedCVGUID = 0;
                // The stroke-test value id, or 0 when it is absent, selects the rated Cv record
                // passed to GetCvData.
                if (SpecSet[CommonShared.Attributes.D005_KE_STROKETEST] != null)
                {
                    iRatedCVGUID = SpecSet[CommonShared.Attributes.D005_KE_STROKETEST].ValueId;
                }
                // GetCvData receives the valve component id, the flow-coefficient line and
                // reference numbers, the fixed value 8006 and the rated Cv id. The check below
                // accepts either a null result or an empty table as no data.
                DataTable dtCvData = this.ServiceConditions.GetCvData(iValveConstructionComponentIdTemp, LineNum_FlowCoefficient, ReferenceNum_FlowCoefficient, 8006, iRatedCVGUID);
                // RatingClass is built only when the body-size spec exists and at least one Cv
                // data row came back. Otherwise it is blank.
                if (SpecSet[CommonShared.Attributes.D002_KE_BODYSIZE] != null && dtCvData != null && dtCvData.Rows.Count > 0)
                {

                    // Both forms produce the same "CL" prefix: any "CL" already in the size text
                    // is removed and the prefix is added once. A size of "CL300" or "300" becomes
                    // "CL300 (Trim: X Cv:N)", with N taken from the PO100 column of the first Cv
                    // data row.
                    if (SpecSet[CommonShared.Attributes.D002_KE_BODYSIZE].ValueStr.Contains("CL"))
                    {
                        strvalue = "CL" + SpecSet[CommonShared.Attributes.D002_KE_BODYSIZE].ValueStr.Replace("CL", "") + " (Trim:" + " " + SpecSet[CommonShared.Attributes.Style].ValueStr + " Cv:" + Convert.ToDouble(dtCvData.Rows[0]["PO100"]).ToString() + ")";
                        drDetailInfo["RatingClass"] = reg.Replace(strvalue, string.Empty);
                    }
                    else
                    {
                        // The text built here is the same as in the branch above, because
                        // Replace("CL", "") followed by the "CL" prefix gives one result whether
                        // or not the size text already held "CL".
                        strvalue = "CL" + SpecSet[CommonShared.Attributes.D002_KE_BODYSIZE].ValueStr.Replace("CL", "") + " (Trim:" + " " + SpecSet[CommonShared.Attributes.Style].ValueStr + " Cv:" + Convert.ToDouble(dtCvData.Rows[0]["PO100"]).ToString() + ")";
                        drDetailInfo["RatingClass"] = reg.Replace(strvalue, string.Empty);
                    }

                }
                else
                    drDetailInfo["RatingClass"] = string.Empty;

                // When there is no control valve component, BodyDesign and BonnetType are left
                // DBNull rather than blank.
                if (Components[GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.CONTROL_VALVE))] != null)
                {
                    // BodyDesign and BonnetType are copied as raw ValueStr, not passed through
                    // reg.Replace like the other spec texts in this method.
                    if (Components[GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.CONTROL_VALVE))].SpecSet[CommonShared.Attributes.Body] != null)
                        drDetailInfo["BodyDesign"] = Components[GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.CONTROL_VALVE))].SpecSet[CommonShared.Attributes.Body].ValueStr;
                    else
                        drDetailInfo["BodyDesign"] = string.Empty;

                    // The bonnet type is read from the D001 attribute of the control valve
                    // component's SpecSet rather than from the line item's SpecSet.
                    if (Components[GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.CONTROL_VALVE))].SpecSet[CommonShared.Attributes.D001_TRANSTOR_ENDEND_BOUNETTYPE] != null)
                        drDetailInfo["BonnetType"] = Components[GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.CONTROL_VALVE))].SpecSet[CommonShared.Attributes.D001_TRANSTOR_ENDEND_BOUNETTYPE].ValueStr;
                    else
                        drDetailInfo["BonnetType"] = string.Empty;
                }
                // LineItemID is stored as text in its string column, so a caller reading it back
                // gets the string form.
                drDetailInfo["LineItemID"] = LineItemID;
                // Critical pressure, critical temperature and molecular weight come from the
                // shared fluid list, and the first match is used. In the two-fluid case, critical
                // pressure and temperature come from the liquid fluid and molecular weight from
                // the gas fluid.
                if (((ServiceConditions.FluidDetails.FluidStateID == 8001 && OtherFluidStateID == 0) || OtherFluidStateID == 8001))
                {
                    // Every fluid whose FluidID matches is projected and the first one wins, so
                    // for a fluid listed more than once only the first entry's critical pressure,
                    // temperature and molecular weight are shown.
                    var fluidData = CommonShared.FluidDataList.Where(f => f.FluidID == this.ServiceConditions.FluidDetails.FluidID).Select(f => new { f.FluidStateID, f.FluidPC, f.FluidTC, f.FluidMW }).ToArray();
                    if (fluidData.Count() > 0)
                    {
                        drDetailInfo["CriticalPressure"] = fluidData[0].FluidPC;
                        drDetailInfo["CriticalTemp"] = fluidData[0].FluidTC;
                        drDetailInfo["MolWeight"] = fluidData[0].FluidMW;
                    }
                    else
                    {
                        drDetailInfo["CriticalPressure"] = string.Empty;
                        drDetailInfo["CriticalTemp"] = string.Empty;
                        drDetailInfo["MolWeight"] = string.Empty;
                    }
                }
                else if (((ServiceConditions.FluidDetails.FluidStateID == 8002 && OtherFluidStateID == 0) || OtherFluidStateID == 8002))
                {
                    // The 8002 lookup is identical to the 8001 one: the same FluidID, the same
                    // projection and the same first-match rule.
                    var fluidData = CommonShared.FluidDataList.Where(f => f.FluidID == this.ServiceConditions.FluidDetails.FluidID).Select(f => new { f.FluidStateID, f.FluidPC, f.FluidTC, f.FluidMW }).ToArray();
                    if (fluidData.Count() > 0)
                    {
                        drDetailInfo["CriticalPressure"] = fluidData[0].FluidPC;
                        drDetailInfo["CriticalTemp"] = fluidData[0].FluidTC;
                        drDetailInfo["MolWeight"] = fluidData[0].FluidMW;
                    }
                    else
                    {
                        drDetailInfo["CriticalPressure"] = string.Empty;
                        drDetailInfo["CriticalTemp"] = string.Empty;
                        drDetailInfo["MolWeight"] = string.Empty;
                    }
                }
                else
                {
                    // In the two-fluid case the liquid and gas parts are looked up by separate
                    // ids, FluidID_Liquid and FluidID_Gas, and each lookup can fail on its own.
                    var fluidDataForLiquid = CommonShared.FluidDataList.Where(f => f.FluidID == this.ServiceConditions.FluidDetails.FluidID_Liquid).Select(f => new { f.FluidStateID, f.FluidPC, f.FluidTC, f.FluidMW }).ToArray();
                    var fluidDataForGas = CommonShared.FluidDataList.Where(f => f.FluidID == this.ServiceConditions.FluidDetails.FluidID_Gas).Select(f => new { f.FluidStateID, f.FluidPC, f.FluidTC, f.FluidMW }).ToArray();
                    // Only critical pressure and temperature come from the liquid entry. Missing
                    // liquid data blanks those two cells without affecting MolWeight.
                    if (fluidDataForLiquid.Count() > 0)
                    {
                        drDetailInfo["CriticalPressure"] = fluidDataForLiquid[0].FluidPC;
                        drDetailInfo["CriticalTemp"] = fluidDataForLiquid[0].FluidTC;


                    }
                    else
                    {
                        drDetailInfo["CriticalPressure"] = string.Empty;
                        drDetailInfo["CriticalTemp"] = string.Empty;
                    }
                    // Molecular weight comes from the gas entry alone, and is blank when
                    // FluidID_Gas has no match in FluidDataList.
                    if (fluidDataForGas.Count() > 0)
                    {
                        drDetailInfo["MolWeight"] = fluidDataForGas[0].FluidMW;
                    }
                    else
                    {
                        drDetailInfo["MolWeight"] = string.Empty;
                    }
                }
                // The row is added only after every cell has been set, and the table returned
                // holds exactly one row.
                tblDeatailInfo.Rows.Add(drDetailInfo);

                // The finally block runs after this return value is chosen and before the caller
                // receives it.
                return tblDeatailInfo;
            }
            catch (Exception)
            {
            }
            finally
            {
                // Dispose runs in finally, after the return value has been chosen, and on the
                // error path as well.
                tblDeatailInfo.Dispose();
            }

            // This return is reached only after an exception was caught, so the table holds the
            // columns added up to the failure and no row.
            return tblDeatailInfo;

        }
    }
}
