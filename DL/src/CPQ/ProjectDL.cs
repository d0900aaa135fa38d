/*
 * Maps the Project table onto the shared BaseDL data layer and loads project rows according to a
 * form mode. EstablishView sets PrimaryTable and fills the inherited fields list with each
 * column's name, type and two flags. The constructor then sets WhereClause and OrderByClause and,
 * for New, Saved and SavedQuotes, acts at once through the inherited AddNew or GetData.
 * EstablishView has to run first, since those calls and the clauses rely on the table name and
 * column list it sets. SavedQuotes mode also reads the global CommonShared settings
 * DisplayAllQuotes, ProjectStartDate and ProjectEndDate, so those must be set before such an
 * instance is built.
 */
using Shared;
using FormMode = Shared.CommonShared.FormMode;
using FieldType = Shared.CommonShared.FieldType;
using System.Data.SqlClient;
using DL.Common;

namespace DL.CPQ
{
    /// <summary>
    /// DL Class for the Project table
    /// </summary>
    public class ProjectDL : BaseDL
    {
        /// <summary>
        /// Defines all of the validation and data properties of this class.
        /// Called in the constructor to load in all the variable values.
        /// </summary>
        /// <param name="formMode"> Not used.</param> 

        public override void EstablishView(Shared.CommonShared.FormMode formMode)
        {
            //Define string which contains the name of the main table.
            PrimaryTable = "Project";

            //Define attributes of the fields in the table. name, type, primary/key, allow nulls.
            fields.Add(new Field("ProjectID", FieldType.intType, true, true));
            // UserID and ProjectGUID take true as the third argument, as ProjectID does, so these
            // three are this table's flagged key columns; ProjectRevNo is not flagged, although
            // Saved mode filters on it together with ProjectGUID.
            fields.Add(new Field("UserID", FieldType.intType, true, false));
            fields.Add(new Field("ProjectGUID", FieldType.stringType, true, false));
            fields.Add(new Field("ProjectRevNo", FieldType.intType, false, false));
            // The customer is kept both as free text here and as the int CustomerID and
            // CustContactID below, and the contact also has its own text columns further down.
            fields.Add(new Field("Customer", FieldType.stringType, false, false));
            fields.Add(new Field("CustomerID", FieldType.intType, false, false));
            fields.Add(new Field("CustContactID", FieldType.intType, false, false));
            fields.Add(new Field("ProjectName", FieldType.stringType, false, false));
            // Every column registered with dateTimeType in this list holds a date or timestamp;
            // CreateDate and InquiryDate, added later, are the ones the SavedQuotes query filters
            // and sorts on.
            fields.Add(new Field("SubmissionDate", FieldType.dateTimeType, false, false));
            fields.Add(new Field("AwardDate", FieldType.dateTimeType, false, false));
            fields.Add(new Field("QuoteStatus", FieldType.intType, false, false));
            fields.Add(new Field("QuotedPrice", FieldType.intType, false, false));
            fields.Add(new Field("Currency", FieldType.intType, false, false));
            fields.Add(new Field("Certificate", FieldType.intType, false, false));
            fields.Add(new Field("CustomerAddress", FieldType.stringType, false, false));
            // ProjectType here and ProjType further down are two separate int columns; a change to
            // one is not reflected in the other by this class.
            fields.Add(new Field("ProjectType", FieldType.intType, false, false));
            fields.Add(new Field("SubmissionType", FieldType.intType, false, false));
            fields.Add(new Field("Industry", FieldType.intType, false, false));
            fields.Add(new Field("Process", FieldType.intType, false, false));
            fields.Add(new Field("Region", FieldType.intType, false, false));
            fields.Add(new Field("CustomerEmail", FieldType.stringType, false, false));
            fields.Add(new Field("CustomerPhone", FieldType.stringType, false, false));
            fields.Add(new Field("CustRefNo", FieldType.stringType, false, false));
            fields.Add(new Field("OfferType", FieldType.intType, false, false));
            fields.Add(new Field("OfferRevNo", FieldType.intType, false, false));
            fields.Add(new Field("OfferRevDate", FieldType.dateTimeType, false, false));
            fields.Add(new Field("RevisedBy", FieldType.stringType, false, false));
            fields.Add(new Field("CreatedBy", FieldType.stringType, false, false));
            fields.Add(new Field("ModifiedBy", FieldType.stringType, false, false));
            fields.Add(new Field("ModifiedDate", FieldType.dateTimeType, false, false));
            fields.Add(new Field("ChangeStatusDate", FieldType.dateTimeType, false, false));
            fields.Add(new Field("Notes", FieldType.stringType, false, false));
            fields.Add(new Field("LIQuantity", FieldType.intType, false, false));
            fields.Add(new Field("LI_LineNumber", FieldType.intType, false, false));

            fields.Add(new Field("CustContact", FieldType.stringType, false, false));
            fields.Add(new Field("CustContactPhone", FieldType.stringType, false, false));
            fields.Add(new Field("CustContactEmail", FieldType.stringType, false, false));
            fields.Add(new Field("Customer_PO", FieldType.stringType, false, false));
            fields.Add(new Field("CustVATNo", FieldType.stringType, false, false));
            fields.Add(new Field("FailPosition", FieldType.stringType, false, false));
            fields.Add(new Field("AvailableAirSupply", FieldType.intType, false, false));
            // Measured settings are kept as a value column plus a separate int unit column, for
            // example MinDesignPressure with MinDesignPressureUnit, so a new measured setting
            // normally needs both entries added.
            fields.Add(new Field("AvailableAirSupplyUnit", FieldType.intType, false, false));
            fields.Add(new Field("FirstHeading", FieldType.stringType, false, false));
            fields.Add(new Field("SecondHeading", FieldType.stringType, false, false));
            fields.Add(new Field("ThirdHeading", FieldType.stringType, false, false));
            fields.Add(new Field("FourthHeading", FieldType.stringType, false, false));
            fields.Add(new Field("FifthHeading", FieldType.stringType, false, false));
            fields.Add(new Field("Fluid", FieldType.intType, false, false));
            fields.Add(new Field("MinDesignPressure", FieldType.intType, false, false));
            fields.Add(new Field("MinDesignPressureUnit", FieldType.intType, false, false));
            fields.Add(new Field("MaxDesignPressure", FieldType.intType, false, false));
            fields.Add(new Field("MaxDesignPressureUnit", FieldType.intType, false, false));
            fields.Add(new Field("MinDesignTemperature", FieldType.intType, false, false));
            fields.Add(new Field("MinDesignTemperatureUnit", FieldType.intType, false, false));
            fields.Add(new Field("MaxDesignTemperature", FieldType.intType, false, false));
            fields.Add(new Field("MaxDesignTemperatureUnit", FieldType.intType, false, false));
            fields.Add(new Field("MaximumAllowableNoise", FieldType.intType, false, false));
            fields.Add(new Field("AdditionalAttenuation", FieldType.intType, false, false));
            fields.Add(new Field("LiquidVelocityLimit", FieldType.intType, false, false));
            fields.Add(new Field("GasVelocityLimit", FieldType.intType, false, false));
            fields.Add(new Field("CvOversizeFactor", FieldType.intType, false, false));
            fields.Add(new Field("PreliminaryFL", FieldType.intType, false, false));
            fields.Add(new Field("GasFlowRateUnit", FieldType.intType, false, false));
            fields.Add(new Field("LiquidFlowRateUnit", FieldType.intType, false, false));
            fields.Add(new Field("PressureUnit", FieldType.intType, false, false));
            fields.Add(new Field("TemperatureUnit", FieldType.intType, false, false));
            fields.Add(new Field("VelocityUnit", FieldType.intType, false, false));
            fields.Add(new Field("ViscosityUnit", FieldType.intType, false, false));
            fields.Add(new Field("KineticEnergyUnit", FieldType.intType, false, false));
            fields.Add(new Field("DensityUnit", FieldType.intType, false, false));
            fields.Add(new Field("PercentOpen", FieldType.intType, false, false));

            // CreateDate drives the SavedQuotes date-range filter, which compares only its date
            // part, so a row created late on the end date still falls inside the range.
            fields.Add(new Field("CreateDate", FieldType.dateTimeType, false, false));
            fields.Add(new Field("OtherIndustry", FieldType.stringType, false, false));
            fields.Add(new Field("OtherProcess", FieldType.stringType, false, false));
            fields.Add(new Field("ProjectDate", FieldType.dateTimeType, false, false));
            fields.Add(new Field("Comment", FieldType.stringType, false, false));
            fields.Add(new Field("ReducedTrimSize", FieldType.boolType, false, false));
            fields.Add(new Field("ThresholdTemperature", FieldType.intType, false, false));
            fields.Add(new Field("ThresholdPressure", FieldType.intType, false, false));
            fields.Add(new Field("ActuatorSafetyFactor", FieldType.intType, false, false));
            fields.Add(new Field("SpringSafetyFactor", FieldType.intType, false, false));
            fields.Add(new Field("RevisionComment", FieldType.stringType, false, false));
            fields.Add(new Field("EPCContractor", FieldType.stringType, false, false));
            fields.Add(new Field("EndUser", FieldType.stringType, false, false));

            // InquiryDate and InquiryNo set the SavedQuotes sort order.
            fields.Add(new Field("InquiryDate", FieldType.dateTimeType, false, false));
            fields.Add(new Field("InquiryNo", FieldType.stringType, false, false));
            fields.Add(new Field("OfferNo", FieldType.stringType, false, false));

            fields.Add(new Field("City", FieldType.stringType, false, false));
            fields.Add(new Field("Pincode", FieldType.stringType, false, false));
            fields.Add(new Field("Country", FieldType.intType, false, false));
            fields.Add(new Field("CompanyName", FieldType.intType, false, false));
            fields.Add(new Field("Manufacutringsite", FieldType.intType, false, false));

            // Ten boolean flags numbered First to Tenth, the same count as the heading columns
            // FirstHeading to TenthHeading registered in this list.
            fields.Add(new Field("IsDrivingConditionsFirst", FieldType.boolType, false, false));
            fields.Add(new Field("IsDrivingConditionsSecond", FieldType.boolType, false, false));
            fields.Add(new Field("IsDrivingConditionsThird", FieldType.boolType, false, false));
            fields.Add(new Field("IsDrivingConditionsFourth", FieldType.boolType, false, false));
            fields.Add(new Field("IsDrivingConditionsFifth", FieldType.boolType, false, false));
            fields.Add(new Field("IsDrivingConditionsSixth", FieldType.boolType, false, false));
            fields.Add(new Field("IsDrivingConditionsSeventh", FieldType.boolType, false, false));
            fields.Add(new Field("IsDrivingConditionsEighth", FieldType.boolType, false, false));
            fields.Add(new Field("IsDrivingConditionsNinth", FieldType.boolType, false, false));
            fields.Add(new Field("IsDrivingConditionsTenth", FieldType.boolType, false, false));

            fields.Add(new Field("SixthHeading", FieldType.stringType, false, false));
            fields.Add(new Field("SeventhHeading", FieldType.stringType, false, false));
            fields.Add(new Field("EighthHeading", FieldType.stringType, false, false));
            fields.Add(new Field("NinthHeading", FieldType.stringType, false, false));
            fields.Add(new Field("TenthHeading", FieldType.stringType, false, false));
            fields.Add(new Field("PercentOpenEqualPercent", FieldType.intType, false, false));

            // Each certification is a separate boolean column, alongside the int Certificate
            // column registered earlier.
            fields.Add(new Field("Certification_IBR", FieldType.boolType, false, false));
            fields.Add(new Field("Certification_CE", FieldType.boolType, false, false));
            fields.Add(new Field("Certification_ATEX", FieldType.boolType, false, false));
            fields.Add(new Field("Certification_NACE", FieldType.boolType, false, false));

            fields.Add(new Field("ActuatorMaterial", FieldType.intType, false, false));
            fields.Add(new Field("SupplyPressureUnit", FieldType.intType, false, false));
            fields.Add(new Field("BodyMaterial", FieldType.intType, false, false));
            fields.Add(new Field("PackingMaterial", FieldType.intType, false, false));
            fields.Add(new Field("GasketMaterial", FieldType.intType, false, false));

            // UnitSystem is an int column held apart from the per-value unit columns above.
            fields.Add(new Field("UnitSystem", FieldType.intType, false, false));

            fields.Add(new Field("RepresentativeName", FieldType.stringType, false, false));
            fields.Add(new Field("RepresentativePhone", FieldType.stringType, false, false));
            fields.Add(new Field("RepresentativeEmail", FieldType.stringType, false, false));
            fields.Add(new Field("RepresentativeAddress", FieldType.stringType, false, false));

            fields.Add(new Field("Valves", FieldType.intType, false, false));
            fields.Add(new Field("Actuator", FieldType.intType, false, false));
            fields.Add(new Field("BodyStyle", FieldType.intType, false, false));
            fields.Add(new Field("TrimType", FieldType.intType, false, false));
            fields.Add(new Field("FlowDirection", FieldType.intType, false, false));
            fields.Add(new Field("RetainerType", FieldType.intType, false, false));
            fields.Add(new Field("Trimcharacteristic", FieldType.intType, false, false));

            // The ambient temperatures follow the same value-plus-unit pattern, with one unit
            // column each for the minimum and the maximum.
            fields.Add(new Field("MinimumAmbientTemp", FieldType.intType, false, false));
            fields.Add(new Field("MaximumAmbientTemp", FieldType.intType, false, false));
            fields.Add(new Field("MinAmbientTempUnit", FieldType.intType, false, false));
            fields.Add(new Field("MaxAmbientTempUnit", FieldType.intType, false, false));
            fields.Add(new Field("CustomerCountry", FieldType.intType, false, false));

            // Each velocity and kinetic energy check is held as a limit, a tolerance and a
            // unit-of-measure column, all registered as intType.
            fields.Add(new Field("LiquidVelocityUOM", FieldType.intType, false, false));
            fields.Add(new Field("FlashingVelocityUOM", FieldType.intType, false, false));
            fields.Add(new Field("LiquidVelocityTolerance", FieldType.intType, false, false));
            fields.Add(new Field("GasVelocityTolerance", FieldType.intType, false, false));
            fields.Add(new Field("FlashingVelocityLimit", FieldType.intType, false, false));
            fields.Add(new Field("KineticEnergyforsubcriticalflowsLimit", FieldType.intType, false, false));
            fields.Add(new Field("KineticEnergyforcriticalflowsLimit", FieldType.intType, false, false));
            fields.Add(new Field("KineticEnergyUOM", FieldType.intType, false, false));
            fields.Add(new Field("KineticEnergyforsubcriticalflowsTolerance", FieldType.intType, false, false));
            fields.Add(new Field("KineticEnergyforcriticalflowsTolerance", FieldType.intType, false, false));
            fields.Add(new Field("FlashingVelocityTolerance", FieldType.intType, false, false));

            fields.Add(new Field("ProjType", FieldType.intType, false, false));
            fields.Add(new Field("OtherProjProdType", FieldType.stringType, false, false));
            fields.Add(new Field("UserHandling", FieldType.stringType, false, false));
            // PurchasingCorrectionFactor is also a column of LineItemCosting, with the same name
            // and intType.
            fields.Add(new Field("PurchasingCorrectionFactor", FieldType.intType, false, false));
            fields.Add(new Field("DeliveryTerms", FieldType.stringType, false, false));
            fields.Add(new Field("PaymentConditions", FieldType.stringType, false, false));
            fields.Add(new Field("DeliveryTime", FieldType.stringType, false, false));
            fields.Add(new Field("Warranty", FieldType.stringType, false, false));
            fields.Add(new Field("BidValidity", FieldType.stringType, false, false));

            //Part 1: Cavitation
            fields.Add(new Field("CavitatingVelocityTolerance", FieldType.intType, false, false));
            // Cavitating velocity uses the same Tolerance, Limit and UOM trio as the liquid, gas
            // and flashing velocity columns above.
            fields.Add(new Field("CavitatingVelocityLimit", FieldType.intType, false, false));
            fields.Add(new Field("CavitatingVelocityUOM", FieldType.intType, false, false));
            // PODate and PONumber close the list; as with every other column here, a new column
            // goes through one more fields.Add call inside EstablishView.
            fields.Add(new Field("PODate", FieldType.dateTimeType, false, false));
            fields.Add(new Field("PONumber", FieldType.stringType, false, false));

        }

