/*
 * Exposes the line item's stored values as typed properties, each reading and writing the BaseDL
 * value held under a column name, and adds a few operations on the same object. Getters convert
 * raw values with Convert: some turn DBNull into a fixed default, while others convert directly
 * and throw on DBNull. GetList marks a fixed set of columns for selection and only then asks
 * BaseDL for data. MarkSpecHasRules reorders SpecSet and recomputes its rule flags from
 * arrRuleSetHdr and dtAllSpecOutCondition, so those need to be loaded before it runs.
 */
using System;
using System.Linq;
using BL.Common;
using Shared;

namespace BL.CPQ
{
    public partial class LineItemBL : BL.Common.BaseBL, Shared.ILineItemBL
    {
        #region Overridden_methods
        /// <summary>
        /// Recomputes HasConfigRules and HasSpecOutRules for every spec and leaves SpecSet sorted
        /// by CompSeq, then by SpecScrSeq. Only UI attributes can get either flag; every other spec
        /// ends with both flags false. arrRuleSetHdr is read without a null check, so it needs to
        /// be set before this is called. dtAllSpecOutCondition may be null or empty, and then only
        /// the actuator series rule below can set HasSpecOutRules.
        /// </summary>
        public void MarkSpecHasRules()
        {
            // ToList builds the sorted list before SpecSet is cleared. A deferred OrderBy query
            // would enumerate SpecSet after Clear and add nothing back. Specs with equal CompSeq
            // are ordered by SpecScrSeq: pairs (2,5), (1,9), (2,1) become (1,9), (2,1), (2,5).
            // OrderBy is stable, so full ties keep their earlier relative order.
            var sortedSpecs = SpecSet.OrderBy(s => s.CompSeq).ThenBy(s => s.SpecScrSeq).ToList();
            // SpecSet is emptied and refilled rather than replaced, so code holding the same
            // collection sees the new order. The same Spec objects are re-added, so the flags set
            // below are visible through any other reference to them.
            SpecSet.Clear();
            foreach (BL.Common.Spec s in sortedSpecs)
            {
                // Both flags are cleared first so that a value left by an earlier call cannot
                // survive once the rules no longer match.
                s.HasConfigRules = false;
                s.HasSpecOutRules = false;
                if (s.IsUIAttribute)
                {
                    // A match needs both the attribute ID and the product. A spec with AttribId 7
                    // and ProductId 3 matches an entry with AttributeID 7 and ProductAlias 3, but
                    // not one with ProductAlias 4. One matching entry in any header is enough.
                    if (arrRuleSetHdr.Any(rsh => rsh.AttributeIDs.Any(p => p.AttributeID == s.AttribId && p.ProductAlias == s.ProductId)))
                        s.HasConfigRules = true;

                    // When the table is null or has no rows, the lookup is skipped and
                    // HasSpecOutRules stays false at this point.
                    if (dtAllSpecOutCondition != null && dtAllSpecOutCondition.Rows.Count > 0)
                    {
                        // The filter is a DataTable expression built from the integer ID: AttribId
                        // 42 gives "AttributeID = 42". Unlike the config rule check, the product
                        // is not part of this filter, so a condition row for the attribute under
                        // any product sets the flag. Select returns an empty array when nothing
                        // matches.
                        System.Data.DataRow[] arrDR = dtAllSpecOutCondition.Select("AttributeID = " + s.AttribId);
                        if (arrDR != null && arrDR.Count() > 0)
                        {
                            s.HasSpecOutRules = true;
                        }
                    }

                    //HasRules: Actuator Type == Actuator Actuator Series, it update, basing on config rules
                    if (s.AttribId == (int)CommonShared.tAttrib.ActuatorActuatorSeriesID)
                    {
                        // This sets the flag for the actuator series attribute whether or not the
                        // condition table holds rows for it, and regardless of the table check
                        // above.
                        s.HasSpecOutRules = true;
                    }
                }
                // Every spec is re-added, UI attribute or not, so SpecSet ends with the same count
                // it started with.
                SpecSet.Add(s);
            }
        }
        /// <summary>
        /// Builds the column selection for a list query and then loads data through BaseDL. The
        /// order matters: the reset and all UsedInSelection flags have to be in place before
        /// GetData runs. Several columns read by other properties in this class are not marked
        /// here. These include LineItemStatus, UnitSystem, the certification flags and the
        /// engineering unit columns.
        /// </summary>
        public override void GetList()
        {
            // Resetting first means only the columns marked below form this selection, rather than
            // adding to whatever an earlier query marked.
            BaseDL.fields.ResetSelectList();
            BaseDL.fields["ProjectID"].UsedInSelection = true;
            BaseDL.fields["RevNo"].UsedInSelection = true;
            BaseDL.fields["LineItemID"].UsedInSelection = true;
            BaseDL.fields["UserID"].UsedInSelection = true;
            BaseDL.fields["Tag"].UsedInSelection = true;
            BaseDL.fields["LineitemDescription"].UsedInSelection = true;
            BaseDL.fields["Application"].UsedInSelection = true;
            BaseDL.fields["Quantity"].UsedInSelection = true;
            BaseDL.fields["ListPrice"].UsedInSelection = true;
            BaseDL.fields["CNMultiplier"].UsedInSelection = true;
            BaseDL.fields["CNPrice"].UsedInSelection = true;
            BaseDL.fields["MarkUp"].UsedInSelection = true;
            BaseDL.fields["Costing_Discount"].UsedInSelection = true;
            BaseDL.fields["NetPrice"].UsedInSelection = true;
            BaseDL.fields["CostPrice"].UsedInSelection = true;
            BaseDL.fields["LeadTime"].UsedInSelection = true;
            BaseDL.fields["Item"].UsedInSelection = true;
            BaseDL.fields["ProductDescription"].UsedInSelection = true;
            BaseDL.fields["Notes"].UsedInSelection = true;
            BaseDL.fields["PidNo"].UsedInSelection = true;
            BaseDL.fields["RevisionDate"].UsedInSelection = true;
            BaseDL.fields["RequiredDate"].UsedInSelection = true;
            BaseDL.fields["CreationDate"].UsedInSelection = true;
            BaseDL.fields["RevisionComments"].UsedInSelection = true;
            BaseDL.fields["ProjectDate"].UsedInSelection = true;
            BaseDL.fields["HazardousLocation"].UsedInSelection = true;
            BaseDL.fields["Zone"].UsedInSelection = true;
            BaseDL.fields["Division"].UsedInSelection = true;
            BaseDL.fields["ApprovalType"].UsedInSelection = true;
            BaseDL.fields["ClassZone"].UsedInSelection = true;
            BaseDL.fields["GasGroup"].UsedInSelection = true;
            BaseDL.fields["Temperature"].UsedInSelection = true;
            BaseDL.fields["Class"].UsedInSelection = true;
            BaseDL.fields["PEDRequired"].UsedInSelection = true;
            BaseDL.fields["Ingress"].UsedInSelection = true;
            BaseDL.fields["LineItemGroup"].UsedInSelection = true;
            BaseDL.fields["PreparedBy"].UsedInSelection = true;
            BaseDL.fields["CompanyName"].UsedInSelection = true;
            BaseDL.fields["UserLocation"].UsedInSelection = true;
            BaseDL.fields["Industry"].UsedInSelection = true;
            BaseDL.fields["Process"].UsedInSelection = true;
            BaseDL.fields["SeqNo"].UsedInSelection = true;
            BaseDL.fields["ItemNumber"].UsedInSelection = true;
            BaseDL.fields["TotalNetPrice"].UsedInSelection = true;
            BaseDL.fields["TotalUnitPrice"].UsedInSelection = true;
            // The load runs only after the selection is complete. Marking further columns after
            // this call does not change what this call fetched.
            BaseDL.GetData(true);
        }
        #endregion Overridden_methods

