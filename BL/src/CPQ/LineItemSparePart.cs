/*
 * Wraps one DataRow of spare-part data for a line item and exposes each column as a typed property
 * that reads and writes the row directly, so the row is the only store and nothing is cached. The
 * constructor stamps the owning line item's identifiers and revision numbers into the row. Most
 * numeric getters return zero when the row is detached or deleted, and the double getters also
 * turn DBNull into zero. QuateValues is read as text and parsed through CellReturnValue. DeleteRow
 * hands removal to the DataRow, and LineItemSpareParts calls it after dropping the wrapper from
 * its list.
 */
using System;
using System.Data;

namespace BL.CPQ
{
    public class LineItemSparePart
    {
        /// <summary>
        /// The backing row shared by every property; it is assigned only in the constructor, so all
        /// edits land in that same row object.
        /// </summary>
        private DataRow DLRow;
        /// <summary>
        /// The owning line item; after construction nothing in this class reads from it again.
        /// </summary>
        public LineItemBL LineItemBL;

        /// <summary>
        /// DLRow must be assigned first because each following property setter writes into it. The
        /// seven identifier columns are overwritten with the parent's values, so a row that came
        /// from storage is re-stamped with the current LineItemBL's IDs and revisions.
        /// </summary>
        public LineItemSparePart(DataRow dr, LineItemBL LineItemBL)
        {
            DLRow = dr;
            this.LineItemBL = LineItemBL;
            this.LineItemID = LineItemBL.LineItemID;
            this.RevNo = LineItemBL.RevNo;
            this.UserID = LineItemBL.UserID;
            this.ProjectID = LineItemBL.ProjectID;
            this.LineItemGUID = LineItemBL.LineItemGUID;
            this.ProjectGUID = LineItemBL.ProjectGUID;
            this.ProjectRevNo = LineItemBL.ProjectRevNo;
        }

        /// <summary>
        /// DataRow.Delete marks a row that came from storage as Deleted, to be removed on the next
        /// update, while a newly added row becomes Detached at once; after either, the guarded
        /// getters below return 0.
        /// </summary>
        public void DeleteRow()
        {
            DLRow.Delete();
        }
        
        /// <summary>
        /// The identifier getters have no row-state guard, unlike the spare-part quantities below,
        /// so they always read straight from the row.
        /// </summary>
        public int ProjectRevNo
        {
            get { return Convert.ToInt32(DLRow["ProjectRevNo"]); }
            set { DLRow["ProjectRevNo"] = value; }
        }
        
