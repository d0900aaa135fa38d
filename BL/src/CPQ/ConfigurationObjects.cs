/*
 * Wraps single DataRow objects as typed records for a project's adders and for a line item's tag
 * descriptions, pricing, adder pricing, parts and lead times. Each record class keeps one row and
 * reads and writes its columns through properties, converting between the column value and int,
 * bool, double or string on each access. The list classes derive from List<T>; their Add methods
 * either create a row through the owner's BaseDL.relations[...].AddNew() and fill its key columns,
 * or take an already built record. Their Delete methods first take the record out of the list and
 * then call DataRow.Delete on its row. Many getters check for a Detached or Deleted row and return
 * a fixed default in that case.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Shared;


namespace BL.CPQ
{

    /// <summary>
    /// All the Adder List
    /// </summary>
    public class ProjectAdderDetail
    {
        /// <summary>
        /// The backing row; every property reads or writes it directly, so nothing is cached and a
        /// change made through another reference to the same row shows at once.
        /// </summary>
        private DataRow DLRow;
        public ProjectBL ProjectBL;

        /// <summary>
        /// The row must be assigned before the key properties are set, because their setters write
        /// straight into it. The project's user, ID, GUID and revision number are written into the
        /// row at once, so a row wrapped here always carries the passed project's keys.
        /// </summary>
        public ProjectAdderDetail(DataRow dr, ProjectBL ProjectBL)
        {
            this.DLRow = dr;
            this.ProjectBL = ProjectBL;
            UserID = ProjectBL.UserID;
            ProjectID = ProjectBL.ProjectID;
            ProjectGUID = ProjectBL.ProjectGUID;
            ProjectRevNo = ProjectBL.ProjectRevNo;
        }

        /// <summary>
        /// Marks the row through DataRow.Delete. An Added row is removed from its table outright,
        /// while a loaded row becomes Deleted. After this, LineAmount and UnitPrice return "0", but
        /// the other getters read the row without a state check.
        /// </summary>
        public void DeleteRow()
        {
            DLRow.Delete();
        }

        public int Quantity
        {
            // Convert.ToInt32 throws InvalidCastException on DBNull, so this getter expects the
            // column to hold a value. The same holds for the other plain int getters in this file.
            get { return Convert.ToInt32(DLRow["Quantity"]); }
            set { DLRow["Quantity"] = value; }
        }

        /// <summary>
        /// The part of the printed quote that the adder is written in.
        /// </summary>
        public String Location
        {
            get { return Convert.ToString(DLRow["Location"]); }
            set { DLRow["Location"] = value; }
        }

        public int ProjectRevNo
        {
            get { return Convert.ToInt32(DLRow["ProjectRevNo"]); }
            set { DLRow["ProjectRevNo"] = value; }
        }

        public String ProjectGUID
        {
            get { return Convert.ToString(DLRow["ProjectGUID"]); }
            set { DLRow["ProjectGUID"] = value; }
        }

        public int ProjectID
        {
            get { return Convert.ToInt32(DLRow["ProjectID"]); }
            set { DLRow["ProjectID"] = value; }
        }

        /// <summary>
        /// A DBNull discount reads as 0, and any stored number is truncated to an int by
        /// Convert.ToInt32. The outer conversion does not change the result.
        /// </summary>
        public int Discount
        {
            get { return Convert.ToInt32((DLRow["Discount"] == DBNull.Value) ? 0 : Convert.ToInt32(DLRow["Discount"])); }
            set { DLRow["Discount"] = value; }
        }

        public int UserID
        {
            get { return Convert.ToInt32(DLRow["UserID"]); }
            set { DLRow["UserID"] = value; }
        }

        public string Adder
        {
            get { return Convert.ToString(DLRow["Adder"]); }
            set { DLRow["Adder"] = value; }
        }
        /// <summary>
        /// Money is exposed as a string although the column stores a decimal.
        /// </summary>
        public string LineAmount
        {
            get
            {
                // Reading a column of a Deleted row throws in ADO.NET, so a removed adder reports
                // "0" instead.
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                {
                    return "0";
                }
                else
                {
                    // The stored value is turned into text, parsed as a decimal and turned into
                    // text again, all with the current culture; 12.50 comes back as "12.50". A
                    // DBNull column becomes an empty string, and decimal.Parse then throws
                    // FormatException.
                    return Convert.ToString(decimal.Parse(Convert.ToString(DLRow["LineAmount"])));
                }
            }
            // decimal.TryParse sets tPrice to 0 when it fails, so null, "" or "abc" store 0, while
            // "12.5" stores 12.5m.
            set { decimal tPrice = new decimal(0); decimal.TryParse(value, out tPrice); DLRow["LineAmount"] = tPrice; }
        }
        public string UnitPrice
        {
            get
            {
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                {
                    return "0";
                }
                else
                {
                    // Same string and decimal round trip as LineAmount, applied to the UnitPrice
                    // column.
                    return Convert.ToString(decimal.Parse(Convert.ToString(DLRow["UnitPrice"])));
                }
            }
            set { decimal tPrice = new decimal(0); decimal.TryParse(value, out tPrice); DLRow["UnitPrice"] = tPrice; }
        }

        public int Position
        {
            get { return Convert.ToInt32(DLRow["Position"]); }
            set { DLRow["Position"] = value; }
        }

        public int AdderScreenSeq
        {
            get { return Convert.ToInt32(DLRow["AdderScreenSeq"]); }
            set { DLRow["AdderScreenSeq"] = value; }
        }
    }


    /// <summary>
    /// All the Adder List
    /// </summary>
    public class ProjectAdderDetails : List<ProjectAdderDetail>
    {

        /// <summary>
        /// Creates a new child row of the project through the "ProjectAdderDetails" relation. The
        /// constructor fills the keys, and the remaining columns are then set in order.
        /// </summary>
        public void AddAdderDetail(String adder, Decimal unitPrice, int quantity,
            decimal lineAmount, int screenSeq, int position, ProjectBL ProjectBL)
        {
            ProjectAdderDetail oProjectAdderDetail = new ProjectAdderDetail((System.Data.DataRow)ProjectBL.BaseDL.relations["ProjectAdderDetails"].AddNew(), ProjectBL);

            oProjectAdderDetail.Adder = adder;
            // The decimal arguments go through Convert.ToString and back through the TryParse
            // setters, so they are stored as decimals formatted and read in the current culture.
            oProjectAdderDetail.LineAmount = Convert.ToString(lineAmount);
            oProjectAdderDetail.UnitPrice = Convert.ToString(unitPrice);
            oProjectAdderDetail.Position = position;
            // The discount is written as 0 so the column holds a number rather than DBNull from
            // the start.
            oProjectAdderDetail.Discount = 0;
            oProjectAdderDetail.Quantity = quantity;
            // These repeat the keys the constructor already wrote, with the same ProjectBL values.
            oProjectAdderDetail.ProjectID = ProjectBL.ProjectID;
            oProjectAdderDetail.ProjectRevNo = ProjectBL.ProjectRevNo;
            oProjectAdderDetail.ProjectGUID = ProjectBL.ProjectGUID;
            oProjectAdderDetail.AdderScreenSeq = screenSeq;
            // The new record is appended to the list held by ProjectBL.ProjectAdderDetails, not
            // necessarily to the instance this method is called on.
            ProjectBL.ProjectAdderDetails.Add(oProjectAdderDetail);
        }

        /// <summary>
        /// List.Remove uses reference equality here, since no Equals override is shown. If the
        /// record is not in the list, Remove does nothing and the row is still deleted.
        /// </summary>
        public void DeleteAdderDetail(ProjectAdderDetail ProjectAdderDetail)
        {
            this.Remove(ProjectAdderDetail);
            ProjectAdderDetail.DeleteRow();
        }

    }


    /// <summary>
    /// All the TagDescription List
    /// </summary>
    public class TagDescription
    {
        /// <summary>
        /// Unlike the other record classes, the constructor writes no key columns; AddTagDesc fills
        /// them after the row is created.
        /// </summary>
        private DataRow DLRow;
        public LineItemBL LineItemBL;

        public TagDescription(DataRow dr, LineItemBL LineItemBL)
        {
            this.DLRow = dr;
            this.LineItemBL = LineItemBL;
        }

        public void DeleteRow()
        {
            DLRow.Delete();
        }

        public int ProjectRevNo
        {
            get { return Convert.ToInt32(DLRow["ProjectRevNo"]); }
            set { DLRow["ProjectRevNo"] = value; }
        }

        public String LineItemGUID
        {
            get { return Convert.ToString(DLRow["LineItemGUID"]); }
            set { DLRow["LineItemGUID"] = value; }
        }

        public String ProjectGUID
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

        public int SerialNo
        {
            get { return Convert.ToInt32(DLRow["SerialNo"]); }
            set { DLRow["SerialNo"] = value; }
        }

        /// <summary>
        /// A DBNull tag number reads as 0 instead of throwing, unlike SerialNo.
        /// </summary>
        public int TagNumber
        {
            get
            {
                if (DLRow["TagNumber"] is System.DBNull)
                    return 0;
                return Convert.ToInt32(DLRow["TagNumber"]);
            }
            set { DLRow["TagNumber"] = value; }
        }

        /// <summary>
        /// Backed by the "TagDescription" column. A null value is stored as String.Empty, so this
        /// setter never leaves DBNull, and the getter returns "" for a DBNull column anyway.
        /// </summary>
        public String TagDesc
        {
            get { return Convert.ToString(DLRow["TagDescription"]); }
            set
            {
                if (value != null)
                    DLRow["TagDescription"] = value;
                else
                    DLRow["TagDescription"] = String.Empty;
            }
        }
    }


    /// <summary>
    /// All the TagDescription List
    /// </summary>
    public class TagDescriptions : List<TagDescription>
    {

        /// <summary>
        /// Builds a row through the "TagDescription" relation, copies the line item's keys into it
        /// and adds the record to this list.
        /// </summary>
        public void AddTagDesc(LineItemBL LineItemBL)
        {
            TagDescription oTagDescription = new TagDescription((System.Data.DataRow)LineItemBL.BaseDL.relations["TagDescription"].AddNew(), LineItemBL);
            oTagDescription.ProjectID = LineItemBL.ProjectID;
            oTagDescription.LineItemID = LineItemBL.LineItemID;
            oTagDescription.UserID = LineItemBL.UserID;
            oTagDescription.RevNo = LineItemBL.RevNo;
            // Numbering follows the current list count, taken before Add. With three tags the new
            // one gets 4. After tags 1, 2 and 3 lose tag 2, Count is 2, so the next tag also gets
            // 3.
            oTagDescription.TagNumber = this.Count + 1;
            oTagDescription.SerialNo = this.Count + 1;
            oTagDescription.ProjectGUID = LineItemBL.ProjectGUID;
            oTagDescription.LineItemGUID = LineItemBL.LineItemGUID;
            oTagDescription.ProjectRevNo = LineItemBL.ProjectRevNo;
            this.Add(oTagDescription);
        }

        /// <summary>
        /// Removes the record from the list first and then deletes its row, the same order as the
        /// other Delete methods.
        /// </summary>
        public void DeleteTagDesc(TagDescription tagDescription)
        {
            this.Remove(tagDescription);
            tagDescription.DeleteRow();
        }

    }


    /// <summary>
    /// All the LineItemPricing List
    /// </summary>
    public class LineItemPricing
    {
        /// <summary>
        /// Pricing records are built by callers and handed to LineItemPricings.AddPricing. The
        /// constructor writes the line item's seven key columns into the row given to it.
        /// </summary>
        private DataRow DLRow;
        public LineItemBL LineItemBL;

        public LineItemPricing(DataRow dr, LineItemBL LineItemBL)
        {
            this.DLRow = dr;
            this.LineItemBL = LineItemBL;
            LineItemID = LineItemBL.LineItemID;
            RevNo = LineItemBL.RevNo;
            UserID = LineItemBL.UserID;
            ProjectID = LineItemBL.ProjectID;
            LineItemGUID = LineItemBL.LineItemGUID;
            ProjectGUID = LineItemBL.ProjectGUID;
            ProjectRevNo = LineItemBL.ProjectRevNo;
        }

        public void DeleteRow()
        {
            DLRow.Delete();
        }

        public int ProjectRevNo
        {
            get { return Convert.ToInt32(DLRow["ProjectRevNo"]); }
            set { DLRow["ProjectRevNo"] = value; }
        }

        public String LineItemGUID
        {
            get { return Convert.ToString(DLRow["LineItemGUID"]); }
            set { DLRow["LineItemGUID"] = value; }
        }

        public String ProjectGUID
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

        /// <summary>
        /// ChargeID, ChargeTypeID, ChargeStringID and ProductID all return 0 for a Detached or
        /// Deleted row instead of reading the column.
        /// </summary>
        public int ChargeID
        {
            get
            {
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                {
                    return 0;
                }
                return Convert.ToInt32(DLRow["ChargeID"]);
            }
            set { DLRow["ChargeID"] = value; }
        }

        public int ChargeTypeID
        {
            get
            {
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                {
                    return 0;
                }
                return Convert.ToInt32(DLRow["ChargeTypeID"]);
            }
            set { DLRow["ChargeTypeID"] = value; }
        }

        public int ChargeStringID
        {
            get
            {
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                {
                    return 0;
                }
                return Convert.ToInt32(DLRow["ChargeStringID"]);
            }
            set { DLRow["ChargeStringID"] = value; }
        }

        public int ProductID
        {
            get
            {
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                {
                    return 0;
                }
                return Convert.ToInt32(DLRow["ProductID"]);
            }
            set { DLRow["ProductID"] = value; }
        }

        /// <summary>
        /// Checked in order: row state, then the CF flag, then the RNF flag, then the column. CF
        /// wins when both flags are set. The value is returned as Convert.ToString of the stored
        /// column, without the decimal round trip used for adder amounts.
        /// </summary>
        public string LPrice
        {
            get
            {
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                {
                    return "0";
                }

                if (IsPriceCF)
                {
                    // A CF item always shows the string returned for ID 50038, whatever LPrice
                    // holds.
                    return CommonShared.GetString(50038);
                }
                else if (IsPriceRNF)
                {
                    return CommonShared.GetString(61329);
                }
                else
                {
                    // An empty or DBNull LPrice also shows the ID 50038 string.
                    return Convert.ToString((Convert.ToString(DLRow["LPrice"]) == string.Empty) ? CommonShared.GetString(50038) : DLRow["LPrice"]);
                }

            }
            set { decimal tPrice = new decimal(0); decimal.TryParse(value, out tPrice); DLRow["LPrice"] = tPrice; }
        }

        /// <summary>
        /// For a CF item the stored CN price is shown only when IsCNCFOveride is true; otherwise
        /// the ID 50038 string is shown. An RNF item always shows the ID 61329 string.
        /// </summary>
        public string CNPrice
        {
            get
            {
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                {
                    return "0";
                }

                if (IsPriceCF)
                {
                    if (IsCNCFOveride)
                    {
                        return Convert.ToString((Convert.ToString(DLRow["CNPrice"]) == string.Empty) ? CommonShared.GetString(50038) : DLRow["CNPrice"]);
                    }
                    else
                    {
                        return CommonShared.GetString(50038);
                    }
                }
                else if (IsPriceRNF)
                {
                    return CommonShared.GetString(61329);
                }
                else
                {
                    return Convert.ToString((Convert.ToString(DLRow["CNPrice"]) == string.Empty) ? CommonShared.GetString(50038) : DLRow["CNPrice"]);
                }

            }
            // Stores the parsed decimal, or 0 when parsing fails, before deciding on the override.
            set
            {
                decimal tPrice = new decimal(0);
                decimal.TryParse(value, out tPrice);
                DLRow["CNPrice"] = tPrice;

                // Only a positive price on a CF item sets the override. Setting "150" on a CF item
                // stores 150 and makes CNPrice and NetPrice show their columns. Setting "0" or
                // "abc" stores 0 and leaves the flag as it was, so nothing here clears it.
                if (IsPriceCF && tPrice > 0)
                {
                    IsCNCFOveride = true;
                }
            }
        }

        /// <summary>
        /// Uses the same CF, override and RNF branches as CNPrice. Its setter never touches
        /// IsCNCFOveride, so a CF item's net price appears only after a positive CNPrice has been
        /// set.
        /// </summary>
        public string NetPrice
        {
            get
            {
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                {
                    return "0";
                }
                if (IsPriceCF)
                {
                    if (IsCNCFOveride)
                    {
                        return Convert.ToString((Convert.ToString(DLRow["NetPrice"]) == string.Empty) ? CommonShared.GetString(50038) : DLRow["NetPrice"]);
                    }
                    else
                    {
                        return CommonShared.GetString(50038);
                    }
                }
                else if (IsPriceRNF)
                {
                    return CommonShared.GetString(61329);
                }
                else
                {
                    return Convert.ToString((Convert.ToString(DLRow["NetPrice"]) == string.Empty) ? CommonShared.GetString(50038) : DLRow["NetPrice"]);
                }
            }
            set { decimal tPrice = new decimal(0); decimal.TryParse(value, out tPrice); DLRow["NetPrice"] = tPrice; }
        }

        /// <summary>
        /// A Detached or Deleted row reports true, and DBNull reads as false through
        /// Convert.ToBoolean(0).
        /// </summary>
        public bool IsPriceCF
        {
            get
            {
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                {
                    return true;
                }
                return Convert.ToBoolean((DLRow["IsPriceCF"] == System.DBNull.Value) ? 0 : DLRow["IsPriceCF"]);
            }
            // Convert.ToString(bool) gives "True" or "False", which Boolean.TryParse always
            // accepts, so the value given is stored unchanged.
            set { Boolean abc = false; Boolean.TryParse(Convert.ToString(value), out abc); DLRow["IsPriceCF"] = abc; }
        }
        /// <summary>
        /// Same rules as IsPriceCF: a Detached or Deleted row reports true, and DBNull reads as
        /// false.
        /// </summary>
        public bool IsPriceRNF
        {
            get
            {
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                {
                    return true;
                }
                else
                    return Convert.ToBoolean((DLRow["IsPriceRNF"] == System.DBNull.Value) ? 0 : DLRow["IsPriceRNF"]);
            }
            set { Boolean abc = false; Boolean.TryParse(Convert.ToString(value), out abc); DLRow["IsPriceRNF"] = abc; }
        }

        /// <summary>
        /// Set when a positive CN price is entered for a CF priced item, so that its own prices are shown.
        /// </summary>
        public Boolean IsCNCFOveride { get; set; }

        public int PricingScrSeq
        {
            get { return Convert.ToInt32(DLRow["PricingScrSeq"]); }
            set { DLRow["PricingScrSeq"] = value; }
        }

        /// <summary>
        /// The charge name is looked up by ChargeStringID. For a Deleted row that ID reads as 0, so
        /// the lookup uses 0.
        /// </summary>
        public string ChargeName
        {
            get
            {
                return CommonShared.GetString(ChargeStringID);
            }
        }
        /// <summary>
        /// ProductID is passed straight to CommonShared.GetString as a string ID.
        /// </summary>
        public string ProductName
        {
            get
            {
                return CommonShared.GetString(ProductID);
            }
        }
    }


    /// <summary>
    /// All the LineItemPricing List
    /// </summary>
    public class LineItemPricings : List<LineItemPricing>
    {

        /// <summary>
        /// Only adds to the list; the caller must already have created the row and wrapped it.
        /// </summary>
        public void AddPricing(LineItemPricing LineItemPricing)
        {
            this.Add(LineItemPricing);
        }


        public void DeletePricing(LineItemPricing LineItemPricing)
        {
            this.Remove(LineItemPricing);
            LineItemPricing.DeleteRow();
        }

    }


    /// <summary>
    /// All the LineItemAdderPricing List
    /// </summary>
    public class LineItemAdderPricing
    {
        /// <summary>
        /// The constructor copies the same seven line item keys as LineItemPricing.
        /// </summary>
        private DataRow DLRow;
        public LineItemBL LineItemBL;

        public LineItemAdderPricing(DataRow dr, LineItemBL LineItemBL)
        {
            this.DLRow = dr;
            this.LineItemBL = LineItemBL;
            LineItemID = LineItemBL.LineItemID;
            RevNo = LineItemBL.RevNo;
            UserID = LineItemBL.UserID;
            ProjectID = LineItemBL.ProjectID;
            LineItemGUID = LineItemBL.LineItemGUID;
            ProjectGUID = LineItemBL.ProjectGUID;
            ProjectRevNo = LineItemBL.ProjectRevNo;
        }

        public void DeleteRow()
        {
            DLRow.Delete();
        }


        public int ProjectRevNo
        {
            get { return Convert.ToInt32(DLRow["ProjectRevNo"]); }
            set { DLRow["ProjectRevNo"] = value; }
        }

        public String LineItemGUID
        {
            get { return Convert.ToString(DLRow["LineItemGUID"]); }
            set { DLRow["LineItemGUID"] = value; }
        }

        public String ProjectGUID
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

        /// <summary>
        /// A DBNull discount reads as 0; other stored values are returned as doubles.
        /// </summary>
        public double ComponentLevelDiscount
        {
            get { return Convert.ToDouble((DLRow["ComponentLevelDiscount"] == DBNull.Value) ? 0 : Convert.ToDouble(DLRow["ComponentLevelDiscount"])); }
            set { DLRow["ComponentLevelDiscount"] = value; }
        }

        public double DeductedAmt
        {
            // A DBNull amount reads as 0. Other values are returned unchanged, so 12.75 stays 12.75.
            get { return Convert.ToDouble((DLRow["DeductedAmt"] == DBNull.Value) ? 0 : Convert.ToDouble(DLRow["DeductedAmt"])); }
            set { DLRow["DeductedAmt"] = value; }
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
        public String Adder
        {
            get { return Convert.ToString(DLRow["Adder"]); }
            set { DLRow["Adder"] = value; }
        }

        /// <summary>
        /// Same guard and culture-dependent decimal round trip as ProjectAdderDetail.LineAmount; a
        /// DBNull column makes decimal.Parse throw.
        /// </summary>
        public String AdderCNPrice
        {
            get
            {
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                {
                    return "0";
                }
                else
                {
                    return Convert.ToString(decimal.Parse(Convert.ToString(DLRow["AdderCNPrice"])));
                }
            }
            set { decimal tPrice = new decimal(0); decimal.TryParse(value, out tPrice); DLRow["AdderCNPrice"] = tPrice; }
        }

        /// <summary>
        /// Follows the same pattern as AdderCNPrice for the AdderNetPrice column.
        /// </summary>
        public String AdderNetPrice
        {
            get
            {
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                {
                    return "0";
                }
                else
                {
                    return Convert.ToString(decimal.Parse(Convert.ToString(DLRow["AdderNetPrice"])));
                }
            }
            set { decimal tPrice = new decimal(0); decimal.TryParse(value, out tPrice); DLRow["AdderNetPrice"] = tPrice; }
        }
        public int AdderPricingScrSeq
        {
            get { return Convert.ToInt32(DLRow["AdderPricingScrSeq"]); }
            set { DLRow["AdderPricingScrSeq"] = value; }
        }
    }


    /// <summary>
    /// All the LineItemAdderPricing List
    /// </summary>
    public class LineItemAdderPricings : List<LineItemAdderPricing>
    {

        /// <summary>
        /// Creates a row through the "LineItemAdderPricing" relation. The prices go through string
        /// conversion into the TryParse setters, and the discount and deducted amount start at 0
        /// rather than DBNull.
        /// </summary>
        public void AddAdderPricing(String adder, decimal cnprice, decimal netprice, int screenSeq, LineItemBL LineItemBL)
        {
            LineItemAdderPricing oLineItemAdderPricing = new LineItemAdderPricing((System.Data.DataRow)LineItemBL.BaseDL.relations["LineItemAdderPricing"].AddNew(), LineItemBL);

            oLineItemAdderPricing.Adder = adder;
            oLineItemAdderPricing.AdderCNPrice = Convert.ToString(cnprice);
            oLineItemAdderPricing.AdderNetPrice = Convert.ToString(netprice);
            oLineItemAdderPricing.ComponentLevelDiscount = 0;
            oLineItemAdderPricing.DeductedAmt = 0;
            oLineItemAdderPricing.ProjectID = LineItemBL.ProjectID;
            oLineItemAdderPricing.LineItemID = LineItemBL.LineItemID;
            oLineItemAdderPricing.RevNo = LineItemBL.RevNo;
            oLineItemAdderPricing.ProjectRevNo = LineItemBL.ProjectRevNo;
            oLineItemAdderPricing.ProjectGUID = LineItemBL.ProjectGUID;
            oLineItemAdderPricing.LineItemGUID = LineItemBL.LineItemGUID;
            oLineItemAdderPricing.AdderPricingScrSeq = screenSeq;
            // The record is appended to LineItemBL.LineItemAdderPricings, the list owned by the
            // passed line item.
            LineItemBL.LineItemAdderPricings.Add(oLineItemAdderPricing);
        }

        public void DeleteAdderPricing(LineItemAdderPricing LineItemAdderPricing)
        {
            this.Remove(LineItemAdderPricing);
            LineItemAdderPricing.DeleteRow();
        }

    }


    /// <summary>
    /// All the PartsList List
    /// </summary>
    public class PartList
    {
        /// <summary>
        /// One part of a line item. The constructor copies the line item's keys, as the pricing
        /// records do.
        /// </summary>
        private DataRow DLRow;
        public LineItemBL LineItemBL;

        public PartList(DataRow dr, LineItemBL LineItemBL)
        {
            this.DLRow = dr;
            this.LineItemBL = LineItemBL;
            LineItemID = LineItemBL.LineItemID;
            RevNo = LineItemBL.RevNo;
            UserID = LineItemBL.UserID;
            ProjectID = LineItemBL.ProjectID;
            LineItemGUID = LineItemBL.LineItemGUID;
            ProjectGUID = LineItemBL.ProjectGUID;
            ProjectRevNo = LineItemBL.ProjectRevNo;
        }

        public void DeleteRow()
        {
            DLRow.Delete();
        }


        public int ProjectRevNo
        {
            get { return Convert.ToInt32(DLRow["ProjectRevNo"]); }
            set { DLRow["ProjectRevNo"] = value; }
        }

        public String LineItemGUID
        {
            get { return Convert.ToString(DLRow["LineItemGUID"]); }
            set { DLRow["LineItemGUID"] = value; }
        }

        public String ProjectGUID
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

        /// <summary>
        /// PartID, ProductID and PartStringID return 0 for a Detached or Deleted row.
        /// </summary>
        public int PartID
        {
            get
            {
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                {
                    return 0;
                }
                return Convert.ToInt32(DLRow["PartID"]);
            }
            set { DLRow["PartID"] = value; }
        }

        public int ProductID
        {
            get
            {
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                {
                    return 0;
                }
                return Convert.ToInt32(DLRow["ProductID"]);
            }
            set { DLRow["ProductID"] = value; }
        }

        public string ProductName
        {
            get
            {
                return CommonShared.GetString(ProductID);
            }
        }

        /// <summary>
        /// The part name comes from CommonShared.GetString using PartStringID, so a Deleted row
        /// looks up ID 0.
        /// </summary>
        public String PartName
        {
            get
            {
                return CommonShared.GetString(PartStringID);
            }
        }
        /// <summary>
        /// A Detached or Deleted row yields an empty part number, and a DBNull column also reads as
        /// "".
        /// </summary>
        public String PartNumber
        {
            get
            {
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                {
                    return string.Empty;
                }
                return Convert.ToString(DLRow["PartNumber"]);
            }
            set { DLRow["PartNumber"] = value; }
        }

        /// <summary>
        /// There is no row state check here, so on a Deleted row the column is read directly, which
        /// ADO.NET rejects with an exception. IsPartRNF returns true in that case instead.
        /// </summary>
        public bool IsPartCF
        {
            get { return Convert.ToBoolean((DLRow["IsPartCF"] == System.DBNull.Value) ? 0 : DLRow["IsPartCF"]); }
            set { Boolean abc = false; Boolean.TryParse(Convert.ToString(value), out abc); DLRow["IsPartCF"] = abc; }
        }
        /// <summary>
        /// A Detached or Deleted row reports true, and a DBNull column reads as false.
        /// </summary>
        public bool IsPartRNF
        {
            get
            {
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                {
                    return true;
                }
                else
                    return Convert.ToBoolean((DLRow["IsPartRNF"] == System.DBNull.Value) ? 0 : DLRow["IsPartRNF"]);
            }
            set { Boolean abc = false; Boolean.TryParse(Convert.ToString(value), out abc); DLRow["IsPartRNF"] = abc; }
        }

        public int PartStringID
        {
            get
            {
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                {
                    return 0;
                }
                return Convert.ToInt32(DLRow["PartStringID"]);
            }
            set { DLRow["PartStringID"] = value; }
        }
    }


    /// <summary>
    /// All the PartsList List
    /// </summary>
    public class PartsList : List<PartList>
    {
        /// <summary>
        /// Only appends an already built record; no row is created here.
        /// </summary>
        public void AddPartList(PartList PartList)
        {
            this.Add(PartList);
        }

        /// <summary>
        /// Takes the record out of the list, then marks its row deleted.
        /// </summary>
        public void DeletePartList(PartList PartList)
        {
            this.Remove(PartList);
            PartList.DeleteRow();
        }
    }


    /// <summary>
    /// All the lead times for each line item
    /// </summary>
    public class LineItemLeadTime
    {
        /// <summary>
        /// One lead time entry of a line item. The constructor writes the line item's keys like the
        /// other line item records. None of its int getters checks row state.
        /// </summary>
        private DataRow DLRow;
        public LineItemBL LineItemBL;

        public LineItemLeadTime(DataRow dr, LineItemBL LineItemBL)
        {
            this.DLRow = dr;
            this.LineItemBL = LineItemBL;
            LineItemID = LineItemBL.LineItemID;
            RevNo = LineItemBL.RevNo;
            UserID = LineItemBL.UserID;
            ProjectID = LineItemBL.ProjectID;
            LineItemGUID = LineItemBL.LineItemGUID;
            ProjectGUID = LineItemBL.ProjectGUID;
            ProjectRevNo = LineItemBL.ProjectRevNo;
        }

        public void DeleteRow()
        {
            DLRow.Delete();
        }

        public int ProjectRevNo
        {
            get { return Convert.ToInt32(DLRow["ProjectRevNo"]); }
            set { DLRow["ProjectRevNo"] = value; }
        }

        public int ProjectID
        {
            get { return Convert.ToInt32(DLRow["ProjectID"]); }
            set { DLRow["ProjectID"] = value; }
        }

        public String LineItemGUID
        {
            get { return Convert.ToString(DLRow["LineItemGUID"]); }
            set { DLRow["LineItemGUID"] = value; }
        }
        public String ProjectGUID
        {
            get { return Convert.ToString(DLRow["ProjectGUID"]); }
            set { DLRow["ProjectGUID"] = value; }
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

        public int LeadTimeID
        {
            get { return Convert.ToInt32(DLRow["LeadTimeID"]); }
            set { DLRow["LeadTimeID"] = value; }
        }

        public int ProductID
        {
            get { return Convert.ToInt32(DLRow["ProductID"]); }
            set { DLRow["ProductID"] = value; }
        }

        /// <summary>
        /// Stored as an int code that LeadTimeTypeName maps to text.
        /// </summary>
        public int LeadTimeType
        {
            get { return Convert.ToInt32(DLRow["LeadTimeType"]); }
            set { DLRow["LeadTimeType"] = value; }
        }

        public String ProductName
        {
            get
            {
                return CommonShared.GetString(ProductID);
            }
        }

        /// <summary>
        /// 1 maps to LeadTimeType.Max and 2 to LeadTimeType.Min. Any other code, including 0 or a
        /// negative value, maps to None, and each is turned into text with ToString.
        /// </summary>
        public String LeadTimeTypeName
        {
            get
            {
                if (this.LeadTimeType == 1)
                    return CommonShared.LeadTimeType.Max.ToString();
                else if (this.LeadTimeType == 2)
                    return CommonShared.LeadTimeType.Min.ToString();
                else
                    return CommonShared.LeadTimeType.None.ToString();
            }
        }

        /// <summary>
        /// The lead time is kept as free text; DBNull reads as "".
        /// </summary>
        public String LeadTime
        {
            get { return Convert.ToString(DLRow["LeadTime"]); }
            set { DLRow["LeadTime"] = value; }
        }

        /// <summary>
        /// Like IsPartCF, there is no row state check, so reading this on a Deleted row throws,
        /// while IsLeadTimeRNF returns true.
        /// </summary>
        public bool IsLeadTimeCF
        {
            get { return Convert.ToBoolean((DLRow["IsLeadTimeCF"] == System.DBNull.Value) ? 0 : DLRow["IsLeadTimeCF"]); }
            set { Boolean abc = false; Boolean.TryParse(Convert.ToString(value), out abc); DLRow["IsLeadTimeCF"] = abc; }
        }

        public bool IsLeadTimeRNF
        {
            get
            {
                if (DLRow.RowState == DataRowState.Detached || DLRow.RowState == DataRowState.Deleted)
                {
                    return true;
                }
                else
                    return Convert.ToBoolean((DLRow["IsLeadTimeRNF"] == System.DBNull.Value) ? 0 : DLRow["IsLeadTimeRNF"]);
            }
            set { Boolean abc = false; Boolean.TryParse(Convert.ToString(value), out abc); DLRow["IsLeadTimeRNF"] = abc; }
        }

        public int LeadTimeStringID
        {
            get { return Convert.ToInt32(DLRow["LeadTimeStringID"]); }
            set { DLRow["LeadTimeStringID"] = value; }
        }

        /// <summary>
        /// The description is looked up on each read through LeadTimeStringID, which throws on
        /// DBNull.
        /// </summary>
        public String LeadTimeDesc
        {
            get { return CommonShared.GetString(LeadTimeStringID); }
        }
    }


    /// <summary>
    /// All the lead times for master
    /// </summary>
    public class LineItemLeadTimes : List<LineItemLeadTime>
    {
        /// <summary>
        /// Only adds the given record to the list; its row already exists.
        /// </summary>
        public void AddLeadTime(LineItemLeadTime LeadTime)
        {
            this.Add(LeadTime);
        }

        /// <summary>
        /// Removes the record from the list, then deletes its row. An Added row leaves the table
        /// entirely, and a loaded row stays marked Deleted.
        /// </summary>
        public void DeleteLeadTime(LineItemLeadTime LeadTime)
        {
            this.Remove(LeadTime);
            LeadTime.DeleteRow();
        }
    }
}
