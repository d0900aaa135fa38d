/*
 * Builds the DataTables behind a line item's flow-curve chart and its notes header, plus two small
 * helper tables. FlowCurveData reads a Cv-by-percent-open row through ServiceConditions.GetCvData.
 * For multistage linear Alpha trims it can swap that row for one synthesised by
 * LinearCavFlow_MultistagePctOpen, which also rewrites the rated Cv spec and each condition's
 * percent open. The result becomes chart rows holding curve points, axis limits and per-condition
 * data points. CustomerAndEngineerinNotesData flattens the notes returned by the data layer into
 * one wide row and sets the note-presence flags and locationcount. Most methods catch exceptions
 * and return whatever table had been built, calling Dispose in finally blocks.
 */
using System;
using System.Globalization;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using DL.Common;
using Common = BL.Common;
using Shared;
using CommonShared = Shared.CommonShared;
using CommonPF = UOMConversion.UnitConversion;
using ISAValveSizing_v01;
using BL.Common;
using System.ComponentModel;

namespace BL.CPQ
{
    public partial class LineItemBL : Common.BaseBL, ILineItemBL
    {
        #region Public Methods      
        /// <summary>
        /// Replaces the Cv table with a straight-line curve scaled to the largest service-condition
        /// Cv. This happens only for a Linear flow characteristic with Alpha trim and a stage value
        /// that is not One, not blank, and parses to more than one stage. In every other case
        /// nothing is changed and null is returned.
        /// </summary>
        public DataTable LinearCavFlow_MultistagePctOpen()
        {
            DataTable dtStroke = null;

            try
            {
                if (SpecSet[CommonShared.Attributes.Spec_FlowCharacteristic] != null &&
                    SpecSet[CommonShared.Attributes.Spec_TrimType] != null &&
                    SpecSet[CommonShared.Attributes.Att_StagesMultiStage] != null &&
                    SpecSet[CommonShared.Attributes.Spec_FlowCharacteristic].ValueId == (int)CommonShared.LabelCodes.Linear &&
                    SpecSet[CommonShared.Attributes.Spec_TrimType].ValueId == (int)CommonShared.RetainerTypeValue.Alpha &&
                    SpecSet[CommonShared.Attributes.Att_StagesMultiStage].ValueId != (int)CommonShared.LabelCodes.One &&
                    SpecSet[CommonShared.Attributes.Att_StagesMultiStage].ValueStr.Trim() != string.Empty)
                {
                    // Leading asterisks are stripped before parsing the stage count. A remainder
                    // that Convert.ToInt16 cannot parse throws, and the catch rethrows it.
                    if (Convert.ToInt16(SpecSet[CommonShared.Attributes.Att_StagesMultiStage].ValueStr.TrimStart('*')) > 1)
                    {
                        double dlMaxCV = 0;

                        //To identify the max CV Value for valve
                        for (int i = 0; i < CommonShared.MaxServiceConditions; i++)
                            if (ServiceConditions[i].ServiceConditionExist && dlMaxCV < ServiceConditions[i].Cv)
                                dlMaxCV = ServiceConditions[i].Cv;

                        //Variable declaration
                        int iPctCounter = 10;
                        // The largest condition Cv is divided by 80 below, so that Cv lands at 80
                        // percent open on the synthesised curve.
                        double dlMaxkgMaterialFactor = dlMaxCV;
                        double dlMaxkgSizingFactor = 80;
                        double[] dblSizingCondArrForPctOpen = new double[10];
                        double[] dblMaterialCondArrForPctOpen = new double[10];

                        int intValveModel = GetComponentIdOfCompType((int)CommonShared.ProductType.ControlValve);//To Get ProductID
                        int intTrim4001 = 0;

                        //To Get Flow Coefficients(Cv) for Multi-Stage Linear(Alpha Trim)
                        if (SpecSet[CommonShared.Attributes.Att_StagesMultiStage] != null)
                            intTrim4001 = SpecSet[CommonShared.Attributes.Att_StagesMultiStage].ValueId;

                        //To Get Cv Table
                        dtStroke = ServiceConditions.GetCvData(intValveModel, LineNum_FlowCoefficient, ReferenceNum_FlowCoefficient, CommonShared.SpecLabelCodes.Att_SizingConditions, intTrim4001);
                       
                        //Adding Percent Open/Stroke columns to table
                        if (dtStroke != null && dtStroke.Rows.Count > 0)
                        {
                            // Fills PO10 through PO100 on the first Cv row as maxCv / 80 ×
                            // percent, rounded to two places. For example, a max Cv of 40 gives
                            // PO10 = 5, PO80 = 40 and PO100 = 50.
                            for (int i = 0; i < 10; i++)
                            {
                                dblSizingCondArrForPctOpen[i] = iPctCounter;
                                dblMaterialCondArrForPctOpen[i] = (dlMaxkgMaterialFactor / dlMaxkgSizingFactor) * iPctCounter;
                                dtStroke.Rows[0]["PO" + iPctCounter] = Math.Round(dblMaterialCondArrForPctOpen[i], 2);
                                iPctCounter = iPctCounter + 10;
                            }

                            // Rated Cv is the PO100 value rounded up. For example, a max Cv of 41
                            // gives PO100 = 51.25, so ratedCV becomes 52.
                            this.ServiceConditions._sizingDataFromUserInput.ratedCV = Math.Ceiling(Convert.ToDouble(dtStroke.Rows[0]["PO100"]));

                            // Rated Cv is stored as an "Other" value, with the rounded number as
                            // both its Other text and its display string.
                            SpecSet[CommonShared.Attributes.Spec_RatedCV].ValueId = (int)CommonShared.LabelCodes.Other;
                            SpecSet[CommonShared.Attributes.Spec_RatedCV].Other = this.ServiceConditions._sizingDataFromUserInput.ratedCV.ToString();            // display rounded ratedCv
                            SpecSet[CommonShared.Attributes.Spec_RatedCV].ValueStr = this.ServiceConditions._sizingDataFromUserInput.ratedCV.ToString();          // Display rounded ratedCv
                        }

                        // The percent-open unit of condition 0 is reused for every condition, so
                        // all of them end up in the same unit.
                        int limitPctOpenUomId = (int)ServiceConditions[0].PercentOpen.uomId;
                        for (int index = 0; index < CommonShared.MaxServiceConditions; index++)
                        {
                            if (ServiceConditions[index].ServiceConditionExist)
                            {
                                // Estimates the stroke for this condition's Cv from the new table
                                // and limitPercentOpen. It then converts that stroke from the
                                // Stroke unit into the shared unit at display precision.
                                double limitStroke = clsGlobalVariables.CalculateEstimateStroke(ServiceConditions[index].Cv, dtStroke, ServiceConditions.limitPercentOpen); 
                                ServiceConditions[index].PercentOpen = new CommonShared.tUnitValue(CommonPF.ConvertEstTravel(limitStroke, (long)CommonShared.ConfigCodes.Stroke, limitPctOpenUomId, (int)UOMConversion.Precision.DisplayPrecision), limitPctOpenUomId);
                            }
                        }

                    }

                }

                // Returns null when the trim conditions above are not met. Otherwise it returns
                // the table from GetCvData, with PO columns filled when that table had rows.
                return dtStroke;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This function will create the column for Flow Curve and create its unique id 
        /// </summary>
        /// <returns></returns>
        public DataTable FlowCurveData()
        {
            // dtFlowCurve holds the raw Cv row. dtFlowCurveOutput holds the chart series: one row
            // per curve point, with axis settings on row 0 and condition data points on rows
            // matching their condition index.
            DataTable dtFlowCurve = new DataTable();
            DataTable dtFlowCurveOutput = new DataTable();
            try
            {
                int intValveModel = GetComponentIdOfCompType((int)CommonShared.ProductType.ControlValve);//To Get ProductID
                int intTrim4001 = 0;

                //To Get Flow Coefficients(Cv) for Multi-Stage Linear(Alpha Trim)
                if (SpecSet[CommonShared.Attributes.Att_StagesMultiStage] != null)
                    intTrim4001 = SpecSet[CommonShared.Attributes.Att_StagesMultiStage].ValueId;


                // The stage attribute's ValueId picks the Cv data set for multistage trims. It
                // stays 0 when that attribute is absent.
                dtFlowCurve = this.ServiceConditions.GetCvData(intValveModel, LineNum_FlowCoefficient, ReferenceNum_FlowCoefficient, CommonShared.SpecLabelCodes.Att_SizingConditions, intTrim4001);
                

                double maximumCondCv = 0;
                for (int i = 0; i < CommonShared.MaxServiceConditions; i++)
                    if (ServiceConditions[i].ServiceConditionExist && maximumCondCv < ServiceConditions[i].Cv)
                        maximumCondCv = ServiceConditions[i].Cv;

                // The synthesised curve is used only when a rated Cv is already known and every
                // condition Cv sits below ratedCV × limitPercentOpen / 100. For example, ratedCV
                // 50 and a limit of 80 give a threshold of 40, so a max Cv of 30 triggers
                // recomputation. That recomputation also overwrites ratedCV.
                if (this.ServiceConditions._sizingDataFromUserInput.ratedCV > 0)
                {
                    if (maximumCondCv < this.ServiceConditions._sizingDataFromUserInput.ratedCV * this.ServiceConditions.limitPercentOpen / 100)
                    {
                        if (SpecSet[CommonShared.Attributes.Spec_FlowCharacteristic] != null &&
                            SpecSet[CommonShared.Attributes.Spec_TrimType] != null &&
                            SpecSet[CommonShared.Attributes.Att_StagesMultiStage] != null &&
                            SpecSet[CommonShared.Attributes.Spec_FlowCharacteristic].ValueId == (int)CommonShared.LabelCodes.Linear &&
                            SpecSet[CommonShared.Attributes.Spec_TrimType].ValueId == (int)CommonShared.RetainerTypeValue.Alpha &&
                            SpecSet[CommonShared.Attributes.Att_StagesMultiStage].ValueId != (int)CommonShared.LabelCodes.One &&
                            SpecSet[CommonShared.Attributes.Att_StagesMultiStage].ValueStr.Trim() != string.Empty)
                        {
                            if (Convert.ToInt16(SpecSet[CommonShared.Attributes.Att_StagesMultiStage].ValueStr.TrimStart('*')) > 1)
                                dtFlowCurve = LinearCavFlow_MultistagePctOpen();
                        }
                    }
                }
             
                
                // "Open" is the x value. The second column, headed by the localised
                // sizing-conditions label and typed float, is the Cv value.
                dtFlowCurveOutput.Columns.AddRange(new[] { new DataColumn("Open"),
                    new DataColumn(CommonShared.GetString(CommonShared.CurrentLanguage, CommonShared.SpecLabelCodes.Att_SizingConditions), typeof(float))});

                dtFlowCurveOutput.Columns.Add("UniqueID");

                dtFlowCurveOutput.Columns.Add("DPointOpen");//for data point open
                dtFlowCurveOutput.Columns.Add("DpointCV");
                dtFlowCurveOutput.Columns.Add("yAxis");//for y-Axis Max value
                dtFlowCurveOutput.Columns.Add("xAxis");//for x-Axis Max value
                dtFlowCurveOutput.Columns.Add("CondName");//for legend name
                dtFlowCurveOutput.Columns.Add("xAxisName");//XAxis name

                if (dtFlowCurve != null && dtFlowCurve.Rows.Count > 0)
                {
                    this.ServiceConditions.valveModelID = GetComponentIdOfCompType((int)CommonShared.ProductType.ControlValve);//To Get ProductID

                    // When percent open is measured in degrees, convertPercentToDegree rewrites
                    // the Cv table in place before any points are read.
                    if (ServiceConditions[0].PercentOpen.uomId == (long)CommonShared.ConfigCodes.DegPct)
                    {
                        convertPercentToDegree(ref dtFlowCurve);
                    }

                    // Exactly one output row is added per pass, so Rows[i] is the row just added.
                    // Pass 0 adds the origin (0, 0), and pass i reads column "PO" + i + "0", so i
                    // = 10 reads PO100 at x = 100.
                    for (int i = 0; i <= dtFlowCurve.Columns.Count; i++)
                    {

                        if (i == 0)
                        {
                            dtFlowCurveOutput.Rows.Add(new object[] { 0, 0 });
                        }

                        if (i != 0)
                        {
                            if (dtFlowCurve.Rows[0]["PO" + i + "0"] != null)
                                dtFlowCurveOutput.Rows.Add(new object[] { i * 10, Convert.ToDouble(dtFlowCurve.Rows[0]["PO" + i + "0"]) });
                        }

                        // Every curve row carries the line item id.
                        dtFlowCurveOutput.Rows[i]["UniqueID"] = LineItemID;
                    }

                    // Used as the y-axis maximum when no Cv value can be read.
                    double dblyAxisMaxValue = 100;

                    if (dtFlowCurve != null && dtFlowCurve.Rows.Count > 0)
                    {
                        //To Get max Percent value
                        dblyAxisMaxValue = Convert.ToDouble(dtFlowCurve.Select().ToArray()[0].ItemArray.Max());

                        if (ServiceConditions[0].PercentOpen.uomId == (long)CommonShared.ConfigCodes.DegPct)
                        {
                            // In degree mode the maximum gets 5 percent headroom and is then
                            // formatted by SetCvStrokeFormat. For example, 60 becomes 63 before
                            // formatting.
                            dblyAxisMaxValue = Convert.ToDouble(CommonBL.SetCvStrokeFormat(dblyAxisMaxValue + (dblyAxisMaxValue / 100) * 5));
                            // The x-axis caption is stored only on row 0, as a localised degree or
                            // stroke label.
                            dtFlowCurveOutput.Rows[0]["xAxisName"] = CommonShared.GetString(CommonShared.CurrentLanguage, (int)CommonShared.ConfigCodes.DegPct);
                        }
                        else
                            dtFlowCurveOutput.Rows[0]["xAxisName"] = CommonShared.GetString(CommonShared.CurrentLanguage, (int)CommonShared.ConfigCodes.Stroke);
                    }

                    // The x-axis ends at 90 in degree mode and at 100 in stroke mode. The y-axis
                    // uses the maximum computed above in both modes.
                    if (ServiceConditions[0].PercentOpen.uomId == (long)CommonShared.ConfigCodes.DegPct)
                    {
                        dtFlowCurveOutput.Rows[0]["yAxis"] = dblyAxisMaxValue;
                        dtFlowCurveOutput.Rows[0]["xAxis"] = 90;// Max Degree Value for Flow Curve Open
                    }
                    else
                    {
                        dtFlowCurveOutput.Rows[0]["yAxis"] = dblyAxisMaxValue;
                        dtFlowCurveOutput.Rows[0]["xAxis"] = 100;// Max Stroke Value for Flow Curve Open
                    }

                    // Each condition's data point is written onto the curve row with the same
                    // index. A condition is skipped unless both its percent open and its Cv are
                    // above zero.
                    for (int i = 0; i < CommonShared.MaxServiceConditions; i++)
                    {
                        if (ServiceConditions[i].ServiceConditionExist && Convert.ToDouble(ServiceConditions[i].PercentOpen.value) > 0 && Convert.ToDouble(ServiceConditions[i].Cv) > 0)
                        {
                            // The current culture's decimal separator is replaced by a dot, so a
                            // value shown as "12,5" is stored as "12.5".
                            dtFlowCurveOutput.Rows[i]["DPointOpen"] = (Convert.ToDouble(ServiceConditions[i].PercentOpen.value).ToString()).Replace(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".");
                            dtFlowCurveOutput.Rows[i]["DpointCV"] = (Convert.ToDouble(ServiceConditions[i].Cv).ToString()).Replace(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".");
                            dtFlowCurveOutput.Rows[i]["CondName"] = ServiceConditions[i].CondName;
                        }
                    }
                }

                return dtFlowCurveOutput;
            }
            catch (Exception)
            {
            }
            finally
            {
                if (dtFlowCurve != null)
                    dtFlowCurve.Dispose();
                dtFlowCurveOutput.Dispose();
            }
            // Reached only after an exception, returning the output table as far as it was filled.
            return dtFlowCurveOutput;
        }

        /// <summary>
        /// This Method intend to call DL layer get Notes(Customer and Engineering) from View and SaveButton
        /// </summary>
        /// <returns></returns>
        public DataTable CustomerAndEngineerinNotesData()
        {
            // attrId stays -1 and is passed unchanged to the notes query.
            DataTable dt = new DataTable();
            int attrId = -1;
            try
            {
                var row = dt.NewRow();
                dt.Columns.Add("ValveModel");
                dt.Columns.Add("Tag");
                dt.Columns.Add("ProjectName");
                dt.Columns.Add("Customer");
                if (ProjectBL != null)
                {
                    row["Customer"] = ProjectBL.Customer;
                    string prjNme;
                    prjNme = ProjectBL.ProjectName;
                    // Project names longer than MaxLength are cut to MaxLength characters. Shorter
                    // names are copied as they are.
                    if (prjNme.Length > MaxLength)
                    {
                        prjNme = prjNme.Substring(0, MaxLength);
                        row["ProjectName"] = prjNme;
                    }
                    else
                    {
                        row["ProjectName"] = ProjectBL.ProjectName;
                    }
                }
                else
                {
                    row["Customer"] = string.Empty;
                    row["ProjectName"] = string.Empty;
                }
                // The control valve's component id is used as a string id to look up the valve
                // model text.
                int productidType = GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.ControlValve));//To Get ProductID


                // Start of Valve Model
                if (SpecSet[CommonShared.Attributes.Spec_ValveModel] != null)
                    row["ValveModel"] = CommonShared.GetString(productidType);

                row["Tag"] = Tag;

                int locCounter = 0;   //to Decide the Number of Location row.
                DataTable dtprodId = new DataTable();
                dtprodId.Columns.Add("productId", typeof(int));

                // Collects one product id per configured component and passes them to the notes
                // query as a table parameter.
                foreach (Common.Component component in Components)//To Collect all configuration comps(3001,3002 etc.,)
                {
                    dtprodId.Rows.Add(component.ProductId.ToString());
                }

                // When ProjectBL is null, no notes are read and the row is returned without
                // location columns.
                DataTable dtCustomerAndEngineer = ProjectBL != null ? CommonDL.getdtCustomerAndEngineeringNotesDesc(ProjectBL.ProjectID, attrId, LineItemID, ProjectRevNo, Convert.ToInt32(RevNo), userId, dtprodId) : null;
                // Customer Notes Engineering Notes Changes Begin
                // End of Valve Model
                #region Start of loop for getting the Attribute Value(Location Name-1,Location Name-2....)
                //// Here for loop also for to get the data all Selected Locations
                {
                    // Each note row returned adds three numbered columns to the single output row.
                    // Row 0 gives ATT_ValName0, CUSTNOTE0 and ENGNOTE0, row 1 gives ATT_ValName1
                    // and so on.
                    if (dtCustomerAndEngineer != null && dtCustomerAndEngineer.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtCustomerAndEngineer.Rows.Count; i++)
                        {
                            if (!string.IsNullOrEmpty(dtCustomerAndEngineer.Rows[i]["CUSTNOTE"].ToString()))
                            {
                                // The presence flags are set to 1 as soon as any row holds a note.
                                // Nothing here resets them.
                                CustomerNotesArePresent = 1;
                            }
                            if (!string.IsNullOrEmpty(dtCustomerAndEngineer.Rows[i]["ENGNOTE"].ToString()))
                            {
                                EnggNotesArePresent = 1;
                            }
                            dt.Columns.Add("ATT_ValName" + locCounter);
                            row["ATT_ValName" + locCounter] = CommonShared.GetString(Convert.ToInt32(dtCustomerAndEngineer.Rows[i]["ATT_ID"]));
                            dt.Columns.Add("CUSTNOTE" + locCounter);
                            row["CUSTNOTE" + locCounter] = dtCustomerAndEngineer.Rows[i]["CUSTNOTE"].ToString();
                            dt.Columns.Add("ENGNOTE" + locCounter);
                            row["ENGNOTE" + locCounter] = dtCustomerAndEngineer.Rows[i]["ENGNOTE"].ToString();
                            locCounter++;
                        }
                    }
                }
                // locationcount equals the number of note rows read, and is 0 when none are
                // returned.
                locationcount = locCounter ;
                dt.Rows.Add(row);
                #endregion // End of loop
            }
            catch (Exception)
            {
            }
            finally
            {
                dt.Dispose();
            }
            return dt;
            // Customer Notes Engineering Notes Changes End
        }
        /// <summary>
        /// Wraps LineItemID in a one-column, one-row table.
        /// </summary>
        public DataTable GetLineItemID()
        {
            DataTable dt = new DataTable();
            try
            {
                dt.Columns.Add("LineItemID");
                var row = dt.NewRow();
                row["LineItemID"] = LineItemID;
                dt.Rows.Add(row);
                return dt;
            }
            catch (Exception)
            {
            }
            finally
            {
                dt.Dispose();
            }
            return dt;
        }
        #endregion
        #region Private Methods
        //This method used to join noise detail lables and conditions
        private DataTable NoiseDetailOperation()
        {
            // Copies the noise-detail label table and then merges the condition data onto that
            // copy via MergeDataTables.
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            try
            {
                dt1 = GetNoiseDetailsLabels();
                dt = dt1.Copy();
                dt = MergeDataTables(dt, GetNoiseDetailCondData());
                return dt;
            }
            catch (Exception)
            {
            }
            finally
            {
                dt.Dispose();
                dt1.Dispose();
            }
            return dt;
        }
        #endregion
    }
}
