/*
 * Rebuilds a line item's parts list in place from master part definitions and the current spec
 * selections. For each master without detail rows, it adds a custom part if any spec for that
 * product line has a value chosen. Otherwise it tries the master's details in order and adds the
 * first one whose attribute/value pairs all match the specs. A detail may also end as a custom
 * part when its last entry meets a selection that fits no part.
 */
#region

using System;
using System.Linq;
using BL.CPQ;
using RuleEngine;
using Shared;

#endregion

namespace BL.Common
{
    public static class PartsListEngine
    {
        public static void GetPartsList(PartListMaster[] parrPartSetHdr, SpecSet lSpecSet)
        {
            try
            {
                // The array copy lets DeletePartList run without changing the collection being
                // enumerated; Clear then empties the list itself.
                var parts = lSpecSet.LineItemBL.PartsList.ToArray();
                foreach (PartList part in parts)
                {
                    lSpecSet.LineItemBL.PartsList.DeletePartList(part);
                }
                lSpecSet.LineItemBL.PartsList.Clear();

                int intAttributeValueID;
                foreach (PartListMaster oPartSetHdr in parrPartSetHdr)
                {
                    if (oPartSetHdr.Partcnt == 0)
                    {
                        // Any spec of this product line with a nonzero ValueId counts as a
                        // selection; with none, no part is added for this master.
                        if (lSpecSet.Where(ss => ss.ProductId == oPartSetHdr.ProductLineId && ss.ValueId != 0).Select(ss => ss.ValueId).Count() > 0)
                        {
                            PartList oPartList = new PartList(lSpecSet.LineItemBL.BaseDL.relations["PartList"].AddNew(), lSpecSet.LineItemBL);
                            oPartList.ProductID = oPartSetHdr.ProductLineId;
                            oPartList.PartID = oPartSetHdr.PartID;
                            oPartList.PartStringID = oPartSetHdr.PartStringID;
                            oPartList.PartNumber = CommonShared.GetString(50038);
                            oPartList.IsPartCF = true;
                            lSpecSet.LineItemBL.PartsList.Add(oPartList);
                            // Set after the part is added to the list, whereas the detail branch
                            // sets it before adding.
                            oPartList.IsPartRNF = true;

                        }
                    }
                    else
                    {
                        // Partcnt bounds the loop and must not exceed PartDtls' length; the break
                        // after an added part means at most one part per master.
                        for (int iPartDtlCount = 0; iPartDtlCount < oPartSetHdr.Partcnt; iPartDtlCount++)
                        {
                            bool blnIsPartMatch = true;
                            bool isCustom = false;
                            bool isRNF = false;
                            foreach (PartListDtl psd in oPartSetHdr.PartDtls[iPartDtlCount].PartListSetDetails)
                            {
                                intAttributeValueID = 0;
                                // FirstOrDefault yields 0 when no spec holds exactly this
                                // attribute, product and value, so 0 means "no exact match".
                                intAttributeValueID = lSpecSet.Where(ss => ss.AttribId == psd.AttributeID && ss.ProductId == psd.ProductID && ss.ValueId == psd.AttributeValueID).Select(ss => ss.ValueId).FirstOrDefault();
                                // The first spec for this attribute and product, whatever its
                                // value, which shows whether anything was selected at all.
                                Spec regAttribVal = (Spec)lSpecSet.Where(ss => ss.AttribId == psd.AttributeID && ss.ProductId == psd.ProductID).FirstOrDefault();

                                // isRNF starts as false for each detail and becomes true as soon
                                // as any matched attribute carries an other value, even if the
                                // detail is later rejected.
                                if (regAttribVal != null && regAttribVal.IsOtherValue)
                                {
                                    isRNF = true;
                                }

                                // An exact match on 9999, or a different nonzero selection,
                                // rejects every detail but the last; the last becomes custom
                                // instead. With Partcnt 3, indexes 0 and 1 are rejected, and index
                                // 2 (2+1 is not < 3) is accepted as custom.
                                if (intAttributeValueID == 9999 || (intAttributeValueID == 0 && regAttribVal != null && regAttribVal.ValueId != 0))
                                {
                                    if (iPartDtlCount + 1 < oPartSetHdr.Partcnt)
                                    {
                                        blnIsPartMatch = false;
                                        break;
                                    }
                                    else
                                    {
                                        isCustom = true;
                                        isRNF = true;
                                        break;
                                    }
                                }
                                // Reached when there is no spec or its ValueId is 0, which rejects
                                // the detail; a detail with no entries at all therefore counts as
                                // a match.
                                if (intAttributeValueID == 0)
                                {
                                    blnIsPartMatch = false;
                                    break;
                                }

                            }
                            if (blnIsPartMatch)
                            {
                                PartList oPartList = new PartList(lSpecSet.LineItemBL.BaseDL.relations["PartList"].AddNew(), lSpecSet.LineItemBL);
                                oPartList.ProductID = oPartSetHdr.ProductLineId;
                                oPartList.PartID = oPartSetHdr.PartID;
                                oPartList.PartStringID = oPartSetHdr.PartStringID;
                                // A custom part gets the placeholder number from resource 50038
                                // instead of the detail's own part number.
                                if (isCustom)
                                {
                                    oPartList.PartNumber = CommonShared.GetString(50038);
                                    oPartList.IsPartCF = true;
                                }
                                else
                                {
                                    oPartList.PartNumber = oPartSetHdr.PartDtls[iPartDtlCount].PartNumber;
                                    oPartList.IsPartCF = false;
                                }
                                oPartList.IsPartRNF = isRNF;
                                lSpecSet.LineItemBL.PartsList.Add(oPartList);
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception es)
            {
                throw es;
            }

        }
    }
    /// <summary>
    /// Master part definition: PartDtls holds the candidate details tried in order, and Partcnt
    /// says how many of them are used.
    /// </summary>
    [Serializable]
    public struct PartListMaster
    {
        public int ProductLineId;
        public string ProductName;
        public int PartID;
        public int AttCnt;
        public int Partcnt;
        public ProdAttrPair[] AttributeIDs;
        public PartsList[] PartDtls;
        public string PartName;
        public int PartStringID;
        public override string ToString()
        {
            // Shows the part's ID, for example "42".
            return PartID.ToString();
        }
    }
    [Serializable]
    public struct PartsList
    {
        public int ProductID;
        public int PartNumberID;
        public string PriceType;
        public string PartNumber;
        public PartListDtl[] PartListSetDetails;
        public override string ToString()
        {
            // Builds one "attribute-value;" pair per detail, so attribute 12 with value 40
            // followed by 13 with 7 gives "12-40;13-7;".
            string retchar = "";
            for (int ii = 0; ii < PartListSetDetails.Count(); ii++)
            {
                retchar += PartListSetDetails[ii].AttributeID.ToString() + "-" + PartListSetDetails[ii].AttributeValueID.ToString() + ";";
            }

            return retchar;
        }
    }
}
