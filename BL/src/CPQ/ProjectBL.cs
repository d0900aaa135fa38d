/*
 * Business object for a project record. Each typed property reads or writes one named column
 * through the ProjectDL held in BaseDL, and turns DBNull into a default only where its getter
 * checks for it. The constructor builds that ProjectDL. In New mode it also seeds a fresh GUID and
 * many engineering defaults from CommonBL.ActiveProfile, and in New or Edit mode it attaches a
 * "ProjectAdderDetails" relation that Save later writes together with the parent row. Save,
 * Delete, Copy and Import each open a transaction on UserSqlConnection, commit on success, and
 * roll back and rethrow on any exception; DeleteDetails and CopyDetails run inside a transaction
 * the caller passes in. Import reshapes dtImport to match the DL's field list, renames the project
 * and writes it. A second Import call with IsForCopyProject set reuses the id, GUID and name that
 * the first call stored.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DL.Common;
using DL.CPQ;
using BL.Common;
using Shared;
using System.Globalization;
using System.Linq;

namespace BL.CPQ
{
    /// <summary>
    /// Project Business object inherits Base Business object
    /// </summary>
    public class ProjectBL : BaseBL
    {
        #region Project Variable Declarations

        /// <summary>
        /// Get and set Project User object
        /// </summary>
        UserDL UserDL;    

        public LineItemBL LineItemBL;        
        /// <summary>
        /// Used only by LoadLineItems, which reads it without checking it. Nothing in this class
        /// assigns it, so the caller must set it before calling LoadLineItems or that call throws a
        /// NullReferenceException.
        /// </summary>
        public LineItemDL LineItemDL;
        /// <summary>
        /// Read by Import. When it is non-zero, Import looks up how many projects share the
        /// imported name and appends " - Import-N". When it is zero, Import appends a plain " -
        /// Import" suffix and skips the lookup.
        /// </summary>
        public int itemcount;
        public int PREVNO;
        /// <summary>
        /// Written by a non-copy Import from LastKeyGenerated, and stamped into the ProjectID
        /// column by a later Import with IsForCopyProject set. Both calls must use the same
        /// instance, or the caller must set this field first.
        /// </summary>
        public int projectid;
        /// <summary>
        /// Only Import reads it, passing it to CommonBL.GetUserFullName to fill CreatedBy and
        /// ModifiedBy. It is separate from the UserID column property.
        /// </summary>
        public int userid;
        /// <summary>
        /// Set by Copy and CopyDetails to BaseDL.LastKeyGenerated after CopyData, so callers can
        /// find the key of the row that was just copied.
        /// </summary>
        public int MaxId;        
        /// <summary>
        /// Stays null unless the constructor ran in New or Edit mode. Only Edit mode fills it with
        /// one ProjectAdderDetail per fetched relation row.
        /// </summary>
        public ProjectAdderDetails ProjectAdderDetails;
        /// <summary>
        /// When false, Copy, CopyDetails and Import rename the project and issue a new GUID. When
        /// true, the name and GUID are kept (Copy, CopyDetails) or reused from the previous Import.
        /// The flag is also passed straight to CopyData and ImportData.
        /// </summary>
        public bool IsForCopyProject;
        /// <summary>
        /// Save branches on this value. After the first successful New save it becomes Edit, so a
        /// later Save takes the Edit branch instead of running the New branch again.
        /// </summary>
        public CommonShared.FormMode FormMode;
        #endregion

        #region Project Properties
        /// <summary>
        /// Get and set Project Id
        /// </summary>
        public int ProjectID
        {
            // A DBNull ProjectID reads as 0. Save sets this from LastKeyGenerated after inserting
            // a New row, and then builds its WhereClause text from it.
            get
            {
                if (BaseDL["ProjectID"] is System.DBNull)
                    return 0;
                else
                    return Convert.ToInt32(BaseDL["ProjectID"]);
            }
            // Boxes the int into the DL column. Save relies on this setter to record the generated
            // key on the parent row.
            set { BaseDL["ProjectID"] = value; }
        }

        /// <summary>
        /// Get and set UnitSystem
        /// </summary>
        public int UnitSystem
        {
            // Returns 0 when the column is DBNull. In New mode the constructor copies the
            // profile's UnitSystem here.
            get
            {
                if (BaseDL["UnitSystem"] is System.DBNull)
                    return 0;
                else
                    return Convert.ToInt32(BaseDL["UnitSystem"]);
            }
            set { BaseDL["UnitSystem"] = value; }
        }

        /// <summary>
        /// Get and set ProjectRevNo
        /// </summary>
        public int ProjectRevNo
        {
            // There is no DBNull guard: Convert.ToInt32 throws InvalidCastException on DBNull. In
            // New mode the constructor fills it from the PRevNo argument.
            get { return Convert.ToInt32(BaseDL["ProjectRevNo"]); }
            set { BaseDL["ProjectRevNo"] = value; }
        }

        /// <summary>
        /// Get and set RevisionComment
        /// </summary>
        public string RevisionComment
        {
            // Convert.ToString returns an empty string for both null and DBNull, so this getter
            // and the other string getters built the same way give "" for a missing value and
            // never null.
            get { return Convert.ToString(BaseDL["RevisionComment"]); }
            set { BaseDL["RevisionComment"] = value; }
        }

        /// <summary>
        /// Get and set Project GUID
        /// </summary>
        public string ProjectGUID
        {
            // Holds a new GUID string for each New-mode construction. Copy and CopyDetails replace
            // it with another fresh GUID unless IsForCopyProject is set.
            get { return Convert.ToString(BaseDL["ProjectGUID"]); }
            set { BaseDL["ProjectGUID"] = value; }
        }

        /// <summary>
        /// Get and set Comment
        /// </summary>
        public string Comment
        {
            get { return Convert.ToString(BaseDL["Comment"]); }
            set { BaseDL["Comment"] = value; }
        }

        /// <summary>
        /// Get and set the Project Name
        /// </summary>
        public string ProjectName
        {
            // Copy and CopyDetails read its Length to choose between appending a suffix and
            // truncating to 245 characters first.
            get { return Convert.ToString(BaseDL["ProjectName"]); }
            set { BaseDL["ProjectName"] = value; }
        }

        /// <summary>
        /// Get and set User Id
        /// </summary>
        public int UserID
        {
            // There is no DBNull guard, so a DBNull UserID throws here. Copy passes this value
            // into GetProjectCount and into its WhereClause text.
            get { return Convert.ToInt32(BaseDL["UserID"]); }
            set { BaseDL["UserID"] = value; }
        }

        /// <summary>
        /// Get the User Name
        /// </summary>
        public string UserName
        {
            get
            {
                // Adds a new "ProjectUser" relation bound to UserDL every time the property is
                // read. GetList adds one under the same name too. Because Save iterates every
                // relation, this relation is also passed to SaveData on the next Save.
                this.BaseDL.relations.Add(new Relation("ProjectUser", this.UserDL));
                // Filters by CommonBL.ActiveProfile.UserID, the active profile's id, not by this
                // row's UserID column. Two projects owned by different users therefore report the
                // same name here.
                this.BaseDL.relations["ProjectUser"].WhereClause = " UserID= " + CommonBL.ActiveProfile.UserID;
                // Runs a fetch on every read, so each access to UserName costs a query.
                this.BaseDL.relations["ProjectUser"].GetData(false);

                // ToString on a DBNull UserName yields an empty string rather than throwing.
                return this.BaseDL.relations["ProjectUser"]["UserName"].ToString();
            }
        }

        /// <summary>
        /// Get and set the Customer
        /// </summary>
        public string Customer
        {
            get { return Convert.ToString(BaseDL["Customer"]); }
            set { BaseDL["Customer"] = value; }
        }

        /// <summary>
        /// Get and set the CustomerID
        /// </summary>
        public int CustomerID
        {
            // Compares against DBNull.Value instead of using "is DBNull" as ProjectID does. Both
            // give 0 for a null column.
            get
            {
                if (this.BaseDL["CustomerID"] != DBNull.Value)
                {
                    return Convert.ToInt32((this.BaseDL["CustomerID"]));
                }
                else
                    return 0;
            }
            set { BaseDL["CustomerID"] = value; }
        }

        /// <summary>
        /// Get and set the Customer Contact ID
        /// </summary>
        public int CustContactID
        {
            // Same null rule as CustomerID: DBNull reads as 0 and any other value is converted
            // with Convert.ToInt32.
            get
            {
                if (this.BaseDL["CustContactID"] != DBNull.Value)
                {
                    return Convert.ToInt32((this.BaseDL["CustContactID"]));
                }
                else
                    return 0;
            }
            set { BaseDL["CustContactID"] = value; }
        }

        /// <summary>
        /// Get and set the Industry
        /// </summary>
        public int Industry
        {
            // This int getter and the ones that follow without a DBNull check (Process, Region,
            // QuoteStatus and the like) throw InvalidCastException if the column is null.
            get { return Convert.ToInt32(BaseDL["Industry"]); }
            set { BaseDL["Industry"] = value; }
        }

        /// <summary>
        /// Get and set the Process
        /// </summary>
        public int Process
        {
            get { return Convert.ToInt32(BaseDL["Process"]); }
            set { BaseDL["Process"] = value; }
        }

        /// <summary>
        /// Get and set the Region
        /// </summary>
        public int Region
        {
            get { return Convert.ToInt32(BaseDL["Region"]); }
            set { BaseDL["Region"] = value; }
        }

        /// <summary>
        /// Get and set the Quote Status
        /// </summary>
        public int QuoteStatus
        {
            get { return Convert.ToInt32(BaseDL["QuoteStatus"]); }
            set { BaseDL["QuoteStatus"] = value; }
        }

        /// <summary>
        /// Get and set the Submission Date
        /// </summary>
        public DateTime SubmissionDate
        {
            // A null column reads as DateTime.MinValue, so callers should test for MinValue to
            // detect that the value was never set.
            get
            {
                if (this.BaseDL["SubmissionDate"] != DBNull.Value)
                    return Convert.ToDateTime(this.BaseDL["SubmissionDate"]);
                else
                    return DateTime.MinValue;
            }
            set { BaseDL["SubmissionDate"] = value; }
        }
        /// <summary>
        /// Get and set the Award Date
        /// </summary>
        public DateTime AwardDate
        {
            // There is no null guard, so a DBNull AwardDate throws. Import sets AwardDate to the
            // current time on both of its paths.
            get { return Convert.ToDateTime(BaseDL["AwardDate"]); }
            set { BaseDL["AwardDate"] = value; }
        }

        /// <summary>
        /// Get and Set the Create Date
        /// </summary>
        public DateTime CreateDate
        {
            // Copy and CopyDetails write this through
            // CommonBL.ConverttoEnglishdateformat(DateTime.Now). Import writes DateTime.Now
            // directly into the import table instead.
            get { return Convert.ToDateTime(BaseDL["CreateDate"]); }
            set { BaseDL["CreateDate"] = value; }
        }

        /// <summary>
        /// Get and set the Project Date
        /// </summary>
        public DateTime ProjectDate
        {
            // Returns the raw stored value. Use EnglishProjectDate when the Thai culture special
            // case matters.
            get { return Convert.ToDateTime(BaseDL["ProjectDate"]); }
            set { BaseDL["ProjectDate"] = value; }
        }

        /// <summary>
        /// Get English Project Date
        /// </summary>
        public DateTime EnglishProjectDate
        {
            get 
            {
                // Only the culture name is checked, so only an exact "th-TH" match takes the round
                // trip below. Every other culture returns the stored value unchanged.
                CultureInfo culture = CultureInfo.CurrentCulture;
                if (culture.Name == "th-TH")
                {
                    // Formatting with the invariant culture writes day/month/year in the Gregorian
                    // calendar and drops the time of day. For example, a value at 14:30 comes back
                    // at midnight.
                    string b = Convert.ToDateTime(this.BaseDL["ProjectDate"])
                        .ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);

                    // Convert.ToDateTime(string) parses with the current culture, which is th-TH
                    // on this path, so the dd/MM/yyyy text is read back under that culture's
                    // rules.
                    return Convert.ToDateTime(b);
                }
                else
                    return Convert.ToDateTime(BaseDL["ProjectDate"]); 
            }
        }
        

        /// <summary>
        /// Get and Set End User
        /// </summary>
        public string EndUser
        {
            get { return Convert.ToString(BaseDL["EndUser"]); }
            set { BaseDL["EndUser"] = value; }
        }

        /// <summary>
        /// Get and set the EPC Contractor
        /// </summary>
        public string EPCContractor
        {
            get { return Convert.ToString(BaseDL["EPCContractor"]); }
            set { BaseDL["EPCContractor"] = value; }
        }

        /// <summary>
        /// Get and set the Customer Ref No
        /// </summary>
        public string CustRefNo
        {
            get { return Convert.ToString(BaseDL["CustRefNo"]); }
            set { BaseDL["CustRefNo"] = value; }
        }

        /// <summary>
        /// Get and set the Revised By 
        /// </summary>
        public string RevisedBy
        {
            get { return Convert.ToString(BaseDL["RevisedBy"]); }
            set { BaseDL["RevisedBy"] = value; }
        }

        /// <summary>
        /// Get and set the Created By 
        /// </summary>
        public string CreatedBy
        {
            get { return Convert.ToString(BaseDL["CreatedBy"]); }
            set { BaseDL["CreatedBy"] = value; }
        }

        /// <summary>
        /// Get and set the Modified By
        /// </summary>
        public string ModifiedBy
        {
            get { return Convert.ToString(BaseDL["ModifiedBy"]); }
            set { BaseDL["ModifiedBy"] = value; }
        }

        /// <summary>
        /// Get and set the Modified Date
        /// </summary>
        public DateTime ModifiedDate
        {
            // Import sets both ModifiedDate and CreateDate to DateTime.Now and fills ModifiedBy
            // and CreatedBy with the same user full name.
            get { return Convert.ToDateTime(BaseDL["ModifiedDate"]); }
            set { BaseDL["ModifiedDate"] = value; }
        }

        /// <summary>
        /// Get and set Notes
        /// </summary>
        public string Notes
        {
            get { return Convert.ToString(BaseDL["Notes"]); }
            set { BaseDL["Notes"] = value; }
        }

        /// <summary>
        /// Get and set Change Status Date
        /// </summary>
        public DateTime ChangeStatusDate
        {
            get { return Convert.ToDateTime(BaseDL["ChangeStatusDate"]); }
            set { BaseDL["ChangeStatusDate"] = value; }
        }

        /// <summary>
        /// Get and set Inquiry Date
        /// </summary>
        public DateTime InquiryDate
        {
            get { return Convert.ToDateTime(BaseDL["InquiryDate"]); }
            set { BaseDL["InquiryDate"] = value; }
        }
        /// <summary>
        /// Get and Set Inquiry No
        /// </summary>
        public string InquiryNo
        {
            // Import overwrites this on every import with a new value from
            // CommonBL.GenerateEnqCode.
            get { return Convert.ToString(BaseDL["InquiryNo"]); }
            set { BaseDL["InquiryNo"] = value; }
        }

        /// <summary>
        /// Get and Set Offer No
        /// </summary>
        public string OfferNo
        {
            get { return Convert.ToString(BaseDL["OfferNo"]); }
            set { BaseDL["OfferNo"] = value; }
        }

        /// <summary>
        /// Get and Set Offer Rev No
        /// </summary>
        public int OfferRevNo
        {
            get { return Convert.ToInt32(BaseDL["OfferRevNo"]); }
            set { BaseDL["OfferRevNo"] = value; }
        }

        /// <summary>
        /// Get and Set Offer Rev Date
        /// </summary>
        public DateTime OfferRevDate
        {
            // Same MinValue sentinel as SubmissionDate: a DBNull OfferRevDate reads as
            // DateTime.MinValue.
            get
            {
                if (this.BaseDL["OfferRevDate"] != DBNull.Value)
                    return Convert.ToDateTime(this.BaseDL["OfferRevDate"]);                    
                else
                    return DateTime.MinValue;
            }
            set { BaseDL["OfferRevDate"] = value; }
        }

        /// <summary>
        /// Get and Set PO Date
        /// </summary>
        public DateTime PODate
        {
            // A DBNull PODate reads as DateTime.MinValue, as the other guarded date getters do.
            get
            {
                if (this.BaseDL["PODate"] != DBNull.Value)
                    return Convert.ToDateTime(this.BaseDL["PODate"]);
                else
                    return DateTime.MinValue;
            }
            set { BaseDL["PODate"] = value; }
        }

        /// <summary>
        /// Get and Set PO Number
        /// </summary>
        public string PONumber
        {
            get { return Convert.ToString(BaseDL["PONumber"]); }
            set { BaseDL["PONumber"] = value; }
        }

        /// <summary>
        /// Get and Set City 
        /// </summary>
        public string City
        {
            get { return Convert.ToString(BaseDL["City"]); }
            set { BaseDL["City"] = value; }
        }

        /// <summary>
        /// Get and Set Pincode
        /// </summary>
        public string Pincode
        {
            get { return Convert.ToString(BaseDL["Pincode"]); }
            set { BaseDL["Pincode"] = value; }
        }

        /// <summary>
        /// Get and Set Manufacturing Company Name
        /// </summary>
        public int CompanyName
        {
            // Stored as an int. In New mode the constructor fills it from the profile's
            // ManufacturingCompanyName.
            get { return Convert.ToInt32(BaseDL["CompanyName"]); }
            set { BaseDL["CompanyName"] = value; }
        }

        /// <summary>
        /// Get and Set Manufacturing Site
        /// </summary>
        public int Manufacutringsite
        {
            // The column key is spelled exactly as the property is, "Manufacutringsite". Any
            // rename of the column must keep the getter, the setter and the key in step.
            get { return Convert.ToInt32(BaseDL["Manufacutringsite"]); }
            set { BaseDL["Manufacutringsite"] = value; }
        }

        /// <summary>
        /// Get and Set Quotation Type
        /// </summary>
        public int SubmissionType
        {
            get
            {
                // DBNull.ToString() is an empty string, so both a null column and a stored empty
                // string fall to 0. Any other value must be convertible by Convert.ToInt32,
                // otherwise it throws.
                if (BaseDL["SubmissionType"].ToString() != "")
                    return Convert.ToInt32(BaseDL["SubmissionType"]);
                else
                    return 0;
            }
            set { BaseDL["SubmissionType"] = value; }
        }

        /// <summary>
        /// Get and Set Country 
        /// </summary>
        public int Country
        {
            get { return Convert.ToInt32(BaseDL["Country"]); }
            set { BaseDL["Country"] = value; }
        }        

        /// <summary>
        /// Get and Set Customer Country 
        /// </summary>
        public int CustomerCountry
        {
            get { return Convert.ToInt32(BaseDL["CustomerCountry"]); }
            set { BaseDL["CustomerCountry"] = value; }
        }

        /// <summary>
        /// Get and Set Quoted Price
        /// </summary>
        public double QuotedPrice
        {
            get { return Convert.ToDouble(BaseDL["QuotedPrice"]); }
            set { BaseDL["QuotedPrice"] = value; }
        }

        /// <summary>
        /// Get and Set Currency
        /// </summary>
        public int Currency
        {
            get { return Convert.ToInt32(BaseDL["Currency"]); }
            set { BaseDL["Currency"] = value; }
        }

        /// <summary>
        /// Get and Set Customer Address
        /// </summary>
        public string CustomerAddress
        {
            get { return Convert.ToString(BaseDL["CustomerAddress"]); }
            set { BaseDL["CustomerAddress"] = value; }
        }

        /// <summary>
        /// Get and Set Project Type (EPC/FACTORY/DISTRIBUTOR/PSE)
        /// </summary>
        public int ProjectType
        {
            // Reads the "ProjectType" column. ProjProdType further down reads a different column,
            // "ProjType".
            get { return Convert.ToInt32(BaseDL["ProjectType"]); }
            set { BaseDL["ProjectType"] = value; }
        }

        /// <summary>
        /// Get and Set customer Email
        /// </summary>
        public string CustomerEmail
        {
            get { return Convert.ToString(BaseDL["CustomerEmail"]); }
            set { BaseDL["CustomerEmail"] = value; }
        }

        /// <summary>
        /// Get and Set Customer Phone
        /// </summary>
        public string CustomerPhone
        {
            get { return Convert.ToString(BaseDL["CustomerPhone"]); }
            set { BaseDL["CustomerPhone"] = value; }
        }

        /// <summary>
        /// Get and Set Certificate
        /// </summary>
        public int Certificate
        {
            get { return Convert.ToInt32(BaseDL["Certificate"]); }
            set { BaseDL["Certificate"] = value; }
        }

        /// <summary>
        /// Get and Set OfferType
        /// </summary>
        public int OfferType
        {
            get { return Convert.ToInt32(BaseDL["OfferType"]); }
            set { BaseDL["OfferType"] = value; }
        }

        /// <summary>
        /// Get and Set FailPosition
        /// </summary>
        public int FailPosition
        {
            get { return Convert.ToInt32(BaseDL["FailPosition"]); }
            set { BaseDL["FailPosition"] = value; }
        }
        /// <summary>
        /// Get and Set AvailableAirSupply
        /// </summary>
        public double AvailableAirSupply
        {
            // In New mode the constructor copies this and AvailableAirSupplyUnit from the profile,
            // converting the profile's unit with Convert.ToInt32 first.
            get { return Convert.ToDouble(BaseDL["AvailableAirSupply"]); }
            set { BaseDL["AvailableAirSupply"] = value; }
        }
        public int AvailableAirSupplyUnit
        {
            get { return Convert.ToInt32(BaseDL["AvailableAirSupplyUnit"]); }
            set { BaseDL["AvailableAirSupplyUnit"] = value; }
        }

        /// <summary>
        /// The four Representative properties have no null guard, but as string getters they return
        /// "" for DBNull. In New mode they are seeded from the profile.
        /// </summary>
        public string RepresentativeName
        {
            get { return Convert.ToString(BaseDL["RepresentativeName"]); }
            set { BaseDL["RepresentativeName"] = value; }
        }
        public string RepresentativePhone
        {
            get { return Convert.ToString(BaseDL["RepresentativePhone"]); }
            set { BaseDL["RepresentativePhone"] = value; }
        }
        public string RepresentativeEmail
        {
            get { return Convert.ToString(BaseDL["RepresentativeEmail"]); }
            set { BaseDL["RepresentativeEmail"] = value; }
        }
        public string RepresentativeAddress
        {
            get { return Convert.ToString(BaseDL["RepresentativeAddress"]); }
            set { BaseDL["RepresentativeAddress"] = value; }
        }


        /// <summary>
        /// Get and Set FirstHeading
        /// </summary>
        public string FirstHeading
        {
            // The ten heading columns pair by position with the ten IsDrivingConditions flags. The
            // constructor seeds all of them, but GetList selects only the first five headings.
            get { return Convert.ToString(BaseDL["FirstHeading"]); }
            set { BaseDL["FirstHeading"] = value; }
        }

        /// <summary>
        /// Get and Set SecondHeading
        /// </summary>
        public string SecondHeading
        {
            get { return Convert.ToString(BaseDL["SecondHeading"]); }
            set { BaseDL["SecondHeading"] = value; }
        }
        /// <summary>
        /// Get and Set ThirdHeading
        /// </summary>
        public string ThirdHeading
        {
            get { return Convert.ToString(BaseDL["ThirdHeading"]); }
            set { BaseDL["ThirdHeading"] = value; }
        }
        /// <summary>
        /// Get and Set FourthHeading
        /// </summary>
        public string FourthHeading
        {
            get { return Convert.ToString(BaseDL["FourthHeading"]); }
            set { BaseDL["FourthHeading"] = value; }
        }
        /// <summary>
        /// Get and Set FifthHeading
        /// </summary>
        public string FifthHeading
        {
            get { return Convert.ToString(BaseDL["FifthHeading"]); }
            set { BaseDL["FifthHeading"] = value; }
        }
        /// <summary>
        /// Get and Set SixthHeading
        /// </summary>
        public string SixthHeading
        {
            get { return Convert.ToString(BaseDL["SixthHeading"]); }
            set { BaseDL["SixthHeading"] = value; }
        }
        /// <summary>
        /// Get and Set SeventhHeading
        /// </summary>
        public string SeventhHeading
        {
            get { return Convert.ToString(BaseDL["SeventhHeading"]); }
            set { BaseDL["SeventhHeading"] = value; }
        }
        /// <summary>
        /// Get and Set EighthHeading
        /// </summary>
        public string EighthHeading
        {
            get { return Convert.ToString(BaseDL["EighthHeading"]); }
            set { BaseDL["EighthHeading"] = value; }
        }
        /// <summary>
        /// Get and Set NinthHeading
        /// </summary>
        public string NinthHeading
        {
            get { return Convert.ToString(BaseDL["NinthHeading"]); }
            set { BaseDL["NinthHeading"] = value; }
        }
        /// <summary>
        /// Get and Set TenthHeading
        /// </summary>
        public string TenthHeading
        {
            get { return Convert.ToString(BaseDL["TenthHeading"]); }
            set { BaseDL["TenthHeading"] = value; }
        }

        /// <summary>
        /// Get and Set OtherIndustry
        /// </summary>
        public string OtherIndustry
        {
            get { return Convert.ToString(BaseDL["OtherIndustry"]); }
            set { BaseDL["OtherIndustry"] = value; }
        }
        /// <summary>
        /// Get and Set OtherProcess
        /// </summary>
        public string OtherProcess
        {
            get { return Convert.ToString(BaseDL["OtherProcess"]); }
            set { BaseDL["OtherProcess"] = value; }
        }
        /// <summary>
        /// Get and Set Fluid
        /// </summary>
        public int Fluid
        {
            // This int has no DBNull guard. GetList selects it, and in New mode the profile's
            // Fluid seeds it.
            get { return Convert.ToInt32(BaseDL["Fluid"]); }
            set { BaseDL["Fluid"] = value; }
        }

        /// <summary>
        /// Get and Set MinDesignPressure
        /// </summary>
        public double MinDesignPressure
        {
            // Each pressure or temperature value is stored next to a separate unit column. These
            // getters return the number as stored and do not convert between units.
            get { return Convert.ToDouble(BaseDL["MinDesignPressure"]); }
            set { BaseDL["MinDesignPressure"] = value; }
        }
        /// <summary>
        /// Get and Set MinDesignPressureUnit
        /// </summary>
        public int MinDesignPressureUnit
        {
            get { return Convert.ToInt32(BaseDL["MinDesignPressureUnit"]); }
            set { BaseDL["MinDesignPressureUnit"] = value; }
        }

        /// <summary>
        /// Get and Set MaxDesignPressure
        /// </summary>
        public double MaxDesignPressure
        {
            get { return Convert.ToDouble(BaseDL["MaxDesignPressure"]); }
            set { BaseDL["MaxDesignPressure"] = value; }
        }
        /// <summary>
        /// Get and Set MaxDesignPressureUnit
        /// </summary>
        public int MaxDesignPressureUnit
        {
            get { return Convert.ToInt32(BaseDL["MaxDesignPressureUnit"]); }
            set { BaseDL["MaxDesignPressureUnit"] = value; }
        }

        /// <summary>
        /// Get and Set MinDesignTemperature
        /// </summary>
        public double MinDesignTemperature
        {
            get { return Convert.ToDouble(BaseDL["MinDesignTemperature"]); }
            set { BaseDL["MinDesignTemperature"] = value; }
        }
        /// <summary>
        /// Get and Set MinDesignTemperatureUnit
        /// </summary>
        public int MinDesignTemperatureUnit
        {
            get { return Convert.ToInt32(BaseDL["MinDesignTemperatureUnit"]); }
            set { BaseDL["MinDesignTemperatureUnit"] = value; }
        }

        /// <summary>
        /// Get and Set MaxDesignTemperature
        /// </summary>
        public double MaxDesignTemperature
        {
            get { return Convert.ToDouble(BaseDL["MaxDesignTemperature"]); }
            set { BaseDL["MaxDesignTemperature"] = value; }
        }
        /// <summary>
        /// Get and Set MaxDesignTemperatureUnit
        /// </summary>
        public int MaxDesignTemperatureUnit
        {
            get { return Convert.ToInt32(BaseDL["MaxDesignTemperatureUnit"]); }
            set { BaseDL["MaxDesignTemperatureUnit"] = value; }
        }
        /// <summary>
        /// Get and Set MaximumAllowableNoise
        /// </summary>
        public Decimal MaximumAllowableNoise
        {
            // Convert.ToDecimal throws on DBNull. This getter and AdditionalAttenuation below have
            // no null guard.
            get { return Convert.ToDecimal(BaseDL["MaximumAllowableNoise"]); }
            set { BaseDL["MaximumAllowableNoise"] = value; }
        }
        /// <summary>
        /// Get and Set AdditionalAttenuation
        /// </summary>
        public Decimal AdditionalAttenuation
        {
            get { return Convert.ToDecimal(BaseDL["AdditionalAttenuation"]); }
            set { BaseDL["AdditionalAttenuation"] = value; }
        }

        /// <summary>
        /// Get and Set LiquidVelocityLimit
        /// </summary>
        public Decimal LiquidVelocityLimit
        {
            // DBNull is replaced by a boxed int 0 before conversion, so a null column reads as 0m
            // instead of throwing.
            get { return Convert.ToDecimal(BaseDL["LiquidVelocityLimit"] == DBNull.Value ? 0 : BaseDL["LiquidVelocityLimit"]); }
            set { BaseDL["LiquidVelocityLimit"] = value; }
        }

        /// <summary>
        /// Get and Set GasVelocityLimit
        /// </summary>
        public Decimal GasVelocityLimit
        {
            // Unlike LiquidVelocityLimit, this getter has no null substitution, so a null
            // GasVelocityLimit throws.
            get { return Convert.ToDecimal(BaseDL["GasVelocityLimit"]); }
            set { BaseDL["GasVelocityLimit"] = value; }
        }
        /// <summary>
        /// Get and set DensityUnit
        /// </summary>
        public int DensityUnit
        {
            // A DBNull DensityUnit reads as 0. The constructor seeds it from the profile in New
            // mode, and GetList selects it.
            get
            {
                if (BaseDL["DensityUnit"] == DBNull.Value)
                    return 0;
                else
                    return Convert.ToInt32(BaseDL["DensityUnit"]);
            }
            set { BaseDL["DensityUnit"] = value; }
        }
        /// <summary>
        /// Get and Set CvOversizeFactor
        /// </summary>
        public Decimal CvOversizeFactor
        {
            get { return Convert.ToDecimal(BaseDL["CvOversizeFactor"]); }
            set { BaseDL["CvOversizeFactor"] = value; }
        }
        /// <summary>
        /// Get and Set PreliminaryFL
        /// </summary>
        public Decimal PreliminaryFL
        {
            get { return Convert.ToDecimal(BaseDL["PreliminaryFL"]); }
            set { BaseDL["PreliminaryFL"] = value; }
        }

        /// <summary>
        /// Get and Set GasFlowRateUnit
        /// </summary>
        public int GasFlowRateUnit
        {
            get { return Convert.ToInt32(BaseDL["GasFlowRateUnit"]); }
            set { BaseDL["GasFlowRateUnit"] = value; }
        }
        /// <summary>
        /// Get and Set LiquidFlowRateUnit
        /// </summary>
        public int LiquidFlowRateUnit
        {
            get { return Convert.ToInt32(BaseDL["LiquidFlowRateUnit"]); }
            set { BaseDL["LiquidFlowRateUnit"] = value; }
        }

        /// <summary>
        /// Get and Set PressureUnit
        /// </summary>
        public int PressureUnit
        {
            get { return Convert.ToInt32(BaseDL["PressureUnit"]); }
            set { BaseDL["PressureUnit"] = value; }
        }
        /// <summary>
        /// Get and Set TemperatureUnit
        /// </summary>
        public int TemperatureUnit
        {
            get { return Convert.ToInt32(BaseDL["TemperatureUnit"]); }
            set { BaseDL["TemperatureUnit"] = value; }
        }
        /// <summary>
        /// Get and Set VelocityUnit
        /// </summary>
        public int VelocityUnit
        {
            get { return Convert.ToInt32(BaseDL["VelocityUnit"]); }
            set { BaseDL["VelocityUnit"] = value; }
        }
        /// <summary>
        /// Get and Set ViscosityUnit
        /// </summary>
        public int ViscosityUnit
        {
            get { return Convert.ToInt32(BaseDL["ViscosityUnit"]); }
            set { BaseDL["ViscosityUnit"] = value; }
        }
        /// <summary>
        /// Get and Set LiquidVelocityUOM
        /// </summary>
        public int LiquidVelocityUOM
        {
            // Returns 0 for DBNull. GetList selects this column, but the constructor does not seed
            // it.
            get
            {
                if (BaseDL["LiquidVelocityUOM"] == DBNull.Value)
                    return 0;
                else
                    return Convert.ToInt32(BaseDL["LiquidVelocityUOM"]);
            }
            set { BaseDL["LiquidVelocityUOM"] = value; }
        }

        /// <summary>
        /// Get and Set MinimumAmbientTemp
        /// </summary>
        public double MinimumAmbientTemp
        {
            // A null value reads as 0.0. The same ternary pattern is used for MaximumAmbientTemp.
            get { return Convert.ToDouble(BaseDL["MinimumAmbientTemp"] == DBNull.Value ? 0 : BaseDL["MinimumAmbientTemp"]); }
            set { BaseDL["MinimumAmbientTemp"] = value; }
        }

        /// <summary>
        /// Get and Set MaximumAmbientTemp
        /// </summary>
        public double MaximumAmbientTemp
        {
            get { return Convert.ToDouble(BaseDL["MaximumAmbientTemp"] == DBNull.Value ? 0 : BaseDL["MaximumAmbientTemp"]); }
            set { BaseDL["MaximumAmbientTemp"] = value; }
        }
              
        /// <summary>
        /// Get and Set MinAmbientTempUnit
        /// </summary>
        public int MinAmbientTempUnit
        {
            // When the column is DBNull, this getter returns 14 instead of 0, so a null unit and a
            // stored 0 read differently.
            get { return Convert.ToInt32(BaseDL["MinAmbientTempUnit"] == DBNull.Value ? 14 : BaseDL["MinAmbientTempUnit"]); }
            set { BaseDL["MinAmbientTempUnit"] = value; }
        }

        /// <summary>
        /// Get and Set MaxAmbientTempUnit
        /// </summary>
        public int MaxAmbientTempUnit
        {
            // Returns 14 for DBNull, matching the fallback in MinAmbientTempUnit.
            get { return Convert.ToInt32(BaseDL["MaxAmbientTempUnit"] == DBNull.Value ? 14 : BaseDL["MaxAmbientTempUnit"]); }
            set { BaseDL["MaxAmbientTempUnit"] = value; }
        }

        /// <summary>
        /// Get and Set PercentOpen
        /// </summary>
        public int PercentOpen
        {
            // There is no guard, so Convert.ToInt32 throws on DBNull. GetList selects this column
            // and New mode seeds it.
            get { return Convert.ToInt32(BaseDL["PercentOpen"]); }
            set { BaseDL["PercentOpen"] = value; }
        }
        /// <summary>
        /// The four decimal thresholds and safety factors have no null guard, so each throws on
        /// DBNull. All four are seeded from the profile in New mode.
        /// </summary>
        public decimal ThresholdTemperature
        {
            get { return Convert.ToDecimal(BaseDL["ThresholdTemperature"]); }
            set { BaseDL["ThresholdTemperature"] = value; }
        }
        public decimal ThresholdPressure
        {
            get { return Convert.ToDecimal(BaseDL["ThresholdPressure"]); }
            set { BaseDL["ThresholdPressure"] = value; }
        }
        public decimal ActuatorSafetyFactor
        {
            get { return Convert.ToDecimal(BaseDL["ActuatorSafetyFactor"]); }
            set { BaseDL["ActuatorSafetyFactor"] = value; }
        }
        public decimal SpringSafetyFactor
        {
            get { return Convert.ToDecimal(BaseDL["SpringSafetyFactor"]); }
            set { BaseDL["SpringSafetyFactor"] = value; }
        }

        public bool ReducedTrimSize
        {
            // Convert.ToBoolean accepts a stored bool or a number, where 0 is false and any other
            // value is true, but it throws on DBNull.
            get { return Convert.ToBoolean(BaseDL["ReducedTrimSize"]); }
            set { BaseDL["ReducedTrimSize"] = value; }
        }

        /// <summary>
        /// Plain backing field, not stored in BaseDL. Only CopyDetails reads it, so the caller must
        /// set ProjectCount before calling CopyDetails to get the right copy suffix.
        /// </summary>
        private int _ProjectCount;
        public int ProjectCount
        {
            get { return _ProjectCount; }
            set { _ProjectCount = value; }
        }

        /// <summary>
        /// Get and Set IsDrivingConditionsFirst
        /// </summary>
        public bool IsDrivingConditionsFirst
        {
            // The ten IsDrivingConditions flags share the Convert.ToBoolean rule: DBNull throws.
            // They are copied from the profile in New mode.
            get { return Convert.ToBoolean(BaseDL["IsDrivingConditionsFirst"]); }
            set { BaseDL["IsDrivingConditionsFirst"] = value; }
        }
        /// <summary>
        /// Get and Set IsDrivingConditionsSecond
        /// </summary>
        public bool IsDrivingConditionsSecond
        {
            get { return Convert.ToBoolean(BaseDL["IsDrivingConditionsSecond"]); }
            set { BaseDL["IsDrivingConditionsSecond"] = value; }
        }
        /// <summary>
        /// Get and Set IsDrivingConditionsThird
        /// </summary>
        public bool IsDrivingConditionsThird
        {
            get { return Convert.ToBoolean(BaseDL["IsDrivingConditionsThird"]); }
            set { BaseDL["IsDrivingConditionsThird"] = value; }
        }
        /// <summary>
        /// Get and Set IsDrivingConditionsFourth
        /// </summary>
        public bool IsDrivingConditionsFourth
        {
            get { return Convert.ToBoolean(BaseDL["IsDrivingConditionsFourth"]); }
            set { BaseDL["IsDrivingConditionsFourth"] = value; }
        }

        /// <summary>
        /// Get and Set IsDrivingConditionsFifth
        /// </summary>
        public bool IsDrivingConditionsFifth
        {
            get { return Convert.ToBoolean(BaseDL["IsDrivingConditionsFifth"]); }
            set { BaseDL["IsDrivingConditionsFifth"] = value; }
        }

        /// <summary>
        /// Get and Set IsDrivingConditionsSixth
        /// </summary>
        public bool IsDrivingConditionsSixth
        {
            get { return Convert.ToBoolean(BaseDL["IsDrivingConditionsSixth"]); }
            set { BaseDL["IsDrivingConditionsSixth"] = value; }
        }

        /// <summary>
        /// Get and Set IsDrivingConditionsSeventh
        /// </summary>
        public bool IsDrivingConditionsSeventh
        {
            get { return Convert.ToBoolean(BaseDL["IsDrivingConditionsSeventh"]); }
            set { BaseDL["IsDrivingConditionsSeventh"] = value; }
        }

        /// <summary>
        /// Get and Set IsDrivingConditionsEighth
        /// </summary>
        public bool IsDrivingConditionsEighth
        {
            get { return Convert.ToBoolean(BaseDL["IsDrivingConditionsEighth"]); }
            set { BaseDL["IsDrivingConditionsEighth"] = value; }
        }

        /// <summary>
        /// Get and Set IsDrivingConditionsNinth
        /// </summary>
        public bool IsDrivingConditionsNinth
        {
            get { return Convert.ToBoolean(BaseDL["IsDrivingConditionsNinth"]); }
            set { BaseDL["IsDrivingConditionsNinth"] = value; }
        }

        /// <summary>
        /// Get and Set IsDrivingConditionsTenth
        /// </summary>
        public bool IsDrivingConditionsTenth
        {
            get { return Convert.ToBoolean(BaseDL["IsDrivingConditionsTenth"]); }
            set { BaseDL["IsDrivingConditionsTenth"] = value; }
        }

        /// <summary>
        /// Get and Set PercentOpenEqualPercent
        /// </summary>
        public int PercentOpenEqualPercent
        {
            get { return Convert.ToInt32(BaseDL["PercentOpenEqualPercent"]); }
            set { BaseDL["PercentOpenEqualPercent"] = value; }
        }
        /// <summary>
        /// Get and Set Certification_IBR
        /// </summary>
        public bool Certification_IBR
        {
            // The four certification flags are copied one to one from the profile in the
            // constructor and throw on DBNull like the other bool getters.
            get { return Convert.ToBoolean(BaseDL["Certification_IBR"]); }
            set { BaseDL["Certification_IBR"] = value; }
        }
        /// <summary>
        /// Get and Set Certification_CE
        /// </summary>
        public bool Certification_CE
        {
            get { return Convert.ToBoolean(BaseDL["Certification_CE"]); }
            set { BaseDL["Certification_CE"] = value; }
        }
        /// <summary>
        /// Get and Set Certification_ATEX
        /// </summary>
        public bool Certification_ATEX
        {
            get { return Convert.ToBoolean(BaseDL["Certification_ATEX"]); }
            set { BaseDL["Certification_ATEX"] = value; }
        }
        /// <summary>
        /// Get and Set Certification_NACE
        /// </summary>
        public bool Certification_NACE
        {
            get { return Convert.ToBoolean(BaseDL["Certification_NACE"]); }
            set { BaseDL["Certification_NACE"] = value; }
        }
        /// <summary>
        /// Get and Set ActuatorMaterial
        /// </summary>
        public int ActuatorMaterial
        {
            get { return Convert.ToInt32(BaseDL["ActuatorMaterial"]); }
            set { BaseDL["ActuatorMaterial"] = value; }
        }
        /// <summary>
        /// Get and Set SupplyPressureUnit
        /// </summary>
        public int SupplyPressureUnit
        {
            get { return Convert.ToInt32(BaseDL["SupplyPressureUnit"]); }
            set { BaseDL["SupplyPressureUnit"] = value; }
        }
        /// <summary>
        /// Get and Set BodyMaterial
        /// </summary>
        public int BodyMaterial
        {
            get { return Convert.ToInt32(BaseDL["BodyMaterial"]); }
            set { BaseDL["BodyMaterial"] = value; }
        }
        /// <summary>
        /// Get and Set PackingMaterial
        /// </summary>
        public int PackingMaterial
        {
            get { return Convert.ToInt32(BaseDL["PackingMaterial"]); }
            set { BaseDL["PackingMaterial"] = value; }
        }
        /// <summary>
        /// Get and Set GasketMaterial
        /// </summary>
        public int GasketMaterial
        {
            get { return Convert.ToInt32(BaseDL["GasketMaterial"]); }
            set { BaseDL["GasketMaterial"] = value; }
        }
        /// <summary>
        /// Get and Set Valves
        /// </summary>
        public int Valves
        {
            get { return Convert.ToInt32(BaseDL["Valves"]); }
            set { BaseDL["Valves"] = value; }
        }
        /// <summary>
        /// Get and Set Actuator
        /// </summary>
        public int Actuator
        {
            get { return Convert.ToInt32(BaseDL["Actuator"]); }
            set { BaseDL["Actuator"] = value; }
        }
        /// <summary>
        /// Get and Set BodyStyle
        /// </summary>
        public int BodyStyle
        {
            get { return Convert.ToInt32(BaseDL["BodyStyle"]); }
            set { BaseDL["BodyStyle"] = value; }
        }
        /// <summary>
        /// Get and Set TrimType
        /// </summary>
        public int TrimType
        {
            get { return Convert.ToInt32(BaseDL["TrimType"]); }
            set { BaseDL["TrimType"] = value; }
        }
        /// <summary>
        /// Get and Set FlowDirection
        /// </summary>
        public int FlowDirection
        {
            get { return Convert.ToInt32(BaseDL["FlowDirection"]); }
            set { BaseDL["FlowDirection"] = value; }
        }
        /// <summary>
        /// Get and Set RetainerType
        /// </summary>
        public int RetainerType
        {
            get { return Convert.ToInt32(BaseDL["RetainerType"]); }
            set { BaseDL["RetainerType"] = value; }
        }
        /// <summary>
        /// Get and Set TrimCharacteristic
        /// </summary>
        public int TrimCharacteristic
        {
            // The column key is "Trimcharacteristic" with a lower-case c, which differs from the
            // property name's casing.
            get { return Convert.ToInt32(BaseDL["Trimcharacteristic"]); }
            set { BaseDL["Trimcharacteristic"] = value; }
        }

        /// <summary>
        /// Get and Set KineticEnergyUnit
        /// </summary>
        public int KineticEnergyUnit
        {
            // DBNull reads as 0 here and in the velocity and kinetic energy tolerance and limit
            // getters that follow, each through the same ternary.
            get { return Convert.ToInt32(BaseDL["KineticEnergyUnit"] == DBNull.Value ? 0 : BaseDL["KineticEnergyUnit"]); }
            set { BaseDL["KineticEnergyUnit"] = value; }
        }

        /// <summary>
        /// Get and Set LiquidVelocityTolerance
        /// </summary>
        public decimal LiquidVelocityTolerance
        {
            get { return Convert.ToDecimal(BaseDL["LiquidVelocityTolerance"] == DBNull.Value ? 0 : BaseDL["LiquidVelocityTolerance"]); }
            set { BaseDL["LiquidVelocityTolerance"] = value; }
        }
        
        /// <summary>
        /// Get and Set GasVelocityTolerance
        /// </summary>
        public decimal GasVelocityTolerance
        {
            get { return Convert.ToDecimal(BaseDL["GasVelocityTolerance"] == DBNull.Value ? 0 : BaseDL["GasVelocityTolerance"]); }
            set { BaseDL["GasVelocityTolerance"] = value; }
        }
        
        /// <summary>
        /// Get and Set FlashingVelocityLimit
        /// </summary>
        public decimal FlashingVelocityLimit
        {
            get { return Convert.ToDecimal(BaseDL["FlashingVelocityLimit"] == DBNull.Value ? 0 : BaseDL["FlashingVelocityLimit"]); }
            set { BaseDL["FlashingVelocityLimit"] = value; }
        }

        /// <summary>
        /// Get and Set KineticEnergyforsubcriticalflowsLimit
        /// </summary>
        public decimal KineticEnergyforsubcriticalflowsLimit
        {
            get { return Convert.ToDecimal(BaseDL["KineticEnergyforsubcriticalflowsLimit"] == DBNull.Value ? 0 : BaseDL["KineticEnergyforsubcriticalflowsLimit"]); }
            set { BaseDL["KineticEnergyforsubcriticalflowsLimit"] = value; }
        }

        /// <summary>
        /// Get and Set KineticEnergyforcriticalflowsLimit
        /// </summary>
        public decimal KineticEnergyforcriticalflowsLimit
        {
            get { return Convert.ToDecimal(BaseDL["KineticEnergyforcriticalflowsLimit"] == DBNull.Value ? 0 : BaseDL["KineticEnergyforcriticalflowsLimit"]); }
            set { BaseDL["KineticEnergyforcriticalflowsLimit"] = value; }
        }

        /// <summary>
        /// Get and Set KineticEnergyUOM
        /// </summary>
        public decimal KineticEnergyUOM
        {
            // Typed as decimal, unlike the int unit properties, and 0 when the column is null.
            get { return Convert.ToDecimal(BaseDL["KineticEnergyUOM"] == DBNull.Value ? 0 : BaseDL["KineticEnergyUOM"]); }
            set { BaseDL["KineticEnergyUOM"] = value; }
        }

        /// <summary>
        /// Get and Set KineticEnergyforsubcriticalflowsTolerance
        /// </summary>
        public decimal KineticEnergyforsubcriticalflowsTolerance
        {
            get { return Convert.ToDecimal(BaseDL["KineticEnergyforsubcriticalflowsTolerance"] == DBNull.Value ? 0 : BaseDL["KineticEnergyforsubcriticalflowsTolerance"]); }
            set { BaseDL["KineticEnergyforsubcriticalflowsTolerance"] = value; }
        }
        
        /// <summary>
        /// Get and Set KineticEnergyforcriticalflowsTolerance
        /// </summary>
        public decimal KineticEnergyforcriticalflowsTolerance
        {
            get { return Convert.ToDecimal(BaseDL["KineticEnergyforcriticalflowsTolerance"] == DBNull.Value ? 0 : BaseDL["KineticEnergyforcriticalflowsTolerance"]); }
            set { BaseDL["KineticEnergyforcriticalflowsTolerance"] = value; }
        }
        
        /// <summary>
        /// Get and Set FlashingVelocityTolerance
        /// </summary>
        public decimal FlashingVelocityTolerance
        {
            get { return Convert.ToDecimal(BaseDL["FlashingVelocityTolerance"] == DBNull.Value ? 0 : BaseDL["FlashingVelocityTolerance"]); }
            set { BaseDL["FlashingVelocityTolerance"] = value; }
        }

        /// <summary>
        /// Get and Set AdditionalAttenuationUOM 
        /// </summary>
        public int AdditionalAttenuationUOM
        {
            get { return Convert.ToInt32(BaseDL["AdditionalAttenuationUOM"]); }
            set { BaseDL["AdditionalAttenuationUOM"] = value; }
        }

        public int LI_Quantity
        {
            // The property is named LI_Quantity but reads the column "LIQuantity" without the
            // underscore. LI_LineNumber below keeps the underscore in its key.
            get { return Convert.ToInt32(BaseDL["LIQuantity"]); }
            set { BaseDL["LIQuantity"] = value; }
        }
        public int LI_LineNumber
        {
            get { return Convert.ToInt32(BaseDL["LI_LineNumber"]); }
            set { BaseDL["LI_LineNumber"] = value; }
        }
        /// <summary>
        /// Get and Set Cust Cntact
        /// </summary>
        public string CustContact
        {
            // A string getter, so a missing contact name reads as "".
            get { return Convert.ToString(BaseDL["CustContact"]); }
            set { BaseDL["CustContact"] = value; }
        }               

        /// <summary>
        /// Get and Set CustContact Phone
        /// </summary>
        public string CustContactPhone
        {
            get { return Convert.ToString(BaseDL["CustContactPhone"]); }
            set { BaseDL["CustContactPhone"] = value; }
        }

        /// <summary>
        /// Get and Set CustContact Email
        /// </summary>
        public string CustContactEmail
        {
            get { return Convert.ToString(BaseDL["CustContactEmail"]); }
            set { BaseDL["CustContactEmail"] = value; }
        }

        /// <summary>
        /// Get and set Customer_PO
        /// </summary>
        public string Customer_PO
        {
            get { return Convert.ToString(BaseDL["Customer_PO"]); }
            set { BaseDL["Customer_PO"] = value; }
        }
        
        /// <summary>
        /// Get and Set Cust VAT NO
        /// </summary>
        public string CustVATNo
        {
            get { return Convert.ToString(BaseDL["CustVATNo"]); }
            set { BaseDL["CustVATNo"] = value; }
        }
        
        /// <summary>
        /// Get and Set ProjType
        /// </summary>
        public int ProjProdType
        {
            // Maps to the "ProjType" column, not to "ProjectType", which the ProjectType property
            // reads.
            get { return Convert.ToInt32(BaseDL["ProjType"]); }
            set { BaseDL["ProjType"] = value; }
        }
        
        /// <summary>
        /// Get and Set Other Proj Prod Type
        /// </summary>
        public string OtherProjProdType
        {
            get { return Convert.ToString(BaseDL["OtherProjProdType"]); }
            set { BaseDL["OtherProjProdType"] = value; }
        }
        
        /// <summary>
        /// Get and Set UserHandling
        /// </summary>
        public string UserHandling
        {
            get { return Convert.ToString(BaseDL["UserHandling"]); }
            set { BaseDL["UserHandling"] = value; }
        }
        /// <summary>
        /// Get and Set PurchasingCorrectionFactor
        /// </summary>
        public decimal PurchasingCorrectionFactor
        {
            get
            {
                // When the column is DBNull, 1.15 is formatted with the current culture and parsed
                // back with that same culture. Under en-US this gives "1.15" and then 1.15m; where
                // the culture uses a comma it gives "1,15", which also parses back to 1.15m. The
                // extra ToString on the string returns it unchanged.
                return Convert.ToDecimal(BaseDL["PurchasingCorrectionFactor"] == DBNull.Value ? 1.15.ToString("0.00").ToString(CultureInfo.CurrentCulture) : BaseDL["PurchasingCorrectionFactor"]);
            }
            set { BaseDL["PurchasingCorrectionFactor"] = value; }
        }

        /// <summary>
        /// Get and Set DeliveryTerms
        /// </summary>
        public string DeliveryTerms
        {
            get { return Convert.ToString(BaseDL["DeliveryTerms"]); }
            set { BaseDL["DeliveryTerms"] = value; }
        }

        /// <summary>
        /// Get and Set PaymentConditions
        /// </summary>
        public string PaymentConditions
        {
            get { return Convert.ToString(BaseDL["PaymentConditions"]); }
            set { BaseDL["PaymentConditions"] = value; }
        }
        /// <summary>
        /// Get and Set DeliveryTime
        /// </summary>
        public string DeliveryTime
        {
            get { return Convert.ToString(BaseDL["DeliveryTime"]); }
            set { BaseDL["DeliveryTime"] = value; }
        }
        /// <summary>
        /// Get and Set Warranty
        /// </summary>
        public string Warranty
        {
            get { return Convert.ToString(BaseDL["Warranty"]); }
            set { BaseDL["Warranty"] = value; }
        }
        /// <summary>
        /// Get and Set BidValidity
        /// </summary>
        public string BidValidity
        {
            get { return Convert.ToString(BaseDL["BidValidity"]); }
            set { BaseDL["BidValidity"] = value; }
        }

        /// <summary>
        /// Get and Set Cavitating Velocity Limit
        /// </summary>
        public decimal CavitatingVelocityLimit
        {
            // A null value reads as 0m. The constructor seeds this limit and
            // CavitatingVelocityTolerance from the profile.
            get { return Convert.ToDecimal(BaseDL["CavitatingVelocityLimit"] == DBNull.Value ? 0 : BaseDL["CavitatingVelocityLimit"]); }
            set { BaseDL["CavitatingVelocityLimit"] = value; }
        }

        /// <summary>
        /// Get and Set CavitatingVelocityUOM
        /// </summary>
        public int CavitatingVelocityUOM
        {
            // DBNull reads as 153 here, not 0, so an unset unit gets that fixed fallback.
            get { return Convert.ToInt32(BaseDL["CavitatingVelocityUOM"] == DBNull.Value ? 153 : BaseDL["CavitatingVelocityUOM"]); }
            set { BaseDL["CavitatingVelocityUOM"] = value; }
        }

        /// <summary>
        /// Get and Set CavitatingVelocityTolerance
        /// </summary>
        public decimal CavitatingVelocityTolerance
        {
            get { return Convert.ToDecimal(BaseDL["CavitatingVelocityTolerance"] == DBNull.Value ? 0 : BaseDL["CavitatingVelocityTolerance"]); }
            set { BaseDL["CavitatingVelocityTolerance"] = value; }
        }

        #endregion

        #region Project Variables

        /// <summary>
        /// Get and Set Excel Data
        /// </summary>
        private DataSet dsExport = new DataSet();
        /// <summary>
        /// Get and Set Excel file data
        /// </summary>
        public DataSet dsImport = new DataSet();
        /// <summary>
        /// Get and Set data table
        /// </summary>
        public DataTable dtImport = new DataTable();

        /// <summary>
        /// Filled only by a non-copy Import with the renamed project name, and written back into
        /// row 0 by a later copy-mode Import. Before that first call it is String.Empty.
        /// </summary>
        private string projectName = String.Empty;
        /// <summary>
        /// Holds the GUID generated by a non-copy Import. A following copy-mode Import stamps it
        /// into the ProjectGUID column so both imports share one GUID.
        /// </summary>
        public string pGuid = String.Empty;
        /// <summary>
        /// A plain default string field. Nothing in this class reads or changes it.
        /// </summary>
        public string ActiveGridName = "radGridProjects";
        /// <summary>
        /// Starts as an empty list. This class only creates it and never adds to it.
        /// </summary>
        public List<LineItemBL> LineItemList = new List<LineItemBL>();
        #endregion
        #region Project Constructor
        /// <summary>
        /// Project Constructor
        /// </summary>
        /// <param name="formMode">mode of execution</param>
        public ProjectBL(CommonShared.FormMode formMode, int UserId, int ProjectId, int PRevNo, string PGuid)
        {
            // The ProjectDL is built with the form mode, user, project, revision and GUID
            // arguments. How it uses them to scope its data lives in ProjectDL.
            this.BaseDL = new ProjectDL(formMode, UserId, ProjectId, PRevNo, PGuid);
            // UserDL is only used later, as the target of the "ProjectUser" relation in UserName
            // and GetList.
            this.UserDL = new UserDL(formMode);
            // Save reads this to choose between the insert path and the update path.
            this.FormMode = formMode;
            if (formMode == CommonShared.FormMode.New)
            {
                // Every New-mode construction produces a different GUID, even if it is built with
                // the same arguments.
                this.ProjectGUID = Guid.NewGuid().ToString();
                this.Currency = CommonBL.ActiveProfile.Currency;
                // In New mode the UserID column comes from the active profile, not from the UserId
                // argument. That argument only goes to ProjectDL and ProjectAdderDL.
                this.UserID = CommonBL.ActiveProfile.UserID;
                // ProjectRevNo takes the PRevNo argument, which is the same revision number passed
                // to the DL constructors.
                this.ProjectRevNo = PRevNo;
                //---Driving Conditions
                this.FailPosition = CommonBL.ActiveProfile.FailPosition;
                // From here to the end of the New branch, each default is copied from
                // CommonBL.ActiveProfile. That profile must already be loaded, or these property
                // reads fail.
                this.AvailableAirSupply = CommonBL.ActiveProfile.AvailableAirSupply;
                this.AvailableAirSupplyUnit = Convert.ToInt32(CommonBL.ActiveProfile.AvailableAirSupplyUnit);
                // All ten headings and then all ten IsDrivingConditions flags are copied, even
                // though GetList selects only the first five headings.
                this.FirstHeading = CommonBL.ActiveProfile.FirstHeading;
                this.SecondHeading = CommonBL.ActiveProfile.SecondHeading;
                this.ThirdHeading = CommonBL.ActiveProfile.ThirdHeading;
                this.FourthHeading = CommonBL.ActiveProfile.FourthHeading;
                this.FifthHeading = CommonBL.ActiveProfile.FifthHeading;
                this.SixthHeading = CommonBL.ActiveProfile.SixthHeading;
                this.SeventhHeading = CommonBL.ActiveProfile.SeventhHeading;
                this.EighthHeading = CommonBL.ActiveProfile.EighthHeading;
                this.NinthHeading = CommonBL.ActiveProfile.NinthHeading;
                this.TenthHeading = CommonBL.ActiveProfile.TenthHeading;
                this.IsDrivingConditionsFirst = CommonBL.ActiveProfile.IsDrivingConditionsFirst;
                this.IsDrivingConditionsSecond = CommonBL.ActiveProfile.IsDrivingConditionsSecond;
                this.IsDrivingConditionsThird = CommonBL.ActiveProfile.IsDrivingConditionsThird;
                this.IsDrivingConditionsFourth = CommonBL.ActiveProfile.IsDrivingConditionsFourth;
                this.IsDrivingConditionsFifth = CommonBL.ActiveProfile.IsDrivingConditionsFifth;
                this.IsDrivingConditionsSixth = CommonBL.ActiveProfile.IsDrivingConditionsSixth;
                this.IsDrivingConditionsSeventh = CommonBL.ActiveProfile.IsDrivingConditionsSeventh;
                this.IsDrivingConditionsEighth = CommonBL.ActiveProfile.IsDrivingConditionsEighth;
                this.IsDrivingConditionsNinth = CommonBL.ActiveProfile.IsDrivingConditionsNinth;
                this.IsDrivingConditionsTenth = CommonBL.ActiveProfile.IsDrivingConditionsTenth;
                // Fluid, the design pressure and temperature limits and their units are copied as
                // stored, with no unit conversion.
                this.Fluid = CommonBL.ActiveProfile.Fluid;
                this.MinDesignPressure = CommonBL.ActiveProfile.MinDesignPressure;
                this.MinDesignPressureUnit = CommonBL.ActiveProfile.MinDesignPressureUnit;
                this.MaxDesignPressure = CommonBL.ActiveProfile.MaxDesignPressure;
                this.MaxDesignPressureUnit = CommonBL.ActiveProfile.MaxDesignPressureUnit;
                this.MinDesignTemperature = CommonBL.ActiveProfile.MinDesignTemperature;
                this.MinDesignTemperatureUnit = CommonBL.ActiveProfile.MinDesignTemperatureUnit;
                this.MaxDesignTemperature = CommonBL.ActiveProfile.MaxDesignTemperature;
                this.MaxDesignTemperatureUnit = CommonBL.ActiveProfile.MaxDesignTemperatureUnit;
                this.MaximumAllowableNoise = CommonBL.ActiveProfile.MaximumAllowableNoise;
                this.AdditionalAttenuation = CommonBL.ActiveProfile.AdditionalAttenuation;
                // The velocity and kinetic energy limits and tolerances copied here are the values
                // that the DBNull-guarded getters above read back.
                this.LiquidVelocityLimit = CommonBL.ActiveProfile.LiquidVelocityLimit;
                this.CavitatingVelocityLimit= CommonBL.ActiveProfile.CavitatingVelocityLimit;
                this.GasVelocityLimit = CommonBL.ActiveProfile.GasVelocityLimit;
                this.CvOversizeFactor = CommonBL.ActiveProfile.CvOversizeFactor;
                this.PreliminaryFL = CommonBL.ActiveProfile.PreliminaryFL;
                this.GasFlowRateUnit = CommonBL.ActiveProfile.GasFlowRateUnit;
                this.LiquidFlowRateUnit = CommonBL.ActiveProfile.LiquidFlowRateUnit;
                this.PressureUnit = CommonBL.ActiveProfile.PressureUnit;
                this.TemperatureUnit = CommonBL.ActiveProfile.TemperatureUnit;
                this.VelocityUnit = CommonBL.ActiveProfile.VelocityUnit;
                this.ViscosityUnit = CommonBL.ActiveProfile.ViscosityUnit;
                this.LiquidVelocityTolerance = CommonBL.ActiveProfile.LiquidVelocityTolerance;
                this.CavitatingVelocityTolerance = CommonBL.ActiveProfile.CavitatingVelocityTolerance;
                this.GasVelocityTolerance = CommonBL.ActiveProfile.GasVelocityTolerance;
                this.FlashingVelocityLimit = CommonBL.ActiveProfile.FlashingVelocityLimit;
                this.KineticEnergyforsubcriticalflowsLimit = CommonBL.ActiveProfile.KineticEnergyforsubcriticalflowsLimit;
                this.KineticEnergyforcriticalflowsLimit = CommonBL.ActiveProfile.KineticEnergyforcriticalflowsLimit;
                this.KineticEnergyforsubcriticalflowsTolerance = CommonBL.ActiveProfile.KineticEnergyforsubcriticalflowsTolerance;
                this.KineticEnergyforcriticalflowsTolerance = CommonBL.ActiveProfile.KineticEnergyforcriticalflowsTolerance;
                this.FlashingVelocityTolerance = CommonBL.ActiveProfile.FlashingVelocityTolerance;
                this.DensityUnit = CommonBL.ActiveProfile.DensityUnit;
                this.PercentOpen = CommonBL.ActiveProfile.PercentOpen;
                this.ThresholdTemperature = CommonBL.ActiveProfile.ThresholdTemperature;
                this.ThresholdPressure = CommonBL.ActiveProfile.ThresholdPressure;
                this.ActuatorSafetyFactor = CommonBL.ActiveProfile.ActuatorSafetyFactor;
                this.SpringSafetyFactor = CommonBL.ActiveProfile.SpringSafetyFactor;
                this.ReducedTrimSize = CommonBL.ActiveProfile.ReducedTrimSize;
                this.PercentOpenEqualPercent = CommonBL.ActiveProfile.PercentOpenEqualPercent;
                this.Certification_ATEX = CommonBL.ActiveProfile.Certification_ATEX ;
                this.Certification_CE = CommonBL.ActiveProfile.Certification_CE;
                this.Certification_IBR = CommonBL.ActiveProfile.Certification_IBR;
                this.Certification_NACE = CommonBL.ActiveProfile.Certification_NACE;
                this.ActuatorMaterial = CommonBL.ActiveProfile.ActuatorMaterial;
                this.SupplyPressureUnit = CommonBL.ActiveProfile.SupplyPressureUnit;
                this.BodyMaterial = CommonBL.ActiveProfile.BodyMaterial;
                this.PackingMaterial = CommonBL.ActiveProfile.PackingMaterial;
                this.GasketMaterial = CommonBL.ActiveProfile.GasketMaterial;
                // UnitSystem is set through its setter. The guarded getter returns 0 only when the
                // column is still DBNull.
                this.UnitSystem = CommonBL.ActiveProfile.UnitSystem;
                this.Valves = CommonBL.ActiveProfile.Valves;
                this.Actuator = CommonBL.ActiveProfile.Actuator;
                this.BodyStyle = CommonBL.ActiveProfile.BodyStyle;
                this.TrimCharacteristic = CommonBL.ActiveProfile.Trimcharacteristic;
                this.TrimType = CommonBL.ActiveProfile.TrimType;
                this.FlowDirection = CommonBL.ActiveProfile.FlowDirection;
                this.RetainerType = CommonBL.ActiveProfile.RetainerType;
                // The profile's ManufacturingCompanyName is assigned to the int CompanyName
                // column.
                this.CompanyName = CommonBL.ActiveProfile.ManufacturingCompanyName;
                this.Manufacutringsite = CommonBL.ActiveProfile.Manufacutringsite;

                // Representative contact details are copied into the project, so later changes to
                // the profile do not reach projects that already exist.
                this.RepresentativeAddress = CommonBL.ActiveProfile.RepresentativeAddress;
                this.RepresentativeEmail = CommonBL.ActiveProfile.RepresentativeEmail;
                this.RepresentativeName = CommonBL.ActiveProfile.RepresentativeName;
                this.RepresentativePhone = CommonBL.ActiveProfile.RepresentativePhone;

                this.MaxAmbientTempUnit = CommonBL.ActiveProfile.MinAmbientTempUnit;
                this.MinAmbientTempUnit = CommonBL.ActiveProfile.MinAmbientTempUnit;
                this.MaximumAmbientTemp = CommonBL.ActiveProfile.MaximumAmbientTemp;
                this.MinimumAmbientTemp = CommonBL.ActiveProfile.MinimumAmbientTemp;

                // In New mode the ProjectAdderDetails collection stays empty. The relation rows
                // are fetched below but not wrapped into ProjectAdderDetail objects, unlike in
                // Edit mode.
                this.ProjectAdderDetails = new ProjectAdderDetails();
                // The adder relation is keyed by the same GUID, user and revision arguments as the
                // parent DL.
                BaseDL.relations.Add(new Relation("ProjectAdderDetails",
                    new ProjectAdderDL(formMode, PGuid, UserId, PRevNo)));
                // This uses the base SqlConnection. Save later replaces the relation's connection
                // with UserSqlConnection and sets its transaction.
                BaseDL.relations["ProjectAdderDetails"].SqlConnection = SqlConnection;
                // Because the relation's DL was built in New mode, Save stamps the generated
                // ProjectID onto every row in it before saving.
                BaseDL.relations["ProjectAdderDetails"].GetData(false);
            }
            else if (formMode == CommonShared.FormMode.Edit)
            {
                // Edit mode attaches the same relation, but also wraps each fetched row so callers
                // can work with typed detail objects.
                this.ProjectAdderDetails = new ProjectAdderDetails();
                BaseDL.relations.Add(new Relation("ProjectAdderDetails",
                                   new ProjectAdderDL(formMode, PGuid, UserId, PRevNo)));
                BaseDL.relations["ProjectAdderDetails"].SqlConnection = SqlConnection;
                // The fetch must run before the loop below, because RowCount reflects only what
                // GetData loaded.
                BaseDL.relations["ProjectAdderDetails"].GetData(false);

                // Each ProjectAdderDetail receives its row and this ProjectBL as parent. With zero
                // rows the collection stays empty but not null.
                for (int i = 0; i < BaseDL.relations["ProjectAdderDetails"].RowCount; i++)
                {
                    // GetRow(i) is read inside the loop, so the index runs from 0 to RowCount - 1
                    // of the relation.
                    ProjectAdderDetail objProjectAdder = new ProjectAdderDetail(BaseDL.relations["ProjectAdderDetails"].GetRow(i), this);
                    this.ProjectAdderDetails.Add(objProjectAdder);
                }
            }
        }
        #endregion

        #region Project Methods
        /// <summary>
        /// Load the Project
        /// </summary>
        public override void Load()
        {
            // Fetches into BaseDL with the filter that the DL constructor set up. The false
            // argument differs from GetList, which calls GetData(true).
            this.BaseDL.GetData(false);
        }
        public int LoadLineItems()
        {
            // ProjectID is concatenated into the WHERE text from the raw column value. A DBNull
            // column yields "ProjectID= " with nothing after it.
            this.LineItemDL.WhereClause = " ProjectID= " + BaseDL["ProjectID"];
            this.LineItemDL.GetData(false);
            // Returns the number of line item rows loaded, so the caller can tell whether the
            // project has any line items.
            return this.LineItemDL.RowCount;
        }
        /// <summary>
        /// Get the List of Project
        /// </summary>
        public override void GetList()
        {
            //Reset selected fields
            this.BaseDL.fields.ResetSelectList();

            //Select the fields to retrieve
            this.BaseDL.fields["ProjectID"].UsedInSelection = true;
            // Only columns marked here are fetched for the list. A property whose column is not
            // marked, such as the sixth to tenth headings, is not filled by this query.
            this.BaseDL.fields["Customer"].UsedInSelection = true;
            this.BaseDL.fields["ProjectName"].UsedInSelection = true;
            this.BaseDL.fields["SubmissionDate"].UsedInSelection = true;
            this.BaseDL.fields["AwardDate"].UsedInSelection = true;
            this.BaseDL.fields["QuoteStatus"].UsedInSelection = true;
            this.BaseDL.fields["QuotedPrice"].UsedInSelection = true;
            this.BaseDL.fields["Currency"].UsedInSelection = true;
            this.BaseDL.fields["CustomerAddress"].UsedInSelection = true;
            this.BaseDL.fields["Certificate"].UsedInSelection = true;
            this.BaseDL.fields["Industry"].UsedInSelection = true;
            this.BaseDL.fields["Process"].UsedInSelection = true;
            this.BaseDL.fields["Region"].UsedInSelection = true;
            this.BaseDL.fields["CustomerEmail"].UsedInSelection = true;
            this.BaseDL.fields["CustomerPhone"].UsedInSelection = true;
            // Attaches the "ProjectUser" relation to UserDL. The same name is added again each
            // time UserName is read on this object.
            this.BaseDL.relations.Add(new Relation("ProjectUser", this.UserDL));            

            // The driving conditions and design limits are selected as well, so list rows carry
            // the values the grid needs.
            this.BaseDL.fields["FailPosition"].UsedInSelection = true;
            this.BaseDL.fields["AvailableAirSupply"].UsedInSelection = true;
            this.BaseDL.fields["AvailableAirSupplyUnit"].UsedInSelection = true;
            this.BaseDL.fields["FirstHeading"].UsedInSelection = true;
            this.BaseDL.fields["SecondHeading"].UsedInSelection = true;
            this.BaseDL.fields["ThirdHeading"].UsedInSelection = true;
            this.BaseDL.fields["FourthHeading"].UsedInSelection = true;
            this.BaseDL.fields["FifthHeading"].UsedInSelection = true;
            this.BaseDL.fields["Fluid"].UsedInSelection = true;
            this.BaseDL.fields["MinDesignPressure"].UsedInSelection = true;
            this.BaseDL.fields["MinDesignPressureUnit"].UsedInSelection = true;
            this.BaseDL.fields["MaxDesignPressure"].UsedInSelection = true;
            this.BaseDL.fields["MaxDesignPressureUnit"].UsedInSelection = true;
            this.BaseDL.fields["MinDesignTemperature"].UsedInSelection = true;
            this.BaseDL.fields["MinDesignTemperatureUnit"].UsedInSelection = true;
            this.BaseDL.fields["MaxDesignTemperature"].UsedInSelection = true;
            this.BaseDL.fields["MaxDesignTemperatureUnit"].UsedInSelection = true;
            this.BaseDL.fields["MaximumAllowableNoise"].UsedInSelection = true;
            this.BaseDL.fields["AdditionalAttenuation"].UsedInSelection = true;
            this.BaseDL.fields["LiquidVelocityLimit"].UsedInSelection = true;
            this.BaseDL.fields["GasVelocityLimit"].UsedInSelection = true;
            this.BaseDL.fields["CvOversizeFactor"].UsedInSelection = true;
            this.BaseDL.fields["PreliminaryFL"].UsedInSelection = true;
            this.BaseDL.fields["GasFlowRateUnit"].UsedInSelection = true;
            this.BaseDL.fields["LiquidFlowRateUnit"].UsedInSelection = true;
            this.BaseDL.fields["PressureUnit"].UsedInSelection = true;
            this.BaseDL.fields["TemperatureUnit"].UsedInSelection = true;
            this.BaseDL.fields["VelocityUnit"].UsedInSelection = true;
            this.BaseDL.fields["LiquidVelocityUOM"].UsedInSelection = true;
            // FlashingVelocityUOM is selected here, even though no property in this class reads
            // that column.
            this.BaseDL.fields["FlashingVelocityUOM"].UsedInSelection = true;
            this.BaseDL.fields["LiquidVelocityTolerance"].UsedInSelection = true;
            this.BaseDL.fields["FlashingVelocityLimit"].UsedInSelection = true;
            this.BaseDL.fields["KineticEnergyforsubcriticalflowsLimit"].UsedInSelection = true;
            this.BaseDL.fields["KineticEnergyforcriticalflowsLimit"].UsedInSelection = true;
            this.BaseDL.fields["KineticEnergyforsubcriticalflowsTolerance"].UsedInSelection = true;
            this.BaseDL.fields["KineticEnergyforcriticalflowsTolerance"].UsedInSelection = true;
            this.BaseDL.fields["FlashingVelocityTolerance"].UsedInSelection = true;
            this.BaseDL.fields["DensityUnit"].UsedInSelection = true;
            this.BaseDL.fields["GasVelocityTolerance"].UsedInSelection = true;
            this.BaseDL.fields["PercentOpen"].UsedInSelection = true;
            //Refine the data with given conditions
            this.BaseDL.GetData(true);
            
        }

        /// <summary>
        /// Method to Delete the row from the Recordset
        /// </summary>
        public override void Delete()
        {
            // The transaction is stored on this object before DeleteRow and SaveData run, so the
            // delete is written within it.
            this.SqlTransaction = this.UserSqlConnection.BeginTransaction();
            try
            {
                this.BaseDL.DeleteRow();
                // After the delete, CurrentRow is moved to the last index before SaveData runs.
                this.BaseDL.CurrentRow = this.BaseDL.RowCount - 1;
                this.BaseDL.SaveData();
                this.SqlTransaction.Commit();
            }
            catch
            {
                // On any exception, the delete is rolled back and the original exception is
                // rethrown with "throw;", which keeps its stack trace.
                this.SqlTransaction.Rollback();
                throw;
            }
        }

        /// <summary>
        /// Performs the same delete as Delete, but inside the caller's transaction. It neither
        /// commits nor rolls back, so the caller decides the outcome together with its other work.
        /// </summary>
        public void DeleteDetails(ref SqlTransaction pSqlTransaction)
        {
            this.SqlTransaction = pSqlTransaction;
            this.BaseDL.DeleteRow();
            this.BaseDL.CurrentRow = this.BaseDL.RowCount - 1;
            this.BaseDL.SaveData();
        }


        /// <summary>
        /// Method to Copy the row from the Recordset
        /// </summary>
        public override void Copy()
        {
            // The count of projects with this name for this user is read before the transaction
            // opens, so it is taken outside that transaction.
            int projectCount = CommonBL.GetProjectCount(this.ProjectName, this.UserID);

            this.SqlTransaction = this.UserSqlConnection.BeginTransaction();
            try
            {

            // Points at the last row, the one CopyData works on.
            this.BaseDL.CurrentRow = this.BaseDL.RowCount - 1;
            // Limits the WhereClause to rows with this project's UserID before the copy runs.
            this.BaseDL.WhereClause = "UserID =" + this.UserID;
            if (IsForCopyProject == false)
            {
                // Names shorter than 248 characters get their suffix appended in full. Longer
                // names are cut to 245 characters first.
                if (this.ProjectName.Length < 248)
                {
                    if (projectCount == 1)
                    {
                        // With a count of 1 the suffix has no number: "Pump A" becomes "Pump A -
                        // Copy". Substring(0, Length) returns the whole name.
                        this.BaseDL["ProjectName"] = this.BaseDL["ProjectName"].ToString().Substring(0, ProjectName.Length) + " - Copy";
                    }
                    else
                    {
                        // With a count of 3, "Pump A" becomes "Pump A - Copy-3".
                        this.BaseDL["ProjectName"] = this.BaseDL["ProjectName"].ToString().Substring(0, ProjectName.Length) + " - Copy-" + projectCount;
                    }
                }
                else
                {
                    // A 300-character name is cut to 245 characters, then " - Copy-3" (9
                    // characters) is appended, giving 254 characters.
                    this.BaseDL["ProjectName"] = this.BaseDL["ProjectName"].ToString().Substring(0, 245) + " - Copy-" + projectCount;
                }
                // The copy gets its own GUID only when it is not part of a copy-project run. With
                // IsForCopyProject set, both name and GUID stay as they are.
                this.ProjectGUID = Guid.NewGuid().ToString();
            }
           
                // The create date is replaced by the current time, formatted through
                // ConverttoEnglishdateformat.
                this.CreateDate = CommonBL.ConverttoEnglishdateformat(DateTime.Now);
           
            // IsForCopyProject is passed to CopyData. MaxId then reads the key that CopyData
            // generated.
            this.BaseDL.CopyData(IsForCopyProject);
            this.MaxId = this.BaseDL.LastKeyGenerated;
            this.SqlTransaction.Commit();
            }
            catch
            {
                this.SqlTransaction.Rollback();
                throw;
            }
        }

        /// <summary>
        /// Same renaming and copy as Copy, but the suffix number comes from the ProjectCount
        /// property instead of a database lookup, and all work runs in the caller's transaction
        /// with no commit or rollback here.
        /// </summary>
        public void CopyDetails(ref SqlTransaction pSqlTransaction)
        {

            this.SqlTransaction = pSqlTransaction;
            this.BaseDL.CurrentRow = this.BaseDL.RowCount - 1;
            // Unlike Copy, no UserID filter is applied: "1=1" matches every row.
            this.BaseDL.WhereClause = "1=1";
            if (IsForCopyProject == false)
            {
                // Uses the same length rule as Copy: names shorter than 248 characters are kept
                // whole, longer ones are cut to 245 characters before the suffix is added.
                if (this.ProjectName.Length < 248)
                {
                    // ProjectCount must be set by the caller. If it is left at its default of 0,
                    // the suffix becomes " - Copy-0".
                    if (ProjectCount == 1)
                    {
                        this.BaseDL["ProjectName"] = this.BaseDL["ProjectName"].ToString().Substring(0, ProjectName.Length) + " - Copy";
                    }
                    else
                    {
                        this.BaseDL["ProjectName"] = this.BaseDL["ProjectName"].ToString().Substring(0, ProjectName.Length) + " - Copy-" + ProjectCount;
                    }
                }
                else
                {
                    this.BaseDL["ProjectName"] = this.BaseDL["ProjectName"].ToString().Substring(0, 245) + " - Copy-" + ProjectCount;
                }
                this.ProjectGUID = Guid.NewGuid().ToString();
            }
            // Stamps the current time as CreateDate, as Copy does.
            this.CreateDate = CommonBL.ConverttoEnglishdateformat(DateTime.Now);
            this.BaseDL.CopyData(IsForCopyProject);
            // MaxId records the key of the row just copied, so the caller can use it to copy
            // dependent rows within the same transaction.
            this.MaxId = this.BaseDL.LastKeyGenerated;
        }

        /// <summary>
        /// Save the changes done to the Record
        /// </summary>
        public override void Save()
        {
            // In both modes the parent row and all relation rows are saved in one transaction that
            // is committed at the end. If any save throws, it is rolled back.
            this.SqlTransaction = this.UserSqlConnection.BeginTransaction();
            try
            {

            // The New branch inserts the parent row. The Edit branch saves changes to rows that
            // were loaded.
            if (this.FormMode == CommonShared.FormMode.New)
            {
                // Points at the last row, the one that was added, before inserting it.
                this.BaseDL.CurrentRow = this.BaseDL.RowCount - 1;
                this.BaseDL.SaveData();

                // Both the DL's formMode and this object's FormMode switch to Edit, so a second
                // Save on this object goes through the Edit branch.
                this.BaseDL.formMode = CommonShared.FormMode.Edit;
                this.FormMode = CommonShared.FormMode.Edit;
                // The generated key is kept on the row, so the WhereClause below and later reads
                // of ProjectID see the new id.
                this.ProjectID = this.BaseDL.LastKeyGenerated;
                // Future fetches are narrowed to this user's newly created project, using the id
                // assigned above.
                this.BaseDL.WhereClause = "UserID =" + this.UserID + " AND ProjectID = " + this.ProjectID;
            }
            else if (this.FormMode == CommonShared.FormMode.Edit)
            {
                this.BaseDL.SaveData();
            }

            // Save data to the relationship table
            foreach (Relation relation in this.BaseDL.relations)
            {
                // If the relation is represents a new row set
                if (relation.BaseDL.formMode == CommonShared.FormMode.New)
                {
                    // Move through the relational tabe's rows to make the Foreign Key
                    // This foreign key is the maximum record id that is inserted
                    // in the parent data row (ie. base data row).
                    for (int i = 0; i < relation.BaseDL.RowCount; i++)
                    {
                        // Every child row gets the parent's generated key. With an empty relation
                        // the loop does nothing and SaveData still runs.
                        relation.BaseDL[i, "ProjectID"] = this.BaseDL.LastKeyGenerated;
                    }

                    // Set the child (ie. relation) table connection and transaction objects
                    // same as that of base data row. This is used to save the changes to
                    // the relational tables.
                    relation.BaseDL.SqlConnection = this.UserSqlConnection;
                    // Child saves share the parent's transaction, so the final Commit or Rollback
                    // covers the parent and all relations together.
                    relation.BaseDL.SqlTransaction = this.SqlTransaction;

                    // Save the relation. This will now insert records in relational tables.
                    relation.BaseDL.SaveData();

                    // Change the mode to Edit mode so that all further changes to child
                    // will be saved in Edit Mode.
                    relation.BaseDL.formMode = CommonShared.FormMode.Edit;
                }
                else
                {
                    // Edit-mode relations get no ProjectID stamp. They keep the keys their rows
                    // already hold and only receive the shared connection and transaction.
                    relation.BaseDL.SqlConnection = this.UserSqlConnection;
                    relation.BaseDL.SqlTransaction = this.SqlTransaction;
                    relation.BaseDL.SaveData();
                }
            }

            // Commits only after every relation has saved. A failure in any relation rolls back
            // the parent insert too.
            this.SqlTransaction.Commit();
            }
            catch
            {
                this.SqlTransaction.Rollback();
                throw;
            }
        }

        /// <summary>
        /// Method for Exporting data
        /// </summary>
        /// <param name="dsMergeExport"></param>
        public override void Export(ref DataSet dsMergeExport)
        {
            // dsExport is a field that persists between calls. Its contents after ExportData are
            // merged into the caller's DataSet, which can collect several exports.
            this.BaseDL.ExportData(ref dsExport);
            dsMergeExport.Merge(dsExport);
        }

        /// <summary>
        /// Import the project
        /// </summary>
        public override void Import()
        {
            // Stays 0 when itemcount is 0. That value is only used on the itemcount != 0 path
            // below.
            int projectCount=0;
            if (this.itemcount != 0)
            {
                // The name and user id for the lookup come from row 0 of the import table, not
                // from this object's properties.
                projectCount = CommonBL.GetProjectCount(dtImport.Rows[0]["ProjectName"].ToString(), Convert.ToInt32(dtImport.Rows[0]["UserID"]));
            }    
            // The full name of the userid field is used for both CreatedBy and ModifiedBy below.
            string createdBy = CommonBL.GetUserFullName(this.userid);
            // Row 0 is written here, before the row-count check below. An empty dtImport throws at
            // this point, and each column named here must already exist in the table.
            dtImport.Rows[0]["InquiryNo"] = CommonBL.GenerateEnqCode();
            dtImport.Rows[0]["CreateDate"] = DateTime.Now;
            dtImport.Rows[0]["CreatedBy"] = createdBy;
            dtImport.Rows[0]["ModifiedDate"] = DateTime.Now;
            dtImport.Rows[0]["ModifiedBy"] = createdBy;
            // Runs whenever the column count differs from the DL's field count, including when
            // dtImport has extra columns. Only field names missing from dtImport are added.
            if (dtImport.Rows.Count > 0 && base.BaseDL.fields.Count != dtImport.Columns.Count)
            {
                // For example, with 120 DL fields and 115 import columns, noofcolstoadd is 5.
                int noofcolstoadd = this.BaseDL.fields.Count - dtImport.Columns.Count;
                // This simplifies to the current import column count: 120 - 5 = 115 in the example
                // above.
                int addcolfrom = this.BaseDL.fields.Count - noofcolstoadd;
                List<string> lstMasterDLFields = new List<string>();
                List<string> list = new List<string>();
                foreach (Field item in this.BaseDL.fields)
                {
                    lstMasterDLFields.Add(item.FieldName);

                }

                for (int i = 0; i < dtImport.Columns.Count; i++)
                {
                    list.Add(dtImport.Columns[i].ColumnName);
                }
                // Case-insensitive Except yields the DL field names that have no import column of
                // any casing. It also removes duplicate names.
                IEnumerable<string> colnames = lstMasterDLFields.Except<string>(list, StringComparer.OrdinalIgnoreCase);

                // Number is only the starting value. Each name from Except is an exact field name,
                // so the loop below finds its real type.
                CommonShared.FieldType fldType = CommonShared.FieldType.Number;
                foreach (string col in colnames)
                {
                    for (int y = 0; y < this.BaseDL.fields.Count; y++)
                    {

                        // Exact, case-sensitive match. It succeeds because each name came from the
                        // same field list.
                        if (this.BaseDL.fields[y].FieldName == col)
                        {
                            fldType = this.BaseDL.fields[y].FieldType;
                            break;
                        }
                    }
                    // Adds a typed column and fills every existing row with a default, so
                    // ImportData receives a value for each DL field.
                    AddNewColumns(col, base.BaseDL, addcolfrom, fldType);
                    addcolfrom++;
                }

            }
            // The transaction starts only after the table has been reshaped, so the column
            // additions above are not part of it.
            this.SqlTransaction = this.UserSqlConnection.BeginTransaction();
            try
            {
            if (IsForCopyProject == false)
            {
                // A non-zero itemcount adds the numbered " - Import-N" suffix. A zero itemcount
                // adds a plain " - Import".
                if (this.itemcount != 0)
                {
                    // Uses the same 248-character threshold as Copy. Longer names are cut to 245
                    // characters before the suffix is added.
                    if (dtImport.Rows[0]["ProjectName"].ToString().Length < 248)
                    {
                        if (projectCount == 1)
                        {
                            dtImport.Rows[0]["ProjectName"] = dtImport.Rows[0]["ProjectName"].ToString().Substring(0, dtImport.Rows[0]["ProjectName"].ToString().Length) + " - Import-" + projectCount;
                        }
                        else
                        {
                            dtImport.Rows[0]["ProjectName"] = dtImport.Rows[0]["ProjectName"].ToString().Substring(0, dtImport.Rows[0]["ProjectName"].ToString().Length) + " - Import-" + projectCount;
                        }
                    }
                    else
                    {
                        // A long name keeps its first 245 characters and then gets " - Import-"
                        // and the count.
                        dtImport.Rows[0]["ProjectName"] = dtImport.Rows[0]["ProjectName"].ToString().Substring(0, 245) + " - Import-" + projectCount;
                    }
                }
                else
                {
                    dtImport.Rows[0]["ProjectName"] = dtImport.Rows[0]["ProjectName"].ToString() + " - Import";
                }
                // The final name is kept in projectName so that a following copy-mode Import
                // writes the same name.
                projectName = dtImport.Rows[0]["ProjectName"].ToString();
                // The WhereClause targets the highest ProjectID in the DL's primary table, built
                // from PrimaryTable as plain SQL text.
                this.BaseDL.WhereClause = "ProjectID = (select max(ProjectID) from " + this.BaseDL.PrimaryTable + ")";
                // The new GUID is written into the row and then kept in pGuid after ImportData,
                // for the copy-mode call.
                dtImport.Rows[0]["ProjectGUID"] = Guid.NewGuid().ToString();
                dtImport.Rows[0]["AwardDate"] = DateTime.Now;
                dtImport.Rows[0]["CreateDate"] = DateTime.Now;
                dtImport.Rows[0]["InquiryDate"] = DateTime.Now;
                dtImport.Rows[0]["ProjectDate"] = DateTime.Now;
                // ImportData writes the reshaped row. LastKeyGenerated then holds the new key,
                // which projectid keeps.
                this.BaseDL.ImportData(dtImport, IsForCopyProject);
                this.projectid = this.BaseDL.LastKeyGenerated;
                this.pGuid = dtImport.Rows[0]["ProjectGUID"].ToString();
            }
            else
            if (IsForCopyProject == true)
            {
                // Copy mode reuses the id, GUID and name from an earlier non-copy Import on this
                // instance, or from values the caller set on projectid and pGuid.
                dtImport.Rows[0]["ProjectID"] = projectid;
                dtImport.Rows[0]["ProjectGUID"] = pGuid;
                dtImport.Rows[0]["AwardDate"] = DateTime.Now;
                dtImport.Rows[0]["CreateDate"] = DateTime.Now;
                dtImport.Rows[0]["InquiryDate"] = DateTime.Now;
                // Only this path also resets SubmissionDate. The non-copy path leaves the imported
                // SubmissionDate as it is.
                dtImport.Rows[0]["SubmissionDate"] = DateTime.Now;
                dtImport.Rows[0]["ProjectDate"] = DateTime.Now;
                // projectName is private and set only by the non-copy path. If that path has not
                // run, this writes String.Empty.
                dtImport.Rows[0]["ProjectName"] = projectName;
                this.BaseDL.ImportData(dtImport, IsForCopyProject);
            }
            // Commits the single ImportData call. The InquiryNo and date stamps written into
            // dtImport before the transaction remain in the table even if the import rolls back.
            this.SqlTransaction.Commit();
            }
            catch
            {
                this.SqlTransaction.Rollback();
                throw;
            }
        }

        private void AddNewColumns(string colName, DL.Common.BaseDL baseDL, int addcolfrom, CommonShared.FieldType fldType)
        {
            string TableName = string.Empty;
            // The primary table name is passed through to AddDefaultValues along with the column
            // name and type.
            TableName = baseDL.PrimaryTable;

            // Each supported FieldType maps to a CLR column type. A type outside these four cases
            // adds no column and fills no values.
            switch (fldType)
            {
                case CommonShared.FieldType.Number:
                    // Number fields become Int32 columns whose rows are set to 0.
                    dtImport.Columns.Add(colName, typeof(System.Int32));
                    this.AddDefaultValues(baseDL, colName, CommonShared.FieldType.Number, TableName);
                    break;
                case CommonShared.FieldType.Text:
                    // Text fields become String columns filled with empty strings.
                    dtImport.Columns.Add(colName, typeof(System.String));
                    this.AddDefaultValues(baseDL, colName, CommonShared.FieldType.Text, TableName);
                    break;
                case CommonShared.FieldType.CheckBox:
                    // CheckBox fields become Boolean columns filled with false.
                    dtImport.Columns.Add(colName, typeof(System.Boolean));
                    this.AddDefaultValues(baseDL, colName, CommonShared.FieldType.CheckBox, TableName);
                    break;
                case CommonShared.FieldType.DateTime:
                    // DateTime fields become DateTime columns filled with the current date.
                    dtImport.Columns.Add(colName, typeof(System.DateTime));
                    this.AddDefaultValues(baseDL, colName, CommonShared.FieldType.DateTime, TableName);
                    break;
            }
        }

        private void AddDefaultValues(DL.Common.BaseDL baseDL, string colName, CommonShared.FieldType fieldType, string tblName)
        {
            // Fills every row, not just row 0, so a multi-row import table has no null in the new
            // column.
            for (int i = 0; i < dtImport.Rows.Count; i++)
            {
                switch (fieldType)
                {
                    case CommonShared.FieldType.Number:
                        dtImport.Rows[i][colName] = 0;
                        break;
                    case CommonShared.FieldType.Text:
                        dtImport.Rows[i][colName] = string.Empty;
                        break;
                    case CommonShared.FieldType.CheckBox:
                        dtImport.Rows[i][colName] = false;
                        break;
                    case CommonShared.FieldType.DateTime:
                        // The "yyyy-MM-dd" text holds only the date, so the column value has no
                        // time of day.
                        dtImport.Rows[i][colName] = DateTime.Now.ToString("yyyy-MM-dd");
                        break;
                }
            }
        }

        #endregion

    }
}
