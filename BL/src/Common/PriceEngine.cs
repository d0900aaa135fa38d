/*
 * Computes the prices of one configured line item by rebuilding its pricing list from an array of
 * charge definitions and the current specification selections, then totalling those prices onto
 * the line item. GetPrice first loads the operator table into a static field, which both it and
 * GetRefrencePrice read to turn operator IDs into expression text. For each charge, the price
 * details are tried in array order, and the first one that passes the attribute check yields at
 * most one LineItemPricing. Calculated prices are built as arithmetic strings, possibly chained
 * through other details or earlier charges, and evaluated with DataTable.Compute. ChargeMaster and
 * PriceDtl hold the definitions the engine reads.
 */
using System;
using System.Collections.Generic;

using System.Text;
using RuleEngine;

using System.Windows.Forms;
using System.Data.OleDb;
using Shared;
using BL.CPQ;
using System.Data;
using UOMConversion;
using System.Linq;

namespace BL.Common
{
    using BL.Common;
    using BL.CPQ;
    using Shared;


    public static class PriceEngine
    {
        #region Private variable declaration

        /// <summary>
        /// Operator rows with ID and DisplayText columns. The table is reloaded at the start of
        /// every GetPrice call, and the expression-building code in both GetPrice and
        /// GetRefrencePrice depends on it, so GetRefrencePrice must not run before GetPrice has
        /// filled it.
        /// </summary>
        static DataTable Opearatordt = new DataTable();


        #endregion

        #region PUBLIC Members

