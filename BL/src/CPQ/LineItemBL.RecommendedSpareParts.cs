/*
 * Builds the recommended spare parts table for a line item and supplies two ITP lookups and two
 * numeric helpers. GetRecommendedSparePartData first evaluates spec rules and rebuilds
 * DrawingPartListDt, then works on a copy of that list. It fills the Com, 2Y and 5Y quantities
 * from SpecSet attributes and prices each row from LineItemCostings or LineItemCostingsSpectParts,
 * using a multiplier of 2 for in-house parts and 4 for purchased parts. Each price is rounded up
 * by GetRoundValue. It then appends spare-part costings that are not yet on the list. Cell text is
 * turned into numbers by CellReturnValue, which yields 0 for blank or non-numeric text.
 */
using DL.Common;
using System;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Globalization;
using System.Windows.Forms;
using UOMConversion;
using Shared;
using BL.Common;
using System.Xml.Serialization;
namespace BL.CPQ
{
    public partial class LineItemBL : BaseBL, ILineItemBL
    {
        /// <summary>
        /// Returns the part list with spare quantities and rounded quote values, and stores the
        /// same table in dtRecommendedSparePart. If the drawing part list has no rows, no columns
        /// are added and no spare-part-only rows are appended, so an empty copy is returned.
        /// </summary>
        public DataTable GetRecommendedSparePartData()
        {
            
            // Spec rule evaluation and BuildPartList both run before the copy and before any
            // SpecSet lookups below; keep that order when moving steps.
            SpecOutRuleEvaluationForDrawingPricing(true);

            if (dtRecommendedSparePart != null && dtRecommendedSparePart.Rows.Count > 0)
            {
                // Clear empties the old table object itself before the field is pointed at a new
                // copy, so any caller still holding the previous result sees it emptied.
                dtRecommendedSparePart.Clear();
            }

            BuildPartList();

            // Copy takes both schema and rows, so row i of this table matches row i of
            // DrawingPartListDt, which the loop below relies on.
            dtRecommendedSparePart = DrawingPartListDt.Copy();
            if (dtRecommendedSparePart != null && dtRecommendedSparePart.Rows.Count > 0)
            {
                // Columns are added only when absent, so a part list that already carries them
                // does not raise a duplicate-column error.
                if (!dtRecommendedSparePart.Columns.Contains("Com"))
                {
                    dtRecommendedSparePart.Columns.Add("Com", typeof(System.Int32));
                }
                if (!dtRecommendedSparePart.Columns.Contains("2Y"))
                {
                    dtRecommendedSparePart.Columns.Add("2Y", typeof(System.Int32));
                }
                if (!dtRecommendedSparePart.Columns.Contains("5Y"))
                {
                    dtRecommendedSparePart.Columns.Add("5Y", typeof(System.Int32));
                }
                if (!dtRecommendedSparePart.Columns.Contains("Quote Values"))
                {
                    dtRecommendedSparePart.Columns.Add("Quote Values", typeof(System.Double));
                }

                // The loop reads from DrawingPartListDt but writes into dtRecommendedSparePart at
                // the same index. This works only while the two tables keep identical row order,
                // so no rows may be inserted or removed from the copy before this loop ends.
                for (int i = 0; i < DrawingPartListDt.Rows.Count; i++)
                {
                    string CommSparesAtt = "";
                    string TwoYrSparesAtt = "";
                    string FiveYrSparesAtt = "";
                    // The spare attributes are found by name built from the part number. For
                    // example, part "P100" is looked up as "CommSpares_P100", "2YrSpares_P100" and
                    // "5YrSpares_P100".
                    string strPartNumber = Convert.ToString(DrawingPartListDt.Rows[i]["PartNo"]);
                    CommSparesAtt = "CommSpares_" + strPartNumber;
                    TwoYrSparesAtt = "2YrSpares_" + strPartNumber;
                    FiveYrSparesAtt = "5YrSpares_" + strPartNumber;
                    // FirstOrDefault takes the first attribute with that name and gives null when
                    // none exists, which the checks below treat as no quantity.
                    var tempCommSparesAtt = SpecSet.Where(x => x.AttribStr == CommSparesAtt).FirstOrDefault();
                    var tempTwoYrSparesAtt = SpecSet.Where(x => x.AttribStr == TwoYrSparesAtt).FirstOrDefault();
                    var tempFiveYrSparesAtt = SpecSet.Where(x => x.AttribStr == FiveYrSparesAtt).FirstOrDefault();

                    // Missing, blank or "NA" values leave the cell as DBNull. Any other value must
                    // be a whole number, because Convert.ToInt32 throws on text such as "1.5".
                    // DataTable column lookup ignores case, so "com" writes the "Com" column.
                    if (tempCommSparesAtt != null && tempCommSparesAtt.ValueStr != "NA" && tempCommSparesAtt.ValueStr != string.Empty)
                    {
                        dtRecommendedSparePart.Rows[i]["com"] = Convert.ToInt32(tempCommSparesAtt.ValueStr);
                    }
                    if (tempTwoYrSparesAtt != null && tempTwoYrSparesAtt.ValueStr != "NA" && tempTwoYrSparesAtt.ValueStr != string.Empty)
                    {
                        dtRecommendedSparePart.Rows[i]["2Y"] = Convert.ToInt32(tempTwoYrSparesAtt.ValueStr);
                    }
                    if (tempFiveYrSparesAtt != null && tempFiveYrSparesAtt.ValueStr != "NA" && tempFiveYrSparesAtt.ValueStr != string.Empty)
                    {
                        dtRecommendedSparePart.Rows[i]["5Y"] = Convert.ToInt32(tempFiveYrSparesAtt.ValueStr);
                    }

                    // Pricing is skipped for every drawing row when LineItemCostings is empty,
                    // even for rows whose costing would come from LineItemCostingsSpectParts.
                    if (LineItemCostings.Count > 0)
                    {
                        LineItemCosting[] LICs;
                        // A SparePartId of 0 means the row is priced from LineItemCostings by
                        // CostingPartId; any other value is priced from LineItemCostingsSpectParts
                        // by SparePartId.
                        if (Convert.ToInt32(DrawingPartListDt.Rows[i]["SparePartId"]) == 0)
                        {
                            LICs = LineItemCostings.Where(p => p.PartID == Convert.ToInt32(DrawingPartListDt.Rows[i]["CostingPartId"])).ToArray();
                        }
                        else
                        {
                            LICs = LineItemCostingsSpectParts.Where(p => p.PartID == Convert.ToInt32(DrawingPartListDt.Rows[i]["SparePartId"])).ToArray();
                        }
                        // With no matching costing, Quote Values stays DBNull for this row.
                        if (LICs.Count() > 0)
                        {
                            double _qv = 0;
                            // Only the first matching costing decides the branch. The value 70283
                            // sends the row to the composite branch below, and any other
                            // ParentChildInfo takes the single-costing path.
                            if (LICs[0].ParentChildInfo != 70283)
                            {
                                if (Convert.ToInt32(DrawingPartListDt.Rows[i]["SparePartId"]) == 0)
                                {
                                    // In this path the price comes from the part's own costing
                                    // record, found by its CostingPartId.
                                    var LICs2 = LineItemCostings.Where(p => p.PartID == Convert.ToInt32(DrawingPartListDt.Rows[i]["CostingPartId"])).ToArray();
                                    if (LICs2.Count() > 0)
                                    {
                                        // The costing's quote value is divided by the row's
                                        // construction quantity before the multiplier. For
                                        // example, a quote of 37 with ConstructQty 2 gives 18.5,
                                        // which is 74 for a purchased part and is rounded to 80.
                                        _qv = CellReturnValue(LICs2[0].QuoteValue) / CellReturnValue(DrawingPartListDt.Rows[i]["ConstructQty"].ToString());
                                        // PurchsMfg values other than INHOUSE and PURCHASE leave
                                        // Quote Values unset.
                                        if (LICs2[0].PurchsMfg == Shared.CommonShared.Purchase_Mfg.INHOUSE.ToString())
                                        {
                                            dtRecommendedSparePart.Rows[i]["Quote Values"] = GetRoundValue((_qv) * 2);
                                        }
                                        else if(LICs2[0].PurchsMfg == Shared.CommonShared.Purchase_Mfg.PURCHASE.ToString())
                                        {
                                            dtRecommendedSparePart.Rows[i]["Quote Values"] = GetRoundValue((_qv) * 4);
                                        }
                                    }
                                }
                                else if (Convert.ToInt32(DrawingPartListDt.Rows[i]["SparePartId"]) != 0)
                                {
                                    // Same calculation as above, but the costing comes from the
                                    // spare-parts list by SparePartId.
                                    var LICs2 = LineItemCostingsSpectParts.Where(p => p.PartID == Convert.ToInt32(DrawingPartListDt.Rows[i]["SparePartId"])).ToArray();
                                    if (LICs2.Count() > 0)
                                    {
                                        _qv = CellReturnValue(LICs2[0].QuoteValue) / CellReturnValue(DrawingPartListDt.Rows[i]["ConstructQty"].ToString());
                                        if (LICs2[0].PurchsMfg == Shared.CommonShared.Purchase_Mfg.INHOUSE.ToString())
                                        {
                                            dtRecommendedSparePart.Rows[i]["Quote Values"] = GetRoundValue((_qv) * 2);
                                        }
                                        else if (LICs2[0].PurchsMfg == Shared.CommonShared.Purchase_Mfg.PURCHASE.ToString())
                                        {
                                            dtRecommendedSparePart.Rows[i]["Quote Values"] = GetRoundValue((_qv) * 4);
                                        }
                                    }
                                }
                            }

                            //Composite
                            else
                            {
                                // For composite rows, the costings to price are the children whose
                                // ParentId equals this row's CostingPartId, not the matched
                                // costing itself.
                                var LICs2 = LineItemCostings.Where(p => p.ParentId == Convert.ToInt32(DrawingPartListDt.Rows[i]["CostingPartId"])).ToArray();
                               
                                // The calculation method of the first matched costing decides
                                // between the full-set total and the per-child average below.
                                if (LICs[0].CostCalculationMethod == (int)Shared.CommonShared.CostCalculationMethod.FullSetController_REQTYPART_EA)
                                {
                                    // Children that are neither INHOUSE nor PURCHASE add nothing
                                    // to the total.
                                    foreach (var item in LICs2)
                                    {
                                        if (item.PurchsMfg == Shared.CommonShared.Purchase_Mfg.INHOUSE.ToString())
                                        {
                                            _qv = _qv + CellReturnValue(item.QuoteValue) * 2;
                                        }
                                        else if (item.PurchsMfg == Shared.CommonShared.Purchase_Mfg.PURCHASE.ToString())
                                        {
                                            _qv = _qv + CellReturnValue(item.QuoteValue) * 4;
                                        }
                                    }
                                    // The full-set total is divided by the construction quantity
                                    // only. For example, children quoted 10 in-house and 5
                                    // purchased give 20 + 20 = 40; with ConstructQty 2 that is 20,
                                    // which rounds to 20.
                                    dtRecommendedSparePart.Rows[i]["Quote Values"] = GetRoundValue((_qv ) / CellReturnValue(DrawingPartListDt.Rows[i]["ConstructQty"].ToString()));
                                }
                                else
                                {
                                    foreach (var item in LICs2)
                                    {
                                        if (item.PurchsMfg == Shared.CommonShared.Purchase_Mfg.INHOUSE.ToString())
                                        {
                                            _qv = _qv + CellReturnValue(item.QuoteValue) * 2;
                                        }
                                        else if (item.PurchsMfg == Shared.CommonShared.Purchase_Mfg.PURCHASE.ToString())
                                        {
                                            _qv = _qv + CellReturnValue(item.QuoteValue) * 4;
                                        }
                                    }

                                    // Other methods also divide by the number of children. The
                                    // same 40 with ConstructQty 2 and two children gives 10, which
                                    // rounds to 10.
                                    dtRecommendedSparePart.Rows[i]["Quote Values"] = GetRoundValue((_qv) / CellReturnValue(DrawingPartListDt.Rows[i]["ConstructQty"].ToString()) / LICs2.Count());
                                }
                                
                            }
                        }
                    }
                }

                // Second pass: spare-part costings that have no row yet are appended as new rows,
                // each priced the same way as the drawing rows.
                if (LineItemCostingsSpectParts.Count() > 0)
                {
                    foreach (LineItemCosting sparePartCosting in LineItemCostingsSpectParts)
                    {
                        int SparePartId = sparePartCosting.PartID;
                        // Existing rows are matched on the SparePartId column, so a costing
                        // already placed by the first loop is not added twice.
                        bool exists = dtRecommendedSparePart.AsEnumerable().Any(row => SparePartId == row.Field<int>("SparePartId"));
                        // Costings of the MATERIAL component type are never appended.
                        if (sparePartCosting.ComponentType != (int)Shared.CommonShared.ComponentType.MATERIAL && !exists)
                        {
                            // The first spec attribute carrying this SparePartId supplies the part
                            // number. A costing with no such attribute is skipped.
                            var TempArr = SpecSet.Where(x => x.SparePartId == sparePartCosting.PartID).FirstOrDefault();
                            if (TempArr != null)
                            {
                                DataRow dr = dtRecommendedSparePart.NewRow();

                                int index = TempArr.AttribStr.ToString().IndexOf("_");

                                string CommSparesAtt = "";
                                string TwoYrSparesAtt = "";
                                string FiveYrSparesAtt = "";

                                // The part number is the text after the first underscore, so
                                // "CommSpares_P100" yields "P100". Without an underscore, IndexOf
                                // gives -1 and the whole name is used. The value is also written
                                // back onto the costing object.
                                sparePartCosting.PartNumber = TempArr.AttribStr.ToString().Substring(index + 1);

                                string strPartNumber = sparePartCosting.PartNumber;
                                CommSparesAtt = "CommSpares_" + strPartNumber;
                                TwoYrSparesAtt = "2YrSpares_" + strPartNumber;
                                FiveYrSparesAtt = "5YrSpares_" + strPartNumber;

                                var tempCommSparesAtt = SpecSet.Where(x => x.AttribStr == CommSparesAtt).FirstOrDefault();
                                var tempTwoYrSparesAtt = SpecSet.Where(x => x.AttribStr == TwoYrSparesAtt).FirstOrDefault();
                                var tempFiveYrSparesAtt = SpecSet.Where(x => x.AttribStr == FiveYrSparesAtt).FirstOrDefault();

                                if (tempCommSparesAtt != null && tempCommSparesAtt.ValueStr != "NA" && tempCommSparesAtt.ValueStr != string.Empty)
                                {
                                    dr["com"] = Convert.ToInt32(tempCommSparesAtt.ValueStr);
                                }
                                if (tempTwoYrSparesAtt != null && tempTwoYrSparesAtt.ValueStr != "NA" && tempTwoYrSparesAtt.ValueStr != string.Empty)
                                {
                                    dr["2Y"] = Convert.ToInt32(tempTwoYrSparesAtt.ValueStr);
                                }
                                if (tempFiveYrSparesAtt != null && tempFiveYrSparesAtt.ValueStr != "NA" && tempFiveYrSparesAtt.ValueStr != string.Empty)
                                {
                                    dr["5Y"] = Convert.ToInt32(tempFiveYrSparesAtt.ValueStr);
                                }
                                dr["PartNo"] = sparePartCosting.PartNumber;
                                dr["Description"] = sparePartCosting.PartName;
                                dr["SparePartId"] = sparePartCosting.PartID;
                                // A CostingPartId of 0 marks the row as coming from the
                                // spare-parts costings rather than the drawing list.
                                dr["CostingPartId"] = 0;

                                var materialpop = TempArr.MaterialpopulationonDrawingAttId;
                                // The material is filled only when the costing attribute names a
                                // nonzero attribute id whose SpecSet value exists and is not
                                // blank.
                                if (TempArr.MaterialpopulationonDrawingAttId != 0  && SpecSet[(Shared.CommonShared.Attributes)materialpop] != null && SpecSet[(Shared.CommonShared.Attributes)materialpop].ValueStr != string.Empty)
                                {
                                    dr["Material"] = RemoveOtherFromValueFromPartList(SpecSet[(Shared.CommonShared.Attributes)materialpop].ValueStr);
                                }

                                string costingFactorAtt = "";
                                string ConstructQtyAtt = "";
                                double CostingFactor = 1;
                                // Costing factor and construction quantity default to 1 when their
                                // attributes are absent. A blank or "NA" costing factor or
                                // construction quantity also stays 1.
                                int ConstructQty = 1;
                                costingFactorAtt = "CostingFactor_" + sparePartCosting.PartNumber;
                                ConstructQtyAtt = "ConstructQty_" + sparePartCosting.PartNumber;
                                var tempCostingFactorAtt = SpecSet.Where(x => x.AttribStr == costingFactorAtt).FirstOrDefault();
                                if (tempCostingFactorAtt != null && tempCostingFactorAtt.ValueStr != "NA" && tempCostingFactorAtt.ValueStr != string.Empty)
                                {
                                    // The costing factor is parsed with the invariant culture, so
                                    // "1.25" means 1.25 whatever the user's locale. The
                                    // construction quantity below is parsed as a whole number.
                                    CostingFactor = Convert.ToDouble(tempCostingFactorAtt.ValueStr, CultureInfo.InvariantCulture);
                                }
                                var tempConstructQtyAtt = SpecSet.Where(x => x.AttribStr == ConstructQtyAtt).FirstOrDefault();
                                if (tempConstructQtyAtt != null && tempConstructQtyAtt.ValueStr != "NA" && tempConstructQtyAtt.ValueStr != string.Empty)
                                {
                                    ConstructQty = Convert.ToInt32(tempConstructQtyAtt.ValueStr);
                                }
                                dr["CostingFactor"] = CostingFactor;
                                dr["ConstructQty"] = ConstructQty;

                                LineItemCosting[] LICs;
                      
                                // SparePartId was just set from the costing's PartID, so the
                                // lookup goes to LineItemCostingsSpectParts unless that PartID is
                                // 0.
                                if (Convert.ToInt32(dr["SparePartId"]) == 0)
                                {
                                    LICs = LineItemCostings.Where(p => p.PartID == Convert.ToInt32(dr["CostingPartId"])).ToArray();
                                }
                                else
                                {
                                    LICs = LineItemCostingsSpectParts.Where(p => p.PartID == Convert.ToInt32(dr["SparePartId"])).ToArray();
                                }
                               
                                if (LICs.Count() > 0)
                                {
                                    double _qv = 0;
                                    if (LICs[0].ParentChildInfo != 70283)
                                    {
                                        if (Convert.ToInt32(dr["SparePartId"]) == 0)
                                        {
                                            var LICs2 = LineItemCostings.Where(p => p.PartID == Convert.ToInt32(dr["CostingPartId"])).ToArray();
                                            if (LICs2.Count() > 0)
                                            {
                                                // The divisor is the ConstructQty written above,
                                                // which is 1 unless an attribute supplied another
                                                // value.
                                                _qv = CellReturnValue(LICs2[0].QuoteValue)/CellReturnValue(dr["ConstructQty"].ToString());
                                                if (LICs2[0].PurchsMfg == Shared.CommonShared.Purchase_Mfg.INHOUSE.ToString())
                                                {
                                                    dr["Quote Values"] = GetRoundValue((_qv) * 2);
                                                }
                                                else if (LICs2[0].PurchsMfg == Shared.CommonShared.Purchase_Mfg.PURCHASE.ToString())
                                                {
                                                    dr["Quote Values"] = GetRoundValue((_qv) * 4);
                                                }
                                            }
                                        }
                                        else if (Convert.ToInt32(dr["SparePartId"]) != 0)
                                        {
                                            var LICs2 = LineItemCostingsSpectParts.Where(p => p.PartID == Convert.ToInt32(dr["SparePartId"])).ToArray();
                                            if (LICs2.Count() > 0)
                                            {
                                                _qv = CellReturnValue(LICs2[0].QuoteValue)/CellReturnValue(dr["ConstructQty"].ToString());
                                                if (LICs2[0].PurchsMfg == Shared.CommonShared.Purchase_Mfg.INHOUSE.ToString())
                                                {
                                                    dr["Quote Values"] = GetRoundValue((_qv) * 2);
                                                }
                                                else if (LICs2[0].PurchsMfg == Shared.CommonShared.Purchase_Mfg.PURCHASE.ToString())
                                                {
                                                    dr["Quote Values"] = GetRoundValue((_qv) * 4);
                                                }
                                            }
                                        }
                                    }

                                    //Composite
                                    else
                                    {
                                        // Because CostingPartId was set to 0 above, the children
                                        // gathered here are the costings whose ParentId is 0.
                                        var LICs2 = LineItemCostings.Where(p => p.ParentId == Convert.ToInt32(dr["CostingPartId"])).ToArray();
                                       

                                        if (LICs[0].CostCalculationMethod == (int)Shared.CommonShared.CostCalculationMethod.FullSetController_REQTYPART_EA)
                                        {

                                            foreach (var item in LICs2)
                                            {
                                                if (item.PurchsMfg == Shared.CommonShared.Purchase_Mfg.INHOUSE.ToString())
                                                {
                                                    _qv = _qv + CellReturnValue(item.QuoteValue) * 2;
                                                }
                                                else if (item.PurchsMfg == Shared.CommonShared.Purchase_Mfg.PURCHASE.ToString())
                                                {
                                                    _qv = _qv + CellReturnValue(item.QuoteValue) * 4;
                                                }
                                            }
                                            dr["Quote Values"] = GetRoundValue((_qv) / CellReturnValue(dr["ConstructQty"].ToString()));
                                        }
                                        else
                                        {

                                            foreach (var item in LICs2)
                                            {
                                                if (item.PurchsMfg == Shared.CommonShared.Purchase_Mfg.INHOUSE.ToString())
                                                {
                                                    _qv = _qv + CellReturnValue(item.QuoteValue) * 2;
                                                }
                                                else if (item.PurchsMfg == Shared.CommonShared.Purchase_Mfg.PURCHASE.ToString())
                                                {
                                                    _qv = _qv + CellReturnValue(item.QuoteValue) * 4;
                                                }
                                            }
                                            dr["Quote Values"] = GetRoundValue((_qv) / CellReturnValue(dr["ConstructQty"].ToString()) / LICs2.Count());
                                        }
                                        
                                    }
                                }
                                // The row is added even when no costing matched, in which case
                                // Quote Values stays DBNull.
                                dtRecommendedSparePart.Rows.Add(dr);
                            }
                        }
                    }
                }
            }

            return dtRecommendedSparePart;
        }

