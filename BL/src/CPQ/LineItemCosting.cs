/*
 * Wraps one DataRow of line-item part costing data and exposes its columns as properties, with
 * most of the cost fields presented as display strings. When the constructor is given a row, it
 * stamps the line item's identifying values from LineItemBL into it right away. The cost getters
 * (PCost, MachineCost, TotalCost, MachineFactor, MachineHours, QuoteValue) first check whether the
 * row is detached or deleted, then check the IsCostCF and isCostRNF flags stored in the row, and
 * only then format the stored number for the current culture. Setters parse text into decimals, so
 * bad input is stored as 0. The in-memory IsCNCFOveride flag decides whether a row flagged
 * IsCostCF shows stored figures or placeholder text.
 */
using System;
using System.Data;
using System.Globalization;
using System.Text;
using Shared;


namespace BL.CPQ
{
    public class LineItemCosting
    {
        /// <summary>
        /// Every property reads and writes this row directly, so several wrappers over the same
        /// DataRow see each other's changes at once.
        /// </summary>
        private DataRow DLRow;
        public LineItemBL LineItemBL;

        /// <summary>
        /// The assignment to DLRow must come first, because the seven property setters that follow
        /// write into it; the row must not already be deleted, or those writes throw.
        /// </summary>
        public LineItemCosting(DataRow dr, LineItemBL LineItemBL)
        {
            DLRow = dr;
            this.LineItemBL = LineItemBL;

            //Assigning the Possible Parameters
            LineItemID = LineItemBL.LineItemID;
            RevNo = LineItemBL.RevNo;
            UserID = LineItemBL.UserID;
            ProjectID = LineItemBL.ProjectID;
            LineItemGUID = LineItemBL.LineItemGUID;
            ProjectGUID = LineItemBL.ProjectGUID;
            ProjectRevNo = LineItemBL.ProjectRevNo;
        }

        /// <summary>
        /// After this, the getters that check RowState return their defaults, and those that don't,
        /// such as ConfigID or MaterialID, throw on a Deleted row.
        /// </summary>
        public void DeleteRow()
        {
            DLRow.Delete();
        }
        public int ProjectRevNo
        {
            get { return Convert.ToInt32(DLRow["ProjectRevNo"]); }
            set { DLRow["ProjectRevNo"] = value; }
        }
        public string LineItemGUID
        {
            get { return Convert.ToString(DLRow["LineItemGUID"]); }
            set { DLRow["LineItemGUID"] = value; }
        }
        public string ProjectGUID
        {
            get { return Convert.ToString(DLRow["ProjectGUID"]); }
            set { DLRow["ProjectGUID"] = value; }
        }
 
        public int ProjectID
        {
            get { return Convert.ToInt32(DLRow["ProjectID"]); }
            set { DLRow["ProjectID"] = value; }
        }


        public int LineItemID
        {
            get { return Convert.ToInt32(DLRow["LineItemID"]); }
            set { DLRow["LineItemID"] = value; }
        }


        public int RevNo
        {
            get { return Convert.ToInt32(DLRow["RevNo"]); }
            set { DLRow["RevNo"] = value; }
        }


        public int UserID
        {
            get { return Convert.ToInt32(DLRow["UserID"]); }
            set { DLRow["UserID"] = value; }
        }


        public int PartID
        {
            get
            {
                // A detached or deleted row reads as 0 instead of going to the row; a null PartID
                // on a live row still throws InvalidCastException, unlike ProductID below.
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                    return 0;
                else
                    return Convert.ToInt32(DLRow["PartID"]);
            }
            set { DLRow["PartID"] = value; }
        }


        public int ComponentType
        {
            get
            {
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                    return 0;
                else
                    return Convert.ToInt32(DLRow["ComponentType"]);
            }
            set { DLRow["ComponentType"] = value; }
        }


        public string PartName
        {
            // Convert.ToString turns DBNull into an empty string, so both a null and an empty
            // PartName return the text CommonShared.GetString(50038).
            get { return Convert.ToString(Convert.ToString(DLRow["PartName"]) == string.Empty ? CommonShared.GetString(50038) : DLRow["PartName"]); }
            set { DLRow["PartName"] = value; }
        }

        public int ProductID
        {
            get
            {
                // Detached, deleted and null all yield 0, so ProductName then looks up string id
                // 0.
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted || DLRow["ProductID"] == DBNull.Value)
                    return 0;
                else
                    return Convert.ToInt32(DLRow["ProductID"]);
            }
            set { DLRow["ProductID"] = value; }
        }