        /// <summary>
        /// Provides three different ways to retrieve data.
        /// 1. New: adds a new row.
        /// 2. Saved: retrieves the revision pRevNo of the project PGuid.
        /// 3. SavedQuotes: retrieves the latest revision of every project, limited to the selected date range unless all quotes are displayed.
        /// </summary>
        /// <param name="formMode"> Specifies which way to retrieve data.</param>
        /// <param name="UserID"> Not used.</param>
        /// <param name="ProjectID"> Not used.</param>
        /// <param name="pRevNo"> Used as the ProjectRevNo in the Saved WHERE clause.</param>
        /// <param name="PGuid"> Used as the ProjectGUID in the Saved WHERE clause.</param>
        public ProjectDL(FormMode formMode, int UserID, int ProjectID, int pRevNo, string PGuid)
        {
            // Must run before the branches below, because AddNew and GetData use PrimaryTable and
            // the fields list set here; unlike the line item classes, ProjectDL does not copy
            // formMode into this.formMode.
            EstablishView(formMode);

            //Case 1
            if (formMode == FormMode.New)
            {
                // New mode adds a row through AddNew and sets WhereClause to "1=1", which matches
                // every row, whereas the line item classes use "1<>1" for New; this branch makes
                // no GetData call.
                AddNew();
                WhereClause = "1=1";
            }
            //Case 2
            else if (formMode == FormMode.Saved)
            {
                // A null PGuid turns into an empty string, and each single quote is doubled so the
                // value stays one SQL literal, e.g. ab'c becomes 'ab''c'; pRevNo goes in as number
                // text, so 3 gives "AND ProjectRevNo = 3".
                WhereClause = "ProjectGUID = '" + (PGuid ?? "").Replace("'", "''") + "' AND ProjectRevNo = " + pRevNo;
                // Loads the matching rows at once, so the caller receives a filled instance for
                // the requested revision.
                GetData(false);
            }
            //Case 3
            else if (formMode == FormMode.SavedQuotes)
            {
                // Display projects which has latest revision only.
                WhereClause += "cast(Project.ProjectID as varchar)+'-' +  cast(Project.ProjectRevNo as varchar)+'-' +  cast(Project.UserID as varchar) in  (select cast(Project.ProjectID as varchar) +'-' +  cast(max(Project.ProjectRevNo) as varchar)+'-' +  cast(Project.UserID as varchar)  from Project group by projectid,userid)";

                // The condition above builds a ProjectID-ProjectRevNo-UserID text key, e.g.
                // project 12 of user 5 with revisions 1 and 2 gives 12-1-5 and 12-2-5, and the
                // grouped subquery keeps only the max revision key 12-2-5, so only revision 2 is
                // listed. When DisplayAllQuotes is false this block adds an inclusive BETWEEN on
                // CreateDate, with the time removed through DATEFROMPARTS and both bounds written
                // as yyyy-MM-dd; when it is true no date limit is added.
                if(!CommonShared.DisplayAllQuotes) {
                    // Display projects between the start date and end date
                    WhereClause += @" And DATEFROMPARTS(YEAR(CreateDate), MONTH(CreateDate), DAY(CreateDate)) between '" + CommonShared.ProjectStartDate.ToString("yyyy-MM-dd") + @"' and '" + CommonShared.ProjectEndDate.ToString("yyyy-MM-dd") + @"'";
                }
                // Newest inquiry dates come first, the time being dropped by CONVERT(DATE, ...);
                // rows on the same day are then ordered by InquiryNo descending, and InquiryNo is
                // registered as a string field.
                OrderByClause = "CONVERT(DATE, InquiryDate) desc,InquiryNo desc";
                // Runs the latest-revision query with the filter and order above; any mode other
                // than New, Saved and SavedQuotes sets no clause and loads nothing in this
                // constructor.
                GetData(false);
            }
        }
    }
}