        /// <summary>
        /// Returns the ITP lookup for this line item unchanged, keyed by project GUID, line item
        /// GUID, project revision and line item revision.
        /// </summary>
        public DataTable ITPOPration()
        {
            DataTable dtITP =CommonDL.GetITPexistOrNot(Convert.ToString(this.ProjectGUID), Convert.ToString(this.LineItemGUID),Convert.ToInt32( projectrevNo), Convert.ToInt32(this.RevNo));
            return dtITP;
        }
        /// <summary>
        /// Runs the same ITP lookup, then fetches header details for its rows. Each call to ITPHDR
        /// replaces dtHdr, so only the result for the last row with a non-blank first column is
        /// returned. When no such row exists, an empty table is returned.
        /// </summary>
        public DataTable ITPHDRDetails()
        {
           
            DataTable dtHdr = new DataTable();
            DataTable dtITP = CommonDL.GetITPexistOrNot(Convert.ToString(this.ProjectGUID), Convert.ToString(this.LineItemGUID),Convert.ToInt32(projectrevNo), Convert.ToInt32(this.RevNo));
            foreach (DataRow item in dtITP.Rows)
            {
                //first row of ITT table will be blank hence no need to call the function.
                if (item[0].ToString() != "")
                {
                    // The first three columns of the ITP row are passed as the key, with the
                    // second and third converted to integers.
                    dtHdr = CommonDL.ITPHDR(item[0].ToString(), Convert.ToInt32(item[1]), Convert.ToInt32(item[2]));
                }
            }
            return dtHdr;
        }