        /// <summary>
        /// When Cost is Changed from Known Cost Calculator
        /// </summary>
        /// <value>The PCost.</value>
        public string PCost
        {
            get
            {

                // The branch order sets priority: removed row gives "0", then IsCostCF gives the
                // text for id 50038, then isCostRNF gives the text for id 61329; if both flags are
                // true, the IsCostCF text wins.
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                {
                    return "0";
                }
                else if (IsCostCF)
                {
                    return CommonShared.GetString(50038);
                }

                else if (isCostRNF)
                {
                    return CommonShared.GetString(61329);

                }
                else
                {
                    // The stored value is passed through ToString, so its text depends on the
                    // current culture before AsPerCulture sees it.
                    return AsPerCulture(DLRow["PCost"].ToString());
                }
            }
            set
            {

                // decimal.TryParse uses the current culture and sets result to 0 on failure, so
                // text like "abc" or an empty string is stored as 0 rather than rejected.
                decimal result = 0;
                decimal.TryParse(value, out result);
                DLRow["PCost"] = result;
            }
        }

        /// <summary>
        ///  When Config/Quote is Changed from Config Wise Cost Calculator
        /// </summary>
        /// <value>The machine cost.</value>
        public string MachineCost
        {
            get
            {

                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                {
                    return "0";
                }
                else if (IsCostCF)
                {
                    // With IsCostCF set, the stored figure is shown only once IsCNCFOveride is
                    // true; otherwise the placeholder text for id 50038 is shown even if a cost is
                    // stored.
                    if (IsCNCFOveride)
                        return Convert.ToString(Convert.ToString(DLRow["MachineCost"]) == string.Empty ? CommonShared.GetString(50038) : DLRow["MachineCost"]);
                    else
                        return CommonShared.GetString(50038);
                }

                else if (isCostRNF)
                {
                    return CommonShared.GetString(61329);

                }
                else
                {
                    return AsPerCulture(DLRow["MachineCost"].ToString());
                }
            }
            // This is the only place in this class that sets IsCNCFOveride: a positive cost on an
            // IsCostCF row, such as "120", flips it to true, which makes the IsCostCF branches of
            // MachineCost, TotalCost, MachineFactor, MachineHours and QuoteValue show stored
            // values; a 0 or an unparsable value leaves the flag as it was.
            set { decimal result = 0; decimal.TryParse(value, out result); DLRow["MachineCost"] = result; if (IsCostCF && result > 0) IsCNCFOveride = true; }
        }

        /// <summary>
        ///  When Total is Changed from Config Wise Cost Calculator
        /// </summary>
        /// <value>The total cost.</value>
        public string TotalCost
        {
            get
            {

                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                {
                    return "0";
                }
                else if (IsCostCF)
                {
                    // Same precedence as MachineCost, and it likewise relies on IsCNCFOveride
                    // having been set through the MachineCost setter.
                    if (IsCNCFOveride)
                        return Convert.ToString(Convert.ToString(DLRow["TotalCost"]) == string.Empty ? CommonShared.GetString(50038) : DLRow["TotalCost"]);
                    else
                        return CommonShared.GetString(50038);
                }

                else if (isCostRNF)
                {
                    return CommonShared.GetString(61329);

                }
                else
                {
                    return AsPerCulture(DLRow["TotalCost"].ToString());
                }
            }
            // Unlike the MachineCost setter, this one never touches IsCNCFOveride.
            set { decimal result = 0; decimal.TryParse(value, out result); DLRow["TotalCost"] = result; }
        }


        /// <summary>
        ///  When Machine Factor is Changed from Config Wise Cost Calculator
        /// </summary>
        /// <value>The machine factor.</value>
        public string MachineFactor
        {
            get
            {

                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                {
                    return "0";
                }
                else if (IsCostCF)
                {
                    if (IsCNCFOveride)
                        return Convert.ToString(Convert.ToString(DLRow["MachineFactor"]) == string.Empty ? CommonShared.GetString(50038) : DLRow["MachineFactor"]);
                    else
                        return CommonShared.GetString(50038);
                }

                else if (isCostRNF)
                {
                    return CommonShared.GetString(61329);

                }
                else
                {
                    // In the normal branch this getter skips AsPerCulture and returns the stored
                    // value's own text, or the text for id 50038 when it is empty.
                    return Convert.ToString(Convert.ToString(DLRow["MachineFactor"]) == string.Empty ? CommonShared.GetString(50038) : DLRow["MachineFactor"]);
                }
            }
            set { decimal result = 0; decimal.TryParse(value, out result); DLRow["MachineFactor"] = result; }
        }

