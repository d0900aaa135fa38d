/*
 * Converts doubles into display strings and builds the table behind the flow characteristic and
 * rangeability graph. The four static formatters work independently of each other and of instance
 * state. Each picks a decimal count from the value's magnitude using the current culture, and each
 * formats zero without digits; two of them also map a marker value to an empty string.
 * Flowcurve_Bind10To100PctData reads the instance's ServiceConditions, SpecSet and
 * flow-coefficient line and reference numbers. It fetches five per-opening curves for the valve,
 * substitutes fixed or derived filler values where a curve is missing, and returns a ten-row table
 * whose curve columns depend on the fluid state.
 */
using Shared;
using System;
using System.Data;
using System.Collections.Generic;
using BL.Common;

namespace BL.CPQ
{    
    public partial class LineItemBL : BaseBL, ILineItemBL
    {       
        /// <summary>
        ///   This method is used to SetCommonFormat
        /// </summary>       
        /// <param name="dValue"></param>        
        /// <returns></returns>
		public static string SetCommonFormat(double dValue)
        {
            double iDvalue;

            //A "." or "," will be inserted if an exponential notation number contains more than 3 digits in exponential notation.
            //Therefore, exponential notation should be removed to obtain a standard number.

            string strDValue = string.Format((dValue).ToString(), "#####0.0000000000");

            if (!strDValue.Contains("E") && strDValue.Contains("-"))
            {
                iDvalue = Convert.ToDouble(strDValue.Replace("-", ""));
            }
            else
            {
                iDvalue = dValue;
            }

            string sValueStr = "";
            // The first matching branch wins. Every nonzero value with magnitude below 0.001 gets
            // six decimals, and anything larger gets three. For example, 0.0005 gives 0.000500 and
            // 12.34567 gives 12.346, written with the current culture's decimal separator.
            if (dValue == 0)
            {
                // Zero is formatted with a pattern made only of a space, with no digit
                // placeholders, so no digits are shown for it.
                sValueStr = dValue.ToString(" ", System.Globalization.CultureInfo.CurrentCulture);
            }
            else if (Math.Abs(dValue) < 0.001){
                sValueStr= dValue.ToString("f6", System.Globalization.CultureInfo.CurrentCulture);
            }
            else if (Math.Abs(dValue) < 0.000001)
            {
                sValueStr= dValue.ToString("f8", System.Globalization.CultureInfo.CurrentCulture);
            }
            else if (Math.Abs(dValue) < 0.000000001)
            {
                sValueStr= dValue.ToString("f10", System.Globalization.CultureInfo.CurrentCulture);
            }
            else
            {
                sValueStr = dValue.ToString("f3", System.Globalization.CultureInfo.CurrentCulture);
            }

            //For Null SigmaVelocity & Mach Number
            if (dValue == -777777.7777777)
            {
                // This check runs after formatting, so it overrides whichever branch ran above,
                // and this exact marker value always yields an empty string.
                sValueStr = "";
            }

            return sValueStr;
        }

        /// <summary>
        ///   This method is used to SetCommonFormatMachValve
        /// </summary>       
        /// <param name="dValue"></param>        
        /// <returns></returns>
		public static string SetCommonFormatMachValve(double dValue)
        {
            double iDvalue;

            //A "." or "," will be inserted if an exponential notation number contains more than 3 digits in exponential notation.
            //Therefore, exponential notation should be removed to obtain a standard number.

            string strDValue = string.Format((dValue).ToString(), "#####0.0000000000");

            if (!strDValue.Contains("E") && strDValue.Contains("-"))
            {
                iDvalue = Convert.ToDouble(strDValue.Replace("-", ""));
            }
            else
            {
                iDvalue = dValue;
            }

            string sValueStr = "";
            // The same branch order applies here, but the first test is inclusive. For example,
            // 0.001 itself falls into the threshold text, while 1.23456 reaches the default and
            // gives 1.235.
            if (dValue == 0)
            {
                sValueStr = dValue.ToString(" ", System.Globalization.CultureInfo.CurrentCulture);
            }
            else if (Math.Abs(dValue) <= 0.001)
            {
                // Only the dot is swapped for the culture's separator, so the text reads < 0,001
                // under a comma-decimal culture and matches how the other branches write numbers.
                sValueStr = "< 0.001".Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            }
            else if (Math.Abs(dValue) < 0.000001)
            {
                sValueStr= dValue.ToString("f8", System.Globalization.CultureInfo.CurrentCulture);
            }
            else if (Math.Abs(dValue) < 0.000000001)
            {
                sValueStr= dValue.ToString("f10", System.Globalization.CultureInfo.CurrentCulture);
            }
            else
            {
                sValueStr = dValue.ToString("f3", System.Globalization.CultureInfo.CurrentCulture);
            }

            //For Null SigmaVelocity & Mach Number
            if (dValue == -777777.7777777)
            {
                // As in SetCommonFormat, the marker value maps to an empty string whichever branch
                // produced the text above.
                sValueStr = "";
            }

            return sValueStr;
        }