        /// <summary>
        /// Rebuilds and totals the pricing of lSpecSet's line item. Charge order in parrPriceSetHdr
        /// matters, because a charge priced from another charge can only see pricings already added
        /// earlier in this call. The line item's IsPriceCF ends true if no pricing was produced or
        /// if any pricing is flagged CF or RNF.
        /// </summary>
        public static void GetPrice(ChargeMaster[] parrPriceSetHdr, SpecSet lSpecSet)
        {
            try
            {
                Opearatordt = GetAllOperatorsForPricing();

                // The pricings are copied to an array first so that DeletePricing can run while
                // iterating. The collection is then cleared so that only this call's results
                // remain.
                BL.CPQ.LineItemPricing[] LIPricing = lSpecSet.LineItemBL.LineItemPricings.ToArray();
                foreach (BL.CPQ.LineItemPricing p in LIPricing)
                {
                    lSpecSet.LineItemBL.LineItemPricings.DeletePricing(p);
                }
                lSpecSet.LineItemBL.LineItemPricings.Clear();

                foreach (ChargeMaster oPriceSetHdr in parrPriceSetHdr)
                {
                    int intSpecAttrId = 0;

                    bool IsAllAttr = true;
                    bool IsSpecFound = false;
                    bool IsRNFFound = false;
                    int j = 1;


                    //get price from the selected specification
                    if (oPriceSetHdr.PriceCnt == 0)
                    {
                        // A charge with no price details still gets one pricing, but only when the
                        // user has chosen a non-zero value for some UI attribute of its product
                        // line. That pricing is flagged RNF, which later forces the line item's
                        // IsPriceCF to true.
                        if ((lSpecSet.Where(ss => ss.ProductId == oPriceSetHdr.ProductLineId && ss.ValueId != 0
                        && ss.IsUIAttribute == true).Select(ss => ss.ValueId).Count()) > 0)
                        {
                            LineItemPricing pricing    = new LineItemPricing(lSpecSet.LineItemBL.BaseDL.relations["LineItemPricing"].AddNew(),lSpecSet.LineItemBL);

                            pricing.ChargeID = oPriceSetHdr.ChargeID;
                            pricing.ChargeStringID = oPriceSetHdr.ChargeStringID;
                            pricing.ChargeTypeID = (int)oPriceSetHdr.ChargeTypeID;
                            
                            pricing.LPrice = CommonShared.GetString(50038);  
                            pricing.CNPrice = CommonShared.GetString(50038);
                            pricing.NetPrice = CommonShared.GetString(50038);
                            pricing.ProductID = oPriceSetHdr.ProductLineId;
                            pricing.PricingScrSeq = j++;

                            lSpecSet.LineItemBL.LineItemPricings.AddPricing(pricing);
                            
                            pricing.LPrice = CommonShared.GetString(61329);
                            pricing.CNPrice = CommonShared.GetString(61329);
                            pricing.NetPrice = CommonShared.GetString(61329);


                            pricing.IsPriceRNF = true;
                            pricing.IsPriceCF = false;
                        }
                    }
                    else
                    {
                        //Pricing is there - calculate pricing
                        for (int i = 0; i < oPriceSetHdr.PriceCnt; i++)
                        {
                            // The flags are reset for each price detail, so a mismatch on one
                            // detail does not carry over to the next.
                            IsAllAttr = true;
                            IsSpecFound = false;
                            IsRNFFound = false;

                            // Is there any ATTR & value Slection
                            ChargeDtl[] arrPriceDetails = oPriceSetHdr.PriceDtls[i].PriceSetDetails;
                            // Each ChargeDtl is one attribute/value condition, and all of them
                            // must match the selection for this detail to apply.
                            foreach (ChargeDtl detailsPrice in arrPriceDetails)
                            {
                                //Compare price attr values match the S
                                intSpecAttrId = (from ss in lSpecSet
                                                 where ss.AttribId == detailsPrice.AttributeID
                                                       && ss.ProductId == detailsPrice.ProductID
                                                       && ss.ValueId == detailsPrice.AttributeValueID
                                                 select ss.ValueId).FirstOrDefault();

                                // Finds the spec for this attribute and product whatever its
                                // value. This distinguishes a different value being selected from
                                // the attribute having no selection at all.
                                Spec oAttrValSpec = (Spec)(from ss in lSpecSet
                                                           where ss.AttribId == detailsPrice.AttributeID
                                                                 && ss.ProductId == detailsPrice.ProductID
                                                           select (ISpec)ss).FirstOrDefault();


                                // A different non-zero value is selected. On any detail but the
                                // last, this rejects the detail and moves on to the next. On the
                                // last detail, IsAllAttr stays true, so an RNF pricing is produced
                                // for the charge.
                                if (intSpecAttrId == 0 && oAttrValSpec != null && oAttrValSpec.ValueId != 0)
                                {

                                    if (i + 1 < oPriceSetHdr.PriceCnt)
                                    {
                                        IsAllAttr = false;
                                        IsRNFFound = true;
                                        break;
                                    }
                                    else
                                    {
                                        //we have to check if the atleast one attribute is selected so that RNF can be identifed  
                                        IsRNFFound = true;
                                        break;
                                    }

                                }
                                else if (intSpecAttrId == 0)
                                {

                                    IsAllAttr = false;
                                    break;

                                }
                            }



                            // Add the computed price to the line item pricings
                            // so that it can be used in the next set of Calcuation
                            if (IsAllAttr)
                            {

                                // A fixed detail with an empty price ends the search for this
                                // charge, and no pricing is added for it.
                                if (oPriceSetHdr.PriceDtls[i].Price == string.Empty && oPriceSetHdr.PriceDtls[i].Iscalculated == false)
                                {
                                    break;
                                }

                                LineItemPricing pricing = new LineItemPricing(lSpecSet.LineItemBL.BaseDL.relations["LineItemPricing"].AddNew(), lSpecSet.LineItemBL);


                                pricing.ChargeID = oPriceSetHdr.ChargeID;
                                pricing.ChargeStringID = oPriceSetHdr.ChargeStringID;
                                pricing.ChargeTypeID = (int)oPriceSetHdr.ChargeTypeID;

                                pricing.ProductID = oPriceSetHdr.ProductLineId;

                                //if Charge found in prev level skip 
                                if (IsSpecFound)
                                {

                                    pricing.LPrice = CommonShared.GetString(50038);
                                    pricing.CNPrice = CommonShared.GetString(50038);
                                    pricing.NetPrice = CommonShared.GetString(50038);

                                    pricing.IsPriceCF = true;
                                }
                                else if (IsRNFFound)
                                {
                                    pricing.LPrice = CommonShared.GetString(61329);
                                    pricing.CNPrice = CommonShared.GetString(61329);
                                    pricing.NetPrice = CommonShared.GetString(61329);


                                    pricing.IsPriceRNF = true;
                                    pricing.IsPriceCF = false;
                                }
                                else
                                {
                                    // For a fixed price, LPrice is the detail's Price string as
                                    // stored. It is later parsed by Convert.ToDecimal when
                                    // totalling.
                                    if (!oPriceSetHdr.PriceDtls[i].Iscalculated)
                                    {
                                        pricing.LPrice = oPriceSetHdr.PriceDtls[i].Price;
                                    }
                                    else
                                    {
                                        string strPrice = string.Empty;
                                        string strTemp = string.Empty;
                                        string strErrMsg = string.Empty;

                                        //Price Managment Calculated Price & finding the Reference Price if Any

                                        try
                                        {
                                            // A non-zero PriceRefID takes the base from another
                                            // detail of the same charge, as an unevaluated
                                            // expression string. PriceRefChargeID instead takes
                                            // the LPrice of a pricing already added for another
                                            // charge.
                                            if (oPriceSetHdr.PriceDtls[i].PriceRefID > 0) //calculated based on refrence spec
                                            {
                                                strPrice = GetRefrencePrice(lSpecSet, oPriceSetHdr, oPriceSetHdr.PriceDtls[i].PriceRefID);
                                            }
                                            else if (oPriceSetHdr.PriceDtls[i].PriceRefChargeID > 0)//calculated based on refrence charge
                                            {
                                                try
                                                {
                                                    // If no earlier charge with that ID has been priced
                                                    // in this call, the marker --CF-ER-- is used, which
                                                    // makes this detail come out as CF.
                                                    if (lSpecSet.LineItemBL.LineItemPricings.FindAll(ChargSet => ChargSet.ChargeID == oPriceSetHdr.PriceDtls[i].PriceRefChargeID).FirstOrDefault() != null)
                                                    {
                                                        strPrice = lSpecSet.LineItemBL.LineItemPricings.FindAll(ChargSet => ChargSet.ChargeID == oPriceSetHdr.PriceDtls[i].PriceRefChargeID).FirstOrDefault().LPrice;
                                                    }
                                                    else
                                                    {
                                                        strPrice = "--CF-ER--";
                                                    }
                                                }
                                                catch (Exception)
                                                {
                                                    strPrice = "--CF-ER--";
                                                }
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            strPrice = "--CF-ER--";
                                        }


                                        // If the value entered is PERCRENT %
                                        // Calculate it as price with be represnted as 
                                        //  Ex: 100 X (5/100)
                                        string strPriceCalc;
                                        // Example: base 100, Value 5, percent. strPriceCalc
                                        // becomes "100 *(5/100)", and with an operator whose
                                        // DisplayText is + the final expression is "(100+100
                                        // *(5/100))", which evaluates to 105.
                                        if (oPriceSetHdr.PriceDtls[i].IsValueInPercent)
                                        {
                                            strPriceCalc = strPrice + " *(" + oPriceSetHdr.PriceDtls[i].Value + "/100)";
                                        }
                                        else
                                            strPriceCalc = oPriceSetHdr.PriceDtls[i].Value.ToString();

                                        // trim the operaor and get the data

                                        strPrice = "(" + strPrice +
                                                      Opearatordt.Select("ID=" + oPriceSetHdr.PriceDtls[i].OperatorID)[0]
                                                          ["DisplayText"].ToString() + strPriceCalc + ")";

                                        // Any base or reference text containing CF or RNF makes
                                        // the expression non-numeric, so only clean arithmetic
                                        // reaches Compute.
                                        if (!strPrice.Contains("--CF-ER--") && !strPrice.Contains("CF") && !strPrice.Contains("RNF"))
                                        {
                                            decimal decCalResult = 0;

                                            // A new empty DataTable serves only as the evaluator
                                            // for Compute. The result is formatted with two
                                            // decimals, so 105 becomes "105.00".
                                            using (DataTable dt = new DataTable())
                                            {
                                                decCalResult = Convert.ToDecimal(dt.Compute(strPrice, null).ToString());
                                            }
                                            pricing.LPrice = decCalResult.ToString("0.00");
                                        }
                                        else if (strPrice.Contains("RNF"))
                                        {
                                            pricing.LPrice = "RNF";

                                            pricing.IsPriceRNF = true;
                                        }
                                        else
                                        {

                                            // In debug mode, CFER marks this failure path, which
                                            // is otherwise reported as CF. Both contain CF, so
                                            // both are caught by the check below.
                                            if (CommonShared.IsDebugMode)
                                                pricing.LPrice = "CFER";
                                            else
                                                pricing.LPrice = "CF";

                                            pricing.IsPriceCF = true;
                                        }
                                    }

                                    // CNPrice and NetPrice copy the detail's raw Price even when
                                    // LPrice was calculated. This applies to fixed and calculated
                                    // details alike.
                                    pricing.CNPrice = oPriceSetHdr.PriceDtls[i].Price;
                                    pricing.NetPrice = oPriceSetHdr.PriceDtls[i].Price;

                                    // An LPrice containing CF (this includes CFER) or -99999
                                    // replaces all three prices with resource 50038 and flags the
                                    // pricing CF.
                                    if (pricing.LPrice.Contains("CF") || pricing.LPrice.Contains((-99999).ToString()))
                                    {
                                        pricing.LPrice = CommonShared.GetString(50038);
                                        pricing.CNPrice = CommonShared.GetString(50038);
                                        pricing.NetPrice = CommonShared.GetString(50038);

                                        pricing.IsPriceCF = true;
                                    }
                                    else
                                    {
                                        pricing.IsPriceCF = false;
                                    }
                                }

                                pricing.IsPriceRNF = IsRNFFound;
                                pricing.PricingScrSeq = j++;
                                lSpecSet.LineItemBL.LineItemPricings.AddPricing(pricing);

                                // Only the first detail that passes the attribute check prices the
                                // charge, so detail order sets priority.
                                break; //while caluculating the price drop the reset of the charges with lower priority
                            }

                        }
                    }
                }



                // A line item without a currency takes the active profile's currency and the
                // default multiplier. With a currency set, the default multiplier is used only
                // when the multiplier is null or 0.
                if (lSpecSet.LineItemBL.CurrencyID == 0)
                {
                    lSpecSet.LineItemBL.CurrencyID = CommonBL.ActiveProfile.Currency;
                    lSpecSet.LineItemBL.CNMultiplier = lSpecSet.LineItemBL.LineItemCNMultiplerConst;
                }
                else
                {
                    if ((lSpecSet.LineItemBL.CNMultiplier == null) || (((decimal)lSpecSet.LineItemBL.CNMultiplier) == 0))
                        lSpecSet.LineItemBL.CNMultiplier = lSpecSet.LineItemBL.LineItemCNMultiplerConst;
                }

                if (lSpecSet.LineItemBL.LineItemPricings.Count > 0)
                {
                    // Totals are written only when no pricing is flagged CF or RNF. Otherwise
                    // every price on the line item is left as it was and IsPriceCF is set instead.
                    if (((from p in lSpecSet.LineItemBL.LineItemPricings
                          where p.IsPriceCF == true || p.IsPriceRNF == true
                          select p).Count()) == 0)
                    {
                        lSpecSet.LineItemBL.IsPriceCF = false;
                        decimal dec = 0;

                        // The sum parses each LPrice as a decimal, so every remaining LPrice must
                        // be numeric text such as "105.00".
                        dec = (from p in lSpecSet.LineItemBL.LineItemPricings
                               select Convert.ToDecimal(p.LPrice)).Sum();

                        lSpecSet.LineItemBL.ListPrice = Math.Round(dec, MidpointRounding.ToEven);

                        // Example: a sum of 305.00 and a multiplier of 0.5 give 152.5. Math.Round
                        // with ToEven rounds to a whole number, so 152 is stored as list, CN and
                        // net price, replacing the unmultiplied ListPrice set above.
                        if (lSpecSet.LineItemBL.CNMultiplier != 0 && lSpecSet.LineItemBL.CNMultiplier != null)
                        {
                            Decimal decCN = Convert.ToDecimal(lSpecSet.LineItemBL.CNMultiplier);
                            Decimal decNetPrice = dec * decCN;


                            lSpecSet.LineItemBL.ListPrice = Math.Round(decNetPrice, MidpointRounding.ToEven); ;
                            lSpecSet.LineItemBL.CNPrice = Math.Round(decNetPrice, MidpointRounding.ToEven); ;
                            lSpecSet.LineItemBL.NetPrice = Math.Round(decNetPrice, MidpointRounding.ToEven); ;

                        }
                        else
                        {
                            lSpecSet.LineItemBL.CNPrice = Math.Round(dec, MidpointRounding.ToEven);
                            lSpecSet.LineItemBL.NetPrice = Math.Round(dec, MidpointRounding.ToEven);
                        }
                    }
                    else
                    {
                        lSpecSet.LineItemBL.IsPriceCF = true;
                    }
                }
                else
                {

                    lSpecSet.LineItemBL.IsPriceCF = true;


                }

            }
            catch (Exception ex)
            {
                throw ex;

            }
        }

        #endregion



        #region private member
        /// <summary>
        /// Fetches the operator table used to map OperatorID to the DisplayText placed between
        /// operands.
        /// </summary>
        static DataTable GetAllOperatorsForPricing()
        {
            DataTable dtOperator = CommonBL.GetAllOperatorsForPricing();
            return dtOperator;      
        }        

        /// <summary>
        /// Builds, but does not evaluate, the expression string for price detail priceRefId of the
        /// same charge. It recurses through PriceRefID chains, so the caller can nest the result
        /// inside a larger expression and evaluate it once. Example: detail A is fixed at "100",
        /// and detail B refs A with operator + and Value 10, not percent. B returns "(100+10)".
        /// </summary>
        static string GetRefrencePrice(SpecSet lSpecSet, ChargeMaster oPriceSetHdr, int priceRefId)
        {
            string strPrice = string.Empty;
            string strBrIn = string.Empty;


            // PriceDtl is a struct, so an unknown priceRefId gives a default detail. Its
            // Iscalculated is false, so its null Price is returned.
            PriceDtl RefPrice = oPriceSetHdr.PriceDtls.ToList().FindAll(pc => pc.PriceID == priceRefId).FirstOrDefault();

            if (!RefPrice.Iscalculated)
            {
                return RefPrice.Price;
            }


            strPrice = string.Empty;
            strBrIn = string.Empty;

            if (RefPrice.PriceRefID > 0)
            {
                strBrIn = GetRefrencePrice(lSpecSet, oPriceSetHdr, RefPrice.PriceRefID);
            }
            else
            {
                try
                {
                    // If no pricing exists for the referenced charge, FirstOrDefault yields null.
                    // The resulting exception is caught and turned into the --CF-ER-- marker,
                    // which the caller treats as CF.
                    strBrIn = lSpecSet.LineItemBL.LineItemPricings.FindAll(ChargSet => ChargSet.ChargeID == RefPrice.PriceRefChargeID).FirstOrDefault().LPrice;
                }
                catch (Exception)
                {
                    strBrIn = "--CF-ER--";
                }
            }



            // If the value entered is PERCRENT %
            // Calculate it as price with be represnted as 
            //  Ex: 100 X (5/100)
            string strPriceCalc;
            // The same percent and operator rules as in GetPrice apply here. With a base of
            // "(100+10)", percent 50 and operator +, the result is "((100+10)+(100+10)
            // *(50/100))", which evaluates to 165.
            if (RefPrice.IsValueInPercent)
            {
                strPriceCalc = strBrIn + " *(" + RefPrice.Value + "/100)";
            }
            else
                strPriceCalc = RefPrice.Value.ToString();

            // trim the operaor and get the data

            strBrIn = "(" + strBrIn +
                     Opearatordt.Select("ID=" + RefPrice.OperatorID)[0]
                         ["DisplayText"].ToString() + strPriceCalc + ")";
            return strBrIn;
        }
        #endregion

    }