        /// <summary>
        ///  When Machine Hours is Changed from Config Wise Cost Calculator
        /// </summary>
        /// <value>The machine hours.</value>
        public string MachineHours
        {
            get
            {

                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                {
                    return "0";
                }
                else if (IsCostCF)
                {
                    if (IsCNCFOveride)
                        return Convert.ToString(Convert.ToString(DLRow["MachineHours"]) == string.Empty ? CommonShared.GetString(50038) : DLRow["MachineHours"]);
                    else
                        return CommonShared.GetString(50038);
                }

                else if (isCostRNF)
                {
                    return CommonShared.GetString(61329);

                }
                else
                {
                    return AsPerCulture(DLRow["MachineHours"].ToString());
                }
            }
            set { decimal result = 0; decimal.TryParse(value, out result); DLRow["MachineHours"] = result; }
        }

        /// <summary>
        /// True is Default though and it is False only when you have cost from Known Calculator
        /// </summary>
        /// <value><c>true</c> if this instance is cost CF; otherwise, <c>false</c>.</value>
        public bool IsCostCF
        {
            get
            {
                // A removed row reads as true and a null column reads as false, since
                // Convert.ToBoolean(0) is false.
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                    return true;
                else
                    return Convert.ToBoolean(DLRow["IsCostCF"] == DBNull.Value ? 0 : DLRow["IsCostCF"]);
            }
            // Turning value into text and parsing it back with bool.TryParse gives the same bool,
            // so the row always gets a real bool rather than DBNull.
            set { bool result = false; bool.TryParse(Convert.ToString(value), out result); DLRow["IsCostCF"]= result ; }
        }

        /// <summary>
        /// True when the cost could not be obtained from the RuleEngine.
        /// </summary>
        /// <value><c>true</c> if this instance is cost RNF; otherwise, <c>false</c>.</value>
        public bool isCostRNF
        {
            get
            {
                // Same rule as IsCostCF: removed row reads true, null reads false; the cost
                // getters test this flag only after IsCostCF.
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                    return true;
                else
                    return Convert.ToBoolean(DLRow["isCostRNF"] == DBNull.Value ? 0 : DLRow["isCostRNF"]);
                
            }
            set { bool result = false; bool.TryParse(Convert.ToString(value), out result); DLRow["isCostRNF"]= result ; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is CNCF overide.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is CNCF overide; otherwise, <c>false</c>.
        /// </value>
        public bool IsCNCFOveride
        {
            // Held on this object, not in DLRow, so it starts false for every new wrapper even
            // over a row that was overridden before, and it is not saved with the row.
            get;
            set;
        }


        public double UISequence
        {
            get { return Convert.ToDouble(DLRow["UISequence"]); }
            set { DLRow["UISequence"] = value; }
        }


        public string ProductName
        {
            // ProductID is used directly as the string id; a removed row or a null ProductID looks
            // up id 0.
            get { return CommonShared.GetString(ProductID); }
        }


        public int ConfigID
        {
            get { return Convert.ToInt32(DLRow["ConfigID"]); }
            set { DLRow["ConfigID"] = value; }
        }

        public string QuoteValue
        {
            get
            {
                //If Part is Removed from further any calculation Part is to Avoid Exceptions
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                {
                    return "0";
                }

                // The nested if without braces binds its else to the inner IsCNCFOveride test, so
                // an IsCostCF row never reaches the isCostRNF check.
                if (IsCostCF)
                    if (IsCNCFOveride)
                        return Convert.ToString(Convert.ToString(DLRow["QuoteValue"]) == string.Empty ? CommonShared.GetString(50038) : DLRow["QuoteValue"]);
                    else
                        return CommonShared.GetString(50038);
                else if (isCostRNF)
                    return CommonShared.GetString(61329);
                else
                {
                    return AsPerCulture(DLRow["QuoteValue"].ToString());
                }
            }
            set { decimal result = 0; decimal.TryParse(value, out result); DLRow["QuoteValue"] = result; }
        }


        public string PurchsMfg
        {
            get { return Convert.ToString(DLRow["PurchsMfg"]); }
            set { DLRow["PurchsMfg"] = value; }
        }


        public double PartWeight
        {
            get { if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted) return 0;
                    // Removed rows and null columns both read as 0; this pattern repeats for
                    // PartRate, MultiplyingFactor, PartVolumn and PartDensity.
                    if (DLRow["PartWeight"] is DBNull)
                        return 0; 
                    return Convert.ToDouble(DLRow["PartWeight"]); }
            set { DLRow["PartWeight"] = value; }
        }


        public double PartRate
        {
            get { if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted) return 0;
                if (DLRow["PartRate"] is DBNull)
                    return 0; 
                    return Convert.ToDouble(DLRow["PartRate"]); }
            set { DLRow["PartRate"] = value; }
        }

        public int MaterialID
        {
            get { return Convert.ToInt32(DLRow["MaterialID"]); }
            set { DLRow["MaterialID"] = value; }
        }