        /// <summary>
        ///   This method is used to SetCommonFormatKE for Noise.
        /// </summary>       
        /// <param name="dValue"></param>        
        /// <returns></returns>
		public static string SetCommonForKENoise(double dValue)
        {
            double iDvalue;

            //A "." or "," will be inserted if an exponential notation number contains more than 3 digits in exponential notation.
            //Therefore, exponential notation should be removed to obtain a standard number.
            string strDValue = string.Format((dValue).ToString(), "#####0.0000000000");

            if (!strDValue.Contains("E") && strDValue.Contains("-"))
            {
                iDvalue = Convert.ToDouble(strDValue.Replace("-", ""));
            }
            else
            {
                iDvalue = dValue;
            }

            string sValueStr = "";
            
            // Nonzero values always get exactly one decimal, so 85.26 gives 85.3 and -3.04 gives
            // -3.0; zero shows no digits.
            if (dValue == 0)
            {
                sValueStr = dValue.ToString(" ", System.Globalization.CultureInfo.CurrentCulture);                
            }
            else
            {
                sValueStr = dValue.ToString("f1", System.Globalization.CultureInfo.CurrentCulture);
            }
            return sValueStr;
        }

        /// <summary>
        ///   This method is used to SetCvStrokeFormat for Cv Stroke
        /// </summary>       
        /// <param name="dValue"></param>        
        /// <returns></returns>
		public static string SetCvStrokeFormat(double dValue)
        {
            double iDvalue = dValue;
            
            //A "." or "," will be inserted if an exponential notation number contains more than 3 digits in exponential notation.
            //Therefore, exponential notation should be removed to obtain a standard number.
            string strDValue = string.Format((dValue).ToString(), "#####0.0000000000");
            // For an ordinary negative number the string starts with a minus sign. Removing it and
            // parsing back with the same current culture gives the magnitude, so the thresholds
            // below compare size rather than sign; for example, -0.005 becomes 0.005.
            if (strDValue.Contains("-"))
            {
                iDvalue = Convert.ToDouble(strDValue.Replace("-", ""));
            }
            string sValueStr = null;
            // Output is still formatted from dValue, so the sign is kept. For example, -0.005
            // gives -0.005 through the three-decimal branch, and 25.678 gives 25.68 through the
            // two-decimal default.
            if (iDvalue == 0)
            {
                sValueStr = dValue.ToString(" ", System.Globalization.CultureInfo.CurrentCulture);
            }
            else if (iDvalue < 0.01) 
            {
                sValueStr = dValue.ToString("f3", System.Globalization.CultureInfo.CurrentCulture);
            }
            else if (iDvalue < 0.001)
            {
                sValueStr = dValue.ToString("f4", System.Globalization.CultureInfo.CurrentCulture);
            }
            else
            {
                sValueStr = dValue.ToString("f2", System.Globalization.CultureInfo.CurrentCulture);

            }

            return sValueStr;
        }
        #region Flow Characteristic & Rangeablity Graph