        /// <summary>
        /// Rounds a price up to a step that grows with its size and returns it as text in the
        /// current culture. Values up to 50 use steps of 5, up to 200 steps of 10, up to 500 steps
        /// of 20, and above that steps of 50.
        /// </summary>
        public string GetRoundValue(double value)
        {
            string returnvalue = "";
            if(value <= 50)
            {
                // Ceiling always rounds up, so 47 gives 50 and 45 stays 45. A value of 0 gives
                // "0". Negative values also fall in this band, and -7 gives -5.
                double value1 = Math.Ceiling(value / 5) * 5;
                returnvalue = value1.ToString(CultureInfo.CurrentCulture);
            }
            else if(value <= 200)
            {
                // For example, 51 gives ceiling(5.1) = 6, times 10, which is 60.
                double value2 = Math.Ceiling(value / 10) * 10;
                returnvalue = value2.ToString(CultureInfo.CurrentCulture);
            }
            else if(value <= 500)
            {
                // For example, 201 gives ceiling(10.05) = 11, times 20, which is 220.
                double value3 = Math.Ceiling(value / 20) * 20;
                returnvalue = value3.ToString(CultureInfo.CurrentCulture);
            }
            else
            {
                // For example, 501 gives ceiling(10.02) = 11, times 50, which is 550.
                returnvalue = (Math.Ceiling(value / 50) * 50).ToString(CultureInfo.CurrentCulture);
            }

            return returnvalue;
        }

        /// <summary>
        /// Converts cell text to a number and yields 0 instead of failing for blank or non-numeric
        /// text. A DBNull cell read through ToString arrives as an empty string, so it becomes 0.
        /// </summary>
        public double CellReturnValue(string value)
        {
            double returnCellValue = 0;
            if (value != string.Empty)
            {
                // Only text that CommonBL.IsNumericMinus accepts is converted; anything else keeps
                // the 0 default.
                if (CommonBL.IsNumericMinus(value))
                {
                    returnCellValue = Convert.ToDouble(value);
                }
            }
            return returnCellValue;
        }
    }
}
