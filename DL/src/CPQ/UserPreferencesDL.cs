/*
 * Maps one user-preference profile row, spread over 116 columns, onto the UserPreference table.
 * The columns cover sizing limits, units, report headings, certifications and contact details.
 * EstablishView must run first: it sets the table, keeps the mode on the instance and registers
 * every field. The constructor then picks a row filter from the mode. New mode calls AddNew with a
 * filter that matches no rows, while Copy, Edit and Unknown each build a filter from ids and call
 * GetData.
 */
using static Shared.CommonShared;
using DL.Common;

namespace DL.CPQ
{
    public class UserPreferencesDL : BaseDL
    {
        public int Maxid;
        public override void EstablishView(FormMode formMode)
        {
            PrimaryTable = "UserPreference";
            // Unlike the fluid, unit and user maps, this class also stores the mode in the
            // instance's formMode member.
            this.formMode = formMode;

            // ProfileID takes the same two true flags as UserID does in UserDL. UserID here takes
            // one true flag, as FluidID and UnitId do in their maps.
            fields.Add(new Field("ProfileID", FieldType.Int, true, true));
            fields.Add(new Field("UserID", FieldType.Int, true));
            fields.Add(new Field("ProfileName", FieldType.Varchar));
            fields.Add(new Field("CompanyName", FieldType.Varchar));
            fields.Add(new Field("UserLocation", FieldType.Varchar));
            fields.Add(new Field("UserPhone", FieldType.Varchar));
            fields.Add(new Field("UserEmail", FieldType.Varchar));
            fields.Add(new Field("UserType", FieldType.Varchar));
            fields.Add(new Field("FailPosition", FieldType.Int));
            // Quantities are stored as Int with a separate Int unit column beside them, here and
            // for design pressure, design temperature and ambient temperature below, so a value
            // and its unit should be changed together.
            fields.Add(new Field("AvailableAirSupply", FieldType.Int));
            fields.Add(new Field("AvailableAirSupplyUnit", FieldType.Int));
            fields.Add(new Field("FirstHeading", FieldType.Varchar));
            fields.Add(new Field("SecondHeading", FieldType.Varchar));
            fields.Add(new Field("ThirdHeading", FieldType.Varchar));
            fields.Add(new Field("FourthHeading", FieldType.Varchar));
            fields.Add(new Field("FifthHeading", FieldType.Varchar));
            fields.Add(new Field("Fluid", FieldType.Varchar));
            // Each minimum and maximum has its own unit column, so the two bounds of a range may
            // be recorded in different units.
            fields.Add(new Field("MinDesignPressure", FieldType.Int));
            fields.Add(new Field("MinDesignPressureUnit", FieldType.Int));
            fields.Add(new Field("MaxDesignPressure", FieldType.Int));
            fields.Add(new Field("MaxDesignPressureUnit", FieldType.Int));
            fields.Add(new Field("MinDesignTemperature", FieldType.Int));
            fields.Add(new Field("MinDesignTemperatureUnit", FieldType.Int));
            fields.Add(new Field("MaxDesignTemperature", FieldType.Int));
            fields.Add(new Field("MaxDesignTemperatureUnit", FieldType.Int));
            fields.Add(new Field("MaximumAllowableNoise", FieldType.Int));
            fields.Add(new Field("AdditionalAttenuation", FieldType.Int));
            fields.Add(new Field("LiquidVelocityLimit", FieldType.Int));
            fields.Add(new Field("GasVelocityLimit", FieldType.Int));
            fields.Add(new Field("CvOversizeFactor", FieldType.Int));
            fields.Add(new Field("PreliminaryFL", FieldType.Int));
            // From here to ViscosityUnit, each Int column holds one unit choice per quantity, with
            // no paired value column.
            fields.Add(new Field("GasFlowRateUnit", FieldType.Int));
            fields.Add(new Field("LiquidFlowRateUnit", FieldType.Int));
            fields.Add(new Field("PressureUnit", FieldType.Int));
            fields.Add(new Field("KineticEnergyUnit", FieldType.Int));
            fields.Add(new Field("DensityUnit", FieldType.Int));
            fields.Add(new Field("TemperatureUnit", FieldType.Int));
            fields.Add(new Field("VelocityUnit", FieldType.Int));
            fields.Add(new Field("ViscosityUnit", FieldType.Int));
            fields.Add(new Field("Language", FieldType.Int));
            fields.Add(new Field("Currency", FieldType.Int));
            fields.Add(new Field("ConfirmOnDeletion", FieldType.Bool));
            fields.Add(new Field("ShowValidSpecvalues", FieldType.Bool));
            fields.Add(new Field("PercentOpen", FieldType.Int));
            fields.Add(new Field("ProjectType", FieldType.Int));
            fields.Add(new Field("ReducedTrimSize", FieldType.Bool));
            fields.Add(new Field("EnterCnValue", FieldType.Bool));
            fields.Add(new Field("ThresholdTemperature", FieldType.Int));
            fields.Add(new Field("ThresholdPressure", FieldType.Int));
            fields.Add(new Field("ActuatorSafetyFactor", FieldType.Int));
            fields.Add(new Field("SpringSafetyFactor", FieldType.Int));
            fields.Add(new Field("IsDrivingConditionsFirst", FieldType.Bool));
            fields.Add(new Field("IsDrivingConditionsSecond", FieldType.Bool));
            fields.Add(new Field("IsDrivingConditionsThird", FieldType.Bool));
            fields.Add(new Field("IsDrivingConditionsFourth", FieldType.Bool));
            fields.Add(new Field("IsDrivingConditionsFifth", FieldType.Bool));
            fields.Add(new Field("IsDrivingConditionsSixth", FieldType.Bool));
            fields.Add(new Field("IsDrivingConditionsSeventh", FieldType.Bool));
            fields.Add(new Field("IsDrivingConditionsEighth", FieldType.Bool));
            fields.Add(new Field("IsDrivingConditionsNinth", FieldType.Bool));
            fields.Add(new Field("IsDrivingConditionsTenth", FieldType.Bool));
            // Headings Sixth to Tenth are registered here, apart from First to Fifth above, so
            // field order does not follow heading order.
            fields.Add(new Field("SixthHeading", FieldType.Varchar));
            fields.Add(new Field("SeventhHeading", FieldType.Varchar));
            fields.Add(new Field("EighthHeading", FieldType.Varchar));
            fields.Add(new Field("NinthHeading", FieldType.Varchar));
            fields.Add(new Field("TenthHeading", FieldType.Varchar));
            fields.Add(new Field("PercentOpenEqualPercent", FieldType.Int));
            fields.Add(new Field("Certification_IBR", FieldType.Bool));
            fields.Add(new Field("Certification_CE", FieldType.Bool));
            fields.Add(new Field("Certification_ATEX", FieldType.Bool));
            fields.Add(new Field("Certification_NACE", FieldType.Bool));
            fields.Add(new Field("ActuatorMaterial", FieldType.Int));
            fields.Add(new Field("SupplyPressureUnit", FieldType.Int));
            fields.Add(new Field("BodyMaterial", FieldType.Int));
            fields.Add(new Field("PackingMaterial", FieldType.Int));
            fields.Add(new Field("GasketMaterial", FieldType.Int));
            fields.Add(new Field("UnitSystem", FieldType.Int));
            fields.Add(new Field("Valves", FieldType.Int));
            fields.Add(new Field("Actuator", FieldType.Int));
            fields.Add(new Field("BodyStyle", FieldType.Int));
            fields.Add(new Field("TrimType", FieldType.Int));
            fields.Add(new Field("FlowDirection", FieldType.Int));
            fields.Add(new Field("RetainerType", FieldType.Int));
            fields.Add(new Field("Trimcharacteristic", FieldType.Int));
            fields.Add(new Field("RepresentativeName", FieldType.Varchar));
            fields.Add(new Field("RepresentativePhone", FieldType.Varchar));
            fields.Add(new Field("RepresentativeEmail", FieldType.Varchar));
            fields.Add(new Field("RepresentativeAddress", FieldType.Varchar));
            // ManufacturingCompanyName is registered as Int, not Varchar, so the column holds a
            // number despite its name.
            fields.Add(new Field("ManufacturingCompanyName", FieldType.Int));
            fields.Add(new Field("Manufacutringsite", FieldType.Int));
            fields.Add(new Field("MinimumAmbientTemp", FieldType.Int));
            fields.Add(new Field("MaximumAmbientTemp", FieldType.Int));
            fields.Add(new Field("MinAmbientTempUnit", FieldType.Int));
            fields.Add(new Field("MaxAmbientTempUnit", FieldType.Int));
            // Liquid, flashing and cavitating velocity each have a limit, a tolerance and a unit
            // column, spread over this block, the cavitating group below and LiquidVelocityLimit
            // above. Gas velocity has a limit and a tolerance but no unit column of its own.
            fields.Add(new Field("LiquidVelocityUOM", FieldType.Int));
            fields.Add(new Field("FlashingVelocityUOM", FieldType.Int));
            fields.Add(new Field("LiquidVelocityTolerance", FieldType.Int));
            fields.Add(new Field("GasVelocityTolerance", FieldType.Int));
            fields.Add(new Field("FlashingVelocityLimit", FieldType.Int));
            fields.Add(new Field("KineticEnergyforsubcriticalflowsLimit", FieldType.Int));
            fields.Add(new Field("KineticEnergyforcriticalflowsLimit", FieldType.Int));
            // This one unit column serves both the subcritical and the critical kinetic-energy
            // limits and tolerances, separate from KineticEnergyUnit above.
            fields.Add(new Field("KineticEnergyUOM", FieldType.Int));
            fields.Add(new Field("KineticEnergyforsubcriticalflowsTolerance", FieldType.Int));
            fields.Add(new Field("KineticEnergyforcriticalflowsTolerance", FieldType.Int));
            fields.Add(new Field("FlashingVelocityTolerance", FieldType.Int));
            fields.Add(new Field("LastName", FieldType.Varchar));
            fields.Add(new Field("Password", FieldType.Varchar));
            fields.Add(new Field("Signature", FieldType.Varchar));
            fields.Add(new Field("CheckedBy", FieldType.Varchar));
            fields.Add(new Field("ApprovedBy", FieldType.Varchar));
            fields.Add(new Field("ProjType", FieldType.Int));
            fields.Add(new Field("CavitatingVelocityTolerance", FieldType.Int));
            fields.Add(new Field("CavitatingVelocityLimit", FieldType.Int));
            fields.Add(new Field("CavitatingVelocityUOM", FieldType.Int));
            fields.Add(new Field("DefaultProjectFilter", FieldType.Int));
            fields.Add(new Field("ReportDownloadPath", FieldType.Varchar));

            
        }
        /// <summary>
        /// ActiveUserProfileId drives Edit and Unknown, profileid drives Copy, and UserID is used
        /// in Copy and Edit. Any other mode value sets no filter and loads nothing.
        /// </summary>
        public UserPreferencesDL(int ActiveUserProfileId, int UserID,  FormMode formMode,int profileid)
        {
            // Must come first so the table name and fields are in place before AddNew or GetData
            // is called.
            EstablishView(formMode);//this method will set all table attribute required

            if (formMode == FormMode.New)
            {
                // Called in place of GetData, so this mode reads no existing row.
                AddNew();

                // 1<>1 is false for every row, so any query built with this filter returns an
                // empty result rather than an existing profile.
                WhereClause = "1<>1";
            }
            else if (formMode == FormMode.Copy)
            {
                // Copy reads the source profile named by profileid for this user; for example,
                // UserID 7 and profileid 3 give UserID =7 AND ProfileID = 3. Both values are ints,
                // so they go in unquoted.
                WhereClause = "UserID =" + UserID + " AND ProfileID = " + profileid;
                GetData();
            }
            else if (formMode == FormMode.Edit)
            {
                // Edit reads the user's active profile, taking ActiveUserProfileId rather than
                // profileid, so the profileid argument has no effect in this mode.
                WhereClause = "UserID =" + UserID + "AND ProfileID =" + ActiveUserProfileId;

                GetData();
            }
            else if (formMode == FormMode.Unknown)
            {
                // Unknown filters by profile id alone, without UserID, so it matches that profile
                // whichever user owns it.
                WhereClause = "ProfileID =" + ActiveUserProfileId;
                GetData();
            }
        }
    }
}