    #region private structure
    /// <summary>
    /// Definition of one charge. Its PriceDtls are tried in order by GetPrice, which loops PriceCnt
    /// times, so PriceCnt must not exceed the length of PriceDtls.
    /// </summary>
    [Serializable()]
    public struct ChargeMaster
    {
        //Charge Definition
        public int ProductLineId; //reference to Prod.Atrr
        public string ProductName; //reference to Prod.Atrr

        public int ChargeID; //primay key

        public int AttCnt; //    Count of charges apliacble for
        public int PriceCnt; //    Count of Price Lookup

        public ProdAttrPair[] AttributeIDs; //   List of attributes for this charge

        public PriceDtl[] PriceDtls; // List of Pricing Lockups

        public string ChargeName; //Optional Value
        public int ChargeStringID; //Optional Value
        public CommonShared.ChargeType ChargeTypeID; //Charge that requires List Price Calculation
        public bool IsUICharge;

        // Overriden ToString Method
        public override string ToString()
        {
            return ChargeID.ToString();
        }

    }

    /// <summary>
    /// Definition of one price option of a charge. It is either a fixed Price string, or, when
    /// Iscalculated is set, a Value combined by operator OperatorID with a base taken from
    /// PriceRefID or PriceRefChargeID. It applies only when all its PriceSetDetails conditions
    /// match.
    /// </summary>
    [Serializable()]
    public struct PriceDtl
    {
        public int ProductID;

        public int PriceID;
        public string Price;   //Calculate the Final Price Here

        public bool IsPriceActive;
        public bool Iscalculated;
        public bool IsValueInPercent;
        public int PriceRefID; //If value is 0 and Iscalulater has to be set to true then calcualte the price based on this value
        public int PriceRefChargeID; //If value is 0 and Iscalulater has to be set to true then calcualte the price based on this value

        public int OperatorID; //Operator Table Operator ID
        public Decimal Value; //dbl value to be sent to the Operator - applicable in case of value is type ENTER

        public ChargeDtl[] PriceSetDetails;


        // Overriden ToString Method
        public override string ToString()
        {
            // The string lists each condition as attribute-value pairs, for example
            // "12-34;56-78;". It is empty when there are no conditions.
            string strTemp = "";
            for (int i = 0; i < PriceSetDetails.Count(); i++)
            {
                strTemp += PriceSetDetails[i].AttributeID.ToString() + "-"
                    + PriceSetDetails[i].AttributeValueID.ToString() + ";";
            }

            return strTemp;
        }
    }

    #endregion
}
