/*
 * Rebuilds a line item's lead time list from a set of lead time masters and the line item's
 * current specs. GetLeadTime first deletes every existing LineItemLeadTime, then adds at most one
 * entry per master. A master with no detail rows adds a fixed-text entry when the spec set has any
 * nonzero value for its product. A master with rows takes the first row whose attribute conditions
 * all match the specs, and falls back to the fixed text when the last row fails on a mismatched
 * value. New entries are new rows of the line item's "LineItemLeadTime" relation, while
 * LeadTimeMaster carries the master data in.
 */
#region namespaces
using System;
using System.Linq;

using BL.CPQ;

using Shared;

using RuleEngine;
using System.Xml.Serialization;
#endregion

namespace BL.Common
{
    public static class LeadTimeEngine
    {

        public static void GetLeadTime(LeadTimeMaster[] parrLeadTimeSetHdr, SpecSet lSpecSet)
        {
            try
            {
                // Snapshot with ToArray so the loop runs over a fixed copy while DeleteLeadTime
                // works on the live collection; Clear then empties it before new entries are
                // added.
                LineItemLeadTime[] larrlt = lSpecSet.LineItemBL.LineItemLeadTimes.ToArray();
                foreach (LineItemLeadTime lt in larrlt)
                {
                    lSpecSet.LineItemBL.LineItemLeadTimes.DeleteLeadTime(lt);
                }
                lSpecSet.LineItemBL.LineItemLeadTimes.Clear();
                {
                    bool blnLeadTimeFound, blnCallForPriceLeadTime, blnAutoLabel;

                    int I, lTimecnt;
                    LineItemLeadTime oLeadtime;
                    Spec lspec;

                    foreach (LeadTimeMaster oLeadTimeSetHdr in parrLeadTimeSetHdr)
                    {
                        // A master with no rows has no conditions to check; it applies when any
                        // spec of its product has a nonzero ValueId.
                        if (oLeadTimeSetHdr.LeadTimecnt == 0)
                        {
                            if (lSpecSet.Where(ss => ss.ProductId == (int)oLeadTimeSetHdr.ProductLineId && (ss.ValueId) != 0).Select(ss => ss.ValueId).Count() > 0)
                            {
                                oLeadtime = new LineItemLeadTime(lSpecSet.LineItemBL.BaseDL.relations["LineItemLeadTime"].AddNew(), lSpecSet.LineItemBL);
                                oLeadtime.ProductID = (int)oLeadTimeSetHdr.ProductLineId;
                                oLeadtime.LeadTimeID = oLeadTimeSetHdr.LeadTimeID;
                                oLeadtime.LeadTimeStringID = oLeadTimeSetHdr.LeadTimeStringID;
                                oLeadtime.LeadTimeType = (int)oLeadTimeSetHdr.LeadTimeTypeID;
                                oLeadtime.IsLeadTimeCF = true;
                                // Text from GetString(50038), the same entry used below when the
                                // last row's conditions fail.
                                oLeadtime.LeadTime = CommonShared.GetString(50038);
                                lSpecSet.LineItemBL.LineItemLeadTimes.AddLeadTime(oLeadtime);
                                // Set after AddLeadTime here, whereas the branch below sets
                                // IsLeadTimeRNF before adding.
                                oLeadtime.IsLeadTimeRNF = true;
                            }
                        }
                        else
                        {
                            // Rows are tried in order and the first that passes wins, so row order
                            // in LeadTimeDtls decides priority; if none passes, this master adds
                            // nothing.
                            for (lTimecnt = 0; lTimecnt < oLeadTimeSetHdr.LeadTimecnt; lTimecnt++)
                            {
                                // Each row starts as found; a failing condition clears
                                // blnLeadTimeFound and ends the check of that row.
                                blnLeadTimeFound = true; blnCallForPriceLeadTime = false; blnAutoLabel = false;
                                foreach (var psd in oLeadTimeSetHdr.LeadTimeDtls[lTimecnt].LeadTimeSetDetails)
                                {
                                    I = 0;
                                    I = lSpecSet.Where(ss => ss.AttribId == psd.AttributeID && ss.ProductId == psd.ProductID && ss.ValueId == psd.AttributeValueID).Select(ss => ss.ValueId).FirstOrDefault();
                                    // This is the spec for the same attribute, whatever its value.
                                    // It is null when the spec set has no such attribute.
                                    lspec = (Spec)lSpecSet.Where(ss => ss.AttribId == psd.AttributeID && ss.ProductId == psd.ProductID).FirstOrDefault();

                                    // A spec flagged IsOtherValue makes the entry IsLeadTimeRNF
                                    // even when the row matches fully.
                                    if (lspec != null && lspec.IsOtherValue)
                                        blnAutoLabel = true;
                                    // A matched ValueId of 9999, or a spec for the attribute
                                    // holding a different nonzero value, is a mismatch. E.g. with
                                    // LeadTimecnt 3 where every row asks for value 5 and the spec
                                    // holds 7: rows 0 and 1 fail and move on, but row 2 stops
                                    // checking and is kept as the fixed-text entry with both flags
                                    // set.
                                    if (I == 9999 || (I == 0 && lspec != null && lspec.ValueId != 0))
                                    {
                                        if (lTimecnt + 1 < oLeadTimeSetHdr.LeadTimecnt) //While Checking return  whether there is other lead time 
                                        {
                                            blnLeadTimeFound = false;
                                            break;
                                        }
                                        else
                                        {
                                            blnAutoLabel = true;
                                            blnCallForPriceLeadTime = true;
                                            break;
                                        }
                                    }
                                    else if (I == 0)
                                    {
                                        // No spec for the attribute, or one with ValueId 0, fails
                                        // the row even when it is the last one, so no fallback
                                        // entry is added.
                                        blnLeadTimeFound = false;
                                        break;
                                    }
                                }
                                // Still true when every condition matched, when the row has no
                                // conditions at all, or through the last-row fallback.
                                if (blnLeadTimeFound)
                                {
                                    oLeadtime = new LineItemLeadTime(lSpecSet.LineItemBL.BaseDL.relations["LineItemLeadTime"].AddNew(), lSpecSet.LineItemBL);
                                    oLeadtime.ProductID = (int)oLeadTimeSetHdr.ProductLineId;
                                    oLeadtime.LeadTimeID = oLeadTimeSetHdr.LeadTimeID;
                                    oLeadtime.LeadTimeStringID = oLeadTimeSetHdr.LeadTimeStringID;
                                    oLeadtime.LeadTimeType = (int)oLeadTimeSetHdr.LeadTimeTypeID;
                                    if (blnCallForPriceLeadTime)
                                    {
                                        oLeadtime.LeadTime = CommonShared.GetString(50038);
                                        oLeadtime.IsLeadTimeCF = true;
                                    }
                                    else
                                    {
                                        // A full match copies the row's own lead time text and
                                        // clears IsLeadTimeCF.
                                        oLeadtime.LeadTime = oLeadTimeSetHdr.LeadTimeDtls[lTimecnt].LeadTime;
                                        oLeadtime.IsLeadTimeCF = false;
                                    }
                                    oLeadtime.IsLeadTimeRNF = blnAutoLabel;
                                    lSpecSet.LineItemBL.LineItemLeadTimes.AddLeadTime(oLeadtime);   //Now Adding LeadTime
                                    break;  //As the Lead Time assined no need to check for another items
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
    /// <summary>
    /// This Struct is used to store Lead Time Sets In Hdr Level at Runtime
    /// </summary>
    #region Statement for Lead Times

    [Serializable()]
    public struct LeadTimeMaster
    {
        /// <summary>
        /// common ProductLineId
        /// </summary>
        public int ProductLineId;
        public string ProductName;

        /// <summary>
        /// common LeadTimeID FromLT_LeadTimeHdr
        /// </summary>
        public int LeadTimeID;

        /// <summary>
        ///  AttCnt Under this category
        /// </summary>
        public int AttCnt;

        /// <summary>
        /// LeadTimecnt RowCnt
        /// </summary>
        public int LeadTimecnt;

        /// <summary>
        /// Attribs in this particular category
        /// </summary>
        public ProdAttrPair[] AttributeIDs;

        /// <summary>
        /// LeadTimesCollection
        /// </summary>
        public RefLeadTime[] LeadTimeDtls;

        /// <summary>
        /// LeadTimeType
        /// </summary>
        public CommonShared.LeadTimeType LeadTimeTypeID;

        /// <summary>
        /// lTStringId
        /// </summary>
        public int LeadTimeStringID;

        /// <summary>
        /// Lead Time Description
        /// </summary>
        public string LeadTimeDesc;

        /// <summary>
        /// Prints only LeadTimeID, e.g. 42 gives "42", so masters sharing an id print alike.
        /// </summary>
        public override string ToString()
        {
            return LeadTimeID.ToString();
        }
    }

    /// <summary>
    /// Plain holder of one lead time's description, id, type, product and text, with no logic; the
    /// Serializable attribute lets serializers that require it handle the type.
    /// </summary>
    [Serializable]
    public class LeadTimeRecord
    {
        #region Private Variables
        private string leadtimedesc;
        private bool isLeadTimeCF;
        private int leadtimeId;
        private CommonShared.LeadTimeType leadTimeType;
        private string _LeadTime;
        private int _ProductId;
        private string _ProductName;
        #endregion

        #region Public Varaibles
        public bool IsLeadTimeCF
        {
            get { return isLeadTimeCF; }
            set { isLeadTimeCF = value; }
        }
        public string Leadtimedesc
        {
            get { return leadtimedesc; }
            set { leadtimedesc = value; }
        }
        public int LeadtimeId
        {
            get { return leadtimeId; }
            set { leadtimeId = value; }
        }
        public CommonShared.LeadTimeType LeadTimeType
        {
            get { return leadTimeType; }
            set { leadTimeType = value; }
        }
        public int ProductId { get { return _ProductId; } set { _ProductId = value; } }
        public string ProductName { get { return _ProductName; } set { _ProductName = value; } }
        public string LeadTime { get { return _LeadTime; } set { _LeadTime = value; } }
        #endregion
    }
    #endregion
}