        public int ParentChildInfo
        {
            get { return Convert.ToInt32(DLRow["ParentChildInfo"]); }
            set { DLRow["ParentChildInfo"] = value; }
        }


        public int CostCalculationMethod
        {
            get { return Convert.ToInt32(DLRow["CostCalculationMethod"]); }
            set { DLRow["CostCalculationMethod"] = value; }
        }


        public int ParentId
        {
            get { return Convert.ToInt32(DLRow["ParentId"]); }
            set { DLRow["ParentId"] = value; }
        }


        public string ChildList
        {
            get { return Convert.ToString(DLRow["ChildList"]); }
            set { DLRow["ChildList"] = value; }
        }


        public string CalculationMethodApplyOn
        {
            get { return Convert.ToString(DLRow["CalculationMethodApplyOn"]); }
            set { DLRow["CalculationMethodApplyOn"] = value; }
        }


        public double MultiplyingFactor
        {
            get { if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted) return 0;
            if (DLRow["MultiplyingFactor"] is DBNull)
                return 0; 
            return Convert.ToDouble(DLRow["MultiplyingFactor"]); }
            set { DLRow["MultiplyingFactor"] = value; }
        }


        public string MachineList
        {
            get { return Convert.ToString(DLRow["MachineList"]); }
            set { DLRow["MachineList"] = value; }
        }


        public string Quantity
        {
            get { return Convert.ToString(DLRow["Quantity"]); }
            set { DLRow["Quantity"] = value; }
        }


        public string Rate
        {
            get { return Convert.ToString(DLRow["Rate"]); }
            set { DLRow["Rate"] = value; }
        }


        public double PartVolumn
        {
            get { if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted) return 0;
            if (DLRow["PartVolumn"] is DBNull)
                return 0; 
                return Convert.ToDouble(DLRow["PartVolumn"]); }
            set { DLRow["PartVolumn"] = value; }
        }


        public double PartDensity
        {
            get { if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted) return 0;
            if (DLRow["PartDensity"] is DBNull)
                        return 0; 
            return Convert.ToDouble(DLRow["PartDensity"]); }
            set { DLRow["PartDensity"] = value; }
        }


        public double AdjustmentFactor
        {
            // This getter and PurchasingCorrectionFactor default to 1 for a removed row or a null
            // column, unlike the other numeric getters, which default to 0.
            get { if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted) return 1;
            if (DLRow["AdjustmentFactor"] is DBNull)
                        return 1; 
                        return Convert.ToDouble(DLRow["AdjustmentFactor"]); }
            set { DLRow["AdjustmentFactor"] = value; }
        }


        public double PurchasingCorrectionFactor
        {
            get { if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted) return 1;
            if (DLRow["PurchasingCorrectionFactor"] is DBNull)
                return 1; 
            return Convert.ToDouble(DLRow["PurchasingCorrectionFactor"]); }
            set { DLRow["PurchasingCorrectionFactor"] = value; }
        }


        public int CurrencyID
        {
            // Null reads as 0, but with no RowState check, so reading a deleted row throws.
            get { return Convert.ToInt32(DLRow["CurrencyID"] == DBNull.Value ? 0 : DLRow["CurrencyID"]); }
            set { DLRow["CurrencyID"] = value; }
        }


        public string PartNumber
        {
            get { return Convert.ToString(DLRow["PartNumber"]); }
            set { DLRow["PartNumber"] = value; }
        }

        public bool IsApplicableForSparePart
        {
            get
            {
                // A removed row reads true and a null column reads false, the same as the cost
                // flags.
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                    return true;
                else
                    return Convert.ToBoolean(DLRow["IsApplicableForSparePart"] == DBNull.Value ? 0 : DLRow["IsApplicableForSparePart"]);
            }
            set
            {
                DLRow["IsApplicableForSparePart"] = value;
            }
        }
        public string PartIDAndNumber
        {
            get { return Convert.ToString(DLRow["PartIDAndNumber"]); }
            set { DLRow["PartIDAndNumber"] = value; }
        }

        #region AsPerCulture
        /// <summary>
        /// Returns "0" for an empty string or for text that CommonBL.IsNumericCultural rejects;
        /// otherwise it returns the text with each "." replaced by the current culture's decimal
        /// separator.
        /// </summary>
        public string AsPerCulture(string value)
        {
            string result = "0";

            if (value != string.Empty)
            {
                if (CommonBL.IsNumericCultural(value))
                {
                    // For example, "12.5" under a culture whose separator is "," becomes "12,5";
                    // under a culture using "." the text is unchanged.
                    result = value.Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
                }
            }

            return result;
        }
        #endregion
    }
}