        /// <summary>
        /// To bind data table for Ten to One Hundred Percent Open curve.
        /// </summary>        
        /// <returns></returns>
		public DataTable Flowcurve_Bind10To100PctData()
        {
           // The first column's header depends on whether the first service condition's
           // percent-open unit is percent, and either branch replaces this initial lookup.
           string sPercentOpenLabel = CommonShared.GetString(CommonShared.CurrentLanguage, (int)CommonShared.Attributes.PERCENTOPEN);
           if(this.ServiceConditions[0].PercentOpen.uomId == (long)CommonShared.Units.PERCENT)
           {
               sPercentOpenLabel = CommonShared.GetString(CommonShared.CurrentLanguage, (int)CommonShared.Attributes.PERCENTOPEN_PERCENTSCALE);
           }      
           else
           {
               sPercentOpenLabel = CommonShared.GetString(CommonShared.CurrentLanguage, (int)CommonShared.Attributes.PERCENTOPEN);
           }

           
            int iValveComponentId = 0, iFlowCharId = 0;
            // The valve component id and the characteristic id key every curve lookup below,
            // together with the flow-coefficient line and reference numbers. The characteristic id
            // stays 0 when the spec set has no characteristic entry.
            iValveComponentId = GetComponentIdOfCompType((int)CommonShared.ComponentsType.VALVE);            

            if (SpecSet[CommonShared.Attributes.CONTROLVALVECHARACTERISTIC] != null)
            {
                iFlowCharId = SpecSet[CommonShared.Attributes.CONTROLVALVECHARACTERISTIC].ValueId;
            }

            // Each call fetches one curve for the same valve. Only the first row is read, with one
            // value per opening in columns named PO10, PO20 and so on.
            DataTable dtLinearCvData = ServiceConditions.GetCvData(iValveComponentId, LineNum_FlowCoefficient, ReferenceNum_FlowCoefficient, (int)CommonShared.Attributes.LINEARCV, iFlowCharId);

            DataTable dtquickOpenCvData = ServiceConditions.GetCvData(iValveComponentId, LineNum_FlowCoefficient, ReferenceNum_FlowCoefficient, (int)CommonShared.Attributes.QUICKOPENINGCV, iFlowCharId);
            DataTable dtParabolicCvData = ServiceConditions.GetCvData(iValveComponentId, LineNum_FlowCoefficient, ReferenceNum_FlowCoefficient, (int)CommonShared.Attributes.PARABOLICCV, iFlowCharId);
            DataTable dtQuickOpenKdData = ServiceConditions.GetCvData(iValveComponentId, LineNum_FlowCoefficient, ReferenceNum_FlowCoefficient, (int)CommonShared.Attributes.QUICKOPENINGKD, iFlowCharId);
            DataTable dtParabolicKdDat= ServiceConditions.GetCvData(iValveComponentId, LineNum_FlowCoefficient, ReferenceNum_FlowCoefficient, (int)CommonShared.Attributes.PARABOLICKD, iFlowCharId);
            
            DataTable dtbl = new DataTable();

            // Each array has one slot per 10% step, from index 0 for 10% open to index 9 for 100%
            // open.
            double[] arrQuickCv = new double[10];
            double[] arrQuickKd = new double[10];
            double[] arrEqLinCv= new double[10];
            double[] arrParaCv = new double[10];
            double[] arrEqPercentCv = new double[10];

            // The % Cv column is the linear curve; without one it stays at zero.
            if (dtLinearCvData != null && dtLinearCvData.Rows.Count > 0)
            {
                // Column names are built from the loop counter, so iPOValue 3 reads PO30 into
                // index 2. The number of columns in the returned table sets how many steps are
                // read.
                for (int iPOValue = 1; iPOValue <= dtLinearCvData.Columns.Count; iPOValue++)
                {
                    arrEqPercentCv[iPOValue - 1] = Convert.ToDouble(dtLinearCvData.Rows[0]["PO" + iPOValue + "0"]);
                }
            }

            if (dtquickOpenCvData != null && dtquickOpenCvData.Rows.Count > 0)
            {
                for (int iPOValue = 1; iPOValue <= dtquickOpenCvData.Columns.Count; iPOValue++)
                {
                    if (dtquickOpenCvData.Rows[0]["PO" + iPOValue + "0"] != null)
                    {
                        arrQuickCv[iPOValue - 1] = Convert.ToDouble(dtquickOpenCvData.Rows[0]["PO" + iPOValue + "0"]);
                    }
                }

                // Index 8 is the 90% step. When opening is measured in percent, it is read again
                // from PO90, so that step is filled even when the loop covered fewer than nine
                // columns.
                if (this.ServiceConditions[0].PercentOpen.uomId == (long)CommonShared.Units.PERCENT)
                {                    
                    arrQuickCv[8] = Convert.ToDouble(dtquickOpenCvData.Rows[0]["PO90"]);
                }
            }
            else
            {
                //Arbitrary QOCv Values:
                arrQuickCv = new double[10] { (double)0.9, (double)0.9, (double)0.9, (double)0.9,
                    (double)0.9, (double)0.9, (double)0.9, (double)0.9, (double)0.9, (double)0.9 };
            }


            // Quick-opening Kd values also feed only the liquid table. Each step is read
            // separately, so a zero at one opening is replaced without affecting the others.
            if (dtQuickOpenKdData != null && dtQuickOpenKdData.Rows.Count > 0)
            {
                for (int iPOValue = 1; iPOValue <= dtQuickOpenKdData.Columns.Count; iPOValue++)
                {
                    if (dtQuickOpenKdData.Rows[0]["PO" + iPOValue + "0"] != null)
                    {
                        arrQuickKd[iPOValue - 1] = Convert.ToDouble(dtQuickOpenKdData.Rows[0]["PO" + iPOValue + "0"]);

                        //Valves that display Qos="0" are really linear so qos=1
                        if (arrQuickKd[iPOValue - 1] == 0)
                        {
                            arrQuickKd[iPOValue - 1] = 1;
                        }
                    }
                }

                if (this.ServiceConditions[0].PercentOpen.uomId == (long)CommonShared.Units.PERCENT)
                {
                    arrQuickKd[8] = Convert.ToDouble(dtQuickOpenKdData.Rows[0]["PO90"]);
                }
            }
            else
            {
                //Arbitrary QOKd Values:
                double SigmaVelocity = 0;
                for (int i = 0; i < CommonShared.MaxServiceConditions; i++)
                {
                    //Only consider the first existing, successfully calculated liquid service condition
                    if (this.ServiceConditions[i].ServiceConditionExist && !this.ServiceConditions[i].ServiceCond_Fail && this.ServiceConditions[i].FluidStateID_Cond == (int)CommonShared.FluidType.LIQUID)
                    {
                        SigmaVelocity = this.ServiceConditions[i].SigmaMR;
                        break;
                    }
                }

                // When no liquid condition qualifies, or its SigmaMR is zero, 1 is used. This
                // matches the zero-to-one rule applied to table values above.
                if (SigmaVelocity == 0)
                {
                    SigmaVelocity = 1;
                }

                // For example, a SigmaMR of 0.87654 rounds to 0.877 and fills all ten steps with
                // that value.
                SigmaVelocity = Math.Round(SigmaVelocity, 3);
                arrQuickKd = new double[10] { SigmaVelocity, SigmaVelocity, SigmaVelocity, SigmaVelocity, 
                    SigmaVelocity, SigmaVelocity, SigmaVelocity, SigmaVelocity, SigmaVelocity, SigmaVelocity };

            }

            // Parabolic Cv values go into arrEqLinCv, which feeds the gas and two-phase tables;
            // without data, every step gets 0.7.
            if (dtParabolicCvData != null && dtParabolicCvData.Rows.Count > 0)
            {
                for (int iPOValue = 1; iPOValue <= dtParabolicCvData.Columns.Count; iPOValue++)
                {
                    if (dtParabolicCvData.Rows[0]["PO" + iPOValue + "0"] != null)
                    {
                        arrEqLinCv[iPOValue - 1] = Convert.ToDouble(dtParabolicCvData.Rows[0]["PO" + iPOValue + "0"]);
                    }
                }

                if (this.ServiceConditions[0].PercentOpen.uomId == (long)CommonShared.Units.PERCENT)
                {             
                    arrEqLinCv[8] = Convert.ToDouble(dtParabolicCvData.Rows[0]["PO90"]);
                }
            }
            else
            {
                //Arbitrary EqLinCv Values:
                arrEqLinCv = new double[10] { 0.7, 0.7, 0.7, 0.7, 0.7, 0.7, 0.7, 0.7, 0.7, 0.7 };
            }

            // Parabolic Kd values go into arrParaCv, which is used only by the gas table; without
            // data, every step gets 1.
            if (dtParabolicKdDat != null && dtParabolicKdDat.Rows.Count > 0)
            {
                for (int iPOValue = 1; iPOValue <= dtParabolicKdDat.Columns.Count; iPOValue++)
                {
                    if (dtParabolicKdDat.Rows[0]["PO" + iPOValue + "0"] != null)
                    {
                        arrParaCv[iPOValue - 1] = Convert.ToDouble(dtParabolicKdDat.Rows[0]["PO" + iPOValue + "0"]);
                    }
                }

                if (this.ServiceConditions[0].PercentOpen.uomId == (long)CommonShared.Units.PERCENT)
                {
                    arrParaCv[8] = Convert.ToDouble(dtParabolicKdDat.Rows[0]["PO90"]);
                }
            }
            else
            {
                //Arbitrary EqLinKd Values:
                arrParaCv = new double[10] { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };
            }

            //Build/Bind DataTable separately for each fluid state.
            if (this.ServiceConditions.FluidDetails.FluidStateID == (int)CommonShared.FluidType.LIQUID)
            {
                // Liquid columns are the opening, % Cv, quick-opening Cv and quick-opening Kd.
                // Curve headers come from the current language, and only % Cv has a fixed name.
                dtbl.Columns.AddRange(new DataColumn[] { new DataColumn(sPercentOpenLabel, typeof(float)), new DataColumn("% Cv", typeof(float)), new DataColumn(CommonShared.GetString(CommonShared.CurrentLanguage, (int)CommonShared.Attributes.QUICKOPENINGCV), typeof(float)), new DataColumn(CommonShared.GetString(CommonShared.CurrentLanguage, (int)CommonShared.Attributes.QUICKOPENINGKD), typeof(float)) });
                for (int i = 0; i < 10; i++)
                {
                    // (i + 1) * 10 turns row index 0 to 9 into openings 10 to 100, so each row
                    // lines up with the same array slot.
                    dtbl.Rows.Add(new object[] { (i + 1) * 10, arrEqPercentCv[i], arrQuickCv[i], arrQuickKd[i] });
                }
            }

            else if (this.ServiceConditions.FluidDetails.FluidStateID == (int)CommonShared.FluidType.GAS)
            {
                // Gas columns are the opening, % Cv, parabolic Cv and parabolic Kd, filled from
                // arrEqLinCv and arrParaCv.
                dtbl.Columns.AddRange(new DataColumn[] { new DataColumn(sPercentOpenLabel, typeof(float)), new DataColumn("% Cv", typeof(float)), new DataColumn(CommonShared.GetString(CommonShared.CurrentLanguage, (int)CommonShared.Attributes.PARABOLICCV), typeof(float)), new DataColumn(CommonShared.GetString(CommonShared.CurrentLanguage, (int)CommonShared.Attributes.PARABOLICKD),typeof(float)) });
                for (int i = 0; i < 10; i++)
                {
                    dtbl.Rows.Add(new object[] { (i + 1) * 10, arrEqPercentCv[i], arrEqLinCv[i], arrParaCv[i] });
                }
            }

            else if (this.ServiceConditions.FluidDetails.FluidStateID == (int)CommonShared.FluidType.TWOPHASE)
            {
                // For two-phase the headers are the quick-opening and parabolic Cv names, and the
                // rows are filled from the quick-opening and parabolic Cv arrays.
                dtbl.Columns.AddRange(new DataColumn[] { new DataColumn(sPercentOpenLabel, typeof(float)), new DataColumn("% Cv", typeof(float)), new DataColumn(CommonShared.GetString(CommonShared.CurrentLanguage, (int)CommonShared.Attributes.QUICKOPENINGCV), typeof(float)), new DataColumn(CommonShared.GetString(CommonShared.CurrentLanguage, (int)CommonShared.Attributes.PARABOLICCV), typeof(float)) });
                for (int i = 0; i < 10; i++)
                {
                    dtbl.Rows.Add(new object[] { (i + 1) * 10, arrEqPercentCv[i], arrQuickCv[i], arrEqLinCv[i] });
                }
            }
            // If the fluid state is none of liquid, gas or two-phase, the table is returned with
            // no columns and no rows.
            return dtbl;
        }
        #endregion
    }
}