        public string LineItemGUID
        {
            // Convert.ToString turns DBNull into an empty string, so the string properties return
            // empty text rather than null for a missing value.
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
        
        public string SparePartItemNo
        {
            get { return Convert.ToString(DLRow["SparePartItemNo"]); }
            set { DLRow["SparePartItemNo"] = value; }
        }
        
        /// <summary>
        /// Reading a deleted row's current values throws in ADO.NET, so this getter and the
        /// quantity getters after it return 0 for a detached or deleted row instead of touching its
        /// columns.
        /// </summary>
        public int SparePartID
        {
            get 
            { 
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                    return 0;
                return Convert.ToInt32(DLRow["SparePartID"]); 
            }
            set { DLRow["SparePartID"] = value; }
        }
        
        public int SparePartsQty
        {
            get 
            {
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                    return 0;
                return Convert.ToInt32(DLRow["SparePartsQty"]); 
            }
            set { DLRow["SparePartsQty"] = value; }
        }
        
        public int SparePartsSpareComm
        {
            get 
            {
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                    return 0;
                return Convert.ToInt32(DLRow["SparePartsSpareComm"]); 
            }
            set { DLRow["SparePartsSpareComm"] = value; }
        }
        
        public int SparePartsSpare2y
        {
            get 
            {
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                    return 0;
                return Convert.ToInt32(DLRow["SparePartsSpare2y"]); 
            }
            set { DLRow["SparePartsSpare2y"] = value; }
        }
        
        public int SparePartsSpare5y
        {
            get 
            {
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                    return 0;
                return Convert.ToInt32(DLRow["SparePartsSpare5y"]); 
            }
            set { DLRow["SparePartsSpare5y"] = value; }
        }
        
        /// <summary>
        /// The Quate columns use the same guard and int conversion as the Spare columns above.
        /// </summary>
        public int SparePartsQuateQty
        {
            get 
            {
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                    return 0;
                return Convert.ToInt32(DLRow["SparePartsQuateQty"]); 
            }
            set { DLRow["SparePartsQuateQty"] = value; }
        }
        
        public int SparePartsQuateComm
        {
            get 
            {
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                    return 0;
                return Convert.ToInt32(DLRow["SparePartsQuateComm"]); 
            }
            set { DLRow["SparePartsQuateComm"] = value; }
        }
        
        public int SparePartsQuate2y
        {
            get 
            {
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                    return 0;
                return Convert.ToInt32(DLRow["SparePartsQuate2y"]); 
            }
            set { DLRow["SparePartsQuate2y"] = value; }
        }
        
        public int SparePartsQuate5y
        {
            get 
            {
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                    return 0;
                return Convert.ToInt32(DLRow["SparePartsQuate5y"]); 
            }
            set { DLRow["SparePartsQuate5y"] = value; }
        }
        
        public int SparePartsUISequence
        {
            get 
            {
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                    return 0;
                return Convert.ToInt32(DLRow["SparePartsUISequence"]); 
            }
            set { DLRow["SparePartsUISequence"] = value; }
        }
        
        public int SparePartsPartNumber
        {
            get 
            {
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                    return 0;
                return Convert.ToInt32(DLRow["SparePartsPartNumber"]); 
            }
            set { DLRow["SparePartsPartNumber"] = value; }
        }

        /// <summary>
        /// The double getters add a DBNull check after the row-state check, so an empty cell reads
        /// as 0.0; the order matters because the DBNull test itself reads the row.
        /// </summary>
        public double SparePartsPricePerUnit
        {
            get
            {
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                    return 0.0;
                if (this.DLRow["SparePartsPricePerUnit"] is DBNull)
                    return 0.0;
                return Convert.ToDouble(DLRow["SparePartsPricePerUnit"]);
            }
            set { DLRow["SparePartsPricePerUnit"] = value; }
        }
        
        public double SparePartsPriceComm
        {
            get 
            {
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                    return 0.0;
                if (this.DLRow["SparePartsPriceComm"] is DBNull)
                    return 0.0;
                return Convert.ToDouble(DLRow["SparePartsPriceComm"]); 
            }
            set { DLRow["SparePartsPriceComm"] = value; }
        }
        
        public double SparePartsPrice2y
        {
            get 
            {
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                    return 0.0;
                if (this.DLRow["SparePartsPrice2y"] is DBNull)
                    return 0.0;
                return Convert.ToDouble(DLRow["SparePartsPrice2y"]); 
            }
            set { DLRow["SparePartsPrice2y"] = value; }
        }
        
        public double SparePartsPrice5y
        {
            get 
            {
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                    return 0.0;
                if (this.DLRow["SparePartsPrice5y"] is DBNull)
                    return 0.0;
                return Convert.ToDouble(DLRow["SparePartsPrice5y"]); 
            }
            set { DLRow["SparePartsPrice5y"] = value; }
        }
        
        /// <summary>
        /// Unlike the other doubles, the stored value is turned into text and parsed by
        /// CellReturnValue, so a value that CommonBL.IsNumericMinus rejects reads as 0.0 instead of
        /// reaching Convert; the setter still stores a double.
        /// </summary>
        public double QuateValues
        {
            get 
            {
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                    return 0.0;
                if (this.DLRow["QuateValues"] is DBNull)
                    return 0.0;
                return CellReturnValue(DLRow["QuateValues"].ToString()); 
            }
            set { DLRow["QuateValues"] = value; }
        }
        
        /// <summary>
        /// Description, material and delivery time are plain string columns with no row-state
        /// guard.
        /// </summary>
        public string SparePartDescription
        {
            get { return Convert.ToString(DLRow["SparePartDescription"]); }
            set { DLRow["SparePartDescription"] = value; }
        }
        
        public string SparePartsMaterial
        {
            get { return Convert.ToString(DLRow["SparePartsMaterial"]); }
            set { DLRow["SparePartsMaterial"] = value; }
        }
        
        public string SparePartsDeliveryTime
        {
            get { return Convert.ToString(DLRow["SparePartsDeliveryTime"]); }
            set { DLRow["SparePartsDeliveryTime"] = value; }
        }

        /// <summary>
        /// Turns cell text into a double, defaulting to 0 whenever the text is empty or
        /// CommonBL.IsNumericMinus rejects it.
        /// </summary>
        public double CellReturnValue(string value)
        {
            double ReturnValue = 0;
            // The && short-circuits, so an empty string yields 0 without calling IsNumericMinus at
            // all.
            if (value != string.Empty && CommonBL.IsNumericMinus(value))
            {
                ReturnValue = Convert.ToDouble(value);
            }
            return ReturnValue;
        }
        
    }
}
