/*
 * Builds one-row DataTables that feed the tag-description and spare-part-list report headers for
 * one line item. Each builder takes its column set from the FormLabel values returned by
 * LoadNonSpecExcelReport. It then fills the single row from the line item's own properties and
 * from ProjectBL, cutting long strings to MaxLength or EPCMaxLength. TagDescriptionFunction and
 * SpearPartHeader also fill up to six revision column groups. Each group is read by revision
 * number through CommonBL.GetRevisoinData, with signature names from
 * CommonDL.getUserRevisionSignatureDetails. tagreportGenarate checks whether any tag description
 * is non-empty.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using BL.Common;
using DL.CPQ;
using DL.Common;
using Shared;
using System.Globalization;
using ISAValveSizing_v01;

namespace BL.CPQ
{
	public partial class LineItemBL:BaseBL, ILineItemBL
	{
        #region

        /// <summary>
        /// Returns true as soon as one entry of TagDescriptions has non-empty text, scanning up to
        /// the row count of the TagDescription relation. With zero rows or only empty descriptions
        /// it returns false. TagDescriptions must hold at least that many entries, or the indexing
        /// fails.
        /// </summary>
        public bool tagreportGenarate()
        {
            bool isReportavailable = false;
            for (int i = 0; i < BaseDL.relations["TagDescription"].RowCount; i++)
            {
                if (TagDescriptions[i].TagDesc.ToString() != "")
                {
                    isReportavailable = true;
                    break;
                }
            }
            return isReportavailable;
        }
        /// <summary>
        /// Unlike TagDescriptionFunction, this builder adds any fixed column or numbered tag column
        /// that the header table lacks, so the row can be filled whatever the header for ReportType
        /// holds. It writes no revision columns.
        /// </summary>
        public DataTable TagDescriptionReportFunction(int ReportType)
        {
            DataTable TagDescription = new DataTable();
            DataRow dr = TagDescription.NewRow();
            // The FormLabel of each header row becomes a column name, and DataColumnCollection.Add
            // throws on a duplicate name, so the header rows must carry distinct labels.
            DataTable HeaderTable = LoadNonSpecExcelReport(ReportType);
            for (int i = 0; i < HeaderTable.Rows.Count; i++)
            {
                TagDescription.Columns.Add(Convert.ToString(HeaderTable.Rows[i]["FormLabel"]));
            }
            // Each fixed column is added only when the header lacks it, since adding an existing
            // name a second time would throw.
            if (TagDescription.Columns.Contains("Service") == false)
            {
                TagDescription.Columns.Add("Service");
            }
            if (TagDescription.Columns.Contains("Tag") == false)
            {
                TagDescription.Columns.Add("Tag");
            }
            if (TagDescription.Columns.Contains("Customer") == false)
            {
                TagDescription.Columns.Add("Customer");
            }
            if (TagDescription.Columns.Contains("Item") == false)
            {
                TagDescription.Columns.Add("Item");
            }
            if (TagDescription.Columns.Contains("Quantity") == false)
            {
                TagDescription.Columns.Add("Quantity");
            }
            if (TagDescription.Columns.Contains("CustRFQPO") == false)
            {
                TagDescription.Columns.Add("CustRFQPO");
            }
            if (TagDescription.Columns.Contains("QuoteNo") == false)
            {
                TagDescription.Columns.Add("QuoteNo");
            }
            if (TagDescription.Columns.Contains("ProjectName") == false)
            {
                TagDescription.Columns.Add("ProjectName");
            }
            // Tag columns are numbered by position: with three relation rows the table gets
            // TagNo0/TagDescription0 through TagNo2/TagDescription2, filled from
            // TagDescriptions[0] to TagDescriptions[2].
            for (int i = 0; i < BaseDL.relations["TagDescription"].RowCount; i++)
            {
                    if (TagDescription.Columns.Contains("TagNo" + i) == false)
                    {
                        TagDescription.Columns.Add("TagNo" + i);
                    }
                    if (TagDescription.Columns.Contains("TagDescription" + i) == false)
                    {
                        TagDescription.Columns.Add("TagDescription" + i);
                    }

                    // The columns were ensured just above, so this test passes for every index
                    // here and each tag pair is written.
                    if (TagDescription.Columns.Contains("TagNo" + i) == true)
                    {
                        dr["TagNo" + i] = TagDescriptions[i].TagNumber.ToString();
                        dr["TagDescription" + i] = TagDescriptions[i].TagDesc.ToString();
                    }
            }
            // Service holds the text for the Services code; when the code is Others, the free text
            // in ServicesOther replaces it.
            dr["Service"] = CommonShared.GetString(  Services);
            if (Services == (int ) CommonShared.Services.Others)
            {
                dr["Service"] = ServicesOther;
            }
            dr["Tag"] = Tag;
            // An empty custname falls back to the customer short name, and the result is then cut
            // to MaxLength characters. If MaxLength were 10, a 14-character name would keep its
            // first 10.
            String Custname = custname == "" ? GetCustomerShortNmae() : custname;
            if (Custname.Length > MaxLength)
            {
                Custname = Custname.Substring(0, MaxLength);
                dr["Customer"] = Custname;
            }
            else
                dr["Customer"] = Custname;
            dr["Item"] = ItemNumber;
            dr["Quantity"] = Quantity;
            dr["CustRFQPO"] = ProjectBL.CustRefNo;
            String OfferNumber = ProjectBL.OfferNo;
            // The offer number is cut to MaxLength like the customer name, while the project name
            // below uses the separate EPCMaxLength limit.
            if (OfferNumber.Length > MaxLength)
            {
                OfferNumber = OfferNumber.Substring(0, MaxLength);
                dr["QuoteNo"] = OfferNumber;
            }
            else
                dr["QuoteNo"] = OfferNumber;
            String ProjectName = this.ProjectBL.ProjectName;
            if (ProjectName.Length > EPCMaxLength)
            {
                ProjectName = ProjectName.Substring(0, EPCMaxLength);
                dr["ProjectName"] = ProjectName;
            }
            else
                dr["ProjectName"] = this.ProjectBL.ProjectName;
            TagDescription.Rows.Add(dr);
            return TagDescription;
        }
        /// <summary>
        /// Fills only columns that the header for ReportType defines. Tag pairs are written only
        /// where a TagNo column exists, and Service, Tag, Customer and the other fixed names must
        /// be among the header labels, because the DataRow indexer throws on an unknown column
        /// name. This builder also writes the revision block.
        /// </summary>
        public DataTable TagDescriptionFunction(int ReportType)
        {
            DataTable TagDescription = new DataTable();
            DataRow dr = TagDescription.NewRow();
            DataTable HeaderTable = LoadNonSpecExcelReport(ReportType);
            for (int i = 0; i < HeaderTable.Rows.Count; i++)
            {
                TagDescription.Columns.Add(Convert.ToString(HeaderTable.Rows[i]["FormLabel"]));
            }

            for (int i = 0; i < BaseDL.relations["TagDescription"].RowCount; i++)
            {
                if (TagDescription.Columns.Contains("TagNo" + i) == true)
                {
                    dr["TagNo" + i] = TagDescriptions[i].TagNumber.ToString();
                    dr["TagDescription" + i] = TagDescriptions[i].TagDesc.ToString();
                }
            }
            // Service through ProjectName are filled as in TagDescriptionReportFunction, including
            // the Others override and the MaxLength and EPCMaxLength cuts.
            dr["Service"] = CommonShared.GetString( Services);
            if (Services == (int )CommonShared.Services.Others)
            {
                dr["Service"] = ServicesOther;
            }
            dr["Tag"] = Tag;
            String Custname = custname == "" ? GetCustomerShortNmae() : custname;

            if (Custname.Length > MaxLength)
            {
                Custname = Custname.Substring(0, MaxLength);
                dr["Customer"] = Custname;
            }
            else
                dr["Customer"] = Custname;
            dr["Item"] = ItemNumber;
            dr["Quantity"] = Quantity;
            dr["CustRFQPO"] = ProjectBL.CustRefNo;
            String OfferNumber = ProjectBL.OfferNo;
            if (OfferNumber.Length > MaxLength)
            {
                OfferNumber = OfferNumber.Substring(0, MaxLength);
                dr["QuoteNo"] = OfferNumber;
            }
            else
                dr["QuoteNo"] = OfferNumber;
            String ProjectName = this.ProjectBL.ProjectName;
            if (ProjectName.Length > EPCMaxLength)
            {
                ProjectName = ProjectName.Substring(0, EPCMaxLength);
                dr["ProjectName"] = ProjectName;
            }
            else
                dr["ProjectName"] = this.ProjectBL.ProjectName;
           
            //RevNoReport
            int revMaxLimt = RevNo;
            // Shows at most six revisions, ending at the current one. With RevNo 3 the loop runs 4
            // times for revisions 0 to 3. With RevNo 8 it runs 6 times and starts at 8 - 5 = 3,
            // covering 3 to 8. A RevNo of -1 gives a count of 0, which is raised to 1.
            int revMaxCounter = revMaxLimt < 6 ? revMaxLimt + 1 : 6;////Finding column numbers
            revMaxCounter = revMaxCounter == 0 ? 1 : revMaxCounter;
            // revMaxLimt now holds the first revision number to read and rises by one per column,
            // so column i shows revision start + i.
            revMaxLimt = RevNo < 6 ? 0 : revMaxLimt - 5;
         
            DataTable revdata = new DataTable(); 
            for (int i = 0; i < revMaxCounter; i++)
            {
                DataTable tblRev = new DataTable(); 
                // Revision rows are fetched by revision number for this line item, project and
                // logged-in user, one query per column.
                tblRev = CommonBL.GetRevisoinData(Convert.ToInt32(LineItemID), Convert.ToInt32(ProjectID), Convert.ToInt32(CommonShared.LoginUserId), revMaxLimt);


                //here to get duplicate rows
                if (tblRev.Rows.Count > 1)
                {
                    // When a revision returns several rows, only the last is kept: Clone copies
                    // the schema without rows, and the last row is imported into it.
                    DataTable clone = tblRev.Clone();
                    DataRow row = tblRev.Rows[tblRev.Rows.Count - 1];
                    clone.ImportRow(row);
                    tblRev.Clear();
                    tblRev = clone.Copy();
                }
                
                // A revision with no rows still gets its number in RevNo{i} and advances the
                // counter, leaving that column's date, signatures and description empty.
                if (tblRev.Rows.Count == 0)
                {
                    dr["RevNo" + i] = revMaxLimt;
                    revMaxLimt++;
                    continue;
                }

                //Gettinf signature details for last person who modified the record for each revision
                revdata = CommonDL.getUserRevisionSignatureDetails(tblRev.Rows[0]["LastModifiedBy"].ToString());
                // Revision 0 is labelled FIRST ISSUE and any higher number REVISION; a negative
                // value leaves RevDescription{i} unset.
                if (Convert.ToInt32(tblRev.Rows[0]["RevNo"]) > 0)
                    dr["RevDescription" + i] = "REVISION";
                else if (Convert.ToInt32(tblRev.Rows[0]["RevNo"]) == 0)
                    dr["RevDescription" + i] = "FIRST ISSUE";

                CultureInfo ci = CultureInfo.CreateSpecificCulture("en-US");
                string vFormat = "{0:dd-MMM-yy}";
                // The date is formatted as day, abbreviated month and two-digit year, then split
                // on '-' into three parts. The month part's first letter is raised to upper case
                // and the parts are joined again.
                string[] revDateArr = string.Format(ci, vFormat, Convert.ToDateTime(tblRev.Rows[0]["RevisionDate"]).ToString("dd-MMM-yy")).Split('-');
                char c = revDateArr[1].First();
                string tmpMonth = c.ToString().ToUpper() + revDateArr[1].Substring(1);
                // Each revision column gets the date stored with that revision.
                dr["LineItemRevisionDate" + i] = revDateArr[0] + "-" + tmpMonth + "-" + revDateArr[2];

                //Putting person signature details
                dr["MADEBY" + i] = CommonShared.ReportHeaderLabels["FirstThree", CommonShared.ReportLanguage] + "/" + revdata.Rows[0]["ShortName"];
                // Each signature cell is the FirstThree label for the report language, a slash,
                // and a name taken from the first row of the signature details for the revision's
                // LastModifiedBy user. The checker and approver names come from that same row.
                dr["CHKBY" + i] = CommonShared.ReportHeaderLabels["FirstThree", CommonShared.ReportLanguage] + "/" + revdata.Rows[0]["CheckedBy"];
                dr["APPROV. BY" + i] = CommonShared.ReportHeaderLabels["FirstThree", CommonShared.ReportLanguage] + "/" + revdata.Rows[0]["ApprovedBy"];
                
                // RevNo{i} records the revision number shown in this column before the counter
                // moves to the next one.
                dr["RevNo" + i] = revMaxLimt;
                revMaxLimt++;
            }
            // The row is added only after all its columns are filled, so callers receive a table
            // holding just this one row.
            TagDescription.Rows.Add(dr);
            return TagDescription;
        }

        #endregion

        /// <summary>
        /// Builds the spare-part-list header row using the FRM_SparePartList layout. Every column
        /// written here, including the numbered revision columns, must be among that layout's
        /// FormLabel values.
        /// </summary>
        public DataTable SpearPartHeader()
        {
            DataTable SpearPartHeader = new DataTable();
            DataTable HeaderTable = LoadNonSpecExcelReport(Convert.ToInt32(CommonShared.ReportTypes.FRM_SparePartList));
            for (int i = 0; i < HeaderTable.Rows.Count; i++)
            {
                SpearPartHeader.Columns.Add(Convert.ToString(HeaderTable.Rows[i]["FormLabel"]));
            }
            DataRow dr = SpearPartHeader.NewRow();

            // PlantCountry is the project's country, looked up as text in the current report
            // language.
            dr["PlantCountry"] = CommonShared.GetString(CommonShared.ReportLanguage, this.ProjectBL.Country);
            dr["Item"] = ItemNumber;
            dr["Quantity"] = Quantity;
            dr["CustRFQPO"] = ProjectBL.CustRefNo;

            // Here the Tag is cut to MaxLength, whereas the tag-description builders write it
            // whole.
            String SparePartList = Tag;
            if (SparePartList.Length > MaxLength)
            {
                SparePartList = SparePartList.Substring(0, MaxLength);
                dr["Tag"] = SparePartList;
            }
            else
                dr["Tag"] = SparePartList;

            dr["Service"] = CommonShared.GetString( Services);
            if (Services == (int )CommonShared.Services.Others)
            {
                dr["Service"] = ServicesOther;
            }
            // The customer name follows the same fallback and MaxLength cut as in the
            // tag-description builders.
            String Custname = custname == "" ? GetCustomerShortNmae() : custname;

            if (Custname.Length > MaxLength)
            {
                Custname = Custname.Substring(0, MaxLength);
                dr["Customer"] = Custname;
            }
            else
                dr["Customer"] = Custname;

            String sopname = this.ProjectBL.ProjectName;
            if (sopname.Length > EPCMaxLength)
            {
                sopname = sopname.Substring(0, EPCMaxLength);
                dr["ProjectName"] = sopname;
            }
            else
                dr["ProjectName"] = this.ProjectBL.ProjectName;

            // Uses the same revision window as TagDescriptionFunction: up to six columns ending at
            // RevNo, starting at RevNo - 5 once RevNo reaches 6.
            int revMaxLimt = RevNo;
            int revMaxCounter = revMaxLimt < 6 ? revMaxLimt + 1 : 6;////Finding column numbers
            revMaxCounter = revMaxCounter == 0 ? 1 : revMaxCounter;
            revMaxLimt = RevNo < 6 ? 0 : revMaxLimt - 5; 

            DataTable revdata = new DataTable();
            for (int i = 0; i < revMaxCounter; i++)
            {
                DataTable tblRev = new DataTable();

                tblRev = CommonBL.GetRevisoinData(Convert.ToInt32(LineItemID), Convert.ToInt32(ProjectID), Convert.ToInt32(CommonShared.LoginUserId), revMaxLimt);

                // As above, a revision that returns several rows is reduced to its last row.
                if (tblRev.Rows.Count > 1)
                {
                    DataTable clone = tblRev.Clone();
                    DataRow row = tblRev.Rows[tblRev.Rows.Count - 1];
                    clone.ImportRow(row);
                    tblRev.Clear();
                    tblRev = clone.Copy();
                }

                // Only revisions that return a row fill column i; with an empty result, no cell of
                // that column is written, not even RevNo{i}.
                if (tblRev.Rows.Count > 0)
                {
                    //Gettinf signature details for last person who modified the record for each revision
                    revdata = CommonDL.getUserRevisionSignatureDetails(tblRev.Rows[0]["LastModifiedBy"].ToString());

                    // Same date formatting as above: the revision's own date, with the first
                    // letter of the month raised to upper case.
                    CultureInfo ci = CultureInfo.CreateSpecificCulture("en-US");
                    string vFormat = "{0:dd-MMM-yy}";
                    string[] revDateArr = string.Format(ci, vFormat, Convert.ToDateTime(tblRev.Rows[0]["RevisionDate"]).ToString("dd-MMM-yy")).Split('-');
                    char c = revDateArr[1].First();
                    string tmpMonth = c.ToString().ToUpper() + revDateArr[1].Substring(1);
                    dr["LineItemRevisionDate" + i] = revDateArr[0] + "-" + tmpMonth + "-" + revDateArr[2];

                    //Putting person signature details
                    dr["MADEBY" + i] = CommonShared.ReportHeaderLabels["FirstThree", CommonShared.ReportLanguage] + "/" + revdata.Rows[0]["ShortName"];
                    dr["CHKBY" + i] = CommonShared.ReportHeaderLabels["FirstThree", CommonShared.ReportLanguage] + "/" + revdata.Rows[0]["CheckedBy"];
                    dr["APPROV. BY" + i] = CommonShared.ReportHeaderLabels["FirstThree", CommonShared.ReportLanguage] + "/" + revdata.Rows[0]["ApprovedBy"];

                    // The description is set after the signatures here, with the same FIRST ISSUE
                    // and REVISION rule as in TagDescriptionFunction.
                    if (Convert.ToInt32(tblRev.Rows[0]["RevNo"]) > 0)
                        dr["RevDescription" + i] = "REVISION";
                    else if (Convert.ToInt32(tblRev.Rows[0]["RevNo"]) == 0)
                        dr["RevDescription" + i] = "FIRST ISSUE";

                    // The revision number is stored for this column, and the counter then advances
                    // to the next revision.
                    dr["RevNo" + i] = revMaxLimt;
                    revMaxLimt++;
                }
                }

            // As in the other builders, the filled row is the table's only row.
            SpearPartHeader.Rows.Add(dr);
            return SpearPartHeader;
        }

    }
}