        #region Functions
        /// <summary>
        /// Looks up the product master row whose ID equals valveModelID and returns its
        /// ParentProductID, or 0 when no row matches. The filter is built from the integer, so 15
        /// gives "ID = 15". It is evaluated twice: once to test for a row and once to read the
        /// first match. When several rows share the ID, only the first returned row is used. A
        /// DBNull ParentProductID makes Convert.ToInt32 throw InvalidCastException.
        /// </summary>
        public int GetParentProductID(int valveModelID)
        {
            int parentProductId;
            if (Shared.CommonShared.dtProductMaster.Select("ID = " + valveModelID).Count() > 0)
            {
                parentProductId = Convert.ToInt32(Shared.CommonShared.dtProductMaster.Select("ID = " + valveModelID)[0]["ParentProductID"]);
                return parentProductId;
            }
            return 0;
        }

        /// <summary>
        /// Passes the VALVEMODEL product type, as an int, to GetComponentIdOfCompType and returns
        /// that result unchanged. GetParentProductID can take the returned ID to find the parent
        /// product.
        /// </summary>
        public int ValveModelId()
        {
            int valveModelID = GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.VALVEMODEL));
            return valveModelID;
        }
        #endregion Functions

        #region Properties

        /// <summary>
        /// Each property below reads and writes the BaseDL value stored under a column name.
        /// Getters that convert directly, as this one does, throw InvalidCastException when the
        /// value is DBNull. Getters that test for DBNull first return a fixed default instead.
        /// Setters store the assigned value as given, with no range check.
        /// </summary>
        public int LineItemID
        {
            get
            {
                return Convert.ToInt32(BaseDL["LineItemID"]);
            }
            set
            {
                BaseDL["LineItemID"] = value;
            }
        }

        public int LineItemStatus
        {
            get
            {
                return Convert.ToInt32(BaseDL["LineItemStatus"]);
            }
            set
            {
                BaseDL["LineItemStatus"] = value;
            }
        }

        public int UnitSystem
        {
            get
            {
                return Convert.ToInt32(BaseDL["UnitSystem"]);
            }
            set
            {
                BaseDL["UnitSystem"] = value;
            }
        }

        public int LineNum_FlowCoefficient
        {
            get
            {
                // DBNull reads as 0, so from this property an unset value cannot be told apart
                // from a stored 0.
                if (BaseDL["LineNum_FlowCoefficient"] is DBNull)
                    return 0;
                return Convert.ToInt32(BaseDL["LineNum_FlowCoefficient"]);
            }
            set
            {
                BaseDL["LineNum_FlowCoefficient"] = value;
            }
        }
        public double OutletDesignDataPressureMax
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }
        public double OutletDesignDataTemperatureMax
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }
        public int ReferenceNum_FlowCoefficient
        {
            get
            {
                // Follows the same DBNull-to-0 rule as LineNum_FlowCoefficient.
                if (BaseDL["ReferenceNum_FlowCoefficient"] is DBNull)
                    return 0;
                return Convert.ToInt32(BaseDL["ReferenceNum_FlowCoefficient"]);
            }
            set
            {
                BaseDL["ReferenceNum_FlowCoefficient"] = value;
            }
        }

        public DateTime SynDate
        {
            get
            {
                // There is no DBNull guard here, unlike ModifiedDate and CreationDate, so an empty
                // SynDate throws on read.
                return Convert.ToDateTime(BaseDL["SynDate"]);
            }
            set
            {
                BaseDL["SynDate"] = value;
            }
        }
        public bool IsSynToServer
        {
            get
            {
                // Convert.ToBoolean also accepts the stored strings "True" and "False" and numeric
                // values, where any nonzero number reads as true.
                return Convert.ToBoolean(BaseDL["IsSynToServer"]);
            }
            set
            {
                BaseDL["IsSynToServer"] = value;
            }
        }

        public string Tag
        {
            get
            {
                return Convert.ToString(BaseDL["Tag"]);
            }
            set
            {
                BaseDL["Tag"] = value;
            }
        }

        /// <summary>
        /// The property name differs from its column: it reads and writes Act_AirSuppPressUnit.
        /// DBNull reads as 0.
        /// </summary>
        public int AirSuppUnit
        {
            get
            {
                if (BaseDL["Act_AirSuppPressUnit"] is DBNull)
                    return 0;
                return Convert.ToInt32(BaseDL["Act_AirSuppPressUnit"]);
            }
            set
            {
                BaseDL["Act_AirSuppPressUnit"] = value;
            }
        }
        /// <summary>
        /// Only the numeric part is stored in Act_AirSuppPress. The getter pairs it with the fixed
        /// second argument 192L, so a value read back always carries 192L, whatever the assigned
        /// value held. DBNull reads as 0.0 with the same 192L.
        /// </summary>
        public Shared.CommonShared.tUnitValue AirSuppPress
        {
            get
            {
                if (BaseDL["Act_AirSuppPress"] is DBNull)
                    return new CommonShared.tUnitValue(0.0, 192L);
                return new CommonShared.tUnitValue(Convert.ToDouble(BaseDL["Act_AirSuppPress"]), 192L);
            }
            set
            {
                BaseDL["Act_AirSuppPress"] = value.value;
            }
        }

        public string LineItemGUID
        {
            get
            {
                return Convert.ToString(BaseDL["LineItemGUID"]);
            }
            set
            {
                BaseDL["LineItemGUID"] = value;
            }
        }

        public string ProjectGUID
        {
            get
            {
                return Convert.ToString(BaseDL["ProjectGUID"]);
            }
            set
            {
                BaseDL["ProjectGUID"] = value;
            }
        }

        public string LineitemDescription
        {
            get
            {
                return Convert.ToString(BaseDL["LineitemDescription"]);
            }
            set
            {
                BaseDL["LineitemDescription"] = value;
            }
        }

        /// <summary>
        /// ProjectID is one of the columns GetList selects and has no DBNull guard.
        /// </summary>
        public int ProjectID
        {
            get
            {
                return Convert.ToInt32(BaseDL["ProjectID"]);
            }
            set
            {
                BaseDL["ProjectID"] = value;
            }
        }

        public int ProjectRevNo
        {
            get
            {
                return Convert.ToInt32(BaseDL["ProjectRevNo"]);
            }
            set
            {
                BaseDL["ProjectRevNo"] = value;
            }
        }

        public string LineItemDisplayRevNo
        {
            get
            {
                // DBNull reads as the string "0.0"; any stored value is returned through
                // Convert.ToString.
                return Convert.ToString(BaseDL["LineItemDisplayRevNo"] == DBNull.Value ? "0.0" : BaseDL["LineItemDisplayRevNo"]);
            }
            set
            {
                BaseDL["LineItemDisplayRevNo"] = value;
            }
        }

        public double MinimumAmbientTemp
        {
            get
            {
                // The cast to object gives both branches of the conditional one type. DBNull reads
                // as 0.0, and MaximumAmbientTemp follows the same rule.
                return Convert.ToDouble(BaseDL["MinimumAmbientTemp"] == DBNull.Value ? (object)0 : BaseDL["MinimumAmbientTemp"]);
            }
            set
            {
                BaseDL["MinimumAmbientTemp"] = value;
            }
        }

        public double MaximumAmbientTemp
        {
            get
            {
                return Convert.ToDouble(BaseDL["MaximumAmbientTemp"] == DBNull.Value ? (object)0 : BaseDL["MaximumAmbientTemp"]);
            }
            set
            {
                BaseDL["MaximumAmbientTemp"] = value;
            }
        }

        public int MinAmbientTempUnit
        {
            get
            {
                // DBNull reads as the unit code 14. MaxAmbientTempUnit uses the same default, so
                // the two match when neither is stored.
                return Convert.ToInt32(BaseDL["MinAmbientTempUnit"] == DBNull.Value ? (object)14 : BaseDL["MinAmbientTempUnit"]);
            }
            set
            {
                BaseDL["MinAmbientTempUnit"] = value;
            }
        }
        public int MaxAmbientTempUnit
        {
            get
            {
                return Convert.ToInt32(BaseDL["MaxAmbientTempUnit"] == DBNull.Value ? (object)14 : BaseDL["MaxAmbientTempUnit"]);
            }
            set
            {
                BaseDL["MaxAmbientTempUnit"] = value;
            }
        }

        public int UserID
        {
            get
            {
                return Convert.ToInt32(BaseDL["UserID"]);
            }
            set
            {
                BaseDL["UserID"] = value;
            }
        }

        public decimal ThresholdTemperature
        {
            get
            {
                // On DBNull, the boxed int 0 is converted to decimal 0. The same pattern holds for
                // ThresholdPressure and the three safety and correction factors below.
                return Convert.ToDecimal(BaseDL["ThresholdTemperature"] == DBNull.Value ? (object)0 : BaseDL["ThresholdTemperature"]);
            }
            set
            {
                BaseDL["ThresholdTemperature"] = value;
            }
        }

        public decimal ThresholdPressure
        {
            get
            {
                return Convert.ToDecimal(BaseDL["ThresholdPressure"] == DBNull.Value ? (object)0 : BaseDL["ThresholdPressure"]);
            }
            set
            {
                BaseDL["ThresholdPressure"] = value;
            }
        }

        public decimal ActuatorSafetyFactor
        {
            get
            {
                return Convert.ToDecimal(BaseDL["ActuatorSafetyFactor"] == DBNull.Value ? (object)0 : BaseDL["ActuatorSafetyFactor"]);
            }
            set
            {
                BaseDL["ActuatorSafetyFactor"] = value;
            }
        }

        public decimal SpringSafetyFactor
        {
            get
            {
                return Convert.ToDecimal(BaseDL["SpringSafetyFactor"] == DBNull.Value ? (object)0 : BaseDL["SpringSafetyFactor"]);
            }
            set
            {
                BaseDL["SpringSafetyFactor"] = value;
            }
        }

        public decimal PurchasingCorrectionFactor
        {
            get
            {
                return Convert.ToDecimal(BaseDL["PurchasingCorrectionFactor"] == DBNull.Value ? (object)0 : BaseDL["PurchasingCorrectionFactor"]);
            }
            set
            {
                BaseDL["PurchasingCorrectionFactor"] = value;
            }
        }

        public bool ReducedTrimSize
        {
            get
            {
                // There is no DBNull guard here, unlike the certification flags, so an empty
                // ReducedTrimSize throws InvalidCastException on read.
                return Convert.ToBoolean(BaseDL["ReducedTrimSize"]);
            }
            set
            {
                BaseDL["ReducedTrimSize"] = value;
            }
        }

        public int LocationID
        {
            get
            {
                return Convert.ToInt32(BaseDL["LocationID"]);
            }
            set
            {
                BaseDL["LocationID"] = value;
            }
        }

        public int Application
        {
            get
            {
                return Convert.ToInt32(BaseDL["Application"]);
            }
            set
            {
                BaseDL["Application"] = value;
            }
        }

        /// <summary>
        /// Quantity is selected by GetList and read without a DBNull guard. Nothing here enforces a
        /// minimum or a sign.
        /// </summary>
        public int Quantity
        {
            get
            {
                return Convert.ToInt32(BaseDL["Quantity"]);
            }
            set
            {
                BaseDL["Quantity"] = value;
            }
        }
        



        /// <summary>
        /// ListPrice is one of the columns GetList selects; DBNull reads as 0.
        /// </summary>
        public decimal ListPrice
        {
            get
            {
                return Convert.ToDecimal(BaseDL["ListPrice"] == DBNull.Value ? (object)0 : BaseDL["ListPrice"]);
            }
            set
            {
                BaseDL["ListPrice"] = value;
            }
        }

        public string PidNo
        {
            get
            {
                return Convert.ToString(BaseDL["PidNo"]);
            }
            set
            {
                BaseDL["PidNo"] = value;
            }
        }

        /// <summary>
        /// The property is LineNo but the column is Line_No. GetList does not select this column.
        /// </summary>
        public string LineNo
        {
            get
            {
                return Convert.ToString(BaseDL["Line_No"]);
            }
            set
            {
                BaseDL["Line_No"] = value;
            }
        }

        public decimal? CNMultiplier
        {
            get
            {
                return Convert.ToDecimal(BaseDL["CNMultiplier"] == DBNull.Value ? (object)null : BaseDL["CNMultiplier"]);
            }
            set
            {
                // No multiplier (an empty multiplier box) is stored as DBNull.
                BaseDL["CNMultiplier"] = value.HasValue ? (object)value.Value : DBNull.Value;
            }
        }

        public decimal CNPrice
        {
            get
            {
                // The default is a boxed double 0.00, which Convert.ToDecimal turns into 0m.
                // NetPrice, OtherAdderTotal and Costing_Discount use the same default.
                return Convert.ToDecimal(BaseDL["CNPrice"] == DBNull.Value ? (object)0.00 : BaseDL["CNPrice"]);
            }
            set
            {
                BaseDL["CNPrice"] = value;
            }
        }

        public decimal MarkUp
        {
            get
            {
                // DBNull reads as 20 rather than 0, so a line item with no stored MarkUp behaves
                // as if 20 were set. Assigning a value stores it and replaces this default.
                return Convert.ToDecimal(BaseDL["MarkUp"] == DBNull.Value ? (object)20.00 : BaseDL["MarkUp"]);
            }
            set
            {
                BaseDL["MarkUp"] = value;
            }
        }

        public decimal NetPrice
        {
            get
            {
                return Convert.ToDecimal(BaseDL["NetPrice"] == DBNull.Value ? (object)0.00 : BaseDL["NetPrice"]);
            }
            set
            {
                BaseDL["NetPrice"] = value;
            }
        }

        public int DiscountAppOn
        {
            get
            {
                // DBNull reads as the fixed code 60541. Nothing here checks that a stored value
                // belongs to a known set.
                return Convert.ToInt32(BaseDL["DiscountAppOn"] == DBNull.Value ? (object)60541 : BaseDL["DiscountAppOn"]);
            }
            set
            {
                BaseDL["DiscountAppOn"] = value;
            }
        }

        public decimal OtherAdderTotal
        {
            get
            {
                return Convert.ToDecimal(BaseDL["OtherAdderTotal"] == DBNull.Value ? (object)0.00 : BaseDL["OtherAdderTotal"]);
            }
            set
            {
                BaseDL["OtherAdderTotal"] = value;
            }
        }

        /// <summary>
        /// GetList selects both TotalUnitPrice and TotalNetPrice, and each reads as 0 when DBNull.
        /// The values are stored as given; nothing here derives them from Quantity or from the
        /// other prices.
        /// </summary>
        public decimal TotalUnitPrice
        {
            get
            {
                return Convert.ToDecimal(BaseDL["TotalUnitPrice"] == DBNull.Value ? (object)0.00 : BaseDL["TotalUnitPrice"]);
            }
            set
            {
                BaseDL["TotalUnitPrice"] = value;
            }
        }

        public decimal DiscountAmount
        {
            get
            {
                // DiscountAmount and DiscountedUnitPrice are not in the GetList selection; both
                // read as 0 when DBNull.
                return Convert.ToDecimal(BaseDL["DiscountAmount"] == DBNull.Value ? (object)0 : BaseDL["DiscountAmount"]);
            }
            set
            {
                BaseDL["DiscountAmount"] = value;
            }
        }

        public decimal DiscountedUnitPrice
        {
            get
            {
                return Convert.ToDecimal(BaseDL["DiscountedUnitPrice"] == DBNull.Value ? (object)0 : BaseDL["DiscountedUnitPrice"]);
            }
            set
            {
                BaseDL["DiscountedUnitPrice"] = value;
            }
        }

        public decimal CostPrice
        {
            get
            {
                return Convert.ToDecimal(BaseDL["CostPrice"] == DBNull.Value ? (object)0 : BaseDL["CostPrice"]);
            }
            set
            {
                BaseDL["CostPrice"] = value;
            }
        }

        public decimal Costing_Discount
        {
            get
            {
                return Convert.ToDecimal(BaseDL["Costing_Discount"] == DBNull.Value ? (object)0.00 : BaseDL["Costing_Discount"]);
            }
            set
            {
                BaseDL["Costing_Discount"] = value;
            }
        }

        public decimal TotalNetPrice
        {
            get
            {
                return Convert.ToDecimal(BaseDL["TotalNetPrice"] == DBNull.Value ? (object)0.00 : BaseDL["TotalNetPrice"]);
            }
            set
            {
                BaseDL["TotalNetPrice"] = value;
            }
        }

        public string LeadTime
        {
            get
            {
                return Convert.ToString(BaseDL["LeadTime"]);
            }
            set
            {
                BaseDL["LeadTime"] = value;
            }
        }

        public string ItemNumber
        {
            get
            {
                return Convert.ToString(BaseDL["ItemNumber"]);
            }
            set
            {
                BaseDL["ItemNumber"] = value;
            }
        }

        public int SeqNo
        {
            get
            {
                // GetList selects SeqNo and Item, and both read as 0 when DBNull.
                return Convert.ToInt32(BaseDL["SeqNo"] == DBNull.Value ? (object)0 : BaseDL["SeqNo"]);
            }
            set
            {
                BaseDL["SeqNo"] = value;
            }
        }

        public int Item
        {
            get
            {
                return Convert.ToInt32(BaseDL["Item"] == DBNull.Value ? (object)0 : BaseDL["Item"]);
            }
            set
            {
                BaseDL["Item"] = value;
            }
        }
        public string ProductDescription
        {
            get
            {
                return Convert.ToString(BaseDL["ProductDescription"]);
            }
            set
            {
                BaseDL["ProductDescription"] = value;
            }
        }
        public string Notes
        {
            get
            {
                return Convert.ToString(BaseDL["Notes"]);
            }
            set
            {
                BaseDL["Notes"] = value;
            }
        }
        /// <summary>
        /// The engineering note columns and CustomerNote2 to CustomerNote4 are not in the GetList
        /// selection. Each is read through Convert.ToString without a separate DBNull test.
        /// </summary>
        public string EngineeringNote2
        {
            get
            {
                return Convert.ToString(BaseDL["EngineeringNote2"]);
            }
            set
            {
                BaseDL["EngineeringNote2"] = value;
            }
        }
        public string EngineeringNote3
        {
            get
            {
                return Convert.ToString(BaseDL["EngineeringNote3"]);
            }
            set
            {
                BaseDL["EngineeringNote3"] = value;
            }
        }
        public string EngineeringNote4
        {
            get
            {
                return Convert.ToString(BaseDL["EngineeringNote4"]);
            }
            set
            {
                BaseDL["EngineeringNote4"] = value;
            }
        }
        public string CustomerNote2
        {
            get
            {
                return Convert.ToString(BaseDL["CustomerNote2"]);
            }
            set
            {
                BaseDL["CustomerNote2"] = value;
            }
        }
        public string CustomerNote3
        {
            get
            {
                return Convert.ToString(BaseDL["CustomerNote3"]);
            }
            set
            {
                BaseDL["CustomerNote3"] = value;
            }
        }
        public string CustomerNote4
        {
            get
            {
                return Convert.ToString(BaseDL["CustomerNote4"]);
            }
            set
            {
                BaseDL["CustomerNote4"] = value;
            }
        }
        public string RevisionComments
        {
            get
            {
                return Convert.ToString(BaseDL["RevisionComments"]);
            }
            set
            {
                BaseDL["RevisionComments"] = value;
            }
        }

        /// <summary>
        /// These area classification codes are stored as integers and read without a DBNull guard,
        /// so each one throws on an empty value. The same holds for Zone, ClassZone, Class,
        /// GasGroup, ApprovalType and Ingress.
        /// </summary>
        public int HazardousLocation
        {
            get
            {
                return Convert.ToInt32(BaseDL["HazardousLocation"]);
            }
            set
            {
                BaseDL["HazardousLocation"] = value;
            }
        }

        public int Zone
        {
            get
            {
                return Convert.ToInt32(BaseDL["Zone"]);
            }
            set
            {
                BaseDL["Zone"] = value;
            }
        }

        public int ClassZone
        {
            get
            {
                return Convert.ToInt32(BaseDL["ClassZone"]);
            }
            set
            {
                BaseDL["ClassZone"] = value;
            }
        }

        public int Class
        {
            get
            {
                return Convert.ToInt32(BaseDL["Class"]);
            }
            set
            {
                BaseDL["Class"] = value;
            }
        }

        public int GasGroup
        {
            get
            {
                return Convert.ToInt32(BaseDL["GasGroup"]);
            }
            set
            {
                BaseDL["GasGroup"] = value;
            }
        }
        public int ApprovalType
        {
            get
            {
                return Convert.ToInt32(BaseDL["ApprovalType"]);
            }
            set
            {
                BaseDL["ApprovalType"] = value;
            }
        }
        
        public int Ingress
        {
            get
            {
                return Convert.ToInt32(BaseDL["Ingress"]);
            }
            set
            {
                BaseDL["Ingress"] = value;
            }
        }

        public string LastModifiedBy
        {
            get
            {
                return Convert.ToString(BaseDL["LastModifiedBy"]);
            }
            set
            {
                BaseDL["LastModifiedBy"] = value;
            }
        }
        public string PreparedBy
        {
            get
            {
                return Convert.ToString(BaseDL["PreparedBy"]);
            }
            set
            {
                BaseDL["PreparedBy"] = value;
            }
        }

        public int Temperature
        {
            get
            {
                return Convert.ToInt32(BaseDL["Temperature"]);
            }
            set
            {
                BaseDL["Temperature"] = value;
            }
        }

        /// <summary>
        /// The stored value is converted to int. A stored value that is not numeric makes
        /// Convert.ToInt32 throw FormatException.
        /// </summary>
        public int CompanyName
        {
            get
            {
                return Convert.ToInt32(BaseDL["CompanyName"]);
            }
            set
            {
                BaseDL["CompanyName"] = value;
            }
        }

        public int Industry
        {
            get
            {
                return Convert.ToInt32(BaseDL["Industry"]);
            }
            set
            {
                BaseDL["Industry"] = value;
            }
        }

        public int Process
        {
            get
            {
                return Convert.ToInt32(BaseDL["Process"]);
            }
            set
            {
                BaseDL["Process"] = value;
            }
        }

        public string UserLocation
        {
            get
            {
                return Convert.ToString(BaseDL["UserLocation"]);
            }
            set
            {
                BaseDL["UserLocation"] = value;
            }
        }

        public string RepresentativeName
        {
            get
            {
                return Convert.ToString(BaseDL["RepresentativeName"]);
            }
            set
            {
                BaseDL["RepresentativeName"] = value;
            }
        }

        public int PercentOpenEqualPercent
        {
            get
            {
                return Convert.ToInt32(BaseDL["PercentOpenEqualPercent"]);
            }
            set
            {
                BaseDL["PercentOpenEqualPercent"] = value;
            }
        }

        /// <summary>
        /// DBNull reads as false. Certification_CE, Certification_ATEX and Certification_NACE
        /// follow the same rule.
        /// </summary>
        public bool Certification_IBR
        {
            get
            {
                if (BaseDL["Certification_IBR"] != DBNull.Value)
                {
                    return Convert.ToBoolean(BaseDL["Certification_IBR"]);
                }
                return false;
            }
            set
            {
                BaseDL["Certification_IBR"] = value;
            }
        }

        public bool Certification_CE
        {
            get
            {
                if (BaseDL["Certification_CE"] != DBNull.Value)
                {
                    return Convert.ToBoolean(BaseDL["Certification_CE"]);
                }
                return false;
            }
            set
            {
                BaseDL["Certification_CE"] = value;
            }
        }

        public bool Certification_ATEX
        {
            get
            {
                if (BaseDL["Certification_ATEX"] != DBNull.Value)
                {
                    return Convert.ToBoolean(BaseDL["Certification_ATEX"]);
                }
                return false;
            }
            set
            {
                BaseDL["Certification_ATEX"] = value;
            }
        }

        public bool Certification_NACE
        {
            get
            {
                if (BaseDL["Certification_NACE"] != DBNull.Value)
                {
                    return Convert.ToBoolean(BaseDL["Certification_NACE"]);
                }
                return false;
            }
            set
            {
                BaseDL["Certification_NACE"] = value;
            }
        }

        public int LineItemGroup
        {
            get
            {
                return Convert.ToInt32(BaseDL["LineItemGroup"]);
            }
            set
            {
                BaseDL["LineItemGroup"] = value;
            }
        }

        public DateTime RevisionDate
        {
            get
            {
                // There is no DBNull guard here, so an empty RevisionDate throws on read even
                // though GetList selects it.
                return Convert.ToDateTime(BaseDL["RevisionDate"]);
            }
            set
            {
                BaseDL["RevisionDate"] = value;
            }
        }

        /// <summary>
        /// DBNull reads as DateTime.MinValue, so callers can compare with MinValue to detect an
        /// unset date. RequiredDate, ProjectDate and CreationDate work the same way.
        /// </summary>
        public DateTime ModifiedDate
        {
            get
            {
                if (BaseDL["ModifiedDate"] != DBNull.Value)
                {
                    return Convert.ToDateTime(BaseDL["ModifiedDate"]);
                }
                return DateTime.MinValue;
            }
            set
            {
                BaseDL["ModifiedDate"] = value;
            }
        }

        public DateTime RequiredDate
        {
            get
            {
                if (BaseDL["RequiredDate"] != DBNull.Value)
                {
                    return Convert.ToDateTime(BaseDL["RequiredDate"]);
                }
                return DateTime.MinValue;
            }
            set
            {
                BaseDL["RequiredDate"] = value;
            }
        }

        public DateTime ProjectDate
        {
            get
            {
                if (BaseDL["ProjectDate"] != DBNull.Value)
                {
                    return Convert.ToDateTime(BaseDL["ProjectDate"]);
                }
                return DateTime.MinValue;
            }
            set
            {
                BaseDL["ProjectDate"] = value;
            }
        }

        public DateTime CreationDate
        {
            get
            {
                if (BaseDL["CreationDate"] != DBNull.Value)
                {
                    return Convert.ToDateTime(BaseDL["CreationDate"]);
                }
                return DateTime.MinValue;
            }
            set
            {
                BaseDL["CreationDate"] = value;
            }
        }

        public int Division
        {
            get
            {
                return Convert.ToInt32(BaseDL["Division"]);
            }
            set
            {
                BaseDL["Division"] = value;
            }
        }

        public int RevNo
        {
            get
            {
                // RevNo is selected by GetList. ProjectRevNo reads a separate column and is not
                // selected.
                return Convert.ToInt32(BaseDL["RevNo"]);
            }
            set
            {
                BaseDL["RevNo"] = value;
            }
        }



        public bool PEDRequired
        {
            get
            {
                // There is no DBNull guard here, so an empty PEDRequired throws
                // InvalidCastException on read.
                return Convert.ToBoolean(BaseDL["PEDRequired"]);
            }
            set
            {
                BaseDL["PEDRequired"] = value;
            }
        }

        // spec

        public int GasFlowRateUnit
        {
            // The unit properties from here on convert directly, except DensityUnit, which reads
            // DBNull as 0.
            get
            {
                return Convert.ToInt32(BaseDL["GasFlowRateUnit"]);
            }
            set
            {
                BaseDL["GasFlowRateUnit"] = value;
            }
        }

        public int LiquidFlowRateUnit
        {
            get
            {
                return Convert.ToInt32(BaseDL["LiquidFlowRateUnit"]);
            }
            set
            {
                BaseDL["LiquidFlowRateUnit"] = value;
            }
        }

        public int PressureUnit
        {
            get
            {
                return Convert.ToInt32(BaseDL["PressureUnit"]);
            }
            set
            {
                BaseDL["PressureUnit"] = value;
            }
        }

        public int TemperatureUnit
        {
            get
            {
                return Convert.ToInt32(BaseDL["TemperatureUnit"]);
            }
            set
            {
                BaseDL["TemperatureUnit"] = value;
            }
        }

        public int ViscosityUnit
        {
            get
            {
                return Convert.ToInt32(BaseDL["ViscosityUnit"]);
            }
            set
            {
                BaseDL["ViscosityUnit"] = value;
            }
        }

        public int VelocityUnit
        {
            get
            {
                return Convert.ToInt32(BaseDL["VelocityUnit"]);
            }
            set
            {
                BaseDL["VelocityUnit"] = value;
            }
        }

        public int DensityUnit
        {
            get
            {
                // Unlike the neighbouring unit properties, this one reads DBNull as 0 instead of
                // throwing.
                if (BaseDL["DensityUnit"] == DBNull.Value)
                {
                    return 0;
                }
                return Convert.ToInt32(BaseDL["DensityUnit"]);
            }
            set
            {
                BaseDL["DensityUnit"] = value;
            }
        }

        public int PercentOpenUnit
        {
            get
            {
                return Convert.ToInt32(BaseDL["PercentOpenUnit"]);
            }
            set
            {
                BaseDL["PercentOpenUnit"] = value;
            }
        }

        /// <summary>
        /// Convert.ToInt32 rounds a stored fractional value to the nearest integer, with ties going
        /// to even: 2.5 reads as 2 and 3.5 reads as 4.
        /// </summary>
        public int CVOversizeFactor
        {
            get
            {
                return Convert.ToInt32(BaseDL["CVOversizeFactor"]);
            }
            set
            {
                BaseDL["CVOversizeFactor"] = value;
            }
        }

        public decimal MaxAllowableNoise
        {
            get
            {
                // The noise, velocity and coefficient values below are read as decimal without a
                // DBNull guard, so an empty column throws on read.
                return Convert.ToDecimal(BaseDL["MaxAllowableNoise"]);
            }
            set
            {
                BaseDL["MaxAllowableNoise"] = value;
            }
        }

        public decimal AdditionalAttenuation
        {
            get
            {
                return Convert.ToDecimal(BaseDL["AdditionalAttenuation"]);
            }
            set
            {
                BaseDL["AdditionalAttenuation"] = value;
            }
        }

        public decimal LiquidVelocityLimit
        {
            get
            {
                return Convert.ToDecimal(BaseDL["LiquidVelocityLimit"]);
            }
            set
            {
                BaseDL["LiquidVelocityLimit"] = value;
            }
        }

        public decimal GasVelocityLimit
        {
            get
            {
                return Convert.ToDecimal(BaseDL["GasVelocityLimit"]);
            }
            set
            {
                BaseDL["GasVelocityLimit"] = value;
            }
        }

        public decimal PreliminaryFL
        {
            get
            {
                return Convert.ToDecimal(BaseDL["PreliminaryFL"]);
            }
            set
            {
                BaseDL["PreliminaryFL"] = value;
            }
        }

        /// <summary>
        /// There is no DBNull guard here, so an empty FluidDataTwoPhase throws InvalidCastException
        /// on read.
        /// </summary>
        public bool FluidDataTwoPhase
        {
            get
            {
                return Convert.ToBoolean(BaseDL["FluidDataTwoPhase"]);
            }
            set
            {
                BaseDL["FluidDataTwoPhase"] = value;
            }
        }
        #endregion Properties
    }



}
