/*
 * Describes the ProjectPreference table as a list of typed fields on the shared BaseDL model. The
 * fields cover a project's name, headings, fluid and design limits, sizing limits, display units,
 * language, currency and a deletion-confirmation flag. The constructor registers those fields
 * through EstablishView before acting on the form mode, so the field list exists before any record
 * is added. In Add mode it creates a new record and sets a where clause that matches nothing;
 * FillData and other modes set no where clause here.
 */
using System;
using static Shared.CommonShared;

namespace DL.CPQ
{
    public  class ProjectPreferencesDL : DL.Common.BaseDL
    {
        public override void EstablishView(FormMode formMode)
        {
            this.PrimaryTable = "ProjectPreference";

            // ProjectID is the only field here given two extra flags; every other column is
            // declared with just a name and a type.
            fields.Add(new DL.Common.Field("ProjectID",FieldType.Integer,true,true));
            fields.Add(new DL.Common.Field("ProjectName",FieldType.String));
            fields.Add(new DL.Common.Field("FailPosition", FieldType.String));
            fields.Add(new DL.Common.Field("AvailableAirSupply", FieldType.String));
            fields.Add(new DL.Common.Field("AvailableAirSupplyUnit", FieldType.String));
            fields.Add(new DL.Common.Field("FirstHeading", FieldType.String));
            fields.Add(new DL.Common.Field("SecondHeading", FieldType.String));
            fields.Add(new DL.Common.Field("ThirdHeading", FieldType.String));
            fields.Add(new DL.Common.Field("FourthHeading", FieldType.String));
            fields.Add(new DL.Common.Field("FifthHeading", FieldType.String));
            fields.Add(new DL.Common.Field("Fluid", FieldType.String));
            // Each design pressure and temperature value is stored as an Integer, with its unit in
            // a separate String column, so a value and its unit have to be read and written
            // together to carry meaning.
            fields.Add(new DL.Common.Field("MinDesignPressure", FieldType.Integer));
            fields.Add(new DL.Common.Field("MinDesignPressureUnit", FieldType.String));
            fields.Add(new DL.Common.Field("MaxDesignPressure", FieldType.Integer));
            fields.Add(new DL.Common.Field("MaxDesignPressureUnit", FieldType.String));
            fields.Add(new DL.Common.Field("MinDesignTemperature", FieldType.Integer));
            fields.Add(new DL.Common.Field("MinDesignTemperatureUnit", FieldType.String));
            fields.Add(new DL.Common.Field("MaxDesignTemperature", FieldType.Integer));
            fields.Add(new DL.Common.Field("MaxDesignTemperatureUnit", FieldType.String));
            fields.Add(new DL.Common.Field("MaximumAllowableNoise", FieldType.Integer));
            fields.Add(new DL.Common.Field("AdditionalAttenuation", FieldType.Integer));
            fields.Add(new DL.Common.Field("LiquidVelocityLimit", FieldType.Integer));
            fields.Add(new DL.Common.Field("GasVelocityLimit", FieldType.Integer));
            fields.Add(new DL.Common.Field("CvOversizeFactor", FieldType.Integer));
            fields.Add(new DL.Common.Field("PreliminaryFL", FieldType.Integer));
            fields.Add(new DL.Common.Field("GasFlowRateUnit", FieldType.String));
            fields.Add(new DL.Common.Field("LiquidFlowRateUnit", FieldType.String));
            fields.Add(new DL.Common.Field("PressureUnit", FieldType.String));
            fields.Add(new DL.Common.Field("TemperatureUnit", FieldType.String));
            fields.Add(new DL.Common.Field("VelocityUnit", FieldType.String));
            fields.Add(new DL.Common.Field("ViscosityUnit", FieldType.String));
            fields.Add(new DL.Common.Field("Language", FieldType.Integer));
            fields.Add(new DL.Common.Field("Currency", FieldType.String));
            fields.Add(new DL.Common.Field("ConfirmOnDeletion",FieldType.Boolean));
        }

        public ProjectPreferencesDL(FormMode formMode)
        {
            this.EstablishView(formMode);
            if (formMode == FormMode.Add)
            {
                // AddNew is called only after EstablishView has filled the field list. The where
                // clause 1<>1 is false for every row, so a query loads no existing preferences.
                this.AddNew();
                WhereClause = "1<>1";
            }
            else if (formMode == FormMode.FillData)
            { 
                
            }
                    
        }
    }

}
